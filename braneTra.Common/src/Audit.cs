/*
 * Posts one audit record for a transaction to the globalcomponentengine auditlog/post endpoint on
 * the same scheme and host as the current web request. The three Log overloads follow one flow.
 * Each takes the scheme, authority and application path from HttpContext.Current, then sets up an
 * HttpClient with a JSON Accept header and Basic authorization from
 * Security.GetAuthorizationToken. It posts a list holding a single item and returns whether the
 * response status was a success. The overloads differ only in where the action and the strJsonData
 * payload come from: an AuditAction value, a plain string, or a serialized AuditTree. Any
 * exception raised inside the request block is caught and gives false.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Threading.Tasks;
using System.Net.Http.Headers;
using System.Net.Http;
using System.Web;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json;

namespace braneTra.Common
{
    public class Audit
    {
        /// <summary>
        /// Maps the enum to a tree icon class; any other value gives an empty string.
        /// </summary>
        private static string GetIcon(AuditAction action)
        {
            string icon = "";
            switch (action)
            {
                case AuditAction.Created:
                    icon = "small-new-plus";
                    break;
                case AuditAction.Updated:
                    icon = "small-gear";
                    break;
                case AuditAction.Deleted:
                    icon = "small-new-minus";
                    break;
                default:
                    break;
            }
            return icon;
        }

        /// <summary>
        /// String version of the mapping: matching is case-sensitive, and unknown names fall back
        /// to small-gear instead of an empty string.
        /// </summary>
        private static string GetIcon(string action)
        {
            string icon = "small-gear";
            switch (action)
            {
                case "Created":
                    icon = "small-new-plus";
                    break;
                case "Updated":
                    icon = "small-gear";
                    break;
                case "Deleted":
                    icon = "small-new-minus";
                    break;
                default:
                    break;
            }
            return icon;
        }

        public static async Task<bool> Log(AuditAction action, string transactionType, string recordNo)
        {
            // HttpContext.Current is read outside the try block, so calling this without a current
            // request throws rather than returning false.
            var context = HttpContext.Current;
            var scheme = context.Request.Url.Scheme;
            var authority = context.Request.Url.Authority;
            var appPath = context.Request.ApplicationPath;
            bool status = false;
            // Drops the last segment of the application path so the API is addressed as a sibling
            // application; for example /apps/web gives /apps, and an application path of "/" gives
            // an empty string, so the request goes to /globalcomponentengine/....
            appPath = appPath.Remove(appPath.LastIndexOf("/"));
            using (var client = new HttpClient())
            {
                try
                {
                    client.BaseAddress = new Uri(String.Format("{0}://{1}", scheme, authority));
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Common.Security.GetAuthorizationToken());
                    // strJsonData is built by joining strings, giving for example
                    // {"action":"Created", "iconCls":"small-new-plus", "leaf": "true"}.
                    var item = new
                    {
                        intAuditLogId = 1,
                        strActionType = action.ToString(),
                        strDescription = "",
                        strRecordNo = recordNo,
                        strTransactionType = transactionType,
                        strJsonData = "{\"action\":\"" + action.ToString() + "\", \"iconCls\":\"" + GetIcon(action) + "\", \"leaf\": \"true\"}"
                    };
                    // The body is a JSON array holding one item. ConfigureAwait(false) lets the
                    // continuation run without the request context, which is fine because nothing
                    // after the await reads HttpContext.
                    var response = await client.PostAsJsonAsync(String.Format("{0}/globalcomponentengine/api/auditlog/post", appPath), new List<dynamic>() { item }).ConfigureAwait(continueOnCapturedContext: false);
                    // A non-success HTTP status returns false without throwing.
                    status = response.IsSuccessStatusCode;
                }
                catch (Exception)
                {
                }
            }
            return status;
        }

        public static async Task<bool> Log(string action, string transactionType, string recordNo)
        {
            var context = HttpContext.Current;
            var scheme = context.Request.Url.Scheme;
            var authority = context.Request.Url.Authority;
            var appPath = context.Request.ApplicationPath;
            bool status = false;
            appPath = appPath.Remove(appPath.LastIndexOf("/"));
            using (var client = new HttpClient())
            {
                try
                {
                    client.BaseAddress = new Uri(String.Format("{0}://{1}", scheme, authority));
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Common.Security.GetAuthorizationToken());
                    var item = new
                    {
                        intAuditLogId = 1,
                        strActionType = action,
                        strDescription = "",
                        strRecordNo = recordNo,
                        strTransactionType = transactionType,
                        strJsonData = "{\"action\":\"" + action.ToString() + "\", \"iconCls\":\"" + GetIcon(action) + "\", \"leaf\": \"true\"}"
                    };
                    var response = await client.PostAsJsonAsync(String.Format("{0}/globalcomponentengine/api/auditlog/post", appPath), new List<dynamic>() { item }).ConfigureAwait(continueOnCapturedContext: false);
                    status = response.IsSuccessStatusCode;
                }
                catch (Exception)
                {
                }
            }
            return status;
        }



        /// <summary>
        /// The action comes from the tree itself, and the whole tree, with null members left out,
        /// becomes strJsonData; a null data throws inside the try block and so returns false.
        /// </summary>
        public static async Task<bool> Log(string transactionType, string recordNo, AuditTree data)
        {
            var context = HttpContext.Current;
            var scheme = context.Request.Url.Scheme;
            var authority = context.Request.Url.Authority;
            var appPath = context.Request.ApplicationPath;
            bool status = false;
            appPath = appPath.Remove(appPath.LastIndexOf("/"));
            using (var client = new HttpClient())
            {
                try
                {
                    client.BaseAddress = new Uri(String.Format("{0}://{1}", scheme, authority));
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Common.Security.GetAuthorizationToken());
                    var item = new
                    {
                        intAuditLogId = 1,
                        strActionType = data.action,
                        strDescription = "",
                        strRecordNo = recordNo,
                        strTransactionType = transactionType,
                        strJsonData = JsonConvert.SerializeObject(data, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }),
                    };
                    var response = await client.PostAsJsonAsync(String.Format("{0}/globalcomponentengine/api/auditlog/post", appPath), new List<dynamic>() { item }).ConfigureAwait(continueOnCapturedContext: false);
                    status = response.IsSuccessStatusCode;
                }
                catch (Exception)
                {
                }
            }
            return status;
        }
    }
}
