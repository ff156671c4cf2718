/*
 * Imports user32's SetWindowPos with the z-order and flag constants it takes.
 */
namespace VELTEVAN.MeldaLix.SearchFolders
{
    using System.Runtime.InteropServices;

    internal static class Win32
    {
        /// <summary>
        /// HWND_ values are passed as hWndInsertAfter. SWP_ flags combine by OR; for example,
        /// SWP_NOMOVE | SWP_NOSIZE = 3 changes only the z-order.
        /// </summary>
        public const int HWND_BOTTOM = 1;
        public const int HWND_NOTOPMOST = -2;
        public const int HWND_TOP = 0;
        public const int HWND_TOPMOST = -1;
        public const uint SWP_NOMOVE = 2;
        public const uint SWP_NOSIZE = 1;
        public const uint SWP_SHOWWINDOW = 0x40;

        [DllImport("user32.dll", EntryPoint="SetWindowPos")]
        public static extern bool SetWindowPos(int hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);
    }
}
