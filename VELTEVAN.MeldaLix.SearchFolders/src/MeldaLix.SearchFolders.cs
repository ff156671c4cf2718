/*
 * Builds one view over three search folder collections (system, machine and user), each loaded
 * from its own XML file when the manager is constructed, with ready CD and removable drives added
 * to the system collection. Edits, moves and saves go only to the machine collection; the other
 * two are only read and checked for duplicates. The manager subscribes to each collection's add,
 * remove and folder-change events and passes them on to its own subscribers, starting each handler
 * asynchronously. The file also holds a lazy resource lookup for error text and a Windows Forms
 * entry point.
 */
using System.Collections.Specialized;
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using VELTEVAN;
using VELTEVAN.Interop.FoundationObjectInterfaces;
using NLog;
using VELTEVAN.MeldaLix.SearchFolders.Properties;


namespace VELTEVAN.MeldaLix.SearchFolders
{
    /// <summary>
    /// Exposed to COM, with its events raised through the DTRESearchFolderManagerEvents source
    /// interface; ClassInterfaceType.None means COM clients reach it only through the interfaces it
    /// implements.
    /// </summary>
    [Serializable]
    [ComVisible(true), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces(typeof(DTRESearchFolderManagerEvents)), Guid("D0B92AC8-D825-4a06-849E-B75A40ACB7F8")]
    [ProgId("VELTEVAN.MeldaLix.SearchFolderManager")]
    public class SearchFolderManager : ITRESearchFolderManager
    {
        private static Logger s_logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Loaded with forceReadOnly true, so its folders' property changes are never relayed; it
        /// also receives the drives added by AddDevice.
        /// </summary>
        SearchFolders m_systemSearchFolders;
        /// <summary>
        /// The only collection that CreateSearchFolder, AddSearchFolder, RemoveFolder, MoveFolder
        /// and SaveSearchFolders change.
        /// </summary>
        SearchFolders m_machineSearchFolders;
        /// <summary>
        /// Only read by GetSearchFolders and searched by the duplicate checks.
        /// </summary>
        SearchFolders m_userSearchFolders;

        public delegate void SearchFolderDelegate(ITRESearchFolder searchFolder);

        public  event SearchFolderDelegate SearchFolderChanged;
        public  event SearchFolderDelegate SearchFolderAdded;
        public  event SearchFolderDelegate SearchFolderRemoved;


