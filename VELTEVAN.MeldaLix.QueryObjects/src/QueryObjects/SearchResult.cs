namespace VELTEVAN.MeldaLix.QueryObjects
{
    using System;
    using System.Runtime.InteropServices;
    using VELTEVAN.Interop.FoundationObjectInterfaces;

    /// <summary>Provides a simple implementation for a search result object.</summary>
    [Guid("9DD41635-A059-424a-9F2B-2B5D02146AD4"), ProgId("VELTEVAN.MeldaLix.QueryObjects.SearchResult")]
    [ClassInterface(ClassInterfaceType.None)]
    [Serializable]
    public class SearchResult : ITRESearchResult
    {
        private object m_plugin;
        private ITREReadOnlyPropertyCollection m_returnValues;
        private TRERepositoryDirector m_repositoryDirector;
        private float m_score;
        private object m_searchId;
        /// <summary>
        /// Used when no score is given, so such results meet the maximum score.
        /// </summary>
        private readonly float m_defaultScore = 1.0F;

        /// <summary>Class constructor.</summary>
        public SearchResult()
        {
        }

        /// <summary>Class constructor.</summary>
        /// <param name="plugin">The object that provided this search result.</param>
        /// <param name="searchId">The ID object used to open the search result.</param>
        public SearchResult(object plugin, object searchId)
        {   
            // The parameterless constructor skips this path, leaving the score at 0 and plugin and
            // ID null.
            TRSearchResultConstructor(plugin, m_defaultScore, searchId);
        }

        /// <summary>Class constructor.</summary>
        /// <param name="plugin">The object that provided this search result.</param>
        /// <param name="score">The score of this search result.</param>
        /// <param name="searchId">The ID object used to open the search result.</param>
        public SearchResult(object plugin, float score, object searchId)
        {
            TRSearchResultConstructor(plugin, score, searchId);
        }

        private void TRSearchResultConstructor(object plugin, float score, object searchId)
        {
            // The range check accepts 0.0 through 1.0 inclusive, as in the Score setter. Unlike
            // that setter, which throws ArgumentOutOfRangeException, this reports the failure as a
            // COMException carrying a fixed HRESULT.
            if ((score < 0.0F) || (score > 1.0))
            {
                throw new COMException("Score must be between 0 and 1.0", -520154881);
            }
            
            m_plugin   = plugin;
            m_score    = score;
            m_searchId = searchId;
        }

        /// <summary>Gets or sets the search plugin that created this search result.</summary>
        public object Plugin
        {
            get
            {
                return m_plugin;
            }
            set
            {
                m_plugin = value;
            }
        }

        /// <summary>Gets or sets an instance of the repository director for use by OriginalTextFragment.</summary>
        public TRERepositoryDirector RepositoryDirector
        {
            get
            {
                return m_repositoryDirector;
            }
            set
            {
                m_repositoryDirector = value;
            }
        }

        /// <summary>Gets a list of properties and their values that the search query requested be returned with each search result.</summary>
        public ITREReadOnlyPropertyCollection ReturnValues
        {
            get
            {
                // Stays null until assigned; no constructor sets it.
                return m_returnValues;
            }
            set
            {
                m_returnValues = value;
            }
        }

        /// <summary>Gets or sets a value from 0.0 to 1.0 that represents how close the contents of this result matched search criteria in a query.</summary>
        public float Score
        {
            get
            {
                return m_score;
            }
            set
            {
                if ((value < 0.0F) || (value > 1.0))
                {
                    throw new ArgumentOutOfRangeException("Score must be between 0 and 1.0");
                }
                
                m_score = value;
            }
        }

        /// <summary>Gets or sets the ID used to open this search result.</summary>
        public object SearchID
        {
            get
            {
                return m_searchId;
            }
            set
            {
                m_searchId = value;
            }
        }
    }
}
