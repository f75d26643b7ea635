/*
 * Defines an IdeaBlade entity mapped to the dbo.tblSMSecurityUserMenu table, which ties a required
 * tblSMSecurityUser to an optional tblSMSecurityMenuList and carries a permission string. Each
 * public property passes its get and set through GetInterceptedValue or SetInterceptedValue. These
 * wrap the call in PostSharp location-interception arguments and hand them to a per-instance
 * ProvideEntityAspect. A singleton LocationBinding nested class for each property gives that
 * aspect access to the matching private backing field. The aspect must exist before any property
 * is touched, so both the constructor and the InitializeAspects override create it.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using System.Xml.Serialization;
using System.Runtime.Serialization;


using IdeaBlade.EntityModel;
using IdeaBlade.Core;
using IdeaBlade.Validation;
using IdeaBlade.Linq;
using IdeaBlade.Aop;

using PostSharp.Aspects;
using PostSharp.Aspects.Internals;

namespace braneTra.Model {
  [Table("tblSMSecurityUserMenu", Schema = "dbo")]
  [global::PostSharp.Extensibility.HasInheritedAttribute]
  public class tblSMSecurityUserMenu : braneTra.BaseModel.braneTraEntity {

    /// <summary>
    /// Only the nested bindings below read or write these backing fields, and the properties never
    /// touch them directly, so renaming or retyping a field means changing its binding too.
    /// </summary>
    private int _intSecurityUserMenuID;
    private string _strPermission;
    private int _intUserID;
    /// <summary>
    /// Nullable to match the int? intMenuID property and IntMenuIDBinding, so a row may have no
    /// menu, unlike intUserID, which is a non-null int with a required verifier.
    /// </summary>
    private int? _intMenuID;
    private tblSMSecurityMenuList _tblSMSecurityMenuList;
    private tblSMSecurityUser _tblSMSecurityUser;
    #region aspects

    /// <summary>
    /// Serializers that honour NonSerialized skip this field, so it must be recreated through
    /// InitializeAspects before any property accessor dereferences it.
    /// </summary>
    [NonSerialized]
    private ProvideEntityAspect entityAspect;
    #endregion aspects
    public tblSMSecurityUserMenu() {
      // Every property accessor calls through entityAspect, so it has to be created here first, or
      // the first get or set would throw NullReferenceException.
      initializeAspects();
    }

    /// <summary>
    /// Primary key marked as a database identity, so the database assigns its value on insert.
    /// </summary>
    [EditableAttribute(true)]
    [Bindable(true, BindingDirection.TwoWay)]
    [Key()]
    [DisplayAttribute(Name = "intSecurityUserMenuID", AutoGenerateField = true)]
    [RequiredValueVerifier(ErrorMessageResourceName = "tblSMSecurityUserMenu_intSecurityUserMenuID")]
	[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    [DataMember]
    [Column("intSecurityUserMenuID")]
    public int intSecurityUserMenuID {
      get { return GetInterceptedValue(IntSecurityUserMenuIDBinding.Instance, "intSecurityUserMenuID"); }
      set { SetInterceptedValue(IntSecurityUserMenuIDBinding.Instance, "intSecurityUserMenuID", value); }
    }
    
    /// <summary>
    /// The verifier does not require a value and rejects strings longer than 25 characters, so a
    /// 26-character permission fails validation.
    /// </summary>
    [StringLengthVerifier(MaxValue = 25, IsRequired = false, ErrorMessageResourceName = "tblSMSecurityUserMenu_strPermission")]
    [EditableAttribute(true)]
    [Bindable(true, BindingDirection.TwoWay)]
    [DisplayAttribute(Name = "strPermission", AutoGenerateField = true)]
    [DataMember]
    [Column("strPermission")]
    public string strPermission {
      get { return GetInterceptedValue(StrPermissionBinding.Instance, "strPermission"); }
      set { SetInterceptedValue(StrPermissionBinding.Instance, "strPermission", value); }
    }
    
    /// <summary>
    /// Foreign key for the tblSMSecurityUser navigation property; it is required and hidden from
    /// generated UI and binding.
    /// </summary>
    [EditableAttribute(true)]
    [RequiredValueVerifier(ErrorMessageResourceName = "tblSMSecurityUserMenu_intUserID")]
    [ForeignKey("tblSMSecurityUser")]
    [DisplayAttribute(Name = "intUserID", AutoGenerateField = false)]
    [Bindable(false)]
    [DataMember]
    [Column("intUserID")]
    public int intUserID {
      get { return GetInterceptedValue(IntUserIDBinding.Instance, "intUserID"); }
      set { SetInterceptedValue(IntUserIDBinding.Instance, "intUserID", value); }
    }
    
    /// <summary>
    /// Foreign key for tblSMSecurityMenuList; being int? with no required verifier, it may be left
    /// null.
    /// </summary>
    [EditableAttribute(true)]
    [ForeignKey("tblSMSecurityMenuList")]
    [DisplayAttribute(Name = "intMenuID", AutoGenerateField = false)]
    [Bindable(false)]
    [DataMember]
    [Column("intMenuID")]
    public int? intMenuID {
      get { return GetInterceptedValue(IntMenuIDBinding.Instance, "intMenuID"); }
      set { SetInterceptedValue(IntMenuIDBinding.Instance, "intMenuID", value); }
    }
    
    /// <summary>
    /// InverseProperty pairs this reference with the tblSMSecurityUserMenus collection on the
    /// related entity.
    /// </summary>
    [DisplayAttribute(Name = "tblSMSecurityMenuList", AutoGenerateField = false)]
    [InversePropertyAttribute("tblSMSecurityUserMenus")]
    [Bindable(false)]
    [DataMember]
    public tblSMSecurityMenuList tblSMSecurityMenuList {
      get { return GetInterceptedValue(SecurityMenuListBinding.Instance, "tblSMSecurityMenuList"); }
      set { SetInterceptedValue(SecurityMenuListBinding.Instance, "tblSMSecurityMenuList", value); }
    }
    
    [DisplayAttribute(Name = "tblSMSecurityUser", AutoGenerateField = false)]
    [InversePropertyAttribute("tblSMSecurityUserMenus")]
    [Bindable(false)]
    [DataMember]
    public tblSMSecurityUser tblSMSecurityUser {
      get { return GetInterceptedValue(SecurityUserBinding.Instance, "tblSMSecurityUser"); }
      set { SetInterceptedValue(SecurityUserBinding.Instance, "tblSMSecurityUser", value); }
    }

    /// <summary>
    /// Builds fresh interception arguments for this instance with no index arguments, attaches the
    /// typed binding and property name, and returns whatever TypedValue the aspect's get
    /// interceptor leaves in them.
    /// </summary>
    private T GetInterceptedValue<T>(LocationBinding<T> binding, string locationName) {
      var args = new LocationInterceptionArgsImpl<T>(this, Arguments.Empty);
      args.TypedBinding = binding;
      ((LocationInterceptionArgs)args).LocationName = locationName;
      entityAspect.PropertyGetInterceptor(args);
      return args.TypedValue;
    }

    private void SetInterceptedValue<T>(LocationBinding<T> binding, string locationName, T value) {
      // The incoming value goes into TypedValue before the set interceptor runs, and the backing
      // field is written only through the binding's SetValue.
      var args = new LocationInterceptionArgsImpl<T>(this, Arguments.Empty);
      args.TypedBinding = binding;
      args.TypedValue = value;
      ((LocationInterceptionArgs)args).LocationName = locationName;
      entityAspect.PropertySetInterceptor(args);
    }

    private void initializeAspects() {
      // Creates the aspect with this instance as the advice target, then runs its per-instance
      // initialization, which needs the aspect to have been created first.
      entityAspect = (ProvideEntityAspect)EntityAspectTable.aspects1[32].CreateInstance(new global::PostSharp.Aspects.AdviceArgs(this));
      entityAspect.RuntimeInitializeInstance();
    }

    protected override void InitializeAspects() {
      // Runs the base class setup first, then replaces entityAspect with a newly created aspect,
      // leaving the backing field values as they are.
      base.InitializeAspects();
      initializeAspects();
    }
    #region Nested type: EntityPropertyNames

    public class EntityPropertyNames {
    }
    #endregion

    #region Location bindings

    /// <summary>
    /// Each binding is a stateless singleton with a private constructor that ignores the index and
    /// aspect arguments; it casts the boxed instance back to tblSMSecurityUserMenu, so any other
    /// type throws InvalidCastException.
    /// </summary>
    private sealed class IntSecurityUserMenuIDBinding : LocationBinding<int> {
      public static readonly IntSecurityUserMenuIDBinding Instance = new IntSecurityUserMenuIDBinding();

      private IntSecurityUserMenuIDBinding() {
      }

      public override int GetValue(ref object instance, Arguments index, object aspectArgs) {
        return ((tblSMSecurityUserMenu)instance)._intSecurityUserMenuID;
      }

      public override void SetValue(ref object instance, Arguments index, int value, object aspectArgs) {
        ((tblSMSecurityUserMenu)instance)._intSecurityUserMenuID = value;
      }
    }

    private sealed class StrPermissionBinding : LocationBinding<string> {
      public static readonly StrPermissionBinding Instance = new StrPermissionBinding();

      private StrPermissionBinding() {
      }

      public override string GetValue(ref object instance, Arguments index, object aspectArgs) {
        return ((tblSMSecurityUserMenu)instance)._strPermission;
      }

      public override void SetValue(ref object instance, Arguments index, string value, object aspectArgs) {
        ((tblSMSecurityUserMenu)instance)._strPermission = value;
      }
    }

    private sealed class IntUserIDBinding : LocationBinding<int> {
      public static readonly IntUserIDBinding Instance = new IntUserIDBinding();

      private IntUserIDBinding() {
      }

      public override int GetValue(ref object instance, Arguments index, object aspectArgs) {
        return ((tblSMSecurityUserMenu)instance)._intUserID;
      }

      public override void SetValue(ref object instance, Arguments index, int value, object aspectArgs) {
        ((tblSMSecurityUserMenu)instance)._intUserID = value;
      }
    }

    /// <summary>
    /// Typed as int? so a null menu ID passes through unchanged in both directions.
    /// </summary>
    private sealed class IntMenuIDBinding : LocationBinding<int?> {
      public static readonly IntMenuIDBinding Instance = new IntMenuIDBinding();

      private IntMenuIDBinding() {
      }

      public override int? GetValue(ref object instance, Arguments index, object aspectArgs) {
        return ((tblSMSecurityUserMenu)instance)._intMenuID;
      }

      public override void SetValue(ref object instance, Arguments index, int? value, object aspectArgs) {
        ((tblSMSecurityUserMenu)instance)._intMenuID = value;
      }
    }

    /// <summary>
    /// Stores only the object reference; setting it here does not change intMenuID.
    /// </summary>
    private sealed class SecurityMenuListBinding : LocationBinding<tblSMSecurityMenuList> {
      public static readonly SecurityMenuListBinding Instance = new SecurityMenuListBinding();

      private SecurityMenuListBinding() {
      }

      public override tblSMSecurityMenuList GetValue(ref object instance, Arguments index, object aspectArgs) {
        return ((tblSMSecurityUserMenu)instance)._tblSMSecurityMenuList;
      }

      public override void SetValue(ref object instance, Arguments index, tblSMSecurityMenuList value, object aspectArgs) {
        ((tblSMSecurityUserMenu)instance)._tblSMSecurityMenuList = value;
      }
    }

    /// <summary>
    /// Like the menu list binding, it writes only the reference field and leaves intUserID
    /// untouched.
    /// </summary>
    private sealed class SecurityUserBinding : LocationBinding<tblSMSecurityUser> {
      public static readonly SecurityUserBinding Instance = new SecurityUserBinding();

      private SecurityUserBinding() {
      }

      public override tblSMSecurityUser GetValue(ref object instance, Arguments index, object aspectArgs) {
        return ((tblSMSecurityUserMenu)instance)._tblSMSecurityUser;
      }

      public override void SetValue(ref object instance, Arguments index, tblSMSecurityUser value, object aspectArgs) {
        ((tblSMSecurityUserMenu)instance)._tblSMSecurityUser = value;
      }
    }
    #endregion
  }
}
