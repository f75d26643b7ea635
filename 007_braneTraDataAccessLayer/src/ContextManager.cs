using System;
using System.Linq.Expressions;
using IdeaBlade.EntityModel;
using braneTra.Common;

namespace braneTra.DataAccessLayer
{
    public partial class ContextManager<T, E> : ContextManagerBase<T, E>, IContextManager<T>
        where T : BaseModel.EntityBase
        where E : EntityManager
    {
        #region events

        EventHandler<EntitySavingEventArgs> _EntitySaving;
        /// <summary>
        /// Explicit implementation: saving events are visible only through
        /// IContextManager&lt;T&gt;, not through the concrete type.
        /// </summary>
        event EventHandler<EntitySavingEventArgs> IContextManager<T>.EntitySaving
        {
            // Accumulated in a private field so raising stays inside this class; callers must
            // check for null before invoking.
            add { _EntitySaving += value; }
            remove { _EntitySaving -= value; }
        }

        EventHandler<EntitySavedEventArgs> _EntitySaved;
        event EventHandler<EntitySavedEventArgs> IContextManager<T>.EntitySaved
        {
            add { _EntitySaved += value; }
            remove { _EntitySaved -= value; }
        }
        #endregion
    }
}
