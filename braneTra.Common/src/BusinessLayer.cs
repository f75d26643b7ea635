/*
 * Provides a generic base for per-entity business logic over a repository, covering filtered
 * reads, create, update and delete calls, FluentValidation checks and saving. Read methods build a
 * filtered query from a GetParameter and pass it to Execute or ExecuteProjection with the primary
 * key as the default descending sort. The total is then counted on the filtered query. SaveAsync
 * and ProcessDeleteAsync turn the repository's outcome into a BusinessResult. ServerException maps
 * error codes to user-facing messages and a suggested button.
 */
using Newtonsoft.Json.Linq;
using FluentValidation;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using System.Web;
using AutoMapper;

namespace braneTra.Common
{
    /// <summary>
    /// Subclasses override the virtual members per entity; both Validate overloads read each entity
    /// as BaseEntity, so validated entities are expected to derive from it.
    /// </summary>
    public abstract class BusinessLayer<T> : IBusinessLayer<T>, IDisposable where T : class
    {
        #region constructors

        /// <summary>
        /// Repository used by every operation; Dispose disposes it, so this object ends its
        /// lifetime.
        /// </summary>
        protected IRepository _db;
        /// <summary>
        /// Optional; when null, both Validate overloads report success without checking anything.
        /// </summary>
        protected IValidator<T> _validator;

        public BusinessLayer(IRepository repo, IValidator<T> validator = null)
        {
            _db = repo;
            _validator = validator;
        }

        #endregion
        
        #region READ


        /// <summary>
        /// The total is counted on the filtered query rather than on the Execute result, so it
        /// reflects all matching rows, not only the returned ones.
        /// </summary>
        public virtual async Task<GetResult<T>> Get(GetParameter param) {
            var query = _db.GetQuery<T>().Filter<T>(param, true);
            var pk = Methods.GetPrimaryKey<T>(_db.ContextManager);

            var result = new GetResult<T>();

            var data = await query.Execute(param, pk, "DESC").ToListAsync().ConfigureAwait(false);

            result.data = data;
            result.total = await query.CountAsync().ConfigureAwait(false);

            return result;
        }

        /// <summary>
        /// Same flow as Get, but the rows are returned in an untyped GetObjectResult.
        /// </summary>
        public virtual async Task<GetObjectResult> GetAsync(GetParameter param)
        {
            var query = _db.GetQuery<T>().Filter<T>(param, true);
            var pk = Methods.GetPrimaryKey<T>(_db.ContextManager);

            var result = new GetObjectResult();

		    //.execute executes the query based on different parameter (sort, filter, select etc.)
            var q = query.Execute(param, pk, "DESC");
            var data = await q.ToListAsync().ConfigureAwait(false);

            result.data = data;
            result.total = await query.CountAsync().ConfigureAwait(false);

            return result;

        }

        /// <summary>
        /// Ignores param and fetches at most one unfiltered row, so total is 0 on an empty table
        /// and 1 otherwise.
        /// </summary>
        public virtual async Task<SearchResult> GetEmpty(GetParameter param) {
            var data = await _db.GetQuery<T>()
                    .Take(1)
                    .ToListAsync().ConfigureAwait(false);
            return new SearchResult() { data = data.AsQueryable(), total = data.Count() };
        }

        /// <summary>
        /// Like Get, but uses ExecuteProjection and also computes the requested aggregates.
        /// </summary>
        public virtual async Task<SearchResult> Search(GetParameter param)
        {
            var query = _db.GetQuery<T>().Filter<T>(param, true);
            var pk = Methods.GetPrimaryKey<T>(_db.ContextManager);

            var q = query.ExecuteProjection(param, pk, "DESC");
            var result = new SearchResult
            {
                data = (await q.ToListAsync().ConfigureAwait(false)).AsQueryable(),
                total = await query.CountAsync().ConfigureAwait(false)
            };
            // Aggregates run on query rather than q, so summaries cover every filtered match, not
            // just the rows Execute returned.
            result.summaryData = await query.ToAggregateAsync(param.aggregates);
			return result;
        }
        #endregion
        #region CREATE

