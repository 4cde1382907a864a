using System;
using System.Collections.Generic;
using System.Windows.Forms;

using PrisaTix.XmlDocTypeExternal;

namespace PrisaTix.DrawUserCtrl
{
    /// <summary>
    /// 区域字段列表: one row per field of a doc type, its name and its Content (in the zone
    /// editor the area "Left,Top,Width,Height" of the page shown). Entering a row chooses the
    /// field the next drawn area goes to (FieldNameSelectorEvent).
    /// </summary>
    public class IndexDrawCtrl : UserControl
    {
        /// <summary>
        /// 选中字段事件
        /// </summary>
        public event FieldNameSelector FieldNameSelectorEvent;

        /// <summary>
        /// 区域类型: 0 auto zoom area, 1 barcode area, 2 template area
        /// </summary>
        public int ZoonType { get; set; }

        private DocType docType;
        private List<TextBox> valueTxts = new List<TextBox>();
        private const int RowHeight = 28;

        public IndexDrawCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示字段: with onlyZoonField, only the fields that take an area of the current
        /// ZoonType (auto zoom fields for 0, barcode fields for 1) are listed.
        /// </summary>
        public void Init2(DocType docType, bool onlyZoonField)
        {
            this.docType = docType;
            fieldPanl.SuspendLayout();
            fieldPanl.Controls.Clear();
            valueTxts.Clear();
            if (docType != null)
            {
                int row = 0;
                for (int i = 0; i < docType.Fields.Count; i++)
                {
                    Field field = docType.Fields.ItemByIndex(i);
                    if (onlyZoonField && !IsZoonField(field))
                    {
                        continue;
                    }
                    Label nameLbl = new Label();
                    nameLbl.AutoSize = false;
                    nameLbl.Location = new System.Drawing.Point(3, 6 + row * RowHeight);
                    nameLbl.Size = new System.Drawing.Size(110, 20);
                    nameLbl.Text = field.FieldName;
                    TextBox valueTxt = new TextBox();
                    valueTxt.Name = "valueTxt" + row;
                    valueTxt.Location = new System.Drawing.Point(116, 3 + row * RowHeight);
                    valueTxt.Width = Math.Max(100, fieldPanl.ClientSize.Width - 122);
                    valueTxt.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
                    valueTxt.Text = field.Content;
                    valueTxt.Tag = field;
                    valueTxt.Enter += new EventHandler(valueTxt_Enter);
                    fieldPanl.Controls.Add(nameLbl);
                    fieldPanl.Controls.Add(valueTxt);
                    valueTxts.Add(valueTxt);
                    row++;
                }
            }
            fieldPanl.ResumeLayout();
        }

        /// <summary>
        /// 采集数据: the text of each row goes back to its field's Content
        /// </summary>
        public void CollectData()
        {
            foreach (TextBox valueTxt in valueTxts)
            {
                ((Field)valueTxt.Tag).Content = valueTxt.Text;
            }
        }

        /// <summary>
        /// 字段值改变: the row of the field shows its new Content
        /// </summary>
        public void IndexDrawCtrl_FieldValueChanged(Field docTypeField)
        {
            foreach (TextBox valueTxt in valueTxts)
            {
                if (valueTxt.Tag == docTypeField)
                {
                    valueTxt.Text = docTypeField.Content;
                }
            }
        }

        private bool IsZoonField(Field field)
        {
            switch (ZoonType)
            {
                case 0:
                    return field.AutoZoom;
                case 1:
                    return field.BarcodeType != Field.FieldBarcodeType.NOTBARCODE;
                default:
                    return true;
            }
        }

        private void valueTxt_Enter(object sender, EventArgs e)
        {
            if (FieldNameSelectorEvent != null)
            {
                FieldNameSelectorEvent((Field)((TextBox)sender).Tag);
            }
        }

        #region 组件设计器生成的代码
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel fieldPanl;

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
            this.fieldPanl = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // fieldPanl
            // 
            this.fieldPanl.AutoScroll = true;
            this.fieldPanl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fieldPanl.Location = new System.Drawing.Point(0, 0);
            this.fieldPanl.Name = "fieldPanl";
            this.fieldPanl.Size = new System.Drawing.Size(350, 447);
            this.fieldPanl.TabIndex = 0;
            // 
            // IndexDrawCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.fieldPanl);
            this.Name = "IndexDrawCtrl";
            this.Size = new System.Drawing.Size(350, 447);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
