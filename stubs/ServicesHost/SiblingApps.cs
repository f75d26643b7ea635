// Stand-in for the sibling applications of the same host (i21, GlobalComponentEngine, EntityManagement, ServicePack) that the Common helpers call over HTTP/JSON.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace braneTra.Stubs.ServicesHost
{
    /// <summary>A post that reached a sibling application.</summary>
    public class SiblingPost
    {
        public string Route { get; set; }
        public string Query { get; set; }
        public string Authorization { get; set; }
        public string ContentType { get; set; }
        public byte[] Body { get; set; }
        public string Text => Encoding.UTF8.GetString(Body);
    }

    /// <summary>
    /// Answers api/{controller}/{action} of any application path on the address of the app setting "SiblingApps":
    /// posts are kept, reads come from SiblingApps.json (companies, users, starting numbers, rows of the search routes).
    /// </summary>
    public class SiblingApps
    {
        readonly HttpListener listener = new HttpListener();
        readonly JObject data = JObject.Parse(File.ReadAllText(Path.Combine(Path.GetDirectoryName(new Uri(typeof(SiblingApps).Assembly.CodeBase).LocalPath), "SiblingApps.json")));
        readonly Dictionary<string, int> numbers = new Dictionary<string, int>();
        int activities;

        public List<SiblingPost> Posts { get; } = new List<SiblingPost>();
        public string Address { get; private set; }

        public static SiblingApps Open()
        {
            var apps = new SiblingApps { Address = ConfigurationManager.OpenExeConfiguration(typeof(Program).Assembly.Location).AppSettings.Settings["SiblingApps"].Value };
            apps.listener.Prefixes.Add(apps.Address);
            apps.listener.Start();
            apps.listener.BeginGetContext(apps.Next, null);
            return apps;
        }

        public void Close() => listener.Close();

        void Next(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(result);
                listener.BeginGetContext(Next, null);
            }
            catch (Exception) { return; }
            var response = context.Response;
            try
            {
                var answer = Answer(context.Request);
                response.StatusCode = answer == null ? 404 : 200;
                response.ContentType = "application/json";
                var body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer));
                response.OutputStream.Write(body, 0, body.Length);
            }
            catch (Exception e)
            {
                response.StatusCode = 500;
                var body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new { Message = "An error has occurred.", ExceptionMessage = e.Message }));
                response.OutputStream.Write(body, 0, body.Length);
            }
            response.Close();
        }

        object Answer(HttpListenerRequest request)
        {
            var path = request.Url.AbsolutePath.ToLowerInvariant();
            var route = path.Substring(path.IndexOf("/api/") + 5);
            var query = request.QueryString;
            if (request.HttpMethod == "POST")
            {
                var body = new MemoryStream();
                request.InputStream.CopyTo(body);
                var post = new SiblingPost { Route = route, Query = request.Url.Query, Authorization = request.Headers["Authorization"], ContentType = request.ContentType, Body = body.ToArray() };
                lock (Posts) Posts.Add(post);
                if (route != "activity/post") return new { success = true };
                lock (numbers) return new { data = JArray.Parse(post.Text).Select(a => new { intActivityId = ++activities }).ToList() };
            }
            switch (route)
            {
                case "startingnumber/getnext":
                    var prefix = (string)data["startingNumbers"][query["id"]];
                    if (prefix == null) return null;
                    lock (numbers)
                    {
                        numbers.TryGetValue(prefix, out var last);
                        return prefix + (numbers[prefix] = last + 1);
                    }
                case "companypreference/getcurrencydecimals":
                    return data["companies"][Token(request)[2]]?["currencyDecimals"];
                case "usersecurity/getuserdateformat":
                    return data["users"][query["id"]]?["dateFormat"];
                case "usersecurity/getusernumberformat":
                    return data["users"][query["id"]]?["numberFormat"];
                case "usersecurityfiltertype/getusersecurityfiltertype":
                    return data["users"][query["entityusersecurityid"]]?["filters"];
            }
            var rows = (JArray)data["rows"][route];
            if (rows == null) return null;
            // Each filter keeps the rows whose field meets one of its values (noteq: all of them); filters join with AND.
            IEnumerable<JToken> found = rows;
            foreach (var filter in JArray.Parse(query["filter"] ?? "[]"))
            {
                var values = ((string)filter["v"]).Split(new[] { "|^|" }, StringSplitOptions.None);
                var co = (string)filter["co"] ?? "eq";
                var column = (string)filter["c"];
                found = found.Where(row => co == "noteq" ? values.All(v => Meets(row[column], co, v)) : values.Any(v => Meets(row[column], co, v)));
            }
            // The last sort first: each sort before it is stable, so it keeps the later ones within its ties.
            var order = Comparer<JToken>.Create(Order);
            foreach (var sort in JArray.Parse(query["sort"] ?? "[]").Reverse())
            {
                var property = (string)sort["property"];
                found = (string)sort["direction"] == "ASC" ? found.OrderBy(row => row[property], order) : found.OrderByDescending(row => row[property], order);
            }
            int.TryParse(query["start"], out var start);
            var limit = int.TryParse(query["limit"], out var l) ? l : rows.Count;
            return new { data = found.Skip(start).Take(limit), total = found.Count() };
        }

        /// <summary>
        /// Whether a field meets a condition of ExpressionBuilder for text and numbers. A number field compares by value (ct, sw and ew are eq there)
        /// and passes over a value that is no number among the filter's values; text compares case-insensitively, as the database does.
        /// </summary>
        static bool Meets(JToken field, string co, string value)
        {
            JToken against = value;
            if (field?.Type == JTokenType.Integer || field?.Type == JTokenType.Float)
            {
                if (!decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out var number)) return co == "noteq";
                against = number;
            }
            else if (co == "ct" || co == "sw" || co == "ew")
            {
                var text = (string)field ?? "";
                return co == "ct" ? text.IndexOf(value, StringComparison.InvariantCultureIgnoreCase) >= 0
                    : co == "sw" ? text.StartsWith(value, StringComparison.InvariantCultureIgnoreCase) : text.EndsWith(value, StringComparison.InvariantCultureIgnoreCase);
            }
            var order = Order(field, against);
            switch (co)
            {
                case "noteq": return order != 0;
                case "gt": return order > 0;
                case "gte": return order >= 0;
                case "lt": return order < 0;
                case "lte": return order <= 0;
                default: return order == 0;
            }
        }

        /// <summary>Orders two values of a field: numbers by value, text case-insensitively.</summary>
        static int Order(JToken a, JToken b) => a?.Type == JTokenType.Integer || a?.Type == JTokenType.Float
            ? ((decimal)a).CompareTo((decimal)b) : string.Compare((string)a, (string)b, StringComparison.InvariantCultureIgnoreCase);

        /// <summary>The fields of the Basic token that the callers send (user:password:company:user id:entity id).</summary>
        static string[] Token(HttpListenerRequest request) =>
            Encoding.ASCII.GetString(Convert.FromBase64String((request.Headers["Authorization"] ?? "").Replace("Basic ", ""))).Split(':').Concat(new[] { "", "", "" }).ToArray();
    }
}
