/*
 * Maps one row of the dbo.tblSMCountry table to an entity object whose property reads and writes
 * go through a per-instance entity aspect rather than touching a field directly. Each public
 * property passes its own shared binding object and its name to GetInterceptedValue or
 * SetInterceptedValue, which package them into interception arguments for the aspect. The binding
 * is the only piece that reads or writes the matching private backing field. The aspect is built
 * from a static prototype by InitializeInstance, which the constructor and InitializeAspects both
 * call, so it must exist before any property is touched. Two collection properties expose the
 * company setups and zip codes whose tblSMCountry property points back to this country.
 */
namespace braneTra.Model
{
    using System;
    using System.Data.Entity;
    using System.Linq;
    using IdeaBlade.EntityModel;
    using IdeaBlade.Aop;
    using braneTra.BaseModel;
    using PostSharp.Aspects;
    using PostSharp.Aspects.Internals;
    using System.Diagnostics;
    using IdeaBlade.Validation;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Runtime.Serialization;
    #region Entity Class
    // ReSharper disable EmptyNamespace
    // ReSharper disable InconsistentNaming	

    ///<summary>
    /// There are no comments for tblSMCountry in the schema.
    ///</summary>
    [TableAttribute("tblSMCountry", Schema = "dbo")]
    [global::PostSharp.Extensibility.HasInheritedAttribute(new long[] { -2977576326764022516L })]
    public class tblSMCountry : braneTraEntity
    {

		#region Primitive Properties		
		/// <summary>
		///	There are no comments for intCountryID in the schema.
		///</summary>
        
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[ColumnAttribute("intCountryID"), Key, Bindable(true, BindingDirection.TwoWay), Editable(true), RequiredValueVerifier(ErrorMessageResourceName="tblSMCountry_intCountryID"), DataMember, DisplayAttribute(Name="intCountryID", AutoGenerateField=true)]
        public int intCountryID
        {
            // Reads go through the aspect, not __intCountryID directly. The backing field holds 0
            // until something sets it, and because the column is a database identity, the real key
            // comes from the store.
            get { return this.GetInterceptedValue(intCountryIDLocationInterceptor.singleton, "intCountryID"); }
            // The new key is offered to the aspect inside the arguments. The shared binding is the
            // only route by which it can reach __intCountryID.
            set { this.SetInterceptedValue(intCountryIDLocationInterceptor.singleton, "intCountryID", value); }
        }
		
		/// <summary>
		///	There are no comments for Country in the schema.
		///</summary>
        
		[ColumnAttribute("strCountry"), Bindable(true, BindingDirection.TwoWay), StringLengthVerifier(MaxValue=50, IsRequired=true, ErrorMessageResourceName="tblSMCountry_strCountry"), Editable(true), DataMember, DisplayAttribute(Name="strCountry", AutoGenerateField=true)]
        public string strCountry
        {
            // The verifier attribute makes strCountry required and caps it at 50 characters. The
            // getter itself does no checking and returns whatever the aspect leaves in the
            // arguments.
            get { return this.GetInterceptedValue(strCountryLocationInterceptor.singleton, "strCountry"); }
            set { this.SetInterceptedValue(strCountryLocationInterceptor.singleton, "strCountry", value); }
        }
		
		/// <summary>
		///	There are no comments for CountryCode in the schema.
		///</summary>
        
		[ColumnAttribute("strCountryCode"), Bindable(true, BindingDirection.TwoWay), StringLengthVerifier(MaxValue=5, IsRequired=false, ErrorMessageResourceName="tblSMCountry_strCountryCode"), Editable(true), DataMember, DisplayAttribute(Name="strCountryCode", AutoGenerateField=true)]
        public string strCountryCode
        {
            // Example: setting strCountryCode to "US" builds arguments that hold "US", this
            // property's binding and the name "strCountryCode". If the aspect lets the write
            // through, the binding stores it in __strCountryCode. The verifier allows at most 5
            // characters and does not require a value.
            get { return this.GetInterceptedValue(strCountryCodeLocationInterceptor.singleton, "strCountryCode"); }
            set { this.SetInterceptedValue(strCountryCodeLocationInterceptor.singleton, "strCountryCode", value); }
        }
		
		/// <summary>
		///	There are no comments for intCityAreaDigit in the schema.
		///</summary>
        
