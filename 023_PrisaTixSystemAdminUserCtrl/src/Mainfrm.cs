/*
 * Edits four defaults held by IndustryConfigDAL. The constructor fills the captions and the colour
 * list, then reads the config to select values, and Save writes the shown values back through the
 * same object. Caption lookups fall back to built-in English text when no translation is found.
 * The scanner read itself happens in the host, which must call RefreshDefaultValue afterwards,
 * because this form does not refresh itself after raising the event.
 */
using System;
using System.Windows.Forms;

using PrisaTix.ExternalIndustryLib;
using PrisaTix.SystemFunctionLib;
using PrisaTix.UIXMlLib;

namespace PrisaTix.SystemAdminUserCtrl
{
    /// <summary>
    /// 默认值设置: the default sign-in user and password and the default scan colour and scan
    /// mode, kept in the system config ini. "Read from scanner" asks the host
    /// (ReadDefaultValueEvent) to read the scanner's values into the settings; the host then
    /// calls RefreshDefaultValue to show them. Save writes what is shown.
    /// </summary>
    public class Mainfrm : Form
    {
        /// <summary>
        /// 读取扫描仪默认值
        /// </summary>
        public event VoidEventHandler ReadDefaultValueEvent;

        private IndustryConfigDAL industryConfigDAL;

        public Mainfrm()
        {
            InitializeComponent();
            industryConfigDAL = new IndustryConfigDAL();
            // ShowCaption runs first because it adds the colour items that RefreshDefaultValue
            // selects among.
            ShowCaption();
            RefreshDefaultValue();
        }

        /// <summary>
        /// 刷新默认值 from the system config ini
        /// </summary>
        public void RefreshDefaultValue()
        {
            // The config is reread on every refresh, so values the host has written after a
            // scanner read are picked up.
            industryConfigDAL.ReadConfig();
            defUserNameTxt.Text = industryConfigDAL.DefUserName;
            defPasswordTxt.Text = industryConfigDAL.DefPassword;
            // Clamps the stored colour to the list: with three items, 5 gives min(5, 2) = 2 and -1
            // gives 0.
            scanColorLst.SelectedIndex = Math.Max(0, Math.Min(industryConfigDAL.ScanProfileDAL.ScanColor, scanColorLst.Items.Count - 1));
            // Only a stored 1 selects the second mode; any other value shows the first.
            scanModeLst.SelectedIndex = industryConfigDAL.ScanProfileDAL.ScanMode == 1 ? 1 : 0;
        }

        private void readDefaultBtn_Click(object sender, EventArgs e)
        {
            // The event is raised only when the host has subscribed; otherwise the button does
            // nothing.
            if (ReadDefaultValueEvent != null)
            {
                ReadDefaultValueEvent();
            }
        }

        private void saveBtn_Click(object sender, EventArgs e)
        {
            // The user name is trimmed but the password is written as typed, so any spaces in it
            // are kept.
            industryConfigDAL.WriteDefUserName(defUserNameTxt.Text.Trim());
            industryConfigDAL.WriteDefPassword(defPasswordTxt.Text);
            // Indexes are stored as text, so choosing the second colour entry writes "1".
            industryConfigDAL.ScanProfileDAL.WriteScanColor(scanColorLst.SelectedIndex.ToString());
            industryConfigDAL.ScanProfileDAL.WriteScanMode(scanModeLst.SelectedIndex.ToString());
            this.DialogResult = DialogResult.OK;
        }

        private void closeBtn_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void ShowCaption()
        {
            SetCaption(defUserNameLbl, "CORE_000671");
            SetCaption(defPasswordLbl, "CORE_000672");
            SetCaption(saveBtn, "00001_00165");
            SetCaption(closeBtn, "CORE_000668");
            scanColorLst.Items.Clear();
            scanColorLst.Items.Add(Caption("40001_00010", "Black and White"));
            scanColorLst.Items.Add(Caption("40001_00011", "Grey"));
            scanColorLst.Items.Add(Caption("40001_00012", "Colour"));
        }

        private static string Caption(string key, string defaultText)
        {
            string text = UIReadIO.ReadValue(key);
            // An empty lookup gives defaultText, so the English text shows when no translation
            // exists.
            return text.Length > 0 ? text : defaultText;
        }

        private static void SetCaption(Control control, string key)
        {
            // The control's own text is the fallback, so the designer caption stays when the key
            // has no text.
            control.Text = Caption(key, control.Text);
        }

