using System;
using System.ServiceModel;
using braneTra.ConnectionManager.PortalConnectionProxy;
using Gibraltar.Agent;

namespace braneTra.ConnectionManager
{
	public class ConnectionBuilder
	{
		public static string GetConnectionString(string keyName, string keyExtension)
		{
			int applicationID;
			int connectionID;
			var sconn = "";

			var keys = keyExtension.Split(new[] {'_'}, StringSplitOptions.RemoveEmptyEntries);
			if (keys.Length != 3)
				return "";

			applicationID = int.Parse(keys[1]);
			connectionID = int.Parse(keys[2]);

			try
			{
				var connclient = new ConnectionServiceClient
					{
						Endpoint = {Address = new EndpointAddress(string.Format("http://{0}/Service/ConnectionService.svc", keys[0].Replace('$','/')))}
					};

				var con = connclient.GetConnectionDetail(applicationID, connectionID);
				sconn = string.Format(@"Data source={0};
                                              initial catalog={1};
                                              user id={2};
                                              password={3};
                                              multipleactiveresultsets=True;
                                              App=EntityFramework;",
				                     con.strServerName,
				                     con.strDatabaseName,
				                     con.strUserName,
				                     con.strPassword);
			}
			catch (Exception error)
			{
				Log.RecordException(error, "Connection Builder", true);
			}

			return sconn;
		}
	}
}
