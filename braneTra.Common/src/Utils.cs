/*
 * Checks applied to input before it reaches SQL, HTML, URLs, a command line or the file system.
 * Sanitize methods either return the value as it is, return an encoded copy, or throw an Exception
 * whose message names the failure. Many of them return null or empty input untouched. The SQL
 * checks run a shared list of regex patterns, and the strict variant adds data-changing keywords
 * to it. The path checks combine invalid-character regexes with a test that the fully resolved
 * path lies inside an allowed root directory. SanitizeHandler only holds static properties shared
 * across the process.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.SqlClient;
using System.IO;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Web;

namespace braneTra.Common
{
    public class Sanitize
    {
        public enum InputType
        {
            AlphaNumeric,
            Numeric
        }
        /// <summary>
        /// Chooses the blacklist: Strict adds declare, update, delete and insert on top of the
        /// Transactional patterns.
        /// </summary>
        private enum SqlType
        {
            Strict = 1,
            Transactional = 2
        }

        /// <summary>
        /// For text that may contain data-changing words. It collapses runs of spaces, then throws
        /// if any Transactional pattern matches anywhere in the text, ignoring case. Example: "a
        /// ;b" becomes "a ;b" and is rejected because of the semicolon.
        /// </summary>
        public static string ValidateTransactionalSql(string value)
        {
            try
            {
                if (value == null)
                    return value;
                if (value == "")
                    return value;
                // Remove double or more whitespaces
                RegexOptions options = RegexOptions.None;
                // Only literal spaces are collapsed; tabs and newlines stay, and the keyword
                // patterns still count them as separators because they match \s.
                Regex regex = new Regex("[ ]{2,}", options);
                value = regex.Replace(value, " ");
                // Sql blacklist
                foreach (var item in SqlBlackList(SqlType.Transactional))
                {
                    if (Regex.IsMatch(value, item, RegexOptions.IgnoreCase))
                    {
                        throw new Exception("Contains invalid character.");
                    }
                }
                return value;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Same steps with the Strict list, so a standalone word such as update or delete also
        /// rejects the text; "please update me" throws.
        /// </summary>
        public static string ValidateNonTransactionalSql(string value)
        {
            try
            {
                if (value == null)
                    return value;
                if (value == "")
                    return value;
                // Remove double or more whitespaces
                RegexOptions options = RegexOptions.None;
                Regex regex = new Regex("[ ]{2,}", options);
                value = regex.Replace(value, " ");
                // Sql blacklist
                foreach (var item in SqlBlackList(SqlType.Strict))
                {
                    if (Regex.IsMatch(value, item, RegexOptions.IgnoreCase))
                    {
                        throw new Exception("Contains invalid character.");
                    }
                }
                return value;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// The list is rebuilt on each call; the order of patterns does not change the outcome
        /// because the callers throw on the first match.
        /// </summary>
        private static List<string> SqlBlackList(SqlType sqlType)
        {
            List<string> listing = new List<string>();
            // Stack Stacking
            listing.Add(";");
            // HTML,XML injection:
            listing.Add(@"<([A-Za-z_{}()\/]+(\s|=)*)+>(.*<[A-Za-z\/>]+)*");
            // SQL Injection
            listing.Add(@"(--[^\r\n]*)|(/\*[\w\W]*?(?=\*/)\*/)|(or\s*('(''|[^'])*')\s*=\s*('(''|[^'])*'))|(or\s*(\d+)\s*=\s*(\d+))|(\bdrop\b.+?\b(database|table)\b)|(\bselect\b.?\b(user|current_user)\b)");
            // In these patterns ".." is regex "any two characters", so text such as
            // masterXXsysobjects matches as well as master..sysobjects.
            listing.Add(@"\bmaster..sysdatabases\b");
            listing.Add(@"\bmaster..syslogins\b");
            listing.Add(@"\bmaster..sysobjects\b");
            listing.Add(@"\bmaster..sysprocesses\b");
            listing.Add(@"\bsyscolumns\b");
            // The "()" here is an empty regex group, so the bare word DB_NAME (or HOST_NAME below)
            // is enough to match.
            listing.Add(@"\bDB_NAME()\b");
            listing.Add(@"\bHOST_NAME()\b");
            listing.Add(@"\bxp_cmdshell\b");
            listing.Add(@"\bis_srvrolemember\b");
            // Keywords match only as whole words bounded by whitespace or the ends of the text:
            // "create table" matches, but "created" and "create(" do not.
            listing.Add(@"(^|\s)grant(\s|$)");
            listing.Add(@"(^|\s)revoke(\s|$)");
            listing.Add(@"(^|\s)create(\s|$)");
            listing.Add(@"(^|\s)alter(\s|$)");
            listing.Add(@"(^|\s)truncate(\s|$)");
            listing.Add(@"(^|\s)rename(\s|$)");
            listing.Add(@"(^|\s)backup(\s|$)");
            listing.Add(@"(^|\s)restore(\s|$)");
            listing.Add(@"(^|\s)bulk(\s|$)");
            listing.Add(@"(^|\s)execute(\s|$)");
            listing.Add(@"(^|\s)begin(\s|$)");
            listing.Add(@"(^|\s)cursor(\s|$)");
            listing.Add(@"(^|\s)exec(\s|$)");
            listing.Add(@"(^|\s)fetch(\s|$)");
            listing.Add(@"(^|\s)kill(\s|$)");
            listing.Add(@"(^|\s)open(\s|$)");
            listing.Add(@"\bsyscolumns\b");

            if (sqlType == SqlType.Strict)
            {
                listing.Add(@"(^|\s)declare(\s|$)");
                listing.Add(@"(^|\s)update(\s|$)");
                listing.Add(@"(^|\s)delete(\s|$)");
                listing.Add(@"(^|\s)insert(\s|$)");

            }

            return listing;
        }

        /// <summary>
        /// Checks for directory-traversal forms rather than SQL: "../" or "..\", the listed
        /// percent-encoded sequences, and etc/ references, ignoring case.
        /// </summary>
        public static string ValidateSql(string strValue)
        {
            try
            {
                if (strValue == null)
                    return strValue;
                if (strValue == "")
                    return strValue;

                string blackListFolderPath = @"(\.\.[\/\\])|%(c0|af|5c|2e|2f|252e|255c|c1|9c|00)|etc/(.?passwd|shadow|httpd|shadow%00)|etc/\b";
                Regex blackListFolderPathRegex = new Regex(blackListFolderPath, RegexOptions.IgnoreCase);
                if (blackListFolderPathRegex.IsMatch(strValue))
                {
                    throw new Exception("Contains invalid character.");
                }
                return strValue;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// URL-encodes the value, so CR and LF become %0d and %0a and spaces become +.
        /// </summary>
        public static string ValidateCrLf(string value)
        {
            return HttpUtility.UrlEncode(value);
        }

        public static string ValidateConnectionString(string value)
        {
            try
            {
                // Parsing throws ArgumentException on malformed keywords; the returned string is
                // the builder's rebuilt form, not the input text.
                SqlConnectionStringBuilder cb = new SqlConnectionStringBuilder(value);
                return cb.ConnectionString;
            }
            catch
            {
                throw;
            }
        }

        public static string ValidateHtml(string value)
        {
            return HttpUtility.HtmlEncode(value);
        }

        public static string ValidateUrl(string value)
        {
            return HttpUtility.UrlEncode(value);
        }

        public static string ValidateUrlPath(string value)
        {
            return HttpUtility.UrlPathEncode(value);
        }

        /// <summary>
        /// Accepts only ASCII letters, digits and underscore; for example "ab_1" passes and "ab-1"
        /// throws.
        /// </summary>
        public static string ValidateAlphanumericUnderScore(string value)
        {
            if (value == null)
                return value;
            if (value == "")
                return value;
            Regex regex = new Regex(@"^([A-Za-z]|[0-9]|_)+$", RegexOptions.IgnoreCase);
            if (!regex.IsMatch(value))
            {
                throw new Exception("Contains invalid character.");
            }
            return value;
        }

        /// <summary>
        /// Rejects cmd.exe and the characters #&amp;()|&lt;&gt;^, then quotes the value for a
        /// Windows command line. Each double quote gets a backslash, after any backslashes before
        /// it are doubled. If the value contains whitespace, it is wrapped in quotes and its
        /// trailing backslashes are doubled.
        /// </summary>
        public static string ValidateOSInjection(string value)
        {
            if (String.IsNullOrEmpty(value))
                return value;

            Regex blackListCmd = new Regex(@"\bcmd.exe\b", RegexOptions.IgnoreCase);

            if (blackListCmd.IsMatch(value))
            {
                throw new Exception("Contains invalid character.");
            }

            Regex blackList = new Regex(@"[#&()|<>^]", RegexOptions.IgnoreCase);

            if (blackList.IsMatch(value))
            {
                throw new Exception("Contains invalid character.");
            }

            // A CR or LF switches the wrapping regex below to Singleline so that "." can cross
            // line breaks.
            char[] chars = value.ToCharArray();
            bool bHasNewLine = false;

            foreach (char cc in chars)
            {
                if (cc == '\r' || cc == '\n')
                {
                    bHasNewLine = true;
                    break;
                }
            }

            // Example: a"b becomes a\"b, and a\"b becomes a\\\"b.
            value = Regex.Replace(value, "(\\\\*)\"", "$1\\$0");

            if (!bHasNewLine)
            {
                // Example: my dir\ becomes "my dir\\", while a value with no whitespace is left
                // unquoted.
                value = Regex.Replace(value, @"^(.*\s.*?)(\\*)$", "\"$1$2$2\"");
            }
            else
            {
                value = Regex.Replace(value, @"^(.*\s.*?)(\\*)$", "\"$1$2$2\"", RegexOptions.Singleline);
            }
            return value;
        }

        /// <summary>
        /// Throws unless value resolves to a place inside at least one whitelist root. The main app
        /// directory is appended to the list object the caller passed, so paths under it are always
        /// accepted.
        /// </summary>
        public static string ValidatePath(string value, List<string> WhiteList)
        {
            try
            {
                if (WhiteList == null)
                {
                    throw new Exception("White list should not be null");
                }
                if (WhiteList.Count == 0)
                {
                    throw new Exception("White list should have atleast 1 value");
                }

                WhiteList.Add(GlobalPath.GetMainAppDirectory());

                int passCount = 0;
                foreach (var item in WhiteList)
                {
                    if (String.IsNullOrEmpty(item))
                    {
                        throw new Exception("White list should not be null or empty");
                    }
                    CheckPath(value);

                    // Example: with root C:\data, C:\data\x.txt passes but C:\database\x.txt does
                    // not, because IsUnderDirectory requires a separator after the root.
                    if (IsUnderDirectory(value, item))
                        passCount++;
                }

                if (passCount == 0)
                {
                    throw new Exception("Restricted path.");
                }
                return value;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Splits value into its file name and the rest. The name must pass the character and
        /// extension checks, the rest must pass the path-character check, and the whole path must
        /// lie inside one of the roots.
        /// </summary>
        public static string ValidateFullPath(string value, List<string> WhiteList)
        {
            try
            {
                if (WhiteList == null)
                {
                    throw new Exception("White list should not be null");
                }
                if (WhiteList.Count == 0)
                {
                    throw new Exception("White list should have atleast 1 value");
                }

                WhiteList.Add(GlobalPath.GetMainAppDirectory());

                int passCount = 0;
                foreach (var item in WhiteList)
                {
                    if (String.IsNullOrEmpty(item))
                    {
                        throw new Exception("White list should not be null or empty");
                    }
                    String sFileName = Path.GetFileName(value);
                    // The folder part is found by deleting the file-name text from value; for
                    // example C:\docs\a.txt leaves C:\docs\.
                    String sFilePath = value.Replace(sFileName, "");

                    CheckFileName(sFileName);
                    CheckPath(sFilePath);

                    if (IsUnderDirectory(value, item))
                        passCount++;
                }

                if (passCount == 0)
                {
                    throw new Exception("Restricted path.");
                }


                return value;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Single-argument form, where the main app directory is the only allowed root.
        /// </summary>
        public static string ValidatePath(string value)
        {
            try
            {
                if (String.IsNullOrEmpty(value))
                    return value;

                CheckPath(value);


                if (!IsUnderDirectory(value, GlobalPath.GetMainAppDirectory()))
                {
                    throw new Exception("Restricted path.");
                }

                return value;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// The name must pass both CheckFileName tests, so a name without one of the listed
        /// extensions throws.
        /// </summary>
        public static string ValidateFileName(string value)
        {
            try
            {
                if (String.IsNullOrEmpty(value))
                    return value;

                CheckFileName(value);

                return value;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Does no check that the path lies inside a root, and returns the absolute form, so a
        /// relative docs\a.txt is resolved against the process's current directory.
        /// </summary>
        public static string ValidateFullPath(string value)
        {
            try
            {
                if (String.IsNullOrEmpty(value))
                    return value;

                String sFileName = Path.GetFileName(value);
                String sFilePath = value.Replace(sFileName, "");

                CheckFileName(sFileName);
                CheckPath(sFilePath);

                return Path.GetFullPath(value);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Both paths go through GetFullPath, which collapses .. segments. The base loses any
        /// trailing separators and gets exactly one added for the prefix test, so C:\app accepts
        /// C:\app and C:\app\x but not C:\apple. The comparison ignores case.
        /// </summary>
        private static bool IsUnderDirectory(string value, string baseDirectory)
        {
            string fullPath = Path.GetFullPath(value);
            string fullBase = Path.GetFullPath(baseDirectory).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            return fullPath.Equals(fullBase, StringComparison.OrdinalIgnoreCase)
                || fullPath.StartsWith(fullBase + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
        }
        private static void CheckPath(string value)
        {
            // Builds a character class from the platform's invalid path characters, escaped for
            // regex; it matches trailing dots after a word, such as "folder.", or invalid
            // characters that touch a word character.
            Regex regExPath = new Regex(string.Format(@"\b([{0}]*\.+$)|([{0}]+)\b", Regex.Escape(new string(Path.GetInvalidPathChars()))), RegexOptions.IgnoreCase);
            if (regExPath.IsMatch(value))
            {
                throw new Exception("Contains invalid character in path.");
            }
        }
        private static void CheckFileName(string value)
        {
            Regex regExFile = new Regex(string.Format(@"\b([{0}]*\.+$)|([{0}]+)\b", Regex.Escape(new string(Path.GetInvalidFileNameChars()))), RegexOptions.IgnoreCase);
            if (regExFile.IsMatch(value))
            {
                throw new Exception("Contain invalid characters in file name.");
            }

            // Requires one of the listed extensions at the end and rejects names that start with
            // whitespace or a dot; for example report.pdf passes, while report.exe and .pdf throw.
            Regex regExAllowedFileExtension = new Regex(@"^(?!(((\.[^\\/:*?<>|]{1,3}$)|$))|[\s\.])[^\\/:*?<>|]+\.(xlsx|xls|docx|doc|csv|ppt|pptx|pdf|gif|jpeg|jpg|png|mov|rtf|tar|tif|txt|wav|zip|rar|avi|key|xml)${1,254}$", RegexOptions.IgnoreCase);
            if (!regExAllowedFileExtension.IsMatch(value))
            {
                throw new Exception("Contains invalid character or invalid extension in file name.");
            }
        }
    }

    /// <summary>
    /// The members are static auto-properties, so one set of values is shared by every thread and
    /// request in the process.
    /// </summary>
    public static class SanitizeHandler
    {
        public static bool hadSanitized
        {
            get;
            set;
        }
        public static Exception SanitizerException
        {
            get;
            set;
        }
        public static string RemovedCharacters
        {
            get;
            set;
        }
        public static string SanitizedString
        {
            get;
            set;
        }
        public static string OriginalString
        {
            get;
            set;
        }
    }
}
