/*
 * Combines paging access with reload, registration, save, rollback and change-check operations on
 * entity data, and reports progress through UpdateStatus using TransactionState values.
 */
using System;
using System.Collections.Generic;
using braneTra.BaseModel;
using IdeaBlade.EntityModel;
using System.Collections;

namespace braneTra.Common
{
    public interface IVerifyNavigate
    {
        IEntityPaging Pager { get; }
        /// <summary>
        /// Every reload overload defaults to MergeStrategy.OverwriteChanges, so unless a caller
        /// passes another strategy, the refreshed data replaces unsaved local edits.
        /// </summary>
        void ReLoadSingle(object entity, MergeStrategy mergeStrategy = MergeStrategy.OverwriteChanges);
        void ReLoad(IEnumerable entities, MergeStrategy mergeStrategy = MergeStrategy.OverwriteChanges);
        void ReLoad(MergeStrategy mergeStrategy = MergeStrategy.OverwriteChanges);
        void ReLoadChangedEntities(MergeStrategy mergeStrategy = MergeStrategy.OverwriteChanges);
        void RegisterEntityToManager(EntityBase entity);
        void RegisterEntitiesToManager(IEnumerable<EntityBase> entities);
        IdeaBlade.EntityModel.SaveResult Save();
        IdeaBlade.EntityModel.SaveResult Save(SaveOptions saveOptions);
        IdeaBlade.EntityModel.SaveResult Save(IEnumerable entities, SaveOptions saveOptions = null);
        EntitySaveOperation SaveAsync(Action<EntitySaveOperation> saveCallback = null, Object userToken = null);
        EntitySaveOperation SaveAsync(SaveOptions saveOptions, Action<EntitySaveOperation> saveCallback = null, Object userToken = null);
        EntitySaveOperation SaveAsync(IEnumerable entities, SaveOptions saveOptions = null, Action<EntitySaveOperation> saveCallback = null, Object userToken = null);
        void RollBack();
        bool HasChanges();
        /// <summary>
        /// Subscribers get the TransactionHandler signature, so each notice carries a
        /// TransactionState such as Saving or Saved.
        /// </summary>
        event Delegates.TransactionHandler UpdateStatus;
    }
}
