using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace VELTEVAN.ObviTia.Communicator
{
    /// <summary>
    /// Creates licensed COM objects through IClassFactory2, so the license key is passed at
    /// creation time instead of relying on design-time licensing.
    /// </summary>
    internal class COMHelpers
    {
        private static Guid IID_IUnknown = new Guid("{00000000-0000-0000-C000-000000000046}");
        private const int INPROC_SERVER = 1;

        /// <summary>
        /// Initializes a new instance of the <see cref="COMHelpers"/> class.
        /// </summary>
        public COMHelpers() { }

        /// <summary>
        /// PreserveSig is false, so a failing HRESULT is thrown as an exception and the factory
        /// interface itself is returned.
        /// </summary>
        [DllImport("Ole32.dll", PreserveSig = false, ExactSpelling = true)]
        private static extern IClassFactory2 CoGetClassObject([In] ref Guid clsid, int dwContext, int serverInfo, [In] ref Guid refiid);

        /// <summary>
        /// Gets the class object with license.
        /// </summary>
        /// <param name="classGUID">The class GUID.</param>
        /// <param name="key">The license key required by the server.</param>
        public static object GetClassObjectWithLicense(Guid classGUID, string key)
        {
            object instance = null;
            Guid classFactoryGUID = typeof(IClassFactory2).GUID;
            // A failure in either CoGetClassObject or CreateInstanceLic throws, so callers never
            // get a half-created object; the result is the object's IUnknown.
            CoGetClassObject(ref classGUID, INPROC_SERVER, 0, ref classFactoryGUID).CreateInstanceLic(null, null, ref IID_IUnknown, key, out instance);
            return instance;
        }
    }
}
