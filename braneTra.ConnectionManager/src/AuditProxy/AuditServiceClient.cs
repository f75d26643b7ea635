namespace braneTra.ConnectionManager.AuditProxy
{
    using System;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AuditServiceClient : System.ServiceModel.ClientBase<braneTra.ConnectionManager.AuditProxy.IAuditService>, braneTra.ConnectionManager.AuditProxy.IAuditService
    {
        
        private braneTra.ConnectionManager.AuditProxy.AuditServiceClient.BeginOperationDelegate onBeginProcessDelegate;
        
        private braneTra.ConnectionManager.AuditProxy.AuditServiceClient.EndOperationDelegate onEndProcessDelegate;
        
        private System.Threading.SendOrPostCallback onProcessCompletedDelegate;
        
        private braneTra.ConnectionManager.AuditProxy.AuditServiceClient.BeginOperationDelegate onBeginGetAuditLogsDelegate;
        
        private braneTra.ConnectionManager.AuditProxy.AuditServiceClient.EndOperationDelegate onEndGetAuditLogsDelegate;
        
        private System.Threading.SendOrPostCallback onGetAuditLogsCompletedDelegate;
        
        private braneTra.ConnectionManager.AuditProxy.AuditServiceClient.BeginOperationDelegate onBeginGetTotalAuditLogsDelegate;
        
        private braneTra.ConnectionManager.AuditProxy.AuditServiceClient.EndOperationDelegate onEndGetTotalAuditLogsDelegate;
        
        private System.Threading.SendOrPostCallback onGetTotalAuditLogsCompletedDelegate;
        
        public event System.EventHandler<braneTra.ConnectionManager.AuditProxy.ProcessCompletedEventArgs> ProcessCompleted;
        
        public event System.EventHandler<braneTra.ConnectionManager.AuditProxy.GetAuditLogsCompletedEventArgs> GetAuditLogsCompleted;
        
        public event System.EventHandler<braneTra.ConnectionManager.AuditProxy.GetTotalAuditLogsCompletedEventArgs> GetTotalAuditLogsCompleted;
        
        public AuditServiceClient()
        {
        }
        
        public AuditServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public AuditServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public AuditServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public AuditServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public braneTra.ConnectionManager.AuditProxy.AuditInfo Process(braneTra.ConnectionManager.AuditProxy.tblAuditMaster auditRecord)
        {
            return base.Channel.Process(auditRecord);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginProcess(braneTra.ConnectionManager.AuditProxy.tblAuditMaster auditRecord, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginProcess(auditRecord, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public braneTra.ConnectionManager.AuditProxy.AuditInfo EndProcess(System.IAsyncResult result)
        {
            return base.Channel.EndProcess(result);
        }
        
        private System.IAsyncResult OnBeginProcess(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            braneTra.ConnectionManager.AuditProxy.tblAuditMaster auditRecord = ((braneTra.ConnectionManager.AuditProxy.tblAuditMaster)(inValues[0]));
            return this.BeginProcess(auditRecord, callback, asyncState);
        }
        
        private object[] OnEndProcess(System.IAsyncResult result)
        {
            braneTra.ConnectionManager.AuditProxy.AuditInfo retVal = this.EndProcess(result);
            return new object[] {
                    retVal};
        }
        
        private void OnProcessCompleted(object state)
        {
            if ((this.ProcessCompleted != null)) {
                System.ServiceModel.ClientBase<IAuditService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAuditService>.InvokeAsyncCompletedEventArgs)(state));
                this.ProcessCompleted(this, new braneTra.ConnectionManager.AuditProxy.ProcessCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ProcessAsync(braneTra.ConnectionManager.AuditProxy.tblAuditMaster auditRecord)
        {
            this.ProcessAsync(auditRecord, null);
        }
        
        public void ProcessAsync(braneTra.ConnectionManager.AuditProxy.tblAuditMaster auditRecord, object userState)
        {
            if ((this.onBeginProcessDelegate == null)) {
                this.onBeginProcessDelegate = new BeginOperationDelegate(this.OnBeginProcess);
            }
            if ((this.onEndProcessDelegate == null)) {
                this.onEndProcessDelegate = new EndOperationDelegate(this.OnEndProcess);
            }
            if ((this.onProcessCompletedDelegate == null)) {
                this.onProcessCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnProcessCompleted);
            }
            base.InvokeAsync(this.onBeginProcessDelegate, new object[] {
                        auditRecord}, this.onEndProcessDelegate, this.onProcessCompletedDelegate, userState);
        }
        
        public braneTra.ConnectionManager.AuditProxy.tblAuditMaster[] GetAuditLogs(string applicationName, int startIndex, int pageSize)
        {
            return base.Channel.GetAuditLogs(applicationName, startIndex, pageSize);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAuditLogs(string applicationName, int startIndex, int pageSize, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetAuditLogs(applicationName, startIndex, pageSize, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public braneTra.ConnectionManager.AuditProxy.tblAuditMaster[] EndGetAuditLogs(System.IAsyncResult result)
        {
            return base.Channel.EndGetAuditLogs(result);
        }
        
        private System.IAsyncResult OnBeginGetAuditLogs(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string applicationName = ((string)(inValues[0]));
            int startIndex = ((int)(inValues[1]));
            int pageSize = ((int)(inValues[2]));
            return this.BeginGetAuditLogs(applicationName, startIndex, pageSize, callback, asyncState);
        }
        
        private object[] OnEndGetAuditLogs(System.IAsyncResult result)
        {
            braneTra.ConnectionManager.AuditProxy.tblAuditMaster[] retVal = this.EndGetAuditLogs(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAuditLogsCompleted(object state)
        {
            if ((this.GetAuditLogsCompleted != null)) {
                System.ServiceModel.ClientBase<IAuditService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAuditService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAuditLogsCompleted(this, new braneTra.ConnectionManager.AuditProxy.GetAuditLogsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAuditLogsAsync(string applicationName, int startIndex, int pageSize)
        {
            this.GetAuditLogsAsync(applicationName, startIndex, pageSize, null);
        }
        
        public void GetAuditLogsAsync(string applicationName, int startIndex, int pageSize, object userState)
        {
            if ((this.onBeginGetAuditLogsDelegate == null)) {
                this.onBeginGetAuditLogsDelegate = new BeginOperationDelegate(this.OnBeginGetAuditLogs);
            }
            if ((this.onEndGetAuditLogsDelegate == null)) {
                this.onEndGetAuditLogsDelegate = new EndOperationDelegate(this.OnEndGetAuditLogs);
            }
            if ((this.onGetAuditLogsCompletedDelegate == null)) {
                this.onGetAuditLogsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAuditLogsCompleted);
            }
            base.InvokeAsync(this.onBeginGetAuditLogsDelegate, new object[] {
                        applicationName,
                        startIndex,
                        pageSize}, this.onEndGetAuditLogsDelegate, this.onGetAuditLogsCompletedDelegate, userState);
        }
        
        public int GetTotalAuditLogs(string applicationName)
        {
            return base.Channel.GetTotalAuditLogs(applicationName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetTotalAuditLogs(string applicationName, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetTotalAuditLogs(applicationName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndGetTotalAuditLogs(System.IAsyncResult result)
        {
            return base.Channel.EndGetTotalAuditLogs(result);
        }
        
        private System.IAsyncResult OnBeginGetTotalAuditLogs(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string applicationName = ((string)(inValues[0]));
            return this.BeginGetTotalAuditLogs(applicationName, callback, asyncState);
        }
        
        private object[] OnEndGetTotalAuditLogs(System.IAsyncResult result)
        {
            int retVal = this.EndGetTotalAuditLogs(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetTotalAuditLogsCompleted(object state)
        {
            if ((this.GetTotalAuditLogsCompleted != null)) {
                System.ServiceModel.ClientBase<IAuditService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAuditService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetTotalAuditLogsCompleted(this, new braneTra.ConnectionManager.AuditProxy.GetTotalAuditLogsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetTotalAuditLogsAsync(string applicationName)
        {
            this.GetTotalAuditLogsAsync(applicationName, null);
        }
        
        public void GetTotalAuditLogsAsync(string applicationName, object userState)
        {
            if ((this.onBeginGetTotalAuditLogsDelegate == null)) {
                this.onBeginGetTotalAuditLogsDelegate = new BeginOperationDelegate(this.OnBeginGetTotalAuditLogs);
            }
            if ((this.onEndGetTotalAuditLogsDelegate == null)) {
                this.onEndGetTotalAuditLogsDelegate = new EndOperationDelegate(this.OnEndGetTotalAuditLogs);
            }
            if ((this.onGetTotalAuditLogsCompletedDelegate == null)) {
                this.onGetTotalAuditLogsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTotalAuditLogsCompleted);
            }
            base.InvokeAsync(this.onBeginGetTotalAuditLogsDelegate, new object[] {
                        applicationName}, this.onEndGetTotalAuditLogsDelegate, this.onGetTotalAuditLogsCompletedDelegate, userState);
        }
    }
}
