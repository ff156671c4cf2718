/*
 * Exposes a COM-creatable object whose one method forces an immediate garbage collection of all
 * generations, so unmanaged callers can reclaim managed memory on demand.
 */
using System;
using System.Runtime.InteropServices;

namespace VELTEVAN.MeldaLix.Navigator
{
    [Guid("48F70869-722E-4e35-8D18-4443AC91B430")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("VELTEVAN.MeldaLix.GarbageCollecta")]
    [ComVisible(true)]
    public class GarbageCollecta : IGarbageCollecta
    {
        public void DoGarbageCollect()
        {
            GC.Collect();
        }
    }
}
