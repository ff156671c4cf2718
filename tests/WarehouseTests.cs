using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.ServiceModel;
using VELTEVAN.Interop.FoundationObjectInterfaces;
using VELTEVAN.MeldaLix;
using VELTEVAN.Stubs.WarehouseService;
using VELTEVAN.Warehouse.Interfaces;
using VELTEVAN.Warehouse.WCFCOMBridge;
using Xunit;

namespace VELTEVAN.Tests
{
    using Warehouse = VELTEVAN.Stubs.WarehouseService.Warehouse;
    using WarehouseFolder = VELTEVAN.Warehouse.Interfaces.WarehouseFolder;

    /// <summary>
    /// The stand-in warehouse on a port of its own, and an application domain whose configuration
    /// file is the bridge's own (022's app.config) pointed at that port.
    /// </summary>
    public class WarehouseFixture : IDisposable
    {
        public readonly int Port = FreePort();
        public readonly Warehouse Warehouse = new Warehouse { Name = "Test Warehouse" };
        public readonly FaultingConfiguration Configuration;
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "WarehouseTests-" + Guid.NewGuid().ToString("N"));
        private readonly List<ServiceHost> m_hosts = new List<ServiceHost>();
        private readonly AppDomain m_domain;

        public WarehouseFixture()
        {
            Directory.CreateDirectory(Folder);
            Warehouse.Folders.Add(new WarehouseFolder("Recordings", Folder, null, null));
            Configuration = new FaultingConfiguration(Warehouse);
            string address = string.Format("http://localhost:{0}/Warehouse/", Port);
            m_hosts.Add(Open(new UpdateService(Warehouse, WarehouseComponent.ContentUpdater), typeof(IWarehouseUpdate), address + "ContentUpdater"));
            m_hosts.Add(Open(new UpdateService(Warehouse, WarehouseComponent.LogsheetUpdater), typeof(IWarehouseUpdate), address + "LogSheetUpdater"));
            m_hosts.Add(Open(Configuration, typeof(IConfiguration), address + "Configuration"));

            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "022_VELTEVANWarehouse", "src", "app.config")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            string config = Path.Combine(Folder, "bridge.config");
            File.WriteAllText(config, File.ReadAllText(Path.Combine(dir, "022_VELTEVANWarehouse", "src", "app.config"))
                .Replace("localhost:8731", "localhost:" + Port));
            m_domain = AppDomain.CreateDomain("bridge", null,
                new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            Bridge = (BridgeRunner)m_domain.CreateInstanceAndUnwrap(typeof(BridgeRunner).Assembly.FullName, typeof(BridgeRunner).FullName);
        }

        public BridgeRunner Bridge { get; private set; }

        private static int FreePort()
        {
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public string NewFile(string name)
        {
            string path = Path.Combine(Folder, name);
            File.WriteAllText(path, name);
            return path;
        }

        private static ServiceHost Open(object service, Type contract, string address)
        {
            ServiceHost host = new ServiceHost(service);
            host.AddServiceEndpoint(contract, new BasicHttpBinding(), address);
            host.Open();
            return host;
        }

        public void Dispose()
        {
            m_hosts.ForEach(h => h.Close());
            AppDomain.Unload(m_domain);
            Directory.Delete(Folder, true);
        }
    }

    /// <summary>
    /// The stand-in's configuration service, made to fault when a test asks it to.
    /// </summary>
    public class FaultingConfiguration : ConfigurationService
    {
        public WarehouseErrorDetail Fault;

        public FaultingConfiguration(Warehouse warehouse) : base(warehouse)
        {
        }

        public override string GetName()
        {
            if (Fault != null) throw new FaultException<WarehouseErrorDetail>(Fault, Fault.ErrorMessage);
            return base.GetName();
        }

        public override List<WarehouseFolder> GetFolders()
        {
            if (Fault != null) throw new FaultException<WarehouseErrorDetail>(Fault, Fault.ErrorMessage);
            return base.GetFolders();
        }
    }

    /// <summary>
    /// Calls the bridge inside the domain that has its configuration, as a COM caller would.
    /// </summary>
    public class BridgeRunner : MarshalByRefObject
    {
        private readonly NLog.Targets.MemoryTarget m_log = new NLog.Targets.MemoryTarget { Layout = "${message}" };

