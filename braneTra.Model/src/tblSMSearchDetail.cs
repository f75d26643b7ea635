/*
 * Maps one row of dbo.tblSMSearchDetail to an entity describing a single column of a search: its
 * column name, caption, visibility, width, sort value and optional data type. Each scalar property
 * only reads or writes a private field. Key, column and validation rules are declared as
 * attributes rather than checked in the setters. The parent search is held twice, as the
 * intSearchID key value and the tblSMSearch navigation property, and nothing in these setters
 * keeps the two in step. Six RelatedEntityList collections hold child rows that refer back to this
 * detail.
 */
namespace braneTra.Model
{
	using System.Diagnostics.CodeAnalysis;
	using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Runtime.Serialization;
	using PostSharp.Extensibility;
	using IdeaBlade.EntityModel;
	using IdeaBlade.Validation;
	using braneTra.BaseModel;
	using IdeaBlade.Aop;

	/// <summary>
	/// Binds the class to table tblSMSearchDetail in schema dbo; each ColumnAttribute below names
	/// the database column that its property maps to.
	/// </summary>
	[TableAttribute("tblSMSearchDetail", Schema="dbo")]
	public class tblSMSearchDetail : braneTraEntity
	{

		#region Properties
		#region intSearchDetailID
		/// <summary>
		/// Backing field for the primary key; it starts at 0 and keeps that value until something
		/// assigns it.
		/// </summary>
		private int _intSearchDetailID;

		/// <summary>
		/// Marked as the key and as an identity column, so the database supplies the value on
		/// insert. Code that builds new rows should not rely on this value before the row is saved.
		/// </summary>
		[KeyAttribute][ColumnAttribute("intSearchDetailID")][DisplayAttribute(Name="intSearchDetailID", AutoGenerateField=true)][DataMemberAttribute][DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity), IdeaBlade.Validation.RequiredValueVerifierAttribute(ErrorMessageResourceName="tblSMSearchDetail_intSearchDetailID"), Bindable(true, BindingDirection.TwoWay), EditableAttribute(true)]
		public int intSearchDetailID
		{
			get
			{
				return this._intSearchDetailID;
			}
			set
			{
				this._intSearchDetailID = value;
			}
		}
		#endregion

		#region intSearchID
		private int _intSearchID;

		/// <summary>
		/// Foreign key to the parent search, tied to the tblSMSearch navigation property by name.
		/// Both AutoGenerateField=false and Bindable(false) keep it out of generated forms, even
		/// though it stays editable in code.
		/// </summary>
		[ForeignKeyAttribute("tblSMSearch")][ColumnAttribute("intSearchID")][DisplayAttribute(Name="intSearchID", AutoGenerateField=false)][DataMemberAttribute][Bindable(false), IdeaBlade.Validation.RequiredValueVerifierAttribute(ErrorMessageResourceName="tblSMSearchDetail_intSearchID"), EditableAttribute(true)]
		public int intSearchID
		{
			get
			{
				return this._intSearchID;
			}
			set
			{
				this._intSearchID = value;
			}
		}

		public class EntityPropertyNames
		{

			public EntityPropertyNames()
			{
			}
		}
		#endregion

		#region strColumnName
		private string _strColumnName;

		/// <summary>
		/// Required, with a length limit of 100 characters; the setter itself accepts any string,
		/// including null, and the verifier attribute states the rule.
		/// </summary>
		[ColumnAttribute("strColumnName")][DisplayAttribute(Name="strColumnName", AutoGenerateField=true)][DataMemberAttribute][IdeaBlade.Validation.StringLengthVerifierAttribute(MaxValue=100, IsRequired=true, ErrorMessageResourceName="tblSMSearchDetail_strColumnName"), Bindable(true, BindingDirection.TwoWay), EditableAttribute(true)]
		public string strColumnName
		{
			get
			{
				return this._strColumnName;
			}
			set
			{
				this._strColumnName = value;
			}
		}
		#endregion

		#region strColumnCaption
		private string _strColumnCaption;

		/// <summary>
		/// Same rule as strColumnName: required and at most 100 characters. The setter does not
		/// enforce it.
		/// </summary>
		[ColumnAttribute("strColumnCaption")][DisplayAttribute(Name="strColumnCaption", AutoGenerateField=true)][DataMemberAttribute][IdeaBlade.Validation.StringLengthVerifierAttribute(MaxValue=100, IsRequired=true, ErrorMessageResourceName="tblSMSearchDetail_strColumnCaption"), Bindable(true, BindingDirection.TwoWay), EditableAttribute(true)]
		public string strColumnCaption
		{
			get
			{
				return this._strColumnCaption;
			}
			set
			{
				this._strColumnCaption = value;
			}
		}
		#endregion

