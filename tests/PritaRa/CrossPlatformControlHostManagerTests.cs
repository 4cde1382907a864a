/*
 * Checks that CrossPlatformControlHostManager, given only window handles, moves a control into its
 * container and sizes it by its Dock setting, and that UpdateLayout returns false when no control
 * handle has been set.
 */
using System.Drawing;
using System.Windows.Forms;
using PritaRa;
using Xunit;

namespace PrisaTix.Tests.PritaRa
{
    public class CrossPlatformControlHostManagerTests
    {
        [Fact]
        public void UpdateLayout_DocksTheControlIntoTheHost()
        {
            using (Form host = new Form())
            using (Panel child = new Panel())
            {
                host.ClientSize = new Size(800, 600);
                child.Bounds = new Rectangle(10, 20, 300, 100);
                CrossPlatformControlHostManager manager = new CrossPlatformControlHostManager();
                manager.ControlHandle = child.Handle;
                manager.ContainerHandle = host.Handle;

                manager.Dock = DockStyle.Bottom;
                Assert.True(manager.UpdateLayout());
                Assert.Same(host, child.Parent);
                // Bottom docking keeps the control's 100-pixel height and places it at 600 - 100 =
                // 500 across the full 800 width; its own position 10,20 and width 300 are dropped.
                Assert.Equal(new Rectangle(0, 500, 800, 100), child.Bounds);

                manager.Dock = DockStyle.Fill;
                Assert.True(manager.UpdateLayout());
                Assert.Equal(new Rectangle(0, 0, 800, 600), child.Bounds);
            }
        }

        [Fact]
        public void UpdateLayout_RefusesAHandleWithNoWindow()
        {
            using (Panel host = new Panel())
            {
                CrossPlatformControlHostManager manager = new CrossPlatformControlHostManager();
                manager.ContainerHandle = host.Handle;
                Assert.False(manager.UpdateLayout());
            }
        }
    }
}
