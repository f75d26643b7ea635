/*
 * Wraps one Entity Framework DbContext with generic create, save, delete and graph-update
 * operations, treating entities that derive from BaseEntity specially. Each Save method first
 * raises intConcurrencyId on added or modified BaseEntity entries. The Save(bool) and SaveAsync
 * overloads turn failures into a SaveResult instead of throwing, and retry once after refreshing
 * original values when asked to continue on conflict. Soft deletion goes through MarkAsDelete,
 * which first test-deletes the rows inside a rolled-back transaction, and through UnDelete; both
 * flag only the soft-delete, date and concurrency columns as changed. UpdateBatch and
 * UpdateEntityByChanges walk an entity's navigation properties recursively and set each child's
 * tracking state from its strRowState text.
 */
using IdeaBlade.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;

namespace braneTra.Common
{
    #region Repository Class
    /// <summary>
    /// Implements IRepository over a single DbContext; apart from that context, the only state it
    /// holds is the EntityChanging subscribers.
    /// </summary>
    public class Repository : IRepository, IDisposable
    {
        /// <summary>
        /// Every method reads and writes this context. It comes from the constructor or is replaced
        /// through ContextManager, and Dispose disposes whichever instance is held at that moment.
        /// </summary>
        private DbContext _context;

        /// <summary>
        /// CreateNew raises this before the new entity joins its set, with Action Adding. AddNew
        /// raises it after Add, with Action Added. Each raise is guarded by a null check, so no
        /// subscriber is required.
        /// </summary>
        public event EventHandler<EntityChangingArgs> EntityChanging = null;

        public Repository(DbContext context)
        {
            _context = context;
        }

        public DbContext ContextManager
        {
            get { return _context; }
            set { _context = value; }
        }

        /// <summary>
        /// Returns the set of entities of given type
        /// </summary>
        public DbSet<T> GetQuery<T>() where T : class
        {
            // Returns the live DbSet, so queries built on it run against the shared context and
            // the entities they return are tracked by it.
            return _context.Set<T>();
        }

        /// <summary>
        /// Creates and adds a new entity instance of given type
        /// </summary>
        public T CreateNew<T>() where T : class
        {
            // Set.Create builds the instance through the context, which may give a change-tracking
            // proxy rather than a plain new T(). At this point the instance is not yet tracked.
            T entity = _context.Set<T>().Create();
            // Subscribers see the entity before it joins the set, so any values they assign are
            // already in place when Add runs.
            if (EntityChanging != null)
            {
                EntityChanging(this, new EntityChangingArgs() { Entity = entity, Action = EntityChangeAction.Adding });
            }

            // DbSet.Add returns the same instance it was given, now in the Added state.
            return _context.Set<T>().Add(entity);
        }

        public virtual T AddNew<T>(T entity) where T : class        
        {
            // The event carries the argument rather than the return value; for DbSet.Add these are
            // the same object.
            T newEntity = _context.Set<T>().Add(entity);
            if (EntityChanging != null)
            {
                EntityChanging(this, new EntityChangingArgs() { Entity = entity, Action = EntityChangeAction.Added });
            }

            return newEntity;
        }

        /// <summary>
        /// Saves changes in database
        /// </summary>
        public virtual int Save()
        {
            // Before writing, each tracked entry that will be inserted or updated and derives from
            // BaseEntity has intConcurrencyId raised by one in memory, so a row loaded with 3 is
            // written with 4. Entries of other types pass through unchanged.
            foreach (DbEntityEntry dbEntityEntry in _context.ChangeTracker.Entries().Where(x => x.State == EntityState.Added || x.State == EntityState.Modified))
            {
                BaseEntity entity = dbEntityEntry.Entity as BaseEntity;
                if (entity != null)
                {
                    entity.intConcurrencyId = entity.intConcurrencyId + 1;
                }
            }

            // Unlike the Save(bool) overload, any exception from SaveChanges propagates to the
            // caller. The return value is EF's count of affected state entries.
            return _context.SaveChanges();
        }

