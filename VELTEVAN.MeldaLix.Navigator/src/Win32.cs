/*
 * Declares the user32 SetWindowPos entry point together with the z-order handles and flags passed
 * to it, such as topmost placement without moving or resizing the window.
 */
using System.Runtime.InteropServices;

namespace VELTEVAN.MeldaLix.Navigator
{
    class Win32
    {
        public const int HWND_BOTTOM = 1;
        public const int HWND_TOPMOST = -1;

        public const uint SWP_NOSIZE = 0x0001;
        public const uint SWP_NOMOVE = 0x0002;
        public const uint SWP_SHOWWINDOW = 0x0040;

        #region .Dll Entry Points
        [DllImport("user32.dll")]
        public static extern bool SetWindowPos(int hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);
        #endregion // .Dll Entry Points
    }
}
