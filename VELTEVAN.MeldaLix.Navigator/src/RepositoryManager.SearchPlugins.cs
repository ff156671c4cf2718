/*
 * Runs a repository query through COM search plugins and follows each run to completion.
 * StartSearchInFolder creates each configured plugin, registers an operation and an event sink
 * under a new ID, and then starts the plugin on the folder. The sink forwards the plugin's
 * callbacks, and events_SearchCompleted maps the operation ID back to its query, records a failing
 * result code and hands over to CheckCompleted. Operations and sinks share that ID as their key
 * and are guarded by m_lockPluginOperations, which is taken before m_lockSearches wherever both
 * are held.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

using VELTEVAN.Interop.FoundationObjectInterfaces;
using Exception = System.Exception;

namespace VELTEVAN.MeldaLix.Navigator
{
    /// <summary>
    /// The half of RepositoryManager that starts the search plugins on a folder, sinks their
    /// events and cleans up.
    /// </summary>
    public partial class RepositoryManager
    {
        // Key = Search Operation ID, the event sink advised on that operation's plugin.
        private Dictionary<int, SearchPluginSink> m_searchPluginSinks = new Dictionary<int, SearchPluginSink>();

        /// <summary>
        /// Starts every registered search plugin that supports the director on the query, each
        /// as one operation with its own ID. A plugin that fails is reported through SearchError.
        /// </summary>
        private void StartSearchInFolder(ITREQuery query, ITRERepositoryDirector repositoryDirector, int queryID)
        {
            NavigatorTrace.Trace.Verbose("StartSearchInFolder {0} QueryID: {1}", repositoryDirector.Descriptor, queryID);

            // The plugin searches the folder the query names, so a search over all folders gives
            // each plugin a copy of the query naming this folder.
            ITREQuery folderQuery = query;
            // Null means the query covers all folders. The clone leaves the caller's query
            // unchanged, while the operation below still records the original query.
            if (query.RepositoryDirector == null)
            {
                folderQuery = (ITREQuery)((ICloneable)query).Clone();
                folderQuery.RepositoryDirector = (TRERepositoryDirector)repositoryDirector;
            }

            bool running = false;
            // Each key is passed to CreateObject as a ProgID and kept as the operation's plugin
            // name.
            foreach (KeyValuePair<string, string> pair in m_searchPluginConfigurator.GetPlugins())
            {
                // Reset for each plugin and still 0 when CreateObject or IsSupported throws, so
                // the catch only looks up an ID taken in this pass.
                int searchOperationID = 0;
                try
                {
                    ITRERepositorySearch searchPlugin = (ITRERepositorySearch)Microsoft.VisualBasic.Interaction.CreateObject(pair.Key);
                    if (!searchPlugin.IsSupported((TRERepositoryDirector)repositoryDirector))
                    {
                        continue;
                    }

                    // Keep this lock order, plugin operations and then searches, as
                    // events_SearchCompleted does. Reversing it in one place could deadlock.
                    lock (m_lockPluginOperations)
                    {
                        // Pre-incrementing under the lock gives every operation in this manager a
                        // distinct ID.
                        searchOperationID = ++m_searchOperationId;
                        SearchPluginOperation spo = new SearchPluginOperation(searchOperationID, pair.Key, searchPlugin, queryID, query);
                        lock (m_lockSearches)
                        {
                            spo.SearchingAllFolders = m_searches[queryID].SearchingAllFolders;
                        }
                        // Both entries go in before StartSearch, because events_SearchCompleted
                        // ignores an ID it cannot find; this way a callback made from StartSearch
                        // already finds its operation. If the sink constructor throws, the
                        // operation is already added and the catch marks it completed.
                        m_searchPluginOperations.Add(searchOperationID, spo);
                        m_searchPluginSinks.Add(searchOperationID, new SearchPluginSink(this, searchPlugin));
                    }

                    NavigatorTrace.Trace.Verbose("Starting search operation {0} in plugin {1}", searchOperationID, pair.Key);
                    searchPlugin.StartSearch(searchOperationID, folderQuery);
                    running = true;
                }
                catch (Exception e)
                {
                    NavigatorTrace.Trace.Warning("Search plugin {0} failed on {1}: {2}", pair.Key, repositoryDirector.Descriptor, e.ToString());
                    lock (m_lockPluginOperations)
                    {
                        // A failed start is flagged completed, so it is not left counted as
                        // running.
                        if (m_searchPluginOperations.ContainsKey(searchOperationID))
                        {
                            m_searchPluginOperations[searchOperationID].SearchCompleted = true;
                        }
                    }
                    if (SearchError != null)
                    {
                        // Reports the HRESULT given by Marshal.GetHRForException, together with
                        // the plugin key and the folder descriptor.
                        SearchError(queryID, pair.Key, repositoryDirector.Descriptor, Marshal.GetHRForException(e), e.Message);
                    }
                }
            }

            // When nothing runs on this folder, the walk goes on (or completes) here once the query
            // has operations; before it has any, an all-folders search only goes on to the next
            // folder, and when none is left StartSearch reports the query unsupported.
            if (!running && HasOperations(queryID))
            {
                // HasOperations also counts completed and failed operations. So once any earlier
                // folder or plugin registered one, control comes here even if nothing runs now.
                CheckCompleted(queryID, query);
            }
            else if (!running)
            {
                ITRERepositoryDirector nextDirector = null;
                lock (m_lockSearches)
                {
                    // The shared folder enumerator is advanced under m_lockSearches, and a false
                    // MoveNext means no folders remain.
                    if (m_searches[queryID].SearchingAllFolders && m_searches[queryID].SearchFoldersEnum.MoveNext())
                    {
                        nextDirector = m_searches[queryID].SearchFoldersEnum.Current.Value.RepositoryDirector;
                    }
                }
                if (nextDirector != null)
                {
                    // Recurses once for each folder in a row that starts nothing. For example,
                    // with folders A, B and C, no supporting plugin in A or B and no operations
                    // yet, there are two nested calls before C.
                    StartSearchInFolder(query, nextDirector, queryID);
                }
            }
        }

        private bool HasOperations(int queryID)
        {
            lock (m_lockPluginOperations)
            {
                // Linear scan over every operation of every query, completed ones included.
                foreach (SearchPluginOperation spo in m_searchPluginOperations.Values)
                {
                    if (spo.QueryID == queryID)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// A plugin finished an operation: its error, if any, becomes the query's, and the query
        /// moves to its next folder or completes.
        /// </summary>
        private void events_SearchCompleted(int searchPluginOperationID, int resultCode, string errorMessage)
        {
            // Stays -1 when the ID is unknown, for example after Dispose cleared the table, and
            // then nothing else happens.
            int queryID = -1;
            ITREQuery query = null;
            lock (m_lockPluginOperations)
            {
                if (m_searchPluginOperations.ContainsKey(searchPluginOperationID))
                {
                    SearchPluginOperation spo = m_searchPluginOperations[searchPluginOperationID];
                    NavigatorTrace.Trace.Verbose("SearchCompleted QueryID: {0} in Plugin: {1} ({2})", spo.QueryID, spo.PluginProgId, resultCode);
                    spo.SearchCompleted = true;
                    queryID = spo.QueryID;
                    query = spo.Query;
                    // Only a nonzero code is recorded, and each later failure overwrites the
                    // previous one. A zero code never clears an error.
                    if (resultCode != 0)
                    {
                        lock (m_lockSearches)
                        {
                            m_searches[queryID].ErrorCode = resultCode;
                            m_searches[queryID].ErrorMessage = errorMessage;
                        }
                    }
                }
            }
            if (queryID != -1)
            {
                CheckCompleted(queryID, query);
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                lock (m_lockPluginOperations)
                {
                    // Sinks go first. For a COM plugin, each sink's container is the same runtime
                    // wrapper as the plugin, so releasing the plugin before unadvising would leave
                    // the sink unable to reach its connection point.
                    foreach (SearchPluginSink sink in m_searchPluginSinks.Values)
                    {
                        sink.Dispose();
                    }
                    m_searchPluginSinks.Clear();

                    foreach (SearchPluginOperation spo in m_searchPluginOperations.Values)
                    {
                        // Only runtime wrappers can go to ReleaseComObject, so a managed plugin
                        // object is skipped here.
                        if (spo.SearchPlugin != null && Marshal.IsComObject(spo.SearchPlugin))
                        {
                            Marshal.ReleaseComObject(spo.SearchPlugin);
                        }
                        spo.Dispose();
                    }
                    m_searchPluginOperations.Clear();
                }
            }
        }

        /// <summary>
        /// Sinks one search plugin's _DTRESearchEvents into the manager's handlers; the plugin
        /// reports the operation ID as its query ID.
        /// </summary>
        [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
        public class SearchPluginSink : _DTRESearchEvents, IDisposable
        {
            private RepositoryManager m_manager;
            /// <summary>
            /// The plugin cast to its connection-point container, kept so Dispose can find the
            /// connection point again.
            /// </summary>
            private IConnectionPointContainer m_connectionPointContainer;
            /// <summary>
            /// Advise cookie, where 0 means not advised, which Dispose checks.
            /// </summary>
            private int m_cookie;

            /// <summary>
            /// Looks up the connection point by the GUID of _DTRESearchEvents and advises this
            /// object on it. A failing lookup or Advise throws out of the constructor with nothing
            /// advised.
            /// </summary>
            internal SearchPluginSink(RepositoryManager manager, ITRERepositorySearch searchPlugin)
            {
                m_manager = manager;
                m_connectionPointContainer = (IConnectionPointContainer)searchPlugin;
                IConnectionPoint connectionPoint;
                Guid iid = typeof(_DTRESearchEvents).GUID;
                m_connectionPointContainer.FindConnectionPoint(ref iid, out connectionPoint);
                connectionPoint.Advise(this, out m_cookie);
            }

            public void Dispose()
            {
                if (m_connectionPointContainer != null && m_cookie != 0)
                {
                    try
                    {
                        IConnectionPoint connectionPoint;
                        Guid iid = typeof(_DTRESearchEvents).GUID;
                        m_connectionPointContainer.FindConnectionPoint(ref iid, out connectionPoint);
                        connectionPoint.Unadvise(m_cookie);
                    }
                    catch (Exception e)
                    {
                        NavigatorTrace.Trace.Warning("Unable to unadvise search events: {0}", e.ToString());
                    }
                    finally
                    {
                        // Cleared in finally, so a failed Unadvise is not retried and a second
                        // Dispose does nothing.
                        m_cookie = 0;
                        m_connectionPointContainer = null;
                    }
                }
            }

            public void SearchStarted(int queryID)
            {
                m_manager.events_SearchStarted(queryID);
            }

            public void SearchCompleted(int queryID, int resultCode, string errorMessage)
            {
                m_manager.events_SearchCompleted(queryID, resultCode, errorMessage);
            }

            public void SearchResultFound(int queryID, ITRESearchResult searchResult)
            {
                m_manager.events_SearchResultFound(queryID, searchResult);
            }
        }
    }
}
