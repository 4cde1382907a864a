/*
 * Lets the user pick one editable, visible metadata field of the default document type and type a
 * value for it, then hands the field name and value back through BatchUpdateFieldName and
 * BatchUpdateValue when the form closes with OK. Init loads the doc-type request XML and fills the
 * drop-down. Choosing a field puts its DefaultValue into the text box, and the save button reads
 * the final pair.
 */
using System.Windows.Forms;
using PrisaTix.DocTypeMC;
using PrisaTix.XmlDocTypeExternal;

namespace PrisaTix.ScanUISICtrlLib
{
    public partial class BatchModifyFieldFrm : Form
    {
        /// <summary>
        /// Created on the first Init and then kept, so a later Init call reloads the same request
        /// object instead of making a new one.
        /// </summary>
        private DocTypeRequest docTypeRequest;
        private Fields fields;
        /// <summary>
        /// Shared scratch slot: Init uses it as the loop variable, and afterwards it holds the
        /// field that matches the drop-down's current text.
        /// </summary>
        private Field fieldInfo;

        // 是否停止事件触发，避免不必要的界面刷新
        private bool preventDataChanged;

        public BatchModifyFieldFrm()
        {
            InitializeComponent();
            // Enter runs the save handler and Esc the exit handler; both set DialogResult in code,
            // as the designer assigns none to these buttons.
            this.AcceptButton = this.okBtn;
            this.CancelButton = this.cancelBtn;
            Init();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {
            try
            {
                this.metaDataList.Items.Clear();
                // Suppresses the selection handler while the list is rebuilt and index 0 is set,
                // since Init fills the text box itself below. The finally block clears the flag
                // even on an early return or an exception.
                this.preventDataChanged = true;

                if (null == this.docTypeRequest)
                {
                    this.docTypeRequest = new DocTypeRequest();
                }
                this.docTypeRequest.LoadRequestXml();
                // If there are no fields, the list stays empty and fields is not assigned. The
                // selection handler needs it to be assigned; okBtn checks for it.
                if (
                    null == this.docTypeRequest.DMSDocType ||
                    null == this.docTypeRequest.DMSDocType.DefaultDocType ||
                    null == this.docTypeRequest.DMSDocType.DefaultDocType.Fields ||
                    this.docTypeRequest.DMSDocType.DefaultDocType.Fields.Count <= 0)
                {
                    return;
                }
                this.fields = this.docTypeRequest.DMSDocType.DefaultDocType.Fields;
                for (int i = 0; i < fields.Count; i++)
                {
                    this.fieldInfo = this.fields.ItemByIndex(i);
                    // Fields that are not both editable and visible stay in fields but are never
                    // offered.
                    if (this.fieldInfo.IsEdit && this.fieldInfo.Visible)
                    {
                        this.metaDataList.Items.Add(this.fieldInfo.FieldName);
                    }
                }
                // With an empty list, setting index 0 throws, so nothing is selected then.
                if (this.metaDataList.Items.Count <= 0)
                {
                    return;
                }
                this.metaDataList.SelectedIndex = 0;
                // Fields are looked up by their displayed name, so the drop-down text must match a
                // FieldName in fields.
                this.fieldInfo = this.fields.Item(this.metaDataList.Text);
                this.metaDataValueTxt.Text = this.fieldInfo.DefaultValue;
            }
            finally
            {
                this.preventDataChanged = false;
            }
        }

        /// <summary>
        /// 元数据选择事件
        /// </summary>
        private void metaDataList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.preventDataChanged)
            {
                return;
            }
            // Picking another field replaces whatever was typed with that field's DefaultValue.
            this.fieldInfo = this.fields.Item(this.metaDataList.Text);
            this.metaDataValueTxt.Text = this.fieldInfo.DefaultValue;
        }

        /// <summary>
        /// 获取批量更新字段名
        /// </summary>
        public string BatchUpdateFieldName { get; set; }

        /// <summary>
        /// 获取批量更新字段值
        /// </summary>
        public string BatchUpdateValue { get; set; }

        /// <summary>
        /// 保存
        /// </summary>
        private void okBtn_Click(object sender, System.EventArgs e)
        {
            // With no field list loaded or nothing selected, the click does nothing and the form
            // stays open.
            if (null == this.fields || this.metaDataList.SelectedIndex < 0)
            {
                return;
            }
            this.fieldInfo = this.fields.Item(this.metaDataList.Text);
            this.BatchUpdateFieldName = this.fieldInfo.FieldName;
            this.BatchUpdateValue = this.metaDataValueTxt.Text;
            // Setting DialogResult closes the form when it is shown as a dialog, and the caller
            // then reads the two properties.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 关闭
        /// </summary>
        private void cancelBtn_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
