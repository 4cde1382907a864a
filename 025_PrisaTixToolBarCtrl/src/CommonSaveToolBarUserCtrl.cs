/*
 * Lets the user pick an output folder and file formats, then raises MenuItemClickEvent so a
 * subscriber can carry out the chosen operation. Init takes an IndustryConfigDAL, or creates one
 * when given null, and keeps it in a field. It fills the path label and the JPEG, single-page
 * TIFF, multi-page TIFF and PDF check boxes from that object. The save button validates these
 * inputs and writes them back through the same object before raising OUTPUT_FILE.
 * CollectSaveOptions and the folder link use that field without a null check, so Init has to run
 * before either is used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PrisaTix.SystemFunctionLib;
using PrisaTix.ExternalIndustryLib;

namespace PrisaTix.ToolBarCtrl
{
    /// <summary>
    /// 通用保存工具栏类。
    /// </summary>
    public class CommonSaveToolBarUserCtrl : UserControl
    {
        /// <summary>
        /// 行业配置信息管理类对象。
        /// </summary>
        private IndustryConfigDAL industryConfigDAL;

        /// <summary>
        /// 菜单点击事件。
        /// </summary>
        public event UserMenuOPEventHanlder MenuItemClickEvent;

        /// <summary>
        /// 初始化类<see cref="CommonSaveToolBarUserCtrl"/>实例。
        /// </summary>
        public CommonSaveToolBarUserCtrl()
        {
            // Creates the child controls. Init and SetSavePath write to them, so it has to run
            // first.
            InitializeComponent();
        }

        /// <summary>
        /// 设置保存目录
        /// </summary>
        /// <param name="savePath">保存目录。</param>
        public void SetSavePath(String savePath)
        {
            // The label is always updated. Before Init sets the field, only the label changes.
            this.savePathTxt.Text = savePath;
            if (this.industryConfigDAL != null)
            {
                // This only sets CurrentSavePath. The path is written out later by
                // WriteCurrentSavePath in CollectSaveOptions.
                this.industryConfigDAL.CurrentSavePath = savePath;
            }
        }

        /// <summary>
        /// 初始化控件。
        /// </summary>
        /// <param name="industryConfigDAL">行业配置信息管理类对象。</param>
        public void Init(IndustryConfigDAL industryConfigDAL)
        {
            this.industryConfigDAL = industryConfigDAL;
            if (industryConfigDAL == null)
            {
                // The new object goes into both the parameter and the field, so the lines below
                // and later handlers share the same instance.
                industryConfigDAL = this.industryConfigDAL = new IndustryConfigDAL();
            }
            // Called before SavePath and CurrentSaveFormatList are read below.
            industryConfigDAL.ReadConfig();
            // The label shows SavePath, while SetSavePath and the folder link assign
            // CurrentSavePath.
            this.savePathTxt.Text = industryConfigDAL.SavePath;
            // Boxes are only ever set to checked, never cleared. A second Init leaves earlier
            // ticks in place, and values outside the four cases tick nothing.
            foreach (FileFormatEnum it in industryConfigDAL.CurrentSaveFormatList)
            {
                switch (it)
                {
                    case FileFormatEnum.JPEG:
                        this.jpegChkBox.Checked = true;
                        break;
                    case FileFormatEnum.TIFF_ONE_PAGE:
                        this.tiffChkBox.Checked = true;
                        break;
                    case FileFormatEnum.TIFF_MULTI_PAGE:
                        this.mulTiffChk.Checked = true;
                        break;
                    case FileFormatEnum.PDF:
                        this.pdfChkBox.Checked = true;
                        break;
                }
            }
        }

        /// <summary>
        ///  菜单点击事件处理函数。
        /// </summary>
        /// <param name="sender">事件发送者。</param>
        /// <param name="e">事件值。</param>
        private void auditAllDocumentBtn_Click(object sender, EventArgs e)
        {
            // With no subscriber the event is null, and invoking it would throw a
            // NullReferenceException.
            if (this.MenuItemClickEvent != null)
            {
                this.MenuItemClickEvent(MenuOPTypeEnum.AUDIT_ALL_DOC);
            }
        }

        /// <summary>
        ///  菜单点击事件处理函数。
        /// </summary>
        /// <param name="sender">事件发送者。</param>
        /// <param name="e">事件值。</param>
        private void batchModifyFieldsBtn_Click(object sender, EventArgs e)
        {
            if (this.MenuItemClickEvent != null)
            {
                // This button raises AUDITCHECK. InitializeComponent hides it and the audit-all
                // button.
                this.MenuItemClickEvent(MenuOPTypeEnum.AUDITCHECK);
            }
        }

        /// <summary>
        ///  菜单点击事件处理函数。
        /// </summary>
        /// <param name="sender">事件发送者。</param>
        /// <param name="e">事件值。</param>
        private void saveDocumentBtn_Click(object sender, EventArgs e)
        {
            // If validation fails, nothing is written and no event is raised.
            if (!this.CollectSaveOptions())
                return ;
            if (this.MenuItemClickEvent != null)
            {
                this.MenuItemClickEvent(MenuOPTypeEnum.OUTPUT_FILE);
            }
        }

        /// <summary>
        /// 收集并保存保存参数。
        /// </summary>
        /// <returns>若保存成功返回true,否则返回false。</returns>
        private Boolean CollectSaveOptions()
        {
            // The checks run in this order: empty path, folder that does not exist, no format
            // chosen. The first failure shows its message and returns false before anything is
            // written.
            if (this.savePathTxt.Text.Length <= 0)
            {
                MessageBox.Show("请输入保存路径!");
                return false;
            }
            if (!System.IO.Directory.Exists(this.savePathTxt.Text))
            {
                MessageBox.Show("当前保存路径不存在!");
                return false;
            }
            if (!this.jpegChkBox.Checked && !this.tiffChkBox.Checked && !this.mulTiffChk.Checked && !this.pdfChkBox.Checked)
            {
                MessageBox.Show("请选择一种保存格式!");
                return false;
            }
            // The list is always built in the order JPEG, single TIFF, multi TIFF, PDF, whatever
            // order the boxes were clicked. For example, PDF and JPEG checked gives [JPEG, PDF].
            List<FileFormatEnum> newFormatList = new List<FileFormatEnum>();
            if (this.jpegChkBox.Checked)
            {
                newFormatList.Add(FileFormatEnum.JPEG);
            }
            if (this.tiffChkBox.Checked)
            {
                newFormatList.Add(FileFormatEnum.TIFF_ONE_PAGE);
            }
            if (this.mulTiffChk.Checked)
            {
                newFormatList.Add(FileFormatEnum.TIFF_MULTI_PAGE);
            }
            if (this.pdfChkBox.Checked)
            {
                newFormatList.Add(FileFormatEnum.PDF);
            }
            // The format list is written before the path. Both use the label text as it stood
            // after validation.
            industryConfigDAL.WriteCurrentSaveFormat(newFormatList);
            industryConfigDAL.WriteCurrentSavePath(this.savePathTxt.Text);
            return true;
        }

        /// <summary>
        /// savePathBtn链接资源时发生事件。
        /// </summary>
        /// <param name="sender">事件发送者。</param>
        /// <param name="e">事件参数。</param>
        private void savePathBtn_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The dialog opens at SavePath, not at the current label text.
            this.selFolderDialog.SelectedPath = industryConfigDAL.SavePath;
            if (this.selFolderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Only an OK result changes CurrentSavePath and the label. Cancel leaves both
                // unchanged.
                industryConfigDAL.CurrentSavePath = this.selFolderDialog.SelectedPath;
                this.savePathTxt.Text = industryConfigDAL.CurrentSavePath;
            }
        }

        /// <summary>
        /// Has an empty body, so calling it has no effect.
        /// </summary>
        public void ShowCaption()
        {
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// InitializeComponent makes this link and the path label invisible. Users cannot open the
        /// folder dialog, yet the hidden label text is still what gets validated and saved.
        /// </summary>
        private System.Windows.Forms.LinkLabel savePathBtn;
        private System.Windows.Forms.Label savePathTxt;
        private System.Windows.Forms.Button saveDocumentBtn;
        private System.Windows.Forms.Label outputFormatBtn;
        private System.Windows.Forms.CheckBox pdfChkBox;
        private System.Windows.Forms.CheckBox tiffChkBox;
        private System.Windows.Forms.CheckBox jpegChkBox;
        private System.Windows.Forms.Button batchModifyFieldsBtn;
        private System.Windows.Forms.Button auditAllDocumentBtn;
        private System.Windows.Forms.FolderBrowserDialog selFolderDialog;
        private System.Windows.Forms.CheckBox mulTiffChk;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Child components are released only on an explicit dispose, not from the finalizer
            // path.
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
            this.savePathBtn = new System.Windows.Forms.LinkLabel();
            this.savePathTxt = new System.Windows.Forms.Label();
            this.saveDocumentBtn = new System.Windows.Forms.Button();
            this.outputFormatBtn = new System.Windows.Forms.Label();
            this.pdfChkBox = new System.Windows.Forms.CheckBox();
            this.tiffChkBox = new System.Windows.Forms.CheckBox();
            this.jpegChkBox = new System.Windows.Forms.CheckBox();
            this.batchModifyFieldsBtn = new System.Windows.Forms.Button();
            this.auditAllDocumentBtn = new System.Windows.Forms.Button();
            this.selFolderDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.mulTiffChk = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // savePathBtn
            // 
            this.savePathBtn.Location = new System.Drawing.Point(584, 12);
            this.savePathBtn.Name = "savePathBtn";
            this.savePathBtn.Size = new System.Drawing.Size(65, 23);
            this.savePathBtn.TabIndex = 26;
            this.savePathBtn.TabStop = true;
            this.savePathBtn.Text = "输出路径:";
            this.savePathBtn.Visible = false;
            this.savePathBtn.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.savePathBtn_LinkClicked);
            // 
            // savePathTxt
            // 
            this.savePathTxt.AutoSize = true;
            this.savePathTxt.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.savePathTxt.Location = new System.Drawing.Point(661, 10);
            this.savePathTxt.Name = "savePathTxt";
            this.savePathTxt.Size = new System.Drawing.Size(56, 14);
            this.savePathTxt.TabIndex = 25;
            this.savePathTxt.Text = "c:\\demo";
            this.savePathTxt.Visible = false;
            // 
            // saveDocumentBtn
            // 
            this.saveDocumentBtn.Location = new System.Drawing.Point(4, 5);
            this.saveDocumentBtn.Name = "saveDocumentBtn";
            this.saveDocumentBtn.Size = new System.Drawing.Size(70, 31);
            this.saveDocumentBtn.TabIndex = 24;
            this.saveDocumentBtn.Text = "保存";
            this.saveDocumentBtn.UseVisualStyleBackColor = true;
            this.saveDocumentBtn.Click += new System.EventHandler(this.saveDocumentBtn_Click);
            // 
            // outputFormatBtn
            // 
            this.outputFormatBtn.AutoSize = true;
            this.outputFormatBtn.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.outputFormatBtn.Location = new System.Drawing.Point(80, 13);
            this.outputFormatBtn.Name = "outputFormatBtn";
            this.outputFormatBtn.Size = new System.Drawing.Size(77, 14);
            this.outputFormatBtn.TabIndex = 23;
            this.outputFormatBtn.Text = "保存格式: ";
            // 
            // pdfChkBox
            // 
            this.pdfChkBox.AutoSize = true;
            this.pdfChkBox.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pdfChkBox.Location = new System.Drawing.Point(226, 10);
            this.pdfChkBox.Name = "pdfChkBox";
            this.pdfChkBox.Size = new System.Drawing.Size(51, 20);
            this.pdfChkBox.TabIndex = 22;
            this.pdfChkBox.Text = "PDF";
            this.pdfChkBox.UseVisualStyleBackColor = true;
            // 
            // tiffChkBox
            // 
            this.tiffChkBox.AutoSize = true;
            this.tiffChkBox.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tiffChkBox.Location = new System.Drawing.Point(283, 10);
            this.tiffChkBox.Name = "tiffChkBox";
            this.tiffChkBox.Size = new System.Drawing.Size(91, 20);
            this.tiffChkBox.TabIndex = 21;
            this.tiffChkBox.Text = "单页TIFF";
            this.tiffChkBox.UseVisualStyleBackColor = true;
            // 
            // jpegChkBox
            // 
            this.jpegChkBox.AutoSize = true;
            this.jpegChkBox.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jpegChkBox.Location = new System.Drawing.Point(161, 10);
            this.jpegChkBox.Name = "jpegChkBox";
            this.jpegChkBox.Size = new System.Drawing.Size(59, 20);
            this.jpegChkBox.TabIndex = 20;
            this.jpegChkBox.Text = "JPEG";
            this.jpegChkBox.UseVisualStyleBackColor = true;
            // 
            // batchModifyFieldsBtn
            // 
            this.batchModifyFieldsBtn.Location = new System.Drawing.Point(115, 5);
            this.batchModifyFieldsBtn.Name = "batchModifyFieldsBtn";
            this.batchModifyFieldsBtn.Size = new System.Drawing.Size(105, 31);
            this.batchModifyFieldsBtn.TabIndex = 19;
            this.batchModifyFieldsBtn.Text = "批量修改字段";
            this.batchModifyFieldsBtn.UseVisualStyleBackColor = true;
            this.batchModifyFieldsBtn.Visible = false;
            this.batchModifyFieldsBtn.Click += new System.EventHandler(this.batchModifyFieldsBtn_Click);
            // 
            // auditAllDocumentBtn
            // 
            this.auditAllDocumentBtn.Location = new System.Drawing.Point(4, 5);
            this.auditAllDocumentBtn.Name = "auditAllDocumentBtn";
            this.auditAllDocumentBtn.Size = new System.Drawing.Size(105, 31);
            this.auditAllDocumentBtn.TabIndex = 18;
            this.auditAllDocumentBtn.Text = "全部审核";
            this.auditAllDocumentBtn.UseVisualStyleBackColor = true;
            this.auditAllDocumentBtn.Visible = false;
            this.auditAllDocumentBtn.Click += new System.EventHandler(this.auditAllDocumentBtn_Click);
            // 
            // mulTiffChk
            // 
            this.mulTiffChk.AutoSize = true;
            this.mulTiffChk.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.mulTiffChk.Location = new System.Drawing.Point(380, 10);
            this.mulTiffChk.Name = "mulTiffChk";
            this.mulTiffChk.Size = new System.Drawing.Size(91, 20);
            this.mulTiffChk.TabIndex = 27;
            this.mulTiffChk.Text = "多页TIFF";
            this.mulTiffChk.UseVisualStyleBackColor = true;
            // 
            // CommonSaveToolBarUserCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mulTiffChk);
            this.Controls.Add(this.savePathBtn);
            this.Controls.Add(this.savePathTxt);
            this.Controls.Add(this.saveDocumentBtn);
            this.Controls.Add(this.outputFormatBtn);
            this.Controls.Add(this.pdfChkBox);
            this.Controls.Add(this.tiffChkBox);
            this.Controls.Add(this.jpegChkBox);
            this.Controls.Add(this.batchModifyFieldsBtn);
            this.Controls.Add(this.auditAllDocumentBtn);
            this.Name = "CommonSaveToolBarUserCtrl";
            this.Size = new System.Drawing.Size(1128, 40);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
