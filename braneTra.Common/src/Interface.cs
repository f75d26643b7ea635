/*
 * Contracts shared across the data layers. Small single-member interfaces describe query options,
 * change tracking and posting state, and IGetParameter and IRawBaseEntity combine them into larger
 * shapes. IBusinessLayer<T> is the generic service contract over one entity class: it pairs
 * synchronous and asynchronous read, write, validate, save, import and delete operations. It
 * extends IDisposable so a container or caller can release it when its scope ends.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace braneTra.Common
{
	public interface IAggregates
    {
        string aggregates { get; set; }
    }

    public interface IBaseEntity : IModifiedField
    {
        string strRowState { get; set; }
        string strClientID { get; set; }
    }

    public interface IBusinessLayer<T> : IDisposable where T : class
    {
        /// <summary>
        /// The attribute makes every caller of Get compile with a warning that points to GetAsync,
        /// which returns a GetObjectResult rather than GetResult&lt;T&gt;.
        /// </summary>
        [Obsolete("This will be removed on 16.4. Use method GetAsync instead.")]
        Task<GetResult<T>> Get(GetParameter param);
        Task<GetObjectResult> GetAsync(GetParameter param);
        Task<SearchResult> GetEmpty(GetParameter param);
        Task<SearchResult> Search(GetParameter param);
        void Add(T entity);
        Task AddAsync(T entity);
        void Update(T entity);
        /// <summary>
        /// This overload adds a flag and an optional field list; UpdateAsync below makes both
        /// optional, defaulting to false and null.
        /// </summary>
        void Update(T entity, bool updateModifiedFieldsOnly, List<string> modifiedFields = null);
        Task UpdateAsync(T entity, bool updateModifiedFieldsOnly = false, List<string> modifiedFields = null);
        void Delete(T entity);
        Task DeleteAsync(T entity);
        ProcessRawResult<T> Import(object content);
        ProcessRawResult<T> Sync(object content);
        void UpdateRaw(ProcessRawResult<T> rawResult, ValidateAction action);
        BusinessResult<T> Validate(IEnumerable<T> entities, ValidateAction action);
        Task<BusinessResult<T>> ValidateAsync(IEnumerable<T> entities, ValidateAction action);
        /// <summary>
        /// Generic over Y rather than T, so one business layer can validate collections of another
        /// class type.
        /// </summary>
        BusinessResult<Y> Validate<Y>(IEnumerable<Y> entities, ValidateAction action) where Y : class;
        Task<BusinessResult<T>> SaveAsync(bool continueOnConflict);
        Task<BusinessResult<T>> ProcessDeleteAsync(IEnumerable<T> entities, string deleteAction, bool continueOnConflict);
    }

    public interface IGetParameter : IFilter, IPaging, IProjection, IEagerLoad, IAggregates
    {
    }

    public interface IEagerLoad
    {
        IEnumerable<string> include { get; set; }
    }

    public interface IFieldMap
    {
        List<FieldMap> FieldMapping { get; set; }
    }

    public interface IFilter
    {
        IEnumerable<SearchFilter> filter { get; set; }
    }

    public interface IModifiedField
    {
        List<string> ModifiedFields { get; set; }
    }

    public interface IPaging
    {
        int? page { get; set; }
        int? start { get; set; }
        int? limit { get; set; }
        IEnumerable<SearchSort> sort { get; set; }
    }

    public interface IPosting
    {
        bool ysnPosted { get; set; }
    }

    public interface IProjection
    {
        string columns { get; set; }
    }

    /// <summary>
    /// Takes ModifiedFields from IModifiedField and FieldMapping from IFieldMap, alongside its own
    /// identifier, row-state and type members.
    /// </summary>
    public interface IRawBaseEntity : IModifiedField, IFieldMap
    {
        string id { get; set; }
        string i21_id { get; set; } // Updated id after the record was inserted to i21. This will be empty if the processing of the record failed.
        string rowState { get; set; } // Row State of the record, e.g. Added, Modified, Deleted
        Type RawType { get; set; }
        Type TargetType { get; set; }
        object CreateTargetEntity();
        void SetModifiedFieldsFromMap();
    }
}
