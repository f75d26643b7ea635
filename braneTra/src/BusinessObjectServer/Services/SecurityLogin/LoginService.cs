/*
 * Exposes security-user operations as a WCF service. Each working method first copies the caller's
 * portal URI, connection ID and global ID into braneTra.Configuration.Server, then hands the work
 * to a new SecurityUserBRL. GetSecurityUser does no work and always throws.
 */
using braneTra.Model;
using braneTra.SuiteManager.BRL;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Activation;

namespace braneTra.BusinessObjectServer.Services.SecurityLogin
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class LoginService : ILoginService
    {

        public tblSMSecurityUser GetSecurityUser(string userID, string password, string portalUri, int connectionID, int globalID)
        {
            throw new Exception("This service is now obsolete.");
        }

        public bool InsertUser(string userID, string portalUri, int connectionID, int globalID)
        {
            // These three settings are written before the SecurityUserBRL is built, so they
            // already hold this caller's values when it is constructed and used.
            braneTra.Configuration.Server.PortalUri = portalUri;
            braneTra.Configuration.Server.ConnectionID = connectionID;
            braneTra.Configuration.Server.GlobalID = globalID;
            SecurityUserBRL securityUser = new SecurityUserBRL();
            bool result = false;

            try
            {
                // The second argument is always false here. Any exception from the insert reaches
                // the caller, so false is returned only when InsertUser itself returns false.
                result = securityUser.InsertUser(userID, false);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }

        public IEnumerable<tblSMSecurityUser> GetSecurityUsers(string portalUri, int connectionID, int globalID)
        {
            braneTra.Configuration.Server.PortalUri = portalUri;
            braneTra.Configuration.Server.ConnectionID = connectionID;
            braneTra.Configuration.Server.GlobalID = globalID;
            SecurityUserBRL securityUser = new SecurityUserBRL();

            return securityUser.GetUsers();
        }
    }
}
