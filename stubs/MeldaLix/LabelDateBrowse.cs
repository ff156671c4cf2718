// Stand-in for the outside COM server VELTEVAN.MeldaLix.LabelDateBrowse, the default search and
// browse plugin (not in the repository). It searches the local folder of a stand-in director for
// recordings (see RecordingContentFile for their layout) that match the query's label, time range
// and content types, raises the search events through its connection point, and retrieves the
// content file of a result. Its browsing by label and date is in LabelDateBrowse.Browse.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;
using VELTEVAN.Interop.FoundationObjectInterfaces;
using VELTEVAN.MeldaLix.QueryObjects;

namespace VELTEVAN.MeldaLix
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("8F1C3B52-6A7D-4E09-B2C4-5D9E0A1F7C63")]
    [ProgId("VELTEVAN.MeldaLix.LabelDateBrowse")]
    public partial class LabelDateBrowse : ITRERepositorySearch, ITRERepositoryBrowse, IConnectionPointContainer, IConnectionPoint
    {
        private readonly Dictionary<int, _DTRESearchEvents> m_sinks = new Dictionary<int, _DTRESearchEvents>();
        private readonly Dictionary<int, bool> m_stopped = new Dictionary<int, bool>();
        private int m_lastCookie;

        public bool IsSupported(TRERepositoryDirector repository)
        {
            return repository is FolderRepositoryDirector;
        }

        /// <summary>
        /// Searches on a thread of its own: SearchStarted, one SearchResultFound per matching
        /// recording (in name order), then SearchCompleted (0, or the error of an unreadable folder).
        /// </summary>
        public void StartSearch(int queryID, ITREQuery query)
        {
            if (!IsSupported(query.RepositoryDirector))
            {
                throw new COMException("Not a folder of this plugin.", (int)TRERepositoryErrors.TRERepositoryError_WrongDirector);
            }
            lock (m_stopped)
            {
                m_stopped[queryID] = false;
            }
            TRERepositoryDirector director = query.RepositoryDirector;
            string label = query.Label;
            DateTime from = query.From;
            DateTime to = query.To;
            string[] types = (query.FilesOfType ?? "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            new Thread(() => Search(queryID, director, label, from, to, types)) { IsBackground = true }.Start();
        }

        private void Search(int queryID, TRERepositoryDirector director, string label, DateTime from, DateTime to, string[] types)
        {
            int resultCode = 0;
            string message = "";
            Raise(sink => sink.SearchStarted(queryID));
            try
            {
                string[] files = Directory.GetFiles(director.Descriptor);
                Array.Sort(files, StringComparer.Ordinal);
                foreach (string file in files)
                {
                    lock (m_stopped)
                    {
                        if (m_stopped[queryID])
                        {
                            break;
                        }
                    }
                    RecordingContentFile recording = RecordingContentFile.FromPath(file);
                    if (recording != null && Matches(recording, label, from, to, types))
                    {
                        SearchResult result = new SearchResult(this, file);
                        result.RepositoryDirector = director;
                        Raise(sink => sink.SearchResultFound(queryID, result));
                    }
                }
            }
            catch (Exception e)
            {
                resultCode = Marshal.GetHRForException(e);
                message = e.Message;
            }
            Raise(sink => sink.SearchCompleted(queryID, resultCode, message));
        }

        /// <summary>
        /// An empty label or "*" matches every label (otherwise equal, ignoring case); the recording
        /// must overlap the time range; a type matches "*", the content type or the extension.
        /// </summary>
        private static bool Matches(RecordingContentFile recording, string label, DateTime from, DateTime to, string[] types)
        {
            bool labelMatches = string.IsNullOrEmpty(label) || label == "*"
                || string.Equals(label, recording.Label, StringComparison.CurrentCultureIgnoreCase);
            bool timeMatches = recording.Start.ToUniversalTime() < to && recording.End.ToUniversalTime() > from;
            bool typeMatches = types.Length == 0;
            foreach (string type in types)
            {
                string t = type.TrimStart('*', '.');
                typeMatches |= type == "*" || string.Equals(t, recording.ContentType, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(t, recording.Extension, StringComparison.OrdinalIgnoreCase);
            }
            return labelMatches && timeMatches && typeMatches;
        }

        public void StopSearch(int queryID)
        {
            lock (m_stopped)
            {
                m_stopped[queryID] = true;
            }
        }

        public object[] Retrieve(ITRESearchResult result)
        {
            return new object[] { RecordingContentFile.FromPath((string)result.SearchID) };
        }

        private void Raise(Action<_DTRESearchEvents> raise)
        {
            List<_DTRESearchEvents> sinks;
            lock (m_sinks)
            {
                sinks = new List<_DTRESearchEvents>(m_sinks.Values);
            }
            foreach (_DTRESearchEvents sink in sinks)
            {
                raise(sink);
            }
        }

        #region Connection point for _DTRESearchEvents

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(_DTRESearchEvents).GUID)
            {
                throw new COMException("No such connection point.", unchecked((int)0x80040200));
            }
            ppCP = this;
        }

        /// <summary>
        /// In this stub, EnumConnectionPoints throws NotSupportedException. Under the
        /// IConnectionPointContainer contract, the call returns an enumerator over the container's
        /// connection points.
        /// </summary>
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotSupportedException(); }

        public void GetConnectionInterface(out Guid pIID) { pIID = typeof(_DTRESearchEvents).GUID; }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { ppCPC = this; }

        /// <summary>
        /// A sink that lacks _DTRESearchEvents fails the cast here with InvalidCastException, which
        /// a COM caller sees as E_NOINTERFACE. Under the IConnectionPoint contract, Advise reports
        /// CONNECT_E_CANNOTCONNECT for it.
        /// </summary>
        public void Advise(object pUnkSink, out int pdwCookie)
        {
            lock (m_sinks)
            {
                pdwCookie = ++m_lastCookie;
                m_sinks.Add(pdwCookie, (_DTRESearchEvents)pUnkSink);
            }
        }

        /// <summary>
        /// In this stub, an unknown cookie is ignored without error. Under the IConnectionPoint
        /// contract, Unadvise returns CONNECT_E_NOCONNECTION for it.
        /// </summary>
        public void Unadvise(int dwCookie)
        {
            lock (m_sinks)
            {
                m_sinks.Remove(dwCookie);
            }
        }

        public void EnumConnections(out IEnumConnections ppEnum) { throw new NotSupportedException(); }

        #endregion
    }
}
