#pragma warning disable 1591
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using IdeaBlade.Core;
using IdeaBlade.EntityModel;
using IdeaBlade.Linq;
using IdeaBlade.Validation;
using braneTra.Common;
using braneTra.DataAccessLayer;
using Delegates = braneTra.Common.Delegates;
using SaveResult = IdeaBlade.EntityModel.SaveResult;
using Gibraltar.Agent.PostSharp;

namespace braneTra.BusinessLayer {
	[GException(Channel = ExceptionHandling.Channel)]
    /// <summary>
    /// Represents basic or Abstract business layer for BraneTra entities.  
    /// This class encapsulates all the general implementation and features for business entities .
    /// Any Busines transaction in business layer should inherited directly or indirectly from this class.
    /// </summary>
    /// <typeparam name="T">from type of braneTra.BaseModel.EntityBase</typeparam>
    /// <typeparam name="E">from type of braneTra.EntityManager</typeparam>
    /// <remarks>
    /// <para> Is used as parent to all other Busines transactions.  The type of this object represents many of the commin  or share 
    /// Busines layer operations and provides methods and property for handling Data transaction, Entity Context Set-up and Operation </para>
    /// <para> The Type <see cref="T:braneTra.BusinessLayer.TransactionBase{T}"/> declares methods that define inherit behaviour. 
    /// This purpose of this type is it hold shared properties and methods shared by other Business layer objects.  
    /// The type <see cref="braneTra.BaseModel.EntityBase"/> and <see cref="IdeaBlade.EntityModel.EntityManager"/> must be used by any type
    /// deriving from <see cref="braneTra.BusinessLayer.TransactionBase{T,E}"/></para>
    /// <para>This class also need methods such as, <see cref="braneTra.BusinessLayer.TransactionBase{T,E}.OnEntityQueryCompleted"/>
    /// or <see cref="braneTra.BusinessLayer.TransactionBase{T,E}.OnEntityFault"/> which provide the specific implementation for entity fault or completed
    /// Derived class can override these events implementation to provide additional client call back execution, when these events are executed
    /// </para>
    /// </remarks>  
#if iPhone
	[Preserve(AllMembers = true)]
#endif
	public abstract partial class TransactionBase<T, E> :
		ITransactionBase<T>, IVerifyNavigate, IDisposable
		where T : BaseModel.EntityBase
		where E : EntityManager {

		#region Constructor

		///<summary>
		///Constructor
		///</summary>
		protected TransactionBase()
		: this(new DataAccessLayer.ContextManager<T, E>()) { }

		///<summary>
		///Constructor: BaseQuery sorted by sort; with allowPaging, Load pages pageSize entities at a time
		///</summary>
		protected TransactionBase(SortSelector sort, bool allowPaging, int pageSize)
		: this() {
			this.ContextManager.SortSelector = sort;
			this.AllowPaging = allowPaging;
			this._pageSize = pageSize;
			this.EntityPager = new EntityQueryPager<T>(this.ContextManager.BaseQuery, sort, pageSize);
		}

		///<summary>
		///Constructor, without paging
		///</summary>
		protected TransactionBase(SortSelector sort)
		: this(sort, false, 25) { }

		///<summary>
		///Constructor
		///This is used for Test
		///</summary>
		///<param name="contextManager">Data context manager</param>
		protected TransactionBase(braneTra.DataAccessLayer.ContextManager<T, E> contextManager) {
			this.ContextManager = contextManager;
			this.PagingSource = new PagingSource<T>(ContextManager);
			this.EntityPager = new EntityQueryPager<T>(this.ContextManager.BaseQuery, this.ContextManager.SortSelector, _pageSize);

			IContextManager<T> manager = this.ContextManager;
			manager.EntityChanging += BRLCore_EntityChanging;
			manager.EntityChanged += BRLCore_EntityChanged;
			manager.EntitySaving += BRLCore_DataSaving;
			manager.EntitySaved += BRLCore_DataSaved;
			manager.EntityServerError += BRLCore_EntityServerError;
			((IEntityPaging)this.PagingSource).PageChange += (sender, e) => OnLoadCompleted(sender, e.Results);
		}

		#region delegates
		///<summary>Entity Load Completed</summary>
		public event braneTra.Common.LoadingCompleted LoadCompleted;
		///<summary>Token Load Completed</summary>
		public event Delegates.TransactionHandler TokenLoadCompleted;
		///<summary>Entity Query Completed</summary>
		public event EventHandler<EntityServerErrorEventArgs> EntityServerError;
		///<summary>Entity Query Completed</summary>
		public event EventHandler EntityQueryCompleted;
		///<summary>Entity Query changed</summary>
		public event EventHandler EntityQueryChanged;
		///<summary>Current changed</summary>
		public event EventHandler CurrentChanged;
		///<summary>EntityResult replaced</summary>
		public event EventHandler EntityResultChanged;
		///<summary>Transaction state changed: Saving, Saved</summary>
		public event Delegates.TransactionHandler UpdateStatus;

		event braneTra.Common.LoadingCompleted ITransactionBase<T>.LoadingComplete {
			add { LoadCompleted += value; }
			remove { LoadCompleted -= value; }
		}

		event EventHandler<EntityServerErrorEventArgs> ITransactionBase<T>.RaiseEntityServerError {
			add { EntityServerError += value; }
			remove { EntityServerError -= value; }
		}
		#endregion delegates

		private List<T> _entityResult;
		private T _current; // Use with CloneCurrent()
		private bool _disposed;
		private int _pageSize;
		private List<Func<object, bool>> _uniqueConstraints = new List<Func<object, bool>>();

		#endregion Constructor

		#region Property

		///<summary>Result of the last ExecuteQuery</summary>
		public List<T> EntityResult {
			get { return _entityResult; }
			set {
				_entityResult = value;
				if (this.EntityResultChanged != null) {
					EntityResultChanged(this, EventArgs.Empty);
				}
			}
		}

		///<summary>Returns EntityResult.Count.  If Entity result is null it returns zero.</summary>
		public int EntityResultCount {
			get { return _entityResult == null ? 0 : _entityResult.Count; }
		}

		/// <summary>
		/// Data context manager
		/// </summary>
		protected DataAccessLayer.ContextManager<T, E> ContextManager;

		/// <summary>
		/// braneTra DataAccessLayer PagingSource
		/// </summary>
		protected DataAccessLayer.PagingSource<T> PagingSource;

		/// <summary>
		/// Entity Query Iteration Pager
		/// </summary>
		protected IdeaBlade.EntityModel.EntityQueryPager<T> EntityPager;

		/// <summary>
		/// Template of the values that derived rules give new entities
		/// </summary>
		public T DefaultValue { get; set; }

		/// <summary>
		/// With paging, Load() and Load(whereClause) load the first page and Pager moves between pages
		/// </summary>
		public bool AllowPaging {
			get { return PagingSource.AllowPaging; }
			set { PagingSource.AllowPaging = value; }
		}

		/// <summary>
		/// Pager over the loaded entities
		/// </summary>
		public IEntityPaging Pager {
			get { return PagingSource; }
		}


		#endregion Property

		#region Methods


		/// <summary>
		/// OnLoadCompleted teminated EntityManager query if query IsLocal is true.
		/// </summary>
		/// <param name="sender">Entity Manager object that execute query operation</param>
		/// <param name="list">Entity list from query result</param>
		protected virtual void OnLoadCompleted(object sender, IEnumerable list) {
			this.EntityResult = list.Cast<T>().ToList();
			if (this.LoadCompleted != null) {
				LoadCompleted(sender, this.EntityResult);
			}
		}

		#region IVerifyNavigate Members

		public void ReLoadSingle(object entity, MergeStrategy mergeStrategy = MergeStrategy.OverwriteChanges) {
			ContextManager.RefreshSingle(entity, mergeStrategy);
		}

		public void ReLoad(IEnumerable entities, MergeStrategy mergeStrategy = MergeStrategy.OverwriteChanges) {
			ContextManager.RefreshDataAsync(entities, mergeStrategy, new RefetchContext { Transaction = this, mergeStrategy = mergeStrategy }.OnRefetched);
		}

		/// <summary>
		/// Refetches the loaded entities
		/// </summary>
		public void ReLoad(MergeStrategy mergeStrategy = MergeStrategy.OverwriteChanges) {
			ReLoad(this.EntityResult ?? new List<T>(), mergeStrategy);
		}

		public void ReLoadChangedEntities(MergeStrategy mergeStrategy = MergeStrategy.OverwriteChanges) {
			ContextManager.RefreshDataAsync(EntityState.Modified | EntityState.Deleted, mergeStrategy,
				new RefetchContext { Transaction = this, mergeStrategy = mergeStrategy }.OnRefetched);
		}

		public void RegisterEntityToManager(BaseModel.EntityBase entity) {
			ContextManager.AddEntityToManager(entity);
		}

		public void RegisterEntitiesToManager(IEnumerable<BaseModel.EntityBase> entities) {
			ContextManager.AddEntitiesToManager(entities);
		}

		public SaveResult Save() {
			return Save(null, null);
		}

		public SaveResult Save(SaveOptions saveOptions) {
			return Save(null, saveOptions);
		}

		/// <summary>
		/// Saves when every pending entity passes its verifiers and unique constraints; else nothing is saved and the result is not Ok
		/// </summary>
		public SaveResult Save(IEnumerable entities, SaveOptions saveOptions = null) {
			if (!Validate()) return new SaveResult();
			return ContextManager.Save(entities, saveOptions);
		}

		public EntitySaveOperation SaveAsync(Action<EntitySaveOperation> saveCallback = null, Object userToken = null) {
			return SaveAsync(null, null, saveCallback, userToken);
		}

		public EntitySaveOperation SaveAsync(SaveOptions saveOptions, Action<EntitySaveOperation> saveCallback = null, Object userToken = null) {
			return SaveAsync(null, saveOptions, saveCallback, userToken);
		}

		public EntitySaveOperation SaveAsync(IEnumerable entities, SaveOptions saveOptions = null, Action<EntitySaveOperation> saveCallback = null, Object userToken = null) {
			return ContextManager.SaveAsync(entities, saveOptions, saveCallback, userToken);
		}

		public void RollBack() {
			ContextManager.Rollback();
		}

		public bool HasChanges() {
			return ContextManager.HasChanges();
		}

		#endregion IVerifyNavigate Members

		///<summary>
		///OnEntityFault
		///</summary>
		protected virtual void OnEntityFault(object sender, EntityServerErrorEventArgs e) {
			this.OnEntityQueryChanged(this, new EventArgs());
			if (this.EntityServerError != null) {
				this.EntityServerError(sender, e);
			}
		}

		/// <summary>
		/// OnEntityQueryCompleted
		/// </summary>
		/// <param name="sender">Event Sender</param>
		/// <param name="e">Event Arguments</param>
		protected virtual void OnEntityQueryCompleted(object sender, EventArgs e) {
			if (this.EntityQueryCompleted != null) {
				this.EntityQueryCompleted(sender, e);
			}
		}

		/// <summary>
		/// OnEntityQueryChanged
		/// </summary>
		/// <param name="sender">Event Sender</param>
		/// param name="e">Event Arguments</param>
		protected virtual void OnEntityQueryChanged(object sender, EventArgs e) {
			if (this.EntityQueryChanged != null) {
				this.EntityQueryChanged(sender, e);
			}
		}

		/// <summary>
		/// Get Modified Entities From DataContext Manager
		/// </summary>
		/// <returns>List Of modified Entities</returns>
		protected List<T> GetModifiedEntities() {
			List<T> tlist = new List<T>();
			IEnumerable<EntityAspect> modifiedEntities = new List<EntityAspect>();
			if (ContextManager.Context.HasChangesCached) {
				modifiedEntities = ContextManager.Context.CurrentEntityStates(braneTra.Common.EntityStates.Add, braneTra.Common.EntityStates.Detached,
				braneTra.Common.EntityStates.Deleted, braneTra.Common.EntityStates.Modified);
				foreach (EntityAspect aspect in modifiedEntities) {
					if (typeof(T).Equals(aspect.Entity.GetType())) {
						tlist.Add((T)aspect.Entity);
					}
				}
			}
			return tlist;
		}


		/// <summary>
		/// Runs the verifiers and unique constraints on the added and modified entities
		/// </summary>
		private bool Validate() {
			var validation = new ValidationContext { engine = new VerifierEngine(), errors = new VerifierResultCollection() };
			var pending = ContextManager.Context.CurrentEntityStates(braneTra.Common.EntityStates.Add, braneTra.Common.EntityStates.Modified)
				.Select(aspect => aspect.Entity).ToList();
			pending.ForEach(validation.VerifyEntity);
			return validation.errors.Count == 0 && !pending.Any(entity => _uniqueConstraints.Any(isDuplicate => isDuplicate(entity)));
		}

		#region Hooks

		/// <summary>Before an entity is added, attached or changed in the manager</summary>
		protected virtual void BRLCore_EntityChanging(object sender, EntityChangingEventArgs e) { }

		/// <summary>After an entity is added, attached or changed in the manager</summary>
		protected virtual void BRLCore_EntityChanged(object sender, EntityChangedEventArgs e) { }

		/// <summary>Before a batch of entities is saved</summary>
		protected virtual void BRLCore_DataSaving(object sender, EntitySavingEventArgs e) {
			if (this.UpdateStatus != null) {
				UpdateStatus(this, braneTra.Common.Enumerations.TransactionState.Saving);
			}
		}

		/// <summary>After a batch of entities is saved</summary>
		protected virtual void BRLCore_DataSaved(object sender, EntitySavedEventArgs e) {
			if (this.UpdateStatus != null) {
				UpdateStatus(this, braneTra.Common.Enumerations.TransactionState.Saved);
			}
		}

		/// <summary>On an error of the entity server</summary>
		protected virtual void BRLCore_EntityServerError(object sender, EntityServerErrorEventArgs e) {
			OnEntityFault(sender, e);
		}

		#endregion Hooks

		#endregion Methods

		#region ITransactionBase<T> Members
		public T Current
		{
			get { return _current; }
			set {
				_current = value;
				if (this.CurrentChanged != null) {
					CurrentChanged(this, EventArgs.Empty);
				}
			}
		}

		T _cloneCurrent;
		public T CloneCurrent {
			get
			{
				if (_current == null) return default(T);
				if (_cloneCurrent == null 
					|| _cloneCurrent.EntityAspect.EntityState == EntityState.Unchanged)
					_cloneCurrent = (T)_current.Clone();

				return _cloneCurrent;
			} 
		}

		CloningResult<T> ITransactionBase<T>.CloneCurrent() {
			return new CloningResult<T>(Current, CloneCurrent);
		}

		public virtual void Load() {
			if (AllowPaging) {
				PagingSource.Setup(ContextManager, ContextManager.SortSelector, true, _pageSize, PageNavigateAction.MoveToFirstPage);
				return;
			}
			Load(ContextManager.BaseQuery);
		}

		public virtual void Load(Expression<Func<T, bool>> whereClause) {
			if (AllowPaging) {
				PagingSource.Setup(ContextManager, ContextManager.SortSelector, true, _pageSize, whereClause, PageNavigateAction.MoveToFirstPage);
				return;
			}
			Load(ContextManager.BaseQuery.Where(whereClause));
		}

		/// <summary>
		/// Runs the query; its results become EntityResult
		/// </summary>
		public virtual void Load(IEntityQuery<T> customQuery) {
			customQuery.ExecuteAsync().Completed += (sender, e) => {
				if (e.HasError) return;
				OnLoadCompleted(sender, e.Results);
				OnEntityQueryCompleted(this, EventArgs.Empty);
			};
		}

		/// <summary>
		/// A new T in the manager, made Current and added to EntityResult
		/// </summary>
		public T CreateNew() {
			Current = ContextManager.CreateNewEntity();
			if (EntityResult != null) EntityResult.Add(Current);
			return Current;
		}

		public C CreateCustomEntity<C>() where C : BaseModel.EntityBase {
			return ContextManager.CreateNewCustomEntity<C>();
		}

		public SaveResult Delete(BaseModel.EntityBase deleteEntity) {
			return ContextManager.Delete(deleteEntity);
		}

		public SaveResult Delete(BaseModel.EntityBase deleteEntity, SaveOptions saveOptions = null) {
			return ContextManager.Delete(deleteEntity, saveOptions);
		}

		public EntitySaveOperation DeleteAsync(BaseModel.EntityBase deleteEntity, Action<EntitySaveOperation> deleteCallback = null, Object userToken = null) {
			return ContextManager.DeleteAsync(deleteEntity, deleteCallback, userToken);
		}

		public EntitySaveOperation DeleteAsync(BaseModel.EntityBase deleteEntity, SaveOptions saveOptions = null, Action<EntitySaveOperation> deleteCallback = null, Object userToken = null) {
			return ContextManager.DeleteAsync(deleteEntity, saveOptions, deleteCallback, userToken);
		}

		/// <summary>
		/// Save refuses an entity of C whose field repeats the value of another among those whereExpression selects
		/// </summary>
		public void SetupUniqueConstraint<C>(Expression<Func<C, object>> fieldNameExpression,
											 Expression<Func<C, bool>> whereExpression = null,
											 VerifierErrorNotificationMode notificationmode = VerifierErrorNotificationMode.OnValidateAndRaiseEntityAdded)
								where C : BaseModel.EntityBase {
			var verifier = new DuplicateVerifier<C>(fieldNameExpression, whereExpression);
			_uniqueConstraints.Add(entity => entity is C && verifier.IsDuplicate((C)entity));
		}

		public void Dispose() {
			if (_disposed) return;
			_disposed = true;
			ContextManager.Dispose();
		}
		#endregion

		#region Helpers

		/// <summary>
		/// Runs the verifier engine on an entity and collects its errors.
		/// </summary>
		private sealed class ValidationContext {
			public VerifierEngine engine;
			public VerifierResultCollection errors;

			public void VerifyEntity(object entity) {
				engine.Execute(entity).Where(result => result.IsError).ForEach(errors.Add);
			}
		}

		/// <summary>
		/// Handles the completion of an entity refetch.
		/// </summary>
		private sealed class RefetchContext {
			public TransactionBase<T, E> Transaction;
			public MergeStrategy mergeStrategy;

			public void OnRefetched(EntityRefetchOperation operation) {
				if (operation.HasError) return;
				if (mergeStrategy == MergeStrategy.PreserveChangesUpdateOriginal) {
					Transaction.Save();
				}
				Transaction.EntityResult = operation.Results.OfType<T>().ToList();
				Transaction.OnLoadCompleted(Transaction, Transaction.EntityResult);
			}
		}

		#endregion Helpers
	}
}
#pragma warning restore 1591
