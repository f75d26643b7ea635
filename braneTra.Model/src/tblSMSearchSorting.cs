/*
 * Maps one row of the dbo.tblSMSearchSorting table to an entity that holds a sort order for a
 * search, tied to one tblSMSearch and optionally to a tblSMSearchDetail. Every property get and
 * set goes through the shared PostSharp entity aspect rather than the backing field. Each accessor
 * builds interception arguments that carry the property name and a singleton binding object, which
 * reads or writes the matching private field. The constructor and InitializeAspects both create
 * the per-instance aspect, and it must exist before any property is touched.
 */
namespace braneTra.Model
{
    using global::System;
    using global::System.Collections.Generic;

    using global::System.ComponentModel;

    using global::System.ComponentModel.DataAnnotations;
    using global::System.ComponentModel.DataAnnotations.Schema;

    using global::System.Diagnostics;

    using global::braneTra.BaseModel;

    using global::System.Reflection;

    using global::System.Resources;

    using global::System.Runtime.Serialization;

    using global::IdeaBlade.EntityModel;

    using global::IdeaBlade.Aop;

    using global::IdeaBlade.Validation;

    using global::PostSharp.Aspects;

    using global::PostSharp.Aspects.Internals;

    [global::System.ComponentModel.DataAnnotations.Schema.TableAttribute("tblSMSearchSorting", Schema = "dbo")]
    [global::PostSharp.Extensibility.HasInheritedAttribute(new long[] { -2977576326764022516L })]
    public class tblSMSearchSorting : braneTraEntity
    {
        // Excluded from serialization, so a deserialized instance has no aspect until
        // InitializeAspects rebuilds it. Every property accessor dereferences this field, so any
        // access before that fails with a null reference.
        [NonSerialized]
        private ProvideEntityAspect m_entityAspect;

        // Backing field for intSearchSortID. Only the nested binding class reads or writes it
        // directly; the public property always routes through the aspect.
        private int m_intSearchSortID;

        // The key is not database-generated, so callers must assign it before saving. It is also
        // the foreign key to tblSMSearch, so each search has at most one sorting row sharing its
        // key value.
        [global::IdeaBlade.Validation.RequiredValueVerifier(ErrorMessageResourceName = "tblSMSearchSorting_intSearchSortID")]
        [Editable(true)]
        [DataMember]
        [Display(AutoGenerateField = false, Name = "intSearchSortID")]
        [Bindable(false)]
        [ForeignKey("tblSMSearch")]
        [Column("intSearchSortID")]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Key]
        public int intSearchSortID
        {
            // The getter builds interception arguments with no value, lets the aspect fill
            // TypedValue, and returns it. The binding gives the aspect direct access to the
            // backing field.
            get { var eventArgs = new LocationInterceptionArgsImpl<int>(this, Arguments.Empty) { TypedBinding = FieldInfoBindingForintSearchSortID.Bind, LocationName = "intSearchSortID" }; m_entityAspect.PropertyGetInterceptor(eventArgs); return eventArgs.TypedValue; }
            // The new value travels in TypedValue. Whether and when it reaches the field is
            // decided by the aspect's set interceptor, not by this accessor.
            set { var eventArgs = new LocationInterceptionArgsImpl<int>(this, Arguments.Empty) { TypedBinding = FieldInfoBindingForintSearchSortID.Bind, TypedValue = value, LocationName = "intSearchSortID" }; m_entityAspect.PropertySetInterceptor(eventArgs); }
        }

        // Adapter that lets the aspect read and write m_intSearchSortID without reflection. The
        // instance parameter is cast back to this entity type.
        private sealed class FieldInfoBindingForintSearchSortID : LocationBinding<int>
        {
            /// <summary>
            /// One shared, stateless binding per property. All instances use it because the target
            /// object arrives as a parameter on each call.
            /// </summary>
            public static readonly FieldInfoBindingForintSearchSortID Bind = new FieldInfoBindingForintSearchSortID();

            [DebuggerNonUserCode]
            private FieldInfoBindingForintSearchSortID()
            {
            }

            /// <summary>
            /// Returns the raw field value with no interception, which is what lets the aspect get
            /// at storage beneath the public property.
            /// </summary>
            public override int GetValue(ref object instance, Arguments index, object aspectArgs)
            {
                return ((tblSMSearchSorting)instance).m_intSearchSortID;
            }

            public override void SetValue(ref object instance, Arguments index, int value, object aspectArgs)
            {
                ((tblSMSearchSorting)instance).m_intSearchSortID = value;
            }
        }

        // Nullable, so a sorting row may exist without any search detail; null means no link.
        private int? m_intSearchDetailID;