		#region ysnColumnVisible
		private bool _ysnColumnVisible;

		/// <summary>
		/// Visibility flag for the column; as a bool it can only be true or false, so the
		/// required-value rule has no empty case to reject.
		/// </summary>
		[ColumnAttribute("ysnColumnVisible")][DisplayAttribute(Name="ysnColumnVisible", AutoGenerateField=true)][DataMemberAttribute][IdeaBlade.Validation.RequiredValueVerifierAttribute(ErrorMessageResourceName="tblSMSearchDetail_ysnColumnVisible"), Bindable(true, BindingDirection.TwoWay), EditableAttribute(true)]
		public bool ysnColumnVisible
		{
			get
			{
				return this._ysnColumnVisible;
			}
			set
			{
				this._ysnColumnVisible = value;
			}
		}
		#endregion

		#region intWidth
		private int _intWidth;

		/// <summary>
		/// Only a required-value rule is declared, with no range, so zero or negative widths pass
		/// through the setter unchanged.
		/// </summary>
		[ColumnAttribute("intWidth")][DisplayAttribute(Name="intWidth", AutoGenerateField=true)][DataMemberAttribute][IdeaBlade.Validation.RequiredValueVerifierAttribute(ErrorMessageResourceName="tblSMSearchDetail_intWidth"), Bindable(true, BindingDirection.TwoWay), EditableAttribute(true)]
		public int intWidth
		{
			get
			{
				return this._intWidth;
			}
			set
			{
				this._intWidth = value;
			}
		}
		#endregion

		#region intSort
		private int _intSort;

		/// <summary>
		/// Sort value for the column, also without a declared range. Equal values on two details
		/// are not prevented here.
		/// </summary>
		[ColumnAttribute("intSort")][DisplayAttribute(Name="intSort", AutoGenerateField=true)][DataMemberAttribute][IdeaBlade.Validation.RequiredValueVerifierAttribute(ErrorMessageResourceName="tblSMSearchDetail_intSort"), Bindable(true, BindingDirection.TwoWay), EditableAttribute(true)]
		public int intSort
		{
			get
			{
				return this._intSort;
			}
			set
			{
				this._intSort = value;
			}
		}
		#endregion

		#region strDataType
		private string _strDataType;

		/// <summary>
		/// Unlike the two name fields, IsRequired=false, so null or an empty string is allowed,
		/// with the same 100-character limit.
		/// </summary>
		[ColumnAttribute("strDataType")][DisplayAttribute(Name="strDataType", AutoGenerateField=true)][DataMemberAttribute][IdeaBlade.Validation.StringLengthVerifierAttribute(MaxValue=100, IsRequired=false, ErrorMessageResourceName="tblSMSearchDetail_strDataType"), Bindable(true, BindingDirection.TwoWay), EditableAttribute(true)]
		public string strDataType
		{
			get
			{
				return this._strDataType;
			}
			set
			{
				this._strDataType = value;
			}
		}
		#endregion

		#region tblSMSearch
		private tblSMSearch _tblSMSearch;

		/// <summary>
		/// Navigation to the parent search. InverseProperty pairs it with the parent's
		/// tblSMSearchDetails collection, so the two describe one relationship rather than two.
		/// </summary>
		[InversePropertyAttribute("tblSMSearchDetails")][DisplayAttribute(Name="tblSMSearch", AutoGenerateField=false)][DataMemberAttribute][Bindable(false)]
		public tblSMSearch tblSMSearch
		{
			get
			{
				return this._tblSMSearch;
			}
			set
			{
				this._tblSMSearch = value;
			}
		}
		#endregion

		#region tblSMSearchDefaultFields
		/// <summary>
		/// The field declarations and the constructor leave this and the other five list fields
		/// unassigned, so they read as null until something assigns them.
		/// </summary>
		private RelatedEntityList<tblSMSearchDefaultField> _tblSMSearchDefaultFields;

