/*
 * Holds process-wide settings in static fields: the current user's identity, the server connection
 * and portal addresses, and untyped module, user and account objects. Every member is static, so
 * all callers share one copy and a value set anywhere is seen everywhere. Server also builds a key
 * from the portal address plus the connection and global IDs.
 */
using System;

namespace braneTra.Configuration
{
    public class User
    {
        /// <summary>
        /// Until set, the user is named "Admin" with ID 1, yet IsAdmin is false and PortalUserID is
        /// 0.
        /// </summary>
        private static string _userName = "Admin";
        private static int _userID = 1;
        private static bool _isAdmin = false;
        private static int _portalUser = 0;

        public static string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        public static int UserID
        {
            get { return _userID; }
            set { _userID = value; }
        }

        public static bool IsAdmin
        {
            get { return _isAdmin; }
            set { _isAdmin = value; }
        }

        public static int PortalUserID
        {
            get { return _portalUser; }
            set { _portalUser = value; }
        }

    }
    

    public class Server
    {
        private static int _connectionID = 0;
        private static int _globalID = 0;
        private static string _connectionName = "";
        private static string _bosUri = "";
        private static string _portalUri = "";
        private static string _companyName = "";
        /// <summary>
        /// When this is neither null nor empty, GetFriendlyPortalUri uses it instead of PortalUri.
        /// </summary>
        private static string _forwardedPortalUri = "";
        private static string _auditTrailUri = "";
        private static object _modules;
        private static object _users;
        
        public static int GlobalID
        {
            get { return _globalID; }
            set { _globalID = value; }
        }

        public static int ConnectionID
        {
            get { return _connectionID; }
            set { _connectionID = value; }
        }

        public static string ConnectionName
        {
            get { return _connectionName; }
            set { _connectionName = value; }
        }

        public static string GlobalKey
        {
            get { return GetFriendlyPortalUri() + "_" + _connectionID + "_" + _globalID; }
        }

        public static string BOSUri
        {
            get { return _bosUri; }
            set { _bosUri = value; }
        }

        public static string PortalUri
        {
            get { return _portalUri; }
            set { _portalUri = value; }
        }

        public static string AuditTrailUri
        {
            get { return _auditTrailUri; }
            set { _auditTrailUri = value; }
        }

        public static string ForwardedPortalUri
        {
            get { return _forwardedPortalUri; }
            set { _forwardedPortalUri = value; }
        }

        public static string CompanyName
        {
            get { return _companyName; }
            set { _companyName = value; }
        }

        public static string GetFriendlyPortalUri()
        {
            return (_forwardedPortalUri == "" || _forwardedPortalUri == null) ? _portalUri.Substring(_portalUri.IndexOf("//") + 2, _portalUri.Length - _portalUri.IndexOf("//") - 2).Replace("/", "$") : _forwardedPortalUri.Substring(_forwardedPortalUri.IndexOf("//") + 2, _forwardedPortalUri.Length - _forwardedPortalUri.IndexOf("//") - 2).Replace("/", "$"); 
        }

        /// <summary>
        /// Typed as object, so callers must cast it to use it; null until assigned.
        /// </summary>
        public static object Modules
        {
            get { return _modules; }
            set { _modules = value; }
        }

        public static object Users
        {
            get { return _users; }
            set { _users = value; }
        }
    }

    public class Default
    {
        private static object _accounts;
        /// <summary>
        /// Also an untyped object, null until assigned.
        /// </summary>
        public static object Accounts
        {
            get { return _accounts; }
            set { _accounts = value; }
        }
    }
}
