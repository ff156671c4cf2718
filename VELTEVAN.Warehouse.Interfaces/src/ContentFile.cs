using System.Runtime.Serialization;

namespace VELTEVAN.Warehouse.Interfaces
{
    /// <summary>
    /// Structure describing a file that was matched by search criteria
    /// </summary>
    [DataContract(Namespace = "raldaro.com")]
    public class ContentFile : IExtensibleDataObject
    {
        private ExtensionDataObject m_data;
        /// <summary>
        /// Initializes a new instance of the <see cref="ContentFile" /> class.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="xml">The XML.</param>
        /// <param name="type">The type.</param>
        public ContentFile(string id, string xml, string type)
        {
            // The id is the path of the file on the server, not the search identifier that
            // SearchResult uses.
            m_id = id;
            // The file content travels inline as XML, so the whole file is held in memory inside a
            // single message.
            m_xml = xml;
            // This is a MIME type string, the same kind of value that Query.FilesOfType filters
            // on.
            m_contentType = type;
        }

        private string m_xml;
        /// <summary>
        /// The raw XML of the actual file contents
        /// </summary>
        /// <value>The XML.</value>
        [DataMember]
        public string Xml
        {
            get
            {
                return m_xml;
            }
            set
            {
                m_xml = value;
            }
        }

        private string m_contentType;
        /// <summary>
        /// The MIME type that this file complies with
        /// </summary>
        /// <value>The type of the content.</value>
        [DataMember]
        public string ContentType
        {
            get
            {
                return m_contentType;
            }
            set
            {
                m_contentType = value;
            }
        }

        private string m_id;
        /// <summary>
        /// The file path on the server of the actual file
        /// </summary>
        [DataMember]
        public string ID
        {
            get { return m_id; }
            set { m_id = value; }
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
