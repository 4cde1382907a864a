namespace IndustryLib
{
    partial class ScanPathSettingFrm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScanPathSettingFrm));
            this.systemSettingGrp = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.retainmBarcodeCHK = new System.Windows.Forms.RadioButton();
            this.overrideBarcodeCHK = new System.Windows.Forms.RadioButton();
            this.batchRuleGrp = new System.Windows.Forms.GroupBox();
            this.removeCharsTxt = new System.Windows.Forms.TextBox();
            this.removeBlackCharCHK = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.batchLengthTxt = new System.Windows.Forms.NumericUpDown();
            this.batchLengthLbl = new System.Windows.Forms.Label();
            this.batchPreTxt = new System.Windows.Forms.TextBox();
            this.batchRuleLbl = new System.Windows.Forms.Label();
            this.rootTreeTxt = new System.Windows.Forms.TextBox();
            this.rootTreeLbl = new System.Windows.Forms.Label();
            this.batchChk = new System.Windows.Forms.CheckBox();
            this.scanPathBtn = new System.Windows.Forms.Button();
            this.scanPathLbl = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.scanPathTxt = new System.Windows.Forms.TextBox();
            this.currentBatchTxt = new System.Windows.Forms.NumericUpDown();
            this.currentBatchLbl = new System.Windows.Forms.Label();
            this.defaultBatchTxt = new System.Windows.Forms.TextBox();
            this.importFolderDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.noNeedShowChk = new System.Windows.Forms.CheckBox();
            this.systemSettingGrp.SuspendLayout();
            this.panel1.SuspendLayout();
            this.batchRuleGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.batchLengthTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentBatchTxt)).BeginInit();
            this.SuspendLayout();
            // 
            // systemSettingGrp
            // 
            this.systemSettingGrp.Controls.Add(this.panel1);
            this.systemSettingGrp.Controls.Add(this.batchRuleGrp);
            this.systemSettingGrp.Controls.Add(this.rootTreeTxt);
            this.systemSettingGrp.Controls.Add(this.rootTreeLbl);
            this.systemSettingGrp.Controls.Add(this.batchChk);
            this.systemSettingGrp.Controls.Add(this.scanPathBtn);
            this.systemSettingGrp.Controls.Add(this.scanPathLbl);
            this.systemSettingGrp.Controls.Add(this.label1);
            this.systemSettingGrp.Controls.Add(this.scanPathTxt);
            this.systemSettingGrp.Controls.Add(this.currentBatchTxt);
            this.systemSettingGrp.Controls.Add(this.currentBatchLbl);
            this.systemSettingGrp.Controls.Add(this.defaultBatchTxt);
            this.systemSettingGrp.Location = new System.Drawing.Point(12, 12);
            this.systemSettingGrp.Name = "systemSettingGrp";
            this.systemSettingGrp.Size = new System.Drawing.Size(409, 234);
            this.systemSettingGrp.TabIndex = 5;
            this.systemSettingGrp.TabStop = false;
            this.systemSettingGrp.Text = "初始化设置";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.retainmBarcodeCHK);
            this.panel1.Controls.Add(this.overrideBarcodeCHK);
            this.panel1.Location = new System.Drawing.Point(7, 172);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(395, 56);
            this.panel1.TabIndex = 18;
            // 
            // retainmBarcodeCHK
            // 
            this.retainmBarcodeCHK.AutoSize = true;
            this.retainmBarcodeCHK.Location = new System.Drawing.Point(200, 18);
            this.retainmBarcodeCHK.Name = "retainmBarcodeCHK";
            this.retainmBarcodeCHK.Size = new System.Drawing.Size(95, 16);
            this.retainmBarcodeCHK.TabIndex = 1;
            this.retainmBarcodeCHK.Text = "条码相同保留";
            this.retainmBarcodeCHK.UseVisualStyleBackColor = true;
            // 
            // overrideBarcodeCHK
            // 
            this.overrideBarcodeCHK.AutoSize = true;
            this.overrideBarcodeCHK.Checked = true;
            this.overrideBarcodeCHK.Location = new System.Drawing.Point(11, 18);
            this.overrideBarcodeCHK.Name = "overrideBarcodeCHK";
            this.overrideBarcodeCHK.Size = new System.Drawing.Size(119, 16);
            this.overrideBarcodeCHK.TabIndex = 0;
            this.overrideBarcodeCHK.TabStop = true;
            this.overrideBarcodeCHK.Text = "条码相同自动覆盖";
            this.overrideBarcodeCHK.UseVisualStyleBackColor = true;
            // 
            // batchRuleGrp
            // 
            this.batchRuleGrp.Controls.Add(this.removeCharsTxt);
            this.batchRuleGrp.Controls.Add(this.removeBlackCharCHK);
            this.batchRuleGrp.Controls.Add(this.label4);
            this.batchRuleGrp.Controls.Add(this.batchLengthTxt);
            this.batchRuleGrp.Controls.Add(this.batchLengthLbl);
            this.batchRuleGrp.Controls.Add(this.batchPreTxt);
            this.batchRuleGrp.Controls.Add(this.batchRuleLbl);
            this.batchRuleGrp.Location = new System.Drawing.Point(6, 79);
            this.batchRuleGrp.Name = "batchRuleGrp";
            this.batchRuleGrp.Size = new System.Drawing.Size(403, 86);
            this.batchRuleGrp.TabIndex = 12;
            this.batchRuleGrp.TabStop = false;
            this.batchRuleGrp.Text = "条码规则设置";
            // 
            // removeCharsTxt
            // 
            this.removeCharsTxt.Location = new System.Drawing.Point(75, 53);
            this.removeCharsTxt.Name = "removeCharsTxt";
            this.removeCharsTxt.Size = new System.Drawing.Size(221, 21);
            this.removeCharsTxt.TabIndex = 22;
            // 
            // removeBlackCharCHK
            // 
            this.removeBlackCharCHK.AutoSize = true;
            this.removeBlackCharCHK.Checked = true;
            this.removeBlackCharCHK.CheckState = System.Windows.Forms.CheckState.Checked;
            this.removeBlackCharCHK.Location = new System.Drawing.Point(300, 55);
            this.removeBlackCharCHK.Name = "removeBlackCharCHK";
            this.removeBlackCharCHK.Size = new System.Drawing.Size(84, 16);
            this.removeBlackCharCHK.TabIndex = 21;
            this.removeBlackCharCHK.Text = "移除空字符";
            this.removeBlackCharCHK.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 59);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 20;
            this.label4.Text = "移除字符：";
            // 
            // batchLengthTxt
            // 
            this.batchLengthTxt.Location = new System.Drawing.Point(219, 26);
            this.batchLengthTxt.Name = "batchLengthTxt";
            this.batchLengthTxt.Size = new System.Drawing.Size(77, 21);
            this.batchLengthTxt.TabIndex = 16;
            this.batchLengthTxt.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.batchLengthTxt.ValueChanged += new System.EventHandler(this.batchLengthTxt_ValueChanged);
            // 
            // batchLengthLbl
            // 
            this.batchLengthLbl.AutoSize = true;
            this.batchLengthLbl.Location = new System.Drawing.Point(172, 29);
            this.batchLengthLbl.Name = "batchLengthLbl";
            this.batchLengthLbl.Size = new System.Drawing.Size(41, 12);
            this.batchLengthLbl.TabIndex = 15;
            this.batchLengthLbl.Text = "长度：";
            // 
            // batchPreTxt
            // 
            this.batchPreTxt.Location = new System.Drawing.Point(75, 26);
            this.batchPreTxt.Name = "batchPreTxt";
            this.batchPreTxt.Size = new System.Drawing.Size(88, 21);
            this.batchPreTxt.TabIndex = 13;
            this.batchPreTxt.TextChanged += new System.EventHandler(this.batchLengthTxt_ValueChanged);
            // 
            // batchRuleLbl
            // 
            this.batchRuleLbl.AutoSize = true;
            this.batchRuleLbl.Location = new System.Drawing.Point(28, 29);
            this.batchRuleLbl.Name = "batchRuleLbl";
            this.batchRuleLbl.Size = new System.Drawing.Size(41, 12);
            this.batchRuleLbl.TabIndex = 12;
            this.batchRuleLbl.Text = "前缀：";
            // 
            // rootTreeTxt
            // 
            this.rootTreeTxt.Location = new System.Drawing.Point(59, 238);
            this.rootTreeTxt.Name = "rootTreeTxt";
            this.rootTreeTxt.Size = new System.Drawing.Size(212, 21);
            this.rootTreeTxt.TabIndex = 16;
            this.rootTreeTxt.Text = "SOLNORIA Station";
            this.rootTreeTxt.Visible = false;
            // 
            // rootTreeLbl
            // 
            this.rootTreeLbl.AutoSize = true;
            this.rootTreeLbl.Location = new System.Drawing.Point(8, 241);
            this.rootTreeLbl.Name = "rootTreeLbl";
            this.rootTreeLbl.Size = new System.Drawing.Size(53, 12);
            this.rootTreeLbl.TabIndex = 15;
            this.rootTreeLbl.Text = "根目录: ";
            this.rootTreeLbl.Visible = false;
            // 
            // batchChk
            // 
            this.batchChk.AutoSize = true;
            this.batchChk.Checked = true;
            this.batchChk.CheckState = System.Windows.Forms.CheckState.Checked;
            this.batchChk.Location = new System.Drawing.Point(6, 51);
            this.batchChk.Name = "batchChk";
            this.batchChk.Size = new System.Drawing.Size(96, 16);
            this.batchChk.TabIndex = 5;
            this.batchChk.Text = "启动条码规则";
            this.batchChk.UseVisualStyleBackColor = true;
            this.batchChk.CheckedChanged += new System.EventHandler(this.batchChk_CheckedChanged);
            // 
            // scanPathBtn
            // 
            this.scanPathBtn.Location = new System.Drawing.Point(326, 20);
            this.scanPathBtn.Name = "scanPathBtn";
            this.scanPathBtn.Size = new System.Drawing.Size(76, 22);
            this.scanPathBtn.TabIndex = 2;
            this.scanPathBtn.Text = "浏览";
            this.scanPathBtn.UseVisualStyleBackColor = true;
            this.scanPathBtn.Click += new System.EventHandler(this.scanPathBtn_Click);
            // 
            // scanPathLbl
            // 
            this.scanPathLbl.AutoSize = true;
            this.scanPathLbl.Location = new System.Drawing.Point(16, 24);
            this.scanPathLbl.Name = "scanPathLbl";
            this.scanPathLbl.Size = new System.Drawing.Size(59, 12);
            this.scanPathLbl.TabIndex = 0;
            this.scanPathLbl.Text = "存储路径:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 12);
            this.label1.TabIndex = 13;
            this.label1.Text = "初始化批次:";
            this.label1.Visible = false;
            // 
            // scanPathTxt
            // 
            this.scanPathTxt.Location = new System.Drawing.Point(73, 20);
            this.scanPathTxt.Name = "scanPathTxt";
            this.scanPathTxt.Size = new System.Drawing.Size(247, 21);
            this.scanPathTxt.TabIndex = 1;
            this.scanPathTxt.Text = "c:\\scanPath";
            // 
            // currentBatchTxt
            // 
            this.currentBatchTxt.Location = new System.Drawing.Point(207, 22);
            this.currentBatchTxt.Maximum = new decimal(new int[] {
            -402653185,
            -1613725636,
            54210108,
            0});
            this.currentBatchTxt.Name = "currentBatchTxt";
            this.currentBatchTxt.Size = new System.Drawing.Size(77, 21);
            this.currentBatchTxt.TabIndex = 17;
            this.currentBatchTxt.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.currentBatchTxt.Visible = false;
            this.currentBatchTxt.ValueChanged += new System.EventHandler(this.batchLengthTxt_ValueChanged);
            // 
            // currentBatchLbl
            // 
            this.currentBatchLbl.AutoSize = true;
            this.currentBatchLbl.Location = new System.Drawing.Point(250, 23);
            this.currentBatchLbl.Name = "currentBatchLbl";
            this.currentBatchLbl.Size = new System.Drawing.Size(65, 12);
            this.currentBatchLbl.TabIndex = 14;
            this.currentBatchLbl.Text = "开始批次：";
            this.currentBatchLbl.Visible = false;
            // 
            // defaultBatchTxt
            // 
            this.defaultBatchTxt.Location = new System.Drawing.Point(73, 21);
            this.defaultBatchTxt.Name = "defaultBatchTxt";
            this.defaultBatchTxt.Size = new System.Drawing.Size(146, 21);
            this.defaultBatchTxt.TabIndex = 14;
            this.defaultBatchTxt.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(317, 253);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(104, 24);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "(&C)取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(213, 253);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(104, 24);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "(&S)保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // noNeedShowChk
            // 
            this.noNeedShowChk.AutoSize = true;
            this.noNeedShowChk.Checked = true;
            this.noNeedShowChk.CheckState = System.Windows.Forms.CheckState.Checked;
            this.noNeedShowChk.Location = new System.Drawing.Point(19, 253);
            this.noNeedShowChk.Name = "noNeedShowChk";
            this.noNeedShowChk.Size = new System.Drawing.Size(108, 16);
            this.noNeedShowChk.TabIndex = 12;
            this.noNeedShowChk.Text = "初始化不再显示";
            this.noNeedShowChk.UseVisualStyleBackColor = true;
            // 
            // ScanPathSettingFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(426, 289);
            this.ControlBox = false;
            this.Controls.Add(this.noNeedShowChk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.systemSettingGrp);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScanPathSettingFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SOLNORIA ScanStation初始化";
            this.systemSettingGrp.ResumeLayout(false);
            this.systemSettingGrp.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.batchRuleGrp.ResumeLayout(false);
            this.batchRuleGrp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.batchLengthTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentBatchTxt)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox systemSettingGrp;
        private System.Windows.Forms.CheckBox batchChk;
        private System.Windows.Forms.Button scanPathBtn;
        private System.Windows.Forms.TextBox scanPathTxt;
        private System.Windows.Forms.Label scanPathLbl;
        private System.Windows.Forms.FolderBrowserDialog importFolderDialog;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.GroupBox batchRuleGrp;
        private System.Windows.Forms.NumericUpDown currentBatchTxt;
        private System.Windows.Forms.NumericUpDown batchLengthTxt;
        private System.Windows.Forms.Label batchLengthLbl;
        private System.Windows.Forms.Label currentBatchLbl;
        private System.Windows.Forms.TextBox batchPreTxt;
        private System.Windows.Forms.Label batchRuleLbl;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox defaultBatchTxt;
        private System.Windows.Forms.TextBox rootTreeTxt;
        private System.Windows.Forms.Label rootTreeLbl;
        private System.Windows.Forms.CheckBox noNeedShowChk;
        private System.Windows.Forms.CheckBox removeBlackCharCHK;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox removeCharsTxt;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton retainmBarcodeCHK;
        private System.Windows.Forms.RadioButton overrideBarcodeCHK;
    }
}
