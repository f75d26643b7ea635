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
            var qTrail = "";

            try
            {
                //Get Credentials
                var sname = Principal.Identity.Name;
                var scredentials = Principal.Identity.AuthenticationType;
                if(scredentials.Split('_').Length < 6)
                    throw new Exception("Invalid credentials!");

                var iapp = int.Parse(scredentials.Split('_')[0]);
                var iconnection = int.Parse(scredentials.Split('_')[1]);
                var sconnection = scredentials.Split('_')[2];
                var smachine = scredentials.Split('_')[3];
                var syear = scredentials.Split('_')[5];
                if (scredentials.Split('_').Count() > 4)
                    qTrail = scredentials.Split('_')[4];
                
                tResult = Server.ProcessToken(smachine, iconnection, iapp, sconnection, syear, sname, false);

                if (tResult.Token == "")
                     throw new Exception("No available Token!");
                
                var entities = EntityManager.FindEntities(IdeaBlade.EntityModel.EntityState.Added | IdeaBlade.EntityModel.EntityState.Deleted | IdeaBlade.EntityModel.EntityState.Modified).Cast<EntityBase>();
                if (!tResult.HasError)
                {
                    base.ExecuteSave();
                }
                else
                    throw tResult.Exception;

                var composer = new AuditLogComposer();
                composer.Compose(entities, iapp, smachine, iconnection, qTrail);
            }
            catch (Exception error)
            {
                throw error;
            }

            return true;
        }
    }
}