        /// <summary>
        /// Captures every failure in the returned SaveResult instead of throwing. With
        /// continueOnConflict true, a first concurrency conflict copies current database values
        /// into each conflicting entry's original values and loops for one more attempt. A conflict
        /// on that second attempt, or any conflict when continueOnConflict is false, is reported
        /// instead of retried.
        /// </summary>
        public virtual SaveResult Save(bool continueOnConflict)
        {
            // Attempt counter, raised in finally after every pass. Trace: it is 0 during the first
            // pass and 1 after it, so the while test allows exactly one repeat; after the second
            // pass it is 2 and the loop ends.
            int ctr = 0;
            SaveResult saveResult = new SaveResult();
            do
            {
                try
                {
                    // This block reruns on the retry pass and raises the concurrency values again.
                    foreach (DbEntityEntry dbEntityEntry in _context.ChangeTracker.Entries().Where(x => x.State == EntityState.Added || x.State == EntityState.Modified))
                    {
                        BaseEntity entity = dbEntityEntry.Entity as BaseEntity;
                        if (entity != null)
                        {
                            entity.intConcurrencyId = entity.intConcurrencyId + 1;
                        }
                    }

                    saveResult.RowsAffected = _context.SaveChanges();
                    // Clearing the flag on success makes the while condition false, so a
                    // successful save never loops.
                    continueOnConflict = false;
                }
                catch (DbUpdateConcurrencyException e)
                {
                    // The refresh path is taken only on the first pass. Copying database values
                    // into OriginalValues makes the next SaveChanges compare against the row as it
                    // now stands, so the retry writes the in-memory values over it.
                    if (continueOnConflict && ctr == 0)
                    {
                        foreach (var entry in e.Entries)
                        {
                            var databaseValues = entry.GetDatabaseValues();
                            // GetDatabaseValues returns null when the row no longer exists. No
                            // retry is possible then, and RecordHasBeenDeleted is returned at
                            // once.
                            if (databaseValues != null)
                            {
                                entry.OriginalValues.SetValues(databaseValues);
                            }
                            else
                            {
                                saveResult.Exception = new ServerException(Error.RecordHasBeenDeleted, Button.Ok);
                                saveResult.BaseException = e;
                                saveResult.HasError = true;
                                return saveResult;
                            }
                        }
                    }
                    else
                    {
                        // Report path. Entries are checked in order, and the first deleted row, or
                        // the first IPosting row whose stored ysnPosted is true, decides the
                        // error. Only when none match is the generic Concurrency error returned,
                        // and it carries Button.YesNo rather than Button.Ok.
                        foreach (var entry in e.Entries)
                        {
                            var databaseValues = entry.GetDatabaseValues();
                            if (databaseValues == null)
                            {
                                saveResult.Exception = new ServerException(Error.RecordHasBeenDeleted, Button.Ok);
                                saveResult.BaseException = e;
                                saveResult.HasError = true;
                                return saveResult;
                            }

                            if (entry.Entity is IPosting)
                            {
                                // The posted flag is read from the database values, not from the
                                // entity, so a row that was posted after it was loaded is still
                                // caught here.
                                if (databaseValues.GetValue<bool>("ysnPosted") == true)
                                {
                                    saveResult.Exception = new ServerException(Error.RecordHasBeenPosted, Button.Ok);
                                    saveResult.BaseException = e;
                                    saveResult.HasError = true;
                                    return saveResult;
                                }
                            }
                        }
                        saveResult.Exception = new ServerException(Error.Concurrency, Button.YesNo);
                        saveResult.BaseException = e;
                        saveResult.HasError = true;
                    }
                }
                catch (DbUpdateException e)
                {
                    // DbUpdateConcurrencyException derives from DbUpdateException, so its catch
                    // must stay above this one. Here the innermost exception is examined; if it is
                    // not a SqlException, the wrapper is reported as it is.
                    var exception = e.GetBaseException() as SqlException;
                    if (exception == null)
                    {
                        saveResult.BaseException = e;
                        saveResult.Exception = new ServerException(e);
                        saveResult.HasError = true;
                        return saveResult;
                    }
                    // Only error numbers 547 and 2627 get specific codes, ReferencialIntegrity and
                    // UniqueViolation, each with an Ok button. Any other number is passed to
                    // ServerException without an error code.
                    switch (exception.Number)
                    {
                        case 547: saveResult.Exception = new ServerException(exception, Error.ReferencialIntegrity, Button.Ok); break;
                        case 2627: saveResult.Exception = new ServerException(exception, Error.UniqueViolation, Button.Ok); break;
                        default: saveResult.Exception = new ServerException(exception); break;
                    }
                    // BaseException holds the SqlException itself, not the DbUpdateException that
                    // carried it.
                    saveResult.BaseException = exception;
                    saveResult.HasError = true;
                }
                catch (Exception e)
                {
                    // Any other exception type is also captured rather than rethrown, so callers
                    // must check HasError.
                    saveResult.BaseException = e;
                    saveResult.Exception = new ServerException(e);
                    saveResult.HasError = true;
                }
	      	    finally
                {
                    // Runs on every pass, including the early returns, which leave the loop
                    // anyway.
                    ctr++;
                }
            }
            while (continueOnConflict && ctr == 1);

            return saveResult;
        }

