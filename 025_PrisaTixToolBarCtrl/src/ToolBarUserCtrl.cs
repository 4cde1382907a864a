/*
 * Turns the scanning toolbar's clicks into MenuOPTypeEnum values raised through
 * MenuItemClickEvent, and lays the toolbar out from an IndustryConfigDAL. Init must run first: it
 * stores and reads the config, shows the scan-mode picture that matches NormalScan, fills the
 * colour and processing-mode lists with localized text and selects their saved indexes, then calls
 * ShowHideFunction. ShowHideFunction hides buttons the config turns off and slides the rest left.
 * The two list handlers and the two scan-mode pictures write the new choice back through the
 * config before raising the event. ShowCaption reloads tooltips and list text from UIReadIO and
 * keeps each list's selection.
 */
using PrisaTix.SystemFunctionLib;
using System;
using System.Windows.Forms;
using PrisaTix.ExternalIndustryLib;

namespace PrisaTix.ToolBarCtrl
{
    public partial class ToolBarUserCtrl : UserControl
    {
        //*************************************************this is userMenu orocess event***************************************************
        public event UserMenuOPEventHanlder MenuItemClickEvent;
        //****************************************************END***************************************************
        public ToolBarUserCtrl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Config shared by every method below. ShowHideFunction, the list handlers and the
        /// scan-mode clicks use it with no null check, so none of them may run before Init has set
        /// it.
        /// </summary>
        private IndustryConfigDAL industryConfigDAL;
        /// <summary>
        /// 扫描参数层宽度调整标记
        /// </summary>
        private bool IsSubtractScanParamPanlSize;
        public void Init(IndustryConfigDAL industryConfigDAL)
        {
            // Puts the scan-parameter panel at the left edge of its group, because
            // ShowHideFunction places ScanBtn just to its right.
            this.scanParamPanl.Left = 0;
            // A null argument is replaced by a new config object. ReadConfig then loads it before
            // any of its flags are read.
            if (industryConfigDAL == null) { industryConfigDAL = new IndustryConfigDAL(); }
            this.industryConfigDAL = industryConfigDAL;
            industryConfigDAL.ReadConfig();

            // All three upload and browser buttons are shown here. ShowHideFunction hides the ones
            // the config turns off, but only on its first call.
            this.uploadBtn.Visible = true;
            this.batchUploadBtn.Visible = true;
            this.broswerBtn.Visible = true;
            
            // Both scan-mode pictures sit at (50,1), so exactly one of them is visible:
            // simpleTwainPIC when NormalScan is true, advanceTwainSCAN otherwise.
            this.simpleTwainPIC.Visible = industryConfigDAL.NormalScan;
            this.advanceTwainSCAN.Visible = !industryConfigDAL.NormalScan;

            this.colorLst.Items.Clear();
            this.colorLst.Items.Add(PrisaTix.UIXMlLib.UIReadIO.ReadValue("40001_00010"));
            this.colorLst.Items.Add(PrisaTix.UIXMlLib.UIReadIO.ReadValue("40001_00011"));
            this.colorLst.Items.Add(PrisaTix.UIXMlLib.UIReadIO.ReadValue("40001_00012"));
            // The field must already be assigned at this point. After Clear the index is -1, so
            // setting it is a change and runs colorLst_SelectedIndexChanged, which reads the
            // field, saves the colour and raises TollBarChangeColor. ComboBox.SelectedIndex throws
            // unless the value is -1 to 2 for these three items.
            this.colorLst.SelectedIndex = this.industryConfigDAL.ScanProfileDAL.ScanColor;

            this.operationModeLst.Items.Clear();
            this.operationModeLst.Items.Add(PrisaTix.UIXMlLib.UIReadIO.ReadValue("40001_00013"));
            this.operationModeLst.Items.Add(PrisaTix.UIXMlLib.UIReadIO.ReadValue("40001_00014"));
            this.operationModeLst.Items.Add(PrisaTix.UIXMlLib.UIReadIO.ReadValue("40001_00015"));
            this.operationModeLst.Items.Add(PrisaTix.UIXMlLib.UIReadIO.ReadValue("40001_00016"));
            // The same rule applies to the mode list: ImageEnMode must be -1 to 3. Setting it runs
            // operationModeLst_SelectedIndexChanged, which saves the mode again and raises the
            // matching process event.
            this.operationModeLst.SelectedIndex = this.industryConfigDAL.ImageEnMode;
            // Layout runs after the picture visibility is set, because ShowHideFunction decides on
            // the scan-parameter panel from simpleTwainPIC.Visible.
            ShowHideFunction();
        }

