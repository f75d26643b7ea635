// Stand-in for DevForce's EntityAspect: the state, original values and manager of one entity.
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using IdeaBlade.Validation;

namespace IdeaBlade.EntityModel
{
    public class EntityAspect
    {
        static readonly ConditionalWeakTable<object, EntityAspect> aspects = new ConditionalWeakTable<object, EntityAspect>();
        Dictionary<string, object> originals;
        bool restoring;

        EntityAspect(object entity)
        {
            Entity = entity;
            EntityState = EntityState.Detached;
        }

        /// <summary>The one aspect of an entity, made on first use.</summary>
        public static EntityAspect Wrap(object entity) => aspects.GetValue(entity, e => new EntityAspect(e));

        public object Entity { get; private set; }
        public EntityState EntityState { get; internal set; }
        public EntityManager EntityManager { get; internal set; }
        public EntityMetadata EntityMetadata => EntityMetadata.For(Entity.GetType());

        public EntityKey EntityKey =>
            new EntityKey(Entity.GetType(), EntityMetadata.KeyProperties.Select(p => p.Property.GetValue(Entity)).ToArray());

        /// <summary>Marks the entity for deletion at the next save; an added entity is only removed from its manager.</summary>
        public void Delete() { if (EntityState == EntityState.Added) EntityManager?.RemoveEntity(Entity); else if (EntityManager != null) EntityState = EntityState.Deleted; }

        public object GetValue(string propertyName) => Entity.GetType().GetProperty(propertyName).GetValue(Entity);

        public object GetValue(string propertyName, EntityVersion version) =>
            version == EntityVersion.Original ? GetOriginalValue(propertyName) : GetValue(propertyName);

        /// <summary>Verifies and writes a property, as its setter does on a woven entity.</summary>
        public void SetValue(string propertyName, object value)
        {
            var property = Entity.GetType().GetProperty(propertyName);
            Verify(propertyName, value);
            property.SetValue(Entity, value);
            MarkModified();
        }

        /// <summary>The value at the last AcceptChanges; the current value while none was taken.</summary>
        public object GetOriginalValue(string propertyName) =>
            originals != null && originals.TryGetValue(propertyName, out var value) ? value : GetValue(propertyName);

        internal void AcceptChanges()
        {
            originals = EntityMetadata.DataProperties.ToDictionary(p => p.Name, p => p.Property.GetValue(Entity));
            EntityState = EntityState.Unchanged;
        }

        internal void RejectChanges()
        {
            if (originals != null)
            {
                restoring = true;
                try
                {
                    foreach (var p in EntityMetadata.DataProperties)
                        if (originals.TryGetValue(p.Name, out var value)) p.Property.SetValue(Entity, value);
                }
                finally { restoring = false; }
            }
            if (EntityState == EntityState.Modified) EntityState = EntityState.Unchanged;
        }

        /// <summary>The set that a woven property hands its aspect: refused by a failing verifier, else written and tracked.</summary>
        internal void OnPropertySet(string propertyName, object value, System.Action write)
        {
            if (!restoring) Verify(propertyName, value);
            write();
            if (!restoring) MarkModified();
        }

        void Verify(string propertyName, object value)
        {
            var error = VerifierEngine.VerifyProperty(Entity.GetType(), propertyName, value).FirstOrDefault(r => r.IsError);
            if (error != null) throw new VerifierResultException(error);
        }

        void MarkModified()
        {
            if (EntityState == EntityState.Unchanged) EntityState = EntityState.Modified;
        }
    }
}
