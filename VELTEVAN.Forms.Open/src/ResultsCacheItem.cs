/*
 * Builds a tree of nodes for browsing search folders and their results, where each node wraps a
 * search folder, a search result or neither, and owns an ordered list of child nodes. Children are
 * attached through AddChild, which sets the child's Parent before reading its sort key and inserts
 * it in date or text order, depending on the parent's ChildrenGroupBy. Most descriptive values
 * (label, content type and description, duration, start date) come from the node's own result
 * properties, or else from the Parent, and are then cached in a private struct. PropertyValues and
 * Value turn those values into display strings.
 */
using System;
using System.Collections.Generic;
using VELTEVAN.MeldaLix.Navigator;
using VELTEVAN.MeldaLix.SearchFolders;
using VELTEVAN.MeldaLix.QueryObjects;
using VELTEVAN.Interop.FoundationObjectInterfaces;

namespace VELTEVAN.Forms.Open
{
    /// <summary>
    /// A node is a folder node when SearchFolder is set and a result node when SearchResult is set;
    /// otherwise its values come from its Parent or from defaults.
    /// </summary>
    class ResultsCacheItem
    {
        /// <summary>
        /// Cached data, that could possibly have been gleaned from multiple locations
        /// </summary>
        struct SCACHEDDATA
        {
            /// <summary>
            /// Each field stays null until its property is first read, so null means not yet looked
            /// up rather than absent; once filled, a value is kept even if the parent changes
            /// later, unless an Uncached property clears it.
            /// </summary>
            public string RepositoryName;
            public string ContentType;
            public string ContentTypeDescription;
            public string Label;
            public string Value;
            public string StartDate;
            public Nullable<DateTime> StartDateAsDateTime;
            public Nullable<DateTime> StartTimeAsDateTime;
            public Nullable<DateTime> EndTimeAsDateTime;
            public Nullable<int> DurationInMS;
        }

        /// <summary>
        /// AddChild keeps this list in display order; UpdateChild replaces an entry in place
        /// without reordering.
        /// </summary>
        public List<ResultsCacheItem> Children = new List<ResultsCacheItem>();

        public bool ChildrenToTree = true;

        /// <summary>
        /// Result property the children are grouped by: "startdate" keeps children newest first,
        /// "label" or empty keeps them in ascending Value order, and any other name keeps insertion
        /// order. A non-empty value also makes a result node show only that property in
        /// PropertyValues.
        /// </summary>
        public string ChildrenGroupBy = "";

        /// <summary>
        /// The folder we are looking at
        /// </summary>
        public ITRESearchFolder SearchFolder;

        /// <summary>
        /// The result we are looking at
        /// </summary>
        public ITRESearchResult SearchResult;


        /// <summary>
        /// Are we in the process of enumerating the children
        /// </summary>
        public bool Enumerating;

        /// <summary>
        /// True if we successfully completed an enumeration for this node.  If Enumerating is set to true, then
        /// this is set to zero to start with.  When the enumeration completes this flag is set or cleared.
        /// </summary>
        public bool EnumeratedSuccessfully;

        /// <summary>
        /// Our parent
        /// </summary>
        public ResultsCacheItem Parent;

        /// <summary>
        /// True if each of our children can be opened via clicking on it
        /// </summary>
        public bool ChildrenCanOpen;

        /// <summary>
        /// Held by value inside the node, so each node keeps its own copy of resolved values,
        /// including those copied from its parent.
        /// </summary>
        SCACHEDDATA cacheddata;

        public bool ChildrenComplete;

        /// <summary>
        /// Our ITRERepositoryBrowse object
        /// </summary>
        public ITRERepositoryBrowse Browse;

        /// <summary>
        /// Our search result events collection.
        /// </summary>
        public _DTRESearchEvents_Event browseevents;

        /// <summary>
        /// Leaves both SearchFolder and SearchResult null.
        /// </summary>
        protected ResultsCacheItem()
        {
        }

        /// <summary>
        /// A folder node takes its name, repository and priority from the folder itself rather than
        /// from a parent.
        /// </summary>
        public ResultsCacheItem(ITRESearchFolder folder, string childrenGroupBy, bool childrenCanOpen)
        {
            SearchFolder = folder;
            ChildrenGroupBy = childrenGroupBy;
            ChildrenCanOpen = childrenCanOpen;
        }

