/*
 * Asks for a template name through one editable list. Init fills the list and preselects the first
 * name, and OK takes whatever text the list holds, whether typed or picked. Callers test for
 * DialogResult.Yes and then read TemplateName, which is empty after Cancel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using PrisaTix.UIXMlLib;

namespace PrisaTix.SystemAdminUserCtrl
{
    /// <summary>
    /// 输入模板名称: a name typed or picked from the names offered (the zone template field's
    /// options not yet used). OK answers Yes with TemplateName set; an empty name is not taken.
    /// </summary>
    public class InputTemplateNameFrm : Form
    {
        public string TemplateName { get; set; }

        public InputTemplateNameFrm()
        {
            InitializeComponent();
            // Starts empty, so a form closed without OK, including by Escape through the cancel
            // button, leaves no name behind.
            TemplateName = "";
            ShowCaption();
        }

        /// <summary>
        /// 可选模板名称
        /// </summary>
        public void Init(List<string> templateNames)
        {
            // A null list leaves the choices empty, so the name can only be typed.
            templateNameLst.Items.Clear();
            if (templateNames == null)
            {
                return;
            }
            foreach (string templateName in templateNames)
            {
                templateNameLst.Items.Add(templateName);
            }
            if (templateNameLst.Items.Count > 0)
            {
                // Preselecting puts the first name into the text, so pressing OK alone accepts it.
                templateNameLst.SelectedIndex = 0;
            }
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            // Surrounding spaces are dropped: "  A1 " is taken as "A1".
            string templateName = templateNameLst.Text.Trim();
            // A blank name returns without setting DialogResult, so the dialog stays open.
            if (templateName.Length <= 0)
            {
                return;
            }
            TemplateName = templateName;
            // Success is answered with Yes, not OK; setting DialogResult closes a modal dialog.
            this.DialogResult = DialogResult.Yes;
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            TemplateName = "";
            this.DialogResult = DialogResult.Cancel;
        }

        private void ShowCaption()
        {
            this.Text = UIReadIO.ReadValue("CORE_000615");
            templateNameLbl.Text = UIReadIO.ReadValue("CORE_000616");
            okBtn.Text = UIReadIO.ReadValue("00013_00006");
            cancelBtn.Text = UIReadIO.ReadValue("00013_00007");
        }

        #region 组件设计器生成的代码
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label templateNameLbl;
        private System.Windows.Forms.ComboBox templateNameLst;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.Button cancelBtn;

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
            this.templateNameLbl = new System.Windows.Forms.Label();
            this.templateNameLst = new System.Windows.Forms.ComboBox();
            this.okBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // templateNameLbl
            // 
            this.templateNameLbl.Location = new System.Drawing.Point(12, 24);
            this.templateNameLbl.Name = "templateNameLbl";
            this.templateNameLbl.Size = new System.Drawing.Size(90, 16);
            this.templateNameLbl.Text = "Template:";
            // 
            // templateNameLst
            // 
            this.templateNameLst.Location = new System.Drawing.Point(108, 21);
            this.templateNameLst.Name = "templateNameLst";
            this.templateNameLst.Size = new System.Drawing.Size(228, 20);
            this.templateNameLst.TabIndex = 0;
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(80, 60);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(84, 24);
            this.okBtn.TabIndex = 1;
            this.okBtn.Text = "OK";
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(190, 60);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(84, 24);
            this.cancelBtn.TabIndex = 2;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // InputTemplateNameFrm
            // 
            this.AcceptButton = this.okBtn;
            this.CancelButton = this.cancelBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 96);
            this.Controls.Add(this.templateNameLbl);
            this.Controls.Add(this.templateNameLst);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.cancelBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputTemplateNameFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Template";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
