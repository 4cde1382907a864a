namespace PrisaTix.ScanUISICtrlLib
{
    partial class ProgressUI
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label progressMsgLbl;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label uploadandMaxValueLbl;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressUI));
            this.progressMsgLbl = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.uploadandMaxValueLbl = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressMsgLbl
            // 
            this.progressMsgLbl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressMsgLbl.Location = new System.Drawing.Point(0, 89);
            this.progressMsgLbl.Name = "progressMsgLbl";
            this.progressMsgLbl.Size = new System.Drawing.Size(524, 29);
            this.progressMsgLbl.TabIndex = 0;
            this.progressMsgLbl.Text = "正在上传档号...";
            this.progressMsgLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 25);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(432, 46);
            this.progressBar.TabIndex = 1;
            this.progressBar.Value = 60;
            // 
            // uploadandMaxValueLbl
            // 
            this.uploadandMaxValueLbl.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uploadandMaxValueLbl.Location = new System.Drawing.Point(450, 37);
            this.uploadandMaxValueLbl.Name = "uploadandMaxValueLbl";
            this.uploadandMaxValueLbl.Size = new System.Drawing.Size(74, 23);
            this.uploadandMaxValueLbl.TabIndex = 2;
            this.uploadandMaxValueLbl.Text = "1/100";
            // 
            // ProgressUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 118);
            this.ControlBox = false;
            this.Controls.Add(this.uploadandMaxValueLbl);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.progressMsgLbl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressUI";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "档案保存进度条";
            this.ResumeLayout(false);
        }
    }
}
