/*
 * Shows a document's visible fields as rows of name and content in a grid, and writes the edited
 * contents back. Init stores the document, builds one row per visible field with that Field kept
 * in the row's Tag, and then fills the contents through SynsDocInfoToUIEx. CollectData copies the
 * grid values into the editable fields through SynsUIToDocInfoEx, then writes the document info
 * XML when the document's folder exists. Both sync methods read each row's Tag as a Field, so rows
 * should come only from Init.
 */
using System;
using System.IO;
using System.Windows.Forms;
using PrisaTix.ExternalIndustryLib;
using PrisaTix.XmlDocTypeExternal;

namespace PrisaTix.ScanUISICtrlLib
{
    /// <summary>
    /// 文件级目录 (AMS): the visible fields of the document in a grid of field names and values.
    /// Fields that may not be edited are read-only.
    /// </summary>
    public class AMSIndexCtrl2 : UserControl
    {
        #region 成员
        private IndustryConfigDAL industryConfigDAL;
        private XmlTypeDocument currentDoc;
        #endregion

        public AMSIndexCtrl2()
        {
            InitializeComponent();
        }

        #region public method
        /// <summary>
        /// 初始化: one row per visible field of the document; null shows none
        /// </summary>
        public void Init(IndustryConfigDAL industryConfigDAL, XmlTypeDocument doc)
        {
            this.industryConfigDAL = industryConfigDAL;
            this.currentDoc = doc;
            // Clearing first lets Init be called again for another document without keeping the
            // old rows; a null document leaves the grid empty.
            this.fieldGrid.Rows.Clear();
            if (doc != null && doc.Fields != null)
            {
                for (int i = 0; i < doc.Fields.Count; i++)
                {
                    Field field = doc.Fields.ItemByIndex(i);
                    // Hidden fields get no row, so a row's index need not match its field's index;
                    // the Tag is what ties a row to its field.
                    if (!field.Visible)
                    {
                        continue;
                    }
                    int rowIndex = this.fieldGrid.Rows.Add();
                    DataGridViewRow row = this.fieldGrid.Rows[rowIndex];
                    // Both sync methods cast the Tag back to Field, so every row must carry one.
                    row.Tag = field;
                    row.Cells[FieldNameCol.Name].Value = field.FieldName;
                    // Only the content cell follows IsEdit; the name column is read-only for all
                    // rows in the designer.
                    row.Cells[ContentCol.Name].ReadOnly = !field.IsEdit;
                }
            }
            // Contents are filled in a separate pass, so the same method can refresh the values
            // later without rebuilding the rows.
            SynsDocInfoToUIEx();
        }

        /// <summary>
        /// 采集数据: the values entered go into the document and its document info xml
        /// </summary>
        public void CollectData()
        {
            if (currentDoc == null)
            {
                return;
            }
            // The grid values go into the fields before the write, so the XML holds what the user
            // entered.
            SynsUIToDocInfoEx();
            // A saved document has left the batch with its folder; there is nothing to write.
            if (Directory.Exists(currentDoc.DocLocation))
            {
                currentDoc.OutPutToXml(CommonPath.GetDocumentInfoPath(currentDoc.DocLocation));
            }
        }

        /// <summary>
        /// 文档信息同步到界面
        /// </summary>
        public void SynsDocInfoToUIEx()
        {
            foreach (DataGridViewRow row in this.fieldGrid.Rows)
            {
                // A field with null Content shows as empty text.
                row.Cells[ContentCol.Name].Value = ((Field)row.Tag).Content ?? "";
            }
        }

        /// <summary>
        /// 界面同步到文档信息: only the fields that may be edited take the values shown
        /// </summary>
        public void SynsUIToDocInfoEx()
        {
            // A value still being typed is taken too.
            this.fieldGrid.EndEdit();
            foreach (DataGridViewRow row in this.fieldGrid.Rows)
            {
                Field field = (Field)row.Tag;
                // A field that may not be edited keeps its own content whatever its cell shows.
                if (field.IsEdit)
                {
                    object value = row.Cells[ContentCol.Name].Value;
                    // An emptied cell stores "" rather than null, which matches how null content
                    // is shown.
                    field.Content = value == null ? "" : value.ToString();
                }
            }
        }
        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView fieldGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn FieldNameCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn ContentCol;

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

        /// <summary>
        /// 设计器支持所需的方法。
        /// </summary>
        private void InitializeComponent()
        {
            this.fieldGrid = new System.Windows.Forms.DataGridView();
            this.FieldNameCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ContentCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.fieldGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // fieldGrid
            // 
            this.fieldGrid.AllowUserToAddRows = false;
            this.fieldGrid.AllowUserToDeleteRows = false;
            this.fieldGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.fieldGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FieldNameCol,
            this.ContentCol});
            this.fieldGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fieldGrid.Location = new System.Drawing.Point(0, 0);
            this.fieldGrid.Name = "fieldGrid";
            this.fieldGrid.RowHeadersVisible = false;
            this.fieldGrid.Size = new System.Drawing.Size(512, 430);
            this.fieldGrid.TabIndex = 0;
            // 
            // FieldNameCol
            // 
            this.FieldNameCol.HeaderText = "字段";
            this.FieldNameCol.Name = "FieldNameCol";
            this.FieldNameCol.ReadOnly = true;
            this.FieldNameCol.Width = 150;
            // 
            // ContentCol
            // 
            this.ContentCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ContentCol.HeaderText = "内容";
            this.ContentCol.Name = "ContentCol";
            // 
            // AMSIndexCtrl2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.fieldGrid);
            this.Name = "AMSIndexCtrl2";
            this.Size = new System.Drawing.Size(512, 430);
            ((System.ComponentModel.ISupportInitialize)(this.fieldGrid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
