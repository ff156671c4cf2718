/*
 * Exposes warehouse operations to COM callers by forwarding each call to a WCF service on the
 * named warehouse server and turning service faults into COM errors. Update and delete calls go
 * through GetUpdateClient, which builds a WarehouseUpdateClient from a named endpoint in the
 * configuration and swaps its host for the given server. Folder and name queries build a
 * ConfigurationClient from the ConfigServiceEndpoint configuration and replace the text
 * "localhost" in its address. Each public method opens one client per call, closes it in finally,
 * and logs through LogMessage, which throttles repeated error messages per file name using a
 * static, lock-guarded timestamp table shared by all instances.
 */
using System;

using System.ServiceModel;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Collections.Generic;
using System.Diagnostics;
using System.Configuration;

using NLog;

using VELTEVAN.Warehouse.ContentUpdateService;
using VELTEVAN.Warehouse.ConfigService;
using System.Collections.Specialized;
using VELTEVAN.Warehouse.Properties;

using VELTEVAN.Interop.FoundationObjectInterfaces;

namespace VELTEVAN.Warehouse.WCFCOMBridge
{
    /// <summary>
    /// Registered for COM under a fixed class identifier and ProgId. With ClassInterfaceType.None,
    /// COM clients reach the members only through IWarehouseBridge.
    /// </summary>
    [Guid("48986245-C681-37FA-B975-DE88CD9FEEA0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [ProgId("VELTEVAN.Warehouse.WCFCOMBridge.WarehouseBridgeObject")]
    public class WarehouseBridge : IWarehouseBridge
    {
        /// <summary>
        /// Shared by every instance. NLog takes the logger name from this class.
        /// </summary>
        private static Logger s_logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Maps a repeater ID (a file name in the error paths) to the time its last message was
        /// actually written. It is static and shared by all instances, so LogMessage and
        /// TryGetLastLogged only touch it under a lock on the dictionary itself.
        /// </summary>
        private static Dictionary<string, DateTime> s_lastLoggedTimeIndex = 
            new Dictionary<string, DateTime>();
        
        /// <summary>
        /// Selects the configured endpoint name GetUpdateClient uses: logsheet calls map to
        /// LogSheetUpdaterEndpoint and everything else to ContentUpdaterEndpoint.
        /// </summary>
        private enum WarehouseClientType { ContentUpdaterClient, LogsheetUpdaterClient };

        #region IWarehouseBridge Members

        /// <summary>
        /// COM activation through the ProgId needs a public parameterless constructor. No state is
        /// set up here because every method creates its own client.
        /// </summary>
        public WarehouseBridge()
        {
        }

        /// <summary>
        ///  Instructps the warehouse server to add a logsheet to the warehouse catalogue
        /// </summary>
        /// <param name="fileName">The file to add to the catalogue</param>
        /// <param name="warehouseServer">The address of the warehouse server upon which to perform the update</param>
        public void AddLogSheet(string fileName, string warehouseServer)
        {
            // Trace messages pass an empty repeater ID, so they are never throttled.
            LogMessage(string.Empty, LogLevel.Trace, "Adding logsheet {0} to warehouse {1}", fileName, warehouseServer);

            // Declared outside the try so the finally block can close it. It stays null if
            // GetUpdateClient throws.
            WarehouseUpdateClient client = null;
            try
            {
                client = 
                    GetUpdateClient(WarehouseClientType.LogsheetUpdaterClient,
                                    warehouseServer);
                // Logsheets use the same UpdateFile call as recordings. Only the endpoint chosen
                // above differs.
                client.UpdateFile(fileName);
            }
            catch (FaultException<ContentUpdateService.WarehouseErrorDetail> ex)
            {
                LogMessage(fileName, LogLevel.Error, "Error adding logsheet {0} to warehouse {1}.\n{2}", fileName, warehouseServer, ex.ToString());
                // Rethrown as ExternalException so the COM caller receives the service's ErrorCode
                // as the HRESULT. The file name is the repeater ID, so if the same file fails
                // again within its configured interval, the error is not logged again.
                throw new ExternalException(ex.Message, ex.Detail.ErrorCode);
            }
            catch (Exception ex)
            {
                // Any other failure is logged and rethrown unchanged, keeping its own HResult.
                // This includes a null server address failing inside GetUpdateClient.
                LogMessage(fileName, LogLevel.Error, "Error adding logsheet {0} to warehouse {1}.\n{2}", fileName, warehouseServer, ex.ToString());
                throw;
            }
            finally
            {
                // Close throws CommunicationObjectFaultedException when the channel faulted during
                // the call. That exception is swallowed so the caller sees the exception already
                // in flight, if any.
                try
                {
                    if (client != null)
                    {
                        client.Close();
                    }
                }
                catch (CommunicationObjectFaultedException)
                {
                }
            }
        }

        /// <summary>
        /// Instruct the warehouse server to delete a logsheet from the warehouse catalogue
        /// </summary>
        /// <param name="fileName">The file to remove from the catalogue</param>
        /// <param name="warehouseServer">The address of the warehouse server upon which to perform the update</param>
        public void DeleteLogSheet(string fileName, string warehouseServer)
        {
            LogMessage(string.Empty, LogLevel.Trace, "Deleting logsheet {0} from warehouse {1}", fileName, warehouseServer);

            WarehouseUpdateClient client = null;
            try
            {
                client = 
                    GetUpdateClient(WarehouseClientType.LogsheetUpdaterClient,
                                    warehouseServer);
                // The file name itself is the key passed to the service for deletion.
                client.DeleteItem(fileName);
            }
            catch (FaultException<ContentUpdateService.WarehouseErrorDetail> ex)
            {
                LogMessage(fileName, LogLevel.Error, "Error deleting logsheet {0} from warehouse {1}.\n{2}", fileName, warehouseServer, ex.ToString());
                throw new ExternalException(ex.Message, ex.Detail.ErrorCode);
            }
            catch (Exception ex)
            {
                LogMessage(fileName, LogLevel.Error, "Error deleting logsheet {0} from warehouse {1}.\n{2}", fileName, warehouseServer, ex.ToString());
                throw;
            }
            finally
            {
                try
                {
                    if (client != null)
                    {
                        client.Close();
                    }
                }
                catch (CommunicationObjectFaultedException)
                {
                }
            }
        }

        /// <summary>
        ///  Instructs teh warehouse server to add the specified file to the warehouse catalogue
        /// </summary>
        /// <param name="fileName">The file to add to the catalouge</param>
        /// <param name="warehouseServer">The address of the warehouse server upon which to perform the update</param>
        public void AddRecordingFile(string fileName, string warehouseServer)
        {
            LogMessage(string.Empty, LogLevel.Trace, "Adding recording {0} to warehouse {1}", fileName, warehouseServer);

            WarehouseUpdateClient client = null;
            try
            {
                client =
                    GetUpdateClient(
                        WarehouseClientType.ContentUpdaterClient,
                        warehouseServer);
                client.UpdateFile(fileName);
            }
            catch (FaultException<ContentUpdateService.WarehouseErrorDetail> ex)
            {
                LogMessage(fileName, LogLevel.Error, "Error adding recording {0} to warehouse {1}.\n{2}", fileName, warehouseServer, ex.ToString());
                throw new ExternalException(ex.Message, ex.Detail.ErrorCode);
            }
            catch (Exception ex)
            {
                LogMessage(fileName, LogLevel.Error, "Error adding recording {0} to warehouse {1}.\n{2}", fileName, warehouseServer, ex.ToString());
                throw;
            }
            finally
            {
                try
                {
                    if (client != null)
                    {
                        client.Close();
                    }
                }
                catch (CommunicationObjectFaultedException)
                {
                }
            }
        }

        /// <summary>
        /// Builds a full CatalogueItem from the COM content file's metadata and sends it with
        /// UpdateItem over the content endpoint. The service is not asked to read the file, unlike
        /// UpdateFile.
        /// </summary>
        public void UpdateContentFile(string sessionFile, ITREContentFile contentFile, string warehouseServer)
        {
            LogMessage(string.Empty, LogLevel.Trace, "Updating recording {0} to warehouse {1}", sessionFile, warehouseServer);

            WarehouseUpdateClient client = null;
            try
            {
                client =
                    GetUpdateClient(
                        WarehouseClientType.ContentUpdaterClient,
                        warehouseServer);

                CatalogueItem newItem = new CatalogueItem();
                newItem.FilePath = sessionFile;

                ITREPropertyCollection contentProperties = contentFile.Properties;

                newItem.ContentType = contentFile.ContentType;
                newItem.Label = contentFile.Label;
                // StartTime and EndTime are read as Windows FILETIME values (100-nanosecond ticks
                // since 1601 UTC), so the item holds UTC times.
                newItem.Start = DateTime.FromFileTimeUtc(contentFile.StartTime);
                newItem.End = DateTime.FromFileTimeUtc(contentFile.EndTime);
                if (contentProperties.HasProperty("duration"))
                {
                    // An explicit duration property takes precedence. Convert.ToInt64 throws
                    // FormatException or InvalidCastException for a value it cannot convert, and
                    // the general catch logs and rethrows that.
                    newItem.Duration = Convert.ToInt64(contentProperties.GetProperty("duration"));
                }
                else
                {
                    // Otherwise the duration is derived in milliseconds from the span. A start of
                    // 10:00:00 and an end of 10:01:30 give 90000, and the cast drops any
                    // fractional millisecond.
                    newItem.Duration = (Int64)(newItem.End - newItem.Start).TotalMilliseconds;
                }

                if (contentProperties.HasProperty("size"))
                {
                    newItem.Size = Convert.ToInt64(contentProperties.GetProperty("size"));
                }
                else
                {
                    // Without a size property, the item is sent with size zero.
                    newItem.Size = 0;
                }

                if (contentProperties.HasProperty("typedescription"))
                {
                    newItem.TypeDescription = contentProperties.GetProperty("typedescription").ToString();
                }
                else
                {
                    // Without a typedescription property, the raw content type doubles as the
                    // description.
                    newItem.TypeDescription = newItem.ContentType;
                }

                // Defaults to Unsealed, and a protected property overrides it with its integer
                // value. Enum.ToObject does not check that the number is a defined SealedState
                // member, so any integer is passed through.
                newItem.SealedState = SealedState.Unsealed;
                if (contentProperties.HasProperty("protected"))
                {
                    int sealedState = Convert.ToInt32(contentProperties.GetProperty("protected"));
                    newItem.SealedState = (SealedState)Enum.ToObject(typeof(SealedState), sealedState);
                }

                client.UpdateItem(newItem);
            }
            catch (FaultException<ContentUpdateService.WarehouseErrorDetail> ex)
            {
                LogMessage(sessionFile, LogLevel.Error, "Error updating recording {0} to warehouse {1}.\n{2}", sessionFile, warehouseServer, ex.ToString());
                throw new ExternalException(ex.Message, ex.Detail.ErrorCode);
            }
            catch (Exception ex)
            {
                LogMessage(sessionFile, LogLevel.Error, "Error updating recording {0} to warehouse {1}.\n{2}", sessionFile, warehouseServer, ex.ToString());
                throw;
            }
            finally
            {
                try
                {
                    if (client != null)
                    {
                        client.Close();
                    }
                }
                catch (CommunicationObjectFaultedException)
                {
                }
            }
        }

        /// <summary>
        /// Returns the folders configured on a warehouse, or null rather than an empty array when
        /// the service reports none.
        /// </summary>
        public WarehouseFolder[] GetFoldersForWarehouse(string warehouseServer)
        {
            LogMessage(string.Empty, LogLevel.Trace, "Getting configured folders for warehouse {0}", warehouseServer);

            ConfigurationClient client = null;

            List<WarehouseFolder> folderList = new List<WarehouseFolder>();
            try
            {
                // The endpoint named ConfigServiceEndpoint supplies the binding and a template
                // address. Only the host text is changed below.
                client = new ConfigurationClient("ConfigServiceEndpoint");
                string warehouseEndpointAddress = client.Endpoint.Address.Uri.AbsoluteUri;
                string warehouseSystemAddress = warehouseServer;
                if (warehouseServer.StartsWith(@"trw://", StringComparison.OrdinalIgnoreCase))
                {
                    warehouseSystemAddress = warehouseServer.Substring(@"trw://".Length).Trim();
                }

                warehouseEndpointAddress = warehouseEndpointAddress.Replace("localhost", warehouseSystemAddress);
                client.Endpoint.Address = new EndpointAddress(warehouseEndpointAddress);

                ConfigService.WarehouseFolder[] folders = client.GetFolders();
                foreach (ConfigService.WarehouseFolder folder in folders)
                {
                    // Only DisplayName and Path are copied. The service folder's UserName and
                    // Password are not passed on to the COM caller.
                    WarehouseFolder newFolder = new WarehouseFolder();
                    newFolder.DisplayName = folder.DisplayName;
                    newFolder.Path = folder.Path;

                    folderList.Add(newFolder);
                }
            }
            catch (FaultException<ConfigService.WarehouseErrorDetail> ex)
            {
                // For service faults, only the detail's ErrorMessage is logged, not the full
                // exception. The empty repeater ID means these errors are never throttled.
                LogMessage(string.Empty, LogLevel.Error, "Error getting warehouse folders from warehouse {0}.\n{1}", warehouseServer, ex.Detail.ErrorMessage);
                throw new ExternalException(ex.Message, ex.Detail.ErrorCode);
            }
            catch (Exception ex)
            {
                LogMessage(string.Empty, LogLevel.Error, "Error getting warehouse folders from warehouse {0}.\n{1}", warehouseServer, ex.ToString());
                // Other failures are wrapped rather than rethrown. The COM caller gets
                // ExternalException's default HResult, and the original is kept as InnerException.
                throw new ExternalException(string.Format("Error getting warehouse folders from warehouse {0}", warehouseServer), ex);
            }
            finally
            {
                try
                {
                    if (client != null)
                    {
                        client.Close();
                    }
                }
                catch (CommunicationObjectFaultedException)
                {
                }
            }
            if (folderList.Count > 0)
            {
                return folderList.ToArray();
            }
            else
            {
                return null;
            }
        }

        public void DeleteContentFile(string sessionFile, string warehouseServer)
        {
            LogMessage(string.Empty, LogLevel.Trace, "Deleting recording {0} from warehouse {1}", sessionFile, warehouseServer);

            WarehouseUpdateClient client = null;
            try
            {
                client =
                    GetUpdateClient(WarehouseClientType.ContentUpdaterClient,
                        warehouseServer);
                client.DeleteItem(sessionFile);
            }
            catch (FaultException<ContentUpdateService.WarehouseErrorDetail> ex)
            {
                LogMessage(sessionFile, LogLevel.Error, "Error deleting recording {0} from warehouse {1}.\n{2}", sessionFile, warehouseServer, ex.ToString());
                throw new ExternalException(ex.Message, ex.Detail.ErrorCode);
            }
            catch (Exception ex)
            {
                LogMessage(sessionFile, LogLevel.Error, "Error deleting recording {0} from warehouse {1}.\n{2}", sessionFile, warehouseServer, ex.ToString());
                throw;
            }
            finally
            {
                try
                {
                    if (client != null)
                    {
                        client.Close();
                    }
                }
                catch (CommunicationObjectFaultedException)
                {
                }
            }
        }

        /// <summary>
        /// Returns the WarehouseFileTypeFilter setting copied into a plain string array for COM
        /// callers. An empty collection yields an empty array, not null.
        /// </summary>
        public string[] GetFileTypeFilter()
        {
            StringCollection filterTypes = Settings.Default.WarehouseFileTypeFilter;
            string[] filterList = new string[filterTypes.Count];
            filterTypes.CopyTo(filterList, 0);

            return filterList;
        }

        /// <summary>
        /// Gets the display name of the warehouse at the specified address
        /// </summary>
        /// <param name="warehouseServer">The address of the warehouse server whose display name will be retrieved</param>
        public string GetWarehouseDisplayName(string warehouseServer)
        {
            LogMessage(string.Empty, LogLevel.Trace, "Getting warehouse display name for warehouse {0}", warehouseServer);
            
            // Checked before the try, so the ArgumentNullException reaches the caller unwrapped
            // instead of being turned into an ExternalException by the general catch.
            if (string.IsNullOrEmpty(warehouseServer))
            {
                throw new ArgumentNullException("warehouseServer", "The address of the warehouse server must be specified for this method.");
            }

            ConfigurationClient client = null;
            
            string warehouseDisplayName = string.Empty;
            try
            {
                client = new ConfigurationClient("ConfigServiceEndpoint");
                string warehouseEndpointAddress = client.Endpoint.Address.Uri.AbsoluteUri;
                string warehouseSystemAddress = warehouseServer;
                if (warehouseServer.StartsWith(@"trw://", StringComparison.OrdinalIgnoreCase))
                {
                    warehouseSystemAddress = warehouseServer.Substring(@"trw://".Length).Trim();
                }
                // Same localhost text replacement as GetFoldersForWarehouse, so the configured
                // address must name localhost for the call to reach warehouseServer.
                warehouseEndpointAddress = warehouseEndpointAddress.Replace("localhost", warehouseSystemAddress);
                client.Endpoint.Address = new EndpointAddress(warehouseEndpointAddress);

                warehouseDisplayName = client.GetName();
            }
            catch (FaultException<ConfigService.WarehouseErrorDetail> ex)
            {
                LogMessage(string.Empty, LogLevel.Error, "Error getting warehouse display name from warehouse {0}.\n{1}", warehouseServer, ex.Detail.ErrorMessage);
                throw new ExternalException(ex.Message, ex.Detail.ErrorCode);
            }
            catch (Exception ex)
            {
                LogMessage(string.Empty, LogLevel.Error, "Error getting display name from warehouse {0}.\n{1}", warehouseServer, ex.ToString());
                throw new ExternalException(string.Format("Error getting display name from warehouse {0}", warehouseServer), ex);
            }
            finally
            {
                try
                {
                    if (client != null)
                    {
                        client.Close();
                    }
                }
                catch (CommunicationObjectFaultedException)
                {
                }
            }

            return warehouseDisplayName;
        }

        #endregion

        #region Private members
        private WarehouseUpdateClient GetUpdateClient(WarehouseClientType clientType, string warehouseServer)
        {
            string endpointName;
            if (WarehouseClientType.LogsheetUpdaterClient == clientType)
            {
                endpointName = "LogSheetUpdaterEndpoint";
            }
            else
            {
                endpointName = "ContentUpdaterEndpoint";
            }

            WarehouseUpdateClient client = new WarehouseUpdateClient(endpointName);

            UriBuilder address = new UriBuilder(client.Endpoint.Address.Uri);
            if (warehouseServer.StartsWith(@"trw://", StringComparison.OrdinalIgnoreCase))
            {
                warehouseServer = warehouseServer.Substring(@"trw://".Length).Trim();
            }
            else
            {
                warehouseServer = warehouseServer.Trim();
            }
            // UriBuilder rebuilds the URI with the new host. The returned client is not opened
            // here, so WCF opens it on its first call.
            address.Host = warehouseServer;
            client.Endpoint.Address = new EndpointAddress(address.Uri);

            return client;
        }

        /// <summary>
        /// Writes a log entry unless the same non-empty repeater ID was written less than its
        /// timeout ago. The timeout is in seconds, taken from the appSettings value keyed by the
        /// repeater ID, or else from DefaultEventLogTimeout. A suppressed message leaves the stored
        /// time unchanged, so the window runs from the last message written: with a timeout of 60,
        /// messages at 0, 45 and 70 seconds are written at 0 and 70 only.
        /// </summary>
        private void LogMessage(string repeaterID, LogLevel level, string message, params object[] args)
        {
            bool shouldLog = true;
            DateTime lastLog;
            if ((string.IsNullOrEmpty(repeaterID) == false) &&
                (true == TryGetLastLogged(repeaterID, out lastLog)))
            {
                // Force the settings to be from the configuration file instead of those at
                // application start
                Settings.Default.Reload();

                // Use the timeout specified for the surrounding configuration file or use the 
                // default for the application if not.
                double interval = Settings.Default.DefaultEventLogTimeout;
                // Any failure reading appSettings is ignored, and the interval from the settings
                // is kept.
                try
                {
                    string timeoutValue = ConfigurationManager.AppSettings.Get(repeaterID);
                    if (null != timeoutValue)
                    {
                        // double.TryParse sets interval to 0 when the text does not parse, which
                        // turns off throttling for that ID instead of keeping the default.
                        double.TryParse(timeoutValue, out interval);
                    }
                }
                catch (Exception)
                {
                }

                // DateTime.Now is used both when storing and when comparing, so both sides of the
                // difference are in local time.
                var secondsSinceLastLog    = (DateTime.Now - lastLog).TotalSeconds;
                if (secondsSinceLastLog < interval)
                {
                    shouldLog = false;
                }
            }

            if (shouldLog)
            {
                s_logger.Log(level, message, args);
                lock (s_lastLoggedTimeIndex)
                {
                    // Stamped only after the message is written, under the same lock that
                    // TryGetLastLogged takes.
                    s_lastLoggedTimeIndex[repeaterID] = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Reads the last written time under the dictionary lock. It returns false for an ID never
        /// logged, so the first message for each ID is always written.
        /// </summary>
        private static bool TryGetLastLogged(string repeaterID, out DateTime lastLog)
        {
            lock (s_lastLoggedTimeIndex)
            {
                return s_lastLoggedTimeIndex.TryGetValue(repeaterID, out lastLog);
            }
        }
        #endregion
    }
}
