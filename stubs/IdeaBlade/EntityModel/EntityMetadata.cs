// Stand-in for DevForce's EntityMetadata: the properties of an entity type, read from the class.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace IdeaBlade.EntityModel
{
    public class EntityMetadata
    {
        static readonly Dictionary<Type, EntityMetadata> all = new Dictionary<Type, EntityMetadata>();

        EntityMetadata(Type entityType)
        {
            EntityType = entityType;
            // Here every public, readable, writable, non-indexed property counts as an entity
            // property, whether it is mapped or not; DevForce takes its properties from the entity
            // model instead.
            EntityProperties = entityType.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0)
                .Select(p => new EntityProperty(p)).ToList();
        }

        internal static EntityMetadata For(Type entityType)
        {
            lock (all)
            {
                if (!all.TryGetValue(entityType, out var metadata)) all[entityType] = metadata = new EntityMetadata(entityType);
                return metadata;
            }
        }

        public Type EntityType { get; private set; }
        public IList<EntityProperty> EntityProperties { get; private set; }

        /// <summary>The properties that hold values rather than other entities.</summary>
        internal IEnumerable<EntityProperty> DataProperties => EntityProperties.Where(p => p.IsData);

        internal IEnumerable<EntityProperty> KeyProperties =>
            DataProperties.Where(p => p.Property.IsDefined(typeof(System.ComponentModel.DataAnnotations.KeyAttribute), true));
    }

    public class EntityProperty
    {
        internal EntityProperty(PropertyInfo property)
        {
            Property = property;
            var t = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            IsData = t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime)
                || t == typeof(DateTimeOffset) || t == typeof(TimeSpan) || t == typeof(Guid) || t == typeof(byte[]);
        }

        internal PropertyInfo Property { get; private set; }
        internal bool IsData { get; private set; }
        public string Name => Property.Name;
        public Type DataType => Property.PropertyType;
        public Type EntityType => Property.ReflectedType;
    }
}
