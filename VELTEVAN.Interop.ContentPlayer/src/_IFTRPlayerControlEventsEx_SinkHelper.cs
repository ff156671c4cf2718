/*
 * Forwards each of the ten player control notifications, with its arguments unchanged, to the
 * delegate field of the same event, and skips it when that field is null. The event provider in
 * this document creates one helper per subscription. It calls Advise with the new helper, stores
 * the returned cookie in m_dwCookie and fills exactly one delegate field. On removal, the provider
 * finds the helper by comparing that one field and passes its cookie to Unadvise.
 */
using System;

namespace VELTEVAN.Interop.ContentPlayer
{
  using System.Runtime.InteropServices;

	// Implements the event interface "_IFTRPlayerControlEventsEx". Allows client to register for events as well.
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType (TypeLibTypeFlags.FHidden)]
	public sealed class _IFTRPlayerControlEventsEx_SinkHelper : VELTEVAN.Interop.ContentPlayer._IFTRPlayerControlEventsEx
	{
		/// <summary>
		/// There is one delegate field per event. The provider sets only the field for the event
		/// being subscribed, and it checks that same field again when the handler is removed.
		/// </summary>
		public _IFTRPlayerControlEventsEx_PlayTimeChangedEventHandler m_PlayTimeChangedDelegate;
		public _IFTRPlayerControlEventsEx_PlayStateChangedEventHandler m_PlayStateChangedDelegate;
		public _IFTRPlayerControlEventsEx_ContentLoadingEventHandler m_ContentLoadingDelegate;
		public _IFTRPlayerControlEventsEx_ContentLoadedEventHandler m_ContentLoadedDelegate;
		public _IFTRPlayerControlEventsEx_ContentIntegrityStateChangedEventHandler m_ContentIntegrityStateChangedDelegate;
		public _IFTRPlayerControlEventsEx_PlaySpeedChangedEventHandler m_PlaySpeedChangedDelegate;
		public _IFTRPlayerControlEventsEx_ContentRecordingEventHandler m_ContentRecordingDelegate;
		public _IFTRPlayerControlEventsEx_ChannelVolumeChangedEventHandler m_ChannelVolumeChangedDelegate;
		public _IFTRPlayerControlEventsEx_MasterVolumeChangedEventHandler m_MasterVolumeChangedDelegate;
		public _IFTRPlayerControlEventsEx_PlaySpeedExChangedEventHandler m_PlaySpeedExChangedDelegate;

		/// <summary>
		/// This is the cookie returned by IConnectionPoint.Advise. The provider reads it back to
		/// call Unadvise, so changing it while the helper is connected would make that call use the
		/// wrong cookie.
		/// </summary>
		public Int32 m_dwCookie;

		public void PlayTimeChanged(Int32 playTime, Int32 trickPlay)
		{
			// A null field is the normal case here, because each helper carries just one handler.
			// This check turns the other nine events into no-ops.
			if (m_PlayTimeChangedDelegate != null)
				m_PlayTimeChangedDelegate(playTime, trickPlay);
		}

		public void PlayStateChanged(VELTEVAN.Interop.ContentPlayer.ftrcontentPlayerPlaystate playState)
		{
			if (m_PlayStateChangedDelegate != null)
				m_PlayStateChangedDelegate(playState);
		}

		public void ContentLoading(System.String content, System.DateTime aST, System.String authority)
		{
			if (m_ContentLoadingDelegate != null)
				m_ContentLoadingDelegate(content, aST, authority);
		}

		public void ContentLoaded(System.String content, System.DateTime aST, System.String authority)
		{
			if (m_ContentLoadedDelegate != null)
				m_ContentLoadedDelegate(content, aST, authority);
		}

		public void ContentIntegrityStateChanged(VELTEVAN.Interop.ContentPlayer.ftrcontentPlayerIntegrity contentIntegrity)
		{
			if (m_ContentIntegrityStateChangedDelegate != null)
				m_ContentIntegrityStateChangedDelegate(contentIntegrity);
		}

		public void PlaySpeedChanged(float playSpeed)
		{
			if (m_PlaySpeedChangedDelegate != null)
				m_PlaySpeedChangedDelegate(playSpeed);
		}

		public void ContentRecording(bool recording)
		{
			if (m_ContentRecordingDelegate != null)
				m_ContentRecordingDelegate(recording);
		}

		public void ChannelVolumeChanged(short volume, short channel, bool mute)
		{
			if (m_ChannelVolumeChangedDelegate != null)
				m_ChannelVolumeChangedDelegate(volume, channel, mute);
		}

		public void MasterVolumeChanged(short volume)
		{
			if (m_MasterVolumeChangedDelegate != null)
				m_MasterVolumeChangedDelegate(volume);
		}

		public void PlaySpeedExChanged(double playSpeed)
		{
			if (m_PlaySpeedExChangedDelegate != null)
				m_PlaySpeedExChangedDelegate(playSpeed);
		}

		// Constructor - initializes all delegates and the event cookie.
		internal _IFTRPlayerControlEventsEx_SinkHelper()
		{
			// Every field starts empty. The provider calls Advise before it assigns the cookie and
			// the delegate, so the null checks drop any notification that arrives in that gap.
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
	}
}
