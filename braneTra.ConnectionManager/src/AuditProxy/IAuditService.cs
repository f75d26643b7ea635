#pragma warning disable 1591

namespace braneTra.ConnectionManager.AuditProxy {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="AuditProxy.IAuditService")]
    public interface IAuditService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuditService/Process", ReplyAction="http://tempuri.org/IAuditService/ProcessResponse")]
        braneTra.ConnectionManager.AuditProxy.AuditInfo Process(braneTra.ConnectionManager.AuditProxy.tblAuditMaster auditRecord);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAuditService/Process", ReplyAction="http://tempuri.org/IAuditService/ProcessResponse")]
        System.IAsyncResult BeginProcess(braneTra.ConnectionManager.AuditProxy.tblAuditMaster auditRecord, System.AsyncCallback callback, object asyncState);
        
        braneTra.ConnectionManager.AuditProxy.AuditInfo EndProcess(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuditService/GetAuditLogs", ReplyAction="http://tempuri.org/IAuditService/GetAuditLogsResponse")]
        braneTra.ConnectionManager.AuditProxy.tblAuditMaster[] GetAuditLogs(string applicationName, int startIndex, int pageSize);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAuditService/GetAuditLogs", ReplyAction="http://tempuri.org/IAuditService/GetAuditLogsResponse")]
        System.IAsyncResult BeginGetAuditLogs(string applicationName, int startIndex, int pageSize, System.AsyncCallback callback, object asyncState);
        
        braneTra.ConnectionManager.AuditProxy.tblAuditMaster[] EndGetAuditLogs(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuditService/GetTotalAuditLogs", ReplyAction="http://tempuri.org/IAuditService/GetTotalAuditLogsResponse")]
        int GetTotalAuditLogs(string applicationName);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAuditService/GetTotalAuditLogs", ReplyAction="http://tempuri.org/IAuditService/GetTotalAuditLogsResponse")]
        System.IAsyncResult BeginGetTotalAuditLogs(string applicationName, System.AsyncCallback callback, object asyncState);
        
        int EndGetTotalAuditLogs(System.IAsyncResult result);
    }
}

#pragma warning restore 1591
