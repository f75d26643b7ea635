/*
 * Web API filter that runs before an action. When the argument named param is a SyncParameter
 * whose action is ValidateAction.Nothing, it sets a 400 response, so the action body is skipped.
 */
using System.Net;
using System.Net.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;

namespace braneTra.Common
{
    public class ValidateSyncArgAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuting(HttpActionContext actionContext)
        {
            object model;
            if (actionContext.ActionArguments.TryGetValue("param", out model)
                    && (model as SyncParameter).action == ValidateAction.Nothing)
            {
                actionContext.Response = actionContext.Request.CreateErrorResponse(
                    HttpStatusCode.BadRequest, "Invalid action argument.");
            }
        }
    }
}
