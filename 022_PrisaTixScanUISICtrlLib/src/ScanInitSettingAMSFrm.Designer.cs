namespace PrisaTix.ScanUISICtrlLib
{
    partial class ScanInitSettingAMSFrm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.cancelBtn = new System.Windows.Forms.Button();
            this.okBtn = new System.Windows.Forms.Button();
            this.folderNoTxt = new System.Windows.Forms.TextBox();
            this.initShowChk = new System.Windows.Forms.CheckBox();
            this.selFolderDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.foderGroup = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.folderNameTipLbl = new System.Windows.Forms.Label();
            this.folderNoLbl = new System.Windows.Forms.Label();
            this.folderNameTxt = new System.Windows.Forms.TextBox();
            this.folderNameLbl = new System.Windows.Forms.Label();
            this.defaultValueSetBtn = new System.Windows.Forms.Button();
            this.initScanPathGrp = new System.Windows.Forms.GroupBox();
            this.savePathBtn = new System.Windows.Forms.Button();
            this.pdfChkBox = new System.Windows.Forms.CheckBox();
            this.tiffChkBox = new System.Windows.Forms.CheckBox();
            this.jpegChkBox = new System.Windows.Forms.CheckBox();
            this.savePathTxt = new System.Windows.Forms.TextBox();
            this.savePathLbl = new System.Windows.Forms.Label();
            this.saveSettingLbl = new System.Windows.Forms.Label();
            this.compressGrp = new System.Windows.Forms.GroupBox();
            this.jpgQuaitySampleLbl = new System.Windows.Forms.Label();
            this.jpgQuaityTxt = new System.Windows.Forms.TextBox();
            this.jpgQuaityLbl = new System.Windows.Forms.Label();
            this.orgProblemSetBtn = new System.Windows.Forms.Button();
            this.genDocNoChk = new System.Windows.Forms.CheckBox();
            this.foderGroup.SuspendLayout();
            this.initScanPathGrp.SuspendLayout();
            this.compressGrp.SuspendLayout();
            this.SuspendLayout();
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(358, 337);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(75, 23);
            this.cancelBtn.TabIndex = 7;
            this.cancelBtn.Text = "取消";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(269, 337);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(75, 23);
            this.okBtn.TabIndex = 6;
            this.okBtn.Text = "保存";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // folderNoTxt
            // 
            this.folderNoTxt.Location = new System.Drawing.Point(81, 73);
            this.folderNoTxt.Name = "folderNoTxt";
            this.folderNoTxt.Size = new System.Drawing.Size(336, 21);
            this.folderNoTxt.TabIndex = 5;
            // 
            // initShowChk
            // 
            this.initShowChk.AutoSize = true;
            this.initShowChk.Checked = true;
            this.initShowChk.CheckState = System.Windows.Forms.CheckState.Checked;
            this.initShowChk.Location = new System.Drawing.Point(11, 340);
            this.initShowChk.Name = "initShowChk";
            this.initShowChk.Size = new System.Drawing.Size(144, 16);
            this.initShowChk.TabIndex = 10;
            this.initShowChk.Text = "初始化设置后不再显示";
            this.initShowChk.UseVisualStyleBackColor = true;
            // 
            // foderGroup
            // 
            this.foderGroup.Controls.Add(this.label1);
            this.foderGroup.Controls.Add(this.folderNameTipLbl);
            this.foderGroup.Controls.Add(this.folderNoLbl);
            this.foderGroup.Controls.Add(this.folderNoTxt);
            this.foderGroup.Controls.Add(this.folderNameTxt);
            this.foderGroup.Controls.Add(this.folderNameLbl);
            this.foderGroup.Location = new System.Drawing.Point(12, 3);
            this.foderGroup.Name = "foderGroup";
            this.foderGroup.Size = new System.Drawing.Size(422, 125);
            this.foderGroup.TabIndex = 19;
            this.foderGroup.TabStop = false;
            this.foderGroup.Text = "全宗设定";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(76, 97);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 23;
            this.label1.Text = "(如:X035)";
            // 
            // folderNameTipLbl
            // 
            this.folderNameTipLbl.AutoSize = true;
            this.folderNameTipLbl.Location = new System.Drawing.Point(76, 41);
            this.folderNameTipLbl.Name = "folderNameTipLbl";
            this.folderNameTipLbl.Size = new System.Drawing.Size(131, 12);
            this.folderNameTipLbl.TabIndex = 22;
            this.folderNameTipLbl.Text = "(如:示例单位档案室)";
            // 
            // folderNoLbl
            // 
            this.folderNoLbl.AutoSize = true;
            this.folderNoLbl.Location = new System.Drawing.Point(28, 76);
            this.folderNoLbl.Name = "folderNoLbl";
            this.folderNoLbl.Size = new System.Drawing.Size(47, 12);
            this.folderNoLbl.TabIndex = 21;
            this.folderNoLbl.Text = "全宗号:";
            // 
            // folderNameTxt
            // 
            this.folderNameTxt.Location = new System.Drawing.Point(81, 17);
            this.folderNameTxt.Name = "folderNameTxt";
            this.folderNameTxt.Size = new System.Drawing.Size(336, 21);
            this.folderNameTxt.TabIndex = 20;
            // 
            // folderNameLbl
            // 
            this.folderNameLbl.AutoSize = true;
            this.folderNameLbl.Location = new System.Drawing.Point(17, 21);
            this.folderNameLbl.Name = "folderNameLbl";
            this.folderNameLbl.Size = new System.Drawing.Size(65, 12);
            this.folderNameLbl.TabIndex = 19;
            this.folderNameLbl.Text = "全宗名称: ";
            // 
            // defaultValueSetBtn
            // 
            this.defaultValueSetBtn.Location = new System.Drawing.Point(346, 290);
            this.defaultValueSetBtn.Name = "defaultValueSetBtn";
            this.defaultValueSetBtn.Size = new System.Drawing.Size(88, 24);
            this.defaultValueSetBtn.TabIndex = 20;
            this.defaultValueSetBtn.Text = "默认值设置";
            this.defaultValueSetBtn.Click += new System.EventHandler(this.defaultValueSetBtn_Click);
            // 
            // initScanPathGrp
            // 
            this.initScanPathGrp.Controls.Add(this.savePathBtn);
            this.initScanPathGrp.Controls.Add(this.pdfChkBox);
            this.initScanPathGrp.Controls.Add(this.tiffChkBox);
            this.initScanPathGrp.Controls.Add(this.jpegChkBox);
            this.initScanPathGrp.Controls.Add(this.savePathTxt);
            this.initScanPathGrp.Controls.Add(this.savePathLbl);
            this.initScanPathGrp.Controls.Add(this.saveSettingLbl);
            this.initScanPathGrp.Location = new System.Drawing.Point(12, 134);
            this.initScanPathGrp.Name = "initScanPathGrp";
            this.initScanPathGrp.Size = new System.Drawing.Size(422, 79);
            this.initScanPathGrp.TabIndex = 21;
            this.initScanPathGrp.TabStop = false;
            this.initScanPathGrp.Text = "输出设置";
            // 
            // savePathBtn
            // 
            this.savePathBtn.Location = new System.Drawing.Point(365, 18);
            this.savePathBtn.Name = "savePathBtn";
            this.savePathBtn.Size = new System.Drawing.Size(51, 23);
            this.savePathBtn.TabIndex = 13;
            this.savePathBtn.Text = "...";
            this.savePathBtn.UseVisualStyleBackColor = true;
            this.savePathBtn.Click += new System.EventHandler(this.savePathBtn_Click);
            // 
            // pdfChkBox
            // 
            this.pdfChkBox.AutoSize = true;
            this.pdfChkBox.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pdfChkBox.Location = new System.Drawing.Point(245, 50);
            this.pdfChkBox.Name = "pdfChkBox";
            this.pdfChkBox.Size = new System.Drawing.Size(51, 20);
            this.pdfChkBox.TabIndex = 12;
            this.pdfChkBox.Text = "PDF";
            this.pdfChkBox.UseVisualStyleBackColor = true;
            // 
            // tiffChkBox
            // 
            this.tiffChkBox.AutoSize = true;
            this.tiffChkBox.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tiffChkBox.Location = new System.Drawing.Point(172, 50);
            this.tiffChkBox.Name = "tiffChkBox";
            this.tiffChkBox.Size = new System.Drawing.Size(59, 20);
            this.tiffChkBox.TabIndex = 11;
            this.tiffChkBox.Text = "TIFF";
            this.tiffChkBox.UseVisualStyleBackColor = true;
            // 
            // jpegChkBox
            // 
            this.jpegChkBox.AutoSize = true;
            this.jpegChkBox.Checked = true;
            this.jpegChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.jpegChkBox.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jpegChkBox.Location = new System.Drawing.Point(99, 50);
            this.jpegChkBox.Name = "jpegChkBox";
            this.jpegChkBox.Size = new System.Drawing.Size(59, 20);
            this.jpegChkBox.TabIndex = 10;
            this.jpegChkBox.Text = "JPEG";
            this.jpegChkBox.UseVisualStyleBackColor = true;
            // 
            // savePathTxt
            // 
            this.savePathTxt.Location = new System.Drawing.Point(81, 20);
            this.savePathTxt.Name = "savePathTxt";
            this.savePathTxt.Size = new System.Drawing.Size(283, 21);
            this.savePathTxt.TabIndex = 5;
            // 
            // savePathLbl
            // 
            this.savePathLbl.AutoSize = true;
            this.savePathLbl.Location = new System.Drawing.Point(23, 25);
            this.savePathLbl.Name = "savePathLbl";
            this.savePathLbl.Size = new System.Drawing.Size(59, 12);
            this.savePathLbl.TabIndex = 4;
            this.savePathLbl.Text = "输出路径:";
            // 
            // saveSettingLbl
            // 
            this.saveSettingLbl.AutoSize = true;
            this.saveSettingLbl.Location = new System.Drawing.Point(23, 54);
            this.saveSettingLbl.Name = "saveSettingLbl";
            this.saveSettingLbl.Size = new System.Drawing.Size(59, 12);
            this.saveSettingLbl.TabIndex = 2;
            this.saveSettingLbl.Text = "输出格式:";
            // 
            // compressGrp
            // 
            this.compressGrp.Controls.Add(this.jpgQuaitySampleLbl);
            this.compressGrp.Controls.Add(this.jpgQuaityTxt);
            this.compressGrp.Controls.Add(this.jpgQuaityLbl);
            this.compressGrp.Location = new System.Drawing.Point(12, 228);
            this.compressGrp.Name = "compressGrp";
            this.compressGrp.Size = new System.Drawing.Size(422, 56);
            this.compressGrp.TabIndex = 22;
            this.compressGrp.TabStop = false;
            this.compressGrp.Text = "压缩设置";
            // 
            // jpgQuaitySampleLbl
            // 
            this.jpgQuaitySampleLbl.AutoSize = true;
            this.jpgQuaitySampleLbl.Location = new System.Drawing.Point(164, 20);
            this.jpgQuaitySampleLbl.Name = "jpgQuaitySampleLbl";
            this.jpgQuaitySampleLbl.Size = new System.Drawing.Size(59, 12);
            this.jpgQuaitySampleLbl.TabIndex = 24;
            this.jpgQuaitySampleLbl.Text = "(如:1:20)";
            // 
            // jpgQuaityTxt
            // 
            this.jpgQuaityTxt.Location = new System.Drawing.Point(81, 17);
            this.jpgQuaityTxt.Name = "jpgQuaityTxt";
            this.jpgQuaityTxt.Size = new System.Drawing.Size(77, 21);
            this.jpgQuaityTxt.TabIndex = 20;
            this.jpgQuaityTxt.Text = "1:20";
            // 
            // jpgQuaityLbl
            // 
            this.jpgQuaityLbl.AutoSize = true;
            this.jpgQuaityLbl.Location = new System.Drawing.Point(29, 20);
            this.jpgQuaityLbl.Name = "jpgQuaityLbl";
            this.jpgQuaityLbl.Size = new System.Drawing.Size(53, 12);
            this.jpgQuaityLbl.TabIndex = 19;
            this.jpgQuaityLbl.Text = "压缩率: ";
            // 
            // orgProblemSetBtn
            // 
            this.orgProblemSetBtn.Location = new System.Drawing.Point(239, 290);
            this.orgProblemSetBtn.Name = "orgProblemSetBtn";
            this.orgProblemSetBtn.Size = new System.Drawing.Size(101, 24);
            this.orgProblemSetBtn.TabIndex = 23;
            this.orgProblemSetBtn.Text = "机构(问题)设置";
            this.orgProblemSetBtn.Click += new System.EventHandler(this.orgProblemSetBtn_Click);
            // 
            // genDocNoChk
            // 
            this.genDocNoChk.AutoSize = true;
            this.genDocNoChk.Checked = true;
            this.genDocNoChk.CheckState = System.Windows.Forms.CheckState.Checked;
            this.genDocNoChk.Location = new System.Drawing.Point(12, 290);
            this.genDocNoChk.Name = "genDocNoChk";
            this.genDocNoChk.Size = new System.Drawing.Size(120, 16);
            this.genDocNoChk.TabIndex = 24;
            this.genDocNoChk.Text = "根据页号产生档号";
            this.genDocNoChk.UseVisualStyleBackColor = true;
            // 
            // ScanInitSettingAMSFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(461, 372);
            this.Controls.Add(this.genDocNoChk);
            this.Controls.Add(this.orgProblemSetBtn);
            this.Controls.Add(this.compressGrp);
            this.Controls.Add(this.initScanPathGrp);
            this.Controls.Add(this.foderGroup);
            this.Controls.Add(this.defaultValueSetBtn);
            this.Controls.Add(this.initShowChk);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.okBtn);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScanInitSettingAMSFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "系统参数设置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ScanInitSettingAMSFrm_FormClosing);
            this.foderGroup.ResumeLayout(false);
            this.foderGroup.PerformLayout();
            this.initScanPathGrp.ResumeLayout(false);
            this.initScanPathGrp.PerformLayout();
            this.compressGrp.ResumeLayout(false);
            this.compressGrp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.TextBox folderNoTxt;
        private System.Windows.Forms.CheckBox initShowChk;
        private System.Windows.Forms.FolderBrowserDialog selFolderDialog;
        private System.Windows.Forms.GroupBox foderGroup;
        private System.Windows.Forms.Label folderNoLbl;
        private System.Windows.Forms.TextBox folderNameTxt;
        private System.Windows.Forms.Label folderNameLbl;
        private System.Windows.Forms.Button defaultValueSetBtn;
        private System.Windows.Forms.Label folderNameTipLbl;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox initScanPathGrp;
        private System.Windows.Forms.TextBox savePathTxt;
        private System.Windows.Forms.Label savePathLbl;
        private System.Windows.Forms.Label saveSettingLbl;
        private System.Windows.Forms.CheckBox pdfChkBox;
        private System.Windows.Forms.CheckBox tiffChkBox;
        private System.Windows.Forms.CheckBox jpegChkBox;
        private System.Windows.Forms.GroupBox compressGrp;
        private System.Windows.Forms.TextBox jpgQuaityTxt;
        private System.Windows.Forms.Label jpgQuaityLbl;
        private System.Windows.Forms.Button savePathBtn;
        private System.Windows.Forms.Label jpgQuaitySampleLbl;
        private System.Windows.Forms.Button orgProblemSetBtn;
        private System.Windows.Forms.CheckBox genDocNoChk;
    }
}
