/*
 * COM sink object that receives the duration-changed callback and passes its three arguments
 * unchanged to a .NET delegate. It does nothing when no delegate is set.
 */
namespace VELTEVAN.Interop.FoundationObjectInterfaces
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DTREMediaContentFileUpdateEvents_SinkHelper : _DTREMediaContentFileUpdateEvents
    {
        public _DTREMediaContentFileUpdateEvents_DurationChangedEventEventHandler m_DurationChangedEventDelegate;
        /// <summary>
        /// Cookie returned by Advise for this sink, kept so the sink can later be unadvised.
        /// </summary>
        public int m_dwCookie;

        public void DurationChangedEvent(object A_1, int A_2, int A_3)
        {
            if (this.m_DurationChangedEventDelegate != null)
            {
                this.m_DurationChangedEventDelegate(A_1, A_2, A_3);
            }
        }

        internal _DTREMediaContentFileUpdateEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_DurationChangedEventDelegate = null;
        }
    }
}
