namespace braneTra.ConnectionManager.PortalConnectionProxy {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="tblConnections", Namespace="http://schemas.datacontract.org/2004/07/i21Portal.Domain.Models", IsReference=true)]
    public class tblConnections : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private braneTra.ConnectionManager.PortalConnectionProxy.tblConnectionDetails[] ConnectionDetailsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private braneTra.ConnectionManager.PortalConnectionProxy.tblTokens[] TokensField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private braneTra.ConnectionManager.PortalConnectionProxy.tblUsers[] UsersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int intConcurrencyIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int intConnectionIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string strBOSUriField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string strConnectionNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string strDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string strForwardedUriField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string strLicenseKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string strSiteIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int tblBranch_intBranchIDField;
        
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
        public braneTra.ConnectionManager.PortalConnectionProxy.tblConnectionDetails[] ConnectionDetails {
            get {
                return this.ConnectionDetailsField;
            }
            set {
                if ((object.ReferenceEquals(this.ConnectionDetailsField, value) != true)) {
                    this.ConnectionDetailsField = value;
                    this.RaisePropertyChanged("ConnectionDetails");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public braneTra.ConnectionManager.PortalConnectionProxy.tblTokens[] Tokens {
            get {
                return this.TokensField;
            }
            set {
                if ((object.ReferenceEquals(this.TokensField, value) != true)) {
                    this.TokensField = value;
                    this.RaisePropertyChanged("Tokens");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public braneTra.ConnectionManager.PortalConnectionProxy.tblUsers[] Users {
            get {
                return this.UsersField;
            }
            set {
                if ((object.ReferenceEquals(this.UsersField, value) != true)) {
                    this.UsersField = value;
                    this.RaisePropertyChanged("Users");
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
        public int intConnectionID {
            get {
                return this.intConnectionIDField;
            }
            set {
                if ((this.intConnectionIDField.Equals(value) != true)) {
                    this.intConnectionIDField = value;
                    this.RaisePropertyChanged("intConnectionID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strBOSUri {
            get {
                return this.strBOSUriField;
            }
            set {
                if ((object.ReferenceEquals(this.strBOSUriField, value) != true)) {
                    this.strBOSUriField = value;
                    this.RaisePropertyChanged("strBOSUri");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strConnectionName {
            get {
                return this.strConnectionNameField;
            }
            set {
                if ((object.ReferenceEquals(this.strConnectionNameField, value) != true)) {
                    this.strConnectionNameField = value;
                    this.RaisePropertyChanged("strConnectionName");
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
        public string strForwardedUri {
            get {
                return this.strForwardedUriField;
            }
            set {
                if ((object.ReferenceEquals(this.strForwardedUriField, value) != true)) {
                    this.strForwardedUriField = value;
                    this.RaisePropertyChanged("strForwardedUri");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strLicenseKey {
            get {
                return this.strLicenseKeyField;
            }
            set {
                if ((object.ReferenceEquals(this.strLicenseKeyField, value) != true)) {
                    this.strLicenseKeyField = value;
                    this.RaisePropertyChanged("strLicenseKey");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strSiteID {
            get {
                return this.strSiteIDField;
            }
            set {
                if ((object.ReferenceEquals(this.strSiteIDField, value) != true)) {
                    this.strSiteIDField = value;
                    this.RaisePropertyChanged("strSiteID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int tblBranch_intBranchID {
            get {
                return this.tblBranch_intBranchIDField;
            }
            set {
                if ((this.tblBranch_intBranchIDField.Equals(value) != true)) {
                    this.tblBranch_intBranchIDField = value;
                    this.RaisePropertyChanged("tblBranch_intBranchID");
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
