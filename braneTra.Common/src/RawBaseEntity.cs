/*
 * Base class for a raw model T that is turned into a target entity Y. A subclass registers
 * property pairs with AddMap. ModifiedFields lists the raw properties that were actually supplied.
 * CreateTargetEntity creates a Y and uses reflection to copy only the properties that are both
 * modified and mapped. Scalars are converted to the target property's type, and nested raw
 * entities and collections are converted recursively. The target names that were set are recorded
 * in the target's own ModifiedFields. SetModifiedFieldsFromMap marks every mapped property as
 * modified, which is used for new rows so that all their mapped values are copied.
 */
using IdeaBlade.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace braneTra.Common
{
    public abstract class RawBaseEntity<T, Y> : IRawBaseEntity, IModifiedField, IFieldMap
        where T : class, new() where Y : class
    {
        /// <summary>
        /// Both lists start empty, so a subclass's AddMap calls and any later marking add to these
        /// instances.
        /// </summary>
        public RawBaseEntity()
        {
            FieldMapping = new List<FieldMap>();
            ModifiedFields = new List<string>();
            RawType = typeof(T);
            TargetType = typeof(Y);
        }

        /// <summary>
        /// Only a plain member-access lambda is recorded. For example, x =&gt; x.strName stores
        /// "strName". A lambda such as x =&gt; x.a + 1 is ignored without any error.
        /// </summary>
        public void AddMap<TProperty>(Expression<Func<T, TProperty>> from, string toField)
        {
            var fromField = from.Body as MemberExpression;

            if (fromField != null)
            {
                FieldMapping.Add(new FieldMap(fromField.Member.Name, toField));
            }
        }

        public void AddMap<TProperty, YProperty>(Expression<Func<T, TProperty>> from, Expression<Func<Y, YProperty>> to)
        {
            var fromField = from.Body as MemberExpression;
            var toField = to.Body as MemberExpression;

            if (fromField != null)
            {
                FieldMapping.Add(new FieldMap(fromField.Member.Name, toField.Member.Name));
            }
        }

        /// <summary>
        /// The new Y is handled as IBaseEntity, and that interface's ModifiedFields receives the
        /// names of the properties that get set.
        /// </summary>
        public object CreateTargetEntity()
        {
            // Get target entity
            Y entity = Activator.CreateInstance(typeof(Y)) as Y;

            SetTargetFieldValues(entity as IBaseEntity);

            return entity;
        }

        private void SetTargetFieldValues(IBaseEntity entity)
        {
            var fieldMapping = FieldMapping;
            // With no mappings, the new entity is returned with all its default values.
            if (fieldMapping.Count() <= 0)
                return;

            // The loop is driven by ModifiedFields. Mapped properties that were never modified
            // keep their defaults, and modified properties without a mapping are skipped.
            foreach (var mapField in ModifiedFields)
            {
                var field = fieldMapping.FirstOrDefault(e => e.MapField == mapField);

                if (field != null)
                {
                    var sRawField = GetType().GetProperties().Where(p => p.Name == mapField).FirstOrDefault();
                    var sTargetField = entity.GetType().GetProperties().Where(p => p.Name == field.ActualField).FirstOrDefault();

                    if (sRawField != null && sTargetField != null)
                    {
                        var value = sRawField.GetValue(this);
                        var collection = value as IEnumerable;
                        // The source counts as a collection only when its declared type is exactly
                        // ICollection<>.
                        var isSourceCollectionType = sRawField.PropertyType.IsGenericType &&
                                                     sRawField.PropertyType.GetGenericTypeDefinition() == typeof(ICollection<>).GetGenericTypeDefinition();

                        // If the target is an ICollection<> but the source is empty or not an
                        // ICollection<>, nothing is set and the field is not marked as modified.
                        if (sTargetField.PropertyType.IsGenericType &&
                            sTargetField.PropertyType.GetGenericTypeDefinition() == typeof(ICollection<>).GetGenericTypeDefinition())
                        {
                            if (isSourceCollectionType && collection != null && collection.AsQueryable().Count() > 0)
                            {
                                var collectionType = sTargetField.PropertyType.GetGenericArguments()[0];
                                // Creates a List of the target's element type. For example, a
                                // target ICollection<X> gets a List<X> filled with converted
                                // items, and items that are not IRawBaseEntity are skipped.
                                var list = Activator.CreateInstance(typeof(List<>).MakeGenericType(collectionType)) as IList;

                                foreach (var obj in collection)
                                {
                                    var e = obj as IRawBaseEntity;
                                    if (e != null)
                                    {
                                        // Children whose rowState is "Added" first get every
                                        // mapped field marked, so a new row copies all of its
                                        // mapped values, not only the ones it listed.
                                        if (!string.IsNullOrEmpty(e.rowState) && e.rowState == "Added")
                                        {
                                            e.SetModifiedFieldsFromMap();
                                        }

                                        var targetEntity = e.CreateTargetEntity();
                                        list.Add(targetEntity);
                                    }
                                }

                                value = list;
                                sTargetField.SetValue(entity, list);

                                if (!entity.ModifiedFields.Contains(field.ActualField))
                                {
                                    entity.ModifiedFields.Add(field.ActualField);
                                }
                            }
                        }
                        else
                        {
                            // A single nested raw entity is converted recursively into its own
                            // target type.
                            if (value is IRawBaseEntity)
                            {
                                value = (value as IRawBaseEntity).CreateTargetEntity();

                                sTargetField.SetValue(entity, value);
                                if (!entity.ModifiedFields.Contains(field.ActualField))
                                {
                                    entity.ModifiedFields.Add(field.ActualField);
                                }
                            }
                            else
                            {
                                try
                                {
                                    // Nullable targets accept null and convert other values to the
                                    // underlying type; for example, "5" into an int? gives 5. A
                                    // null into a plain int throws, and the catch leaves that
                                    // property unset and unmarked.
                                    var underlyingType = Nullable.GetUnderlyingType(sTargetField.PropertyType);
                                    var val = underlyingType == null
                                        ? Convert.ChangeType(value, sTargetField.PropertyType)
                                        : (value == null ? null : Convert.ChangeType(value, underlyingType));
                                    sTargetField.SetValue(entity, val);
                                    if (!entity.ModifiedFields.Contains(field.ActualField))
                                    {
                                        entity.ModifiedFields.Add(field.ActualField);
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
            }
        }

        #region IRawBaseEntity
        /// <summary>
        /// i21_id is always written by ModifiedDataResolver, even when it is not listed as
        /// modified.
        /// </summary>
        public string id { get; set; }

        public string i21_id { get; set; }

        public List<string> ModifiedFields { get; set; }

        public List<FieldMap> FieldMapping { get; set; }

        public Type RawType { get; set; }

        public Type TargetType { get; set; }

        /// <summary>
        /// Appends every mapped property that exists on this type to ModifiedFields, after first
        /// recursing into nested raw entities and collection items. Names are not checked for
        /// duplicates before being added.
        /// </summary>
        public void SetModifiedFieldsFromMap()
        {
            foreach (var field in FieldMapping)
            {
                var sRawField = GetType().GetProperties().Where(p => p.Name == field.MapField).FirstOrDefault();
                if (sRawField == null)
                    continue;

                var value = sRawField.GetValue(this);
                if (sRawField.PropertyType.IsGenericType && sRawField.PropertyType.GetGenericTypeDefinition() == typeof(ICollection<>).GetGenericTypeDefinition())
                {
                    var collection = value as IEnumerable;
                    // A null or empty ICollection property is skipped completely, so it is not
                    // marked as modified.
                    if (collection == null || collection.AsQueryable().Count() == 0)
                    {
                        continue;
                    }

                    foreach (var obj in collection)
                    {
                        var e = obj as IRawBaseEntity;
                        if (e != null)
                        {
                            e.SetModifiedFieldsFromMap();
                        }
                    }
                }

                var rawEntity = value as IRawBaseEntity;
                if (rawEntity != null)
                {
                    rawEntity.SetModifiedFieldsFromMap();
                }

                ModifiedFields.Add(field.MapField);
            }

            return;
        }

        /// <summary>
        /// Compared with "Added" when building target collections, to decide whether a child gets
        /// all of its mapped fields marked.
        /// </summary>
        public string rowState { get; set; }
        #endregion

    }
}
