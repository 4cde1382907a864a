namespace PrisaTix.ScanUISICtrlLib
{
    partial class OrgCodeFrm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel toolBarPanl;
        private System.Windows.Forms.DataGridView orgProblemCodeGrd;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrgProblemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrgProblemName;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrgCodeFrm));
            this.toolBarPanl = new System.Windows.Forms.Panel();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.okBtn = new System.Windows.Forms.Button();
            this.orgProblemCodeGrd = new System.Windows.Forms.DataGridView();
            this.OrgProblemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrgProblemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolBarPanl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.orgProblemCodeGrd)).BeginInit();
            this.SuspendLayout();
            // 
            // toolBarPanl
            // 
            this.toolBarPanl.Controls.Add(this.cancelBtn);
            this.toolBarPanl.Controls.Add(this.okBtn);
            this.toolBarPanl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolBarPanl.Location = new System.Drawing.Point(0, 450);
            this.toolBarPanl.Name = "toolBarPanl";
            this.toolBarPanl.Size = new System.Drawing.Size(566, 46);
            this.toolBarPanl.TabIndex = 1;
            // 
            // cancelBtn
            // 
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Location = new System.Drawing.Point(290, 12);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(75, 23);
            this.cancelBtn.TabIndex = 9;
            this.cancelBtn.Text = "取消";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(201, 12);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(75, 23);
            this.okBtn.TabIndex = 8;
            this.okBtn.Text = "保存";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // orgProblemCodeGrd
            // 
            this.orgProblemCodeGrd.BackgroundColor = System.Drawing.Color.White;
            this.orgProblemCodeGrd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.orgProblemCodeGrd.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.OrgProblemCode,
            this.OrgProblemName});
            this.orgProblemCodeGrd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orgProblemCodeGrd.EnableHeadersVisualStyles = false;
            this.orgProblemCodeGrd.Location = new System.Drawing.Point(0, 0);
            this.orgProblemCodeGrd.Name = "orgProblemCodeGrd";
            this.orgProblemCodeGrd.RowHeadersVisible = false;
            this.orgProblemCodeGrd.RowTemplate.Height = 23;
            this.orgProblemCodeGrd.Size = new System.Drawing.Size(566, 450);
            this.orgProblemCodeGrd.TabIndex = 2;
            // 
            // OrgProblemCode
            // 
            this.OrgProblemCode.HeaderText = "机构(问题)代码";
            this.OrgProblemCode.Name = "OrgProblemCode";
            this.OrgProblemCode.Width = 180;
            // 
            // OrgProblemName
            // 
            this.OrgProblemName.HeaderText = "机构(问题)";
            this.OrgProblemName.Name = "OrgProblemName";
            this.OrgProblemName.Width = 380;
            // 
            // OrgCodeFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(566, 496);
            this.Controls.Add(this.orgProblemCodeGrd);
            this.Controls.Add(this.toolBarPanl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrgCodeFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "机构(问题)设置";
            this.Load += new System.EventHandler(this.OrgCodeFrm_Load);
            this.toolBarPanl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.orgProblemCodeGrd)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
