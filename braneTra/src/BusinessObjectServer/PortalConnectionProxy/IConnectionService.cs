namespace braneTra.BusinessObjectServer.PortalConnectionProxy {
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(ConfigurationName="PortalConnectionProxy.IConnectionService")]
    public interface IConnectionService {
        
        [OperationContractAttribute(Action="http://tempuri.org/IConnectionService/AuthenticatePortalLogin", ReplyAction="http://tempuri.org/IConnectionService/AuthenticatePortalLoginResponse")]
        braneTra.ConnectionManager.PortalConnectionProxy.tblConnections[] AuthenticatePortalLogin(string userName, string passWord);
        
        [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IConnectionService/AuthenticatePortalLogin", ReplyAction="http://tempuri.org/IConnectionService/AuthenticatePortalLoginResponse")]
        System.IAsyncResult BeginAuthenticatePortalLogin(string userName, string passWord, System.AsyncCallback callback, object asyncState);
        
        braneTra.ConnectionManager.PortalConnectionProxy.tblConnections[] EndAuthenticatePortalLogin(System.IAsyncResult result);
        
        [OperationContractAttribute(Action="http://tempuri.org/IConnectionService/GetConnections", ReplyAction="http://tempuri.org/IConnectionService/GetConnectionsResponse")]
        braneTra.ConnectionManager.PortalConnectionProxy.tblConnections[] GetConnections();
        
        [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IConnectionService/GetConnections", ReplyAction="http://tempuri.org/IConnectionService/GetConnectionsResponse")]
        System.IAsyncResult BeginGetConnections(System.AsyncCallback callback, object asyncState);
        
        braneTra.ConnectionManager.PortalConnectionProxy.tblConnections[] EndGetConnections(System.IAsyncResult result);
        
        [OperationContractAttribute(Action="http://tempuri.org/IConnectionService/GetModules", ReplyAction="http://tempuri.org/IConnectionService/GetModulesResponse")]
        braneTra.ConnectionManager.PortalConnectionProxy.tblModules[] GetModules();
        
        [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IConnectionService/GetModules", ReplyAction="http://tempuri.org/IConnectionService/GetModulesResponse")]
        System.IAsyncResult BeginGetModules(System.AsyncCallback callback, object asyncState);
        
        braneTra.ConnectionManager.PortalConnectionProxy.tblModules[] EndGetModules(System.IAsyncResult result);
        
        [OperationContractAttribute(Action="http://tempuri.org/IConnectionService/GetConnectionInfo", ReplyAction="http://tempuri.org/IConnectionService/GetConnectionInfoResponse")]
        braneTra.ConnectionManager.PortalConnectionProxy.tblConnections GetConnectionInfo(int connectionID);
        
        [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IConnectionService/GetConnectionInfo", ReplyAction="http://tempuri.org/IConnectionService/GetConnectionInfoResponse")]
        System.IAsyncResult BeginGetConnectionInfo(int connectionID, System.AsyncCallback callback, object asyncState);
        
        braneTra.ConnectionManager.PortalConnectionProxy.tblConnections EndGetConnectionInfo(System.IAsyncResult result);
        
        [OperationContractAttribute(Action="http://tempuri.org/IConnectionService/GetConnectionDetail", ReplyAction="http://tempuri.org/IConnectionService/GetConnectionDetailResponse")]
        braneTra.ConnectionManager.PortalConnectionProxy.tblConnectionDetails GetConnectionDetail(int connectionID, int moduleID);
        
        [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IConnectionService/GetConnectionDetail", ReplyAction="http://tempuri.org/IConnectionService/GetConnectionDetailResponse")]
        System.IAsyncResult BeginGetConnectionDetail(int connectionID, int moduleID, System.AsyncCallback callback, object asyncState);
        
        braneTra.ConnectionManager.PortalConnectionProxy.tblConnectionDetails EndGetConnectionDetail(System.IAsyncResult result);
        
        [OperationContractAttribute(Action="http://tempuri.org/IConnectionService/AuthenticateLogin", ReplyAction="http://tempuri.org/IConnectionService/AuthenticateLoginResponse")]
        braneTra.ConnectionManager.PortalConnectionProxy.LoginInfo AuthenticateLogin(string userName, string passWord);
        
        [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IConnectionService/AuthenticateLogin", ReplyAction="http://tempuri.org/IConnectionService/AuthenticateLoginResponse")]
        System.IAsyncResult BeginAuthenticateLogin(string userName, string passWord, System.AsyncCallback callback, object asyncState);
        
        braneTra.ConnectionManager.PortalConnectionProxy.LoginInfo EndAuthenticateLogin(System.IAsyncResult result);
        
        [OperationContractAttribute(Action="http://tempuri.org/IConnectionService/GetSummitCompany", ReplyAction="http://tempuri.org/IConnectionService/GetSummitCompanyResponse")]
        braneTra.ConnectionManager.PortalConnectionProxy.tblConnectionDetails GetSummitCompany(int connectionID);
        
        [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IConnectionService/GetSummitCompany", ReplyAction="http://tempuri.org/IConnectionService/GetSummitCompanyResponse")]
        System.IAsyncResult BeginGetSummitCompany(int connectionID, System.AsyncCallback callback, object asyncState);
        
        braneTra.ConnectionManager.PortalConnectionProxy.tblConnectionDetails EndGetSummitCompany(System.IAsyncResult result);
    }
}
