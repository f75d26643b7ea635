// Stand-in for the DevForce EntityManager: a cache of entities attached to it, queried from and saved to the in-process store.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Security.Principal;
using System.Transactions;
using IdeaBlade.EntityModel.Server;

namespace IdeaBlade.EntityModel
{
    public enum EntityServiceOption { UseDefaultService }

    public enum MergeStrategy { PreserveChanges, OverwriteChanges, PreserveChangesUpdateOriginal }

    public enum EntityReferenceLoadStrategy { Lazy }

    public class EntityReferenceStrategy
    {
        public EntityReferenceStrategy(EntityReferenceLoadStrategy loadStrategy, MergeStrategy mergeStrategy, bool isAsync)
        {
            LoadStrategy = loadStrategy;
            MergeStrategy = mergeStrategy;
        }
        public EntityReferenceLoadStrategy LoadStrategy { get; }
        public MergeStrategy MergeStrategy { get; }
    }

    public class TransactionSettings
    {
        public TransactionSettings(IsolationLevel isolationLevel, TimeSpan timeout, bool useOversizedTransactions)
        {
            IsolationLevel = isolationLevel;
            Timeout = timeout;
            UseOversizedTransactions = useOversizedTransactions;
        }
        public static TransactionSettings Default { get; set; } = new TransactionSettings(IsolationLevel.ReadCommitted, TimeSpan.FromMinutes(1), true);
        public IsolationLevel IsolationLevel { get; }
        public TimeSpan Timeout { get; }
        public bool UseOversizedTransactions { get; }
    }

    public class EntityManagerContext
    {
        public string DataSourceExtension { get; set; }
    }

    public class SaveOptions { }

    public class EntityKeyList : List<EntityKey> { }

    public delegate object ServerMethodDelegate(IPrincipal principal, EntityManager serverEntityManager, params object[] args);

    public class EntityManager
    {
        readonly List<object> cache = new List<object>();
        readonly ConditionalWeakTable<object, HashSet<string>> loaded = new ConditionalWeakTable<object, HashSet<string>>();

        /// <summary>
        /// In this stub shouldConnect, entityServiceOption and compositionContextName are ignored
        /// and no connection is made. DevForce's EntityManager connects to its EntityServer on
        /// construction when shouldConnect is true.
        /// </summary>
        public EntityManager(bool shouldConnect = true, string dataSourceExtension = null, EntityServiceOption entityServiceOption = EntityServiceOption.UseDefaultService, string compositionContextName = null)
        {
            DataSourceExtension = dataSourceExtension ?? "";
        }

        public EntityManager(EntityManagerContext entityManagerContext) : this(true, entityManagerContext?.DataSourceExtension) { }

        public EntityManager(EntityManager entityManager, bool shouldConnect, string dataSourceExtension = null, EntityServiceOption entityServiceOption = EntityServiceOption.UseDefaultService, string compositionContextName = null)
            : this(shouldConnect, dataSourceExtension ?? entityManager.DataSourceExtension)
        {
            Principal = entityManager.Principal;
            DefaultEntityReferenceStrategy = entityManager.DefaultEntityReferenceStrategy;
        }

        public EntityManager(EntityManager entityManager, EntityManagerContext entityManagerContext = null)
            : this(entityManager, true, entityManagerContext?.DataSourceExtension) { }

        public event EventHandler<EntityChangingEventArgs> EntityChanging;
        public event EventHandler<EntityChangedEventArgs> EntityChanged;
        public event EventHandler<EntitySavingEventArgs> EntitySaving;
        public event EventHandler<EntitySavedEventArgs> EntitySaved;
        public event EventHandler<EntityServerErrorEventArgs> EntityServerError;
        public event EventHandler<EntityQueryingEventArgs> EntityQuerying;
        public event EventHandler<EntityFetchingEventArgs> EntityFetching;
        public event EventHandler<EntityQueriedEventArgs> EntityQueried;

        public string DataSourceExtension { get; }
        public IPrincipal Principal { get; private set; }
        public bool IsLoggedIn => Principal != null;
        public EntityReferenceStrategy DefaultEntityReferenceStrategy { get; set; } = new EntityReferenceStrategy(EntityReferenceLoadStrategy.Lazy, MergeStrategy.PreserveChanges, false);

        #region Login
        public void Login(ILoginCredential credential)
        {
            Principal = EntityServer.Login(credential, this);
        }

