/*
 * Maps one row of the dbo table tblSMSecurityPermissionGroupForm to an entity holding an identity
 * key, a nullable permission-group id, a nullable form id, a permission string, and a reference to
 * the parent tblSMSecurityPermissionGroup. No public property touches its backing field. Each
 * getter and setter packs the property name and a singleton binding object into a
 * LocationInterceptionArgsImpl and hands it to this instance's ProvideEntityAspect. The aspect
 * reaches the field only through that binding's GetValue or SetValue, which call the private
 * Get/Set*Value methods. Because every property goes through _entityAspect, the aspect must exist
 * before the first property access; the constructor and the InitializeAspects override both build
 * it.
 */
namespace braneTra.Model {
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.ComponentModel;
	using System.Runtime.Serialization;
	using IdeaBlade.Aop;
	using IdeaBlade.EntityModel;
	using IdeaBlade.Validation;
	
  	[TableAttribute("tblSMSecurityPermissionGroupForm", Schema="dbo")]
	public class tblSMSecurityPermissionGroupForm : braneTra.BaseModel.braneTraEntity {
		
		/// <summary>
		/// Backing field for the database identity key. Only SetSecurityPermissionGroupFormIDValue
		/// writes it, and that method is reached through SecurityPermissionGroupFormIDBinding.
		/// </summary>
		private int _intSecurityPermissionGroupFormID;
		
		private Nullable<int> _intSecurityPermissionGroupID;
		
		private Nullable<int> _intFormID;
		
		private string _strPermission;
		
		private tblSMSecurityPermissionGroup _tblSMSecurityPermissionGroup;
		
		/// <summary>
		/// Builds the aspect at construction so that property access straight after new already has
		/// an interceptor. Without this call, _entityAspect stays null and every property getter or
		/// setter throws NullReferenceException.
		/// </summary>
		public tblSMSecurityPermissionGroupForm() {
			this.InitializeEntityAspect();
		}
		
		/// <summary>
		/// Marked NonSerialized, so binary serialization leaves it out. A copy created that way has
		/// no aspect until InitializeAspects builds a new one.
		/// </summary>
		[NonSerialized()]
		private ProvideEntityAspect _entityAspect;
		
		/// <summary>
		/// These private Get/Set pairs are the only code that reads or writes the backing fields.
		/// They do no checking or notification of their own; any validation or change tracking
		/// comes from the aspect that decides when to call them.
		/// </summary>
		private int GetSecurityPermissionGroupFormIDValue() {
			return this._intSecurityPermissionGroupFormID;
		}
		
		private void SetSecurityPermissionGroupFormIDValue(int value) {
			this._intSecurityPermissionGroupFormID = value;
		}
		
		private Nullable<int> GetSecurityPermissionGroupIDValue() {
			return this._intSecurityPermissionGroupID;
		}
		
		private void SetSecurityPermissionGroupIDValue(Nullable<int> value) {
			this._intSecurityPermissionGroupID = value;
		}
		
		private Nullable<int> GetFormIDValue() {
			return this._intFormID;
		}
		
		private void SetFormIDValue(Nullable<int> value) {
			this._intFormID = value;
		}
		
		private string GetPermissionValue() {
			return this._strPermission;
		}
		
		private void SetPermissionValue(string value) {
			this._strPermission = value;
		}
		
		private tblSMSecurityPermissionGroup GetSecurityPermissionGroupValue() {
			return this._tblSMSecurityPermissionGroup;
		}
		
		private void SetSecurityPermissionGroupValue(tblSMSecurityPermissionGroup value) {
			this._tblSMSecurityPermissionGroup = value;
		}
		
		/// <summary>
		/// Casts the shared aspect held by AspectHolder to InstanceLevelAspect and calls
		/// CreateInstance with AdviceArgs(this), which yields an aspect bound to this entity.
		/// RuntimeInitializeInstance then completes its setup. It must run before the aspect
		/// handles any property access.
		/// </summary>
		private void InitializeEntityAspect() {
			this._entityAspect = ((ProvideEntityAspect)(((PostSharp.Aspects.InstanceLevelAspect)(AspectHolder.EntityAspect)).CreateInstance(new PostSharp.Aspects.AdviceArgs(this))));
			this._entityAspect.RuntimeInitializeInstance();
		}
		
