// Stand-in for the portal's TokenService: token seats per connection, kept in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using braneTra.TokenManager.TokenProxy;

namespace braneTra.Stubs.ServicesHost
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class TokenService : ITokenService
    {
        class Seat { public string Token; public bool Allocated; public int CompanyID; public string MachineID; }

        readonly Dictionary<int, List<Seat>> seats = new Dictionary<int, List<Seat>>();

        /// <summary>Starts with the seats that each connection of Connections.xml holds.</summary>
        public TokenService()
        {
            foreach (var connection in ConnectionService.Connections())
                GenerateTokens("portal", (int)connection.Attribute("ID"), (int?)connection.Attribute("Seats") ?? 0);
        }

        /// <summary>The seat that the user holds on the machine for the connection, else a free one; an error when none is left.</summary>
        public TokenResult ManageToken(TokenArgs tokenArgs)
        {
            lock (seats)
            {
                List<Seat> list;
                if (!seats.TryGetValue(tokenArgs.ConnectionID, out list)) list = new List<Seat>();
                var seat = list.FirstOrDefault(s => s.Allocated && s.CompanyID == tokenArgs.CompanyID && s.MachineID == tokenArgs.MachineID)
                           ?? list.FirstOrDefault(s => !s.Allocated);
                if (seat == null)
                    return new TokenResult { Token = "", HasError = true, Exception = new Exception("No available Token!") };
                seat.Allocated = true;
                seat.CompanyID = tokenArgs.CompanyID;
                seat.MachineID = tokenArgs.MachineID;
                return new TokenResult { Token = seat.Token };
            }
        }

        public void ReleaseToken(int userID, string machineID)
        {
            lock (seats)
                foreach (var seat in seats.Values.SelectMany(l => l).Where(s => s.Allocated && s.CompanyID == userID && s.MachineID == machineID))
                    seat.Allocated = false;
        }

        /// <summary>Adds numberOfTokens free seats to the connection.</summary>
        public bool GenerateTokens(string identification, int connectionID, int numberOfTokens)
        {
            if (string.IsNullOrEmpty(identification) || numberOfTokens < 1) return false;
            lock (seats)
            {
                if (!seats.ContainsKey(connectionID)) seats[connectionID] = new List<Seat>();
                for (int i = 0; i < numberOfTokens; i++)
                    seats[connectionID].Add(new Seat { Token = Guid.NewGuid().ToString() });
            }
            return true;
        }

        public IAsyncResult BeginManageToken(TokenArgs tokenArgs, AsyncCallback callback, object asyncState) { throw new NotSupportedException(); }
        public TokenResult EndManageToken(IAsyncResult result) { throw new NotSupportedException(); }
        public IAsyncResult BeginReleaseToken(int userID, string machineID, AsyncCallback callback, object asyncState) { throw new NotSupportedException(); }
        public void EndReleaseToken(IAsyncResult result) { throw new NotSupportedException(); }
        public IAsyncResult BeginGenerateTokens(string identification, int connectionID, int numberOfTokens, AsyncCallback callback, object asyncState) { throw new NotSupportedException(); }
        public bool EndGenerateTokens(IAsyncResult result) { throw new NotSupportedException(); }
    }
}
