// Stand-in for the portal's ConnectionService: the connection details of Connections.xml, which this host ships.
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Xml.Linq;
using braneTra.ConnectionManager.PortalConnectionProxy;

namespace braneTra.Stubs.ServicesHost
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class ConnectionService : IConnectionService
    {
        /// <summary>The Connection elements of Connections.xml in the folder of the program that runs this host.</summary>
        public static XElement[] Connections() =>
            XElement.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Connections.xml")).Elements("Connection").ToArray();

        /// <summary>The detail of the connection that serves the module; null when there is none.</summary>
        public tblConnectionDetails GetConnectionDetail(int connectionID, int moduleID)
        {
            var detail = Connections().Where(c => (int)c.Attribute("ID") == connectionID).Elements("Detail")
                .FirstOrDefault(d => ((string)d.Attribute("Modules")).Split(' ').Contains(moduleID.ToString()));
            if (detail == null) return null;
            return new tblConnectionDetails
            {
                intConnectionDetailID = (int)detail.Attribute("ID"),
                tblConnection_intConnectionID = connectionID,
                strConnectionDetailName = (string)detail.Attribute("Name"),
                strServerName = (string)detail.Attribute("Server"),
                strDatabaseName = (string)detail.Attribute("Database"),
                strUserName = (string)detail.Attribute("User"),
                strPassword = (string)detail.Attribute("Password")
            };
        }

        public tblConnections[] AuthenticatePortalLogin(string userName, string passWord) { throw new NotSupportedException(); }
        public IAsyncResult BeginAuthenticatePortalLogin(string userName, string passWord, AsyncCallback callback, object asyncState) { throw new NotSupportedException(); }
        public tblConnections[] EndAuthenticatePortalLogin(IAsyncResult result) { throw new NotSupportedException(); }
        public tblConnections[] GetConnections() { throw new NotSupportedException(); }
        public IAsyncResult BeginGetConnections(AsyncCallback callback, object asyncState) { throw new NotSupportedException(); }
        public tblConnections[] EndGetConnections(IAsyncResult result) { throw new NotSupportedException(); }
        public tblModules[] GetModules() { throw new NotSupportedException(); }
        public IAsyncResult BeginGetModules(AsyncCallback callback, object asyncState) { throw new NotSupportedException(); }
        public tblModules[] EndGetModules(IAsyncResult result) { throw new NotSupportedException(); }
        public tblConnections GetConnectionInfo(int connectionID) { throw new NotSupportedException(); }
        public IAsyncResult BeginGetConnectionInfo(int connectionID, AsyncCallback callback, object asyncState) { throw new NotSupportedException(); }
        public tblConnections EndGetConnectionInfo(IAsyncResult result) { throw new NotSupportedException(); }
        public IAsyncResult BeginGetConnectionDetail(int connectionID, int moduleID, AsyncCallback callback, object asyncState) { throw new NotSupportedException(); }
        public tblConnectionDetails EndGetConnectionDetail(IAsyncResult result) { throw new NotSupportedException(); }
        public LoginInfo AuthenticateLogin(string userName, string passWord) { throw new NotSupportedException(); }
        public IAsyncResult BeginAuthenticateLogin(string userName, string passWord, AsyncCallback callback, object asyncState) { throw new NotSupportedException(); }
        public LoginInfo EndAuthenticateLogin(IAsyncResult result) { throw new NotSupportedException(); }
        public tblConnectionDetails GetSummitCompany(int connectionID) { throw new NotSupportedException(); }
        public IAsyncResult BeginGetSummitCompany(int connectionID, AsyncCallback callback, object asyncState) { throw new NotSupportedException(); }
        public tblConnectionDetails EndGetSummitCompany(IAsyncResult result) { throw new NotSupportedException(); }
    }
}