		[ColumnAttribute("intCityAreaDigit"), Bindable(true, BindingDirection.TwoWay), Editable(true), DataMember, DisplayAttribute(Name="intCityAreaDigit", AutoGenerateField=true)]
        public Nullable<int> intCityAreaDigit
        {
            // Nullable, so null means no digit count is stored. The string passed here becomes the
            // location name in the arguments, so it has to stay equal to the property's own name.
            get { return this.GetInterceptedValue(intCityAreaDigitLocationInterceptor.singleton, "intCityAreaDigit"); }
            set { this.SetInterceptedValue(intCityAreaDigitLocationInterceptor.singleton, "intCityAreaDigit", value); }
        }
		
		/// <summary>
		///	There are no comments for CityAreaMask in the schema.
		///</summary>
        
		[ColumnAttribute("strCityAreaMask"), Bindable(true, BindingDirection.TwoWay), StringLengthVerifier(MaxValue=10, IsRequired=false, ErrorMessageResourceName="tblSMCountry_strCityAreaMask"), Editable(true), DataMember, DisplayAttribute(Name="strCityAreaMask", AutoGenerateField=true)]
        public string strCityAreaMask
        {
            // Optional mask limited to 10 characters by its verifier. null passes through the
            // getter unchanged.
            get { return this.GetInterceptedValue(strCityAreaMaskLocationInterceptor.singleton, "strCityAreaMask"); }
            set { this.SetInterceptedValue(strCityAreaMaskLocationInterceptor.singleton, "strCityAreaMask", value); }
        }
		
		/// <summary>
		///	There are no comments for intLocalDigit in the schema.
		///</summary>
        
		[ColumnAttribute("intLocalDigit"), Bindable(true, BindingDirection.TwoWay), Editable(true), DataMember, DisplayAttribute(Name="intLocalDigit", AutoGenerateField=true)]
        public Nullable<int> intLocalDigit
        {
            // Same nullable pattern as intCityAreaDigit, backed by __intLocalDigit.
            get { return this.GetInterceptedValue(intLocalDigitLocationInterceptor.singleton, "intLocalDigit"); }
            set { this.SetInterceptedValue(intLocalDigitLocationInterceptor.singleton, "intLocalDigit", value); }
        }
		
		/// <summary>
		///	There are no comments for LocalNumberMask in the schema.
		///</summary>
        
		[ColumnAttribute("strLocalNumberMask"), Bindable(true, BindingDirection.TwoWay), StringLengthVerifier(MaxValue=20, IsRequired=false, ErrorMessageResourceName="tblSMCountry_strLocalNumberMask"), Editable(true), DataMember, DisplayAttribute(Name="strLocalNumberMask", AutoGenerateField=true)]
        public string strLocalNumberMask
        {
            // Optional mask limited to 20 characters, twice the limit of strCityAreaMask.
            get { return this.GetInterceptedValue(strLocalNumberMaskLocationInterceptor.singleton, "strLocalNumberMask"); }
            set { this.SetInterceptedValue(strLocalNumberMaskLocationInterceptor.singleton, "strLocalNumberMask", value); }
        }
		
		/// <summary>
		///	There are no comments for DisplayCountryCode in the schema.
		///</summary>
        
		[ColumnAttribute("ysnDisplayCountryCode"), Bindable(true, BindingDirection.TwoWay), Editable(true), DataMember, DisplayAttribute(Name="ysnDisplayCountryCode", AutoGenerateField=true)]
        public Nullable<bool> ysnDisplayCountryCode
        {
            // Three states are possible: true, false, or null when nothing has been stored.
            get { return this.GetInterceptedValue(ysnDisplayCountryCodeLocationInterceptor.singleton, "ysnDisplayCountryCode"); }
            set { this.SetInterceptedValue(ysnDisplayCountryCodeLocationInterceptor.singleton, "ysnDisplayCountryCode", value); }
        }
		
		#endregion Primitive Properties

		#region Navigation Properties		
		/// <summary>
		///	There are no comments for tblSMCompanySetups in the schema.
		///</summary>
        
		[Bindable(false), InversePropertyAttribute("tblSMCountry"), DataMember, DisplayAttribute(Name="tblSMCompanySetups", AutoGenerateField=false)]
        public RelatedEntityList<tblSMCompanySetup> tblSMCompanySetups
        {
            get { return this.GetInterceptedValue(tblSMCompanySetupsLocationInterceptor.singleton, "tblSMCompanySetups"); }
            set { this.SetInterceptedValue(tblSMCompanySetupsLocationInterceptor.singleton, "tblSMCompanySetups", value); }
        }
		
		
		/// <summary>
		///	There are no comments for tblSMZipCodes in the schema.
		///</summary>
        
