/*
 * Receives callbacks from the player's COM connection point and forwards each one to a .NET
 * delegate. The event provider creates one instance for each handler added, registers it with
 * Advise, stores the returned cookie in m_dwCookie and fills exactly one delegate field. All other
 * delegate fields stay null, so only the matching method forwards and the rest return without
 * effect. The provider's remove accessor finds the instance by comparing that delegate with Equals
 * and uses its cookie to Unadvise it.
 */
namespace VELTEVAN.Interop.ContentPlayer
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// _IFTRPlayerControlEvents_SinkHelper is the default sink for the _IFTRPlayerControlEvents source interface.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _IFTRPlayerControlEvents_SinkHelper : _IFTRPlayerControlEvents
	{

		#region Local declarations & Constructors

		/// <summary>
		/// Set only by the provider's PlayTimeChanged add accessor; its remove accessor scans the
		/// sinks for a non-null field equal to the handler being removed.
		/// </summary>
		public _IFTRPlayerControlEvents_PlayTimeChangedEventHandler m_PlayTimeChangedDelegate;

		public _IFTRPlayerControlEvents_PlayStateChangedEventHandler m_PlayStateChangedDelegate;

		public _IFTRPlayerControlEvents_ContentLoadingEventHandler m_ContentLoadingDelegate;

		public _IFTRPlayerControlEvents_ContentLoadedEventHandler m_ContentLoadedDelegate;

		public _IFTRPlayerControlEvents_ContentIntegrityStateChangedEventHandler m_ContentIntegrityStateChangedDelegate;

		public _IFTRPlayerControlEvents_PlaySpeedChangedEventHandler m_PlaySpeedChangedDelegate;

		public _IFTRPlayerControlEvents_ContentRecordingEventHandler m_ContentRecordingDelegate;

		public _IFTRPlayerControlEvents_ChannelVolumeChangedEventHandler m_ChannelVolumeChangedDelegate;

		public _IFTRPlayerControlEvents_MasterVolumeChangedEventHandler m_MasterVolumeChangedDelegate;

		public _IFTRPlayerControlEvents_PlaySpeedExChangedEventHandler m_PlaySpeedExChangedDelegate;

		/// <summary>
		/// Cookie from IConnectionPoint.Advise, assigned after Advise returns; the provider passes
		/// it to Unadvise so that only this sink is disconnected.
		/// </summary>
		public int m_dwCookie;

		#endregion

		#region _IFTRPlayerControlEvents Member

		public void PlayTimeChanged(long CurrentTime)
		{
			// Every advised sink can receive every callback, so sinks built for other events hold
			// null here and skip the call instead of throwing.
			if(m_PlayTimeChangedDelegate != null)
				m_PlayTimeChangedDelegate(CurrentTime);

			return;
		}

		public void PlayStateChanged(ftrcontentPlayerPlaystate State)
		{
			if(m_PlayStateChangedDelegate != null)
				m_PlayStateChangedDelegate(State);

			return;
		}

		public void ContentLoading(string sName, System.DateTime dateRecorded, string sChannel)
		{
			if(m_ContentLoadingDelegate != null)
				m_ContentLoadingDelegate(sName, dateRecorded, sChannel);

			return;
		}

		public void ContentLoaded(string sName, System.DateTime dateRecorded, string sChannel)
		{
			if(m_ContentLoadedDelegate != null)
				m_ContentLoadedDelegate(sName, dateRecorded, sChannel);

			return;
		}

		public void ContentIntegrityStateChanged(ftrcontentPlayerIntegrity State)
		{
			if(m_ContentIntegrityStateChangedDelegate != null)
				m_ContentIntegrityStateChangedDelegate(State);

			return;
		}
		/// <summary>
		/// This method is obsolete. Use PlaySpeedExChanged instead.
		/// </summary>
		public void PlaySpeedChanged(float Speed)
		{
			if(m_PlaySpeedChangedDelegate != null)
				m_PlaySpeedChangedDelegate(Speed);

			return;
		}

		public void ContentRecording(bool bRecording)
		{
			if(m_ContentRecordingDelegate != null)
				m_ContentRecordingDelegate(bRecording);

			return;
		}

		/// <summary>
		/// Both channel values and the linked flag pass through unchanged and in the same order.
		/// </summary>
		public void ChannelVolumeChanged(short nPrimaryChannel, short nSecondaryChannel, bool bLinked)
		{
			if(m_ChannelVolumeChangedDelegate != null)
				m_ChannelVolumeChangedDelegate(nPrimaryChannel, nSecondaryChannel, bLinked);

			return;
		}

		public void MasterVolumeChanged(short nVolume)
		{
			if(m_MasterVolumeChangedDelegate != null)
				m_MasterVolumeChangedDelegate(nVolume);

			return;
		}

		public void PlaySpeedExChanged(double fSpeed)
		{
			if(m_PlaySpeedExChangedDelegate != null)
				m_PlaySpeedExChangedDelegate(fSpeed);

			return;
		}

		#endregion

		#region Constructors
		/// <summary>
		/// Creates an instance of _IFTRPlayerControlEvents_SinkHelper.
		/// </summary>
		internal _IFTRPlayerControlEvents_SinkHelper()
		{
			// Starts with no cookie and no delegates; the provider fills them in only after Advise
			// succeeds, so a sink whose Advise throws never enters the provider's list.
			m_dwCookie = 0;
			m_PlayTimeChangedDelegate = null;
			m_PlayStateChangedDelegate = null;
			m_ContentLoadingDelegate = null;
			m_ContentLoadedDelegate = null;
			m_ContentIntegrityStateChangedDelegate = null;
			m_PlaySpeedChangedDelegate = null;
			m_ContentRecordingDelegate = null;
			m_ChannelVolumeChangedDelegate = null;
			m_MasterVolumeChangedDelegate = null;
			m_PlaySpeedExChangedDelegate = null;
		}

		#endregion

	} //End of Class _IFTRPlayerControlEvents_SinkHelper
} //End of namespace VELTEVAN.Interop.ContentPlayer