        public void Logout()
        {
            EntityServer.Logout(Principal, this);
            Principal = null;
        }
        #endregion

        #region Cache
        public void AddEntity(object entity)
        {
            if (cache.Contains(entity)) return;
            var changing = new EntityChangingEventArgs(entity, EntityAction.Add);
            EntityChanging?.Invoke(this, changing);
            if (changing.Cancel) return;
            var aspect = EntityAspect.Wrap(entity);
            aspect.EntityManager = this;
            aspect.EntityState = EntityState.Added;
            cache.Add(entity);
            EntityChanged?.Invoke(this, new EntityChangedEventArgs(entity, EntityAction.Add));
        }

        public void AddEntities(IEnumerable entities)
        {
            foreach (var entity in entities.Cast<object>().ToList()) AddEntity(entity);
        }

        public void RemoveEntity(object entity)
        {
            if (!cache.Contains(entity)) return;
            var changing = new EntityChangingEventArgs(entity, EntityAction.Detach);
            EntityChanging?.Invoke(this, changing);
            if (changing.Cancel) return;
            Detach(entity);
            EntityChanged?.Invoke(this, new EntityChangedEventArgs(entity, EntityAction.Detach));
        }

        void Detach(object entity)
        {
            var aspect = EntityAspect.Wrap(entity);
            cache.Remove(entity);
            aspect.EntityManager = null;
            aspect.EntityState = EntityState.Detached;
        }

        /// <summary>Entities in source form have no interceptor to mark them: they are compared with their original values.</summary>
        void DetectChanges()
        {
            foreach (var aspect in cache.Select(EntityAspect.Wrap))
                if (aspect.EntityState == EntityState.Unchanged && Meta.DiffersFromOriginal(aspect)) aspect.EntityState = EntityState.Modified;
        }

        public IEnumerable<object> FindEntities(EntityState entityState)
        {
            DetectChanges();
            return cache.Where(e => (EntityAspect.Wrap(e).EntityState & entityState) != 0).ToList();
        }

        public bool HasChanges() => FindEntities(EntityState.Added | EntityState.Modified | EntityState.Deleted).Any();

        public void RejectChanges()
        {
            foreach (var entity in FindEntities(EntityState.Added | EntityState.Modified | EntityState.Deleted))
            {
                var aspect = EntityAspect.Wrap(entity);
                if (aspect.EntityState == EntityState.Added) Detach(entity);
                else
                {
                    aspect.RejectChanges();
                    aspect.EntityState = EntityState.Unchanged;
                }
            }
        }

        /// <summary>Attaches a copy of a store row, or merges the row into the entity of the same key that the manager holds.
        /// With deferred, the attach events of a new copy wait there till the query has run on the stored values.</summary>
        internal object AttachRow(object row, MergeStrategy mergeStrategy, List<object> deferred = null)
        {
            var key = Meta.Key(row);
            var cached = cache.FirstOrDefault(e => e.GetType() == row.GetType() && EntityAspect.Wrap(e).EntityState != EntityState.Added && Meta.Key(e) == key);
            if (cached == null)
            {
                var copy = Meta.Clone(row);
                var aspect = EntityAspect.Wrap(copy);
                aspect.EntityManager = this;
                aspect.AcceptChanges();
                cache.Add(copy);
                if (deferred != null) deferred.Add(copy);
                return deferred != null || RaiseAttached(copy) ? copy : null;
            }
            var cachedAspect = EntityAspect.Wrap(cached);
            if (cachedAspect.EntityState == EntityState.Unchanged && Meta.DiffersFromOriginal(cachedAspect)) cachedAspect.EntityState = EntityState.Modified;
            if (cachedAspect.EntityState == EntityState.Unchanged || mergeStrategy == MergeStrategy.OverwriteChanges)
            {
                Meta.CopyFields(row, cached);
                cachedAspect.AcceptChanges();
            }
            else if (mergeStrategy == MergeStrategy.PreserveChangesUpdateOriginal)
            {
                var mine = Meta.Clone(cached);
                Meta.CopyFields(row, cached);
                cachedAspect.AcceptChanges();
                Meta.CopyFields(mine, cached);
                cachedAspect.EntityState = EntityState.Modified;
            }
            return cached;
        }