		[Bindable(false), InversePropertyAttribute("tblSMCountry"), DataMember, DisplayAttribute(Name="tblSMZipCodes", AutoGenerateField=false)]
        public RelatedEntityList<tblSMZipCode> tblSMZipCodes
        {
            // Holds the zip codes that point back to this country. It works like
            // tblSMCompanySetups and is backed by tblSMZipCodes__.
            get { return this.GetInterceptedValue(tblSMZipCodesLocationInterceptor.singleton, "tblSMZipCodes"); }
            set { this.SetInterceptedValue(tblSMZipCodesLocationInterceptor.singleton, "tblSMZipCodes", value); }
        }
		
		#endregion Navigation Properties

		#region Constructors

		/// <summary>
        /// Initializes a new instance of the <see tref="tblSMCountry" /> class.
        /// </summary>
        public tblSMCountry() : base()
        {
            // Runs after the base constructor, so __aspect is set before the caller can touch any
            // property. Without this call, every accessor would dereference a null __aspect.
            this.InitializeInstance();
        }

		#endregion Constructors

		#region Validation
		
		/// <summary>
        /// This method is invoked from within the constructor to initialize the instance.
		/// </summary>
        private void InitializeInstance()
        {
            // CreateInstance builds a separate aspect for this object from the one static
            // __aspect1, passing this instance in the advice arguments. As a result, entities do
            // not share the prototype aspect.
            this.__aspect = (ProvideEntityAspect)__aspect1.CreateInstance(new AdviceArgs(this));
            // Runtime initialization of the new aspect happens right away, before any property
            // interceptor can be called on it.
            this.__aspect.RuntimeInitializeInstance();
			
        }

        /// <summary>
        /// Initializes the instance with aspects.
        /// </summary>
        protected override void InitializeAspects()
        {
            // The base class sets up its own aspects first. Then this type's aspect is created
            // again, replacing any earlier __aspect. This lets an instance whose constructor never
            // ran get an aspect, which matters because __aspect is excluded from serialization.
            base.InitializeAspects();
            this.InitializeInstance();
            return;
        }
		
		#endregion Validation
	
		#region Property Interceptors
		
		
		// Read once, when the type is initialized, from a shared aspect table at a fixed position.
		// If the entry there is not a ProvideEntityAspect, the cast throws and the type cannot be
		// initialized.
		static readonly ProvideEntityAspect __aspect1 = (ProvideEntityAspect)ModelAspects.aspects1[38];

        // Shared read path for all ten properties. T is taken from the binding, so pairing a
        // property with a binding of another type fails to compile.
        private T GetInterceptedValue<T>(LocationBinding<T> binding, string locationName)
        {
            // The arguments carry this instance and Arguments.Empty because none of the properties
            // are indexed. Every binding ignores its index parameter.
            LocationInterceptionArgsImpl<T> args = new LocationInterceptionArgsImpl<T>(this, Arguments.Empty);
            // The binding tells the aspect which backing field these arguments refer to.
            args.TypedBinding = binding;
            ((LocationInterceptionArgs)args).LocationName = locationName;
            // The getter returns whatever TypedValue holds once the aspect returns. It never reads
            // the backing field itself.
            this.__aspect.PropertyGetInterceptor(args);
            return args.TypedValue;
        }

        // Mirror of the read path. A fresh arguments object is built on every write, and nothing
        // is cached between calls.
        private void SetInterceptedValue<T>(LocationBinding<T> binding, string locationName, T value)
        {
            LocationInterceptionArgsImpl<T> args = new LocationInterceptionArgsImpl<T>(this, Arguments.Empty);
            args.TypedBinding = binding;
            // The proposed value goes into the arguments before the aspect sees them, so the
            // aspect is handed the new value rather than the current field.
            args.TypedValue = value;
            ((LocationInterceptionArgs)args).LocationName = locationName;
            // Nothing is stored here directly. Within this class, the backing field changes only
            // through the binding carried in the arguments.
            this.__aspect.PropertySetInterceptor(args);
        }
		
		#region Primitive Properties interceptors

        // One nested binding per property. Each is stateless and only maps its property to a
        // backing field. DebuggerNonUserCode lets the debugger step over it.
        [DebuggerNonUserCode]
        private class intCountryIDLocationInterceptor : LocationBinding<int>
        {
            /// <summary>
            /// A single instance serves every tblSMCountry object, because the binding keeps no
            /// per-object data and receives its target as instance.
            /// </summary>
            public static intCountryIDLocationInterceptor singleton = new intCountryIDLocationInterceptor();
            