        public SearchFolderManager()
        {
            using (new NLogTraceMethodPath(s_logger))
            {
                // Each Load call subscribes this manager to the collection's events before
                // returning; during construction nobody has subscribed to the manager's own events
                // yet, so the drives added below produce no notifications.
                m_systemSearchFolders = Load(this.SystemFoldersFile, true);
                m_machineSearchFolders = Load(MachineFoldersFile, false);
                m_userSearchFolders = Load(UserFoldersFile, false);

                // Add floppy/cdrom/removable devices
                try
                {
                    DriveInfo[] drives = DriveInfo.GetDrives();
                    foreach (DriveInfo drive in drives)
                    {
                        // Each drive has its own try, so one drive that throws is logged and the
                        // rest are still checked.
                        try
                        {
                            if (drive.DriveType ==
                                DriveType.CDRom || drive.DriveType == DriveType.Removable)
                            {
                                // An empty CD drive reports IsReady false and is skipped.
                                if (drive.IsReady == true)
                                {
                                    AddDevice(drive.Name);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            s_logger.LogIt(LogLevel.Warn, "Error determining drive type. {0}",
                                                                        ex.ToString());
                        }
                    }
                }
                catch (Exception ex)
                {
                    s_logger.LogIt(LogLevel.Warn, "Error enumerating drives. {0}",
                                                                          ex.ToString());
                }
            }
        }

        /// <summary>
        /// Results come back in order: system folders first, then machine, then user, each in its
        /// own priority order.
        /// </summary>
        public ITRESearchFolder[] GetSearchFolders()
        {
            using (new NLogTraceMethodPath(s_logger))
            {
                ITRESearchFolder[] systemFolders = m_systemSearchFolders.GetFolders();
                ITRESearchFolder[] machineFolders = m_machineSearchFolders.GetFolders();
                ITRESearchFolder[] userFolders = m_userSearchFolders.GetFolders();

                int sysFoldersCount = systemFolders.Length;
                int machFoldersCount = machineFolders.Length;
                int userFoldersCount = userFolders.Length;

                // Each array is a fresh copy from GetFolders, so resizing it does not touch the
                // collections. Example: 2 system, 3 machine and 1 user folders give length 6, with
                // machine folders copied to indices 2 to 4 and the user folder to 5.
                Array.Resize<ITRESearchFolder>(ref systemFolders, userFoldersCount + machFoldersCount + sysFoldersCount);

                Array.Copy(machineFolders, 0, systemFolders, sysFoldersCount, machFoldersCount);
                Array.Copy(userFolders, 0, systemFolders, sysFoldersCount + machFoldersCount, userFoldersCount);
                return systemFolders;
            }
        }

        public bool CanSaveSearchFolders()
        {
            using (new NLogTraceMethodPath(s_logger))
            {
                // True when the machine file was missing, since the empty collection made then is
                // not read-only; false when the file could be opened only for reading.
                return !m_machineSearchFolders.ReadOnly;
            }
        }
        public void RemoveFolder(ITRESearchFolder sf)
        {
            using (new NLogTraceMethodPath(s_logger, sf.DisplayName))
            {
                // A folder that belongs to the system or user collection is not found here, so
                // nothing is removed and no event is raised.
                m_machineSearchFolders.Remove(sf);
            }
        }

        public void SaveSearchFolders()
        {
            using (new NLogTraceMethodPath(s_logger))
            {
                // Only the machine collection is written; a failure while writing is logged and
                // rethrown by SearchFolders.Save.
                m_machineSearchFolders.Save(this.MachineFoldersFile);
            }
        }

        public ITRESearchFolder  CreateSearchFolder()
        {
            using (new NLogTraceMethodPath(s_logger))
            {
                // Tries "Search Folder 1", "Search Folder 2", and so on until the name is unused
                // in all three collections (case-insensitive). Example: with 1 and 2 taken, the
                // loop ends on "Search Folder 3".
                int count = 1;
                string displayName = "";
                do
                {
                    displayName = string.Format("Search Folder {0}", count);
                    count++;
                }while(this.IsDisplayNameUsed(displayName, null) == true);

                // Created with an empty descriptor and the machine collection's next priority,
                // which is the last priority plus one, or 1 when the collection is empty.
                SearchFolder sf = new SearchFolder("", displayName, this.m_machineSearchFolders.NextPriority, false);

                m_machineSearchFolders.Add(sf);
                return sf;
            }
        }

        public ITRESearchFolder AddSearchFolder(string displayName, string path, int priority)
        {
            using (new NLogTraceMethodPath(s_logger, string.Format("{0}({1})", displayName, path)))
            {
                // Any negative priority means "append after the last machine folder".
                if (priority < 0)
                {
                    priority = m_machineSearchFolders.NextPriority;
                }

                // Also true when the path lies inside an existing folder's descriptor. Example:
                // with "C:\Data" present, "C:\Data\Sub" becomes "C:\Data\Sub\", which starts with
                // "C:\Data\", so it is rejected.
                if(this.IsDescriptorUsed(path, null) == true)
                {
                    throw new DuplicatePathException();
                }

                SearchFolder sf = new SearchFolder(path, displayName, priority, false);

                m_machineSearchFolders.Add(sf);
                return sf;
            }
        }

        public void MoveFolder(ITRESearchFolder sf, int direction)
        {
            using (new NLogTraceMethodPath(s_logger, sf.DisplayName))
            {
                // The folder moves by direction places, clamped to the list ends, and priorities
                // are then renumbered 1..n in list order. Example: the first folder moved by -1
                // stays first.
                m_machineSearchFolders.Move(sf, direction);
            }
        }

        public ITRESearchFolder AddDevice(string device)
        {
            using (new NLogTraceMethodPath(s_logger, device))
            {
                // Devices use the drive name as both descriptor and display name, priority 0, and
                // are not checked for duplicates.
                SearchFolder sf = new SearchFolder(device, device, 0, true);

                m_systemSearchFolders.Add(sf);
                return sf;
            }
        }
        public bool RemoveDevice(string device)
        {
            using (new NLogTraceMethodPath(s_logger, device))
            {
                // Removes every system folder whose display name or descriptor equals the
                // argument, ignoring case, and raises one Remove event per match.
                return m_systemSearchFolders.Remove(device);
            }
        }
        /// <summary>
        /// Check whether the supplied descriptor is valid
        /// </summary>
        /// <param name="descriptor">Descriptor to be validated</param>
        /// <param name="sf">Current Search Folder used for reference</param>
        /// <param name="message">Error message explaining why descriptor is not valid.</param>
        /// <returns>True</returns>
        internal bool IsDescriptorValid(string descriptor, ITRESearchFolder sf, out string message)
        {
            message = "";
            return true;
        }
        /// <summary>
        /// sf is skipped by reference, so a folder being edited does not clash with its own
        /// descriptor; passing null compares against every folder.
        /// </summary>
        internal bool IsDescriptorUsed(string descriptor, ITRESearchFolder sf)
        {
            return m_systemSearchFolders.IsDescriptorUsed(descriptor, sf)
                   || m_machineSearchFolders.IsDescriptorUsed(descriptor, sf)
                   || m_userSearchFolders.IsDescriptorUsed(descriptor, sf);
        }

        internal bool IsDisplayNameUsed(string displayName, ITRESearchFolder sf)
        {
            return m_systemSearchFolders.IsDisplayNameUsed(displayName, sf)
                   || m_machineSearchFolders.IsDisplayNameUsed(displayName, sf)
                   || m_userSearchFolders.IsDisplayNameUsed(displayName, sf);
        }

        /// <summary>
        /// Only changes from collections that were not read-only reach here, since read-only
        /// collections never subscribe to their folders' PropertyChanged.
        /// </summary>
        private void FolderChanged(object sender, PropertyChangedEventArgs e)
        {
            if(SearchFolderChanged != null)
            {
                ITRESearchFolder sf = sender as ITRESearchFolder;
                if(sf != null)
                {
                    BeginNotify(SearchFolderChanged, sf);
                }
            }
        }
        /// <summary>
        /// BeginInvoke takes a single target, so each client's handler is started on its own.
        /// </summary>
        private void BeginNotify(SearchFolderDelegate clients, ITRESearchFolder sf)
        {
            foreach(SearchFolderDelegate handler in clients.GetInvocationList())
            {
                handler.BeginInvoke(sf, new AsyncCallback(this.SearchFolderNotified), handler);
            }
        }
        /// <summary>
        /// The handler passed as AsyncState is the delegate that BeginInvoke was called on, so
        /// EndInvoke is matched to it; an exception thrown by the handler resurfaces here on the
        /// callback thread.
        /// </summary>
        private void SearchFolderNotified(IAsyncResult result)
        {
            ((SearchFolderDelegate)result.AsyncState).EndInvoke(result);
        }

        /// <summary>
        /// Only Add and Remove actions are relayed; SearchFolders raises them with one item each,
        /// and other actions fall through the switch and are ignored.
        /// </summary>
        private void SearchFolderCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            NotifyCollectionChangedAction action = e.Action;

            switch (action)
            {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                    if(this.SearchFolderAdded != null)
                    {
                        foreach(object item in e.NewItems)
                        {
                            ITRESearchFolder sf = item as ITRESearchFolder;
                            if(sf != null)
                            {
                                BeginNotify(SearchFolderAdded, sf);
                            }
                        }

                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    if(this.SearchFolderRemoved != null)
                    {
                        foreach(object item in e.OldItems)
                        {
                            ITRESearchFolder sf = item as ITRESearchFolder;
                            if(sf != null)
                            {
                                BeginNotify(SearchFolderRemoved, sf);
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// A missing file, or one that fails to load, gives an empty collection instead of an
        /// exception; the failure is logged and forceReadOnly is still applied.
        /// </summary>
        private SearchFolders Load(string file, bool forceReadOnly)
        {
            SearchFolders folders = null;
            try
            {
                if (File.Exists(file) == true)
                {
                    folders = SearchFolders.Load(file, forceReadOnly);
                }
                else
                {
                    s_logger.LogIt(LogLevel.Info, "File {0} does not exist" , file);
                }
            }
            catch(Exception ex)
            {
                s_logger.LogIt(LogLevel.Error, "Error loading search folders from {0}.\n{1}", file, ex.Message);
            }

            if(folders == null)
            {
                folders = new SearchFolders();
                if(forceReadOnly == true)
                {
                    folders.ReadOnly = true;
                }
            }

            // Listen for collection changes and search folder changes
            folders.CollectionChanged += new NotifyCollectionChangedEventHandler(
                                this.SearchFolderCollectionChanged);

            folders.FolderChanged += new PropertyChangedEventHandler(FolderChanged);

            return folders;
        }
        /// <summary>
        /// Get full path and filename for file holding users search folders
        /// </summary>
        private string UserFoldersFile
        {
            get
            {
                string filename = Settings.Default.UserFoldersFile;

                if(string.IsNullOrEmpty(filename) == true)
                {
                    filename = System.IO.Path.Combine(
                                        Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                                        "VELTEVAN", "Navigator", "SearchFolders.xml");
                    // The computed default is stored back into the in-memory settings, so later
                    // reads return it straight away.
                    Settings.Default.UserFoldersFile = filename;
                }

                return filename;
            }
        }

        /// <summary>
        /// Get full path and filename for file holding machine search folders
        /// </summary>
        private string MachineFoldersFile
        {
            get
            {
                string filename = Settings.Default.MachineFoldersFile;

                if(string.IsNullOrEmpty(filename) == true)
                {
                    // Computed only when the setting is empty; after that the stored value is used
                    // as is.
                    filename = GetMachineSettingsFile();
                    Settings.Default.MachineFoldersFile = filename;
                }

                return filename;
            }
        }
        /// <summary>
        /// Get full path and filename for file holding system wide search folders
        /// </summary>
        private string SystemFoldersFile
        {
            get
            {
                string filename = Settings.Default.SystemFoldersFile;

                if(string.IsNullOrEmpty(filename) == true)
                {

                    filename = System.IO.Path.Combine(
                                    Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                                    "VELTEVAN", "Navigator", "SearchFolders.xml");
                    Settings.Default.SystemFoldersFile = filename;
                }

                return filename;
            }
        }

        /// <summary>
        /// Root folder: the registry value GlobalSettingsLocation, or else the root of the drive
        /// holding the system folder. For example, a root of "C:\" gives
        /// "C:\VELTEVANSettings\VELTEVAN\Navigator\SearchFolders.xml".
        /// </summary>
        private string GetMachineSettingsFile()
        {
            string installRoot = string.Empty;
            try
            {
                // When the key or value is absent, installRoot stays empty and the system drive
                // root is used below.
                Microsoft.Win32.RegistryKey veltevanSettings = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\VELTEVAN");
                if(veltevanSettings != null)
                {
                    installRoot = veltevanSettings.GetValue(
                                                "GlobalSettingsLocation", string.Empty).ToString();
                }
            }
            catch(Exception ex)
            {
                s_logger.LogIt(LogLevel.Warn, "Unable to read registry setting \'GlobalSettingsLocation\' from \'Software\\VELTEVAN\'.\n{0}" , ex.ToString());
            }

            if(string.IsNullOrEmpty(installRoot))
            {
                installRoot = Path.GetPathRoot(
                    Environment.GetFolderPath(Environment.SpecialFolder.System));
            }

            // Without a trailing backslash, Path.Combine on a bare drive such as "C:" would give
            // the drive-relative "C:VELTEVANSettings".
            if(installRoot.EndsWith(Path.DirectorySeparatorChar.ToString()) == false)
            {
                installRoot += Path.DirectorySeparatorChar;
            }

            installRoot = System.IO.Path.Combine(installRoot, "VELTEVANSettings");

            installRoot = System.IO.Path.Combine(installRoot, "VELTEVAN", "Navigator", "SearchFolders.xml");

            return installRoot;
        }

        /// <summary>
        /// Windows Forms needs the UI thread in a single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            System.Windows.Forms.Application.Run(new SearchFoldersForm());
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SearchFoldersErrorText {

        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Null until set, in which case GetString uses the current UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SearchFoldersErrorText() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The ResourceManager is created on the first access and reused after that.
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("VELTEVAN.MeldaLix.SearchFolders.SearchFoldersErrorText", typeof(SearchFoldersErrorText).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string E0DEA003 {
            get {
                // Looks up the resource under this same key in resourceCulture and returns null
                // when there is no such key.
                return ResourceManager.GetString("E0DEA003", resourceCulture);
            }
        }

        internal static string E0DEA004 {
            get {
                return ResourceManager.GetString("E0DEA004", resourceCulture);
            }
        }
    }
}