        // The foreign key for the tblSMSearchDetail navigation property. Unlike the primary key it
        // carries no required-value verifier, so null is accepted.
        [Editable(true)]
        [DataMember]
        [Display(AutoGenerateField = false, Name = "intSearchDetailID")]
        [Bindable(false)]
        [ForeignKey("tblSMSearchDetail")]
        [Column("intSearchDetailID")]
        public int? intSearchDetailID
        {
            // Same interception pattern as intSearchSortID, typed as int? so a null from the
            // aspect passes through unchanged.
            get { var eventArgs = new LocationInterceptionArgsImpl<int?>(this, Arguments.Empty) { TypedBinding = FieldInfoBindingForintSearchDetailID.Bind, LocationName = "intSearchDetailID" }; m_entityAspect.PropertyGetInterceptor(eventArgs); return eventArgs.TypedValue; }
            set { var eventArgs = new LocationInterceptionArgsImpl<int?>(this, Arguments.Empty) { TypedBinding = FieldInfoBindingForintSearchDetailID.Bind, TypedValue = value, LocationName = "intSearchDetailID" }; m_entityAspect.PropertySetInterceptor(eventArgs); }
        }

        // Field adapter for m_intSearchDetailID, used by the aspect in the same way as the key's
        // binding.
        private sealed class FieldInfoBindingForintSearchDetailID : LocationBinding<int?>
        {
            public static readonly FieldInfoBindingForintSearchDetailID Bind = new FieldInfoBindingForintSearchDetailID();

            [DebuggerNonUserCode]
            private FieldInfoBindingForintSearchDetailID()
            {
            }

            public override int? GetValue(ref object instance, Arguments index, object aspectArgs)
            {
                return ((tblSMSearchSorting)instance).m_intSearchDetailID;
            }

            public override void SetValue(ref object instance, Arguments index, int? value, object aspectArgs)
            {
                ((tblSMSearchSorting)instance).m_intSearchDetailID = value;
            }
        }

        // Backing field for the sort order text, which may be null.
        private string m_strSortOrder;

        // Values are verified to at most 50 characters but are not required. For example, a
        // 51-character string fails verification, while null is allowed. Unlike the ID fields,
        // this field is marked for UI generation and two-way binding.
        [global::IdeaBlade.Validation.StringLengthVerifier(MaxValue = 50, ErrorMessageResourceName = "tblSMSearchSorting_strSortOrder", IsRequired = false)]
        [Editable(true)]
        [DataMember]
        [Display(AutoGenerateField = true, Name = "strSortOrder")]
        [Bindable(true, BindingDirection.TwoWay)]
        [Column("strSortOrder")]
        public string strSortOrder
        {
            // The getter and setter follow the same route through the aspect as the other
            // properties, using the string binding.
            get { var eventArgs = new LocationInterceptionArgsImpl<string>(this, Arguments.Empty) { TypedBinding = FieldInfoBindingForstrSortOrder.Bind, LocationName = "strSortOrder" }; m_entityAspect.PropertyGetInterceptor(eventArgs); return eventArgs.TypedValue; }
            set { var eventArgs = new LocationInterceptionArgsImpl<string>(this, Arguments.Empty) { TypedBinding = FieldInfoBindingForstrSortOrder.Bind, TypedValue = value, LocationName = "strSortOrder" }; m_entityAspect.PropertySetInterceptor(eventArgs); }
        }

        private sealed class FieldInfoBindingForstrSortOrder : LocationBinding<string>
        {
            public static readonly FieldInfoBindingForstrSortOrder Bind = new FieldInfoBindingForstrSortOrder();

            [DebuggerNonUserCode]
            private FieldInfoBindingForstrSortOrder()
            {
            }

            public override string GetValue(ref object instance, Arguments index, object aspectArgs)
            {
                return ((tblSMSearchSorting)instance).m_strSortOrder;
            }

            public override void SetValue(ref object instance, Arguments index, string value, object aspectArgs)
            {
                ((tblSMSearchSorting)instance).m_strSortOrder = value;
            }
        }

        // Backing field for the navigation to the owning search row. It is reached only through
        // the aspect-intercepted property.
        private tblSMSearch m_tblSMSearch;

        // InverseProperty pairs this with a single tblSMSearchSorting property on tblSMSearch,
        // which matches the shared-key one-to-one link.
        [Display(AutoGenerateField = false, Name = "tblSMSearch")]
        [Bindable(false)]
        [DataMember]
        [InverseProperty("tblSMSearchSorting")]
        public tblSMSearch tblSMSearch
        {
            // Navigation reads go through the same get interceptor as scalar properties, so the
            // aspect controls what related entity comes back.
            get { var eventArgs = new LocationInterceptionArgsImpl<tblSMSearch>(this, Arguments.Empty) { TypedBinding = FieldInfoBindingFortblSMSearch.Bind, LocationName = "tblSMSearch" }; m_entityAspect.PropertyGetInterceptor(eventArgs); return eventArgs.TypedValue; }
            set { var eventArgs = new LocationInterceptionArgsImpl<tblSMSearch>(this, Arguments.Empty) { TypedBinding = FieldInfoBindingFortblSMSearch.Bind, TypedValue = value, LocationName = "tblSMSearch" }; m_entityAspect.PropertySetInterceptor(eventArgs); }
        }

