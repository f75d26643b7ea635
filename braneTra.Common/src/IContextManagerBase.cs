/*
 * Defines what a context manager for entities of type T provides on the IdeaBlade DevForce entity
 * model. Implementers raise change, query, fetch and server-error events. They hand out queries
 * rooted at T or at any other EntityBase type. They refetch entities from the data source either
 * blocking or asynchronously, and write cached entities to a file or load them back. Every refresh
 * overload defaults to MergeStrategy.OverwriteChanges unless the caller passes another strategy.
 */
using System;
using System.Collections;
using IdeaBlade.EntityModel;

using EntityBase = braneTra.BaseModel.EntityBase;

namespace braneTra.Common
{
    public interface IContextManagerBase<T>
        where T : EntityBase
    {
        event EventHandler<EntityChangingEventArgs> EntityChanging;
        event EventHandler<EntityChangedEventArgs> EntityChanged;
        event EventHandler<EntityServerErrorEventArgs> EntityServerError;
        event EventHandler<EntityQueryingEventArgs> EntityQuerying;
        event EventHandler<EntityFetchingEventArgs> EntityFetching;
        event EventHandler<EntityQueriedEventArgs> EntityQueried;

        EntityQuery EntityQuery { get; }
        /// <summary>
        /// BaseQuery is typed to T while EntityQuery is the non-generic query; GetCustomQuery gives
        /// a typed query for another entity type C.
        /// </summary>
        IEntityQuery<T> BaseQuery { get; }

        EntityQuery<C> GetCustomQuery<C>() where C : EntityBase;

        object RefreshSingle(object entity, MergeStrategy mergeStrategy = MergeStrategy.OverwriteChanges);

        /// <summary>
        /// The overloads choose what to refetch by key list, by entity state or by an explicit
        /// collection, and return the results as a non-generic sequence.
        /// </summary>
        IEnumerable RefreshData(EntityKeyList entityKeyList, MergeStrategy mergeStrategy = MergeStrategy.OverwriteChanges);
        IEnumerable RefreshData(EntityState entityState, MergeStrategy mergeStrategy = MergeStrategy.OverwriteChanges);
        IEnumerable RefreshData(IEnumerable entities, MergeStrategy mergeStrategy = MergeStrategy.OverwriteChanges);

        /// <summary>
        /// The async variants return the EntityRefetchOperation itself; userCallback receives that
        /// operation, and userState travels with it.
        /// </summary>
        EntityRefetchOperation RefreshSingleAsync(object entity, MergeStrategy mergeStrategy = MergeStrategy.OverwriteChanges,
                                                  Action<EntityRefetchOperation> userCallback = null, object userState = null);

        EntityRefetchOperation RefreshDataAsync(EntityKeyList entityKeyList, MergeStrategy mergeStrategy = MergeStrategy.OverwriteChanges,
                                                Action<EntityRefetchOperation> userCallback = null, object userState = null);
        EntityRefetchOperation RefreshDataAsync(EntityState entityState, MergeStrategy mergeStrategy = MergeStrategy.OverwriteChanges,
                                                Action<EntityRefetchOperation> userCallback = null, object userState = null);

        EntityRefetchOperation RefreshDataAsync(IEnumerable entities, MergeStrategy mergeStrategy = MergeStrategy.OverwriteChanges,
                                                Action<EntityRefetchOperation> userCallback = null, object userState = null);

        /// <summary>
        /// useBinaryFormat defaults to true for both saving and loading; the second overload takes
        /// the entities to write explicitly.
        /// </summary>
        void SerializeToFile(string fileName, bool useBinaryFormat = true);
        void SerializeToFile(IEnumerable entities, string fileName, bool useBinaryFormat = true);
        void DeSerializeFromFile(string fileName, bool useBinaryFormat = true);
    }
}
