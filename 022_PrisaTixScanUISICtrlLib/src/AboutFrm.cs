using System;
using System.Windows.Forms;
using PrisaTix.ExternalIndustryLib;
using PrisaTix.UIXMlLib;

namespace PrisaTix.ScanUISICtrlLib
{
    public partial class AboutFrm : Form
    {
        public AboutFrm()
        {
            InitializeComponent();
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        public void ShowCaption()
        {
            this.Text = UIReadIO.ReadValue("00010_00031");
        }

        private void AboutFrm_Load(object sender, EventArgs e)
        {
            ShowCaption();
            IndustryConfigDAL dal = new IndustryConfigDAL();
            dal.ReadConfig();
            // With IsAMSScan the panel with the configured texts is hidden, leaving the designer's
            // labels beneath it visible.
            if (dal.IsAMSScan)
            {
                this.k3ScanPanl.Visible = false;
            }
            // The labels are filled even when their panel is hidden.
            this.productNameLbl2.Text = dal.ProductName;
            this.productVerLbl2.Text = dal.ProductVersion;
            this.serviceSupportLbl2.Text = dal.ServiceSupport;
            this.connectUSLbl2.Text = dal.ConnectUS;
            this.copyRightComLbl.Text = dal.VersionOwner;
        }
    }
}
