/*
 * Defines the screen-level data contract for one entity type T. It loads a filtered or custom
 * query into EntityResult, tracks Current, creates, clones and deletes entities, and registers
 * uniqueness rules. Save, reload and paging come from IVerifyNavigate. Events announce finished
 * loads, server errors, and changes to Current or the result list.
 */
using System;
using System.Collections.Generic;
using braneTra.BaseModel;
using IdeaBlade.EntityModel;
using System.Collections;
using IdeaBlade.Validation;
using System.Linq.Expressions;

namespace braneTra.Common
{
    /// <summary>
    /// Handlers receive the loaded results as an untyped IEnumerable, so they must cast the items
    /// themselves.
    /// </summary>
    public delegate void LoadingCompleted(Object sender, IEnumerable results);

    public interface ITransactionBase<T> : IVerifyNavigate where T : EntityBase
    {
        event LoadingCompleted LoadingComplete;
        event EventHandler<EntityServerErrorEventArgs> RaiseEntityServerError;
        event EventHandler CurrentChanged;
        event EventHandler EntityResultChanged;
        List<T> EntityResult { get; set; }
        bool AllowPaging { get; set; }
        T Current { get; set; }
        void Load();
        /// <summary>
        /// Load comes in three forms: all of T, only the rows matching a where expression, or an
        /// arbitrary IEntityQuery of T.
        /// </summary>
        void Load(Expression<Func<T, bool>> whereClause);
        void Load(IEntityQuery<T> customQuery);
        T CreateNew();
        C CreateCustomEntity<C>() where C : EntityBase;
        IdeaBlade.EntityModel.SaveResult Delete(EntityBase deleteEntity);
        IdeaBlade.EntityModel.SaveResult Delete(EntityBase deleteEntity, SaveOptions saveOptions = null);
        CloningResult<T> CloneCurrent();
        /// <summary>
        /// Registers a uniqueness rule on the field selected from C, optionally scoped by
        /// whereExpression. The notification mode defaults to OnValidateAndRaiseEntityAdded.
        /// </summary>
        void SetupUniqueConstraint<C>(Expression<Func<C, object>> fieldNameExpression,
                                          Expression<Func<C, bool>> whereExpression = null, 
                                          VerifierErrorNotificationMode notificationmode = VerifierErrorNotificationMode.OnValidateAndRaiseEntityAdded)
                                where C : EntityBase;
        EntitySaveOperation DeleteAsync(EntityBase deleteEntity, Action<EntitySaveOperation> deleteCallback = null, Object userToken = null);
        EntitySaveOperation DeleteAsync(EntityBase deleteEntity, SaveOptions saveOptions = null, Action<EntitySaveOperation> deleteCallback = null, Object userToken = null);
    }
}
