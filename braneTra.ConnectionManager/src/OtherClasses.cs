/*
 * Customizes an IdeaBlade entity server with a login exception that carries a severity, a resolver
 * that builds connection keys from a name and extension, a login manager, and an error
 * interceptor. Login splits the credential's Domain into connection fields and exchanges the
 * Password through Server.ProcessToken. The returned token becomes the identity name, and
 * "UserName_Domain" becomes its authentication type. Server errors go both to trace output and to
 * Gibraltar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IdeaBlade.EntityModel;
using IdeaBlade.EntityModel.Server;
using IdeaBlade.Core;
using System.Security.Principal;
using PostSharp.Aspects;
using Gibraltar.Agent.PostSharp;
using braneTra.TokenManager;
using braneTra.TokenManager.TokenProxy;

namespace braneTra.ConnectionManager 
{
    [Serializable]
    [GException]
    public class CustomLoginException : LoginException
    {
        private int _Severity;

        public CustomLoginException(string message, int severity) : base(message)
        {
            this.Severity = severity;
        }
        
        public CustomLoginException(string message, Dictionary<string, object> userData) : base(message)
        {
            // userData must hold "Severity" as a boxed int. A missing key throws
            // KeyNotFoundException, and any other type throws InvalidCastException.
            this.Severity = (int)userData["Severity"];
        }

        public int Severity
        {
            get
            {
                return _Severity;
            }
            private set
            {
                this._Severity = value;
            }
        }
    }

    [Serializable]
    [GException]
    public class CustomDataSourceKeyResolver : IDataSourceKeyResolver
    {
        /// <summary>
        /// Returns IDataSourceKey by the specified name with given extension (only from server).
        /// </summary>
        /// <param name="keyName">The key name.</param>
        /// <param name="keyExtension">The key extension.</param>
        /// <param name="onServer">if set to <c>true</c> [on server].</param>
        public IDataSourceKey GetKey(string keyName, string keyExtension, bool onServer)
        {
            // Keys are resolved only on the server, and an empty extension yields no key.
            if (!onServer) return null;
            if (keyExtension == "") return null;

            string connectionString = ConnectionBuilder.GetConnectionString(keyName, keyExtension);
            // For example, keyName "Main" with extension "7" produces the key name "Main_7".
            string name = string.Format("{0}_{1}", keyName, keyExtension);

            // An empty connection string from ConnectionBuilder means there is no key for this
            // pair.
            if (connectionString == "") return null;

            return new ClientEdmKey(name, connectionString);
        }
    }

 
    // Provides a login principal that represents the user's authorizations.
    [GException]
    public class CustomLoginManager : IEntityLoginManager
    {
        /// <summary>Returns a login principal, given the supplied credential.</summary>
        public IPrincipal Login(ILoginCredential credential, EntityManager entityManager)
        {
            if (credential == null)
                throw new LoginException(LoginExceptionType.NotImplemented, "Credentials not supplied");

            string[] roles = new string[] { };
            string token = credential.Password;

            try
            {
                // Domain must hold at least five underscore-separated fields. For
                // "12_Sales_SRV01_x_SQL", the connection ID is 12, the database is Sales, the
                // machine is SRV01 and the type is SQL. The fourth field is not read.
                string[] parts = credential.Domain.Split('_');

                if (parts.Length < 5)
                {
                    throw new LoginException(LoginExceptionType.LoginFailed, "Invalid credentials!");
                }

                int connectionID = int.Parse(parts[0]);
                string machine = parts[2];
                string database = parts[1];
                string connectionType = parts[4];
                // UserName must parse as an integer company ID. A parse failure, like a null
                // Domain, is caught below and reported as LoginFailed.
                int companyID = int.Parse(credential.UserName);
                TokenResult result = Server.ProcessToken(
                                machine, connectionID, companyID, database,
                                connectionType, token, false);

                // A failed token result rethrows its own exception, which the catch then converts.
                if (result.HasError) throw result.Exception;

                token = result.Token;
            }
            catch (Exception e)
            {
                // Every failure in the try block, including the "Invalid credentials!"
                // LoginException, is rewrapped as LoginFailed and keeps only the message text.
                throw new LoginException(LoginExceptionType.LoginFailed, e.Message);
            }

            // An empty token is replaced with a fresh GUID, so the identity still gets a name.
            token = token != "" ? token : Guid.NewGuid().ToString();
            var identity = new GenericIdentity(token, string.Format("{0}_{1}", credential.UserName, credential.Domain));
            // A successful login receives both roles, whatever the credential holds.
            roles = new string[] { "admin", "read" };
            var principal = new GenericPrincipal(identity, roles);

            return principal;
        }

        /// <summary>Performs any activity required when the login principal is no longer needed by the client.</summary>
        public void Logout(IPrincipal principal, EntityManager entityManager)
        {
        }
    }
    
    /// <summary>
    /// CustomServerErrorInterceptor uses traceloggers and Gibraltar
    /// </summary>
    [GException]
    public class CustomServerErrorInterceptor : EntityServerErrorInterceptor
    {
        public override void OnError(ErrorInterceptorArgs args)
        {
            TraceFns.WriteLine(string.Format("Error {0} on thread {1} for user {2}",
                args.Exception.ToString(), System.Threading.Thread.CurrentThread.ManagedThreadId, Principal.Identity.Name));
            Gibraltar.Agent.Log.RecordException(args.Exception, "Server", true);
            // Failure and operation types are logged only for EntityServerException.
            if (args.Exception is EntityServerException)
            {
                EntityServerException ex = args.Exception as EntityServerException;
                TraceFns.WriteLine(string.Format("Failure type: {0}, operation type: {1}", ex.FailureType, ex.OperationType));
            }
        }
    }
}
