#pragma warning disable 1591

namespace braneTra.ConnectionManager.PortalConnectionProxy {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="PortalConnectionProxy.IConnectionService")]
    public interface IConnectionService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConnectionService/AuthenticatePortalLogin", ReplyAction="http://tempuri.org/IConnectionService/AuthenticatePortalLoginResponse")]
        braneTra.ConnectionManager.PortalConnectionProxy.tblConnections[] AuthenticatePortalLogin(string userName, string passWord);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IConnectionService/AuthenticatePortalLogin", ReplyAction="http://tempuri.org/IConnectionService/AuthenticatePortalLoginResponse")]
        System.IAsyncResult BeginAuthenticatePortalLogin(string userName, string passWord, System.AsyncCallback callback, object asyncState);
        
        braneTra.ConnectionManager.PortalConnectionProxy.tblConnections[] EndAuthenticatePortalLogin(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConnectionService/GetConnections", ReplyAction="http://tempuri.org/IConnectionService/GetConnectionsResponse")]
        braneTra.ConnectionManager.PortalConnectionProxy.tblConnections[] GetConnections();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IConnectionService/GetConnections", ReplyAction="http://tempuri.org/IConnectionService/GetConnectionsResponse")]
        System.IAsyncResult BeginGetConnections(System.AsyncCallback callback, object asyncState);
        
        braneTra.ConnectionManager.PortalConnectionProxy.tblConnections[] EndGetConnections(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConnectionService/GetModules", ReplyAction="http://tempuri.org/IConnectionService/GetModulesResponse")]
        braneTra.ConnectionManager.PortalConnectionProxy.tblModules[] GetModules();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IConnectionService/GetModules", ReplyAction="http://tempuri.org/IConnectionService/GetModulesResponse")]
        System.IAsyncResult BeginGetModules(System.AsyncCallback callback, object asyncState);
        
        braneTra.ConnectionManager.PortalConnectionProxy.tblModules[] EndGetModules(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConnectionService/GetConnectionInfo", ReplyAction="http://tempuri.org/IConnectionService/GetConnectionInfoResponse")]
        braneTra.ConnectionManager.PortalConnectionProxy.tblConnections GetConnectionInfo(int connectionID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IConnectionService/GetConnectionInfo", ReplyAction="http://tempuri.org/IConnectionService/GetConnectionInfoResponse")]
        System.IAsyncResult BeginGetConnectionInfo(int connectionID, System.AsyncCallback callback, object asyncState);
        
        braneTra.ConnectionManager.PortalConnectionProxy.tblConnections EndGetConnectionInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConnectionService/GetConnectionDetail", ReplyAction="http://tempuri.org/IConnectionService/GetConnectionDetailResponse")]
        braneTra.ConnectionManager.PortalConnectionProxy.tblConnectionDetails GetConnectionDetail(int connectionID, int moduleID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IConnectionService/GetConnectionDetail", ReplyAction="http://tempuri.org/IConnectionService/GetConnectionDetailResponse")]
        System.IAsyncResult BeginGetConnectionDetail(int connectionID, int moduleID, System.AsyncCallback callback, object asyncState);
        
        braneTra.ConnectionManager.PortalConnectionProxy.tblConnectionDetails EndGetConnectionDetail(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConnectionService/AuthenticateLogin", ReplyAction="http://tempuri.org/IConnectionService/AuthenticateLoginResponse")]
        braneTra.ConnectionManager.PortalConnectionProxy.LoginInfo AuthenticateLogin(string userName, string passWord);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IConnectionService/AuthenticateLogin", ReplyAction="http://tempuri.org/IConnectionService/AuthenticateLoginResponse")]
        System.IAsyncResult BeginAuthenticateLogin(string userName, string passWord, System.AsyncCallback callback, object asyncState);
        
        braneTra.ConnectionManager.PortalConnectionProxy.LoginInfo EndAuthenticateLogin(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConnectionService/GetSummitCompany", ReplyAction="http://tempuri.org/IConnectionService/GetSummitCompanyResponse")]
        braneTra.ConnectionManager.PortalConnectionProxy.tblConnectionDetails GetSummitCompany(int connectionID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IConnectionService/GetSummitCompany", ReplyAction="http://tempuri.org/IConnectionService/GetSummitCompanyResponse")]
        System.IAsyncResult BeginGetSummitCompany(int connectionID, System.AsyncCallback callback, object asyncState);
        
        braneTra.ConnectionManager.PortalConnectionProxy.tblConnectionDetails EndGetSummitCompany(System.IAsyncResult result);
    }
}

#pragma warning restore 1591
