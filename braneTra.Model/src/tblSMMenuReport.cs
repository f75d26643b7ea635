namespace braneTra.Model
{
	using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    using IdeaBlade.EntityModel;
    using IdeaBlade.Validation;
    using System.Runtime.Serialization;
    using IdeaBlade.Aop;
    using braneTra.BaseModel;
    

	// Entity Aspect
    #pragma warning disable 1591 // disable warnings on missing comments

    [Table("tblSMMenuReport", Schema="dbo")]
    public class tblSMMenuReport : braneTraEntity
    { 
		#region Constructors/Destructors
		/// <summary>
		/// A public parameterless constructor lets Entity Framework and DevForce create the entity
		/// when they materialize or deserialize it.
		/// </summary>
		public tblSMMenuReport() { }

        #endregion Contructors/Destructors
       
        #region Entity Members
		/// <summary>
		/// Primary key that the caller must assign. DatabaseGeneratedOption.None means the database
		/// does not generate it, so a new row needs a unique value set before it is saved.
		/// RequiredValueVerifier applies to an int that always has a value, so a zero id still
		/// passes this check.
		/// </summary>
		[DataMember()]
		[Key]
		[Display(Name="intReportID", AutoGenerateField=true)]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		[Editable(true)]
		[Bindable(true, BindingDirection.TwoWay)]
		[Column("intReportID")]
		[RequiredValueVerifier(ErrorMessageResourceName = "tblSMMenuReport_intReportID")]
		public int intReportID { get; set; }
		
		///<summary>
		/// Pointer to a menu in tblSMSecurityMenuList
		///</summary>
		[DataMember()]
		[Display(Name="intMenuID", AutoGenerateField=false)]
		[Editable(true)]
		[Bindable(false)]
		[Column("intMenuID")]
		[ForeignKey("tblSMSecurityMenuList")]
		public Nullable<int> intMenuID { get; set; }
		
		///<summary>
		/// The parent id of the node.
		///</summary>
		[DataMember()]
		[Display(Name="intParentID", AutoGenerateField=true)]
		[Editable(true)]
		[Bindable(true, BindingDirection.TwoWay)]
		[Column("intParentID")]
		public Nullable<int> intParentID { get; set; }
		
		///<summary>
		/// Product foreign key
		///</summary>
		[DataMember()]
		[Display(Name="intProductID", AutoGenerateField=false)]
		[Editable(true)]
		[Bindable(false)]
		[Column("intProductID")]
		[ForeignKey("tblSMProduct")]
		public Nullable<int> intProductID { get; set; }
		
		///<summary>
		/// The name of the node that will show in the tree view.
		///</summary>
		[DataMember()]
		[Display(Name="strName", AutoGenerateField=true)]
		[Editable(true)]
		[Bindable(true, BindingDirection.TwoWay)]
		[Column("strName")]
		[StringLengthVerifier(MaxValue = 50, IsRequired = false, ErrorMessageResourceName = "tblSMMenuReport_strName")]
		public string strName { get; set; }
		
		///<summary>
		/// The index of the image to be shown along with the menu bar, tool bars, and buttons
		///</summary>
		[DataMember()]
		[Display(Name="intImageIndex", AutoGenerateField=true)]
		[Editable(true)]
		[Bindable(true, BindingDirection.TwoWay)]
		[Column("intImageIndex")]
		public Nullable<int> intImageIndex { get; set; }
		
		///<summary>
		/// The order of menus in any of the menu bars, menus, submenus, toolbars, tool bars (image bar), and tool bar buttons list
		///</summary>
		[DataMember()]
		[Display(Name="intSort", AutoGenerateField=true)]
		[Editable(true)]
		[Bindable(true, BindingDirection.TwoWay)]
		[Column("intSort")]
		public Nullable<int> intSort { get; set; }
		
		///<summary>
		/// The type of the node. The types are Canvas, Bar, Menu, SubMenu, Panel, Element, Label, Button, Report and Image
		///</summary>
		[DataMember()]
		[Display(Name="strType", AutoGenerateField=true)]
		[Editable(true)]
		[Bindable(true, BindingDirection.TwoWay)]
		[Column("strType")]
		[StringLengthVerifier(MaxValue = 15, IsRequired = false, ErrorMessageResourceName = "tblSMMenuReport_strType")]
		public string strType { get; set; }
		
		///<summary>
		/// Set the value to true if you want the menu with subitems to appear expanded.
		///</summary>
		[DataMember()]
		[Display(Name="ysnExpanded", AutoGenerateField=true)]
		[Editable(true)]
		[Bindable(true, BindingDirection.TwoWay)]
		[Column("ysnExpanded")]
		[RequiredValueVerifier(ErrorMessageResourceName = "tblSMMenuReport_ysnExpanded")]
		public bool ysnExpanded { get; set; }
		
		///<summary>
		/// A command that must be entered to access submenus, buttons, images, labels and reports
		///</summary>
		[DataMember()]
		[Display(Name="strCommand", AutoGenerateField=true)]
		[Editable(true)]
		[Bindable(true, BindingDirection.TwoWay)]
		[Column("strCommand")]
		[StringLengthVerifier(MaxValue = 250, IsRequired = false, ErrorMessageResourceName = "tblSMMenuReport_strCommand")]
		public string strCommand { get; set; }
		
		/// <summary>
		/// Owning user of this node. Nullable, so a row may carry no user; nothing here checks that
		/// the value names an existing user, because no foreign key or navigation property is
		/// declared for it.
		/// </summary>
		[DataMember()]
		[Display(Name="intUserID", AutoGenerateField=true)]
		[Editable(true)]
		[Bindable(true, BindingDirection.TwoWay)]
		[Column("intUserID")]
		public Nullable<int> intUserID { get; set; }
		
		#region Reference
		///<summary>
		/// Parent entity for each menu item. The parent can be the Main Menu, Sub Menu or Element Panel.
		///</summary>
		[DataMember()]
		[Display(Name="tblSMSecurityMenuList", AutoGenerateField=false)]
		[InverseProperty("tblSMMenuReports")]
		[Bindable(false)]
		public tblSMSecurityMenuList tblSMSecurityMenuList { get; set; }
		
		/// <summary>
		/// Navigation for intProductID. It pairs with tblSMProduct.tblSMMenuReports through
		/// InverseProperty, so that collection must keep that name.
		/// </summary>
		[DataMember()]
		[Display(Name="tblSMProduct", AutoGenerateField=false)]
		[InverseProperty("tblSMMenuReports")]
		[Bindable(false)]
		public tblSMProduct tblSMProduct { get; set; }
		#endregion Reference

        #endregion Entity Members

        #region PropertyNames and PropertyPaths
		/// <summary>
		/// Empty nested class, kept at this name so the entity keeps the same shape as the other
		/// generated entities in this model.
		/// </summary>
		public class EntityPropertyNames {}

        #endregion PropertyNames
    }
    #pragma warning restore 1591 // restore warnings on missing comments
}
