/*
 * Declares the user32 SetWindowPos import, with z-order handles and flags to pass to it; for
 * example, HWND_TOPMOST with SWP_NOMOVE | SWP_NOSIZE raises a window above non-topmost windows
 * while keeping its position and size.
 */
using System.Runtime.InteropServices;

namespace VELTEVAN.Forms.Open
{
    class Win32
    {
        [DllImport("User32.dll")]
        public static extern bool SetWindowPos
           (
             int hWnd,           // window handle
             int hWndInsertAfter,    // placement-order handle
             int X,          // horizontal position
             int Y,          // vertical position
             int cx,         // width
             int cy,         // height
             uint uFlags);        // window-positioning options


        public const int HWND_BOTTOM = 1;
        public const int HWND_TOPMOST = -1;

        public const uint SWP_NOSIZE = 0x0001;
        public const uint SWP_NOMOVE = 0x0002;
        public const uint SWP_SHOWWINDOW = 0x0040;


    } // Win32
}
