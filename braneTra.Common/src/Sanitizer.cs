/*
 * Cleans user-supplied strings for SQL text, file names, paths and connection strings, and
 * URL-encodes the results for transport. The SQL helpers repeatedly strip case-insensitive regex
 * patterns from a blacklist chosen by SqlType until the text stops changing. The path helpers
 * strip blacklisted fragments, invalid path characters and parent-directory segments. Each
 * sanitizing pass records what it removed and publishes the original text, the cleaned text and an
 * optional exception. The static class publishes through SanitizeHandler, and DynamicSanitizer
 * publishes through a fresh DynamicSanitizerHandler on each instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Net;

namespace braneTra.Common
{
    /// <summary>
    /// This Class Contains the method for sanitizing String Input value especially invalid Characters or reserved filters
    /// </summary>
    public static class Sanitizer
    {
        /// <summary>
        /// Comma-joined list of path fragments removed during the current PathLiteral call; it is
        /// static, so every caller shares it, and it is reset to empty at the end of each call.
        /// </summary>
        static string removedCharacters { get; set; }
        /// <summary>
        /// Comma-joined list of SQL patterns removed during the current SQL sanitizing call, stored
        /// without their \b markers and reset to empty before that call returns.
        /// </summary>
        static string removedStatements { get; set; }
        public static bool hadSanitized { get; set; }
        /// <summary>
        /// Builds a new list on every call; PathLiteral handles the first entry with a plain
        /// substring test and tests later entries as case-insensitive regex patterns.
        /// </summary>
        static List<string> PathBlackList()
        {
            /// <summary>
            ///<para>List of blacklisted path or filename.</para>
            /// </summary>
            return new List<string>() {
                    "../",
                    "etc/shadow%00",
                    "/etc/passwd%00",
                    "etc/httpd",
                    "etc/",
                    "..%2F",
                    "Li4v",
                    "/boot/",
                    "/proc/",
                    "2fetc2f",
                    "..2f",
                    "2f6574632f",
                    "L2V0Yy9",
                    "L3Vzci9s",
                    "2e2e2f",
                    "6574632f706173737764",
                    "6574632f736861646f77253030",
                    "2f6574632f706173737764",
                    "2f6574632f706173737764253030",
                    "3635373436333266373036313733373337373634",
                    "3635373436333266373336383631363436663737323533303330",
                    "3266",
                    "ZXRjL3Bhc3N3ZA==",
                    "ZXRjL3NoYWRvdyUwMA==",
                    "2fetc2f",
                    "2fusr2f",
                    "2fopt2f",
                    "2fhome2f",
                    "2f"
            };
        }
        /// <summary>
        /// Selects which data-changing keywords SqlBlackList adds on top of its common entries;
        /// Transactional adds none.
        /// </summary>
        private enum SqlType
        {
            /// <summary>
            ///<para>Limited Select or Execute Only are allowed.</para>
            /// </summary>
            Strict = 1,
            /// <summary>
            ///<para>Select,Execute, Insert, Update and Delete are allowed.</para>
            /// </summary>
            Transactional = 2,
            /// <summary>
            ///<para>Select, Execute, Insert and Update only are allowed.</para>
            /// </summary>
            LimitedTransactional = 3
        }

        /// <summary>
        ///<para>List of blacklisted. Generate based on the given SqlType.</para>
        /// </summary>
        static List<string> SqlBlackList(SqlType sqlType)
        {
            // A new list is built per call, and every entry is later used as a case-insensitive
            // regex pattern, so entries wrapped in \b match only whole words.
            List<string> result = new List<string>();
            result.Add("@DATE@");
            result.Add("@Filter@");
            result.Add("@FILTER@");
            result.Add("@ORDERBY@");
            result.Add("--");
            // As a regex, this verbatim two-backslash string matches a single backslash character.
            result.Add(@"\\".Substring(0));
            result.Add(";");
            result.Add("OR 1=1");
            result.Add("OR 1=2");
            result.Add("AND 1=1");
            result.Add("AND 1=2");
            result.Add("1=1");
            result.Add("OR (SELECT 1)=1");
            result.Add("IF (1=1) SELECT 1 ELSE SELECT 2");
            result.Add("SELECT CASE WHEN 1=1 THEN 1 ELSE 2 END");
            result.Add(@"\bmaster..sysdatabases\b");
            result.Add(@"\bmaster..syslogins\b");
            result.Add(@"\bmaster..sysobjects\b");
            result.Add(@"\bmaster..sysprocesses\b");
            result.Add(@"\bsyscolumns\b");
            result.Add(@"\bDB_NAME()\b");
            result.Add(@"\bHOST_NAME()\b");
            result.Add(@"\bxp_cmdshell\b");
            result.Add(@"\bis_srvrolemember\b");
            result.Add(@"\bgrant\b");
            result.Add(@"\brevoke\b");
            result.Add(@"\bcreate\b");
            result.Add(@"\balter\b");
            result.Add(@"\bdrop\b");
            result.Add(@"\btruncate\b");
            result.Add(@"\brename\b");
            result.Add(@"\bbackup\b");
            result.Add(@"\brestore\b");
            result.Add(@"\bbulk\b");
            // Only the whole word execute is listed, so a bare exec keyword survives in every
            // mode.
            result.Add(@"\bexecute\b");
            // Strict also strips update, delete and insert, and LimitedTransactional strips only
            // delete; Transactional adds nothing, which leaves all three allowed.
            if (sqlType == SqlType.Strict)
            {
                result.Add(@"\bupdate\b");
                result.Add(@"\bdelete\b");
                result.Add(@"\binsert\b");
            }
            else if (sqlType == SqlType.LimitedTransactional)
            {
                result.Add(@"\bdelete\b");
            }
            return result;
        }

        /// <summary>
        /// <para>Removes the blacklisted statements and the following keyword [update, delete, insert].</para>
        /// <para>This only allow keyword [select, exec]</para>    
        /// </summary>                      
        private static string StrictSafeSqlLiteral(string stringValue)
        {
            string result = string.Empty;
            // Null input is returned at once, without updating SanitizeHandler or the removal
            // list.
            if (stringValue == null)
            {
                return stringValue;
            }

            result = stringValue;
            string previous;
            // Repeats full passes until one pass changes nothing, so text exposed by an earlier
            // removal is caught too. For example, "-;-" loses ";" in the first pass, the resulting
            // "--" is removed in the second, and the third pass ends the loop on an empty string.
            do
            {
                previous = result;
                foreach (string blackString in SqlBlackList(SqlType.Strict))
                {
                    if (Regex.IsMatch(result, blackString, RegexOptions.IgnoreCase))
                    {
                        if (blackString.IndexOf(@"\b") > 0)
                        {
                            result = RegexReplace(result, blackString.Replace(@"\b", string.Empty), string.Empty, RegexOptions.IgnoreCase);
                        }
                        else
                        {
                            result = RegexReplace(result, blackString, string.Empty, RegexOptions.IgnoreCase);
                        }
                        // Each hit is appended, so a pattern removed in several passes appears
                        // several times in the list.
                        ConcatRemovedStatements(blackString, false);
                    }
                }
            } while (result != previous);
            // A non-empty removal list marks the input as sanitized and attaches an exception
            // whose inner message names the allowed statements.
            if (!string.IsNullOrEmpty(removedStatements))
            {
                SetSanitizerHandler(true, removedStatements, result, stringValue, "Invalid SQL Statements or syntax has been detected.", "This only allows Select and Exec");
            }
            else
            {
                SetSanitizerHandler(false, string.Empty, result, stringValue);
            }
            // Cleared so that the next call, which shares this static list, starts afresh.
            removedStatements = string.Empty;
            return result;
        }

        /// <summary>
        /// <para>Use this function to clean string before reading.</para>
        /// <para>_Common.Sanitizer.WriteStrictSql(queryStr);</para>
        /// <para>This allows Select and Exec only </para>
        /// </summary>
        public static string WriteStrictSql(string query)
        {
            // Runs the blacklist first, then URL-encodes; ReadSql reverses only the encoding, so
            // "a b" encodes to "a+b" and decodes back to "a b".
            return WebUtility.UrlEncode(StrictSafeSqlLiteral(query));
        }

        /// <summary>
        /// <para>Removes the blacklisted statements.</para>
        /// <para>This only allow transaction keyword [update, delete, exec, insert, select].</para>    
        /// </summary>
        private static string TransactionSafeSqlLiteral(string stringValue)
        {
            // Same fixed-point loop as StrictSafeSqlLiteral, but with the Transactional list,
            // which leaves update, delete and insert untouched.
            string result = string.Empty;
            if (stringValue == null)
            {
                return stringValue;
            }

            result = stringValue;
            string previous;
            do
            {
                previous = result;
                foreach (string blackString in SqlBlackList(SqlType.Transactional))
                {
                    if (Regex.IsMatch(result, blackString, RegexOptions.IgnoreCase))
                    {
                        if (blackString.IndexOf(@"\b") > 0)
                        {
                            result = RegexReplace(result, blackString.Replace(@"\b", string.Empty), string.Empty, RegexOptions.IgnoreCase);
                        }
                        else
                        {
                            result = RegexReplace(result, blackString, string.Empty, RegexOptions.IgnoreCase);
                        }
                        ConcatRemovedStatements(blackString, false);
                    }
                }
            } while (result != previous);
            if (!string.IsNullOrEmpty(removedStatements))
            {
                SetSanitizerHandler(true, removedStatements, result, stringValue, "Invalid SQL Statements or syntax has been detected.", "This only allows Select,Exec, Insert, Update and Delete Statements.");
            }
            else
            {
                SetSanitizerHandler(false, string.Empty, result, stringValue);
            }
            removedStatements = string.Empty;
            return result;
        }

        /// <summary>
        /// <para>Use this function to clean string before reading.</para>
        /// <para>_Common.Sanitizer.WriteTransSql(queryStr);</para>
        /// <para>This allows Select,Execute, Insert, Update and Delete only </para>
        /// </summary>
        public static string WriteTransSql(string query)
        {
            // Null input stays null, since the literal method returns it unchanged and UrlEncode
            // passes null through.
            return WebUtility.UrlEncode(TransactionSafeSqlLiteral(query));
        }

        /// <summary>
        /// <para>Removes the blacklisted statements and the following keyword [delete].</para>
        /// <para>This only allow transaction keyword [select, exec, insert, update].</para> 
        /// </summary>
        private static string LimitedTransactionSafeSqlLiteral(string stringValue)
        {
            // Same loop as StrictSafeSqlLiteral with the LimitedTransactional list, so delete is
            // the only data-changing keyword removed.
            string result = string.Empty;
            if (stringValue == null)
            {
                return stringValue;
            }

            result = stringValue;
            string previous;
            do
            {
                previous = result;
                foreach (string blackString in SqlBlackList(SqlType.LimitedTransactional))
                {
                    if (Regex.IsMatch(result, blackString, RegexOptions.IgnoreCase))
                    {
                        if (blackString.IndexOf(@"\b") > 0)
                        {
                            result = RegexReplace(result, blackString.Replace(@"\b", string.Empty), string.Empty, RegexOptions.IgnoreCase);
                        }
                        else
                        {
                            result = RegexReplace(result, blackString, string.Empty, RegexOptions.IgnoreCase);
                        }
                        ConcatRemovedStatements(blackString, false);
                    }
                }
            } while (result != previous);
            if (!string.IsNullOrEmpty(removedStatements))
            {
                SetSanitizerHandler(true, removedStatements, result, stringValue, "Invalid SQL Statements or syntax has been detected.", "This only allows Select, Exec, Insert, and Update Statements.");
            }
            else
            {
                SetSanitizerHandler(false, string.Empty, result, stringValue);
            }
            removedStatements = string.Empty;
            return result;
        }

        /// <summary>
        /// <para>Use this function to clean string before reading.</para>
        /// <para>_Common.Sanitizer.WriteLimitedTransSql(queryStr);</para>
        /// <para>This allows Select,Execute, Insert, and Update only </para>
        /// </summary>
        public static string WriteLimitedTransSql(string query)
        {
            return WebUtility.UrlEncode(LimitedTransactionSafeSqlLiteral(query));
        }

        /// <summary>
        /// <para>Use this function to clean string before reading for specific string with no standards.</para>
        /// <para>_Common.Sanitizer.WriteDefaultSql(queryStr);</para>
        /// <para>This only encode any character</para>
        /// </summary>
        public static string WriteDefaultSql(string query)
        {
            // No blacklist runs and SanitizeHandler is not touched; "a=1&b" becomes "a%3D1%26b".
            return WebUtility.UrlEncode(query);
        }


        /// <summary>
        /// This will decode any writtenQuery End caught in Model or API
        /// </summary>
        public static string ReadSql(string writtenQuery)
        {
            // Undoes only the URL-encoding applied by the Write methods; no blacklist check runs
            // here.
            return WebUtility.UrlDecode(writtenQuery);
        }

        #region Others
        /// <summary>
        /// This is Whitelist to use normal string are accepted the string will remove any character found in dirtyString
        /// </summary>
        public static string AcceptedString(string dirtyString)
        {
            // Whitelist of ASCII letters, digits and the characters @ . + _ -; every other
            // character is dropped, so "a b#c" gives "abc". A null argument throws at
            // dirtyString.Length.
            HashSet<Char> legalChars = new HashSet<Char>(@"1234567890ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz@.+_-");
            StringBuilder sb = new StringBuilder(dirtyString.Length);
            foreach (Char c in dirtyString)
                if (legalChars.Contains(c))
                    sb.Append(c);

            return sb.ToString();
        }

        /// <summary>
        ///<para> This is Blacklist to get the normal string and remove invaild characters 
        ///<para> This will remove any invalid charater</para>    
        ///</para>
        /// </summary>
        public static string CleanedString(string dirtyString)
        {
            // Blacklist of space and punctuation, covering both the straight and the typographic
            // apostrophe, so "O'Neil-Smith" becomes "ONeilSmith". Any character not in the set,
            // including letters outside ASCII, passes through.
            HashSet<Char> invalidChars = new HashSet<Char>(@" ?&^$#@!()+-,:;<>’'-_*");
            StringBuilder sb = new StringBuilder(dirtyString.Length);
            foreach (Char c in dirtyString)
                if (!invalidChars.Contains(c))
                    sb.Append(c);

            return sb.ToString();
        }

        /// <summary>
        ///<para> This is Whitelist to get the Full connection strings replacing invaild characters </para>
        ///<para> LEGAL CHARACTERS:  " 1234567890ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz@.+_-=#$*?&<>; </para>    
        /// </summary>
        public static string ConnectionString(string dirtyString)
        {
            HashSet<Char> legalChars = new HashSet<Char>(@" 1234567890ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz@.+_-=#$*?&<>;");
            StringBuilder sb = new StringBuilder(dirtyString.Length);
            foreach (char c in dirtyString)
                if (legalChars.Contains(c) || c.Equals('\\') || c.Equals('"'))
                    sb.Append(c);

            return sb.ToString();
        }

        /// <summary>
        /// <para>Use this to remove invalid characters in file name only.</para>
        /// <para> Good for Writing File reader </para>
        /// <para>string _fileName = braneTra.Common.Sanitizer.WriteFileName("Test.txt");</para>
        /// </summary>
        public static string WriteFileName(string value)
        {
            // Invalid file-name characters are removed before encoding; this path does not publish
            // to SanitizeHandler.
            return WebUtility.UrlEncode(FileNameLiteral(value));
        }

        /// <summary>
        /// <para>Use this to remove invalid characters and some blacklisted file path..</para>
        /// <para> Good for Writing File reader </para>
        /// <para>string _fileName = braneTra.Common.Sanitizer.WritePath("c:\\test\file.txt");</para>
        /// </summary>
        public static string WritePath(string value)
        {
            // PathLiteral publishes its outcome to SanitizeHandler before the result is
            // URL-encoded.
            return WebUtility.UrlEncode(PathLiteral(value));
        }

        /// <summary>
        /// <para>Use this to remove invalid characters and some blacklisted file path..</para>
        /// <para> Good for Writing File reader </para>
        /// <para>string _fileName = braneTra.Common.Sanitizer.WriteFullPath("c:\\test\file.txt or c:\\test");</para>
        /// </summary>
        public static string WriteFullPath(string value)
        {
            return WebUtility.UrlEncode(FileNamePathLiteral(value));
        }


        /// <summary>
        /// This will encode any value the has been end caught in Model or API
        /// </summary>
        public static string WriteServicePack(string value)
        {
            // Encoding only, as in WriteDefaultSql; no characters are removed and SanitizeHandler
            // is not updated.
            return WebUtility.UrlEncode(value);
        }

        /// <summary>
        /// This will encode any value the has been end caught in Model or API 
        /// </summary>
        public static string WriteDefaultFileAndOrPath(string value)
        {
            return WebUtility.UrlEncode(value);
        }

        /// <summary>
        /// This will decode any written Value
        /// </summary>
        public static string ReadIO(string value)
        {
            return WebUtility.UrlDecode(value);
        }
        #endregion Others

        #region Not RequiredToUse

        /// <summary>
        /// Removes each character that Path.GetInvalidFileNameChars reports, with one Replace per
        /// character; on Windows "a?b.txt" becomes "ab.txt".
        /// </summary>
        static string FileNameLiteral(string value)
        {
            //Actually not required to use since Path.Combine takes care of file name path.
            return Path.GetInvalidFileNameChars()
                .Aggregate(value, (current, c) => current.Replace(c.ToString(), string.Empty));
        }

        /// <summary>
        /// Splits at the last backslash when a backslash appears after position 0, cleans the file
        /// name and the path separately, and rejoins them with Path.Combine. For example,
        /// c:\dir\a?.txt gives path c:\dir\ and name a?.txt, which come back as c:\dir\a.txt.
        /// Without such a backslash the whole value is treated as a path and fileName stays empty,
        /// so Path.Combine returns the cleaned path.
        /// </summary>
        static string FileNamePathLiteral(string value)
        {
            string fileName = string.Empty;
            string path = string.Empty;

            if (value.IndexOf("\\") > 0)
            {
                fileName = value.Substring(value.LastIndexOf('\\') + 1);
                // The path keeps its trailing backslash, since it is everything before the file
                // name.
                path = value.Substring(0, value.Length - fileName.Length);

                fileName = Path.GetInvalidFileNameChars()
                .Aggregate(fileName, (current, c) => current.Replace(c.ToString(), string.Empty));

                path = PathLiteral(path);
            }
            else
            {
                path = PathLiteral(value);
            }
            return Path.Combine(path, fileName);
        }

        /// <summary>
        /// Removes blacklisted traversal fragments, invalid path characters and parent-directory
        /// segments, then publishes the outcome through SetSanitizerHandler. Detection tests each
        /// entry against the original value, while removal works on sanitize once sanitize holds
        /// text.
        /// </summary>
        static string PathLiteral(string value)
        {
            string sanitize = string.Empty;
            int indexCount = 0;
            foreach (string blackString in PathBlackList())
            {
                // The first entry, "../", uses a plain substring test and, when it matches, starts
                // a new removal list.
                if (indexCount == 0)
                {
                    if (value.Contains(blackString))
                    {
                        sanitize = value.Replace(blackString, string.Empty);
                        ConcatRemoved("../", true);
                    }
                }
                else if (indexCount > 0)
                {
                    // For every later entry the two parent-marker checks come first; the
                    // doubled-backslash form is searched for in value, and the single-backslash
                    // form ..\ is what gets removed.
                    if (value.Contains(@"..\\"))
                    {
                        // While sanitize is still empty, removal starts from the original value
                        // and begins a new list; otherwise it continues on the partly cleaned text
                        // and appends to the list.
                        if (!string.IsNullOrEmpty(sanitize))
                        {
                            sanitize = sanitize.Replace(@"..\\".Replace(@"\\", @"\"), string.Empty);
                            ConcatRemoved(@"..\\".Replace(@"\\", @"\"), false);
                        }
                        else
                        {
                            sanitize = value.Replace(@"..\\".Replace(@"\\", @"\"), string.Empty);
                            ConcatRemoved(@"..\\".Replace(@"\\", @"\"), true);
                        }

                    }
                    else if (value.Contains(@".....\\"))
                    {
                        if (!string.IsNullOrEmpty(sanitize))
                        {
                            sanitize = sanitize.Replace(@".....\\", string.Empty);
                            ConcatRemoved(@".....\\", false);
                        }
                        else
                        {
                            sanitize = value.Replace(@".....\\", string.Empty);
                            ConcatRemoved(@".....\\", true);
                        }

                    }
                    else if (Regex.IsMatch(value, blackString, RegexOptions.IgnoreCase))
                    {
                        if (!string.IsNullOrEmpty(sanitize))
                        {
                            sanitize = sanitize.Replace(blackString, string.Empty);
                            ConcatRemoved(blackString, false);
                        }
                        else
                        {
                            sanitize = value.Replace(blackString, string.Empty);
                            ConcatRemoved(blackString, true);
                        }
                    }
                }
                indexCount++;
            }
            // If nothing has put text into sanitize, the invalid-character strip starts from the
            // original value instead.
            if (!string.IsNullOrEmpty(sanitize))
            {
                sanitize = Path.GetInvalidPathChars()
                    .Aggregate(sanitize, (current, c) => current.Replace(c.ToString(), string.Empty));
            }
            else
            {
                sanitize = Path.GetInvalidPathChars()
                    .Aggregate(value, (current, c) => current.Replace(c.ToString(), string.Empty));
            }
            // RemoveParentSegments runs after the blacklist, so any ../ or ..\ still present is
            // removed here and recorded as "../".
            string collapsed = RemoveParentSegments(sanitize);
            if (collapsed != sanitize)
            {
                // Starts a new list if nothing has been recorded yet; otherwise appends.
                ConcatRemoved("../", string.IsNullOrEmpty(removedCharacters));
                sanitize = collapsed;
            }
            if (!string.IsNullOrEmpty(removedCharacters))
            {
                SetSanitizerHandler(true, removedCharacters, sanitize, value, "Invalid Characters has been found. Kindly check your file path.");
            }
            else
            {
                SetSanitizerHandler(false, string.Empty, sanitize, value);
            }
            // Reset so that the next call, which shares this static field, starts with an empty
            // list.
            removedCharacters = string.Empty;
            return sanitize;
        }

        /// <summary>
        /// Repeats both removals until the string stops changing, since one removal can join
        /// characters into a new segment: "..././x" becomes "../x" after the first pass and "x"
        /// after the second.
        /// </summary>
        private static string RemoveParentSegments(string value)
        {
            string previous;
            do
            {
                previous = value;
                value = value.Replace("../", string.Empty).Replace(@"..\", string.Empty);
            }
            while (value != previous);
            return value;
        }

        static string RegexReplace(this string stringValue, string matchPattern, string toReplaceWith)
        {
            return Regex.Replace(stringValue, matchPattern, toReplaceWith);
        }

        /// <summary>
        /// Extension helper over Regex.Replace; the SQL loops pass RegexOptions.IgnoreCase, so
        /// removal matches the same text that IsMatch found.
        /// </summary>
        static string RegexReplace(this string stringValue, string matchPattern, string toReplaceWith, RegexOptions regexOptions)
        {
            return Regex.Replace(stringValue, matchPattern, toReplaceWith, regexOptions);
        }

        /// <summary>
        /// Initial true replaces the list and false appends after a comma, so ("../", true)
        /// followed by ("2f", false) gives "../,2f".
        /// </summary>
        static void ConcatRemoved(string value, bool Initial)
        {
            if (Initial)
            {
                removedCharacters = string.Format("{0}", value);
            }
            else
            {
                removedCharacters = string.Format("{0},{1}", removedCharacters, value);
            }
        }
        /// <summary>
        /// Same join rule as ConcatRemoved, but the \b markers are dropped, so "\bdrop\b" is
        /// recorded as "drop".
        /// </summary>
        static void ConcatRemovedStatements(string value, bool Initial)
        {
            if (Initial)
            {
                removedStatements = string.Format("{0}", value.Replace(@"\b", string.Empty));
            }
            else
            {
                removedStatements = string.Format("{0},{1}", removedStatements, value.Replace(@"\b", string.Empty));
            }
        }

        /// <summary>
        /// Copies the outcome to SanitizeHandler; SanitizerException is assigned only when a
        /// message is given, and innerMessage, when present, becomes its inner exception.
        /// </summary>
        static void SetSanitizerHandler(bool sanitized, string removed, string clean, string original, string messageException = "", string innerMessage = "")
        {
            SanitizeHandler.hadSanitized = sanitized;
            SanitizeHandler.RemovedCharacters = removed;
            SanitizeHandler.SanitizedString = clean;
            SanitizeHandler.OriginalString = original;

            if (messageException != string.Empty)
            {
                if (innerMessage == string.Empty)
                {
                    SanitizeHandler.SanitizerException = new System.Exception(messageException);
                }
                else
                {
                    SanitizeHandler.SanitizerException = new System.Exception(messageException, new System.Exception(innerMessage));
                }
            }
        }

        #endregion Not RequiredToUse

    }

    /// <summary>
    /// Outcome of one DynamicSanitizer path call: whether anything was removed, the comma-joined
    /// removals, the cleaned and original strings, and an exception when removals were found.
    /// </summary>
    public class DynamicSanitizerHandler
    {
        public bool hadSanitized { get; set; }
        public System.Exception SanitizerException { get; set; }
        public string RemovedCharacters { get; set; }
        public string SanitizedString { get; set; }
        public string OriginalString { get; set; }
    }

    /// <summary>
    /// Instance form of the path helpers in Sanitizer. Its removal lists live in instance
    /// properties, and each PathLiteral-based call replaces Handler, so callers should read Handler
    /// right after the call it describes. Handler stays null until the first such call.
    /// </summary>
    public class DynamicSanitizer
    {
        public DynamicSanitizerHandler Handler { get; set; }
        string removedCharacters { get; set; }
        string removedStatements { get; set; }
        
        /// <summary>
        /// Same entries and order as Sanitizer.PathBlackList; PathLiteral treats the first entry,
        /// "../", differently from the rest, so the order matters.
        /// </summary>
        List<string> PathBlackList()
        {
            /// <summary>
            ///<para>List of blacklisted path or filename.</para>
            /// </summary>
            return new List<string>() {
                    "../",
                    "etc/shadow%00",
                    "/etc/passwd%00",
                    "etc/httpd",
                    "etc/",
                    "..%2F",
                    "Li4v",
                    "/boot/",
                    "/proc/",
                    "2fetc2f",
                    "..2f",
                    "2f6574632f",
                    "L2V0Yy9",
                    "L3Vzci9s",
                    "2e2e2f",
                    "6574632f706173737764",
                    "6574632f736861646f77253030",
                    "2f6574632f706173737764",
                    "2f6574632f706173737764253030",
                    "3635373436333266373036313733373337373634",
                    "3635373436333266373336383631363436663737323533303330",
                    "3266",
                    "ZXRjL3Bhc3N3ZA==",
                    "ZXRjL3NoYWRvdyUwMA==",
                    "2fetc2f",
                    "2fusr2f",
                    "2fopt2f",
                    "2fhome2f",
                    "2f"
            };
        }

        /// <summary>
        /// <para>Use this to remove invalid characters in file name only.</para>
        /// <para> Good for Writing File reader </para>
        /// </summary>
        public string WriteFileName(string value)
        {

            // Strips invalid file-name characters only; Handler is not updated.
            return WebUtility.UrlEncode(FileNameLiteral(value));
        }

        /// <summary>
        /// <para>Use this to remove invalid characters and some blacklisted file path..</para>
        /// <para> Good for Writing File reader </para>
        /// </summary>
        public string WritePath(string value)
        {
            // Handler reflects this call once it returns.
            return WebUtility.UrlEncode(PathLiteral(value));
        }

        /// <summary>
        /// <para>Use this to remove invalid characters and some blacklisted file path..</para>
        /// <para> Good for Writing File reader </para>
        /// </summary>
        public string WriteFullPath(string value)
        {
            return WebUtility.UrlEncode(FileNamePathLiteral(value));
        }

        /// <summary>
        /// This will encode any value the has been end caught in Model or API 
        /// </summary>
        public string WriteDefaultFileAndOrPath(string value)
        {
            return WebUtility.UrlEncode(value);
        }

        /// <summary>
        /// This will decode any written Value
        /// </summary>
        public string ReadIO(string value)
        {
            return WebUtility.UrlDecode(value);
        }

        #region Not RequiredToUse

        string FileNameLiteral(string value)
        {
            //Actually not required to use since Path.Combine takes care of file name path.
            return Path.GetInvalidFileNameChars()
                .Aggregate(value, (current, c) => current.Replace(c.ToString(), string.Empty));
        }

        /// <summary>
        /// Same split as Sanitizer.FileNamePathLiteral: the text after the last backslash is
        /// cleaned as a file name, and the rest goes through PathLiteral.
        /// </summary>
        string FileNamePathLiteral(string value)
        {
            string fileName = string.Empty;
            string path = string.Empty;

            if (value.IndexOf("\\") > 0)
            {
                fileName = value.Substring(value.LastIndexOf('\\') + 1);
                path = value.Substring(0, value.Length - fileName.Length);

                fileName = Path.GetInvalidFileNameChars()
                .Aggregate(fileName, (current, c) => current.Replace(c.ToString(), string.Empty));

                path = PathLiteral(path);
            }
            else
            {
                path = PathLiteral(value);
            }
            return Path.Combine(path, fileName);
        }

        /// <summary>
        /// Same steps as Sanitizer.PathLiteral, with removedCharacters and the published result
        /// kept on this instance.
        /// </summary>
        string PathLiteral(string value)
        {
            string sanitize = string.Empty;
            int indexCount = 0;
            foreach (string blackString in PathBlackList())
            {
                if (indexCount == 0)
                {
                    if (value.Contains(blackString))
                    {
                        sanitize = value.Replace(blackString, string.Empty);
                        ConcatRemoved("../", true);
                    }
                }
                else if (indexCount > 0)
                {
                    if (value.Contains(@"..\\"))
                    {
                        if (!string.IsNullOrEmpty(sanitize))
                        {
                            sanitize = sanitize.Replace(@"..\\".Replace(@"\\", @"\"), string.Empty);
                            ConcatRemoved(@"..\\".Replace(@"\\", @"\"), false);
                        }
                        else
                        {
                            sanitize = value.Replace(@"..\\".Replace(@"\\", @"\"), string.Empty);
                            ConcatRemoved(@"..\\".Replace(@"\\", @"\"), true);
                        }

                    }
                    else if (value.Contains(@".....\\"))
                    {
                        if (!string.IsNullOrEmpty(sanitize))
                        {
                            sanitize = sanitize.Replace(@".....\\", string.Empty);
                            ConcatRemoved(@".....\\", false);
                        }
                        else
                        {
                            sanitize = value.Replace(@".....\\", string.Empty);
                            ConcatRemoved(@".....\\", true);
                        }

                    }
                    else if (Regex.IsMatch(value, blackString, RegexOptions.IgnoreCase))
                    {
                        if (!string.IsNullOrEmpty(sanitize))
                        {
                            sanitize = sanitize.Replace(blackString, string.Empty);
                            ConcatRemoved(blackString, false);
                        }
                        else
                        {
                            sanitize = value.Replace(blackString, string.Empty);
                            ConcatRemoved(blackString, true);
                        }
                    }
                }
                indexCount++;
            }
            if (!string.IsNullOrEmpty(sanitize))
            {
                sanitize = Path.GetInvalidPathChars()
                    .Aggregate(sanitize, (current, c) => current.Replace(c.ToString(), string.Empty));
            }
            else
            {
                sanitize = Path.GetInvalidPathChars()
                    .Aggregate(value, (current, c) => current.Replace(c.ToString(), string.Empty));
            }
            string collapsed = RemoveParentSegments(sanitize);
            if (collapsed != sanitize)
            {
                ConcatRemoved("../", string.IsNullOrEmpty(removedCharacters));
                sanitize = collapsed;
            }
            if (!string.IsNullOrEmpty(removedCharacters))
            {
                SetSanitizerHandler(true, removedCharacters, sanitize, value, "Invalid Characters has been found. Kindly check your file path.");
            }
            else
            {
                SetSanitizerHandler(false, string.Empty, sanitize, value);
            }
            // Reset so that the next call on this instance starts with an empty list.
            removedCharacters = string.Empty;
            return sanitize;
        }
        /// <summary>
        /// Static copy of Sanitizer.RemoveParentSegments; it touches no instance state.
        /// </summary>
        private static string RemoveParentSegments(string value)
        {
            string previous;
            do
            {
                previous = value;
                value = value.Replace("../", string.Empty).Replace(@"..\", string.Empty);
            }
            while (value != previous);
            return value;
        }
        void ConcatRemoved(string value, bool Initial)
        {
            if (Initial)
            {
                removedCharacters = string.Format("{0}", value);
            }
            else
            {
                removedCharacters = string.Format("{0},{1}", removedCharacters, value);
            }
        }
        void ConcatRemovedStatements(string value, bool Initial)
        {
            if (Initial)
            {
                removedStatements = string.Format("{0}", value.Replace(@"\b", string.Empty));
            }
            else
            {
                removedStatements = string.Format("{0},{1}", removedStatements, value.Replace(@"\b", string.Empty));
            }
        }

        void SetSanitizerHandler(bool sanitized, string removed, string clean, string original, string messageException = "", string innerMessage = "")
        {
            // A fresh handler is built per call, so no field from an earlier call, including its
            // exception, carries over.
            DynamicSanitizerHandler _handler = new DynamicSanitizerHandler();
            _handler.hadSanitized = sanitized;
            _handler.RemovedCharacters = removed;
            _handler.SanitizedString = clean;
            _handler.OriginalString = original;

            if (messageException != string.Empty)
            {
                if (innerMessage == string.Empty)
                {
                    _handler.SanitizerException = new System.Exception(messageException);
                }
                else
                {
                    _handler.SanitizerException = new System.Exception(messageException, new System.Exception(innerMessage));
                }
            }
            // Handler is assigned only after all of its fields have been filled in.
            Handler = _handler;
            _handler = null;
        }

        #endregion
    }

}
