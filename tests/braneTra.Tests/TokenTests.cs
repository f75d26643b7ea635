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
        public void ProcessToken_gets_the_users_seat_and_returns_failures_in_its_result()
        {
            var unreachable = Server.ProcessToken("pc1", 7, 1, "Demo", "SM", "", false);
            Assert.True(unreachable.HasError);
            Assert.NotNull(unreachable.Exception);
            Assert.Equal("", unreachable.Token);

            var hosts = braneTra.Stubs.ServicesHost.Program.Open();
            try
            {
                new TokenServiceClient().GenerateTokens("portal", 7, 1);
                var token = Server.ProcessToken("pc1", 7, 1, "Demo", "SM", "", false).Token;
                Assert.Equal(token, Server.ProcessToken("pc1", 7, 1, "Demo", "SM", token, false).Token);
                Assert.True(Server.ProcessToken("pc2", 7, 2, "Demo", "SM", "", false).HasError);
                Server.ProcessToken("pc1", 7, 1, "Demo", "SM", token, true);
                Assert.False(Server.ProcessToken("pc2", 7, 2, "Demo", "SM", "", false).HasError);
            }
            finally
            {
                foreach (var host in hosts) host.Close();
            }
        }
    }
}
