// Stand-in for the sibling applications of the same host (i21, GlobalComponentEngine, EntityManagement, ServicePack) that the Common helpers call over HTTP/JSON.
using System;
using System.Collections.Generic;
using System.Configuration;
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
            int.TryParse(query["start"], out var start);
            var limit = int.TryParse(query["limit"], out var l) ? l : rows.Count;
            return new { data = rows.Skip(start).Take(limit), total = rows.Count };
        }

        /// <summary>The fields of the Basic token that the callers send (user:password:company:user id:entity id).</summary>
        static string[] Token(HttpListenerRequest request) =>
            Encoding.ASCII.GetString(Convert.FromBase64String((request.Headers["Authorization"] ?? "").Replace("Basic ", ""))).Split(':').Concat(new[] { "", "", "" }).ToArray();
    }
}
