namespace braneTra.TokenManager.TokenProxy {
    using System;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="TokenProxy.ITokenService")]
    public interface ITokenService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITokenService/ManageToken", ReplyAction="http://tempuri.org/ITokenService/ManageTokenResponse")]
        TokenResult ManageToken(TokenArgs tokenArgs);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ITokenService/ManageToken", ReplyAction="http://tempuri.org/ITokenService/ManageTokenResponse")]
        System.IAsyncResult BeginManageToken(TokenArgs tokenArgs, System.AsyncCallback callback, object asyncState);
        
        TokenResult EndManageToken(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITokenService/ReleaseToken", ReplyAction="http://tempuri.org/ITokenService/ReleaseTokenResponse")]
        void ReleaseToken(int userID, string machineID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ITokenService/ReleaseToken", ReplyAction="http://tempuri.org/ITokenService/ReleaseTokenResponse")]
        System.IAsyncResult BeginReleaseToken(int userID, string machineID, System.AsyncCallback callback, object asyncState);
        
        void EndReleaseToken(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITokenService/GenerateTokens", ReplyAction="http://tempuri.org/ITokenService/GenerateTokensResponse")]
        bool GenerateTokens(string identification, int connectionID, int numberOfTokens);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ITokenService/GenerateTokens", ReplyAction="http://tempuri.org/ITokenService/GenerateTokensResponse")]
        System.IAsyncResult BeginGenerateTokens(string identification, int connectionID, int numberOfTokens, System.AsyncCallback callback, object asyncState);
        
        bool EndGenerateTokens(System.IAsyncResult result);
    }
}
