namespace braneTra.ConnectionManager.PortalConnectionProxy {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ConnectionServiceClient : System.ServiceModel.ClientBase<IConnectionService>, IConnectionService {
        
        private System.ServiceModel.ClientBase<IConnectionService>.BeginOperationDelegate onBeginAuthenticatePortalLoginDelegate;

        private System.ServiceModel.ClientBase<IConnectionService>.EndOperationDelegate onEndAuthenticatePortalLoginDelegate;

        private System.Threading.SendOrPostCallback onAuthenticatePortalLoginCompletedDelegate;

        private System.ServiceModel.ClientBase<IConnectionService>.BeginOperationDelegate onBeginGetConnectionsDelegate;

        private System.ServiceModel.ClientBase<IConnectionService>.EndOperationDelegate onEndGetConnectionsDelegate;

        private System.Threading.SendOrPostCallback onGetConnectionsCompletedDelegate;

        private System.ServiceModel.ClientBase<IConnectionService>.BeginOperationDelegate onBeginGetModulesDelegate;

        private System.ServiceModel.ClientBase<IConnectionService>.EndOperationDelegate onEndGetModulesDelegate;

        private System.Threading.SendOrPostCallback onGetModulesCompletedDelegate;

        private System.ServiceModel.ClientBase<IConnectionService>.BeginOperationDelegate onBeginGetConnectionInfoDelegate;

        private System.ServiceModel.ClientBase<IConnectionService>.EndOperationDelegate onEndGetConnectionInfoDelegate;

        private System.Threading.SendOrPostCallback onGetConnectionInfoCompletedDelegate;

        private System.ServiceModel.ClientBase<IConnectionService>.BeginOperationDelegate onBeginGetConnectionDetailDelegate;

        private System.ServiceModel.ClientBase<IConnectionService>.EndOperationDelegate onEndGetConnectionDetailDelegate;

        private System.Threading.SendOrPostCallback onGetConnectionDetailCompletedDelegate;

        private System.ServiceModel.ClientBase<IConnectionService>.BeginOperationDelegate onBeginAuthenticateLoginDelegate;

        private System.ServiceModel.ClientBase<IConnectionService>.EndOperationDelegate onEndAuthenticateLoginDelegate;

        private System.Threading.SendOrPostCallback onAuthenticateLoginCompletedDelegate;

        private System.ServiceModel.ClientBase<IConnectionService>.BeginOperationDelegate onBeginGetSummitCompanyDelegate;

        private System.ServiceModel.ClientBase<IConnectionService>.EndOperationDelegate onEndGetSummitCompanyDelegate;

        private System.Threading.SendOrPostCallback onGetSummitCompanyCompletedDelegate;

        /// <summary>
        /// Initializes a new instance of the ConnectionServiceClient class.
        /// </summary>
        public ConnectionServiceClient() {
        }

        /// <summary>
        /// Initializes a new instance of the ConnectionServiceClient class.
        /// </summary>
        public ConnectionServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }

        /// <summary>
        /// Initializes a new instance of the ConnectionServiceClient class.
        /// </summary>
        public ConnectionServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        /// <summary>
        /// Initializes a new instance of the ConnectionServiceClient class.
        /// </summary>
        public ConnectionServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        /// <summary>
        /// Initializes a new instance of the ConnectionServiceClient class.
        /// </summary>
        public ConnectionServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        /// <summary>
        /// Occurs when the AuthenticatePortalLogin operation completes.
        /// </summary>
        public event System.EventHandler<AuthenticatePortalLoginCompletedEventArgs> AuthenticatePortalLoginCompleted;

        /// <summary>
        /// Occurs when the GetConnections operation completes.
        /// </summary>
        public event System.EventHandler<GetConnectionsCompletedEventArgs> GetConnectionsCompleted;

        /// <summary>
        /// Occurs when the GetModules operation completes.
        /// </summary>
        public event System.EventHandler<GetModulesCompletedEventArgs> GetModulesCompleted;