            /// <summary>
            /// instance is cast to tblSMCountry, so any other object type throws
            /// InvalidCastException. The (int) cast on value changes nothing.
            /// </summary>
            public override void SetValue(ref Object instance, Arguments index, int value, Object aspectArgs)
            {
                ((tblSMCountry)instance).__intCountryID = (int)value;
            }

            /// <summary>
            /// Returns the raw field with no check or conversion. Validation is not part of the
            /// binding.
            /// </summary>
            public override int GetValue(ref Object instance, Arguments index, Object aspectArgs)
            {
                return (int)((tblSMCountry)instance).__intCountryID;
            }
        }
		
		// Same pattern as the key binding. Its methods can reach the private __strCountry field
		// because the class is nested inside tblSMCountry.
		[DebuggerNonUserCode]
        private class strCountryLocationInterceptor : LocationBinding<string>
        {
            public static strCountryLocationInterceptor singleton = new strCountryLocationInterceptor();
            
            public override void SetValue(ref Object instance, Arguments index, string value, Object aspectArgs)
            {
                ((tblSMCountry)instance).__strCountry = (string)value;
            }

            public override string GetValue(ref Object instance, Arguments index, Object aspectArgs)
            {
                return (string)((tblSMCountry)instance).__strCountry;
            }
        }
		
		// Declares GetValue before SetValue, unlike the key binding. Order does not matter, since
		// both are overrides looked up by signature.
		[DebuggerNonUserCode]
        private class strCountryCodeLocationInterceptor : LocationBinding<string>
        {
            public static strCountryCodeLocationInterceptor singleton = new strCountryCodeLocationInterceptor();
            
            public override string GetValue(ref Object instance, Arguments index, Object aspectArgs)
            {
                return (string)((tblSMCountry)instance).__strCountryCode;
            }
            
            public override void SetValue(ref Object instance, Arguments index, string value, Object aspectArgs)
            {
                ((tblSMCountry)instance).__strCountryCode = (string)value;
            }
        }
		
		// For nullable properties, the binding moves null through unchanged, and no default is
		// substituted.
		[DebuggerNonUserCode]
        private class intCityAreaDigitLocationInterceptor : LocationBinding<System.Nullable<int>>
        {
            public static intCityAreaDigitLocationInterceptor singleton = new intCityAreaDigitLocationInterceptor();
            
            public override void SetValue(ref Object instance, Arguments index, System.Nullable<int> value, Object aspectArgs)
            {
                ((tblSMCountry)instance).__intCityAreaDigit = (System.Nullable<int>)value;
            }

            public override System.Nullable<int> GetValue(ref Object instance, Arguments index, Object aspectArgs)
            {
                return (System.Nullable<int>)((tblSMCountry)instance).__intCityAreaDigit;
            }
        }
		
		// Backs the 10-character area mask. The 10-character limit lives on the property's
		// attribute, not here.
		[DebuggerNonUserCode]
        private class strCityAreaMaskLocationInterceptor : LocationBinding<string>
        {
            public static strCityAreaMaskLocationInterceptor singleton = new strCityAreaMaskLocationInterceptor();
            
            public override string GetValue(ref Object instance, Arguments index, Object aspectArgs)
            {
                return (string)((tblSMCountry)instance).__strCityAreaMask;
            }
            
            public override void SetValue(ref Object instance, Arguments index, string value, Object aspectArgs)
            {
                ((tblSMCountry)instance).__strCityAreaMask = (string)value;
            }
        }
		
		// Same nullable handling as intCityAreaDigitLocationInterceptor.
		[DebuggerNonUserCode]
        private class intLocalDigitLocationInterceptor : LocationBinding<System.Nullable<int>>
        {
            public static intLocalDigitLocationInterceptor singleton = new intLocalDigitLocationInterceptor();
            
            public override System.Nullable<int> GetValue(ref Object instance, Arguments index, Object aspectArgs)
            {
                return (System.Nullable<int>)((tblSMCountry)instance).__intLocalDigit;
            }
            
            public override void SetValue(ref Object instance, Arguments index, System.Nullable<int> value, Object aspectArgs)
            {
                ((tblSMCountry)instance).__intLocalDigit = (System.Nullable<int>)value;
            }
        }
		
