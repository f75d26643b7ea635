namespace braneTra.Common
{
    /// <summary>States of the entities a context holds, as DataAccessLayer.Context.CurrentEntityStates selects them.</summary>
    public enum EntityStates { Add, Detached, Deleted, Modified, Unchanged }
}
