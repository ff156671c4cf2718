/*
 * Bridges a COM connection point to the .NET DurationChangedEvent. The constructor stores the
 * source's connection point container, and the first subscription looks up the connection point
 * from it. Each subscription creates its own sink helper, advises it and keeps it, with its
 * cookie, in a list. Removing a handler unadvises the matching helper, and removing the last one
 * releases the connection point, so a later subscription looks it up again. Add and remove both
 * lock on the provider instance.
 */
namespace VELTEVAN.Interop.FoundationObjectInterfaces
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    internal sealed partial class _DTREMediaContentFileUpdateEvents_EventProvider : _DTREMediaContentFileUpdateEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor and read only by Init to find the connection point.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per subscription. It is null until the first add, and null again
        /// after the last helper is removed.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null before the first subscription and after the last removal; add checks this field to
        /// decide whether Init must run.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            // Identifier of the outgoing event interface whose connection point is wanted. It is
            // passed by ref, as FindConnectionPoint requires.
            Guid connectionPointGuid = new Guid(new byte[] { 0x21, 0x8d, 0xb1, 0x66, 0xed, 0x10, 0x11, 0x41, 0xbb, 0xfb, 0xe5, 0x7b, 6, 0x20, 14, 0x75 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref connectionPointGuid, out connectionPoint);
            this.m_ConnectionPoint = (IConnectionPoint) connectionPoint;
            // A fresh list replaces the one that the last removal set to null.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public event _DTREMediaContentFileUpdateEvents_DurationChangedEventEventHandler DurationChangedEvent { add
        {
            // Locks the provider itself, so add and remove calls on this instance never interleave
            // over the list or the connection point.
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                // Every add makes its own sink and its own Advise. Subscribing the same handler
                // twice therefore yields two connections and two calls per event.
                _DTREMediaContentFileUpdateEvents_SinkHelper sinkHelper = new _DTREMediaContentFileUpdateEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                // The cookie is kept on the helper so remove can pass it to Unadvise.
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_DurationChangedEventDelegate = value;
                // The helper is recorded only after Advise returns. If Advise throws, finally
                // still releases the lock and nothing is added to the list.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        remove
        {
            Monitor.Enter(this);
            try
            {
                // Null means no subscription is active, so a remove at that point does nothing.
                if (this.m_aEventSinkHelpers != null)
                {
                    // count is taken before any removal, so count <= 1 below means the list held
                    // only the helper being removed. Example: with two helpers, removing the
                    // second matches at index 1 with count 2, and the connection point stays.
                    // Removing the remaining one then sees count 1 and releases it.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            _DTREMediaContentFileUpdateEvents_SinkHelper sinkHelper = (_DTREMediaContentFileUpdateEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Only the first helper whose delegate equals value is removed. A
                            // handler that is not found leaves everything unchanged.
                            if ((sinkHelper.m_DurationChangedEventDelegate != null) && sinkHelper.m_DurationChangedEventDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    // Releasing the connection point and nulling both fields
                                    // returns the provider to its initial state, so the next add
                                    // calls Init again.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // The scan must stop here because RemoveAt has shifted the list
                                // and count is now stale.
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        }

        public _DTREMediaContentFileUpdateEvents_EventProvider(object A_1)
        {
            // The cast throws InvalidCastException if A_1 does not implement
            // IConnectionPointContainer. Nothing is looked up until the first add.
            this.m_ConnectionPointContainer = (IConnectionPointContainer) A_1;
        }

        public void Dispose()
        {
            this.Release();
            GC.SuppressFinalize(this);
        }
    }
}
