/*
 * Maps one row of dbo.tblSMSecurityMenuUser to an entity with a database-assigned key, two
 * optional text columns capped at 50 characters and two collections of dependent rows.
 * InversePropertyAttribute pairs each collection with a property named tblSMSecurityMenuUser on
 * the dependent type. As a result, each tblSMSecurityMenuUserDetail or tblSMSecurityUser points
 * back to at most one menu user. The same attributes drive serialization, UI binding and IdeaBlade
 * validation.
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
  /// Represents the POCO entity definition for the 'tblSMSecurityMenuUser' resource.
  /// </summary>
  [System.ComponentModel.DataAnnotations.Schema.TableAttribute("tblSMSecurityMenuUser", Schema="dbo")]
  public class tblSMSecurityMenuUser : braneTraEntity {

  #region Primitive Properties

  
  /// <summary>
  /// With DatabaseGeneratedOption.Identity the database assigns this key on insert, so a value set
  /// on a new entity is not the one kept. Unlike the image file key, this key binds two-way and
  /// appears in generated UI fields.
  /// </summary>
  [global::System.Runtime.Serialization.DataMemberAttribute()]
  [global::System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedAttribute(global::System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
  [global::System.ComponentModel.DataAnnotations.KeyAttribute()]
  [global::System.ComponentModel.Bindable(true, BindingDirection.TwoWay)]
  [global::System.ComponentModel.DataAnnotations.DisplayAttribute(AutoGenerateField = (true), Name = "intSecurityMenuUserID")]
  [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("intSecurityMenuUserID")]
  [global::IdeaBlade.Validation.RequiredValueVerifierAttribute(ErrorMessageResourceName = "tblSMSecurityMenuUser_intSecurityMenuUserID")]
  [global::System.ComponentModel.DataAnnotations.EditableAttribute(true)]
  public int intSecurityMenuUserID {
    get;
    set;
  }
  
  /// <summary>
  /// IsRequired is false, so the verifier lets null or empty text through. A value longer than 50
  /// characters fails, so 50 characters pass and 51 are rejected, with the error reported through
  /// the resource entry tblSMSecurityMenuUser_strMenuUser.
  /// </summary>
  [global::System.Runtime.Serialization.DataMemberAttribute()]
  [global::System.ComponentModel.Bindable(true, BindingDirection.TwoWay)]
  [global::System.ComponentModel.DataAnnotations.DisplayAttribute(AutoGenerateField = (true), Name = "strMenuUser")]
  [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("strMenuUser")]
  [global::IdeaBlade.Validation.StringLengthVerifierAttribute(IsRequired = (false), MaxValue = (50), ErrorMessageResourceName = "tblSMSecurityMenuUser_strMenuUser")]
  [global::System.ComponentModel.DataAnnotations.EditableAttribute(true)]
  public string strMenuUser {
    get;
    set;
  }
  
  /// <summary>
  /// Follows the same optional 50-character rule as strMenuUser, but reports under its own resource
  /// entry.
  /// </summary>
  [global::System.Runtime.Serialization.DataMemberAttribute()]
  [global::System.ComponentModel.Bindable(true, BindingDirection.TwoWay)]
  [global::System.ComponentModel.DataAnnotations.DisplayAttribute(AutoGenerateField = (true), Name = "strDescription")]
  [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("strDescription")]
  [global::IdeaBlade.Validation.StringLengthVerifierAttribute(IsRequired = (false), MaxValue = (50), ErrorMessageResourceName = "tblSMSecurityMenuUser_strDescription")]
  [global::System.ComponentModel.DataAnnotations.EditableAttribute(true)]
  public string strDescription {
    get;
    set;
  }
  #endregion

  #region Navigation Properties

  /// <summary>
  /// Detail rows belonging to this menu user. Each member's tblSMSecurityMenuUser property is the
  /// other end of this relationship, so adding a detail here and setting that property describe the
  /// same link.
  /// </summary>
  [global::System.Runtime.Serialization.DataMemberAttribute()]
  [global::System.ComponentModel.Bindable(false)]
  [global::System.ComponentModel.DataAnnotations.Schema.InversePropertyAttribute("tblSMSecurityMenuUser")]
  [global::System.ComponentModel.DataAnnotations.DisplayAttribute(AutoGenerateField = (false), Name = "tblSMSecurityMenuUserDetails")]
  public IdeaBlade.EntityModel.RelatedEntityList<global::braneTra.Model.tblSMSecurityMenuUserDetail> tblSMSecurityMenuUserDetails {
    get;
    set;
  }
  
  /// <summary>
  /// Security users assigned to this menu user, linked through the tblSMSecurityUser type's own
  /// tblSMSecurityMenuUser property. Binding and generated UI fields are turned off for both
  /// collections.
  /// </summary>
  [global::System.Runtime.Serialization.DataMemberAttribute()]
  [global::System.ComponentModel.Bindable(false)]
  [global::System.ComponentModel.DataAnnotations.Schema.InversePropertyAttribute("tblSMSecurityMenuUser")]
  [global::System.ComponentModel.DataAnnotations.DisplayAttribute(AutoGenerateField = (false), Name = "tblSMSecurityUsers")]
  public IdeaBlade.EntityModel.RelatedEntityList<global::braneTra.Model.tblSMSecurityUser> tblSMSecurityUsers {
    get;
    set;
  }
  #endregion

  #region EntityPropertyNames Nested Class

    ///<summary>
    ///<para>Provides strongly typed property names for the non-inherited properties of the <see cref = "tblSMSecurityMenuUser" /> entity.</para>
    ///<para>This enables you to avoid hard-coding property names in your application</para></summary>
    public new class EntityPropertyNames {
  }
  #endregion
  }
}
