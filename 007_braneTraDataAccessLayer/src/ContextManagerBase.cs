using System;
using IdeaBlade.EntityModel;
using braneTra.Common;

namespace braneTra.DataAccessLayer
{
    public partial class ContextManagerBase<T, E> : IContextManagerBase<T>, IDisposable
        where T : BaseModel.EntityBase
        where E : EntityManager
    {
        /// <summary>
        /// Derived managers use this manager to run queries, so it is reachable to subclasses
        /// rather than hidden behind the events.
        /// </summary>
        protected E _context;

        #region events

        EventHandler<EntityChangingEventArgs> _EntityChanging;
        /// <summary>
        /// Events are implemented explicitly, so subscribers must hold the object as
        /// IContextManagerBase&lt;T&gt; to attach handlers.
        /// </summary>
        event EventHandler<EntityChangingEventArgs> IContextManagerBase<T>.EntityChanging
        {
            // Handlers are kept in private delegate fields so this class, and only this class, can
            // raise them; a null field means no subscribers.
            add { _EntityChanging += value; }
            remove { _EntityChanging -= value; }
        }

        EventHandler<EntityChangedEventArgs> _EntityChanged;
        event EventHandler<EntityChangedEventArgs> IContextManagerBase<T>.EntityChanged
        {
            add { _EntityChanged += value; }
            remove { _EntityChanged -= value; }
        }

        EventHandler<EntityServerErrorEventArgs> _EntityServerError;
        event EventHandler<EntityServerErrorEventArgs> IContextManagerBase<T>.EntityServerError
        {
            add { _EntityServerError += value; }
            remove { _EntityServerError -= value; }
        }

        EventHandler<EntityQueryingEventArgs> _EntityQuerying;
        event EventHandler<EntityQueryingEventArgs> IContextManagerBase<T>.EntityQuerying
        {
            add { _EntityQuerying += value; }
            remove { _EntityQuerying -= value; }
        }

        EventHandler<EntityFetchingEventArgs> _EntityFetching;
        event EventHandler<EntityFetchingEventArgs> IContextManagerBase<T>.EntityFetching
        {
            add { _EntityFetching += value; }
            remove { _EntityFetching -= value; }
        }

        EventHandler<EntityQueriedEventArgs> _EntityQueried;
        event EventHandler<EntityQueriedEventArgs> IContextManagerBase<T>.EntityQueried
        {
            add { _EntityQueried += value; }
            remove { _EntityQueried -= value; }
        }
        #endregion
    }
}
