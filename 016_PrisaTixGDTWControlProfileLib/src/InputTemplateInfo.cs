/*
 * Modal prompt for a template name. A caller may prefill it with SetProfileName, then reads
 * TemplateName after ShowDialog: it holds the edited text on OK and an empty string on Cancel.
 */
using System;
using System.Windows.Forms;

namespace PrisaTix.GDTWControlProfileLib
{
    public partial class InputTemplateInfo : Form
    {
        public string TemplateName { get; set; }

        /// <summary>
        /// Sets both the property and the text box, so pressing OK without edits returns the same
        /// name.
        /// </summary>
        public void SetProfileName(string _TemplateName)
        {
            TemplateName = _TemplateName;

            templateNameTxt.Text = TemplateName;
        }

        public InputTemplateInfo()
        {
            InitializeComponent();
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            TemplateName = templateNameTxt.Text;

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            // Cleared so that a caller reading TemplateName after Cancel never sees a prefilled or
            // stale name.
            TemplateName = "";

            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void InputTemplateInfo_Load(object sender, EventArgs e)
        {

        }

        public void ShowCaption()
        {
            this.Text = UIXMlLib.UIReadIO.ReadValue("CORE_000615");

            templateNameLbl.Text = UIXMlLib.UIReadIO.ReadValue("CORE_000616");

            okBtn.Text = UIXMlLib.UIReadIO.ReadValue("00013_00006");
            cancelBtn.Text = UIXMlLib.UIReadIO.ReadValue("00013_00007");
        }

    }
}
