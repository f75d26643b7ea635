/*
 * Maps a record of the dbo.tblSMCity table to an entity with an identity key, a city string of up
 * to 50 characters and two related lists: company setups and zip codes. No public property touches
 * its backing field directly. Each getter or setter fills interception arguments with the property
 * name and a singleton binding, then hands them to the per-instance entity aspect. The binding's
 * GetValue or SetValue reaches the field through a private Get or Set method. The entity aspect
 * must exist before any property is used; the constructor and InitializeAspects both build it from
 * a shared ProvideEntity instance.
 */
namespace braneTra.Model {
    using braneTra.BaseModel;
    using IdeaBlade.Aop;
    using IdeaBlade.EntityModel;
    using IdeaBlade.Validation;
    using PostSharp.Aspects;
    using PostSharp.Aspects.Internals;
    using PostSharp.Extensibility;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    /// <summary>
    /// The table name and dbo schema come from the Table attribute; HasInheritedAttribute carries a
    /// numeric identifier that is passed on as it stands.
    /// </summary>
    [Table("tblSMCity", Schema="dbo")]
    [HasInheritedAttribute(new long[] { -2977576326764022516L })]
    public class tblSMCity : braneTraEntity {
        
        // Builds the entity aspect first, because every property getter and setter calls into
        // _entityAspect and would throw a NullReferenceException while it is null.
        public tblSMCity() {
            this.InitializeEntityAspect();
        }
        
        // These private accessors are the only code that reads or writes the backing fields; they
        // are reached through the bindings' GetValue and SetValue, not called directly by the
        // properties.
        private int GetintCityID() {
            return this._intCityID;
        }
        
        private void SetintCityID(int value) {
            this._intCityID = value;
        }
        
        private string GetstrCity() {
            return this._strCity;
        }
        
        private void SetstrCity(string value) {
            this._strCity = value;
        }
        
        private RelatedEntityList<tblSMCompanySetup> GettblSMCompanySetups() {
            return this._tblSMCompanySetups;
        }
        
        private void SettblSMCompanySetups(RelatedEntityList<tblSMCompanySetup> value) {
            this._tblSMCompanySetups = value;
        }
        
        private RelatedEntityList<tblSMZipCode> GettblSMZipCodes() {
            return this._tblSMZipCodes;
        }
        
        private void SettblSMZipCodes(RelatedEntityList<tblSMZipCode> value) {
            this._tblSMZipCodes = value;
        }
        
        // Creates an aspect instance bound to this entity through AdviceArgs(this), copied from
        // the shared EntityAspects.ProvideEntity, then runs its instance initialization; creation
        // must come before RuntimeInitializeInstance.
        private void InitializeEntityAspect() {
            this._entityAspect = ((ProvideEntityAspect)(EntityAspects.ProvideEntity.CreateInstance(new AdviceArgs(this))));
            this._entityAspect.RuntimeInitializeInstance();
        }
        
        // Runs the base setup first, then rebuilds the entity aspect, which gives an instance
        // whose _entityAspect was left unset a working aspect again.
        protected override void InitializeAspects() {
            base.InitializeAspects();
            this.InitializeEntityAspect();
        }
        
        public class EntityPropertyNames {
        }
        
        // Backing store for the key; the Identity option on the property means the database
        // assigns this value on insert.
        private int _intCityID;

        private string _strCity;

        private RelatedEntityList<tblSMCompanySetup> _tblSMCompanySetups;

        private RelatedEntityList<tblSMZipCode> _tblSMZipCodes;

        // Kept out of serialization, so a deserialized entity has no aspect until
        // InitializeAspects rebuilds it.
        [NonSerialized()]
        private ProvideEntityAspect _entityAspect;

