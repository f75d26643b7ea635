/*
 * PostSharp method-boundary aspect that stamps the UTC entry time into the execution tag, then
 * passes the execution arguments to LogManager on normal exit or on an exception. It is
 * serializable because PostSharp stores aspect instances when it builds them.
 */
using System;
using PostSharp.Aspects;
using braneTra.Common.Enumerations;
using Gibraltar;
using System.Reflection;

namespace braneTra.Common
{
    [Serializable]
    public class LogSystemAttribute : OnMethodBoundaryAspect
    {
        public override void RuntimeInitialize(MethodBase method)
        {
            base.RuntimeInitialize(method);
        }
        
        public override void OnEntry(MethodExecutionArgs args)
        {
            base.OnEntry(args);

            {
                // Putting the start time in MethodExecutionTag carries it through args to OnExit
                // for the same call.
                args.MethodExecutionTag = DateTime.UtcNow;
                // Default lets the intercepted method run normally after entry.
                args.FlowBehavior = FlowBehavior.Default;
            }
        }

        public override void OnExit(MethodExecutionArgs args)
        {
            base.OnExit(args);
            LogManager.WriteExecutionTime(args);
        }
        public override void OnException(MethodExecutionArgs args)
        {
            base.OnException(args);
            LogManager.WriteError(args);
        }
    }
}
