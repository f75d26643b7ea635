using System;
using Gibraltar.Agent;
using PostSharp.Aspects;

namespace braneTra.Configuration.Aspects
{
    /// <summary>
    /// The settings' own aspect: records an exception of the member it marks and lets it go on.
    /// </summary>
    [Serializable]
    public sealed class LogExceptionAttribute : OnExceptionAspect
    {
        public override void OnException(MethodExecutionArgs args)
        {
            Log.RecordException(args.Exception, "Configuration", true);
        }
    }
}
