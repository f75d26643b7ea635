/*
 * Declares a generic data-access contract over an Entity Framework DbContext: typed queries,
 * entity creation and change tracking, saves, and delete, mark-as-delete and undelete operations.
 * Most write operations come in synchronous and asynchronous forms, and the bulk delete family
 * reports through SaveResult. Extending IDisposable means callers dispose each instance after use.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Threading.Tasks;

namespace braneTra.Common
{
    public interface IRepository : IDisposable
    {
        /// <summary>
        /// The setter lets callers replace the DbContext this repository exposes.
        /// </summary>
        DbContext ContextManager { get; set; }

        DbSet<T> GetQuery<T>() where T : class;
        T CreateNew<T>() where T : class;
        T AddNew<T>(T entity) where T : class;
        void SetModified<T>(T entity) where T : class;
        void UpdateBatch<T>(T entity) where T : class;
        T Delete<T>(T entity) where T : class;
        int Save();
        /// <summary>
        /// Unlike the parameterless overload's int, this returns a SaveResult.
        /// </summary>
        SaveResult Save(bool continueOnConflict);
        void UpdateEntityByChanges<T>(T entity, List<string> changes = null) where T : class;
        /// <summary>
        /// deleteAction defaults to an empty string, and this contract places no constraint on its
        /// values.
        /// </summary>
        SaveResult ProcessDelete<T>(IEnumerable<T> entities, string deleteAction = "", bool continueOnConflict = false) where T : class;
        SaveResult MarkAsDelete<T>(IEnumerable<T> entities, bool continueOnConflict = false) where T : class;
        SaveResult UnDelete<T>(IEnumerable<T> entities, bool continueOnConflict = false) where T : class;
        bool CanBeDeleted<T>(IEnumerable<T> entities) where T : class;
        Task<SaveResult> SaveAsync(bool continueOnConflict);
        Task<SaveResult> ProcessDeleteAsync<T>(IEnumerable<T> entities, string deleteAction = "", bool continueOnConflict = false) where T : class;
        Task<SaveResult> MarkAsDeleteAsync<T>(IEnumerable<T> entities, bool continueOnConflict = false) where T : class;
        Task<SaveResult> UnDeleteAsync<T>(IEnumerable<T> entities, bool continueOnConflict = false) where T : class;
        Task<bool> CanBeDeletedAsync<T>(IEnumerable<T> entities) where T : class;
        /// <summary>
        /// Subscribers receive change details through EntityChangingArgs.
        /// </summary>
        event EventHandler<EntityChangingArgs> EntityChanging;
    }
}