        public virtual void Add(T entity)
        {
            _db.AddNew(entity);
        }

        public virtual Task AddAsync(T entity)
        {
            throw new NotImplementedException();
        }

        #endregion

        #region UPDATE

        public virtual void Update(T entity)
        {
            _db.UpdateBatch(entity);
        }

        /// <summary>
        /// When updateModifiedFieldsOnly is true, modifiedFields is passed through unchanged, null
        /// included; otherwise the list is ignored and the batch update runs.
        /// </summary>
        public virtual void Update(T entity, bool updateModifiedFieldsOnly,
            List<string> modifiedFields = null)
        {
            if (updateModifiedFieldsOnly)
            {
                _db.UpdateEntityByChanges(entity, modifiedFields);
            }
            else
            {
                _db.UpdateBatch(entity);
            }
        }

        public virtual Task UpdateAsync(T entity, bool updateModifiedFieldsOnly = false, List<string> modifiedFields = null)
        {
            throw new NotImplementedException();
        }

        #endregion

        #region DELETE

        public virtual void Delete(T entity)
        {
            _db.Delete(entity);
        }

        public virtual Task DeleteAsync(T entity)
        {
            throw new NotImplementedException();
        }

        #endregion

        #region CUSTOM MASTER

        public virtual ProcessRawResult<T> Import(Object content)
        {
            throw new NotImplementedException();
        }

        public virtual ProcessRawResult<T> Sync(object content)
        {
            throw new NotImplementedException();
        }

        #endregion

        #region VALIDATE

        /// <summary>
        /// Collects one ValidationResult per failing entity into statusText; success turns false
        /// once at least one is kept.
        /// </summary>
        public virtual BusinessResult<T> Validate(IEnumerable<T> entities, ValidateAction action)
        {
            var res = new BusinessResult<T> { success = true };
            var errList = new List<object>();
            // Without a validator this returns at once with success true and statusText left
            // unassigned.
            if (_validator != null)
            {
                foreach (var entity in entities)
                {
                    (entity as BaseEntity).ModifiedFields.ToArray();
                    var validationResult = _validator.Validate(entity);

                    if (validationResult.Errors.Count() > 0)
                    {
                        var allErrors = validationResult.ToValidationResult();
                        // The hook lets a subclass drop an entity's errors: if it returns false
                        // for all three of three failing entities, errList stays empty and success
                        // stays true.
                        if (OnValidateError(entity, action, allErrors))
                        {
                            errList.Add(allErrors);
                        }
                    }
                }
            }
            else
            {
                return res;
            }

            if (errList.Count() > 0)
            {
                res.success = false;
            }
            // Assigned even when empty, so a passing run returns an empty list.
            res.message.statusText = errList;

            return res;
        }

