namespace VELTEVAN.MeldaLix.QueryObjects
{
    using System;
    using System.Runtime.InteropServices;
    using VELTEVAN.Interop.FoundationObjectInterfaces;

    /// <summary>Implements the ITRESubQuery interface.</summary>
    [Guid("A68C6DF1-BC81-4a10-8D44-B248FA2CF4AE"), ProgId("VELTEVAN.MeldaLix.QueryObjects.SubQueryComparison")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SubQueryComparison : ITRESubQueryComparison, ITRESubQuery, System.ICloneable
    {
        /// <summary>
        /// Holds one property test: a name, a comparison operator and a value.
        /// </summary>
        private TREPropertyComparison m_comparison;
        private string m_name;
        private object m_value;

        /// <summary>Class constructor.</summary>
        /// <param name="comparison">The type of comparison.</param>
        /// <param name="name">The name of the property being compared.</param>
        /// <param name="value">The value of the property being compared.</param>
        public SubQueryComparison(TREPropertyComparison comparison, string name, object value)
        {
            m_comparison = comparison;
            m_name       = name;
            m_value      = value;
        }

        /// <summary>Gets or sets the type of comparison.</summary>
        public TREPropertyComparison ComparisonType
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

        /// <summary>Gets or sets the name of the property to compare.</summary>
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

        /// <summary>Gets or sets the value of the property to compare.</summary>
        public object value
        {
            get
            {
                return m_value;
            }
            set
            {
                m_value = value;
            }
        }

        /// <summary>Gets the type of subquery object this instance represents.</summary>
        public TRESubQueryType SubQueryType
        {
            get
            {
                return TRESubQueryType.TRESubQueryTypeCOMPARISON;
            }
        }

        /// <summary>Gets a cloned copy of the current instance.</summary>
        /// <returns>Returns a clone of the current instance that is identical to the original.</returns>
        object System.ICloneable.Clone()
        {
            // Name and value are copied by reference, so a mutable value object is shared with the
            // copy.
            return new SubQueryComparison(this.m_comparison, this.m_name, this.m_value);
        }
    }
}
