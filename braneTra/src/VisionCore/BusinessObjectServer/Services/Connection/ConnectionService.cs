/*
 * Lists connection key names from Connection.xml in the current user's application-data braneTra
 * folder. It yields the name of each child element under every ConnectionKey inside a Connection
 * element, and a single empty string when the file is missing.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Web;
using System.IO;
using System.Xml.Linq;

namespace braneTra.VisionCore.BusinessObjectServer.Services.Connection
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class ConnectionService : IConnectionService
    {
        public IEnumerable<string> GetConnectionKeys()
        {
            FileInfo file = new FileInfo((System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\braneTra\Connection.xml"));

            // Send empty file back.
            if (!file.Exists) { yield return ""; yield break; }

            // This is an iterator, so the file check and load run only when the caller starts
            // enumerating.
            XDocument document = XDocument.Load(file.FullName);
            var connections = document.Descendants("Connection").Descendants("ConnectionKey");
            foreach (var connection in connections)
            {
                foreach (var item in connection.Elements())
                {
                    // Names, not values, are returned: a ConnectionKey holding elements named Main
                    // and Backup yields "Main" then "Backup".
                    yield return item.Name.ToString();
                }
            }
        }
    }
}
