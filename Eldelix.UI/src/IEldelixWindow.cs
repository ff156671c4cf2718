namespace Eldelix.UI {
    using System.Runtime.InteropServices;

    /// <summary>
    /// Default interface of EldelixWindow: what the audio host calls to embed the panel and talk
    /// to it.
    /// </summary>
    [ComVisible(true), Guid("5C7E2A61-3F0B-4D2E-9A51-6B8E0D4C1F27"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IEldelixWindow {
        int Width { get; }
        int Height { get; }
        object Eldelix { get; set; }
        long Create(long parent);
        void Destroy();
        bool Visible { get; }
        bool HandleAcceleratorMessage(long hWnd, int message, long wParam, long lParam);
        void SetProperty(string name, object value);
        object GetProperty(string name);
    }
}