        /// <summary>
        /// 是否第一次加载绘制 版本差异化控件
        /// </summary>
        private bool IsFirstResize = true;

        /// <summary>
        /// 显示版本差异化控件
        /// </summary>
        private void ShowHideFunction()
        {
            //是否第一次加载，布局按钮工具栏，否则不要每次resize都布局
            if (IsFirstResize)
            {
                /* 为了兼容首次加载 避免闪烁 */

                /* 登录是URL时优先设置成Broswer模式 */
                if (!industryConfigDAL.LoginByURL)
                {
                    // Without URL login, the browser option is switched off in the in-memory
                    // config. The browser button is then hidden just below, and the last browser
                    // shift in this method is skipped.
                    industryConfigDAL.SupportBroswer= false;
                }

                /* 首次加载Broswer的时候 也做初始化 避免闪烁 */
                if (!industryConfigDAL.SupportBroswer)
                {
                    this.broswerBtn.Visible = false;
                    // Each hidden button is 48 wide, and the image-processing panel moves left by
                    // that much. With browser, batch upload and single upload all off, it moves
                    // from 418 to 274.
                    imageProcessPanl.Left = imageProcessPanl.Left - this.broswerBtn.Width;
                }

                if (!industryConfigDAL.SaveAll)
                {
                    this.batchUploadBtn.Visible = false;
                    imageProcessPanl.Left = imageProcessPanl.Left - this.batchUploadBtn.Width;
                }

                /* 首次加载单页上传的时候 也做初始化 避免闪烁 */
                if (!industryConfigDAL.SaveOne)
                {
                    this.uploadBtn.Visible = false;
                    imageProcessPanl.Left = imageProcessPanl.Left - this.uploadBtn.Width;
                }

            }
            // The scan-parameter panel is shown only when IsNeedScanParam is set and the
            // simple-scan picture is visible. The else branch restores it.
            if (!industryConfigDAL.IsNeedScanParam || !simpleTwainPIC.Visible)
            {
                //扫描参数panel  是否可见
                this.scanParamPanl.Visible = false;
                // IsSubtractScanParamPanlSize records that the panel's 69 pixels are already taken
                // out of the group width and the panel offset, so repeated calls don't shrink them
                // twice. It starts false because the designer width of 170 already includes the
                // panel.
                if (!IsSubtractScanParamPanlSize)
                {
                    this.scanImportGroup.Width = this.scanImportGroup.Width - this.scanParamPanl.Width;
                    imageProcessPanl.Left = imageProcessPanl.Left - this.scanParamPanl.Width;
                }

                //布局按钮工具栏
                this.ScanBtn.Left = 2;
                // Worked example with designer sizes and the panel hidden: ScanBtn at 2, importBtn
                // at 2+48+2 = 52, group width 170-69 = 101, uploadBtn at 100+101 = 201,
                // batchUploadBtn at 251, broswerBtn at 301.
                this.importBtn.Left = this.ScanBtn.Left + this.ScanBtn.Width + 2;
                this.uploadBtn.Left = this.scanImportGroup.Left + this.scanImportGroup.Width;
                this.batchUploadBtn.Left = this.uploadBtn.Left + this.uploadBtn.Width + 2;
                this.broswerBtn.Left = this.batchUploadBtn.Left + this.batchUploadBtn.Width + 2;

                IsSubtractScanParamPanlSize = true;
            }
            else
            {
                //扫描参数panel  是否可见
                this.scanParamPanl.Visible = true;
                // Gives back the width only if it was removed earlier, so the group width and
                // panel offset stay in step with the flag.
                if (IsSubtractScanParamPanlSize)
                {
                    this.scanImportGroup.Width = this.scanImportGroup.Width + this.scanParamPanl.Width;
                    imageProcessPanl.Left = imageProcessPanl.Left + this.scanParamPanl.Width;
                }


                //布局按钮工具栏
                this.ScanBtn.Left = this.scanParamPanl.Left +this.scanParamPanl.Width + 2;
                // With the panel shown: ScanBtn at 0+69+2 = 71, importBtn at 121, and with the
                // group at its full 170, uploadBtn at 270, batchUploadBtn at 320 and broswerBtn at
                // 370.
                this.importBtn.Left = this.ScanBtn.Left + this.ScanBtn.Width + 2;
                this.uploadBtn.Left = this.scanImportGroup.Left+ this.scanImportGroup.Width;
                this.batchUploadBtn.Left = this.uploadBtn.Left + this.uploadBtn.Width + 2;
                this.broswerBtn.Left = this.batchUploadBtn.Left + this.batchUploadBtn.Width + 2;
                IsSubtractScanParamPanlSize = false;
            }



           


            //几个瞎几把配一通 真心恶心 所以简化下 
            if (!industryConfigDAL.SaveOne)
            {
                //如果只配了“强行上传所有”不配“单页上传”
                //把“强行上传所有”给强行左移到上传按钮的位子
                this.broswerBtn.Left = this.batchUploadBtn.Left;
                // Without single upload, the browser button takes the batch slot read on the line
                // above, and the batch button takes the upload slot. In the 170-wide layout that
                // is 320 and 270.
                this.batchUploadBtn.Left = this.uploadBtn.Left;
            }
            // Without batch upload, the browser button takes the batch button's current Left. If
            // SaveOne is also off, that Left is already the upload slot, so the browser button
            // ends at 270.
            if (!industryConfigDAL.SaveAll && industryConfigDAL.SupportBroswer)
            {
                //如果只配了“浏览器方式”不配“强行上传所有”
                //把“浏览器”按钮左移到“强行上传所有”的位子
                this.broswerBtn.Left = this.batchUploadBtn.Left;
            }

            //是否第一次加载，布局按钮工具栏，否则不要每次resize都布局
            if (IsFirstResize)
            {
                // After this, later calls only redo the scan-parameter section and the final
                // shifts. The hide-and-shift of the three buttons above never runs again.
                IsFirstResize = false;
            }
        }

