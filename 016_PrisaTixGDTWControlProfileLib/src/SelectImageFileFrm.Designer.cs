namespace PrisaTix.GDTWControlProfileLib
{
    partial class SelectImageFileFrm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectImageFileFrm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.cancenSelBtn = new System.Windows.Forms.Button();
            this.fileListBox = new System.Windows.Forms.DataGridView();
            this.Selected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.FileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FileSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.selectAllBtn = new System.Windows.Forms.Button();
            this.GetFileBtn = new System.Windows.Forms.Button();
            this.fileListBox1 = new System.Windows.Forms.ListBox();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.okBtn = new System.Windows.Forms.Button();
            this.formatSelect = new System.Windows.Forms.ComboBox();
            this.formatLbl = new System.Windows.Forms.Label();
            this.fileLbl = new System.Windows.Forms.Label();
            this.pathSelect = new System.Windows.Forms.Button();
            this.pathTxt = new System.Windows.Forms.TextBox();
            this.pathLbl = new System.Windows.Forms.Label();
            this.selectBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileListBox)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cancenSelBtn);
            this.panel1.Controls.Add(this.fileListBox);
            this.panel1.Controls.Add(this.selectAllBtn);
            this.panel1.Controls.Add(this.GetFileBtn);
            this.panel1.Controls.Add(this.fileListBox1);
            this.panel1.Controls.Add(this.cancelBtn);
            this.panel1.Controls.Add(this.okBtn);
            this.panel1.Controls.Add(this.formatSelect);
            this.panel1.Controls.Add(this.formatLbl);
            this.panel1.Controls.Add(this.fileLbl);
            this.panel1.Controls.Add(this.pathSelect);
            this.panel1.Controls.Add(this.pathTxt);
            this.panel1.Controls.Add(this.pathLbl);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Font = new System.Drawing.Font("Arial Narrow", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(814, 518);
            this.panel1.TabIndex = 0;
            // 
            // cancenSelBtn
            // 
            this.cancenSelBtn.Font = new System.Drawing.Font("Arial", 9F);
            this.cancenSelBtn.Location = new System.Drawing.Point(29, 189);
            this.cancenSelBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cancenSelBtn.Name = "cancenSelBtn";
            this.cancenSelBtn.Size = new System.Drawing.Size(99, 29);
            this.cancenSelBtn.TabIndex = 23;
            this.cancenSelBtn.Text = "取消选择";
            this.cancenSelBtn.Click += new System.EventHandler(this.cancenSelBtn_Click);
            // 
            // fileListBox
            // 
            this.fileListBox.AllowUserToAddRows = false;
            this.fileListBox.BackgroundColor = System.Drawing.Color.White;
            this.fileListBox.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.fileListBox.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Selected,
            this.FileName,
            this.FileSize});
            this.fileListBox.Location = new System.Drawing.Point(134, 33);
            this.fileListBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.fileListBox.Name = "fileListBox";
            this.fileListBox.RowHeadersVisible = false;
            this.fileListBox.RowTemplate.Height = 23;
            this.fileListBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fileListBox.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.fileListBox.ShowEditingIcon = false;
            this.fileListBox.Size = new System.Drawing.Size(665, 449);
            this.fileListBox.TabIndex = 22;
            // 
            // Selected
            // 
            this.Selected.HeaderText = "";
            this.Selected.Name = "Selected";
            this.Selected.Width = 40;
            // 
            // FileName
            // 
            this.FileName.HeaderText = "文件名称";
            this.FileName.Name = "FileName";
            this.FileName.ReadOnly = true;
            this.FileName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FileName.Width = 420;
            // 
            // FileSize
            // 
            this.FileSize.HeaderText = "大小(KB)";
            this.FileSize.Name = "FileSize";
            this.FileSize.ReadOnly = true;
            this.FileSize.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // selectAllBtn
            // 
            this.selectAllBtn.Font = new System.Drawing.Font("Arial", 9F);
            this.selectAllBtn.Location = new System.Drawing.Point(29, 132);
            this.selectAllBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.selectAllBtn.Name = "selectAllBtn";
            this.selectAllBtn.Size = new System.Drawing.Size(99, 29);
            this.selectAllBtn.TabIndex = 21;
            this.selectAllBtn.Text = "选择所有";
            this.selectAllBtn.Click += new System.EventHandler(this.selectAllBtn_Click);
            // 
            // GetFileBtn
            // 
            this.GetFileBtn.Font = new System.Drawing.Font("Arial", 9F);
            this.GetFileBtn.Location = new System.Drawing.Point(29, 76);
            this.GetFileBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.GetFileBtn.Name = "GetFileBtn";
            this.GetFileBtn.Size = new System.Drawing.Size(99, 29);
            this.GetFileBtn.TabIndex = 20;
            this.GetFileBtn.Text = "刷新目录";
            this.GetFileBtn.Click += new System.EventHandler(this.GetFileBtn_Click);
            // 
            // fileListBox1
            // 
            this.fileListBox1.FormattingEnabled = true;
            this.fileListBox1.ItemHeight = 17;
            this.fileListBox1.Location = new System.Drawing.Point(134, 60);
            this.fileListBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.fileListBox1.Name = "fileListBox1";
            this.fileListBox1.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.fileListBox1.Size = new System.Drawing.Size(523, 293);
            this.fileListBox1.TabIndex = 19;
            // 
            // cancelBtn
            // 
            this.cancelBtn.Font = new System.Drawing.Font("Arial", 9F);
            this.cancelBtn.Location = new System.Drawing.Point(645, 487);
            this.cancelBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(87, 26);
            this.cancelBtn.TabIndex = 18;
            this.cancelBtn.Text = "取消";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // okBtn
            // 
            this.okBtn.Font = new System.Drawing.Font("Arial", 9F);
            this.okBtn.Location = new System.Drawing.Point(553, 488);
            this.okBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(87, 26);
            this.okBtn.TabIndex = 17;
            this.okBtn.Text = "确定";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // formatSelect
            // 
            this.formatSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.formatSelect.Font = new System.Drawing.Font("Arial", 9F);
            this.formatSelect.Items.AddRange(new object[] {
            "All Images",
            "TIFF",
            "JPG",
            "BMP",
            "PDF"});
            this.formatSelect.Location = new System.Drawing.Point(134, 490);
            this.formatSelect.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.formatSelect.Name = "formatSelect";
            this.formatSelect.Size = new System.Drawing.Size(413, 23);
            this.formatSelect.TabIndex = 16;
            this.formatSelect.SelectedIndexChanged += new System.EventHandler(this.formatSelect_SelectedIndexChanged);
            // 
            // formatLbl
            // 
            this.formatLbl.Font = new System.Drawing.Font("Arial", 9F);
            this.formatLbl.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.formatLbl.Location = new System.Drawing.Point(19, 490);
            this.formatLbl.Name = "formatLbl";
            this.formatLbl.Size = new System.Drawing.Size(111, 23);
            this.formatLbl.TabIndex = 15;
            this.formatLbl.Text = "格式:";
            this.formatLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.formatLbl.Visible = false;
            this.formatLbl.Click += new System.EventHandler(this.formatLbl_Click);
            // 
            // fileLbl
            // 
            this.fileLbl.Font = new System.Drawing.Font("Arial", 9F);
            this.fileLbl.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.fileLbl.Location = new System.Drawing.Point(42, 33);
            this.fileLbl.Name = "fileLbl";
            this.fileLbl.Size = new System.Drawing.Size(86, 30);
            this.fileLbl.TabIndex = 13;
            this.fileLbl.Text = "文件清单:";
            this.fileLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.fileLbl.Click += new System.EventHandler(this.fileLbl_Click);
            // 
            // pathSelect
            // 
            this.pathSelect.Font = new System.Drawing.Font("Arial", 9F);
            this.pathSelect.Location = new System.Drawing.Point(689, 3);
            this.pathSelect.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pathSelect.Name = "pathSelect";
            this.pathSelect.Size = new System.Drawing.Size(61, 23);
            this.pathSelect.TabIndex = 12;
            this.pathSelect.Text = "浏览";
            this.pathSelect.Click += new System.EventHandler(this.pathSelect_Click);
            // 
            // pathTxt
            // 
            this.pathTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pathTxt.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pathTxt.Location = new System.Drawing.Point(134, 4);
            this.pathTxt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pathTxt.Name = "pathTxt";
            this.pathTxt.Size = new System.Drawing.Size(556, 21);
            this.pathTxt.TabIndex = 11;
            this.pathTxt.Text = "C:\\demo";
            this.pathTxt.TextChanged += new System.EventHandler(this.pathTxt_TextChanged);
            // 
            // pathLbl
            // 
            this.pathLbl.Font = new System.Drawing.Font("Arial", 9F);
            this.pathLbl.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.pathLbl.Location = new System.Drawing.Point(76, 3);
            this.pathLbl.Name = "pathLbl";
            this.pathLbl.Size = new System.Drawing.Size(54, 21);
            this.pathLbl.TabIndex = 10;
            this.pathLbl.Text = "路径:";
            this.pathLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.pathLbl.Click += new System.EventHandler(this.pathLbl_Click);
            // 
            // selectBrowserDialog
            // 
            this.selectBrowserDialog.Description = "Select the folder used to import file(s).";
            this.selectBrowserDialog.SelectedPath = "C:\\";
            // 
            // SelectImageFileFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(814, 518);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectImageFileFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择文件";
            this.Load += new System.EventHandler(this.SelectImageFileFrm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileListBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox formatSelect;
        private System.Windows.Forms.Label formatLbl;
        private System.Windows.Forms.Label fileLbl;
        private System.Windows.Forms.Button pathSelect;
        private System.Windows.Forms.TextBox pathTxt;
        private System.Windows.Forms.Label pathLbl;
        private System.Windows.Forms.FolderBrowserDialog selectBrowserDialog;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.ListBox fileListBox1;
        private System.Windows.Forms.Button GetFileBtn;
        private System.Windows.Forms.Button selectAllBtn;
        private System.Windows.Forms.DataGridView fileListBox;
        private System.Collections.Generic.List<string> selectFiles;
        private bool IsGridShow = true;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Selected;
        private System.Windows.Forms.DataGridViewTextBoxColumn FileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn FileSize;
        private System.Windows.Forms.Button cancenSelBtn;
    }
}