        // Primary key, required by its verifier; the value comes from the database identity
        // column.
        [Key()]
        [RequiredValueVerifier(ErrorMessageResourceName="tblSMCity_intCityID")]
        [Column("intCityID")]
        [Display(Name="intCityID", AutoGenerateField=true)]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [DataMember()]
        [Bindable(true, BindingDirection.TwoWay)]
        [Editable(true)]
        public int intCityID {
            // The result is whatever TypedValue holds once the interceptor returns; the
            // interceptor reads the field, if at all, through the binding's GetValue.
            get {
                LocationInterceptionArgsImpl<int> args = new LocationInterceptionArgsImpl<int>(this, Arguments.Empty);
                args.TypedBinding = tblSMCity.IntCityIDBinding.singleton;
                args.LocationName = "intCityID";
                this._entityAspect.PropertyGetInterceptor(args);
                return args.TypedValue;
            }
            // The new value travels in TypedValue; the field changes only if the interceptor
            // passes it on through the binding's SetValue.
            set {
                LocationInterceptionArgsImpl<int> args = new LocationInterceptionArgsImpl<int>(this, Arguments.Empty);
                args.TypedBinding = tblSMCity.IntCityIDBinding.singleton;
                args.TypedValue = value;
                args.LocationName = "intCityID";
                this._entityAspect.PropertySetInterceptor(args);
            }
        }

        // Stateless adapter between the interceptor and the private accessors; one shared instance
        // serves every tblSMCity object.
        private sealed class IntCityIDBinding : LocationBinding<int> {
            [DebuggerNonUserCode()]
            private IntCityIDBinding() {
            }

            /// <summary>
            /// A single shared instance, assigned once when the binding type is initialized.
            /// </summary>
            public static IntCityIDBinding singleton = new IntCityIDBinding();

            /// <summary>
            /// Casts the untyped instance back to tblSMCity; any other object type throws
            /// InvalidCastException.
            /// </summary>
            public override int GetValue(ref object instance, Arguments index, object aspectArgs) {
                return ((tblSMCity)(instance)).GetintCityID();
            }

            public override void SetValue(ref object instance, Arguments index, int value, object aspectArgs) {
                ((tblSMCity)(instance)).SetintCityID(value);
            }
        }
        
        // Optional text with a 50-character limit: null or empty passes the verifier, and a
        // 51-character name fails it.
        [Bindable(true, BindingDirection.TwoWay)]
        [Display(Name="strCity", AutoGenerateField=true)]
        [StringLengthVerifier(MaxValue=50, IsRequired=false, ErrorMessageResourceName="tblSMCity_strCity")]
        [DataMember()]
        [Column("strCity")]
        [Editable(true)]
        public string strCity {
            get {
                LocationInterceptionArgsImpl<string> args = new LocationInterceptionArgsImpl<string>(this, Arguments.Empty);
                args.TypedBinding = tblSMCity.StrCityBinding.singleton;
                args.LocationName = "strCity";
                this._entityAspect.PropertyGetInterceptor(args);
                return args.TypedValue;
            }
            set {
                LocationInterceptionArgsImpl<string> args = new LocationInterceptionArgsImpl<string>(this, Arguments.Empty);
                args.TypedBinding = tblSMCity.StrCityBinding.singleton;
                args.TypedValue = value;
                args.LocationName = "strCity";
                this._entityAspect.PropertySetInterceptor(args);
            }
        }

        // Same binding pattern as IntCityIDBinding, routing to GetstrCity and SetstrCity.
        private sealed class StrCityBinding : LocationBinding<string> {
            [DebuggerNonUserCode()]
            private StrCityBinding() {
            }

            public static StrCityBinding singleton = new StrCityBinding();

            public override string GetValue(ref object instance, Arguments index, object aspectArgs) {
                return ((tblSMCity)(instance)).GetstrCity();
            }

            public override void SetValue(ref object instance, Arguments index, string value, object aspectArgs) {
                ((tblSMCity)(instance)).SetstrCity(value);
            }
        }
        
        // Paired through InverseProperty with the tblSMCity navigation property on
        // tblSMCompanySetup; Bindable(false) and AutoGenerateField=false keep it out of generated
        // data-binding fields.
        [InverseProperty("tblSMCity")]
        [Display(Name="tblSMCompanySetups", AutoGenerateField=false)]
        [DataMember()]
        [Bindable(false)]
        public RelatedEntityList<tblSMCompanySetup> tblSMCompanySetups {
            // The list is read through the same interceptor path as scalar values, so the aspect
            // decides what list is returned.
            get {
                LocationInterceptionArgsImpl<RelatedEntityList<tblSMCompanySetup>> args = new LocationInterceptionArgsImpl<RelatedEntityList<tblSMCompanySetup>>(this, Arguments.Empty);
                args.TypedBinding = tblSMCity.CompanySetupsBinding.singleton;
                args.LocationName = "tblSMCompanySetups";
                this._entityAspect.PropertyGetInterceptor(args);
                return args.TypedValue;
            }
            set {
                LocationInterceptionArgsImpl<RelatedEntityList<tblSMCompanySetup>> args = new LocationInterceptionArgsImpl<RelatedEntityList<tblSMCompanySetup>>(this, Arguments.Empty);
                args.TypedBinding = tblSMCity.CompanySetupsBinding.singleton;
                args.TypedValue = value;
                args.LocationName = "tblSMCompanySetups";
                this._entityAspect.PropertySetInterceptor(args);
            }
        }