        public BridgeRunner()
        {
            NLog.Config.SimpleConfigurator.ConfigureForTargetLogging(m_log, NLog.LogLevel.Error);
        }

        public string[] ErrorsLogged()
        {
            return new List<string>(m_log.Logs).ToArray();
        }

        public object Call(string method, params object[] args)
        {
            try
            {
                return typeof(WarehouseBridge).GetMethod(method).Invoke(new WarehouseBridge(), args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public string[] GetFoldersForWarehouse(string server)
        {
            var folders = (VELTEVAN.Warehouse.WCFCOMBridge.WarehouseFolder[])Call("GetFoldersForWarehouse", server);
            return Array.ConvertAll(folders, f => f.DisplayName + "=" + f.Path);
        }

        public void UpdateContentFile(string sessionFile, string label, DateTime start, DateTime end,
            Dictionary<string, object> properties, string server)
        {
            Call("UpdateContentFile", sessionFile, new WarehouseContentFile(label, start, end, properties), server);
        }
    }

    /// <summary>
    /// A recording's content file as the calling program hands it to the bridge.
    /// </summary>
    public class WarehouseContentFile : ITREContentFile
    {
        private readonly PropertyCollection m_properties = new PropertyCollection();

        public WarehouseContentFile(string label, DateTime start, DateTime end, Dictionary<string, object> properties)
        {
            Label = label;
            StartTime = start.ToFileTimeUtc();
            EndTime = end.ToFileTimeUtc();
            foreach (var property in properties)
            {
                m_properties.SetProperty(property.Key, property.Value);
            }
        }

        public ITREPropertyCollection Properties { get { return m_properties; } }
        public string ContentType { get { return "audio/trm"; } }
        public string Label { get; private set; }
        public long StartTime { get; private set; }
        public long EndTime { get; private set; }
        public void LoadFile(ITRERepositoryFile repositoryFile) { throw new NotSupportedException(); }
        public bool IsModified() { throw new NotSupportedException(); }
        public void Save() { throw new NotSupportedException(); }
        public ITREContentFile SaveTo(TRERepositoryDirector pFolder) { throw new NotSupportedException(); }
        public bool CanSaveRange() { throw new NotSupportedException(); }
        public ITREContentFile SaveRangeTo(TRERepositoryDirector pFolder, object start, object end) { throw new NotSupportedException(); }
        public ITREContentFile MoveTo(TRERepositoryDirector pFolder) { throw new NotSupportedException(); }
        public ITREContentFile MoveRangeTo(TRERepositoryDirector pFolder, object start, object end) { throw new NotSupportedException(); }
    }

    public class WarehouseTests : IClassFixture<WarehouseFixture>
    {
        private readonly WarehouseFixture m_fixture;

        public WarehouseTests(WarehouseFixture fixture)
        {
            m_fixture = fixture;
            m_fixture.Configuration.Fault = null;
        }

        private int ErrorCodeOf(Action call)
        {
            return Assert.Throws<ExternalException>(call).ErrorCode;
        }

        [Fact]
        public void CataloguesAndRemovesRecordingsAndLogSheets()
        {
            string recording = m_fixture.NewFile("catalogue.trm");
            string logSheet = m_fixture.NewFile("catalogue.log");

            m_fixture.Bridge.Call("AddRecordingFile", recording, "localhost");
            m_fixture.Bridge.Call("AddLogSheet", logSheet, "trw://localhost");
            Assert.True(m_fixture.Warehouse.Catalogue.ContainsKey(recording));
            Assert.True(m_fixture.Warehouse.Catalogue.ContainsKey(logSheet));

            m_fixture.Bridge.Call("DeleteContentFile", recording, "trw://localhost");
            m_fixture.Bridge.Call("DeleteLogSheet", logSheet, "localhost");
            Assert.False(m_fixture.Warehouse.Catalogue.ContainsKey(recording));
            Assert.False(m_fixture.Warehouse.Catalogue.ContainsKey(logSheet));
        }

        [Fact]
        public void UpdateContentFileBuildsTheItemFromTheContentFilesProperties()
        {
            DateTime start = new DateTime(2026, 12, 1, 9, 0, 0, DateTimeKind.Utc);
            var properties = new Dictionary<string, object> { { "size", "2048" }, { "typedescription", "VELTEVAN Media" }, { "protected", 2 } };
            m_fixture.Bridge.UpdateContentFile("/rec/one.trs", "Court 1", start, start.AddSeconds(90), properties, "localhost");

            CatalogueItem item = m_fixture.Warehouse.Catalogue["/rec/one.trs"];
            Assert.Equal("Court 1", item.Label);
            Assert.Equal(start, item.Start);
            Assert.Equal(90000, item.Duration);
            Assert.Equal(2048, item.Size);
            Assert.Equal("VELTEVAN Media", item.TypeDescription);
            Assert.Equal(SealedState.Sealed, item.SealedState);
        }

        [Fact]
        public void UpdateContentFileWithoutPropertiesFallsBack()
        {
            DateTime start = new DateTime(2026, 12, 1, 9, 0, 0, DateTimeKind.Utc);
            var properties = new Dictionary<string, object> { { "duration", 1234 } };
            m_fixture.Bridge.UpdateContentFile("/rec/two.trs", "Court 2", start, start.AddMinutes(5), properties, "localhost");

            CatalogueItem item = m_fixture.Warehouse.Catalogue["/rec/two.trs"];
            Assert.Equal(1234, item.Duration);
            Assert.Equal(0, item.Size);
            Assert.Equal("audio/trm", item.TypeDescription);
            Assert.Equal(SealedState.Unsealed, item.SealedState);
        }

        [Fact]
        public void UpdateFaultsComeBackWithTheServersErrorCode()
        {
            string missing = Path.Combine(m_fixture.Folder, "missing.trm");
            Assert.Equal(new WarehouseErrorDetail(WarehouseComponent.ContentUpdater, (byte)DatabaseErrors.DeleteError, "").ErrorCode,
                ErrorCodeOf(() => m_fixture.Bridge.Call("DeleteContentFile", missing, "localhost")));
            Assert.Equal(new WarehouseErrorDetail(WarehouseComponent.LogsheetUpdater, (byte)DatabaseErrors.InvalidSessionError, "").ErrorCode,
                ErrorCodeOf(() => m_fixture.Bridge.Call("AddLogSheet", missing, "localhost")));
        }

        [Fact]
        public void RepeatedFailuresForOneFileAreLoggedOnce()
        {
            string first = Path.Combine(m_fixture.Folder, "first-missing.trm");
            string second = Path.Combine(m_fixture.Folder, "second-missing.trm");
            foreach (string file in new[] { first, first, second })
            {
                Assert.Throws<ExternalException>(() => m_fixture.Bridge.Call("DeleteContentFile", file, "localhost"));
            }
            string[] errors = m_fixture.Bridge.ErrorsLogged();
            Assert.Single(errors, e => e.Contains(first));
            Assert.Single(errors, e => e.Contains(second));
        }

        [Fact]
        public void ReadsTheWarehousesConfiguration()
        {
            Assert.Equal(new[] { "Recordings=" + m_fixture.Folder }, m_fixture.Bridge.GetFoldersForWarehouse("trw://localhost"));
            Assert.Equal("Test Warehouse", m_fixture.Bridge.Call("GetWarehouseDisplayName", "localhost"));
            Assert.Equal(new[] { "*.trm", "*.wav" }, (string[])m_fixture.Bridge.Call("GetFileTypeFilter"));
        }

        [Theory]
        [InlineData("GetFoldersForWarehouse")]
        [InlineData("GetWarehouseDisplayName")]
        public void ConfigurationFaultsKeepTheServersErrorCode(string method)
        {
            m_fixture.Configuration.Fault = new WarehouseErrorDetail(WarehouseComponent.Configuration, (byte)ConfigServiceErrors.GetNameGeneralError, "no name");
            Assert.Equal(m_fixture.Configuration.Fault.ErrorCode, ErrorCodeOf(() => m_fixture.Bridge.Call(method, "localhost")));
        }
    }
}
