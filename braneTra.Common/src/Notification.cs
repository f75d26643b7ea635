/*
 * Sends notifications, reminder records and hub messages by posting JSON over HTTP to endpoints on
 * the same scheme and host as the current request, authorized with a Basic token from Security.
 * Notification and reminder-list calls go under globalcomponentengine, and hub calls go under
 * servicepack. PushAlert and both RemoveAlert overloads first post reminder records and then, only
 * when that post succeeds, send reminderAlert hub messages through SendToUser or SendToAll. Each
 * method returns true only for a success status code; any exception inside its try block is
 * swallowed and yields false.
 */
using AutoMapper;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Dynamic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;

namespace braneTra.Common
{
    public class Notification
    {
        /// <summary>
        /// Posts one notification record per id as a JSON array in a single request; an empty ids
        /// sequence still posts an empty array.
        /// </summary>
        public static async Task<bool> Push(string title, string message, string route, IEnumerable<int> ids, bool closable = true)
        {
            // Request values are read before the first await, because after ConfigureAwait(false)
            // the continuation may run without HttpContext.Current.
            var scheme = HttpContext.Current.Request.Url.Scheme;
            var host = HttpContext.Current.Request.Url.Authority;
            var appPath = HttpContext.Current.Request.ApplicationPath;
            var result = false;

            // Drops the last path segment of the application path: "/site/app" becomes "/site",
            // and "/" becomes empty, so the URL starts at the host root.
            appPath = appPath.Remove(appPath.LastIndexOf("/"));

            using (var client = new HttpClient())
            {
                try
                {
                    // The base address holds only the scheme and authority; each method appends
                    // its own path to it.
                    client.BaseAddress = new Uri(string.Format("{0}://{1}", scheme, host));

                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    // Security supplies both the Basic token here and the intFromEntityId value
                    // below.
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Security.GetAuthorizationToken());

                    var data = new List<ExpandoObject>();
                    // Record ids count 1, 2, 3 in the order of ids and restart at 1 on every call.
                    int i = 1;
                    foreach (var id in ids)
                    {
                        dynamic notif = new ExpandoObject();
                        notif.intNotificationId = i;
                        // Every record shares the same title, message, route and closable flag;
                        // only intToEntityId and the record id differ.
                        notif.strTitle = title;
                        notif.strMessage = message;
                        notif.strRoute = route;
                        notif.ysnClosable = closable;
                        notif.intToEntityId = id;
                        notif.intFromEntityId = Security.GetEntityId();
                        i++;

                        data.Add(notif);
                    }

                    // The relative path resolves against BaseAddress, for example
                    // "/site/globalcomponentengine/api/notification/post"; with an empty appPath
                    // it still starts with a slash.
                    HttpResponseMessage response = await client.PostAsJsonAsync(string.Format("{0}/globalcomponentengine/api/notification/post", appPath), data)
                        .ConfigureAwait(false);  //Make sure to add a reference to System.Net.Http.Formatting.dll

                    // Any HTTP status, including 4xx and 5xx, returns normally; only a 2xx status
                    // passes IsSuccessStatusCode and makes the result true.
                    result = response.IsSuccessStatusCode;
                }
                catch
                {
                }
            }

            // Stays false if the request failed or if anything in the try block threw.
            return result;
        }

