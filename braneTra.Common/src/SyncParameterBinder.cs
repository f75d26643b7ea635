using System;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Web;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Routing;
using System.Web.Http.ModelBinding;

namespace braneTra.Common
{
    /// <summary>
    /// Reads the sync action, the type and the continueOnConflict flag from the request values. It
    /// always reports success, even when some values are missing.
    /// </summary>
    public class SyncParameterBinder : IModelBinder
    {
        public bool BindModel(HttpActionContext actionContext,
                                ModelBindingContext bindingContext)
        {
            SyncParameter res = new SyncParameter();

            var action = bindingContext.ValueProvider.GetValue("action");
            var type = bindingContext.ValueProvider.GetValue("type");
            var continueOnConf = bindingContext.ValueProvider.GetValue("continueOnConflict");

            if (action != null)
            {
                // Matching ignores case. Any other action value leaves res.action at its default.
                switch (action.RawValue.ToString().ToLower())
                {
                    case "create":
                        res.action = ValidateAction.SyncCreate;
                        break;
                    case "update":
                        res.action = ValidateAction.SyncUpdate;
                        break;
                    case "delete":
                        res.action = ValidateAction.SyncDelete;
                        break;
                }
            }
            if (type != null)
            {
                res.type = type.RawValue.ToString();
            }

            if (continueOnConf != null)
            {
                bool continueOnConflict = false;
                // If the value is not "true" or "false" (any case), TryParse sets the flag to
                // false.
                bool.TryParse(continueOnConf.RawValue.ToString(), out continueOnConflict);
                res.continueOnConflict = continueOnConflict;
            }

            bindingContext.Model = res;
            return true;
        }
    }
}
