using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Diagnostics;
using VELTEVAN.Interop.FoundationObjectInterfaces;
using VELTEVAN.Interop.ContentPlayer;
using NLog;

namespace VELTEVAN.Model.Player
{
    /// <summary>
    /// Search for content files 
    /// </summary>
    /// <remarks>
    /// Search Plug-in returns the XML-formatted content summary.
    /// XML schema name = ContentSummary.xsd
    /// </remarks>
    public class ContentFinder
    {
        private static Logger _logger = LogManager.GetCurrentClassLogger();
        private ManualResetEvent _searchCompletedEvent;
        private List<ITRESearchResult> _listResults;
        private ITRERepositorySearch   _searcher;
        private SearchCatcher _catcher;
        private int SearchErrorCode { get; set; }
        private string SearchErrorMessage { get; set; }
        private string[] _searchPlugins;

        /// <summary>
        /// Each call builds a fresh finder, so one search's results, event and plugin list never
        /// leak into another call. Blocks the calling thread until the plugin reports completion.
        /// </summary>
        public static ITREContentFile[] FindContent(string path, string label, DateTime from, DateTime to) {
            using (new NLogTraceMethodPath(_logger, String.Format("'{0}' {1} -> {2} from {3}", label, from, to, path))) {
                ContentFinder c = new ContentFinder();
                return c.FindContentFiles(path, label, from, to);
            }
        }

        /// <summary>
        /// Logger shared with the search event sink
        /// </summary>
        public static Logger Logger {
            get { return _logger; }
        }

        /// <summary>
        /// Hidden constructor - use only the static method
        /// </summary>
        private ContentFinder() {
        }

        /// <summary>
        /// Locate content files at the specified path matching the specified time range
        /// </summary>
        /// <param name="path"></param>
        /// <param name="label"></param>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <returns></returns>
        /// <exceptions>ContentNotFoundException</exceptions>
        private ITREContentFile[] FindContentFiles(string path, string label, DateTime from, DateTime to) {
            using (new NLogTraceMethodPath(_logger, "")) {
                
                try {
                    // The event is created lazily and stays set once a search finishes, so a
                    // non-signaled event here means a search on this instance has not completed
                    // yet.
                    if (_searchCompletedEvent == null) {
                        _searchCompletedEvent = new ManualResetEvent(false);
                    }
                    else if (!_searchCompletedEvent.WaitOne(0)) {
                        throw new InvalidOperationException("Programming error: A search is already in progress");
                    }

                    // Returns as soon as the search is started; results arrive through
                    // SearchResultFound and completion through SearchCompleted, possibly on
                    // another thread.
                    StartFindingContentFiles(path, label, from, to);

                    // Wait indefinitely until a search is completed
                    _searchCompletedEvent.WaitOne();

                    // Abort the playback if there was an error
                    if (SearchErrorCode != 0) {
                        // Any non-zero result code from the plugin is treated as failure, even if
                        // some results were already collected.
                        throw new SearchException(SearchErrorCode, SearchErrorMessage);
                    }
                    // A successful search with no results is reported as ContentNotFoundException
                    // rather than an empty array.
                    if (SearchResults.Count == 0) {
                        throw new ContentNotFoundException(path);
                    }

                    // Get the search results (usually only one)

                    // Convert the times to UTC so they can be compared to the file times directly
                    Int64 fromtime = from.ToFileTimeUtc();
                    // Both bounds become FILETIME ticks (100 ns since 1601 UTC), the unit the
                    // file's StartTime and EndTime are compared in below.
                    Int64 totime = to.ToFileTimeUtc();
                    List<ITREContentFile> contentFiles = new List<ITREContentFile>();
                    for (int i = 0; i < SearchResults.Count; i++)
                    {
                        // Each result is retrieved through the plugin that produced it, not
                        // through the searcher picked for this query.
                        ITRERepositorySearch plugin = (ITRERepositorySearch)SearchResults[i].Plugin;
                        object[] objects = (object[])plugin.Retrieve(SearchResults[i]);
                        for (int j = 0; j < objects.Length; j++)
                        {
                            // Objects that are not content files are skipped without error.
                            ITREContentFile file = objects[j] as ITREContentFile;
                            if (file != null)
                            {
                                // Half-open overlap test: a file ending exactly at the range start
                                // or starting exactly at the range end is excluded. For example, a
                                // file spanning 10:00 to 10:30 matches a 10:29 to 11:00 request
                                // but not a 10:30 to 11:00 request.
                                bool overlaps = file.StartTime < totime && file.EndTime > fromtime;
                                if (overlaps) {
                                    contentFiles.Add(file);
                                }
                            }
                        }
                    }
                    // An empty array means results existed but none overlapped the requested
                    // range.
                    return contentFiles.ToArray();      // May be empty - up to the caller to check for that
                }
                finally {
                    // Make sure we cleanup
                    Cleanup();
                }

            }
        }

        /// <summary>
        /// List of all content files to be played (typically only one)
        /// </summary>
        private List<ITRESearchResult> SearchResults {
            get {
                // Created on first use so SearchResultFound can add to it before any earlier
                // access.
                if (_listResults == null) {
                    _listResults = new List<ITRESearchResult>();
                }
                return _listResults; 
            }
        }

