using System;
using System.Collections.Generic;
using System.Linq;
using IdeaBlade.EntityModel;
using braneTra.Common;

namespace braneTra.DataAccessLayer
{
    /// <summary>
    /// The entity manager of a ContextManager, with the pending changes it holds.
    /// </summary>
    public class Context
    {
        public Context(EntityManager entityManager)
        {
            EntityManager = entityManager;
        }

        public EntityManager EntityManager { get; private set; }

        /// <summary>True while the manager holds added, modified or deleted entities.</summary>
        public bool HasChangesCached
        {
            get { return EntityManager.HasChanges(); }
        }

        /// <summary>The aspects of the entities in any of the given states.</summary>
        public IEnumerable<EntityAspect> CurrentEntityStates(params EntityStates[] entityStates)
        {
            EntityState states = 0;
            foreach (var state in entityStates)
            {
                switch (state)
                {
                    case EntityStates.Add: states |= EntityState.Added; break;
                    case EntityStates.Detached: states |= EntityState.Detached; break;
                    case EntityStates.Deleted: states |= EntityState.Deleted; break;
                    case EntityStates.Modified: states |= EntityState.Modified; break;
                    case EntityStates.Unchanged: states |= EntityState.Unchanged; break;
                }
            }
            return EntityManager.FindEntities(states).Select(EntityAspect.Wrap).ToList();
        }
    }
}