        public ResultsCacheItem(ITRESearchResult result, string childrenGroupBy, bool childrenCanOpen)
        {
            ChildrenGroupBy = childrenGroupBy;
            ChildrenCanOpen = childrenCanOpen;
            // A result with null ReturnValues is not stored, so the node inherits every value from
            // its Parent, and the getters below never dereference null ReturnValues.
            if (result != null && result.ReturnValues != null)
            {
                SearchResult = result;
            }
        }

        /// <summary>
        /// On finalization, drops this node's references to its folder, result, parent, browse
        /// object and children.
        /// </summary>
        ~ResultsCacheItem()
        {
            SearchFolder = null;
            SearchResult = null;
            Parent = null;
            Children.Clear();
            Browse = null;
        }

        /// <summary>
        /// A folder node gives three strings (display name, descriptor, priority); a grouping
        /// result gives one (its group-by value or "&lt;empty&gt;"); a plain result gives four
        /// (time range, duration, content type description, content type); a node with neither
        /// gives an empty array.
        /// </summary>
        public string[] PropertyValues
        {
            get
            {
                List<string> result = new List<string>();

                if (SearchFolder != null)
                {
                    result.Add(SearchFolder.DisplayName);
                    result.Add(SearchFolder.Descriptor);
                    result.Add(SearchFolder.Priority.ToString());
                }
                else if (SearchResult != null)
                {
                    if (this.ChildrenGroupBy != "") // we are a query object
                    {
                        ITREReadOnlyPropertyCollection ResultProperties = SearchResult.ReturnValues;
                        if (ResultProperties.HasProperty(this.ChildrenGroupBy))
                        {
                            // The cast requires the group-by property to hold a string; any other
                            // type throws InvalidCastException.
                            result.Add((string)ResultProperties.GetProperty(this.ChildrenGroupBy));
                        }
                        else
                        {
                            result.Add("<empty>");
                        }
                    }
                    else // we are under a query object, and are a result
                    {
                        // START TIME 

                        if (this.StartTimeAsDateTime != DateTime.MinValue)
                        {
                            // Shows the start time alone, or "start -> end" when an end time
                            // exists, each in the current culture's long time format.
                            string strStartTime = "";
                            strStartTime = this.StartTimeAsDateTime.ToLongTimeString();
                            if (this.EndTimeAsDateTime != DateTime.MinValue)
                            {
                                strStartTime += " -> ";
                                strStartTime += this.EndTimeAsDateTime.ToLongTimeString();
                            }
                            result.Add(strStartTime);
                        }
                        else
                        {
                            result.Add("<empty>");
                        }

                        // DURATION

                        if (this.DurationInMS != 0)
                        {
                            string strDuration = "";
                            // Leftover milliseconds are dropped. Example: 3605000 ms gives 3605 s,
                            // which is over 3600, so "01h" with 5 s left; the minute block still
                            // runs because text already exists, giving "01h 00m", then "01h 00m
                            // 05s". 90000 ms gives "01m 30s" and 45000 ms gives "45s".
                            int nSeconds = this.DurationInMS / 1000;
                            if ((nSeconds > 3600) || strDuration != "")
                            {
                                if (strDuration != "") strDuration += " ";
                                strDuration += string.Format("{0:D2}h", (nSeconds / 3600));
                                nSeconds = nSeconds % 3600;
                            }
                            if ((nSeconds > 60) || strDuration != "")
                            {
                                if (strDuration != "") strDuration += " ";
                                strDuration += string.Format("{0:D2}m", (nSeconds / 60));
                                nSeconds = nSeconds % 60;
                            }
                            if (strDuration != "") strDuration += " ";
                            strDuration += string.Format("{0:D2}s", nSeconds);
                            result.Add(strDuration);
                        }
                        else
                        {
                            result.Add("<empty>");
                        }

                        // CONTENT TYPE DESCRIPTION

                        if (this.ContentTypeDescription != "")
                        {
                            result.Add(this.ContentTypeDescription);
                        }
                        else
                        {
                            result.Add("<empty>");
                        }

                        // CONTENT TYPE

                        if (this.ContentType != "")
                        {
                            result.Add(this.ContentType);
                        }
                        else
                        {
                            result.Add("<empty>");
                        }
                    }
                }
                return result.ToArray();
            }
        } // PropertyValues


