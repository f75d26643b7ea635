using System;
using braneTra.TokenManager;
using braneTra.TokenManager.TokenProxy;
using Xunit;

namespace braneTra.Tests
{
    [Collection("services")]
    public class TokenTests
    {
        static TokenArgs Args(int company, string machine) =>
            new TokenArgs { ConnectionID = 7, CompanyID = company, MachineID = machine, ConnectionName = "Demo", ConnectionType = "SM", Token = "" };

        [Fact]
        public void TokenService_allocates_seats_up_to_those_generated_and_releases_them()
        {
            var hosts = braneTra.Stubs.ServicesHost.Program.Open();
            try
            {
                var client = new TokenServiceClient();
                Assert.True(client.GenerateTokens("portal", 7, 2));
                var first = client.ManageToken(Args(1, "pc1"));
                Assert.False(first.HasError);
                Assert.Equal(first.Token, client.ManageToken(Args(1, "pc1")).Token);
                Assert.NotEqual(first.Token, client.ManageToken(Args(2, "pc2")).Token);
                var refused = client.ManageToken(Args(3, "pc3"));
                Assert.True(refused.HasError);
                Assert.Equal("No available Token!", refused.Exception.Message);

                client.ReleaseToken(1, "pc1");
                Assert.False(client.ManageToken(Args(3, "pc3")).HasError);
                client.Close();
            }
            finally
            {
                foreach (var host in hosts) host.Close();
            }
        }

        [Fact]
        public void ProcessToken_returns_the_failure_in_its_result()
        {
            var result = Server.ProcessToken("pc1", 7, 1, "Demo", "SM", "", false);
            Assert.True(result.HasError);
            Assert.NotNull(result.Exception);
            Assert.Equal("", result.Token);
        }
    }
}
