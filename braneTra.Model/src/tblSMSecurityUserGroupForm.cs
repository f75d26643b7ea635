/*
 * Maps one row of the dbo.tblSMSecurityUserGroupForm table, which pairs a user group with a form
 * and holds a permission text for that pairing. Each scalar property is a column, and the two
 * nullable integer keys are tied by ForeignKey attributes to the tblSMSecurityUserGroup and
 * tblSMSecurityFormList navigation properties. The InverseProperty attributes on those navigation
 * properties name the collection on each parent. Every accessor reads and writes a plain private
 * field, so checks come only from the declared attributes, such as the required-value and
 * 50-character verifiers, and not from the setters.
 */
using System;
namespace braneTra.Model
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using IdeaBlade.Aop;
    using IdeaBlade.EntityModel;
    using IdeaBlade.Validation;
    using braneTra.BaseModel;
    
    #region Entity Class
    /// <summary>
    /// Client-side implementation of the tblSMSecurityUserGroupForm entity.
    /// </summary>
    [Table("tblSMSecurityUserGroupForm", Schema = "dbo")]
    public partial class tblSMSecurityUserGroupForm : braneTraEntity
    {
    
    #region Standard Properties

        /// <summary>
        /// Gets and sets the intSecurityUserGroupFormID property.
        /// </summary>
        [Key]
        [DataMember]
        [Column("intSecurityUserGroupFormID")]
        [Editable(true)]
        [Display(Name="intSecurityUserGroupFormID", AutoGenerateField=true)]
        [Bindable(true, BindingDirection.TwoWay)]
        [RequiredValueVerifier(ErrorMessageResourceName="tblSMSecurityUserGroupForm_intSecurityUserGroupFormID")]
        [global::System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedAttribute(global::System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        public int intSecurityUserGroupFormID
        {
            // The Identity option means the database generates this key on insert; until a value
            // is set, the field keeps the int default of 0.
            get { return this._intSecurityUserGroupFormID; }
            set { this._intSecurityUserGroupFormID = value; }
        }
    
        /// <summary>
        /// Gets and sets the intSecurityUserGroupID property.
        /// </summary>
        [ForeignKey("tblSMSecurityUserGroup")]
        [DataMember]
        [Column("intSecurityUserGroupID")]
        [Editable(true)]
        [Display(Name="intSecurityUserGroupID", AutoGenerateField=false)]
        [Bindable(false)]
        public System.Nullable<int> intSecurityUserGroupID
        {
            // Null means the row is tied to no user group; this id and the tblSMSecurityUserGroup
            // reference live in separate fields, so this setter leaves the reference unchanged.
            get { return this._intSecurityUserGroupID; }
            set { this._intSecurityUserGroupID = value; }
        }
    
        /// <summary>
        /// Gets and sets the intFormID property.
        /// </summary>
        [ForeignKey("tblSMSecurityFormList")]
        [DataMember]
        [Column("intFormID")]
        [Editable(true)]
        [Display(Name="intFormID", AutoGenerateField=false)]
        [Bindable(false)]
        public System.Nullable<int> intFormID
        {
            // Null means the row names no form; like the group id, setting this does not touch the
            // tblSMSecurityFormList reference field.
            get { return this._intFormID; }
            set { this._intFormID = value; }
        }
    
        /// <summary>
        /// Gets and sets the strPermission property.
        /// </summary>
        [DataMember]
        [Column("strPermission")]
        [Editable(true)]
        [StringLengthVerifier(MaxValue=50, IsRequired=false, ErrorMessageResourceName="tblSMSecurityUserGroupForm_strPermission")]
        [Display(Name="strPermission", AutoGenerateField=true)]
        [Bindable(true, BindingDirection.TwoWay)]
        public string strPermission
        {
            // The setter does no length check, so a value longer than 50 characters is caught only
            // where the StringLengthVerifier runs; null passes that verifier because IsRequired is
            // false.
            get { return this._strPermission; }
            set { this._strPermission = value; }
        }
    
	/// <summary>
	/// Provides class and property names for usage in GetEntityProperty, et al and elsewhere.
	/// </summary>
	public class EntityPropertyNames
	{
	}
    #endregion
    #region Navigation Properties
    
        /// <summary>
        /// Gets and sets the tblSMSecurityFormList navigation property.
        /// </summary>
        [DataMember]
        [InversePropertyAttribute("tblSMSecurityUserGroupForms")]
        [Display(Name="tblSMSecurityFormList", AutoGenerateField=false)]
        [Bindable(false)]
        public tblSMSecurityFormList tblSMSecurityFormList
        {
            // The setter stores only the reference and does not change intFormID.
            get { return this._tblSMSecurityFormList; }
            set { this._tblSMSecurityFormList = value; }
        }
    
        /// <summary>
        /// Gets and sets the tblSMSecurityUserGroup navigation property.
        /// </summary>
        [DataMember]
        [InversePropertyAttribute("tblSMSecurityUserGroupForms")]
        [Display(Name="tblSMSecurityUserGroup", AutoGenerateField=false)]
        [Bindable(false)]
        public tblSMSecurityUserGroup tblSMSecurityUserGroup
        {
            // The setter stores only the reference and does not change intSecurityUserGroupID.
            get { return this._tblSMSecurityUserGroup; }
            set { this._tblSMSecurityUserGroup = value; }
        }
    #endregion
    #region Local Property Infrastructure

        /// <summary>
        /// Backing fields start at their defaults: 0 for the key and null for every other field.
        /// </summary>
        int _intSecurityUserGroupFormID;
        global::System.Nullable<int> _intSecurityUserGroupID;
        global::System.Nullable<int> _intFormID;
        string _strPermission;
        tblSMSecurityFormList _tblSMSecurityFormList;
        tblSMSecurityUserGroup _tblSMSecurityUserGroup;
    #endregion

    }
    # endregion
}
