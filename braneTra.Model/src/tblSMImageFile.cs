/*
 * Maps one row of the dbo.tblSMImageFile table to an entity, and its attributes tell the
 * persistence layer, the serializer, UI binding and IdeaBlade validation how to treat each column.
 * A key that the database does not generate, a binary image column and a required menu id tie each
 * image to one tblSMSecurityMenuList. The menu side reaches its images through its tblSMImageFiles
 * collection.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using IdeaBlade.Aop;
using IdeaBlade.EntityModel;
using IdeaBlade.Validation;
using braneTra.BaseModel;

namespace braneTra.Model {
  /// <summary>
  /// Represents the POCO entity definition for the 'tblSMImageFile' resource.
  /// </summary>
  [System.ComponentModel.DataAnnotations.Schema.TableAttribute("tblSMImageFile", Schema="dbo")]
  public class tblSMImageFile : braneTraEntity {

  #region Primitive Properties

  
  [global::System.Runtime.Serialization.DataMemberAttribute()]
  [global::System.ComponentModel.Bindable(false)]
  [global::System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedAttribute(global::System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None)]
  [global::System.ComponentModel.DataAnnotations.KeyAttribute()]
  [global::System.ComponentModel.DataAnnotations.DisplayAttribute(AutoGenerateField = (false), Name = "intImageFileID")]
  [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("intImageFileID")]
  [global::IdeaBlade.Validation.RequiredValueVerifierAttribute(ErrorMessageResourceName = "tblSMImageFile_intImageFileID")]
  [global::System.ComponentModel.DataAnnotations.EditableAttribute(true)]
  public int intImageFileID {
    get;
    set;
  }
  
  /// <summary>
  /// The raw image bytes are serialized with the entity and bind two-way to the UI. Unlike the two
  /// integer columns, this column carries no required-value verifier.
  /// </summary>
  [global::System.Runtime.Serialization.DataMemberAttribute()]
  [global::System.ComponentModel.Bindable(true, BindingDirection.TwoWay)]
  [global::System.ComponentModel.DataAnnotations.DisplayAttribute(AutoGenerateField = (true), Name = "imgFile")]
  [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("imgFile")]
  [global::System.ComponentModel.DataAnnotations.EditableAttribute(true)]
  public byte[] imgFile {
    get;
    set;
  }
  
  /// <summary>
  /// Holds the foreign key for the tblSMSecurityMenuList navigation property named in
  /// ForeignKeyAttribute, so this column and that property describe the same link. A failed
  /// required check reports through the resource entry tblSMImageFile_intMenuID.
  /// </summary>
  [global::System.Runtime.Serialization.DataMemberAttribute()]
  [global::System.ComponentModel.Bindable(false)]
  [global::System.ComponentModel.DataAnnotations.DisplayAttribute(AutoGenerateField = (false), Name = "intMenuID")]
  [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("intMenuID")]
  [global::IdeaBlade.Validation.RequiredValueVerifierAttribute(ErrorMessageResourceName = "tblSMImageFile_intMenuID")]
  [global::System.ComponentModel.DataAnnotations.EditableAttribute(true)]
  [global::System.ComponentModel.DataAnnotations.Schema.ForeignKeyAttribute("tblSMSecurityMenuList")]
  public int intMenuID {
    get;
    set;
  }
  #endregion

  #region Navigation Properties

  /// <summary>
  /// The menu this image belongs to. InversePropertyAttribute pairs it with the tblSMImageFiles
  /// collection on tblSMSecurityMenuList, so both ends map to one relationship.
  /// </summary>
  [global::System.Runtime.Serialization.DataMemberAttribute()]
  [global::System.ComponentModel.Bindable(false)]
  [global::System.ComponentModel.DataAnnotations.Schema.InversePropertyAttribute("tblSMImageFiles")]
  [global::System.ComponentModel.DataAnnotations.DisplayAttribute(AutoGenerateField = (false), Name = "tblSMSecurityMenuList")]
  public global::braneTra.Model.tblSMSecurityMenuList tblSMSecurityMenuList {
    get;
    set;
  }
  #endregion

  #region EntityPropertyNames Nested Class

    ///<summary>
    ///<para>Provides strongly typed property names for the non-inherited properties of the <see cref = "tblSMImageFile" /> entity.</para>
    ///<para>This enables you to avoid hard-coding property names in your application</para></summary>
    public new class EntityPropertyNames {
  }
  #endregion
  }
}