        /// <summary>
        /// Posts a single notification record with no intToEntityId and sets allUsers=true in the
        /// query string instead of listing recipients.
        /// </summary>
        public static async Task<bool> PushToAllUsers(string title, string message, string route, bool closable = true)
        {
            var scheme = HttpContext.Current.Request.Url.Scheme;
            var host = HttpContext.Current.Request.Url.Authority;
            var appPath = HttpContext.Current.Request.ApplicationPath;
            var result = false;

            appPath = appPath.Remove(appPath.LastIndexOf("/"));

            using (var client = new HttpClient())
            {
                try
                {
                    client.BaseAddress = new Uri(string.Format("{0}://{1}", scheme, host));

                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Security.GetAuthorizationToken());

                    var data = new List<ExpandoObject>();
                    dynamic notif = new ExpandoObject();
                    // Always id 1, because the body holds only this one record.
                    notif.intNotificationId = 1;
                    notif.strTitle = title;
                    notif.strMessage = message;
                    notif.strRoute = route;
                    notif.ysnClosable = closable;
  
                    notif.intFromEntityId = Security.GetEntityId();

                    data.Add(notif);

                    // Recipients are left to the allUsers flag, but the body is still a
                    // one-element array.
                    HttpResponseMessage response = await client.PostAsJsonAsync(string.Format("{0}/globalcomponentengine/api/notification/post?allUsers=true", appPath), data)
                        .ConfigureAwait(false);  //Make sure to add a reference to System.Net.Http.Formatting.dll

                    result = response.IsSuccessStatusCode;
                }
                catch
                {
                }
            }

