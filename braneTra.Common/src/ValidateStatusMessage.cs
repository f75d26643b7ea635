/*
 * Turns a failed SaveResult into a message for the user. When the underlying SQL error is a unique
 * violation, the result's message is used as a format string, with a feature or field name as its
 * argument; other errors return the message unchanged. The one-argument overload first flags SQL
 * error 2601 as a unique violation and derives the name from the table named in the SQL message.
 * The other overload relies on the existing flag and takes the name from its arguments.
 */
using System;
using System.Data;
using System.Linq;

namespace braneTra.Common
{
    public static class ValidateStatusMessage
    {
        /// <summary>
        /// ValidateErrorMessage
        /// </summary>
        public static string ValidateErrorMessage(SaveResult result)
        {
            var processedResult = ValidateUniqueError(result);
            string errorMessage = processedResult.Exception.Message;
            if (processedResult.Exception.Error == Error.UniqueViolation)
            {
                string feature = GetFeature(processedResult.BaseException.Message);
                errorMessage = string.Format(errorMessage, feature);
            }
            return errorMessage;
        }

        /// <summary>
        /// ValidateErrorMessage
        /// </summary>
        public static string ValidateErrorMessage(SaveResult result, string feature, string field = "", string customMessage = "")
        {
            string errorMessage = result.Exception.Message;
            if (result.Exception.Error == Error.UniqueViolation)
            {
                // Spaces are removed from field before the search, so a field such as "Entity No"
                // matches "EntityNo" in the SQL message; without a match, the feature name is
                // used.
                if (!string.IsNullOrEmpty(field) && result.BaseException.Message.Contains(field.Replace(" ", "")))
                {
                    if (!string.IsNullOrEmpty(customMessage))
                        errorMessage = customMessage;
                    else
                        errorMessage = string.Format(result.Exception.Message, field);
                }
                else
                {
                    errorMessage = string.Format(result.Exception.Message, feature);
                }
            }

            return errorMessage;
        }

        /// <summary>
        /// ValidateUniqueError
        /// </summary>
        private static SaveResult ValidateUniqueError(SaveResult result)
        {
            var sqlException = result.BaseException as System.Data.SqlClient.SqlException;
            // 2601 is SQL Server's duplicate key error for a unique index; the flag is set on the
            // same result object that the caller passed in.
            if (sqlException != null && sqlException.Number == 2601)
            {
                result.Exception.Error = Error.UniqueViolation;
            }
            return result;
        }
        /// <summary>
        /// GetFeature
        /// </summary>
        private static string GetFeature(string errorMessage)
        {
            var startFeature = errorMessage.IndexOf("'dbo.") + 5;
            var lengthFeature = errorMessage.IndexOf("'", startFeature) - startFeature;
            // Strips "tbl", drops two more leading characters, then puts a space before each
            // capital letter. For example "'dbo.tblEMEntity'." becomes "EMEntity", then "Entity".
            // This throws if the message lacks "'dbo." or the quote that closes the name.
            return string.Concat(errorMessage.Substring(startFeature, lengthFeature).Replace("tbl", "").Substring(2).Select(x => Char.IsUpper(x) ? " " + x : "" + x)).TrimStart(' ');
        }
    }
}