        /// <summary>
        /// Async counterpart of Save(bool), with the same two-pass loop and error mapping. Because
        /// of ConfigureAwait(false), the code after each await may resume on a thread-pool thread.
        /// </summary>
        public virtual async Task<SaveResult> SaveAsync(bool continueOnConflict)
        {
            int ctr = 0;
            SaveResult saveResult = new SaveResult();
            do
            {
                try
                {
                    foreach (DbEntityEntry dbEntityEntry in _context.ChangeTracker.Entries().Where(x => x.State == EntityState.Added || x.State == EntityState.Modified))
                    {
                        BaseEntity entity = dbEntityEntry.Entity as BaseEntity;
                        if (entity != null)
                        {
                            entity.intConcurrencyId = entity.intConcurrencyId + 1;
                        }
                    }

                    // The increment above is the same as in Save, and this call replaces the
                    // synchronous SaveChanges.
                    saveResult.RowsAffected = await _context.SaveChangesAsync().ConfigureAwait(false);
                    continueOnConflict = false;
                }
                catch (DbUpdateConcurrencyException e)
                {
                    // This branch tests only continueOnConflict, not ctr == 0. After a second-pass
                    // conflict it refreshes original values again, but ctr then becomes 2, the
                    // while condition ends the loop, and the SaveResult is returned as it stands.
                    if (continueOnConflict)
                    {
                        foreach (var entry in e.Entries)
                        {
                            var databaseValues = entry.GetDatabaseValues();
                            if (databaseValues != null)
                            {
                                entry.OriginalValues.SetValues(databaseValues);
                            }
                            else
                            {
                                saveResult.Exception = new ServerException(Error.RecordHasBeenDeleted, Button.Ok);
                                saveResult.BaseException = e;
                                saveResult.HasError = true;
                                return saveResult;
                            }
                        }
                    }
                    else
                    {
                        foreach (var entry in e.Entries)
                        {
                            var databaseValues = entry.GetDatabaseValues();
                            if (databaseValues == null)
                            {
                                saveResult.Exception = new ServerException(Error.RecordHasBeenDeleted, Button.Ok);
                                saveResult.BaseException = e;
                                saveResult.HasError = true;
                                return saveResult;
                            }

                            if (entry.Entity is IPosting)
                            {
                                if (databaseValues.GetValue<bool>("ysnPosted") == true)
                                {
                                    saveResult.Exception = new ServerException(Error.RecordHasBeenPosted, Button.Ok);
                                    saveResult.BaseException = e;
                                    saveResult.HasError = true;
                                    return saveResult;
                                }
                            }
                        }
                        saveResult.Exception = new ServerException(Error.Concurrency, Button.YesNo);
                        saveResult.BaseException = e;
                        saveResult.HasError = true;
                    }
                }
                catch (DbUpdateException e)
                {
                    var exception = e.GetBaseException() as SqlException;
                    if (exception == null)
                    {
                        saveResult.BaseException = e;
                        saveResult.Exception = new ServerException(e);
                        saveResult.HasError = true;
                        return saveResult;
                    }
                    switch (exception.Number)
                    {
                        case 547: saveResult.Exception = new ServerException(exception, Error.ReferencialIntegrity, Button.Ok); break;
                        case 2627: saveResult.Exception = new ServerException(exception, Error.UniqueViolation, Button.Ok); break;
                        default: saveResult.Exception = new ServerException(exception); break;
                    }
                    saveResult.BaseException = exception;
                    saveResult.HasError = true;
                }
                catch (Exception e)
                {
                    saveResult.BaseException = e;
                    saveResult.Exception = new ServerException(e);
                    saveResult.HasError = true;
                }
	      	    finally
                {
                    ctr++;
                }
            }
            while (continueOnConflict && ctr == 1);

            return saveResult;
        }

        /// <summary>
        /// EF's Remove needs a tracked entity, so a detached one is attached first. The entity then
        /// sits in the Deleted state and is removed from the database on the next save.
        /// </summary>
        public T Delete<T>(T entity) where T : class
        {
            if (_context.Entry(entity).State == EntityState.Detached)
            {
                _context.Set<T>().Attach(entity);
            }
            return _context.Set<T>().Remove(entity);
        }

