using System.Windows.Forms;

namespace PrisaTix.ScanUISICtrlLib
{
    partial class DocListCtrl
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

        #region 组件设计器生成的代码
        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.docListGrid = new System.Windows.Forms.DataGridView();
            this.SeqNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DocNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PageCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsAudit = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.docListGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // docListGrid
            // 
            this.docListGrid.AllowUserToAddRows = false;
            this.docListGrid.BackgroundColor = System.Drawing.Color.White;
            this.docListGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.docListGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.docListGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SeqNo,
            this.DocNo,
            this.PageCount,
            this.IsAudit});
            this.docListGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.docListGrid.Location = new System.Drawing.Point(0, 0);
            this.docListGrid.MultiSelect = false;
            this.docListGrid.Name = "docListGrid";
            this.docListGrid.ReadOnly = true;
            this.docListGrid.RowHeadersVisible = false;
            this.docListGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.docListGrid.RowTemplate.Height = 23;
            this.docListGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.docListGrid.Size = new System.Drawing.Size(354, 528);
            this.docListGrid.TabIndex = 4;
            this.docListGrid.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.docListGrid_RowEnter);
            // 
            // SeqNo
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.SeqNo.DefaultCellStyle = dataGridViewCellStyle1;
            this.SeqNo.HeaderText = "序号";
            this.SeqNo.Name = "SeqNo";
            this.SeqNo.ReadOnly = true;
            this.SeqNo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SeqNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SeqNo.Width = 60;
            // 
            // DocNo
            // 
            this.DocNo.HeaderText = "档号";
            this.DocNo.Name = "DocNo";
            this.DocNo.ReadOnly = true;
            this.DocNo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.DocNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DocNo.Width = 155;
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
            // IsAudit
            // 
            this.IsAudit.HeaderText = "已审核";
            this.IsAudit.Name = "IsAudit";
            this.IsAudit.ReadOnly = true;
            this.IsAudit.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.IsAudit.Width = 60;
            // 
            // DocListCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.docListGrid);
            this.Name = "DocListCtrl";
            this.Size = new System.Drawing.Size(354, 528);
            ((System.ComponentModel.ISupportInitialize)(this.docListGrid)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private DataGridView docListGrid;
        private DataGridViewTextBoxColumn SeqNo;
        private DataGridViewTextBoxColumn DocNo;
        private DataGridViewTextBoxColumn PageCount;
        private DataGridViewCheckBoxColumn IsAudit;
    }
}
