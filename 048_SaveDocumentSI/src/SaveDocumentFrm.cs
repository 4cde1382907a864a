using System;
using System.Windows.Forms;
using PrisaTix.Documentlib;
using PrisaTix.SaveDocuentUserCtrlLib;
using PrisaTix.UIXMlLib;

namespace SaveDocumentSI
{
    /// <summary>
    /// 档案保存窗口 (AMS scanning): the save window of the scanning window, hosting the save
    /// control with its document list, catalogue, audit and output toolbar. It works on the
    /// manager it is given and closes when an output leaves no document.
    /// </summary>
    public class SaveDocumentFrm : Form
    {
        private DocumentManager documentManager;

        public SaveDocumentFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化: must run before the window is shown
        /// </summary>
        public void Init(DocumentManager documentManager)
        {
            this.documentManager = documentManager;
            ShowCaption();
            this.saveMainfrmCtrl.Init(documentManager);
        }

        /// <summary>
        /// 控件文本显示
        /// </summary>
        public void ShowCaption()
        {
            string text = UIReadIO.ReadValue("40001_00043");
            if (text != null && text.Length > 0)
            {
                this.Text = text;
            }
        }

        private void saveMainfrmCtrl_CloseSaveUI()
        {
            this.Close();
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private PrisaTix.SaveDocuentUserCtrlLib.SaveMainfrmCtrl saveMainfrmCtrl;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法。
        /// </summary>
        private void InitializeComponent()
        {
            this.saveMainfrmCtrl = new PrisaTix.SaveDocuentUserCtrlLib.SaveMainfrmCtrl();
            this.SuspendLayout();
            // 
            // saveMainfrmCtrl
            // 
            this.saveMainfrmCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.saveMainfrmCtrl.Location = new System.Drawing.Point(0, 0);
            this.saveMainfrmCtrl.Name = "saveMainfrmCtrl";
            this.saveMainfrmCtrl.Size = new System.Drawing.Size(1050, 536);
            this.saveMainfrmCtrl.TabIndex = 0;
            this.saveMainfrmCtrl.CloseSaveUI += new PrisaTix.SystemFunctionLib.VoidEventHandler(this.saveMainfrmCtrl_CloseSaveUI);
            // 
            // SaveDocumentFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1050, 536);
            this.Controls.Add(this.saveMainfrmCtrl);
            this.Name = "SaveDocumentFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "保存";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
