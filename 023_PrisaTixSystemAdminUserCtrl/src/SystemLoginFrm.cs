/*
 * Shows the signed-in user name and the configured sign-in page, both read once from
 * IndustryConfigDAL at construction, and opens that page when the link is clicked. Nothing is
 * written back, and Close only ends the dialog with Cancel.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

using PrisaTix.ExternalIndustryLib;
using PrisaTix.UIXMlLib;

namespace PrisaTix.SystemAdminUserCtrl
{
    /// <summary>
    /// 系统管理登录: with sign-in by URL, the defaults and the password are kept by the sign-in
    /// site, not here. The form names the signed-in user and opens the sign-in page of the
    /// settings (LoginUrl) in the system's browser.
    /// </summary>
    public class SystemLoginFrm : Form
    {
        private IndustryConfigDAL industryConfigDAL;

        public SystemLoginFrm()
        {
            InitializeComponent();
            industryConfigDAL = new IndustryConfigDAL();
            // The config is read only here, so the shown name and address do not follow later
            // config changes while the form is open.
            industryConfigDAL.ReadConfig();
            userNameTxt.Text = industryConfigDAL.UserName;
            loginUrlLink.Text = industryConfigDAL.LoginUrl;
            // With no address the link is disabled, so the click handler runs only when LoginUrl
            // was non-empty at load.
            loginUrlLink.Enabled = !string.IsNullOrEmpty(industryConfigDAL.LoginUrl);
            ShowCaption();
        }

        private void loginUrlLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Process.Start hands the address to the shell, which opens it in the default
                // browser; any exception is shown in a message box instead of propagating.
                Process.Start(industryConfigDAL.LoginUrl);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void closeBtn_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void ShowCaption()
        {
            SetCaption(this, "CORE_000673");
            SetCaption(userNameLbl, "CORE_000671");
            SetCaption(closeBtn, "CORE_000668");
        }

        private static void SetCaption(Control control, string key)
        {
            string text = UIReadIO.ReadValue(key);
            // An empty lookup leaves the designer text, so the English captions remain when no
            // translation exists.
            if (text.Length > 0)
            {
                control.Text = text;
            }
        }

        #region 组件设计器生成的代码
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label userNameLbl;
        private System.Windows.Forms.TextBox userNameTxt;
        private System.Windows.Forms.Label loginUrlLbl;
        private System.Windows.Forms.LinkLabel loginUrlLink;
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
            this.userNameLbl = new System.Windows.Forms.Label();
            this.userNameTxt = new System.Windows.Forms.TextBox();
            this.loginUrlLbl = new System.Windows.Forms.Label();
            this.loginUrlLink = new System.Windows.Forms.LinkLabel();
            this.closeBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // userNameLbl
            // 
            this.userNameLbl.Location = new System.Drawing.Point(12, 18);
            this.userNameLbl.Name = "userNameLbl";
            this.userNameLbl.Size = new System.Drawing.Size(100, 16);
            this.userNameLbl.Text = "User name:";
            // 
            // userNameTxt
            // 
            this.userNameTxt.Location = new System.Drawing.Point(118, 15);
            this.userNameTxt.Name = "userNameTxt";
            this.userNameTxt.ReadOnly = true;
            this.userNameTxt.Size = new System.Drawing.Size(260, 21);
            this.userNameTxt.TabIndex = 0;
            // 
            // loginUrlLbl
            // 
            this.loginUrlLbl.Location = new System.Drawing.Point(12, 48);
            this.loginUrlLbl.Name = "loginUrlLbl";
            this.loginUrlLbl.Size = new System.Drawing.Size(100, 16);
            this.loginUrlLbl.Text = "Sign-in page:";
            // 
            // loginUrlLink
            // 
            this.loginUrlLink.Location = new System.Drawing.Point(118, 48);
            this.loginUrlLink.Name = "loginUrlLink";
            this.loginUrlLink.Size = new System.Drawing.Size(260, 32);
            this.loginUrlLink.TabIndex = 1;
            this.loginUrlLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.loginUrlLink_LinkClicked);
            // 
            // closeBtn
            // 
            this.closeBtn.Location = new System.Drawing.Point(303, 88);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(75, 26);
            this.closeBtn.TabIndex = 2;
            this.closeBtn.Text = "Close";
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // SystemLoginFrm
            // 
            this.CancelButton = this.closeBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 126);
            this.Controls.Add(this.userNameLbl);
            this.Controls.Add(this.userNameTxt);
            this.Controls.Add(this.loginUrlLbl);
            this.Controls.Add(this.loginUrlLink);
            this.Controls.Add(this.closeBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SystemLoginFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sign In";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
