using System;
using braneTra.TokenManager.TokenProxy;

namespace braneTra.TokenManager
{
	/// <summary>
	/// The server's side of the token seats: asks the TokenService (client endpoint "TokenProxy.ITokenService"
	/// of the application's configuration) for the seat of a user's connection. A failure comes back in the
	/// result (HasError, Exception), never as an exception.
	/// </summary>
	public static class Server
	{
		/// <summary>
		/// Gets the token of the seat that companyID holds on machine for the connection (the service allocates
		/// one when it holds none), or with release set, gives back that user's seats on the machine.
		/// </summary>
		public static TokenResult ProcessToken(string machine, int connectionID, int companyID, string connectionName, string connectionType, string token, bool release)
		{
			TokenServiceClient client = null;
			try
			{
				client = new TokenServiceClient();
				var result = new TokenResult { Token = "" };
				if (release)
					client.ReleaseToken(companyID, machine);
				else
					result = client.ManageToken(new TokenArgs
						{
							MachineID = machine,
							ConnectionID = connectionID,
							CompanyID = companyID,
							ConnectionName = connectionName,
							ConnectionType = connectionType,
							Token = token
						});
				client.Close();
				return result;
			}
			catch (Exception e)
			{
				if (client != null) client.Abort();
				return new TokenResult { Token = "", HasError = true, Exception = e };
			}
		}
	}
}
