// Stand-in for the services that the server calls and can't have here (TokenService, AuditService): one console host on 127.0.0.1.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.ServiceModel;

namespace braneTra.Stubs.ServicesHost
{
    public static class Program
    {
        public static readonly Type[] Services = { typeof(TokenService), typeof(AuditService) };

        /// <summary>Opens each service at the addresses of this program's own App.config (appSettings), whichever process runs it.</summary>
        public static List<ServiceHost> Open()
        {
            var config = ConfigurationManager.OpenExeConfiguration(typeof(Program).Assembly.Location);
            var hosts = new List<ServiceHost>();
            foreach (var service in Services)
            {
                var host = new ServiceHost(service);
                host.AddServiceEndpoint(service.GetInterfaces()[0], new BasicHttpBinding(), config.AppSettings.Settings[service.Name].Value);
                host.Open();
                hosts.Add(host);
            }
            return hosts;
        }

        public static void Main()
        {
            var hosts = Open();
            var apps = SiblingApps.Open();
            Console.WriteLine("Sibling applications listening at {0}", apps.Address);
            foreach (var host in hosts)
                foreach (var endpoint in host.Description.Endpoints)
                    Console.WriteLine("{0} listening at {1}", host.Description.Name, endpoint.Address.Uri);
            Console.WriteLine("Press Enter to stop.");
            Console.ReadLine();
            foreach (var host in hosts) host.Close();
            apps.Close();
        }
    }
}
