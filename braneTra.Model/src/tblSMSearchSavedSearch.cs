/*
 * Maps one row of the dbo.tblSMSearchSavedSearch table to an entity holding a key, a name, a
 * description, a save date, filter text and an optional link to a tblSMSearch row. Every public
 * property sends its get and set through a per-instance entity aspect. It packs the instance, the
 * location name and a singleton binding into interception arguments and lets the aspect supply or
 * take the value. The bindings reach the private double-underscore properties, which are the only
 * members that read or write the backing fields. The aspect instance must exist before any
 * property is touched, so the constructor builds it and InitializeAspects builds it again.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
namespace braneTra.Model
{
	#pragma warning disable 0169
	#pragma warning disable 1591
	#pragma warning disable 0108
	#region tblSMSearchSavedSearch
	[global::PostSharp.Extensibility.HasInheritedAttributeAttribute(new[]{ 
	 -2977576326764022516L
	 })]
	[global::System.ComponentModel.DataAnnotations.Schema.TableAttribute("tblSMSearchSavedSearch", Schema = "dbo")]
	public class tblSMSearchSavedSearch : global::braneTra.BaseModel.braneTraEntity
	{

		#region Private shadow storage
	
		// The raw backing fields. Only the double-underscore properties below touch them, so the
		// public properties never read these directly and always go through the aspect instead.
		int _intSMSearchSavedSearch;
		string _strDescription;
		string _strName;
		System.Nullable<global::System.DateTime> _dtmDateSaved;
		System.Nullable<int> _intSearchID;
		string _strFilter;
		tblSMSearch _tblSMSearch;
		#endregion

		#region Properties
	
		// The primary key. The Identity option means the database assigns the value on insert, so
		// a new entity normally keeps the default 0 until it is saved. The required-value verifier
		// is also applied to this key.
		[global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name = "intSMSearchSavedSearch", AutoGenerateField = true)]
		[global::System.ComponentModel.DataAnnotations.EditableAttribute(true)]
		[global::IdeaBlade.Validation.RequiredValueVerifierAttribute(ErrorMessageResourceName = "tblSMSearchSavedSearch_intSMSearchSavedSearch")]
		[global::System.ComponentModel.DataAnnotations.KeyAttribute]
		[global::System.Runtime.Serialization.DataMemberAttribute]
		[global::System.ComponentModel.Bindable(true, global::System.ComponentModel.BindingDirection.TwoWay)]
		[global::System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedAttribute(global::System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
		[global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("intSMSearchSavedSearch")]
		public int intSMSearchSavedSearch
		{
			// Never returns the field directly. The aspect's get interceptor receives the
			// arguments, and whatever it leaves in TypedValue is what the caller sees.
			get
			{
				object instance = this;
				var e = new global::PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<int>(instance, global::PostSharp.Aspects.Arguments.Empty);
				// The singleton binding is what lets the aspect reach __intSMSearchSavedSearch on
				// this instance without reflection. Pairing a property with another property's
				// binding would make it read the wrong field.
				e.TypedBinding = Binding_intSMSearchSavedSearch.singleton;
				e.LocationName = "intSMSearchSavedSearch";
				// aspect_tblSMSearchSavedSearch is per instance. It is null until
				// InitializeEntityAspect has run, and this call then throws.
				aspect_tblSMSearchSavedSearch.PropertyGetInterceptor(e);
				return e.TypedValue;
			}
			// The incoming value is placed in TypedValue before the interceptor runs. Whether it
			// is stored depends on the aspect, which writes through the same binding.
			set
			{
				object instance = this;
				var e = new global::PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<int>(instance, global::PostSharp.Aspects.Arguments.Empty);
				e.TypedBinding = Binding_intSMSearchSavedSearch.singleton;
				e.TypedValue = value;
				e.LocationName = "intSMSearchSavedSearch";
				aspect_tblSMSearchSavedSearch.PropertySetInterceptor(e);
			}
		}

		// This field is optional, with a limit of 255 characters. A null or empty description
		// passes because IsRequired is false, but a 300-character string fails the length verifier
		// when validation runs.
		[global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name = "strDescription", AutoGenerateField = true)]
		[global::IdeaBlade.Validation.StringLengthVerifierAttribute(MaxValue = 255, IsRequired = false, ErrorMessageResourceName = "tblSMSearchSavedSearch_strDescription")]
		[global::System.ComponentModel.DataAnnotations.EditableAttribute(true)]
		[global::System.ComponentModel.Bindable(true, global::System.ComponentModel.BindingDirection.TwoWay)]
		[global::System.Runtime.Serialization.DataMemberAttribute]
		[global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("strDescription")]
		public string strDescription
		{
			// This getter follows the same interception pattern as the key, using the
			// strDescription binding and location name.
			get
			{
				object instance = this;
				var e = new global::PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<string>(instance, global::PostSharp.Aspects.Arguments.Empty);
				e.TypedBinding = Binding_strDescription.singleton;
				e.LocationName = "strDescription";
				aspect_tblSMSearchSavedSearch.PropertyGetInterceptor(e);
				return e.TypedValue;
			}
			set
			{
				object instance = this;
				var e = new global::PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<string>(instance, global::PostSharp.Aspects.Arguments.Empty);
				e.TypedBinding = Binding_strDescription.singleton;
				e.TypedValue = value;
				e.LocationName = "strDescription";
				aspect_tblSMSearchSavedSearch.PropertySetInterceptor(e);
			}
		}

		// This field is required and limited to 50 characters. A 60-character name, or a missing
		// one, fails the verifier. The length is checked only by validation, never by the setter
		// itself.
		[global::System.ComponentModel.Bindable(true, global::System.ComponentModel.BindingDirection.TwoWay)]
		[global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name = "strName", AutoGenerateField = true)]
		[global::IdeaBlade.Validation.StringLengthVerifierAttribute(MaxValue = 50, IsRequired = true, ErrorMessageResourceName = "tblSMSearchSavedSearch_strName")]
		[global::System.Runtime.Serialization.DataMemberAttribute]
		[global::System.ComponentModel.DataAnnotations.EditableAttribute(true)]
		[global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("strName")]
		public string strName
		{
			// This getter follows the same interception pattern, using the strName binding.
			get
			{
				object instance = this;
				var e = new global::PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<string>(instance, global::PostSharp.Aspects.Arguments.Empty);
				e.TypedBinding = Binding_strName.singleton;
				e.LocationName = "strName";
				aspect_tblSMSearchSavedSearch.PropertyGetInterceptor(e);
				return e.TypedValue;
			}
			// The setter hands the value to the aspect's set interceptor. Any validation or change
			// notification happens there, not in this class.
			set
			{
				object instance = this;
				var e = new global::PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<string>(instance, global::PostSharp.Aspects.Arguments.Empty);
				e.TypedBinding = Binding_strName.singleton;
				e.TypedValue = value;
				e.LocationName = "strName";
				aspect_tblSMSearchSavedSearch.PropertySetInterceptor(e);
			}
		}

		// The save date is nullable and has no verifier, so null is a legal stored value. No code
		// here fills it in automatically.
		[global::System.ComponentModel.DataAnnotations.EditableAttribute(true)]
		[global::System.Runtime.Serialization.DataMemberAttribute]
		[global::System.ComponentModel.Bindable(true, global::System.ComponentModel.BindingDirection.TwoWay)]
		[global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name = "dtmDateSaved", AutoGenerateField = true)]
		[global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("dtmDateSaved")]
		public System.Nullable<global::System.DateTime> dtmDateSaved
		{
			// This getter follows the same interception pattern, using the dtmDateSaved binding.
			get
			{
				object instance = this;
				var e = new global::PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<System.Nullable<global::System.DateTime>>(instance, global::PostSharp.Aspects.Arguments.Empty);
				e.TypedBinding = Binding_dtmDateSaved.singleton;
				e.LocationName = "dtmDateSaved";
				aspect_tblSMSearchSavedSearch.PropertyGetInterceptor(e);
				return e.TypedValue;
			}
			set
			{
				object instance = this;
				var e = new global::PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<System.Nullable<global::System.DateTime>>(instance, global::PostSharp.Aspects.Arguments.Empty);
				e.TypedBinding = Binding_dtmDateSaved.singleton;
				e.TypedValue = value;
				e.LocationName = "dtmDateSaved";
				aspect_tblSMSearchSavedSearch.PropertySetInterceptor(e);
			}
		}

		// This is the foreign-key column for the tblSMSearch navigation property. Null means the
		// saved search points at no search row. It is hidden from generated UI and from data
		// binding, so it is normally changed through the navigation property or by code.
		[global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name = "intSearchID", AutoGenerateField = false)]
		[global::System.ComponentModel.Bindable(false)]
		[global::System.ComponentModel.DataAnnotations.EditableAttribute(true)]
		[global::System.Runtime.Serialization.DataMemberAttribute]
		[global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("intSearchID")]
		[global::System.ComponentModel.DataAnnotations.Schema.ForeignKeyAttribute("tblSMSearch")]
		public System.Nullable<int> intSearchID
		{
			// This getter follows the same interception pattern, using the intSearchID binding.
			get
			{
				object instance = this;
				var e = new global::PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<System.Nullable<int>>(instance, global::PostSharp.Aspects.Arguments.Empty);
				e.TypedBinding = Binding_intSearchID.singleton;
				e.LocationName = "intSearchID";
				aspect_tblSMSearchSavedSearch.PropertyGetInterceptor(e);
				return e.TypedValue;
			}
			set
			{
				object instance = this;
				var e = new global::PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<System.Nullable<int>>(instance, global::PostSharp.Aspects.Arguments.Empty);
				e.TypedBinding = Binding_intSearchID.singleton;
				e.TypedValue = value;
				e.LocationName = "intSearchID";
				aspect_tblSMSearchSavedSearch.PropertySetInterceptor(e);
			}
		}


		// The filter text has no length or required verifier, so any string, including null,
		// reaches the aspect unchecked.
		[global::System.ComponentModel.DataAnnotations.EditableAttribute(true)]
		[global::System.ComponentModel.Bindable(true, global::System.ComponentModel.BindingDirection.TwoWay)]
		[global::System.Runtime.Serialization.DataMemberAttribute]
		[global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name = "strFilter", AutoGenerateField = true)]
		[global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("strFilter")]
		public string strFilter
		{
			// This getter follows the same interception pattern, using the strFilter binding.
			get
			{
				object instance = this;
				var e = new global::PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<string>(instance, global::PostSharp.Aspects.Arguments.Empty);
				e.TypedBinding = Binding_strFilter.singleton;
				e.LocationName = "strFilter";
				aspect_tblSMSearchSavedSearch.PropertyGetInterceptor(e);
				return e.TypedValue;
			}
			set
			{
				object instance = this;
				var e = new global::PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<string>(instance, global::PostSharp.Aspects.Arguments.Empty);
				e.TypedBinding = Binding_strFilter.singleton;
				e.TypedValue = value;
				e.LocationName = "strFilter";
				aspect_tblSMSearchSavedSearch.PropertySetInterceptor(e);
			}
		}
    
		[global::System.ComponentModel.DataAnnotations.Schema.InversePropertyAttribute("tblSMSearchSavedSearches")]
		[global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name = "tblSMSearch", AutoGenerateField = false)]
		[global::System.ComponentModel.Bindable(false)]
		[global::System.Runtime.Serialization.DataMemberAttribute]
		public tblSMSearch tblSMSearch
		{
			// This getter follows the same interception pattern, using the tblSMSearch binding.
			// The returned reference is whatever the aspect leaves in TypedValue.
			get
			{
				object instance = this;
				var e = new global::PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<tblSMSearch>(instance, global::PostSharp.Aspects.Arguments.Empty);
				e.TypedBinding = Binding_tblSMSearch.singleton;
				e.LocationName = "tblSMSearch";
				aspect_tblSMSearchSavedSearch.PropertyGetInterceptor(e);
				return e.TypedValue;
			}
			set
			{
				object instance = this;
				var e = new global::PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<tblSMSearch>(instance, global::PostSharp.Aspects.Arguments.Empty);
				e.TypedBinding = Binding_tblSMSearch.singleton;
				e.TypedValue = value;
				e.LocationName = "tblSMSearch";
				aspect_tblSMSearchSavedSearch.PropertySetInterceptor(e);
			}
		}
    
		#endregion

		// The aspect has to be created here. Every public property depends on it, including any
		// property set from an object initializer right after construction.
		public tblSMSearchSavedSearch()
		{
			InitializeEntityAspect();
		}
		// These private properties form the storage layer the bindings call. Each is a plain field
		// read or write with no checks, so code using them bypasses the aspect entirely.
		private int __intSMSearchSavedSearch
		{
		    get
		    {
				return _intSMSearchSavedSearch;
		    }
		    set
		    {
				_intSMSearchSavedSearch = value;
		    }
		}
		
		private string __strDescription
		{
		    get
		    {
				return _strDescription;
		    }
		    set
		    {
				_strDescription = value;
		    }
		}
		
		private string __strName
		{
		    get
		    {
				return _strName;
		    }
		    set
		    {
				_strName = value;
		    }
		}
		
		private System.Nullable<global::System.DateTime> __dtmDateSaved
		{
		    get
		    {
				return _dtmDateSaved;
		    }
		    set
		    {
				_dtmDateSaved = value;
		    }
		}
		
		private System.Nullable<int> __intSearchID
		{
		    get
		    {
				return _intSearchID;
		    }
		    set
		    {
				_intSearchID = value;
		    }
		}
		
		private string __strFilter
		{
		    get
		    {
				return _strFilter;
		    }
		    set
		    {
				_strFilter = value;
		    }
		}
		
		private tblSMSearch __tblSMSearch
		{
		    get
		    {
				return _tblSMSearch;
		    }
		    set
		    {
				_tblSMSearch = value;
		    }
		}
		
		// The aspect is marked NonSerialized, so it is not part of the entity's serialized state.
		// An instance that did not run the constructor needs InitializeAspects before any property
		// access.
		[global::System.NonSerialized]
		global::IdeaBlade.Aop.ProvideEntityAspect aspect_tblSMSearchSavedSearch;
		// This nested holder keeps the shared aspect prototype. Its static field is initialized by
		// the runtime when EntityAspects is first used.
		[global::System.Diagnostics.DebuggerNonUserCode]
		internal sealed class EntityAspects
		{
			/// <summary>
			/// The prototype is taken by position from a shared array and cast. If the entry at
			/// that position is not a ProvideEntityAspect, the cast throws during type
			/// initialization.
			/// </summary>
			internal static readonly global::IdeaBlade.Aop.ProvideEntityAspect Aspect = (global::IdeaBlade.Aop.ProvideEntityAspect)CompositeAspect.aspects1[23];
		}

		private void InitializeEntityAspect()
		{
			// Each entity gets its own aspect instance, created from the shared
			// EntityAspects.Aspect with this entity as the advice target. Every
			// public property dereferences aspect_tblSMSearchSavedSearch, so touching one before
			// this line runs throws NullReferenceException.
			aspect_tblSMSearchSavedSearch = (global::IdeaBlade.Aop.ProvideEntityAspect)EntityAspects.Aspect.CreateInstance(new global::PostSharp.Aspects.AdviceArgs(this));
			aspect_tblSMSearchSavedSearch.RuntimeInitializeInstance();
		}

		/// <summary>
		/// Initializes aspects for this entity.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
		protected override void InitializeAspects()
		{
			// Base aspects are set up first, then this entity's own aspect. Calling
			// InitializeAspects replaces any existing aspect instance with a fresh one.
			base.InitializeAspects();
			InitializeEntityAspect();
		}
		#region EntityPropertyNames

	    // This class is empty, so it supplies no property-name constants.
	    public class EntityPropertyNames
	    {	
	    }
	    
	    #endregion
	    
		#region EntityBindings
		
		// Each binding class has a private constructor and one static singleton, so every property
		// uses exactly one shared, stateless binding object.
		private sealed class Binding_intSMSearchSavedSearch : global::PostSharp.Aspects.Internals.LocationBinding<int>
		{
			[global::System.Diagnostics.DebuggerNonUserCode]
			private Binding_intSMSearchSavedSearch() 
			{
			}

			public static readonly Binding_intSMSearchSavedSearch singleton = new Binding_intSMSearchSavedSearch();
			public override int GetValue(ref object instance, global::PostSharp.Aspects.Arguments index, object aspectArgs)
			{
				// The instance is cast to tblSMSearchSavedSearch. Passing any other type throws
				// InvalidCastException. The index and aspectArgs parameters are ignored.
				return ((tblSMSearchSavedSearch)instance).__intSMSearchSavedSearch;
			}
			/// <summary>
			/// The setter writes through the private property straight into the field with no
			/// further interception.
			/// </summary>
			public override void SetValue(ref object instance, global::PostSharp.Aspects.Arguments index, int value, object aspectArgs)
			{
				((tblSMSearchSavedSearch)instance).__intSMSearchSavedSearch = value;
			}
		}
		// This binding works like the key binding but targets __strDescription.
		private sealed class Binding_strDescription : global::PostSharp.Aspects.Internals.LocationBinding<string>
		{
			[global::System.Diagnostics.DebuggerNonUserCode]
			private Binding_strDescription() 
			{
			}

			public static readonly Binding_strDescription singleton = new Binding_strDescription();
			public override string GetValue(ref object instance, global::PostSharp.Aspects.Arguments index, object aspectArgs)
			{
				return ((tblSMSearchSavedSearch)instance).__strDescription;
			}
			public override void SetValue(ref object instance, global::PostSharp.Aspects.Arguments index, string value, object aspectArgs)
			{
				((tblSMSearchSavedSearch)instance).__strDescription = value;
			}
		}
		// This binding works like the key binding but targets __strName.
		private sealed class Binding_strName : global::PostSharp.Aspects.Internals.LocationBinding<string>
		{
			[global::System.Diagnostics.DebuggerNonUserCode]
			private Binding_strName() 
			{
			}

			public static readonly Binding_strName singleton = new Binding_strName();
			public override string GetValue(ref object instance, global::PostSharp.Aspects.Arguments index, object aspectArgs)
			{
				return ((tblSMSearchSavedSearch)instance).__strName;
			}
			public override void SetValue(ref object instance, global::PostSharp.Aspects.Arguments index, string value, object aspectArgs)
			{
				((tblSMSearchSavedSearch)instance).__strName = value;
			}
		}
		// This binding works like the key binding but targets __dtmDateSaved. The nullable type is
		// preserved, so null passes through unchanged.
		private sealed class Binding_dtmDateSaved : global::PostSharp.Aspects.Internals.LocationBinding<System.Nullable<global::System.DateTime>>
		{
			[global::System.Diagnostics.DebuggerNonUserCode]
			private Binding_dtmDateSaved() 
			{
			}

			public static readonly Binding_dtmDateSaved singleton = new Binding_dtmDateSaved();
			public override System.Nullable<global::System.DateTime> GetValue(ref object instance, global::PostSharp.Aspects.Arguments index, object aspectArgs)
			{
				return ((tblSMSearchSavedSearch)instance).__dtmDateSaved;
			}
			public override void SetValue(ref object instance, global::PostSharp.Aspects.Arguments index, System.Nullable<global::System.DateTime> value, object aspectArgs)
			{
				((tblSMSearchSavedSearch)instance).__dtmDateSaved = value;
			}
		}
		// This binding works like the key binding but targets __intSearchID. Null passes through
		// as "no related search".
		private sealed class Binding_intSearchID : global::PostSharp.Aspects.Internals.LocationBinding<System.Nullable<int>>
		{
			[global::System.Diagnostics.DebuggerNonUserCode]
			private Binding_intSearchID() 
			{
			}

			public static readonly Binding_intSearchID singleton = new Binding_intSearchID();
			public override System.Nullable<int> GetValue(ref object instance, global::PostSharp.Aspects.Arguments index, object aspectArgs)
			{
				return ((tblSMSearchSavedSearch)instance).__intSearchID;
			}
			public override void SetValue(ref object instance, global::PostSharp.Aspects.Arguments index, System.Nullable<int> value, object aspectArgs)
			{
				((tblSMSearchSavedSearch)instance).__intSearchID = value;
			}
		}
		// This binding works like the key binding but targets __strFilter.
		private sealed class Binding_strFilter : global::PostSharp.Aspects.Internals.LocationBinding<string>
		{
			[global::System.Diagnostics.DebuggerNonUserCode]
			private Binding_strFilter() 
			{
			}

			public static readonly Binding_strFilter singleton = new Binding_strFilter();
			public override string GetValue(ref object instance, global::PostSharp.Aspects.Arguments index, object aspectArgs)
			{
				return ((tblSMSearchSavedSearch)instance).__strFilter;
			}
			public override void SetValue(ref object instance, global::PostSharp.Aspects.Arguments index, string value, object aspectArgs)
			{
				((tblSMSearchSavedSearch)instance).__strFilter = value;
			}
		}
		// This binding works like the key binding but targets the __tblSMSearch reference. It only
		// stores the object reference and does not touch intSearchID.
		private sealed class Binding_tblSMSearch : global::PostSharp.Aspects.Internals.LocationBinding<tblSMSearch>
		{
			[global::System.Diagnostics.DebuggerNonUserCode]
			private Binding_tblSMSearch() 
			{
			}

			public static readonly Binding_tblSMSearch singleton = new Binding_tblSMSearch();
			public override tblSMSearch GetValue(ref object instance, global::PostSharp.Aspects.Arguments index, object aspectArgs)
			{
				return ((tblSMSearchSavedSearch)instance).__tblSMSearch;
			}
			public override void SetValue(ref object instance, global::PostSharp.Aspects.Arguments index, tblSMSearch value, object aspectArgs)
			{
				((tblSMSearchSavedSearch)instance).__tblSMSearch = value;
			}
		}
		#endregion
	}
	#endregion
	#pragma warning restore 1591
	#pragma warning restore 0169
}
