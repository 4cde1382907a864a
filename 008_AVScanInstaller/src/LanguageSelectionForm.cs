/*
 * Shows a fixed-size dialog with every SelectedLanguage value in a drop-down list, and on OK
 * stores the picked value for the caller to read through SelLang after the dialog closes.
 */
using System;
using System.Windows.Forms;

namespace AVScanInstaller
{
    /// <summary>
    /// Asks which language to install. SelLang holds the choice when the dialog closes; it starts at
    /// English, so a dialog closed without a choice installs English.
    /// </summary>
    public class LanguageSelectionForm : Form
    {
        private ComboBox cboLanguage;
        private Label lblLanguage;
        private Button btnOK;
        private SelectedLanguage selLang = SelectedLanguage.English;

        public SelectedLanguage SelLang
        {
            get { return selLang; }
        }

        public LanguageSelectionForm()
        {
            InitializeComponent();
            // The items are the enum values themselves, not strings, so the cast in btnOK_Click
            // back to SelectedLanguage holds. They are listed in ascending order of value.
            foreach (SelectedLanguage lan in Enum.GetValues(typeof(SelectedLanguage)))
            {
                cboLanguage.Items.Add(lan);
            }
            cboLanguage.SelectedItem = selLang;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (cboLanguage.SelectedItem != null)
                selLang = (SelectedLanguage)cboLanguage.SelectedItem;
            DialogResult = DialogResult.OK;
            Close();
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lblLanguage = new System.Windows.Forms.Label();
            this.cboLanguage = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblLanguage
            // 
            this.lblLanguage.AutoSize = true;
            this.lblLanguage.Location = new System.Drawing.Point(12, 15);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Text = "Language:";
            // 
            // cboLanguage
            // 
            this.cboLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLanguage.Location = new System.Drawing.Point(90, 12);
            this.cboLanguage.Name = "cboLanguage";
            this.cboLanguage.Size = new System.Drawing.Size(160, 21);
            this.cboLanguage.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(175, 48);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // LanguageSelectionForm
            // 
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(264, 84);
            this.Controls.Add(this.lblLanguage);
            this.Controls.Add(this.cboLanguage);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LanguageSelectionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select Language";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
