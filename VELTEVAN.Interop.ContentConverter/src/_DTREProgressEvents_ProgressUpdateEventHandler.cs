/*
 * Defines the shape a ProgressUpdate handler must have: an IDispatch sender, completed and total
 * counts as uint, a BSTR status message, and an out cancel flag. The sink returns the handler's
 * cancel value to the COM source.
 */
namespace VELTEVAN.Interop.ContentConverter {
    using System.Runtime.InteropServices;
    
    [ComVisible(false)]
    public delegate void _DTREProgressEvents_ProgressUpdateEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object sender, [System.Runtime.InteropServices.InAttribute()] uint numComplete, [System.Runtime.InteropServices.InAttribute()] uint numTotal, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string statusMessage, out bool cancel);
}
