/*
 * Exercises the shared helpers that need a live ASP.NET request: the export writers,
 * HttpClientManager, Security and the helpers that post to sibling applications. Each test opens
 * SiblingApps and runs a static method in a fresh AppDomain through InWebDomain, which hands it
 * the sibling host's address as domain data. The static method calls WebRequest.Serve to install
 * HttpContext.Current and a RequestContext, then calls the helpers. It reports back through Result
 * as one "|"-joined string under the domain's "result" key. The test asserts on that string, on
 * files left in a temp folder, or on the requests SiblingApps recorded in Posts, and closes the
 * apps in a finally block.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Hosting;
using braneTra.Common;
using braneTra.Stubs.ServicesHost;
using iTextSharp.text.pdf;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OfficeOpenXml;
using Xunit;

namespace braneTra.Tests
{
    /// <summary>Calls made while serving a request of the application /crm (or another) on the host of the sibling applications' stand-in.</summary>
    [Collection("services")]
    public class CommonHttpTests
    {
        /// <summary>A request to the stand-in's host and port, with its Authorization and ICompany headers; the response body is kept.</summary>
        public class WebRequest : SimpleWorkerRequest
        {
            /// <summary>
            /// Parsed from the "host" data that InWebDomain sets, so every request in the domain
            /// points at the same sibling address; if that data is missing, the Uri constructor
            /// throws on null.
            /// </summary>
            readonly Uri host;
            readonly string authorization, company;
            /// <summary>
            /// Collects every chunk the response flushes, so after an export Body holds the whole
            /// file that the helper wrote to the response.
            /// </summary>
            public readonly MemoryStream Body = new MemoryStream();

            /// <summary>
            /// The base request gets the app's virtual path, the base directory as physical path,
            /// page "api/export" and an empty query; its own output writer is discarded because
            /// SendResponseFromMemory captures the bytes instead.
            /// </summary>
            public WebRequest(string authorization, string company = null, string app = "/crm")
                : base(app, AppDomain.CurrentDomain.BaseDirectory, "api/export", "", TextWriter.Null)
            {
                host = new Uri((string)AppDomain.CurrentDomain.GetData("host"));
                this.authorization = authorization;
                this.company = company;
            }

            public override string GetServerName() => host.Host;
            public override int GetLocalPort() => host.Port;
            /// <summary>
            /// Only the Authorization header is answered and every other known header reads as
            /// null, so a null authorization gives a request with no Authorization header at all.
            /// </summary>
            public override string GetKnownRequestHeader(int index) => index == HeaderAuthorization ? authorization : null;
            public override string MapPath(string path) => AppDomain.CurrentDomain.BaseDirectory;
            /// <summary>
            /// ICompany is sent as an unknown header only when a company is given; Identify uses it
            /// to check the company fallback without a token.
            /// </summary>
            public override string[][] GetUnknownRequestHeaders() => company == null ? new string[0][] : new[] { new[] { "ICompany", company } };
            public override void SendResponseFromMemory(byte[] data, int length) => Body.Write(data, 0, length);

            /// <summary>
            /// Each call replaces HttpContext.Current and the thread's synchronization context, so
            /// a test switches caller or application by calling Serve again; the returned request
            /// keeps its own Body.
            /// </summary>
            public static WebRequest Serve(string authorization, string company = null, string app = "/crm")
            {
                var request = new WebRequest(authorization, company, app);
                HttpContext.Current = new HttpContext(request);
                // Without this context, continuations after awaits inside the helpers would resume
                // on pool threads where HttpContext.Current is null.
                SynchronizationContext.SetSynchronizationContext(new RequestContext(HttpContext.Current));
                return request;
            }
        }

        /// <summary>Resumes awaits with the request's HttpContext, as ASP.NET does.</summary>
        class RequestContext : SynchronizationContext
        {
            readonly HttpContext context;
            public RequestContext(HttpContext context) { this.context = context; }
            /// <summary>
            /// Returning the same instance means every copy taken for a continuation carries the
            /// one captured HttpContext.
            /// </summary>
            public override SynchronizationContext CreateCopy() => this;
            /// <summary>
            /// Post queues the callback to the thread pool and sets both HttpContext.Current and
            /// this context there first, so nested awaits keep resuming with the request; because
            /// nothing waits on the posting thread, blocking on .Result elsewhere in the tests
            /// cannot deadlock.
            /// </summary>
            public override void Post(SendOrPostCallback callback, object state) => ThreadPool.QueueUserWorkItem(_ =>
            {
                HttpContext.Current = context;
                SetSynchronizationContext(this);
                callback(state);
            });
        }

        /// <summary>
        /// Builds a Basic header from colon-joined fields; Identify's expectations show that
        /// "admin:pw:DEMO:1:5:true:9" reads back as user admin, company DEMO, user id 1, entity id
        /// 5, contact True and contact parent 9.
        /// </summary>
        static string Token(string fields) => "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(fields));

        /// <summary>Runs the calls in a domain of their own (a request context switches Mono's configuration to the web's) and returns what they set.</summary>
        static string InWebDomain(CrossAppDomainDelegate calls, SiblingApps apps)
        {
            // The new domain reuses the current setup, so it loads the same assemblies from the
            // same base directory.
            var domain = AppDomain.CreateDomain("web", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // "host" is read by WebRequest's constructor; the two dotted keys give the domain
                // /crm as its virtual path and the base directory as its physical path.
                domain.SetData("host", apps.Address);
                domain.SetData(".appVPath", "/crm");
                domain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
                domain.DoCallBack(calls);
                // This is null if the calls never reached Result.
                return (string)domain.GetData("result");
            }
            finally
            {
                // Unloading in finally discards the domain's web configuration and request state
                // even when the calls throw.
                AppDomain.Unload(domain);
            }
        }

        /// <summary>
        /// A null value shows up as an empty field, for example the "||" in the Identify and
        /// CallSiblings expectations.
        /// </summary>
        static void Result(params object[] values) => AppDomain.CurrentDomain.SetData("result", string.Join("|", values));

        [Fact]
        public void Exports_write_each_kind_of_file_with_the_rows_and_HttpClientManager_fetches_them()
        {
            var apps = SiblingApps.Open();
            try
            {
                // Export runs inside the web domain and returns the temp folder it filled;
                // everything below reads those files from this domain.
                var folder = InWebDomain(Export, apps);
                using (var excel = new ExcelPackage(new FileInfo(Path.Combine(folder, "rows.xlsx"))))
                {
                    var sheet = excel.Workbook.Worksheets[1];
                    // Column 2 is the Name column: its header, then the two rows in table order.
                    Assert.Equal(new object[] { "Name", "Acme", "Zacco" }, new[] { sheet.Cells[1, 2].Value, sheet.Cells[2, 2].Value, sheet.Cells[3, 2].Value });
                }
                Assert.Contains("<td>3</td><td>Zacco</td>", File.ReadAllText(Path.Combine(folder, "rows.doc")));
                // The page's content stream must draw the text "Zacco" with the Tj operator, which
                // shows that rows reached the PDF body.
                Assert.Contains("(Zacco)Tj", Encoding.ASCII.GetString(new PdfReader(Path.Combine(folder, "rows.pdf")).GetPageContent(1)));
                Assert.EndsWith("%%EOF", File.ReadAllText(Path.Combine(folder, "rows.pdf")).TrimEnd());
                using (var excel = new ExcelPackage(new FileInfo(Path.Combine(folder, "empty.xlsx"))))
                {
                    // An emptied table still writes the header row, and the row under it stays
                    // blank.
                    Assert.Equal(new object[] { "Name", null }, new[] { excel.Workbook.Worksheets[1].Cells[1, 2].Value, excel.Workbook.Worksheets[1].Cells[2, 2].Value });
                }
                var dated = File.ReadAllText(Path.Combine(folder, "dated.txt"));
                // The value 20261213 in the m/d/y column comes out as 13.12.2026 under
                // GlobalDateFormat "dd.MM.yyyy", followed by the name and a trailing tab.
                Assert.Contains("\r\n13.12.2026\tAcme\t\r\n", dated);
                // After a blank line, the total row has an empty first column and then 12, the
                // strName value taken from summaryData.
                Assert.Contains("\r\n\r\n\t12\r\n", dated);
                Assert.Contains("\r\n\r\n,12\r\n", File.ReadAllText(Path.Combine(folder, "dated.csv")));
                // The CSV holds the titles from fields as header, then one line per row, with no
                // trailing line break.
                Assert.Equal("Id,Name\r\n1,Acme\r\n3,Zacco", File.ReadAllText(Path.Combine(folder, "rows.csv")));
                Assert.StartsWith("rows\r\n\r\nId\tName\r\n1\tAcme\t\r\n3\tZacco\t", File.ReadAllText(Path.Combine(folder, "rows.txt")));
                // The first fetch returns all three names in order; the second, filtered on "C"
                // and sorted DESC, returns Zacco and Acme; the page query reports a total of 2.
                Assert.Equal(apps.Address + "erp/entitymanagement/api/entity/search Acme,Bolt,Zacco Zacco,Acme 2", File.ReadAllText(Path.Combine(folder, "fetched.txt")));
                Directory.Delete(folder, true);
            }
            finally
            {
                apps.Close();
            }
        }

        static void Export()
        {
            // A fresh GUID folder per run keeps parallel or repeated runs from reading each
            // other's files.
            var folder = Path.Combine(Path.GetTempPath(), "braneTra-export-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Each field maps a table column "c" to a title "t"; the titles become the headers the
            // assertions look for.
            var fields = "[{\"c\":\"intId\",\"t\":\"Id\"},{\"c\":\"strName\",\"t\":\"Name\"}]";
            // Each export gets a new request and a new two-row table, so every file holds only its
            // own response body and the row changes made by one export cannot leak into the next.
            Action<string, Action<DataTable>> write = (file, export) =>
            {
                var request = WebRequest.Serve(Token("admin:pw:DEMO:1:5"));
                var dt = new DataTable();
                dt.Columns.Add("intId", typeof(int));
                dt.Columns.Add("strName");
                dt.Rows.Add(1, "Acme");
                dt.Rows.Add(3, "Zacco");
                export(dt);
                File.WriteAllBytes(Path.Combine(folder, file), request.Body.ToArray());
            };
            write("rows.xlsx", dt => dt.ToExcel("rows", fields));
            write("rows.doc", dt => dt.ToWord("rows", fields));
            write("rows.pdf", dt => dt.ToPdf("rows", fields));
            write("rows.csv", dt => dt.ToCsv("rows", fields));
            write("rows.txt", dt => dt.SearchScreenToTxt(new ExportEntity { Name = "rows", Fields = fields, Parameter = new GetParameter() }));
            write("empty.xlsx", dt => { dt.Rows.Clear(); dt.ToExcel("rows", fields); });
            // An 8-digit number in an m/d/y column is a date in the global format; the last column's total is written whole.
            var dated = new ExportEntity { Name = "dated", Fields = "[{\"c\":\"intId\",\"t\":\"Date\",\"f\":\"m/d/y\"},{\"c\":\"strName\",\"t\":\"Name\"}]", GlobalDateFormat = "dd.MM.yyyy", Parameter = new GetParameter { aggregates = "strName|count" } };
            // summaryData is static, so it is set just for the two dated exports and emptied
            // afterwards to keep the total row out of later output.
            HttpClientManagerExtension.summaryData = "{\"strName\":12}";
            // The 8-digit number is placed in the int column that the dated fields format as
            // m/d/y.
            write("dated.txt", dt => { dt.Rows[0][0] = 20261213; dt.SearchScreenToTxt(dated); });
            write("dated.csv", dt => dt.SearchScreenToCsv(dated));
            HttpClientManagerExtension.summaryData = string.Empty;

            // Serving under /erp/sales makes the manager's address end in "erp" ahead of the
            // entity search Url.
            WebRequest.Serve(Token("admin:pw:DEMO:1:5"), null, "/erp/sales");
            var manager = HttpClientManager.Current;
            manager.CreateClient(new ExportEntity { Url = "/entitymanagement/api/entity/search", Parameter = new GetParameter { limit = 25, columns = "intEntityId:strName" } });
            // Item1 is the DataTable of returned rows; the strName column is present because
            // columns asks for it.
            var rows = manager.Get().Result.Item1;
            File.WriteAllText(Path.Combine(folder, "fetched.txt"), manager.BaseAddress + manager.ClientPath + " " + string.Join(",", rows.Rows.Cast<DataRow>().Select(r => r["strName"])));
            var filter = new[] { new SearchFilter { c = "strName", v = "C", co = "ct" } };
            manager.CreateClient(new ExportEntity { Url = "/entitymanagement/api/entity/search", Parameter = new GetParameter { limit = 25, columns = "intEntityId:strName", filter = filter, sort = new[] { new SearchSort { property = "strName", direction = "DESC" } } } });
            rows = manager.Get().Result.Item1;
            // Get hands back the rows only: the total of one page of the same filter, asked with the manager's client.
            var page = JObject.Parse(manager.Client.GetStringAsync(manager.ClientPath + "?limit=1&filter=" + HttpUtility.UrlEncode(JsonConvert.SerializeObject(filter))).Result);
            File.AppendAllText(Path.Combine(folder, "fetched.txt"), " " + string.Join(",", rows.Rows.Cast<DataRow>().Select(r => r["strName"])) + " " + page["total"]);
            Result(folder);
        }

        [Fact]
        public void Security_reads_the_caller_from_the_token_and_falls_back_without_one()
        {
            var apps = SiblingApps.Open();
            try
            {
                // The first ten fields come from the token, the next six from the ICompany
                // request, and the last from a request carrying neither header.
                Assert.Equal("admin|DEMO|1|5|True|9|dd/MM/yyyy|1.234.567,89|4|Location,Department"
                    + "|Z|ACME|1||M/d/yyyy|2|Z", InWebDomain(Identify, apps));
            }
            finally
            {
                apps.Close();
            }
        }

        static void Identify()
        {
            WebRequest.Serve(Token("admin:pw:DEMO:1:5:true:9"));
            var user = new object[] { Security.GetUserName(), Security.GetCompanyName(), Security.GetUserId(), Security.GetEntityId(), Security.IsContact(), Security.GetContactParentId(),
                Security.GetUserDateFormat().Result, Security.GetUserNumberFormat().Result, Security.GetCurrencyDecimals().Result, string.Join(",", Security.GetUserFilters().Result) };
            // Without a token, only the ICompany header identifies the caller: the user name reads
            // "Z", the company ACME, the entity id 1, the contact flag empty, and the date and
            // decimals take the defaults M/d/yyyy and 2.
            WebRequest.Serve(null, "ACME");
            var company = new object[] { Security.GetUserName(), Security.GetCompanyName(), Security.GetEntityId(), Security.IsContact(), Security.GetUserDateFormat().Result, Security.GetCurrencyDecimals().Result };
            // With neither header, GetCompanyName falls back to "Z".
            WebRequest.Serve(null);
            Result(user.Concat(company).Concat(new[] { Security.GetCompanyName() }).ToArray());
        }

        [Fact]
        public void Sibling_applications_get_what_the_helpers_send()
        {
            var apps = SiblingApps.Open();
            try
            {
                var result = InWebDomain(CallSiblings, apps);
                // Six posts reach the sibling applications, in this order.
                Assert.Equal("auditlog/post notification/post document/uploadfiledocument transaction/post activity/post email/send", string.Join(" ", apps.Posts.Select(p => p.Route)));
                // The audit post is a one-element array that carries the action, the transaction
                // type and the record number passed to Audit.Log.
                var audit = (JObject)JArray.Parse(apps.Posts[0].Text).Single();
                Assert.Equal(new[] { "Updated", "Invoice", "INV-7" }, new[] { (string)audit["strActionType"], (string)audit["strTransactionType"], (string)audit["strRecordNo"] });
                // One notification is sent per recipient, 8 and 9, each from entity 5, the token's
                // entity id.
                Assert.Equal("8:5 9:5", string.Join(" ", JArray.Parse(apps.Posts[1].Text).Select(n => n["intToEntityId"] + ":" + n["intFromEntityId"])));
                // The upload sends the file bytes as the raw body and puts the record id in the
                // query.
                Assert.Equal(new byte[] { 1, 2, 3 }, apps.Posts[2].Body);
                Assert.Contains("intRecordId=7", apps.Posts[2].Query);
                Assert.Equal("?emailId=1", apps.Posts[5].Query);
                var activity = (JObject)JArray.Parse(apps.Posts[4].Text).Single();
                Assert.Equal("AP.view.Invoice 7", activity["strScreen"] + " " + activity["intEntityId"]);
                // The audit, notification, upload and email calls return True;
                // GetStartingNumber(10) yields SO-1 and then SO-2, and 99 yields an empty value.
                Assert.Equal("True|True|SO-1|SO-2||True|True", result);
            }
            finally
            {
                apps.Close();
            }
        }

        static void CallSiblings()
        {
            // This token makes entity 5 the sender, which the notification assertions check.
            WebRequest.Serve(Token("admin:pw:DEMO:1:5"));
            // Email.Send reads the request after an await: RequestContext gives it back, with no other context to restore over it.
            using (ExecutionContext.SuppressFlow())
                Result(Audit.Log(AuditAction.Updated, "Invoice", "INV-7").Result, Notification.Push("Approved", "INV-7 approved", "#/invoice/7", new[] { 8, 9 }).Result,
                    Methods.GetStartingNumber(10).Result, Methods.GetStartingNumber(10).Result, Methods.GetStartingNumber(99).Result,
                    DocumentManager.Upload("a.pdf", "application/pdf", 3, "AP.view.Invoice", 7, 0, new byte[] { 1, 2, 3 }).Result,
                    Email.Send(new[] { 8 }, new int[0], new int[0], "Hi", "Body", "AP.view.Invoice", entityId: 7).Result);
        }
    }
}
