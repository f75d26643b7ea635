/*
 * Maps one row of the dbo.tblSMSecurityFormList table to an entity, with annotations that drive
 * persistence, validation, serialization and UI binding. The row has a database-generated key, a
 * required link to a module row, and two names of up to 50 characters each. Navigation properties
 * tie the row to its parent module and to three child sets that reference it.
 */
namespace braneTra.Model
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Runtime.Serialization;
    using IdeaBlade.EntityModel;
    using IdeaBlade.Validation;
    using IdeaBlade.Aop;

    [Table("tblSMSecurityFormList", Schema="dbo")]
    public class tblSMSecurityFormList : braneTra.BaseModel.braneTraEntity
    {
		/// <summary>
		/// The database assigns this key on insert (Identity), so new entities carry no real value
		/// until they are saved.
		/// </summary>
		[Column("intSecurityFormListID")]
		[EditableAttribute(true)]
		[DisplayAttribute(Name="intSecurityFormListID", AutoGenerateField=true)]
		[KeyAttribute()]
		[RequiredValueVerifier(ErrorMessageResourceName="tblSMSecurityFormList_intSecurityFormListID")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		
		[DataMember()]
		[BindableAttribute(true, BindingDirection.TwoWay)]
		public int intSecurityFormListID { get; set; }
		
		/// <summary>
		/// The ForeignKey attribute pairs this column with the tblSMSecurityModuleList reference
		/// below, so the id and the navigation describe one relationship. It is hidden from
		/// generated UI and not bindable.
		/// </summary>
		[Column("intSecurityModuleListID")]
		[EditableAttribute(true)]
		[DisplayAttribute(Name="intSecurityModuleListID", AutoGenerateField=false)]
		[RequiredValueVerifier(ErrorMessageResourceName="tblSMSecurityFormList_intSecurityModuleListID")]
		[ForeignKeyAttribute("tblSMSecurityModuleList")]
		
		[DataMember()]
		[BindableAttribute(false)]
		public int intSecurityModuleListID { get; set; }
		
		/// <summary>
		/// The verifier requires a value and caps it at 50 characters.
		/// </summary>
		[Column("strFormName")]
		[EditableAttribute(true)]
		[DisplayAttribute(Name="strFormName", AutoGenerateField=true)]
		[StringLengthVerifier(MaxValue=50, IsRequired=true, ErrorMessageResourceName="tblSMSecurityFormList_strFormName")]
		
		[DataMember()]		[BindableAttribute(true, BindingDirection.TwoWay)]
		public string strFormName { get; set; }
		
		/// <summary>
		/// Same 50-character cap as strFormName, but a value may be left out.
		/// </summary>
		[Column("strDisplayName")]
		[EditableAttribute(true)]
		[DisplayAttribute(Name="strDisplayName", AutoGenerateField=true)]
		[StringLengthVerifier(MaxValue=50, IsRequired=false, ErrorMessageResourceName="tblSMSecurityFormList_strDisplayName")]
		
		[DataMember()]		[BindableAttribute(true, BindingDirection.TwoWay)]
		public string strDisplayName { get; set; }
		
		/// <summary>
		/// InverseProperty matches this collection to the tblSMSecurityFormList reference on each
		/// child entity, so both ends describe one relationship.
		/// </summary>
		[InverseProperty("tblSMSecurityFormList")]
		[BindableAttribute(false)]
		[DisplayAttribute(Name="tblSMSecurityControlLists", AutoGenerateField=false)]
		
		[DataMember()]
		public RelatedEntityList<tblSMSecurityControlList> tblSMSecurityControlLists { get; set; }

		[InverseProperty("tblSMSecurityFormList")]
        [BindableAttribute(false)]
        [DisplayAttribute(Name = "tblSMSecurityUserForms", AutoGenerateField = false)]

        [DataMember()]
		public RelatedEntityList<tblSMSecurityUserForm> tblSMSecurityUserForms {get; set;}
		
		[InverseProperty("tblSMSecurityFormList")]
		[BindableAttribute(false)]
		[DisplayAttribute(Name="tblSMSecurityUserGroupForms", AutoGenerateField=false)]
		
		[DataMember()]
		public RelatedEntityList<tblSMSecurityUserGroupForm> tblSMSecurityUserGroupForms {get; set;}
		
		/// <summary>
		/// On the parent side, the inverse is the module's tblSMSecurityFormLists collection.
		/// </summary>
		[InverseProperty("tblSMSecurityFormLists")]
		[BindableAttribute(false)]
		[DisplayAttribute(Name="tblSMSecurityModuleList", AutoGenerateField=false)]

        [DataMember()]
		public tblSMSecurityModuleList tblSMSecurityModuleList {get; set;}
		
		 public class EntityPropertyNames
		{
		}
    }
}
