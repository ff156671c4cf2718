/*
 * Receives callbacks from the COM object as the _IContentFileManagerEvents sink and forwards each
 * one to the matching managed delegate. The event provider creates one instance per subscription,
 * sets its cookie and one delegate field, and advises it on the connection point. Callbacks whose
 * delegate is null return without doing anything.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using VELTEVAN.Interop.FoundationObjectInterfaces;

namespace VELTEVAN.Interop.ContentPlayer;

[TypeLibType(TypeLibTypeFlags.FHidden)]
[ClassInterface(ClassInterfaceType.None)]
public sealed class _IContentFileManagerEvents_SinkHelper : _IContentFileManagerEvents
{
	public _IContentFileManagerEvents_ContentFileChangedEventHandler m_ContentFileChangedDelegate;

	public _IContentFileManagerEvents_ContentFileAddedEventHandler m_ContentFileAddedDelegate;

	public _IContentFileManagerEvents_NewContentCachedEventHandler m_NewContentCachedDelegate;

	public _IContentFileManagerEvents_ProtectedSegmentDetailsChangedEventHandler m_ProtectedSegmentDetailsChangedDelegate;

	public _IContentFileManagerEvents_ProtectedSegmentAccessChangedEventHandler m_ProtectedSegmentAccessChangedDelegate;

	/// <summary>
	/// Set by the provider to the cookie returned from Advise and passed back to Unadvise; it is 0
	/// until then.
	/// </summary>
	public int m_dwCookie;

	/// <summary>
	/// The constructor is internal, so only code in this assembly, such as the event provider, can
	/// create helpers. Every field starts cleared.
	/// </summary>
	internal _IContentFileManagerEvents_SinkHelper()
	{
		m_dwCookie = 0;
		m_ContentFileChangedDelegate = null;
		m_ContentFileAddedDelegate = null;
		m_NewContentCachedDelegate = null;
		m_ProtectedSegmentDetailsChangedDelegate = null;
		m_ProtectedSegmentAccessChangedDelegate = null;
	}

	public void ContentFileChanged(ITREContentFile pTREContentFile)
	{
		if (m_ContentFileChangedDelegate != null)
		{
			m_ContentFileChangedDelegate(pTREContentFile);
		}
	}

	public void ContentFileAdded(ITREContentFile pTREContentFile)
	{
		if (m_ContentFileAddedDelegate != null)
		{
			m_ContentFileAddedDelegate(pTREContentFile);
		}
	}

	/// <summary>
	/// The four offsets are passed through to the delegate unchanged as 32-bit values.
	/// </summary>
	public void NewContentCached(int lStartOffset, int lEndOffset, int lWorkingSetStart, int lWorkingSetEnd)
	{
		if (m_NewContentCachedDelegate != null)
		{
			m_NewContentCachedDelegate(lStartOffset, lEndOffset, lWorkingSetStart, lWorkingSetEnd);
		}
	}

	public void ProtectedSegmentDetailsChanged(ITREContentFile pTREContentFile)
	{
		if (m_ProtectedSegmentDetailsChangedDelegate != null)
		{
			m_ProtectedSegmentDetailsChangedDelegate(pTREContentFile);
		}
	}

	public void ProtectedSegmentAccessChanged(ITREContentFile pTREContentFile)
	{
		if (m_ProtectedSegmentAccessChangedDelegate != null)
		{
			m_ProtectedSegmentAccessChangedDelegate(pTREContentFile);
		}
	}
}
