/*
 * Turns an export request into one or more paged GET calls against the current web application and
 * gathers the JSON replies into a single DataTable. CreateClient must run first: it derives
 * BaseAddress and ClientPath from the current HTTP request, builds one page parameter per MaxLimit
 * rows through CreateParameter, turns each page into a query URI through GetUri and CreateUri, and
 * sets up the HttpClient. Get then calls GetData for each stored URI in order and merges the
 * replies. The export, page list and URI list are instance state that each CreateClient call
 * replaces.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace braneTra.Common
{
    public class HttpClientManager
    {
        /// <summary>
        /// Page size: each generated request asks for at most this many rows.
        /// </summary>
        public const int MaxLimit = 10000;

        /// <summary>
        /// One instance per web request (process-wide outside a request); its per-export state is
        /// overwritten by each CreateClient call.
        /// </summary>
        private static readonly Lazy<HttpClientManager> Instance = new Lazy<HttpClientManager>(() => new HttpClientManager());
        private ExportEntity _export;
        private List<GetParameter> _parameters = new List<GetParameter>();
        private List<Uri> _uris = new List<Uri>();

        /// <summary>
        /// Returns one instance per web request, kept in HttpContext.Items under this type; with no
        /// current request it falls back to the shared lazy instance.
        /// </summary>
        public static HttpClientManager Current
        {
            get
            {
                var context = HttpContext.Current;
                if (context == null)
                {
                    return Instance.Value;
                }

                var current = context.Items[typeof(HttpClientManager)] as HttpClientManager;
                if (current == null)
                {
                    current = new HttpClientManager();
                    context.Items[typeof(HttpClientManager)] = current;
                }

                return current;
            }
        }

        public HttpClient Client { get; set; }
        public string Authorization { get; set; }
        public string BaseAddress { get; set; }
        public string ClientPath { get; set; }

        /// <summary>
        /// Needs HttpContext.Current, because GetBaseUrl reads the incoming request. The Basic
        /// header uses whatever Authorization holds afterwards, which GetBaseUrl overwrites only
        /// when the incoming request has an Authorization header.
        /// </summary>
        public void CreateClient(ExportEntity export)
        {
            _export = export;

            GetBaseUrl(_export.Url);
            GetUri(export);

            Client = new HttpClient();
            Client.BaseAddress = new Uri(BaseAddress);
            Client.Timeout = TimeSpan.FromMinutes(5);
            Client.DefaultRequestHeaders.Accept.Clear();
            Client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

            Client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Basic", Authorization);
        }

        /// <summary>
        /// Requests pages one after another. A failed page whose body contains "An error has
        /// occurred" aborts the whole export, while other failed pages are skipped. The first
        /// successful page sets the table schema; later pages are merged into it, and columns the
        /// first page lacked are ignored. With no URIs, or no page that yields columns, the result
        /// is an empty table with "No data to export."
        /// </summary>
        public async Task<Tuple<DataTable, string>> Get()
        {
            var dt = new DataTable();

            foreach (var uri in _uris)
            {
                var message = await GetData(uri);

                if (!string.IsNullOrEmpty(message.Item2))
                {
                    if (message.Item2.Contains("An error has occurred"))
                    {
                        throw new Exception(message.Item2);
                    }

                    continue;
                }

                //First call
                if (dt.Columns.Count <= 0)
                {
                    dt = message.Item1.ToDataTable(_export.Parameter.columns);
                }
                else
                {
                    var addDt = message.Item1.ToDataTable(_export.Parameter.columns);
                    if (addDt != null && addDt.Rows.Count > 0)
                    {
                        dt.Merge(addDt, false, MissingSchemaAction.Ignore);
                    }
                }
            }

            if (dt.Columns.Count <= 0)
            {
                return Tuple.Create(new DataTable(), "No data to export.");
            }

            return Tuple.Create(dt, string.Empty);
        }

        /// <summary>
        /// Builds the address from the incoming request, not from the host in the export URL: only
        /// the part of url from its first '/' is kept. The application path loses its last segment,
        /// e.g. "/site/app" becomes "/site" and "/app" becomes empty. That prefix plus the kept
        /// path forms ClientPath.
        /// </summary>
        private void GetBaseUrl(string url)
        {
            var http = HttpContext.Current.Request;

            var lastIndex = 0;

            if (!string.IsNullOrEmpty(http.ApplicationPath))
            {
                lastIndex = http.ApplicationPath.LastIndexOf('/');
            }

            var authorization = http.Headers["Authorization"];
            if (!string.IsNullOrEmpty(authorization))
            {
                Authorization = authorization;
            }
            
            var path = url.Substring(url.IndexOf('/'));
            
            var baseAdd = $"{http.Url.Scheme}://{http.Url.Host}{http.ApplicationPath.Substring(0, lastIndex)}";
            if (http.Url.Port > 0)
            {
                baseAdd = $"{http.Url.Scheme}://{http.Url.Host}:{http.Url.Port}{http.ApplicationPath.Substring(0, lastIndex)}";
            }

            ClientPath = $"{http.ApplicationPath.Substring(0, lastIndex)}{path}";

            url = $"{baseAdd}{path}";
            var uri = new Uri(url);
            // The port stays in BaseAddress only for non-https URLs when the request port is not
            // 80.
            if (http.Url.Port != 80
                && uri.Scheme.ToString().ToLower() != "https")
            {
                BaseAddress = $"{uri.Scheme}://{uri.Host}:{uri.Port}";
            }
            else
            {
                BaseAddress = $"{uri.Scheme}://{uri.Host}";
            }
        }

        /// <summary>
        /// Non-success responses come back as a null body plus the response text instead of
        /// throwing; exceptions from the call are rethrown, wrapped, with the same message.
        /// </summary>
        private async Task<Tuple<object, string>> GetData(Uri uri)
        {
            try
            {
                using (var response = await Client.GetAsync(uri.PathAndQuery))
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        var errorMessage = await response.Content.ReadAsStringAsync();
                        return Tuple.Create((object)null, errorMessage);
                    }

                    var content = await response.Content.ReadAsStringAsync();

                    return Tuple.Create((object)content, string.Empty);
                }
            }
            catch (System.Net.WebException wex)
            {
                throw new Exception(wex.Message, wex);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
        
        void GetUri(ExportEntity export)
        {
            var parameter = export.Parameter;
            var allColumns = export.AllColumns;
            var storeExtraParams = export.StoreExtraParams;
            var includeStoreExtraParams = export.IncludeStoreExtraParams;

           // Reset per export, since the instance may be reused for several exports.
           _parameters = new List<GetParameter>();
           _uris = new List<Uri>();
           
           CreateParameter(parameter);
           
           // While its query is built, each page's columns value is swapped for AllColumns when
           // that is set. It is restored afterwards so the stored parameter keeps its own value.
           _parameters.ForEach(param=>
           {
               var columns = param.columns;
               if (!string.IsNullOrEmpty(allColumns))
               {
                   param.columns = allColumns;
               }
               
               var jObject = (JObject)JsonConvert.DeserializeObject(JsonConvert.SerializeObject(param));
               // Each property becomes "&name=value" with the value URL-encoded. Arrays are first
               // written as JSON text, and properties whose text is empty add nothing.
               var query = string.Join("", from property in jObject.Children().Cast<JProperty>() select string.IsNullOrEmpty(property.Value.ToString()) ? property.Value.ToString() : property.Value.Type == JTokenType.Array ? string.Format("&{0}={1}", property.Name, HttpUtility.UrlEncode(Newtonsoft.Json.JsonConvert.SerializeObject(property.Value))) : string.Format("&{0}={1}", property.Name, HttpUtility.UrlEncode(property.Value.ToString())) );

               // When extra store parameters are present and enabled, they are given as a JSON
               // object and appended in the same format.
               if (!string.IsNullOrEmpty(storeExtraParams) & includeStoreExtraParams)
               {
                   var jObjectExtraParams = (JObject)JsonConvert.DeserializeObject(storeExtraParams);
                   var queryExtraParams = string.Join("", from property in jObjectExtraParams.Children().Cast<JProperty>() select string.IsNullOrEmpty(property.Value.ToString()) ? property.Value.ToString() : property.Value.Type == JTokenType.Array ? string.Format("&{0}={1}", property.Name, HttpUtility.UrlEncode(Newtonsoft.Json.JsonConvert.SerializeObject(property.Value))) : string.Format("&{0}={1}", property.Name, HttpUtility.UrlEncode(property.Value.ToString())) );

                   query += queryExtraParams;
               }
               
               _uris.Add(CreateUri(query));
               
               param.columns = columns;
           });
        }

        internal void CreateParameter(IGetParameter parameter)
        {
            // The number of pages is the limit divided by MaxLimit, rounded up. A limit of 25000
            // gives 2.5, so three pages with start 0, 10000 and 20000, each asking for 10000 rows.
            // A null or zero limit yields no pages and therefore no URIs.
            var pageCount = (parameter.limit ?? 0) / (decimal)MaxLimit;
            if (pageCount < 0)
                pageCount = 1M;
            var totalPages = Math.Ceiling(pageCount);

            for (int i = 0; i < totalPages; i++)
            {
                // Empty include, filter and sort lists are set to null, so the query builder drops
                // them.
                _parameters.Add(new GetParameter()
                {
                    page = i + 1,
                    start = MaxLimit * i,
                    limit = MaxLimit,

                    columns = parameter.columns,
                    include = parameter.include.Any() ? parameter.include : null,
                    filter = parameter.filter.Any() ? parameter.filter : null,
                    sort = parameter.sort.Any() ? parameter.sort : null,
                    aggregates = parameter.aggregates

                });
            }
        }

        internal Uri CreateUri(string query)
        {
            // Drops the leading '&', then joins the query with '?', or with '&' if ClientPath
            // already carries a query. E.g. "/site/items" and "&page=1&start=0" give BaseAddress
            // followed by "/site/items?page=1&start=0".
            if (query.StartsWith("&"))
            {
                query = query.Substring(1, query.Length - 1);
            }

            query = this.ClientPath.Contains("?") ? $"&{query}" : $"?{query}";
            
            return new Uri($"{this.BaseAddress}{this.ClientPath}{query}");
        }
    }
}
