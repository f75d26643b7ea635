/*
 * Maps one row of dbo.tblSMSearchDefaultGroup as a DevForce entity that joins a search to one of
 * its search details and stores a sort-order string for that pairing. The two integer keys hold
 * the stored links. The matching navigation properties expose the related entities and are paired
 * with tblSMSearchDefaultGroups collections on the other side.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using System.Runtime.Serialization;

using IdeaBlade.Core;
using IdeaBlade.EntityModel;
using IdeaBlade.Validation;

using braneTra.BaseModel;
namespace braneTra.Model {
	[Table("tblSMSearchDefaultGroup", Schema="dbo")]
	public class tblSMSearchDefaultGroup : braneTraEntity {
	
		/// <summary>
		/// Primary key assigned by the database as an identity on insert, so a new entity has its
		/// real value only after saving.
		/// </summary>
		[Bindable(true, System.ComponentModel.BindingDirection.TwoWay)]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Display(Name = "intSearchDefaultGroupID", AutoGenerateField = true)]
		[Editable(true)]
		[Key]
		[RequiredValueVerifier(ErrorMessageResourceName="tblSMSearchDefaultGroup_intSearchDefaultGroupID")]
		[Column("intSearchDefaultGroupID")]
		[DataMember]
		public int intSearchDefaultGroupID {
			get; set;
		}
		
		/// <summary>
		/// Foreign key for the tblSMSearch navigation property; it is not shown as a generated UI
		/// field and is not bound.
		/// </summary>
		[Display(Name = "intSearchID", AutoGenerateField = false)]
		[RequiredValueVerifier(ErrorMessageResourceName="tblSMSearchDefaultGroup_intSearchID")]
		[Bindable(false)]
		[Editable(true)]
		[DataMember]
		[ForeignKey("tblSMSearch")]
		[Column("intSearchID")]
		public int intSearchID {
			get; set;
		}
		
		/// <summary>
		/// Foreign key for the tblSMSearchDetail navigation property, hidden and unbound like
		/// intSearchID.
		/// </summary>
		[Bindable(false)]
		[Editable(true)]
		[Display(Name = "intSearchDetailID", AutoGenerateField = false)]
		[RequiredValueVerifier(ErrorMessageResourceName="tblSMSearchDefaultGroup_intSearchDetailID")]
		[ForeignKey("tblSMSearchDetail")]
		[DataMember]
		[Column("intSearchDetailID")]
		public int intSearchDetailID {
			get; set;
		}
		
		/// <summary>
		/// The verifier marks this value as required and limits it to 20 characters.
		/// </summary>
		[Column("strSortOrder")]
		[DataMember]
		[StringLengthVerifier(MaxValue=20, IsRequired= true, ErrorMessageResourceName="tblSMSearchDefaultGroup_strSortOrder")]
		[Display(Name = "strSortOrder", AutoGenerateField = true)]
		[Editable(true)]
		[Bindable(true, System.ComponentModel.BindingDirection.TwoWay)]
		public string strSortOrder {
			get; set;
		}
		
		/// <summary>
		/// Navigation for intSearchID; InverseProperty pairs it with
		/// tblSMSearch.tblSMSearchDefaultGroups so both ends describe one relationship.
		/// </summary>
		[DataMember]
		[Bindable(false)]
		[Display(Name = "tblSMSearch", AutoGenerateField = false)]
		[InverseProperty("tblSMSearchDefaultGroups")]
		public tblSMSearch tblSMSearch {
			get; set;
		}
		
		/// <summary>
		/// Navigation for intSearchDetail, paired with tblSMSearchDetail.tblSMSearchDefaultGroups.
		/// </summary>
		[InverseProperty("tblSMSearchDefaultGroups")]
		[DataMember]
		[Bindable(false)]
		[Display(Name = "tblSMSearchDetail", AutoGenerateField = false)]
		public tblSMSearchDetail tblSMSearchDetail {
			get; set;
		}
		
		public class EntityPropertyNames {
		}
	}
}