        /// <summary>
        /// Computed once, then cached. A folder node uses its display name. A result node uses the
        /// first available of: content type with the description in front (description "Audio" and
        /// type "wav" give "Audio (.wav)"), the description alone, the start–end time, the label,
        /// or the long start date; if none exists it uses "". A node with neither folder nor result
        /// leaves the cache null, returns null and recomputes on each read.
        /// </summary>
        public string Value
        {
            get
            {
                if (this.cacheddata.Value == null)
                {
                    if (this.SearchFolder != null)
                    {
                        cacheddata.Value = this.SearchFolder.DisplayName;
                    }
                    else if (this.SearchResult != null)
                    {
                        // These checks use inherited values, so a result without its own type
                        // shows the type of the nearest ancestor that has one.
                        if (this.ContentType != "")
                        {
                            cacheddata.Value = "";
                            if (this.ContentTypeDescription != "")
                            {
                                cacheddata.Value = this.ContentTypeDescription + " ";
                            }
                            cacheddata.Value += "(." + this.ContentType + ")";
                        }
                        else if (this.ContentTypeDescription != "")
                        {
                            cacheddata.Value = this.ContentTypeDescription;
                        }
                        else if (this.StartTimeAsDateTime != DateTime.MinValue)
                        {
                            cacheddata.Value = this.StartTimeAsDateTime.ToLongTimeString();
                            if (this.EndTimeAsDateTime != DateTime.MinValue)
                            {
                                cacheddata.Value += " -> ";
                                cacheddata.Value += this.EndTimeAsDateTime.ToLongTimeString();
                            }
                        }
                        else if (this.Label != "")
                        {
                            cacheddata.Value = this.Label;
                        }
                        else if (this.StartDateAsDateTime != DateTime.MinValue)
                        {
                            cacheddata.Value = this.StartDateAsDateTime.ToLongDateString();
                        }
                        if (cacheddata.Value == null) cacheddata.Value = "";
                    }
                }
                return this.cacheddata.Value;
            }
        }



        /// <summary>
        /// A folder node names the repository by its display name; any other node asks its Parent,
        /// so such a node must be attached before this is read, or it throws
        /// NullReferenceException.
        /// </summary>
        public string RepositoryName
        {
            get
            {
                if (this.cacheddata.RepositoryName == null)
                {
                    if (this.SearchFolder != null)
                    {
                        this.cacheddata.RepositoryName = this.SearchFolder.DisplayName;
                    }
                    else
                    {
                        cacheddata.RepositoryName = this.Parent.RepositoryName;
                    }
                }
                return this.cacheddata.RepositoryName;
            }
        } // RepositoryName


        /// <summary>
        /// Reads the result's "label" property, else the parent's label, else ""; the first answer
        /// is cached, and the property must hold a string.
        /// </summary>
        public string Label
        {
            get
            {
                if (this.cacheddata.Label == null)
                {
                    ITREReadOnlyPropertyCollection props = null;
                    if (this.SearchResult != null)
                    {
                        props = this.SearchResult.ReturnValues;
                    }
                    if ((props != null) && (props.HasProperty("label")))
                    {
                        this.cacheddata.Label = (string)props.GetProperty("label");
                    }
                    else if (this.Parent != null)
                    {
                        this.cacheddata.Label = this.Parent.Label;
                    }
                    else
                    {
                        this.cacheddata.Label = "";
                    }
                }
                return this.cacheddata.Label;
            }
        } // Label


        /// <summary>
        /// Clears only this node's cached duration before reading it again; if the duration is
        /// inherited, the parent's cached value is still reused.
        /// </summary>
        public int DurationInMSUncached
        {
            get
            {
                this.cacheddata.DurationInMS = null; // clear the cache
                return this.DurationInMS;
            }
        }
        /// <summary>
        /// Parses "duration" through its text form, so a stored integer or integer string both
        /// work, while non-integer text throws FormatException; falls back to the parent's
        /// duration, then 0.
        /// </summary>
        public int DurationInMS
        {
            get
            {
                if (!this.cacheddata.DurationInMS.HasValue)
                {
                    if ((this.SearchResult != null) && (this.SearchResult.ReturnValues.HasProperty("duration")))
                    {
                        this.cacheddata.DurationInMS = Int32.Parse(this.SearchResult.ReturnValues.GetProperty("duration").ToString());
                    }
                    else if (this.Parent != null)
                    {
                        this.cacheddata.DurationInMS = this.Parent.DurationInMS;
                    }
                    else
                    {
                        this.cacheddata.DurationInMS = 0;
                    }
                }
                return (int)this.cacheddata.DurationInMS;
            }
        } // DurationInMS