        private void colorLst_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saves the index in the scan profile and persists it as text before raising the
            // event, so a subscriber that reads ScanProfileDAL sees the new colour.
            this.industryConfigDAL.ScanProfileDAL.ScanColor = this.colorLst.SelectedIndex;
            this.industryConfigDAL.ScanProfileDAL.WriteScanColor(this.industryConfigDAL.ScanProfileDAL.ScanColor.ToString());
            if (MenuItemClickEvent != null)
            {
                MenuItemClickEvent(MenuOPTypeEnum.TollBarChangeColor);
            }
        }

        /// <summary>
        /// Updates only the scan-mode pictures and the layout from the given config. The layout
        /// still reads the config stored by Init, and nothing here rereads the config or refills
        /// the lists.
        /// </summary>
        public void InitEx(IndustryConfigDAL industryConfigDAL)
        {
            this.simpleTwainPIC.Visible = industryConfigDAL.NormalScan;
            this.advanceTwainSCAN.Visible = !industryConfigDAL.NormalScan;
            ShowHideFunction();
        }

        private void advanceTwainSCAN_Click(object sender, EventArgs e)
        {
            // Clicking the advanced picture switches to normal scan: the flag becomes true and is
            // saved as "1", so the check below raises ScanFrmShow.
            industryConfigDAL.NormalScan = true;
            industryConfigDAL.WriteNormalScan(industryConfigDAL.NormalScan ? "1" : "0");
            if (MenuItemClickEvent != null)
            {
                if (industryConfigDAL.NormalScan)
                {
                    MenuItemClickEvent(MenuOPTypeEnum.ScanFrmShow);
                }
                else
                {
                    MenuItemClickEvent(MenuOPTypeEnum.EasyScanFrmShow);
                }
            }
            // Swaps which picture shows, then lays the toolbar out again, because the
            // scan-parameter panel is visible only while simpleTwainPIC is.
            simpleTwainPIC.Visible = industryConfigDAL.NormalScan;
            advanceTwainSCAN.Visible = !industryConfigDAL.NormalScan;
            ShowHideFunction();
        }

