using System;
using System.Runtime.Serialization;

namespace VELTEVAN.Warehouse.Interfaces
{
    /// <summary>
    /// Structure describing a detailed search string
    /// </summary>
    [DataContract(Namespace = "raldaro.com")]
    public class SubQuery : IExtensibleDataObject
    {
        /// <summary>
        /// This keeps unknown members sent by newer peers, so they survive a round trip.
        /// </summary>
        private System.Runtime.Serialization.ExtensionDataObject m_data;

        /// <summary>
        /// Initialize a new sub query with an operator term
        /// </summary>
        /// <param name="logicalOperator"></param>
        /// <param name="firstSubQuery"></param>
        /// <param name="secondSubQuery"></param>
        public SubQuery( VELTEVAN.Interop.FoundationObjectInterfaces.TREPropertyOperator logicalOperator, SubQuery firstSubQuery, SubQuery secondSubQuery )
        {
            // An operator node joins two child queries. Its comparison, name and value stay at
            // their defaults.
            m_operator = logicalOperator;
            m_firstSubQuery = firstSubQuery;
            // Either child may be null, since the constructor does not check them.
            m_secondSubQuery = secondSubQuery;
        }

        /// <summary>
        /// Initialize a new sub query with a comparison term
        /// </summary>
        /// <param name="comparison"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public SubQuery( VELTEVAN.Interop.FoundationObjectInterfaces.TREPropertyComparison comparison, string name, object value )
        {
            // A comparison node leaves the operator and both children at their defaults. A node is
            // read as one kind or the other depending on which constructor filled it.
            m_comparison = comparison;
            m_name = name;
            // The value is typed as object, so its runtime type must be one that
            // DataContractSerializer can serialize. Otherwise the call fails when the message is
            // sent.
            m_value = value;
        }

        private VELTEVAN.Interop.FoundationObjectInterfaces.TREPropertyOperator m_operator;
        /// <summary>
        /// Single logical operator to apply
        /// </summary>
        /// <value>The logical operator.</value>
        [DataMember]
        public VELTEVAN.Interop.FoundationObjectInterfaces.TREPropertyOperator LogicalOperator
        {
            get
            {
                return m_operator;
            }
            set
            {
                m_operator = value;
            }
        }

        private SubQuery m_firstSubQuery;
        /// <summary>
        /// One of the sub queries to evaulate
        /// </summary>
        /// <value>The first sub query.</value>
        [DataMember]
        public SubQuery firstSubQuery
        {
            get
            {
                return m_firstSubQuery;
            }
            set
            {
                m_firstSubQuery = value;
            }
        }

        private SubQuery m_secondSubQuery;
        /// <summary>
        /// One of the sub queries to evaulate
        /// </summary>
        /// <value>The second sub query.</value>
        [DataMember]
        public SubQuery secondSubQuery
        {
            get
            {
                return m_secondSubQuery;
            }
            set
            {
                m_secondSubQuery = value;
            }
        }

        private VELTEVAN.Interop.FoundationObjectInterfaces.TREPropertyComparison m_comparison;
        /// <summary>
        /// Type of comparison to use
        /// </summary>
        /// <value>The type of the comparison.</value>
        [DataMember]
        public VELTEVAN.Interop.FoundationObjectInterfaces.TREPropertyComparison ComparisonType
        {
            get
            {
                return m_comparison;
            }
            set
            {
                m_comparison = value;
            }
        }
        private string m_name;
        /// <summary>
        /// Property name to search on
        /// </summary>
        /// <value>The name.</value>
        [DataMember]
        public string Name
        {
            get
            {
                return m_name;
            }
            set
            {
                m_name = value;
            }
        }

        /// <summary>
        /// The property is named "value" in lower case, so inside its setter, "value" refers to the
        /// setter's implicit parameter.
        /// </summary>
        private object m_value;
        /// <summary>
        /// Value of property to compare with
        /// </summary>
        /// <value>The value.</value>
        [DataMember]
        public object value
        {
            get
            {
                return m_value;
            }
            set
            {
                // Because the setter parameter and the property share the name, this assigns the
                // incoming value to the backing field.
                m_value = value;
            }
        }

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
