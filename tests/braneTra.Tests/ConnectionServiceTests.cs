using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using braneTra.VisionCore.BusinessObjectServer.Services.Connection;
using Xunit;

namespace braneTra.Tests
{
    [Collection("server")]
    public class ConnectionServiceTests
    {
        [Fact]
        public void GetConnectionKeys_lists_the_keys_of_the_connection_file_and_one_empty_key_without_it()
        {
            var config = Path.Combine(Path.GetTempPath(), "braneTra-config-" + Guid.NewGuid().ToString("N"));
            var old = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
            var hosts = braneTra.Host.Program.Open();
            try
            {
                var factory = new ChannelFactory<IConnectionService>(new BasicHttpBinding(),
                    hosts.SelectMany(h => h.Description.Endpoints).First(e => e.Contract.ContractType == typeof(IConnectionService)).Address);
                var client = factory.CreateChannel();
                Assert.Equal(new[] { "" }, client.GetConnectionKeys().ToArray());

                Directory.CreateDirectory(Path.Combine(config, "braneTra"));
                File.WriteAllText(Path.Combine(config, "braneTra", "Connection.xml"),
                    "<Connections><Connection><ConnectionKey><Demo/><Sandbox/></ConnectionKey></Connection></Connections>");
                Assert.Equal(new[] { "Demo", "Sandbox" }, client.GetConnectionKeys().ToArray());
                factory.Close();
            }
            finally
            {
                foreach (var host in hosts) host.Close();
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", old);
            }
        }
    }
}
