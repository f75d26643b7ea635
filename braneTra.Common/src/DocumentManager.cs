/*
 * Sends a document's bytes to a document-upload API on the same host as the current ASP.NET
 * request and reports whether the server accepted it. The target URL is built from the current
 * request's scheme and authority plus the application path with its last segment removed.
 * Descriptive fields travel in the query string, and the raw bytes form the request body. Any
 * exception or non-success status yields false.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Net;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Web;

namespace braneTra.Common
{
    public static class DocumentManager
    {
        public static async Task<bool> Upload(string name, string type, int size, string screenNamespace, int recordId, int reportId, byte[] data)
        {
            // HttpContext.Current is read here, before the await, and must be non-null, so the
            // method has to be entered on a request thread.
            var scheme = HttpContext.Current.Request.Url.Scheme;
            var authority = HttpContext.Current.Request.Url.Authority;
            var appPath = HttpContext.Current.Request.ApplicationPath;

            bool retVal = false;

            // Drops the last path segment: "/apps/site" becomes "/apps", and "/" becomes an empty
            // string, which gives a root-relative API path.
            appPath = appPath.Remove(appPath.LastIndexOf("/"));

            using (var client = new HttpClient())
            {
                try
                {
                    client.BaseAddress = new Uri("" + scheme + "://" + authority + "");
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("multipart/form-data"));

                    // for REST Service authentication
                    client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Basic", braneTra.Common.Security.GetAuthorizationToken());

                    var byteArrayContent = new ByteArrayContent(data);
                    // An invalid content type makes the MediaTypeHeaderValue constructor throw,
                    // and the catch below turns that into a false result.
                    byteArrayContent.Headers.ContentType = new MediaTypeHeaderValue(type);

                    var response = await client.PostAsync("" + appPath + "/globalcomponentengine/api/document/uploadfiledocument?strName=" + WebUtility.UrlEncode(name) + "&strType=" + WebUtility.UrlEncode(type) + "&intSize=" + size + "&strNamespace=" + WebUtility.UrlEncode(screenNamespace) + "&intRecordId=" + recordId + "&intScreenReportId=" + reportId, byteArrayContent).ConfigureAwait(false);
                    // Only the HTTP status decides the result; the response body is not read.
                    retVal = response.IsSuccessStatusCode;
                }
                catch (Exception)
                {
                }
            }

            return retVal;
        }
    }
}
