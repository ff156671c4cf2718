using System;
using System.Runtime.Serialization;

namespace VELTEVAN.Warehouse.Interfaces
{
    /// <summary>
    /// Structure describing the parameters of a Warehouse search
    /// </summary>
    [DataContract(Namespace = "raldaro.com")]
    public class Query : IExtensibleDataObject
    {
        /// <summary>
        /// This holds a semicolon-separated list of MIME types, for example "audio/x-a;video/x-b".
        /// Null or empty is passed on as it is, and how it is interpreted is left to the service.
        /// </summary>
        private string m_filetypes;
        /// <summary>
        /// Return results of only these MIME types (semicolon-delimited)
        /// </summary>
        /// <value>The files of type.</value>
        [DataMember]
        public string FilesOfType
        {
            get
            {
                return m_filetypes;
            }
            set
            {
                m_filetypes = value;
            }
        }

        /// <summary>
        /// This is the root of a tree of SubQuery nodes. A null value means there are no detailed
        /// search terms.
        /// </summary>
        private SubQuery m_subquery;
        /// <summary>
        /// The detailed search string to match
        /// </summary>
        /// <value>The sub query.</value>
        [DataMember]
        public SubQuery SubQuery
        {
            get
            {
                return m_subquery;
            }
            set
            {
                m_subquery = value;
            }
        }

        /// <summary>
        /// Null means the search has no lower time bound.
        /// </summary>
        private DateTime? m_dateFrom;
        /// <summary>
        /// Items with start times earlier than this value will be excluded from the results
        /// </summary>
        /// <value>From.</value>
        [DataMember]
        public DateTime? From
        {
            get
            {
                return m_dateFrom;
            }
            set
            {
                m_dateFrom = value;
            }
        }

        /// <summary>
        /// Null means the search has no upper time bound. From is compared with an item's start
        /// time and To with its end time.
        /// </summary>
        private DateTime? m_dateTo;
        /// <summary>
        /// Items with end times later than this will be excluded from the results
        /// </summary>
        /// <value>To.</value>
        [DataMember]
        public DateTime? To
        {
            get
            {
                return m_dateTo;
            }
            set
            {
                m_dateTo = value;
            }
        }

        private string m_label;
        /// <summary>
        /// Items with labels NOT containing this string are removed from the results
        /// </summary>
        /// <value>The label.</value>
        [DataMember]
        public string Label
        {
            get
            {
                return m_label;
            }
            set
            {
                m_label = value;
            }
        }

        /// <summary>
        /// The search stops once this many results are found. The default of 0 is sent as-is, and
        /// its meaning is decided by the service.
        /// </summary>
        private int m_maxResults;
        /// <summary>
        /// Once the search has found this many results, the search will cease
        /// </summary>
        /// <value>The max results.</value>
        [DataMember]
        public int MaxResults
        {
            get
            {
                return m_maxResults;
            }
            set
            {
                m_maxResults = value;
            }
        }

        /// <summary>
        /// Results scoring below this value are dropped. The default of 0.0 keeps every
        /// non-negative score.
        /// </summary>
        private float m_minScore;
        /// <summary>
        /// Results with weightings below this value will be discarded 
        /// </summary>
        /// <value>The min score.</value>
        [DataMember]
        public float MinScore
        {
            get
            {
                return m_minScore;
            }
            set
            {
                m_minScore = value;
            }
        }

        /// <summary>
        /// Each name listed here becomes a key in SearchResult.Properties.
        /// </summary>
        private string[] m_returnValues;
        /// <summary>
        /// These property values will be returned as part of the results, in the root tag &lt;results&gt;
        /// </summary>
        /// <value>The return values.</value>
        [DataMember]
        public string[] ReturnValues
        {
            get
            {
                return m_returnValues;
            }
            set
            {
                m_returnValues = value;
            }
        }

        /// <summary>
        /// This keeps unknown members sent by newer peers, so they survive a round trip.
        /// </summary>
        private System.Runtime.Serialization.ExtensionDataObject m_data;
        /// <summary>
        /// Gets or sets the extension data.
        /// </summary>
        /// <value>The extension data.</value>
        public virtual System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return m_data;
            }
            set
            {
                m_data = value;
            }
        }
    }
}
