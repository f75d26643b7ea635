/*
 * Maps one row of dbo.tblSMSecurityUserRequired, which ties a security control to an optional user
 * and records a requirement type. Each foreign key is paired with a navigation property, and the
 * related entities point back through their tblSMSecurityUserRequireds collections.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;
using IdeaBlade.Validation;
using braneTra.BaseModel;

namespace braneTra.Model {
    
    [Table("tblSMSecurityUserRequired", Schema="dbo")]
		public class tblSMSecurityUserRequired : braneTraEntity {
        
        #region metadata
        
        public class EntityPropertyNames
        {
        }
        #endregion
        
        public tblSMSecurityUserRequired()
        {
        }

        /// <summary>
        /// The database generates this identity key on insert, yet the required verifier still
        /// applies to it.
        /// </summary>
        [DataMember()]
        [Key()]
        [Column("intSecurityUserRequiredID")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [IdeaBlade.Validation.RequiredValueVerifier(ErrorMessageResourceName="tblSMSecurityUserRequired_intSecurityUserRequiredID")]
        [Editable(true)]
        [Bindable(true, BindingDirection.TwoWay)]
        [Display(Name="intSecurityUserRequiredID", AutoGenerateField=true)]
        public int intSecurityUserRequiredID { get; set; }

        /// <summary>
        /// Non-nullable and required, so every row must point at a control; ForeignKey pairs it
        /// with the tblSMSecurityControlList navigation property below.
        /// </summary>
        [DataMember()]
        [Column("intControlID")]
       [ForeignKey("tblSMSecurityControlList")]
        [IdeaBlade.Validation.RequiredValueVerifier(ErrorMessageResourceName="tblSMSecurityUserRequired_intControlID")]
        [Editable(true)]
        [Bindable(false)]
        [Display(Name="intControlID", AutoGenerateField=false)]
        public int intControlID { get; set; }

        /// <summary>
        /// Optional text capped at 20 characters: null passes, while a 21-character value fails
        /// validation.
        /// </summary>
        [DataMember()]
        [Column("strRequireType")]
        [StringLengthVerifier(MaxValue=20, IsRequired=false, ErrorMessageResourceName="tblSMSecurityUserRequired_strRequireType")]
        [Editable(true)]
        [Bindable(true, BindingDirection.TwoWay)]
        [Display(Name="strRequireType", AutoGenerateField=true)]
        public string strRequireType { get; set; }

        /// <summary>
        /// Nullable, so a row may exist without any user; ForeignKey pairs it with the
        /// tblSMSecurityUser navigation property.
        /// </summary>
        [DataMember()]
       [ForeignKey("tblSMSecurityUser")]
        [Column("intUserID")]
        [Editable(true)]
        [Bindable(false)]
        [Display(Name="intUserID", AutoGenerateField=false)]
        public Nullable<int> intUserID { get; set; }
  
        /// <summary>
        /// InverseProperty matches this to the control's tblSMSecurityUserRequireds collection, so
        /// both ends describe one relationship rather than two.
        /// </summary>
        [DataMember()]
        [System.ComponentModel.DataAnnotations.Schema.InversePropertyAttribute("tblSMSecurityUserRequireds")]
        [Bindable(false)]
        [Display(Name="tblSMSecurityControlList", AutoGenerateField=false)]
        public tblSMSecurityControlList tblSMSecurityControlList { get; set; }

        /// <summary>
        /// Same pairing on the user side, through the user's tblSMSecurityUserRequireds collection.
        /// </summary>
        [DataMember()]
        [System.ComponentModel.DataAnnotations.Schema.InversePropertyAttribute("tblSMSecurityUserRequireds")]
        [Bindable(false)]
        [Display(Name="tblSMSecurityUser", AutoGenerateField=false)]
        public tblSMSecurityUser tblSMSecurityUser { get; set; }
	}
}
