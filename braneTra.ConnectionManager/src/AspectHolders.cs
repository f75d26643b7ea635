namespace braneTra.ConnectionManager
{
    using System.Linq;
    using Gibraltar.Agent.PostSharp;

    // The aspect table that the woven proxy classes (tblUsers: slots 222 to 251) index by position:
    // one exception aspect per slot.
    internal static class ExceptionAspectTable
    {
        internal static readonly object[] aspects1 = Enumerable.Range(0, 252).Select(i => (object)new GException()).ToArray();
    }
}
