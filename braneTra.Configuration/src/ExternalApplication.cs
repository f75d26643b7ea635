/*
 * Holds process-wide settings for two external applications as static properties, each reading and
 * writing its own private static field with no checks. Because none of it is instance state, any
 * assignment changes the value for every reader in the process, so values must be set before they
 * are read. Until then the strings are null and the flags are false.
 */
using PostSharp.Aspects;
using PostSharp.Extensibility;
using Gibraltar.Agent;

namespace braneTra.Configuration
{
    /// <summary>
    /// Has no members of its own; it only groups the two nested settings classes.
    /// </summary>
    public class ExternalApplication
    {
        public class SummitSoftware
        {
            /// <summary>
            /// Stays false until something assigns Enabled.
            /// </summary>
            private static bool _enabled;
            public static bool Enabled { get { return _enabled; } set { _enabled = value; } }

            private static string _wrunpath;
            public static string WrunPath { get { return _wrunpath; } set { _wrunpath = value; } }

            private static string _acupath;
            public static string AcuPath { get { return _acupath; } set { _acupath = value; } }

            private static string _alias;
            public static string Alias { get { return _alias; } set { _alias = value; } }

            private static string _tmAlias;
            public static string TMAlias { get { return _tmAlias; } set { _tmAlias = value; } }

            private static string _username;
            public static string Username { get { return _username; } set { _username = value; } }

            private static string _password;
            public static string Password { get { return _password; } set { _password = value; } }

            private static string _companyid;
            public static string CompanyID { get { return _companyid; } set { _companyid = value; }}

            private static string _userdetails;
            public static string UserDetails { get { return _userdetails; } set { _userdetails = value; } }

            private static string _cm;
            public static string ControlMaster { get { return _cm; } set { _cm = value; } }

            private static string _compm;
            public static string CompanyMaster { get { return _compm; } set { _compm = value; } }
        }

        public class iMake
        {
            /// <summary>
            /// This flag is exposed as IsEnabled, whereas the sibling class exposes its flag as
            /// Enabled.
            /// </summary>
            private static bool _enabled;
            public static bool IsEnabled { get { return _enabled; } set { _enabled = value; } }

            private static string _usrid;
            public static string UserID { get { return _usrid; } set { _usrid = value; } }

            private static string _pwd;
            public static string Password { get { return _pwd; } set { _pwd = value; } }

            private static string _wsuri;
            /// <summary>
            /// Kept as a raw string with no parsing, so a malformed URI only surfaces where the
            /// value is used.
            /// </summary>
            public static string WebServiceURI { get { return _wsuri; } set { _wsuri = value; } }
        }
    }
}
