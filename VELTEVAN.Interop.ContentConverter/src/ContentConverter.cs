namespace VELTEVAN.Interop.ContentConverter {
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// The ContentConverter coclass interface: its default interface and the events of the
    /// progress source interface it imports from the foundation object type library.
    /// </summary>
    [ComImport()]
    [Guid("05F3D0B0-FBE0-4D7E-9F60-27976D3DD5DC")]
    [CoClass(typeof(ContentConverterClass))]
    public interface ContentConverter : ITREContentConverter, _DTREProgressEvents_Event {
    }
    
    [ComEventInterface(typeof(VELTEVAN.Interop.FoundationObjectInterfaces._DTREProgressEvents), typeof(_DTREProgressEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DTREProgressEvents_Event {
        event _DTREProgressEvents_ProgressUpdateEventHandler ProgressUpdate;
    }
}
