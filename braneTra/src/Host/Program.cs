using System;
using System.Collections.Generic;
using System.Reflection;
using System.ServiceModel;
using IdeaBlade.EntityModel.Server;
using braneTra.BusinessObjectServer.Services.SecurityLogin;
using braneTra.VisionCore.BusinessObjectServer.Services.Connection;

namespace braneTra.Host
{
    /// <summary>
    /// Console start of the Business Object Server: opens its services at the addresses of App.config
    /// and runs until Enter or end of input.
    /// </summary>
    public static class Program
    {
        public static readonly Type[] Services = { typeof(LoginService), typeof(ConnectionService) };

        public static List<ServiceHost> Open()
        {
            // The DevForce server hooks (braneTra.ConnectionManager), which the EntityServer finds among the loaded assemblies.
            Assembly.Load("braneTra.ConnectionManager");
            var hosts = new List<ServiceHost>();
            foreach (var service in Services)
            {
                var host = new ServiceHost(service);
                host.Open();
                ServiceHostEvents.HostOpened(host);
                hosts.Add(host);
            }
            return hosts;
        }

        public static void Main()
        {
            var hosts = Open();
            foreach (var host in hosts)
                foreach (var endpoint in host.Description.Endpoints)
                    Console.WriteLine("{0} listening at {1}", host.Description.Name, endpoint.Address.Uri);
            Console.WriteLine("Press Enter to stop.");
            Console.ReadLine();
            foreach (var host in hosts) host.Close();
        }
    }
}
