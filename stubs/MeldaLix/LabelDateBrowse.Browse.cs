// Stand-in for the browse side of the COM server VELTEVAN.MeldaLix.LabelDateBrowse (not in the
// repository): browses the recordings of a stand-in director's local folder (see
// RecordingContentFile for their layout) by label and by day, down to their sessions, raising the
// search events (_DTRESearchEvents_Event, as the open dialog sinks them) within the call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using VELTEVAN.Interop.FoundationObjectInterfaces;
using VELTEVAN.MeldaLix.QueryObjects;

namespace VELTEVAN.MeldaLix
{
    public partial class LabelDateBrowse : _DTRESearchEvents_Event
    {
        public event _DTRESearchEvents_SearchStartedEventHandler SearchStarted;
        public event _DTRESearchEvents_SearchCompletedEventHandler SearchCompleted;
        public event _DTRESearchEvents_SearchResultFoundEventHandler SearchResultFound;

        /// <summary>
        /// One result for each label ("label") or day ("startdate") of the query's folder.
        /// </summary>
        public void Browse(int browseId, ITREQuery query, string groupBy)
        {
            BrowseFolder(browseId, query.RepositoryDirector, null, groupBy);
        }

        /// <summary>
        /// Below a result: its labels or days, or with an empty groupBy its sessions (label,
        /// startdate, starttime, endtime, type, typedescription, duration in ms); a session's
        /// SearchID is its file, which Retrieve opens.
        /// </summary>
        public void BrowseResults(int browseId, ITRESearchResult pResult, string groupBy)
        {
            BrowseFolder(browseId, pResult.RepositoryDirector, pResult as BrowseResult, groupBy);
        }

        /// <summary>
        /// A browse has ended when its call returns, so there is nothing left to stop.
        /// </summary>
        public void CancelBrowse(int browseId)
        {
        }

        /// <summary>
        /// A result that keeps the label and day it stands for, so that browsing it narrows to them.
        /// </summary>
        private class BrowseResult : SearchResult
        {
            public string Label;
            public DateTime Day = DateTime.MinValue;

            public BrowseResult(object plugin, object searchId) : base(plugin, searchId)
            {
            }
        }

        private void BrowseFolder(int browseId, TRERepositoryDirector director, BrowseResult within, string groupBy)
        {
            int resultCode = 0;
            string message = "";
            if (SearchStarted != null)
            {
                SearchStarted(browseId);
            }
            try
            {
                string[] files = Directory.GetFiles(director.Descriptor);
                Array.Sort(files, StringComparer.Ordinal);
                List<string> seen = new List<string>();
                foreach (string file in files)
                {
                    RecordingContentFile recording = RecordingContentFile.FromPath(file);
                    if (recording == null || (within != null &&
                        ((within.Label != null && within.Label != recording.Label) ||
                         (within.Day != DateTime.MinValue && within.Day != recording.Start.Date))))
                    {
                        continue;
                    }
                    string key = groupBy == "label" ? recording.Label : groupBy == "startdate" ? recording.Start.Date.ToString("s") : file;
                    if (seen.Contains(key))
                    {
                        continue;
                    }
                    seen.Add(key);

                    BrowseResult result = new BrowseResult(this, file);
                    result.RepositoryDirector = director;
                    result.Label = within != null ? within.Label : null;
                    result.Day = within != null ? within.Day : DateTime.MinValue;
                    PropertyCollection values = new PropertyCollection();
                    if (groupBy != "startdate")
                    {
                        result.Label = recording.Label;
                        values.SetProperty("label", recording.Label);
                    }
                    if (groupBy != "label")
                    {
                        result.Day = recording.Start.Date;
                        values.SetProperty("startdate", recording.Start.Date);
                    }
                    if (groupBy != "label" && groupBy != "startdate")
                    {
                        values.SetProperty("starttime", recording.Start);
                        values.SetProperty("endtime", recording.End);
                        values.SetProperty("type", recording.Extension);
                        values.SetProperty("typedescription", recording.ContentType);
                        values.SetProperty("duration", ((long)(recording.End - recording.Start).TotalMilliseconds).ToString());
                    }
                    result.ReturnValues = values;
                    if (SearchResultFound != null)
                    {
                        SearchResultFound(browseId, result);
                    }
                }
            }
            catch (Exception e)
            {
                resultCode = Marshal.GetHRForException(e);
                message = e.Message;
            }
            if (SearchCompleted != null)
            {
                SearchCompleted(browseId, resultCode, message);
            }
        }
    }
}
