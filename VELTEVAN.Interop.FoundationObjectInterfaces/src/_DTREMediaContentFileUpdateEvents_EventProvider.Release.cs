/*
 * Performs the same teardown for the media-file update events. The finalizer calls Release, which
 * locks the provider, unadvises each sink helper by the cookie it holds, clears the list and
 * releases the connection point. It leaves the field null, so any repeat call does nothing.
 */
namespace VELTEVAN.Interop.FoundationObjectInterfaces
{
    using System;
    using System.Runtime.InteropServices;
    using System.Threading;

    /// <summary>
    /// The finalizer half of the provider: unadvises every sink still connected and releases the
    /// connection point. Dispose runs it early through Release.
    /// </summary>
    internal sealed partial class _DTREMediaContentFileUpdateEvents_EventProvider
    {
        ~_DTREMediaContentFileUpdateEvents_EventProvider()
        {
            Release();
        }

        private void Release()
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int num = 0;
                    if (0 < count)
                    {
                        do
                        {
                            _DTREMediaContentFileUpdateEvents_SinkHelper sinkHelper = (_DTREMediaContentFileUpdateEvents_SinkHelper)m_aEventSinkHelpers[num];
                            // Unadvise takes the cookie that advising the sink returned; the
                            // helper object itself is not passed back.
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            num++;
                        } while (num < count);
                        m_aEventSinkHelpers.Clear();
                    }
                    if (Marshal.IsComObject(m_ConnectionPoint))
                    {
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                    }
                    m_ConnectionPoint = null;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Exit sits in finally, so the monitor is released on every path, including after
                // an exception is caught.
                Monitor.Exit(this);
            }
        }
    }
}