        /// <summary>
        /// Dispatches on the action text: markAsDelete and unDelete set the soft-delete fields, and
        /// purge removes rows outright. An unrecognised or empty action, which is the default, does
        /// nothing and returns a fresh SaveResult with default values.
        /// </summary>
        public virtual SaveResult ProcessDelete<T>(IEnumerable<T> entities, string deleteAction = "", bool continueOnConflict = false) where T : class
        {
            SaveResult saveResult = new SaveResult();
            switch (deleteAction)
            {
                case "markAsDelete":
                    saveResult = MarkAsDelete(entities, continueOnConflict);
                    break;
                case "unDelete":
                    saveResult = UnDelete(entities, continueOnConflict);
                    break;
                // Purge skips the CanBeDeleted test, so a constraint failure surfaces through
                // Save's DbUpdateException mapping instead.
                case "purge":
                    foreach (var entity in entities)
                    {
                        Delete(entity);
                    }
                    saveResult = Save(continueOnConflict);
                    break;
            }
            return saveResult;
        }

        /// <summary>
        /// Same dispatch as ProcessDelete, awaiting the async helpers.
        /// </summary>
        public virtual async Task<SaveResult> ProcessDeleteAsync<T>(IEnumerable<T> entities, string deleteAction = "", bool continueOnConflict = false) where T : class
        {
            SaveResult saveResult = new SaveResult();
            switch (deleteAction)
            {
                case "markAsDelete":
                    saveResult = await MarkAsDeleteAsync(entities, continueOnConflict);
                    break;
                case "unDelete":
                    saveResult = await UnDeleteAsync(entities, continueOnConflict);
                    break;
                case "purge":
                    foreach (var entity in entities)
                    {
                        Delete(entity);
                    }
                    saveResult = await SaveAsync(continueOnConflict).ConfigureAwait(false);
                    break;
            }
            return saveResult;
        }

        /// <summary>
        /// Soft-deletes only after CanBeDeleted shows that a real delete would succeed. Otherwise
        /// it returns ReferencialIntegrity with zero rows and saves nothing. Entities that do not
        /// implement IUndelete are skipped here, but they still take part in the test.
        /// </summary>
        public virtual SaveResult MarkAsDelete<T>(IEnumerable<T> entities, bool continueOnConflict = false) where T : class
        {
            SaveResult saveResult = new SaveResult();

            if (CanBeDeleted(entities))
            {
                foreach (var entity in entities)
                {
                    var undelete = entity as braneTra.Common.IUndelete;
                    if (undelete != null)
                    {
                        undelete.ysnDeleted = true;
                        // DateTime.Today carries the current date with a midnight time.
                        undelete.dtmDateDeleted = DateTime.Today;
                        // Attaching and then flagging just the two soft-delete columns moves the
                        // entry to Modified, so Save picks it up while other properties are not
                        // written. CanBeDeleted detaches every entity in its finally block, which
                        // lets Attach succeed here.
                        _context.Set<T>().Attach(entity);
                        _context.Entry(undelete).Property(p => p.ysnDeleted).IsModified = true;
                        _context.Entry(undelete).Property(p => p.dtmDateDeleted).IsModified = true;
                        var baseEntity = entity as BaseEntity;
                        if (baseEntity != null)
                        {
                            // Flagging intConcurrencyId keeps the raised value that Save assigns
                            // inside the update.
                            _context.Entry(baseEntity).Property(p => p.intConcurrencyId).IsModified = true;
                        }
                    }
                }

                saveResult = Save(continueOnConflict);
            }
            else
            {
                saveResult.HasError = true;
                saveResult.Exception = new ServerException(new Exception("DELETE"), Error.ReferencialIntegrity, Button.Ok);
                saveResult.RowsAffected = 0;
            }
            return saveResult;
        }

        /// <summary>
        /// Mark as delete for undelete mechanism.
        /// This also checks whether entity can be deleted.
        /// </summary>
        /// <param name="entities"></param>
        /// <returns></returns>
        public virtual async Task<SaveResult> MarkAsDeleteAsync<T>(IEnumerable<T> entities, bool continueOnConflict = false) where T : class
        {
            SaveResult saveResult = new SaveResult();

            // CanBeDeletedAsync detaches the entities only when the test fails. On success,
            // SaveChangesAsync has already detached the deleted entries, so Attach below still
            // works.
            if (await CanBeDeletedAsync(entities))
            {
                foreach (var entity in entities)
                {
                    var undelete = entity as braneTra.Common.IUndelete;
                    if (undelete != null)
                    {
                        undelete.ysnDeleted = true;
                        undelete.dtmDateDeleted = DateTime.Today;
                        _context.Set<T>().Attach(entity);
                        _context.Entry(undelete).Property(p => p.ysnDeleted).IsModified = true;
                        _context.Entry(undelete).Property(p => p.dtmDateDeleted).IsModified = true;
                        var baseEntity = entity as BaseEntity;
                        if (baseEntity != null)
                        {
                            _context.Entry(baseEntity).Property(p => p.intConcurrencyId).IsModified = true;
                        }
                    }
                }

                saveResult = await SaveAsync(continueOnConflict).ConfigureAwait(false);
            }
            else
            {
                saveResult.HasError = true;
                saveResult.Exception = new ServerException(new Exception("DELETE"), Error.ReferencialIntegrity, Button.Ok);
                saveResult.RowsAffected = 0;
            }
            return saveResult;
        }

