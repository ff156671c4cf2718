// Stand-in for the interop assembly of the outside licensed Algorithm component (a COM server
// giving CRCs and Blowfish encryption), which is not here. It declares only what
// VELTEVAN.ObviTia.Communicator.Client calls. The component is created through its licensed class
// factory (COMHelpers.GetClassObjectWithLicense), so on a machine without it the creation fails
// and the callers take their own failure paths (no CRC, no encryption). The GUIDs are this
// stand-in's own.
namespace VELTEVAN.Interop.Algorithm
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("8C176376-FEFD-4DB9-B3C0-71D4B0315663"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ICRCProvider
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        uint GetCRC([In, MarshalAs(UnmanagedType.BStr)] string data, [In] bool unicode);
    }

    [ComImport, Guid("3E250FB0-9CAE-429A-9A6B-A309F1AC1BFA"), ClassInterface(ClassInterfaceType.None)]
    public class CRCProviderClass : ICRCProvider
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern uint GetCRC([In, MarshalAs(UnmanagedType.BStr)] string data, [In] bool unicode);
    }

    [ComImport, Guid("F7DBB0B6-42E9-4E56-BD66-0D0F641CC81C"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IBlowFish
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetKey([In, MarshalAs(UnmanagedType.BStr)] string key);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Encrypt([In, MarshalAs(UnmanagedType.BStr)] string plainText, [In] bool unicode);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Decrypt([In, MarshalAs(UnmanagedType.BStr)] string cipherText);
    }

    [ComImport, Guid("FF6E27BB-A162-4A72-862C-2399EBDA176F"), ClassInterface(ClassInterfaceType.None)]
    public class BlowFishClass : IBlowFish
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetKey([In, MarshalAs(UnmanagedType.BStr)] string key);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Encrypt([In, MarshalAs(UnmanagedType.BStr)] string plainText, [In] bool unicode);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Decrypt([In, MarshalAs(UnmanagedType.BStr)] string cipherText);
    }
}
