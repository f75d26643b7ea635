namespace braneTra.TokenManager.TokenProxy {
    using System;
    using System.Runtime.Serialization;

    /// <summary>What the caller sends to ManageToken: who asks for a token seat, on which connection.</summary>
    [DataContract(Name="TokenArgs", Namespace="http://schemas.datacontract.org/2004/07/braneTra.TokenManager")]
    public class TokenArgs {
        [DataMember] public string MachineID { get; set; }
        [DataMember] public int ConnectionID { get; set; }
        [DataMember] public int CompanyID { get; set; }
        [DataMember] public string ConnectionName { get; set; }
        [DataMember] public string ConnectionType { get; set; }
        [DataMember] public string Token { get; set; }
    }

    /// <summary>The token allocated, or the error that kept one from being allocated.</summary>
    [DataContract(Name="TokenResult", Namespace="http://schemas.datacontract.org/2004/07/braneTra.TokenManager")]
    public class TokenResult {
        [DataMember] public string Token { get; set; }
        [DataMember] public bool HasError { get; set; }
        [DataMember] public Exception Exception { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ManageTokenCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ManageTokenCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public TokenResult Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((TokenResult)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class GenerateTokensCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GenerateTokensCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
}
