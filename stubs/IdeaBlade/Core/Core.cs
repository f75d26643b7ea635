// Stand-in for DevForce IdeaBlade.Core: the tracing and enumerable helpers the project calls.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace IdeaBlade.Core
{
    public static class TraceFns
    {
        public static void WriteLine(string message) => Trace.WriteLine(message);
    }

    public static class EnumerableFns
    {
        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (var item in items) action(item);
        }
    }
}
