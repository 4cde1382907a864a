/*
 * Keeps one native window inside another and sizes it by a dock rule. Callers set ControlHandle,
 * ContainerHandle and Dock, then call UpdateLayout, which checks both handles, reparents the
 * control if needed, computes bounds from the container's client area and writes them only when
 * they differ.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace PritaRa
{
    public class CrossPlatformControlHostManager
    {
        public CrossPlatformControlHostManager() { }

        IntPtr _ControlHandle = IntPtr.Zero;
        public IntPtr ControlHandle { get { return _ControlHandle; } set { _ControlHandle = value; } }
        IntPtr _ContainerHandle = IntPtr.Zero;
        public IntPtr ContainerHandle { get { return _ContainerHandle; } set { _ContainerHandle = value; } }
        /// <summary>
        /// Defaults to Fill, so the control covers the whole client area unless another style is
        /// chosen.
        /// </summary>
        DockStyle _Dock = DockStyle.Fill;
        public DockStyle Dock { get { return _Dock; } set { _Dock = value; } }

        /// <summary>
        /// Returns false if either handle check fails or reparenting fails; otherwise returns true,
        /// even when the bounds stay the same.
        /// </summary>
        public bool UpdateLayout()
        {
            WindowInformation Control2Host = new WindowInformation(ControlHandle);
            WindowInformation Host = new WindowInformation(ContainerHandle);
            bool handlesValid = Control2Host.CheckHandle() && Host.CheckHandle();
            if (!handlesValid)
                return false;

            bool needsReparent = Control2Host.ParentHandle != Host.Handle;
            if (needsReparent)
            {
                bool reparented = Control2Host.SetParent(Host.Handle);

                if (!reparented)
                {
                    return false;
                }
            }

            Rectangle HostBounds = Host.ClientBounds;
            Rectangle originalBounds = Control2Host.Bounds;
            // Starting from the current bounds means a Dock value with no case below, such as
            // None, leaves the control where it is.
            Rectangle newbounds = originalBounds;

            switch (this.Dock)
            {
                case DockStyle.Fill:
                    newbounds = HostBounds;
                    break;
                case DockStyle.Bottom:
                    // Keeps the control's height and pins it to the bottom edge; for example, an
                    // 800x600 host and a 50-high control give (0, 550, 800, 50).
                    newbounds = new Rectangle(0, HostBounds.Height - originalBounds.Height, HostBounds.Width, originalBounds.Height);
                    break;
                case DockStyle.Left:
                    newbounds = new Rectangle(0, 0, originalBounds.Width, HostBounds.Height);
                    break;
                case DockStyle.Right:
                    newbounds = new Rectangle(HostBounds.Width - originalBounds.Width, 0, originalBounds.Width, HostBounds.Height);
                    break;
                case DockStyle.Top:
                    newbounds = new Rectangle(0, 0, HostBounds.Width, originalBounds.Height);
                    break;
            }

            // Bounds are written only on a change, so repeated calls with a stable layout do not
            // reassign them.
            bool boundsChanged = newbounds != originalBounds;
            if (boundsChanged)
            {
                Control2Host.Bounds = newbounds;
            }

            return true;
        }
    }
}
