/*
 * Save outcome holding rows affected, an error flag and exceptions; Exception starts as a
 * ServerException built from null rather than null itself.
 */
using System;

namespace braneTra.Common
{
    public class SaveResult
    {
        public SaveResult()
        {
            Exception = new ServerException(null);
        }

        public int RowsAffected { get ; set ; }
        public bool HasError { get ; set ; }
        public ServerException Exception { get; set; }
        public Exception BaseException { get; set; }
    }
}