        bool RaiseAttached(object copy)
        {
            var changing = new EntityChangingEventArgs(copy, EntityAction.AttachOnQuery);
            EntityChanging?.Invoke(this, changing);
            if (changing.Cancel)
            {
                Detach(copy);
                return false;
            }
            EntityAspect.Wrap(copy).AcceptChanges();
            EntityChanged?.Invoke(this, new EntityChangedEventArgs(copy, EntityAction.AttachOnQuery));
            return true;
        }

        internal Store StoreFor(Type entityType) => Store.Get(EntityServer.StoreName(Meta.DataSourceKeyName(entityType), DataSourceExtension));

        List<object> Rows(Type type)
        {
            var store = StoreFor(type);
            lock (store) return store.Rows(type).ToList();
        }

        /// <summary>Fills a navigation property from the store by its ForeignKey / InverseProperty attributes.</summary>
        internal IList<object> LoadNavigation(object entity, string propertyName, bool force = false)
        {
            var names = loaded.GetOrCreateValue(entity);
            var nav = entity.GetType().GetProperty(propertyName);
            if (nav == null || !names.Add(propertyName) && !force) return new object[0];
            var related = new List<object>();
            var element = Meta.ElementType(nav.PropertyType);
            if (element != null && Meta.IsEntityType(element))
            {
                var inverse = Meta.Inverse(nav, element);
                var fk = inverse == null ? null : Meta.ForeignKey(element, inverse.Name);
                if (fk == null) return related;
                var key = Meta.Key(entity);
                related.AddRange(Rows(element).Where(r => Convert.ToString(fk.GetValue(r)) == key).Select(r => AttachRow(r, MergeStrategy.PreserveChanges)).Where(r => r != null));
                var list = nav.GetValue(entity);
                if (list == null)
                {
                    list = Activator.CreateInstance(nav.PropertyType.IsInterface ? typeof(List<>).MakeGenericType(element) : nav.PropertyType, true);
                    Meta.SetQuietly(entity, nav, list);
                }
                var add = list.GetType().GetMethod("Add", new[] { element });
                var owner = EntityAspect.Wrap(entity);
                foreach (var child in related.Where(c => !((IEnumerable)list).Cast<object>().Contains(c)))
                {
                    var ownerState = owner.EntityState;
                    var childAspect = EntityAspect.Wrap(child);
                    var childState = childAspect.EntityState;
                    add.Invoke(list, new[] { child });
                    owner.EntityState = ownerState;
                    childAspect.EntityState = childState;
                }
            }
            else if (Meta.IsEntityType(nav.PropertyType))
            {
                var fk = Meta.ForeignKey(entity.GetType(), propertyName);
                var value = fk?.GetValue(entity);
                var row = value == null ? null : Rows(nav.PropertyType).FirstOrDefault(r => Meta.Key(r) == Convert.ToString(value));
                var attached = row == null ? null : AttachRow(row, MergeStrategy.PreserveChanges);
                if (attached == null) return related;
                related.Add(attached);
                Meta.SetQuietly(entity, nav, attached);
            }
            return related;
        }
        #endregion

        #region Query
        internal object RunQuery(IEntityQuery query, EntityQuery root, Expression expression, List<string> includes)
        {
            var querying = new EntityQueryingEventArgs(query);
            EntityQuerying?.Invoke(this, querying);
            var type = root.ElementType;
            var local = new List<object>();
            var deferred = new List<object>();
            try
            {
                if (!querying.Cancel && EntityServer.AllowQuery(this, query))
                {
                    EntityFetching?.Invoke(this, new EntityFetchingEventArgs(query));
                    local.AddRange(Rows(type).Select(r => AttachRow(r, MergeStrategy.PreserveChanges, deferred)));
                }
            }
            catch (Exception e)
            {
                ServerError(e, PersistenceOperation.Query);
            }
            local.AddRange(cache.Where(e => e.GetType() == type && EntityAspect.Wrap(e).EntityState == EntityState.Added));
            local.RemoveAll(e => EntityAspect.Wrap(e).EntityState == EntityState.Deleted);
            foreach (var entity in local.ToList()) foreach (var nav in Meta.Navigations(type)) LoadNavigation(entity, nav.Name); // the server filters across relations too

