namespace braneTra.BusinessObjectServer.TokenProxy {
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(ConfigurationName="TokenProxy.ITokenService")]
    public interface ITokenService {
        
        [OperationContractAttribute(Action="http://tempuri.org/ITokenService/ManageToken", ReplyAction="http://tempuri.org/ITokenService/ManageTokenResponse")]
        braneTra.TokenManager.TokenProxy.TokenResult ManageToken(braneTra.TokenManager.TokenProxy.TokenArgs tokenArgs);
        
        [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ITokenService/ManageToken", ReplyAction="http://tempuri.org/ITokenService/ManageTokenResponse")]
        System.IAsyncResult BeginManageToken(braneTra.TokenManager.TokenProxy.TokenArgs tokenArgs, System.AsyncCallback callback, object asyncState);
        
        braneTra.TokenManager.TokenProxy.TokenResult EndManageToken(System.IAsyncResult result);
        
        [OperationContractAttribute(Action="http://tempuri.org/ITokenService/ReleaseToken", ReplyAction="http://tempuri.org/ITokenService/ReleaseTokenResponse")]
        void ReleaseToken(int userID, string machineID);
        
        [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ITokenService/ReleaseToken", ReplyAction="http://tempuri.org/ITokenService/ReleaseTokenResponse")]
        System.IAsyncResult BeginReleaseToken(int userID, string machineID, System.AsyncCallback callback, object asyncState);
        
        void EndReleaseToken(System.IAsyncResult result);
        
        [OperationContractAttribute(Action="http://tempuri.org/ITokenService/GenerateTokens", ReplyAction="http://tempuri.org/ITokenService/GenerateTokensResponse")]
        bool GenerateTokens(string identification, int connectionID, int numberOfTokens);
        
        [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ITokenService/GenerateTokens", ReplyAction="http://tempuri.org/ITokenService/GenerateTokensResponse")]
        System.IAsyncResult BeginGenerateTokens(string identification, int connectionID, int numberOfTokens, System.AsyncCallback callback, object asyncState);
        
        bool EndGenerateTokens(System.IAsyncResult result);
    }
}
