/*
 * Wraps one DevForce EntityManager for entity type T and exposes its save, delete, create,
 * rollback and server-method calls, each passed straight through to the manager held in the base
 * class. The constructor hooks the manager's saving and saved events, so interface subscribers
 * hear about every save. The sender they receive is this wrapper. Delete and DeleteAsync first
 * mark the entity deleted and then save only that entity. The async overloads return the DevForce
 * operation so the caller can wait on it or attach handlers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using IdeaBlade.EntityModel;
using braneTra.Common;
using SaveResult = IdeaBlade.EntityModel.SaveResult;

namespace braneTra.DataAccessLayer
{
    public partial class ContextManager<T, E> : ContextManagerBase<T, E>, IContextManager<T>
        where T : BaseModel.EntityBase
        where E : EntityManager
    {
        #region Constructor

        /// <summary>
        /// The base constructor has already built _context by the time this body runs, so the
        /// subscriptions below have a manager to attach to.
        /// </summary>
        public ContextManager()
        {
            // The handler reads _EntitySaving at the moment of each save, so subscribers added
            // later through the interface still get the event; with no subscribers it does
            // nothing.
            _context.EntitySaving += (s, e) => { if (_EntitySaving != null) _EntitySaving(this, e); };
            _context.EntitySaved += (s, e) => { if (_EntitySaved != null) _EntitySaved(this, e); };
        }

        #endregion

        #region Methods

        /// <summary>
        /// Runs synchronously and returns whatever the server method returned; the args array goes
        /// through unchanged.
        /// </summary>
        public object InvokeServerMethod(ServerMethodDelegate serverMethod, params object[] args)
        {
            return _context.InvokeServerMethod(serverMethod, args);
        }

        public object InvokeServerMethod(string fullTypeName, String methodName, params object[] args)
        {
            return _context.InvokeServerMethod(fullTypeName, methodName, args);
        }

        public void AddEntityToManager(BaseModel.EntityBase entity)
        {
            _context.AddEntity(entity);
        }

        public void AddEntitiesToManager(IEnumerable<BaseModel.EntityBase> entities)
        {
            _context.AddEntities(entities);
        }

        /// <summary>
        /// Saves every pending change in the manager, not only changes on T entities.
        /// </summary>
        public SaveResult Save()
        {
            return _context.SaveChanges();
        }

        public SaveResult Save(SaveOptions saveOptions)
        {
            return _context.SaveChanges(saveOptions);
        }

        /// <summary>
        /// Saves only the given entities; other pending changes in the manager stay pending.
        /// </summary>
        public SaveResult Save(IEnumerable entities, SaveOptions saveOptions)
        {
            return _context.SaveChanges(entities, saveOptions);
        }

        /// <summary>Deletes the entity and saves that deletion.</summary>
        public SaveResult Delete(BaseModel.EntityBase deleteentity)
        {
            // The explicit null picks the two-argument overload, which passes null save options on
            // to SaveChanges.
            return Delete(deleteentity, null);
        }

        public SaveResult Delete(BaseModel.EntityBase deleteentity, SaveOptions saveOptions = null)
        {
            // The entity must be marked deleted before the save, or the save would send nothing
            // for it; only this one entity is saved, so other pending edits are left unsaved.
            deleteentity.EntityAspect.Delete();
            return _context.SaveChanges(new[] { deleteentity }, saveOptions);
        }

        public EntitySaveOperation SaveAsync()
        {
            return _context.SaveChangesAsync();
        }

        public EntitySaveOperation SaveAsync(Action<EntitySaveOperation> saveCallback, Object userToken = null)
        {
            return _context.SaveChangesAsync(saveCallback, userToken);
        }

        public EntitySaveOperation SaveAsync(SaveOptions saveOptions, Action<EntitySaveOperation> saveCallback = null, Object userToken = null)
        {
            return _context.SaveChangesAsync(saveOptions, saveCallback, userToken);
        }

        public EntitySaveOperation SaveAsync(IEnumerable entities, SaveOptions saveOptions = null, Action<EntitySaveOperation> saveCallback = null, Object userToken = null)
        {
            return _context.SaveChangesAsync(entities, saveOptions, saveCallback, userToken);
        }

        public EntitySaveOperation DeleteAsync(BaseModel.EntityBase deleteentity, Action<EntitySaveOperation> deleteCallback = null, Object userToken = null)
        {
            // Forwards with null options to the four-argument overload, which marks the entity
            // deleted and saves only it.
            return DeleteAsync(deleteentity, null, deleteCallback, userToken);
        }

        public EntitySaveOperation DeleteAsync(BaseModel.EntityBase deleteentity, SaveOptions saveOptions = null, Action<EntitySaveOperation> deleteCallback = null, Object userToken = null)
        {
            deleteentity.EntityAspect.Delete();
            return _context.SaveChangesAsync(new[] { deleteentity }, saveOptions, deleteCallback, userToken);
        }

        public InvokeServerMethodOperation InvokeServerMethodAsync(ServerMethodDelegate serverMethod, params Object[] args)
        {
            // No callback or user state is given, so the caller learns the outcome from the
            // returned operation.
            return _context.InvokeServerMethodAsync(serverMethod, null, null, args);
        }

        public InvokeServerMethodOperation InvokeServerMethodAsync(ServerMethodDelegate serverMethod, Action<InvokeServerMethodOperation> userCallback, Object userState, params Object[] args)
        {
            return _context.InvokeServerMethodAsync(serverMethod, userCallback, userState, args);
        }

        public InvokeServerMethodOperation InvokeServerMethodAsync(String fullTypeName, String methodName, Action<InvokeServerMethodOperation> userCallback, Object userState, params Object[] args)
        {
            return _context.InvokeServerMethodAsync(fullTypeName, methodName, userCallback, userState, args);
        }

        /// <summary>A new T added to the manager; its EntityChanging handlers fill the defaults.</summary>
        public T CreateNewEntity()
        {
            return CreateNewCustomEntity<T>();
        }

        public C CreateNewCustomEntity<C>() where C : BaseModel.EntityBase
        {
            // C needs a public parameterless constructor; Activator.CreateInstance throws
            // MissingMethodException otherwise.
            var entity = Activator.CreateInstance<C>();
            // Added at once, so the entity is tracked as added and goes out with the next Save of
            // all changes.
            _context.AddEntity(entity);
            return entity;
        }

        public void Rollback()
        {
            // Discards every pending change in the manager, for all entity types, not just T.
            _context.RejectChanges();
        }

        public bool HasChanges()
        {
            return _context.HasChanges();
        }

        #endregion

        #region events

        /// <summary>
        /// Holds the subscribers added through IContextManager&lt;T&gt;; the event is implemented
        /// explicitly, so it can only be reached through that interface.
        /// </summary>
        EventHandler<EntitySavingEventArgs> _EntitySaving;
        event EventHandler<EntitySavingEventArgs> IContextManager<T>.EntitySaving
        {
            add { _EntitySaving += value; }
            remove { _EntitySaving -= value; }
        }

        /// <summary>
        /// Same pattern as _EntitySaving: filled through the interface and read by the
        /// constructor's handler after each save.
        /// </summary>
        EventHandler<EntitySavedEventArgs> _EntitySaved;
        event EventHandler<EntitySavedEventArgs> IContextManager<T>.EntitySaved
        {
            add { _EntitySaved += value; }
            remove { _EntitySaved -= value; }
        }
        #endregion
    }
}
