// Stand-in for the DevForce EntityServer's database: one in-memory store per data-source key, shared by the process.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Reflection;

namespace IdeaBlade.EntityModel
{
    /// <summary>The rows of one data source: detached copies of the saved entities, by type.</summary>
    internal class Store
    {
        /// <summary>
        /// Keeps one store of detached entity copies, sorted by type, for each data-source name,
        /// shared by the whole process in place of the database behind the library's EntityServer,
        /// so saved data lasts only as long as the process. Meta finds keys, identity and
        /// concurrency columns, foreign keys and navigations by reading attributes on the entity
        /// classes through reflection, and caches some of the answers. A row is found by the values
        /// of its key properties joined with "|". A new identity is one more than the largest
        /// stored value, or 1 for an empty set. Copies are made by writing scalar fields directly,
        /// so no property interceptor runs.
        /// </summary>
        static readonly Dictionary<string, Store> stores = new Dictionary<string, Store>();
        readonly Dictionary<Type, List<object>> rows = new Dictionary<Type, List<object>>();

        internal static Store Get(string name)
        {
            lock (stores)
            {
                if (!stores.TryGetValue(name, out var store)) stores[name] = store = new Store();
                return store;
            }
        }

        internal List<object> Rows(Type type)
        {
            if (!rows.TryGetValue(type, out var list)) rows[type] = list = new List<object>();
            return list;
        }

        internal object Find(Type type, string key) => Rows(type).FirstOrDefault(r => Meta.Key(r) == key);

        internal int NextId(Type type, PropertyInfo identity) =>
            Rows(type).Select(r => Convert.ToInt32(identity.GetValue(r))).DefaultIfEmpty(0).Max() + 1;
    }

    /// <summary>What the stand-in reads from the entity classes: keys, data fields and navigations by attributes.</summary>
    internal static class Meta
    {
        static readonly Dictionary<Type, PropertyInfo[]> data = new Dictionary<Type, PropertyInfo[]>();

        internal static bool IsScalar(Type t)
        {
            t = Nullable.GetUnderlyingType(t) ?? t;
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime)
                || t == typeof(DateTimeOffset) || t == typeof(TimeSpan) || t == typeof(Guid) || t == typeof(byte[]);
        }

        static readonly Dictionary<Type, bool> entityTypes = new Dictionary<Type, bool>();

        internal static bool IsEntityType(Type t)
        {
            lock (entityTypes)
            {
                if (!entityTypes.TryGetValue(t, out var yes))
                    entityTypes[t] = yes = !IsScalar(t) && t.IsClass && t.GetProperties().Any(p => p.IsDefined(typeof(KeyAttribute), true));
                return yes;
            }
        }

        /// <summary>The properties that hold a related entity or a list of them.</summary>
        internal static IEnumerable<PropertyInfo> Navigations(Type t) =>
            t.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.GetIndexParameters().Length == 0
                && (IsEntityType(p.PropertyType) || ElementType(p.PropertyType) is Type e && IsEntityType(e)));

        internal static PropertyInfo[] DataProperties(Type t)
        {
            lock (data)
            {
                if (!data.TryGetValue(t, out var props))
                    data[t] = props = t.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                        .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0 && IsScalar(p.PropertyType)).ToArray();
                return props;
            }
        }

        internal static PropertyInfo[] KeyProperties(Type t) => DataProperties(t).Where(p => p.IsDefined(typeof(KeyAttribute), true)).ToArray();

        internal static PropertyInfo Identity(Type t) => KeyProperties(t).FirstOrDefault(p =>
            p.GetCustomAttributes(typeof(DatabaseGeneratedAttribute), true).Cast<DatabaseGeneratedAttribute>().Any(a => a.DatabaseGeneratedOption == DatabaseGeneratedOption.Identity));

        internal static PropertyInfo Concurrency(Type t) =>
            DataProperties(t).FirstOrDefault(p => p.GetCustomAttribute<ConcurrencyStrategyAttribute>(true)?.Strategy == ConcurrencyStrategy.AutoIncrement);

        internal static string Key(object entity) =>
            string.Join("|", KeyProperties(entity.GetType()).Select(p => Convert.ToString(p.GetValue(entity))));

        static IEnumerable<FieldInfo> DataFields(Type t)
        {
            for (; t != null && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (IsScalar(f.FieldType) && !f.IsNotSerialized) yield return f;
        }

        /// <summary>Copies the data fields (not the aspect nor the navigations), so no interceptor runs.</summary>
        internal static void CopyFields(object from, object to)
        {
            foreach (var f in DataFields(from.GetType())) f.SetValue(to, f.GetValue(from));
        }

        internal static object Clone(object entity)
        {
            var copy = Activator.CreateInstance(entity.GetType(), true);
            CopyFields(entity, copy);
            return copy;
        }

        internal static bool DiffersFromOriginal(EntityAspect aspect) =>
            DataProperties(aspect.Entity.GetType()).Any(p => !Equals(p.GetValue(aspect.Entity), aspect.GetOriginalValue(p.Name)));

        /// <summary>Sets a property without leaving a change of state behind (navigations, keys the store gives).</summary>
        internal static void SetQuietly(object entity, PropertyInfo p, object value)
        {
            var aspect = EntityAspect.Wrap(entity);
            var state = aspect.EntityState;
            p.SetValue(entity, value);
            if (aspect.EntityState != state) aspect.EntityState = state;
        }

        internal static Type ElementType(Type t) =>
            t.IsGenericType && t.GetGenericArguments().Length == 1 && typeof(IEnumerable).IsAssignableFrom(t) ? t.GetGenericArguments()[0] : null;

        /// <summary>The scalar property of <paramref name="type"/> that holds the key of its navigation <paramref name="navigation"/>.</summary>
        internal static PropertyInfo ForeignKey(Type type, string navigation)
        {
            var nav = type.GetProperty(navigation);
            var named = nav?.GetCustomAttribute<ForeignKeyAttribute>(true)?.Name;
            return named != null ? type.GetProperty(named)
                : DataProperties(type).FirstOrDefault(p => p.GetCustomAttribute<ForeignKeyAttribute>(true)?.Name == navigation);
        }

        /// <summary>The reference on the child type that a collection navigation maps back to.</summary>
        internal static PropertyInfo Inverse(PropertyInfo collection, Type child)
        {
            var name = collection.GetCustomAttribute<InversePropertyAttribute>(true)?.Property;
            return name != null ? child.GetProperty(name)
                : child.GetProperties().FirstOrDefault(p => p.PropertyType == collection.DeclaringType
                    && p.GetCustomAttribute<InversePropertyAttribute>(true)?.Property == collection.Name)
                ?? child.GetProperties().FirstOrDefault(p => p.PropertyType.IsAssignableFrom(collection.ReflectedType));
        }

        /// <summary>The name of the data source of an entity type: the DataSourceKeyName of the context that holds its set.</summary>
        internal static string DataSourceKeyName(Type entityType)
        {
            lock (keyNames)
            {
                if (!keyNames.TryGetValue(entityType, out var name))
                    keyNames[entityType] = name = SafeTypes(entityType.Assembly)
                        .Where(t => t.GetProperties().Any(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericArguments()[0] == entityType))
                        .Select(t => t.GetCustomAttribute<DataSourceKeyNameAttribute>(true)?.Name).FirstOrDefault(n => n != null) ?? "Default";
                return name;
            }
        }

        static readonly Dictionary<Type, string> keyNames = new Dictionary<Type, string>();

        internal static Type[] SafeTypes(Assembly a)
        {
            try { return a.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); }
            catch (Exception) { return new Type[0]; }
        }
    }
}
