// 024 MainfrmCtrl: the scanning control docked by handle into a window of the host (through 033).
// It reads Config/ of its program folder, so it is built into the workstation's one (see README.md).
using System;
using System.Drawing;
using System.Windows.Forms;
using PrisaTix.SystemScanUserCtrlLib;

class DockScanControl
{
    static void Main(string[] args)
    {
        Form host = new Form();
        host.Text = "Host window";
        host.ClientSize = new Size(1024, 700);
        MainfrmCtrl scan = new MainfrmCtrl();
        scan.Dock = DockStyle.Fill;
        Console.WriteLine("Docked: " + scan.AppendToContainerControl(host.Handle.ToInt32()));
        foreach (Control control in host.Controls)
        {
            Console.WriteLine(host.Text + " holds " + control.GetType().Name + " at " + control.Bounds);
        }
        if (args.Length > 0 && args[0] == "show")
        {
            Application.Run(host);
        }
    }
}
