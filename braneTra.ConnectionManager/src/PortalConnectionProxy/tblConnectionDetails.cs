namespace braneTra.ConnectionManager.PortalConnectionProxy {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="tblConnectionDetails", Namespace="http://schemas.datacontract.org/2004/07/i21Portal.Domain.Models", IsReference=true)]
    [Gibraltar.Agent.PostSharp.GException]
    public class tblConnectionDetails : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private braneTra.ConnectionManager.PortalConnectionProxy.tblConnections ConnectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private braneTra.ConnectionManager.PortalConnectionProxy.tblModules[] ModulesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int intConcurrencyIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int intConnectionDetailIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string strConnectionDetailNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string strDatabaseNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string strDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string strPasswordField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string strServerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string strUserNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int tblConnection_intConnectionIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ysnDomainAuthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ysnSummitDBField;
        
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
        public braneTra.ConnectionManager.PortalConnectionProxy.tblConnections Connection {
            get {
                return this.ConnectionField;
            }
            set {
                if ((object.ReferenceEquals(this.ConnectionField, value) != true)) {
                    this.ConnectionField = value;
                    this.RaisePropertyChanged("Connection");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public braneTra.ConnectionManager.PortalConnectionProxy.tblModules[] Modules {
            get {
                return this.ModulesField;
            }
            set {
                if ((object.ReferenceEquals(this.ModulesField, value) != true)) {
                    this.ModulesField = value;
                    this.RaisePropertyChanged("Modules");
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
        public int intConnectionDetailID {
            get {
                return this.intConnectionDetailIDField;
            }
            set {
                if ((this.intConnectionDetailIDField.Equals(value) != true)) {
                    this.intConnectionDetailIDField = value;
                    this.RaisePropertyChanged("intConnectionDetailID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strConnectionDetailName {
            get {
                return this.strConnectionDetailNameField;
            }
            set {
                if ((object.ReferenceEquals(this.strConnectionDetailNameField, value) != true)) {
                    this.strConnectionDetailNameField = value;
                    this.RaisePropertyChanged("strConnectionDetailName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strDatabaseName {
            get {
                return this.strDatabaseNameField;
            }
            set {
                if ((object.ReferenceEquals(this.strDatabaseNameField, value) != true)) {
                    this.strDatabaseNameField = value;
                    this.RaisePropertyChanged("strDatabaseName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strDescription {
            get {
                return this.strDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.strDescriptionField, value) != true)) {
                    this.strDescriptionField = value;
                    this.RaisePropertyChanged("strDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strPassword {
            get {
                return this.strPasswordField;
            }
            set {
                if ((object.ReferenceEquals(this.strPasswordField, value) != true)) {
                    this.strPasswordField = value;
                    this.RaisePropertyChanged("strPassword");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strServerName {
            get {
                return this.strServerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.strServerNameField, value) != true)) {
                    this.strServerNameField = value;
                    this.RaisePropertyChanged("strServerName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strUserName {
            get {
                return this.strUserNameField;
            }
            set {
                if ((object.ReferenceEquals(this.strUserNameField, value) != true)) {
                    this.strUserNameField = value;
                    this.RaisePropertyChanged("strUserName");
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
        public bool ysnDomainAuth {
            get {
                return this.ysnDomainAuthField;
            }
            set {
                if ((this.ysnDomainAuthField.Equals(value) != true)) {
                    this.ysnDomainAuthField = value;
                    this.RaisePropertyChanged("ysnDomainAuth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ysnSummitDB {
            get {
                return this.ysnSummitDBField;
            }
            set {
                if ((this.ysnSummitDBField.Equals(value) != true)) {
                    this.ysnSummitDBField = value;
                    this.RaisePropertyChanged("ysnSummitDB");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
