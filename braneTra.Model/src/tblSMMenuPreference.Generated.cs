/*
 * Maps one row of the dbo.tblSMMenuPreference table to an entity object, with one property per
 * column. The attributes tie each property to its column, mark the identity key, expose the
 * properties for two-way data binding and serialization, and attach IdeaBlade verifiers that check
 * the values before save.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using IdeaBlade.Validation;
using IdeaBlade.EntityModel;
using IdeaBlade.Aop;



namespace braneTra.Model {
	#region tblSMMenuPreference

	/// <summary>
	/// Binds the class to table tblSMMenuPreference in schema dbo; the entity behaviour comes from
	/// the braneTraEntity base class.
	/// </summary>
	[global::System.ComponentModel.DataAnnotations.Schema.TableAttribute("tblSMMenuPreference", Schema="dbo")]
	public class tblSMMenuPreference : braneTra.BaseModel.braneTraEntity {
		/// <summary>
		/// Primary key whose value the database assigns on insert
		/// (DatabaseGeneratedOption.Identity), yet RequiredValueVerifier still checks it has a
		/// value; its error text is looked up under resource name
		/// tblSMMenuPreference_intPreferenceID.
		/// </summary>
		[DataMemberAttribute(), DatabaseGenerated(DatabaseGeneratedOption.Identity), Editable(true), Display(Name="intPreferenceID", AutoGenerateField=true), RequiredValueVerifier(ErrorMessageResourceName="tblSMMenuPreference_intPreferenceID"), global::System.ComponentModel.Bindable(true, System.ComponentModel.BindingDirection.TwoWay), KeyAttribute(), ColumnAttribute("intPreferenceID")]
		public int intPreferenceID { get; set; }

		/// <summary>
		/// Nullable and without a verifier, so null is accepted for this column.
		/// </summary>
		[DataMemberAttribute(), Editable(true), Display(Name="intParentID", AutoGenerateField=true), global::System.ComponentModel.Bindable(true, System.ComponentModel.BindingDirection.TwoWay), ColumnAttribute("intParentID")]
		public System.Nullable<int> intParentID { get; set; }

		/// <summary>
		/// StringLengthVerifier caps this at 50 characters, while IsRequired=false lets it stay
		/// unset.
		/// </summary>
		[StringLengthVerifier(MaxValue=50, IsRequired=false, ErrorMessageResourceName="tblSMMenuPreference_strPreferenceName"), DataMemberAttribute(), Editable(true), Display(Name="strPreferenceName", AutoGenerateField=true), global::System.ComponentModel.Bindable(true, System.ComponentModel.BindingDirection.TwoWay), ColumnAttribute("strPreferenceName")]
		public string strPreferenceName { get; set; }

		/// <summary>
		/// Same rule as the name, but with a cap of 100 characters.
		/// </summary>
		[ColumnAttribute("strDescription"), Editable(true), Display(Name="strDescription", AutoGenerateField=true), global::System.ComponentModel.Bindable(true, System.ComponentModel.BindingDirection.TwoWay), DataMemberAttribute(), StringLengthVerifier(MaxValue=100, IsRequired=false, ErrorMessageResourceName="tblSMMenuPreference_strDescription")]
		public string strDescription { get; set; }

		/// <summary>
		/// Also capped at 100 characters and optional.
		/// </summary>
		[DataMemberAttribute(), Editable(true), Display(Name="strAssembly", AutoGenerateField=true), global::System.ComponentModel.Bindable(true, System.ComponentModel.BindingDirection.TwoWay), ColumnAttribute("strAssembly"), StringLengthVerifier(MaxValue=100, IsRequired=false, ErrorMessageResourceName="tblSMMenuPreference_strAssembly")]
		public string strAssembly { get; set; }

		/// <summary>
		/// A nullable bool, so it holds true, false or null.
		/// </summary>
		[DataMemberAttribute(), Editable(true), Display(Name="ysnShowDescription", AutoGenerateField=true), global::System.ComponentModel.Bindable(true, System.ComponentModel.BindingDirection.TwoWay), ColumnAttribute("ysnShowDescription")]
		public System.Nullable<bool> ysnShowDescription { get; set; }

		[ColumnAttribute("intSort"), DataMemberAttribute(), Editable(true), Display(Name="intSort", AutoGenerateField=true), global::System.ComponentModel.Bindable(true, System.ComponentModel.BindingDirection.TwoWay)]
		public System.Nullable<int> intSort { get; set; }

		/// <summary>
		/// Optional and limited to 100 characters, like strAssembly and strDescription.
		/// </summary>
		[ColumnAttribute("strType"), DataMemberAttribute(), Editable(true), Display(Name="strType", AutoGenerateField=true), global::System.ComponentModel.Bindable(true, System.ComponentModel.BindingDirection.TwoWay), StringLengthVerifier(MaxValue=100, IsRequired=false, ErrorMessageResourceName="tblSMMenuPreference_strType")]
		public string strType { get; set; }

		public class EntityPropertyNames {
		}
	}
	#endregion
}
