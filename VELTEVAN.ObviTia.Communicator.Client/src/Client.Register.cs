using System;
using VELTEVAN.ObviTia.Communicator.Exceptions;
using VELTEVAN.Interop.ObviTia.Communicator.Server;

namespace VELTEVAN.ObviTia.Communicator
{
	public partial class Client
	{
		private bool m_serverEventsAdvised;

		/// <summary>
		/// Registers the client application with the communicator server. The activation key and
		/// validation code come from the machine's activation details (see Utils); the server checks
		/// them. The token the server returns identifies this client in every later call.
		/// </summary>
		/// <param name="applicationKey">the unique key of the client application</param>
		/// <param name="exteralContentProviderCLSID">class ID of an external content provider the server is handed, or empty for none</param>
		/// <param name="requestedPlaybackArea">the playback area the client asks for; 0 for none</param>
		public void Register(string applicationKey,
								string exteralContentProviderCLSID,
								uint requestedPlaybackArea)
		{
			string activationKey;
			uint validationCode;
			Utils.GetActivationCode(out activationKey, out validationCode);

			object contentProvider = null;
			if (!String.IsNullOrEmpty(exteralContentProviderCLSID))
			{
				contentProvider = Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid(exteralContentProviderCLSID)));
			}

			try
			{
				m_token = m_communicatorServer.Register(applicationKey,
														activationKey,
														unchecked((int)validationCode),
														contentProvider,
														(int)requestedPlaybackArea);
				m_applicationKey = applicationKey;
			}
			catch (System.Runtime.InteropServices.ExternalException ex)
			{
				throw CommunicatorException.Create(ex);
			}

			if (!m_serverEventsAdvised)
			{
				m_communicatorServer.EventDateTimeChanged += m_communicatorServer_EventDateTimeChanged;
				m_communicatorServer.PlaybackStateChanged += m_communicatorServer_PlaybackStateChanged;
				m_communicatorServer.PlaybackSpeedChanged += m_communicatorServer_PlaybackSpeedChanged;
				m_communicatorServer.RangeStartChanged += m_communicatorServer_RangeStartChanged;
				m_communicatorServer.RangeEndChanged += m_communicatorServer_RangeEndChanged;
				m_communicatorServer.EventLoaded += m_communicatorServer_EventLoaded;
				m_communicatorServer.ApplicationUnregistered += m_communicatorServer_ApplicationUnregistered;
				m_communicatorServer.EventReset += m_communicatorServer_EventReset;
				m_communicatorServer.PlayerHasLoadedMatchingMedia += m_communicatorServer_PlayerHasLoadedMatchingMedia;
				m_communicatorServer.RangeReset += m_communicatorServer_RangeReset;
				m_communicatorServer.WorkingSetLoaded += m_communicatorServer_WorkingSetLoaded;
				m_communicatorServer.ContentLoadedInPlayer += m_communicatorServer_ContentLoadedInPlayer;
				m_serverEventsAdvised = true;
			}
		}
	}
}
