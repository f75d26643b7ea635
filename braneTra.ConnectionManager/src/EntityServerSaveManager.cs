/*
 * Save interceptor for the entity server that lets only principals in the "admin" role save and
 * checks a token before each save. ExecuteSave reads the connection context from the identity's
 * AuthenticationType, an underscore-separated string, and the token from the identity's Name, then
 * asks the token server to process them. The save proceeds only when a non-empty token comes back
 * without error; the changed entities are then passed to AuditLogComposer, which sends the audit
 * record in the background.
 */
using System;
using System.Linq;
using System.Security.Principal;
using System.ServiceModel;
using braneTra.BaseModel;
using braneTra.Common;
using braneTra.ConnectionManager.AuditProxy;
using braneTra.TokenManager;
using TokenProxy = braneTra.TokenManager.TokenProxy;
using IdeaBlade.EntityModel.Server;

namespace braneTra.ConnectionManager
{
    public class EntityServerSaveManager : EntityServerSaveInterceptor
    {
        protected override bool DefaultAuthorization
        {
            get { return Principal.IsInRole("admin"); }
        }

        protected override void OnError(Exception e, IdeaBlade.EntityModel.PersistenceFailure failureType)
        {
        }

        protected override bool ExecuteSave()
        {
            TokenProxy.TokenResult tResult;
            var auditTrailUri = "";

            try
            {
                //Get Credentials
                var token = Principal.Identity.Name;
                var scredentials = Principal.Identity.AuthenticationType;
                // Fields by position: 0 company ID, 1 connection ID, 2 sconnection, 3 machine, 4
                // audit URI, 5 connection type; fewer than six parts rejects the save before any
                // token call.
                if(scredentials.Split('_').Length < 6)
                    throw new Exception("Invalid credentials!");

                var companyID = int.Parse(scredentials.Split('_')[0]);
                var iconnection = int.Parse(scredentials.Split('_')[1]);
                var sconnection = scredentials.Split('_')[2];
                var smachine = scredentials.Split('_')[3];
                var connectionType = scredentials.Split('_')[5];
                if (scredentials.Split('_').Count() > 4)
                    auditTrailUri = scredentials.Split('_')[4];
                
                tResult = Server.ProcessToken(smachine, iconnection, companyID, sconnection, connectionType, token, false);

                if (tResult.Token == "")
                     throw new Exception("No available Token!");
                
                // Every added, deleted or modified entity must derive from EntityBase, or the Cast
                // throws when the sequence is enumerated.
                var entities = EntityManager.FindEntities(IdeaBlade.EntityModel.EntityState.Added | IdeaBlade.EntityModel.EntityState.Deleted | IdeaBlade.EntityModel.EntityState.Modified).Cast<EntityBase>();
                if (!tResult.HasError)
                {
                    base.ExecuteSave();
                }
                else
                    throw tResult.Exception;

                // Reached only after a successful save; companyID is passed as the userID
                // argument, so audit records store the company ID in strChangedBy.
                var composer = new AuditLogComposer();
                composer.Compose(entities, companyID, smachine, iconnection, auditTrailUri);
            }
            catch (Exception error)
            {
                throw error;
            }

            return true;
        }
    }
}
