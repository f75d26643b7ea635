namespace braneTra.ConnectionManager.AuditProxy {
    [System.Runtime.Serialization.DataContractAttribute(Name="tblAuditDetail", Namespace="http://schemas.datacontract.org/2004/07/braneTra.AuditTrail.Models", IsReference=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class tblAuditDetail : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private braneTra.ConnectionManager.AuditProxy.tblAuditColumnDetail[] ColumnDetailsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private braneTra.ConnectionManager.AuditProxy.tblAuditMaster MasterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int intAuditIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int intDetailIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string strRecordIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string strTableNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string strTypeField;
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public braneTra.ConnectionManager.AuditProxy.tblAuditColumnDetail[] ColumnDetails {
            get {
                return this.ColumnDetailsField;
            }
            set {
                if ((object.ReferenceEquals(this.ColumnDetailsField, value) != true)) {
                    this.ColumnDetailsField = value;
                    this.RaisePropertyChanged("ColumnDetails");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public braneTra.ConnectionManager.AuditProxy.tblAuditMaster Master {
            get {
                return this.MasterField;
            }
            set {
                if ((object.ReferenceEquals(this.MasterField, value) != true)) {
                    this.MasterField = value;
                    this.RaisePropertyChanged("Master");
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
        public int intDetailID {
            get {
                return this.intDetailIDField;
            }
            set {
                if ((this.intDetailIDField.Equals(value) != true)) {
                    this.intDetailIDField = value;
                    this.RaisePropertyChanged("intDetailID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strRecordID {
            get {
                return this.strRecordIDField;
            }
            set {
                if ((object.ReferenceEquals(this.strRecordIDField, value) != true)) {
                    this.strRecordIDField = value;
                    this.RaisePropertyChanged("strRecordID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strTableName {
            get {
                return this.strTableNameField;
            }
            set {
                if ((object.ReferenceEquals(this.strTableNameField, value) != true)) {
                    this.strTableNameField = value;
                    this.RaisePropertyChanged("strTableName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strType {
            get {
                return this.strTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.strTypeField, value) != true)) {
                    this.strTypeField = value;
                    this.RaisePropertyChanged("strType");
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
    
    [System.Runtime.Serialization.DataContractAttribute(Name="tblAuditColumnDetail", Namespace="http://schemas.datacontract.org/2004/07/braneTra.AuditTrail.Models", IsReference=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class tblAuditColumnDetail : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private braneTra.ConnectionManager.AuditProxy.tblAuditDetail TableDetailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int intColumnDetailIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int intDetailIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string strFieldNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string strNewValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string strOldValueField;
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public braneTra.ConnectionManager.AuditProxy.tblAuditDetail TableDetail {
            get {
                return this.TableDetailField;
            }
            set {
                if ((object.ReferenceEquals(this.TableDetailField, value) != true)) {
                    this.TableDetailField = value;
                    this.RaisePropertyChanged("TableDetail");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int intColumnDetailID {
            get {
                return this.intColumnDetailIDField;
            }
            set {
                if ((this.intColumnDetailIDField.Equals(value) != true)) {
                    this.intColumnDetailIDField = value;
                    this.RaisePropertyChanged("intColumnDetailID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int intDetailID {
            get {
                return this.intDetailIDField;
            }
            set {
                if ((this.intDetailIDField.Equals(value) != true)) {
                    this.intDetailIDField = value;
                    this.RaisePropertyChanged("intDetailID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strFieldName {
            get {
                return this.strFieldNameField;
            }
            set {
                if ((object.ReferenceEquals(this.strFieldNameField, value) != true)) {
                    this.strFieldNameField = value;
                    this.RaisePropertyChanged("strFieldName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strNewValue {
            get {
                return this.strNewValueField;
            }
            set {
                if ((object.ReferenceEquals(this.strNewValueField, value) != true)) {
                    this.strNewValueField = value;
                    this.RaisePropertyChanged("strNewValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strOldValue {
            get {
                return this.strOldValueField;
            }
            set {
                if ((object.ReferenceEquals(this.strOldValueField, value) != true)) {
                    this.strOldValueField = value;
                    this.RaisePropertyChanged("strOldValue");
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
