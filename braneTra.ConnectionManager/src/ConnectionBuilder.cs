/*
 * Turns an underscore-separated key into an SQL Server connection string by asking a remote
 * connection service for the server, database and credentials. The key extension must split into
 * exactly three parts: a host with $ standing for /, an application ID and a connection ID. A
 * wrong part count returns an empty string, and a failure while contacting the service is logged
 * and also returns an empty string.
 */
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
			var connectionString = "";

			// For "srv01$app_4_12" the host is "srv01/app", application 4 and connection 12;
			// RemoveEmptyEntries stops doubled underscores from making extra parts.
			var keys = keyExtension.Split(new[] {'_'}, StringSplitOptions.RemoveEmptyEntries);
			if (keys.Length != 3)
				return "";

			applicationID = int.Parse(keys[1]);
			connectionID = int.Parse(keys[2]);

			try
			{
				var client = new ConnectionServiceClient
					{
						Endpoint = {Address = new EndpointAddress(string.Format("http://{0}/Service/ConnectionService.svc", keys[0].Replace('$','/')))}
					};

				var detail = client.GetConnectionDetail(applicationID, connectionID);
				// The verbatim string keeps its line breaks and indentation in the result, with
				// the settings still separated by semicolons.
				connectionString = string.Format(@"Data source={0};
                                              initial catalog={1};
                                              user id={2};
                                              password={3};
                                              multipleactiveresultsets=True;
                                              App=EntityFramework;",
				                     detail.strServerName,
				                     detail.strDatabaseName,
				                     detail.strUserName,
				                     detail.strPassword);
			}
			catch (Exception error)
			{
				Log.RecordException(error, "Connection Builder", true);
			}

			return connectionString;
		}
	}
}
