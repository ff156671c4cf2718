// Example: does the part of a recording program that keeps the warehouse catalogue up to date
// through the COM bridge (022, ProgID VELTEVAN.Warehouse.WCFCOMBridge.WarehouseBridgeObject).
using System;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using NLog;
using NLog.Config;
using VELTEVAN.Warehouse.WCFCOMBridge;

namespace VELTEVAN.Examples.WarehouseExample
{
    public static class Program
    {
        /// <summary>
        /// WarehouseExample.exe server recording1 recording2 logsheet
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length < 4)
            {
                Console.Error.WriteLine("usage: WarehouseExample.exe server recording1 recording2 logsheet");
                return 1;
            }
            string server = args[0];
            // Console logging at Trace level shows the log output produced during the calls.
            SimpleConfigurator.ConfigureForConsoleLogging(LogLevel.Trace);

            // The bridge is created late-bound by its ProgID, so the bridge's COM server must be
            // registered.
            IWarehouseBridge bridge = (IWarehouseBridge)Interaction.CreateObject("VELTEVAN.Warehouse.WCFCOMBridge.WarehouseBridgeObject");

            // The steps run in order, and each runs whether or not the previous one failed.
            Run("Catalogue recording " + args[1], () => bridge.AddRecordingFile(args[1], server));
            Run("Catalogue recording " + args[2], () => bridge.AddRecordingFile(args[2], server));
            Run("Catalogue log sheet " + args[3], () => bridge.AddLogSheet(args[3], server));
            Run("Push metadata of " + args[1], () => bridge.UpdateContentFile(args[1], new RecordingFile(args[1]), server));
            Run("Delete recording " + args[2], () => bridge.DeleteContentFile(args[2], server));
            // The delete is repeated to show what the bridge does with a recording already
            // deleted.
            Run("Delete recording " + args[2] + " again", () => bridge.DeleteContentFile(args[2], server));
            Run("Folders", () =>
            {
                // A null answer is treated as no folders.
                WarehouseFolder[] folders = bridge.GetFoldersForWarehouse(server) ?? new WarehouseFolder[0];
                foreach (WarehouseFolder folder in folders)
                {
                    Console.WriteLine("  {0} = {1}", folder.DisplayName, folder.Path);
                }
            });
            Run("Display name", () => Console.WriteLine("  {0}", bridge.GetWarehouseDisplayName(server)));
            Run("File type filter", () => Console.WriteLine("  {0}", string.Join(" ", bridge.GetFileTypeFilter())));
            return 0;
        }

        /// <summary>
        /// Catches ExternalException, the base of COMException, and prints its ErrorCode in hex.
        /// Any other exception ends the program.
        /// </summary>
        private static void Run(string what, Action action)
        {
            try
            {
                action();
                Console.WriteLine("{0}: done", what);
            }
            catch (ExternalException ex)
            {
                Console.WriteLine("{0}: failed, 0x{1:X8}: {2}", what, ex.ErrorCode, ex.Message);
            }
        }
    }
}
