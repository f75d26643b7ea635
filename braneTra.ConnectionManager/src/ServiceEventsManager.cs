/*
 * Service host event hooks for the entity server; both overrides only call the base
 * implementation, leaving endpoint and host creation unchanged.
 */
using System.ServiceModel;
using System.ServiceModel.Description;
using IdeaBlade.EntityModel.Server;

namespace braneTra.ConnectionManager
{
    public class ServiceEventsManager : ServiceHostEvents
    {
        public override void OnEndpointCreated(ServiceEndpoint endpoint)
        {
            base.OnEndpointCreated(endpoint);
        }

        public override void OnServiceHostCreated(ServiceHost host)
        {
            base.OnServiceHostCreated(host);
        }
    }
}