        public virtual Task<BusinessResult<T>> ValidateAsync(IEnumerable<T> entities, ValidateAction action) {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Validates entities of another type Y through the non-generic IValidator, and unlike the
        /// T overload never calls OnValidateError, so every error is kept.
        /// </summary>
        public BusinessResult<Y> Validate<Y>(IEnumerable<Y> entities, ValidateAction action) where Y : class
        {
            var res = new BusinessResult<Y> { success = true };
            var errList = new List<object>();
            if (_validator != null)
            {
                foreach (var entity in entities)
                {
                    
                    (entity as BaseEntity).ModifiedFields.ToArray();
                    // Wrapping the entity in ValidationContext<Y> is what lets the validator typed
                    // for T be invoked through the non-generic interface.
                    var validationResult = (_validator as IValidator).Validate(new ValidationContext<Y>(entity));

                    if (validationResult.Errors.Count() > 0)
                    {
                        errList.Add(validationResult.ToValidationResult());
                    }
                }
            }
            else
            {
                return res;
            }
            if (errList.Count() > 0)
            {
                res.success = false;
            }
            res.message.statusText = errList;

            return res;
        }

        /// <summary>
        /// Default keeps every error; override to filter errors by entity or action.
        /// </summary>
        protected virtual bool OnValidateError(T entity, ValidateAction action, object errorList)
        {
            return true;
        }
        #endregion

        #region SPECIAL
        public virtual void UpdateRaw(ProcessRawResult<T> rawResult, ValidateAction action) {
            throw new NotImplementedException();
        }
        #endregion

        #region SAVE

        /// <summary>
        /// Success is the inverse of HasError, and the repository exception's message, error code
        /// and button fill the MessageResult.
        /// </summary>
        public virtual async Task<BusinessResult<T>> SaveAsync(bool continueOnConflict)
        {
            var result = await _db.SaveAsync(continueOnConflict).ConfigureAwait(false);

            return new BusinessResult<T>() { success = !result.HasError, message = new MessageResult() { statusText = result.Exception.Message, status = result.Exception.Error, button = result.Exception.Button.ToString() } };
        }
        /// <summary>
        /// Same result conversion as SaveAsync, applied to a repository delete driven by
        /// deleteAction.
        /// </summary>
        public virtual async Task<BusinessResult<T>> ProcessDeleteAsync(IEnumerable<T> entities, string deleteAction, bool continueOnConflict)
        {
            var result = await _db.ProcessDeleteAsync(entities, deleteAction, continueOnConflict).ConfigureAwait(false);

            return new BusinessResult<T>() { success = !result.HasError, message = new MessageResult() { statusText = result.Exception.Message, status = result.Exception.Error, button = result.Exception.Button.ToString() } };
        }
		
	        #endregion

			  #region DISPOSE

		        /// <summary>
		        /// Disposes the injected repository, so nothing else should use it afterwards.
		        /// </summary>
		        public virtual void Dispose()
		        {
		            _db.Dispose();
		        }
	 
		#endregion
    }

    /// <summary>
    /// Carries an Error code and a suggested Button; Message replaces the underlying text for the
    /// codes it knows.
    /// </summary>
    public class ServerException : Exception
    {
        /// <summary>
        /// With no inner exception the base message is empty; OtherException falls to the default
        /// case, so Message returns ex.Message or an empty string.
        /// </summary>
        public ServerException(Exception ex = null) : base(ex == null ? "" : ex.Message)
        {
            Error = Error.OtherException;
            Button = Button.Ok;
        }

        /// <summary>
        /// No message is passed to the base, so codes without fixed text return the default
        /// Exception message.
        /// </summary>
        public ServerException(Error error, Button button)
        {
            Button = button;
            Error = error;
        }

        public ServerException(Exception ex, Error error, Button button) : base(ex.Message, ex)
        {
            Button = button;
            Error = error;
        }

        public override string Message
        {
            get
            {
                switch (Error)
                {
                    case Error.Concurrency:
                        return "This record has been modified by another user. Do you want to overwrite it?";
                    case Error.ReferencialIntegrity:
                        // Case-sensitive search of the underlying message: text containing DELETE
                        // gets the delete wording, any other text gets the save wording.
                        if (base.Message.IndexOf("DELETE") == -1)
                            return "Unable to save record due to reference violation.";
                        return "The record you are trying to delete is being used.";
                    case Error.UniqueViolation:
                        // Returned as a template; nothing here fills {0}, so callers must format
                        // it.
                        return "{0} already exists!";
                    case Error.RecordHasBeenPosted:
                        return "The record has been posted by another user.";
                    case Error.RecordHasBeenDeleted:
                        return "The record has been deleted by another user.";
                    case Error.UnknownError:
                        return "Unknown error has occurred! Please contact support team.";
                    default:
                        return base.Message;
                }
            }
        }

        public Error Error { get; set; }
        public Button Button { get; set; }
    }

        /// <summary>
        /// Holder for a preference name and its value.
        /// </summary>
        public class SMTPPreference
        {
            public string strPreference { get; set; }
            public string strValue { get; set; }

            public SMTPPreference() { }
        }
}