        private sealed class FieldInfoBindingFortblSMSearch : LocationBinding<tblSMSearch>
        {
            public static readonly FieldInfoBindingFortblSMSearch Bind = new FieldInfoBindingFortblSMSearch();

            [DebuggerNonUserCode]
            private FieldInfoBindingFortblSMSearch()
            {
            }

            public override tblSMSearch GetValue(ref object instance, Arguments index, object aspectArgs)
            {
                return ((tblSMSearchSorting)instance).m_tblSMSearch;
            }

            public override void SetValue(ref object instance, Arguments index, tblSMSearch value, object aspectArgs)
            {
                ((tblSMSearchSorting)instance).m_tblSMSearch = value;
            }
        }

        // Backing field for the optional related search detail.
        private tblSMSearchDetail m_tblSMSearchDetail;

        // The inverse is a collection property named tblSMSearchSortings on tblSMSearchDetail, so
        // one detail can own many sorting rows.
        [Display(AutoGenerateField = false, Name = "tblSMSearchDetail")]
        [Bindable(false)]
        [DataMember]
        [InverseProperty("tblSMSearchSortings")]
        public tblSMSearchDetail tblSMSearchDetail
        {
            // Intercepted like the other navigation property. A null here corresponds to a null
            // intSearchDetailID.
            get { var eventArgs = new LocationInterceptionArgsImpl<tblSMSearchDetail>(this, Arguments.Empty) { TypedBinding = FieldInfoBindingFortblSMSearchDetail.Bind, LocationName = "tblSMSearchDetail" }; m_entityAspect.PropertyGetInterceptor(eventArgs); return eventArgs.TypedValue; }
            set { var eventArgs = new LocationInterceptionArgsImpl<tblSMSearchDetail>(this, Arguments.Empty) { TypedBinding = FieldInfoBindingFortblSMSearchDetail.Bind, TypedValue = value, LocationName = "tblSMSearchDetail" }; m_entityAspect.PropertySetInterceptor(eventArgs); }
        }

        private sealed class FieldInfoBindingFortblSMSearchDetail : LocationBinding<tblSMSearchDetail>
        {
            public static readonly FieldInfoBindingFortblSMSearchDetail Bind = new FieldInfoBindingFortblSMSearchDetail();

            [DebuggerNonUserCode]
            private FieldInfoBindingFortblSMSearchDetail()
            {
            }

            public override tblSMSearchDetail GetValue(ref object instance, Arguments index, object aspectArgs)
            {
                return ((tblSMSearchSorting)instance).m_tblSMSearchDetail;
            }

            public override void SetValue(ref object instance, Arguments index, tblSMSearchDetail value, object aspectArgs)
            {
                ((tblSMSearchSorting)instance).m_tblSMSearchDetail = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="tblSMSearchSorting"/> class.
        /// </summary>
        public tblSMSearchSorting()
        {
            // Must run before any property access, because every accessor calls into
            // m_entityAspect.
            InitializeEntityAspect();
        }

        private void InitializeEntityAspect()
        {
            // Creates a fresh per-instance aspect from the shared prototype, passing this entity
            // as the target.
            m_entityAspect = (ProvideEntityAspect)AspectInstances.EntityAspect.CreateInstance(new AdviceArgs(this));
            // Finishes runtime setup of the new aspect for this instance before any interceptor is
            // called.
            m_entityAspect.RuntimeInitializeInstance();
        }

        // Override used to rebuild aspects, for example when the constructor has not run. It first
        // lets the base class set up its own aspects, then recreates this class's entity aspect.
        protected override void InitializeAspects()
        {
            base.InitializeAspects();
        
            InitializeEntityAspect();
        }

        /// <summary>
        /// Container for public property names used in the tblSMSearchSorting class.
        /// </summary>
        public class EntityPropertyNames
        {
        }

        // Holds the aspect prototype shared by all tblSMSearchSorting instances. It is looked up
        // once in the static constructor.
        [DebuggerNonUserCode]
        internal sealed class AspectInstances
        {
            internal static readonly ProvideEntityAspect EntityAspect;

            static AspectInstances()
            {
                // Reads the prototype from the aspect registry by index. The cast fails if that
                // slot does not hold a ProvideEntityAspect.
                EntityAspect = (ProvideEntityAspect)AspectRegistry.Aspects[33];
            }
        }
    }
}
