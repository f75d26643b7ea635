/*
 * Pairs a source entity with its clone and an error message. The error flag is derived once, at
 * construction: a null or empty message means the clone succeeded, and any other text marks it as
 * failed.
 */
using braneTra.BaseModel;
using IdeaBlade.EntityModel;
using IdeaBlade.Core;

namespace braneTra.Common
{
    public class CloningResult<T> where T : EntityBase
    {
        T _sourceEntity;
        T _clonedEntity;

        bool _hasError = false;
        string _errorMessage = "";

        public CloningResult(T sourceEntity, T clonedEntity, string errorMessage = "")
        {
            _sourceEntity = sourceEntity;
            _clonedEntity = clonedEntity;
            _errorMessage = errorMessage ?? "";
            // A null message was already turned into "" above, so only real text sets HasError;
            // for example, "" gives false and "copy failed" gives true.
            _hasError = _errorMessage != "";
        }

        public T SourceEntity { get { return _sourceEntity; } }
        public T ClonedEntity { get { return _clonedEntity; } }
        public bool HasError { get { return _hasError; } }
        public string ErrorMessage { get { return _errorMessage; } }

        #region Private

        #endregion

    }
}
