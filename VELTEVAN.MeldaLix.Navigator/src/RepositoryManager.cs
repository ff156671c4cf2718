/*
 * Coordinates repository browsing and searching through plugins registered as COM ProgIDs, and
 * exposes the results as COM events. A search is registered as a SearchStatus under the caller's
 * queryID and runs either in one folder or, for an all-folders query, in each snapshot search
 * folder in turn. An all-folders query moves to the next folder only when CheckCompleted finds
 * every plugin operation for the query finished. Plugin callbacks carry plugin operation IDs,
 * which are mapped back to query IDs through m_searchPluginOperations before the public events are
 * raised. Where both locks are held, m_lockPluginOperations is taken first and m_lockSearches
 * inside it, and events are raised only after the locks are released.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Diagnostics;

using VELTEVAN.Error;
using Exception = System.Exception;
using VELTEVAN.Error.Diagnostics;
using VELTEVAN.MeldaLix.Navigator.Properties;
using VELTEVAN.Interop.FoundationObjectInterfaces;
using VELTEVAN.MeldaLix.SearchFolders;

namespace VELTEVAN.MeldaLix.Navigator
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(SearchEvents), typeof(VELTEVAN.Interop.FoundationObjectInterfaces._DTRESearchEvents))]
    [ProgId("VELTEVAN.MeldaLix.RepositoryManager")]
    [Guid("4F20F7E7-E147-40a4-8C50-FBD9A01F9000")]
    public partial class RepositoryManager : ITRERepositoryManager, IDisposable
    {
        /// <summary>
        /// The last search operation ID handed out; each plugin operation takes the next one.
        /// </summary>
        private int m_searchOperationId;
        /// <summary>
        /// Guards m_searches and the SearchStatus objects in it; when both locks are needed, it is
        /// taken inside m_lockPluginOperations.
        /// </summary>
        private object m_lockSearches;
        /// <summary>
        /// Guards m_searchPluginOperations, which plugin callbacks read on their own threads while
        /// searches start and stop.
        /// </summary>
        private object m_lockPluginOperations;
        /// <summary>
        /// Registry-backed list of installed search plugins, created once per manager.
        /// </summary>
        private SearchPluginConfigurator m_searchPluginConfigurator;

        /// <summary>
        /// Keyed by the caller's queryID; StartSearch adds entries with Add, so a queryID that is
        /// already present throws ArgumentException before any plugin starts.
        /// </summary>
        private Dictionary<int, SearchStatus> m_searches;
        
        // Key = Search Operation ID...This is a unique 
        // identifier that is created every time a Search Plugin's
        // Search Method is called.
        private Dictionary<int, SearchPluginOperation> m_searchPluginOperations;

        /// <summary>
        /// Snapshot taken in the constructor with keys 0..n-1 in the order the folder manager
        /// returned them, so an all-folders search visits the folders in that order; folders added
        /// later are not seen by this instance.
        /// </summary>
        private SortedDictionary<int, ITRESearchFolder> m_searchFolders;

        /// <summary>
        /// Backing field for SearchFolderManager; null until the property first creates it.
        /// </summary>
        private ITRESearchFolderManager m_searchFolderManager;

        #region Constructor/Destructor

        /// <summary>
        /// Reading SearchFolders here creates the folder manager COM object, so construction fails
        /// if that ProgID cannot be created or GetSearchFolders throws.
        /// </summary>
        public RepositoryManager()
        {
            NavigatorTrace.Trace.Verbose("Creating RepositoryManager");

            m_searches = new Dictionary<int, SearchStatus>();
            m_searchPluginOperations = new Dictionary<int, SearchPluginOperation>();
            m_searchPluginConfigurator = new SearchPluginConfigurator();

            m_lockSearches = new Object();
            m_lockPluginOperations = new Object();

            NavigatorTrace.Trace.Verbose("Getting Search folders");
            m_searchFolders = new SortedDictionary<int, ITRESearchFolder>();
            int index = 0;

            // Assigns sequential keys, for example three folders become 0, 1 and 2.
            foreach (ITRESearchFolder item in this.SearchFolders)
            {
                m_searchFolders.Add(index++, item);
            }
           NavigatorTrace.Trace.Verbose("{0} Search folders found", m_searchFolders.Count);
       }

        ~RepositoryManager()
        {
            Dispose(false);
        }

        /// <summary>
        /// SuppressFinalize stops the finalizer from running Dispose a second time after an
        /// explicit Dispose.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Delegates


        /// <summary>
        /// The delegates take the caller's queryID, not the plugin operation ID that plugin
        /// callbacks use.
        /// </summary>
        public delegate void SearchCompletedDelegate(int queryID, int resultCode, string errorMsg);
        public delegate void SearchErrorDelegate(int queryID, string pluginCLSID, string folderPath, int resultCode, string errorMessage);
        public delegate void SearchResultDelegate(int queryID, ITRESearchResult result);
        public delegate void SearchStartedDelegate(int queryID);


        #endregion

        #region Events

        /// <summary>
        /// Raised at most once per query, however many plugin operations or folders report a start.
        /// </summary>
        public event SearchStartedDelegate SearchBegun;
        /// <summary>
        /// Raised from CheckCompleted with result code 0 and an empty message on success, the
        /// cancel code when StopSearch was called, or the stored ErrorCode otherwise.
        /// </summary>
        public event SearchCompletedDelegate SearchCompleted;
        /// <summary>
        /// Not raised for canceled searches or for results beyond MaxResults.
        /// </summary>
        public event SearchResultDelegate SearchResultFound;
        /// <summary>
        /// Carries the plugin's own result code and message; suppressed once the query is canceled.
        /// </summary>
        public event SearchErrorDelegate SearchError;

        #endregion

        #region Public Methods

        /// <summary>
        /// Browse the repository.
        /// </summary>
        /// <param name="repositoryDirector"></param>
        public ITRERepositoryBrowse BrowsePlugin(ITRERepositoryDirector repositoryDirector)
        {
            NavigatorTrace.Trace.Verbose("Browse - {0}", repositoryDirector.Descriptor);

            bool bBrowsePluginFound = false;
            ITRERepositoryBrowse browsePlugin = null;
            // A new configurator per call, so the plugin list is re-read from the registry on
            // every browse.
            BrowsePluginConfigurator browsePluginConfigurator = new BrowsePluginConfigurator();

            if (repositoryDirector != null)
            {
                // Registry read failures surface here as the configurator's
                // VELTEVAN.Error.Exception and are not caught by this method.
                Dictionary<string, string> installedBrowsePlugins = browsePluginConfigurator.GetPlugins();
                foreach (KeyValuePair<string, string> pair in installedBrowsePlugins)
                {
                    // The first plugin whose IsSupported returns true wins, and the rest are
                    // skipped; GetPlugins adds the label/date plugin after all the others.
                    if (!bBrowsePluginFound)
                    {
                        try
                        {
                            // CreateObject throws for an unregistered ProgID, which the outer
                            // catch logs.
                            object pluginObject = Microsoft.VisualBasic.Interaction.CreateObject(pair.Key);
                            if (pluginObject != null)
                            {
                                try
                                {
                                    // An object that does not implement ITRERepositoryBrowse makes
                                    // this cast throw, and the inner catch logs it as a warning
                                    // and moves on to the next entry.
                                    browsePlugin = (ITRERepositoryBrowse)pluginObject;
                                    // if the browse plugin recognizes and supports this repository
                                    // then set bBrowsePluginFound to true
                                    if (browsePlugin.IsSupported((VELTEVAN.Interop.FoundationObjectInterfaces.TRERepositoryDirector)repositoryDirector))
                                    {
                                        bBrowsePluginFound = true;
                                    }
                                    else
                                    {
                                        // Cleared so that an unsupported plugin is not returned
                                        // when no later entry matches.
                                        browsePlugin = null;
                                    }
                                }
                                catch (Exception e1)
                                {
                                    NavigatorTrace.Trace.Warning("An exception was thrown when creating an instance of a browse plugin: {0} - {1} : {2}", pair.Key, pair.Value, e1.ToString());
                                }
                            }
                        }
                        catch (Exception)
                        {
                            NavigatorTrace.Trace.Warning("A value obtained from the BrowsePluginConfigurator doesn't match a valid plugin Type: {0} - {1}", pair.Key, pair.Value);
                        }
                    }
                }
            }
            else
            {
                NavigatorTrace.Trace.Error("The given RepositoryDirector is null.");
                throw new ArgumentNullException("repositoryDirector");
            }

            // Null when no installed plugin supports the director.
            return browsePlugin;
        }


        /// <summary>
        /// Builds a new SearchFolder for each folder the manager returns, copying its director,
        /// display name, priority and read-only flag. Failures are logged and rethrown to the
        /// caller.
        /// </summary>
        public ITRESearchFolder[] SearchFolders
        {
            get
            {
                List<ITRESearchFolder> searchFolders = new List<ITRESearchFolder>();
                try
                {
                    foreach (VELTEVAN.MeldaLix.SearchFolders.ITRESearchFolder sf in this.SearchFolderManager.GetSearchFolders())
                    {
                        SearchFolder searchFolder = new VELTEVAN.MeldaLix.SearchFolders.SearchFolder(sf.RepositoryDirector, sf.DisplayName, sf.Priority, sf.ReadOnly);
                        searchFolders.Add(searchFolder);
                    }
                }
                catch (Exception e)
                {
                    NavigatorTrace.Trace.Error("An exception was thrown in SearchFolderConFigurator.GetSearchFolders(): {0}", e.ToString());
                    throw e;
                }
               
                return searchFolders.ToArray();
            }
        }


        /// <summary>
        /// Created lazily on first get; the setter replaces the cached instance, which the next get
        /// then returns.
        /// </summary>
        private ITRESearchFolderManager SearchFolderManager
        {
            get
            {
                if(m_searchFolderManager == null)
                {
                    // Created on first use; if the ProgID is not registered CreateObject throws.
                    m_searchFolderManager = (ITRESearchFolderManager)Microsoft.VisualBasic.Interaction.CreateObject("VELTEVAN.MeldaLix.SearchFolderManager");
                }
                return m_searchFolderManager;
            }
            set
            {
                m_searchFolderManager = value;
            }
        }

        /// <summary>
        /// Starts a search operation.
        /// </summary>
        /// <param name="queryID"></param>
        /// <param name="query"></param>
        public void StartSearch(int queryID, ITREQuery query)
        {
            try
            {
                NavigatorTrace.Trace.Verbose("StartSearch Folder Specified: {0} QueryID: {1}",query.RepositoryDirector.Descriptor, queryID);
            }
            catch (Exception)
            {// if RepositoryDirector was null, this will assume searchAllFolders = true
                NavigatorTrace.Trace.Verbose("StartSearch AllFolders QueryID: {0}", queryID);
            }
            // The status is registered before any plugin starts, so plugin callbacks made during
            // StartSearchInFolder can find m_searches[queryID].
            lock (m_lockSearches)
            {
                SearchStatus ss = new SearchStatus(queryID);        
                // A MaxResults of 0 means no limit throughout this class.
                ss.MaxResults = query.MaxResults;               
                m_searches.Add(queryID, ss);
              }

            if (query.RepositoryDirector !=null)// searching a given folder
            {
                StartSearchInFolder(query, query.RepositoryDirector, queryID);
            }
            else // search All Folders
            {
                ITRERepositoryDirector repositoryDirector = null;
                lock (m_lockSearches)
                {
                    m_searches[queryID].SearchingAllFolders = true;
                    // A new enumerator is positioned before the first folder, so the MoveNext
                    // below selects folder 0.
                    m_searches[queryID].SearchFoldersEnum = m_searchFolders.GetEnumerator();
                    // With no configured folders MoveNext returns false: no folder is searched and
                    // the query ends below as not supported.
                    // SearchFoldersEnum is a struct field, so it is accessed through the
                    // dictionary entry each time to advance the stored copy.
                    if (m_searches[queryID].SearchFoldersEnum.MoveNext())
                    {
                        repositoryDirector = m_searches[queryID].SearchFoldersEnum.Current.Value.RepositoryDirector;
                    }
                }
                // Null here means there are no configured folders, and the check below then
                // reports the query as unsupported.
                if (repositoryDirector != null)
                {
                    StartSearchInFolder(query, repositoryDirector, queryID);
                }
            }

            // Whichever branch ran, at least one plugin operation must now exist for this query,
            // or the caller receives QueryNotSupportedByAnyPlugins.
            lock (m_lockPluginOperations)
            {
                // Counts the operations of this query only.
                if (!HasOperations(queryID))
                {
                    NavigatorTrace.Trace.Error("The query was not supported by any of the Search plugins installed.");
                    throw new VELTEVAN.Error.Exception(
                        MakeHResult.Error(FacilityCode.MeldaLixNavigator, (ushort)NavigatorErrors.QueryNotSupportedByAnyPlugins),
                        Properties.Resources.Error_QueryNotSupported, null);
                }
            }
        }

        /// <summary>
        /// Stop a search that has started.
        /// </summary>
        /// <param name="queryID"></param>
        public void StopSearch(int queryID)
        {
            // The public stop marks the query canceled, so CheckCompleted later reports
            // TRESearchError_SearchCancelled.
            StopSearch(queryID, false);
        }

        /// <summary>
        /// Decides whether a query is finished or should go on to its next folder. It first checks
        /// whether every plugin operation for queryID has completed. If so, and the search is not
        /// canceled, is within MaxResults and covers all folders, it advances the stored enumerator
        /// and starts the next folder instead of completing. For example, with folders 0, 1 and 2,
        /// finishing folder 0 starts folder 1, and once folder 2 finishes MoveNext returns false
        /// and SearchCompleted is raised.
        /// </summary>
        private void CheckCompleted(int queryID, ITREQuery query)
        {
            bool bSearchCompleted = true;

            lock (m_lockPluginOperations)
            {
                foreach (SearchPluginOperation spo in m_searchPluginOperations.Values)
                {
                    if ((spo.QueryID.CompareTo(queryID) == 0) && !spo.SearchCompleted)
                    {
                        bSearchCompleted = false;
                        break;
                    }
                }
            }

            ITRERepositoryDirector repositoryDirector = null;
            lock (m_lockSearches)
            {
                // With MaxResults 10, the 11th result makes ResultsFound 11, so no further folder
                // is started and the query completes.
                if ((m_searches[queryID].MaxResults == 0) || (m_searches[queryID].ResultsFound <= m_searches[queryID].MaxResults))
                {

                    if ((m_searches[queryID].SearchCanceled == false) && (bSearchCompleted == true))
                    {
                        if ((m_searches[queryID].SearchingAllFolders) && (m_searches[queryID].SearchFoldersEnum.MoveNext()))
                        {
                            bSearchCompleted = false;
                            repositoryDirector = m_searches[queryID].SearchFoldersEnum.Current.Value.RepositoryDirector;
                        }
                    }
                }
            }

            if (bSearchCompleted == false)
            {
                // When operations are still running, the director stays null and nothing happens;
                // a later call decides once they finish.
                if (repositoryDirector != null)
                {
                    StartSearchInFolder(query, repositoryDirector, queryID);
                }
            }
            else
            {
                // Defaults for the success case: result code 0 and an empty message.
                int resultCode = 0;
                string errMsg = String.Empty;


                lock (m_lockSearches)
                {
                    // Cancellation takes precedence over any stored ErrorCode.
                    if (m_searches[queryID].SearchCanceled)
                    {
                        resultCode = (int)TRESearchErrors.TRESearchError_SearchCancelled;
                        errMsg = VELTEVAN.MeldaLix.Navigator.Properties.Resources.SearchCanceledMsg;
                    }
                    else if (m_searches[queryID].ErrorCode != 0)
                    {
                        resultCode = m_searches[queryID].ErrorCode;
                        errMsg = m_searches[queryID].ErrorMessage;
                    }

                    NavigatorTrace.Trace.Verbose("About to fire SearchCompleted event - QueryID: {0} ResultCode {1} ErrorMsg {2}", queryID, resultCode, errMsg);
                    m_searches[queryID].SearchCompletedEventFired = true;
                }
                // Raised after m_lockSearches is released, so handlers do not run under it.
                if (SearchCompleted != null)
                {
                    SearchCompleted(queryID, resultCode, errMsg);
                }
            }
        }

        /// <summary>
        /// Forwards a plugin error under the caller's queryID. Callbacks with an unknown operation
        /// ID, or for a canceled query, are dropped. The error is passed straight to SearchError
        /// and is not stored in the SearchStatus.
        /// </summary>
        private void events_SearchError(int searchPluginOperationID, string pluginName, string folderPath, int resultCode, string errorMessage)
        {
            if (SearchError != null)
            {
                // -1 marks an operation ID that was not found.
                int queryID = -1;
                bool searchCanceled = false;
                lock (m_lockPluginOperations)
                {
                    if (m_searchPluginOperations.ContainsKey(searchPluginOperationID))
                    {
                        queryID = m_searchPluginOperations[searchPluginOperationID].QueryID;
                        NavigatorTrace.Trace.Verbose("SearchError event received from search plugin ({0}) - {1} ({2})", pluginName, errorMessage, resultCode);

                        // Nested inside m_lockPluginOperations, keeping the lock order used
                        // elsewhere.
                        lock (m_lockSearches)
                        {
                            searchCanceled = m_searches[queryID].SearchCanceled;
                        }

                    }
                }
                if ((searchCanceled == false) && (queryID != -1))
                {
                    SearchError(queryID, pluginName, folderPath, resultCode, errorMessage);
                }
            }
        }


        /// <summary>
        /// Counts every result reported for the query, including those arriving after cancellation.
        /// When the count passes MaxResults it clears any stored error, withholds the result and
        /// stops every plugin operation without marking the query canceled, so completion reports
        /// success. With MaxResults 5, results 1–5 are forwarded and the 6th triggers the stop.
        /// Every later result also exceeds the limit and calls StopSearch again. Exceptions,
        /// including those thrown by event handlers, are logged and swallowed.
        /// </summary>
        private void events_SearchResultFound(int searchPluginOperationID, ITRESearchResult searchResult)
        {
            if (SearchResultFound != null)
            {
                try
                {
                    bool searchCanceled = false;
                    bool maxHitsFound = false;
                    int queryID = -1;

                    lock (m_lockPluginOperations)
                    {
                        if (m_searchPluginOperations.ContainsKey(searchPluginOperationID))
                        {
                            queryID = m_searchPluginOperations[searchPluginOperationID].QueryID;
                            NavigatorTrace.Trace.Verbose("SearchResultFound QueryID: {0} in Plugin: {1}", queryID, m_searchPluginOperations[searchPluginOperationID].PluginProgId);

                            lock (m_lockSearches)
                            {
                                searchCanceled = m_searches[queryID].SearchCanceled;
                                m_searches[queryID].ResultsFound++;

                                if ((m_searches[queryID].MaxResults != 0) && (m_searches[queryID].ResultsFound > m_searches[queryID].MaxResults))
                                {
                                    maxHitsFound = true;
                                    m_searches[queryID].ErrorCode = 0;
                                    m_searches[queryID].ErrorMessage = "";
                                }
                            }

                        }
                    }

                    if ((queryID != -1) && (searchCanceled == false) && (maxHitsFound == false))
                    {
                        NavigatorTrace.Trace.Verbose("About to fire the SearchResultFound event to the UI - QueryID: {0}", queryID);
                        SearchResultFound(queryID, searchResult);
                    }

                    if (maxHitsFound)
                    {
                        StopSearch(queryID, true);
                    }

                }
                catch (Exception e)
                {
                    NavigatorTrace.Trace.Error("An error occured in RepositoryManager.SearchResultFound(): {0}", e.ToString());
                }
            }
        }

        /// <summary>
        /// Marks the plugin operation as started and raises SearchBegun the first time any
        /// operation of the query starts. An unknown operation ID makes the dictionary indexer
        /// throw KeyNotFoundException.
        /// </summary>
        private void events_SearchStarted(int searchOperationID)
        {
            NavigatorTrace.Trace.Verbose("SearchBegun {0}", searchOperationID);
            int queryID;
            lock (m_lockPluginOperations)
            {
                m_searchPluginOperations[searchOperationID].SearchStarted = true;
                queryID = m_searchPluginOperations[searchOperationID].QueryID;
                NavigatorTrace.Trace.Verbose("SearchBegun QueryID: {0} in Plugin: {1}", queryID, m_searchPluginOperations[searchOperationID].PluginProgId);
            }
            bool fireSearchBegun = false;
            lock (m_lockSearches)
            {
                // When nothing is subscribed, the flag stays false, so a later start callback can
                // still raise SearchBegun for a new subscriber.
                if (!m_searches[queryID].SearchStartedEventFired && (SearchBegun != null))
                {
                    NavigatorTrace.Trace.Verbose("About to fire SearchBegun event with QueryID: {0}",queryID);
                    fireSearchBegun = true;
                    m_searches[queryID].SearchStartedEventFired = true;
                }
            }
            if (fireSearchBegun)
            {
                SearchBegun(queryID);
            }
        }

        /// <summary>
        /// Asks every plugin operation of the query to stop, passing each plugin its own operation
        /// ID. When maxHitsFound is true, SearchCanceled is left false so the query still completes
        /// as a success.
        /// </summary>
        private void StopSearch(int queryID, bool maxHitsFound)
        {
            NavigatorTrace.Trace.Verbose("StopSearch QueryID: {0}", queryID);
            if (!maxHitsFound)
            {
                lock (m_lockSearches)
                {
                    // An unknown queryID throws KeyNotFoundException here.
                    m_searches[queryID].SearchCanceled = true;
                }
            }

            // The plugins are collected under the lock and called after it is released, so a
            // plugin that calls back synchronously can take m_lockPluginOperations again.
            Dictionary<int, ITRERepositorySearch> stopDictionary = new Dictionary<int, ITRERepositorySearch>();
            lock (m_lockPluginOperations)
            {
                foreach (KeyValuePair<int, SearchPluginOperation> pair in m_searchPluginOperations)
                {
                    if (pair.Value.QueryID.CompareTo(queryID) == 0)
                    {
                        try
                        {
                            stopDictionary.Add(pair.Key, m_searchPluginOperations[pair.Key].SearchPlugin);
                        }
                        catch (Exception e1)
                        {
                            NavigatorTrace.Trace.Error("An exception was thrown when trying to stop search in a search plugin: {0}", e1.ToString());
                        }
                    }
                }
            }
            foreach (KeyValuePair<int, ITRERepositorySearch> pair in stopDictionary)
            {

                try
                {
                    // A plugin that throws does not stop the remaining plugins from being asked to
                    // stop.
                    pair.Value.StopSearch(pair.Key);
                }
                catch (Exception e1)
                {
                    NavigatorTrace.Trace.Warning("Plugin.StopSearch threw an exception: {0}", e1.ToString());
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Records one Search call on a plugin for a query. It is stored in m_searchPluginOperations
    /// under its operation ID, and its QueryID links the plugin's callbacks back to the caller's
    /// query.
    /// </summary>
    class SearchPluginOperation : IDisposable
    {    
        private int m_searchPluginOperationID;
        private int m_queryID;
        private string m_pluginProgId;
        private ITRERepositorySearch m_searchPluginInstance;
        private bool m_searchingAllFolders;
        private bool m_searchStarted;
        private bool m_searchCompleted;
        private ITREQuery m_query;

        /// <summary>
        /// This is the searchPluginOperationID returned when you make a call to ITRERepositorySearch.Search 
        /// (the search plugin associated with the given Global.SearchDialog ProgID.
        /// </summary>
        public int SearchPluginOperationID { get { return m_searchPluginOperationID; } }

        /// <summary>
        /// This is the ID of the command (queries are commands in this case) that 
        /// was asigned to this particular search that initiated this search operation.
        /// </summary>
        public int QueryID { get { return m_queryID; } }

        /// <summary>
        /// This is the ProgID of the search plugin that has been invoked to initiate this 
        /// search operation.  We store this so we can have a reference to the plugin that 
        /// is searching in the event the client just searches All plugins.
        /// </summary>
        public string PluginProgId { get { return m_pluginProgId; } }

        /// <summary>
        /// This is the instance of ITRERepositorySearch that was created for the Global.SearchDialog 
        /// ProgID sent in as part of the Query object.  This may be a custom search plugin, or it may 
        /// be the default search plugin.
        /// </summary>
        public ITRERepositorySearch SearchPlugin { get { return m_searchPluginInstance; } }

        /// <summary>
        /// Whether or not this operation was invoked with the intention of using 
        /// this operation's query to search across all repositories.
        /// </summary>
        public bool SearchingAllFolders
        {
            get { return m_searchingAllFolders; }
            set { m_searchingAllFolders = value; }
        }

        /// <summary>
        /// Whether or not the search plugin invoked for this operation has returned from 
        /// the search plugin's ITRERepositorySearch.Search method.
        /// </summary>
        public bool SearchStarted
        {
            get { return m_searchStarted; }
            set { m_searchStarted = value; }
        }
        /// <summary>
        /// Whether or not the search plugin invoked for this operation has completed 
        /// searching its optical repository.  This indicates that the repository
        /// has finished returning results to the SearchResultFound callback function
        /// that was passed to ITRERepositorySearch.Search.
        /// </summary>
        public bool SearchCompleted
        {
            get { return m_searchCompleted; }
            set { m_searchCompleted = value; }
        }

        public ITREQuery Query
        {
            get { return m_query; }
            set { m_query = value; }
        }

        /// <summary>
        /// Throws for a null plugin instance or query; the ProgID is not checked.
        /// </summary>
        public SearchPluginOperation(int searchPluginOperationID, string pluginProgId, ITRERepositorySearch searchPluginInstance, int queryID, ITREQuery query)
        {
            if (searchPluginInstance == null)
            {
                throw new ArgumentNullException("searchPluginInstance");
            }
            if (query == null)
            {
                throw new ArgumentNullException("query");
            }

            m_searchPluginOperationID = searchPluginOperationID;
            m_pluginProgId = pluginProgId;
            m_searchPluginInstance = searchPluginInstance;

            m_queryID = queryID;
            m_query = query;

            m_searchingAllFolders = false;
            m_searchStarted = false;
            m_searchCompleted = false;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Only drops the references; the plugin COM object is not released here.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_query = null;
                m_searchPluginInstance = null;
                m_pluginProgId = null;
            }
        }
    }

    /// <summary>
    /// Per-query state shared by StartSearch, CheckCompleted and the plugin callbacks; it is read
    /// and written under m_lockSearches.
    /// </summary>
    class SearchStatus
    {
        private long m_queryID;
        private int m_resultsFound;
        private int m_maxResults;
        private bool m_searchCanceled;
        private bool m_searchStartedEventFired;
        private bool m_searchCompletedEventFired;
        private bool m_searchingAllFolders;
        private int m_errorCode;
        private string m_errorMessage;

        /// <summary>
        /// A public field rather than a property: the enumerator is a struct, and MoveNext on the
        /// copy returned by a property would not advance the stored position.
        /// </summary>
        public SortedDictionary<int, VELTEVAN.MeldaLix.SearchFolders.ITRESearchFolder>.Enumerator SearchFoldersEnum;

        public long QueryID { get { return m_queryID; } }
        /// <summary>
        /// Counts results as they arrive, including the one that first passes MaxResults.
        /// </summary>
        public int ResultsFound { get { return m_resultsFound; } set { m_resultsFound = value; } }
        public int MaxResults { get { return m_maxResults; } set { m_maxResults = value; } }
        public bool SearchCanceled { get { return m_searchCanceled; } set { m_searchCanceled = value; } }
        public bool SearchStartedEventFired { get { return m_searchStartedEventFired; } set { m_searchStartedEventFired = value; } }
        public bool SearchCompletedEventFired { get { return m_searchCompletedEventFired; } set { m_searchCompletedEventFired = value; } }
        public bool SearchingAllFolders { get { return m_searchingAllFolders; } set { m_searchingAllFolders = value; } }        
        /// <summary>
        /// 0 means no error; CheckCompleted reports a nonzero value only when the query was not
        /// canceled.
        /// </summary>
        public int ErrorCode { get { return m_errorCode; } set { m_errorCode = value; } }
        public string ErrorMessage { get { return m_errorMessage; } set { m_errorMessage = value; } }

        public SearchStatus(long queryID)
        {
            m_queryID = queryID;
        }
    }
}
