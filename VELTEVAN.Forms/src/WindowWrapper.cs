using System;
using System.Windows.Forms;

namespace VELTEVAN.Forms
{
	/// <summary>
	/// An implementation of the IWin32Window interface that wraps a handle.
	/// </summary>
	public class WindowWrapper : IWin32Window
	{
		IntPtr _hwnd;

		/// <summary>
		/// Initializes a new instance of the <see cref="WindowWrapper"/> class.
		/// </summary>
		/// <param name="handle">The handle to wrap.</param>
		public WindowWrapper(IntPtr handle)
		{
			_hwnd = handle;
		}

		/// <summary>
		/// Gets the handle to the window represented by the implementer.
		/// </summary>
		public IntPtr Handle
		{
			get { return _hwnd; }
		}
	}
}
