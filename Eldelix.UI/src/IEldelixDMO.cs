namespace Eldelix.UI {
    using System.Runtime.InteropServices;

    /// <summary>
    /// The host's audio engine as the panel sees it: tempo and pitch as rates (1 = unchanged).
    /// </summary>
    [ComVisible(true), Guid("0E4F8B3A-7C21-4A6D-B5E9-2D13F6A8C904"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEldelixDMO {
        float Tempo { get; set; }
        float Pitch { get; set; }
        bool MixTransients { get; set; }
        bool IsMixTransientsSuported { get; }
        string Version { get; }
        bool IsDirty(bool reset);
    }
}
