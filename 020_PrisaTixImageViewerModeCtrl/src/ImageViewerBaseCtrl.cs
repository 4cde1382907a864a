/*
 * Shows one page image from a file in a GdViewer, under a label that holds its page number, and
 * turns menu commands into either viewer modes or edits that rewrite the image file in place.
 * ExecuteOp stores the chosen command in CurrentMenuOPType. A later left mouse-up on the viewer
 * then either raises page events for the host or runs the edit through ImageProcessEx and
 * ZoneImageEnEx, which close the viewer, have the image engine rewrite the file and reload it with
 * DisplayImageEx. The page number lives only as the label's text, which PageNo parses back.
 * ColorManager tints the label to show selection, and a right-click on a selected area builds an
 * OCR menu from the field list given to CreatePopMenu.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PrisaTix.UIXMlLib;
using System.IO;
using PrisaTix.ExternalIndustryLib;
using PrisaTix.IImageEnLib;
using PrisaTix.ImageEnLib;
using PrisaTix.SystemFunctionLib;
using GdPicture9;
using System.Drawing;
using System.Drawing.Imaging;
using PrisaTix.XmlDocTypeExternal.FieldExternal;
namespace PrisaTix.ImageViewerModeCtrl
{
    public partial class ImageViewerBaseCtrl: UserControl
    {
        /// <summary>
        /// InitializeComponent must run first, because Init sets colors on pageNolbl and
        /// imageViewer, which only exist once the designer code has created them.
        /// </summary>
        public ImageViewerBaseCtrl()
        {
            InitializeComponent();
            Init();
        }
        #region 变量
        /// <summary>
        /// Raised on right mouse-up in SearchZone mode with the page number and the rectangle in
        /// document coordinates; the call with all five values 0 means the zone was rejected.
        /// </summary>
        public event ZoonChanged ZoonChangedEvent;
        /// <summary>
        /// Raised when an OCR menu item is clicked, with the page number, a language flag, the
        /// selected rectangle and the field name taken from the item.
        /// </summary>
        public event PopupMenuOCR PopMenuOCRChangedEvent;
       
        /// <summary>
        /// Raised with the label's page number when a page is picked, either on left mouse-up or at
        /// once for Delete in single-page mode.
        /// </summary>
        public event PageSelectedChanged PageSelectedEvent;
        /// <summary>
        /// Raised only in ImageEnMode 1, when a second left click toggles the page's selection off.
        /// </summary>
        public event PageSelectedChanged CancelPageSelectedEvent;
        /// <summary>
        /// Raised with the page number while a page is dragged in Attache mode, from MouseMove and
        /// MouseEnter.
        /// </summary>
        public event PageSelectedChanged StartMovePageEvent;
        /// <summary>
        /// Raised on left mouse-up in Attache mode to end a page move; when it has subscribers,
        /// that click does not toggle the selection.
        /// </summary>
        public event VoidEventHandler EndMovePageEvent;
       
        /// <summary>
        /// Path of the file on display. Every edit below overwrites this same file. It is set to
        /// empty when DisplayImage gets no usable path.
        /// </summary>
        private string imageFilePath = "";
        /// <summary>
        /// Last command passed to ExecuteOp. The mouse handlers and ColorManager branch on it, and
        /// the one-shot whole-page edits set it back to None once they finish.
        /// </summary>
        private MenuOPTypeEnum CurrentMenuOPType = MenuOPTypeEnum.None;
      
        /// <summary>
        /// Mouse mode that the zoom, fit and reset commands and the MakeHand toggle return the
        /// viewer to; this file only reads it.
        /// </summary>
        private ViewerMouseMode DefaultMouseMode;
        /// <summary>
        /// Flipped on each left mouse-up. A pending zone edit runs on Make only while it is true,
        /// and ColorManager tints the label only while it is true.
        /// </summary>
        private bool IsSelected =false;
        /// <summary>
        /// Set by the host through SetWaitMoveEnter in Attache mode, so that the pointer entering
        /// or moving over this control starts a page move even without a press here.
        /// </summary>
        private bool IsWaitMoveEnter = false;
        /// <summary>
        /// Set when a Rescan selection closes the image in ColorManager; ResetCursorColorEx then
        /// reloads the file, and DisplayImageEx clears the flag.
        /// </summary>
        private bool needRetoreRescanImage = false;
        /// <summary>
        /// True only after DisplayFromFile has run and until CloseImage; the edit methods refuse to
        /// run while it is false.
        /// </summary>
        private bool hasImage = false;
        /// <summary>
        /// Image engine that does the in-place file edits; Init creates it if it is missing.
        /// </summary>
        private IImageEn iImageEn;
        /// <summary>
        /// Public settings object; ImageEnMode, the confirmation switches and the OCR language
        /// options all come from it.
        /// </summary>
        public IndustryConfigDAL industryConfigDAL;
        /// <summary>
        /// Compared with PageNoViewModeTypic.Single. In single-page mode whole-page edits run as
        /// soon as ExecuteOp is called, while in other modes most commands only change the cursor
        /// and wait for a click on this page.
        /// </summary>
        public int PageMode = 0;

        /// <summary>
        /// 鼠标是否进入
        /// </summary>
        private bool mouseEnter = false;

        /// <summary>
        /// 是否需要在左上角添加OCR字符
        /// </summary>
        private bool NeedDrawOCR=false;

        /// <summary>
        /// 是否选定区域有效
        /// </summary>
        private bool ZoneIsValid=false;

        /// <summary>
        /// 字段数组
        /// </summary>
        private List<string> FieldLst = null;
        #endregion
        #region 初始化
        
        /// <summary>
        /// Removes the control's own context menu, applies the configured bar and viewer colors,
        /// and creates the engine and settings objects only when they are null, so calling it again
        /// reuses them.
        /// </summary>
        private void Init()
        {
            this.ContextMenu = null;
            pageNolbl.BackColor = ColorType.DefaultBarColor;
            imageViewer.BackColor = UIReadIO.ImageViewColor;
            hasImage = false;
            
            if (iImageEn == null)
            {
                iImageEn = new ImageEnLib.ImageEn();
            }
            iImageEn.SetParams(100, 200, 800, 900);
            if (industryConfigDAL == null)
            {
                industryConfigDAL = new IndustryConfigDAL();
            }
            // Settings are loaded here, before any handler reads ImageEnMode or the confirmation
            // switches.
            industryConfigDAL.ReadConfig();
        }
        #endregion

        #region 公共函数区
        #region 图像显示
        /// <summary>
        /// 显示图像
        /// </summary>
        /// <param name="imagePath">图像路径</param>
        /// <param name="pageNo">页号</param>
        public void DisplayImage(string imagePath, int pageNo)
        {
            // Lets queued window messages, such as pending repaints, run before a possibly slow
            // file load.
            Application.DoEvents();
            // A null, empty or missing path still updates the label, so a page can show its number
            // with no image. For example DisplayImage("", 3) leaves the viewer empty, hasImage
            // false and the label "3".
            if (imagePath == null || imagePath == "" || !File.Exists(imagePath))
            {
                imagePath = "";
                imageFilePath = imagePath ;
                CloseImage();
                DisplayPageNo(pageNo);
                return;
            }

            // Skips the reload when the same page of the same file is already shown.
            if (!NeedShowImage(imagePath, pageNo))
            {
                return;
            }
            // The old document is closed before imageFilePath changes, and the label is updated
            // before the load so the number is visible while DisplayImageEx runs.
            CloseImage();
            imageFilePath = imagePath;
            DisplayPageNo(pageNo);
            DisplayImageEx();
        }


        /// <summary>
        /// 判断是否需要显示图像
        /// </summary>
        /// <param name="imagePath"></param>
        /// <param name="pageNo"></param>
        /// <returns></returns>
        private bool NeedShowImage(string imagePath, int pageNo)
        {
            // All three must match to skip. With page 2 of a.tif shown, (a.tif, 2) returns false,
            // while (a.tif, 3) or (b.tif, 2) returns true; after a failed load hasImage is false,
            // so the same call loads again.
            if (pageNo == PageNo() && hasImage && imageFilePath == imagePath)
            {
                return false;
            }
            return true;
        }

        
        /// <summary>
        /// 显示图像
        /// </summary>
        private void DisplayImageEx()
        {
            // A fresh load replaces any view that a Rescan selection had closed, so the restore
            // flag is cleared first.
            needRetoreRescanImage = false;
            // The path is checked again because the edit methods call this right after rewriting
            // the file; if it is gone the viewer is closed instead.
            if (File.Exists(imageFilePath))
            {
                imageViewer.DisplayFromFile(imageFilePath);
                // Every load returns to fit-to-viewer, so zoom changes made through ExecuteOp do
                // not survive an edit or a page change.
                imageViewer.ZoomMode = ViewerZoomMode.ZoomModeFitToViewer;
                hasImage = true;
            }
            else
            {
                CloseImage();
            }
        }
        /// <summary>
        /// 恢复重扫后的显示
        /// </summary>
        private void RetoreImageEx()
        {
            // Reloads only when ColorManager closed the image for a Rescan selection; otherwise
            // the current view is left as it is.
            if (needRetoreRescanImage)//如果需要恢复
            {
                DisplayImageEx();
            }

        }
        /// <summary>
        /// 显示页码
        /// </summary>
        /// <param name="pageNo"></param>
        public void DisplayPageNo(int pageNo)
        {
            // Because PageNo returns 0 for an empty label, DisplayPageNo(0) on an empty label
            // returns at once; 0 is otherwise shown as empty text, not "0".
            if (pageNo == PageNo())
            {
                return;
            }
            if (pageNo == 0)
            {
                pageNolbl.Text = "";
            }
            else
            {
                pageNolbl.Text = pageNo.ToString();
            }
            // Repaints the label immediately instead of waiting for the next paint message.
            pageNolbl.Refresh();
        }
       
        /// <summary>
        /// 关闭图像
        /// </summary>
        public void CloseImage()
        {
            // hasImage is cleared whether or not the viewer exists, so the edit methods stop
            // working after any close.
            if (imageViewer != null)
            {
                imageViewer.CloseDocument();
            }
            hasImage = false;
        }
        #endregion

        #region 图像属性
        /// <summary>
        /// 返回当前页号
        /// </summary>
        /// <returns></returns>
        public int PageNo()
        {
            // The label text is the only store of the page number. Within this control it is set
            // only to a number or to empty, so the parse below succeeds; text that is not a number
            // would make Convert.ToInt32 throw.
            if (pageNolbl.Text == "")
            {
                return 0;
            }
            return Convert.ToInt32(pageNolbl.Text);
        }
        #endregion

        #region 图像操作
        /// <summary>
        /// 执行图像操作
        /// </summary>
        /// <param name="MenuOPType"></param>
        public void ExecuteOp(MenuOPTypeEnum MenuOPType)
        {
            //当需要制作区时
            #region 可以进行制作的操作
            if (MenuOPType == MenuOPTypeEnum.Make)//判断是否需要制作
            {
                // Make applies the zone command chosen earlier to the current rectangle, and only
                // while the page is selected. For example, ExecuteOp(MakeZoneEmpty), then the user
                // draws a rectangle and left-clicks, which sets IsSelected true, then
                // ExecuteOp(Make) runs ZoneImageEnEx(MakeZoneEmpty).
                switch (CurrentMenuOPType)
                {
                    case MenuOPTypeEnum.MakeZoneMove://区域删除
                        if (IsSelected)
                        {
                            ZoneImageEnEx(CurrentMenuOPType);
                        }
                        break;
                    case MenuOPTypeEnum.MakeZoneEmpty://区域清空
                        if (IsSelected)
                        {
                            ZoneImageEnEx(CurrentMenuOPType);
                        }
                        break;
                    case MenuOPTypeEnum.MakeMove://整页删除
                        if (IsSelected)
                        {
                            ZoneImageEnEx(CurrentMenuOPType);
                        }
                        break;
                }
            }
            #endregion
            // The new command is stored before the switch, so the mouse handlers see it on the
            // next click; Make itself becomes current and has no case below.
            CurrentMenuOPType = MenuOPType;
            #region 界面操作
            switch (MenuOPType)
            {
                #region 放大、缩小、适合窗口、适合宽度
                // Zoom in and out first leave any selection, pan or magnifier mode by restoring
                // the default mouse mode.
                case MenuOPTypeEnum.ZoomIn:
                    imageViewer.MouseMode = DefaultMouseMode;
                    imageViewer.ZoomIN();
                    break;
                case MenuOPTypeEnum.ZoomOut:
                    imageViewer.MouseMode = DefaultMouseMode;
                    imageViewer.ZoomOUT();
                    break;
                // FitWindow, FitWidth and Reset each set the viewer ZoomMode written below and
                // restore the default mouse mode.
                case MenuOPTypeEnum.FitWindow:
            
                    imageViewer.ZoomMode = ViewerZoomMode.ZoomModeWidthViewer;
                    imageViewer.MouseMode = DefaultMouseMode;
                    break;
                case MenuOPTypeEnum.FitWidth:
                    imageViewer.ZoomMode = ViewerZoomMode.ZoomModeWidthViewerOverview;
                    imageViewer.MouseMode = DefaultMouseMode;
                    break;
                case MenuOPTypeEnum.Reset:
                    imageViewer.ZoomMode = ViewerZoomMode.ZoomModeFitToViewer;
                    imageViewer.MouseMode = DefaultMouseMode;
                    break;
                #endregion

                #region 手工制作

                // A second MakeHand turns the magnifier off again by restoring the default mouse
                // mode.
                case MenuOPTypeEnum.MakeHand:
                    if (imageViewer.MouseMode == ViewerMouseMode.MouseModeMagnifier)
                    {
                        imageViewer.MouseMode =DefaultMouseMode;
                    }
                    else
                    {
                        imageViewer.MouseMode = ViewerMouseMode.MouseModeMagnifier;
                    }
                    break;
                #endregion
                #region 手形

                // Switches the mouse to panning the image.
                case MenuOPTypeEnum.MakeShouXing://手形
                    imageViewer.MouseMode = ViewerMouseMode.MouseModePan;
                    break;
                #endregion
                #region 扩展箭头
                // Switches the mouse to drawing a selection rectangle.
                case MenuOPTypeEnum.MakeArrow://扩展箭头
                    imageViewer.MouseMode = ViewerMouseMode.MouseModeAreaSelection;
                break;
                #endregion
                #region 旋转右
                // In single-page mode the rotation runs at once; otherwise only the cursor
                // changes, and the rotation happens when ImageProcessEx runs from a left mouse-up
                // on this page.
                case MenuOPTypeEnum.MakeRotateRight:
                    if (PageMode == (int)PageNoViewModeTypic.Single)
                    {
                        ImageProcessEx(MenuOPType);
                    }
                    else
                    {
                        imageViewer.Cursor = new Cursor(Path.Combine(CommonPath.GetCursorPath(), "rotateright.cur"));
                    }
                    break;
                #endregion
                #region 转向
                case MenuOPTypeEnum.MakeFlip:
                    if (PageMode == (int)PageNoViewModeTypic.Single)
                    {
                        ImageProcessEx(MenuOPType);
                    }
                    else
                    {
                        imageViewer.Cursor = new Cursor(Path.Combine(CommonPath.GetCursorPath(), "flip.cur"));
                    }
                    break;
                #endregion
                #region 旋转左
                case MenuOPTypeEnum.MakeRotateLeft:
                    if (PageMode == (int)PageNoViewModeTypic.Single)
                    {
                        ImageProcessEx(MenuOPType);
                    }
                    else
                    {
                        imageViewer.Cursor = new Cursor(Path.Combine(CommonPath.GetCursorPath(), "rotateleft.cur"));
                    }
                    break;
                #endregion
                #region 区域删除
                // The zone commands only switch to rectangle selection; the file is edited later,
                // on Make or on a left mouse-up while a rectangle exists.
                case MenuOPTypeEnum.MakeZoneMove:
                    imageViewer.MouseMode = ViewerMouseMode.MouseModeAreaSelection;
                    break;
                #endregion
                #region 区域清空
                case MenuOPTypeEnum.MakeZoneEmpty:
                    imageViewer.MouseMode = ViewerMouseMode.MouseModeAreaSelection;
                    break;
                #endregion
                #region 整页删除
                case MenuOPTypeEnum.MakeMove:
                    imageViewer.MouseMode = ViewerMouseMode.MouseModeAreaSelection;
                    break;
                #endregion
                #region 无文字页面制作
                // This case and the next three run only in single-page mode here; in other modes
                // nothing happens until a left mouse-up sends a page event or calls
                // ImageProcessEx.
                case MenuOPTypeEnum.IrregularEmptyPage:
                    if (PageMode == (int)PageNoViewModeTypic.Single)
                    {
                        ImageProcessEx(MenuOPType);
                    }
                    break;
                #endregion
                #region 修复图像
                case MenuOPTypeEnum.MakeClear:
                    if (PageMode == (int)PageNoViewModeTypic.Single)
                    {
                        ImageProcessEx(MenuOPType);
                    }
                    break;
                #endregion
                #region 去除歪斜
                case MenuOPTypeEnum.MakeNiepian:
                    if (PageMode == (int)PageNoViewModeTypic.Single)
                    {
                        ImageProcessEx(MenuOPType);
                    }
                    break;
                #endregion
                #region 反黑白
                case MenuOPTypeEnum.MakeBrightContrast:
                    if (PageMode == (int)PageNoViewModeTypic.Single)
                    {
                        ImageProcessEx(MenuOPType);
                    }
                    break;
                #endregion
                #region 区域ocr
                // Toggles area zooming: a first AreaOCR turns it on, a second returns to the
                // viewer's default mouse mode.
                case MenuOPTypeEnum.AreaOCR:
                
                    if (imageViewer.MouseMode == ViewerMouseMode.MouseModeAreaZooming)
                    {
                        imageViewer.MouseMode = ViewerMouseMode.MouseModeDefault;
                    }
                    else
                    {
                        imageViewer.MouseMode = ViewerMouseMode.MouseModeAreaZooming;
                    }
                    break;
                #endregion
                #region 检索区
                // NeedDrawOCR must be true for the right mouse-up handler to report the zone; the
                // handler clears it once any other command is current.
                case MenuOPTypeEnum.SearchZone:
                    imageViewer.MouseMode = ViewerMouseMode.MouseModeAreaSelection;
                    NeedDrawOCR = true;
                    break;
                #endregion
                #region 分页
                // Split, Insert, Rescan and Attache only set a cursor here; their effect comes
                // from the mouse handlers and the events they raise.
                case MenuOPTypeEnum.Split:
                    imageViewer.Cursor = new Cursor(Path.Combine(CommonPath.GetCursorPath(), "split.cur"));
                    break;
                #endregion
                #region 删页
                // In single-page mode ImageProcessEx may raise PageSelectedEvent right away; in
                // both modes the delete cursor is set.
                case MenuOPTypeEnum.Delete:
                    if (PageMode == (int)PageNoViewModeTypic.Single)
                    {
                        ImageProcessEx(MenuOPType);
                        imageViewer.Cursor = new Cursor(Path.Combine(CommonPath.GetCursorPath(), "delete.cur"));
                    }
                    else
                    {
                        imageViewer.Cursor = new Cursor(Path.Combine(CommonPath.GetCursorPath(), "delete.cur"));
                    }
                    break;
                #endregion
                #region 插页

                case MenuOPTypeEnum.Insert:
                    imageViewer.Cursor = new Cursor(Path.Combine(CommonPath.GetCursorPath(), "insert.cur"));
                    break;
                #endregion
                #region 重扫
                case MenuOPTypeEnum.Rescan:
                    imageViewer.Cursor = new Cursor(Path.Combine(CommonPath.GetCursorPath(), "rescan.cur"));
                    break;
                #endregion
                #region 页内归属
                case MenuOPTypeEnum.Attache:
                    imageViewer.Cursor = new Cursor(Path.Combine(CommonPath.GetCursorPath(), "move.cur"));
                    break;
                #endregion
                #region 取消当前操作
                // Cancelling restores the default cursor and recolors the label; with None
                // current, ColorManager falls to its default case and clears IsSelected.
                case MenuOPTypeEnum.None:
                    RetoreCursor();
                    break;
                #endregion
                #region 不
                // These three need no viewer change here; they only become the current command.
                case MenuOPTypeEnum.Reduce://缩文件
                    break;
                case MenuOPTypeEnum.Jiami://扰码
                    break;
                case MenuOPTypeEnum.Jiemai://解扰
                    break;
                #endregion
            }
            #endregion
          
        }

        /// <summary>
        /// 重置各个控件的光标和颜色
        /// </summary>
        private void RetoreCursor()
        {
            // The mouse mode is left as it is; only the cursor, the wait flag and the label color
            // are reset.
            imageViewer.Cursor = Cursors.Default;
            IsWaitMoveEnter = false;
            ColorManager();
        }

        /// <summary>
        /// 重置各个控件的光标和颜色
        /// </summary>
        public void ResetCursorColorEx()
        {
            // A Rescan selection had closed the image, so it is shown again before the state is
            // cleared. CurrentMenuOPType is not changed here; callers that end a command set it
            // themselves.
            if (CurrentMenuOPType == MenuOPTypeEnum.Rescan)
            {
                RetoreImageEx();
            }
            imageViewer.Cursor = Cursors.Default;
            pageNolbl.BackColor = ColorType.DefaultBarColor;
            IsSelected = false;
            IsWaitMoveEnter = false;
            imageViewer.MouseMode = ViewerMouseMode.MouseModeDefault;
        }
        #endregion
        #endregion
        #region 图像处理
        #region 图像处理
        /// <summary>
        /// 图像处理
        /// </summary>
        private void ImageProcessEx(MenuOPTypeEnum MenuOPType)
        {
            // No edit runs without a loaded image whose file still exists.
            if (!File.Exists(imageFilePath) || !hasImage)
            {
                return;
            }
            // The engine methods take an array of paths; here it always holds just the file on
            // display.
            string[] filePaths = new string[1];
            filePaths[0] = imageFilePath;
     
            switch (MenuOPType)
            {
                case MenuOPTypeEnum.Delete://删页
                    // The page event is sent only when EventManager.NeedSendPageEvent allows it
                    // for the current command and ImageEnMode, and only when the label holds a
                    // page number.
                    if (EventManager.NeedSendPageEvent(CurrentMenuOPType, industryConfigDAL.ImageEnMode))
                    {
                        if (pageNolbl.Text.Trim().Length<=0)
                        {
                            return;
                        }
                        if (PageSelectedEvent != null)
                        {
                            PageSelectedEvent(Convert.ToInt32(pageNolbl.Text));
                        }
                    }
                    break;
                // Each rotation rewrites the file through RotateImage and then sets the cursor for
                // that command.
                case MenuOPTypeEnum.MakeRotateRight:
                    RotateImage(System.Drawing.RotateFlipType.Rotate90FlipNone);
                    imageViewer.Cursor = new Cursor(Path.Combine(CommonPath.GetCursorPath(), "rotateright.cur"));
                    break;
                case MenuOPTypeEnum.MakeFlip:
                    RotateImage(System.Drawing.RotateFlipType.Rotate180FlipNone);
                    imageViewer.Cursor = new Cursor(Path.Combine(CommonPath.GetCursorPath(), "flip.cur"));
                    break;
                case MenuOPTypeEnum.MakeRotateLeft:
                    RotateImage(System.Drawing.RotateFlipType.Rotate270FlipNone);
                    imageViewer.Cursor = new Cursor(Path.Combine(CommonPath.GetCursorPath(), "rotateleft.cur"));
                    break;
                
                // Each engine edit closes the document before the engine writes to imageFilePath
                // and reloads it afterwards. Resetting the cursor and setting the command to None
                // makes it a one-shot action.
                case MenuOPTypeEnum.MakeClear://修复图像
                    CloseImage();
                    iImageEn.BinarizeAuto(filePaths,industryConfigDAL.TIFFColorCompressMothod);
                    DisplayImageEx();
                    ResetCursorColorEx();
                    CurrentMenuOPType =  MenuOPTypeEnum.None;
                    break;
                case MenuOPTypeEnum.MakeNiepian://去除歪斜
                    // A confirmation is asked only when NoNeedDeSkewUI is true and
                    // NoNeedConfirmImageEn is false; Cancel returns with the file and the current
                    // command unchanged.
                    if (industryConfigDAL.NoNeedDeSkewUI
                        && !industryConfigDAL.NoNeedConfirmImageEn)
                    {
                        if (MessageBox.Show(string.Format(UIReadIO.ReadValue("40001_00001")), UIReadIO.ReadValue("40001_00005"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    CloseImage();
                    iImageEn.AutoDeskew(filePaths, industryConfigDAL.TIFFColorCompressMothod);
                    DisplayImageEx();
                    ResetCursorColorEx();
                    CurrentMenuOPType = MenuOPTypeEnum.None;
                    break;
                case MenuOPTypeEnum.MakeBrightContrast://反黑白
                    CloseImage();
                    // The four zeros and the JPEG quality from settings are passed to the engine
                    // exactly as written.
                    iImageEn.AdjustBright(filePaths, 0, 0, 0, 0, industryConfigDAL.GetJpgCompressQA(), industryConfigDAL.TIFFColorCompressMothod);
                    DisplayImageEx();
                    ResetCursorColorEx();
                    CurrentMenuOPType = MenuOPTypeEnum.None;
                    break;
                // This command calls the engine's own RotateImage on the file, not the GdPicture
                // rotation in this class.
                case MenuOPTypeEnum.IrregularEmptyPage:
                    CloseImage();
                    iImageEn.RotateImage(filePaths, industryConfigDAL.TIFFColorCompressMothod);
                    DisplayImageEx();
                    ResetCursorColorEx();
                    CurrentMenuOPType = MenuOPTypeEnum.None;
                    break;
            }
        }
        /// <summary>
        /// 区域图像处理
        /// </summary>
        /// <param name="MenuOPType"></param>
        private void ZoneImageEnEx(MenuOPTypeEnum MenuOPType)
        {
            // A zone edit needs a loaded image and a drawn rectangle; the rectangle is read in
            // document coordinates, so it matches the file's pixels whatever the zoom.
            if (!File.Exists(imageFilePath) || !hasImage)
            {
                return;
            }
            if (!imageViewer.IsRect())
            {
                return;
            }
            int left=0, top=0, width=0, height=0;
            imageViewer.GetRectCoordinatesOnDocument(ref left, ref top, ref width, ref height);
            string[] filePaths = new string[1];
            filePaths[0] = imageFilePath;
            switch (MenuOPType)
            {
                case MenuOPTypeEnum.MakeZoneMove://区域删除
                    // A prompt appears when ImageEnMode is 0 or the view is single-page, unless
                    // NoNeedConfirmImageEn is set; in any other case the edit runs without asking.
                    if ((industryConfigDAL.ImageEnMode == 0)  || PageMode == (int)PageNoViewModeTypic.Single)
                    {
                        if (!industryConfigDAL.NoNeedConfirmImageEn)
                        {
                            if (MessageBox.Show(string.Format(UIReadIO.ReadValue("40001_00002")), UIReadIO.ReadValue("40001_00005"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                            {
                                return;
                            }
                        }
                    }
                    CloseImage();
                    // ClearZone here, ClearBorder for MakeZoneEmpty and CropImage for MakeMove
                    // each get the same rectangle. Unlike ImageProcessEx, the command stays
                    // current, so the next rectangle can be edited the same way.
                    iImageEn.ClearZone(filePaths, left, top, width, height, industryConfigDAL.GetJpgCompressQA(), industryConfigDAL.TIFFColorCompressMothod);
                    DisplayImageEx();
                    // Leaves rectangle selection after the edit, so a new rectangle needs the
                    // command or area mode again.
                    imageViewer.MouseMode = ViewerMouseMode.MouseModeDefault;
                    break;
                case MenuOPTypeEnum.MakeZoneEmpty://区域清空代码
                    if ((industryConfigDAL.ImageEnMode == 0) || PageMode == (int)PageNoViewModeTypic.Single)
                    {
                        if (!industryConfigDAL.NoNeedConfirmImageEn)
                        {
                            if (MessageBox.Show(string.Format(UIReadIO.ReadValue("40001_00004")), UIReadIO.ReadValue("40001_00005"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                            {
                                return;
                            }
                        }
                    }
                    CloseImage();
                    iImageEn.ClearBorder(filePaths, left, top, width, height,industryConfigDAL.GetJpgCompressQA(), industryConfigDAL.TIFFColorCompressMothod);
                    DisplayImageEx();
                    imageViewer.MouseMode = ViewerMouseMode.MouseModeDefault;
                    break;

                case MenuOPTypeEnum.MakeMove://整页删除
                    if ((industryConfigDAL.ImageEnMode == 0) || PageMode == (int)PageNoViewModeTypic.Single)
                    {
                        if (!industryConfigDAL.NoNeedConfirmImageEn)
                        {
                            if (MessageBox.Show(string.Format(UIReadIO.ReadValue("40001_00003")), UIReadIO.ReadValue("40001_00005"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                            {
                                return;
                            }
                        }
                    }
                    CloseImage();
                    iImageEn.CropImage(filePaths, left, top, width, height,industryConfigDAL.GetJpgCompressQA(), industryConfigDAL.TIFFColorCompressMothod);
                    DisplayImageEx();
                    imageViewer.MouseMode = ViewerMouseMode.MouseModeDefault;
                    break;
            }
        }

       
        /// <summary>
        /// 《旋转图像》
        /// </summary>
        /// <param name="rotateFlipType"></param>
        private void RotateImage(System.Drawing.RotateFlipType rotateFlipType)
        {
            // The viewer is closed first, and the path is then taken again from the viewer's
            // GetLastPath, replacing imageFilePath. If that file is missing the method returns
            // with the viewer still closed and hasImage false.
            CloseImage();
            imageFilePath = imageViewer.GetLastPath();
            if (!File.Exists(imageFilePath))
            {
                return;
            }
            // Loads the file into GdPictureImaging, rotates it, saves it over the same path and
            // releases the image before disposal. Any exception is caught and ignored, and the
            // file is reloaded either way.
            try
            {
                using (GdPictureImaging oGdPictureImaging = new GdPictureImaging())
                {
                    int imageID = oGdPictureImaging.CreateGdPictureImageFromFile(imageFilePath);
                    oGdPictureImaging.Rotate(imageID, rotateFlipType);
                    SaveImage(oGdPictureImaging, imageID);
                    oGdPictureImaging.ReleaseGdPictureImage(imageID);
                }
            }
            catch 
            {
			}
            DisplayImageEx();
        }

       
        /// <summary>
        /// 保存图像
        /// </summary>
        /// <param name="oGdPictureImaging"></param>
        /// <param name="imageID"></param>
        private void SaveImage(GdPictureImaging oGdPictureImaging, int imageID)
        {
            // Picks the output format from the pixels: 1bpp bitonal goes to TIFF with CCITT4, 8bpp
            // indexed grayscale goes to TIFF with LZW, and anything else goes to JPEG at quality
            // 100. It always writes to imageFilePath, whatever its extension, so a 24bpp color
            // page is written as JPEG data.
            if (oGdPictureImaging.GetPixelFormat(imageID) == PixelFormat.Format1bppIndexed && oGdPictureImaging.IsBitonal(imageID))
            {
                oGdPictureImaging.SaveAsTIFF(imageID, imageFilePath, GdPicture9.TiffCompression.TiffCompressionCCITT4);
            }
            else if (oGdPictureImaging.GetPixelFormat(imageID) == PixelFormat.Format8bppIndexed && oGdPictureImaging.IsGrayscale(imageID))
            {
                oGdPictureImaging.SaveAsTIFF(imageID, imageFilePath, GdPicture9.TiffCompression.TiffCompressionLZW);
            }
            else
            {
                oGdPictureImaging.SaveAsJPEG(imageID, imageFilePath, 100);
            }
        }
        #endregion

       
        #endregion
      
        
     

       
        #region 图像事件

        /// <summary>
        /// Drag进入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imageViewer_DragEnter(object sender, DragEventArgs e)
        {

        }
        /// <summary>
        /// Drag离开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imageViewer_DragLeave(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// DragOver
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imageViewer_DragOver(object sender, DragEventArgs e)
        {
        }
        /// <summary>
        /// Drop图像
        /// </summary>
        /// <param name="File"></param>
        private void imageViewer_DropFile(string File)
        {
        }
        /// <summary>
        /// 鼠标按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imageViewer_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the right and left buttons are handled; other buttons do nothing here.
            switch (e.Button)
            {
                case MouseButtons.Right:
                    #region 右键

                    // In SearchZone mode, whether a rectangle exists at press time is stored in
                    // ZoneIsValid, and the right mouse-up handler checks it.
                    if (CurrentMenuOPType == MenuOPTypeEnum.SearchZone)
                    {//如果当前是框选操作
                        if (!imageViewer.IsRect())
                        {//如果当前没有选取选取，则区域无效
                            ZoneIsValid = false;
                            return;
                        }
                        else
                        {
                            ZoneIsValid = true;
                        }
                    }

                    //如果不是
                    if (!imageViewer.IsRect())
                    {//如果未选择区域
                        // Without a rectangle no context menu is shown.
                        this.imageViewer.ContextMenu = null;
                        return;
                    }
                    else
                    {
                        //创建OCR菜单
                        CreateOCRMenu();
                        // With no configured fields the menu has no items, and then no context
                        // menu is shown.
                        if (this.ocrMenu.MenuItems.Count <= 0)
                        {
                            this.imageViewer.ContextMenu = null;
                            return;
                        }
                        this.imageViewer.ContextMenu = this.ocrMenu;
                    }
                    #endregion
                    break;
                // In Attache mode, pressing the left button marks a drag in progress, which
                // MouseMove uses to raise StartMovePageEvent.
                case MouseButtons.Left:
                    #region 移动选择
                    if (CurrentMenuOPType == MenuOPTypeEnum.Attache)
                    {
                        mouseEnter = true;
                    }
                    #endregion
                    break;
            }
        }
        /// <summary>
        /// 鼠标抬起事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imageViewer_MouseUp(object sender, MouseEventArgs e)
        {
            // Right-up handles the search-zone report; left-up handles page selection and the
            // click-driven edits.
            switch (e.Button)
            {
                case MouseButtons.Right:
                    #region 右键

                    // The checks run in order: NeedDrawOCR false clears the rectangle; ZoneIsValid
                    // false ignores the click; no rectangle, a release at negative coordinates or
                    // an empty label each report all zeros.
                    if (CurrentMenuOPType == MenuOPTypeEnum.SearchZone)//如果是检索区域
                    {
                        if (!NeedDrawOCR)
                        {
                            imageViewer.ClearRect();
                            return;
                        }
                        if (!ZoneIsValid)
                        {
                            return;
                        }
                        if(!imageViewer.IsRect())
                        {
                            ZoonChangedEvent(0, 0, 0, 0, 0);
                            return;
                        }
                        if (e.X < 0 || e.Y < 0)
                        {
                            ZoneIsValid = false;
                            ZoonChangedEvent(0, 0, 0, 0, 0);
                            return;
                        }
                        if(pageNolbl.Text=="")
                        {
                            ZoneIsValid = false;
                            ZoonChangedEvent(0, 0, 0, 0, 0);
                            return;
                        }
                        int left=0, top=0, width=0, height=0;
                        imageViewer.GetRectCoordinatesOnDocument(ref left, ref top, ref width, ref height);
                        if (ZoonChangedEvent != null)
                        {
                            // For example, page 4 with a rectangle at left 120, top 80, width 300,
                            // height 40 raises ZoonChangedEvent(4, 120, 80, 300, 40), then the
                            // rectangle is cleared.
                            ZoonChangedEvent(Convert.ToInt32(pageNolbl.Text), left, top, width, height);
                        }
                        imageViewer.ClearRect();
                    }
                    else
                    {
                        // Any command other than SearchZone switches search-zone drawing off;
                        // choosing SearchZone again in ExecuteOp turns it back on.
                        NeedDrawOCR = false;
                    }

                    #endregion
                    break;
                case MouseButtons.Left:
                    #region 左键点击
                    // Releasing ends the drag. With subscribers the move is handed to the host and
                    // this click does not toggle selection; without any, the click goes on as a
                    // normal selection.
                    if (CurrentMenuOPType == MenuOPTypeEnum.Attache)//如果是归属操作
                    {
                        mouseEnter = false;
                        if (EndMovePageEvent != null)
                        {
                            EndMovePageEvent();
                            return;
                        }
                    }
                    // Every left click flips the selection before the branches below read it.
                    IsSelected =!IsSelected;
                    // The page-event path is taken when the view is not single-page and
                    // NeedSendPageEvent allows it, or whenever NeedSendPageEventEx allows it;
                    // otherwise the click edits the image directly.
                    if ((PageMode != (int)PageNoViewModeTypic.Single && EventManager.NeedSendPageEvent(CurrentMenuOPType, industryConfigDAL.ImageEnMode) )||EventManager.NeedSendPageEventEx(CurrentMenuOPType))//如果需要传递消息
                    {
                        if (pageNolbl.Text.Trim().Length <= 0)
                        {
                            return;
                        }
                        // In ImageEnMode 1 clicks alternate: the first click on page 5 raises
                        // PageSelectedEvent(5), the next raises CancelPageSelectedEvent(5).
                        if (industryConfigDAL.ImageEnMode == 1)//如果是双重模式
                        {
                            if (PageSelectedEvent != null && IsSelected)
                            {
                                PageSelectedEvent(Convert.ToInt32(pageNolbl.Text));
                            }
                            //如果是反选而且不为空
                            if (CancelPageSelectedEvent != null && !IsSelected && pageNolbl.Text.Trim().Length > 0)
                            {
                                CancelPageSelectedEvent(Convert.ToInt32(pageNolbl.Text));
                            }
                        }
                        else//如果只能不分选择
                        {
                            // In other modes the selection is forced back to true, so every click
                            // raises PageSelectedEvent again.
                            IsSelected = true;
                            if (PageSelectedEvent != null)
                            {
                                PageSelectedEvent(Convert.ToInt32(pageNolbl.Text));
                            }
                        }
                    }
                    else
                    {
                        // ImageProcessEx ignores commands it has no case for; a zone edit then
                        // runs as well if a rectangle exists.
                        ImageProcessEx(CurrentMenuOPType);
                        if (imageViewer.IsRect())
                        {
                            ZoneImageEnEx(CurrentMenuOPType);
                        }
                    }
                    //颜色管理
                    ColorManager();
                    #endregion
                    break;
            }
        }
        /// <summary>
        /// 设置主界面等待进入状态
        /// </summary>
        /// <param name="isFlag"></param>
        public void SetWaitMoveEnter(bool isFlag)
        {
            // The wait flag is honoured only in Attache mode; with any other command it is forced
            // false. Clearing it also ends any drag begun in this control.
            if (CurrentMenuOPType == MenuOPTypeEnum.Attache)//如果是归属操作
            {
                IsWaitMoveEnter = isFlag;
                if (!isFlag)
                {
                    mouseEnter = false;
                }
            }
            else
            {
                IsWaitMoveEnter = false;
            }

        }


        /// <summary>
        /// 鼠标移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imageViewer_MouseMove(object sender, MouseEventArgs e)
        {
            // PageSelected-style events repeat here: StartMovePageEvent fires on every mouse move
            // while a drag or a host wait is active, with the label's page number.
            if (CurrentMenuOPType == MenuOPTypeEnum.Attache)//如果是归属操作
            {
                if (mouseEnter == true || IsWaitMoveEnter == true)
                {
                    if(pageNolbl.Text=="")
                    {
                        return;
                    }
                    if (StartMovePageEvent != null)
                    {
                        StartMovePageEvent(Convert.ToInt32(pageNolbl.Text));
                    }
                }
            }
        }
        /// <summary>
        /// 鼠标进入图像
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imageViewer_MouseEnter(object sender, EventArgs e)
        {
            // A drag that started in this control is already reported by MouseMove, so entry does
            // nothing then; when the host is waiting, entering raises StartMovePageEvent once.
            if (CurrentMenuOPType == MenuOPTypeEnum.Attache)//如果是归属操作
            {
                if (mouseEnter == true)
                {
                    return;
                }
                if (IsWaitMoveEnter == true)
                {
                    if(pageNolbl.Text=="")
                    {
                        return;
                    }
                    if (StartMovePageEvent != null)
                    {
                        StartMovePageEvent(Convert.ToInt32(pageNolbl.Text));
                    }
                }
            }
        }
        #endregion
        #region 颜色管理
       
        /// <summary>
        /// 颜色管理
        /// </summary>
        private void ColorManager()
        {
            // With no selection the label always goes back to the default color, whatever the
            // command.
            if (!IsSelected)
            {
                pageNolbl.BackColor = ColorType.DefaultBarColor;
                return;
            }

            switch (CurrentMenuOPType)
            {
                case MenuOPTypeEnum.MakeRotateRight:
                case MenuOPTypeEnum.MakeFlip:
                case MenuOPTypeEnum.MakeRotateLeft:
                case MenuOPTypeEnum.MakeNiepian:
                case MenuOPTypeEnum.Reduce://缩文件
                case MenuOPTypeEnum.MakeBrightContrast:
                case MenuOPTypeEnum.MakeMove:
                case MenuOPTypeEnum.MakeZoneEmpty:
                case MenuOPTypeEnum.IrregularEmptyPage:
                case MenuOPTypeEnum.MakeZoneMove:
                case MenuOPTypeEnum.MakeClear:
                    // The edit commands tint the label only in ImageEnMode 1 outside single-page
                    // view. In ImageEnMode 0 the color stays as it was even though IsSelected is
                    // true.
                    if (industryConfigDAL.ImageEnMode == 1 && PageMode != (int)PageNoViewModeTypic.Single)
                    {
                        pageNolbl.BackColor = ColorType.SelBarColor;
                    }
                    break;
                case MenuOPTypeEnum.Delete:
                    if (industryConfigDAL.ImageEnMode == 1 && PageMode != (int)PageNoViewModeTypic.Single)
                    {
                        pageNolbl.BackColor = ColorType.DeleteBarColor;
                    }
                    break;
                // Insert and Rescan tint the label in every mode.
                case MenuOPTypeEnum.Insert:
                    pageNolbl.BackColor = ColorType.InsertBarColor;
                    break;
                case MenuOPTypeEnum.Rescan:
                    pageNolbl.BackColor = ColorType.RescanBarColor;
                    // A Rescan selection closes the image to show the page is being replaced; the
                    // flag lets ResetCursorColorEx bring it back.
                    CloseImage();
                    needRetoreRescanImage = true;
                    break;
                case MenuOPTypeEnum.Attache:
                case MenuOPTypeEnum.Jiami://扰码
                case MenuOPTypeEnum.Jiemai://解扰
                case MenuOPTypeEnum.None:
                // All other commands show the default color and drop the selection, so the next
                // left click selects again.
                default:
                    pageNolbl.BackColor = ColorType.DefaultBarColor;
                    IsSelected = false;
                    break;
            }
        }
        #endregion
        #region 快捷键管理
        /// <summary>
        /// 快捷键处理
        /// </summary>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // With EnableEnterKey on, Enter, Left and Right return false without calling the base,
            // so these keys skip dialog handling such as focus moves and reach the normal key
            // events. Other keys go to the base. Both branches of IsHKVersion treat keys the same
            // way. With EnableEnterKey off, every key returns false here.
            if (industryConfigDAL.EnableEnterKey)
            {
                if (industryConfigDAL.IsHKVersion)
                {
                    switch (keyData)
                    {
                        case Keys.Enter:
                        case Keys.Left:
                        case Keys.Right:
                            return false;
                        default:
                            return base.ProcessDialogKey(keyData);
                    }
                }
                else
                {
                    switch (keyData)
                    {
                        case Keys.Enter:
                        case Keys.Left:
                        case Keys.Right:
                            return false;
                        default:
                            return base.ProcessDialogKey(keyData);
                    }
                }
            }
            return false;
        }
        #endregion

        #region OCR
        
        /// <summary>
        /// 添加子菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void subMenuItem_Click(object sender, EventArgs e)
        {
            // The clicked item's rectangle is read again at click time, so no OCR request is sent
            // once the rectangle is gone.
            if (!imageViewer.IsRect())
            {
                return;
            }
            int left=0, top=0, width=0, height=0;
            imageViewer.GetRectCoordinatesOnDocument(ref left, ref top, ref width, ref height);
            string tagMenu = (sender as MenuItem).Name;
            // The last character of the item name is the language suffix added in CreateOCRMenu,
            // and the rest is the field key. For example, an item named "Amount3" gives langSuffix "3"
            // and fieldName "Amount".
            string langSuffix = tagMenu.Substring(tagMenu.Length - 1, 1);
            string fieldName = tagMenu.Substring(0, tagMenu.Length - 1);
            int lang_Flag = 0;
            // Suffixes map to flags: "1" (英文) gives 0, "2" (繁体) gives 1, "3" (简体) gives 2 and "4"
            // (Portugues) gives 6; any other suffix leaves 0. For example an item named "Amount4"
            // sends flag 6.
            switch (langSuffix)
            {
                case "1":
                    lang_Flag = 0;
                    break;
                case "2":
                    lang_Flag = 1;
                    break;
                case "3":
                    lang_Flag = 2;
                    break;
                case "4":
                    lang_Flag = 6;
                    break;
            }
            // The rectangle is cleared only when the event has a subscriber; otherwise it stays on
            // screen.
            if(PopMenuOCRChangedEvent != null)
            {
                PopMenuOCRChangedEvent(Convert.ToInt32(pageNolbl.Text), lang_Flag, left, top, width, height, fieldName);
                imageViewer.ClearRect();
            }
           
        }

        /// <summary>
        /// 菜单选项事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItem_Click(object sender, EventArgs e)
        {
            // This handler is attached to top-level field items, whose Name is the field key
            // itself with no language suffix.
            if(!imageViewer.IsRect())
            {
                return;
            }
            int left=0, top=0, width=0, height=0;
            imageViewer.GetRectCoordinatesOnDocument(ref left, ref top, ref width, ref height);

            //识别
            string strKey = (sender as MenuItem).Name;

            // The language starts at 2 and is replaced by DefaultOCRLan only while
            // EnableDefaultOCRLan is set.
            int lang = 2;
            if (industryConfigDAL.EnableDefaultOCRLan)
            {
                lang = industryConfigDAL.DefaultOCRLan;
            }

            if (PopMenuOCRChangedEvent != null)
            {
                PopMenuOCRChangedEvent(Convert.ToInt32(pageNolbl.Text), lang, left, top, width, height, strKey);
                imageViewer.ClearRect();
            }
        }
        /// <summary>
        /// 创建菜单
        /// </summary>
        /// <param name="FieldLst"></param>
        public void CreatePopMenu(List<string> FieldLst)
        {
            // Stores the caller's list reference, not a copy; the menu itself is built later, on
            // each right-click with a rectangle, by CreateOCRMenu.
            this.FieldLst = FieldLst;
        }

        /// <summary>
        /// 创建OCR菜单
        /// </summary>
        public void CreateOCRMenu()
        {
            if (FieldLst == null || FieldLst.Count <= 0)
            {
                return;
            }
            List<string> list = FieldLst;
            this.ocrMenu.MenuItems.Clear();
            if (list == null)
            {
                return;
            }
            if (list == null || list.Count <= 0)
            {
                return;
            }
            // One top-level item per field, named after the field. Settings are read again on each
            // pass, so EnableDefaultOCRLan at build time decides whether an item OCRs on click or
            // opens four language sub-items.
            for (int i = 0; i < list.Count; i++)
            {
                MenuItem TagMenuItem = new MenuItem(list[i]);
                TagMenuItem.Name = list[i];
                if (industryConfigDAL == null)
                {
                    industryConfigDAL = new IndustryConfigDAL();
                }
                industryConfigDAL.ReadConfig();
                if (industryConfigDAL.EnableDefaultOCRLan)
                {
                    TagMenuItem.Click += new EventHandler(menuItem_Click);
                }
                else
                {
                    // Each sub-item's Name is the field plus one digit; subMenuItem_Click splits
                    // that digit back off to choose the language flag.
                    MenuItem TagsubMenuItem1 = new MenuItem("简体");
                    TagsubMenuItem1.Name = list[i] + "3";
                    TagMenuItem.MenuItems.Add(TagsubMenuItem1);
                    TagsubMenuItem1.Click += new EventHandler(subMenuItem_Click);
                    TagsubMenuItem1 = new MenuItem("繁体");
                    TagsubMenuItem1.Name = list[i] + "2";
                    TagMenuItem.MenuItems.Add(TagsubMenuItem1);
                    TagsubMenuItem1.Click += new EventHandler(subMenuItem_Click);
                    TagsubMenuItem1 = new MenuItem("英文");
                    TagsubMenuItem1.Name = list[i] + "1";
                    TagMenuItem.MenuItems.Add(TagsubMenuItem1);
                    TagsubMenuItem1.Click += new EventHandler(subMenuItem_Click);
                    TagsubMenuItem1 = new MenuItem("Portugues");
                    TagsubMenuItem1.Name = list[i] + "4";
                    TagMenuItem.MenuItems.Add(TagsubMenuItem1);
                    TagsubMenuItem1.Click += new EventHandler(subMenuItem_Click);
                }
                this.ocrMenu.MenuItems.Add(TagMenuItem);
            }
        }
        #endregion

        #region 自动放大

        /// <summary>
        /// 自动放大
        /// </summary>
        /// <param name="fieldSetting"></param>
        public void AutoZoom(FieldSetting fieldSetting)
        {
            // Nothing happens for a null setting, an empty area list, a missing area for the shown
            // page, or when CalZoomArea returns false.
            if (fieldSetting == null || fieldSetting.ImageArea.Count <= 0)
            {
                return;
            }
          
            // Page N uses the ImageArea entry of page index N, as the zone editor stores it.
            PageArea pageArea = fieldSetting.ImageArea.Item(PageNo());
            if (pageArea == null)
            {
                return;
            }

            if (!pageArea.CalZoomArea())
            {
                return;
            }
            ZoomArea(pageArea);
        }

        /// <summary>
        /// 放大指定区域
        /// </summary> 
        /// <param name="pageArea"></param>
        private void ZoomArea(PageArea pageArea)
        {
            // Fit-to-viewer is set before PageWidth and PageHeight are read; those values then cap
            // the widened area.
            imageViewer.ZoomMode = ViewerZoomMode.ZoomModeFitToViewer;
            int imgViewerWid = imageViewer.PageWidth;
            int imgViewerHei = imageViewer.PageHeight;
            // A 15-unit margin is added on each side only when the edge is more than 15 from the
            // origin. For example Left 100, Width 200 becomes Left 85, Width 230; Left 10 is left
            // unpadded. The width is then capped, so with PageWidth 600 a width of 630 becomes
            // 600.
            if (pageArea.Left > 15)
            {
                pageArea.Left -= 15;
                pageArea.Width += 30;
                if (pageArea.Width > imgViewerWid)
                {
                    pageArea.Width = imgViewerWid;
                }
            }
            // The same 15-unit margin and cap apply vertically: Top 50, Height 40 becomes Top 35,
            // Height 70.
            if (pageArea.Top > 15)
            {
                pageArea.Top -= 15;
                pageArea.Height += 30;
                if (pageArea.Height > imgViewerHei)
                {
                    pageArea.Height = imgViewerHei;
                }
            }

            imageViewer.ZoomArea(pageArea.Left, pageArea.Top, pageArea.Width, pageArea.Height);
           
        }
        #endregion

       
        #region 显示水印
        /// <summary>
        /// 显示水印
        /// </summary>
        public void ShowCaption()
        {
        }
        #endregion

    }
}