        private void simpleTwainPIC_Click(object sender, EventArgs e)
        {
            // Works like the advanced click in reverse: it saves "0", raises EasyScanFrmShow,
            // shows advanceTwainSCAN and so hides the scan-parameter panel on relayout.
            industryConfigDAL.NormalScan = false;
            industryConfigDAL.WriteNormalScan(industryConfigDAL.NormalScan ? "1" : "0");
            if (MenuItemClickEvent != null)
            {
                if (industryConfigDAL.NormalScan)
                {
                    MenuItemClickEvent(MenuOPTypeEnum.ScanFrmShow);
                }
                else
                {
                    MenuItemClickEvent(MenuOPTypeEnum.EasyScanFrmShow);
                }
            }
            simpleTwainPIC.Visible = industryConfigDAL.NormalScan;
            advanceTwainSCAN.Visible = !industryConfigDAL.NormalScan;
            ShowHideFunction();
        }

        private void ScanBtn_Click(object sender, EventArgs e)
        {
            // As in every button handler here, the click is forwarded only when a subscriber
            // exists. With none, it does nothing.
            if (MenuItemClickEvent != null)
            {
                MenuItemClickEvent(MenuOPTypeEnum.TollBarScan);
            }
        }

        //导入
        private void importBtn_Click(object sender, EventArgs e)
        {
            if (MenuItemClickEvent != null)
            {
                MenuItemClickEvent(MenuOPTypeEnum.ImportFile);
            }
        }
        private void uploadBtn_Click(object sender, EventArgs e)
        {
            if (MenuItemClickEvent != null)
            {
                // Single upload raises TollBarUpload; batchUploadBtn raises TollBarUploadAll
                // instead.
                MenuItemClickEvent(MenuOPTypeEnum.TollBarUpload);
            }
        }

        private void editBtn_Click(object sender, EventArgs e)
        {
            if (MenuItemClickEvent != null)
            {
                MenuItemClickEvent(MenuOPTypeEnum.EditDocument);
            }
        }

        private void createDocumentBtn_Click(object sender, EventArgs e)
        {
            if (MenuItemClickEvent != null)
            {
                MenuItemClickEvent(MenuOPTypeEnum.TollBarNewDoc);
            }
        }

        private void clearDocBtn_Click(object sender, EventArgs e)
        {
            if (MenuItemClickEvent != null)
            {
                MenuItemClickEvent(MenuOPTypeEnum.TollBarClear);
            }
        }

        private void stopScanBtn_Click(object sender, EventArgs e)
        {
            if (MenuItemClickEvent!=null)
            {
                MenuItemClickEvent(MenuOPTypeEnum.TollBarStopScan);
            }
        }

        private void batchUploadBtn_Click(object sender, EventArgs e)
        {
            if (MenuItemClickEvent != null)
            {
                MenuItemClickEvent(MenuOPTypeEnum.TollBarUploadAll);
            }
        }

        #region   image edit

        /// <summary>
        /// 拖动图像
        /// </summary>
        private void moveBtn_Click(object sender, EventArgs e)
        {
            if (MenuItemClickEvent != null)
            {
                MenuItemClickEvent(MenuOPTypeEnum.TollBarMoveImage);
            }
        }

        /// <summary>
        /// 顺时针旋转
        /// </summary>
        private void rotateRightBtn_Click(object sender, EventArgs e)
        {
            if (MenuItemClickEvent != null)
            {
                MenuItemClickEvent(MenuOPTypeEnum.ClockwiseRotation);
            }
        }

        /// <summary>
        /// 逆时针旋转
        /// </summary>
        private void rotateLeftBtn_Click(object sender, EventArgs e)
        {
            if (MenuItemClickEvent != null)
            {
                MenuItemClickEvent(MenuOPTypeEnum.AnticlockwiseRotation);
            }
        }

        /// <summary>
        /// 镜像
        /// </summary>
        private void flipBtn_Click(object sender, EventArgs e)
        {
            if (MenuItemClickEvent != null)
            {
                MenuItemClickEvent(MenuOPTypeEnum.Mirror);
            }
        }

       

        private void drawOCRBtn_Click(object sender, EventArgs e)
        {
            //draw ocr select area ,send ocr image.
            if (MenuItemClickEvent != null)
            {
                MenuItemClickEvent(MenuOPTypeEnum.TollBarDrawOCR);
            }
        }

        #endregion