        /// <summary>
        /// Clears the soft-delete flag and date to null rather than false, and runs no integrity
        /// test because no rows are removed.
        /// </summary>
        public virtual SaveResult UnDelete<T>(IEnumerable<T> entities, bool continueOnConflict = false) where T : class
        {
            SaveResult saveResult = new SaveResult();

            foreach (var entity in entities)
            {
                var undelete = entity as braneTra.Common.IUndelete;
                if (undelete != null)
                {
                    // As in MarkAsDelete, only these columns and intConcurrencyId are flagged, so
                    // the update leaves every other column as stored.
                    undelete.ysnDeleted = null;
                    undelete.dtmDateDeleted = null;
                    _context.Set<T>().Attach(entity);
                    _context.Entry(undelete).Property(p => p.ysnDeleted).IsModified = true;
                    _context.Entry(undelete).Property(p => p.dtmDateDeleted).IsModified = true;
                    var baseEntity = entity as BaseEntity;
                    if (baseEntity != null)
                    {
                        _context.Entry(baseEntity).Property(p => p.intConcurrencyId).IsModified = true;
                    }
                }
            }

            return Save(continueOnConflict);
        }

        /// <summary>
        /// Unmark on delete.
        /// </summary>
        /// <param name="entities"></param>
        /// <returns></returns>
        public virtual async Task<SaveResult> UnDeleteAsync<T>(IEnumerable<T> entities, bool continueOnConflict = false) where T : class
        {
            SaveResult saveResult = new SaveResult();

            foreach (var entity in entities)
            {
                var undelete = entity as braneTra.Common.IUndelete;
                if (undelete != null)
                {
                    undelete.ysnDeleted = null;
                    undelete.dtmDateDeleted = null;
                    _context.Set<T>().Attach(entity);
                    _context.Entry(undelete).Property(p => p.ysnDeleted).IsModified = true;
                    _context.Entry(undelete).Property(p => p.dtmDateDeleted).IsModified = true;
                    var baseEntity = entity as BaseEntity;
                    if (baseEntity != null)
                    {
                        _context.Entry(baseEntity).Property(p => p.intConcurrencyId).IsModified = true;
                    }
                }
            }

            // Returns SaveAsync's result directly; the local saveResult above is not used on this
            // path.
            return await SaveAsync(continueOnConflict).ConfigureAwait(false);
        }

        /// <summary>
        /// Test for referencial integrity
        /// </summary>
        /// <param name="entities"></param>
        /// <returns></returns>
        public bool CanBeDeleted<T>(IEnumerable<T> entities) where T : class
        {
            // Tests deletability by actually issuing the deletes inside a transaction and then
            // rolling back. Any exception counts as false, success counts as true, and nothing
            // persists either way.
            bool retVal = false;
            using (var trans = _context.Database.BeginTransaction()) //execution must always be rollback to avoid duplication
            {
                try
                {
                    foreach (var entity in entities)
                    {
                        _context.Set<T>().Attach(entity);
                        _context.Set<T>().Remove(entity);
                    }
                    // SaveChanges runs inside the open transaction, so the DELETE statements reach
                    // the server and are checked against its constraints before Rollback undoes
                    // them.
                    _context.SaveChanges();
                    trans.Rollback();
                    retVal = true;
                }
                catch (Exception)
                {
                    trans.Rollback();
                }
                finally
                {
                    // Detaching in finally leaves the entities untracked whichever way the test
                    // went, so callers can attach them again.
                    foreach (var entity in entities)
                    {
                        _context.Entry(entity).State = System.Data.Entity.EntityState.Detached;
                    }
                }
            }
            return retVal;
        }


