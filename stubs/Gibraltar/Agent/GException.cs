// Stand-in for Gibraltar.Agent.PostSharp.GExceptionAttribute: records the exception of the member it guards.
using System;
using PostSharp.Aspects;

namespace Gibraltar.Agent.PostSharp
{
    [Serializable]
    public sealed class GException : OnExceptionAspect
    {
        public string Channel { get; set; }

        public override void OnException(MethodExecutionArgs args)
        {
            Log.RecordException(args.Exception, Channel ?? "Exception", true);
        }
    }
}
