/*
 * Maps a row of dbo.tblSMSearchDefaultField to an entity that links a search and a search detail.
 * Its key also serves as the foreign key for the tblSMSearch navigation, while intSearchDetailID
 * backs the tblSMSearchDetail navigation.
 */
using System.Data.SqlTypes;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using IdeaBlade.Aop;
using IdeaBlade.Validation;
using IdeaBlade.EntityModel;
using braneTra.BaseModel;

namespace braneTra.Model
{
	#region tblSMSearchDefaultField
	[Table("tblSMSearchDefaultField", Schema = "dbo")] 
	public class tblSMSearchDefaultField : braneTraEntity
	{
		/// <summary>
		/// DatabaseGeneratedOption.None means the database does not assign this key, so it must be
		/// set before saving. Through ForeignKey it is also the value that pairs this row with
		/// tblSMSearch.
		/// </summary>
		[Display(Name="intDefaultFieldID", AutoGenerateField = false)]
		[Editable(true)]
		[RequiredValueVerifier(ErrorMessageResourceName="tblSMSearchDefaultField_intDefaultFieldID")]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		[Column("intDefaultFieldID")]
		[System.ComponentModel.Bindable(false)]
		[Key]
		[DataMemberAttribute()]
		[ForeignKey("tblSMSearch")]
		public int intDefaultFieldID
		{
      	set;
      	get;
		}

		/// <summary>
		/// Unlike the key and intSearchDetailID, this value is bound two-way and shown in generated
		/// UI. No ForeignKey attribute ties it to a navigation.
		/// </summary>
		[Display(Name="intSearchID", AutoGenerateField = true)]
		[Editable(true)]
		[RequiredValueVerifier(ErrorMessageResourceName="tblSMSearchDefaultField_intSearchID")]
		[Column("intSearchID")]
		[System.ComponentModel.Bindable(true, BindingDirection.TwoWay)]
		[DataMemberAttribute()]
		public int intSearchID
		{
      	set;
      	get;
		}

		/// <summary>
		/// Holds the key of the tblSMSearchDetail row that the navigation below resolves to.
		/// </summary>
		[Editable(true)]
		[RequiredValueVerifier(ErrorMessageResourceName="tblSMSearchDefaultField_intSearchDetailID")]
		[Column("intSearchDetailID")]
		[ForeignKey("tblSMSearchDetail")]
		[System.ComponentModel.Bindable(false)]
		[Display(Name="intSearchDetailID", AutoGenerateField = false)]
		[DataMemberAttribute()]
		public int intSearchDetailID
		{
      	set;
      	get;
		}


		[DataMemberAttribute()]
		[InverseProperty("tblSMSearchDefaultField")]
		[Display(Name="tblSMSearch", AutoGenerateField = false)]
		[System.ComponentModel.Bindable(false)]
		public tblSMSearch tblSMSearch
		{
      	set;
      	get;
		}

		/// <summary>
		/// InverseProperty pairs this with tblSMSearchDetail's tblSMSearchDefaultFields member.
		/// </summary>
		[Display(Name="tblSMSearchDetail", AutoGenerateField = false)]
		[DataMemberAttribute()]
		[InverseProperty("tblSMSearchDefaultFields")]
		[System.ComponentModel.Bindable(false)]
		public tblSMSearchDetail tblSMSearchDetail
		{
      	set;
      	get;
		}


		public class EntityPropertyNames
		{
		}
	}
	#endregion
}