        #region   image process   图像处理事件
        /// <summary>
        /// 删除当前页
        /// </summary>
        private void deletePageBtn_Click(object sender, EventArgs e)
        {
            if (MenuItemClickEvent != null)
            {
                MenuItemClickEvent(MenuOPTypeEnum.DeleteImage);
            }
        }

        private void insertScanBtn_Click(object sender, EventArgs e)
        {
            if (MenuItemClickEvent != null)
            {
                MenuItemClickEvent(MenuOPTypeEnum.InsertImageScan);
            }
        }

        private void reScanBtn_Click(object sender, EventArgs e)
        {
            if (MenuItemClickEvent != null)
            {
                MenuItemClickEvent(MenuOPTypeEnum.RescanImage);
            }
        }

        private void confirmBtn_Click(object sender, EventArgs e)
        {
            if (MenuItemClickEvent != null)
            {
                MenuItemClickEvent(MenuOPTypeEnum.ConfirmEdit);
            }
        }

        private void resetBtn_Click(object sender, EventArgs e)
        {
            if (MenuItemClickEvent != null)
            {
                MenuItemClickEvent(MenuOPTypeEnum.CancelEdit);
            }
        }

        /// <summary>
        /// 裁剪图象
        /// </summary>
        private void cropImageBtn_Click(object sender, EventArgs e)
        {
            if (MenuItemClickEvent != null)
            {
                MenuItemClickEvent(MenuOPTypeEnum.CropImage);
            }
        }

        /// <summary>
        /// 自动裁剪图象
        /// </summary>
        private void autoCropImageBtn_Click(object sender, EventArgs e)
        {
            if (MenuItemClickEvent != null)
            {
                MenuItemClickEvent(MenuOPTypeEnum.AutoCropImage);
            }
        }

        /// <summary>
        /// 旋转图象
        /// </summary>
        private void rotateImageBtn_Click(object sender, EventArgs e)
        {
            if (MenuItemClickEvent != null)
            {
                MenuItemClickEvent(MenuOPTypeEnum.RotateImage);
            }
        }



        /// <summary>
        /// 光亮度
        /// </summary>
        private void adjustBright_Click(object sender, EventArgs e)
        {
            if (MenuItemClickEvent != null)
            {
                MenuItemClickEvent(MenuOPTypeEnum.Brightness);
            }
        }

        /// <summary>
        /// 自动纠偏
        /// </summary>
        private void autoDeskeyBtn_Click(object sender, EventArgs e)
        {
            if (MenuItemClickEvent != null)
            {
                MenuItemClickEvent(MenuOPTypeEnum.DeskewImage);
            }
        }

        /// <summary>
        /// 去黑边（画框去黑边）
        /// </summary>
        private void crearZoneBtn_Click(object sender, EventArgs e)
        {
            if (MenuItemClickEvent != null)
            {
                MenuItemClickEvent(MenuOPTypeEnum.ClearBlackImage);
            }
        }
        #endregion


        /// <summary>
        /// 浏览器
        /// </summary>
        private void broswerBtn_Click(object sender, EventArgs e)
        {
            if (MenuItemClickEvent != null)
            {
                MenuItemClickEvent(MenuOPTypeEnum.Navigator);
            }
        }

        /// <summary>
        /// 二值化
        /// </summary>
        private void binaryBtn_Click(object sender, EventArgs e)
        {
            if (MenuItemClickEvent != null)
            {
                MenuItemClickEvent(MenuOPTypeEnum.Convert1);
            }
        }

        private void colorLbl_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 扫描参数
        /// </summary>
        private void scanSettingImg_Click(object sender, EventArgs e)
        {
            if (MenuItemClickEvent != null)
            {
                MenuItemClickEvent(MenuOPTypeEnum.EditScanProfile);
            }
        }

