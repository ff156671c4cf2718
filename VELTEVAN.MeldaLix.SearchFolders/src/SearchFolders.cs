using System;
using System.Xml;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.ComponentModel;
using NLog;

namespace VELTEVAN.MeldaLix.SearchFolders
{
    /// <summary>
    /// Holds the search folders of one level, kept in ascending priority order. Priorities are not
    /// required to be unique.
    /// </summary>
    [Serializable]
    public class SearchFolders : INotifyCollectionChanged
    {
        private static Logger s_logger = LogManager.GetCurrentClassLogger();
        private List<ITRESearchFolder> m_listFolders = new List<ITRESearchFolder>();
        private bool m_readOnly;
        private bool SortRequired{ get; set; }
        private bool Modified{ get; set; }

        public event PropertyChangedEventHandler FolderChanged;

        /// <summary>
        /// Load search folders from file
        /// </summary>
        /// <param name="file">Name of the file</param>
        /// <param name="forceReadOnly">Should underlying memory model be read only?</param>
        public static SearchFolders Load(string file, bool forceReadOnly)
        {
            using (new NLogTraceMethodPath(s_logger, file))
            {
                SearchFolders folders = new SearchFolders();
                folders.ReadOnly = forceReadOnly;

                FileStream fs = null;
                try
                {
                    // Open file in share mode since another application may also be attempting to read the settings file.
                    try
                    {
                        // Opening for write tests whether the user may modify the file.
                        // FileShare.Read still lets other processes read it, but blocks writers
                        // while it is open.
                        fs = File.Open(file, FileMode.Open, FileAccess.ReadWrite, FileShare.Read);
                    }
                    catch(System.UnauthorizedAccessException)
                    {
                        // Open file for reading only and set folders to read only...
                        fs = File.Open(file, FileMode.Open, FileAccess.Read, FileShare.Read);
                        // When write access is denied, the whole collection becomes read-only. Its
                        // folders are then created read-only and Add does not listen to their
                        // changes.
                        folders.ReadOnly = true;
                    }

                    // Parse out xml
                    XmlDocument xml = new XmlDocument();
                    // With no resolver, external DTDs and entities are never fetched while the
                    // file is loaded.
                    xml.XmlResolver = null;
                    xml.Load(fs);
                    XmlNodeList nodes = xml.SelectNodes("/SearchFolders/SearchFolder");
                    foreach(XmlNode node in nodes)
                    {
                        // A malformed node is logged and skipped, and the remaining nodes still
                        // load. A missing attribute throws here, and so does a non-numeric
                        // Priority.
                        try
                        {
                            string displayName = node.Attributes.GetNamedItem("DisplayName").Value;
                            string desc = node.Attributes.GetNamedItem("Descriptor").Value;
                            int p = Convert.ToInt32(node.Attributes.GetNamedItem("Priority").Value);
                            string xmlData = node.InnerXml;

                            s_logger.Trace("Adding search folder {0} ({1})", displayName, desc);

                            SearchFolder sf = new SearchFolder(desc, xmlData, displayName, p, folders.ReadOnly);
                            folders.Add(sf);
                        }
                        catch(Exception ex)
                        {
                            s_logger.Error("Error adding search folder from file {0}. {1} ", file, ex.ToString());
                        }
                    }

                    // Just in case the file was not stored with folders sorted by priority
                    folders.Sort();
                }
                catch(Exception ex)
                {
                    s_logger.Error("Error loading search folders from file {0}. {1} ", file, ex.ToString());
                    // The caller catches this exception and falls back to an empty list.
                    throw;
                }
                finally
                {
                    if(fs != null)
                    {
                        fs.Close();
                    }
                }

                return folders;
            }
        }