		// Backs the 20-character local mask, with no length check of its own.
		[DebuggerNonUserCode]
        private class strLocalNumberMaskLocationInterceptor : LocationBinding<string>
        {
            public static strLocalNumberMaskLocationInterceptor singleton = new strLocalNumberMaskLocationInterceptor();
            
            public override string GetValue(ref Object instance, Arguments index, Object aspectArgs)
            {
                return (string)((tblSMCountry)instance).__strLocalNumberMask;
            }
            
            public override void SetValue(ref Object instance, Arguments index, string value, Object aspectArgs)
            {
                ((tblSMCountry)instance).__strLocalNumberMask = (string)value;
            }
        }
		
		// A null value is passed through unchanged rather than mapped to false.
		[DebuggerNonUserCode]
        private class ysnDisplayCountryCodeLocationInterceptor : LocationBinding<System.Nullable<bool>>
        {
            public static ysnDisplayCountryCodeLocationInterceptor singleton = new ysnDisplayCountryCodeLocationInterceptor();
            
            public override void SetValue(ref Object instance, Arguments index, System.Nullable<bool> value, Object aspectArgs)
            {
                ((tblSMCountry)instance).__ysnDisplayCountryCode = (System.Nullable<bool>)value;
            }

            public override System.Nullable<bool> GetValue(ref Object instance, Arguments index, Object aspectArgs)
            {
                return (System.Nullable<bool>)((tblSMCountry)instance).__ysnDisplayCountryCode;
            }
        }
		
		#endregion Primitive Properties interceptors
						
		#region Navigation Properties interceptors
		
		// Navigation bindings follow the same pattern. They return the list reference held in the
		// field, not a copy of the list.
		[DebuggerNonUserCode]
        private class tblSMCompanySetupsLocationInterceptor : LocationBinding<RelatedEntityList<tblSMCompanySetup>>
        {
            public static tblSMCompanySetupsLocationInterceptor singleton = new tblSMCompanySetupsLocationInterceptor();

            public override RelatedEntityList<tblSMCompanySetup> GetValue(ref Object instance, Arguments index, Object aspectArgs)
            {
                return (RelatedEntityList<tblSMCompanySetup>)((tblSMCountry)instance).tblSMCompanySetups__;
            }
            
            public override void SetValue(ref Object instance, Arguments index, RelatedEntityList<tblSMCompanySetup> value, Object aspectArgs)
            {
                ((tblSMCountry)instance).tblSMCompanySetups__ = (RelatedEntityList<tblSMCompanySetup>)value;
            }
        }
		
		// Mirrors the company-setup binding, for the zip code list.
		[DebuggerNonUserCode]
        private class tblSMZipCodesLocationInterceptor : LocationBinding<RelatedEntityList<tblSMZipCode>>
        {
            public static tblSMZipCodesLocationInterceptor singleton = new tblSMZipCodesLocationInterceptor();

            public override RelatedEntityList<tblSMZipCode> GetValue(ref Object instance, Arguments index, Object aspectArgs)
            {
                return (RelatedEntityList<tblSMZipCode>)((tblSMCountry)instance).tblSMZipCodes__;
            }
            
            public override void SetValue(ref Object instance, Arguments index, RelatedEntityList<tblSMZipCode> value, Object aspectArgs)
            {
                ((tblSMCountry)instance).tblSMZipCodes__ = (RelatedEntityList<tblSMZipCode>)value;
            }
        }
				
		#endregion Navigation Properties interceptors
		
		#endregion Property Interceptors
		
		#region Backing fields
		
        // Per-instance aspect behind every accessor. It is left out of serialized state, so an
        // instance restored without its constructor has no aspect until InitializeAspects runs.
        [NonSerialized]
		private IdeaBlade.Aop.ProvideEntityAspect __aspect;
		// Raw column values, touched only by the bindings. The public properties never read or
		// write these fields directly.
		private int __intCountryID;
		private String __strCountry;
		private String __strCountryCode;
		private Nullable<int> __intCityAreaDigit;
		private String __strCityAreaMask;
		private Nullable<int> __intLocalDigit;
		private String __strLocalNumberMask;
		private Nullable<bool> __ysnDisplayCountryCode;
		// Related-entity lists start as null in this class. Only the setter path through the
		// binding assigns them.
		private RelatedEntityList<tblSMCompanySetup> tblSMCompanySetups__;
		private RelatedEntityList<tblSMZipCode> tblSMZipCodes__;
		#endregion Backing fields

		public class EntityPropertyNames
		{
		}
		    }
    #endregion
}
