/*
 * A WinForms user control for editing the image zones of a document type's fields, either
 * auto-zoom areas (ZoonType 0) or barcode areas (ZoonType 1). The index panel on the left lists
 * the fields and the image viewer on the right shows the page images. Each field's FieldSetting is
 * the working copy of its areas, and its Content holds the area string for the page on screen.
 * Init opens template editing, where named templates in DocTypeSettings are copied into the fields
 * by SynsTemplateSettingToField and written back by SynsFieldSettingToTemplate. InitDocument opens
 * one document, hides the template panel and saves into that document's own DocTypeSetting. Save
 * and Cancel end the session by raising SaveEvent or CloseEvent for the host.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using PrisaTix.XmlDocTypeExternal;
using PrisaTix.DrawUserCtrl;

using PrisaTix.SystemAdminUserCtrl;
using PrisaTix.UIXMlLib;
using PrisaTix.XmlDocTypeExternal.DocTypeExternal;

namespace PrisaTix.SystemAdminUserCtrl
{
    /// <summary>
    /// Init or InitDocument must run before any button or combo handler, because every handler
    /// dereferences selDocType and its Fields.
    /// </summary>
    public class ZoonAreaMCCtrl : UserControl
    {
        //可设置Zoon区域对应的图片加载
        private List<string> templateFilePaths;
        //选取的索引类型信息
        private XmlDocTypeExternal.DocType selDocType;
        /// <summary>
        /// Set only by InitDocument. SaveCurrentTemplate writes into its DocTypeSetting whenever
        /// the template panel is hidden.
        /// </summary>
        private XmlDocTypeExternal.XmlTypeDocument selDoc;

        //外部调用接口
        //保存按钮事件
        public event SaveZoonOP SaveEvent;
        //关闭按钮事件
        public event CloseZoonOP CloseEvent;

        /// <summary>
        /// 当前用于设置自动区域的类型
        /// Zoon自动区域设置（0）；Zoon条码设置（1）；TemplateZoon域区域设置(2)
        /// </summary>
        private int ZoonType;

        //避免触发事件标记
        bool preventChangeEvent = false;


        /// <summary>
        /// 自动区域控制框类构造函数
        /// </summary>
        public ZoonAreaMCCtrl()
        {
            // The child controls must exist before ShowCaption runs.
            InitializeComponent();
            // Replaces the English designer texts with localized captions from UIReadIO.
            ShowCaption();
        }

        /// <summary>
        /// 图表查看控件装载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imageViewerCtrl_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 加载指定索引类型自动缩放模版设置
        /// </summary>
        /// <param name="selDocType">选取的索引类型</param>
        private void LoadZoonTemplates(XmlDocTypeExternal.DocType selDocType)
        {
            try
            {
                //避免触发事件
                this.preventChangeEvent = true;
                // With no templates, every field's FieldSetting is cleared so no areas from an
                // earlier template remain, and the combo is left alone.
                if (selDocType.DocTypeSettings == null || selDocType.DocTypeSettings.Count <= 0)
                {
                    for (int i = 0; i < selDocType.Fields.Count; i++)
                        selDocType.Fields.ItemByIndex(i).FieldSetting.Clear();
                    return;
                }
                // Items are added while the flag is set, so filling the combo cannot trigger a
                // template load.
                for (int i = 0; i < selDocType.DocTypeSettings.Count; i++)
                {
                    XmlDocTypeExternal.DocTypeExternal.DocTypeSetting docTypeSetting = selDocType.DocTypeSettings.ItemByIndex(i);
                    this.tmplateNameLst.Items.Add(docTypeSetting.TemplateName);
                }
                // The default template becomes current and is copied into the fields.
                // SynsTemplateSettingToField also sets the combo text, and the flag keeps that
                // change from re-entering LoadCurrentTemplate.
                selDocType.DocTypeSettings.CurrentDocTypeSetting = selDocType.DocTypeSettings.DefaultTemplate();
                SynsTemplateSettingToField(selDocType.DocTypeSettings.CurrentDocTypeSetting, selDocType);
            }
            finally
            {
                this.preventChangeEvent = false;
            }
        }

        /// <summary>
        /// 加载索引信息对应图片文件
        /// </summary>
        public void InitDocument(XmlTypeDocument documentInfo, string documentInfoXmlPath, List<string> imageFilePaths, int ZoonType)
        {
            //Zoon区域不支持加载图片
            loadImageBtn.Visible = false;
            // In document mode the template panel is hidden. Because of that, SaveCurrentTemplate
            // later targets selDoc.DocTypeSetting rather than a shared template.
            loadMultiImageBtn.Visible = false;
            this.templateSettingPanl.Visible = false;
            this.selDoc = documentInfo;
            this.selDocType = documentInfo.DocType;

            //判断是否需要模板设置
            if (!this.selDoc.IsUpdateZone && this.selDocType.SupportQCIndexZone)
            {
                // A template is applied only the first time a document is opened (IsUpdateZone
                // false) and only when the doc type supports QC index zones.
                XmlDocTypeExternal.DocTypeExternal.DocTypeSetting defaultTemplate = null;
                if (this.selDocType.SupportQCZoneTemplate && this.selDocType.Fields.ZoomTemplateField() != null)
                {
                    // The zoom template field's current Content names the template to use. If no
                    // template has that name, Item returns nothing usable and no template is
                    // applied.
                    string templateName = this.selDocType.Fields.ZoomTemplateField().Content;

                    defaultTemplate = this.selDocType.DocTypeSettings.Item(templateName);// default field
                }
                else
                {
                    defaultTemplate = this.selDocType.DocTypeSettings.DefaultTemplate();// default template
                }
                if (defaultTemplate != null)
                {
                    // Copies the chosen template into the document's own DocTypeSetting and then
                    // into the fields. Later edits are saved to the document's setting, not to the
                    // named template.
                    this.selDoc.DocTypeSetting.Clone(defaultTemplate);// field settings
                    SynsTemplateSettingToField(this.selDoc.DocTypeSetting, selDocType);
                }
            }

            // Set after the template step, so opening the same document again skips it and keeps
            // the zones already edited.
            this.selDoc.IsUpdateZone = true;
            this.docTypeXmlPath = documentInfoXmlPath;
            this.ZoonType = ZoonType;
            this.imageViewerCtrl.ZoonType = ZoonType;
            this.imageViewerCtrl.selDocType = this.selDocType;
            this.indexDrawCtrl.ZoonType = this.ZoonType;
            // These wires are added on every Init or InitDocument call: field selection in the
            // index panel goes to the viewer, value changes in the viewer go back to the index
            // panel, and page changes come here.
            this.indexDrawCtrl.FieldNameSelectorEvent += new FieldNameSelector(this.imageViewerCtrl.ImageViewerCtrl_FieldNameSelector);
            this.imageViewerCtrl.FieldValueChangedEvent += new FieldValueChanged(this.indexDrawCtrl.IndexDrawCtrl_FieldValueChanged);
            this.imageViewerCtrl.PageNoChangedEvent += new PageNoChanged(imageViewerCtrl_PageNoChangedEvent);

            // Each field's Content is loaded with its page-1 area for the current ZoonType. It is
            // blanked first, so a field with no page-1 area shows empty. For example, with
            // ZoonType 1 a field whose page-1 BarcodeArea is set shows that string.
            for (int i = 0; i < this.selDocType.Fields.Count; i++)
            {
                switch (ZoonType)
                {
                    case 0:
                        selDocType.Fields.ItemByIndex(i).Content = "";
                        if (selDocType.Fields.ItemByIndex(i).FieldSetting.ImageArea.Count > 0)
                        {
                            if (this.selDocType.Fields.ItemByIndex(i).FieldSetting.ImageArea.Item(1) != null)
                            {
                                this.selDocType.Fields.ItemByIndex(i).Content = this.selDocType.Fields.ItemByIndex(i).FieldSetting.ImageArea.Item(1).AutoZoomArea;
                            }
                        }
                        break;
                    case 1:
                        {
                            this.selDocType.Fields.ItemByIndex(i).Content = "";
                            if (selDocType.Fields.ItemByIndex(i).FieldSetting.ImageArea.Count > 0)
                            {
                                if (this.selDocType.Fields.ItemByIndex(i).FieldSetting.ImageArea.Item(1) != null)
                                {
                                    this.selDocType.Fields.ItemByIndex(i).Content = this.selDocType.Fields.ItemByIndex(i).FieldSetting.ImageArea.Item(1).BarcodeArea;
                                }
                            }
                            break;
                        }
                    default:
                        break;
                }
            }

            // Runs after Content is filled so the index panel shows the page-1 areas.
            this.indexDrawCtrl.Init2(this.selDocType, true);

            if (templateFilePaths == null)
            {
                templateFilePaths = new List<string>();
            }
            else
                templateFilePaths.Clear();
            // Caller-supplied images replace the list only when there is at least one.
            // DisplayImage is still called with an empty list otherwise.
            if (imageFilePaths != null && imageFilePaths.Count > 0)
            {
                templateFilePaths.Clear();
                templateFilePaths.AddRange(imageFilePaths);
            }
            //显示导入文件
            this.imageViewerCtrl.DisplayImage(templateFilePaths);
        }

        /// <summary>
        /// 加载索引信息对应图片文件
        /// </summary>
        private string docTypeXmlPath = "";
        /// <summary>
        /// Template-editing mode; the template panel stays visible. LoadZoonTemplates runs first so
        /// the fields already hold the default template's areas before Content is filled from them.
        /// </summary>
        public void Init(XmlDocTypeExternal.DocType selDocType, string docTypeXmlPath, int ZoonType)
        {
            this.docTypeXmlPath = docTypeXmlPath;
            this.selDocType = selDocType;
            this.ZoonType = ZoonType;
            LoadZoonTemplates(selDocType);
            this.imageViewerCtrl.ZoonType = ZoonType;
            this.imageViewerCtrl.selDocType = this.selDocType;
            this.indexDrawCtrl.ZoonType = this.ZoonType;



            this.indexDrawCtrl.FieldNameSelectorEvent += new FieldNameSelector(this.imageViewerCtrl.ImageViewerCtrl_FieldNameSelector);
            this.imageViewerCtrl.FieldValueChangedEvent += new FieldValueChanged(this.indexDrawCtrl.IndexDrawCtrl_FieldValueChanged);
            this.imageViewerCtrl.PageNoChangedEvent += new PageNoChanged(imageViewerCtrl_PageNoChangedEvent);

            // Unlike InitDocument, Content is not blanked here, so a field without a page-1 area
            // keeps whatever Content it already had.
            for (int i = 0; i < this.selDocType.Fields.Count; i++)
            {
                switch (ZoonType)
                {
                    case 0:
                        if (this.selDocType.Fields.ItemByIndex(i).FieldSetting.ImageArea.Count > 0
                            && this.selDocType.Fields.ItemByIndex(i).FieldSetting.ImageArea.Item(1) != null)
                        {
                            this.selDocType.Fields.ItemByIndex(i).Content =
                                this.selDocType.Fields.ItemByIndex(i).FieldSetting.ImageArea.Item(1).AutoZoomArea;
                        }
                        break;
                    case 1:
                        if (this.selDocType.Fields.ItemByIndex(i).FieldSetting.ImageArea.Count > 0
                            && this.selDocType.Fields.ItemByIndex(i).FieldSetting.ImageArea.Item(1) != null)
                        {
                            this.selDocType.Fields.ItemByIndex(i).Content =
                                this.selDocType.Fields.ItemByIndex(i).FieldSetting.ImageArea.Item(1).BarcodeArea;
                        }
                        break;
                    default:
                        break;
                }
            }

            // Refreshes the index panel after the Content loop.
            this.indexDrawCtrl.Init2(selDocType, true);
            if (templateFilePaths == null)
            {
                templateFilePaths = new List<string>();
            }
            else
                templateFilePaths.Clear();

            //导入Tiff文件作为默认模板
            string tiffFilePath = Path.Combine(Path.GetDirectoryName(docTypeXmlPath), string.Format("{0}.TIF", selDocType.Name.NameEng));
            if (File.Exists(tiffFilePath))
            {
                templateFilePaths.Add(tiffFilePath);
                imageViewerCtrl.DisplayImage(templateFilePaths);
                return;
            }

            // 从已知信息中加载图像
            if (selDocType.DocTypeSettings != null
               && selDocType.DocTypeSettings.Count > 0
               && selDocType.DocTypeSettings.CurrentDocTypeSetting != null
               && selDocType.DocTypeSettings.CurrentDocTypeSetting.ImageFilePaths != null
               )
            {
                // LoadImage drops paths whose files no longer exist and leaves the viewer as it is
                // if none remain.
                LoadImage(selDocType.DocTypeSettings.CurrentDocTypeSetting.ImageFilePaths);
            }
        }

        /// <summary>
        /// 图片页码改变事件响应
        /// </summary>
        /// <param name="pageNo"></param>
        void imageViewerCtrl_PageNoChangedEvent(int pageNo)
        {
            // On a page change every field's Content is rebuilt from its area for that page
            // number. Fields with no area on that page are blanked, so the index panel shows only
            // the current page's zones.
            for (int i = 0; i < this.selDocType.Fields.Count; i++)
            {
                switch (ZoonType)
                {
                    case 0:
                        if (selDocType.Fields.ItemByIndex(i).FieldSetting.ImageArea.Count > 0
                            && selDocType.Fields.ItemByIndex(i).FieldSetting.ImageArea.Item(pageNo) != null)
                        {
                            selDocType.Fields.ItemByIndex(i).Content = selDocType.Fields.ItemByIndex(i).FieldSetting.ImageArea.Item(pageNo).AutoZoomArea;
                        }
                        else
                        {
                            selDocType.Fields.ItemByIndex(i).Content = "";
                        }
                        break;
                    case 1:
                        {
                            if (selDocType.Fields.ItemByIndex(i).FieldSetting.ImageArea.Count > 0
                                && selDocType.Fields.ItemByIndex(i).FieldSetting.ImageArea.Item(pageNo) != null)
                            {
                                selDocType.Fields.ItemByIndex(i).Content = selDocType.Fields.ItemByIndex(i).FieldSetting.ImageArea.Item(pageNo).BarcodeArea;
                            }
                            else
                                selDocType.Fields.ItemByIndex(i).Content = "";
                            break;
                        }
                    default:
                        break;
                }
            }
            this.indexDrawCtrl.Init2(this.selDocType, true);
        }

        /// <summary>
        /// 保存按钮事件响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void saveBtn_Click(object sender, EventArgs e)
        {
            // Both branches close the image before SaveCurrentTemplate, the same order
            // AddTemplate, DeleteTemplate and ClearTemplate use. In template mode the current
            // edits go to the current template, and then the default template becomes current
            // again.
            if (this.templateSettingPanl.Visible)//支持模板设置
            {
                this.imageViewerCtrl.CloseImage();
                this.SaveCurrentTemplate();
                // after saved, set default template as current
                this.selDocType.DocTypeSettings.CurrentDocTypeSetting = selDocType.DocTypeSettings.DefaultTemplate();

                // When a zoom template field exists, the field settings are cleared instead of
                // loading the default template. This matches InitDocument, which picks the
                // template from that field's Content.
                if (selDocType.SupportQCZoneTemplate && selDocType.Fields.ZoomTemplateField() != null)
                {
                    for (int i = 0; i < selDocType.Fields.Count; i++)
                    {
                        selDocType.Fields.ItemByIndex(i).FieldSetting.Clear();
                    }
                }
                else
                {
                    this.SynsTemplateSettingToField(this.selDocType.DocTypeSettings.CurrentDocTypeSetting, selDocType);
                }
                if (this.SaveEvent != null) this.SaveEvent();
            }
            else
            {

                // Document mode: the field settings and images are saved into
                // selDoc.DocTypeSetting before the host is told.
                this.imageViewerCtrl.CloseImage();
                this.SaveCurrentTemplate();
                if (this.SaveEvent != null) this.SaveEvent();
            }
        }

        //保存当前模版设置
        private void SaveCurrentTemplate()
        {
            // Content is only a display copy of one page's area, so it is blanked before saving.
            // The real data is each field's FieldSetting, which SynsFieldSettingToTemplate copies
            // into the target.
            for (int i = 0; i < selDocType.Fields.Count; i++)
            {
                selDocType.Fields.ItemByIndex(i).Content = "";
            }
            if (this.templateSettingPanl.Visible)
            {
                this.SynsFieldSettingToTemplate(this.selDocType.DocTypeSettings.CurrentDocTypeSetting, this.selDocType);
            }
            else
            {
                this.SynsFieldSettingToTemplate(this.selDoc.DocTypeSetting, selDocType);
            }
        }

        /// <summary>
        /// 取消按钮事件响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancelBtn_Click(object sender, EventArgs e)
        {
            //恢复原先值
            this.imageViewerCtrl.CloseImage();
            //关闭图片，必须首先采集索引数据
            this.indexDrawCtrl.CollectData();
            // Content is blanked before CloseEvent so the next session starts from an empty
            // display.
            for (int i = 0; i < this.selDocType.Fields.Count; i++)
            {
                selDocType.Fields.ItemByIndex(i).Content = "";
            }
            if (this.CloseEvent != null) this.CloseEvent();
        }

        //加载图像
        private void loadImageBtn_Click(object sender, EventArgs e)
        {
            // A single chosen file replaces the whole current image set. The dialog filter offers
            // TIF and JPG.
            string templatePath = "";
            List<string> filePaths = new List<string>();
            if (this.openFileDialog.ShowDialog() == DialogResult.OK)
            {
                templatePath = this.openFileDialog.FileName;
                filePaths.Add(templatePath);
                LoadImage(filePaths);
            }
        }

        /// <summary>
        /// 加载图片
        /// </summary>
        /// <param name="imageFilePaths"></param>
        public void LoadImage(List<string> imageFilePaths)
        {
            // The list is rebuilt from scratch with only the files that exist. For example,
            // ["a.tif", "gone.tif"], where gone.tif is missing, shows only a.tif. If nothing
            // remains, the viewer keeps its previous image while templateFilePaths is empty.
            // imageFilePaths must not be null.
            if (templateFilePaths == null)
            {
                templateFilePaths = new List<string>();
            }
            else
                templateFilePaths.Clear();
            foreach (string file in imageFilePaths)
            {
                if (File.Exists(file))
                {
                    templateFilePaths.Add(file);
                }
            }

            if (templateFilePaths.Count > 0)
            {
                //显示导入文件
                this.imageViewerCtrl.DisplayImage(templateFilePaths);
            }
        }

        /// <summary>
        /// 加载多图像按钮事件响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void loadMultiImageBtn_Click(object sender, EventArgs e)
        {
            // Only files directly in the chosen folder are taken, with a case-insensitive TIF/TIFF
            // extension check done through ToUpper. They are kept in the order Directory.GetFiles
            // returns them.
            string fileDir = "";
            List<string> filePaths = new List<string>();
            if (this.openFolderDialog.ShowDialog() == DialogResult.OK)
            {
                fileDir = this.openFolderDialog.SelectedPath;
                string[] files = Directory.GetFiles(fileDir);
                foreach (string file in files)
                {
                    //load image extension only.
                    if (Path.GetExtension(file).ToUpper() == ".TIFF" || Path.GetExtension(file).ToUpper() == ".TIF")
                    {
                        filePaths.Add(file);
                    }
                }
                LoadImage(filePaths);
            }
        }

        /// <summary>
        /// 增加按钮事件响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void addBtn_Click(object sender, EventArgs e)
        {
            // Names offered in the dialog are the zoom template field's option values not already
            // in the combo. A typed name is checked again against the combo and again inside
            // AddTemplate.
            InputTemplateNameFrm inputTemplateNameFrm = new InputTemplateNameFrm();
            List<string> templateNames = new List<string>();
            if (this.selDocType.SupportQCZoneTemplate && this.selDocType.Fields.ZoomTemplateField() != null)
            {
                Field field = this.selDocType.Fields.ZoomTemplateField();
                if (field.OptionValues != null && field.OptionValues.Count > 0)
                {
                    foreach (DictionaryEntry de in field.OptionValues)
                    {
                        if (!tmplateNameLst.Items.Contains(de.Value.ToString()))
                        {
                            templateNames.Add(de.Value.ToString());
                        }
                    }
                }
            }
            inputTemplateNameFrm.Init(templateNames);
            // Only a DialogResult.Yes from the name dialog adds a template; any other result does
            // nothing.
            if (inputTemplateNameFrm.ShowDialog() == DialogResult.Yes)
            {
                if (tmplateNameLst.Items.Contains(inputTemplateNameFrm.TemplateName))
                {
                    MessageBox.Show(UIReadIO.ReadValue("CORE_000690"));
                    return;
                }
                this.AddTemplate(inputTemplateNameFrm.TemplateName);
            }
        }

        /// <summary>
        /// Stores the current field settings and images into the current template without raising
        /// SaveEvent or switching templates.
        /// </summary>
        private void updateBtn_Click(object sender, EventArgs e)
        {
            this.SaveCurrentTemplate();
        }

        /// <summary>
        /// Clears IsDefault on every template and then sets it on the current one, so at most one
        /// template carries the flag after this runs.
        /// </summary>
        private void defaultBtn_Click(object sender, EventArgs e)
        {
            if (this.selDocType.DocTypeSettings == null || this.selDocType.DocTypeSettings.CurrentDocTypeSetting == null) return;
            for (int i = 0; i < this.selDocType.DocTypeSettings.Count; i++)
                this.selDocType.DocTypeSettings.ItemByIndex(i).IsDefault = false;
            this.selDocType.DocTypeSettings.CurrentDocTypeSetting.IsDefault = true;
        }

        private void deleteBtn_Click(object sender, EventArgs e)
        {
            DeleteTemplate();
        }

        private void clearBtn_Click(object sender, EventArgs e)
        {
            ClearTemplate();
        }

        private void bottomPnl_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Runs only for user selections. Selections made from code while preventChangeEvent is set
        /// are skipped.
        /// </summary>
        private void tmplateNameLst_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.preventChangeEvent) return;
            this.LoadCurrentTemplate(this.tmplateNameLst.Text);
        }

        //根据模版名称加载模版
        private void LoadCurrentTemplate(string templateName)
        {
            // The display is blanked and refreshed before the lookup, so an empty or unknown name
            // leaves an empty panel. An unknown name also sets CurrentDocTypeSetting to null. The
            // previous template is not saved here.
            ShowCaption();
            this.imageViewerCtrl.CloseImage();
            for (int i = 0; i < selDocType.Fields.Count; i++)
            {
                selDocType.Fields.ItemByIndex(i).Content = "";
            }
            indexDrawCtrl.Init2(this.selDocType, true);

            tmplateNameLst.Text = templateName;
            if (templateName == null || templateName.Length <= 0) return;
            this.selDocType.DocTypeSettings.CurrentDocTypeSetting = selDocType.DocTypeSettings.Item(templateName);
            if (this.selDocType.DocTypeSettings.CurrentDocTypeSetting == null) return;
            SynsTemplateSettingToField(this.selDocType.DocTypeSettings.CurrentDocTypeSetting, this.selDocType);
            ShowZoonInfo(this.selDocType);
            LoadImage(this.selDocType.DocTypeSettings.CurrentDocTypeSetting.ImageFilePaths);
        }

        /// <summary>
        /// Duplicate names are rejected before anything changes. The current template is saved
        /// before the new one becomes current, so its edits are not lost.
        /// </summary>
        private void AddTemplate(string templateName)
        {
            try
            {
                //避免触发事件
                this.preventChangeEvent = true;
                if (selDocType.DocTypeSettings.Item(templateName) != null)
                {
                    MessageBox.Show(UIReadIO.ReadValue("CORE_000690"));
                    return;
                }

                //2：关闭当前已装载的图像文件
                //避免报错，刷新当前已属性变化的数据
                //增加场景对应模板配置
                imageViewerCtrl.CloseImage();
                SaveCurrentTemplate();  //save first

                // The new template starts with no FieldSettings, so SynsTemplateSettingToField
                // seeds one fresh setting per eligible field and copies those empty settings into
                // the fields.
                XmlDocTypeExternal.DocTypeExternal.DocTypeSetting docTypeSetting = new DocTypeSetting();
                docTypeSetting.TemplateName = templateName;
                selDocType.DocTypeSettings.Add(docTypeSetting);
                this.selDocType.DocTypeSettings.CurrentDocTypeSetting = docTypeSetting;
                tmplateNameLst.Items.Add(templateName);
                tmplateNameLst.Text = templateName;
                SynsTemplateSettingToField(this.selDocType.DocTypeSettings.CurrentDocTypeSetting, this.selDocType);
                // Refreshes the index panel after the fields receive the new, empty settings.
                indexDrawCtrl.Init2(this.selDocType, true);
            }
            finally
            {
                this.preventChangeEvent = false;
            }
        }

        //删除指定模版
        private void DeleteTemplate()
        {
            try
            {
                //避免触发事件
                this.preventChangeEvent = true;
                string templateName = this.tmplateNameLst.Text;
                // The name comes from the combo text; if no template has that name, nothing is
                // deleted and no prompt is shown.
                if (selDocType.DocTypeSettings.Item(templateName) == null)
                {
                    return;
                }
                // 提示用户删除操作
                if (MessageBox.Show(UIReadIO.ReadValue("CORE_000691") + templateName + UIReadIO.ReadValue("CORE_000692"), UIReadIO.ReadValue("CORE_000693"), MessageBoxButtons.YesNo)
                        != DialogResult.Yes)
                    return;

                //2：关闭当前已装载的图像文件
                //增加场景对应模板配置
                imageViewerCtrl.CloseImage();

                // Field Content is blanked and the index panel refreshed before removal, so no
                // areas of the deleted template stay on screen.
                for (int i = 0; i < selDocType.Fields.Count; i++)
                {
                    selDocType.Fields.ItemByIndex(i).Content = "";
                }
                indexDrawCtrl.Init2(this.selDocType, true);

                selDocType.DocTypeSettings.Remove(templateName);
                tmplateNameLst.Items.Remove(templateName);
                // remove content and set new value again

                if (tmplateNameLst.Items.Count <= 0)
                {
                    imageViewerCtrl.CloseImage();
                    return;
                }
                // The handler is suppressed by the flag, so the first remaining template is loaded
                // by hand in the lines below.
                this.tmplateNameLst.SelectedIndex = 0;
                templateName = this.tmplateNameLst.Text;
                if (templateName == null || templateName.Length <= 0)
                {
                    imageViewerCtrl.CloseImage();
                    return;
                }
                this.selDocType.DocTypeSettings.CurrentDocTypeSetting = selDocType.DocTypeSettings.Item(templateName);
                SynsTemplateSettingToField(this.selDocType.DocTypeSettings.CurrentDocTypeSetting, this.selDocType);
                ShowZoonInfo(this.selDocType);
                LoadImage(this.selDocType.DocTypeSettings.CurrentDocTypeSetting.ImageFilePaths);
            }
            finally
            {
                this.preventChangeEvent = false;
            }
        }

        //清除全部模版
        private void ClearTemplate()
        {
            try
            {
                //避免触发事件
                this.preventChangeEvent = true;
                // With no templates there is nothing to clear, and the user is not asked to
                // confirm.
                if (selDocType.DocTypeSettings == null || selDocType.DocTypeSettings.Count <= 0)
                {
                    return;
                }
                // 提示用户删除操作
                if (MessageBox.Show(UIReadIO.ReadValue("CORE_000694"), UIReadIO.ReadValue("CORE_000693"), MessageBoxButtons.YesNo)
                        != DialogResult.Yes)
                    return;

                //2：关闭当前已装载的图像文件
                //避免报错，刷新当前已被装载的数据
                //增加场景对应模板配置
                imageViewerCtrl.CloseImage();

                for (int i = 0; i < selDocType.Fields.Count; i++)
                {
                    selDocType.Fields.ItemByIndex(i).Content = "";
                }
                selDocType.DocTypeSettings.Clear();
                tmplateNameLst.Items.Clear();

                // With no current template, SynsFieldSettingToTemplate returns at once, so Update
                // and Save store nothing until a template is added or selected.
                this.selDocType.DocTypeSettings.CurrentDocTypeSetting = null;

                indexDrawCtrl.Init2(this.selDocType, true);
            }
            finally
            {
                this.preventChangeEvent = false;
            }
        }

        /// <summary>
        /// 将模版设置信息转化成索引类型对应属性
        /// </summary>
        /// <param name="templateSetting">模版设置信息</param>
        /// <param name="selDocType">索引类型</param>
        private void SynsTemplateSettingToField(XmlDocTypeExternal.DocTypeExternal.DocTypeSetting templateSetting, XmlDocTypeExternal.DocType selDocType)
        {
            // A null template changes nothing. In document mode the combo it sets is hidden.
            if (templateSetting == null) return;
            this.tmplateNameLst.Text = templateSetting.TemplateName;

            // translate global template to field settings
            if ((templateSetting.FieldSettings.Count <= 0) && this.selDocType != null && this.selDocType.Fields != null)
            {
                for (int i = 0; i < this.selDocType.Fields.Count; i++)
                {
                    switch (ZoonType)
                    {
                        case 0:
                            //判断支持自动区域
                            if (!this.selDocType.Fields.ItemByIndex(i).AutoZoom) continue;
                            PrisaTix.XmlDocTypeExternal.FieldExternal.FieldSetting fieldSetting1 = new PrisaTix.XmlDocTypeExternal.FieldExternal.FieldSetting();
                            fieldSetting1.FieldName = this.selDocType.Fields.ItemByIndex(i).FieldName;
                            templateSetting.FieldSettings.Add(fieldSetting1);
                            break;
                        case 1:
                            {
                                //判断字段支持条码区域
                                if (this.selDocType.Fields.ItemByIndex(i).BarcodeType == XmlDocTypeExternal.Field.FieldBarcodeType.NOTBARCODE)
                                    continue;
                                PrisaTix.XmlDocTypeExternal.FieldExternal.FieldSetting fieldSetting = new PrisaTix.XmlDocTypeExternal.FieldExternal.FieldSetting();
                                fieldSetting.FieldName = this.selDocType.Fields.ItemByIndex(i).FieldName;
                                templateSetting.FieldSettings.Add(fieldSetting);
                                break;
                            }

                        default:
                            // This continue targets the enclosing for loop, so other zone types
                            // seed nothing.
                            continue;
                    }
                }
            }
            // Each template entry is copied into the field of the same name. Fields without an
            // entry keep their current FieldSetting. Seeding uses this.selDocType and copying uses
            // the parameter, which are the same object at every call site.
            for (int j = 0; j < templateSetting.FieldSettings.Count; j++)
            {
                PrisaTix.XmlDocTypeExternal.FieldExternal.FieldSetting fieldSetting = templateSetting.FieldSettings.ItemByIndex(j);
                selDocType.Fields.Item(fieldSetting.FieldName).FieldSetting.Clone(fieldSetting);
            }
        }

        /// <summary>
        /// 将索引类型对应属性转化成模版设置信息
        /// </summary>
        /// <param name="templateSetting">模版设置信息</param>
        /// <param name="selDocType">索引类型</param>
        private void SynsFieldSettingToTemplate(XmlDocTypeExternal.DocTypeExternal.DocTypeSetting templateSetting, XmlDocTypeExternal.DocType selDocType)
        {
            // The reverse of SynsTemplateSettingToField. Only entries already in the template are
            // refreshed from the fields, and its image list is replaced by templateFilePaths.
            if (templateSetting == null) return;

            for (int j = 0; j < templateSetting.FieldSettings.Count; j++)
            {
                PrisaTix.XmlDocTypeExternal.FieldExternal.FieldSetting fieldSetting = templateSetting.FieldSettings.ItemByIndex(j);
                fieldSetting.Clone(selDocType.Fields.Item(fieldSetting.FieldName).FieldSetting);
            }


            templateSetting.ImageFilePaths.Clear();
            templateSetting.ImageFilePaths.AddRange(templateFilePaths);
        }

        /// <summary>
        /// 显示Zoon索引信息
        /// </summary>
        /// <param name="selDocType"></param>
        private void ShowZoonInfo(XmlDocTypeExternal.DocType selDocType)
        {
            // Fills Content with each field's page-1 area. Fields without one keep their Content,
            // which both callers have already blanked.
            for (int i = 0; i < selDocType.Fields.Count; i++)
            {
                switch (ZoonType)
                {
                    case 0:
                        if (selDocType.Fields.ItemByIndex(i).FieldSetting.ImageArea.Count > 0
                            && selDocType.Fields.ItemByIndex(i).FieldSetting.ImageArea.Item(1) != null)
                            selDocType.Fields.ItemByIndex(i).Content =
                                selDocType.Fields.ItemByIndex(i).FieldSetting.ImageArea.Item(1).AutoZoomArea;
                        break;
                    case 1:
                        if (selDocType.Fields.ItemByIndex(i).FieldSetting.ImageArea.Count > 0
                            && selDocType.Fields.ItemByIndex(i).FieldSetting.ImageArea.Item(1) != null)
                            selDocType.Fields.ItemByIndex(i).Content =
                                 selDocType.Fields.ItemByIndex(i).FieldSetting.ImageArea.Item(1).BarcodeArea;
                        break;
                    default:
                        break;
                }
            }
            // Refreshes the index panel after Content is set.
            indexDrawCtrl.Init2(selDocType, true);
        }

        /// <summary>
        /// loadMultiImageBtn is not relabeled and keeps its designer text.
        /// </summary>
        private void ShowCaption()
        {
            saveBtn.Text = UIReadIO.ReadValue("00001_00165");
            cancelBtn.Text = UIReadIO.ReadValue("00002_00013");
            addBtn.Text = UIReadIO.ReadValue("CORE_000687");
            updateBtn.Text = UIReadIO.ReadValue("CORE_000697");
            defaultBtn.Text = UIReadIO.ReadValue("CORE_000667");
            deleteBtn.Text = UIReadIO.ReadValue("00001_00167");
            clearBtn.Text = UIReadIO.ReadValue("CORE_000698");
            loadImageBtn.Text = UIReadIO.ReadValue("CORE_000699");
        }

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer splitContainer;
        private PrisaTix.DrawUserCtrl.IndexDrawCtrl indexDrawCtrl;
        private PrisaTix.DrawUserCtrl.ImageViewerCtrl imageViewerCtrl;
        private System.Windows.Forms.Panel bottomPnl;
        private System.Windows.Forms.Panel dockPanl;
        private System.Windows.Forms.Button saveBtn;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.Button loadImageBtn;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Button loadMultiImageBtn;
        private System.Windows.Forms.FolderBrowserDialog openFolderDialog;
        private System.Windows.Forms.Button addBtn;
        private System.Windows.Forms.Button updateBtn;
        private System.Windows.Forms.Button deleteBtn;
        private System.Windows.Forms.Button clearBtn;
        private System.Windows.Forms.Button defaultBtn;
        private System.Windows.Forms.ComboBox tmplateNameLst;
        private System.Windows.Forms.Panel templateSettingPanl;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released here, and only when called with disposing true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout: a split container with the index panel on the left (fixed panel, 350 wide) and
        /// the image viewer on the right, above a bottom bar. The bottom bar holds Save, Cancel and
        /// a right-docked template panel. The template combo uses DropDownList, so only names
        /// already in its list can be selected.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.indexDrawCtrl = new PrisaTix.DrawUserCtrl.IndexDrawCtrl();
            this.imageViewerCtrl = new PrisaTix.DrawUserCtrl.ImageViewerCtrl();
            this.bottomPnl = new System.Windows.Forms.Panel();
            this.templateSettingPanl = new System.Windows.Forms.Panel();
            this.tmplateNameLst = new System.Windows.Forms.ComboBox();
            this.loadImageBtn = new System.Windows.Forms.Button();
            this.clearBtn = new System.Windows.Forms.Button();
            this.loadMultiImageBtn = new System.Windows.Forms.Button();
            this.defaultBtn = new System.Windows.Forms.Button();
            this.addBtn = new System.Windows.Forms.Button();
            this.deleteBtn = new System.Windows.Forms.Button();
            this.updateBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.saveBtn = new System.Windows.Forms.Button();
            this.dockPanl = new System.Windows.Forms.Panel();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.openFolderDialog = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.bottomPnl.SuspendLayout();
            this.templateSettingPanl.SuspendLayout();
            this.dockPanl.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.indexDrawCtrl);
            this.splitContainer.Panel2.Controls.Add(this.imageViewerCtrl);
            this.splitContainer.Size = new System.Drawing.Size(911, 447);
            this.splitContainer.SplitterDistance = 350;
            this.splitContainer.TabIndex = 0;
            // 
            // indexDrawCtrl
            // 
            this.indexDrawCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.indexDrawCtrl.Location = new System.Drawing.Point(0, 0);
            this.indexDrawCtrl.Name = "indexDrawCtrl";
            this.indexDrawCtrl.Size = new System.Drawing.Size(350, 447);
            this.indexDrawCtrl.TabIndex = 0;
            // 
            // imageViewerCtrl
            // 
            this.imageViewerCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageViewerCtrl.Location = new System.Drawing.Point(0, 0);
            this.imageViewerCtrl.Name = "imageViewerCtrl";
            this.imageViewerCtrl.Size = new System.Drawing.Size(557, 447);
            this.imageViewerCtrl.TabIndex = 0;
            this.imageViewerCtrl.Load += new System.EventHandler(this.imageViewerCtrl_Load);
            // 
            // bottomPnl
            // 
            this.bottomPnl.Controls.Add(this.templateSettingPanl);
            this.bottomPnl.Controls.Add(this.cancelBtn);
            this.bottomPnl.Controls.Add(this.saveBtn);
            this.bottomPnl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPnl.Location = new System.Drawing.Point(0, 447);
            this.bottomPnl.Name = "bottomPnl";
            this.bottomPnl.Size = new System.Drawing.Size(911, 48);
            this.bottomPnl.TabIndex = 1;
            this.bottomPnl.Paint += new System.Windows.Forms.PaintEventHandler(this.bottomPnl_Paint);
            // 
            // templateSettingPanl
            // 
            this.templateSettingPanl.Controls.Add(this.tmplateNameLst);
            this.templateSettingPanl.Controls.Add(this.loadImageBtn);
            this.templateSettingPanl.Controls.Add(this.clearBtn);
            this.templateSettingPanl.Controls.Add(this.loadMultiImageBtn);
            this.templateSettingPanl.Controls.Add(this.defaultBtn);
            this.templateSettingPanl.Controls.Add(this.addBtn);
            this.templateSettingPanl.Controls.Add(this.deleteBtn);
            this.templateSettingPanl.Controls.Add(this.updateBtn);
            this.templateSettingPanl.Dock = System.Windows.Forms.DockStyle.Right;
            this.templateSettingPanl.Location = new System.Drawing.Point(170, 0);
            this.templateSettingPanl.Name = "templateSettingPanl";
            this.templateSettingPanl.Size = new System.Drawing.Size(741, 48);
            this.templateSettingPanl.TabIndex = 10;
            // 
            // tmplateNameLst
            // 
            this.tmplateNameLst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tmplateNameLst.FormattingEnabled = true;
            this.tmplateNameLst.Location = new System.Drawing.Point(3, 13);
            this.tmplateNameLst.Name = "tmplateNameLst";
            this.tmplateNameLst.Size = new System.Drawing.Size(156, 20);
            this.tmplateNameLst.TabIndex = 9;
            this.tmplateNameLst.SelectedIndexChanged += new System.EventHandler(this.tmplateNameLst_SelectedIndexChanged);
            // 
            // loadImageBtn
            // 
            this.loadImageBtn.Location = new System.Drawing.Point(546, 8);
            this.loadImageBtn.Name = "loadImageBtn";
            this.loadImageBtn.Size = new System.Drawing.Size(75, 32);
            this.loadImageBtn.TabIndex = 2;
            this.loadImageBtn.Text = "Load Image";
            this.loadImageBtn.UseVisualStyleBackColor = true;
            this.loadImageBtn.Click += new System.EventHandler(this.loadImageBtn_Click);
            // 
            // clearBtn
            // 
            this.clearBtn.Location = new System.Drawing.Point(469, 8);
            this.clearBtn.Name = "clearBtn";
            this.clearBtn.Size = new System.Drawing.Size(69, 32);
            this.clearBtn.TabIndex = 8;
            this.clearBtn.Text = "Clear";
            this.clearBtn.UseVisualStyleBackColor = true;
            this.clearBtn.Click += new System.EventHandler(this.clearBtn_Click);
            // 
            // loadMultiImageBtn
            // 
            this.loadMultiImageBtn.Location = new System.Drawing.Point(33, -54);
            this.loadMultiImageBtn.Name = "loadMultiImageBtn";
            this.loadMultiImageBtn.Size = new System.Drawing.Size(110, 32);
            this.loadMultiImageBtn.TabIndex = 3;
            this.loadMultiImageBtn.Text = "Load Multi-Image";
            this.loadMultiImageBtn.UseVisualStyleBackColor = true;
            this.loadMultiImageBtn.Click += new System.EventHandler(this.loadMultiImageBtn_Click);
            // 
            // defaultBtn
            // 
            this.defaultBtn.Location = new System.Drawing.Point(317, 8);
            this.defaultBtn.Name = "defaultBtn";
            this.defaultBtn.Size = new System.Drawing.Size(69, 32);
            this.defaultBtn.TabIndex = 7;
            this.defaultBtn.Text = "Default";
            this.defaultBtn.UseVisualStyleBackColor = true;
            this.defaultBtn.Click += new System.EventHandler(this.defaultBtn_Click);
            // 
            // addBtn
            // 
            this.addBtn.Location = new System.Drawing.Point(165, 8);
            this.addBtn.Name = "addBtn";
            this.addBtn.Size = new System.Drawing.Size(69, 32);
            this.addBtn.TabIndex = 4;
            this.addBtn.Text = "Add";
            this.addBtn.UseVisualStyleBackColor = true;
            this.addBtn.Click += new System.EventHandler(this.addBtn_Click);
            // 
            // deleteBtn
            // 
            this.deleteBtn.Location = new System.Drawing.Point(393, 8);
            this.deleteBtn.Name = "deleteBtn";
            this.deleteBtn.Size = new System.Drawing.Size(69, 32);
            this.deleteBtn.TabIndex = 6;
            this.deleteBtn.Text = "Delete";
            this.deleteBtn.UseVisualStyleBackColor = true;
            this.deleteBtn.Click += new System.EventHandler(this.deleteBtn_Click);
            // 
            // updateBtn
            // 
            this.updateBtn.Location = new System.Drawing.Point(241, 8);
            this.updateBtn.Name = "updateBtn";
            this.updateBtn.Size = new System.Drawing.Size(69, 32);
            this.updateBtn.TabIndex = 5;
            this.updateBtn.Text = "Update";
            this.updateBtn.UseVisualStyleBackColor = true;
            this.updateBtn.Click += new System.EventHandler(this.updateBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(86, 8);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(75, 32);
            this.cancelBtn.TabIndex = 1;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // saveBtn
            // 
            this.saveBtn.Location = new System.Drawing.Point(4, 8);
            this.saveBtn.Name = "saveBtn";
            this.saveBtn.Size = new System.Drawing.Size(75, 32);
            this.saveBtn.TabIndex = 0;
            this.saveBtn.Text = "Save";
            this.saveBtn.UseVisualStyleBackColor = true;
            this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
            // 
            // dockPanl
            // 
            this.dockPanl.Controls.Add(this.splitContainer);
            this.dockPanl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanl.Location = new System.Drawing.Point(0, 0);
            this.dockPanl.Name = "dockPanl";
            this.dockPanl.Size = new System.Drawing.Size(911, 447);
            this.dockPanl.TabIndex = 2;
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "TIFF File|*.TIF|JPG File|*.JPG";
            // 
            // ZoonAreaMCCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dockPanl);
            this.Controls.Add(this.bottomPnl);
            this.Name = "ZoonAreaMCCtrl";
            this.Size = new System.Drawing.Size(911, 495);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.bottomPnl.ResumeLayout(false);
            this.templateSettingPanl.ResumeLayout(false);
            this.dockPanl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
