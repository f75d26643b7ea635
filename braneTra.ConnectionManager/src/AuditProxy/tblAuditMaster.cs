namespace braneTra.ConnectionManager.AuditProxy {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="tblAuditMaster", Namespace="http://schemas.datacontract.org/2004/07/braneTra.AuditTrail.Models", IsReference=true)]
    public class tblAuditMaster : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private braneTra.ConnectionManager.AuditProxy.tblAuditDetail[] DetailsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime dtmDateUpdatedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int intAuditIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string strApplicationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string strChangedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string strMachineIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string strReferenceField;

        private System.ComponentModel.PropertyChangedEventHandler propertyChangedField;


        [System.ComponentModel.Browsable(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public braneTra.ConnectionManager.AuditProxy.tblAuditDetail[] Details {
            get {
                return this.DetailsField;
            }
            set {
                if ((object.ReferenceEquals(this.DetailsField, value) != true)) {
                    this.DetailsField = value;
                    this.RaisePropertyChanged("Details");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime dtmDateUpdated {
            get {
                return this.dtmDateUpdatedField;
            }
            set {
                if ((this.dtmDateUpdatedField.Equals(value) != true)) {
                    this.dtmDateUpdatedField = value;
                    this.RaisePropertyChanged("dtmDateUpdated");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int intAuditID {
            get {
                return this.intAuditIDField;
            }
            set {
                if ((this.intAuditIDField.Equals(value) != true)) {
                    this.intAuditIDField = value;
                    this.RaisePropertyChanged("intAuditID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strApplication {
            get {
                return this.strApplicationField;
            }
            set {
                if ((object.ReferenceEquals(this.strApplicationField, value) != true)) {
                    this.strApplicationField = value;
                    this.RaisePropertyChanged("strApplication");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strChangedBy {
            get {
                return this.strChangedByField;
            }
            set {
                if ((object.ReferenceEquals(this.strChangedByField, value) != true)) {
                    this.strChangedByField = value;
                    this.RaisePropertyChanged("strChangedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strMachineID {
            get {
                return this.strMachineIDField;
            }
            set {
                if ((object.ReferenceEquals(this.strMachineIDField, value) != true)) {
                    this.strMachineIDField = value;
                    this.RaisePropertyChanged("strMachineID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strReference {
            get {
                return this.strReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.strReferenceField, value) != true)) {
                    this.strReferenceField = value;
                    this.RaisePropertyChanged("strReference");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged2;
                do {
                    propertyChanged2 = propertyChanged;
                    System.ComponentModel.PropertyChangedEventHandler value2 =
                        (System.ComponentModel.PropertyChangedEventHandler) System.Delegate.Combine(propertyChanged2, value);
                    propertyChanged = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(
                        ref this.propertyChangedField, value2, propertyChanged2);
                } while (propertyChanged != propertyChanged2);
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged2;
                do {
                    propertyChanged2 = propertyChanged;
                    System.ComponentModel.PropertyChangedEventHandler value2 =
                        (System.ComponentModel.PropertyChangedEventHandler) System.Delegate.Remove(propertyChanged2, value);
                    propertyChanged = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(
                        ref this.propertyChangedField, value2, propertyChanged2);
                } while (propertyChanged != propertyChanged2);
            }
        }

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this,
                    new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
