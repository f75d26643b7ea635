using braneTra.BaseModel;
using IdeaBlade.EntityModel;
using IdeaBlade.Core;

namespace braneTra.Common
{
    /// <summary>
    /// Outcome of cloning an entity of type T, with an error flag and message for failed clones.
    /// </summary>
    public class CloningResult<T> where T : EntityBase
    {
        T _sourceEntity;
        T _clonedEntity;

        bool _hasError = false;
        /// <summary>
        /// Starts as an empty string rather than null, so readers can use the message without a
        /// null check.
        /// </summary>
        string _errorMessage = "";

        #region Private

        #endregion

    }
}
