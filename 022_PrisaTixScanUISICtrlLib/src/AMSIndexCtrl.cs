/*
 * Builds label-and-editor rows from a document's visible fields and moves values both ways between
 * the editors and the fields. Init rebuilds the rows and then fills them from the document. The
 * fill must come second because it walks the field-to-editor map that the rebuild creates.
 * CollectData copies editable values back into the fields and, when the document folder still
 * exists, writes the document info xml. The map fieldEditors is the only link between a row and
 * its field, and every sync method goes through it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using PrisaTix.ExternalIndustryLib;
using PrisaTix.XmlDocTypeExternal;

namespace PrisaTix.ScanUISICtrlLib
{
    /// <summary>
    /// 文件级目录 (simple AMS): one row per visible field of the document, its name and an editor
    /// (a list for a field with option values). Fields that may not be edited are shown read-only.
    /// </summary>
    public class AMSIndexCtrl : UserControl
    {
        #region 成员
        /// <summary>
        /// Vertical step per row: with the first row at 4, the third visible field lands at 4 + 2 ×
        /// 28 = 60 and its label at 63.
        /// </summary>
        private const int RowHeight = 28;
        /// <summary>
        /// Width of the label column; editors start at LabelWidth + 8 = 128.
        /// </summary>
        private const int LabelWidth = 120;

        private IndustryConfigDAL industryConfigDAL;
        private XmlTypeDocument currentDoc;
        //字段与其编辑控件
        private Dictionary<Field, Control> fieldEditors = new Dictionary<Field, Control>();
        #endregion

        public AMSIndexCtrl()
        {
            InitializeComponent();
        }

        #region public method
        /// <summary>
        /// 初始化: shows the fields of the document; null shows none
        /// </summary>
        public void Init(IndustryConfigDAL industryConfigDAL, XmlTypeDocument doc)
        {
            this.industryConfigDAL = industryConfigDAL;
            this.currentDoc = doc;
            // The rows must exist before this fill, because SynsDocInfoToUIEx only writes into
            // editors already in fieldEditors.
            ShowFields();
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
            // Values from the UI go into the fields first, so the xml written below holds what was
            // typed.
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
            foreach (KeyValuePair<Field, Control> fieldEditor in fieldEditors)
            {
                // A null Content shows as empty text. A list editor may show text that is not
                // among its options, because the list also accepts typed text.
                fieldEditor.Value.Text = fieldEditor.Key.Content ?? "";
            }
        }

        /// <summary>
        /// 界面同步到文档信息: only the fields that may be edited take the values shown
        /// </summary>
        public void SynsUIToDocInfoEx()
        {
            foreach (KeyValuePair<Field, Control> fieldEditor in fieldEditors)
            {
                // Fields that may not be edited keep their document value even if their editor
                // text differs.
                if (fieldEditor.Key.IsEdit)
                {
                    fieldEditor.Key.Content = fieldEditor.Value.Text;
                }
            }
        }
        #endregion

        #region 字段
        private void ShowFields()
        {
            fieldPanl.SuspendLayout();
            // The old controls are copied out first so they can still be disposed after Clear
            // detaches them from the panel. The map is cleared too, so no stale editor stays
            // linked to a field.
            Control[] oldControls = new Control[fieldPanl.Controls.Count];
            fieldPanl.Controls.CopyTo(oldControls, 0);
            fieldPanl.Controls.Clear();
            foreach (Control control in oldControls)
            {
                control.Dispose();
            }
            fieldEditors.Clear();
            if (currentDoc != null && currentDoc.Fields != null)
            {
                int top = 4;
                // Hidden fields are skipped without advancing top, so the visible rows stay packed
                // with no gaps.
                for (int i = 0; i < currentDoc.Fields.Count; i++)
                {
                    Field field = currentDoc.Fields.ItemByIndex(i);
                    if (!field.Visible)
                    {
                        continue;
                    }
                    Label fieldLbl = new Label();
                    fieldLbl.Text = field.FieldName;
                    fieldLbl.Location = new System.Drawing.Point(4, top + 3);
                    fieldLbl.Size = new System.Drawing.Size(LabelWidth, RowHeight - 6);
                    fieldPanl.Controls.Add(fieldLbl);

                    Control editor = CreateEditor(field);
                    editor.Name = field.FieldName;
                    editor.Location = new System.Drawing.Point(LabelWidth + 8, top);
                    // With a 512-pixel client width the editor is 512 - 120 - 16 = 376 wide; a
                    // narrow panel still gets at least 100.
                    editor.Width = Math.Max(100, fieldPanl.ClientSize.Width - LabelWidth - 16);
                    editor.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
                    // The editor is disabled rather than left out, so fields that may not be
                    // edited still show their values.
                    editor.Enabled = field.IsEdit;
                    fieldPanl.Controls.Add(editor);
                    // Dictionary.Add throws if the same Field key comes a second time.
                    fieldEditors.Add(field, editor);
                    top += RowHeight;
                }
            }
            fieldPanl.ResumeLayout();
        }

        private Control CreateEditor(Field field)
        {
            // Only a field with at least one option gets a list; a null or empty option set gives
            // a plain text box.
            if (field.OptionValues != null && field.OptionValues.Count > 0)
            {
                ComboBox optionLst = new ComboBox();
                // DropDown, not DropDownList, so the user can also type a value that is not among
                // the options.
                optionLst.DropDownStyle = ComboBoxStyle.DropDown;
                foreach (DictionaryEntry optionValue in field.OptionValues)
                {
                    // Only each entry's value is listed and its key is not shown; a null value
                    // becomes an empty item.
                    optionLst.Items.Add(optionValue.Value == null ? "" : optionValue.Value.ToString());
                }
                return optionLst;
            }
            return new TextBox();
        }
        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel fieldPanl;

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
            this.fieldPanl = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // fieldPanl
            // 
            this.fieldPanl.AutoScroll = true;
            this.fieldPanl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fieldPanl.Location = new System.Drawing.Point(0, 0);
            this.fieldPanl.Name = "fieldPanl";
            this.fieldPanl.Size = new System.Drawing.Size(512, 430);
            this.fieldPanl.TabIndex = 0;
            // 
            // AMSIndexCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.fieldPanl);
            this.Name = "AMSIndexCtrl";
            this.Size = new System.Drawing.Size(512, 430);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
