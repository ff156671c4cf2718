using System;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.InteropServices;
using VELTEVAN.Interop.FoundationObjectInterfaces;

namespace VELTEVAN.Model.Player
{
    /// <summary>
    /// Event sink for search events (VELTEVAN.MeldaLix.SearchPlugins.RepositorySearch)
    /// </summary>
    /// <remarks>
    /// 1) We can't use the .NET WithEvents idiom bcz this is a COM interface that uses the IConnectionPoint idiom
    /// 2) We can't use the .NET delegate/event idiom, either, bcz .NET isolates client code from the IConnectionPoint interfaces
    /// 3) Even though this is a separate class it must be in the same .NET assembly as the ContentFinder
    /// </remarks>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class SearchCatcher : _DTRESearchEvents, IDisposable
	{
        /// <summary>
        /// Zero means not advised; Dispose uses it to tell whether Unadvise is needed.
        /// </summary>
        private int _cookie = 0;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="observer"></param>
        /// <param name="searcher"></param>
        public SearchCatcher(ContentFinder observer, ITRERepositorySearch searcher) {
            // The parent receives every callback, so it must outlive this sink until Dispose.
            this.Parent = observer;

            // Get a connection point container for the searcher object
            this.ConnectionPointContainer = searcher as IConnectionPointContainer;

            // Find the connection point for the events interface
            IConnectionPoint connectionPoint;
            Guid iid = typeof(_DTRESearchEvents).GUID;
            this.ConnectionPointContainer.FindConnectionPoint(ref iid, out connectionPoint);

            // Setup event sink
            connectionPoint.Advise(this, out _cookie);
        }

        private ContentFinder Parent { get; set; }
        private IConnectionPointContainer ConnectionPointContainer { get; set; }

        /// <summary>
        /// Un-hook events sink from searcher 
        /// </summary>
        public void Dispose() {
            // Dispose can be called more than once; after the first call the cookie is zero and
            // nothing happens.
            if ((ConnectionPointContainer != null) && (_cookie != 0)) {
                try {
                    IConnectionPoint connectionPoint;
                    Guid iid = typeof(_DTRESearchEvents).GUID;
                    ConnectionPointContainer.FindConnectionPoint(ref iid, out connectionPoint);
                    connectionPoint.Unadvise(_cookie);
                }
                catch (Exception x) {
                    // Unadvise failures are only logged at Debug level so cleanup never throws.
                    ContentFinder.Logger.LogIt(NLog.LogLevel.Debug, "Error unadvising for search events. {0}", x.ToString());
                }
                finally {
                    _cookie = 0;
                    ConnectionPointContainer = null;
                }
            }
        }

        public void SearchCompleted(int queryID, int resultCode, string errorMessage) {
            Parent.SearchCompleted(queryID, resultCode, errorMessage);
        }

        public void SearchResultFound(int queryID, ITRESearchResult searchResult) {
            Parent.SearchResultFound(queryID, searchResult);
        }

        /// <summary>
        /// Required by the events interface; search start needs no action.
        /// </summary>
        public void SearchStarted(int queryID) {
        }
    }
}
