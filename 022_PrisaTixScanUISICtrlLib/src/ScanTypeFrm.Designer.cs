namespace PrisaTix.ScanUISICtrlLib
{
    partial class ScanTypeFrm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel versionPanl;
        private System.Windows.Forms.Button selecDocType01Btn;
        private System.Windows.Forms.Button selecDocType02Btn;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScanTypeFrm));
            this.versionPanl = new System.Windows.Forms.Panel();
            this.selecDocType01Btn = new System.Windows.Forms.Button();
            this.selecDocType02Btn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // versionPanl
            // 
            this.versionPanl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("versionPanl.BackgroundImage")));
            this.versionPanl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.versionPanl.Dock = System.Windows.Forms.DockStyle.Top;
            this.versionPanl.Location = new System.Drawing.Point(0, 0);
            this.versionPanl.Name = "versionPanl";
            this.versionPanl.Size = new System.Drawing.Size(464, 38);
            this.versionPanl.TabIndex = 0;
            // 
            // selecDocType01Btn
            // 
            this.selecDocType01Btn.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.selecDocType01Btn.Location = new System.Drawing.Point(72, 58);
            this.selecDocType01Btn.Name = "selecDocType01Btn";
            this.selecDocType01Btn.Size = new System.Drawing.Size(326, 77);
            this.selecDocType01Btn.TabIndex = 1;
            this.selecDocType01Btn.Text = "文书档案 - 传统（适用于2000年及以上）";
            this.selecDocType01Btn.UseVisualStyleBackColor = true;
            this.selecDocType01Btn.Click += new System.EventHandler(this.selecDocType01Btn_Click);
            // 
            // selecDocType02Btn
            // 
            this.selecDocType02Btn.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.selecDocType02Btn.Location = new System.Drawing.Point(72, 153);
            this.selecDocType02Btn.Name = "selecDocType02Btn";
            this.selecDocType02Btn.Size = new System.Drawing.Size(326, 77);
            this.selecDocType02Btn.TabIndex = 2;
            this.selecDocType02Btn.Text = "文书档案 - 简化（适用于2001年及以后）";
            this.selecDocType02Btn.UseVisualStyleBackColor = true;
            this.selecDocType02Btn.Click += new System.EventHandler(this.selecDocType02Btn_Click);
            // 
            // ScanTypeFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 262);
            this.Controls.Add(this.selecDocType02Btn);
            this.Controls.Add(this.selecDocType01Btn);
            this.Controls.Add(this.versionPanl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScanTypeFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "档案门类";
            this.Load += new System.EventHandler(this.AboutFrm_Load);
            this.ResumeLayout(false);
        }
    }
}
