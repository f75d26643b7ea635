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
		///Constructor
		///This is used for Test
		///</summary>
		///<param name="contextManager">Data context manager</param>
		protected TransactionBase(braneTra.DataAccessLayer.ContextManager<T, E> contextManager) {
			this.ContextManager = contextManager;
			this.PagingSource = new PagingSource<T>(ContextManager);
			this.EntityPager = new EntityQueryPager<T>(this.ContextManager.Context as DataAccessLayer.Context);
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
		#endregion delegates

		private List<T> _entityResult;
		private T _current; // Use with CloneCurrent()
		private bool _disposed;

		#endregion Constructor

		#region Property

		///<summary>Result of the last ExecuteQuery</summary>
		public List<T> EntityResult {
			get { return _entityResult; }
			protected set { _entityResult = value; }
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


		#endregion Property

		#region Methods


		/// <summary>
		/// OnLoadCompleted teminated EntityManager query if query IsLocal is true.
		/// </summary>
		/// <param name="sender">Entity Manager object that execute query operation</param>
		/// <param name="list">Entity list from query result</param>
		protected virtual void OnLoadCompleted(object sender, IList<T> list) {
			this.EntityResult = new List<T>(list);
			if (this.LoadCompleted != null) {
				LoadCompleted(sender, this.EntityResult);
			}
		}

		#region IVerifyNavigate Members

		braneTra.Common.Delegates.VerifyNavigate IVerifyNavigate.VerifyNavigationHandler { get; set; }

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
			if (ContextManager.Context.EntityManager.HasChangesCached) {
				modifiedEntities = ContextManager.Context.EntityManager.CurrentEntityStates(braneTra.Common.EntityStates.Add, braneTra.Common.EntityStates.Detached,
				braneTra.Common.EntityStates.Deleted, braneTra.Common.EntityStates.Modified);
				foreach (EntityAspect aspect in modifiedEntities) {
					if (typeof(T).Equals(aspect.Entity.GetType())) {
						tlist.Add((T)aspect.Entity);
					}
				}
			}
			return tlist;
		}


		#endregion Methods

		#region ITransactionBase<T> Members
		public T Current
		{
			get { return _current; }
			protected set { _current = value; }
		}

		T _cloneCurrent;
		public T CloneCurrent {
			get
			{
				if (_current == null) return default(T);
				if (_cloneCurrent == null 
					|| _cloneCurrent.EntityAspect.EntityState == EntityState.Unchanged)
					_cloneCurrent = _current.Clone();

				return _cloneCurrent;
			} 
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