        /// <summary>
        /// Test for referencial integrity
        /// </summary>
        /// <param name="entities"></param>
        /// <returns></returns>
        public async Task<bool> CanBeDeletedAsync<T>(IEnumerable<T> entities) where T : class
        {
            // Both paths return inside the using block, so the transaction is disposed after
            // Rollback in each case. Only the failure path detaches the entities.
            using (var contextTransaction = _context.Database.BeginTransaction()) //execution must always be rollback to avoid duplication
            {
                try
                {
                    foreach (var entity in entities)
                    {
                        _context.Set<T>().Attach(entity);
                        _context.Set<T>().Remove(entity);
                    }
                    await _context.SaveChangesAsync().ConfigureAwait(false);
                    contextTransaction.Rollback();
                    return true;
                }
                catch (Exception)
                {
                    contextTransaction.Rollback();
                    foreach (var entity in entities)
                    {
                        _context.Entry(entity).State = System.Data.Entity.EntityState.Detached;
                    }
                    return false;
                }
            }
        }

        /// <summary>
        /// Marking the whole entry Modified writes every mapped property on save, unlike
        /// UpdateEntityByChanges, which flags only the listed ones.
        /// </summary>
        public void SetModified<T>(T entity) where T : class
        {
            _context.Set<T>().Attach(entity);
            _context.Entry(entity).State = EntityState.Modified;
        }

        /// <summary>
        /// Updates a whole graph. The root is marked Modified, SetNestedDetail then applies each
        /// reachable child's strRowState, and finally the root's own strRowState is cleared. The
        /// entry is fetched before Attach, and that same entry then reports the attached state.
        /// </summary>
        public void UpdateBatch<T>(T entity) where T : class
        {
            var dbEntry = _context.Entry(entity);
            _context.Set<T>().Attach(entity);
            dbEntry.State = System.Data.Entity.EntityState.Modified;

            SetNestedDetail(dbEntry);
            (entity as BaseEntity).strRowState = "";
        }

        /// <summary>
        /// Partial update: only the named properties plus intConcurrencyId are flagged for writing.
        /// Inputs that are not BaseEntity are ignored. A null list falls back to ModifiedFields; if
        /// that is also null, the entity stays attached and Unchanged and its children are not
        /// visited.
        /// </summary>
        public void UpdateEntityByChanges<T>(T entity, List<string> changes = null) where T : class
        {
            var baseEntity = entity as BaseEntity;
            if (baseEntity == null)
            {
                return;
            }

            var dbEntry = _context.Entry(entity);
            _context.Set<T>().Attach(entity);

            changes = changes != null ? changes : baseEntity.ModifiedFields;
            if (changes == null)
            {
                return;
            }
            
            var primaryKey = Methods.GetPrimaryKey<T>(_context);
            // The primary key is excluded, and names that are not among the returned entity
            // properties are dropped. Example: with key intId, the changes strName, intId and
            // strOther flag only strName when strOther is not a property.
            var validProperties = Methods.GetEntityProperties(typeof(T)).Where(p => p.Name != primaryKey);

            foreach (var change in changes.Where(w => validProperties.Any(a => a.Name == w)))
            {
                var dbProp = dbEntry.Property(change);
                if (dbProp != null)
                {
                    dbProp.IsModified = true;
                }
            }

            // The concurrency value is reloaded from the database and used as both the original
            // and the current value, so the update matches the stored row. Save then raises the
            // current value, so a stored 5 is written as 6.
            baseEntity.intConcurrencyId = dbEntry.GetDatabaseValues().GetValue<int>("intConcurrencyId");
            dbEntry.Property("intConcurrencyId").OriginalValue = baseEntity.intConcurrencyId;
            dbEntry.Property("intConcurrencyId").IsModified = true;

            SetNestedDetailByChanges(dbEntry);
        }

        /// <summary>
        /// Recursive walk over navigation properties that mirrors SetNestedDetail but uses
        /// SetRowStateByChanges, so modified children get per-field updates. A single reference or
        /// a collection child that has a row state is handled and recursed into. Its strRowState is
        /// cleared only when its state was actually changed.
        /// </summary>
        private void SetNestedDetailByChanges(DbEntityEntry entry)
        {
            Methods.GetNavigationProperties(entry.Entity.GetType()).ToList().ForEach((info) =>
            {
                string name = info.Name;
                DbMemberEntry member = entry.Member(name);
                // Returning from the lambda acts as continue for the ForEach over navigation
                // properties.
                if (member == null || member.CurrentValue == null)
                    return; // continue to next

                // Collection children are copied into this list first, because attaching, adding
                // or deleting them can change the navigation collection while it is being
                // enumerated.
                ArrayList children = new ArrayList();
                BaseEntity obj = member.CurrentValue as BaseEntity;
                if (obj != null)
                {
                    // single value
                    var entryDetail = _context.Entry(obj);
                    if (string.IsNullOrEmpty(obj.strRowState))
                        return;

                    if (SetRowStateByChanges(entryDetail))
                    {
                        this.SetNestedDetailByChanges(entryDetail);
                        entryDetail.Entity.strRowState = "";
                    }
                    return;
                }
                var objList = member.CurrentValue as IEnumerable;
                if (objList == null || objList.AsQueryable().Count() < 1)
                    return;

                foreach (object child in objList)
                {
                    children.Add(child);
                }
                foreach (object child in children)
                {
                    var entryDetail = _context.Entry(child);
                    var childEntity = child as BaseEntity;
                    if (childEntity == null || string.IsNullOrEmpty(childEntity.strRowState))
                        continue;

                    if (SetRowStateByChanges(entryDetail))
                    {
                        this.SetNestedDetailByChanges(entryDetail);
                        (entryDetail.Entity as BaseEntity).strRowState = "";
                    }
                }
            });
        }

