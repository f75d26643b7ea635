/*
 * Maps one row of the dbo.tblSMMenuFavorite table to an entity through data annotations. The row
 * links an optional user, menu and parent to a type, a name and a sort value. Each property reads
 * and writes its backing field directly. The verifier attributes check the values, and the
 * DataMember marks let the entity be serialized. The navigation property to tblSMSecurityMenuList
 * is tied to the intMenuID foreign key.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;
using IdeaBlade.Aop;
using IdeaBlade.EntityModel;
using IdeaBlade.Validation;
using PostSharp.Extensibility;

namespace braneTra.Model
{
  [Table("tblSMMenuFavorite",Schema="dbo")]
  public class tblSMMenuFavorite: braneTra.BaseModel.braneTraEntity
  {
    /// <summary>
    /// Backing field for the key; because of the Identity option, the database assigns its value on
    /// insert.
    /// </summary>
    private int _intMenuFavoriteID;
    /// <summary>
    /// The nullable ints map to columns that may hold NULL, so a row can lack a user, menu, parent
    /// or sort value.
    /// </summary>
    private System.Nullable<int> _intUserID;
    private System.Nullable<int> _intMenuID;
    private System.Nullable<int> _intParentID;
    private string _strType;
    private string _strName;
    private System.Nullable<int> _intSort;
    private tblSMSecurityMenuList _tblSMSecurityMenuList;
    
    public tblSMMenuFavorite() 
    {
    }
    
    [Column("intMenuFavoriteID")]
    [Display(AutoGenerateField=true, Name="intMenuFavoriteID")]
    [RequiredValueVerifier(ErrorMessageResourceName="tblSMMenuFavorite_intMenuFavoriteID")]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    [Key]
    [Bindable(true, BindingDirection.TwoWay)]
    [Editable(true)]
    [DataMember]
    public int intMenuFavoriteID
    {
      get { return _intMenuFavoriteID; }
      set { _intMenuFavoriteID=value; }
    }
    
    [Column("intUserID")]
    [Display(AutoGenerateField=true, Name="intUserID")]
    [Bindable(true, BindingDirection.TwoWay)]
    [Editable(true)]
    [DataMember]
    public System.Nullable<int> intUserID
    {
      get { return _intUserID; }
      set { _intUserID=value; }
    }
    
    /// <summary>
    /// Foreign key whose name points to the tblSMSecurityMenuList navigation property;
    /// AutoGenerateField=false and Bindable(false) keep it out of generated and bound UI.
    /// </summary>
    [Column("intMenuID")]
    [Display(AutoGenerateField=false, Name="intMenuID")]
    [ForeignKey("tblSMSecurityMenuList")]
    [Bindable(false)]
    [Editable(true)]
    [DataMember]
    public System.Nullable<int> intMenuID
    {
      get { return _intMenuID; }
      set { _intMenuID=value; }
    }
    
    [Column("intParentID")]
    [Display(AutoGenerateField=true, Name="intParentID")]
    [Bindable(true, BindingDirection.TwoWay)]
    [Editable(true)]
    [DataMember]
    public System.Nullable<int> intParentID
    {
      get { return _intParentID; }
      set { _intParentID=value; }
    }
    
    [Column("strType")]
    [Display(AutoGenerateField=true, Name="strType")]
    [StringLengthVerifier(IsRequired=true, MaxValue=15, ErrorMessageResourceName="tblSMMenuFavorite_strType")]
    [Bindable(true, BindingDirection.TwoWay)]
    [Editable(true)]
    [DataMember]
    public string strType
    {
      get { return _strType; }
      set { _strType=value; }
    }
    
    [Column("strName")]
    [Display(AutoGenerateField=true, Name="strName")]
    [StringLengthVerifier(IsRequired=false, MaxValue=50, ErrorMessageResourceName="tblSMMenuFavorite_strName")]
    [Bindable(true, BindingDirection.TwoWay)]
    [Editable(true)]
    [DataMember]
    public string strName
    {
      get { return _strName; }
      set { _strName=value; }
    }
    
    [Column("intSort")]
    [Display(AutoGenerateField=true, Name="intSort")]
    [Bindable(true, BindingDirection.TwoWay)]
    [Editable(true)]
    [DataMember]
    public System.Nullable<int> intSort
    {
      get { return _intSort; }
      set { _intSort=value; }
    }
    
    [Display(AutoGenerateField=false, Name="tblSMSecurityMenuList")]
    [InverseProperty("tblSMMenuFavorites")]
    [Bindable(false)]
    [DataMember]
    public tblSMSecurityMenuList tblSMSecurityMenuList
    {
      get { return _tblSMSecurityMenuList; }
      set { _tblSMSecurityMenuList=value; }
    }
    
    /// <summary>
    /// Adds no aspects of its own; the base call keeps the aspects set up by braneTraEntity.
    /// </summary>
    protected override void InitializeAspects() {
      base.InitializeAspects();
    }

    public class EntityPropertyNames
    {
    }
    
  }
}
