using VELTEVAN.Error.Diagnostics;

namespace VELTEVAN.MeldaLix.Navigator
{
    /// <summary>
    /// Provides universal trace functionality for this module.
    /// </summary>
    internal static class NavigatorTrace
    {
        #region Data Members
        /// <summary>
        /// The module trace, created on first use.
        /// </summary>
        static ModuleTrace m_trace = null;

        #endregion

        #region Public Properties

        /// <summary>
        /// Returns the module trace.
        /// </summary>
        public static ModuleTrace Trace
        {
            get
            {
                // Lazy creation is not synchronized, so concurrent first calls may each create an
                // instance and one is kept.
                if (m_trace == null)
                {
                    m_trace = new ModuleTrace("Navigator");
                }
                return m_trace;
            }
        }
        #endregion
    }
}
