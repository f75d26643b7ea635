/*
 * Maps one row of the dbo.tblSMSecurityUserControl table as an IdeaBlade entity that links a
 * control list entry to an optional security user and carries a permission string. Every public
 * property sends reads and writes through a per-instance ProvideEntityAspect: it packs the
 * property name and a binding object into PostSharp interception arguments and hands them to the
 * aspect's get or set interceptor. The binding classes are the route from those interceptors to
 * the private wrapper properties and fields. Constructor builds the aspect instance from a shared
 * prototype and must run before any property is touched; both the public constructor and
 * InitializeAspects call it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel;
using System.Runtime.Serialization;
using IdeaBlade.Aop;
using braneTra.BaseModel;
using IdeaBlade.Validation;
using System.Transactions;
using braneTra;
using PostSharp.Aspects;
namespace braneTra.Model
{
  /// <summary>
  /// The Column attributes on the public properties below name this table's columns, and each
  /// column has the same name as its property.
  /// </summary>
  [Table("tblSMSecurityUserControl", Schema="dbo")]
  [PostSharp.Extensibility.HasInheritedAttribute(new long[] { -2977576326764022516L })]
  public class tblSMSecurityUserControl : braneTraEntity
  {
    // These fields hold the raw state; the public properties never touch them directly, only the
    // private wrapper properties below do.
    private int _intSecurityUserControlID;
    private int _intControlID;
    private string _strPermission;
    // Nullable to match the optional user link, so null leaves the row tied to no user.
    private System.Nullable<int> _intUserID;
    // Navigation references, paired with the foreign key values intControlID and intUserID through
    // the ForeignKey attributes.
    private tblSMSecurityControlList _tblSMSecurityControlList;
    private tblSMSecurityUser _tblSMSecurityUser;

    // The aspect is wired up here, so a new instance can have its properties read or set straight
    // away.
    public tblSMSecurityUserControl()
    {
      // Without this call _ib__aspect0 stays null and every public property access fails with a
      // NullReferenceException.
      Constructor();
    }

    // The private wrapper properties are what the bindings read and write. They add no logic, so
    // any check or tracking on a value happens in the aspect and not here.
    private int intSecurityUserControlID_
    {
      get
      {
        return this._intSecurityUserControlID;
      }
      set
      {
        this._intSecurityUserControlID = value;
      }
    }

    private int intControlID_
    {
      get
      {
        return this._intControlID;
      }
      set
      {
        this._intControlID = value;
      }
    }

    private string strPermission_
    {
      get
      {
        return this._strPermission;
      }
      set
      {
        this._strPermission = value;
      }
    }

    private System.Nullable<int> intUserID_
    {
      get
      {
        return this._intUserID;
      }
      set
      {
        this._intUserID = value;
      }
    }

    private tblSMSecurityControlList tblSMSecurityControlList_
    {
      get
      {
        return this._tblSMSecurityControlList;
      }
      set
      {
        this._tblSMSecurityControlList = value;
      }
    }

    private tblSMSecurityUser tblSMSecurityUser_
    {
      get
      {
        return this._tblSMSecurityUser;
      }
      set
      {
        this._tblSMSecurityUser = value;
      }
    }

        // Primary key filled in by the database as an identity value. The RequiredValueVerifier
        // still applies to it, and the TwoWay binding lets UI code display it.
        [DataMemberAttribute()]
        [Editable(true)]
        [Key()]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Column("intSecurityUserControlID")]
        [Bindable(true, BindingDirection.TwoWay)]
        [Display(Name = "intSecurityUserControlID", AutoGenerateField = true)]
        [RequiredValueVerifier(ErrorMessageResourceName = "tblSMSecurityUserControl_intSecurityUserControlID")]
        public int intSecurityUserControlID
    {
      // Each getter follows the same steps: build interception args for this instance, attach the
      // property's binding and name, call the aspect's get interceptor, and return what it leaves
      // in TypedValue.
      get
      {
        tblSMSecurityUserControl instance = this;
        PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<int> eventArgs;
        // The property takes no index parameters, so an empty argument list is passed.
        Arguments index = Arguments.Empty;
        eventArgs = new PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<int>(instance, index);
        // The binding singleton is how the interceptor reaches intSecurityUserControlID_ on this
        // instance.
        eventArgs.TypedBinding = ___ib__intSecurityUserControlID_LocationBinding.singleton;
        // The name is passed as a plain string, so renaming the property means changing it here
        // and in the setter as well.
        eventArgs.LocationName = "intSecurityUserControlID";
        // The caller gets whatever value the interceptor leaves in TypedValue, not a direct read
        // of the field.
        _ib__aspect0.PropertyGetInterceptor(eventArgs);
        return eventArgs.TypedValue;
      }
      set
      {
        tblSMSecurityUserControl instance = this;
        PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<int> eventArgs;
        Arguments index = Arguments.Empty;
        eventArgs = new PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<int>(instance, index);
        eventArgs.TypedBinding = ___ib__intSecurityUserControlID_LocationBinding.singleton;
        // The incoming value goes into the args before the interceptor runs. The setter never
        // writes the field itself, so the value reaches storage only by way of the binding.
        eventArgs.TypedValue = value;
        eventArgs.LocationName = "intSecurityUserControlID";
        _ib__aspect0.PropertySetInterceptor(eventArgs);
      }
    }

        [DataMemberAttribute()]
        [Editable(true)]
        [Column("intControlID")]
        [Bindable(false)]
        [ForeignKey("tblSMSecurityControlList")]
        [Display(Name = "intControlID", AutoGenerateField = false)]
        [RequiredValueVerifier(ErrorMessageResourceName = "tblSMSecurityUserControl_intControlID")]
        public int intControlID
    {
      get
      {
        tblSMSecurityUserControl instance = this;
        PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<int> eventArgs;
        Arguments index = Arguments.Empty;
        eventArgs = new PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<int>(instance, index);
        eventArgs.TypedBinding = ___ib__intControlID_LocationBinding.singleton;
        eventArgs.LocationName = "intControlID";
        // Same get path as the key property, using the binding for intControlID_.
        _ib__aspect0.PropertyGetInterceptor(eventArgs);
        return eventArgs.TypedValue;
      }
      set
      {
        tblSMSecurityUserControl instance = this;
        PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<int> eventArgs;
        Arguments index = Arguments.Empty;
        eventArgs = new PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<int>(instance, index);
        eventArgs.TypedBinding = ___ib__intControlID_LocationBinding.singleton;
        eventArgs.TypedValue = value;
        eventArgs.LocationName = "intControlID";
        // Same set path as the key property, using the binding for intControlID_.
        _ib__aspect0.PropertySetInterceptor(eventArgs);
      }
    }

        // Optional permission text of at most 20 characters. IsRequired is false, so the verifier
        // accepts null, and a 21-character value fails it.
        [DataMemberAttribute()]
        [Editable(true)]
        [Column("strPermission")]
        [Bindable(true, BindingDirection.TwoWay)]
        [Display(Name = "strPermission", AutoGenerateField = true)]
        [StringLengthVerifier(MaxValue = 20, IsRequired = false, ErrorMessageResourceName = "tblSMSecurityUserControl_strPermission")]
        public string strPermission
    {
      get
      {
        tblSMSecurityUserControl instance = this;
        PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<string> eventArgs;
        Arguments index = Arguments.Empty;
        eventArgs = new PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<string>(instance, index);
        eventArgs.TypedBinding = ___ib__strPermission_LocationBinding.singleton;
        eventArgs.LocationName = "strPermission";
        // Same get path, using the binding for strPermission_.
        _ib__aspect0.PropertyGetInterceptor(eventArgs);
        return eventArgs.TypedValue;
      }
      set
      {
        tblSMSecurityUserControl instance = this;
        PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<string> eventArgs;
        Arguments index = Arguments.Empty;
        eventArgs = new PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<string>(instance, index);
        eventArgs.TypedBinding = ___ib__strPermission_LocationBinding.singleton;
        eventArgs.TypedValue = value;
        eventArgs.LocationName = "strPermission";
        _ib__aspect0.PropertySetInterceptor(eventArgs);
      }
    }

        // Foreign key to tblSMSecurityUser. It has no required verifier, so null is a valid value
        // and means the row has no user.
        [DataMemberAttribute()]
        [Editable(true)]
        [Column("intUserID")]
        [Bindable(false)]
        [ForeignKey("tblSMSecurityUser")]
        [Display(Name = "intUserID", AutoGenerateField = false)]
        public System.Nullable<int> intUserID
    {
      get
      {
        tblSMSecurityUserControl instance = this;
        PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<System.Nullable<int>> eventArgs;
        Arguments index = Arguments.Empty;
        eventArgs = new PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<System.Nullable<int>>(instance, index);
        eventArgs.TypedBinding = ___ib__intUserID_LocationBinding.singleton;
        eventArgs.LocationName = "intUserID";
        // Same get path, typed as Nullable<int> so that null passes through the args unchanged.
        _ib__aspect0.PropertyGetInterceptor(eventArgs);
        return eventArgs.TypedValue;
      }
      set
      {
        tblSMSecurityUserControl instance = this;
        PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<System.Nullable<int>> eventArgs;
        Arguments index = Arguments.Empty;
        eventArgs = new PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<System.Nullable<int>>(instance, index);
        eventArgs.TypedBinding = ___ib__intUserID_LocationBinding.singleton;
        eventArgs.TypedValue = value;
        eventArgs.LocationName = "intUserID";
        _ib__aspect0.PropertySetInterceptor(eventArgs);
      }
    }

        // Reference to the owning control list entry. InverseProperty pairs it with the
        // tblSMSecurityUserControls collection on that type so both ends describe one
        // relationship.
        [DataMemberAttribute()]
        [Bindable(false)]
        [InverseProperty("tblSMSecurityUserControls")]
        [Display(Name = "tblSMSecurityControlList", AutoGenerateField = false)]
        public tblSMSecurityControlList tblSMSecurityControlList
    {
      get
      {
        tblSMSecurityUserControl instance = this;
        PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<tblSMSecurityControlList> eventArgs;
        Arguments index = Arguments.Empty;
        eventArgs = new PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<tblSMSecurityControlList>(instance, index);
        eventArgs.TypedBinding = ___ib__tblSMSecurityControlList_LocationBinding.singleton;
        eventArgs.LocationName = "tblSMSecurityControlList";
        // Goes through the same interceptor as the scalar properties, so reading the reference is
        // also handled by the aspect.
        _ib__aspect0.PropertyGetInterceptor(eventArgs);
        return eventArgs.TypedValue;
      }
      set
      {
        tblSMSecurityUserControl instance = this;
        PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<tblSMSecurityControlList> eventArgs;
        Arguments index = Arguments.Empty;
        eventArgs = new PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<tblSMSecurityControlList>(instance, index);
        eventArgs.TypedBinding = ___ib__tblSMSecurityControlList_LocationBinding.singleton;
        eventArgs.TypedValue = value;
        eventArgs.LocationName = "tblSMSecurityControlList";
        _ib__aspect0.PropertySetInterceptor(eventArgs);
      }
    }

        // Reference to the optional user. It is paired with that type's tblSMSecurityUserControls
        // collection in the same way as the control list reference.
        [DataMemberAttribute()]
        [Bindable(false)]
        [InverseProperty("tblSMSecurityUserControls")]
        [Display(Name = "tblSMSecurityUser", AutoGenerateField = false)]
        public tblSMSecurityUser tblSMSecurityUser
    {
      get
      {
        tblSMSecurityUserControl instance = this;
        PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<tblSMSecurityUser> eventArgs;
        Arguments index = Arguments.Empty;
        eventArgs = new PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<tblSMSecurityUser>(instance, index);
        eventArgs.TypedBinding = ___ib__tblSMSecurityUser_LocationBinding.singleton;
        eventArgs.LocationName = "tblSMSecurityUser";
        _ib__aspect0.PropertyGetInterceptor(eventArgs);
        return eventArgs.TypedValue;
      }
      set
      {
        tblSMSecurityUserControl instance = this;
        PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<tblSMSecurityUser> eventArgs;
        Arguments index = Arguments.Empty;
        eventArgs = new PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<tblSMSecurityUser>(instance, index);
        eventArgs.TypedBinding = ___ib__tblSMSecurityUser_LocationBinding.singleton;
        eventArgs.TypedValue = value;
        eventArgs.LocationName = "tblSMSecurityUser";
        // The set interceptor receives the new reference before anything is stored, just as it
        // does for the scalar properties.
        _ib__aspect0.PropertySetInterceptor(eventArgs);
      }
    }

    // Per-instance aspect. It is excluded from serialization, so a deserialized copy arrives
    // without one, and InitializeAspects is the member that supplies a fresh one.
    [NonSerialized()]
    private IdeaBlade.Aop.ProvideEntityAspect _ib__aspect0;

    // Holds the single prototype aspect shared by every instance of this class. Each entity clones
    // its own copy from it in Constructor.
    [global::System.Diagnostics.DebuggerNonUserCode()]
    internal sealed class ___ib__AspectHolder
    {
      internal static readonly IdeaBlade.Aop.ProvideEntityAspect aspect;

      static ___ib__AspectHolder()
      {
        // Runs once per app domain, on first use of the holder. If that table entry is not a
        // ProvideEntityAspect, the cast throws and the type initializer fails.
        aspect = (IdeaBlade.Aop.ProvideEntityAspect) EntityAspectTable.aspects1[45];
      }
    }

    // Each binding class gives the interceptors typed get and set access to one wrapper property,
    // so no reflection is needed.
    private sealed class ___ib__intSecurityUserControlID_LocationBinding : PostSharp.Aspects.Internals.LocationBinding<int>
    {
      /// <summary>
      /// The constructor is private, so the static singleton is the only instance and every
      /// property call shares it.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCode()]
      private ___ib__intSecurityUserControlID_LocationBinding()
      {
      }

      public static ___ib__intSecurityUserControlID_LocationBinding singleton = new ___ib__intSecurityUserControlID_LocationBinding();

      public override int GetValue(ref object instance, Arguments index, object aspectArgs)
      {
        // The instance is cast to this class, so passing an object of another type throws
        // InvalidCastException.
        return ((tblSMSecurityUserControl) instance).intSecurityUserControlID_;
      }

      public override void SetValue(ref object instance, Arguments index, int value, object aspectArgs)
      {
        ((tblSMSecurityUserControl) instance).intSecurityUserControlID_ = value;
      }
    }

    // Same pattern as the key binding, for intControlID_.
    private sealed class ___ib__intControlID_LocationBinding : PostSharp.Aspects.Internals.LocationBinding<int>
    {
      [global::System.Diagnostics.DebuggerNonUserCode()]
      private ___ib__intControlID_LocationBinding()
      {
      }

      public static ___ib__intControlID_LocationBinding singleton = new ___ib__intControlID_LocationBinding();

      public override int GetValue(ref object instance, Arguments index, object aspectArgs)
      {
        return ((tblSMSecurityUserControl) instance).intControlID_;
      }

      public override void SetValue(ref object instance, Arguments index, int value, object aspectArgs)
      {
        ((tblSMSecurityUserControl) instance).intControlID_ = value;
      }
    }

    // Same pattern, for strPermission_, with string values.
    private sealed class ___ib__strPermission_LocationBinding : PostSharp.Aspects.Internals.LocationBinding<string>
    {
      [global::System.Diagnostics.DebuggerNonUserCode()]
      private ___ib__strPermission_LocationBinding()
      {
      }

      public static ___ib__strPermission_LocationBinding singleton = new ___ib__strPermission_LocationBinding();

      public override string GetValue(ref object instance, Arguments index, object aspectArgs)
      {
        return ((tblSMSecurityUserControl) instance).strPermission_;
      }

      public override void SetValue(ref object instance, Arguments index, string value, object aspectArgs)
      {
        ((tblSMSecurityUserControl) instance).strPermission_ = value;
      }
    }

    // Same pattern, for intUserID_, with nullable values.
    private sealed class ___ib__intUserID_LocationBinding : PostSharp.Aspects.Internals.LocationBinding<System.Nullable<int>>
    {
      [global::System.Diagnostics.DebuggerNonUserCode()]
      private ___ib__intUserID_LocationBinding()
      {
      }

      public static ___ib__intUserID_LocationBinding singleton = new ___ib__intUserID_LocationBinding();

      public override System.Nullable<int> GetValue(ref object instance, Arguments index, object aspectArgs)
      {
        return ((tblSMSecurityUserControl) instance).intUserID_;
      }

      public override void SetValue(ref object instance, Arguments index, System.Nullable<int> value, object aspectArgs)
      {
        ((tblSMSecurityUserControl) instance).intUserID_ = value;
      }
    }

    // Same pattern, for the control list reference.
    private sealed class ___ib__tblSMSecurityControlList_LocationBinding : PostSharp.Aspects.Internals.LocationBinding<tblSMSecurityControlList>
    {
      [global::System.Diagnostics.DebuggerNonUserCode()]
      private ___ib__tblSMSecurityControlList_LocationBinding()
      {
      }

      public static ___ib__tblSMSecurityControlList_LocationBinding singleton = new ___ib__tblSMSecurityControlList_LocationBinding();

      public override tblSMSecurityControlList GetValue(ref object instance, Arguments index, object aspectArgs)
      {
        return ((tblSMSecurityUserControl) instance).tblSMSecurityControlList_;
      }

      public override void SetValue(ref object instance, Arguments index, tblSMSecurityControlList value, object aspectArgs)
      {
        ((tblSMSecurityUserControl) instance).tblSMSecurityControlList_ = value;
      }
    }

    // Same pattern, for the user reference.
    private sealed class ___ib__tblSMSecurityUser_LocationBinding : PostSharp.Aspects.Internals.LocationBinding<tblSMSecurityUser>
    {
      [global::System.Diagnostics.DebuggerNonUserCode()]
      private ___ib__tblSMSecurityUser_LocationBinding()
      {
      }

      public static ___ib__tblSMSecurityUser_LocationBinding singleton = new ___ib__tblSMSecurityUser_LocationBinding();

      public override tblSMSecurityUser GetValue(ref object instance, Arguments index, object aspectArgs)
      {
        return ((tblSMSecurityUserControl) instance).tblSMSecurityUser_;
      }

      public override void SetValue(ref object instance, Arguments index, tblSMSecurityUser value, object aspectArgs)
      {
        ((tblSMSecurityUserControl) instance).tblSMSecurityUser_ = value;
      }
    }

    // Replaces _ib__aspect0 whenever it is called, so a second call discards the earlier aspect
    // instance along with any state it held.
    private void Constructor()
    {
      // CreateInstance is given this entity in AdviceArgs, which binds the new aspect copy to this
      // object rather than to the shared prototype.
      _ib__aspect0 = (ProvideEntityAspect)((PostSharp.Aspects.InstanceLevelAspect)___ib__AspectHolder.aspect).CreateInstance(new PostSharp.Aspects.AdviceArgs(this));
      // Runs the aspect's per-instance initialization after it has been assigned to the field.
      _ib__aspect0.RuntimeInitializeInstance();
    }

    // Lets the base entity rebuild aspects, for example on an instance made without the public
    // constructor.
    protected override void InitializeAspects()
    {
      // The base class is initialized first, and then this class's aspect is recreated.
      base.InitializeAspects();
      Constructor();
    }

    // An empty nested class that declares no property-name constants.
    public class EntityPropertyNames
    {
    }
  }
}
