/*
 * Lets the user pick the interface language from three radio buttons and saves the choice as a
 * numeric code in the system configuration. Opening the form reads the stored code to preset the
 * buttons. Saving writes the code, switches the UI text language and returns Yes, while cancelling
 * returns No.
 */
using PrisaTix.ExternalIndustryLib;
using PrisaTix.UIXMlLib;
using System;
using System.Windows.Forms;

namespace PrisaTix.ScanUISICtrlLib
{
    public partial class MulLanForm : Form
    {
        IndustryConfigDAL industryConfigDAL;
        public MulLanForm()
        {
            InitializeComponent();
            Init();
        }
        private void Init()
        {
            // Enter triggers the save button and Esc the cancel button.
            this.AcceptButton = this.okBtn;
            this.CancelButton = this.cancelBtn;
            if (industryConfigDAL == null)
            {
                industryConfigDAL = new IndustryConfigDAL(CommonPath.GetSystemConfigIni());

            }
            industryConfigDAL.ReadConfig();
            // The codes are 0 for English, 1 for traditional Chinese and 2 for simplified Chinese.
            // A stored code outside 0 to 2 leaves no button checked, and saving then writes the
            // same code back unchanged.
            this.chsChk.Checked = industryConfigDAL.DefaultLan == 2;
            this.chtChk.Checked = industryConfigDAL.DefaultLan == 1;
            this.englishChk.Checked = industryConfigDAL.DefaultLan == 0;
            ShowCaption();
        }
        private void okBtn_Click(object sender, EventArgs e)
        {
            if (englishChk.Checked)
            {
                industryConfigDAL.DefaultLan = 0;
            }
            if (chtChk.Checked)
            {
                industryConfigDAL.DefaultLan = 1;
            }
            if (chsChk.Checked)
            {
                industryConfigDAL.DefaultLan = 2;
            }
            industryConfigDAL.WriteLangCode(industryConfigDAL.DefaultLan);
            UIReadIO.ChangOSLanCode();
            // Setting DialogResult on a modal form closes it.
            DialogResult = DialogResult.Yes;
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
        }
        private void ShowCaption()
        {
            this.Text = UIReadIO.ReadValue("CORE_000689");
            this.englishChk.Text = UIReadIO.ReadValue("CORE_000147");
            this.chtChk.Text = UIReadIO.ReadValue("CORE_000148");
            this.chsChk.Text = UIReadIO.ReadValue("CORE_000149");
            this.okBtn.Text = UIReadIO.ReadValue("CORE_000107");
            this.cancelBtn.Text = UIReadIO.ReadValue("00002_00013");
        }
    }
}
