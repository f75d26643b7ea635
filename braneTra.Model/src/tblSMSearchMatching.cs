/*
 * Maps one row of the dbo.tblSMSearchMatching table to an entity that links a search and a search
 * detail and carries a match type string. Every public property hands its read or write to
 * GetAspectValue or SetAspectValue, which package a per-property binding singleton and the
 * property name into PostSharp interception args for this instance's IdeaBlade entity aspect. The
 * aspect reaches the stored value through that binding, whose GetValue and SetValue cast the
 * instance back to this class and call a private Get/Set pair over a private backing field. The
 * aspect instance must exist, created by the constructor or by InitializeAspects, before any
 * property is touched, or GetAspectValue and SetAspectValue fail on a null reference.
 */
using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using IdeaBlade.EntityModel;
using IdeaBlade.Aop;
using IdeaBlade.Validation;
using System.ComponentModel;
using System.Runtime.Serialization;
namespace braneTra.Model {
/// <summary>
/// The Table attribute here and the Column attribute on each property tie the entity to the
/// database, so renaming a C# property leaves the mapped column unchanged as long as its Column
/// attribute stays.
/// </summary>
[global::System.ComponentModel.DataAnnotations.Schema.TableAttribute("tblSMSearchMatching", Schema = "dbo")]
    public class tblSMSearchMatching : global::braneTra.BaseModel.braneTraEntity {
        
        /// <summary>
        /// Both attributes keep the aspect out of serialized data, so an instance built without
        /// running the constructor holds null here, and every property access fails, until
        /// InitializeAspects is run on it.
        /// </summary>
        [global::PostSharp.Aspects.SerializeIgnore()]
        
        [global::System.NonSerialized()]
        
        private global::IdeaBlade.Aop.ProvideEntityAspect _providedEntityAspect;
        
        /// <summary>
        /// Creates the per-instance aspect straight away so the properties can be used as soon as
        /// construction finishes.
        /// </summary>
        public tblSMSearchMatching() : 
                base() {
            this.InitializeAspects_InstanceConstructors();
        }
        
        #region 
        
        [global::IdeaBlade.Validation.RequiredValueVerifierAttribute(ErrorMessageResourceName = "tblSMSearchMatching_intSearchMatchingID")]
        [global::System.ComponentModel.DataAnnotations.KeyAttribute()]
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        
        [global::System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedAttribute(global::System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("intSearchMatchingID")]
        [global::System.ComponentModel.Bindable(true, global::System.ComponentModel.BindingDirection.TwoWay)]
        [global::System.ComponentModel.DataAnnotations.EditableAttribute(true)]
        [global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name = "intSearchMatchingID", AutoGenerateField = true)]
        public int intSearchMatchingID {
            get {
                // The name string passed with the binding must stay equal to the property name;
                // the binding says how to reach the field, and the name labels the location for
                // the aspect.
                return this.GetAspectValue(IntSearchMatchingIDBinding.Singleton, "intSearchMatchingID");
            }
            set {
                this.SetAspectValue(IntSearchMatchingIDBinding.Singleton, "intSearchMatchingID", value);
            }
        }
        
        #endregion
        
        #region 
        
        [global::System.ComponentModel.DataAnnotations.Schema.ForeignKeyAttribute("tblSMSearch")]
        [global::IdeaBlade.Validation.RequiredValueVerifierAttribute(ErrorMessageResourceName = "tblSMSearchMatching_intSearchID")]
        [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("intSearchID")]
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        
        [global::System.ComponentModel.Bindable(false)]
        [global::System.ComponentModel.DataAnnotations.EditableAttribute(true)]
        [global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name = "intSearchID", AutoGenerateField = false)]
        public int intSearchID {
            get {
                return this.GetAspectValue(IntSearchIDBinding.Singleton, "intSearchID");
            }
            set {
                this.SetAspectValue(IntSearchIDBinding.Singleton, "intSearchID", value);
            }
        }
        
        #endregion
        
        #region 
        
