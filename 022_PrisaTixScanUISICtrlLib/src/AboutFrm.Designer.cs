namespace PrisaTix.ScanUISICtrlLib
{
    partial class AboutFrm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutFrm));
            this.versionPanl = new System.Windows.Forms.Panel();
            this.productNameLbl = new System.Windows.Forms.Label();
            this.copyRightComLbl = new System.Windows.Forms.Label();
            this.versionLbl = new System.Windows.Forms.Label();
            this.referGuideLbl = new System.Windows.Forms.Label();
            this.skillSupportLbl = new System.Windows.Forms.Label();
            this.skillSupportLbl2 = new System.Windows.Forms.Label();
            this.k3ScanPanl = new System.Windows.Forms.Panel();
            this.connectUSLbl2 = new System.Windows.Forms.Label();
            this.serviceSupportLbl2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.productVerLbl2 = new System.Windows.Forms.Label();
            this.productNameLbl2 = new System.Windows.Forms.Label();
            this.k3ScanPanl.SuspendLayout();
            this.SuspendLayout();
            // 
            // versionPanl
            // 
            this.versionPanl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("versionPanl.BackgroundImage")));
            this.versionPanl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.versionPanl.Dock = System.Windows.Forms.DockStyle.Top;
            this.versionPanl.Location = new System.Drawing.Point(0, 0);
            this.versionPanl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.versionPanl.Name = "versionPanl";
            this.versionPanl.Size = new System.Drawing.Size(541, 48);
            this.versionPanl.TabIndex = 0;
            // 
            // productNameLbl
            // 
            this.productNameLbl.AutoSize = true;
            this.productNameLbl.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.productNameLbl.Location = new System.Drawing.Point(14, 62);
            this.productNameLbl.Name = "productNameLbl";
            this.productNameLbl.Size = new System.Drawing.Size(161, 16);
            this.productNameLbl.TabIndex = 0;
            this.productNameLbl.Text = "档案数字化扫描系统";
            // 
            // copyRightComLbl
            // 
            this.copyRightComLbl.AutoSize = true;
            this.copyRightComLbl.Location = new System.Drawing.Point(325, 302);
            this.copyRightComLbl.Name = "copyRightComLbl";
            this.copyRightComLbl.Size = new System.Drawing.Size(181, 15);
            this.copyRightComLbl.TabIndex = 3;
            this.copyRightComLbl.Text = "版权所有: 示例影像科技有限公司";
            // 
            // versionLbl
            // 
            this.versionLbl.AutoSize = true;
            this.versionLbl.Location = new System.Drawing.Point(455, 62);
            this.versionLbl.Name = "versionLbl";
            this.versionLbl.Size = new System.Drawing.Size(61, 15);
            this.versionLbl.TabIndex = 1;
            this.versionLbl.Text = "版本 1.0.0";
            // 
            // referGuideLbl
            // 
            this.referGuideLbl.AutoSize = true;
            this.referGuideLbl.Location = new System.Drawing.Point(14, 108);
            this.referGuideLbl.Name = "referGuideLbl";
            this.referGuideLbl.Size = new System.Drawing.Size(273, 15);
            this.referGuideLbl.TabIndex = 4;
            this.referGuideLbl.Text = "(参照<江西省档案数字化技术与规范2014修订版>)";
            // 
            // skillSupportLbl
            // 
            this.skillSupportLbl.AutoSize = true;
            this.skillSupportLbl.Location = new System.Drawing.Point(15, 161);
            this.skillSupportLbl.Name = "skillSupportLbl";
            this.skillSupportLbl.Size = new System.Drawing.Size(427, 15);
            this.skillSupportLbl.TabIndex = 5;
            this.skillSupportLbl.Text = "技术支持：张工 10000000000 QQ: 10000000 邮箱：support@scan-vendor.example";
            // 
            // skillSupportLbl2
            // 
            this.skillSupportLbl2.AutoSize = true;
            this.skillSupportLbl2.Location = new System.Drawing.Point(84, 190);
            this.skillSupportLbl2.Name = "skillSupportLbl2";
            this.skillSupportLbl2.Size = new System.Drawing.Size(155, 15);
            this.skillSupportLbl2.TabIndex = 6;
            this.skillSupportLbl2.Text = "公司电话：000-00000000";
            // 
            // k3ScanPanl
            // 
            this.k3ScanPanl.Controls.Add(this.connectUSLbl2);
            this.k3ScanPanl.Controls.Add(this.serviceSupportLbl2);
            this.k3ScanPanl.Controls.Add(this.label3);
            this.k3ScanPanl.Controls.Add(this.productVerLbl2);
            this.k3ScanPanl.Controls.Add(this.productNameLbl2);
            this.k3ScanPanl.Location = new System.Drawing.Point(0, 48);
            this.k3ScanPanl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.k3ScanPanl.Name = "k3ScanPanl";
            this.k3ScanPanl.Size = new System.Drawing.Size(541, 251);
            this.k3ScanPanl.TabIndex = 7;
            // 
            // connectUSLbl2
            // 
            this.connectUSLbl2.AutoSize = true;
            this.connectUSLbl2.Location = new System.Drawing.Point(5, 135);
            this.connectUSLbl2.Name = "connectUSLbl2";
            this.connectUSLbl2.Size = new System.Drawing.Size(155, 15);
            this.connectUSLbl2.TabIndex = 11;
            this.connectUSLbl2.Text = "公司电话：000-00000000";
            this.connectUSLbl2.Visible = false;
            // 
            // serviceSupportLbl2
            // 
            this.serviceSupportLbl2.AutoSize = true;
            this.serviceSupportLbl2.Location = new System.Drawing.Point(5, 106);
            this.serviceSupportLbl2.Name = "serviceSupportLbl2";
            this.serviceSupportLbl2.Size = new System.Drawing.Size(171, 15);
            this.serviceSupportLbl2.TabIndex = 10;
            this.serviceSupportLbl2.Text = "技术支持：www.scan-vendor.example";
            this.serviceSupportLbl2.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0, 15);
            this.label3.TabIndex = 9;
            // 
            // productVerLbl2
            // 
            this.productVerLbl2.AutoSize = true;
            this.productVerLbl2.Location = new System.Drawing.Point(444, 8);
            this.productVerLbl2.Name = "productVerLbl2";
            this.productVerLbl2.Size = new System.Drawing.Size(61, 15);
            this.productVerLbl2.TabIndex = 8;
            this.productVerLbl2.Text = "版本 1.0.0";
            // 
            // productNameLbl2
            // 
            this.productNameLbl2.AutoSize = true;
            this.productNameLbl2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.productNameLbl2.Location = new System.Drawing.Point(3, 8);
            this.productNameLbl2.Name = "productNameLbl2";
            this.productNameLbl2.Size = new System.Drawing.Size(137, 16);
            this.productNameLbl2.TabIndex = 7;
            this.productNameLbl2.Text = "FNP影像扫描系统";
            // 
            // AboutFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(541, 328);
            this.Controls.Add(this.k3ScanPanl);
            this.Controls.Add(this.skillSupportLbl2);
            this.Controls.Add(this.skillSupportLbl);
            this.Controls.Add(this.referGuideLbl);
            this.Controls.Add(this.copyRightComLbl);
            this.Controls.Add(this.versionLbl);
            this.Controls.Add(this.productNameLbl);
            this.Controls.Add(this.versionPanl);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "联系我们";
            this.Load += new System.EventHandler(this.AboutFrm_Load);
            this.k3ScanPanl.ResumeLayout(false);
            this.k3ScanPanl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel versionPanl;
        private System.Windows.Forms.Label productNameLbl;
        private System.Windows.Forms.Label copyRightComLbl;
        private System.Windows.Forms.Label versionLbl;
        private System.Windows.Forms.Label referGuideLbl;
        private System.Windows.Forms.Label skillSupportLbl;
        private System.Windows.Forms.Label skillSupportLbl2;
        private System.Windows.Forms.Panel k3ScanPanl;
        private System.Windows.Forms.Label connectUSLbl2;
        private System.Windows.Forms.Label serviceSupportLbl2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label productVerLbl2;
        private System.Windows.Forms.Label productNameLbl2;
    }
}
