// Stand-in for the DevForce asynchronous operations, coroutines and event arguments: every operation completes within the call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace IdeaBlade.EntityModel
{
    /// <summary>
    /// Imitates the DevForce asynchronous operation types, but each operation here is already
    /// finished when it is returned, with its Error, results and UserState set before the caller
    /// sees it, unlike the library, where operations finish later and raise Completed then. Adding
    /// a handler to Completed calls it at once with event arguments built from the operation's
    /// current state, and removing a handler does nothing. Coroutine.StartParallel runs the whole
    /// coroutine inside the call. Its Error is the first non-null Error among the steps, or the
    /// exception thrown while running them.
    /// </summary>
    public interface INotifyCompleted
    {
        Exception Error { get; }
    }

    /// <summary>A finished operation: a handler added to Completed afterwards is called at once.</summary>
    public abstract class BaseOperation<TArgs> : INotifyCompleted where TArgs : EventArgs
    {
        public Exception Error { get; internal set; }
        public bool HasError => Error != null;
        public bool CompletedSuccessfully => Error == null;
        public object UserState { get; internal set; }
        internal abstract TArgs Args { get; }

        public event EventHandler<TArgs> Completed
        {
            add { value(this, Args); }
            remove { }
        }
    }

    public class EntityQueryOperation<T> : BaseOperation<EntityQueriedEventArgs<T>>
    {
        public IEntityQuery<T> Query { get; internal set; }
        public IEnumerable<T> Results { get; internal set; } = new T[0];
        internal override EntityQueriedEventArgs<T> Args => new EntityQueriedEventArgs<T>(Query, Results, Error);
    }

    public class EntityScalarQueryOperation<T> : BaseOperation<EntityScalarQueryCompletedEventArgs<T>>
    {
        public T Result { get; internal set; }
        internal override EntityScalarQueryCompletedEventArgs<T> Args => new EntityScalarQueryCompletedEventArgs<T>(Result, Error);
    }

    public class EntityScalarQueryCompletedEventArgs<T> : EventArgs
    {
        public EntityScalarQueryCompletedEventArgs(T result, Exception error) { Result = result; Error = error; }
        public T Result { get; }
        public Exception Error { get; }
        public bool HasError => Error != null;
    }

    public class EntitySaveOperation : BaseOperation<EntitySavedEventArgs>
    {
        public SaveResult SaveResult { get; internal set; }
        internal override EntitySavedEventArgs Args => new EntitySavedEventArgs(SaveResult.SavedEntities, SaveResult) { Error = Error };
    }

    public class EntityRefetchOperation : BaseOperation<EntityRefetchedEventArgs>
    {
        public IEnumerable Results { get; internal set; } = new object[0];
        internal override EntityRefetchedEventArgs Args => new EntityRefetchedEventArgs { Results = Results, Error = Error };
    }

    public class EntityRefetchedEventArgs : EventArgs
    {
        public IEnumerable Results { get; internal set; }
        public Exception Error { get; internal set; }
        public bool HasError => Error != null;
    }

    public class InvokeServerMethodOperation : BaseOperation<InvokeServerMethodEventArgs>
    {
        public object Result { get; internal set; }
        internal override InvokeServerMethodEventArgs Args => new InvokeServerMethodEventArgs { Result = Result, Error = Error };
    }

    public class InvokeServerMethodEventArgs : EventArgs
    {
        public object Result { get; internal set; }
        public Exception Error { get; internal set; }
        public bool HasError => Error != null;
    }

    /// <summary>Runs the steps of a coroutine; as every step completes within its call, parallel and serial are alike.</summary>
    public static class Coroutine
    {
        public static CoroutineOperation StartParallel(Func<IEnumerable<INotifyCompleted>> coroutine)
        {
            var op = new CoroutineOperation();
            try
            {
                op.Notifications = coroutine().ToList();
                op.Error = op.Notifications.Select(n => n.Error).FirstOrDefault(e => e != null);
            }
            catch (Exception e) { op.Error = e; }
            return op;
        }
    }

    public class CoroutineOperation : BaseOperation<CoroutineCompletedEventArgs>
    {
        public IList<INotifyCompleted> Notifications { get; internal set; } = new List<INotifyCompleted>();
        internal override CoroutineCompletedEventArgs Args => new CoroutineCompletedEventArgs { Notifications = Notifications, Error = Error };
    }

    public class CoroutineCompletedEventArgs : EventArgs
    {
        public IList<INotifyCompleted> Notifications { get; internal set; }
        public Exception Error { get; internal set; }
        public bool CompletedSuccessfully => Error == null;
        public bool IsErrorHandled { get; private set; }
        public void MarkErrorAsHandled() { IsErrorHandled = true; }
    }

    public class SaveResult
    {
        public bool Ok { get; internal set; }
        public IList<object> SavedEntities { get; internal set; } = new List<object>();
        public EntityServerException Error { get; internal set; }
    }

    /// <summary>The actions of the Entity* events. Adding an entity to a manager is one action, under the three names the callers test.</summary>
    public enum EntityAction
    {
        Add = 1, AddToManager = Add, Attach = Add, AttachOnQuery, AttachOnLookup, AttachOnImport, Detach, GetEntities,
        MarkUnchanged, MarkAddedModified, MarkDeleted, PropertyChange, PropertyChanging, PropertyChanged
    }

    public class EntityChangingEventArgs : EventArgs
    {
        public EntityChangingEventArgs(object entity, EntityAction action) { Entity = entity; Action = action; }
        public object Entity { get; }
        public EntityAction Action { get; }
        public bool Cancel { get; set; }
    }

    public class EntityChangedEventArgs : EventArgs
    {
        public EntityChangedEventArgs(object entity, EntityAction action) { Entity = entity; Action = action; }
        public object Entity { get; }
        public EntityAction Action { get; }
    }

    public class EntitySavingEventArgs : EventArgs
    {
        public EntitySavingEventArgs(IList<object> entities) { Entities = entities; }
        public IList<object> Entities { get; }
        public bool Cancel { get; set; }
    }

    public class EntitySavedEventArgs : EventArgs
    {
        public EntitySavedEventArgs(IList<object> entities, SaveResult result) { Entities = entities; SaveResult = result; }
        public IList<object> Entities { get; }
        public SaveResult SaveResult { get; }
        public Exception Error { get; internal set; }
        public bool HasError => Error != null;
    }

    public class EntityServerErrorEventArgs : EventArgs
    {
        public EntityServerErrorEventArgs(EntityServerException exception) { Exception = exception; }
        public EntityServerException Exception { get; }
        public bool Handled { get; set; }
    }

    public class EntityQueryingEventArgs : EventArgs
    {
        public EntityQueryingEventArgs(IEntityQuery query) { Query = query; }
        public IEntityQuery Query { get; }
        public bool Cancel { get; set; }
    }

    public class EntityFetchingEventArgs : EventArgs
    {
        public EntityFetchingEventArgs(IEntityQuery query) { Query = query; }
        public IEntityQuery Query { get; }
    }

    public class EntityQueriedEventArgs : EventArgs
    {
        public EntityQueriedEventArgs(IEntityQuery query, IEnumerable results, Exception error) { Query = query; Results = results; Error = error; }
        public IEntityQuery Query { get; }
        public IEnumerable Results { get; }
        public Exception Error { get; }
        public bool HasError => Error != null;
    }

    public class EntityQueriedEventArgs<T> : EntityQueriedEventArgs
    {
        public EntityQueriedEventArgs(IEntityQuery<T> query, IEnumerable<T> results, Exception error) : base(query, results, error) { }
        public new IEnumerable<T> Results => (IEnumerable<T>)base.Results;
    }

    public enum PersistenceFailure { Unknown, Concurrency, Security }

    public enum PersistenceOperation { Query, Save, Login, InvokeServerMethod }

    [Serializable]
    public class EntityServerException : Exception
    {
        public EntityServerException(string message, Exception inner, PersistenceFailure failureType, PersistenceOperation operationType)
            : base(message, inner) { FailureType = failureType; OperationType = operationType; }
        public PersistenceFailure FailureType { get; }
        public PersistenceOperation OperationType { get; }
    }
}
