/*
 * Maps the dbo.tblSMSecurityModuleList table to an entity with a database-generated integer key,
 * three required length-limited strings, an active flag and two child collections. Attributes
 * drive column mapping, serialization, two-way UI binding and verification. Each collection is
 * linked back through the child's tblSMSecurityModuleList property. Warning 1591 (missing XML
 * comment) is suppressed until the closing restore.
 */
#pragma warning disable 1591

namespace braneTra.Model
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Runtime.Serialization;
    using System.Transactions;
    using IdeaBlade.Aop;
    using IdeaBlade.EntityModel;
    using IdeaBlade.Validation;
    using PostSharp.Aspects;
    using PostSharp.Extensibility;

    [Table("tblSMSecurityModuleList", Schema = "dbo")]
    public partial class tblSMSecurityModuleList : braneTra.BaseModel.braneTraEntity
    {

        ///<summary>
        ///Primary key - integer, auto incremental
        ///</summary>
        [DataMemberAttribute()]
        [KeyAttribute()]
        [EditableAttribute(true)]
        [BindableAttribute(true, BindingDirection.TwoWay)]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
        [DisplayAttribute(AutoGenerateField = true, Name = "intSecurityModuleListID")]
        [RequiredValueVerifier(ErrorMessageResourceName = "tblSMSecurityModuleList_intSecurityModuleListID")]
        [ColumnAttribute("intSecurityModuleListID")]
        public int intSecurityModuleListID { get; set; }
	
        /// <summary>
        /// Required and at most 50 characters; a failure is reported under the
        /// tblSMSecurityModuleList_strModuleName resource name.
        /// </summary>
        [DataMemberAttribute()]
        [EditableAttribute(true)]
        [BindableAttribute(true, BindingDirection.TwoWay)]
        [DisplayAttribute(AutoGenerateField = true, Name = "strModuleName")]
        [StringLengthVerifier(IsRequired = true, MaxValue = 50, ErrorMessageResourceName = "tblSMSecurityModuleList_strModuleName")]
        [ColumnAttribute("strModuleName")]
        public string strModuleName { get; set; }
	
        /// <summary>
        /// Same rule as strModuleName: required and capped at 50 characters, so a 51-character
        /// display name fails verification.
        /// </summary>
        [DataMemberAttribute()]
        [EditableAttribute(true)]
        [BindableAttribute(true, BindingDirection.TwoWay)]
        [DisplayAttribute(AutoGenerateField = true, Name = "strDisplayName")]
        [StringLengthVerifier(IsRequired = true, MaxValue = 50, ErrorMessageResourceName = "tblSMSecurityModuleList_strDisplayName")]
        [ColumnAttribute("strDisplayName")]
        public string strDisplayName { get; set; }
	
        /// <summary>
        /// Has a shorter cap than the two names: required and at most 10 characters.
        /// </summary>
        [DataMemberAttribute()]
        [EditableAttribute(true)]
        [BindableAttribute(true, BindingDirection.TwoWay)]
        [DisplayAttribute(AutoGenerateField = true, Name = "strCode")]
        [StringLengthVerifier(IsRequired = true, MaxValue = 10, ErrorMessageResourceName = "tblSMSecurityModuleList_strCode")]
        [ColumnAttribute("strCode")]
        public string strCode { get; set; }
	
        /// <summary>
        /// Plain bool with no verifier, so it always holds true or false and is false on a new
        /// instance until set.
        /// </summary>
        [DataMemberAttribute()]
        [EditableAttribute(true)]
        [BindableAttribute(true, BindingDirection.TwoWay)]
        [DisplayAttribute(AutoGenerateField = true, Name = "ysnActive")]
        [ColumnAttribute("ysnActive")]
        public bool ysnActive { get; set; }
	
        [DataMemberAttribute()]
        [BindableAttribute(false)]
        [DisplayAttribute(AutoGenerateField = false, Name = "tblSMSecurityFormLists")]
        [InversePropertyAttribute("tblSMSecurityModuleList")]
        public RelatedEntityList<tblSMSecurityFormList> tblSMSecurityFormLists { get; set; }
	
        /// <summary>
        /// Holds the report rows tied to this module in the same way as tblSMSecurityFormLists.
        /// </summary>
        [DataMemberAttribute()]
        [BindableAttribute(false)]
        [DisplayAttribute(AutoGenerateField = false, Name = "tblSMSecurityReportLists")]
        [InversePropertyAttribute("tblSMSecurityModuleList")]
        public RelatedEntityList<tblSMSecurityReportList> tblSMSecurityReportLists { get; set; }

    }
}
#pragma warning restore 1591
