namespace braneTra.BusinessObjectServer.PortalConnectionProxy {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ConnectionServiceClient : System.ServiceModel.ClientBase<IConnectionService>, IConnectionService {
        
        private BeginOperationDelegate onBeginAuthenticatePortalLoginDelegate;
        
        private EndOperationDelegate onEndAuthenticatePortalLoginDelegate;
        
        private System.Threading.SendOrPostCallback onAuthenticatePortalLoginCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetConnectionsDelegate;
        
        private EndOperationDelegate onEndGetConnectionsDelegate;
        
        private System.Threading.SendOrPostCallback onGetConnectionsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetModulesDelegate;
        
        private EndOperationDelegate onEndGetModulesDelegate;
        
        private System.Threading.SendOrPostCallback onGetModulesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetConnectionInfoDelegate;
        
        private EndOperationDelegate onEndGetConnectionInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetConnectionInfoCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetConnectionDetailDelegate;
        
        private EndOperationDelegate onEndGetConnectionDetailDelegate;
        
        private System.Threading.SendOrPostCallback onGetConnectionDetailCompletedDelegate;
        
        private BeginOperationDelegate onBeginAuthenticateLoginDelegate;
        
        private EndOperationDelegate onEndAuthenticateLoginDelegate;
        
        private System.Threading.SendOrPostCallback onAuthenticateLoginCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetSummitCompanyDelegate;
        
        private EndOperationDelegate onEndGetSummitCompanyDelegate;
        
        private System.Threading.SendOrPostCallback onGetSummitCompanyCompletedDelegate;
        
        public ConnectionServiceClient() {
        }
        
        public ConnectionServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ConnectionServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ConnectionServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ConnectionServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<AuthenticatePortalLoginCompletedEventArgs> AuthenticatePortalLoginCompleted;

        public event System.EventHandler<GetConnectionsCompletedEventArgs> GetConnectionsCompleted;

        public event System.EventHandler<GetModulesCompletedEventArgs> GetModulesCompleted;

        public event System.EventHandler<GetConnectionInfoCompletedEventArgs> GetConnectionInfoCompleted;

        public event System.EventHandler<GetConnectionDetailCompletedEventArgs> GetConnectionDetailCompleted;

        public event System.EventHandler<AuthenticateLoginCompletedEventArgs> AuthenticateLoginCompleted;

        public event System.EventHandler<GetSummitCompanyCompletedEventArgs> GetSummitCompanyCompleted;