        /// <summary>
        /// Same pattern as intSearchID, paired through ForeignKey with the tblSMSearchDetail
        /// navigation property.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        
        [global::System.ComponentModel.DataAnnotations.EditableAttribute(true)]
        [global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name = "intSearchDetailID", AutoGenerateField = false)]
        [global::IdeaBlade.Validation.RequiredValueVerifierAttribute(ErrorMessageResourceName = "tblSMSearchMatching_intSearchDetailID")]
        [global::System.ComponentModel.DataAnnotations.Schema.ForeignKeyAttribute("tblSMSearchDetail")]
        [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("intSearchDetailID")]
        [global::System.ComponentModel.Bindable(false)]
        public int intSearchDetailID {
            get {
                return this.GetAspectValue(IntSearchDetailIDBinding.Singleton, "intSearchDetailID");
            }
            set {
                this.SetAspectValue(IntSearchDetailIDBinding.Singleton, "intSearchDetailID", value);
            }
        }
        
        #endregion
        
        #region 
        
        /// <summary>
        /// Marked required and capped at 50 characters by the verifier, so, for example, a
        /// 51-character value is reported as invalid when the entity is verified.
        /// </summary>
        [global::IdeaBlade.Validation.StringLengthVerifierAttribute(MaxValue = 50, IsRequired = true, ErrorMessageResourceName = "tblSMSearchMatching_strMatchType")]
        [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("strMatchType")]
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        
        [global::System.ComponentModel.Bindable(true, global::System.ComponentModel.BindingDirection.TwoWay)]
        [global::System.ComponentModel.DataAnnotations.EditableAttribute(true)]
        [global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name = "strMatchType", AutoGenerateField = true)]
        public string strMatchType {
            get {
                return this.GetAspectValue(StrMatchTypeBinding.Singleton, "strMatchType");
            }
            set {
                this.SetAspectValue(StrMatchTypeBinding.Singleton, "strMatchType", value);
            }
        }
        
        #endregion
        
        #region 
        
        /// <summary>
        /// Reference to the parent search; InverseProperty pairs it with the tblSMSearchMatchings
        /// collection on tblSMSearch, so both ends describe one relationship rather than two.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name = "tblSMSearch", AutoGenerateField = false)]
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        
        [global::System.ComponentModel.DataAnnotations.Schema.InversePropertyAttribute("tblSMSearchMatchings")]
        [global::System.ComponentModel.Bindable(false)]
        public global::braneTra.Model.tblSMSearch tblSMSearch {
            get {
                return this.GetAspectValue(SearchBinding.Singleton, "tblSMSearch");
            }
            set {
                this.SetAspectValue(SearchBinding.Singleton, "tblSMSearch", value);
            }
        }
        
        #endregion
        
        #region 
        
        /// <summary>
        /// Reference to the search detail; InverseProperty pairs it with the tblSMSearchMatchings
        /// collection on tblSMSearchDetail, alongside the intSearchDetailID key column.
        /// </summary>
        [global::System.ComponentModel.Bindable(false)]
        [global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name = "tblSMSearchDetail", AutoGenerateField = false)]
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        
        [global::System.ComponentModel.DataAnnotations.Schema.InversePropertyAttribute("tblSMSearchMatchings")]
        public global::braneTra.Model.tblSMSearchDetail tblSMSearchDetail {
            get {
                return this.GetAspectValue(SearchDetailBinding.Singleton, "tblSMSearchDetail");
            }
            set {
                this.SetAspectValue(SearchDetailBinding.Singleton, "tblSMSearchDetail", value);
            }
        }
        #endregion
        
        /// <summary>
        /// Backing fields that the public properties never read or write directly; they are reached
        /// only through the private Get/Set pairs that the binding classes call.
        /// </summary>
        private int _intSearchMatchingID;
        
        private int _intSearchID;
        
        private int _intSearchDetailID;
        
        private string _strMatchType;
        
        private global::braneTra.Model.tblSMSearch _tblSMSearch;
        
        private global::braneTra.Model.tblSMSearchDetail _tblSMSearchDetail;
        
        
        public class EntityPropertyNames {
            
            public EntityPropertyNames() {
            }
        }
        
        /// <summary>
        /// Method called to initialize aspects.
        /// </summary>
        protected override void InitializeAspects() {
            // Runs the base setup first, then the same aspect creation the constructor uses, so
            // calling this on a constructed instance replaces its aspect with a fresh one.
            base.InitializeAspects();
            this.InitializeAspects_InstanceConstructors();
        }
        
        /// <summary>
        /// Method called from the constructor to initialize instance constructors.
        /// </summary>
        private void InitializeAspects_InstanceConstructors() {
            // Takes the single provider held in EntityAspects, asks it for an instance bound to
            // this entity through AdviceArgs, then lets that instance do its runtime setup; index
            // 0 is the only element that array holds.
            this._providedEntityAspect = ((global::IdeaBlade.Aop.ProvideEntityAspect)(EntityAspects.ProvideEntityAspects[0].CreateInstance(new global::PostSharp.Aspects.AdviceArgs(this))));
            this._providedEntityAspect.RuntimeInitializeInstance();
        }
        
        /// <summary>
        /// Builds fresh interception args on each read, with empty arguments because the location
        /// is a property rather than an indexer; the get interceptor fills TypedValue, so the
        /// caller receives whatever the aspect places there.
        /// </summary>
        private T GetAspectValue<T>(global::PostSharp.Aspects.Internals.LocationBinding<T> binding, string locationName) {
            var args = new global::PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<T>(this, global::PostSharp.Aspects.Arguments.Empty);
            args.TypedBinding = binding;
            args.LocationName = locationName;
            this._providedEntityAspect.PropertyGetInterceptor(args);
            return args.TypedValue;
        }
        
        /// <summary>
        /// Mirror of GetAspectValue: the new value travels in TypedValue, and the aspect's set
        /// interceptor decides what happens to it, reaching the backing field through the binding.
        /// </summary>
        private void SetAspectValue<T>(global::PostSharp.Aspects.Internals.LocationBinding<T> binding, string locationName, T value) {
            var args = new global::PostSharp.Aspects.Internals.LocationInterceptionArgsImpl<T>(this, global::PostSharp.Aspects.Arguments.Empty);
            args.TypedBinding = binding;
            args.TypedValue = value;
            args.LocationName = locationName;
            this._providedEntityAspect.PropertySetInterceptor(args);
        }
        
        /// <summary>
        /// Plain accessors over the key's backing field, called by IntSearchMatchingIDBinding.
        /// </summary>
        private int GetintSearchMatchingID() {
            return this._intSearchMatchingID;
        }
        
        private void SetintSearchMatchingID(int value) {
            this._intSearchMatchingID = value;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        internal sealed class EntityAspects {
            
            /// <summary>
            /// Holds exactly one provider, filled once by the static constructor and shared by
            /// every tblSMSearchMatching, each of which gets its own aspect from it.
            /// </summary>
            internal static readonly global::IdeaBlade.Aop.ProvideEntityAspect[] ProvideEntityAspects;
            
            /// <summary>
            /// Runs once, before ProvideEntityAspects is first read, and picks a fixed slot from
            /// the shared EntityAspectTable; changing that index would attach a different provider
            /// to this entity.
            /// </summary>
            static EntityAspects() {
                global::braneTra.Model.tblSMSearchMatching.EntityAspects.ProvideEntityAspects = new global::IdeaBlade.Aop.ProvideEntityAspect[] {
                        ((global::IdeaBlade.Aop.ProvideEntityAspect)(EntityAspectTable.aspects1[44]))};
            }
        }
        
        /// <summary>
        /// Stateless bridge from the aspect to the key's backing field; because it casts the
        /// instance it receives to tblSMSearchMatching, it works only with objects of this class,
        /// and one Singleton serves them all.
        /// </summary>
        private sealed class IntSearchMatchingIDBinding : global::PostSharp.Aspects.Internals.LocationBinding<int> {
            
            
            /// <summary>
            /// The private constructor leaves Singleton as the only instance.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            private IntSearchMatchingIDBinding() {
            }
            
            public static readonly global::braneTra.Model.tblSMSearchMatching.IntSearchMatchingIDBinding Singleton = new global::braneTra.Model.tblSMSearchMatching.IntSearchMatchingIDBinding();
            
            
            /// <summary>
            /// index and aspectArgs are ignored because the location is a simple property with no
            /// indexer arguments.
            /// </summary>
            public override int GetValue(ref object instance, global::PostSharp.Aspects.Arguments index, object aspectArgs) {
                return ((global::braneTra.Model.tblSMSearchMatching)(instance)).GetintSearchMatchingID();
            }
            
            public override void SetValue(ref object instance, global::PostSharp.Aspects.Arguments index, int value, object aspectArgs) {
                ((global::braneTra.Model.tblSMSearchMatching)(instance)).SetintSearchMatchingID(value);
            }
        }
        
        /// <summary>
        /// Accessors for the intSearchID backing field, reached through IntSearchIDBinding.
        /// </summary>
        private int GetintSearchID() {
            return this._intSearchID;
        }
        
        private void SetintSearchID(int value) {
            this._intSearchID = value;
        }
        
        /// <summary>
        /// Same shape as IntSearchMatchingIDBinding, targeting the intSearchID field through
        /// GetintSearchID and SetintSearchID.
        /// </summary>
        private sealed class IntSearchIDBinding : global::PostSharp.Aspects.Internals.LocationBinding<int> {
            
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            private IntSearchIDBinding() {
            }
            
            public static readonly global::braneTra.Model.tblSMSearchMatching.IntSearchIDBinding Singleton = new global::braneTra.Model.tblSMSearchMatching.IntSearchIDBinding();
            
            
            public override int GetValue(ref object instance, global::PostSharp.Aspects.Arguments index, object aspectArgs) {
                return ((global::braneTra.Model.tblSMSearchMatching)(instance)).GetintSearchID();
            }
            
            public override void SetValue(ref object instance, global::PostSharp.Aspects.Arguments index, int value, object aspectArgs) {
                ((global::braneTra.Model.tblSMSearchMatching)(instance)).SetintSearchID(value);
            }
        }
        
        /// <summary>
        /// Accessors for the intSearchDetailID backing field, reached through
        /// IntSearchDetailIDBinding.
        /// </summary>
        private int GetintSearchDetailID() {
            return this._intSearchDetailID;
        }
        
        private void SetintSearchDetailID(int value) {
            this._intSearchDetailID = value;
        }
        
        /// <summary>
        /// Same shape as the other int bindings, targeting the intSearchDetailID field.
        /// </summary>
        private sealed class IntSearchDetailIDBinding : global::PostSharp.Aspects.Internals.LocationBinding<int> {
            
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            private IntSearchDetailIDBinding() {
            }
            
            public static readonly global::braneTra.Model.tblSMSearchMatching.IntSearchDetailIDBinding Singleton = new global::braneTra.Model.tblSMSearchMatching.IntSearchDetailIDBinding();
            
            
            public override int GetValue(ref object instance, global::PostSharp.Aspects.Arguments index, object aspectArgs) {
                return ((global::braneTra.Model.tblSMSearchMatching)(instance)).GetintSearchDetailID();
            }
            
            public override void SetValue(ref object instance, global::PostSharp.Aspects.Arguments index, int value, object aspectArgs) {
                ((global::braneTra.Model.tblSMSearchMatching)(instance)).SetintSearchDetailID(value);
            }
        }
        
        /// <summary>
        /// Accessors for the match type field; they pass the string through unchanged, so the
        /// length and required rules come from verification, not from here.
        /// </summary>
        private string GetstrMatchType() {
            return this._strMatchType;
        }
        
        private void SetstrMatchType(string value) {
            this._strMatchType = value;
        }
        
        /// <summary>
        /// Binding typed on string so the aspect's TypedValue carries the match type without boxing
        /// or casting.
        /// </summary>
        private sealed class StrMatchTypeBinding : global::PostSharp.Aspects.Internals.LocationBinding<string> {
            
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            private StrMatchTypeBinding() {
            }
            
            public static readonly global::braneTra.Model.tblSMSearchMatching.StrMatchTypeBinding Singleton = new global::braneTra.Model.tblSMSearchMatching.StrMatchTypeBinding();
            
            
            public override string GetValue(ref object instance, global::PostSharp.Aspects.Arguments index, object aspectArgs) {
                return ((global::braneTra.Model.tblSMSearchMatching)(instance)).GetstrMatchType();
            }
            
            public override void SetValue(ref object instance, global::PostSharp.Aspects.Arguments index, string value, object aspectArgs) {
                ((global::braneTra.Model.tblSMSearchMatching)(instance)).SetstrMatchType(value);
            }
        }
        
        /// <summary>
        /// Accessors for the parent search reference, reached through SearchBinding.
        /// </summary>
        private global::braneTra.Model.tblSMSearch GettblSMSearch() {
            return this._tblSMSearch;
        }
        
        private void SettblSMSearch(global::braneTra.Model.tblSMSearch value) {
            this._tblSMSearch = value;
        }
        
        /// <summary>
        /// Binding typed on tblSMSearch; its name drops the table prefix, so it is matched to its
        /// property by the Singleton each getter and setter passes, not by name.
        /// </summary>
        private sealed class SearchBinding : global::PostSharp.Aspects.Internals.LocationBinding<global::braneTra.Model.tblSMSearch> {
            
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            private SearchBinding() {
            }
            
            public static readonly global::braneTra.Model.tblSMSearchMatching.SearchBinding Singleton = new global::braneTra.Model.tblSMSearchMatching.SearchBinding();
            
            
            public override global::braneTra.Model.tblSMSearch GetValue(ref object instance, global::PostSharp.Aspects.Arguments index, object aspectArgs) {
                return ((global::braneTra.Model.tblSMSearchMatching)(instance)).GettblSMSearch();
            }
            
            public override void SetValue(ref object instance, global::PostSharp.Aspects.Arguments index, global::braneTra.Model.tblSMSearch value, object aspectArgs) {
                ((global::braneTra.Model.tblSMSearchMatching)(instance)).SettblSMSearch(value);
            }
        }
        
        /// <summary>
        /// Accessors for the search detail reference, reached through SearchDetailBinding.
        /// </summary>
        private global::braneTra.Model.tblSMSearchDetail GettblSMSearchDetail() {
            return this._tblSMSearchDetail;
        }
        
        private void SettblSMSearchDetail(global::braneTra.Model.tblSMSearchDetail value) {
            this._tblSMSearchDetail = value;
        }
        
        /// <summary>
        /// Binding typed on tblSMSearchDetail, used by both the getter and setter of the
        /// tblSMSearchDetail property.
        /// </summary>
        private sealed class SearchDetailBinding : global::PostSharp.Aspects.Internals.LocationBinding<global::braneTra.Model.tblSMSearchDetail> {
            
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            private SearchDetailBinding() {
            }
            
            public static readonly global::braneTra.Model.tblSMSearchMatching.SearchDetailBinding Singleton = new global::braneTra.Model.tblSMSearchMatching.SearchDetailBinding();
            
            
            public override global::braneTra.Model.tblSMSearchDetail GetValue(ref object instance, global::PostSharp.Aspects.Arguments index, object aspectArgs) {
                return ((global::braneTra.Model.tblSMSearchMatching)(instance)).GettblSMSearchDetail();
            }
            
            public override void SetValue(ref object instance, global::PostSharp.Aspects.Arguments index, global::braneTra.Model.tblSMSearchDetail value, object aspectArgs) {
                ((global::braneTra.Model.tblSMSearchMatching)(instance)).SettblSMSearchDetail(value);
            }
        }
    }
}
