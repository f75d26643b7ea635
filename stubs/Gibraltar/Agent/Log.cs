// Stand-in for Gibraltar.Agent.Log: records go to System.Diagnostics.Trace.
using System;
using System.Diagnostics;

namespace Gibraltar.Agent
{
    /// <summary>
    /// Writes exception records as Trace errors and warnings as Trace warnings.
    /// </summary>
    public static class Log
    {
        public static void RecordException(Exception exception, string category, bool canContinue)
        {
            Trace.TraceError("{0}: {1}{2}", category, exception, canContinue ? "" : " (fatal)");
        }

        public static void Warning(Exception exception, string category, string caption, string description, params object[] args)
        {
            Trace.TraceWarning("{0}: {1} {2} {3}", category, caption,
                args == null || args.Length == 0 ? description : string.Format(description, args), exception);
        }
    }
}
