/*
 * Forwards the two parameterless protected-segment notifications to the matching public delegate
 * field, and does nothing when that field is null.
 */
using System;

namespace VELTEVAN.Interop.ContentPlayer
{
  using System.Runtime.InteropServices;

	// Implements the event interface "_DPlayerProtectedSegmentsEvents". Allows client to register for events as well.
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType (TypeLibTypeFlags.FHidden)]
	public sealed class _DPlayerProtectedSegmentsEvents_SinkHelper : VELTEVAN.Interop.ContentPlayer._DPlayerProtectedSegmentsEvents
	{
		public _DPlayerProtectedSegmentsEvents_ProtectedSegmentDetailsChangedEventHandler m_ProtectedSegmentDetailsChangedDelegate;
		public _DPlayerProtectedSegmentsEvents_ProtectedSegmentAccessChangedEventHandler m_ProtectedSegmentAccessChangedDelegate;

		/// <summary>
		/// Holds a connection cookie. It starts at 0, and nothing in this class writes it
		/// afterwards, so outside code has to set it.
		/// </summary>
		public Int32 m_dwCookie;

		public void ProtectedSegmentDetailsChanged()
		{
			// The null check means a notification with no subscriber is silently dropped instead
			// of throwing NullReferenceException.
			if (m_ProtectedSegmentDetailsChangedDelegate != null)
				m_ProtectedSegmentDetailsChangedDelegate();
		}

		public void ProtectedSegmentAccessChanged()
		{
			if (m_ProtectedSegmentAccessChangedDelegate != null)
				m_ProtectedSegmentAccessChangedDelegate();
		}

		// Constructor - initializes all delegates and the event cookie.
		internal _DPlayerProtectedSegmentsEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_ProtectedSegmentDetailsChangedDelegate = null;
			m_ProtectedSegmentAccessChangedDelegate = null;
		}
	}
}
