using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Serialization;
using NLog;
using VELTEVAN.Interop.FoundationObjectInterfaces;

namespace VELTEVAN.MeldaLix.SearchFolders
{
    #region SearchFolders class
    /// <summary>
    /// Federated search folder implementation
    /// </summary>
    /// <remarks>
    /// Class is serializable to support maintenance of search folders in the profile file
    /// </remarks>
    [Serializable]
    [ComVisible(true)]
    [Guid("4A560488-115D-4eee-B6A0-04A20B5E85DB")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SearchFolder: ITRESearchFolder, INotifyPropertyChanged
    {

        #region Member Variables
        /// <summary>
        /// Shared by all instances; every setter traces through it.
        /// </summary>
        private static Logger s_logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Cached director XML; it is null whenever the director or descriptor changed and
        /// GetDirectorXml has not yet rebuilt it.
        /// </summary>
        private string m_xml;
        private string m_descriptor;
        private string m_displayName;
        private string m_contentType;
        private int m_priority;
        private ITRERepositoryDirector m_repositoryDirector;
        #endregion


        #region Object Creation/Destruction
        /// <summary>
        /// Creates a new instance of a federated search folder.  The caller can use a
        /// string Descriptor or an automation object (RepositoryDirectorFactoryClass) to
        /// create an instance of the IRepositoryDirector that can be used to manipulate this
        /// search folder.  The SearchFolder is writeable.
        /// </summary>
        /// <param name="descriptor"></param>
        /// <param name="displayName"></param>
        /// <param name="priority"></param>
        public SearchFolder(string descriptor, string displayName, int priority): this(descriptor, null, displayName, priority, false) { }
        public SearchFolder(string descriptor, string displayName, int priority, bool readOnly) : this(descriptor, null, displayName, priority, readOnly) { }
        /// <summary>
        /// The XML, when given, wins over the descriptor: CreateDirector uses it and then takes the
        /// descriptor from the created director.
        /// </summary>
        public SearchFolder(string descriptor, string xml, string displayName, int priority, bool readOnly)
        {
            m_xml = xml;
            m_descriptor = descriptor;
            // Assigned through the setters while ReadOnly is still false, so the read-only checks
            // do not block construction.
            DisplayName = displayName;
            Priority = priority;
            // A folder loaded from XML keeps that XML until something changes it.
            RegenerateXml = false;
            ContentType = "*";
            // Set last; once it is true every guarded setter throws on a real change.
            ReadOnly = readOnly;
        }

        /// <summary>
        /// Creates a new instance of a federated search folder from an existing repository director.
        /// </summary>
        /// <param name="director"></param>
        /// <param name="displayName"></param>
        /// <param name="priority"></param>
        /// <param name="readOnly"></param>
        public SearchFolder(ITRERepositoryDirector director, string displayName, int priority, bool readOnly)
        {
            DisplayName = displayName;
            Priority = priority;
            m_repositoryDirector = director;
            // The descriptor is read from the director immediately, so a null director throws
            // here.
            m_descriptor = director.Descriptor;
            // No XML exists yet for a folder built from a director, so it is produced on the first
            // GetDirectorXml call.
            RegenerateXml = true;
            ContentType = "*";
            ReadOnly = readOnly;
        }
        #endregion

        #region Properties (Public)

        /// <summary>
        /// Gets/Sets the content Filter for this search folder.
        /// </summary>
        public string ContentType
        {
            get { return m_contentType; }
            set
            {
                using (new NLogTraceMethodPath(s_logger, value))
                {
                    // Setting the same value is a no-op and never throws, even on a read-only
                    // folder.
                    if (m_contentType != value)
                    {
                        if (ReadOnly)
                        {
                            throw new ReadOnlySearchFolderException("ContentType");
                        }
                        m_contentType = value;
                        OnPropertyChanged("ContentType");
                    }
                }
            }
        }


        /// <summary>
        /// Gets/Sets the read-only flag for this search folder.
        /// </summary>
        public bool ReadOnly { get; private set; }

        #endregion

        #region ITRESearchFolder Members

        /// <summary>
        /// Gets/Sets the displayName used for this search folder
        /// </summary>
        public string DisplayName
        {
            get { return m_displayName; }
            set {
                using (new NLogTraceMethodPath(s_logger, value))
                {
                    if (m_displayName != value)
                    {
                        // Empty or null names are rejected before the read-only check, so a
                        // read-only folder also reports the argument error.
                        if (String.IsNullOrEmpty(value))
                        {
                            throw new ArgumentException("", "DisplayName");
                        }
                        if (ReadOnly)
                        {
                            throw new ReadOnlySearchFolderException("DisplayName");
                        }
                        m_displayName = value;
                        OnPropertyChanged("DisplayName");
                    }
                }
            }
        }

        /// <summary>
        /// Get/Sets the Repository Descriptor for this search folder.
        /// If the descriptor is set, then any previously set state is thrown away and a new repository director
        /// is created.
        /// </summary>
        public string Descriptor
        {
            get {
                // Support the Descriptor being declared as an attribute/element so that 
                // it is possible to create a search folder entry in the registry.
                if (String.IsNullOrEmpty(m_descriptor) && !String.IsNullOrEmpty(m_xml))
                {
                    try
                    {
                        CreateDirector();
                    }
                    catch (Exception)
                    {
                        // A failure is only rethrown when no descriptor was recovered; otherwise
                        // the recovered one is returned.
                        if (String.IsNullOrEmpty(m_descriptor))
                        {
                            throw;
                        }
                    }
                }
                return m_descriptor; 
            }
            set {
                using (new NLogTraceMethodPath(s_logger, value))
                {
                    if (m_descriptor != value)
                    {
                        if (String.IsNullOrEmpty(value))
                        {
                            throw new ArgumentException("", "Descriptor");
                        }
                        if (ReadOnly)
                        {
                            throw new ReadOnlySearchFolderException("Descriptor");
                        }
                        m_descriptor = value;

                        // Changing the descriptor drops the XML and the director; a new director
                        // is built from the descriptor on the next RepositoryDirector read.
                        m_xml = null;
                        RepositoryDirector = null;
                        RegenerateXml = true;
                        OnPropertyChanged("Descriptor");
                    }
                }
            }
        }


        /// <summary>
        /// Gets or sets the priority that is associated with this search repository.
        /// </summary>
        /// <value>Integer value used to sort search folders.</value>
        public int Priority
        {
            get { return m_priority; }
            set {
                using (new NLogTraceMethodPath(s_logger, value.ToString()))
                {
                    if (m_priority != value)
                    {
                        if (ReadOnly)
                        {
                            throw new ReadOnlySearchFolderException("Priority");
                        }
                        m_priority = value;
                        OnPropertyChanged("Priority");
                    }
                }
            }
        }



        /// <summary>
        /// Gets or sets the repository director.  If the director is not initialized it will be created on first access.
        /// </summary>
        /// <value>An ITRERepositoryDirector that supports access to the search folder's content.</value>
        public ITRERepositoryDirector RepositoryDirector
        {
            get
            {

                // Built lazily, from m_xml when present and otherwise from the descriptor.
                if (null == m_repositoryDirector)
                {
                    CreateDirector();
                }

                return m_repositoryDirector; 
            }
            set {
                // The setter applies no read-only check, unlike the other setters.
                using (new NLogTraceMethodPath(s_logger, value == null ? "null" : value.Descriptor))
                {
                    m_repositoryDirector = value;
                    // Old XML no longer matches the new director, so it is cleared and marked for
                    // regeneration.
                    m_xml = null;
                    RegenerateXml = true;
                }
            }
        }


        private bool RegenerateXml { get; set; }

        /// <summary>
        /// Return XML representation of the Repository Director
        /// </summary>
        internal string GetDirectorXml(TREPersistenceScope scope)
        {
            // XML is only rebuilt after a change; otherwise the cached string is returned as is,
            // for any scope.
            if (RegenerateXml)
            {
                using (new NLogTraceMethodPath(s_logger, ""))
                {
                    // Reading RepositoryDirector can create the director through COM here.
                    ITREXmlSerialize xmlFactory = RepositoryDirector as ITREXmlSerialize;
                    if (xmlFactory != null)
                    {
                        m_xml = xmlFactory.ToXml(scope);
                    }
                    else
                    {
                        // A director without ITREXmlSerialize yields null XML, and that null is
                        // cached until the next change.
                        m_xml = null;
                    }
                    // The scope is applied only when regenerating, so a later call with another
                    // scope still gets this text.
                    RegenerateXml = false;
                }
            }
            return m_xml;
        }
        #endregion

        private void CreateDirector()
        {
            using (new NLogTraceMethodPath(s_logger, m_descriptor))
            {
                ITRERepositoryDirectorFactory topLevelFactory = null;
                try
                {

                    String progId = "VELTEVAN.MeldaLix.RepositoryDirectorFactory";

                    // Create an instance of this repository and perform a search for the specified URL.
                    topLevelFactory = (ITRERepositoryDirectorFactory)Microsoft.VisualBasic.Interaction.CreateObject(progId);
                    if (!String.IsNullOrEmpty(m_xml))
                    {   // Create a director via xml
                        // Parsing first makes malformed XML fail here with an XmlException before
                        // the factory is called.
                        XmlDocument doc = new XmlDocument();
                        // A null resolver stops the parse from fetching external entities or DTDs.
                        doc.XmlResolver = null;
                        doc.LoadXml(m_xml);
                        
                        m_repositoryDirector = topLevelFactory.CreateFromXml(m_xml);
                        // The descriptor comes from the director built from XML, overwriting any
                        // value given at construction.
                        m_descriptor = m_repositoryDirector.Descriptor;
                    }
                    else
                    {   // Create a director using the descriptor
                        m_repositoryDirector = topLevelFactory.Create(m_descriptor);
                    }
                }
                finally
                {
                    if (topLevelFactory != null && Marshal.IsComObject(topLevelFactory))
                    {
                        // The factory is only needed to build the director, so its COM reference
                        // is released fully even when creation throws.
                        Marshal.FinalReleaseComObject(topLevelFactory);
                        topLevelFactory = null;
                    }
                }
            }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string p)
        {
            // Raised only on real changes, since each setter returns early when the value is
            // unchanged.
            if (null != PropertyChanged)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(p));
            }
        }

        #endregion
    }
        #endregion

}
