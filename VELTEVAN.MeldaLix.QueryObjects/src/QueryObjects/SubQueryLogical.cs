namespace VELTEVAN.MeldaLix.QueryObjects
{
    using System;
    using System.Runtime.InteropServices;
    using VELTEVAN.Interop.FoundationObjectInterfaces;

    /// <summary>Implements the ITRESubQueryLogical interface.</summary>
    [Guid("C9BDB2FC-3C63-4f91-8F4A-6A69526FAB43"), ProgId("VELTEVAN.MeldaLix.QueryObjects.SubQueryLogical")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SubQueryLogical : ITRESubQueryLogical, ITRESubQuery, System.ICloneable
    {
        /// <summary>
        /// Either child may be null; the constructor and setters do not check.
        /// </summary>
        private ITRESubQuery m_firstSubQuery;
        private ITRESubQuery m_secondSubQuery;
        private TREPropertyOperator m_operator;

        /// <summary>Class constructor.</summary>
        /// <param name="logicalOperator">The logical operator of this subquery.</param>
        /// <param name="firstSubQuery">The first subquery this subquery.</param>
        /// <param name="secondSubQuery">The second subquery this subquery.</param>
        public SubQueryLogical(TREPropertyOperator logicalOperator, ITRESubQuery firstSubQuery, ITRESubQuery secondSubQuery)
        {
            m_operator       = logicalOperator;
            m_firstSubQuery  = firstSubQuery;
            m_secondSubQuery = secondSubQuery;
        }

        /// <summary>Gets or sets the logical operator for this subquery.</summary>
        public TREPropertyOperator LogicalOperator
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

        /// <summary>Gets or sets the first subquery of this subquery.</summary>
        public ITRESubQuery firstSubQuery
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

        /// <summary>Gets or sets the second subquery of this subquery.</summary>
        public ITRESubQuery secondSubQuery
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

        /// <summary>Gets the type of subquery object this instance represents.</summary>
        public TRESubQueryType SubQueryType
        {
            get
            {
                return TRESubQueryType.TRESubQueryTypeLOGICAL;
            }
        }

        /// <summary>Gets a cloned copy of the current instance.</summary>
        /// <returns>Returns a clone of the current instance that is identical to the original.</returns>
        object System.ICloneable.Clone()
        {
            // Cloning is deep and recursive. A null child throws NullReferenceException, and a
            // child that does not implement ICloneable throws InvalidCastException.
            ITRESubQuery first = (ITRESubQuery)((ICloneable)this.m_firstSubQuery).Clone();
            ITRESubQuery second = (ITRESubQuery)((ICloneable)this.m_secondSubQuery).Clone();

            SubQueryLogical copy = new SubQueryLogical(this.m_operator, first, second);
            return copy;
        }
    }
}
