/*
 * Sink for the level-event interface: the COM object calls AudioLevels, which forwards its five
 * values unchanged to the delegate set by _IFTRPlayerLevelEvents_EventProvider, or does nothing if
 * none is set.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using VELTEVAN.Interop.CommonInterfaces;

namespace VELTEVAN.Interop.ContentPlayer;

[ClassInterface(ClassInterfaceType.None)]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public sealed class _IFTRPlayerLevelEvents_SinkHelper : _IFTRPlayerLevelEvents
{
	public _IFTRPlayerLevelEvents_AudioLevelsEventHandler m_AudioLevelsDelegate;

	public int m_dwCookie;

	internal _IFTRPlayerLevelEvents_SinkHelper()
	{
		m_dwCookie = 0;
		m_AudioLevelsDelegate = null;
	}

	public void AudioLevels(short Num, int CenterLevel, int LtRtLevel, int LssLevel, int RssLevel)
	{
		if (m_AudioLevelsDelegate != null)
		{
			m_AudioLevelsDelegate(Num, CenterLevel, LtRtLevel, LssLevel, RssLevel);
		}
	}
}
