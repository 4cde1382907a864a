/*
 * Wraps an ImageViewerDrawCtrl in a user control with two toolbars: a top toolbar and a bottom
 * toolbar, most of whose buttons are hidden. Zoom, fit, magnifier, pan and rotate requests, from
 * buttons or ExecuteOp, go straight to the viewer. Page-move requests do not change the page here:
 * they are checked against TotalPageCount, PageNo and ViewMode through CommonCls and then raised
 * as MenuItemClickEvent. The "n/m" label and the enabled state of the navigation buttons change
 * only through DisplayImage or ClearImage, which re-run Init, update the page counters and copy
 * the top toolbar state to the bottom one. Viewer events are re-raised unchanged to the host.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using PrisaTix.ExternalComRegLib;
using PrisaTix.SystemFunctionLib;
using PrisaTix.XmlDocTypeExternal;
using PrisaTix.ExternalIndustryLib;
using PrisaTix.UIXMlLib;
using PrisaTix.XmlDocTypeExternal.FieldExternal;

namespace PrisaTix.ImageViewerCtrl
{
    /// <summary>
    /// 图象浏览控件
    /// </summary>
    public partial class ImageViewerCtrl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 菜单操作事件
        /// </summary>
        public event UserMenuOPEventHanlder MenuItemClickEvent;
        /// <summary>
        /// 当前页变化事件
        /// </summary>
        public event PrisaTix.SystemFunctionLib.PageSelectedEndChanged PageSelectedEndChangedEvent;
        /// <summary>
        /// 转页事件
        /// </summary>
        public event PrisaTix.SystemFunctionLib.VoidEventHandler ExecuteMovePageEvent;
        /// <summary>
        /// 区域截图事件
        /// </summary>
        public event PrisaTix.SystemFunctionLib.ZoonChanged ZoonChangedEvent;
        /// <summary>
        /// OCR截图事件
        /// </summary>
        public event PrisaTix.SystemFunctionLib.PopupMenuOCR PopMenuOCRChangedEvent;
        /// <summary>
        /// Image文件总页数
        /// </summary>
        public int TotalPageCount { get; set; }

        /// <summary>
        /// 当前页码
        /// </summary>
        public int PageNo { get; set; }

        /// <summary>
        /// Holds the page-number-to-path list last handed to DisplayImage. DisplayImage replaces
        /// this reference with the caller's list rather than filling it, so later changes the
        /// caller makes to that list are seen through this field.
        /// </summary>
        private SortedList<int, string> imageFilePathLst = new SortedList<int, string>();

        /// <summary>
        /// 视图模式
        /// </summary>
        public int ViewMode = 1;

        /// <summary>
        /// InitializeComponent must come first, because Init reads pageModeLst and calls
        /// imageViewer, and both are created there.
        /// </summary>
        public ImageViewerCtrl()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// 返回选中页码
        /// </summary>
        public List<int> SelectPageNoLst
        {
            get
            {
                return imageViewer.SelectPageNoLst;
            }         
        }

        #region public

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {
            KeyManager.SystemReg();
            // The designer adds the items "1", "2", "4" and "8" but selects none, so Text is empty
            // on the first Init. Convert.ToInt32 below would throw on an empty string. Setting
            // Text to a listed value selects that item in a DropDownList combo box, which raises
            // SelectedIndexChanged and runs pageModeLst_SelectedIndexChanged.
            if (pageModeLst.Text == "")
            {
                pageModeLst.Text = "1";
            }

            // The viewer is initialised with the mode shown in the combo box. The ViewMode field
            // itself is updated only in pageModeLst_SelectedIndexChanged.
            imageViewer.Init(Convert.ToInt32(pageModeLst.Text));
        }
        /// <summary>
        /// 创建弹出菜单
        /// </summary>
        /// <param name="FieldLst"></param>
        public void CreatePopMenu(List<string> FieldLst)
        {
            imageViewer.CreatePopMenu(FieldLst);
        }
        /// <summary>
        /// 显示文件
        /// </summary>
        /// <param name="imageFilePathLst"></param>
        public void DisplayImage(SortedList<int, string> imageFilePathLst, int totalPageCount,int pageNo)
        {
            // Init runs before the new list is shown, so the viewer is re-initialised in the
            // current page mode for every display.
            Init();
            this.imageFilePathLst = imageFilePathLst;
            this.TotalPageCount = totalPageCount;
            this.PageNo = pageNo;
            imageViewer.DisplayImage(this.imageFilePathLst);
            // The counters are set first, because RefreshPageCount and the enable rules read
            // TotalPageCount and PageNo.
            RefreshPageCount(totalPageCount, PageNo);
        }

        /// <summary>
        /// 重新刷新浏览控制按钮
        /// </summary>
        /// <param name="TotalPageCount"></param>
        /// <param name="PageNo"></param>
        private void RefreshPageCount(int TotalPageCount,int PageNo)
        {
            // For example, page 3 of 10 shows "3/10"; after ClearImage the label shows "0/0".
            pageNoTxt.Text = string.Format("{0}/{1}", PageNo, TotalPageCount);
            DisablePageCountControl();
            // The order matters: the top buttons' Enabled states must be decided before
            // SynsToolBarTpBottom copies them to the bottom toolbar.
            SynsToolBarTpBottom();
        }

        /// <summary>
        /// The bottom toolbar's page label and four navigation buttons mirror the top ones. They
        /// are hidden in the designer but are still kept in step here.
        /// </summary>
        private void SynsToolBarTpBottom()
        {
            pageNo2Txt.Text = pageNoTxt.Text;
            lastPageBtn2.Enabled = lastPageBtn.Enabled;
            nextPageBtn2.Enabled = nextPageBtn.Enabled;
            previousPageBtn2.Enabled = previousPageBtn.Enabled;
            firstPageBtn2.Enabled = firstPageBtn.Enabled;
        }

        /// <summary>
        /// 清空界面文件
        /// </summary>
        public void ClearImage()
        {
            // The viewer is closed and both counters are zeroed. With TotalPageCount at 0, the "<=
            // 1" rule in DisablePageCountControl turns off every navigation button.
            Init();
            CloseImage();
            TotalPageCount = 0;
            PageNo = 0;
            RefreshPageCount(TotalPageCount, PageNo);
        }

        /// <summary>
        /// 不激活浏览控制按钮
        /// </summary>
        private void DisablePageCountControl()
        {
            // All four buttons are enabled first, and the rules below can only disable them. For 5
            // pages: on page 5, last and next are off; on page 1, first and previous are off; on
            // page 3, all are on. With one page or none, all four are off, whatever PageNo is.
            lastPageBtn.Enabled = true;
            nextPageBtn.Enabled = true;
            previousPageBtn.Enabled = true;
            firstPageBtn.Enabled = true;

            if (TotalPageCount == PageNo)
            {
                lastPageBtn.Enabled = false;
                nextPageBtn.Enabled = false;
            }
            if (PageNo == 1)
            {
                previousPageBtn.Enabled = false;
                firstPageBtn.Enabled = false;
            }

            if (TotalPageCount <= 1)
            {
                lastPageBtn.Enabled = false;
                nextPageBtn.Enabled = false;
                previousPageBtn.Enabled = false;
                firstPageBtn.Enabled = false;
            }
        }

        /// <summary>
        /// 关闭
        /// </summary>
        public void CloseImage()
        {
            imageViewer.CloseDocument();
        }

        /// <summary>
        /// 还原鼠标样式
        /// </summary>
        public void ResetCursorColorEx()
        {
            imageViewer.ResetCursorColorEx();
        }

        /// <summary>
        /// 执行菜单动作
        /// </summary>
        /// <param name="MenuOPType"></param>
        public void ExecuteOp(MenuOPTypeEnum MenuOPType)
        {
            // The view-mode cases only set the combo box text; selecting the item is what
            // re-initialises the viewer and raises mnOPPageSelected. The zoom, fit and navigation
            // cases call the click handlers with null arguments, so page moves still go through
            // the CommonCls checks.
            switch (MenuOPType)
            {           
                case MenuOPTypeEnum.mnOPViewOnePage:
                    this.pageModeLst.Text = "1";
                    break;
                case MenuOPTypeEnum.mnOPViewTwoPage:
                    this.pageModeLst.Text = "2";
                    break;
                case MenuOPTypeEnum.mnOPViewFourPage:
                    this.pageModeLst.Text = "4";
                    break;
                case MenuOPTypeEnum.mnOPViewEightPage:
                    this.pageModeLst.Text = "8";
                    break;
                case MenuOPTypeEnum.mnOPZoomIn:
                    this.zoomInBtn_Click(null, null);
                    break;
                case MenuOPTypeEnum.mnOPZoomOut:
                    this.zoomOutBtn_Click(null, null);
                    break;
                case MenuOPTypeEnum.mnOPFitWidth:
                    this.fitWidthBtn_Click(null, null);
                    break;
                case MenuOPTypeEnum.mnOPFitHeight:
                    this.fitHeightBtn_Click(null, null);
                    break;
                case MenuOPTypeEnum.mnOPFitScreen:
                    this.fitScreenBtn_Click(null, null);
                    break;
                case MenuOPTypeEnum.mnOPRadMagnifier:
                    this.radMagnifierBtn_Click(null, null);
                    break;
                case MenuOPTypeEnum.mnOPRadZoomSelection:
                    this.zoomSelectBtn_Click(null, null);
                    break;
                case MenuOPTypeEnum.mnOPRotate90:
                    this.rotate90Btn_Click(null, null);
                    break;
                case MenuOPTypeEnum.mnOPRotate180:
                    this.rotate180Btn_Click(null, null);
                    break;
                case MenuOPTypeEnum.mnOPRotate270:
                    this.rotate270Btn_Click(null, null);
                    break;
                case MenuOPTypeEnum.mnOPRadPan:
                    this.hadPanBtn_Click(null, null);
                    break;
                case MenuOPTypeEnum.mnOPMovePageToFirst:
                    this.firstPageBtn_Click(null, null);
                    break;
                case MenuOPTypeEnum.mnOPMovePageToPrevious:
                    this.previousPageBtn_Click(null, null);
                    break;
                case MenuOPTypeEnum.mnOPMovePageToNext:
                    this.nextPageBtn_Click(null, null);
                    break;
                case MenuOPTypeEnum.mnOPMovePageToLast:
                    this.lastPageBtn_Click(null, null);
                    break;
                // This control raises mnOPPageSelected itself from
                // pageModeLst_SelectedIndexChanged, so receiving it here does nothing.
                case MenuOPTypeEnum.mnOPPageSelected:
                    break;
                // Any operation without its own case is passed to the viewer unchanged.
                default:
                    imageViewer.ExecuteOp(MenuOPType);
                    break;
            }           
        }

        #endregion

        #region 菜单操作按钮

        /// <summary>
        /// Each handler in this group turns a button into a single viewer operation. The top and
        /// bottom toolbar copies of a button are wired to the same handler in the designer.
        /// </summary>
        void zoomInBtn_Click(object sender, EventArgs e)
        {
            imageViewer.ExecuteOp(MenuOPTypeEnum.mnOPZoomIn);
        }

        void zoomOutBtn_Click(object sender, EventArgs e)
        {
            imageViewer.ExecuteOp(MenuOPTypeEnum.mnOPZoomOut);
        }

        void fitWidthBtn_Click(object sender, EventArgs e)
        {
            imageViewer.ExecuteOp(MenuOPTypeEnum.mnOPFitWidth);
        }

        void fitHeightBtn_Click(object sender, EventArgs e)
        {
            imageViewer.ExecuteOp(MenuOPTypeEnum.mnOPFitHeight);
        }

        void fitScreenBtn_Click(object sender, EventArgs e)
        {
            imageViewer.ExecuteOp(MenuOPTypeEnum.mnOPFitScreen);
        }

        void radMagnifierBtn_Click(object sender, EventArgs e)
        {
            imageViewer.ExecuteOp(MenuOPTypeEnum.mnOPRadMagnifier);
        }

        void zoomSelectBtn_Click(object sender, EventArgs e)
        {
            imageViewer.ExecuteOp(MenuOPTypeEnum.mnOPRadZoomSelection);
        }

        void rotate90Btn_Click(object sender, EventArgs e)
        {
            imageViewer.ExecuteOp(MenuOPTypeEnum.mnOPRotate90);
        }

        void rotate180Btn_Click(object sender, EventArgs e)
        {
            imageViewer.ExecuteOp(MenuOPTypeEnum.mnOPRotate180);
        }

        void rotate270Btn_Click(object sender, EventArgs e)
        {
            imageViewer.ExecuteOp(MenuOPTypeEnum.mnOPRotate270);
        }

        void hadPanBtn_Click(object sender, EventArgs e)
        {
            imageViewer.ExecuteOp(MenuOPTypeEnum.mnOPRadPan);
        }

        /// <summary>
        /// The area-selection button maps to mnOPRadBlock, not to mnOPRadZoomSelection, which
        /// zoomSelectBtn uses.
        /// </summary>
        private void areaSelectionBtn_Click(object sender, EventArgs e)
        {
            imageViewer.ExecuteOp(MenuOPTypeEnum.mnOPRadBlock);
        }
        Field docTypeField;
        public void ImageViewerCtrl_FieldNameSelector(Field docTypeField)
        {
            this.docTypeField = docTypeField;           
        }

        /// <summary>
        /// When CheckIsFirstPage returns true, the click is dropped. Otherwise only
        /// MenuItemClickEvent is raised; PageNo is not changed here, so the label stays as it is
        /// until DisplayImage is called with the new page.
        /// </summary>
        private void firstPageBtn_Click(object sender, EventArgs e)
        {
            if (CommonCls.CheckIsFirstPage(TotalPageCount, PageNo, ViewMode))
            {
                return;
            }
            if (MenuItemClickEvent != null)
            {
                MenuItemClickEvent.Invoke(MenuOPTypeEnum.mnOPMovePageToFirst);
            }
        }    

        /// <summary>
        /// Same pattern as the first-page handler, guarded by CheckIsPreviousPage.
        /// </summary>
        private void previousPageBtn_Click(object sender, EventArgs e)
        {
            if (CommonCls.CheckIsPreviousPage(TotalPageCount, PageNo, ViewMode))
            {
                return;
            }
            if (MenuItemClickEvent != null)
            {
                MenuItemClickEvent.Invoke(MenuOPTypeEnum.mnOPMovePageToPrevious);
            }
        }

        /// <summary>
        /// Same pattern, guarded by CheckIsNextPage; ViewMode is passed so the check can take the
        /// number of pages per view into account.
        /// </summary>
        private void nextPageBtn_Click(object sender, EventArgs e)
        {
            if (CommonCls.CheckIsNextPage(TotalPageCount, PageNo, ViewMode))
            {
                return;
            }
            if (MenuItemClickEvent != null)
            {
                MenuItemClickEvent.Invoke(MenuOPTypeEnum.mnOPMovePageToNext);
            }
        }
        private void displayThumnailBtn_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Same pattern, guarded by CheckIsLastPage; if no host has subscribed to
        /// MenuItemClickEvent, nothing moves.
        /// </summary>
        private void lastPageBtn_Click(object sender, EventArgs e)
        {
            if (CommonCls.CheckIsLastPage(TotalPageCount, PageNo, ViewMode))
            {
                return;
            }
            if (MenuItemClickEvent != null)
            {
                MenuItemClickEvent.Invoke(MenuOPTypeEnum.mnOPMovePageToLast);
            }
        }

        /// <summary>
        /// The combo box is a DropDownList, so its text is always one of "1", "2", "4" or "8" and
        /// the conversion cannot fail. The new ViewMode then feeds the CommonCls navigation checks.
        /// </summary>
        private void pageModeLst_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ViewMode = Convert.ToInt32(pageModeLst.Text);
            imageViewer.Init(ViewMode);
            if (MenuItemClickEvent != null)
            {
                // The host is told the layout changed through the same MenuItemClickEvent that
                // carries page moves.
                MenuItemClickEvent.Invoke(MenuOPTypeEnum.mnOPPageSelected);
            }

        }

        #endregion

        /// <summary>
        /// 自动截图
        /// </summary>
        /// <param name="fieldSetting"></param>
        public void AutoZoom(FieldSetting fieldSetting)
        {
            // The field setting is passed through to the viewer unchanged.
            imageViewer.AutoZoom(fieldSetting);
        }

        /// <summary>
        /// Viewer events are re-raised with the same arguments, and only when the host has
        /// subscribed.
        /// </summary>
        void imageViewer_ZoonChangedEvent(int pageNo, int left, int top, int width, int height)
        {
            if (ZoonChangedEvent != null)
            {
                ZoonChangedEvent.Invoke(pageNo,left, top, width, height);
            }
        }

        void imageViewer_PopMenuOCRChangedEvent(int pageNo, int ocrLan,int left, int top, int width, int height,string fieldName)
        {
            if (PopMenuOCRChangedEvent != null)
            {
                PopMenuOCRChangedEvent.Invoke(pageNo, ocrLan, left, top, width, height, fieldName);
            }
        }

        void imageViewer_PageSelectedEndChangedEvent()
        {
            if (PageSelectedEndChangedEvent != null)
            {
                PageSelectedEndChangedEvent.Invoke();
            }
        }

        void imageViewer_ExecuteMovePageEvent()
        {
            if (ExecuteMovePageEvent != null)
            {
                ExecuteMovePageEvent.Invoke();
            }
        }

        private void LockUnLock() { }
    
        /// <summary>
        /// Replaces the designer's fixed captions and tooltips with text read by key through
        /// UIReadIO. The bottom navigation buttons use the same keys as the top ones, and pageNoLbl
        /// uses one key for both its text and its tooltip. Nothing in this class calls it, so the
        /// host must call it to apply these captions.
        /// </summary>
        public void ShowCaption()
        {
            viewLbl.Text = UIReadIO.ReadValue("CORE_000110");

            firstPageBtn.ToolTipText = UIReadIO.ReadValue("00001_00209");
            previousPageBtn.ToolTipText = UIReadIO.ReadValue("00001_00211");
            nextPageBtn.ToolTipText = UIReadIO.ReadValue("00001_00212");
            lastPageBtn.ToolTipText = UIReadIO.ReadValue("00001_00210");

            firstPageBtn2.ToolTipText = UIReadIO.ReadValue("00001_00209");
            previousPageBtn2.ToolTipText = UIReadIO.ReadValue("00001_00211");
            nextPageBtn2.ToolTipText = UIReadIO.ReadValue("00001_00212");
            lastPageBtn2.ToolTipText = UIReadIO.ReadValue("00001_00210");

            pageNoLbl.ToolTipText = UIReadIO.ReadValue("00001_00286");
            pageNoLbl.Text = UIReadIO.ReadValue("00001_00286");
            zoomInBtn.ToolTipText = UIReadIO.ReadValue("00001_00199");
            zoomOutBtn.ToolTipText = UIReadIO.ReadValue("00001_00200");
            fitWidthBtn.ToolTipText = UIReadIO.ReadValue("00001_00206");
            fitHeightBtn.ToolTipText = UIReadIO.ReadValue("00001_00205");
            fitScreenBtn.ToolTipText = UIReadIO.ReadValue("00001_00207");

            radMagnifierBtn.ToolTipText = UIReadIO.ReadValue("00001_00203");
            zoomSelectBtn.ToolTipText = UIReadIO.ReadValue("00001_00201");
            areaSelectionBtn.ToolTipText = UIReadIO.ReadValue("00001_00202");
            hadPanBtn.ToolTipText = UIReadIO.ReadValue("00001_00204");       
        }
    }
}