            var typed = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(type));
            foreach (var e in local) typed.Add(e);
            var source = Queryable.AsQueryable(typed);
            var rewritten = new RootReplacer(root, source).Visit(expression);
            object result;
            IEnumerable results;
            var sequence = rewritten.Type.GetInterfaces().Concat(new[] { rewritten.Type })
                .FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IQueryable<>));
            if (sequence != null)
            {
                var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(sequence.GetGenericArguments()[0]));
                foreach (var item in source.Provider.CreateQuery(rewritten)) list.Add(item);
                result = results = list;
            }
            else
            {
                result = source.Provider.Execute(rewritten);
                results = new[] { result };
            }
            foreach (var copy in deferred) RaiseAttached(copy); // the client's attach handlers run on what the server filtered
            foreach (var entity in results.Cast<object>().Where(e => e != null && Meta.IsEntityType(e.GetType())).ToList())
                foreach (var nav in Meta.Navigations(entity.GetType())) LoadNavigation(entity, nav.Name);
            foreach (var path in includes)
            {
                IEnumerable<object> level = results.Cast<object>().Where(e => e != null && Meta.IsEntityType(e.GetType())).ToList();
                foreach (var name in path.Split('.'))
                    level = level.SelectMany(e => LoadNavigation(e, name, true)).Distinct().ToList();
            }
            EntityQueried?.Invoke(this, new EntityQueriedEventArgs(query, results, null));
            return result;
        }

        class RootReplacer : ExpressionVisitor
        {
            readonly object root;
            readonly IQueryable source;
            public RootReplacer(object root, IQueryable source) { this.root = root; this.source = source; }
            protected override Expression VisitConstant(ConstantExpression node) =>
                node.Value == root ? Expression.Constant(source) : base.VisitConstant(node);

            /// <summary>As in the database's join, a member read through a missing related entity gives its default, not an error.</summary>
            protected override Expression VisitMember(MemberExpression node)
            {
                var read = node.Update(Visit(node.Expression));
                if (!(read.Expression is MemberExpression) || !Meta.IsEntityType(read.Expression.Type)) return read;
                return Expression.Condition(Expression.Equal(read.Expression, Expression.Constant(null, read.Expression.Type)), Expression.Default(read.Type), read);
            }
        }
        #endregion

        #region Save
        public SaveResult SaveChanges() => SaveChanges(null, null);

        public SaveResult SaveChanges(SaveOptions saveOptions) => SaveChanges(null, saveOptions);

        /// <summary>
        /// In this stub saveOptions is ignored. DevForce applies the settings a SaveOptions carries
        /// to the save.
        /// </summary>
        public SaveResult SaveChanges(IEnumerable entities, SaveOptions saveOptions = null)
        {
            var changed = FindEntities(EntityState.Added | EntityState.Modified | EntityState.Deleted);
            var list = entities == null ? changed.ToList() : entities.Cast<object>().Where(changed.Contains).ToList();
            var result = new SaveResult();
            var saving = new EntitySavingEventArgs(list);
            EntitySaving?.Invoke(this, saving);
            if (saving.Cancel) return result;
            if (list.Count == 0) return new SaveResult { Ok = true };
            try
            {
                    if (!EntityServer.Save(this, list)) return result;
            }
            catch (Exception e)
            {
                result.Error = ServerError(e, PersistenceOperation.Save);
                return result;
            }
            foreach (var entity in list)
            {
                if (EntityAspect.Wrap(entity).EntityState == EntityState.Deleted) Detach(entity);
                else EntityAspect.Wrap(entity).AcceptChanges();
            }
            result.Ok = true;
            result.SavedEntities = list;
            EntitySaved?.Invoke(this, new EntitySavedEventArgs(list, result));
            return result;
        }

        public EntitySaveOperation SaveChangesAsync() => SaveChangesAsync(null, null, null, null);

        public EntitySaveOperation SaveChangesAsync(Action<EntitySaveOperation> userCallback, object userState = null) =>
            SaveChangesAsync(null, null, userCallback, userState);

        public EntitySaveOperation SaveChangesAsync(SaveOptions saveOptions, Action<EntitySaveOperation> userCallback = null, object userState = null) =>
            SaveChangesAsync(null, saveOptions, userCallback, userState);

        /// <summary>
        /// This stub saves synchronously and calls userCallback before returning, so the returned
        /// operation is already complete and any exception is only stored in op.Error. In DevForce
        /// the save finishes later and the callback comes when it does.
        /// </summary>
        public EntitySaveOperation SaveChangesAsync(IEnumerable entities, SaveOptions saveOptions = null, Action<EntitySaveOperation> userCallback = null, object userState = null)
        {
            var op = new EntitySaveOperation { UserState = userState };
            try { op.SaveResult = SaveChanges(entities, saveOptions); op.Error = op.SaveResult.Error; }
            catch (Exception e) { op.Error = e; op.SaveResult = new SaveResult { Error = e as EntityServerException }; }
            userCallback?.Invoke(op);
            return op;
        }

        /// <summary>The base ExecuteSave of the server: checks the concurrency column, gives identity keys, refuses a key stored already and writes the store.</summary>
        internal void WriteStore(IList<object> entities)
        {
            foreach (var group in entities.GroupBy(e => StoreFor(e.GetType())))
                lock (group.Key)
                {
                    foreach (var entity in group.Where(e => EntityAspect.Wrap(e).EntityState != EntityState.Added))
                    {
                        var row = group.Key.Find(entity.GetType(), Meta.Key(entity));
                        var version = Meta.Concurrency(entity.GetType());
                        if (row == null || version != null && !Equals(version.GetValue(row), EntityAspect.Wrap(entity).GetOriginalValue(version.Name)))
                            throw new EntityServerException(entity.GetType().Name + " " + Meta.Key(entity) + " was changed or deleted by another user.", null,
                                PersistenceFailure.Concurrency, PersistenceOperation.Save);
                    }
                    var next = new Dictionary<Type, int>();
                    foreach (var entity in group.Where(e => EntityAspect.Wrap(e).EntityState == EntityState.Added))
                    {
                        var identity = Meta.Identity(entity.GetType());
                        if (identity == null) continue;
                        if (!next.ContainsKey(entity.GetType())) next[entity.GetType()] = group.Key.NextId(entity.GetType(), identity);
                        Meta.SetQuietly(entity, identity, next[entity.GetType()]++);
                    }
                }
            FixForeignKeys();
            var added = new HashSet<string>();
            foreach (var entity in entities.Where(e => EntityAspect.Wrap(e).EntityState == EntityState.Added && Meta.Identity(e.GetType()) == null))
            {
                var key = entity.GetType().Name + " " + Meta.Key(entity);
                var store = StoreFor(entity.GetType());
                lock (store)
                    if (store.Find(entity.GetType(), Meta.Key(entity)) != null || !added.Add(key))
                        throw new EntityServerException("Cannot insert duplicate key " + key + ".", null, PersistenceFailure.Unknown, PersistenceOperation.Save);
            }
            foreach (var entity in entities)
            {
                var store = StoreFor(entity.GetType());
                lock (store)
                {
                    var rows = store.Rows(entity.GetType());
                    var state = EntityAspect.Wrap(entity).EntityState;
                    var version = Meta.Concurrency(entity.GetType());
                    var current = version == null ? null : (int?)version.GetValue(entity);
                    if (version != null && state != EntityState.Deleted)
                        Meta.SetQuietly(entity, version, state == EntityState.Added ? current ?? 1 : (current ?? 0) + 1);
                    var row = store.Find(entity.GetType(), Meta.Key(entity));
                    if (state == EntityState.Deleted) rows.Remove(row);
                    else if (state == EntityState.Added) rows.Add(Meta.Clone(entity));
                    else Meta.CopyFields(entity, row);
                }
            }
        }

        /// <summary>Sets each foreign key from the navigation that points at an entity, once the store has given the keys.</summary>
        void FixForeignKeys()
        {
            foreach (var entity in cache.ToList())
                foreach (var nav in Meta.Navigations(entity.GetType()))
                {
                    var element = Meta.ElementType(nav.PropertyType);
                    if (element != null && nav.GetValue(entity) is IEnumerable children)
                    {
                        var inverse = Meta.Inverse(nav, element);
                        var fk = inverse == null ? null : Meta.ForeignKey(element, inverse.Name);
                        foreach (var child in children.Cast<object>().ToList()) SetForeignKey(child, fk, entity);
                    }
                    else if (element == null && nav.GetValue(entity) is object parent)
                        SetForeignKey(entity, Meta.ForeignKey(entity.GetType(), nav.Name), parent);
                }
        }

        /// <summary>A foreign key that was not set by hand follows the entity its navigation points at.</summary>
        static void SetForeignKey(object entity, System.Reflection.PropertyInfo fk, object parent)
        {
            var key = Meta.KeyProperties(parent.GetType()).FirstOrDefault()?.GetValue(parent);
            var value = fk?.GetValue(entity);
            if (fk != null && key != null && !Equals(value, key) && Equals(value, EntityAspect.Wrap(entity).GetOriginalValue(fk.Name)))
                fk.SetValue(entity, key);
        }
        #endregion

        #region Refetch
        public IEnumerable RefetchEntities(IEnumerable entities, MergeStrategy mergeStrategy)
        {
            var result = new List<object>();
            foreach (var entity in entities.Cast<object>().ToList())
            {
                var row = Rows(entity.GetType()).FirstOrDefault(r => Meta.Key(r) == Meta.Key(entity));
                if (row != null) result.Add(AttachRow(row, mergeStrategy));
            }
            return result;
        }

        public IEnumerable RefetchEntities(EntityKeyList entityKeys, MergeStrategy mergeStrategy) =>
            entityKeys.SelectMany(k => Rows(k.EntityType).Where(r => EntityAspect.Wrap(r).EntityKey.Equals(k))).Select(r => AttachRow(r, mergeStrategy)).ToList();

        public IEnumerable RefetchEntities(EntityState entityState, MergeStrategy mergeStrategy) =>
            RefetchEntities(FindEntities(entityState), mergeStrategy);

        /// <summary>
        /// The refetch runs synchronously here and userCallback fires before the method returns.
        /// DevForce's RefetchEntitiesAsync returns at once and completes the operation later.
        /// </summary>
        public EntityRefetchOperation RefetchEntitiesAsync(IEnumerable entities, MergeStrategy mergeStrategy, Action<EntityRefetchOperation> userCallback = null, object userState = null)
        {
            var op = new EntityRefetchOperation { UserState = userState };
            try { op.Results = RefetchEntities(entities, mergeStrategy); }
            catch (Exception e) { op.Error = e; }
            userCallback?.Invoke(op);
            return op;
        }
        #endregion

        #region Server methods
        public object InvokeServerMethod(ServerMethodDelegate serverMethod, params object[] args)
        {
            return serverMethod(Principal, new EntityManager(this, true), args);
        }

        public object InvokeServerMethod(string fullTypeName, string methodName, params object[] args)
        {
            var type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(fullTypeName)).FirstOrDefault(t => t != null)
                ?? throw new ArgumentException("Type not found: " + fullTypeName);
            return InvokeServerMethod((ServerMethodDelegate)Delegate.CreateDelegate(typeof(ServerMethodDelegate), type, methodName), args);
        }

        public InvokeServerMethodOperation InvokeServerMethodAsync(ServerMethodDelegate serverMethod, Action<InvokeServerMethodOperation> userCallback, object userState, params object[] args) =>
            Invoked(() => InvokeServerMethod(serverMethod, args), userCallback, userState);

        public InvokeServerMethodOperation InvokeServerMethodAsync(string fullTypeName, string methodName, Action<InvokeServerMethodOperation> userCallback, object userState, params object[] args) =>
            Invoked(() => InvokeServerMethod(fullTypeName, methodName, args), userCallback, userState);

        /// <summary>
        /// Both InvokeServerMethodAsync overloads finish the call here before returning and run the
        /// callback inline. In DevForce the operation completes later.
        /// </summary>
        static InvokeServerMethodOperation Invoked(Func<object> call, Action<InvokeServerMethodOperation> userCallback, object userState)
        {
            var op = new InvokeServerMethodOperation { UserState = userState };
            try { op.Result = call(); }
            catch (Exception e) { op.Error = e; }
            userCallback?.Invoke(op);
            return op;
        }
        #endregion

        /// <summary>Hands the error to the server's error interceptor and to EntityServerError; throws it unless a handler handled it.</summary>
        EntityServerException ServerError(Exception error, PersistenceOperation operation)
        {
            var e = error as EntityServerException ?? new EntityServerException(error.Message, error,
                error is LoginException || error is UnauthorizedAccessException ? PersistenceFailure.Security : PersistenceFailure.Unknown, operation);
            EntityServer.Error(this, e);
            var args = new EntityServerErrorEventArgs(e);
            EntityServerError?.Invoke(this, args);
            if (!args.Handled) throw e;
            return e;
        }
    }
}
