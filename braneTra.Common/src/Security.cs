/*
 * Static helpers that read the caller's identity and settings from the current web request, so
 * every token-reading method needs HttpContext.Current to be set. GetAuthorizationToken picks a
 * token, and each accessor decodes it and returns one colon-separated field by position. The other
 * methods build on those fields. Some make HTTP lookups back to the same host for filters, formats
 * and currency decimals, each falling back to a default on failure. Encrypt and Decrypt use a
 * derived AES key. The remaining helpers encrypt inside the database, on the connection string
 * named by the company field.
 */
namespace braneTra.Common
{
	using System;
    using System.Net.Http;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
	
	public class Security
    {
        /// <summary>
        /// Returns the Authorization header unchanged, "Basic " prefix included, when the rest of
        /// it passes IsBase64; otherwise it builds a five-field token. A company header containing
        /// a colon is skipped because it would shift the split positions the accessors rely on.
        /// Example: ICompany "C1" gives base64 of "Z:Z:C1:1:1", from which GetCompanyName returns
        /// "C1" and GetUserId and GetEntityId both return 1.
        /// </summary>
        public static string GetAuthorizationToken()
        {
            System.Web.HttpRequest request = System.Web.HttpContext.Current.Request;
            string token = request.Headers.Get("Authorization");
            string company = request.Headers.Get("ICompany");
            if (!string.IsNullOrEmpty(token) && IsBase64(token.Replace("Basic ", "")))
            {
                return token;
            }
            else if (!string.IsNullOrEmpty(company) && !string.IsNullOrWhiteSpace(company) && !company.Contains(":"))
            {
                string str = "Z:Z:" + company + ":1:1";
                return System.Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(str));
            }
            return System.Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes("Z:Z:Z:1:1"));
        }

        /// <summary>
        /// Fetches the security filter names for the token's entity id from the entity management
        /// endpoint, on the same scheme and host as the current request, and sends the token as
        /// Basic credentials. Any exception or non-success status returns the empty list.
        /// </summary>
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<string>> GetUserFilters()
        {
            System.Collections.Generic.List<string> filters = new System.Collections.Generic.List<string>();
            int entityId = GetEntityId();
            string scheme = System.Web.HttpContext.Current.Request.Url.Scheme;
            string authority = System.Web.HttpContext.Current.Request.Url.Authority;
            string appPath = System.Web.HttpContext.Current.Request.ApplicationPath;
            // Drops the last path segment: "/app/api" becomes "/app", and a root path "/" becomes
            // "", so the request goes to the host root.
            appPath = appPath.Remove(appPath.LastIndexOf("/"));
            using (System.Net.Http.HttpClient client = new System.Net.Http.HttpClient())
            {
                try
                {
                    client.BaseAddress = new System.Uri($"{scheme}://{authority}");
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Basic", braneTra.Common.Security.GetAuthorizationToken());
                    // After ConfigureAwait(false) the continuation may run without the request
                    // context, so all HttpContext values are read before this await.
                    var response = await client.GetAsync($"{appPath}/entitymanagement/api/usersecurityfiltertype/getusersecurityfiltertype?entityusersecurityid={entityId}").ConfigureAwait(false);
                    if (response.IsSuccessStatusCode)
                    {
                        var result = await response.Content.ReadAsAsync<System.Collections.Generic.List<string>>();
                        filters = result;
                    }
                }
                catch 
                {

                }
            }
            return filters;
        }

        /// <summary>
        /// The username is field 0, and any token with fewer than three fields yields an empty
        /// string; the default token "Z:Z:Z:1:1" yields "Z".
        /// </summary>
        public static string GetUserName()
        {
            string token = Security.GetAuthorizationToken();
            if (String.IsNullOrEmpty(token))
                return "";
            String[] paramList = System.Text.Encoding.Default.GetString(System.Convert.FromBase64String(token.Replace("Basic ", ""))).Split(':');
            if (paramList.Length < 3)
                return "";
            else
                return paramList[0];
        }
        /// <summary>
        /// Field 1 of the decoded token, under the same three-field minimum as GetUserName.
        /// </summary>
        public static string GetPassword()
        {
            string token = Security.GetAuthorizationToken();
            if (String.IsNullOrEmpty(token))
                return String.Empty;
            String[] paramList = System.Text.Encoding.Default.GetString(System.Convert.FromBase64String(token.Replace("Basic ", ""))).Split(':');
            if (paramList.Length < 3)
                return String.Empty;
            else
                return paramList[1];
        }
        /// <summary>
        /// Needs at least four fields even though it reads field 2, so a three-field token returns
        /// an empty name.
        /// </summary>
        public static string GetCompanyName()
        {
            string token = Security.GetAuthorizationToken();
            if (String.IsNullOrEmpty(token))
                return "";
            String[] paramList = System.Text.Encoding.Default.GetString(System.Convert.FromBase64String(token.Replace("Basic ", ""))).Split(':');
            if (paramList.Length < 4)
                return "";
            else
                return paramList[2];
        }
        /// <summary>
        /// Convert.ToInt32 throws FormatException when field 3 is not numeric, including when it is
        /// empty; fewer than four fields yields 0.
        /// </summary>
        public static int GetUserId()
        {
            string token = Security.GetAuthorizationToken();
            if (String.IsNullOrEmpty(token))
                return 0;
            String[] paramList = System.Text.Encoding.Default.GetString(System.Convert.FromBase64String(token.Replace("Basic ", ""))).Split(':');
            if (paramList.Length < 4)
                return 0;
            else
                return Convert.ToInt32(paramList[3]);
        }
        /// <summary>
        /// Field 4 is the id that GetUserFilters and the format lookups send; fewer than five
        /// fields gives 0.
        /// </summary>
        public static int GetEntityId()
        {
            string token = Security.GetAuthorizationToken();
            if (String.IsNullOrEmpty(token))
                return 0;
            String[] paramList = System.Text.Encoding.Default.GetString(System.Convert.FromBase64String(token.Replace("Basic ", ""))).Split(':');
            if (paramList.Length < 5)
                return 0;
            else
                return Convert.ToInt32(paramList[4]);
        }
        /// <summary>
        /// Returns null, not false, when the token has fewer than six fields, as the built company
        /// token and the default token do. Otherwise field 5 must parse as "True" or "False", or
        /// bool.Parse throws.
        /// </summary>
        public static bool? IsContact()
        {
            string token = Security.GetAuthorizationToken();
            if (String.IsNullOrEmpty(token))
                return null;
            String[] paramList = System.Text.Encoding.Default.GetString(System.Convert.FromBase64String(token.Replace("Basic ", ""))).Split(':');
            if (paramList.Length < 6)
                return null;
            else
                return bool.Parse(paramList[5]);
        }
        /// <summary>
        /// Field 6 is present only in tokens of seven or more fields; otherwise the method returns
        /// 0.
        /// </summary>
        public static int GetContactParentId()
        {
            string token = Security.GetAuthorizationToken();
            if (String.IsNullOrEmpty(token))
                return 0;
            String[] paramList = System.Text.Encoding.Default.GetString(System.Convert.FromBase64String(token.Replace("Basic ", ""))).Split(':');
            if (paramList.Length < 7)
                return 0;
            else
                return Convert.ToInt32(paramList[6]);
        }

        /// <summary>
        /// Encrypt and Decrypt both use this as the password for key derivation; a round trip works
        /// only when both see the same value and salt.
        /// </summary>
        private static string EncryptionKey = "ENCRYPTION_KEY_PLACEHOLDER";
        /// <summary>
        /// Encodes the text as UTF-16, derives a 32-byte key and then a 16-byte IV from one
        /// Rfc2898DeriveBytes stream, and returns the ciphertext as base64. Key and IV are fixed,
        /// so the same input always gives the same output.
        /// </summary>
        public static string Encrypt(string clearText)
        {
            byte[] clearBytes = System.Text.Encoding.Unicode.GetBytes(clearText);
            using (System.Security.Cryptography.Aes encryptor = System.Security.Cryptography.Aes.Create())
            {
                System.Security.Cryptography.Rfc2898DeriveBytes pdb = new System.Security.Cryptography.Rfc2898DeriveBytes(EncryptionKey, System.Text.Encoding.ASCII.GetBytes("SALT_PLACEHOLDER"));
                encryptor.Key = pdb.GetBytes(32);
                encryptor.IV = pdb.GetBytes(16);
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                {
                    using (System.Security.Cryptography.CryptoStream cs = new System.Security.Cryptography.CryptoStream(ms, encryptor.CreateEncryptor(), System.Security.Cryptography.CryptoStreamMode.Write))
                    {
                        cs.Write(clearBytes, 0, clearBytes.Length);
                        // Closing the crypto stream writes the final padded block, so it must
                        // happen before ms.ToArray reads the result.
                        cs.Close();
                    }
                    clearText = Convert.ToBase64String(ms.ToArray());
                }
            }
            return clearText;
        }
        /// <summary>
        /// Mirrors Encrypt: the key must be taken before the IV, in the same lengths, or decryption
        /// fails or returns wrong text. Input that is not base64 throws FormatException, and
        /// mismatched ciphertext throws CryptographicException; neither is caught here.
        /// </summary>
        public static string Decrypt(string cipherText)
        {
            byte[] cipherBytes =  System.Convert.FromBase64String(cipherText);
            using (System.Security.Cryptography.Aes aes = System.Security.Cryptography.Aes.Create())
            {
                System.Security.Cryptography.Rfc2898DeriveBytes pdb = new System.Security.Cryptography.Rfc2898DeriveBytes(EncryptionKey, System.Text.Encoding.ASCII.GetBytes("SALT_PLACEHOLDER"));
                aes.Key = pdb.GetBytes(32);
                aes.IV = pdb.GetBytes(16);
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                {
                    using (System.Security.Cryptography.CryptoStream cs = new System.Security.Cryptography.CryptoStream(ms, aes.CreateDecryptor(), System.Security.Cryptography.CryptoStreamMode.Write))
                    {
                        cs.Write(cipherBytes, 0, cipherBytes.Length);
                        cs.Close();
                    }
                    // Decodes as UTF-16 to match the encoding Encrypt used.
                    cipherText = System.Text.Encoding.Unicode.GetString(ms.ToArray());
                }
            }
            return cipherText;
        }

        /// <summary>
        /// Encrypts inside the database through the uspAESEncryptASym procedure, using the
        /// connection string named by the token's company field. The result comes back in an
        /// NVarChar(200) output parameter. Any failure, including a company with no configured
        /// connection string, returns an empty string.
        /// </summary>
        public static string AesEncrypt(string plainText)
        {
            try
            {
                System.Data.Entity.DbContext db = new System.Data.Entity.DbContext(System.Configuration.ConfigurationManager.ConnectionStrings[braneTra.Common.Security.GetCompanyName()].ConnectionString);
                var cipherText = new System.Data.SqlClient.SqlParameter("encryptedText", System.Data.SqlDbType.NVarChar, 200)
                {
                    Direction = System.Data.ParameterDirection.Output
                };
                db.Database.ExecuteSqlCommand("uspAESEncryptASym @plainText, @encryptedText output",
                    new System.Data.SqlClient.SqlParameter("plainText", plainText),
                    cipherText);
                return cipherText.Value.ToString();
            }
            catch
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// The decrypting counterpart of AesEncrypt, through uspAESDecryptASym, with the same
        /// connection lookup, 200-character output and empty-string result on any failure.
        /// </summary>
        public static string AesDecrypt(string cipherText)
        {
            try
            {
                System.Data.Entity.DbContext db = new System.Data.Entity.DbContext(System.Configuration.ConfigurationManager.ConnectionStrings[braneTra.Common.Security.GetCompanyName()].ConnectionString);
               
                var plainText = new System.Data.SqlClient.SqlParameter("decryptedText", System.Data.SqlDbType.NVarChar, 200)
                {
                    Direction = System.Data.ParameterDirection.Output
                };
                db.Database.ExecuteSqlCommand("uspAESDecryptASym @encryptedText, @decryptedText output",
                    new System.Data.SqlClient.SqlParameter("encryptedText", cipherText),
                    plainText);
                return plainText.Value.ToString(); ;
            }
            catch
            {
                return string.Empty; ;
            }
        }

        /// <summary>
        /// Accepts only strings whose trimmed length is a multiple of four and whose characters are
        /// A–Z, a–z, 0–9, + and /, ending in up to three = signs. Example: "YWJj" passes, "YWJ"
        /// fails on length, and "YW J" fails the pattern.
        /// </summary>
        public static bool IsBase64(string base64String)
        {
             if (string.IsNullOrWhiteSpace(base64String))
             {
                 return false;
             }
             else
             {
                 // Trim any white space
                 base64String = base64String.Trim();

                 return (base64String.Length % 4 == 0) && System.Text.RegularExpressions.Regex.IsMatch(base64String, @"^[a-zA-Z0-9\+/]*={0,3}$", System.Text.RegularExpressions.RegexOptions.None);
             }
        }

        /// <summary>
        /// Treats text as encrypted when AesDecrypt returns something non-empty. Every call
        /// therefore makes a database round trip, and a decryption error or a missing connection
        /// counts as not encrypted.
        /// </summary>
        public static bool IsEncrypted(string text)
        {
            if (string.IsNullOrEmpty(text) || string.IsNullOrWhiteSpace(text))
            {
                return false;
            }
            else
            {
                if (braneTra.Common.Security.AesDecrypt(text).Length > 0)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Returns the user's date format from the user-security endpoint, keeping "M/d/yyyy" on
        /// any error or non-success status. With no userId argument it sends the token's entity id
        /// from field 4, not the user id from field 3.
        /// </summary>
        public static async System.Threading.Tasks.Task<string> GetUserDateFormat(int? userId = null)
        {
            string dateFormat = "M/d/yyyy";
            int? user = userId ?? GetEntityId();
            string scheme = System.Web.HttpContext.Current.Request.Url.Scheme;
            string authority = System.Web.HttpContext.Current.Request.Url.Authority;
            string appPath = System.Web.HttpContext.Current.Request.ApplicationPath;
            appPath = appPath.Remove(appPath.LastIndexOf("/"));
            using (System.Net.Http.HttpClient client = new System.Net.Http.HttpClient())
            {
                try
                {
                    client.BaseAddress = new System.Uri($"{scheme}://{authority}");
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Basic", braneTra.Common.Security.GetAuthorizationToken());
                    var response = await client.GetAsync($"{appPath}/i21/api/usersecurity/getuserdateformat?id={user}").ConfigureAwait(false);
                    if (response.IsSuccessStatusCode)
                    {
                        var result = await response.Content.ReadAsAsync<string>();
                        dateFormat = result;
                    }
                }catch
                {

                }
            }
            return dateFormat;
        }

        /// <summary>
        /// Same lookup pattern as GetUserDateFormat, for the number format: it defaults to
        /// "1,234,567.89" and falls back to the entity id when no user is given.
        /// </summary>
        public static async System.Threading.Tasks.Task<string> GetUserNumberFormat(int? userId = null)
        {
            string numberFormat = "1,234,567.89";
            int? user = userId ?? GetEntityId();
            string scheme = System.Web.HttpContext.Current.Request.Url.Scheme;
            string authority = System.Web.HttpContext.Current.Request.Url.Authority;
            string appPath = System.Web.HttpContext.Current.Request.ApplicationPath;
            appPath = appPath.Remove(appPath.LastIndexOf("/"));
            using (System.Net.Http.HttpClient client = new System.Net.Http.HttpClient())
            {
                try
                {
                    client.BaseAddress = new System.Uri($"{scheme}://{authority}");
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Basic", braneTra.Common.Security.GetAuthorizationToken());
                    var response = await client.GetAsync($"{appPath}/i21/api/usersecurity/getusernumberformat?id={user}").ConfigureAwait(false);
                    if (response.IsSuccessStatusCode)
                    {
                        var result = await response.Content.ReadAsAsync<string>();
                        numberFormat = result;
                    }
                }
                catch
                {

                }
            }
            return numberFormat;
        }

        /// <summary>
        /// Reads the company-wide currency decimal count, which needs no id, and stays at 2 when
        /// the request fails or throws.
        /// </summary>
        public static async System.Threading.Tasks.Task<int> GetCurrencyDecimals()
        {
            int currencyDecimals = 2;
            string scheme = System.Web.HttpContext.Current.Request.Url.Scheme;
            string authority = System.Web.HttpContext.Current.Request.Url.Authority;
            string appPath = System.Web.HttpContext.Current.Request.ApplicationPath;
            appPath = appPath.Remove(appPath.LastIndexOf("/"));
            using (System.Net.Http.HttpClient client = new System.Net.Http.HttpClient())
            {
                try
                {
                    client.BaseAddress = new System.Uri($"{scheme}://{authority}");
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Basic", braneTra.Common.Security.GetAuthorizationToken());
                    var response = await client.GetAsync($"{appPath}/i21/api/companypreference/getcurrencydecimals").ConfigureAwait(false);
                    if (response.IsSuccessStatusCode)
                    {
                        var result = await response.Content.ReadAsAsync<int>();
                        currencyDecimals = result;
                    }
                }
                catch
                {

                }
            }
            return currencyDecimals;
        }

        public class SecurityAccess
        {
            public enum Module { }
            public enum Form { }
            public enum Control { }
        }
    }
}
