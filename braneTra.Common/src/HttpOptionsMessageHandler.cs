/*
 * Answers HTTP OPTIONS (preflight) requests in the Web API pipeline itself, so they never reach a
 * controller action. It returns 200 if Web API's ApiExplorer lists any action for the routed
 * controller and 404 if it lists none. Requests with any other method are passed on unchanged.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;

namespace braneTra.Common
{
    /*
        Support auto responses for OPTIONS (preflight) requests
     */
    public class HttpOptionsMessageHandler : DelegatingHandler
    {
        protected override System.Threading.Tasks.Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            if (request.Method == HttpMethod.Options)
            {
                var apiExplorer = GlobalConfiguration.Configuration.Services.GetApiExplorer();
                // The controller name comes from the route values, so it is only available when
                // the request matched a route that has a controller value.
                var requestedController = request.GetRouteData().Values["controller"] as string;
                // The controller name is compared ignoring case. The Select and Distinct steps do
                // not change the result, which depends only on whether any matching action exists.
                if (!apiExplorer.ApiDescriptions.Where(api => string.Equals(api.ActionDescriptor.ControllerDescriptor.ControllerName, requestedController, StringComparison.OrdinalIgnoreCase)).Select(s => s.HttpMethod.Method).Distinct().Any())
                    return Task.Factory.StartNew(() => { return request.CreateResponse(HttpStatusCode.NotFound); });
                else
                    return Task.Factory.StartNew(() => { return new HttpResponseMessage(HttpStatusCode.OK); });
            }

            return base.SendAsync(request, cancellationToken);
        }
    }
}
