/*
 * Maps one row of the dbo.tblSMTerm table onto an entity whose fifteen column properties never
 * touch their backing fields directly. Each getter or setter packs the instance, the column name
 * and a per-property singleton binding into an interception args object, then hands it to the
 * shared _entityAspect. Each binding's GetValue and SetValue call the private read_ and write_
 * pair, and that pair is the only code that reads or writes the field. A getter returns whatever
 * TypedValue holds once the interceptor returns. The aspect is built by ctor, which both the
 * public constructor and InitializeAspects run, and every property access depends on that having
 * happened.
 */
namespace braneTra.Model
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using IdeaBlade.Aop;
    using IdeaBlade.EntityModel;
    using IdeaBlade.Validation;
    using PostSharp.Aspects;
    using PostSharp.Aspects.Internals;

    /// <summary>
    /// Every property below names its column explicitly in a ColumnAttribute, so the table and
    /// column mapping does not depend on the property names themselves.
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.Schema.TableAttribute("tblSMTerm", Schema = "dbo")]
      [global::PostSharp.Extensibility.HasInheritedAttributeAttribute(new long[] {
    -2977576326764022516L})]
    public  class tblSMTerm : braneTra.BaseModel.braneTraEntity
    {
        
        #region entity fields
        // Holds 0 on a new instance until something is written through the binding; the Identity
        // option on intTermID means the database supplies the real key when the row is inserted.
        private int _intTermID;
        private string _strTerm;
        // The nullable decimal, int and bool fields start as null on a new instance and can carry
        // a NULL column value; the plain bool fields start as false instead.
        private Nullable<decimal> _dblDiscount;
        private Nullable<int> _intDay;
        private Nullable<int> _intDaysDue;
        private Nullable<decimal> _dblInterest;
        private bool _ysnShowOnRetail;
        private bool _ysnShowOnWhsle;
        private Nullable<int> _intSort;
        private string _strType;
        private Nullable<decimal> _dblDayOfMonth;
        private Nullable<decimal> _dblDiscountDay;
        private Nullable<int> _intMinDay;
        private Nullable<bool> _ysnActive;
        private string _strDescription;
        // NonSerialized keeps this field out of field-level serialization, so a copy made that way
        // arrives without an aspect. Every property accessor dereferences it, so ctor or
        // InitializeAspects has to run before such a copy's properties are touched.
        [global::System.NonSerialized()]
        private  ProvideEntityAspect _entityAspect;
        #endregion
        
        #region entity ctor
        // Runs ctor before anything else, so the aspect exists before the first property access;
        // without it every getter and setter would dereference a null _entityAspect.
        public tblSMTerm()
        {
            this.ctor();
        }
        #endregion
        
        // The read_ and write_ pair for intTermID is called only from intTermID_Binding, so the
        // interceptor's binding is the single path to the stored key.
        private  int read_intTermID()
        {
            return this._intTermID;
        }
        
        private  void write_intTermID(int value)
        {
            this._intTermID = value;
        }
        
        // Marked as the primary key with a database-generated identity value, and carries a
        // required-value verifier whose error text is looked up under the resource name
        // tblSMTerm_intTermID.
        [global::IdeaBlade.Validation.RequiredValueVerifierAttribute(ErrorMessageResourceName="tblSMTerm_intTermID")]
          [global::System.ComponentModel.DataAnnotations.EditableAttribute(true)]
          [global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name="intTermID", AutoGenerateField=true)]
          [global::System.ComponentModel.DataAnnotations.KeyAttribute()]
          [global::System.Runtime.Serialization.DataMemberAttribute()]
          [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("intTermID")]
          [global::System.ComponentModel.Bindable(true, BindingDirection.TwoWay)]
          [global::System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
          public   int intTermID
        {
            get
            {
                tblSMTerm instance = this;
                // Arguments.Empty is used because a plain property access has no index arguments.
                // The args object carries this entity as the instance the binding will later cast.
                LocationInterceptionArgsImpl<int> eventArgs = new LocationInterceptionArgsImpl<int>(instance, Arguments.Empty);
                // The singleton binding links the interceptor back to read_intTermID and
                // write_intTermID. Pairing a property with another property's binding would make
                // it read and write the wrong field.
                eventArgs.TypedBinding = intTermID_Binding.singleton;
                // LocationName is the property name the interceptor receives for this access, so
                // it must match the property being intercepted.
                eventArgs.LocationName = "intTermID";
                this._entityAspect.PropertyGetInterceptor(eventArgs);
                // The caller gets TypedValue as it stands after the interceptor has run, not the
                // field itself, so what the aspect leaves in the args is what is returned.
                return eventArgs.TypedValue;
            }
            set
            {
                tblSMTerm instance = this;
                LocationInterceptionArgsImpl<int> eventArgs = new LocationInterceptionArgsImpl<int>(instance, Arguments.Empty);
                eventArgs.TypedBinding = intTermID_Binding.singleton;
                // The incoming value is placed in TypedValue before the interceptor runs. The
                // field changes only if the aspect passes the value on through the binding's
                // SetValue, which is the only caller of write_intTermID.
                eventArgs.TypedValue = value;
                eventArgs.LocationName = "intTermID";
                this._entityAspect.PropertySetInterceptor(eventArgs);
            }
        }

        // Stateless adapter with a private constructor and one static instance, so every intTermID
        // access on every entity shares this object. The instance argument is cast to tblSMTerm,
        // so any other object type makes the cast throw InvalidCastException.
        private sealed class intTermID_Binding:LocationBinding<int>
        {

            [System.Diagnostics.DebuggerNonUserCode()]
            private intTermID_Binding ()
            {
            }

            public static intTermID_Binding singleton = new intTermID_Binding ();

            /// <summary>
            /// The index and aspectArgs parameters are ignored; the value comes from read_intTermID
            /// on whichever entity the interceptor passes in.
            /// </summary>
            public override int GetValue (ref object instance, Arguments index, object aspectArgs)
            {
                return ((tblSMTerm)(instance)).read_intTermID();
            }

            public override void SetValue (ref object instance, Arguments index, int value, object aspectArgs)
            {
                ((tblSMTerm)(instance)).write_intTermID(((int)(value)));

            }

        }

        // These are the raw field accessors for strTerm. As with every column here, they are
        // reached only through strTerm_Binding, never from the public property directly.
        private  string read_strTerm()
        {
            return this._strTerm;
        }
        
        private  void write_strTerm(string value)
        {
            this._strTerm = value;
        }
        
        // The length verifier allows at most 25 characters and marks the value as not required. A
        // null term therefore passes, while a 26-character term exceeds the limit and triggers the
        // tblSMTerm_strTerm message.
        [global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name="strTerm", AutoGenerateField=true)]
          [global::IdeaBlade.Validation.StringLengthVerifierAttribute(MaxValue=25, IsRequired=false, ErrorMessageResourceName="tblSMTerm_strTerm")]
          [global::System.Runtime.Serialization.DataMemberAttribute()]
          [global::System.ComponentModel.Bindable(true, BindingDirection.TwoWay)]
          [global::System.ComponentModel.DataAnnotations.EditableAttribute(true)]
          [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("strTerm")]
          public   string strTerm
        {
            get
            {
                tblSMTerm instance = this;
                LocationInterceptionArgsImpl<string> eventArgs = new LocationInterceptionArgsImpl<string>(instance, Arguments.Empty);
                eventArgs.TypedBinding = strTerm_Binding.singleton;
                eventArgs.LocationName = "strTerm";
                this._entityAspect.PropertyGetInterceptor(eventArgs);
                // DataMember on this property means a data-contract serializer reads and writes it
                // through this getter and setter, so the aspect also takes part in serialization.
                return eventArgs.TypedValue;
            }
            set
            {
                tblSMTerm instance = this;
                LocationInterceptionArgsImpl<string> eventArgs = new LocationInterceptionArgsImpl<string>(instance, Arguments.Empty);
                eventArgs.TypedBinding = strTerm_Binding.singleton;
                eventArgs.TypedValue = value;
                eventArgs.LocationName = "strTerm";
                this._entityAspect.PropertySetInterceptor(eventArgs);
            }
        }

        private sealed class strTerm_Binding:LocationBinding<string>
        {

            [System.Diagnostics.DebuggerNonUserCode()]
            private strTerm_Binding ()
            {
            }

            public static strTerm_Binding singleton = new strTerm_Binding ();

            /// <summary>
            /// This binding has the same shape as intTermID_Binding, but is typed to string so that
            /// TypedValue and the returned value need no conversion.
            /// </summary>
            public override string GetValue (ref object instance, Arguments index, object aspectArgs)
            {
                return ((tblSMTerm)(instance)).read_strTerm();
            }

            public override void SetValue (ref object instance, Arguments index, string value, object aspectArgs)
            {
                ((tblSMTerm)(instance)).write_strTerm(((string)(value)));

            }

        }

        // These are the raw accessors for the decimal? discount field. A null written here stays
        // null, and no default is substituted.
        private  Nullable<decimal> read_dblDiscount()
        {
            return this._dblDiscount;
        }
        
        private  void write_dblDiscount(Nullable<decimal> value)
        {
            this._dblDiscount = value;
        }
        
        // Unlike intTermID and strTerm, this property has no verifier attribute, so any decimal
        // value or null reaches the interceptor without a declared range check.
        [global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name="dblDiscount", AutoGenerateField=true)]
          [global::System.Runtime.Serialization.DataMemberAttribute()]
          [global::System.ComponentModel.Bindable(true, BindingDirection.TwoWay)]
          [global::System.ComponentModel.DataAnnotations.EditableAttribute(true)]
          [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("dblDiscount")]
          public   Nullable<decimal> dblDiscount
        {
            get
            {
                tblSMTerm instance = this;
                // Bindable two-way and Display with AutoGenerateField are UI metadata. Data-bound
                // grids and forms can generate an editable field named dblDiscount, and edits flow
                // back through this setter.
                LocationInterceptionArgsImpl<Nullable<decimal>> eventArgs = new LocationInterceptionArgsImpl<Nullable<decimal>>(instance, Arguments.Empty);
                eventArgs.TypedBinding = dblDiscount_Binding.singleton;
                eventArgs.LocationName = "dblDiscount";
                this._entityAspect.PropertyGetInterceptor(eventArgs);
                return eventArgs.TypedValue;
            }
            set
            {
                tblSMTerm instance = this;
                LocationInterceptionArgsImpl<Nullable<decimal>> eventArgs = new LocationInterceptionArgsImpl<Nullable<decimal>>(instance, Arguments.Empty);
                eventArgs.TypedBinding = dblDiscount_Binding.singleton;
                eventArgs.TypedValue = value;
                eventArgs.LocationName = "dblDiscount";
                this._entityAspect.PropertySetInterceptor(eventArgs);
            }
        }

        // The dblDiscount binding has the same shape as intTermID_Binding, typed to decimal? so
        // null passes through GetValue and SetValue unchanged.
        private sealed class dblDiscount_Binding:LocationBinding<Nullable<decimal>>
        {

            [System.Diagnostics.DebuggerNonUserCode()]
            private dblDiscount_Binding ()
            {
            }

            public static dblDiscount_Binding singleton = new dblDiscount_Binding ();

            public override Nullable<decimal> GetValue (ref object instance, Arguments index, object aspectArgs)
            {
                return ((tblSMTerm)(instance)).read_dblDiscount();
            }

            public override void SetValue (ref object instance, Arguments index, Nullable<decimal> value, object aspectArgs)
            {
                ((tblSMTerm)(instance)).write_dblDiscount(((Nullable<decimal>)(value)));

            }

        }

        // These are the raw accessors for the int? day field, reached only through intDay_Binding.
        private  Nullable<int> read_intDay()
        {
            return this._intDay;
        }
        
        private  void write_intDay(Nullable<int> value)
        {
            this._intDay = value;
        }
        
        // This is a nullable int with no verifier. A null here stands for a NULL column, and any
        // int value, including zero or a negative, is accepted at this level.
        [global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name="intDay", AutoGenerateField=true)]
          [global::System.Runtime.Serialization.DataMemberAttribute()]
          [global::System.ComponentModel.Bindable(true, BindingDirection.TwoWay)]
          [global::System.ComponentModel.DataAnnotations.EditableAttribute(true)]
          [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("intDay")]
          public   Nullable<int> intDay
        {
            get
            {
                tblSMTerm instance = this;
                LocationInterceptionArgsImpl<Nullable<int>> eventArgs = new LocationInterceptionArgsImpl<Nullable<int>>(instance, Arguments.Empty);
                eventArgs.TypedBinding = intDay_Binding.singleton;
                eventArgs.LocationName = "intDay";
                this._entityAspect.PropertyGetInterceptor(eventArgs);
                // As in every getter, the result is TypedValue after the interception, so the
                // returned value passes through the aspect before it reaches the caller.
                return eventArgs.TypedValue;
            }
            set
            {
                tblSMTerm instance = this;
                LocationInterceptionArgsImpl<Nullable<int>> eventArgs = new LocationInterceptionArgsImpl<Nullable<int>>(instance, Arguments.Empty);
                eventArgs.TypedBinding = intDay_Binding.singleton;
                eventArgs.TypedValue = value;
                eventArgs.LocationName = "intDay";
                this._entityAspect.PropertySetInterceptor(eventArgs);
            }
        }

        private sealed class intDay_Binding:LocationBinding<Nullable<int>>
        {

            [System.Diagnostics.DebuggerNonUserCode()]
            private intDay_Binding ()
            {
            }

            public static intDay_Binding singleton = new intDay_Binding ();

            public override Nullable<int> GetValue (ref object instance, Arguments index, object aspectArgs)
            {
                return ((tblSMTerm)(instance)).read_intDay();
            }

            public override void SetValue (ref object instance, Arguments index, Nullable<int> value, object aspectArgs)
            {
                ((tblSMTerm)(instance)).write_intDay(((Nullable<int>)(value)));

            }

        }

        // These are the raw accessors for the int? days-due field. They contain no logic, so any
        // rule on this value must live in the aspect or in callers.
        private  Nullable<int> read_intDaysDue()
        {
            return this._intDaysDue;
        }
        
        private  void write_intDaysDue(Nullable<int> value)
        {
            this._intDaysDue = value;
        }
        
        // This property carries no verifier and is nullable, so a new entity reports null here
        // until a value is set.
        [global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name="intDaysDue", AutoGenerateField=true)]
          [global::System.Runtime.Serialization.DataMemberAttribute()]
          [global::System.ComponentModel.Bindable(true, BindingDirection.TwoWay)]
          [global::System.ComponentModel.DataAnnotations.EditableAttribute(true)]
          [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("intDaysDue")]
          public   Nullable<int> intDaysDue
        {
            get
            {
                tblSMTerm instance = this;
                LocationInterceptionArgsImpl<Nullable<int>> eventArgs = new LocationInterceptionArgsImpl<Nullable<int>>(instance, Arguments.Empty);
                eventArgs.TypedBinding = intDaysDue_Binding.singleton;
                eventArgs.LocationName = "intDaysDue";
                this._entityAspect.PropertyGetInterceptor(eventArgs);
                return eventArgs.TypedValue;
            }
            set
            {
                tblSMTerm instance = this;
                LocationInterceptionArgsImpl<Nullable<int>> eventArgs = new LocationInterceptionArgsImpl<Nullable<int>>(instance, Arguments.Empty);
                eventArgs.TypedBinding = intDaysDue_Binding.singleton;
                // The value goes into the args before the interceptor is called. Setting null is
                // allowed and is carried in TypedValue like any other value.
                eventArgs.TypedValue = value;
                eventArgs.LocationName = "intDaysDue";
                this._entityAspect.PropertySetInterceptor(eventArgs);
            }
        }

        private sealed class intDaysDue_Binding:LocationBinding<Nullable<int>>
        {

            [System.Diagnostics.DebuggerNonUserCode()]
            private intDaysDue_Binding ()
            {
            }

            public static intDaysDue_Binding singleton = new intDaysDue_Binding ();

            public override Nullable<int> GetValue (ref object instance, Arguments index, object aspectArgs)
            {
                return ((tblSMTerm)(instance)).read_intDaysDue();
            }

            public override void SetValue (ref object instance, Arguments index, Nullable<int> value, object aspectArgs)
            {
                ((tblSMTerm)(instance)).write_intDaysDue(((Nullable<int>)(value)));

            }

        }

        // These are the raw accessors for the decimal? interest field, reached only through
        // dblInterest_Binding.
        private  Nullable<decimal> read_dblInterest()
        {
            return this._dblInterest;
        }
        
        private  void write_dblInterest(Nullable<decimal> value)
        {
            this._dblInterest = value;
        }
        
        // This property has no verifier, so any decimal value, including zero or a negative, is
        // accepted at this level. Null stands for a NULL column.
        [global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name="dblInterest", AutoGenerateField=true)]
          [global::System.Runtime.Serialization.DataMemberAttribute()]
          [global::System.ComponentModel.Bindable(true, BindingDirection.TwoWay)]
          [global::System.ComponentModel.DataAnnotations.EditableAttribute(true)]
          [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("dblInterest")]
          public   Nullable<decimal> dblInterest
        {
            get
            {
                tblSMTerm instance = this;
                LocationInterceptionArgsImpl<Nullable<decimal>> eventArgs = new LocationInterceptionArgsImpl<Nullable<decimal>>(instance, Arguments.Empty);
                eventArgs.TypedBinding = dblInterest_Binding.singleton;
                eventArgs.LocationName = "dblInterest";
                this._entityAspect.PropertyGetInterceptor(eventArgs);
                return eventArgs.TypedValue;
            }
            set
            {
                tblSMTerm instance = this;
                LocationInterceptionArgsImpl<Nullable<decimal>> eventArgs = new LocationInterceptionArgsImpl<Nullable<decimal>>(instance, Arguments.Empty);
                eventArgs.TypedBinding = dblInterest_Binding.singleton;
                eventArgs.TypedValue = value;
                eventArgs.LocationName = "dblInterest";
                this._entityAspect.PropertySetInterceptor(eventArgs);
            }
        }

        private sealed class dblInterest_Binding:LocationBinding<Nullable<decimal>>
        {

            [System.Diagnostics.DebuggerNonUserCode()]
            private dblInterest_Binding ()
            {
            }

            public static dblInterest_Binding singleton = new dblInterest_Binding ();

            public override Nullable<decimal> GetValue (ref object instance, Arguments index, object aspectArgs)
            {
                return ((tblSMTerm)(instance)).read_dblInterest();
            }

            public override void SetValue (ref object instance, Arguments index, Nullable<decimal> value, object aspectArgs)
            {
                ((tblSMTerm)(instance)).write_dblInterest(((Nullable<decimal>)(value)));

            }

        }

        // These are the raw accessors for the non-nullable retail flag. A new instance reads false
        // here until written.
        private  bool read_ysnShowOnRetail()
        {
            return this._ysnShowOnRetail;
        }
        
        private  void write_ysnShowOnRetail(bool value)
        {
            this._ysnShowOnRetail = value;
        }
        
        // The required-value verifier is placed on a non-nullable bool, which defaults to false on
        // a new entity, so a value of true or false is always present.
        [global::IdeaBlade.Validation.RequiredValueVerifierAttribute(ErrorMessageResourceName="tblSMTerm_ysnShowOnRetail")]
          [global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name="ysnShowOnRetail", AutoGenerateField=true)]
          [global::System.Runtime.Serialization.DataMemberAttribute()]
          [global::System.ComponentModel.Bindable(true, BindingDirection.TwoWay)]
          [global::System.ComponentModel.DataAnnotations.EditableAttribute(true)]
          [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("ysnShowOnRetail")]
          public   bool ysnShowOnRetail
        {
            get
            {
                tblSMTerm instance = this;
                LocationInterceptionArgsImpl<bool> eventArgs = new LocationInterceptionArgsImpl<bool>(instance, Arguments.Empty);
                eventArgs.TypedBinding = ysnShowOnRetail_Binding.singleton;
                eventArgs.LocationName = "ysnShowOnRetail";
                this._entityAspect.PropertyGetInterceptor(eventArgs);
                return eventArgs.TypedValue;
            }
            set
            {
                tblSMTerm instance = this;
                LocationInterceptionArgsImpl<bool> eventArgs = new LocationInterceptionArgsImpl<bool>(instance, Arguments.Empty);
                eventArgs.TypedBinding = ysnShowOnRetail_Binding.singleton;
                eventArgs.TypedValue = value;
                eventArgs.LocationName = "ysnShowOnRetail";
                this._entityAspect.PropertySetInterceptor(eventArgs);
            }
        }

        // The retail flag binding is typed to bool, so SetValue cannot receive null, and the cast
        // inside it is a same-type conversion.
        private sealed class ysnShowOnRetail_Binding:LocationBinding<bool>
        {

            [System.Diagnostics.DebuggerNonUserCode()]
            private ysnShowOnRetail_Binding ()
            {
            }

            public static ysnShowOnRetail_Binding singleton = new ysnShowOnRetail_Binding ();

            public override bool GetValue (ref object instance, Arguments index, object aspectArgs)
            {
                return ((tblSMTerm)(instance)).read_ysnShowOnRetail();
            }

            public override void SetValue (ref object instance, Arguments index, bool value, object aspectArgs)
            {
                ((tblSMTerm)(instance)).write_ysnShowOnRetail(((bool)(value)));

            }

        }

        // These are the raw accessors for the non-nullable wholesale flag; like the retail flag it
        // starts false.
        private  bool read_ysnShowOnWhsle()
        {
            return this._ysnShowOnWhsle;
        }
        
        private  void write_ysnShowOnWhsle(bool value)
        {
            this._ysnShowOnWhsle = value;
        }
        
        // This property has the same required-value verifier as ysnShowOnRetail, using its own
        // resource name, tblSMTerm_ysnShowOnWhsle, for the error text.
        [global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name="ysnShowOnWhsle", AutoGenerateField=true)]
          [global::System.Runtime.Serialization.DataMemberAttribute()]
          [global::System.ComponentModel.Bindable(true, BindingDirection.TwoWay)]
          [global::System.ComponentModel.DataAnnotations.EditableAttribute(true)]
          [global::IdeaBlade.Validation.RequiredValueVerifierAttribute(ErrorMessageResourceName="tblSMTerm_ysnShowOnWhsle")]
          [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("ysnShowOnWhsle")]
          public   bool ysnShowOnWhsle
        {
            get
            {
                tblSMTerm instance = this;
                LocationInterceptionArgsImpl<bool> eventArgs = new LocationInterceptionArgsImpl<bool>(instance, Arguments.Empty);
                eventArgs.TypedBinding = ysnShowOnWhsle_Binding.singleton;
                eventArgs.LocationName = "ysnShowOnWhsle";
                this._entityAspect.PropertyGetInterceptor(eventArgs);
                return eventArgs.TypedValue;
            }
            set
            {
                tblSMTerm instance = this;
                LocationInterceptionArgsImpl<bool> eventArgs = new LocationInterceptionArgsImpl<bool>(instance, Arguments.Empty);
                eventArgs.TypedBinding = ysnShowOnWhsle_Binding.singleton;
                eventArgs.TypedValue = value;
                eventArgs.LocationName = "ysnShowOnWhsle";
                this._entityAspect.PropertySetInterceptor(eventArgs);
            }
        }

        private sealed class ysnShowOnWhsle_Binding:LocationBinding<bool>
        {

            [System.Diagnostics.DebuggerNonUserCode()]
            private ysnShowOnWhsle_Binding ()
            {
            }

            public static ysnShowOnWhsle_Binding singleton = new ysnShowOnWhsle_Binding ();

            public override bool GetValue (ref object instance, Arguments index, object aspectArgs)
            {
                return ((tblSMTerm)(instance)).read_ysnShowOnWhsle();
            }

            public override void SetValue (ref object instance, Arguments index, bool value, object aspectArgs)
            {
                ((tblSMTerm)(instance)).write_ysnShowOnWhsle(((bool)(value)));

            }

        }

        // These are the raw accessors for the int? sort field, reached only through
        // intSort_Binding.
        private  Nullable<int> read_intSort()
        {
            return this._intSort;
        }
        
        private  void write_intSort(Nullable<int> value)
        {
            this._intSort = value;
        }
        
        // This property is nullable with no verifier, so several entities may share the same value
        // or all have null; nothing here enforces an order or uniqueness.
        [global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name="intSort", AutoGenerateField=true)]
          [global::System.Runtime.Serialization.DataMemberAttribute()]
          [global::System.ComponentModel.Bindable(true, BindingDirection.TwoWay)]
          [global::System.ComponentModel.DataAnnotations.EditableAttribute(true)]
          [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("intSort")]
          public   Nullable<int> intSort
        {
            get
            {
                tblSMTerm instance = this;
                LocationInterceptionArgsImpl<Nullable<int>> eventArgs = new LocationInterceptionArgsImpl<Nullable<int>>(instance, Arguments.Empty);
                eventArgs.TypedBinding = intSort_Binding.singleton;
                eventArgs.LocationName = "intSort";
                this._entityAspect.PropertyGetInterceptor(eventArgs);
                return eventArgs.TypedValue;
            }
            set
            {
                tblSMTerm instance = this;
                LocationInterceptionArgsImpl<Nullable<int>> eventArgs = new LocationInterceptionArgsImpl<Nullable<int>>(instance, Arguments.Empty);
                eventArgs.TypedBinding = intSort_Binding.singleton;
                eventArgs.TypedValue = value;
                eventArgs.LocationName = "intSort";
                this._entityAspect.PropertySetInterceptor(eventArgs);
            }
        }

        private sealed class intSort_Binding:LocationBinding<Nullable<int>>
        {

            [System.Diagnostics.DebuggerNonUserCode()]
            private intSort_Binding ()
            {
            }

            public static intSort_Binding singleton = new intSort_Binding ();

            public override Nullable<int> GetValue (ref object instance, Arguments index, object aspectArgs)
            {
                return ((tblSMTerm)(instance)).read_intSort();
            }

            public override void SetValue (ref object instance, Arguments index, Nullable<int> value, object aspectArgs)
            {
                ((tblSMTerm)(instance)).write_intSort(((Nullable<int>)(value)));

            }

        }

        // These are the raw accessors for the strType field; they store the string reference as
        // given, including null.
        private  string read_strType()
        {
            return this._strType;
        }
        
        private  void write_strType(string value)
        {
            this._strType = value;
        }
        
        // The length verifier allows at most 11 characters and marks the value as not required.
        // Eleven characters fit, twelve exceed the limit, and null passes.
        [global::IdeaBlade.Validation.StringLengthVerifierAttribute(MaxValue=11, IsRequired=false, ErrorMessageResourceName="tblSMTerm_strType")]
          [global::System.Runtime.Serialization.DataMemberAttribute()]
          [global::System.ComponentModel.Bindable(true, BindingDirection.TwoWay)]
          [global::System.ComponentModel.DataAnnotations.EditableAttribute(true)]
          [global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name="strType", AutoGenerateField=true)]
          [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("strType")]
          public   string strType
        {
            get
            {
                tblSMTerm instance = this;
                LocationInterceptionArgsImpl<string> eventArgs = new LocationInterceptionArgsImpl<string>(instance, Arguments.Empty);
                eventArgs.TypedBinding = strType_Binding.singleton;
                eventArgs.LocationName = "strType";
                this._entityAspect.PropertyGetInterceptor(eventArgs);
                // The string returned here is TypedValue after the interceptor runs, as for the
                // other properties.
                return eventArgs.TypedValue;
            }
            set
            {
                tblSMTerm instance = this;
                LocationInterceptionArgsImpl<string> eventArgs = new LocationInterceptionArgsImpl<string>(instance, Arguments.Empty);
                eventArgs.TypedBinding = strType_Binding.singleton;
                eventArgs.TypedValue = value;
                eventArgs.LocationName = "strType";
                this._entityAspect.PropertySetInterceptor(eventArgs);
            }
        }

        private sealed class strType_Binding:LocationBinding<string>
        {

            [System.Diagnostics.DebuggerNonUserCode()]
            private strType_Binding ()
            {
            }

            public static strType_Binding singleton = new strType_Binding ();

            public override string GetValue (ref object instance, Arguments index, object aspectArgs)
            {
                return ((tblSMTerm)(instance)).read_strType();
            }

            public override void SetValue (ref object instance, Arguments index, string value, object aspectArgs)
            {
                ((tblSMTerm)(instance)).write_strType(((string)(value)));

            }

        }

        // These are the raw accessors for the decimal? day-of-month field. The type is decimal,
        // not int, so fractional values can be stored.
        private  Nullable<decimal> read_dblDayOfMonth()
        {
            return this._dblDayOfMonth;
        }
        
        private  void write_dblDayOfMonth(Nullable<decimal> value)
        {
            this._dblDayOfMonth = value;
        }
        
        // This property carries no verifier, so no range such as 1 to 31 is declared for this
        // value at this level.
        [global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name="dblDayOfMonth", AutoGenerateField=true)]
          [global::System.Runtime.Serialization.DataMemberAttribute()]
          [global::System.ComponentModel.Bindable(true, BindingDirection.TwoWay)]
          [global::System.ComponentModel.DataAnnotations.EditableAttribute(true)]
          [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("dblDayOfMonth")]
          public   Nullable<decimal> dblDayOfMonth
        {
            get
            {
                tblSMTerm instance = this;
                LocationInterceptionArgsImpl<Nullable<decimal>> eventArgs = new LocationInterceptionArgsImpl<Nullable<decimal>>(instance, Arguments.Empty);
                eventArgs.TypedBinding = dblDayOfMonth_Binding.singleton;
                eventArgs.LocationName = "dblDayOfMonth";
                this._entityAspect.PropertyGetInterceptor(eventArgs);
                return eventArgs.TypedValue;
            }
            set
            {
                tblSMTerm instance = this;
                LocationInterceptionArgsImpl<Nullable<decimal>> eventArgs = new LocationInterceptionArgsImpl<Nullable<decimal>>(instance, Arguments.Empty);
                eventArgs.TypedBinding = dblDayOfMonth_Binding.singleton;
                eventArgs.TypedValue = value;
                eventArgs.LocationName = "dblDayOfMonth";
                this._entityAspect.PropertySetInterceptor(eventArgs);
            }
        }

        private sealed class dblDayOfMonth_Binding:LocationBinding<Nullable<decimal>>
        {

            [System.Diagnostics.DebuggerNonUserCode()]
            private dblDayOfMonth_Binding ()
            {
            }

            public static dblDayOfMonth_Binding singleton = new dblDayOfMonth_Binding ();

            public override Nullable<decimal> GetValue (ref object instance, Arguments index, object aspectArgs)
            {
                return ((tblSMTerm)(instance)).read_dblDayOfMonth();
            }

            public override void SetValue (ref object instance, Arguments index, Nullable<decimal> value, object aspectArgs)
            {
                ((tblSMTerm)(instance)).write_dblDayOfMonth(((Nullable<decimal>)(value)));

            }

        }

        // These are the raw accessors for the decimal? discount-day field, reached only through
        // dblDiscountDay_Binding.
        private  Nullable<decimal> read_dblDiscountDay()
        {
            return this._dblDiscountDay;
        }
        
        private  void write_dblDiscountDay(Nullable<decimal> value)
        {
            this._dblDiscountDay = value;
        }
        
        // This property is nullable decimal with no verifier. A new entity reports null until a
        // value is written.
        [global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name="dblDiscountDay", AutoGenerateField=true)]
          [global::System.Runtime.Serialization.DataMemberAttribute()]
          [global::System.ComponentModel.Bindable(true, BindingDirection.TwoWay)]
          [global::System.ComponentModel.DataAnnotations.EditableAttribute(true)]
          [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("dblDiscountDay")]
          public   Nullable<decimal> dblDiscountDay
        {
            get
            {
                tblSMTerm instance = this;
                LocationInterceptionArgsImpl<Nullable<decimal>> eventArgs = new LocationInterceptionArgsImpl<Nullable<decimal>>(instance, Arguments.Empty);
                eventArgs.TypedBinding = dblDiscountDay_Binding.singleton;
                eventArgs.LocationName = "dblDiscountDay";
                this._entityAspect.PropertyGetInterceptor(eventArgs);
                return eventArgs.TypedValue;
            }
            set
            {
                tblSMTerm instance = this;
                LocationInterceptionArgsImpl<Nullable<decimal>> eventArgs = new LocationInterceptionArgsImpl<Nullable<decimal>>(instance, Arguments.Empty);
                eventArgs.TypedBinding = dblDiscountDay_Binding.singleton;
                eventArgs.TypedValue = value;
                eventArgs.LocationName = "dblDiscountDay";
                this._entityAspect.PropertySetInterceptor(eventArgs);
            }
        }

        private sealed class dblDiscountDay_Binding:LocationBinding<Nullable<decimal>>
        {

            [System.Diagnostics.DebuggerNonUserCode()]
            private dblDiscountDay_Binding ()
            {
            }

            public static dblDiscountDay_Binding singleton = new dblDiscountDay_Binding ();

            public override Nullable<decimal> GetValue (ref object instance, Arguments index, object aspectArgs)
            {
                return ((tblSMTerm)(instance)).read_dblDiscountDay();
            }

            public override void SetValue (ref object instance, Arguments index, Nullable<decimal> value, object aspectArgs)
            {
                ((tblSMTerm)(instance)).write_dblDiscountDay(((Nullable<decimal>)(value)));

            }

        }

        // These are the raw accessors for the int? minimum-day field, reached only through
        // intMinDay_Binding.
        private  Nullable<int> read_intMinDay()
        {
            return this._intMinDay;
        }
        
        private  void write_intMinDay(Nullable<int> value)
        {
            this._intMinDay = value;
        }
        
        // This property has no verifier and is nullable; nothing here ties its value to intDay or
        // intDaysDue.
        [global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name="intMinDay", AutoGenerateField=true)]
          [global::System.Runtime.Serialization.DataMemberAttribute()]
          [global::System.ComponentModel.Bindable(true, BindingDirection.TwoWay)]
          [global::System.ComponentModel.DataAnnotations.EditableAttribute(true)]
          [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("intMinDay")]
          public   Nullable<int> intMinDay
        {
            get
            {
                tblSMTerm instance = this;
                LocationInterceptionArgsImpl<Nullable<int>> eventArgs = new LocationInterceptionArgsImpl<Nullable<int>>(instance, Arguments.Empty);
                eventArgs.TypedBinding = intMinDay_Binding.singleton;
                eventArgs.LocationName = "intMinDay";
                this._entityAspect.PropertyGetInterceptor(eventArgs);
                return eventArgs.TypedValue;
            }
            set
            {
                tblSMTerm instance = this;
                LocationInterceptionArgsImpl<Nullable<int>> eventArgs = new LocationInterceptionArgsImpl<Nullable<int>>(instance, Arguments.Empty);
                eventArgs.TypedBinding = intMinDay_Binding.singleton;
                eventArgs.TypedValue = value;
                eventArgs.LocationName = "intMinDay";
                this._entityAspect.PropertySetInterceptor(eventArgs);
            }
        }

        private sealed class intMinDay_Binding:LocationBinding<Nullable<int>>
        {

            [System.Diagnostics.DebuggerNonUserCode()]
            private intMinDay_Binding ()
            {
            }

            public static intMinDay_Binding singleton = new intMinDay_Binding ();

            public override Nullable<int> GetValue (ref object instance, Arguments index, object aspectArgs)
            {
                return ((tblSMTerm)(instance)).read_intMinDay();
            }

            public override void SetValue (ref object instance, Arguments index, Nullable<int> value, object aspectArgs)
            {
                ((tblSMTerm)(instance)).write_intMinDay(((Nullable<int>)(value)));

            }

        }

        // These are the raw accessors for the three-state active flag, which holds true, false or
        // null.
        private  Nullable<bool> read_ysnActive()
        {
            return this._ysnActive;
        }
        
        private  void write_ysnActive(Nullable<bool> value)
        {
            this._ysnActive = value;
        }
        
        // This is a nullable bool. A test such as ysnActive == true is false for null, so callers
        // have to decide how a null flag counts.
        [global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name="ysnActive", AutoGenerateField=true)]
          [global::System.Runtime.Serialization.DataMemberAttribute()]
          [global::System.ComponentModel.Bindable(true, BindingDirection.TwoWay)]
          [global::System.ComponentModel.DataAnnotations.EditableAttribute(true)]
          [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("ysnActive")]
          public   Nullable<bool> ysnActive
        {
            get
            {
                tblSMTerm instance = this;
                LocationInterceptionArgsImpl<Nullable<bool>> eventArgs = new LocationInterceptionArgsImpl<Nullable<bool>>(instance, Arguments.Empty);
                eventArgs.TypedBinding = ysnActive_Binding.singleton;
                eventArgs.LocationName = "ysnActive";
                this._entityAspect.PropertyGetInterceptor(eventArgs);
                return eventArgs.TypedValue;
            }
            set
            {
                tblSMTerm instance = this;
                LocationInterceptionArgsImpl<Nullable<bool>> eventArgs = new LocationInterceptionArgsImpl<Nullable<bool>>(instance, Arguments.Empty);
                eventArgs.TypedBinding = ysnActive_Binding.singleton;
                eventArgs.TypedValue = value;
                eventArgs.LocationName = "ysnActive";
                this._entityAspect.PropertySetInterceptor(eventArgs);
            }
        }

        // The ysnActive binding is typed to bool?, so null passes through GetValue and SetValue
        // unchanged.
        private sealed class ysnActive_Binding:LocationBinding<Nullable<bool>>
        {

            [System.Diagnostics.DebuggerNonUserCode()]
            private ysnActive_Binding ()
            {
            }

            public static ysnActive_Binding singleton = new ysnActive_Binding ();

            public override Nullable<bool> GetValue (ref object instance, Arguments index, object aspectArgs)
            {
                return ((tblSMTerm)(instance)).read_ysnActive();
            }

            public override void SetValue (ref object instance, Arguments index, Nullable<bool> value, object aspectArgs)
            {
                ((tblSMTerm)(instance)).write_ysnActive(((Nullable<bool>)(value)));

            }

        }

        // These are the raw accessors for the description field, reached only through
        // strDescription_Binding.
        private  string read_strDescription()
        {
            return this._strDescription;
        }
        
        private  void write_strDescription(string value)
        {
            this._strDescription = value;
        }
        
        // The length verifier allows at most 50 characters and marks the value as not required. A
        // 50-character description fits, 51 exceeds the limit, and null passes.
        [global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name="strDescription", AutoGenerateField=true)]
          [global::IdeaBlade.Validation.StringLengthVerifierAttribute(MaxValue=50, IsRequired=false, ErrorMessageResourceName="tblSMTerm_strDescription")]
          [global::System.Runtime.Serialization.DataMemberAttribute()]
          [global::System.ComponentModel.Bindable(true, BindingDirection.TwoWay)]
          [global::System.ComponentModel.DataAnnotations.EditableAttribute(true)]
          [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("strDescription")]
          public   string strDescription
        {
            get
            {
                tblSMTerm instance = this;
                LocationInterceptionArgsImpl<string> eventArgs = new LocationInterceptionArgsImpl<string>(instance, Arguments.Empty);
                eventArgs.TypedBinding = strDescription_Binding.singleton;
                eventArgs.LocationName = "strDescription";
                this._entityAspect.PropertyGetInterceptor(eventArgs);
                return eventArgs.TypedValue;
            }
            set
            {
                tblSMTerm instance = this;
                LocationInterceptionArgsImpl<string> eventArgs = new LocationInterceptionArgsImpl<string>(instance, Arguments.Empty);
                eventArgs.TypedBinding = strDescription_Binding.singleton;
                eventArgs.TypedValue = value;
                eventArgs.LocationName = "strDescription";
                // This is the last property setter. Like the others, it changes the field only
                // through the binding, if the aspect proceeds.
                this._entityAspect.PropertySetInterceptor(eventArgs);
            }
        }

        private sealed class strDescription_Binding:LocationBinding<string>
        {

            [System.Diagnostics.DebuggerNonUserCode()]
            private strDescription_Binding ()
            {
            }

            public static strDescription_Binding singleton = new strDescription_Binding ();

            public override string GetValue (ref object instance, Arguments index, object aspectArgs)
            {
                return ((tblSMTerm)(instance)).read_strDescription();
            }

            public override void SetValue (ref object instance, Arguments index, string value, object aspectArgs)
            {
                ((tblSMTerm)(instance)).write_strDescription(((string)(value)));

            }

        }

        // Builds this entity's aspect from the shared prototype in AspectInstances and initializes
        // it. Each call replaces any earlier aspect, so later property accesses run against the
        // newest one.
        private  void ctor()
        {
            // AdviceArgs wraps this entity as the target, so the created aspect is tied to this
            // instance and not shared with other entities.
            this._entityAspect = ((ProvideEntityAspect)(AspectInstances.entityAspect.CreateInstance(new AdviceArgs(this))));
            // Runtime initialization runs right after creation, so the aspect is set up before
            // ctor returns and before any property is used.
            this._entityAspect.RuntimeInitializeInstance();
        }
        
        // The base version runs first, then ctor builds a fresh aspect for this class. This path
        // can restore the aspect on an instance whose field is null, for example after field-level
        // deserialization.
        protected  override void InitializeAspects()
        {
            base.InitializeAspects();
            this.ctor();
        }
        
        public class EntityPropertyNames
        {
            
        }

        // Holds the prototype aspect that ctor uses to create per-entity aspects. Its static
        // constructor runs once per application domain, so every tblSMTerm shares the same
        // prototype.
        [System.Diagnostics.DebuggerNonUserCode()]
        internal sealed class AspectInstances
        {
            internal static readonly ProvideEntityAspect entityAspect;

            static AspectInstances()
            {
                // The slot read from aspects1 ties this class to one prototype. If that entry were
                // not a ProvideEntityAspect, the cast would fail and type initialization would
                // throw on first use of AspectInstances.
                entityAspect = ((ProvideEntityAspect)(EntityAspectTable.aspects1[10]));
            }
        }
        
    }
}
