/*
 * A WinForms panel for index entry: it lists the document types, shows the current document's
 * visible fields with one editor per field type, and writes each accepted value into the field and
 * at once into the document info xml. Init fills the type list and calls ShowDocument, which
 * selects the document's type and rebuilds the editors in ShowFields. Editors feed values back
 * through editor_ValueChanged, TakeEditorValue, UpdateFieldValue and then SaveDocumentInfo and the
 * validation add-on. The shared flag preventChangeEvent keeps changes made in code (list
 * selection, editor values, removing editors) from being taken as user edits. Navigation and
 * refresh collect every editor before handing control to the host, and ocrField, set by focusing
 * an editor or by the popup menu, receives recognized text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

using PrisaTix.DocTypeMC;
using PrisaTix.Documentlib;
using PrisaTix.ExternalIndustryLib;
using PrisaTix.IndexValidAddonLib;
using PrisaTix.SystemFunctionLib;
using PrisaTix.XmlDocTypeExternal;

namespace PrisaTix.IndexShowCtrl
{
    /// <summary>
    /// 选中字段
    /// </summary>
    public delegate void FieldNameSelector(Field docTypeField);

    /// <summary>
    /// 索引录入: the doc-type list and the fields of the current document, one editor per visible
    /// field by its type (text, number, date, option list). A value taken, or a doc type chosen,
    /// changes the document and is written to its document info xml at once.
    /// </summary>
    public class IndexShowUserCtrl : UserControl
    {
        #region 事件
        /// <summary>
        /// Raised by the navigation buttons with the menu type, after CollectData has taken the
        /// editors' values into the current document.
        /// </summary>
        public event UserMenuOPEventHanlder MenuItemClickEvent;
        /// <summary>
        /// 用户切换了单据类型
        /// </summary>
        public event DocTypChanged DocTypChangedEvent;
        /// <summary>
        /// 刷新（检索）当前文档
        /// </summary>
        public event RefreshDocument RefreshDocumentEvent;
        /// <summary>
        /// 开始区域识别 of an area for the chosen field
        /// </summary>
        public event StartDrawOcr StartDrawOcrEvent;
        /// <summary>
        /// 字段值已改变
        /// </summary>
        public event VoidEventHandler UpdateFieldValueEvent;
        /// <summary>
        /// 选中字段
        /// </summary>
        public event FieldNameSelector FieldNameSelectorEvent;
        /// <summary>
        /// 刷新开始（界面值采集之前）
        /// </summary>
        public event VoidEventHandler StartRefreshFieldValueEvent;
        /// <summary>
        /// 刷新结束
        /// </summary>
        public event VoidEventHandler RefreshFieldValueEvent;
        /// <summary>
        /// 识别结果已填入字段
        /// </summary>
        public event StartOcrSentenceCheckProcess SetOcrTestEvent;
        #endregion

        #region 成员
        /// <summary>
        /// Used both to show dates in the picker and to write them into the field, so a date that
        /// is written is shown the same way.
        /// </summary>
        private const string DateFormat = "yyyy-MM-dd";
        /// <summary>
        /// Vertical step between field rows: row n has its label at y = 7 + 30n and its editor at y
        /// = 4 + 30n, so the third visible row (row 2) puts its label at 67 and its editor at 64.
        /// </summary>
        private const int RowHeight = 30;

        /// <summary>
        /// Set by Init; docTypeRequest's type order is also the order of docTypeLst's items.
        /// </summary>
        private DocumentManager documentManager;
        private IndustryConfigDAL industryConfigDAL;
        private DocTypeRequest docTypeRequest;
        /// <summary>
        /// The document shown; null when there is none, and then no edit or save reaches any
        /// document.
        /// </summary>
        private XmlTypeDocument currentDoc;
        //识别结果填入的字段
        private Field ocrField;
        //字段与其编辑控件
        private Dictionary<Field, Control> fieldEditors = new Dictionary<Field, Control>();
        //避免触发事件
        private bool preventChangeEvent = false;
        //索引校验插件 (IsEnableIndexValidAddon), below the fields
        private IndexValidUserCtrl indexValid;
        #endregion

        /// <summary>
        /// 区域识别模式: an area drawn on the page is recognized into the chosen field
        /// </summary>
        public bool NeedDrawOcr { get; set; }

        /// <summary>
        /// Only the designer controls are built here; until Init supplies the manager,
        /// docTypeRequest is null and SelectDocType does nothing.
        /// </summary>
        public IndexShowUserCtrl()
        {
            InitializeComponent();
        }

        #region public
        /// <summary>
        /// 初始化: the doc types of the manager's list, the type of the settings chosen
        /// </summary>
        public void Init(DocumentManager documentManager)
        {
            this.documentManager = documentManager;
            this.industryConfigDAL = documentManager.IndustryConfigDAL;
            this.docTypeRequest = documentManager.DocTypeRequest;
            // The add-on is created once, so calling Init again does not add a second one.
            if (industryConfigDAL.IsEnableIndexValidAddon && indexValid == null)
            {
                indexValid = new IndexValidUserCtrl();
                indexValid.IsShow = true;
                indexValid.Dock = DockStyle.Bottom;
                // Its refresh request reruns validation on the document shown; its exception
                // update writes the field back into the editor and the xml.
                indexValid.RefreshDataEvent += new RefreshData(ExecuteIndexValid);
                indexValid.UpdateExceptionEvent += new UpdateException(indexValid_UpdateExceptionEvent);
                this.Controls.Add(indexValid);
                // Adding it scales it to the panel's font; it keeps the height it is made for.
                indexValid.Height = indexValid.ControlHeight;
            }
            try
            {
                // Filling and selecting the list must not count as the user switching type, or
                // docTypeLst_SelectedIndexChanged would re-type the current document.
                preventChangeEvent = true;
                docTypeLst.Items.Clear();
                // Items are added in DMSDocType order, so a list index equals an ItemByIndex
                // index; SelectDocType and docTypeLst_SelectedIndexChanged both rely on this.
                for (int i = 0; i < docTypeRequest.TotalDocType(); i++)
                {
                    docTypeLst.Items.Add(GetDocTypeName(docTypeRequest.DMSDocType.ItemByIndex(i)));
                }
                // The type saved in the settings is tried first. If it is missing (IndexOf gives
                // -1) and there are types, the request's current index is used; with no types, -1
                // leaves nothing selected.
                int index = -1;
                if (!string.IsNullOrEmpty(industryConfigDAL.CurrentDocTypeGuid))
                {
                    index = docTypeRequest.DMSDocType.IndexOf(docTypeRequest.DMSDocType.Item(industryConfigDAL.CurrentDocTypeGuid));
                }
                if (index < 0 && docTypeRequest.TotalDocType() > 0)
                {
                    index = docTypeRequest.CurrentDocTypeIndex;
                }
                docTypeLst.SelectedIndex = index;
            }
            finally
            {
                preventChangeEvent = false;
            }
            // The current document's own type, when it has one, then replaces the selection made
            // above.
            ShowDocument(documentManager.CurrentDocument, documentManager.TotalDocCount, documentManager.CurrentDocIndex);
        }

        /// <summary>
        /// 显示文档: its type in the list and its fields; null shows no field. docNo is the
        /// zero-based position of the document in the batch.
        /// </summary>
        public void ShowDocument(XmlTypeDocument doc, int totalCount, int docNo)
        {
            // The chosen OCR field belongs to the previous document's fields, so it is dropped.
            currentDoc = doc;
            ocrField = null;
            // For example docNo 0 of 5 shows "1/5"; a null document or a count of 0 shows "0/0".
            if (doc == null || totalCount <= 0)
            {
                docNoLbl.Text = "0/0";
            }
            else
            {
                docNoLbl.Text = string.Format("{0}/{1}", docNo + 1, totalCount);
            }
            if (doc != null)
            {
                SelectDocType(doc.DocType);
            }
            ShowFields();
        }

        /// <summary>
        /// 显示单据类型: chooses the type in the list; the document is not changed.
        /// </summary>
        public void ShowDocType(DocType docType)
        {
            SelectDocType(docType);
        }

        /// <summary>
        /// 刷新: the values in the editors are taken, then the host looks the document up again.
        /// </summary>
        public void RefreshDocument()
        {
            // Order: start event, take the editors' values, host refresh, end event.
            if (StartRefreshFieldValueEvent != null)
            {
                StartRefreshFieldValueEvent();
            }
            // Values not yet taken (text typed but not left) are written before the host looks the
            // document up again.
            CollectData();
            if (RefreshDocumentEvent != null)
            {
                RefreshDocumentEvent();
            }
            if (RefreshFieldValueEvent != null)
            {
                RefreshFieldValueEvent();
            }
        }

        /// <summary>
        /// 区域识别结果 goes into the chosen field (line breaks become spaces)
        /// </summary>
        public void GetOcrResult(string ocrResult)
        {
            if (ocrField == null || currentDoc == null)
            {
                return;
            }
            // "\r\n" is replaced first so it gives one space, not two: "AB\r\nCD\n" becomes "AB CD
            // " and then "AB CD".
            string value = (ocrResult == null ? "" : ocrResult).Replace("\r\n", " ").Replace("\n", " ").Replace("\r", " ").Trim();
            Control editor;
            // A field chosen from the popup menu may be hidden and have no editor; then only the
            // field's value is set.
            if (fieldEditors.TryGetValue(ocrField, out editor))
            {
                SetEditorValue(ocrField, editor, value);
            }
            UpdateFieldValue(ocrField, value);
            if (SetOcrTestEvent != null)
            {
                SetOcrTestEvent();
            }
        }

        /// <summary>
        /// 图像区域选择: in OCR mode the area is recognized into the chosen field.
        /// </summary>
        public void ZoonChangedEvent(int pageNo, int left, int top, int width, int height)
        {
            // Only in draw mode with a chosen field; the language is the settings' default, or 0
            // without settings.
            if (!NeedDrawOcr || ocrField == null || currentDoc == null)
            {
                return;
            }
            if (StartDrawOcrEvent != null)
            {
                StartDrawOcrEvent(pageNo, industryConfigDAL == null ? 0 : industryConfigDAL.DefaultOCRLan, left, top, width, height);
            }
        }

        /// <summary>
        /// 右键菜单识别: the area is recognized, in the language chosen there, into the named field.
        /// </summary>
        public void PopMenuOCRChangedEvent(int pageNo, int ocrLan, int left, int top, int width, int height, string fieldName)
        {
            if (currentDoc == null)
            {
                return;
            }
            // An unknown name is ignored; a known one becomes ocrField so GetOcrResult writes into
            // it, even when it has no editor.
            Field field = currentDoc.Fields.Item(fieldName);
            if (field == null)
            {
                return;
            }
            ocrField = field;
            if (StartDrawOcrEvent != null)
            {
                StartDrawOcrEvent(pageNo, ocrLan, left, top, width, height);
            }
        }

        /// <summary>
        /// The captions stay the designer's: the language file has no keys for this panel.
        /// </summary>
        public void ShowCaption()
        {
        }
        #endregion

        #region 字段
        /// <summary>
        /// One row per visible field: its name and an editor by its type.
        /// </summary>
        private void ShowFields()
        {
            fieldPanl.SuspendLayout();
            // Removing a focused editor makes it leave: that is not an edit of the new document.
            bool prevent = preventChangeEvent;
            try
            {
                preventChangeEvent = true;
                // The controls are copied out before Clear so they can be disposed after removal;
                // this frees the labels and editors of the previous document.
                Control[] oldControls = new Control[fieldPanl.Controls.Count];
                fieldPanl.Controls.CopyTo(oldControls, 0);
                fieldPanl.Controls.Clear();
                foreach (Control control in oldControls)
                {
                    control.Dispose();
                }
            }
            finally
            {
                preventChangeEvent = prevent;
            }
            // Cleared after disposal; its keys are the previous document's Field objects.
            fieldEditors.Clear();
            if (currentDoc != null)
            {
                int row = 0;
                // i counts all fields and row only the visible ones: the editor's name uses i, its
                // position uses row. With field 0 hidden, field 1 gets "fieldEditor1" at row 0, y
                // = 4.
                for (int i = 0; i < currentDoc.Fields.Count; i++)
                {
                    Field field = currentDoc.Fields.ItemByIndex(i);
                    if (!field.Visible)
                    {
                        continue;
                    }
                    Label nameLbl = new Label();
                    nameLbl.AutoSize = false;
                    nameLbl.Location = new System.Drawing.Point(3, 7 + row * RowHeight);
                    nameLbl.Size = new System.Drawing.Size(110, 20);
                    nameLbl.Text = field.FieldName;
                    Control editor = CreateEditor(field);
                    editor.Name = "fieldEditor" + i;
                    editor.Location = new System.Drawing.Point(116, 4 + row * RowHeight);
                    // Fills the panel less 122 px (116 left offset plus a margin), at least 100;
                    // the right anchor lets it grow with the panel.
                    editor.Width = Math.Max(100, fieldPanl.ClientSize.Width - 122);
                    editor.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
                    editor.Enabled = field.IsEdit;
                    // Tag carries the field back to editor_Enter and editor_ValueChanged.
                    editor.Tag = field;
                    editor.Enter += new EventHandler(editor_Enter);
                    fieldPanl.Controls.Add(nameLbl);
                    fieldPanl.Controls.Add(editor);
                    fieldEditors.Add(field, editor);
                    row++;
                }
            }
            fieldPanl.ResumeLayout();
            // Validation reruns on each rebuild, with a null document too.
            ExecuteIndexValid();
        }

        private Control CreateEditor(Field field)
        {
            Control editor;
            // Any field type other than date, option or number gets a plain text box.
            switch ((IndexTypeEnum)field.FieldType)
            {
                case IndexTypeEnum.DateIndex:
                    {
                        // The picker's check box stands for "no date"; its value is set before the
                        // handler is attached, so the first display is not taken as an edit.
                        DateTimePicker datePicker = new DateTimePicker();
                        datePicker.Format = DateTimePickerFormat.Custom;
                        datePicker.CustomFormat = DateFormat;
                        datePicker.ShowCheckBox = true;
                        editor = datePicker;
                        SetEditorValue(field, editor, field.Content);
                        datePicker.ValueChanged += new EventHandler(editor_ValueChanged);
                        break;
                    }
                case IndexTypeEnum.OptionIndex:
                    {
                        // The first item is empty so a field can be cleared; each option's Value
                        // is shown as text, null as "".
                        ComboBox optionLst = new ComboBox();
                        optionLst.DropDownStyle = ComboBoxStyle.DropDownList;
                        optionLst.Items.Add("");
                        foreach (DictionaryEntry optionValue in field.OptionValues)
                        {
                            optionLst.Items.Add(optionValue.Value == null ? "" : optionValue.Value.ToString());
                        }
                        editor = optionLst;
                        SetEditorValue(field, editor, field.Content);
                        optionLst.SelectedIndexChanged += new EventHandler(editor_ValueChanged);
                        break;
                    }
                case IndexTypeEnum.NumberIndex:
                    {
                        // A number is filtered per key and taken only on Enter or on leaving the
                        // box, not on each keystroke.
                        TextBox numberTxt = new TextBox();
                        numberTxt.Text = field.Content;
                        numberTxt.KeyPress += new KeyPressEventHandler(numberTxt_KeyPress);
                        numberTxt.KeyDown += new KeyEventHandler(textTxt_KeyDown);
                        numberTxt.Leave += new EventHandler(editor_ValueChanged);
                        editor = numberTxt;
                        break;
                    }
                default:
                    {
                        TextBox textTxt = new TextBox();
                        textTxt.Text = field.Content;
                        textTxt.KeyDown += new KeyEventHandler(textTxt_KeyDown);
                        textTxt.Leave += new EventHandler(editor_ValueChanged);
                        editor = textTxt;
                        break;
                    }
            }
            return editor;
        }

        /// <summary>
        /// Shows a value in a field's editor without taking it back as an edit.
        /// </summary>
        private void SetEditorValue(Field field, Control editor, string value)
        {
            bool prevent = preventChangeEvent;
            try
            {
                preventChangeEvent = true;
                if (editor is DateTimePicker)
                {
                    DateTimePicker datePicker = (DateTimePicker)editor;
                    DateTime date;
                    // An empty or unreadable date (invariant culture) unchecks the picker, so the
                    // editor then reads back as "".
                    if (!string.IsNullOrEmpty(value) && DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                    {
                        datePicker.Value = date;
                        datePicker.Checked = true;
                    }
                    else
                    {
                        datePicker.Checked = false;
                    }
                }
                else if (editor is ComboBox)
                {
                    ComboBox optionLst = (ComboBox)editor;
                    // A null value is looked up as "", which is always item 0.
                    int index = optionLst.Items.IndexOf(value == null ? "" : value);
                    // A value that is not one of the options is still shown.
                    if (index < 0)
                    {
                        // Add returns the new item's index, which is then selected.
                        index = optionLst.Items.Add(value);
                    }
                    // Setting the index raises SelectedIndexChanged, which the flag makes
                    // editor_ValueChanged ignore.
                    optionLst.SelectedIndex = index;
                }
                else
                {
                    editor.Text = value;
                }
            }
            finally
            {
                preventChangeEvent = prevent;
            }
        }

        /// <summary>
        /// The value an editor holds, as the field keeps it: a date as yyyy-MM-dd ("" unchecked),
        /// a number only when it reads as one (else null: not taken).
        /// </summary>
        private string GetEditorValue(Field field, Control editor)
        {
            if (editor is DateTimePicker)
            {
                DateTimePicker datePicker = (DateTimePicker)editor;
                return datePicker.Checked ? datePicker.Value.ToString(DateFormat, CultureInfo.InvariantCulture) : "";
            }
            if (editor is ComboBox)
            {
                return ((ComboBox)editor).SelectedItem == null ? "" : ((ComboBox)editor).SelectedItem.ToString();
            }
            // A number field's non-empty text must read as an invariant decimal with sign,
            // thousands separators and a point: "1,234.5" passes, "-" alone gives null. An empty
            // number field gives "".
            string text = editor.Text.Trim();
            if ((IndexTypeEnum)field.FieldType == IndexTypeEnum.NumberIndex && text.Length > 0)
            {
                decimal number;
                if (!decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
                {
                    return null;
                }
            }
            return text;
        }

        /// <summary>
        /// 采集数据: every editor's value into its field
        /// </summary>
        public void CollectData()
        {
            // Each take writes the xml and raises events only when the value changed.
            foreach (KeyValuePair<Field, Control> fieldEditor in fieldEditors)
            {
                TakeEditorValue(fieldEditor.Key, fieldEditor.Value);
            }
        }

        /// <summary>
        /// A value that is not a number in a number field is not taken: the editor shows the
        /// field's value again.
        /// </summary>
        private void TakeEditorValue(Field field, Control editor)
        {
            // Null means a rejected number: the editor is reset to the stored content, so "-"
            // reverts to the previous value.
            string value = GetEditorValue(field, editor);
            if (value == null)
            {
                SetEditorValue(field, editor, field.Content);
                return;
            }
            UpdateFieldValue(field, value);
        }

        /// <summary>
        /// 更新字段值 and write the document info xml
        /// </summary>
        private void UpdateFieldValue(Field field, string value)
        {
            // An unchanged value writes nothing and raises nothing. Otherwise the order is: set,
            // save, validate, notify.
            if (currentDoc == null || field.Content == value)
            {
                return;
            }
            field.Content = value;
            SaveDocumentInfo();
            ExecuteIndexValid();
            if (UpdateFieldValueEvent != null)
            {
                UpdateFieldValueEvent();
            }
        }

        /// <summary>
        /// 索引校验: the add-on checks the document shown and shows its result
        /// </summary>
        private void ExecuteIndexValid()
        {
            if (indexValid != null)
            {
                // currentDoc may be null here; the add-on receives it as it is.
                indexValid.Execute(currentDoc, industryConfigDAL);
            }
        }

        /// <summary>
        /// The add-on wrote the exception chosen in its list into the field: its editor shows it
        /// and the document info xml is written, as for a value typed.
        /// </summary>
        private void indexValid_UpdateExceptionEvent()
        {
            Field field = currentDoc.Fields.Item(IndexValidUserCtrl.ExceptionFieldName);
            Control editor;
            if (field != null && fieldEditors.TryGetValue(field, out editor))
            {
                // A hidden exception field has no editor; its value is then only saved.
                SetEditorValue(field, editor, field.Content);
            }
            // Unlike UpdateFieldValue, validation is not rerun here.
            SaveDocumentInfo();
            if (UpdateFieldValueEvent != null)
            {
                UpdateFieldValueEvent();
            }
        }

        private void SaveDocumentInfo()
        {
            // The xml is written only when DocLocation names an existing folder; otherwise the
            // changes stay in memory.
            if (currentDoc == null || string.IsNullOrEmpty(currentDoc.DocLocation) || !Directory.Exists(currentDoc.DocLocation))
            {
                return;
            }
            currentDoc.OutPutToXml(CommonPath.GetDocumentInfoPath(currentDoc.DocLocation));
        }
        #endregion

        #region 单据类型
        private string GetDocTypeName(DocType docType)
        {
            // The English name is shown; the Chinese one is used when the English one is empty.
            if (!string.IsNullOrEmpty(docType.Name.NameEng))
            {
                return docType.Name.NameEng;
            }
            return docType.Name.NameChs;
        }

        private void SelectDocType(DocType docType)
        {
            if (docType == null || docTypeRequest == null)
            {
                return;
            }
            // The type is found by GUID in the request's list; the index must also be within the
            // list items built by Init.
            int index = docTypeRequest.DMSDocType.IndexOf(docTypeRequest.DMSDocType.Item(docType.GUID));
            if (index < 0 || index >= docTypeLst.Items.Count)
            {
                return;
            }
            try
            {
                // The selection is made in code, so it must not re-type the document.
                preventChangeEvent = true;
                docTypeLst.SelectedIndex = index;
            }
            finally
            {
                preventChangeEvent = false;
            }
        }

        /// <summary>
        /// 切换单据类型: the current document takes a copy of the chosen type; values of fields
        /// of the same name are kept.
        /// </summary>
        private void docTypeLst_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a selection made by the user with a type chosen goes on.
            if (preventChangeEvent || docTypeRequest == null || docTypeLst.SelectedIndex < 0)
            {
                return;
            }
            DocType docType = docTypeRequest.DMSDocType.ItemByIndex(docTypeLst.SelectedIndex);
            if (docType == null)
            {
                return;
            }
            // Choosing the document's own type leaves it untouched, but DocTypChangedEvent is
            // still raised.
            if (currentDoc != null && currentDoc.DocType.GUID != docType.GUID)
            {
                // Values still in the editors are taken into the old fields first, so they can be
                // carried over.
                CollectData();
                // A copy, so values written into the document's fields do not change the type held
                // in the request.
                DocType newDocType = new DocType();
                newDocType.Clone(docType);
                // For example, with old "Amount" = "12" and a new type with "Amount" and "Date",
                // Amount keeps "12" and Date keeps the type's content. Fields found only in the
                // old type are dropped.
                for (int i = 0; i < newDocType.Fields.Count; i++)
                {
                    Field oldField = currentDoc.Fields.Item(newDocType.Fields.ItemByIndex(i).FieldName);
                    if (oldField != null)
                    {
                        newDocType.Fields.ItemByIndex(i).Content = oldField.Content;
                    }
                }
                currentDoc.DocType = newDocType;
                SaveDocumentInfo();
                // ocrField refers to a field of the old type, so it is cleared before the rebuild.
                ocrField = null;
                ShowFields();
                if (UpdateFieldValueEvent != null)
                {
                    UpdateFieldValueEvent();
                }
            }
            if (DocTypChangedEvent != null)
            {
                DocTypChangedEvent(docType);
            }
        }
        #endregion

        #region 事件响应
        private void editor_Enter(object sender, EventArgs e)
        {
            // Focusing an editor chooses its field for area OCR and tells the host.
            Field field = (Field)((Control)sender).Tag;
            ocrField = field;
            if (FieldNameSelectorEvent != null)
            {
                FieldNameSelectorEvent(field);
            }
        }

        private void editor_ValueChanged(object sender, EventArgs e)
        {
            // Changes made in code under the flag are not taken.
            if (preventChangeEvent)
            {
                return;
            }
            Control editor = (Control)sender;
            TakeEditorValue((Field)editor.Tag, editor);
        }

        private void textTxt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // The key is suppressed so Enter takes the value without leaving the box.
                e.SuppressKeyPress = true;
                editor_ValueChanged(sender, EventArgs.Empty);
            }
        }

        /// <summary>
        /// A number field takes digits, one decimal point and a leading minus sign.
        /// </summary>
        private void numberTxt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as Backspace, and digits, always pass.
            if (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
            {
                return;
            }
            TextBox numberTxt = (TextBox)sender;
            if (e.KeyChar == '.' && numberTxt.Text.IndexOf('.') < 0)
            {
                return;
            }
            // A minus is accepted only at caret position 0 and only when there is none yet. Pasted
            // text is not filtered here; GetEditorValue's parse rejects it instead.
            if (e.KeyChar == '-' && numberTxt.SelectionStart == 0 && numberTxt.Text.IndexOf('-') < 0)
            {
                return;
            }
            // Handled drops the character.
            e.Handled = true;
        }

        private void RaiseMenuItemClick(MenuOPTypeEnum menuType)
        {
            if (MenuItemClickEvent != null)
            {
                MenuItemClickEvent(menuType);
            }
        }

        /// <summary>
        /// Each navigation button takes the editors' values before the host moves, so edits to the
        /// current document are written first.
        /// </summary>
        private void firstDocBtn_Click(object sender, EventArgs e)
        {
            CollectData();
            RaiseMenuItemClick(MenuOPTypeEnum.FirstDocument);
        }

        private void previousDocBtn_Click(object sender, EventArgs e)
        {
            CollectData();
            RaiseMenuItemClick(MenuOPTypeEnum.PreviousDocument);
        }

        private void nextDocBtn_Click(object sender, EventArgs e)
        {
            CollectData();
            RaiseMenuItemClick(MenuOPTypeEnum.NextDocument);
        }

        private void lastDocBtn_Click(object sender, EventArgs e)
        {
            CollectData();
            RaiseMenuItemClick(MenuOPTypeEnum.LastDocument);
        }

        #endregion

        #region 组件设计器生成的代码
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel topPanl;
        private System.Windows.Forms.Label docTypeLbl;
        private System.Windows.Forms.ComboBox docTypeLst;
        private System.Windows.Forms.Button firstDocBtn;
        private System.Windows.Forms.Button previousDocBtn;
        private System.Windows.Forms.Label docNoLbl;
        private System.Windows.Forms.Button nextDocBtn;
        private System.Windows.Forms.Button lastDocBtn;
        private System.Windows.Forms.Panel fieldPanl;

        /// <summary>
        /// Frees the designer's components; the field editors are children of fieldPanl and are
        /// disposed with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// fieldPanl is added before topPanl, so topPanl docks first at the top and fieldPanl fills
        /// the rest. indexValid, added later by Init, docks at the bottom and takes its space from
        /// fieldPanl.
        /// </summary>
        private void InitializeComponent()
        {
            this.topPanl = new System.Windows.Forms.Panel();
            this.docTypeLbl = new System.Windows.Forms.Label();
            this.docTypeLst = new System.Windows.Forms.ComboBox();
            this.firstDocBtn = new System.Windows.Forms.Button();
            this.previousDocBtn = new System.Windows.Forms.Button();
            this.docNoLbl = new System.Windows.Forms.Label();
            this.nextDocBtn = new System.Windows.Forms.Button();
            this.lastDocBtn = new System.Windows.Forms.Button();
            this.fieldPanl = new System.Windows.Forms.Panel();
            this.topPanl.SuspendLayout();
            this.SuspendLayout();
            // 
            // topPanl
            // 
            this.topPanl.Controls.Add(this.docTypeLbl);
            this.topPanl.Controls.Add(this.docTypeLst);
            this.topPanl.Controls.Add(this.firstDocBtn);
            this.topPanl.Controls.Add(this.previousDocBtn);
            this.topPanl.Controls.Add(this.docNoLbl);
            this.topPanl.Controls.Add(this.nextDocBtn);
            this.topPanl.Controls.Add(this.lastDocBtn);
            this.topPanl.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanl.Name = "topPanl";
            this.topPanl.Size = new System.Drawing.Size(350, 62);
            this.topPanl.TabIndex = 0;
            // 
            // docTypeLbl
            // 
            this.docTypeLbl.Location = new System.Drawing.Point(3, 8);
            this.docTypeLbl.Name = "docTypeLbl";
            this.docTypeLbl.Size = new System.Drawing.Size(110, 20);
            this.docTypeLbl.Text = "Document type:";
            // 
            // docTypeLst
            // 
            this.docTypeLst.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.docTypeLst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.docTypeLst.Location = new System.Drawing.Point(116, 4);
            this.docTypeLst.Name = "docTypeLst";
            this.docTypeLst.Size = new System.Drawing.Size(228, 23);
            this.docTypeLst.TabIndex = 0;
            this.docTypeLst.SelectedIndexChanged += new System.EventHandler(this.docTypeLst_SelectedIndexChanged);
            // 
            // firstDocBtn
            // 
            this.firstDocBtn.Location = new System.Drawing.Point(116, 33);
            this.firstDocBtn.Name = "firstDocBtn";
            this.firstDocBtn.Size = new System.Drawing.Size(32, 24);
            this.firstDocBtn.TabIndex = 1;
            this.firstDocBtn.Text = "|<";
            this.firstDocBtn.Click += new System.EventHandler(this.firstDocBtn_Click);
            // 
            // previousDocBtn
            // 
            this.previousDocBtn.Location = new System.Drawing.Point(150, 33);
            this.previousDocBtn.Name = "previousDocBtn";
            this.previousDocBtn.Size = new System.Drawing.Size(32, 24);
            this.previousDocBtn.TabIndex = 2;
            this.previousDocBtn.Text = "<";
            this.previousDocBtn.Click += new System.EventHandler(this.previousDocBtn_Click);
            // 
            // docNoLbl
            // 
            this.docNoLbl.Location = new System.Drawing.Point(184, 37);
            this.docNoLbl.Name = "docNoLbl";
            this.docNoLbl.Size = new System.Drawing.Size(60, 18);
            this.docNoLbl.Text = "0/0";
            this.docNoLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nextDocBtn
            // 
            this.nextDocBtn.Location = new System.Drawing.Point(246, 33);
            this.nextDocBtn.Name = "nextDocBtn";
            this.nextDocBtn.Size = new System.Drawing.Size(32, 24);
            this.nextDocBtn.TabIndex = 3;
            this.nextDocBtn.Text = ">";
            this.nextDocBtn.Click += new System.EventHandler(this.nextDocBtn_Click);
            // 
            // lastDocBtn
            // 
            this.lastDocBtn.Location = new System.Drawing.Point(280, 33);
            this.lastDocBtn.Name = "lastDocBtn";
            this.lastDocBtn.Size = new System.Drawing.Size(32, 24);
            this.lastDocBtn.TabIndex = 4;
            this.lastDocBtn.Text = ">|";
            this.lastDocBtn.Click += new System.EventHandler(this.lastDocBtn_Click);
            // 
            // fieldPanl
            // 
            this.fieldPanl.AutoScroll = true;
            this.fieldPanl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fieldPanl.Name = "fieldPanl";
            this.fieldPanl.Size = new System.Drawing.Size(350, 118);
            this.fieldPanl.TabIndex = 1;
            // 
            // IndexShowUserCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.fieldPanl);
            this.Controls.Add(this.topPanl);
            this.Name = "IndexShowUserCtrl";
            this.Size = new System.Drawing.Size(350, 180);
            this.topPanl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
