namespace PrisaTix.SystemAdminUserCtrl
{
    partial class ZoomAreaMCFrm
    {
        private System.ComponentModel.IContainer components = null;

        private ZoonAreaMCCtrl zoonAreaMCCtrl;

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
            this.zoonAreaMCCtrl = new ZoonAreaMCCtrl();
            this.SuspendLayout();
            // 
            // zoonAreaMCCtrl
            // 
            this.zoonAreaMCCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zoonAreaMCCtrl.Location = new System.Drawing.Point(0, 0);
            this.zoonAreaMCCtrl.Name = "zoonAreaMCCtrl";
            this.zoonAreaMCCtrl.Size = new System.Drawing.Size(702, 481);
            this.zoonAreaMCCtrl.TabIndex = 0;
            this.zoonAreaMCCtrl.Load += new System.EventHandler(this.zoonAreaMCCtrl_Load);
            // 
            // ZoomAreaMCFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(702, 481);
            this.ControlBox = false;
            this.Controls.Add(this.zoonAreaMCCtrl);
            this.Name = "ZoomAreaMCFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Index Zone";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
        }
    }
}
