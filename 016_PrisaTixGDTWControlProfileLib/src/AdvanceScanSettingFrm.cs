/*
 * Shows a single checkbox for the scan mode stored through ScanProfileDAL. Load reads the saved
 * configuration and ticks the box when ScanMode is 1. OK writes 1 or 0 back and closes the dialog
 * with DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using PrisaTix.ExternalIndustryLib;

namespace PrisaTix.GDTWControlProfileLib
{
    public partial class AdvanceScanSettingFrm : Form
    {
        private ScanProfileDAL scanProfileDAL;

        public AdvanceScanSettingFrm()
        {
            InitializeComponent();
        }

        private void AdvanceScanSettingFrm_Load(object sender, EventArgs e)
        {
            AcceptButton = okBtn;
            CancelButton = btnCancel;

            // The DAL is created on the first Load and okBtn_Click uses it without a null check,
            // so Load must run before OK is clicked.
            if (scanProfileDAL == null)
                scanProfileDAL = new ScanProfileDAL();
            // ReadConfig runs on every Load, so reopening the same form instance shows the stored
            // value rather than the last click.
            scanProfileDAL.ReadConfig();

            twainScanOpt.Checked = scanProfileDAL.ScanMode == 1;
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            scanProfileDAL.ScanMode = twainScanOpt.Checked ? 1 : 0;
            scanProfileDAL.WriteScanMode(scanProfileDAL.ScanMode.ToString());

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        public void ShowCaption()
        {
            this.Text = UIXMlLib.UIReadIO.ReadValue("CORE_000143");

            twainScanOpt.Text = UIXMlLib.UIReadIO.ReadValue("CORE_000631");
            okBtn.Text = UIXMlLib.UIReadIO.ReadValue("00013_00006");
            btnCancel.Text = UIXMlLib.UIReadIO.ReadValue("00013_00007");
        }

    }
}
