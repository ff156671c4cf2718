using System.Runtime.Serialization;
using System.Collections.Generic;

namespace VELTEVAN.Warehouse.Interfaces
{
    /// <summary>
    /// Structure describing the properties of one search result
    /// </summary>
    [DataContract(Namespace = "raldaro.com")]
    public class SearchResult : IExtensibleDataObject
    {
        private ExtensionDataObject m_data;
        /// <summary>
        /// Initializes a new instance of the <see cref="SearchResult" /> class.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="props">The props.</param>
        public SearchResult(object id, Dictionary<string, object> props)
        {
            // The id is an object and has to be serializable. Clients pass it back unchanged as
            // searchId to BrowseResults and Retrieve.
            m_id = id;
            // The dictionary is stored by reference, not copied. Its object values need
            // serializable runtime types.
            m_props = props;
        }

        private object m_id;
        /// <summary>
        /// The user-defined search identifier
        /// </summary>
        /// <value>The ID.</value>
        [DataMember]
        public object ID
        {
            get
            {
                return m_id;
            }
            set
            {
                m_id = value;
            }
        }

        /// <summary>
        /// The keys come from Query.ReturnValues.
        /// </summary>
        private Dictionary<string, object> m_props;
        /// <summary>
        /// The requested properties of this search result
        /// </summary>
        /// <value>The properties.</value>
        [DataMember]
        public Dictionary<string, object> Properties
        {
            get
            {
                return m_props;
            }
            set
            {
                m_props = value;
            }
        }

        /// <summary>
        /// Gets or sets the extension data.
        /// </summary>
        /// <value>The extension data.</value>
        public virtual ExtensionDataObject ExtensionData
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
