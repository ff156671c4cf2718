using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace VELTEVAN.Interop {
    /// <summary>
    /// user32 calls used by the programs.
    /// </summary>
    public static class GeneralUser32Functions {
        [DllImport("user32.dll", EntryPoint = "FlashWindow")]
        private static extern bool FlashWindowNative(IntPtr hWnd, bool bInvert);

        /// <summary>
        /// Flashes the window's caption and taskbar button once (bInvert 1) or restores it (0).
        /// Where user32 is missing (Mono) nothing flashes and false is returned, so the caller's
        /// timer keeps running.
        /// </summary>
        public static bool FlashWindow(int hWnd, int bInvert) {
            try {
                return FlashWindowNative(new IntPtr(hWnd), bInvert != 0);
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException) {
                Trace.TraceInformation("FlashWindow(" + hWnd + ", " + bInvert + "): " + ex.GetType().Name);
                return false;
            }
        }
    }
}
