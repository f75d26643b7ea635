/*
 * Defines a serializable user record with names, credentials, two flags, a branch id, a user-type
 * object plus a separate user-type id, and an array of connections. Each data-member setter stores
 * a new value only when it differs from the current one, then raises PropertyChanged through
 * RaisePropertyChanged. Every accessor, both event accessors, the raise helper and the constructor
 * catch any exception, pass it to a matching GException held in the nested ExceptionAspects class,
 * and rethrow it unchanged. ExceptionAspects is filled from fixed slots of a shared table, and
 * only when the first exception reaches one of those catch blocks.
 */
namespace braneTra.ConnectionManager.PortalConnectionProxy
{
    using System;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using PostSharp;
    using PostSharp.Aspects;
    using Gibraltar.Agent;
    using Gibraltar.Agent.PostSharp;


    /// <summary>
    /// Both serializers apply: DataContractSerializer works from the DataMember properties below,
    /// and formatters that honour Serializable copy the private fields. IsReference=true makes the
    /// data-contract serializer write ids and references, so an instance reachable twice in one
    /// graph is written once.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="tblUsers", Namespace="http://schemas.datacontract.org/2004/07/i21Portal.Domain.Models", IsReference=true)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class tblUsers : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Excluded from field-based serialization, so unknown members kept by the data-contract
        /// serializer are lost if this object goes through a Serializable formatter instead.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// OptionalField lets a field-based formatter accept a stream that lacks this field,
        /// leaving it at its default instead of failing; for arrays and strings that default is
        /// null.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private braneTra.ConnectionManager.PortalConnectionProxy.tblConnections[] ConnectionsField;
        
        /// <summary>
        /// A missing or absent value reads as 0 here, and likewise 0 for the other int fields and
        /// false for the bool fields.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int intConcurrencyIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int intUserIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string strFirstNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string strLastNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string strPasswordField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string strUserNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int tblBranch_intBranchIDField;
        
        /// <summary>
        /// The user-type object and the id field below are stored independently; setting one never
        /// updates the other.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private braneTra.ConnectionManager.PortalConnectionProxy.tblUserTypes tblUserTypeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int tblUserType_intUserTypeIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ysnAdminField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ysnSummitEnabledField;
        
        /// <summary>
        /// Backing delegate for the custom PropertyChanged accessors; it is replaced only through
        /// Interlocked.CompareExchange and read once into a local before being invoked.
        /// </summary>
        private global::System.ComponentModel.PropertyChangedEventHandler propertyChangedField;
        