		/// <summary>
		/// Child rows whose tblSMSearchDetail property points back at this detail, as named by
		/// InverseProperty. Bindable(false) keeps the list out of data binding.
		/// </summary>
		[InversePropertyAttribute("tblSMSearchDetail")][DisplayAttribute(Name="tblSMSearchDefaultFields", AutoGenerateField=false)][DataMemberAttribute][Bindable(false)]
		public RelatedEntityList<tblSMSearchDefaultField> tblSMSearchDefaultFields
		{
			get
			{
				return this._tblSMSearchDefaultFields;
			}
			set
			{
				this._tblSMSearchDefaultFields = value;
			}
		}
		#endregion

		#region tblSMSearchDefaultFilters
		private RelatedEntityList<tblSMSearchDefaultFilter> _tblSMSearchDefaultFilters;

		/// <summary>
		/// Child filter rows for this column, linked back through their tblSMSearchDetail property.
		/// </summary>
		[InversePropertyAttribute("tblSMSearchDetail")][DisplayAttribute(Name="tblSMSearchDefaultFilters", AutoGenerateField=false)][DataMemberAttribute][Bindable(false)]
		public RelatedEntityList<tblSMSearchDefaultFilter> tblSMSearchDefaultFilters
		{
			get
			{
				return this._tblSMSearchDefaultFilters;
			}
			set
			{
				this._tblSMSearchDefaultFilters = value;
			}
		}
		#endregion

		#region tblSMSearchDefaultGroups
		private RelatedEntityList<tblSMSearchDefaultGroup> _tblSMSearchDefaultGroups;

		/// <summary>
		/// Child grouping rows, paired the same way through tblSMSearchDetail.
		/// </summary>
		[InversePropertyAttribute("tblSMSearchDetail")][DisplayAttribute(Name="tblSMSearchDefaultGroups", AutoGenerateField=false)][DataMemberAttribute][Bindable(false)]
		public RelatedEntityList<tblSMSearchDefaultGroup> tblSMSearchDefaultGroups
		{
			get
			{
				return this._tblSMSearchDefaultGroups;
			}
			set
			{
				this._tblSMSearchDefaultGroups = value;
			}
		}
		#endregion

		#region tblSMSearchLockedFields
		private RelatedEntityList<tblSMSearchLockedField> _tblSMSearchLockedFields;

		/// <summary>
		/// Child locked-field rows, paired the same way through tblSMSearchDetail.
		/// </summary>
		[InversePropertyAttribute("tblSMSearchDetail")][DisplayAttribute(Name="tblSMSearchLockedFields", AutoGenerateField=false)][DataMemberAttribute][Bindable(false)]
		public RelatedEntityList<tblSMSearchLockedField> tblSMSearchLockedFields
		{
			get
			{
				return this._tblSMSearchLockedFields;
			}
			set
			{
				this._tblSMSearchLockedFields = value;
			}
		}
		#endregion

		#region tblSMSearchMatchings
		private RelatedEntityList<tblSMSearchMatching> _tblSMSearchMatchings;

		/// <summary>
		/// Child matching rows, paired the same way through tblSMSearchDetail.
		/// </summary>
		[InversePropertyAttribute("tblSMSearchDetail")][DisplayAttribute(Name="tblSMSearchMatchings", AutoGenerateField=false)][DataMemberAttribute][Bindable(false)]
		public RelatedEntityList<tblSMSearchMatching> tblSMSearchMatchings
		{
			get
			{
				return this._tblSMSearchMatchings;
			}
			set
			{
				this._tblSMSearchMatchings = value;
			}
		}
		#endregion

		#region tblSMSearchSortings
		private RelatedEntityList<tblSMSearchSorting> _tblSMSearchSortings;

		/// <summary>
		/// Child sorting rows, paired the same way through tblSMSearchDetail.
		/// </summary>
		[InversePropertyAttribute("tblSMSearchDetail")][DisplayAttribute(Name="tblSMSearchSortings", AutoGenerateField=false)][DataMemberAttribute][Bindable(false)]
		public RelatedEntityList<tblSMSearchSorting> tblSMSearchSortings
		{
			get
			{
				return this._tblSMSearchSortings;
			}
			set
			{
				this._tblSMSearchSortings = value;
			}
		}
		#endregion
		#endregion

		/// <summary>
		/// Empty constructor, so a new instance has 0 for every int, false for the flag and null
		/// for every string, reference and list.
		/// </summary>
		public tblSMSearchDetail()
		{
		}
	}
}
