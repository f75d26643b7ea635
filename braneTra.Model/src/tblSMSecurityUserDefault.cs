/*
 * Maps one row of the dbo.tblSMSecurityUserDefault table as an IdeaBlade entity holding a short
 * default value string for a security control, optionally tied to a security user. The foreign key
 * columns intControlID and intUserID pair with the navigation properties tblSMSecurityControlList
 * and tblSMSecurityUser, each of which points back through a collection named
 * tblSMSecurityUserDefaults. The key is generated by the database, and the verifier attributes set
 * the validation rules for the scalar columns.
 */
namespace braneTra.Model
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Runtime.Serialization;
    using IdeaBlade.Aop;
    using IdeaBlade.EntityModel;
    using IdeaBlade.Validation;
    using braneTra.BaseModel;

    [ProvideEntityAspect]
    [Table("tblSMSecurityUserDefault", Schema="dbo")]
    public partial class tblSMSecurityUserDefault : braneTraEntity
    {
        #region Private data members

        private int _intSecurityUserDefaultID;

        /// <summary>
        /// Identity key, so a new row's value comes from the database on insert rather than from
        /// code.
        /// </summary>
        [DataMember]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Bindable(true, BindingDirection.TwoWay)]
        [Editable(true)]
        [Column("intSecurityUserDefaultID")]
        [RequiredValueVerifier(ErrorMessageResourceName = "tblSMSecurityUserDefault_intSecurityUserDefaultID")]
        [Key]
        [Display(Name = "intSecurityUserDefaultID", AutoGenerateField = true)]
        public int intSecurityUserDefaultID
        {
            get { return this._intSecurityUserDefaultID; }
            set { this._intSecurityUserDefaultID = value; }
        }

        private int _intControlID;

        /// <summary>
        /// Required by RequiredValueVerifier and linked through ForeignKey to the
        /// tblSMSecurityControlList navigation property; hidden from binding and generated UI.
        /// </summary>
        [DataMember]
        [Bindable(false)]
        [Editable(true)]
        [Column("intControlID")]
        [RequiredValueVerifier(ErrorMessageResourceName="tblSMSecurityUserDefault_intControlID")]
        [ForeignKey("tblSMSecurityControlList")]
        [Display(Name = "intControlID", AutoGenerateField = false)]
        public int intControlID
        {
            get { return this._intControlID; }
            set { this._intControlID = value; }
        }

        private string _strDefaultValue;

        /// <summary>
        /// At most 20 characters; IsRequired is false, so null passes, while a 21-character value
        /// fails with the resource-named message.
        /// </summary>
        [DataMember]
        [Bindable(true, BindingDirection.TwoWay)]
        [Editable(true)]
        [StringLengthVerifier(MaxValue=20, IsRequired=false, ErrorMessageResourceName="tblSMSecurityUserDefault_strDefaultValue")]
        [Column("strDefaultValue")]
        [Display(Name = "strDefaultValue", AutoGenerateField = true)]
        public string strDefaultValue
        {
            get { return this._strDefaultValue; }
            set { this._strDefaultValue = value; }
        }

        private Nullable<int> _intUserID;

        /// <summary>
        /// Nullable and with no required verifier, so a null here means the row refers to no user.
        /// </summary>
        [DataMember]
        [Bindable(false)]
        [Editable(true)]
        [Column("intUserID")]
        [ForeignKey("tblSMSecurityUser")]
        [Display(Name = "intUserID", AutoGenerateField = false)]
        public Nullable<int> intUserID
        {
            get { return this._intUserID; }
            set { this._intUserID = value; }
        }

        #endregion Private data members

        #region Association Properties

        private tblSMSecurityControlList _tblSMSecurityControlList;

        /// <summary>
        /// InverseProperty names the collection on tblSMSecurityControlList that holds this entity,
        /// pairing it with intControlID.
        /// </summary>
        [DataMember]
        [Bindable(false)]
        [InverseProperty("tblSMSecurityUserDefaults")]
        [Display(Name = "tblSMSecurityControlList", AutoGenerateField = false)]
        public tblSMSecurityControlList tblSMSecurityControlList
        {
            get { return this._tblSMSecurityControlList; }
            set { this._tblSMSecurityControlList = value; }
        }

        private tblSMSecurityUser _tblSMSecurityUser;

        /// <summary>
        /// Same pairing, with intUserID and the collection on tblSMSecurityUser.
        /// </summary>
        [DataMember]
        [Bindable(false)]
        [InverseProperty("tblSMSecurityUserDefaults")]
        [Display(Name = "tblSMSecurityUser", AutoGenerateField = false)]
        public tblSMSecurityUser tblSMSecurityUser
        {
            get { return this._tblSMSecurityUser; }
            set { this._tblSMSecurityUser = value; }
        }
        #endregion // Association Properties

        #region EntityPropertyNames class
        public class EntityPropertyNames
        {
        }
        #endregion EntityPropertyNames class

        #region AspectInitialization

        /// <summary>
        /// Hooks interceptors into metadata info for this instance.
        /// </summary>
        protected override void InitializeAspects()
        {
            // Adds no interceptors of its own; only the base setup runs.
            base.InitializeAspects(); // Always call first.
        }

        #endregion
    }
}