        /// <summary>
        /// Applies strRowState to the entry. Returns false when the entity is not a BaseEntity or
        /// the entry already has the requested state, so the caller neither recurses nor clears the
        /// row state. A NoChanges entity that is Added or Modified also returns false. A NoChanges
        /// entity in any other state, or an unrecognised row state, returns true, so its children
        /// are still visited.
        /// </summary>
        private bool SetRowStateByChanges(DbEntityEntry entry)
        {
            var curValue = entry.Entity as BaseEntity;
            if (curValue == null)
                return false;

            var type = curValue.GetType();
            var dbSet = _context.Set(type);

            switch (curValue.strRowState)
            {
                // Delete here leaves children tracked as they are, whereas SetRowState detaches
                // flagged children first.
                case "Delete":
                    if (entry.State != EntityState.Deleted)
                    {
                        dbSet.Attach(curValue);
                        entry.State = EntityState.Deleted;
                    }
                    else
                    {
                        return false;
                    }
                    
                    break;
                // DbSet.Add also marks any untracked entities reachable from this one as Added.
                case "Added":
                    if (entry.State != EntityState.Added)
                        dbSet.Add(curValue);
                    else
                        return false;
                    
                    break;
                case "Modified":
                    if (entry.State != EntityState.Modified)
                    {
                        dbSet.Attach(curValue);

                        // Find all changes
                        List<string> changes = curValue.ModifiedFields;

                        // Uses the same field filter as UpdateEntityByChanges, keyed by the
                        // runtime type because no generic type is available here.
                        var primaryKey = Methods.GetPrimaryKey(curValue.GetType(), _context);
                        var validProperties = Methods.GetEntityProperties(curValue.GetType()).Where(p => p.Name != primaryKey);

                        // A null ModifiedFields list flags no fields here, as in
                        // UpdateEntityByChanges.
                        foreach (var change in (changes ?? new List<string>()).Where(w => validProperties.Any(a => a.Name == w)))
                        {
                            var dbProp = entry.Property(change);
                            if (dbProp != null)
                            {
                                dbProp.IsModified = true;
                            }
                        }

                        // The concurrency refresh is skipped when the row no longer exists,
                        // leaving intConcurrencyId as it was sent. Each GetDatabaseValues call
                        // queries the database.
                        if (entry.GetDatabaseValues() != null)
                        {
                            curValue.intConcurrencyId = entry.GetDatabaseValues().GetValue<int>("intConcurrencyId");
                            entry.Property("intConcurrencyId").OriginalValue = curValue.intConcurrencyId;
                            entry.Property("intConcurrencyId").IsModified = true;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    
                    break;
                case "NoChanges":
                    if (entry.State == EntityState.Added || entry.State == EntityState.Modified)
                        return false;
                    break;
            }

            return true;
        }

        /// <summary>
        /// Same walk as SetNestedDetailByChanges but driven by SetRowState, so modified children
        /// are written in full.
        /// </summary>
        private void SetNestedDetail(DbEntityEntry entry)
        {
            Methods.GetNavigationProperties(entry.Entity.GetType()).ToList().ForEach((info) =>
            {
                string name = info.Name;
                DbMemberEntry member = entry.Member(name);
                if (member == null || member.CurrentValue == null)
                    return; // continue to next

                // Children are copied into this list first, for the same reason as in
                // SetNestedDetailByChanges.
                ArrayList children = new ArrayList();
                BaseEntity obj = member.CurrentValue as BaseEntity;
                if (obj != null)
                {
                    // single value
                    var entryDetail = _context.Entry(obj);
                    if (string.IsNullOrEmpty(obj.strRowState))
                        return;

                    if (SetRowState(entryDetail))
                    {
                        this.SetNestedDetail(entryDetail);
                        entryDetail.Entity.strRowState = "";
                    }
                    return;
                }
                var objList = member.CurrentValue as IEnumerable;
                if (objList == null || objList.AsQueryable().Count() < 1)
                    return;

                foreach (object child in objList)
                {
                    children.Add(child);
                }
                foreach (object child in children)
                {
                    var entryDetail = _context.Entry(child);
                    var childEntity = child as BaseEntity;
                    if (childEntity == null || string.IsNullOrEmpty(childEntity.strRowState))
                        continue;

                    if (SetRowState(entryDetail))
                    {
                        this.SetNestedDetail(entryDetail);
                        (entryDetail.Entity as BaseEntity).strRowState = "";
                    }
                }
            });
        }

        /// <summary>
        /// Removes from tracking, recursively, every collection child whose strRowState is Delete,
        /// Added or Modified. Single references are not visited. SetRowState calls this just before
        /// a parent is marked Deleted.
        /// </summary>
        private void DetachNestedDetail(DbEntityEntry entry)
        {
            Methods.GetNavigationProperties(entry.Entity.GetType()).ToList().ForEach((info) =>
            {
                string name = info.Name;
                DbMemberEntry member = entry.Member(name);
                if (member == null || member.CurrentValue == null)
                    return; // continue to next

                ArrayList children = new ArrayList();
                // A single reference is skipped outright; only collections are walked.
                if (member.CurrentValue is BaseEntity)
                    return;
                var objList = member.CurrentValue as IEnumerable;
                if (objList == null || objList.AsQueryable().Count() < 1)
                    return;

                foreach (object child in objList)
                {
                    children.Add(child);
                }
                foreach (object child in children)
                {
                    var entryDetail = _context.Entry(child);
                    var childEntity = child as BaseEntity;
                    if (childEntity == null || string.IsNullOrEmpty(childEntity.strRowState))
                        continue;

                    if (DetachRow(entryDetail))
                    {
                        this.DetachNestedDetail(entryDetail);
                        (entryDetail.Entity as BaseEntity).strRowState = "";
                    }
                }
            });
        }

        /// <summary>
        /// Detached entries are not saved, so a flagged child of a deleted parent drops out of the
        /// save. Returns true for these states so that its own children are walked too.
        /// </summary>
        private bool DetachRow(DbEntityEntry entry)
        {
            var curValue = entry.Entity as BaseEntity;
            if (curValue == null)
                return false;

            var type = curValue.GetType();
            var dbSet = _context.Set(type);

            switch (curValue.strRowState)
            {
                case "Delete":
                case "Added":
                case "Modified":
                    entry.State = EntityState.Detached;
                    break;
                case "NoChanges":
                    if (entry.State == EntityState.Added || entry.State == EntityState.Modified)
                        return false;
                    break;
            }
            return true;
        }

        /// <summary>
        /// Like SetRowStateByChanges, except that Modified marks the whole entity Modified and
        /// Delete detaches flagged children before deleting the parent. Returns false for a
        /// non-BaseEntity or when the entry already has the requested state.
        /// </summary>
        private bool SetRowState(DbEntityEntry entry)
        {
            var curValue = entry.Entity as BaseEntity;
            if (curValue == null)
                return false;

            var type = curValue.GetType();
            var dbSet = _context.Set(type);

            switch (curValue.strRowState)
            {
                case "Delete":
                    if (entry.State != EntityState.Deleted)
                    {
                        dbSet.Attach(curValue);
                        // Detaching the flagged children first keeps their pending changes out of
                        // the save that deletes this row.
                        this.DetachNestedDetail(entry);
                        entry.State = EntityState.Deleted; // this is the part for the delete
                    }
                    else
                        return false;
                    break;
                case "Added":
                    if (entry.State != EntityState.Added)
                        dbSet.Add(curValue);
                    else
                        return false;
                    break;
                case "Modified":
                    if (entry.State != EntityState.Modified)
                    {
                        dbSet.Attach(curValue);
                        entry.State = EntityState.Modified;
                    }
                    else
                        return false;
                    break;
                case "NoChanges":
                    if (entry.State == EntityState.Added || entry.State == EntityState.Modified)
                        return false;
                    break;
            }
            return true;
        }

        /// <summary>
        /// Disposes the context even though the constructor received it from the caller, so that
        /// context must not be used after this repository is disposed.
        /// </summary>
        public void Dispose()
        {
            _context.Dispose();
        }
    }
    #endregion
}
