/*
 * Connects the five content-file events to one COM connection point on the object given to the
 * constructor. Every subscription, whatever its event, gets its own
 * _IContentFileManagerEvents_SinkHelper advised on that point, with only the field for its event
 * set, and all helpers share one list. The connection point is looked up on the first add and
 * released when the last helper is removed. Each remove accessor locates helpers through the field
 * for its own event, so removing a handler from one event never detaches a helper belonging to
 * another.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace VELTEVAN.Interop.ContentPlayer;

internal sealed partial class _IContentFileManagerEvents_EventProvider : _IContentFileManagerEvents_Event, IDisposable
{
	private IConnectionPointContainer m_ConnectionPointContainer;

	/// <summary>
	/// Holds helpers of all five events together; null until the first add and again after the last
	/// remove.
	/// </summary>
	private ArrayList m_aEventSinkHelpers;

	private IConnectionPoint m_ConnectionPoint;

	public event _IContentFileManagerEvents_ContentFileChangedEventHandler ContentFileChanged
	{
		add
		{
			// The lock on this serialises all ten add and remove accessors. That is needed because
			// every event shares the one connection point and helper list.
			Monitor.Enter(this);
			try
			{
				// Init runs only when no connection point is held: before the first subscription,
				// or after the last one has been removed.
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				// A fresh helper per subscription, even for the same event, gives each handler its
				// own cookie. The helper's other delegate fields stay null, so its other callbacks
				// do nothing when the COM object raises them.
				_IContentFileManagerEvents_SinkHelper eventSinkHelper = new _IContentFileManagerEvents_SinkHelper();
				m_ConnectionPoint.Advise(eventSinkHelper, out var pdwCookie);
				// The delegate is attached after Advise returns, so a callback arriving in between
				// finds a null delegate and the helper ignores it.
				eventSinkHelper.m_dwCookie = pdwCookie;
				eventSinkHelper.m_ContentFileChangedDelegate = value;
				// If Advise throws, the helper never reaches the list and the finally block still
				// releases the lock.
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
							_IContentFileManagerEvents_SinkHelper eventSinkHelper = (_IContentFileManagerEvents_SinkHelper)m_aEventSinkHelpers[num2];
							// Delegate.Equals matches on target and method, so a new delegate
							// built from the same method and object still finds the helper.
							if (eventSinkHelper.m_ContentFileChangedDelegate != null && ((Delegate)eventSinkHelper.m_ContentFileChangedDelegate).Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(num2);
								m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
								// Example: with ContentFileChanged and NewContentCached each
								// subscribed once, the list holds two helpers. Removing
								// ContentFileChanged sees num = 2 and keeps the connection point.
								// Removing NewContentCached then sees num = 1, releases the COM
								// reference and nulls both fields.
								if (num <= 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								// The break stops after one removal, which also keeps the loop
								// from indexing past the list that RemoveAt has just shortened.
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

	public event _IContentFileManagerEvents_ContentFileAddedEventHandler ContentFileAdded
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
				_IContentFileManagerEvents_SinkHelper eventSinkHelper = new _IContentFileManagerEvents_SinkHelper();
				m_ConnectionPoint.Advise(eventSinkHelper, out var pdwCookie);
				eventSinkHelper.m_dwCookie = pdwCookie;
				// Helpers for other events sit in the same list. The remove loop below skips them
				// because their ContentFileAdded field is null.
				eventSinkHelper.m_ContentFileAddedDelegate = value;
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
							_IContentFileManagerEvents_SinkHelper eventSinkHelper = (_IContentFileManagerEvents_SinkHelper)m_aEventSinkHelpers[num2];
							if (eventSinkHelper.m_ContentFileAddedDelegate != null && ((Delegate)eventSinkHelper.m_ContentFileAddedDelegate).Equals(value))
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

	public event _IContentFileManagerEvents_NewContentCachedEventHandler NewContentCached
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
				_IContentFileManagerEvents_SinkHelper eventSinkHelper = new _IContentFileManagerEvents_SinkHelper();
				m_ConnectionPoint.Advise(eventSinkHelper, out var pdwCookie);
				eventSinkHelper.m_dwCookie = pdwCookie;
				eventSinkHelper.m_NewContentCachedDelegate = value;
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
							_IContentFileManagerEvents_SinkHelper eventSinkHelper = (_IContentFileManagerEvents_SinkHelper)m_aEventSinkHelpers[num2];
							if (eventSinkHelper.m_NewContentCachedDelegate != null && ((Delegate)eventSinkHelper.m_NewContentCachedDelegate).Equals(value))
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

	public event _IContentFileManagerEvents_ProtectedSegmentDetailsChangedEventHandler ProtectedSegmentDetailsChanged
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
				_IContentFileManagerEvents_SinkHelper eventSinkHelper = new _IContentFileManagerEvents_SinkHelper();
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
							_IContentFileManagerEvents_SinkHelper eventSinkHelper = (_IContentFileManagerEvents_SinkHelper)m_aEventSinkHelpers[num2];
							if (eventSinkHelper.m_ProtectedSegmentDetailsChangedDelegate != null && ((Delegate)eventSinkHelper.m_ProtectedSegmentDetailsChangedDelegate).Equals(value))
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

	public event _IContentFileManagerEvents_ProtectedSegmentAccessChangedEventHandler ProtectedSegmentAccessChanged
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
				_IContentFileManagerEvents_SinkHelper eventSinkHelper = new _IContentFileManagerEvents_SinkHelper();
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
							_IContentFileManagerEvents_SinkHelper eventSinkHelper = (_IContentFileManagerEvents_SinkHelper)m_aEventSinkHelpers[num2];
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

	/// <summary>
	/// Clears the field, asks the container for the connection point of the event interface given
	/// by the 16-byte IID, and starts a new, empty helper list.
	/// </summary>
	private void Init()
	{
		m_ConnectionPoint = null;
		Guid riid = new Guid(new byte[16]
		{
			108, 62, 66, 223, 195, 237, 196, 73, 176, 82,
			45, 61, 121, 215, 159, 251
		});
		m_ConnectionPointContainer.FindConnectionPoint(ref riid, out m_ConnectionPoint);
		m_aEventSinkHelpers = new ArrayList();
	}

	public _IContentFileManagerEvents_EventProvider(object container)
	{
		// The cast queries the container for IConnectionPointContainer and throws
		// InvalidCastException if the object does not support it. No connection point is requested
		// until an event is subscribed.
		m_ConnectionPointContainer = (IConnectionPointContainer)container;
	}

	public void Dispose()
	{
		// Invokes the type's non-public Finalize method through reflection so cleanup runs now. It
		// then suppresses finalization so the runtime does not run it again later.
		GetType().GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
		GC.SuppressFinalize(this);
	}
}