        /// <summary>
        /// Same lookup order as Label, using the "type" property.
        /// </summary>
        public string ContentType
        {
            get
            {
                if (this.cacheddata.ContentType == null)
                {
                    if ((this.SearchResult != null) && (this.SearchResult.ReturnValues.HasProperty("type")))
                    {
                        this.cacheddata.ContentType = (string)this.SearchResult.ReturnValues.GetProperty("type");
                    }
                    else if (this.Parent != null)
                    {
                        this.cacheddata.ContentType = this.Parent.ContentType;
                    }
                    else
                    {
                        this.cacheddata.ContentType = "";
                    }
                }
                return this.cacheddata.ContentType;
            }
        } // ContentType


        /// <summary>
        /// Same lookup order, using "typedescription".
        /// </summary>
        public string ContentTypeDescription
        {
            get
            {
                if (this.cacheddata.ContentTypeDescription == null)
                {
                    if ((this.SearchResult != null) && (this.SearchResult.ReturnValues.HasProperty("typedescription")))
                    {
                        this.cacheddata.ContentTypeDescription = (string)this.SearchResult.ReturnValues.GetProperty("typedescription");
                    }
                    else if (this.Parent != null)
                    {
                        this.cacheddata.ContentTypeDescription = this.Parent.ContentTypeDescription;
                    }
                    else
                    {
                        this.cacheddata.ContentTypeDescription = "";
                    }
                }
                return this.cacheddata.ContentTypeDescription;
            }
        } // ContentTypeDescription

        /// <summary>
        /// Caches the long-date text rather than the DateTime; "startdate" must hold a DateTime or
        /// the unboxing cast throws.
        /// </summary>
        public string StartDate
        {
            get
            {
                if (this.cacheddata.StartDate == null)
                {
                    if ((this.SearchResult != null) && (this.SearchResult.ReturnValues.HasProperty("startdate")))
                    {
                        this.cacheddata.StartDate = ((DateTime)this.SearchResult.ReturnValues.GetProperty("startdate")).ToLongDateString();
                    }
                    else if (this.Parent != null)
                    {
                        this.cacheddata.StartDate = this.Parent.StartDate;
                    }
                    else
                    {
                        this.cacheddata.StartDate = "";
                    }
                }
                return this.cacheddata.StartDate;
            }
        } // StartDate

        /// <summary>
        /// Inherited like the other values, with DateTime.MinValue meaning no date; AddChild orders
        /// children by this value under a "startdate" grouping.
        /// </summary>
        public DateTime StartDateAsDateTime
        {
            get
            {
                if (!this.cacheddata.StartDateAsDateTime.HasValue)
                {
                    ITREReadOnlyPropertyCollection props = null;
                    if (this.SearchResult != null)
                    {
                        props = this.SearchResult.ReturnValues;
                    }
                    if ((props != null) && (props.HasProperty("startdate")))
                    {
                        this.cacheddata.StartDateAsDateTime = (DateTime)props.GetProperty("startdate");
                    }
                    else if (this.Parent != null)
                    {
                        this.cacheddata.StartDateAsDateTime = this.Parent.StartDateAsDateTime;
                    }
                    else
                    {
                        this.cacheddata.StartDateAsDateTime = DateTime.MinValue;
                    }
                }
                return (DateTime)this.cacheddata.StartDateAsDateTime;
            }
        } // StartDateAsDateTime


        /// <summary>
        /// Start and end times are not inherited: a node without its own "starttime" reports
        /// DateTime.MinValue, which the display code treats as missing.
        /// </summary>
        public DateTime StartTimeAsDateTime
        {
            get
            {
                if (!this.cacheddata.StartTimeAsDateTime.HasValue)
                {
                    if ((this.SearchResult != null) && (this.SearchResult.ReturnValues.HasProperty("starttime")))
                    {
                        this.cacheddata.StartTimeAsDateTime = (DateTime)this.SearchResult.ReturnValues.GetProperty("starttime");
                    }
                    else
                    {
                        this.cacheddata.StartTimeAsDateTime = DateTime.MinValue;
                    }
                }
                return (DateTime)this.cacheddata.StartTimeAsDateTime;
            }
        } // StartTimeAsDateTime

        /// <summary>
        /// Forces a fresh read of "endtime" from this node's own result.
        /// </summary>
        public DateTime EndTimeAsDateTimeUncached
        {
            get
            {
                this.cacheddata.EndTimeAsDateTime = null; // clear the cache
                return this.EndTimeAsDateTime;
            }
        }
        public DateTime EndTimeAsDateTime
        {
            get
            {
                if (!this.cacheddata.EndTimeAsDateTime.HasValue)
                {
                    if ((this.SearchResult != null) && (this.SearchResult.ReturnValues.HasProperty("endtime")))
                    {
                        this.cacheddata.EndTimeAsDateTime = (DateTime)this.SearchResult.ReturnValues.GetProperty("endtime");
                    }
                    else
                    {
                        this.cacheddata.EndTimeAsDateTime = DateTime.MinValue;
                    }
                }
                return (DateTime)this.cacheddata.EndTimeAsDateTime;
            }
        } // EndTimeAsDateTime