		/// <summary>
		/// Runs the base hook first, then replaces _entityAspect with a fresh instance. Any aspect
		/// held before is dropped.
		/// </summary>
		protected override void InitializeAspects() {
			base.InitializeAspects();
			this.InitializeEntityAspect();
		}
		
		/// <summary>
		/// Its static constructor runs once, on first use of the class. After that, every entity of
		/// this type derives its per-instance aspect from the one shared object stored here.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode()]
		internal sealed class AspectHolder {
			
			internal readonly static IdeaBlade.Aop.ProvideEntityAspect EntityAspect;
			
			static AspectHolder() {
				// If the table entry is not a ProvideEntityAspect, this cast throws during type
				// initialization. The failure then surfaces as a TypeInitializationException on
				// the first entity construction.
				AspectHolder.EntityAspect = ((IdeaBlade.Aop.ProvideEntityAspect)(braneTra.Model.EntityAspectTable.aspects1[41]));
			}
		}
		
		/// <summary>
		/// Key column whose value the database assigns on insert. RequiredValueVerifier reports a
		/// missing value using the resource named
		/// tblSMSecurityPermissionGroupForm_intSecurityPermissionGroupFormID.
		/// </summary>
		[DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
		[KeyAttribute()]
		[EditableAttribute(true)]
		[DisplayAttribute(Name="intSecurityPermissionGroupFormID", AutoGenerateField=true)]
		[DataMemberAttribute()]
		[ColumnAttribute("intSecurityPermissionGroupFormID")]
		[RequiredValueVerifierAttribute(ErrorMessageResourceName="tblSMSecurityPermissionGroupForm_intSecurityPermissionGroupFormID")]
		[Bindable(true, BindingDirection.TwoWay)]
		public int intSecurityPermissionGroupFormID {
			// Arguments.Empty is passed because the property is not indexed. The getter returns
			// whatever TypedValue the aspect leaves in args, which the aspect fills, for example
			// through the binding's GetValue. The result therefore need not equal the raw field.
			get {
				tblSMSecurityPermissionGroupForm instance = this;
				PostSharp.Aspects.Arguments arguments = PostSharp.Aspects.Arguments.Empty;
				PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<int> args = new PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<int>(instance, arguments);
				args.TypedBinding = tblSMSecurityPermissionGroupForm.SecurityPermissionGroupFormIDBinding.singleton;
				args.LocationName = "intSecurityPermissionGroupFormID";
				this._entityAspect.PropertyGetInterceptor(args);
				return args.TypedValue;
			}
			// The new value goes only into args.TypedValue. The backing field changes only if the
			// aspect passes it on through SecurityPermissionGroupFormIDBinding.SetValue, so an
			// aspect that rejects the value leaves the field as it was.
			set {
				tblSMSecurityPermissionGroupForm instance = this;
				PostSharp.Aspects.Arguments arguments = PostSharp.Aspects.Arguments.Empty;
				PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<int> args = new PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<int>(instance, arguments);
				args.TypedBinding = tblSMSecurityPermissionGroupForm.SecurityPermissionGroupFormIDBinding.singleton;
				args.TypedValue = value;
				args.LocationName = "intSecurityPermissionGroupFormID";
				this._entityAspect.PropertySetInterceptor(args);
			}
		}
		
		/// <summary>
		/// Foreign key paired with the tblSMSecurityPermissionGroup navigation property; null means
		/// the row has no group. AutoGenerateField=false and Bindable(false) keep it out of
		/// generated UI fields and two-way binding.
		/// </summary>
		[EditableAttribute(true)]
		[ForeignKeyAttribute("tblSMSecurityPermissionGroup")]
		[DisplayAttribute(Name="intSecurityPermissionGroupID", AutoGenerateField=false)]
		[DataMemberAttribute()]
		[ColumnAttribute("intSecurityPermissionGroupID")]
		[Bindable(false, BindingDirection.OneWay)]
		public Nullable<int> intSecurityPermissionGroupID {
			// Same interception path as the key property, using SecurityPermissionGroupIDBinding
			// and the location name intSecurityPermissionGroupID.
			get {
				tblSMSecurityPermissionGroupForm instance = this;
				PostSharp.Aspects.Arguments arguments = PostSharp.Aspects.Arguments.Empty;
				PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<Nullable<int>> args = new PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<Nullable<int>>(instance, arguments);
				args.TypedBinding = tblSMSecurityPermissionGroupForm.SecurityPermissionGroupIDBinding.singleton;
				args.LocationName = "intSecurityPermissionGroupID";
				this._entityAspect.PropertyGetInterceptor(args);
				return args.TypedValue;
			}
			set {
				tblSMSecurityPermissionGroupForm instance = this;
				PostSharp.Aspects.Arguments arguments = PostSharp.Aspects.Arguments.Empty;
				PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<Nullable<int>> args = new PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<Nullable<int>>(instance, arguments);
				args.TypedBinding = tblSMSecurityPermissionGroupForm.SecurityPermissionGroupIDBinding.singleton;
				args.TypedValue = value;
				args.LocationName = "intSecurityPermissionGroupID";
				this._entityAspect.PropertySetInterceptor(args);
			}
		}
		
		/// <summary>
		/// Nullable form id with no ForeignKey attribute, so this class exposes no navigation
		/// property for it. Unlike the group id, it is shown in generated UI and bound two-way.
		/// </summary>
		[EditableAttribute(true)]
		[DisplayAttribute(Name="intFormID", AutoGenerateField=true)]
		[DataMemberAttribute()]
		[ColumnAttribute("intFormID")]
		[Bindable(true, BindingDirection.TwoWay)]
		public Nullable<int> intFormID {
			get {
				tblSMSecurityPermissionGroupForm instance = this;
				PostSharp.Aspects.Arguments arguments = PostSharp.Aspects.Arguments.Empty;
				PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<Nullable<int>> args = new PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<Nullable<int>>(instance, arguments);
				args.TypedBinding = tblSMSecurityPermissionGroupForm.FormIDBinding.singleton;
				args.LocationName = "intFormID";
				this._entityAspect.PropertyGetInterceptor(args);
				return args.TypedValue;
			}
			set {
				tblSMSecurityPermissionGroupForm instance = this;
				PostSharp.Aspects.Arguments arguments = PostSharp.Aspects.Arguments.Empty;
				PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<Nullable<int>> args = new PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<Nullable<int>>(instance, arguments);
				args.TypedBinding = tblSMSecurityPermissionGroupForm.FormIDBinding.singleton;
				args.TypedValue = value;
				args.LocationName = "intFormID";
				this._entityAspect.PropertySetInterceptor(args);
			}
		}
		
		/// <summary>
		/// Verified by StringLengthVerifier with MaxValue=50 and IsRequired=false. Null or empty
		/// passes the required check, while a 51-character string exceeds the limit and is reported
		/// using the resource tblSMSecurityPermissionGroupForm_strPermission.
		/// </summary>
		[ColumnAttribute("strPermission")]
		[EditableAttribute(true)]
		[StringLengthVerifierAttribute(MaxValue=50, IsRequired=false, ErrorMessageResourceName="tblSMSecurityPermissionGroupForm_strPermission")]
		[DataMemberAttribute()]
		[DisplayAttribute(Name="strPermission", AutoGenerateField=true)]
		[Bindable(true, BindingDirection.TwoWay)]
		public string strPermission {
			get {
				tblSMSecurityPermissionGroupForm instance = this;
				PostSharp.Aspects.Arguments arguments = PostSharp.Aspects.Arguments.Empty;
				PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<string> args = new PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<string>(instance, arguments);
				args.TypedBinding = tblSMSecurityPermissionGroupForm.PermissionBinding.singleton;
				args.LocationName = "strPermission";
				this._entityAspect.PropertyGetInterceptor(args);
				return args.TypedValue;
			}
			set {
				tblSMSecurityPermissionGroupForm instance = this;
				PostSharp.Aspects.Arguments arguments = PostSharp.Aspects.Arguments.Empty;
				PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<string> args = new PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<string>(instance, arguments);
				args.TypedBinding = tblSMSecurityPermissionGroupForm.PermissionBinding.singleton;
				args.TypedValue = value;
				args.LocationName = "strPermission";
				this._entityAspect.PropertySetInterceptor(args);
			}
		}
		
		/// <summary>
		/// Navigation to the parent group. InverseProperty names the collection
		/// tblSMSecurityPermissionGroupForms on tblSMSecurityPermissionGroup as the other end of
		/// the relation, and the ForeignKey attribute on intSecurityPermissionGroupID ties that key
		/// to this property.
		/// </summary>
		[InversePropertyAttribute("tblSMSecurityPermissionGroupForms")]
		[DataMemberAttribute()]
		[DisplayAttribute(Name="tblSMSecurityPermissionGroup", AutoGenerateField=false)]
		[Bindable(false, BindingDirection.OneWay)]
		public tblSMSecurityPermissionGroup tblSMSecurityPermissionGroup {
			// Returns the aspect's TypedValue, so whether a related group is returned depends on
			// the aspect rather than only on _tblSMSecurityPermissionGroup.
			get {
				tblSMSecurityPermissionGroupForm instance = this;
				PostSharp.Aspects.Arguments arguments = PostSharp.Aspects.Arguments.Empty;
				PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<tblSMSecurityPermissionGroup> args = new PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<tblSMSecurityPermissionGroup>(instance, arguments);
				args.TypedBinding = tblSMSecurityPermissionGroupForm.SecurityPermissionGroupBinding.singleton;
				args.LocationName = "tblSMSecurityPermissionGroup";
				this._entityAspect.PropertyGetInterceptor(args);
				return args.TypedValue;
			}
			// Like the scalar setters, this assigns the reference field only if the aspect calls
			// SecurityPermissionGroupBinding.SetValue.
			set {
				tblSMSecurityPermissionGroupForm instance = this;
				PostSharp.Aspects.Arguments arguments = PostSharp.Aspects.Arguments.Empty;
				PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<tblSMSecurityPermissionGroup> args = new PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<tblSMSecurityPermissionGroup>(instance, arguments);
				args.TypedBinding = tblSMSecurityPermissionGroupForm.SecurityPermissionGroupBinding.singleton;
				args.TypedValue = value;
				args.LocationName = "tblSMSecurityPermissionGroup";
				this._entityAspect.PropertySetInterceptor(args);
			}
		}
		
		public class EntityPropertyNames {
			
		}
		
		/// <summary>
		/// Each binding class is a sealed singleton with a private constructor; the properties pass
		/// its static instance to the aspect. GetValue and SetValue ignore index and aspectArgs and
		/// cast instance to this entity type, so any other object throws InvalidCastException.
		/// </summary>
		private sealed class SecurityPermissionGroupFormIDBinding : PostSharp.Aspects.Internals.LocationBinding<int> {
			
			public static tblSMSecurityPermissionGroupForm.SecurityPermissionGroupFormIDBinding singleton = new tblSMSecurityPermissionGroupForm.SecurityPermissionGroupFormIDBinding();
			
			[System.Diagnostics.DebuggerNonUserCode()]
			private SecurityPermissionGroupFormIDBinding() {
			}
			
			public override int GetValue(ref object instance, PostSharp.Aspects.Arguments index, object aspectArgs) {
				return ((tblSMSecurityPermissionGroupForm)(instance)).GetSecurityPermissionGroupFormIDValue();
			}
			
			public override void SetValue(ref object instance, PostSharp.Aspects.Arguments index, int value, object aspectArgs) {
				((tblSMSecurityPermissionGroupForm)(instance)).SetSecurityPermissionGroupFormIDValue(value);
			}
		}
		
		/// <summary>
		/// Binding for the nullable group foreign key; it reads and writes
		/// _intSecurityPermissionGroupID through the private accessors.
		/// </summary>
		private sealed class SecurityPermissionGroupIDBinding : PostSharp.Aspects.Internals.LocationBinding<Nullable<int>> {
			
			public static tblSMSecurityPermissionGroupForm.SecurityPermissionGroupIDBinding singleton = new tblSMSecurityPermissionGroupForm.SecurityPermissionGroupIDBinding();
			
			[System.Diagnostics.DebuggerNonUserCode()]
			private SecurityPermissionGroupIDBinding() {
			}
			
			public override Nullable<int> GetValue(ref object instance, PostSharp.Aspects.Arguments index, object aspectArgs) {
				return ((tblSMSecurityPermissionGroupForm)(instance)).GetSecurityPermissionGroupIDValue();
			}
			
			public override void SetValue(ref object instance, PostSharp.Aspects.Arguments index, Nullable<int> value, object aspectArgs) {
				((tblSMSecurityPermissionGroupForm)(instance)).SetSecurityPermissionGroupIDValue(value);
			}
		}
		
		/// <summary>
		/// Binding for the nullable form id; it reads and writes _intFormID.
		/// </summary>
		private sealed class FormIDBinding : PostSharp.Aspects.Internals.LocationBinding<Nullable<int>> {
			
			public static tblSMSecurityPermissionGroupForm.FormIDBinding singleton = new tblSMSecurityPermissionGroupForm.FormIDBinding();
			
			[System.Diagnostics.DebuggerNonUserCode()]
			private FormIDBinding() {
			}
			
			public override Nullable<int> GetValue(ref object instance, PostSharp.Aspects.Arguments index, object aspectArgs) {
				return ((tblSMSecurityPermissionGroupForm)(instance)).GetFormIDValue();
			}
			
			public override void SetValue(ref object instance, PostSharp.Aspects.Arguments index, Nullable<int> value, object aspectArgs) {
				((tblSMSecurityPermissionGroupForm)(instance)).SetFormIDValue(value);
			}
		}
		
		/// <summary>
		/// Binding for the permission string; it stores whatever value it is given, because the
		/// length check sits on the property attributes and not here.
		/// </summary>
		private sealed class PermissionBinding : PostSharp.Aspects.Internals.LocationBinding<string> {
			
			public static tblSMSecurityPermissionGroupForm.PermissionBinding singleton = new tblSMSecurityPermissionGroupForm.PermissionBinding();
			
			[System.Diagnostics.DebuggerNonUserCode()]
			private PermissionBinding() {
			}
			
			public override string GetValue(ref object instance, PostSharp.Aspects.Arguments index, object aspectArgs) {
				return ((tblSMSecurityPermissionGroupForm)(instance)).GetPermissionValue();
			}
			
			public override void SetValue(ref object instance, PostSharp.Aspects.Arguments index, string value, object aspectArgs) {
				((tblSMSecurityPermissionGroupForm)(instance)).SetPermissionValue(value);
			}
		}
		
		/// <summary>
		/// Binding for the parent-group reference; it reads and writes
		/// _tblSMSecurityPermissionGroup directly and does not touch intSecurityPermissionGroupID.
		/// </summary>
		private sealed class SecurityPermissionGroupBinding : PostSharp.Aspects.Internals.LocationBinding<tblSMSecurityPermissionGroup> {
			
			public static tblSMSecurityPermissionGroupForm.SecurityPermissionGroupBinding singleton = new tblSMSecurityPermissionGroupForm.SecurityPermissionGroupBinding();
			
			[System.Diagnostics.DebuggerNonUserCode()]
			private SecurityPermissionGroupBinding() {
			}
			
			public override tblSMSecurityPermissionGroup GetValue(ref object instance, PostSharp.Aspects.Arguments index, object aspectArgs) {
				return ((tblSMSecurityPermissionGroupForm)(instance)).GetSecurityPermissionGroupValue();
			}
			
			public override void SetValue(ref object instance, PostSharp.Aspects.Arguments index, tblSMSecurityPermissionGroup value, object aspectArgs) {
				((tblSMSecurityPermissionGroupForm)(instance)).SetSecurityPermissionGroupValue(value);
			}
		}
	}
}
