/*
 * Defines the contract for a typed DevForce entity manager. It adds entities, saves or deletes
 * them either synchronously or with callbacks, and calls server methods by delegate or by type and
 * method name. It also creates new entities, rolls back, and checks for pending changes. Saving
 * and saved events let callers observe each persistence step.
 */
using System;
using System.Collections.Generic;
using braneTra.BaseModel;
using IdeaBlade.EntityModel;
using System.Security.Principal;

namespace braneTra.Common
{
    public interface IContextManager<T> : IContextManagerBase<T> where T : EntityBase
    {
        event EventHandler<EntitySavingEventArgs> EntitySaving;
        event EventHandler<EntitySavedEventArgs> EntitySaved;

        #region Methods

        /// <summary>
        /// A server method can be named either by a ServerMethodDelegate or by its full type name
        /// plus method name, and the trailing params array carries its arguments.
        /// </summary>
        object InvokeServerMethod(ServerMethodDelegate serverMethod, params object[] args);
        object InvokeServerMethod(string fullTypeName, String methodName, params object[] args);

        void AddEntityToManager(EntityBase entity);
        void AddEntitiesToManager(IEnumerable<EntityBase> entities);

        IdeaBlade.EntityModel.SaveResult Save();
        IdeaBlade.EntityModel.SaveResult Save(SaveOptions saveOptions);
        /// <summary>
        /// This overload takes the specific entities to save rather than relying on everything
        /// pending.
        /// </summary>
        IdeaBlade.EntityModel.SaveResult Save(System.Collections.IEnumerable entities, SaveOptions saveOptions);

        IdeaBlade.EntityModel.SaveResult Delete(EntityBase deleteentity);
        IdeaBlade.EntityModel.SaveResult Delete(EntityBase deleteentity, SaveOptions saveOptions = null);

        EntitySaveOperation SaveAsync();
        /// <summary>
        /// The async variants return the pending EntitySaveOperation, and the optional callback and
        /// userToken let the caller tie completion back to its request.
        /// </summary>
        EntitySaveOperation SaveAsync(Action<EntitySaveOperation> saveCallback, Object userToken = null);
        EntitySaveOperation SaveAsync(SaveOptions saveOptions, Action<EntitySaveOperation> saveCallback = null, Object userToken = null);
        EntitySaveOperation SaveAsync(System.Collections.IEnumerable entities, SaveOptions saveOptions = null, Action<EntitySaveOperation> saveCallback = null, Object userToken = null);
        EntitySaveOperation DeleteAsync(EntityBase deleteentity, Action<EntitySaveOperation> deleteCallback = null, Object userToken = null);
        EntitySaveOperation DeleteAsync(EntityBase deleteentity, SaveOptions saveOptions = null, Action<EntitySaveOperation> deleteCallback = null, Object userToken = null);

        InvokeServerMethodOperation InvokeServerMethodAsync(ServerMethodDelegate serverMethod, params Object[] args);
        InvokeServerMethodOperation InvokeServerMethodAsync(ServerMethodDelegate serverMethod, Action<InvokeServerMethodOperation> userCallback, Object userState, params Object[] args);
        InvokeServerMethodOperation InvokeServerMethodAsync(String fullTypeName, String methodName, Action<InvokeServerMethodOperation> userCallback, Object userState, params Object[] args);

        T CreateNewEntity();
        /// <summary>
        /// CreateNewEntity always makes a T, whereas this creates any EntityBase type C.
        /// </summary>
        C CreateNewCustomEntity<C>() where C : EntityBase;

        void Rollback();

        bool HasChanges();

        #endregion
    }
}
