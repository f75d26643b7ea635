/*
 * Unit tests for the shared braneTra.Common helpers: query binding into GetParameter, LINQ
 * filtering and sorting, duplicate-key messages, raw JSON mapping, currency conversion, the
 * OPTIONS handler, validation through Autofac, AES encryption, path sanitizing, licence loading
 * and the SMS outbox. Tests that touch the web host's configuration, HttpContext or an app config
 * file run in a fresh AppDomain through InDomain and pass their outcome back as the domain's
 * "result" data. The rest run in-process against in-memory objects.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Web;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Routing;
using System.Web.Http.Metadata.Providers;
using System.Web.Http.ModelBinding;
using System.Web.Http.ValueProviders.Providers;
using Autofac;
using braneTra.Common;
using braneTra.Common.Entities;
using braneTra.Common.Ioc;
using FluentValidation;
using Newtonsoft.Json;
using Xunit;

namespace braneTra.Tests
{
    public class CommonTests
    {
        [Fact]
        public void GetParameter_binds_page_limit_filter_and_sort_from_the_query_string()
        {
            // The filter and sort values are escaped JSON arrays, so the binder has to deserialize
            // them from single query values.
            var query = "page=2&limit=25&filter=" + Uri.EscapeDataString("[{\"c\":\"strName\",\"v\":\"ac\",\"co\":\"ct\"}]")
                + "&sort=" + Uri.EscapeDataString("[{\"property\":\"strName\",\"direction\":\"DESC\"}]");
            // QueryStringValueProvider reads the query from the request held in this controller
            // context.
            var action = new HttpActionContext { ControllerContext = new HttpControllerContext { Request = new HttpRequestMessage(HttpMethod.Get, "http://127.0.0.1/api/entity/get?" + query) } };
            var context = new ModelBindingContext
            {
                ModelMetadata = new EmptyModelMetadataProvider().GetMetadataForType(null, typeof(GetParameter)),
                ValueProvider = new QueryStringValueProvider(action, CultureInfo.InvariantCulture)
            };
            // The binder is taken from GetParameter's own ModelBinderAttribute, so the test checks
            // whichever binder the type declares.
            var binder = (IModelBinder)Activator.CreateInstance(typeof(GetParameter).GetCustomAttribute<ModelBinderAttribute>().BinderType);

            Assert.True(binder.BindModel(action, context));
            var param = (GetParameter)context.Model;
            Assert.Equal(2, param.page);
            Assert.Equal(25, param.limit);
            // An absent start stays null, while include is bound to an empty array, not null.
            Assert.Null(param.start);
            Assert.Equal(new[] { "strName", "ac", "ct" }, param.filter.Select(f => new[] { f.c, f.v, f.co }).Single());
            Assert.Equal("DESC", param.sort.Single().direction);
            Assert.Empty(param.include);
        }

        /// <summary>
        /// The properties cover int, string, DateTime, nullable DateTime and byte, so each filter
        /// path meets its own column type.
        /// </summary>
        public class Row
        {
            public int intId { get; set; }
            public string strName { get; set; }
            public DateTime dtmDate { get; set; }
            public DateTime? dtmDue { get; set; }
            public byte bytLevel { get; set; }
        }

        [Fact]
        public void A_ct_filter_and_a_sort_from_the_parameters_pick_and_order_the_rows()
        {
            var rows = new[] { new Row { intId = 1, strName = "Acme" }, new Row { intId = 2, strName = "Bolt" }, new Row { intId = 3, strName = "Zacco" } }.AsQueryable();
            var param = new GetParameter
            {
                filter = new[] { new SearchFilter { c = "strName", v = "c", co = "ct" }, new SearchFilter { c = "strNone", v = "x" }, new SearchFilter { c = "intId", v = "abc" } },
                sort = new[] { new SearchSort { property = "intId", direction = "DESC" } }
            };
            // PagingBySelector applies the DESC sort on intId, so ids 3 and 1 come out in that
            // order.
            Assert.Equal(new[] { 3, 1 }, rows.Filter(param).PagingBySelector(param).Select(r => r.intId).ToArray());
            // With no filter the result is empty unless the second argument is true, in which case
            // all three rows are returned.
            Assert.Empty(rows.Filter(new GetParameter()));
            Assert.Equal(3, rows.Filter(new GetParameter(), true).Count());
            Func<SearchFilter[], int[]> ids = filter => rows.Filter(new GetParameter { filter = filter }).Select(r => r.intId).ToArray();
            // "bw" splits its value on "|^|" and keeps both ends: 2 to 3 matches ids 2 and 3.
            Assert.Equal(new[] { 2, 3 }, ids(new[] { new SearchFilter { c = "intId", v = "2|^|3", co = "bw" } }));
            // Separate filters are combined with and: names containing "o" are Bolt and Zacco, ids
            // 1 to 2 are Acme and Bolt, so only 2 is left.
            Assert.Equal(new[] { 2 }, ids(new[] { new SearchFilter { c = "strName", v = "o", co = "ct" }, new SearchFilter { c = "intId", v = "1|^|2", co = "bw" } }));
            // The array-backed queryable holds the same objects, so the dates become the first day
            // of months 1 to 3 of 2026.
            foreach (var row in rows) row.dtmDate = new DateTime(2026, row.intId, 1);
            // Both conditions in group50 are joined by and: only Feb 1 is on or after Jan 15 and
            // before Feb 15, which gives id 2.
            Assert.Equal(new[] { 2 }, ids(new[] { new SearchFilter { c = "dtmDate", v = "2026-01-15", co = "gte", g = "group50" }, new SearchFilter { c = "dtmDate", v = "2026-02-15", co = "lt", g = "group50", cj = "and" } }));
            // An unparsable date value matches no rows, on both the plain and the nullable date
            // column.
            Assert.Empty(ids(new[] { new SearchFilter { c = "dtmDate", v = "soon", co = "lte" } }));
            Assert.Empty(ids(new[] { new SearchFilter { c = "dtmDue", v = "soon", co = "gt" } }));
            rows.First().bytLevel = 7;
            // The search string checks both strName and bytLevel for "7"; only row 1 has bytLevel
            // 7 and no name contains it.
            Assert.Equal(new[] { 1 }, rows.Where(ExpressionBuilder.GetPredicateBasedOnSearch<Row>("contains:(strName,bytLevel):7")).Select(r => r.intId).ToArray());
        }

        [Fact]
        public void ValidateStatusMessage_turns_a_duplicate_key_error_into_its_message()
        {
            // The error text has the shape of a SQL Server unique-key violation, naming the
            // constraint and the table.
            var error = new Exception("Violation of UNIQUE KEY constraint 'AK_tblEMEntity_strEntityNo'. Cannot insert duplicate key in object 'dbo.tblEMEntity'.");
            var result = new SaveResult { BaseException = error, Exception = new ServerException(error, Error.UniqueViolation, Button.Ok) };
            // With "Entity No" as the field, the message uses the field name; with "Name" it falls
            // back to the entity name.
            Assert.Equal("Entity No already exists!", ValidateStatusMessage.ValidateErrorMessage(result, "Entity", "Entity No"));
            Assert.Equal("Entity already exists!", ValidateStatusMessage.ValidateErrorMessage(result, "Entity", "Name"));
            // Given no names, the message is derived from the duplicate-index error alone:
            // tblEMEntityLocation comes out as "Entity Location".
            result.BaseException = new Exception("Cannot insert duplicate key row in object 'dbo.tblEMEntityLocation' with unique index 'IX_tblEMEntityLocation'. The duplicate key value is (7).");
            Assert.Equal("Entity Location already exists!", ValidateStatusMessage.ValidateErrorMessage(result));
        }

        public class RawContact : RawBaseEntity<RawContact, tblEMEntityToContact>
        {
            public string type { get; set; }
            public int entity { get; set; }
            /// <summary>
            /// AddMap ties each JSON property to its column on tblEMEntityToContact: type to
            /// strUserType and entity to intEntityId.
            /// </summary>
            public RawContact() { AddMap(x => x.type, "strUserType"); AddMap(x => x.entity, "intEntityId"); }
        }

        [Fact]
        public void A_raw_record_becomes_an_entity_that_writes_only_the_fields_its_json_carried()
        {
            // The JSON carries i21_id and type but not entity.
            var raw = JsonConvert.DeserializeObject<List<RawContact>>("[{\"i21_id\":\"7\",\"type\":\"User\"}]", new RawJsonConverter<List<RawContact>>()).Single();
            var link = (tblEMEntityToContact)raw.CreateTargetEntity();
            // Only mapped properties present in the JSON are marked modified, so intEntityId stays
            // out.
            Assert.Equal(new[] { "strUserType" }, link.ModifiedFields);
            // ModifiedDataResolver serializes only the modified fields.
            Assert.Equal("{\"strUserType\":\"User\"}", JsonConvert.SerializeObject(link, new JsonSerializerSettings { ContractResolver = new ModifiedDataResolver() }));
        }

        public class Invoice : IdeaBlade.EntityModel.Entity
        {
            public decimal? dblAmount { get; set; }
            public decimal? dblForeignAmount { get; set; }
        }

        [Fact]
        public void CurrencyManager_converts_base_and_foreign_amounts_through_the_rate()
        {
            var invoice = new Invoice { dblAmount = 100m };
            // The pair links the base field dblAmount to the foreign field dblForeignAmount at a
            // rate of 1.25.
            var manager = new CurrencyManager(invoice, 1.25m) { CurrencyFields = { new CurrencyField("dblAmount", "dblForeignAmount") } };
            // Foreign is base times rate: 100 × 1.25 = 125.
            manager.UpdateForeignValue();
            Assert.Equal(125m, invoice.dblForeignAmount);
            invoice.dblForeignAmount = 50m;
            // Base is foreign divided by rate: 50 ÷ 1.25 = 40.
            manager.UpdateBaseValue();
            Assert.Equal(40m, invoice.dblAmount);
            // With no rate, the foreign value is cleared to null.
            manager.ExchangeRate = null;
            manager.UpdateForeignValue();
            Assert.Null(invoice.dblForeignAmount);
        }

        public class PingController : ApiController
        {
            public string Get() { return "pong"; }
        }

        [Fact]
        public void HttpOptionsMessageHandler_answers_OPTIONS_itself_and_passes_the_rest_on()
        {
            // The web host's configuration switches Mono's configuration to the web's: a domain of its own.
            Assert.Equal("OK NotFound OK \"pong\"", InDomain(SendThroughOptionsHandler, AppDomain.CurrentDomain.SetupInformation));
        }

        /// <summary>Runs the work in a domain of its own and returns the "result" that it set.</summary>
        static object InDomain(CrossAppDomainDelegate work, AppDomainSetup setup)
        {
            // The setup is passed in so that a test can give the domain its own configuration
            // file.
            var domain = AppDomain.CreateDomain("test", null, setup);
            try
            {
                domain.DoCallBack(work);
                // This is null if the work never set "result".
                return domain.GetData("result");
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        static void SendThroughOptionsHandler()
        {
            var config = GlobalConfiguration.Configuration;
            config.Routes.MapHttpRoute("api", "api/{controller}");
            // The handler runs before dispatch, which is how it can answer OPTIONS without
            // reaching a controller action.
            config.MessageHandlers.Add(new HttpOptionsMessageHandler());
            // Outside IIS the web host finds no application assemblies: look in the loaded ones.
            config.Services.Replace(typeof(System.Web.Http.Dispatcher.IAssembliesResolver), new System.Web.Http.Dispatcher.DefaultAssembliesResolver());
            // HttpServer sends requests through the pipeline in memory, with no network listener.
            var client = new HttpClient(new HttpServer(config));
            Func<HttpMethod, string, HttpResponseMessage> send = (method, controller) =>
            {
                var request = new HttpRequestMessage(method, "http://127.0.0.1/api/" + controller);
                // The web host routes the request before the message handlers run.
                request.SetRouteData(new HttpRouteData(new HttpRoute("api/{controller}"), new HttpRouteValueDictionary { { "controller", controller } }));
                return client.SendAsync(request).Result;
            };
            // The GET goes first, so its status and body are read alongside the OPTIONS results.
            var get = send(HttpMethod.Get, "ping");
            AppDomain.CurrentDomain.SetData("result", string.Join(" ", send(HttpMethod.Options, "Ping").StatusCode, send(HttpMethod.Options, "none").StatusCode,
                get.StatusCode, get.Content.ReadAsStringAsync().Result));
        }

        public class ContactLinkValidator : AbstractValidator<tblEMEntityToContact>
        {
            /// <summary>
            /// The only rule is that strUserType must not be empty, so an entity without it fails
            /// on that single property.
            /// </summary>
            public ContactLinkValidator() { RuleFor(x => x.strUserType).NotEmpty(); }
        }

        public class ContactLinks : BusinessLayer<tblEMEntityToContact>
        {
            public ContactLinks() : base(null, new ContactLinkValidator()) { }
        }

        [Fact]
        public void ValidationModule_registers_the_configured_validator_and_Validate_keeps_each_failing_entitys_errors()
        {
            // Two of the three entities lack strUserType, so success is false and statusText holds
            // one entry for each failing entity.
            var validated = new ContactLinks().Validate<tblEMEntityToContact>(new[] { new tblEMEntityToContact(), new tblEMEntityToContact { strUserType = "User" }, new tblEMEntityToContact() }, ValidateAction.Post);
            Assert.False(validated.success);
            Assert.Equal(2, ((List<object>)validated.message.statusText).Count);

            // The temp config declares the Validation section and lists ContactLinkValidator by
            // type name and assembly, for ValidationModule to register.
            var config = Path.Combine(Path.GetTempPath(), "braneTra-ioc-" + Guid.NewGuid().ToString("N") + ".config");
            File.WriteAllText(config, "<configuration><configSections><section name=\"Validation\" type=\"braneTra.Common.Ioc.AutofacConfigurationSection, braneTra.Common\"/></configSections>"
                + "<Validation><Providers><add key=\"" + typeof(ContactLinkValidator).FullName + "\" assembly=\"braneTra.Tests\"/></Providers></Validation></configuration>");
            try
            {
                // Pointing ConfigurationFile at the temp file makes the new domain read that
                // configuration instead of the test host's.
                Assert.Equal("False strUserType", InDomain(ValidateThroughContainer, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config }));
            }
            finally
            {
                // The config file is deleted even when the assertion fails.
                File.Delete(config);
            }
        }

        static void ValidateThroughContainer()
        {
            var builder = new ContainerBuilder();
            builder.RegisterModule(new ValidationModule());
            // The validator comes from the container, so the empty entity fails on strUserType
            // only when the module registered the configured type.
            var result = builder.Build().Resolve<IValidator<tblEMEntityToContact>>().Validate(new tblEMEntityToContact());
            AppDomain.CurrentDomain.SetData("result", result.IsValid + " " + string.Join(",", result.Errors.Select(e => e.PropertyName)));
        }

        [Fact]
        public void AESencryption_round_trips_with_its_password_and_not_with_another()
        {
            var cipher = new AESencryption("s3cret").EncryptTextRandomIV("seats=5");
            // A random IV per call makes two encryptions of the same text differ.
            Assert.NotEqual(cipher, new AESencryption("s3cret").EncryptTextRandomIV("seats=5"));
            Assert.Equal("seats=5", new AESencryption("s3cret").DecryptTextRandomIV(cipher));
            string other;
            // A wrong password may throw during decryption or return other text; either counts as
            // not recovering the plain text.
            try { other = new AESencryption("other").DecryptTextRandomIV(cipher); }
            catch (CryptographicException) { other = null; }
            Assert.NotEqual("seats=5", other);
            // An empty password throws a plain Exception with this message.
            Assert.Equal("Password should not be empty", Assert.Throws<Exception>(() => new AESencryption("").EncryptTextRandomIV("seats=5")).Message);
            Assert.Equal("seats=5", Security.Decrypt(Security.Encrypt("seats=5")));
        }

        [Fact]
        public void Sanitize_refuses_a_path_that_walks_out_of_the_application_folder()
        {
            var inside = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "report.txt");
            // A path inside the base directory comes back unchanged.
            Assert.Equal(inside, Sanitize.ValidatePath(inside));
            var walking = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "etc", "passwd");
            // Four ".." steps climb out of the base directory, so ValidatePath throws "Restricted
            // path.".
            Assert.Equal("Restricted path.", Assert.Throws<Exception>(() => Sanitize.ValidatePath(walking)).Message);
            // After WritePath and ReadIO the "../" sequences are gone.
            Assert.DoesNotContain("../", Sanitizer.ReadIO(Sanitizer.WritePath("../../etc/passwd")));
            Assert.Equal("report.txt", Sanitizer.ReadIO(Sanitizer.WriteFullPath("report.txt")));
            // A plain file name passes ValidateFileName unchanged, case included.
            Assert.Equal("SCAN.PDF", Sanitize.ValidateFileName("SCAN.PDF"));
        }

        [Fact]
        public void Licence_is_refused_without_the_key_of_the_stored_procedure()
        {
            // A request context switches Mono's configuration to the web's, so it gets a domain of its own.
            Assert.Equal("Key cannot be empty", InDomain(LoadLicence, AppDomain.CurrentDomain.SetupInformation));
        }

        static void LoadLicence()
        {
            // No Authorization header: the company is "Z", for which no key is read.
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://127.0.0.1/i21/api/license", ""), new HttpResponse(TextWriter.Null));
            // The constructor is expected to throw; if it does not, "result" stays null and the
            // assertion fails.
            try { new i21License(); }
            catch (Exception e) { AppDomain.CurrentDomain.SetData("result", e.Message); }
        }

        [Fact]
        public void SMS_Send_leaves_the_message_in_the_outbox_and_returns_its_Sid()
        {
            // Send returns the message Sid and appends a line for it to outbox.txt in the temp
            // folder.
            var sid = SMS.Send("+15550100001", "Your code is 4711");
            // The line is found by its Sid followed by a tab, so lines left by earlier runs in the
            // same file do not interfere.
            var line = File.ReadLines(Path.Combine(Path.GetTempPath(), "outbox.txt")).Single(l => l.StartsWith(sid + "\t"));
            // Tab-separated fields end with the number, an empty field and the message text.
            Assert.EndsWith("\t+15550100001\t\tYour code is 4711", line);
        }
    }
}