        /// <summary>
        /// 图像处理方式-下拉框 
        /// </summary>
        private void operationModeLst_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saves the chosen mode before dispatching. Indexes 0 to 3 map to one page, selected
            // pages, displayed pages and all pages; -1 or any other index raises nothing.
            this.industryConfigDAL.ImageEnMode = this.operationModeLst.SelectedIndex;
            this.industryConfigDAL.WriteImageEnMode(this.operationModeLst.SelectedIndex);
            if (MenuItemClickEvent != null)
            {
                switch (this.industryConfigDAL.ImageEnMode) //扫描/展现后图像处理方式
                {
                    case 0: //处理单页
                        if (MenuItemClickEvent != null)
                        MenuItemClickEvent(MenuOPTypeEnum.TollBarProcessOne);
                        break;
                    case 1: //处理选中页
                        if (MenuItemClickEvent != null)
                            MenuItemClickEvent(MenuOPTypeEnum.TollBarProcessSelected);
                        break;
                    case 2: //处理显示
                        if (MenuItemClickEvent != null)
                            MenuItemClickEvent(MenuOPTypeEnum.TollBarProcessShow);
                        break;
                    case 3: //处理全部
                        if (MenuItemClickEvent != null)
                            MenuItemClickEvent(MenuOPTypeEnum.TollBarProcessAll);
                        break;
                }
            }
        }

        /// <summary>
        /// Reads every tooltip and list entry again from UIReadIO, so running it after the UI
        /// language changes relabels the toolbar in place.
        /// </summary>
        public void ShowCaption()
        {
            this.toolTip.SetToolTip(this.stopScanBtn, PrisaTix.UIXMlLib.UIReadIO.ReadValue("CORE_000104")); //CORE_000104	关闭扫描
            this.toolTip.SetToolTip(this.ScanBtn, PrisaTix.UIXMlLib.UIReadIO.ReadValue("CORE_000103")); //CORE_000103	扫描
            this.toolTip.SetToolTip(this.importBtn, PrisaTix.UIXMlLib.UIReadIO.ReadValue("00001_00057")); //00001_00057	导入
            this.toolTip.SetToolTip(this.moveBtn, PrisaTix.UIXMlLib.UIReadIO.ReadValue("00001_00293")); //00001_00293	移动图像
            this.toolTip.SetToolTip(this.insertScanBtn, PrisaTix.UIXMlLib.UIReadIO.ReadValue("CORE_000136")); //CORE_000136	插入当前页
            this.toolTip.SetToolTip(this.reScanBtn, PrisaTix.UIXMlLib.UIReadIO.ReadValue("CORE_000137")); //CORE_000137	重扫描当前页
            this.toolTip.SetToolTip(this.deletePageBtn, PrisaTix.UIXMlLib.UIReadIO.ReadValue("CORE_000138")); //CORE_000138	删除当前页
            this.toolTip.SetToolTip(this.confirmBtn, PrisaTix.UIXMlLib.UIReadIO.ReadValue("00001_00298")); //00001_00298	确认
            this.toolTip.SetToolTip(this.rotateRightBtn, PrisaTix.UIXMlLib.UIReadIO.ReadValue("00001_00296")); //00001_00296	顺时针旋转
            this.toolTip.SetToolTip(this.rotateLeftBtn, PrisaTix.UIXMlLib.UIReadIO.ReadValue("00001_00294")); //00001_00294	逆时针旋转
            this.toolTip.SetToolTip(this.flipBtn, PrisaTix.UIXMlLib.UIReadIO.ReadValue("00001_00229")); //00001_00229	镜像
            this.toolTip.SetToolTip(this.resetBtn, PrisaTix.UIXMlLib.UIReadIO.ReadValue("00012_00004")); //00012_00004	重置

            this.toolTip.SetToolTip(this.uploadBtn, PrisaTix.UIXMlLib.UIReadIO.ReadValue("00008_00001")); //00008_00001	上传
            this.toolTip.SetToolTip(this.batchUploadBtn, PrisaTix.UIXMlLib.UIReadIO.ReadValue("00008_00003")); //00008_00003	批量上传
            // The deskew tooltip falls back to built-in text when the lookup returns null or an
            // empty string.
            if (PrisaTix.UIXMlLib.UIReadIO.ReadValue("40001_00006") != null && PrisaTix.UIXMlLib.UIReadIO.ReadValue("40001_00006").Length > 0)
            {
                this.toolTip.SetToolTip(this.autoDeskeyBtn, PrisaTix.UIXMlLib.UIReadIO.ReadValue("40001_00006")); //40001_00006	纠偏
            }
            else
            { this.toolTip.SetToolTip(this.autoDeskeyBtn, "倾斜矫正"); }

            //二值化
            if (PrisaTix.UIXMlLib.UIReadIO.ReadValue("40001_00007") != null && PrisaTix.UIXMlLib.UIReadIO.ReadValue("40001_00007").Length > 0)
            {
                this.toolTip.SetToolTip(this.binaryBtn, PrisaTix.UIXMlLib.UIReadIO.ReadValue("40001_00007")); //40001_00007	二值化
                // Caption text is set only when the button has no background image, so a button
                // with an icon keeps showing just the icon.
                if (this.binaryBtn.BackgroundImage == null)  //两边都有共用case可以照顾到两边都配置的case
                {
                    this.binaryBtn.Text = PrisaTix.UIXMlLib.UIReadIO.ReadValue("40001_00007");
                }
            }
            else
            { this.toolTip.SetToolTip(this.binaryBtn, "二值化"); if (this.binaryBtn.BackgroundImage == null) { binaryBtn.Text = "二值化"; } }


            this.toolTip.SetToolTip(this.cropImageBtn, PrisaTix.UIXMlLib.UIReadIO.ReadValue("00001_00305")); //00001_00305	裁剪图像
            this.toolTip.SetToolTip(this.autoCropImageBtn, PrisaTix.UIXMlLib.UIReadIO.ReadValue("20001_00030")); //20001_00030	自动裁剪
            this.toolTip.SetToolTip(this.rotateImageBtn, PrisaTix.UIXMlLib.UIReadIO.ReadValue("CORE_000652")); //CORE_000652	旋转图像
            this.toolTip.SetToolTip(this.adjustBright, PrisaTix.UIXMlLib.UIReadIO.ReadValue("00001_00276")); //00001_00276	亮度调整

            // The browser tooltip is set only when the key exists. Otherwise the earlier tooltip,
            // if any, stays.
            if (PrisaTix.UIXMlLib.UIReadIO.ReadValue("CORE_000731") != null)
            {
                this.toolTip.SetToolTip(this.broswerBtn, PrisaTix.UIXMlLib.UIReadIO.ReadValue("CORE_000731")); //CORE_000731	浏览器显示
            }
            // Unlike the deskew and binarize checks, this one and the scan-settings check below
            // fall back only on null, so an empty string is applied as it is.
            if (PrisaTix.UIXMlLib.UIReadIO.ReadValue("40001_00008") != null)
            {
                this.toolTip.SetToolTip(this.crearZoneBtn, PrisaTix.UIXMlLib.UIReadIO.ReadValue("40001_00008")); //40001_00008	去黑边
            }
            else { this.toolTip.SetToolTip(this.crearZoneBtn, "清除区域"); }

            if (PrisaTix.UIXMlLib.UIReadIO.ReadValue("40001_00009") != null)
            {
                this.toolTip.SetToolTip(this.scanSettingImg, PrisaTix.UIXMlLib.UIReadIO.ReadValue("40001_00009"));//扫描参数
            }
            else
            { this.toolTip.SetToolTip(this.scanSettingImg, "扫描参数设置"); }

            // The selection is saved before Clear and restored after the new items are added. If
            // it was not -1, restoring it is an index change, so the colour is written again and
            // TollBarChangeColor is raised even though the choice is the same.
            int selColor = this.colorLst.SelectedIndex;
            this.colorLst.Items.Clear();
            this.colorLst.Items.Add(PrisaTix.UIXMlLib.UIReadIO.ReadValue("40001_00010"));
            this.colorLst.Items.Add(PrisaTix.UIXMlLib.UIReadIO.ReadValue("40001_00011"));
            this.colorLst.Items.Add(PrisaTix.UIXMlLib.UIReadIO.ReadValue("40001_00012"));
            this.colorLst.SelectedIndex = selColor;

            // The mode list works the same way: restoring a non -1 index writes ImageEnMode again
            // and raises the matching process event.
            int selOperationMode = this.operationModeLst.SelectedIndex;
            this.operationModeLst.Items.Clear();
            this.operationModeLst.Items.Add(PrisaTix.UIXMlLib.UIReadIO.ReadValue("40001_00013"));
            this.operationModeLst.Items.Add(PrisaTix.UIXMlLib.UIReadIO.ReadValue("40001_00014"));
            this.operationModeLst.Items.Add(PrisaTix.UIXMlLib.UIReadIO.ReadValue("40001_00015"));
            this.operationModeLst.Items.Add(PrisaTix.UIXMlLib.UIReadIO.ReadValue("40001_00016"));
            this.operationModeLst.SelectedIndex = selOperationMode;
        }
    }
}
