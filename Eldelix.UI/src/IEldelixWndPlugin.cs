namespace Eldelix.UI {
    using System.Runtime.InteropServices;

    /// <summary>
    /// Implemented by the engine when it runs inside the player window: loop points and property
    /// refresh requests.
    /// </summary>
    [ComVisible(true), Guid("9B6D2C47-E815-4F3A-8C0D-71A5E4B2F36C"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEldelixWndPlugin {
        bool IsLoopInSet { get; }
        bool IsLoopOutSet { get; }
        void LoopIn(bool keepLoopOut);
        void LoopOut();
        void QueryPropertyRefresh(string name);
    }
}
