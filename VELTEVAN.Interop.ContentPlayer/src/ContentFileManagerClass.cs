/*
 * Exposes a creatable COM coclass to managed code. Every method is an extern InternalCall stub
 * that the runtime forwards to the COM object, matched by the DispId beside it, so the class holds
 * no state or logic of its own. Besides the file-manager interfaces, it implements an event
 * interface. That interface declares the same five events that the connection-point provider and
 * sink helper in this document carry.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VELTEVAN.Interop.ContentPlayer;

/// <summary>
/// ComImport with ClassInterfaceType.None means no managed class interface is generated, so callers
/// reach the object through the interfaces it implements. The ComSourceInterfaces string names the
/// outgoing event interface.
/// </summary>
[Guid("AFECDF80-9C26-4363-9B43-C372E15B0FED")]
[TypeLibType(TypeLibTypeFlags.FCanCreate)]
[ComSourceInterfaces("VELTEVAN.Interop.ContentPlayer._IContentFileManagerEvents\u0000\u0000")]
[ClassInterface(ClassInterfaceType.None)]
[ComImport]
public class ContentFileManagerClass : IContentFileManager, ContentFileManager, _IContentFileManagerEvents_Event
{
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1)]
	public virtual extern void SetFiles([In] object[] psaFiles);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(2)]
	public virtual extern object[] GetFiles();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(3)]
	[return: MarshalAs(UnmanagedType.BStr)]
	public virtual extern string GetFileType();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(4)]
	public virtual extern void StartCaching([In] long llStartTime, [In] bool bCacheForwards);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(5)]
	public virtual extern void EndCaching();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(6)]
	public virtual extern void Cleanup();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(7)]
	public virtual extern void SetWorkingSetStart([In] long llWorkingSetStart);

	[DispId(8)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void SetWorkingSetEnd([In] long llWorkingSetEnd);

	public virtual extern event VELTEVAN.Interop.ContentPlayer._IContentFileManagerEvents_ContentFileChangedEventHandler ContentFileChanged;
	public virtual extern event VELTEVAN.Interop.ContentPlayer._IContentFileManagerEvents_ContentFileAddedEventHandler ContentFileAdded;
	public virtual extern event VELTEVAN.Interop.ContentPlayer._IContentFileManagerEvents_NewContentCachedEventHandler NewContentCached;
	public virtual extern event VELTEVAN.Interop.ContentPlayer._IContentFileManagerEvents_ProtectedSegmentDetailsChangedEventHandler ProtectedSegmentDetailsChanged;
	public virtual extern event VELTEVAN.Interop.ContentPlayer._IContentFileManagerEvents_ProtectedSegmentAccessChangedEventHandler ProtectedSegmentAccessChanged;
}
