/*
 * Opens the services host for each test, logs in through braneTraGlobalEntities with a domain
 * string, and checks the ConnectionManager hooks: a token and roles at login, seat limits, a data
 * source key built from the portal, an audit entry for a save, and a traced refusal when a save
 * finds no seat. Hosts are closed in finally blocks, so the next test can open them again. xUnit
 * runs the tests of one collection one at a time, which keeps them from opening the same endpoints
 * together.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using braneTra.ConnectionManager;
using braneTra.ConnectionManager.AuditProxy;
using braneTra.ConnectionManager.PortalConnectionProxy;
using braneTra.Model;
using braneTra.TokenManager;
using IdeaBlade.EntityModel;
using IdeaBlade.EntityModel.Server;
using Xunit;

namespace braneTra.Tests
{
    /// <summary>The braneTra.ConnectionManager server hooks through the DevForce stand-in and the services host.</summary>
    [Collection("services")]
    public class ServerHookTests
    {
        // The portal's and the audit trail's host, from the client endpoints of the program's App.config.
        static string Host<T>(ClientBase<T> client) where T : class => client.Endpoint.Address.Uri.Authority;
        /// <summary>
        /// Authority is the host and port of the endpoint address.
        /// </summary>
        static string Portal => Host(new ConnectionServiceClient());

        // Company 1 on a machine, connection 1 of the services host's Connections.xml (two seats).
        static braneTraGlobalEntities LoggedIn(string machine)
        {
            var manager = new braneTraGlobalEntities();
            // User "1" logs in with an empty password; the domain's underscore-separated parts
            // include the audit host, and the shorter "1_Demo_pc1_SM" is refused.
            manager.Login(new LoginCredential("1", "", "1_Demo_" + machine + "_" + Host(new AuditServiceClient()) + "_SM"));
            return manager;
        }

        static void Close(List<ServiceHost> hosts)
        {
            foreach (var host in hosts) host.Close();
        }

        [Fact]
        public void Login_with_a_well_formed_domain_gets_a_token_and_the_roles_a_short_domain_is_refused()
        {
            // Open returns the hosts it opened, and Close shuts them again.
            var hosts = braneTra.Stubs.ServicesHost.Program.Open();
            try
            {
                var principal = LoggedIn("pc1").Principal;
                // The identity name is the seat token, a GUID string.
                Assert.True(Guid.TryParse(principal.Identity.Name, out _));
                Assert.True(principal.IsInRole("admin") && principal.IsInRole("read"));
                // A second login on the same machine gets the same token, because the seat held
                // for that company and machine is reused.
                Assert.Equal(principal.Identity.Name, LoggedIn("pc1").Principal.Identity.Name);

                var refused = Assert.Throws<LoginException>(() => new braneTraGlobalEntities().Login(new LoginCredential("1", "", "1_Demo_pc1_SM")));
                Assert.Equal("Invalid credentials!", refused.Message);
            }
            finally { Close(hosts); }
        }

        [Fact]
        public void Login_is_refused_without_the_token_service_or_a_free_seat()
        {
            // With the hosts closed, no token can be had and the login fails.
            Assert.Throws<LoginException>(() => LoggedIn("pc1"));
            var hosts = braneTra.Stubs.ServicesHost.Program.Open();
            try
            {
                LoggedIn("pc1");
                LoggedIn("pc2");
                // pc1 and pc2 take both seats, so pc3 finds none free, and the service's message
                // becomes the login exception's message.
                Assert.Equal("No available Token!", Assert.Throws<LoginException>(() => LoggedIn("pc3")).Message);
            }
            finally { Close(hosts); }
        }

        [Fact]
        public void Data_source_key_is_built_from_the_portals_connection_detail()
        {
            var hosts = braneTra.Stubs.ServicesHost.Program.Open();
            try
            {
                // The extension has the form of Server.GlobalKey: the portal, the connection and the global (module) ID.
                var resolver = new CustomDataSourceKeyResolver();
                // The key name is the data source name joined to the extension.
                var key = resolver.GetKey("braneTraGlobalEntities", Portal + "_1_2", true);
                Assert.Equal("braneTraGlobalEntities_" + Portal + "_1_2", key.Name);
                Assert.Contains("Data source=localhost;", key.ConnectionString);
                Assert.Contains("initial catalog=braneTraDemo;", key.ConnectionString);

                // An unknown global ID, an extension missing its global ID, and a false last
                // argument each give no key.
                Assert.Null(resolver.GetKey("braneTraGlobalEntities", Portal + "_1_3", true));
                Assert.Null(resolver.GetKey("braneTraGlobalEntities", Portal + "_1", true));
                Assert.Null(resolver.GetKey("braneTraGlobalEntities", Portal + "_1_2", false));
            }
            finally { Close(hosts); }
        }

        [Fact]
        public void A_save_is_audited_with_the_users_machine_and_the_saved_row()
        {
            var hosts = braneTra.Stubs.ServicesHost.Program.Open();
            try
            {
                var manager = LoggedIn("pc1");
                var term = new tblSMTerm { strTerm = "audited" };
                manager.AddEntity(term);
                Assert.True(manager.SaveChanges().Ok);
                // The saved term is found through the same logged-in manager.
                Assert.Single(new EntityQuery<tblSMTerm>("tblSMTerm", manager).Where(t => t.intTermID == term.intTermID));

                tblAuditMaster entry = null;
                // Polls up to 50 times, 100 ms apart, because the entry may not be there right
                // after the save.
                for (var i = 0; i < 50 && entry == null; i++, Thread.Sleep(100))
                    foreach (var log in new AuditServiceClient().GetAuditLogs("braneTra Suite", 0, 1000))
                        if (log.Details.Length == 1 && log.Details[0].strTableName == "tblSMTerm" && log.Details[0].strRecordID == term.intTermID.ToString())
                            entry = log;
                Assert.Equal("pc1", entry.strMachineID);
                Assert.Equal("Inserted", entry.Details[0].strType);
            }
            finally { Close(hosts); }
        }

        [Fact]
        public void A_save_without_the_users_seat_is_refused_and_recorded_by_the_error_interceptor()
        {
            var hosts = braneTra.Stubs.ServicesHost.Program.Open();
            var trace = new Listener();
            try
            {
                var manager = LoggedIn("pc1");
                // After this call pc1 holds no seat: otherwise pc3's login below would find both
                // seats taken and throw.
                Server.ProcessToken("pc1", 1, 1, "Demo", "SM", manager.Principal.Identity.Name, true);
                LoggedIn("pc2");
                LoggedIn("pc3");
                // The listener is added after the logins, so it collects only what the save
                // traces.
                Trace.Listeners.Add(trace);
                manager.AddEntity(new tblSMTerm { strTerm = "refused" });
                // The save asks for pc1's seat again, and none is free.
                Assert.Equal("No available Token!", Assert.Throws<EntityServerException>(() => manager.SaveChanges()).Message);

                // The error interceptor traces both the message and the user's token.
                Assert.Contains(trace.Lines, l => l.Contains("No available Token!") && l.Contains(manager.Principal.Identity.Name));
                // Reads through pc2, which holds a seat, to show that nothing was stored.
                Assert.DoesNotContain(new EntityQuery<tblSMTerm>("tblSMTerm", LoggedIn("pc2")), t => t.strTerm == "refused");
            }
            finally
            {
                // Removing the listener stops it from collecting trace lines from later tests.
                Trace.Listeners.Remove(trace);
                Close(hosts);
            }
        }

        /// <summary>
        /// Each Write or WriteLine call is stored as one entry, so a message split over several
        /// calls lands in several entries.
        /// </summary>
        class Listener : TraceListener
        {
            public readonly List<string> Lines = new List<string>();
            public override void Write(string message) => Lines.Add(message);
            public override void WriteLine(string message) => Lines.Add(message);
        }
    }
}
