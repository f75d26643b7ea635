namespace braneTra.ConnectionManager.AuditProxy {
    
    /// <summary>What the AuditService answers to Process: the error that kept the audit record from being kept, if any.</summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="AuditInfo", Namespace="http://schemas.datacontract.org/2004/07/braneTra.AuditTrail.Models")]
    public class AuditInfo {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Exception Exception { get; set; }
    }
}
