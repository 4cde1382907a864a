namespace PrisaTix.GDTWControlProfileLib
{
    partial class AdvanceScanSettingFrm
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvanceScanSettingFrm));
            this.twainScanOpt = new System.Windows.Forms.CheckBox();
            this.okBtn = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.twainScanImage = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.twainScanImage)).BeginInit();
            this.SuspendLayout();
            // 
            // twainScanOpt
            // 
            this.twainScanOpt.AutoSize = true;
            this.twainScanOpt.Location = new System.Drawing.Point(51, 22);
            this.twainScanOpt.Name = "twainScanOpt";
            this.twainScanOpt.Size = new System.Drawing.Size(72, 16);
            this.twainScanOpt.TabIndex = 0;
            this.twainScanOpt.Text = "高级扫描";
            this.twainScanOpt.UseVisualStyleBackColor = true;
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(85, 74);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(69, 25);
            this.okBtn.TabIndex = 1;
            this.okBtn.Text = "确定";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(85, 105);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(69, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // twainScanImage
            // 
            this.twainScanImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("twainScanImage.BackgroundImage")));
            this.twainScanImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.twainScanImage.InitialImage = ((System.Drawing.Image)(resources.GetObject("twainScanImage.InitialImage")));
            this.twainScanImage.Location = new System.Drawing.Point(12, 12);
            this.twainScanImage.Name = "twainScanImage";
            this.twainScanImage.Size = new System.Drawing.Size(33, 34);
            this.twainScanImage.TabIndex = 3;
            this.twainScanImage.TabStop = false;
            // 
            // AdvanceScanSettingFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(166, 144);
            this.Controls.Add(this.twainScanImage);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.twainScanOpt);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvanceScanSettingFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "扫描模式设置";
            this.Load += new System.EventHandler(this.AdvanceScanSettingFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.twainScanImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox twainScanOpt;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.PictureBox twainScanImage;
    }
}
