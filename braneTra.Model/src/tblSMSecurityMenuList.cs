/*
 * Maps one row of the dbo.tblSMSecurityMenuList table to an IdeaBlade entity derived from
 * braneTraEntity, describing a menu entry by name, module, type, sort position, command path,
 * description, shortcut, icon and expanded flag. intMenuID is a database identity, so a new entity
 * receives its stored key only when the insert is saved. Verifier attributes check string lengths
 * and required values before saving, and the Bindable attributes let the UI read and write each
 * scalar column in both directions. Seven related-entity lists link the row to images, favorites,
 * recents, reports, user details, group menus and user menus, each pointing back through a
 * property named tblSMSecurityMenuList.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;
using System.Transactions;
using IdeaBlade.EntityModel;
using IdeaBlade.Validation;
using IdeaBlade.Aop;
using braneTra.BaseModel;

namespace braneTra.Model
{
	/// <summary>
	/// Database entity related to Menu.
	/// </summary>
	[Table("tblSMSecurityMenuList", Schema="dbo")]
	public class tblSMSecurityMenuList : braneTraEntity
	{
		#region tblSMSecurityMenuList Metadata

		/// <summary>
		/// Declares no members, so it offers no property-name constants for this entity.
		/// </summary>
		public class EntityPropertyNames {
		}

		#endregion tblSMSecurityMenuList Metadata

		/// <summary>
		/// Primary Key.
		/// </summary>
		[Editable(true)]
		[Bindable(true, BindingDirection.TwoWay)]
		[Key]
		[Column("intMenuID")]
		[RequiredValueVerifier(ErrorMessageResourceName="tblSMSecurityMenuList_intMenuID")]
		[Display(Name="intMenuID", AutoGenerateField=true)]
		[DataMember]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int intMenuID { get; set; }
		
		/// <summary>
		/// Nullable and carries no RequiredValueVerifier, so a row may be saved with no value here.
		/// Unlike intMenuID, it is neither a key nor database-generated, so whatever value the code
		/// assigns is stored as given.
		/// </summary>
		[Editable(true)]
		[Bindable(true, BindingDirection.TwoWay)]
		[Column("intParentID")]
		[Display(Name="intParentID", AutoGenerateField=true)]
		[DataMember]
		public int? intParentID { get; set; }
		
		/// <summary>
		/// Limited to 50 characters by the verifier. Because IsRequired is false, a null or empty
		/// name passes validation, so code that reads it must handle a missing name.
		/// </summary>
		[Editable(true)]
		[Bindable(true, BindingDirection.TwoWay)]
		[StringLengthVerifier(MaxValue=50, IsRequired=false, ErrorMessageResourceName="tblSMSecurityMenuList_strName")]
		[Column("strName")]
		[Display(Name="strName", AutoGenerateField=true)]
		[DataMember]
		public string strName { get; set; }
		
		/// <summary>
		/// The name of the application's module that uses the menu.
		/// </summary>
		[Editable(true)]
		[Bindable(true, BindingDirection.TwoWay)]
		[Column("strModuleName")]
		[DataMember]
		public string strModuleName { get; set; }
		
		/// <summary>
		/// The sort order of the menu list.
		/// </summary>
		[Editable(true)]
		[Bindable(true, BindingDirection.TwoWay)]
		[Column("intSort")]
		[Display(Name="intSort", AutoGenerateField=true)]
		[DataMember]
		public int? intSort { get; set; }
		
		/// <summary>
		/// The Type of the Menu.
		/// </summary>
		[Editable(true)]
		[Bindable(true, BindingDirection.TwoWay)]
		[StringLengthVerifier(MaxValue=15, IsRequired=false, ErrorMessageResourceName="tblSMSecurityMenuList_strType")]
		[Column("strType")]
		[Display(Name="strType", AutoGenerateField=true)]
		[DataMember]
		public string strType { get; set; }
		
		/// <summary>
		/// Property used to show whether a menu is expanded
		/// </summary>
		[Editable(true)]
		[Bindable(true, BindingDirection.TwoWay)]
		[Column("ysnExpanded")]
		[Display(Name="ysnExpanded", AutoGenerateField=true)]
		[RequiredValueVerifier(ErrorMessageResourceName="tblSMSecurityMenuList_ysnExpanded")]
		[DataMember]
		public bool ysnExpanded { get; set; }
		
		/// <summary>
		/// It is the path of the command to execute when the menu item is clicked.
		/// </summary>
		[Editable(true)]
		[Bindable(true, BindingDirection.TwoWay)]
		[StringLengthVerifier(MaxValue=250, IsRequired=false, ErrorMessageResourceName="tblSMSecurityMenuList_strCommand")]
		[Column("strCommand")]
		[Display(Name="strCommand", AutoGenerateField=true)]
		[DataMember]
		public string strCommand { get; set; }
		
		/// <summary>
		/// User specified menu description
		/// </summary>
		[Editable(true)]
		[Bindable(true, BindingDirection.TwoWay)]
		[StringLengthVerifier(MaxValue=50, IsRequired=false, ErrorMessageResourceName="tblSMSecurityMenuList_strDescription")]
		[Column("strDescription")]
		[Display(Name="strDescription", AutoGenerateField=true)]
		[DataMember]
		public string strDescription { get; set; }
		
		/// <summary>
		/// Stored as free text of up to 50 characters and may be null. Nothing here checks the
		/// shortcut's format, so any string within the limit passes.
		/// </summary>
		[Editable(true)]
		[Bindable(true, BindingDirection.TwoWay)]
		[StringLengthVerifier(MaxValue=50, IsRequired=false, ErrorMessageResourceName="tblSMSecurityMenuList_strShortCutKey")]
		[Column("strShortCutKey")]
		[Display(Name="strShortCutKey", AutoGenerateField=true)]
		[DataMember]
		public string strShortCutKey { get; set; }
		
		/// <summary>
		/// Raw icon bytes with no length verifier, so any size the column accepts is allowed, and
		/// null means no icon is stored. Unlike the string columns, no verifier checks this value
		/// before saving.
		/// </summary>
		[Editable(true)]
		[Bindable(true, BindingDirection.TwoWay)]
		[Column("imgIcon")]
		[Display(Name="imgIcon", AutoGenerateField=true)]
		[DataMember]
		public byte[] imgIcon { get; set; }
		
		/// <summary>
		/// By-Directional Navigational Property.
		/// </summary>
		[InverseProperty("tblSMSecurityMenuList")]
		[Bindable(false)]
		[Display(Name="tblSMImageFiles", AutoGenerateField=false)]
		[DataMember]
		public RelatedEntityList<tblSMImageFile > tblSMImageFiles { get; set; }
		
		/// <summary>
		/// By-Directional Navigational Property.
		/// </summary>
		[InverseProperty("tblSMSecurityMenuList")]
		[Bindable(false)]
		[Display(Name="tblSMMenuFavorites", AutoGenerateField=false)]
		[DataMember]
		public RelatedEntityList<tblSMMenuFavorite > tblSMMenuFavorites { get; set; }
		
		/// <summary>
		/// By-Directional Navigational Property.
		/// </summary>
		[InverseProperty("tblSMSecurityMenuList")]
		[Bindable(false)]
		[Display(Name="tblSMMenuRecents", AutoGenerateField=false)]
		[DataMember]
		public RelatedEntityList<tblSMMenuRecent > tblSMMenuRecents { get; set; }
		
		/// <summary>
		/// By-Directional Navigational Property.
		/// </summary>
		[InverseProperty("tblSMSecurityMenuList")]
		[Display(Name="tblSMMenuReports", AutoGenerateField=false)]
		[Bindable(false)]
		[DataMember]
		public RelatedEntityList<tblSMMenuReport > tblSMMenuReports { get; set; }
		
		/// <summary>
		/// By-Directional Navigational Property.
		/// </summary>
		[InverseProperty("tblSMSecurityMenuList")]
		[Display(Name="tblSMSecurityMenuUserDetails", AutoGenerateField=false)]
		[Bindable(false)]
		[DataMember]
		public RelatedEntityList<tblSMSecurityMenuUserDetail > tblSMSecurityMenuUserDetails { get; set; }
		
		/// <summary>
		/// By-Directional Navigational Property.
		/// </summary>
		[InverseProperty("tblSMSecurityMenuList")]
		[Bindable(false)]
		[Display(Name="tblSMSecurityUserGroupMenus", AutoGenerateField=false)]
		[DataMember]
		public RelatedEntityList<tblSMSecurityUserGroupMenu > tblSMSecurityUserGroupMenus { get; set; }
		
		/// <summary>
		/// By-Directional Navigational Property.
		/// </summary>
		[InverseProperty("tblSMSecurityMenuList")]
		[Bindable(false)]
		[Display(Name="tblSMSecurityUserMenus", AutoGenerateField=false)]
		[DataMember]
		public RelatedEntityList<tblSMSecurityUserMenu > tblSMSecurityUserMenus { get; set; }
	}
}
