/*
 * WCF contract over security user records; all three operations take the same portal URI,
 * connection ID and global ID scope.
 */
using System.Collections.Generic;
using System.ServiceModel;
using braneTra.Model;

namespace braneTra.BusinessObjectServer.Services.SecurityLogin
{
    [ServiceContract]
    public interface ILoginService
    {
        /// <summary>
        /// Only this lookup also takes a password.
        /// </summary>
        [OperationContract]
        tblSMSecurityUser GetSecurityUser(string userID, string password, string portalUri, int connectionID, int globalID);

        [OperationContract]
        IEnumerable<tblSMSecurityUser> GetSecurityUsers(string portalUri, int connectionID, int globalID);

        [OperationContract]
        bool InsertUser(string userID, string portalUri, int connectionID, int globalID);
    }
}
