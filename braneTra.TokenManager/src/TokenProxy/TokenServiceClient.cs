namespace braneTra.TokenManager.TokenProxy {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class TokenServiceClient : System.ServiceModel.ClientBase<ITokenService>, ITokenService {
        
        private System.ServiceModel.ClientBase<ITokenService>.BeginOperationDelegate onBeginManageTokenDelegate;
        
        private System.ServiceModel.ClientBase<ITokenService>.EndOperationDelegate onEndManageTokenDelegate;
        
        private System.Threading.SendOrPostCallback onManageTokenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITokenService>.BeginOperationDelegate onBeginReleaseTokenDelegate;
        
        private System.ServiceModel.ClientBase<ITokenService>.EndOperationDelegate onEndReleaseTokenDelegate;
        
        private System.Threading.SendOrPostCallback onReleaseTokenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITokenService>.BeginOperationDelegate onBeginGenerateTokensDelegate;
        
        private System.ServiceModel.ClientBase<ITokenService>.EndOperationDelegate onEndGenerateTokensDelegate;
        
        private System.Threading.SendOrPostCallback onGenerateTokensCompletedDelegate;
        
        public TokenServiceClient() {
        }

        public TokenServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public TokenServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TokenServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TokenServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<ManageTokenCompletedEventArgs> ManageTokenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ReleaseTokenCompleted;
        
        public event System.EventHandler<GenerateTokensCompletedEventArgs> GenerateTokensCompleted;
        
        public TokenResult ManageToken(TokenArgs tokenArgs) {
            return base.Channel.ManageToken(tokenArgs);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginManageToken(TokenArgs tokenArgs, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginManageToken(tokenArgs, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TokenResult EndManageToken(System.IAsyncResult result) {
            return base.Channel.EndManageToken(result);
        }
        
        private System.IAsyncResult OnBeginManageToken(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TokenArgs tokenArgs = ((TokenArgs)(inValues[0]));
            return this.BeginManageToken(tokenArgs, callback, asyncState);
        }
        
        private object[] OnEndManageToken(System.IAsyncResult result) {
            TokenResult retVal = this.EndManageToken(result);
            return new object[] {
                    retVal};
        }
        
        private void OnManageTokenCompleted(object state) {
            if ((this.ManageTokenCompleted != null)) {
                System.ServiceModel.ClientBase<ITokenService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITokenService>.InvokeAsyncCompletedEventArgs)(state));
                this.ManageTokenCompleted(this, new ManageTokenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ManageTokenAsync(TokenArgs tokenArgs) {
            this.ManageTokenAsync(tokenArgs, null);
        }
        
        public void ManageTokenAsync(TokenArgs tokenArgs, object userState) {
            if ((this.onBeginManageTokenDelegate == null)) {
                this.onBeginManageTokenDelegate = new System.ServiceModel.ClientBase<ITokenService>.BeginOperationDelegate(this.OnBeginManageToken);
            }
            if ((this.onEndManageTokenDelegate == null)) {
                this.onEndManageTokenDelegate = new System.ServiceModel.ClientBase<ITokenService>.EndOperationDelegate(this.OnEndManageToken);
            }
            if ((this.onManageTokenCompletedDelegate == null)) {
                this.onManageTokenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnManageTokenCompleted);
            }
            base.InvokeAsync(this.onBeginManageTokenDelegate, new object[] {
                        tokenArgs}, this.onEndManageTokenDelegate, this.onManageTokenCompletedDelegate, userState);
        }
        
        public void ReleaseToken(int userID, string machineID) {
            base.Channel.ReleaseToken(userID, machineID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginReleaseToken(int userID, string machineID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReleaseToken(userID, machineID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndReleaseToken(System.IAsyncResult result) {
            base.Channel.EndReleaseToken(result);
        }
        
        private System.IAsyncResult OnBeginReleaseToken(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int userID = ((int)(inValues[0]));
            string machineID = ((string)(inValues[1]));
            return this.BeginReleaseToken(userID, machineID, callback, asyncState);
        }
        
        private object[] OnEndReleaseToken(System.IAsyncResult result) {
            this.EndReleaseToken(result);
            return null;
        }
        
        private void OnReleaseTokenCompleted(object state) {
            if ((this.ReleaseTokenCompleted != null)) {
                System.ServiceModel.ClientBase<ITokenService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITokenService>.InvokeAsyncCompletedEventArgs)(state));
                this.ReleaseTokenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ReleaseTokenAsync(int userID, string machineID) {
            this.ReleaseTokenAsync(userID, machineID, null);
        }
        
        public void ReleaseTokenAsync(int userID, string machineID, object userState) {
            if ((this.onBeginReleaseTokenDelegate == null)) {
                this.onBeginReleaseTokenDelegate = new System.ServiceModel.ClientBase<ITokenService>.BeginOperationDelegate(this.OnBeginReleaseToken);
            }
            if ((this.onEndReleaseTokenDelegate == null)) {
                this.onEndReleaseTokenDelegate = new System.ServiceModel.ClientBase<ITokenService>.EndOperationDelegate(this.OnEndReleaseToken);
            }
            if ((this.onReleaseTokenCompletedDelegate == null)) {
                this.onReleaseTokenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReleaseTokenCompleted);
            }
            base.InvokeAsync(this.onBeginReleaseTokenDelegate, new object[] {
                        userID,
                        machineID}, this.onEndReleaseTokenDelegate, this.onReleaseTokenCompletedDelegate, userState);
        }
        
        public bool GenerateTokens(string identification, int connectionID, int numberOfTokens) {
            return base.Channel.GenerateTokens(identification, connectionID, numberOfTokens);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGenerateTokens(string identification, int connectionID, int numberOfTokens, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGenerateTokens(identification, connectionID, numberOfTokens, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndGenerateTokens(System.IAsyncResult result) {
            return base.Channel.EndGenerateTokens(result);
        }
        
        private System.IAsyncResult OnBeginGenerateTokens(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string identification = ((string)(inValues[0]));
            int connectionID = ((int)(inValues[1]));
            int numberOfTokens = ((int)(inValues[2]));
            return this.BeginGenerateTokens(identification, connectionID, numberOfTokens, callback, asyncState);
        }
        
        private object[] OnEndGenerateTokens(System.IAsyncResult result) {
            bool retVal = this.EndGenerateTokens(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGenerateTokensCompleted(object state) {
            if ((this.GenerateTokensCompleted != null)) {
                System.ServiceModel.ClientBase<ITokenService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITokenService>.InvokeAsyncCompletedEventArgs)(state));
                this.GenerateTokensCompleted(this, new GenerateTokensCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GenerateTokensAsync(string identification, int connectionID, int numberOfTokens) {
            this.GenerateTokensAsync(identification, connectionID, numberOfTokens, null);
        }
        
        public void GenerateTokensAsync(string identification, int connectionID, int numberOfTokens, object userState) {
            if ((this.onBeginGenerateTokensDelegate == null)) {
                this.onBeginGenerateTokensDelegate = new System.ServiceModel.ClientBase<ITokenService>.BeginOperationDelegate(this.OnBeginGenerateTokens);
            }
            if ((this.onEndGenerateTokensDelegate == null)) {
                this.onEndGenerateTokensDelegate = new System.ServiceModel.ClientBase<ITokenService>.EndOperationDelegate(this.OnEndGenerateTokens);
            }
            if ((this.onGenerateTokensCompletedDelegate == null)) {
                this.onGenerateTokensCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGenerateTokensCompleted);
            }
            base.InvokeAsync(this.onBeginGenerateTokensDelegate, new object[] {
                        identification,
                        connectionID,
                        numberOfTokens}, this.onEndGenerateTokensDelegate, this.onGenerateTokensCompletedDelegate, userState);
        }
    }
}
