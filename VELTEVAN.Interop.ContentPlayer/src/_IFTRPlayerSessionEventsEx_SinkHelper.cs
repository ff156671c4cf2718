/*
 * Forwards session callbacks from a COM source to .NET delegates. Each method calls its own
 * delegate field only when that field is non-null and otherwise returns, so an instance can carry
 * any subset of the four handlers. m_dwCookie holds a connection cookie and is set to zero by the
 * constructor.
 */
namespace VELTEVAN.Interop.ContentPlayer
{
using System.Runtime.InteropServices;

	/// <summary>
	/// _IFTRPlayerSessionEventsEx_SinkHelper is the default sink for the _IFTRPlayerSessionEventsEx source interface.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _IFTRPlayerSessionEventsEx_SinkHelper : _IFTRPlayerSessionEventsEx
	{

		#region Local declarations & Constructors

		public _IFTRPlayerSessionEventsEx_OnRangeStartTimeChangedEventHandler m_OnRangeStartTimeChangedDelegate;

		public _IFTRPlayerSessionEventsEx_OnRangeEndTimeChangedEventHandler m_OnRangeEndTimeChangedDelegate;

		public _IFTRPlayerSessionEventsEx_OnSessionDetailsChangedEventHandler m_OnSessionDetailsChangedDelegate;

		public _IFTRPlayerSessionEventsEx_OnDayEndChangedEventHandler m_OnDayEndChangedDelegate;

		/// <summary>
		/// Only set to zero here; any other value must be assigned from outside through this public
		/// field.
		/// </summary>
		public int m_dwCookie;

		#endregion

		#region _IFTRPlayerSessionEventsEx Member

		/// <summary>
		/// The start-time and end-time callbacks take the same arguments, start and end seconds
		/// plus a marker flag, and forward them unchanged.
		/// </summary>
		public void OnRangeStartTimeChanged(int StartSeconds, int EndSeconds, bool bForMarkers)
		{
			if(m_OnRangeStartTimeChangedDelegate != null)
				m_OnRangeStartTimeChangedDelegate(StartSeconds, EndSeconds, bForMarkers);

			return;
		}

		public void OnRangeEndTimeChanged(int StartSeconds, int EndSeconds, bool bForMarkers)
		{
			if(m_OnRangeEndTimeChangedDelegate != null)
				m_OnRangeEndTimeChangedDelegate(StartSeconds, EndSeconds, bForMarkers);

			return;
		}

		public void OnSessionDetailsChanged(int TotalCount)
		{
			if(m_OnSessionDetailsChangedDelegate != null)
				m_OnSessionDetailsChangedDelegate(TotalCount);

			return;
		}

		public void OnDayEndChanged(int TimeSec, int Offset)
		{
			if(m_OnDayEndChangedDelegate != null)
				m_OnDayEndChangedDelegate(TimeSec, Offset);

			return;
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Creates an instance of _IFTRPlayerSessionEventsEx_SinkHelper.
		/// </summary>
		internal _IFTRPlayerSessionEventsEx_SinkHelper()
		{
			// All handlers start null, so until a delegate is assigned every callback does
			// nothing.
			m_dwCookie = 0;
			m_OnRangeStartTimeChangedDelegate = null;
			m_OnRangeEndTimeChangedDelegate = null;
			m_OnSessionDetailsChangedDelegate = null;
			m_OnDayEndChangedDelegate = null;
		}

		#endregion

	} //End of Class _IFTRPlayerSessionEventsEx_SinkHelper
} //End of namespace VELTEVAN.Interop.ContentPlayer
