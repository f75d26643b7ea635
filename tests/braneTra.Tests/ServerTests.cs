/*
 * Opens the business-object server's hosts and calls its login and connection services over
 * channels built from the hosts' own endpoints. The tests share one xUnit collection, so they
 * don't run in parallel with each other.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using braneTra.BusinessObjectServer.Services.SecurityLogin;
using braneTra.VisionCore.BusinessObjectServer.Services.Connection;
using Xunit;

namespace braneTra.Tests
{
    [Collection("server")]
    public class ServerTests
    {
        /// <summary>
        /// Takes the first endpoint among all hosts whose contract is T and opens a
        /// BasicHttpBinding channel to its address; First throws when no host exposes T.
        /// </summary>
        static T Client<T>(System.Collections.Generic.List<ServiceHost> hosts) =>
            new ChannelFactory<T>(new BasicHttpBinding(), hosts.SelectMany(h => h.Description.Endpoints).First(e => e.Contract.ContractType == typeof(T)).Address).CreateChannel();

        [Fact]
        public void LoginService_inserts_users_of_a_portal_connection_and_lists_them()
        {
            var hosts = braneTra.Host.Program.Open();
            try
            {
                var client = Client<ILoginService>(hosts);
                // Counting first lets the test pass with users already stored from earlier runs.
                var before = client.GetSecurityUsers("http://127.0.0.1:8732", 1, 1).Count();
                Assert.True(client.InsertUser("server-ann", "http://127.0.0.1:8732", 1, 1));
                Assert.True(client.InsertUser("server-ben", "http://127.0.0.1:8732", 1, 1));
                // A user name already inserted is refused with false.
                Assert.False(client.InsertUser("server-ann", "http://127.0.0.1:8732", 1, 1));
                Assert.Equal(before + 2, client.GetSecurityUsers("http://127.0.0.1:8732", 1, 1).Count());

                // The obsolete operation answers with a fault that carries its message in the
                // detail.
                var fault = Assert.Throws<FaultException<ExceptionDetail>>(() => client.GetSecurityUser("server-ann", "x", "http://127.0.0.1:8732", 1, 1));
                Assert.Equal("This service is now obsolete.", fault.Detail.Message);
            }
            finally
            {
                foreach (var host in hosts) host.Close();
            }
        }

        [Fact]
        public void GetConnectionKeys_lists_the_keys_of_the_connection_file_and_one_empty_key_without_it()
        {
            // A fresh folder gives each run an empty configuration home.
            var config = Path.Combine(Path.GetTempPath(), "braneTra-config-" + Guid.NewGuid().ToString("N"));
            var old = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
            var hosts = braneTra.Host.Program.Open();
            try
            {
                var client = Client<IConnectionService>(hosts);
                // Without a connection file, the service lists one empty key.
                Assert.Equal(new[] { "" }, client.GetConnectionKeys().ToArray());

                Directory.CreateDirectory(Path.Combine(config, "braneTra"));
                // The file is written after the hosts opened, and the next call sees it, so the
                // service reads it when called; each child element of ConnectionKey becomes one
                // key.
                File.WriteAllText(Path.Combine(config, "braneTra", "Connection.xml"),
                    "<Connections><Connection><ConnectionKey><Demo/><Sandbox/></ConnectionKey></Connection></Connections>");
                Assert.Equal(new[] { "Demo", "Sandbox" }, client.GetConnectionKeys().ToArray());
            }
            finally
            {
                foreach (var host in hosts) host.Close();
                // Restores the variable and deletes the folder so that later tests see the old
                // configuration.
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", old);
                if (Directory.Exists(config)) Directory.Delete(config, true);
            }
        }
    }
}
