/*
 * Connects the managed ProtectedSegmentDetailsChanged and ProtectedSegmentAccessChanged events to
 * a COM connection point on the constructor's container object. Each add creates a sink helper,
 * advises it and records it with its cookie; each remove finds a helper by delegate equality and
 * unadvises it. The connection point is found on the first add and released after the last remove,
 * so a later add finds it again. Both events share the list and the connection point, so every
 * accessor locks on the instance.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace VELTEVAN.Interop.ContentPlayer;

internal sealed partial class _DPlayerProtectedSegmentsEvents_EventProvider : _DPlayerProtectedSegmentsEvents_Event, IDisposable
{
	private IConnectionPointContainer m_ConnectionPointContainer;

	/// <summary>
	/// Holds one helper per live subscription. It is null before the first add and after the last
	/// remove, which makes remove a no-op in those states.
	/// </summary>
	private ArrayList m_aEventSinkHelpers;

	private IConnectionPoint m_ConnectionPoint;

	public event _DPlayerProtectedSegmentsEvents_ProtectedSegmentDetailsChangedEventHandler ProtectedSegmentDetailsChanged
	{
		add
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DPlayerProtectedSegmentsEvents_SinkHelper eventSinkHelper = new _DPlayerProtectedSegmentsEvents_SinkHelper();
				// The cookie is kept on the helper because Unadvise needs it to detach exactly
				// this subscription.
				m_ConnectionPoint.Advise(eventSinkHelper, out var pdwCookie);
				eventSinkHelper.m_dwCookie = pdwCookie;
				eventSinkHelper.m_ProtectedSegmentDetailsChangedDelegate = value;
				m_aEventSinkHelpers.Add(eventSinkHelper);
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
				if (m_aEventSinkHelpers != null)
				{
					int num = m_aEventSinkHelpers.Count;
					int num2 = 0;
					if (0 < num)
					{
						do
						{
							_DPlayerProtectedSegmentsEvents_SinkHelper eventSinkHelper = (_DPlayerProtectedSegmentsEvents_SinkHelper)m_aEventSinkHelpers[num2];
							// Only the first helper whose delegate equals value is removed, so a
							// handler added twice needs two removes; a delegate that was never
							// added changes nothing.
							if (eventSinkHelper.m_ProtectedSegmentDetailsChangedDelegate != null && ((Delegate)eventSinkHelper.m_ProtectedSegmentDetailsChangedDelegate).Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(num2);
								m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
								// num is the count before RemoveAt. With two subscribers, removing
								// one sees num = 2 and keeps the connection point, while removing
								// the second sees num = 1 and releases it.
								if (num <= 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							num2++;
						}
						while (num2 < num);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
	}

	public event _DPlayerProtectedSegmentsEvents_ProtectedSegmentAccessChangedEventHandler ProtectedSegmentAccessChanged
	{
		add
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DPlayerProtectedSegmentsEvents_SinkHelper eventSinkHelper = new _DPlayerProtectedSegmentsEvents_SinkHelper();
				m_ConnectionPoint.Advise(eventSinkHelper, out var pdwCookie);
				eventSinkHelper.m_dwCookie = pdwCookie;
				eventSinkHelper.m_ProtectedSegmentAccessChangedDelegate = value;
				m_aEventSinkHelpers.Add(eventSinkHelper);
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
				if (m_aEventSinkHelpers != null)
				{
					int num = m_aEventSinkHelpers.Count;
					int num2 = 0;
					if (0 < num)
					{
						do
						{
							_DPlayerProtectedSegmentsEvents_SinkHelper eventSinkHelper = (_DPlayerProtectedSegmentsEvents_SinkHelper)m_aEventSinkHelpers[num2];
							if (eventSinkHelper.m_ProtectedSegmentAccessChangedDelegate != null && ((Delegate)eventSinkHelper.m_ProtectedSegmentAccessChangedDelegate).Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(num2);
								m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
								if (num <= 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							num2++;
						}
						while (num2 < num);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
	}

	private void Init()
	{
		m_ConnectionPoint = null;
		Guid riid = new Guid(new byte[16]
		{
			231, 61, 201, 23, 137, 125, 92, 65, 178, 10,
			226, 220, 10, 136, 133, 98
		});
		// The IID selects which outgoing interface's connection point the container returns.
		m_ConnectionPointContainer.FindConnectionPoint(ref riid, out m_ConnectionPoint);
		m_aEventSinkHelpers = new ArrayList();
	}

	public _DPlayerProtectedSegmentsEvents_EventProvider(object container)
	{
		m_ConnectionPointContainer = (IConnectionPointContainer)container;
	}

	public void Dispose()
	{
		GetType().GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
		GC.SuppressFinalize(this);
	}
}
