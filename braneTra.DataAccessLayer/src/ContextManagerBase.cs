/*
 * Builds and owns a DevForce EntityManager of type E and a base query over the entity set named
 * after T. It adds refetch helpers and file serialization on top. The constructor creates the
 * manager by reflection and wraps it in a Context. It then re-raises six of the manager's events
 * through explicit interface events, with this object as the sender. The derived ContextManager
 * relies on _context existing once this constructor has run. BaseQuery applies the current
 * SortSelector each time it is read. SerializeToFile and DeSerializeFromFile share a serializer,
 * so a file written by one can be read back by the other with the same format flag.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;
using IdeaBlade.EntityModel;
using IdeaBlade.Linq;
using braneTra.Common;

namespace braneTra.DataAccessLayer
{
    public partial class ContextManagerBase<T, E> : IContextManagerBase<T>, IDisposable
        where T : BaseModel.EntityBase
        where E : EntityManager
    {
        /// <summary>
        /// Created once in the constructor and never replaced; every query, refetch, save and
        /// serialization here and in ContextManager goes through it.
        /// </summary>
        protected E _context;

        private Context _contextWrapper;
        private EntityQuery<T> _query;

        #region Constructor

        /// <summary>
        /// Creates the E manager with its default arguments, the Context over it and the query of T.
        /// </summary>
        public ContextManagerBase()
        {
            // Picks the first public constructor whose parameters are all optional; a
            // parameterless one qualifies, because All is true for an empty list. If there is
            // none, First throws InvalidOperationException.
            var constructor = typeof(E).GetConstructors().First(c => c.GetParameters().All(p => p.IsOptional));
            // Passing Type.Missing for each parameter makes reflection use that parameter's
            // default value. For example, a constructor (bool a = true) is called as if with true.
            _context = (E)constructor.Invoke(constructor.GetParameters().Select(p => Type.Missing).ToArray());
            _contextWrapper = new Context(_context);
            // The entity set name is the simple type name of T, so the query targets the set with
            // that name.
            _query = new EntityQuery<T>(typeof(T).Name, _context);

            // Each handler reads its field when the event fires, so subscriptions made later
            // through the interface take effect; with none, the event is dropped.
            _context.EntityChanging += (s, e) => { if (_EntityChanging != null) _EntityChanging(this, e); };
            _context.EntityChanged += (s, e) => { if (_EntityChanged != null) _EntityChanged(this, e); };
            _context.EntityServerError += (s, e) => { if (_EntityServerError != null) _EntityServerError(this, e); };
            _context.EntityQuerying += (s, e) => { if (_EntityQuerying != null) _EntityQuerying(this, e); };
            _context.EntityFetching += (s, e) => { if (_EntityFetching != null) _EntityFetching(this, e); };
            _context.EntityQueried += (s, e) => { if (_EntityQueried != null) _EntityQueried(this, e); };
        }

        #endregion

        #region Properties

        /// <summary>The context over the manager: its pending changes and the entities in each state.</summary>
        public Context Context
        {
            get { return _contextWrapper; }
        }

        public E EntityManager
        {
            get { return _context; }
        }

        /// <summary>The order of BaseQuery.</summary>
        public SortSelector SortSelector { get; set; }

        public EntityQuery EntityQuery
        {
            get { return _query; }
        }

        /// <summary>The query of T, sorted by the SortSelector.</summary>
        public IEntityQuery<T> BaseQuery
        {
            // Evaluated on every read. If SortSelector is null, the raw query comes back;
            // otherwise a newly ordered query is built, so changing SortSelector affects only
            // later reads.
            get { return SortSelector == null ? _query : (IEntityQuery<T>)_query.OrderBySelector(SortSelector); }
        }

        #endregion

        #region Methods

        public EntityQuery<C> GetCustomQuery<C>() where C : BaseModel.EntityBase
        {
            // A fresh query for any entity type C, built on each call and not ordered by
            // SortSelector.
            return new EntityQuery<C>(typeof(C).Name, _context);
        }

        public object RefreshSingle(object entity, MergeStrategy mergeStrategy = MergeStrategy.OverwriteChanges)
        {
            // Returns the first refetched entity, or null when the refetch yields nothing.
            return _context.RefetchEntities(new[] { entity }, mergeStrategy).Cast<object>().FirstOrDefault();
        }

        public IEnumerable RefreshData(EntityKeyList entityKeyList, MergeStrategy mergeStrategy = MergeStrategy.OverwriteChanges)
        {
            return _context.RefetchEntities(entityKeyList, mergeStrategy);
        }

        public IEnumerable RefreshData(EntityState entityState, MergeStrategy mergeStrategy = MergeStrategy.OverwriteChanges)
        {
            return _context.RefetchEntities(entityState, mergeStrategy);
        }

        public IEnumerable RefreshData(IEnumerable entities, MergeStrategy mergeStrategy = MergeStrategy.OverwriteChanges)
        {
            return _context.RefetchEntities(entities, mergeStrategy);
        }

        public EntityRefetchOperation RefreshSingleAsync(object entity, MergeStrategy mergeStrategy = MergeStrategy.OverwriteChanges,
                                                         Action<EntityRefetchOperation> userCallback = null, object userState = null)
        {
            return _context.RefetchEntitiesAsync(new[] { entity }, mergeStrategy, userCallback, userState);
        }

        public EntityRefetchOperation RefreshDataAsync(EntityKeyList entityKeyList, MergeStrategy mergeStrategy = MergeStrategy.OverwriteChanges,
                                                       Action<EntityRefetchOperation> userCallback = null, object userState = null)
        {
            // The keys are copied to a list once. Only entities already in the manager whose key
            // is in that list are refetched, so keys with no cached entity are skipped. For
            // example, with keys {A, B} and only A cached, only A is refetched.
            var keys = entityKeyList.ToList();
            return _context.RefetchEntitiesAsync(_context.FindEntities(EntityState.Unchanged | EntityState.AnyAddedModifiedOrDeleted)
                .Where(e => keys.Contains(EntityAspect.Wrap(e).EntityKey)).ToList(), mergeStrategy, userCallback, userState);
        }

        public EntityRefetchOperation RefreshDataAsync(EntityState entityState, MergeStrategy mergeStrategy = MergeStrategy.OverwriteChanges,
                                                       Action<EntityRefetchOperation> userCallback = null, object userState = null)
        {
            // The state flags select which cached entities are refetched; for example, Modified
            // refetches only those with unsaved edits.
            return _context.RefetchEntitiesAsync(_context.FindEntities(entityState), mergeStrategy, userCallback, userState);
        }

        public EntityRefetchOperation RefreshDataAsync(IEnumerable entities, MergeStrategy mergeStrategy = MergeStrategy.OverwriteChanges,
                                                       Action<EntityRefetchOperation> userCallback = null, object userState = null)
        {
            return _context.RefetchEntitiesAsync(entities, mergeStrategy, userCallback, userState);
        }

        /// <summary>Writes the entities that the manager holds to a file, as binary or text XML.</summary>
        public void SerializeToFile(string fileName, bool useBinaryFormat = true)
        {
            // Unchanged together with the added, modified and deleted states selects every entity
            // the manager is tracking.
            SerializeToFile(_context.FindEntities(EntityState.Unchanged | EntityState.AnyAddedModifiedOrDeleted), fileName, useBinaryFormat);
        }

        public void SerializeToFile(IEnumerable entities, string fileName, bool useBinaryFormat = true)
        {
            // Copied into a List<object> because that is the serializer's root type; any
            // IEnumerable is accepted.
            var list = entities.Cast<object>().ToList();
            // File.Create replaces an existing file of the same name.
            using (var stream = File.Create(fileName))
            using (var writer = useBinaryFormat ? XmlDictionaryWriter.CreateBinaryWriter(stream) : XmlDictionaryWriter.CreateTextWriter(stream))
                Serializer().WriteObject(writer, list);
        }

        /// <summary>Reads entities written by SerializeToFile and adds them to the manager.</summary>
        public void DeSerializeFromFile(string fileName, bool useBinaryFormat = true)
        {
            // The format flag must match the one used when writing, or the reader fails. Max
            // quotas lift the reader's size limits for large files. Entities read back are added
            // to the manager alongside those already there.
            using (var stream = File.OpenRead(fileName))
            using (var reader = useBinaryFormat ? XmlDictionaryReader.CreateBinaryReader(stream, XmlDictionaryReaderQuotas.Max)
                                                : XmlDictionaryReader.CreateTextReader(stream, XmlDictionaryReaderQuotas.Max))
                _context.AddEntities((IEnumerable)Serializer().ReadObject(reader));
        }

        /// <summary>A serializer that knows the entity types of T's model.</summary>
        private static DataContractSerializer Serializer()
        {
            // Every concrete EntityBase type in T's assembly is given as a known type, so a mixed
            // list of entities round-trips. The assembly is scanned anew on each call.
            return new DataContractSerializer(typeof(System.Collections.Generic.List<object>),
                typeof(T).Assembly.GetTypes().Where(t => typeof(BaseModel.EntityBase).IsAssignableFrom(t) && !t.IsAbstract));
        }

        public void Dispose()
        {
            // Only the subscriber lists are cleared. The handlers attached to _context stay in
            // place but find null and raise nothing, and the manager itself is kept.
            _EntityChanging = null;
            _EntityChanged = null;
            _EntityServerError = null;
            _EntityQuerying = null;
            _EntityFetching = null;
            _EntityQueried = null;
        }

        #endregion

        #region events

        /// <summary>
        /// Holds subscribers added through IContextManagerBase&lt;T&gt;. As with the other five
        /// fields below, the constructor's forwarding handler reads it each time the manager raises
        /// the event.
        /// </summary>
        EventHandler<EntityChangingEventArgs> _EntityChanging;
        event EventHandler<EntityChangingEventArgs> IContextManagerBase<T>.EntityChanging
        {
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
