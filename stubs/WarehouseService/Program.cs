// Stand-in for the warehouse server (not in the repository); see Warehouse.cs.
using System;
using System.Collections.Generic;
using System.ServiceModel;
using VELTEVAN.Warehouse.Interfaces;

namespace VELTEVAN.Stubs.WarehouseService
{
    /// <summary>
    /// Builds one in-memory Warehouse from the command line, where each "displayName=path" argument
    /// becomes a folder and an argument without "=" is used as both name and path. It then hosts
    /// the two update services and the configuration service until Enter is pressed.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// WarehouseService.exe [-port N] name [displayName=path ...]
        /// Serves http://localhost:N/Warehouse/{ContentUpdater,LogSheetUpdater,Configuration}
        /// (N is 8731 unless given) until Enter is pressed.
        /// </summary>
        public static int Main(string[] args)
        {
            int port = 8731;
            int first = 0;
            if (args.Length >= 2 && args[0] == "-port")
            {
                port = int.Parse(args[1]);
                first = 2;
            }
            if (args.Length <= first)
            {
                Console.Error.WriteLine("usage: WarehouseService.exe [-port N] name [displayName=path ...]");
                return 1;
            }
            Warehouse warehouse = new Warehouse { Name = args[first] };
            for (int i = first + 1; i < args.Length; i++)
            {
                string[] folder = args[i].Split(new[] { '=' }, 2);
                warehouse.Folders.Add(new WarehouseFolder(folder[0], folder[folder.Length - 1], null, null));
            }

            List<ServiceHost> hosts = Start(warehouse, port);
            Console.WriteLine("Warehouse \"{0}\" serving on http://localhost:{1}/Warehouse/ with {2} folders; press Enter to stop.",
                warehouse.Name, port, warehouse.Folders.Count);
            Console.ReadLine();
            hosts.ForEach(h => h.Close());
            return 0;
        }

        /// <summary>
        /// Opens the three services of the warehouse on localhost.
        /// </summary>
        public static List<ServiceHost> Start(Warehouse warehouse, int port)
        {
            string baseAddress = string.Format("http://localhost:{0}/Warehouse/", port);
            List<ServiceHost> hosts = new List<ServiceHost>();
            hosts.Add(Open(new UpdateService(warehouse, WarehouseComponent.ContentUpdater), typeof(IWarehouseUpdate), baseAddress + "ContentUpdater"));
            hosts.Add(Open(new UpdateService(warehouse, WarehouseComponent.LogsheetUpdater), typeof(IWarehouseUpdate), baseAddress + "LogSheetUpdater"));
            hosts.Add(Open(new ConfigurationService(warehouse), typeof(IConfiguration), baseAddress + "Configuration"));
            return hosts;
        }

        private static ServiceHost Open(object service, Type contract, string address)
        {
            ServiceHost host = new ServiceHost(service);
            host.AddServiceEndpoint(contract, new BasicHttpBinding(), address);
            host.Open();
            return host;
        }
    }
}