        /// <summary>
        /// Setup for searching for search results corresponding to the requested time
        /// </summary>
        /// <param name="path"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <exception name="System.Runtime.InteropServices.COMException">If an HRESULT result code indicates FAILED(hr)</exception>
        /// <remarks>This process is asynchronous!</remarks>
        private void StartFindingContentFiles(string path, string label, DateTime start, DateTime end) {
            using (new NLogTraceMethodPath(_logger, path)) {
                // Must be reset before the search starts, otherwise a completion left over from an
                // earlier search would release the wait at once.
                _searchCompletedEvent.Reset();      // Set to non-signaled
                SearchResults.Clear();              // Remove previous search results (if any)

                // Get the repository director
                _logger.LogIt(LogLevel.Debug, "Creating repository director factory");
                // A missing ProgID throws instead of returning null.
                ITRERepositoryDirectorFactory directorFactory = (ITRERepositoryDirectorFactory)Microsoft.VisualBasic.Interaction.CreateObject("VELTEVAN.MeldaLix.RepositoryDirectorFactory");
                TRERepositoryDirector director = directorFactory.Create(path);

                // Get a search plugin for the director
                _logger.LogIt(LogLevel.Debug, "Finding search plugin to search {0}", path);
                _searcher = FindSearchPlugin(director);
                if (_searcher == null) {
                    // Thrown when no registered plugin could be created or reports support for
                    // this director.
                    throw new NoSearchPluginException(path);
                }

                // Create a query object
                _logger.LogIt(LogLevel.Debug, "Creating query");
                ITREQuery query = (ITREQuery)Microsoft.VisualBasic.Interaction.CreateObject("VELTEVAN.MeldaLix.QueryObjects.Query");
                query.RepositoryDirector = director;
                query.Label = label;
                query.From = start;
                query.To = end;
                // The filter string limits the search to audio and video files.
                query.FilesOfType = @"audio|video";
                
                _logger.LogIt(LogLevel.Debug, "Starting search");
                // The sink must be advised before StartSearch, or events raised straight away by
                // the plugin would be lost.
                _catcher = new SearchCatcher(this, _searcher);
                // The callbacks receive this ID but never check it, so only one search per
                // instance works correctly.
                _searcher.StartSearch(1, query);    // 1 = the search ID used by the callback method
            }
        }

        internal void SearchResultFound(int queryID, ITRESearchResult searchResult) {
            using (new NLogTraceMethodPath(_logger, "")) {
                SearchResults.Add(searchResult);
            }
        }

        internal void SearchCompleted(int queryID, int resultCode, string errorMessage) {
            using (new NLogTraceMethodPath(_logger, errorMessage)) {

                SearchErrorCode = resultCode;
                SearchErrorMessage = errorMessage;

                // Record the error first, then signal, so the waiting thread reads the final code
                // and message.
                _searchCompletedEvent.Set();
            }
        }

        /// <summary>
        /// Cleanup COM interfaces and connection points
        /// </summary>
        /// <returns></returns>
        private void Cleanup() {
            using (new NLogTraceMethodPath(_logger, "")) {
                
                // Release the connection point
                if (_catcher != null) {
                    // Unhooks the sink before the searcher is released so the plugin stops calling
                    // back into this object.
                    _catcher.Dispose();
                    _catcher = null;
                }

                // Release the search interface
                if (_searcher != null) {
                    if (Marshal.IsComObject(_searcher)) {
                        Marshal.ReleaseComObject(_searcher);
                    }
                    _searcher = null;
                }
            }
        }

        /// <summary>
        /// Find the best search plugin for the specified director
        /// </summary>
        /// <param name="director"></param>
        /// <returns></returns>
        private ITRERepositorySearch FindSearchPlugin(TRERepositoryDirector director) {
            using (new NLogTraceMethodPath(_logger, "")) {
                ITRERepositorySearch searcher = null;
                string[] searchers = GetSearchPlugins();
                if (searchers != null) {
                    foreach (string progid in searchers) {
                        // Once a plugin has been found, the remaining ProgIDs are skipped without
                        // creating them.
                        if (searcher == null) {
                            try {
                                ITRERepositorySearch search = (ITRERepositorySearch)Microsoft.VisualBasic.Interaction.CreateObject(progid);
                                // The first plugin that supports the director wins, so registry
                                // value order decides which plugin is used.
                                if (search.IsSupported(director)) {
                                    searcher = search;
                                    _logger.LogIt(LogLevel.Debug, "Found search plugin '{0}'", progid);
                                }
                            }
                            catch (Exception x) {
                                // A plugin that fails to load or throws is logged and skipped, so
                                // one bad registration does not stop the search.
                                _logger.LogIt(LogLevel.Warn, "Error creating search plugin '{0}'. {1}", progid, x.ToString());
                            }
                        }
                    }
                }
                return searcher;
            }
        }

        public string[] GetSearchPlugins() {
            using (new NLogTraceMethodPath(_logger, "")) {
                if (_searchPlugins == null) {
                    // Plugins are listed as value names under this HKLM key; the data of each
                    // value is not read.
                    RegistryKey subkey = Registry.LocalMachine.OpenSubKey(@"Software\VELTEVAN\Navigator\SearchPlugins");
                    if (subkey != null) {
                        _searchPlugins = subkey.GetValueNames();
                        subkey.Close();
                    }
                }
                // Returns null when the key is missing. A missing key is not cached, so the lookup
                // is repeated on every call.
                return _searchPlugins;
            }
        }
    }   // End of ClassContentFinderin namespace VELTEVAN.Model.Player
}
