/*
 * Bridges the single managed AudioLevels event to a COM connection point, using the same scheme as
 * the other providers. Each subscription gets its own sink helper and cookie, and the connection
 * point is found on first use and released when the last helper is removed. A lock on the instance
 * guards every add and remove.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace VELTEVAN.Interop.ContentPlayer;

internal sealed partial class _IFTRPlayerLevelEvents_EventProvider : _IFTRPlayerLevelEvents_Event, IDisposable
{
	private IConnectionPointContainer m_ConnectionPointContainer;

	private ArrayList m_aEventSinkHelpers;

	private IConnectionPoint m_ConnectionPoint;

	public event _IFTRPlayerLevelEvents_AudioLevelsEventHandler AudioLevels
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
				_IFTRPlayerLevelEvents_SinkHelper eventSinkHelper = new _IFTRPlayerLevelEvents_SinkHelper();
				m_ConnectionPoint.Advise(eventSinkHelper, out var pdwCookie);
				eventSinkHelper.m_dwCookie = pdwCookie;
				eventSinkHelper.m_AudioLevelsDelegate = value;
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
					// Removing one of three AudioLevels handlers sees num = 3 and only unadvises
					// that helper. Removing the last sees num = 1 and also releases the connection
					// point, so a later add calls Init again.
					int num = m_aEventSinkHelpers.Count;
					int num2 = 0;
					if (0 < num)
					{
						do
						{
							_IFTRPlayerLevelEvents_SinkHelper eventSinkHelper = (_IFTRPlayerLevelEvents_SinkHelper)m_aEventSinkHelpers[num2];
							if (eventSinkHelper.m_AudioLevelsDelegate != null && ((Delegate)eventSinkHelper.m_AudioLevelsDelegate).Equals(value))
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

	/// <summary>
	/// Looks up the connection point for the IID given as 16 bytes and starts a new helper list. An
	/// exception from FindConnectionPoint propagates out of the add accessor after the lock is
	/// released.
	/// </summary>
	private void Init()
	{
		m_ConnectionPoint = null;
		Guid riid = new Guid(new byte[16]
		{
			48,
			43,
			91,
			51,
			208,
			147,
			71,
			71,
			167,
			231,
			181,
			82,
			231,
			173,
			248,
			99
		});
		m_ConnectionPointContainer.FindConnectionPoint(ref riid, out m_ConnectionPoint);
		m_aEventSinkHelpers = new ArrayList();
	}

	public _IFTRPlayerLevelEvents_EventProvider(object container)
	{
		m_ConnectionPointContainer = (IConnectionPointContainer)container;
	}

	public void Dispose()
	{
		GetType().GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
		GC.SuppressFinalize(this);
	}
}
