/*
 * Hosts four child image viewers for single, two, four and eight page layouts and routes work to
 * whichever one pageMode selects. The designer creates all four docked to fill and hidden. Init
 * stores a mode, closes every viewer's document, clears their selections and shows only the chosen
 * viewer. Display, close, zoom, caption, cursor and operation calls then go to the active viewer
 * alone, while pop-up menu creation goes to all four. Events from every viewer share one set of
 * handlers here that re-raise them to this control's subscribers, and one configuration object is
 * shared by all viewers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PrisaTix.SystemFunctionLib;
using PrisaTix.ExternalComRegLib;
using PrisaTix.XmlDocTypeExternal;
using PrisaTix.ExternalIndustryLib;

namespace PrisaTix.ImageViewerModeCtrl
{
    public partial class ImageViewerDrawCtrl : UserControl
    {
        #region 事件声明
        /// <summary>
        /// Raised again here whenever any of the four child viewers fires its event of the same
        /// name; see the private handlers near the end.
        /// </summary>
        public event VoidEventHandler ExecuteMovePageEvent;
        public event ZoonChanged ZoonChangedEvent;
        public event PopupMenuOCR PopMenuOCRChangedEvent;
        public event PageSelectedEndChanged PageSelectedEndChangedEvent; 
        #endregion

        #region 成员
        /// <summary>
        /// Holds 1, 2, 4 or 8 after Init with one of those values; it starts at 0, for which every
        /// dispatch switch below does nothing except SelectPageNoLst, which falls back to the
        /// single-page viewer.
        /// </summary>
        private int pageMode;  //记忆查看模式
        /// <summary>
        /// Created and loaded in the constructor and assigned by reference to all four viewers, so
        /// they hold the same object; ExecuteOp reloads it before some operations.
        /// </summary>
        public IndustryConfigDAL industryConfigDAL;  //业务参数配置的参数
        #endregion

        #region 属性
        /// <summary>
        /// Returns the active viewer's selected page numbers as that viewer exposes them, with no
        /// copy made here; for mode 0 or any unlisted mode the single-page viewer's list is
        /// returned.
        /// </summary>
        public System.Collections.Generic.List<int> SelectPageNoLst 
        {
            get
            {
                switch (pageMode)
                {
                    case 1: return this.imageViewer1.SelectPageNoLst;
                    case 2: return this.imageViewer2.SelectPageNoLst;
                    case 4: return this.imageViewer4.SelectPageNoLst;
                    case 8: return this.imageViewer8.SelectPageNoLst;
                    default: return this.imageViewer1.SelectPageNoLst;
                }
            }
        }
        #endregion

        #region 构造
        /// <summary>
        /// InitializeComponent runs first so the child viewers exist before the shared
        /// configuration is assigned to them.
        /// </summary>
        public ImageViewerDrawCtrl()
        {
            InitializeComponent();

            if (this.industryConfigDAL == null)
            {
                this.industryConfigDAL = new IndustryConfigDAL();
            }

            // The configuration is loaded once here so each viewer starts from the stored
            // settings; the same instance is then handed to all four.
            this.industryConfigDAL.ReadConfig();
            this.imageViewer1.industryConfigDAL = this.industryConfigDAL;
            this.imageViewer2.industryConfigDAL = this.industryConfigDAL;
            this.imageViewer4.industryConfigDAL = this.industryConfigDAL;
            this.imageViewer8.industryConfigDAL = this.industryConfigDAL;
        } 
        #endregion

        #region 视图相关函数


        /// <summary>
        /// 初始化图片查看操作
        /// model = 1 单页模式
        /// model = 2 双页模式
        /// model = 4 四页墨模式
        /// model = 8 八页模式
        /// </summary>
        /// <param name="pageMode"></param>
        public void Init(int pageMode)
        {
            //系统标识检查
            KeyManager.SystemReg();

            // Calling Init again with the current mode returns without redrawing, so the open
            // document and selections are kept; the KeyManager.SystemReg call above still runs on
            // every call, and a first Init(0) also ends here because pageMode starts at 0.
            if (this.pageMode == pageMode)
            {
                return;

            }

            // The mode is stored before drawing so that ShowCaption, which switches on pageMode,
            // reaches the newly shown viewer.
            this.pageMode = pageMode;
            DrawImageView(pageMode);
            ShowCaption();//图像质量检测
        }

        /// <summary>
        /// 创建右键菜单
        /// </summary>
        /// <param name="FieldLst"></param>
        public void CreatePopMenu(List<string> FieldLst)
        {
            // Every viewer receives the same menu fields, so the menu is already in place
            // whichever mode is chosen later.
            this.imageViewer1.CreatePopMenu(FieldLst);
            this.imageViewer2.CreatePopMenu(FieldLst);
            this.imageViewer4.CreatePopMenu(FieldLst);
            this.imageViewer8.CreatePopMenu(FieldLst);

        }

        /// <summary>
        /// 显示图片
        /// </summary>
        /// <param name="imageFilePathLst"></param>
        public void DisplayImage(SortedList<int, string> imageFilePathLst)
        {
            // A null or empty list returns without touching any viewer, so the images already
            // shown stay as they were.
            if (imageFilePathLst == null || imageFilePathLst.Count <= 0)
            {
                return;
            }

            // Only the active viewer loads the images; hidden viewers keep what they had until
            // Clear empties them on the next mode change.
            switch (pageMode)
            {
                case 1: this.imageViewer1.DisplayImage(imageFilePathLst); break;
                case 2: this.imageViewer2.DisplayImage(imageFilePathLst); break;
                case 4: this.imageViewer4.DisplayImage(imageFilePathLst); break;
                case 8: this.imageViewer8.DisplayImage(imageFilePathLst); break;
                default: break;
            }

        }

        /// <summary>
        /// Closes the document only in the active viewer; in mode 0 or an unlisted mode nothing is
        /// closed.
        /// </summary>
        public void CloseDocument()
        {
            switch (pageMode)
            {
                case 1: this.imageViewer1.CloseDocument(); break;
                case 2: this.imageViewer2.CloseDocument(); break;
                case 4: this.imageViewer4.CloseDocument(); break;
                case 8: this.imageViewer8.CloseDocument(); break;
                default: break;
            }
        }



        /// <summary>
        /// 视图生成四种方法：单页、双页、四页、八页视图
        /// pageMode 页面模式
        /// </summary>
        private void DrawImageView(int pageMode)
        {
            // Clear resets every viewer before DrawViewer shows the new one, so switching from
            // mode 2 to mode 4 leaves no document or selection behind in the two-page viewer.
            Clear();
            DrawViewer(pageMode);//创建新的视图
        }

        /// <summary>
        /// 初始化所有变量
        /// </summary>
        private void Clear()
        {
            // Closes documents and empties the selection collections in all four viewers, not only
            // the active one, because any of them may still hold state from an earlier mode.
            this.imageViewer1.CloseDocument();
            this.imageViewer2.CloseDocument();
            this.imageViewer4.CloseDocument();
            this.imageViewer8.CloseDocument();

            this.imageViewer1.SelImageViewer.Clear();
            this.imageViewer2.SelImageViewer.Clear();
            this.imageViewer4.SelImageViewer.Clear();
            this.imageViewer8.SelImageViewer.Clear();
        }

        /// <summary>
        /// 根据不同的模式绘制图像显示控件
        /// pageMode 页面模式 
        /// </summary>
        /// <param name="pageMode">展示方式 1 单图 2 双控件显示</param>
        private void DrawViewer(int pageMode)
        {
            //重绘前先清空数据
            Clear();
			
            // Each case initialises the chosen viewer, makes it visible and hides the other three;
            // all four are docked to fill the same area, so only one is shown at a time. An
            // unlisted value leaves visibility unchanged.
            switch (pageMode)
            {
                case 1:
                    this.imageViewer1.Init();
                    this.imageViewer1.Visible = true;
                    this.imageViewer2.Visible = false;
                    this.imageViewer4.Visible = false;
                    this.imageViewer8.Visible = false;
                    break;

                case 2:
                    this.imageViewer2.Init();
                    this.imageViewer2.Visible = true;
                    this.imageViewer1.Visible = false;
                    this.imageViewer4.Visible = false;
                    this.imageViewer8.Visible = false;
                    break;

                case 4:
                    this.imageViewer4.Init();
                    this.imageViewer4.Visible = true;
                    this.imageViewer1.Visible = false;
                    this.imageViewer2.Visible = false;
                    this.imageViewer8.Visible = false;
                    break;

                case 8:
                    this.imageViewer8.Init();
                    this.imageViewer8.Visible = true;
                    this.imageViewer1.Visible = false;
                    this.imageViewer2.Visible = false;
                    this.imageViewer4.Visible = false;
                    break;

                default:
                    break;
            }
        }
        #endregion

        #region 对图片的操作  并发送对应图片的坐标信息

        public void ExecuteOp(MenuOPTypeEnum MenuOPType)
        {
            switch (MenuOPType)
            {
                // Rotating all pages and OCR reload the configuration first so they act on the
                // currently stored settings; every other operation uses what was loaded earlier.
                case MenuOPTypeEnum.RotateAllToLeft90:
                case MenuOPTypeEnum.RotateAllToRight90:
                case MenuOPTypeEnum.RotateAllToUp180:
                case MenuOPTypeEnum.OCR: //OCR按照 操作翻转图片 设置信息的顺序
                    this.industryConfigDAL.ReadConfig();
                    break;
                default:
                    break;
            }


            // The shared configuration is assigned to the active viewer again just before the
            // operation is forwarded to it; the hidden viewers are not touched.
            switch (pageMode)
            {
                case 1:
                    this.imageViewer1.industryConfigDAL = this.industryConfigDAL;
                    this.imageViewer1.ExecuteOp(MenuOPType);
                    break;

                case 2:
                    this.imageViewer2.industryConfigDAL = this.industryConfigDAL;
                    this.imageViewer2.ExecuteOp(MenuOPType);
                    break;

                case 4:
                    this.imageViewer4.industryConfigDAL = this.industryConfigDAL;
                    this.imageViewer4.ExecuteOp(MenuOPType);
                    break;

                case 8:
                    this.imageViewer8.industryConfigDAL = this.industryConfigDAL;
                    this.imageViewer8.ExecuteOp(MenuOPType);
                    break;

                default:
                    break;
            }
        }



        #endregion

        #region 图像质量检测

        /// <summary>
        /// Forwards only to the active viewer; in mode 0 nothing happens.
        /// </summary>
        public void ResetCursorColorEx()
        {
            switch (pageMode)
            {
                case 1: this.imageViewer1.ResetCursorColorEx(); break;
                case 2: this.imageViewer2.ResetCursorColorEx(); break;
                case 4: this.imageViewer4.ResetCursorColorEx(); break;
                case 8: this.imageViewer8.ResetCursorColorEx(); break;
                default: break;
            }
        }
        #endregion

        /// <summary>
        /// 触发的事件 将消息向上传递
        /// </summary>
        /// <param name="pageNo"></param>
        /// <param name="left"></param>
        /// <param name="top"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        private void imageViewer_ZoonChangedEvent(int pageNo, int left, int top, int width, int height)
        {
            // The null check drops the event when nothing has subscribed instead of throwing; the
            // page number and region pass through unchanged, whichever of the four viewers raised
            // it.
            if (this.ZoonChangedEvent != null)
            {
                ZoonChangedEvent(pageNo, left, top, width, height);
            }
        }

        /// <summary>
        /// Relays OCR requests from a viewer's pop-up menu the same way, carrying the OCR language,
        /// the region and the target field name.
        /// </summary>
        private void imageViewer_PopMenuOCRChangedEvent(int pageNo, int ocrLan, int left, int top, int width, int height, string fieldName)
        {
            if (this.PopMenuOCRChangedEvent != null)
            {
                PopMenuOCRChangedEvent(pageNo, ocrLan, left, top, width, height, fieldName);
            }
        }

        /// <summary>
        /// Parameterless page-selection notifications are relayed the same way, only when a
        /// subscriber exists.
        /// </summary>
        private void imageViewer_PageSelectedEndChangedEvent()
        {
            if (this.PageSelectedEndChangedEvent != null)
            {
                PageSelectedEndChangedEvent();
            }
        }

        /// <summary>
        /// Page-move requests from any viewer are passed upward without arguments.
        /// </summary>
        private void imageViewer_ExecuteMovePageEvent()
        {
            if (this.ExecuteMovePageEvent != null)
            {
                this.ExecuteMovePageEvent();
            }
        }
        /// <summary>
        /// 让图片按照区域对齐
        /// </summary>
        /// <param name="fieldSetting"></param>
        public void AutoZoom(XmlDocTypeExternal.FieldExternal.FieldSetting fieldSetting)
        {
            // A null setting, or one with no image areas, returns before dispatch, so the active
            // viewer's zoom stays as it was.
            if (fieldSetting == null || fieldSetting.ImageArea.Count <= 0)
            {
                return;
            }

            switch (pageMode)
            {
                case 1: this.imageViewer1.AutoZoom(fieldSetting); break;
                case 2: this.imageViewer2.AutoZoom(fieldSetting); break;
                case 4: this.imageViewer4.AutoZoom(fieldSetting); break;
                case 8: this.imageViewer8.AutoZoom(fieldSetting); break;
                default: break;
            }
        }

        /// <summary>
        /// Init calls this after a mode change, and it can also be called directly; only the active
        /// viewer shows its caption.
        /// </summary>
        public void ShowCaption()
        {
            switch (pageMode)
            {
                case 1: this.imageViewer1.ShowCaption(); break;
                case 2: this.imageViewer2.ShowCaption(); break;
                case 4: this.imageViewer4.ShowCaption(); break;
                case 8: this.imageViewer8.ShowCaption(); break;
                default: break;
            }
        }
    }
}