            return result;
        }

        /// <summary>
        /// Sends a hub message for one entity. Non-empty context arguments replace the values read
        /// from HttpContext.Current and Security, so callers can invoke it after an await or, with
        /// all four supplied, outside a request.
        /// </summary>
        public static async Task<bool> SendToUser(int entityId, string methodName, object data = null, string contextScheme = "", string contextHost = "", string contextAppPath = "", string contextToken = "")
        {
            // Null and empty strings both count as not supplied, so each value falls back on its
            // own.
            var scheme = string.IsNullOrEmpty(contextScheme) ? HttpContext.Current.Request.Url.Scheme : contextScheme;
            var host = string.IsNullOrEmpty(contextHost) ? HttpContext.Current.Request.Url.Authority : contextHost;
            var appPath = string.IsNullOrEmpty(contextAppPath) ? HttpContext.Current.Request.ApplicationPath : contextAppPath;
            var authToken = string.IsNullOrEmpty(contextToken) ? Security.GetAuthorizationToken() : contextToken;
            var result = false;

            // The passed appPath is trimmed here as well, so callers must pass the untrimmed
            // application path, not an already trimmed base path.
            appPath = appPath.Remove(appPath.LastIndexOf("/"));

            using (var client = new HttpClient())
            {
                try
                {
                    // Uri construction throws on a malformed scheme or host, and the catch turns
                    // that into false.
                    client.BaseAddress = new Uri(string.Format("{0}://{1}", scheme, host));

                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", authToken);

                    dynamic message = new ExpandoObject();
                    message.EntityId = entityId;
                    message.MethodName = methodName;
                    message.Data = data;

                    // The cast to object is needed: passing a dynamic argument would make the call
                    // dynamically bound, and extension methods like PostAsJsonAsync cannot be
                    // bound that way.
                    HttpResponseMessage response = await client.PostAsJsonAsync(string.Format("{0}/servicepack/api/hub/sendToUser", appPath), (object)message)
                        .ConfigureAwait(false);  //Make sure to add a reference to System.Net.Http.Formatting.dll

                    result = response.IsSuccessStatusCode;
                }
                catch
                {
                }
            }

            return result;
        }

        /// <summary>
        /// Broadcasts a hub message with only MethodName and Data and no EntityId; context
        /// arguments behave as in SendToUser.
        /// </summary>
        public static async Task<bool> SendToAll(string methodName, object data = null, string contextScheme = "", string contextHost = "", string contextAppPath = "", string contextToken = "")
        {
            var scheme = string.IsNullOrEmpty(contextScheme) ? HttpContext.Current.Request.Url.Scheme : contextScheme;
            var host = string.IsNullOrEmpty(contextHost) ? HttpContext.Current.Request.Url.Authority : contextHost;
            var appPath = string.IsNullOrEmpty(contextAppPath) ? HttpContext.Current.Request.ApplicationPath : contextAppPath;
            var authToken = string.IsNullOrEmpty(contextToken) ? Security.GetAuthorizationToken() : contextToken;
            var result = false;

            appPath = appPath.Remove(appPath.LastIndexOf("/"));

            using (var client = new HttpClient())
            {
                try
                {
                    client.BaseAddress = new Uri(string.Format("{0}://{1}", scheme, host));

                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", authToken);

                    dynamic message = new ExpandoObject();
                    message.MethodName = methodName;
                    message.Data = data;

                    HttpResponseMessage response = await client.PostAsJsonAsync(string.Format("{0}/servicepack/api/hub/sendToAll", appPath), (object)message)
                        .ConfigureAwait(false);  //Make sure to add a reference to System.Net.Http.Formatting.dll

                    result = response.IsSuccessStatusCode;
                }
                catch
                {
                }
            }

            return result;
        }

        /// <summary>
        /// Posts one reminder record per id and then, if that post succeeds, sends each id a
        /// reminderAlert hub message carrying a title and the message text.
        /// </summary>
        public static async Task<bool> PushAlert(string reminderAction, string type, string message, string screenNamespace, IEnumerable<int> ids = null, string query = "")
        {
            var scheme = HttpContext.Current.Request.Url.Scheme;
            var host = HttpContext.Current.Request.Url.Authority;
            var appPath = HttpContext.Current.Request.ApplicationPath;
            // The token is read once and reused for the post and for every SendToUser call, which
            // may run after awaits.
            var authToken = Security.GetAuthorizationToken();
            var result = false;

            // Kept apart from appPath because SendToUser trims its own argument: "/site/app" gives
            // basePath "/site" here, and SendToUser receives "/site/app" and trims it to the same
            // "/site".
            var basePath = appPath.Remove(appPath.LastIndexOf("/"));

            using (var client = new HttpClient())
            {
                try
                {
                    client.BaseAddress = new Uri(string.Format("{0}://{1}", scheme, host));

                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", authToken);

                    var data = new List<ExpandoObject>();
                    int i = 1;
                    int? noEntityId = null;
                    // Without ids, a single record is sent for id 0, which becomes a null
                    // intEntityId below, and SendToUser is later called with entity 0.
                    if (ids == null)
                        ids = new List<int>() { 0 };
                    foreach (var id in ids)
                    {
                        dynamic rem = new ExpandoObject();
                        // Reminder ids run 1, 2, 3 within this request.
                        rem.intReminderListId = i;
                        rem.strReminder = reminderAction;
                        rem.strType = type;
                        rem.strMessage = message;
                        rem.strQuery = query;
                        rem.strNamespace = screenNamespace;
                        // Zero marks "no entity"; declaring noEntityId as int? lets the
                        // conditional yield null instead of 0.
                        rem.intEntityId = id == 0 ? noEntityId : id;
                        i++;

                        data.Add(rem);
                    }

                    HttpResponseMessage response = await client.PostAsJsonAsync(string.Format("{0}/globalcomponentengine/api/reminderlist/post", basePath), data)
                        .ConfigureAwait(false);  //Make sure to add a reference to System.Net.Http.Formatting.dll

                    result = response.IsSuccessStatusCode;

                    // Hub messages go out one at a time after a successful post. Their results are
                    // ignored, so the return value reflects only the reminder post.
                    if (result)
                    {
                        foreach (var id in ids)
                        {
                            // The title joins action and type with a space; for example,
                            // reminderAction "Review" and type "Order" give "Review Order".
                            await SendToUser(id, "reminderAlert", new { alertTitle = reminderAction + " " + type, alertMessage = message }, scheme, host, appPath, authToken)
                                .ConfigureAwait(false);
                        }
                    }
                }
                catch
                {
                }
            }

            return result;
        }

        /// <summary>
        /// Posts delete records keyed by reminder, type and entity, with no message, then on
        /// success sends each id a reminderAlert hub message with null data.
        /// </summary>
        public static async Task<bool> RemoveAlert(string alertType, string type, IEnumerable<int> ids = null)
        {
            var scheme = HttpContext.Current.Request.Url.Scheme;
            var host = HttpContext.Current.Request.Url.Authority;
            var appPath = HttpContext.Current.Request.ApplicationPath;
            var authToken = Security.GetAuthorizationToken();
            var result = false;

            // Trimmed as in PushAlert; appPath stays untrimmed for SendToUser.
            var basePath = appPath.Remove(appPath.LastIndexOf("/"));

            using (var client = new HttpClient())
            {
                try
                {
                    client.BaseAddress = new Uri(string.Format("{0}://{1}", scheme, host));

                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Security.GetAuthorizationToken());

                    var data = new List<ExpandoObject>();
                    int? noEntityId = null;
                    // Null ids means one record for id 0, sent with a null intEntityId.
                    if (ids == null)
                        ids = new List<int>() { 0 };
                    foreach (var id in ids)
                    {
                        dynamic rem = new ExpandoObject();
                        rem.strReminder = alertType;
                        rem.strType = type;
                        rem.intEntityId = id == 0 ? noEntityId : id;

                        data.Add(rem);
                    }

                    // Same delete endpoint as the other overload; only the record fields differ.
                    HttpResponseMessage response = await client.PostAsJsonAsync(string.Format("{0}/globalcomponentengine/api/reminderlist/delete", basePath), data)
                        .ConfigureAwait(false);  //Make sure to add a reference to System.Net.Http.Formatting.dll

                    result = response.IsSuccessStatusCode;

                    if (result)
                    {
                        foreach (var id in ids)
                        {
                            // Null data here, unlike the title and message payload that PushAlert
                            // sends.
                            await SendToUser(id, "reminderAlert", null, scheme, host, appPath, authToken)
                                .ConfigureAwait(false);
                        }
                    }
                }
                catch
                {
                }
            }

            return result;
        }

        /// <summary>
        /// Deletes reminder records that also carry the message text. Context arguments work as in
        /// SendToUser, and on success it broadcasts through SendToAll instead of targeting ids.
        /// </summary>
        public static async Task<bool> RemoveAlert(string alertType, string type, string message, IEnumerable<int> ids = null, 
            string contextScheme = "", string contextHost = "", string contextAppPath = "", string contextToken = "")
        {
            var scheme = string.IsNullOrEmpty(contextScheme) ? HttpContext.Current.Request.Url.Scheme : contextScheme;
            var host = string.IsNullOrEmpty(contextHost) ? HttpContext.Current.Request.Url.Authority : contextHost;
            var appPath = string.IsNullOrEmpty(contextAppPath) ? HttpContext.Current.Request.ApplicationPath : contextAppPath;
            var authToken = string.IsNullOrEmpty(contextToken) ? Security.GetAuthorizationToken() : contextToken;
            var result = false;

            // appPath itself stays untrimmed because SendToAll trims whatever it receives.
            var basePath = appPath.Remove(appPath.LastIndexOf("/"));

            using (var client = new HttpClient())
            {
                try
                {
                    client.BaseAddress = new Uri(string.Format("{0}://{1}", scheme, host));

                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", authToken);

                    var data = new List<ExpandoObject>();
                    int? noEntityId = null;
                    if (ids == null)
                        ids = new List<int>() { 0 };
                    foreach (var id in ids)
                    {
                        dynamic rem = new ExpandoObject();
                        rem.strReminder = alertType;
                        rem.strType = type;
                        rem.strMessage = message;
                        rem.intEntityId = id == 0 ? noEntityId : id;

                        data.Add(rem);
                    }

                    HttpResponseMessage response = await client.PostAsJsonAsync(string.Format("{0}/globalcomponentengine/api/reminderlist/delete", basePath), data)
                        .ConfigureAwait(false);  //Make sure to add a reference to System.Net.Http.Formatting.dll

                    result = response.IsSuccessStatusCode;

                    if (result)
                    {
                        // SendToAll runs once per element of ids, so three ids produce three
                        // identical broadcasts, and null ids produce one.
                        foreach (var id in ids)
                        {
                            await SendToAll("reminderAlert", null, scheme, host, appPath, authToken)
                                .ConfigureAwait(false);
                        }
                    }
                }
                catch
                {
                }
            }

            return result;
        }
    }
}