        // Binding for the company-setup list, routing to GettblSMCompanySetups and
        // SettblSMCompanySetups.
        private sealed class CompanySetupsBinding : LocationBinding<RelatedEntityList<tblSMCompanySetup>> {
            [DebuggerNonUserCode()]
            private CompanySetupsBinding() {
            }

            public static CompanySetupsBinding singleton = new CompanySetupsBinding();

            public override RelatedEntityList<tblSMCompanySetup> GetValue(ref object instance, Arguments index, object aspectArgs) {
                return ((tblSMCity)(instance)).GettblSMCompanySetups();
            }

            public override void SetValue(ref object instance, Arguments index, RelatedEntityList<tblSMCompanySetup> value, object aspectArgs) {
                ((tblSMCity)(instance)).SettblSMCompanySetups(value);
            }
        }
        
        // Zip codes that belong to this city, paired with the tblSMCity property on tblSMZipCode
        // and hidden from generated fields.
        [InverseProperty("tblSMCity")]
        [Bindable(false)]
        [Display(Name="tblSMZipCodes", AutoGenerateField=false)]
        [DataMember()]
        public RelatedEntityList<tblSMZipCode> tblSMZipCodes {
            get {
                LocationInterceptionArgsImpl<RelatedEntityList<tblSMZipCode>> args = new LocationInterceptionArgsImpl<RelatedEntityList<tblSMZipCode>>(this, Arguments.Empty);
                args.TypedBinding = tblSMCity.ZipCodesBinding.singleton;
                args.LocationName = "tblSMZipCodes";
                this._entityAspect.PropertyGetInterceptor(args);
                return args.TypedValue;
            }
            // Replacing the whole list goes through the set interceptor like any other property
            // assignment.
            set {
                LocationInterceptionArgsImpl<RelatedEntityList<tblSMZipCode>> args = new LocationInterceptionArgsImpl<RelatedEntityList<tblSMZipCode>>(this, Arguments.Empty);
                args.TypedBinding = tblSMCity.ZipCodesBinding.singleton;
                args.TypedValue = value;
                args.LocationName = "tblSMZipCodes";
                this._entityAspect.PropertySetInterceptor(args);
            }
        }

        // Binding for the zip-code list, routing to GettblSMZipCodes and SettblSMZipCodes.
        private sealed class ZipCodesBinding : LocationBinding<RelatedEntityList<tblSMZipCode>> {
            [DebuggerNonUserCode()]
            private ZipCodesBinding() {
            }

            public static ZipCodesBinding singleton = new ZipCodesBinding();

            public override RelatedEntityList<tblSMZipCode> GetValue(ref object instance, Arguments index, object aspectArgs) {
                return ((tblSMCity)(instance)).GettblSMZipCodes();
            }

            public override void SetValue(ref object instance, Arguments index, RelatedEntityList<tblSMZipCode> value, object aspectArgs) {
                ((tblSMCity)(instance)).SettblSMZipCodes(value);
            }
        }
        
        // Holds the shared ProvideEntity aspect that InitializeEntityAspect copies for each new
        // entity.
        [DebuggerNonUserCode()]
        internal sealed class EntityAspects {

            /// <summary>
            /// Runs once, before ProvideEntity is first read, and takes the aspect from a fixed
            /// slot of EntityAspectTable.aspects1; the cast throws if that slot holds another type.
            /// </summary>
            static EntityAspects() {
                ProvideEntity = ((ProvideEntityAspect)(EntityAspectTable.aspects1[39]));
            }

            /// <summary>
            /// Shared by all tblSMCity instances; readonly, so only the static constructor sets it.
            /// </summary>
            internal readonly static ProvideEntityAspect ProvideEntity;
        }
    }
}