        /// <summary>
        /// Hidden from property grids and not marked as a data member; the data-contract serializer
        /// fills and reads it through IExtensibleDataObject, not through the DataMember path.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                try {
                    return this.extensionDataField;
                }
                catch (Exception ex) {
                    // The args carry no instance and no method arguments, only the caught
                    // exception set on the next line.
                    global::PostSharp.Aspects.MethodExecutionArgs methodArgs = new global::PostSharp.Aspects.MethodExecutionArgs(null, null);
                    methodArgs.Exception = ex;
                    ExceptionAspects.ExtensionDataGet.OnException(methodArgs);
                    // A bare throw rethrows the same exception with its original stack trace, so
                    // callers see the failure exactly as if no handler had run.
                    throw;
                }
            }
            // Unlike the data-member setters, this one has no change check and raises no
            // PropertyChanged.
            set {
                try {
                    this.extensionDataField = value;
                }
                catch (Exception ex) {
                    global::PostSharp.Aspects.MethodExecutionArgs methodArgs = new global::PostSharp.Aspects.MethodExecutionArgs(null, null);
                    methodArgs.Exception = ex;
                    ExceptionAspects.ExtensionDataSet.OnException(methodArgs);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Exposed as the serialized Connections member; getting it hands out the stored array
        /// itself, so callers share it with this object.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public braneTra.ConnectionManager.PortalConnectionProxy.tblConnections[] Connections {
            get {
                try {
                    return this.ConnectionsField;
                }
                catch (Exception ex) {
                    global::PostSharp.Aspects.MethodExecutionArgs methodArgs = new global::PostSharp.Aspects.MethodExecutionArgs(null, null);
                    methodArgs.Exception = ex;
                    ExceptionAspects.ConnectionsGet.OnException(methodArgs);
                    throw;
                }
            }
            set {
                try {
                    // Arrays are compared by reference: putting the same array back, even after
                    // changing its elements in place, raises nothing, while a new array with
                    // identical contents is stored and raises Connections.
                    if ((object.ReferenceEquals(this.ConnectionsField, value) != true)) {
                        this.ConnectionsField = value;
                        // The field is already updated when observers run, so an exception thrown
                        // by a handler escapes the setter but leaves the new value in place.
                        this.RaisePropertyChanged("Connections");
                    }
                }
                catch (Exception ex) {
                    global::PostSharp.Aspects.MethodExecutionArgs methodArgs = new global::PostSharp.Aspects.MethodExecutionArgs(null, null);
                    methodArgs.Exception = ex;
                    ExceptionAspects.ConnectionsSet.OnException(methodArgs);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Serialized as intConcurrencyID; the class only stores and reports it and applies no rule
        /// to its value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int intConcurrencyID {
            get {
                try {
                    return this.intConcurrencyIDField;
                }
                catch (Exception ex) {
                    global::PostSharp.Aspects.MethodExecutionArgs methodArgs = new global::PostSharp.Aspects.MethodExecutionArgs(null, null);
                    methodArgs.Exception = ex;
                    ExceptionAspects.intConcurrencyIDGet.OnException(methodArgs);
                    throw;
                }
            }
            set {
                try {
                    // Value comparison for ints: with the field at 5, setting 5 returns without a
                    // store or event, while setting 6 stores it and raises intConcurrencyID.
                    if ((this.intConcurrencyIDField.Equals(value) != true)) {
                        this.intConcurrencyIDField = value;
                        this.RaisePropertyChanged("intConcurrencyID");
                    }
                }
                catch (Exception ex) {
                    global::PostSharp.Aspects.MethodExecutionArgs methodArgs = new global::PostSharp.Aspects.MethodExecutionArgs(null, null);
                    methodArgs.Exception = ex;
                    ExceptionAspects.intConcurrencyIDSet.OnException(methodArgs);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Serialized as intUserID; same store-on-change pattern as the other int members.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int intUserID {
            get {
                try {
                    return this.intUserIDField;
                }
                catch (Exception ex) {
                    global::PostSharp.Aspects.MethodExecutionArgs methodArgs = new global::PostSharp.Aspects.MethodExecutionArgs(null, null);
                    methodArgs.Exception = ex;
                    ExceptionAspects.intUserIDGet.OnException(methodArgs);
                    throw;
                }
            }
            set {
                try {
                    // Setting the current id again does nothing; any different value, including 0
                    // or a negative number, is stored and raises intUserID.
                    if ((this.intUserIDField.Equals(value) != true)) {
                        this.intUserIDField = value;
                        this.RaisePropertyChanged("intUserID");
                    }
                }
                catch (Exception ex) {
                    global::PostSharp.Aspects.MethodExecutionArgs methodArgs = new global::PostSharp.Aspects.MethodExecutionArgs(null, null);
                    methodArgs.Exception = ex;
                    ExceptionAspects.intUserIDSet.OnException(methodArgs);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Serialized as strFirstName; null is stored like any other value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string strFirstName {
            get {
                try {
                    return this.strFirstNameField;
                }
                catch (Exception ex) {
                    global::PostSharp.Aspects.MethodExecutionArgs methodArgs = new global::PostSharp.Aspects.MethodExecutionArgs(null, null);
                    methodArgs.Exception = ex;
                    ExceptionAspects.strFirstNameGet.OnException(methodArgs);
                    throw;
                }
            }
            set {
                try {
                    // Strings are compared by reference, not by text: a new string built at
                    // runtime with the same characters as the stored one is stored again and
                    // raises strFirstName, while passing back the very same instance raises
                    // nothing.
                    if ((object.ReferenceEquals(this.strFirstNameField, value) != true)) {
                        this.strFirstNameField = value;
                        this.RaisePropertyChanged("strFirstName");
                    }
                }
                catch (Exception ex) {
                    global::PostSharp.Aspects.MethodExecutionArgs methodArgs = new global::PostSharp.Aspects.MethodExecutionArgs(null, null);
                    methodArgs.Exception = ex;
                    ExceptionAspects.strFirstNameSet.OnException(methodArgs);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Serialized as strLastName; follows the same reference-compare rule as strFirstName.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string strLastName {
            get {
                try {
                    return this.strLastNameField;
                }
                catch (Exception ex) {
                    global::PostSharp.Aspects.MethodExecutionArgs methodArgs = new global::PostSharp.Aspects.MethodExecutionArgs(null, null);
                    methodArgs.Exception = ex;
                    ExceptionAspects.strLastNameGet.OnException(methodArgs);
                    throw;
                }
            }
            set {
                try {
                    // Changing from null to a string or from a string to null counts as a change
                    // and raises strLastName.
                    if ((object.ReferenceEquals(this.strLastNameField, value) != true)) {
                        this.strLastNameField = value;
                        this.RaisePropertyChanged("strLastName");
                    }
                }
                catch (Exception ex) {
                    global::PostSharp.Aspects.MethodExecutionArgs methodArgs = new global::PostSharp.Aspects.MethodExecutionArgs(null, null);
                    methodArgs.Exception = ex;
                    ExceptionAspects.strLastNameSet.OnException(methodArgs);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Serialized as strPassword; the getter returns the stored string exactly as it was set.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string strPassword {
            get {
                try {
                    return this.strPasswordField;
                }
                catch (Exception ex) {
                    global::PostSharp.Aspects.MethodExecutionArgs methodArgs = new global::PostSharp.Aspects.MethodExecutionArgs(null, null);
                    methodArgs.Exception = ex;
                    ExceptionAspects.strPasswordGet.OnException(methodArgs);
                    throw;
                }
            }
            set {
                try {
                    // Same reference comparison as the other string members, so equal text in a
                    // new instance still raises strPassword.
                    if ((object.ReferenceEquals(this.strPasswordField, value) != true)) {
                        this.strPasswordField = value;
                        this.RaisePropertyChanged("strPassword");
                    }
                }
                catch (Exception ex) {
                    global::PostSharp.Aspects.MethodExecutionArgs methodArgs = new global::PostSharp.Aspects.MethodExecutionArgs(null, null);
                    methodArgs.Exception = ex;
                    ExceptionAspects.strPasswordSet.OnException(methodArgs);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Serialized as strUserName; no trimming, case folding or validation is applied.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string strUserName {
            get {
                try {
                    return this.strUserNameField;
                }
                catch (Exception ex) {
                    global::PostSharp.Aspects.MethodExecutionArgs methodArgs = new global::PostSharp.Aspects.MethodExecutionArgs(null, null);
                    methodArgs.Exception = ex;
                    ExceptionAspects.strUserNameGet.OnException(methodArgs);
                    throw;
                }
            }
            set {
                try {
                    // Only a different string instance updates the field and raises strUserName;
                    // the same instance is ignored.
                    if ((object.ReferenceEquals(this.strUserNameField, value) != true)) {
                        this.strUserNameField = value;
                        this.RaisePropertyChanged("strUserName");
                    }
                }
                catch (Exception ex) {
                    global::PostSharp.Aspects.MethodExecutionArgs methodArgs = new global::PostSharp.Aspects.MethodExecutionArgs(null, null);
                    methodArgs.Exception = ex;
                    ExceptionAspects.strUserNameSet.OnException(methodArgs);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Serialized as tblBranch_intBranchID; only the id is held, with no branch object
        /// alongside it.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int tblBranch_intBranchID {
            get {
                try {
                    return this.tblBranch_intBranchIDField;
                }
                catch (Exception ex) {
                    global::PostSharp.Aspects.MethodExecutionArgs methodArgs = new global::PostSharp.Aspects.MethodExecutionArgs(null, null);
                    methodArgs.Exception = ex;
                    ExceptionAspects.tblBranch_intBranchIDGet.OnException(methodArgs);
                    throw;
                }
            }
            set {
                try {
                    // Setting the current branch id again is ignored; any other int is stored and
                    // raises tblBranch_intBranchID.
                    if ((this.tblBranch_intBranchIDField.Equals(value) != true)) {
                        this.tblBranch_intBranchIDField = value;
                        this.RaisePropertyChanged("tblBranch_intBranchID");
                    }
                }
                catch (Exception ex) {
                    global::PostSharp.Aspects.MethodExecutionArgs methodArgs = new global::PostSharp.Aspects.MethodExecutionArgs(null, null);
                    methodArgs.Exception = ex;
                    ExceptionAspects.tblBranch_intBranchIDSet.OnException(methodArgs);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Serialized as tblUserType; with IsReference on the contract, several users sharing one
        /// user-type instance can have it written once in a graph.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public braneTra.ConnectionManager.PortalConnectionProxy.tblUserTypes tblUserType {
            get {
                try {
                    return this.tblUserTypeField;
                }
                catch (Exception ex) {
                    global::PostSharp.Aspects.MethodExecutionArgs methodArgs = new global::PostSharp.Aspects.MethodExecutionArgs(null, null);
                    methodArgs.Exception = ex;
                    ExceptionAspects.tblUserTypeGet.OnException(methodArgs);
                    throw;
                }
            }
            set {
                try {
                    // Compared by reference, so assigning another user-type object with the same
                    // data still raises tblUserType. The tblUserType_intUserTypeID member is left
                    // untouched and may no longer agree with this object.
                    if ((object.ReferenceEquals(this.tblUserTypeField, value) != true)) {
                        this.tblUserTypeField = value;
                        this.RaisePropertyChanged("tblUserType");
                    }
                }
                catch (Exception ex) {
                    global::PostSharp.Aspects.MethodExecutionArgs methodArgs = new global::PostSharp.Aspects.MethodExecutionArgs(null, null);
                    methodArgs.Exception = ex;
                    ExceptionAspects.tblUserTypeSet.OnException(methodArgs);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Serialized as tblUserType_intUserTypeID; an id held apart from the tblUserType object
        /// above.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int tblUserType_intUserTypeID {
            get {
                try {
                    return this.tblUserType_intUserTypeIDField;
                }
                catch (Exception ex) {
                    global::PostSharp.Aspects.MethodExecutionArgs methodArgs = new global::PostSharp.Aspects.MethodExecutionArgs(null, null);
                    methodArgs.Exception = ex;
                    ExceptionAspects.tblUserType_intUserTypeIDGet.OnException(methodArgs);
                    throw;
                }
            }
            set {
                try {
                    // Changing this id does not replace or clear the tblUserType object.
                    if ((this.tblUserType_intUserTypeIDField.Equals(value) != true)) {
                        this.tblUserType_intUserTypeIDField = value;
                        this.RaisePropertyChanged("tblUserType_intUserTypeID");
                    }
                }
                catch (Exception ex) {
                    global::PostSharp.Aspects.MethodExecutionArgs methodArgs = new global::PostSharp.Aspects.MethodExecutionArgs(null, null);
                    methodArgs.Exception = ex;
                    ExceptionAspects.tblUserType_intUserTypeIDSet.OnException(methodArgs);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Serialized as ysnAdmin; defaults to false when never set or absent from the data.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ysnAdmin {
            get {
                try {
                    return this.ysnAdminField;
                }
                catch (Exception ex) {
                    global::PostSharp.Aspects.MethodExecutionArgs methodArgs = new global::PostSharp.Aspects.MethodExecutionArgs(null, null);
                    methodArgs.Exception = ex;
                    ExceptionAspects.ysnAdminGet.OnException(methodArgs);
                    throw;
                }
            }
            set {
                try {
                    // Bool value compare: setting false over false does nothing, while flipping to
                    // true stores it and raises ysnAdmin.
                    if ((this.ysnAdminField.Equals(value) != true)) {
                        this.ysnAdminField = value;
                        this.RaisePropertyChanged("ysnAdmin");
                    }
                }
                catch (Exception ex) {
                    global::PostSharp.Aspects.MethodExecutionArgs methodArgs = new global::PostSharp.Aspects.MethodExecutionArgs(null, null);
                    methodArgs.Exception = ex;
                    ExceptionAspects.ysnAdminSet.OnException(methodArgs);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Serialized as ysnSummitEnabled; defaults to false like ysnAdmin.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ysnSummitEnabled {
            get {
                try {
                    return this.ysnSummitEnabledField;
                }
                catch (Exception ex) {
                    global::PostSharp.Aspects.MethodExecutionArgs methodArgs = new global::PostSharp.Aspects.MethodExecutionArgs(null, null);
                    methodArgs.Exception = ex;
                    ExceptionAspects.ysnSummitEnabledGet.OnException(methodArgs);
                    throw;
                }
            }
            set {
                try {
                    // Only a real flip of the flag stores it and raises ysnSummitEnabled.
                    if ((this.ysnSummitEnabledField.Equals(value) != true)) {
                        this.ysnSummitEnabledField = value;
                        this.RaisePropertyChanged("ysnSummitEnabled");
                    }
                }
                catch (Exception ex) {
                    global::PostSharp.Aspects.MethodExecutionArgs methodArgs = new global::PostSharp.Aspects.MethodExecutionArgs(null, null);
                    methodArgs.Exception = ex;
                    ExceptionAspects.ysnSummitEnabledSet.OnException(methodArgs);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Custom accessors replace the compiler-made event so that both subscribing and raising go
        /// through propertyChangedField and every failure is routed to an aspect before being
        /// rethrown.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                try {
                    // Snapshot of the current delegate list; the loop below retries until the
                    // field still holds this snapshot at the moment of the swap.
                    global::System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedField;
                    global::System.ComponentModel.PropertyChangedEventHandler handler2;
                    do {
                        handler2 = handler;
                        // Combine builds a new delegate list and leaves the old one untouched;
                        // adding null yields the existing list, and adding to a null list yields
                        // the new handler alone.
                        System.ComponentModel.PropertyChangedEventHandler handler3 = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(handler2, value)));
                        // CompareExchange writes the combined list only if no other thread
                        // replaced the field since the snapshot. It returns the value it found, so
                        // a mismatch with handler2 means another add or remove won and the loop
                        // recombines from that newer list.
                        handler = global::System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, handler3, handler2);
                    }
                    while ((object.ReferenceEquals(handler, handler2) != true));
                }
                catch (Exception ex) {
                    global::PostSharp.Aspects.MethodExecutionArgs methodArgs = new global::PostSharp.Aspects.MethodExecutionArgs(null, null);
                    methodArgs.Exception = ex;
                    ExceptionAspects.PropertyChangedAdd.OnException(methodArgs);
                    throw;
                }
            }
            // Unsubscribing follows the same lock-free retry scheme as add.
            remove {
                try {
                    global::System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedField;
                    global::System.ComponentModel.PropertyChangedEventHandler handler2;
                    do {
                        handler2 = handler;
                        // Remove drops the last occurrence of the handler; removing a handler that
                        // was never added, or null, leaves the list unchanged, and removing the
                        // only handler yields null.
                        System.ComponentModel.PropertyChangedEventHandler handler3 = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(handler2, value)));
                        handler = global::System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, handler3, handler2);
                    }
                    while ((object.ReferenceEquals(handler, handler2) != true));
                }
                catch (Exception ex) {
                    global::PostSharp.Aspects.MethodExecutionArgs methodArgs = new global::PostSharp.Aspects.MethodExecutionArgs(null, null);
                    methodArgs.Exception = ex;
                    ExceptionAspects.PropertyChangedRemove.OnException(methodArgs);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Called by every data-member setter after it stores the new value, and open to subclasses
        /// so they can report their own property names.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            try {
                // Reading the field once into a local means a concurrent unsubscribe cannot turn
                // it null between the check and the call.
                global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedField;
                if ((propertyChanged != null)) {
                    // Handlers run synchronously on the setter's thread, in subscription order.
                    // During data-contract deserialization no handlers are attached yet, so
                    // nothing is raised.
                    propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                }
            }
            catch (Exception ex) {
                // A handler exception is reported twice on its way out: first here under
                // RaisePropertyChangedCall, then again in the calling setter's catch under that
                // property's aspect, before the caller receives the original exception.
                global::PostSharp.Aspects.MethodExecutionArgs methodArgs = new global::PostSharp.Aspects.MethodExecutionArgs(null, null);
                methodArgs.Exception = ex;
                ExceptionAspects.RaisePropertyChangedCall.OnException(methodArgs);
                throw;
            }
        }
        
        /// <summary>
        /// Data-contract deserialization builds instances without running constructors, so this
        /// path and ConstructorCall are reached only for objects created in code.
        /// </summary>
        public tblUsers() : 
                base() {
            // The try block is empty, so the catch can only be reached if the code placed in this
            // block throws.
            try {
            }
            catch (Exception ex) {
                global::PostSharp.Aspects.MethodExecutionArgs methodArgs = new global::PostSharp.Aspects.MethodExecutionArgs(null, null);
                methodArgs.Exception = ex;
                ExceptionAspects.ConstructorCall.OnException(methodArgs);
                throw;
            }
        }
        
        /// <summary>
        /// GibraltarException aspect type defined to avoid instantiating constantly.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal sealed class ExceptionAspects {
            
            /// <summary>
            /// Each field names the accessor, event accessor, method or constructor whose catch
            /// block uses it; they are readonly and set once by the static constructor below.
            /// </summary>
            internal static readonly global::Gibraltar.Agent.PostSharp.GException ExtensionDataGet;
            
            internal static readonly global::Gibraltar.Agent.PostSharp.GException ExtensionDataSet;
            
            internal static readonly global::Gibraltar.Agent.PostSharp.GException ConnectionsGet;
            
            internal static readonly global::Gibraltar.Agent.PostSharp.GException ConnectionsSet;
            
            internal static readonly global::Gibraltar.Agent.PostSharp.GException intConcurrencyIDGet;
            
            internal static readonly global::Gibraltar.Agent.PostSharp.GException intConcurrencyIDSet;
            
            internal static readonly global::Gibraltar.Agent.PostSharp.GException intUserIDGet;
            
            internal static readonly global::Gibraltar.Agent.PostSharp.GException intUserIDSet;
            
            internal static readonly global::Gibraltar.Agent.PostSharp.GException strFirstNameGet;
            
            internal static readonly global::Gibraltar.Agent.PostSharp.GException strFirstNameSet;
            
            internal static readonly global::Gibraltar.Agent.PostSharp.GException strLastNameGet;
            
            internal static readonly global::Gibraltar.Agent.PostSharp.GException strLastNameSet;
            
            internal static readonly global::Gibraltar.Agent.PostSharp.GException strPasswordGet;
            
            internal static readonly global::Gibraltar.Agent.PostSharp.GException strPasswordSet;
            
            internal static readonly global::Gibraltar.Agent.PostSharp.GException strUserNameGet;
            
            internal static readonly global::Gibraltar.Agent.PostSharp.GException strUserNameSet;
            
            internal static readonly global::Gibraltar.Agent.PostSharp.GException tblBranch_intBranchIDGet;
            
            internal static readonly global::Gibraltar.Agent.PostSharp.GException tblBranch_intBranchIDSet;
            
            internal static readonly global::Gibraltar.Agent.PostSharp.GException tblUserTypeGet;
            
            internal static readonly global::Gibraltar.Agent.PostSharp.GException tblUserTypeSet;
            
            internal static readonly global::Gibraltar.Agent.PostSharp.GException tblUserType_intUserTypeIDGet;
            
            internal static readonly global::Gibraltar.Agent.PostSharp.GException tblUserType_intUserTypeIDSet;
            
            internal static readonly global::Gibraltar.Agent.PostSharp.GException ysnAdminGet;
            
            internal static readonly global::Gibraltar.Agent.PostSharp.GException ysnAdminSet;
            
            internal static readonly global::Gibraltar.Agent.PostSharp.GException ysnSummitEnabledGet;
            
            internal static readonly global::Gibraltar.Agent.PostSharp.GException ysnSummitEnabledSet;
            
            /// <summary>
            /// Aspects for the add and remove accessors of PropertyChanged.
            /// </summary>
            internal static readonly global::Gibraltar.Agent.PostSharp.GException PropertyChangedAdd;
            
            internal static readonly global::Gibraltar.Agent.PostSharp.GException PropertyChangedRemove;
            
            /// <summary>
            /// Used only by RaisePropertyChanged, so an exception from a handler reaches it before
            /// the setter's own aspect.
            /// </summary>
            internal static readonly global::Gibraltar.Agent.PostSharp.GException RaisePropertyChangedCall;
            
            /// <summary>
            /// Used only by the public constructor's catch block.
            /// </summary>
            internal static readonly global::Gibraltar.Agent.PostSharp.GException ConstructorCall;
            
            /// <summary>
            /// Each aspect is taken from a fixed slot of ExceptionAspectTable.aspects1, cast to GException. A failed
            /// cast or a slot out of range throws TypeInitializationException the first time any
            /// member of tblUsers hits an exception, and every later use of ExceptionAspects
            /// rethrows that same error. The slots 222 to 251 run in declaration order, two per
            /// property (get, then set), followed by the event, raise and constructor slots. Adding
            /// or reordering members here must keep that mapping in step.
            /// </summary>
            static ExceptionAspects() {
                // A slot holding null casts without error and leaves the field null; the
                // OnException call in the matching catch then throws NullReferenceException in
                // place of the rethrow of the original exception.
                ExtensionDataGet = ((global::Gibraltar.Agent.PostSharp.GException)(global::braneTra.ConnectionManager.ExceptionAspectTable.aspects1[222]));
                ExtensionDataSet = ((global::Gibraltar.Agent.PostSharp.GException)(global::braneTra.ConnectionManager.ExceptionAspectTable.aspects1[223]));
                ConnectionsGet = ((global::Gibraltar.Agent.PostSharp.GException)(global::braneTra.ConnectionManager.ExceptionAspectTable.aspects1[224]));
                ConnectionsSet = ((global::Gibraltar.Agent.PostSharp.GException)(global::braneTra.ConnectionManager.ExceptionAspectTable.aspects1[225]));
                intConcurrencyIDGet = ((global::Gibraltar.Agent.PostSharp.GException)(global::braneTra.ConnectionManager.ExceptionAspectTable.aspects1[226]));
                intConcurrencyIDSet = ((global::Gibraltar.Agent.PostSharp.GException)(global::braneTra.ConnectionManager.ExceptionAspectTable.aspects1[227]));
                intUserIDGet = ((global::Gibraltar.Agent.PostSharp.GException)(global::braneTra.ConnectionManager.ExceptionAspectTable.aspects1[228]));
                intUserIDSet = ((global::Gibraltar.Agent.PostSharp.GException)(global::braneTra.ConnectionManager.ExceptionAspectTable.aspects1[229]));
                strFirstNameGet = ((global::Gibraltar.Agent.PostSharp.GException)(global::braneTra.ConnectionManager.ExceptionAspectTable.aspects1[230]));
                strFirstNameSet = ((global::Gibraltar.Agent.PostSharp.GException)(global::braneTra.ConnectionManager.ExceptionAspectTable.aspects1[231]));
                strLastNameGet = ((global::Gibraltar.Agent.PostSharp.GException)(global::braneTra.ConnectionManager.ExceptionAspectTable.aspects1[232]));
                strLastNameSet = ((global::Gibraltar.Agent.PostSharp.GException)(global::braneTra.ConnectionManager.ExceptionAspectTable.aspects1[233]));
                strPasswordGet = ((global::Gibraltar.Agent.PostSharp.GException)(global::braneTra.ConnectionManager.ExceptionAspectTable.aspects1[234]));
                strPasswordSet = ((global::Gibraltar.Agent.PostSharp.GException)(global::braneTra.ConnectionManager.ExceptionAspectTable.aspects1[235]));
                strUserNameGet = ((global::Gibraltar.Agent.PostSharp.GException)(global::braneTra.ConnectionManager.ExceptionAspectTable.aspects1[236]));
                strUserNameSet = ((global::Gibraltar.Agent.PostSharp.GException)(global::braneTra.ConnectionManager.ExceptionAspectTable.aspects1[237]));
                tblBranch_intBranchIDGet = ((global::Gibraltar.Agent.PostSharp.GException)(global::braneTra.ConnectionManager.ExceptionAspectTable.aspects1[238]));
                tblBranch_intBranchIDSet = ((global::Gibraltar.Agent.PostSharp.GException)(global::braneTra.ConnectionManager.ExceptionAspectTable.aspects1[239]));
                tblUserTypeGet = ((global::Gibraltar.Agent.PostSharp.GException)(global::braneTra.ConnectionManager.ExceptionAspectTable.aspects1[240]));
                tblUserTypeSet = ((global::Gibraltar.Agent.PostSharp.GException)(global::braneTra.ConnectionManager.ExceptionAspectTable.aspects1[241]));
                tblUserType_intUserTypeIDGet = ((global::Gibraltar.Agent.PostSharp.GException)(global::braneTra.ConnectionManager.ExceptionAspectTable.aspects1[242]));
                tblUserType_intUserTypeIDSet = ((global::Gibraltar.Agent.PostSharp.GException)(global::braneTra.ConnectionManager.ExceptionAspectTable.aspects1[243]));
                ysnAdminGet = ((global::Gibraltar.Agent.PostSharp.GException)(global::braneTra.ConnectionManager.ExceptionAspectTable.aspects1[244]));
                ysnAdminSet = ((global::Gibraltar.Agent.PostSharp.GException)(global::braneTra.ConnectionManager.ExceptionAspectTable.aspects1[245]));
                ysnSummitEnabledGet = ((global::Gibraltar.Agent.PostSharp.GException)(global::braneTra.ConnectionManager.ExceptionAspectTable.aspects1[246]));
                ysnSummitEnabledSet = ((global::Gibraltar.Agent.PostSharp.GException)(global::braneTra.ConnectionManager.ExceptionAspectTable.aspects1[247]));
                PropertyChangedAdd = ((global::Gibraltar.Agent.PostSharp.GException)(global::braneTra.ConnectionManager.ExceptionAspectTable.aspects1[248]));
                PropertyChangedRemove = ((global::Gibraltar.Agent.PostSharp.GException)(global::braneTra.ConnectionManager.ExceptionAspectTable.aspects1[249]));
                RaisePropertyChangedCall = ((global::Gibraltar.Agent.PostSharp.GException)(global::braneTra.ConnectionManager.ExceptionAspectTable.aspects1[250]));
                // Last assignment in the sequence; a new member added to this class needs its own
                // field here, its own slot in the shared table, and a catch block that uses it.
                ConstructorCall = ((global::Gibraltar.Agent.PostSharp.GException)(global::braneTra.ConnectionManager.ExceptionAspectTable.aspects1[251]));
            }
        }
    }
}
