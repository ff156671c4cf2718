namespace Eldelix.UI {
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// COM-facing window the host creates by ProgId. It hosts a MainControl inside the host's
    /// window.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    [ProgId("Eldelix.MainWindow"), Guid("B2A9F071-BD7D-4B53-AF12-14F25398EA44"), ComDefaultInterface(typeof(IEldelixWindow))]
    public class EldelixWindow : IEldelixWindow {
        public EldelixWindow() { }

        private MainControl Window {
            get {
                // The control is created on first use, so reading Width, Height or setting Eldelix
                // also creates it.
                if (m_Window == null) {
                    m_Window = new MainControl();
                }
                return m_Window;
            }
        }

        public int Width { get { return this.Window.Width; } }

        public int Height { get { return this.Window.Height; } }

        public object Eldelix {
            get { return m_Eldelix; }
            set {
                // The cast throws if the host passes anything that is not an IEldelixDMO. Null is
                // passed through unchanged.
                m_Eldelix = (IEldelixDMO)value;
                this.Window.Core.EldelixObject = m_Eldelix;
            }
        }

        public long Create(long parent) {
            try {
                // Reading Handle forces the native window to be created, which must happen before
                // it can be re-parented into the host.
                var ownHandle = Window.Handle;

                SetParent(ownHandle, new IntPtr(parent));

                this.Window.Visible = true;
                // The object is assigned again after the window is shown, so if it is the same
                // object only a dirty check runs.
                this.Window.Core.EldelixObject = m_Eldelix;

                return ownHandle.ToInt64();
            } catch { // catch every exception
                // The partly built control is disposed before the exception goes back to the host.
                // A bare throw keeps the original stack trace.
                Destroy();
                throw; // after that rethrow it
            }
        }

        public void Destroy() {
            if (m_Window != null) {
                m_Window.Dispose();
            }
            // Clearing the field makes a repeated Destroy harmless and lets a later call create a
            // fresh control.
            m_Window = null;
        }

        public bool Visible {
            get { return m_Window != null && m_Window.Visible; }
        }

        /// <summary>
        /// Форвардит сообщения в обработчик на стороне С#.
        /// </summary>
        /// <returns>true если сообщение было обработано</returns>
        public bool HandleAcceleratorMessage(long hWnd, int message, long wParam, long lParam) {
            var msg = new Message { HWnd = new IntPtr(hWnd), Msg = message, WParam = new IntPtr(wParam), LParam = new IntPtr(lParam) };
            // This and the property calls use the field directly, so they expect the window to
            // have been created already.
            return m_Window.HandleControlMessage(ref msg);
        }

        public void SetProperty(string name, object value) {
            m_Window.SetProperty(name, value);
        }

        public object GetProperty(string name) {
            return m_Window.GetProperty(name);
        }

        [DllImport("user32.dll")]
        private static extern IntPtr SetParent(IntPtr child, IntPtr parent);

        private MainControl m_Window;
        private IEldelixDMO m_Eldelix;
    }
}
