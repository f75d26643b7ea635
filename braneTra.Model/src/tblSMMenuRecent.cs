/*
 * Maps one row of the dbo.tblSMMenuRecent table to an entity, with each column kept in a private
 * field behind a plain get/set property. The attributes on the properties carry the column
 * mapping, key, identity generation, foreign key and validation rules, so persistence and
 * verification are driven by metadata rather than by code in the class. The nullable menu id and
 * the menu-list navigation property describe one relationship, paired with a collection on the
 * menu-list side.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel;
using System.Runtime.Serialization;
using braneTra.BaseModel;
using IdeaBlade.Validation;
using IdeaBlade.EntityModel;
using PostSharp;
using IdeaBlade.Aop;

namespace braneTra.Model
{
	/// <summary>
	/// The table name and schema come from this attribute, so renaming the class leaves the mapping
	/// unchanged.
	/// </summary>
	[Table("tblSMMenuRecent", Schema="dbo")]
	public class tblSMMenuRecent: braneTraEntity
	{
	    
		/// <summary>
		/// The key is marked as store-generated identity, so the database supplies its value when a
		/// new row is inserted.
		/// </summary>
		private int _intMenuRecentID;
		private int _intUserID;
		/// <summary>
		/// Nullable, so a recent entry can exist with no linked menu; its ForeignKey attribute
		/// names the navigation property that shares this link.
		/// </summary>
		private Nullable<int> _intMenuID;
		private Nullable<int> _intParentID;
		private string _strType;
		private string _strName;
		private Nullable<int> _intSort;
		private tblSMSecurityMenuList _tblSMSecurityMenuList;
		
		[Key]
		[RequiredValueVerifier(ErrorMessageResourceName="tblSMMenuRecent_intMenuRecentID")]
		[Bindable(true, BindingDirection.TwoWay)]
		[Display(AutoGenerateField=true, Name="intMenuRecentID")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Column("intMenuRecentID")]
		[DataMember]
		[Editable(true)]
		public int intMenuRecentID	
		{
		    get { return _intMenuRecentID; }
			set { _intMenuRecentID = value; }
		}
	
		/// <summary>
		/// As a non-nullable int it holds 0 until assigned.
		/// </summary>
		[RequiredValueVerifier(ErrorMessageResourceName="tblSMMenuRecent_intUserID")]
		[Bindable(true, BindingDirection.TwoWay)]
		[Display(AutoGenerateField=true, Name="intUserID")]
		[Column("intUserID")]
		[DataMember]
		[Editable(true)]
		public int intUserID	
		{
		    get { return _intUserID; }
			set { _intUserID = value; }
		}
	
		[Display(AutoGenerateField=false, Name="intMenuID")]
		[Column("intMenuID")]
		[DataMember]
		[ForeignKey("tblSMSecurityMenuList")]
		[Bindable(false)]
		[Editable(true)]
		public Nullable<int> intMenuID	
		{
		    get { return _intMenuID; }
			set { _intMenuID = value; }
		}
	
		[Display(AutoGenerateField=true, Name="intParentID")]
		[Column("intParentID")]
		[DataMember]
		[Bindable(true, BindingDirection.TwoWay)]
		[Editable(true)]
		public Nullable<int> intParentID	
		{
		    get { return _intParentID; }
			set { _intParentID = value; }
		}
	
		/// <summary>
		/// Required and limited to 15 characters, so a 16-character value fails verification.
		/// </summary>
		[StringLengthVerifier(IsRequired=true, ErrorMessageResourceName="tblSMMenuRecent_strType", MaxValue=15)]
		[Bindable(true, BindingDirection.TwoWay)]
		[Display(AutoGenerateField=true, Name="strType")]
		[Column("strType")]
		[DataMember]
		[Editable(true)]
		public string strType	
		{
		    get { return _strType; }
			set { _strType = value; }
		}
	
		/// <summary>
		/// Optional, but a value longer than 50 characters fails verification.
		/// </summary>
		[StringLengthVerifier(IsRequired=false, ErrorMessageResourceName="tblSMMenuRecent_strName", MaxValue=50)]
		[Bindable(true, BindingDirection.TwoWay)]
		[Display(AutoGenerateField=true, Name="strName")]
		[Column("strName")]
		[DataMember]
		[Editable(true)]
		public string strName	
		{
		    get { return _strName; }
			set { _strName = value; }
		}
	
		[Display(AutoGenerateField=true, Name="intSort")]
		[Column("intSort")]
		[DataMember]
		[Bindable(true, BindingDirection.TwoWay)]
		[Editable(true)]
		public Nullable<int> intSort	
		{
		    get { return _intSort; }
			set { _intSort = value; }
		}
	
		/// <summary>
		/// InverseProperty pairs this reference with the tblSMMenuRecents collection on
		/// tblSMSecurityMenuList.
		/// </summary>
		[Display(AutoGenerateField=false, Name="tblSMSecurityMenuList")]
		[InverseProperty("tblSMMenuRecents")]
		[DataMember]
		[Bindable(false)]
		public tblSMSecurityMenuList tblSMSecurityMenuList	
		{
		    get { return _tblSMSecurityMenuList; }
			set { _tblSMSecurityMenuList = value; }
		}
	
		/// <summary>
		/// Initializes a new instance of the <see cref="tblSMMenuRecent" /> class.
		/// </summary>
		public tblSMMenuRecent() : base()
		{
		}
	    
		/// <summary>
		/// The class has no members, and the suppressions only silence StyleCop's lowercase-name
		/// and single-class rules for it.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.NamingRules", "SA1300:ElementMustBeginWithUpperCaseLetter", Justification = "Name identifier needs to be in lower case.")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "Self-contained class for entity property names")]
		public class EntityPropertyNames
		{
		}
	}
}