        /// <summary>
        /// Non-folder nodes report 0.
        /// </summary>
        public int Priority
        {
            get
            {
                if (this.SearchFolder != null) return this.SearchFolder.Priority;
                return 0;
            }
        } // Priority


        /// <summary>
        /// Walks up through parents until a folder node supplies the director; if no folder lies
        /// above, the result is null. The cast to the concrete class throws InvalidCastException if
        /// the folder returns some other implementation.
        /// </summary>
        public TRERepositoryDirector RepositoryDirector
        {
            get
            {
                ITRERepositoryDirector director = null;

                if (this.SearchFolder != null)
                {
                    director = this.SearchFolder.RepositoryDirector;
                }
                else if (this.Parent != null)
                {
                    director = this.Parent.RepositoryDirector;
                }
                return (TRERepositoryDirector)director;
            }
        } // RepositoryDirector


        /// <summary>
        /// Returns the folder descriptor with one trailing backslash removed, so "share\dir\"
        /// becomes "share\dir"; a null descriptor or a non-folder node gives "".
        /// </summary>
        public string RepositoryDirectorURL
        {
            get
            {
                if (this.SearchFolder != null)
                {
                    string strDesc = this.SearchFolder.Descriptor;
                    if (strDesc == null)
                    {
                        strDesc = "";
                    }
                    else if ((strDesc != "") && (strDesc[strDesc.Length - 1] == '\\'))
                    {
                        strDesc = strDesc.Substring(0, strDesc.Length - 1);
                    }
                    return strDesc;
                }
                return "";
            }
        } // RepositoryDirectorURL


        /// <summary>
        /// Replaces the child at iPos and makes this node its parent, without re-sorting; an index
        /// at or beyond Count is ignored, and a negative one throws from the list indexer.
        /// </summary>
        public bool UpdateChild(int iPos, ResultsCacheItem item)
        {
            bool br = false;

            if (iPos < this.Children.Count)
            {
                item.Parent = this;
                this.Children[iPos] = item;
            }

            return br;
        } // UpdateChild


        public int AddChild(ResultsCacheItem item)
        {
            // Parent is set first because the sort keys read below may come from the parent and
            // are cached on first read; reading them before attaching would cache the wrong
            // values.
            item.Parent = this;
            int pos = this.Children.Count;
            // Scans back from the end while the new date is later than the previous child's date,
            // so children stay newest first and equal dates go after existing ones. Example: with
            // child days 5 and 3, new day 4 fails 4 <= 3, so pos becomes 1; 4 <= 5 holds, so it is
            // inserted at 1, giving 5, 4, 3.
            if (this.ChildrenGroupBy == "startdate")
            {
                DateTime dtStartDate = item.StartDateAsDateTime;
                pos = this.Children.Count;
                for (; pos > 0; pos--)
                {
                    if (dtStartDate <= this.Children[pos - 1].StartDateAsDateTime)
                    {
                        break;
                    }
                }
            }
            else if ((this.ChildrenGroupBy == "label") || (this.ChildrenGroupBy == ""))
            {
                // Scans back while the new Value is not greater, so children stay in ascending
                // string.CompareTo order and equal values go before existing ones. Example: with
                // "a" and "c", new "b" > "c" fails, so pos becomes 1; "b" > "a" holds, so it is
                // inserted at 1.
                string strValue = item.Value;
                pos = this.Children.Count;
                for (; pos > 0; pos--)
                {
                    if (strValue.CompareTo(this.Children[pos - 1].Value) > 0)
                    {
                        break;
                    }
                }
            }
            // Other group-by names leave pos at Count, so children are appended in arrival order;
            // the returned value is the index the item now occupies.
            this.Children.Insert(pos, item);
            return pos;
        } // AddChild



        /// <summary>
        /// -1 selects the last child and any other negative index selects the first; an empty list
        /// or an index past the end throws ArgumentOutOfRangeException.
        /// </summary>
        public ResultsCacheItem GetChild(int pos)
        {
            if (pos == -1) pos = this.Children.Count - 1;
            if (pos < 0) pos = 0;
            return this.Children[pos];
        } // GetChild

        public int GetChildCount()
        {
            return this.Children.Count;
        } // GetChildCount


    }; // ResultsCacheItem

}
