/*
 * Sync request options, bound by SyncParameterBinder. By default the action is
 * ValidateAction.Nothing, the type is "json", and continueOnConflict is false.
 */
using System.Web;

namespace braneTra.Common
{
    [System.Web.Http.ModelBinding.ModelBinder(typeof(SyncParameterBinder))]
    public class SyncParameter
    {
        public SyncParameter()
        {
            this.action = ValidateAction.Nothing;
            this.type = "json";
            this.continueOnConflict = false;
        }

        public ValidateAction action { get; set; }

        public string type { get; set; }

        public bool continueOnConflict { get; set; }
    }
}