        /// <summary>
        /// Occurs when the GetConnectionInfo operation completes.
        /// </summary>
        public event System.EventHandler<GetConnectionInfoCompletedEventArgs> GetConnectionInfoCompleted;

        /// <summary>
        /// Occurs when the GetConnectionDetail operation completes.
        /// </summary>
        public event System.EventHandler<GetConnectionDetailCompletedEventArgs> GetConnectionDetailCompleted;

        /// <summary>
        /// Occurs when the AuthenticateLogin operation completes.
        /// </summary>
        public event System.EventHandler<AuthenticateLoginCompletedEventArgs> AuthenticateLoginCompleted;

        /// <summary>
        /// Occurs when the GetSummitCompany operation completes.
        /// </summary>
        public event System.EventHandler<GetSummitCompanyCompletedEventArgs> GetSummitCompanyCompleted;

        public tblConnections[] AuthenticatePortalLogin(string userName, string passWord) {
            return base.Channel.AuthenticatePortalLogin(userName, passWord);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAuthenticatePortalLogin(string userName, string passWord, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAuthenticatePortalLogin(userName, passWord, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public tblConnections[] EndAuthenticatePortalLogin(System.IAsyncResult result) {
            return base.Channel.EndAuthenticatePortalLogin(result);
        }
        
        private System.IAsyncResult OnBeginAuthenticatePortalLogin(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string userName = ((string)(inValues[0]));
            string passWord = ((string)(inValues[1]));
            return ((IConnectionService)(this)).BeginAuthenticatePortalLogin(userName, passWord, callback, asyncState);
        }
        
        private object[] OnEndAuthenticatePortalLogin(System.IAsyncResult result) {
            tblConnections[] retVal = ((IConnectionService)(this)).EndAuthenticatePortalLogin(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAuthenticatePortalLoginCompleted(object state) {
            if ((this.AuthenticatePortalLoginCompleted != null)) {
                System.ServiceModel.ClientBase<IConnectionService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IConnectionService>.InvokeAsyncCompletedEventArgs)(state));
                this.AuthenticatePortalLoginCompleted(this, new AuthenticatePortalLoginCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AuthenticatePortalLoginAsync(string userName, string passWord) {
            this.AuthenticatePortalLoginAsync(userName, passWord, null);
        }
        
        public void AuthenticatePortalLoginAsync(string userName, string passWord, object userState) {
            if ((this.onBeginAuthenticatePortalLoginDelegate == null)) {
                this.onBeginAuthenticatePortalLoginDelegate = new System.ServiceModel.ClientBase<IConnectionService>.BeginOperationDelegate(this.OnBeginAuthenticatePortalLogin);
            }
            if ((this.onEndAuthenticatePortalLoginDelegate == null)) {
                this.onEndAuthenticatePortalLoginDelegate = new System.ServiceModel.ClientBase<IConnectionService>.EndOperationDelegate(this.OnEndAuthenticatePortalLogin);
            }
            if ((this.onAuthenticatePortalLoginCompletedDelegate == null)) {
                this.onAuthenticatePortalLoginCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAuthenticatePortalLoginCompleted);
            }
            base.InvokeAsync(this.onBeginAuthenticatePortalLoginDelegate, new object[] {
                        userName,
                        passWord}, this.onEndAuthenticatePortalLoginDelegate, this.onAuthenticatePortalLoginCompletedDelegate, userState);
        }

        public tblConnections[] GetConnections() {
            return base.Channel.GetConnections();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetConnections(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetConnections(callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public tblConnections[] EndGetConnections(System.IAsyncResult result) {
            return base.Channel.EndGetConnections(result);
        }
        
        private System.IAsyncResult OnBeginGetConnections(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((IConnectionService)(this)).BeginGetConnections(callback, asyncState);
        }
        
        private object[] OnEndGetConnections(System.IAsyncResult result) {
            tblConnections[] retVal = ((IConnectionService)(this)).EndGetConnections(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetConnectionsCompleted(object state) {
            if ((this.GetConnectionsCompleted != null)) {
                System.ServiceModel.ClientBase<IConnectionService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IConnectionService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetConnectionsCompleted(this, new GetConnectionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetConnectionsAsync() {
            this.GetConnectionsAsync(null);
        }
        
        public void GetConnectionsAsync(object userState) {
            if ((this.onBeginGetConnectionsDelegate == null)) {
                this.onBeginGetConnectionsDelegate = new System.ServiceModel.ClientBase<IConnectionService>.BeginOperationDelegate(this.OnBeginGetConnections);
            }
            if ((this.onEndGetConnectionsDelegate == null)) {
                this.onEndGetConnectionsDelegate = new System.ServiceModel.ClientBase<IConnectionService>.EndOperationDelegate(this.OnEndGetConnections);
            }
            if ((this.onGetConnectionsCompletedDelegate == null)) {
                this.onGetConnectionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetConnectionsCompleted);
            }
            base.InvokeAsync(this.onBeginGetConnectionsDelegate, null, this.onEndGetConnectionsDelegate, this.onGetConnectionsCompletedDelegate, userState);
        }

        public tblModules[] GetModules() {
            return base.Channel.GetModules();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetModules(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetModules(callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public tblModules[] EndGetModules(System.IAsyncResult result) {
            return base.Channel.EndGetModules(result);
        }
        
        private System.IAsyncResult OnBeginGetModules(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((IConnectionService)(this)).BeginGetModules(callback, asyncState);
        }
        
        private object[] OnEndGetModules(System.IAsyncResult result) {
            tblModules[] retVal = ((IConnectionService)(this)).EndGetModules(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetModulesCompleted(object state) {
            if ((this.GetModulesCompleted != null)) {
                System.ServiceModel.ClientBase<IConnectionService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IConnectionService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetModulesCompleted(this, new GetModulesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetModulesAsync() {
            this.GetModulesAsync(null);
        }
        
        public void GetModulesAsync(object userState) {
            if ((this.onBeginGetModulesDelegate == null)) {
                this.onBeginGetModulesDelegate = new System.ServiceModel.ClientBase<IConnectionService>.BeginOperationDelegate(this.OnBeginGetModules);
            }
            if ((this.onEndGetModulesDelegate == null)) {
                this.onEndGetModulesDelegate = new System.ServiceModel.ClientBase<IConnectionService>.EndOperationDelegate(this.OnEndGetModules);
            }
            if ((this.onGetModulesCompletedDelegate == null)) {
                this.onGetModulesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetModulesCompleted);
            }
            base.InvokeAsync(this.onBeginGetModulesDelegate, null, this.onEndGetModulesDelegate, this.onGetModulesCompletedDelegate, userState);
        }

        public tblConnections GetConnectionInfo(int connectionID) {
            return base.Channel.GetConnectionInfo(connectionID);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetConnectionInfo(int connectionID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetConnectionInfo(connectionID, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public tblConnections EndGetConnectionInfo(System.IAsyncResult result) {
            return base.Channel.EndGetConnectionInfo(result);
        }
        
        private System.IAsyncResult OnBeginGetConnectionInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int connectionID = ((int)(inValues[0]));
            return ((IConnectionService)(this)).BeginGetConnectionInfo(connectionID, callback, asyncState);
        }
        
        private object[] OnEndGetConnectionInfo(System.IAsyncResult result) {
            tblConnections retVal = ((IConnectionService)(this)).EndGetConnectionInfo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetConnectionInfoCompleted(object state) {
            if ((this.GetConnectionInfoCompleted != null)) {
                System.ServiceModel.ClientBase<IConnectionService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IConnectionService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetConnectionInfoCompleted(this, new GetConnectionInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetConnectionInfoAsync(int connectionID) {
            this.GetConnectionInfoAsync(connectionID, null);
        }
        
        public void GetConnectionInfoAsync(int connectionID, object userState) {
            if ((this.onBeginGetConnectionInfoDelegate == null)) {
                this.onBeginGetConnectionInfoDelegate = new System.ServiceModel.ClientBase<IConnectionService>.BeginOperationDelegate(this.OnBeginGetConnectionInfo);
            }
            if ((this.onEndGetConnectionInfoDelegate == null)) {
                this.onEndGetConnectionInfoDelegate = new System.ServiceModel.ClientBase<IConnectionService>.EndOperationDelegate(this.OnEndGetConnectionInfo);
            }
            if ((this.onGetConnectionInfoCompletedDelegate == null)) {
                this.onGetConnectionInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetConnectionInfoCompleted);
            }
            base.InvokeAsync(this.onBeginGetConnectionInfoDelegate, new object[] {
                        connectionID}, this.onEndGetConnectionInfoDelegate, this.onGetConnectionInfoCompletedDelegate, userState);
        }

        public tblConnectionDetails GetConnectionDetail(int connectionID, int moduleID) {
            return base.Channel.GetConnectionDetail(connectionID, moduleID);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetConnectionDetail(int connectionID, int moduleID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetConnectionDetail(connectionID, moduleID, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public tblConnectionDetails EndGetConnectionDetail(System.IAsyncResult result) {
            return base.Channel.EndGetConnectionDetail(result);
        }
        
        private System.IAsyncResult OnBeginGetConnectionDetail(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int connectionID = ((int)(inValues[0]));
            int moduleID = ((int)(inValues[1]));
            return ((IConnectionService)(this)).BeginGetConnectionDetail(connectionID, moduleID, callback, asyncState);
        }
        
        private object[] OnEndGetConnectionDetail(System.IAsyncResult result) {
            tblConnectionDetails retVal = ((IConnectionService)(this)).EndGetConnectionDetail(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetConnectionDetailCompleted(object state) {
            if ((this.GetConnectionDetailCompleted != null)) {
                System.ServiceModel.ClientBase<IConnectionService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IConnectionService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetConnectionDetailCompleted(this, new GetConnectionDetailCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetConnectionDetailAsync(int connectionID, int moduleID) {
            this.GetConnectionDetailAsync(connectionID, moduleID, null);
        }
        
        public void GetConnectionDetailAsync(int connectionID, int moduleID, object userState) {
            if ((this.onBeginGetConnectionDetailDelegate == null)) {
                this.onBeginGetConnectionDetailDelegate = new System.ServiceModel.ClientBase<IConnectionService>.BeginOperationDelegate(this.OnBeginGetConnectionDetail);
            }
            if ((this.onEndGetConnectionDetailDelegate == null)) {
                this.onEndGetConnectionDetailDelegate = new System.ServiceModel.ClientBase<IConnectionService>.EndOperationDelegate(this.OnEndGetConnectionDetail);
            }
            if ((this.onGetConnectionDetailCompletedDelegate == null)) {
                this.onGetConnectionDetailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetConnectionDetailCompleted);
            }
            base.InvokeAsync(this.onBeginGetConnectionDetailDelegate, new object[] {
                        connectionID,
                        moduleID}, this.onEndGetConnectionDetailDelegate, this.onGetConnectionDetailCompletedDelegate, userState);
        }

        public LoginInfo AuthenticateLogin(string userName, string passWord) {
            return base.Channel.AuthenticateLogin(userName, passWord);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAuthenticateLogin(string userName, string passWord, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAuthenticateLogin(userName, passWord, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public LoginInfo EndAuthenticateLogin(System.IAsyncResult result) {
            return base.Channel.EndAuthenticateLogin(result);
        }
        
        private System.IAsyncResult OnBeginAuthenticateLogin(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string userName = ((string)(inValues[0]));
            string passWord = ((string)(inValues[1]));
            return ((IConnectionService)(this)).BeginAuthenticateLogin(userName, passWord, callback, asyncState);
        }
        
        private object[] OnEndAuthenticateLogin(System.IAsyncResult result) {
            LoginInfo retVal = ((IConnectionService)(this)).EndAuthenticateLogin(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAuthenticateLoginCompleted(object state) {
            if ((this.AuthenticateLoginCompleted != null)) {
                System.ServiceModel.ClientBase<IConnectionService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IConnectionService>.InvokeAsyncCompletedEventArgs)(state));
                this.AuthenticateLoginCompleted(this, new AuthenticateLoginCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AuthenticateLoginAsync(string userName, string passWord) {
            this.AuthenticateLoginAsync(userName, passWord, null);
        }
        
        public void AuthenticateLoginAsync(string userName, string passWord, object userState) {
            if ((this.onBeginAuthenticateLoginDelegate == null)) {
                this.onBeginAuthenticateLoginDelegate = new System.ServiceModel.ClientBase<IConnectionService>.BeginOperationDelegate(this.OnBeginAuthenticateLogin);
            }
            if ((this.onEndAuthenticateLoginDelegate == null)) {
                this.onEndAuthenticateLoginDelegate = new System.ServiceModel.ClientBase<IConnectionService>.EndOperationDelegate(this.OnEndAuthenticateLogin);
            }
            if ((this.onAuthenticateLoginCompletedDelegate == null)) {
                this.onAuthenticateLoginCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAuthenticateLoginCompleted);
            }
            base.InvokeAsync(this.onBeginAuthenticateLoginDelegate, new object[] {
                        userName,
                        passWord}, this.onEndAuthenticateLoginDelegate, this.onAuthenticateLoginCompletedDelegate, userState);
        }

        public tblConnectionDetails GetSummitCompany(int connectionID) {
            return base.Channel.GetSummitCompany(connectionID);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSummitCompany(int connectionID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSummitCompany(connectionID, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public tblConnectionDetails EndGetSummitCompany(System.IAsyncResult result) {
            return base.Channel.EndGetSummitCompany(result);
        }
        
        private System.IAsyncResult OnBeginGetSummitCompany(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int connectionID = ((int)(inValues[0]));
            return ((IConnectionService)(this)).BeginGetSummitCompany(connectionID, callback, asyncState);
        }
        
        private object[] OnEndGetSummitCompany(System.IAsyncResult result) {
            tblConnectionDetails retVal = ((IConnectionService)(this)).EndGetSummitCompany(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSummitCompanyCompleted(object state) {
            if ((this.GetSummitCompanyCompleted != null)) {
                System.ServiceModel.ClientBase<IConnectionService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IConnectionService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSummitCompanyCompleted(this, new GetSummitCompanyCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSummitCompanyAsync(int connectionID) {
            this.GetSummitCompanyAsync(connectionID, null);
        }
        
        public void GetSummitCompanyAsync(int connectionID, object userState) {
            if ((this.onBeginGetSummitCompanyDelegate == null)) {
                this.onBeginGetSummitCompanyDelegate = new System.ServiceModel.ClientBase<IConnectionService>.BeginOperationDelegate(this.OnBeginGetSummitCompany);
            }
            if ((this.onEndGetSummitCompanyDelegate == null)) {
                this.onEndGetSummitCompanyDelegate = new System.ServiceModel.ClientBase<IConnectionService>.EndOperationDelegate(this.OnEndGetSummitCompany);
            }
            if ((this.onGetSummitCompanyCompletedDelegate == null)) {
                this.onGetSummitCompanyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSummitCompanyCompleted);
            }
            base.InvokeAsync(this.onBeginGetSummitCompanyDelegate, new object[] {
                        connectionID}, this.onEndGetSummitCompanyDelegate, this.onGetSummitCompanyCompletedDelegate, userState);
        }
    }
}
