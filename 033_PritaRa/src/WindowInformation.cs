using System;
using System.Windows.Forms;
using System.Drawing;

namespace PritaRa
{
    /// <summary>
    /// A window known by its handle, read and moved through the WinForms control that owns it,
    /// so that the same code runs on Windows and under Mono.
    /// </summary>
    public class WindowInformation
    {
        Control _Control = null;

        public WindowInformation(IntPtr handle)
        {
            if (handle != IntPtr.Zero)
                _Control = Control.FromHandle(handle);
        }

        /// <summary>True when the handle belongs to a live control.</summary>
        public bool CheckHandle()
        {
            return _Control != null && !_Control.IsDisposed;
        }

        public IntPtr Handle { get { return _Control.Handle; } }

        public IntPtr ParentHandle { get { return _Control.Parent == null ? IntPtr.Zero : _Control.Parent.Handle; } }

        /// <summary>Moves the window under the window of the given handle.</summary>
        public bool SetParent(IntPtr parentHandle)
        {
            Control parent = Control.FromHandle(parentHandle);
            if (parent == null || _Control is Form && ((Form)_Control).TopLevel)
                return false;
            _Control.Parent = parent;
            return _Control.Parent == parent;
        }

        public Rectangle ClientBounds { get { return _Control.ClientRectangle; } }

        public Rectangle Bounds { get { return _Control.Bounds; } set { _Control.Bounds = value; } }
    }
}