        /// <summary>
        /// Get the value that should be used for the priority if a new search folder needs to be added
        /// to this collection.
        /// </summary>
        public int NextPriority
        {
            // Relies on the list being sorted, so any pending resort is done first. Result is the
            // last priority plus 1, or 1 when the list is empty. With priorities 1 and 4, the
            // result is 5.
            get 
            {
                if(SortRequired == true)
                {
                    Sort();
                }
                int next = 1;
                if(m_listFolders.Count > 0)
                {
                    next = m_listFolders[m_listFolders.Count-1].Priority + 1;
                }

                return next;
            }
        }


        /// <summary>
        /// Are these search folders read only?
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return m_readOnly;
            }
            set
            {
                m_readOnly = value;
            }
        }

        /// <summary>
        /// Save search folders to the supplied file
        /// </summary>
        /// <param name="file">File name</param>
        public void Save(string file)
        {
            // Folders are written in list order with their stored priorities. The extra XML from
            // each folder becomes the node's inner XML, which Load reads back as InnerXml. Errors
            // are logged and rethrown.
            using (new NLogTraceMethodPath(s_logger, file))
            {
                try
                {
                    // Make sure directory exists
                    string dir = Path.GetDirectoryName(file);
                    // CreateDirectory also creates any missing parent folders.
                    if(!Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }

                    // Build xml
                    XmlDocument xml = new XmlDocument();
                    XmlDeclaration declaration = xml.CreateXmlDeclaration("1.0", "utf-8", "yes");
                    xml.AppendChild(declaration);

                    XmlElement root = xml.CreateElement("SearchFolders");
                    xml.AppendChild(root);

                    // Add search folder node
                    foreach(SearchFolder sf in m_listFolders)
                    {
                        // Create search folder elements/attributes
                        XmlElement folder = xml.CreateElement("SearchFolder");
                        XmlAttribute dn = xml.CreateAttribute("DisplayName");
                        dn.Value = sf.DisplayName;
                        folder.Attributes.Append(dn);

                        XmlAttribute desc = xml.CreateAttribute("Descriptor");
                        desc.Value = sf.Descriptor;
                        folder.Attributes.Append(desc);

                        XmlAttribute p = xml.CreateAttribute("Priority");
                        p.Value = sf.Priority.ToString();
                        folder.Attributes.Append(p);
                        root.AppendChild(folder);

                        // Check to see if we have some custom caching rules that need to be 
                        // persisted too...
                        string xmlData = sf.GetDirectorXml(VELTEVAN.Interop.FoundationObjectInterfaces.TREPersistenceScope.PERSIST_SERIALIZEDOBJECT);              

                        if(string.IsNullOrEmpty(xmlData) == false)
                        {
                            folder.InnerXml = xmlData;
                        }
                    }

                    // Save the document
                    xml.Save(file);
                }
                catch(Exception ex)
                {
                    s_logger.Error("Error saving search folders to {0}. {1}", file, ex.ToString());
                    throw;
                }
            }
        }

        /// <summary>
        /// Remove the supplied search folder from the collection
        /// </summary>
        /// <param name="searchFolder">Search folder to be removed</param>
        public void Remove(ITRESearchFolder searchFolder)
        {
            using (new NLogTraceMethodPath(s_logger))
            {
                if(searchFolder == null)
                {
                    throw new ArgumentNullException("searchFolder");
                }

                s_logger.Info("Removing search folder  {0}", searchFolder.DisplayName);

                // The Remove event is raised only when the folder was actually in the list.
                if(this.m_listFolders.Remove(searchFolder) == true)
                {
                    OnCollectionChanged(NotifyCollectionChangedAction.Remove, searchFolder);
                }
            }
        }


        /// <summary>
        /// Remove search folder identified by the supplied path or name
        /// </summary>
        /// <param name="pathOrName">Path or name of search folder to remove</param>
        /// <returns>True if folder was removed; otherwise False</returns>
        public bool Remove(string pathOrName)
        {
            using (new NLogTraceMethodPath(s_logger, pathOrName))
            {
                bool removed = false;

                if(pathOrName == null)
                {
                    throw new ArgumentNullException("pathOrName");
                }
                // Iterates over a copy so entries can be removed during the loop. Every match is
                // removed, each with its own event.
                foreach(SearchFolder sf in m_listFolders.ToArray())
                {
                    if(sf.DisplayName.Equals(pathOrName, StringComparison.CurrentCultureIgnoreCase) == true
                        || sf.Descriptor.Equals(pathOrName, StringComparison.CurrentCultureIgnoreCase) == true)
                    {
                        this.m_listFolders.Remove(sf);
                        removed = true;
                        OnCollectionChanged(NotifyCollectionChangedAction.Remove, sf);
                    }
                }

                return removed;
            }
        }

        /// <summary>
        /// is the supplied descriptor used by another search folder?
        /// </summary>
        /// <param name="descriptor">Path or unc to look for</param>
        /// <param name="folder">Search folder used as reference</param>
        /// <returns>True if other search folder with same descriptor exists; otherwise False</returns>
        public bool IsDescriptorUsed(string descriptor, ITRESearchFolder folder)
        {
            using (new NLogTraceMethodPath(s_logger, descriptor))
            {
                bool used = false;
                string separator = Path.DirectorySeparatorChar.ToString();
                string child = descriptor.EndsWith(separator) ? descriptor : descriptor + separator;
                foreach(SearchFolder sf in m_listFolders)
                {
                    // Don't compare with given search folder...
                    if(((object)sf) != ((object)folder))
                    {
                        if(descriptor.Equals(sf.Descriptor, StringComparison.CurrentCultureIgnoreCase) == true)
                        {
                            used = true;
                            break;
                        }

                        // Make sure this new descriptor is not a child of an existing search folder
                        string parent = sf.Descriptor.EndsWith(separator) ? sf.Descriptor : sf.Descriptor + separator;
                        if(sf.Descriptor.Length > 0 && child.StartsWith(parent, StringComparison.CurrentCultureIgnoreCase) == true)
                        {
                            used = true;
                            break;
                        }
                    }
                }

                return used;
            }
        }

        /// <summary>
        /// Is supplied name being used for a search folder?
        /// </summary>
        /// <param name="displayName">Name to search for</param>
        /// <param name="folder">Search folder for reference</param>
        /// <returns>True if another search folder has the supplied name; otherwise False</returns>
        public bool IsDisplayNameUsed(string displayName, ITRESearchFolder folder)
        {
            using (new NLogTraceMethodPath(s_logger, displayName))
            {
                bool used = false;
                foreach(SearchFolder sf in m_listFolders)
                {
                    // Don't compare with given search folder...
                    if(((object)sf) != ((object)folder))
                    {
                        if(displayName.Equals(sf.DisplayName, StringComparison.CurrentCultureIgnoreCase) == true)
                        {
                            used = true;
                            break;
                        }
                    }
                }

                return used;
            }
        }

        /// <summary>
        /// Add search folder to this collection
        /// </summary>
        /// <param name="folder">Search folder to add.</param>
        public void Add(SearchFolder folder)
        {
            using (new NLogTraceMethodPath(s_logger, folder.DisplayName))
            {
                if(folder == null){ throw  new ArgumentNullException("folder"); }
                s_logger.Info( "Adding search folder  {0} ({1})", folder.DisplayName, folder.Descriptor);

                m_listFolders.Add(folder);
                // The list is re-sorted on every add. List.Sort is not stable, so folders with
                // equal priorities may change order.
                Sort();
                // The Add event is raised before the property-change handler is attached.
                OnCollectionChanged(NotifyCollectionChangedAction.Add, folder);

                // Read-only collections do not subscribe, so edits to their folders raise no
                // FolderChanged and never set SortRequired.
                if(this.ReadOnly == false)
                {
                    folder.PropertyChanged += new PropertyChangedEventHandler(folder_PropertyChanged);
                }
            }
        }

        /// <summary>
        /// Retrieve array of search folders in priority order
        /// </summary>
        public ITRESearchFolder [] GetFolders()
        {
            using (new NLogTraceMethodPath(s_logger))
            {
                if(this.SortRequired == true)
                {
                    Sort();
                }

                return m_listFolders.ToArray();
            }
        }

        /// <summary>
        /// Move supplied folder up/down in the directories collection.
        /// </summary>
        /// <param name="sf">Folder to adjust the order of.</param>
        /// <param name="direction">-1 - up , 1 - down</param>
        internal void Move(ITRESearchFolder sf, int direction)
        {
            using(new NLogTraceMethodPath(s_logger, sf.DisplayName))
            {
                // The folder is removed first, so Count is then one smaller and inserting at Count
                // appends. The target index is clamped. For example, index 0 with direction -1
                // stays at 0.
                int index = m_listFolders.IndexOf(sf);
                if(index >= 0)
                {
                    m_listFolders.Remove(sf);

                    int newIndex = index + direction;
                    if(newIndex < 0)
                    {
                        newIndex = 0;
                    }
                    if(newIndex > m_listFolders.Count)
                    {
                        newIndex = m_listFolders.Count;
                    }

                    m_listFolders.Insert(newIndex, sf);
                    // After a move, priorities are renumbered 1..n to match the list order, so any
                    // gaps between old priorities are lost.
                    UpdatePriorities();
                }
            }
        }

        /// <summary>
        /// Sort search folders by their assigned priority
        /// </summary>
        private static int SortByPriority(ITRESearchFolder x, ITRESearchFolder y)
        {
            // Compares the values rather than subtracting them, so extreme priorities cannot
            // overflow.
            int comp = 0;
            if(x.Priority < y.Priority)
            {
                comp = -1;
            }
            else if(x.Priority > y.Priority)
            {
                comp = 1;
            }
            return comp;
        }

        /// <summary>
        /// Sort search folders by their assigned priority
        /// </summary>
        private void Sort()
        {
            using (new NLogTraceMethodPath(s_logger))
            {
                m_listFolders.Sort(
                            new Comparison<ITRESearchFolder>(SortByPriority));

                this.SortRequired = false;
            }
        }


        /// <summary>
        /// Update priorities for folders based on their position
        /// </summary>
        private void UpdatePriorities()
        {
            using (new NLogTraceMethodPath(s_logger))
            {
                // Clears SortRequired at the end because the list order already matches the new
                // priorities, even if the setter flagged a resort.
                int priority = 1;
                foreach(ITRESearchFolder sf in m_listFolders)
                {
                    ((SearchFolder)sf).Priority = priority;
                    priority ++;
                }

                this.SortRequired = false;
            }
        }

        #region Events
        /// <summary>
        /// Event handler for changes made to search folder
        /// </summary>
        private void folder_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            using (new NLogTraceMethodPath(s_logger, e.PropertyName))
            {
                // Only a Priority change marks the list for resorting. The sort is deferred to the
                // next GetFolders or NextPriority call.
                if(e.PropertyName.Equals("Priority", StringComparison.CurrentCultureIgnoreCase) == true)
                {
                    SortRequired = true;
                }

                Modified = true;
                OnFolderChanged(sender, e);
            }
        }

        private void OnFolderChanged(object sender, PropertyChangedEventArgs args)
        {
            using (new NLogTraceMethodPath(s_logger))
            {
                if (FolderChanged != null)
                {
                    FolderChanged(sender, args);
                }
            }
        }
        
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        /// <summary>
        /// Each notification carries exactly one item.
        /// </summary>
        private void OnCollectionChanged(NotifyCollectionChangedAction action, ITRESearchFolder item)
        {
            if (CollectionChanged != null)
            {
                NotifyCollectionChangedEventArgs ncc = new NotifyCollectionChangedEventArgs(action, item);
                CollectionChanged(this, ncc);
            }

        }

        #endregion
    }
    
}