        #region 组件设计器生成的代码
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label defUserNameLbl;
        private System.Windows.Forms.TextBox defUserNameTxt;
        private System.Windows.Forms.Label defPasswordLbl;
        private System.Windows.Forms.TextBox defPasswordTxt;
        private System.Windows.Forms.Label scanColorLbl;
        private System.Windows.Forms.ComboBox scanColorLst;
        private System.Windows.Forms.Label scanModeLbl;
        private System.Windows.Forms.ComboBox scanModeLst;
        private System.Windows.Forms.Button readDefaultBtn;
        private System.Windows.Forms.Button saveBtn;
        private System.Windows.Forms.Button closeBtn;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.defUserNameLbl = new System.Windows.Forms.Label();
            this.defUserNameTxt = new System.Windows.Forms.TextBox();
            this.defPasswordLbl = new System.Windows.Forms.Label();
            this.defPasswordTxt = new System.Windows.Forms.TextBox();
            this.scanColorLbl = new System.Windows.Forms.Label();
            this.scanColorLst = new System.Windows.Forms.ComboBox();
            this.scanModeLbl = new System.Windows.Forms.Label();
            this.scanModeLst = new System.Windows.Forms.ComboBox();
            this.readDefaultBtn = new System.Windows.Forms.Button();
            this.saveBtn = new System.Windows.Forms.Button();
            this.closeBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // defUserNameLbl
            // 
            this.defUserNameLbl.Location = new System.Drawing.Point(12, 18);
            this.defUserNameLbl.Name = "defUserNameLbl";
            this.defUserNameLbl.Size = new System.Drawing.Size(100, 16);
            this.defUserNameLbl.Text = "User name:";
            // 
            // defUserNameTxt
            // 
            this.defUserNameTxt.Location = new System.Drawing.Point(118, 15);
            this.defUserNameTxt.Name = "defUserNameTxt";
            this.defUserNameTxt.Size = new System.Drawing.Size(200, 21);
            this.defUserNameTxt.TabIndex = 0;
            // 
            // defPasswordLbl
            // 
            this.defPasswordLbl.Location = new System.Drawing.Point(12, 48);
            this.defPasswordLbl.Name = "defPasswordLbl";
            this.defPasswordLbl.Size = new System.Drawing.Size(100, 16);
            this.defPasswordLbl.Text = "Password:";
            // 
            // defPasswordTxt
            // 
            this.defPasswordTxt.Location = new System.Drawing.Point(118, 45);
            this.defPasswordTxt.Name = "defPasswordTxt";
            this.defPasswordTxt.PasswordChar = '*';
            this.defPasswordTxt.Size = new System.Drawing.Size(200, 21);
            this.defPasswordTxt.TabIndex = 1;
            // 
            // scanColorLbl
            // 
            this.scanColorLbl.Location = new System.Drawing.Point(12, 78);
            this.scanColorLbl.Name = "scanColorLbl";
            this.scanColorLbl.Size = new System.Drawing.Size(100, 16);
            this.scanColorLbl.Text = "Scan colour:";
            // 
            // scanColorLst
            // 
            this.scanColorLst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.scanColorLst.Location = new System.Drawing.Point(118, 75);
            this.scanColorLst.Name = "scanColorLst";
            this.scanColorLst.Size = new System.Drawing.Size(200, 20);
            this.scanColorLst.TabIndex = 2;
            // 
            // scanModeLbl
            // 
            this.scanModeLbl.Location = new System.Drawing.Point(12, 108);
            this.scanModeLbl.Name = "scanModeLbl";
            this.scanModeLbl.Size = new System.Drawing.Size(100, 16);
            this.scanModeLbl.Text = "Scan mode:";
            // 
            // scanModeLst
            // 
            this.scanModeLst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.scanModeLst.Items.AddRange(new object[] {
            "Simple scan",
            "Advanced scan"});
            this.scanModeLst.Location = new System.Drawing.Point(118, 105);
            this.scanModeLst.Name = "scanModeLst";
            this.scanModeLst.Size = new System.Drawing.Size(200, 20);
            this.scanModeLst.TabIndex = 3;
            // 
            // readDefaultBtn
            // 
            this.readDefaultBtn.Location = new System.Drawing.Point(12, 145);
            this.readDefaultBtn.Name = "readDefaultBtn";
            this.readDefaultBtn.Size = new System.Drawing.Size(120, 26);
            this.readDefaultBtn.TabIndex = 4;
            this.readDefaultBtn.Text = "Read from Scanner";
            this.readDefaultBtn.Click += new System.EventHandler(this.readDefaultBtn_Click);
            // 
            // saveBtn
            // 
            this.saveBtn.Location = new System.Drawing.Point(158, 145);
            this.saveBtn.Name = "saveBtn";
            this.saveBtn.Size = new System.Drawing.Size(75, 26);
            this.saveBtn.TabIndex = 5;
            this.saveBtn.Text = "Save";
            this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
            // 
            // closeBtn
            // 
            this.closeBtn.Location = new System.Drawing.Point(243, 145);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(75, 26);
            this.closeBtn.TabIndex = 6;
            this.closeBtn.Text = "Close";
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // Mainfrm
            // 
            this.CancelButton = this.closeBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 186);
            this.Controls.Add(this.defUserNameLbl);
            this.Controls.Add(this.defUserNameTxt);
            this.Controls.Add(this.defPasswordLbl);
            this.Controls.Add(this.defPasswordTxt);
            this.Controls.Add(this.scanColorLbl);
            this.Controls.Add(this.scanColorLst);
            this.Controls.Add(this.scanModeLbl);
            this.Controls.Add(this.scanModeLst);
            this.Controls.Add(this.readDefaultBtn);
            this.Controls.Add(this.saveBtn);
            this.Controls.Add(this.closeBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Mainfrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Default Values";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
