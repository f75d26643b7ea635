// Stand-in for the small DevForce entity types: EntityState, EntityVersion, EntityKey, ConcurrencyStrategy, DataSourceKeyName, RelatedEntityList.
using System;
using System.Collections.Generic;
using System.Linq;

namespace IdeaBlade.EntityModel
{
    [Flags]
    public enum EntityState
    {
        Detached = 1,
        Unchanged = 2,
        Added = 4,
        Deleted = 8,
        Modified = 16,
        AnyAddedModifiedOrDeleted = Added | Deleted | Modified
    }

    public enum EntityVersion
    {
        Original,
        Current
    }

    /// <summary>The type of an entity and the values of its key properties.</summary>
    public class EntityKey
    {
        public EntityKey(Type entityType, params object[] values)
        {
            EntityType = entityType;
            Values = values;
        }

        public Type EntityType { get; private set; }
        public object[] Values { get; private set; }

        public override bool Equals(object obj) =>
            obj is EntityKey other && other.EntityType == EntityType && other.Values.SequenceEqual(Values);

        public override int GetHashCode() => Values.Aggregate(EntityType.GetHashCode(), (h, v) => h * 31 + (v?.GetHashCode() ?? 0));
    }

    public enum ConcurrencyStrategy
    {
        None,
        AutoIncrement
    }

    /// <summary>How the concurrency column of an entity is kept: AutoIncrement adds one on each save.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ConcurrencyStrategyAttribute : Attribute
    {
        public ConcurrencyStrategyAttribute(ConcurrencyStrategy strategy)
        {
            Strategy = strategy;
        }

        public ConcurrencyStrategy Strategy { get; private set; }
    }

    /// <summary>Names the data source whose store holds the entity sets of a context.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DataSourceKeyNameAttribute : Attribute
    {
        public DataSourceKeyNameAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    /// <summary>The entities on the many side of a navigation.</summary>
    public class RelatedEntityList<T> : List<T>
    {
    }
}
