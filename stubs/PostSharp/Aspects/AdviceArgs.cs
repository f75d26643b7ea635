// Stand-in for PostSharp.Aspects.AdviceArgs and MethodExecutionArgs: what an advice is told about the call.
using System;

namespace PostSharp.Aspects
{
    public class AdviceArgs
    {
        public AdviceArgs(object instance)
        {
            Instance = instance;
        }

        public object Instance { get; set; }
    }

    /// <summary>
    /// PostSharp's MethodExecutionArgs also has Method and ReturnValue; this stub lacks both.
    /// </summary>
    public class MethodExecutionArgs : AdviceArgs
    {
        public MethodExecutionArgs(object instance, Arguments arguments) : base(instance)
        {
            Arguments = arguments ?? Arguments.Empty;
        }

        public Arguments Arguments { get; private set; }
        public Exception Exception { get; set; }
        public FlowBehavior FlowBehavior { get; set; }
        public object MethodExecutionTag { get; set; }
    }

    public enum FlowBehavior
    {
        Default,
        Continue,
        RethrowException,
        Return
    }
}
