namespace PrisaTix.ScanUISICtrlLib
{
    partial class CommonDocListCtrl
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
            System.Windows.Forms.DataGridViewCellStyle seqNoCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.docListGrid = new System.Windows.Forms.DataGridView();
            this.IsAudit = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.SeqNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DocNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PageCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolBarPanl = new System.Windows.Forms.Panel();
            this.dockPanl = new System.Windows.Forms.Panel();
            this.selAllBtn = new System.Windows.Forms.Button();
            this.cancelAllBtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.docListGrid)).BeginInit();
            this.toolBarPanl.SuspendLayout();
            this.dockPanl.SuspendLayout();
            this.SuspendLayout();
            // 
            // docListGrid
            // 
            this.docListGrid.AllowUserToAddRows = false;
            this.docListGrid.BackgroundColor = System.Drawing.Color.White;
            this.docListGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.docListGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.docListGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IsAudit,
            this.SeqNo,
            this.DocNo,
            this.PageCount});
            this.docListGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.docListGrid.Location = new System.Drawing.Point(0, 0);
            this.docListGrid.MultiSelect = false;
            this.docListGrid.Name = "docListGrid";
            this.docListGrid.RowHeadersVisible = false;
            this.docListGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.docListGrid.RowTemplate.Height = 23;
            this.docListGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.docListGrid.Size = new System.Drawing.Size(354, 503);
            this.docListGrid.TabIndex = 4;
            this.docListGrid.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.docListGrid_RowEnter);
            // 
            // IsAudit
            // 
            this.IsAudit.HeaderText = "选择";
            this.IsAudit.Name = "IsAudit";
            this.IsAudit.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.IsAudit.Width = 55;
            // 
            // SeqNo
            // 
            seqNoCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.SeqNo.DefaultCellStyle = seqNoCellStyle;
            this.SeqNo.HeaderText = "序号";
            this.SeqNo.Name = "SeqNo";
            this.SeqNo.ReadOnly = true;
            this.SeqNo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SeqNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SeqNo.Width = 60;
            // 
            // DocNo
            // 
            this.DocNo.HeaderText = "文件名称";
            this.DocNo.Name = "DocNo";
            this.DocNo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.DocNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DocNo.Width = 180;
            // 
            // PageCount
            // 
            this.PageCount.HeaderText = "页数";
            this.PageCount.Name = "PageCount";
            this.PageCount.ReadOnly = true;
            this.PageCount.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.PageCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PageCount.Width = 60;
            // 
            // toolBarPanl
            // 
            this.toolBarPanl.Controls.Add(this.cancelAllBtn);
            this.toolBarPanl.Controls.Add(this.selAllBtn);
            this.toolBarPanl.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolBarPanl.Location = new System.Drawing.Point(0, 0);
            this.toolBarPanl.Name = "toolBarPanl";
            this.toolBarPanl.Size = new System.Drawing.Size(354, 25);
            this.toolBarPanl.TabIndex = 7;
            // 
            // dockPanl
            // 
            this.dockPanl.Controls.Add(this.docListGrid);
            this.dockPanl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanl.Location = new System.Drawing.Point(0, 25);
            this.dockPanl.Name = "dockPanl";
            this.dockPanl.Size = new System.Drawing.Size(354, 503);
            this.dockPanl.TabIndex = 8;
            // 
            // selAllBtn
            // 
            this.selAllBtn.Location = new System.Drawing.Point(3, 0);
            this.selAllBtn.Name = "selAllBtn";
            this.selAllBtn.Size = new System.Drawing.Size(75, 23);
            this.selAllBtn.TabIndex = 0;
            this.selAllBtn.Text = "选择所有";
            this.selAllBtn.UseVisualStyleBackColor = true;
            this.selAllBtn.Click += new System.EventHandler(this.selAllBtn_Click);
            // 
            // cancelAllBtn
            // 
            this.cancelAllBtn.Location = new System.Drawing.Point(84, 0);
            this.cancelAllBtn.Name = "cancelAllBtn";
            this.cancelAllBtn.Size = new System.Drawing.Size(75, 23);
            this.cancelAllBtn.TabIndex = 1;
            this.cancelAllBtn.Text = "取消选择";
            this.cancelAllBtn.UseVisualStyleBackColor = true;
            this.cancelAllBtn.Click += new System.EventHandler(this.cancelAllBtn_Click);
            // 
            // CommonDocListCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dockPanl);
            this.Controls.Add(this.toolBarPanl);
            this.Name = "CommonDocListCtrl";
            this.Size = new System.Drawing.Size(354, 528);
            ((System.ComponentModel.ISupportInitialize)(this.docListGrid)).EndInit();
            this.toolBarPanl.ResumeLayout(false);
            this.dockPanl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView docListGrid;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsAudit;
        private System.Windows.Forms.DataGridViewTextBoxColumn SeqNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn DocNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn PageCount;
        private System.Windows.Forms.Panel toolBarPanl;
        private System.Windows.Forms.Panel dockPanl;
        private System.Windows.Forms.Button cancelAllBtn;
        private System.Windows.Forms.Button selAllBtn;
    }
}
