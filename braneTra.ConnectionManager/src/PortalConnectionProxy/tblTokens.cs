namespace braneTra.ConnectionManager.PortalConnectionProxy {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="tblTokens", Namespace="http://schemas.datacontract.org/2004/07/i21Portal.Domain.Models", IsReference=true)]
    public class tblTokens : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> dtmLastRefreshedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int intConcurrencyIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int intTokenIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> intUserIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string strClientIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid strTokenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private tblConnections tblConnectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int tblConnection_intConnectionIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private tblModules tblModuleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int tblModule_intModuleIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ysnAllocatedField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> dtmLastRefreshed {
            get {
                return this.dtmLastRefreshedField;
            }
            set {
                if ((this.dtmLastRefreshedField.Equals(value) != true)) {
                    this.dtmLastRefreshedField = value;
                    this.RaisePropertyChanged("dtmLastRefreshed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int intConcurrencyID {
            get {
                return this.intConcurrencyIDField;
            }
            set {
                if ((this.intConcurrencyIDField.Equals(value) != true)) {
                    this.intConcurrencyIDField = value;
                    this.RaisePropertyChanged("intConcurrencyID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int intTokenID {
            get {
                return this.intTokenIDField;
            }
            set {
                if ((this.intTokenIDField.Equals(value) != true)) {
                    this.intTokenIDField = value;
                    this.RaisePropertyChanged("intTokenID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> intUserID {
            get {
                return this.intUserIDField;
            }
            set {
                if ((this.intUserIDField.Equals(value) != true)) {
                    this.intUserIDField = value;
                    this.RaisePropertyChanged("intUserID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strClientID {
            get {
                return this.strClientIDField;
            }
            set {
                if ((object.ReferenceEquals(this.strClientIDField, value) != true)) {
                    this.strClientIDField = value;
                    this.RaisePropertyChanged("strClientID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid strToken {
            get {
                return this.strTokenField;
            }
            set {
                if ((this.strTokenField.Equals(value) != true)) {
                    this.strTokenField = value;
                    this.RaisePropertyChanged("strToken");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public tblConnections tblConnection {
            get {
                return this.tblConnectionField;
            }
            set {
                if ((object.ReferenceEquals(this.tblConnectionField, value) != true)) {
                    this.tblConnectionField = value;
                    this.RaisePropertyChanged("tblConnection");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int tblConnection_intConnectionID {
            get {
                return this.tblConnection_intConnectionIDField;
            }
            set {
                if ((this.tblConnection_intConnectionIDField.Equals(value) != true)) {
                    this.tblConnection_intConnectionIDField = value;
                    this.RaisePropertyChanged("tblConnection_intConnectionID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public tblModules tblModule {
            get {
                return this.tblModuleField;
            }
            set {
                if ((object.ReferenceEquals(this.tblModuleField, value) != true)) {
                    this.tblModuleField = value;
                    this.RaisePropertyChanged("tblModule");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int tblModule_intModuleID {
            get {
                return this.tblModule_intModuleIDField;
            }
            set {
                if ((this.tblModule_intModuleIDField.Equals(value) != true)) {
                    this.tblModule_intModuleIDField = value;
                    this.RaisePropertyChanged("tblModule_intModuleID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ysnAllocated {
            get {
                return this.ysnAllocatedField;
            }
            set {
                if ((this.ysnAllocatedField.Equals(value) != true)) {
                    this.ysnAllocatedField = value;
                    this.RaisePropertyChanged("ysnAllocated");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(handler2, value)));
                    handler = global::System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, handler3, handler2);
                }
                while ((handler != handler2));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(handler2, value)));
                    handler = global::System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, handler3, handler2);
                }
                while ((handler != handler2));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