        public braneTra.ConnectionManager.PortalConnectionProxy.tblConnections[] AuthenticatePortalLogin(string userName, string passWord) {
            return base.Channel.AuthenticatePortalLogin(userName, passWord);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAuthenticatePortalLogin(string userName, string passWord, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAuthenticatePortalLogin(userName, passWord, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public braneTra.ConnectionManager.PortalConnectionProxy.tblConnections[] EndAuthenticatePortalLogin(System.IAsyncResult result) {
            return base.Channel.EndAuthenticatePortalLogin(result);
        }
        
        private System.IAsyncResult OnBeginAuthenticatePortalLogin(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string userName = ((string)(inValues[0]));
            string passWord = ((string)(inValues[1]));
            return this.BeginAuthenticatePortalLogin(userName, passWord, callback, asyncState);
        }
        
        private object[] OnEndAuthenticatePortalLogin(System.IAsyncResult result) {
            braneTra.ConnectionManager.PortalConnectionProxy.tblConnections[] retVal = this.EndAuthenticatePortalLogin(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAuthenticatePortalLoginCompleted(object state) {
            if ((this.AuthenticatePortalLoginCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.AuthenticatePortalLoginCompleted(this, new AuthenticatePortalLoginCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AuthenticatePortalLoginAsync(string userName, string passWord) {
            this.AuthenticatePortalLoginAsync(userName, passWord, null);
        }
        
        public void AuthenticatePortalLoginAsync(string userName, string passWord, object userState) {
            if ((this.onBeginAuthenticatePortalLoginDelegate == null)) {
                this.onBeginAuthenticatePortalLoginDelegate = new BeginOperationDelegate(this.OnBeginAuthenticatePortalLogin);
            }
            if ((this.onEndAuthenticatePortalLoginDelegate == null)) {
                this.onEndAuthenticatePortalLoginDelegate = new EndOperationDelegate(this.OnEndAuthenticatePortalLogin);
            }
            if ((this.onAuthenticatePortalLoginCompletedDelegate == null)) {
                this.onAuthenticatePortalLoginCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAuthenticatePortalLoginCompleted);
            }
            base.InvokeAsync(this.onBeginAuthenticatePortalLoginDelegate, new object[] {
                        userName,
                        passWord}, this.onEndAuthenticatePortalLoginDelegate, this.onAuthenticatePortalLoginCompletedDelegate, userState);
        }
        
        public braneTra.ConnectionManager.PortalConnectionProxy.tblConnections[] GetConnections() {
            return base.Channel.GetConnections();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetConnections(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetConnections(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public braneTra.ConnectionManager.PortalConnectionProxy.tblConnections[] EndGetConnections(System.IAsyncResult result) {
            return base.Channel.EndGetConnections(result);
        }
        
        private System.IAsyncResult OnBeginGetConnections(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetConnections(callback, asyncState);
        }
        
        private object[] OnEndGetConnections(System.IAsyncResult result) {
            braneTra.ConnectionManager.PortalConnectionProxy.tblConnections[] retVal = this.EndGetConnections(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetConnectionsCompleted(object state) {
            if ((this.GetConnectionsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetConnectionsCompleted(this, new GetConnectionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetConnectionsAsync() {
            this.GetConnectionsAsync(null);
        }
        
        public void GetConnectionsAsync(object userState) {
            if ((this.onBeginGetConnectionsDelegate == null)) {
                this.onBeginGetConnectionsDelegate = new BeginOperationDelegate(this.OnBeginGetConnections);
            }
            if ((this.onEndGetConnectionsDelegate == null)) {
                this.onEndGetConnectionsDelegate = new EndOperationDelegate(this.OnEndGetConnections);
            }
            if ((this.onGetConnectionsCompletedDelegate == null)) {
                this.onGetConnectionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetConnectionsCompleted);
            }
            base.InvokeAsync(this.onBeginGetConnectionsDelegate, null, this.onEndGetConnectionsDelegate, this.onGetConnectionsCompletedDelegate, userState);
        }
        
        public braneTra.ConnectionManager.PortalConnectionProxy.tblModules[] GetModules() {
            return base.Channel.GetModules();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetModules(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetModules(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public braneTra.ConnectionManager.PortalConnectionProxy.tblModules[] EndGetModules(System.IAsyncResult result) {
            return base.Channel.EndGetModules(result);
        }
        
        private System.IAsyncResult OnBeginGetModules(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetModules(callback, asyncState);
        }
        
        private object[] OnEndGetModules(System.IAsyncResult result) {
            braneTra.ConnectionManager.PortalConnectionProxy.tblModules[] retVal = this.EndGetModules(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetModulesCompleted(object state) {
            if ((this.GetModulesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetModulesCompleted(this, new GetModulesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetModulesAsync() {
            this.GetModulesAsync(null);
        }
        
        public void GetModulesAsync(object userState) {
            if ((this.onBeginGetModulesDelegate == null)) {
                this.onBeginGetModulesDelegate = new BeginOperationDelegate(this.OnBeginGetModules);
            }
            if ((this.onEndGetModulesDelegate == null)) {
                this.onEndGetModulesDelegate = new EndOperationDelegate(this.OnEndGetModules);
            }
            if ((this.onGetModulesCompletedDelegate == null)) {
                this.onGetModulesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetModulesCompleted);
            }
            base.InvokeAsync(this.onBeginGetModulesDelegate, null, this.onEndGetModulesDelegate, this.onGetModulesCompletedDelegate, userState);
        }
        
        public braneTra.ConnectionManager.PortalConnectionProxy.tblConnections GetConnectionInfo(int connectionID) {
            return base.Channel.GetConnectionInfo(connectionID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetConnectionInfo(int connectionID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetConnectionInfo(connectionID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public braneTra.ConnectionManager.PortalConnectionProxy.tblConnections EndGetConnectionInfo(System.IAsyncResult result) {
            return base.Channel.EndGetConnectionInfo(result);
        }
        
        private System.IAsyncResult OnBeginGetConnectionInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int connectionID = ((int)(inValues[0]));
            return this.BeginGetConnectionInfo(connectionID, callback, asyncState);
        }
        
        private object[] OnEndGetConnectionInfo(System.IAsyncResult result) {
            braneTra.ConnectionManager.PortalConnectionProxy.tblConnections retVal = this.EndGetConnectionInfo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetConnectionInfoCompleted(object state) {
            if ((this.GetConnectionInfoCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetConnectionInfoCompleted(this, new GetConnectionInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetConnectionInfoAsync(int connectionID) {
            this.GetConnectionInfoAsync(connectionID, null);
        }
        
        public void GetConnectionInfoAsync(int connectionID, object userState) {
            if ((this.onBeginGetConnectionInfoDelegate == null)) {
                this.onBeginGetConnectionInfoDelegate = new BeginOperationDelegate(this.OnBeginGetConnectionInfo);
            }
            if ((this.onEndGetConnectionInfoDelegate == null)) {
                this.onEndGetConnectionInfoDelegate = new EndOperationDelegate(this.OnEndGetConnectionInfo);
            }
            if ((this.onGetConnectionInfoCompletedDelegate == null)) {
                this.onGetConnectionInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetConnectionInfoCompleted);
            }
            base.InvokeAsync(this.onBeginGetConnectionInfoDelegate, new object[] {
                        connectionID}, this.onEndGetConnectionInfoDelegate, this.onGetConnectionInfoCompletedDelegate, userState);
        }
        
        public braneTra.ConnectionManager.PortalConnectionProxy.tblConnectionDetails GetConnectionDetail(int connectionID, int moduleID) {
            return base.Channel.GetConnectionDetail(connectionID, moduleID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetConnectionDetail(int connectionID, int moduleID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetConnectionDetail(connectionID, moduleID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public braneTra.ConnectionManager.PortalConnectionProxy.tblConnectionDetails EndGetConnectionDetail(System.IAsyncResult result) {
            return base.Channel.EndGetConnectionDetail(result);
        }
        
        private System.IAsyncResult OnBeginGetConnectionDetail(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int connectionID = ((int)(inValues[0]));
            int moduleID = ((int)(inValues[1]));
            return this.BeginGetConnectionDetail(connectionID, moduleID, callback, asyncState);
        }
        
        private object[] OnEndGetConnectionDetail(System.IAsyncResult result) {
            braneTra.ConnectionManager.PortalConnectionProxy.tblConnectionDetails retVal = this.EndGetConnectionDetail(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetConnectionDetailCompleted(object state) {
            if ((this.GetConnectionDetailCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetConnectionDetailCompleted(this, new GetConnectionDetailCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetConnectionDetailAsync(int connectionID, int moduleID) {
            this.GetConnectionDetailAsync(connectionID, moduleID, null);
        }
        
        public void GetConnectionDetailAsync(int connectionID, int moduleID, object userState) {
            if ((this.onBeginGetConnectionDetailDelegate == null)) {
                this.onBeginGetConnectionDetailDelegate = new BeginOperationDelegate(this.OnBeginGetConnectionDetail);
            }
            if ((this.onEndGetConnectionDetailDelegate == null)) {
                this.onEndGetConnectionDetailDelegate = new EndOperationDelegate(this.OnEndGetConnectionDetail);
            }
            if ((this.onGetConnectionDetailCompletedDelegate == null)) {
                this.onGetConnectionDetailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetConnectionDetailCompleted);
            }
            base.InvokeAsync(this.onBeginGetConnectionDetailDelegate, new object[] {
                        connectionID,
                        moduleID}, this.onEndGetConnectionDetailDelegate, this.onGetConnectionDetailCompletedDelegate, userState);
        }
        
        public braneTra.ConnectionManager.PortalConnectionProxy.LoginInfo AuthenticateLogin(string userName, string passWord) {
            return base.Channel.AuthenticateLogin(userName, passWord);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAuthenticateLogin(string userName, string passWord, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAuthenticateLogin(userName, passWord, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public braneTra.ConnectionManager.PortalConnectionProxy.LoginInfo EndAuthenticateLogin(System.IAsyncResult result) {
            return base.Channel.EndAuthenticateLogin(result);
        }
        
        private System.IAsyncResult OnBeginAuthenticateLogin(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string userName = ((string)(inValues[0]));
            string passWord = ((string)(inValues[1]));
            return this.BeginAuthenticateLogin(userName, passWord, callback, asyncState);
        }
        
        private object[] OnEndAuthenticateLogin(System.IAsyncResult result) {
            braneTra.ConnectionManager.PortalConnectionProxy.LoginInfo retVal = this.EndAuthenticateLogin(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAuthenticateLoginCompleted(object state) {
            if ((this.AuthenticateLoginCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.AuthenticateLoginCompleted(this, new AuthenticateLoginCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AuthenticateLoginAsync(string userName, string passWord) {
            this.AuthenticateLoginAsync(userName, passWord, null);
        }
        
        public void AuthenticateLoginAsync(string userName, string passWord, object userState) {
            if ((this.onBeginAuthenticateLoginDelegate == null)) {
                this.onBeginAuthenticateLoginDelegate = new BeginOperationDelegate(this.OnBeginAuthenticateLogin);
            }
            if ((this.onEndAuthenticateLoginDelegate == null)) {
                this.onEndAuthenticateLoginDelegate = new EndOperationDelegate(this.OnEndAuthenticateLogin);
            }
            if ((this.onAuthenticateLoginCompletedDelegate == null)) {
                this.onAuthenticateLoginCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAuthenticateLoginCompleted);
            }
            base.InvokeAsync(this.onBeginAuthenticateLoginDelegate, new object[] {
                        userName,
                        passWord}, this.onEndAuthenticateLoginDelegate, this.onAuthenticateLoginCompletedDelegate, userState);
        }
        
        public braneTra.ConnectionManager.PortalConnectionProxy.tblConnectionDetails GetSummitCompany(int connectionID) {
            return base.Channel.GetSummitCompany(connectionID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSummitCompany(int connectionID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSummitCompany(connectionID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public braneTra.ConnectionManager.PortalConnectionProxy.tblConnectionDetails EndGetSummitCompany(System.IAsyncResult result) {
            return base.Channel.EndGetSummitCompany(result);
        }
        
        private System.IAsyncResult OnBeginGetSummitCompany(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int connectionID = ((int)(inValues[0]));
            return this.BeginGetSummitCompany(connectionID, callback, asyncState);
        }
        
        private object[] OnEndGetSummitCompany(System.IAsyncResult result) {
            braneTra.ConnectionManager.PortalConnectionProxy.tblConnectionDetails retVal = this.EndGetSummitCompany(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSummitCompanyCompleted(object state) {
            if ((this.GetSummitCompanyCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetSummitCompanyCompleted(this, new GetSummitCompanyCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSummitCompanyAsync(int connectionID) {
            this.GetSummitCompanyAsync(connectionID, null);
        }
        
        public void GetSummitCompanyAsync(int connectionID, object userState) {
            if ((this.onBeginGetSummitCompanyDelegate == null)) {
                this.onBeginGetSummitCompanyDelegate = new BeginOperationDelegate(this.OnBeginGetSummitCompany);
            }
            if ((this.onEndGetSummitCompanyDelegate == null)) {
                this.onEndGetSummitCompanyDelegate = new EndOperationDelegate(this.OnEndGetSummitCompany);
            }
            if ((this.onGetSummitCompanyCompletedDelegate == null)) {
                this.onGetSummitCompanyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSummitCompanyCompleted);
            }
            base.InvokeAsync(this.onBeginGetSummitCompanyDelegate, new object[] {
                        connectionID}, this.onEndGetSummitCompanyDelegate, this.onGetSummitCompanyCompletedDelegate, userState);
        }
    }
}
