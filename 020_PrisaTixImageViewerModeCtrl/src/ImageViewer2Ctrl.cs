/*
 * A two-pane image viewer that lays out two ImageViewerBaseCtrl children side by side, forwards
 * their zone and OCR-menu events upward, and keeps the list of selected page numbers. Init must
 * run first: it builds ImageViewerBaseCtrls and wires each pane's handlers. ExecuteOp sets
 * WaitPageSelMenuType, and that pending mode decides how the panes' select, cancel and move events
 * update SelectPageNoLst. A page move takes two steps: the first start event records the source
 * page, and after a pane reports the end of the move, the next start event records the destination
 * and raises ExecuteMovePageEvent.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PrisaTix.SystemFunctionLib;
using PrisaTix.ImageEnLib;
using PrisaTix.XmlDocTypeExternal;
using PrisaTix.XmlDocTypeExternal.FieldExternal;
using PrisaTix.ExternalComRegLib;
using PrisaTix.ExternalIndustryLib;

namespace PrisaTix.ImageViewerModeCtrl
{
    /// <summary>
    /// 图像浏览控件
    /// </summary>
    public partial class ImageViewer2Ctrl : UserControl
    {
        /// <summary>
        /// Only the designer controls are created here; ImageViewerBaseCtrls stays empty until
        /// Init, so DisplayImage needs Init to have run first.
        /// </summary>
        public ImageViewer2Ctrl()
        {
            InitializeComponent();
        }

        //页面选中完成事件
        public event VoidEventHandler ExecuteMovePageEvent;

        #region 页帽事件
        //页帽事件
        public event ZoonChanged ZoonChangedEvent;
        /// <summary>
        /// Raised from item_PopMenuOCRChangedEvent with the pane's arguments unchanged, including
        /// the OCR language value.
        /// </summary>
        public event PopupMenuOCR PopMenuOCRChangedEvent;
        //处理框选事件
        public event PageSelectedEndChanged PageSelectedEndChangedEvent;
        #endregion

        #region 子控件列表
        //图像浏览子控件列表
        public List<ImageViewerBaseCtrl> ImageViewerBaseCtrls = new List<ImageViewerBaseCtrl>();
        public List<ImageViewerBaseCtrl> SelImageViewer = new List<ImageViewerBaseCtrl>();
        #endregion

        //选中的页面
        public List<int> SelectPageNoLst = new List<int>();

        //工具选择菜单
        private MenuOPTypeEnum WaitPageSelMenuType = MenuOPTypeEnum.单页面选中;

        /// <summary>
        /// Must be assigned before Init, because Init reaches RestoreCursor, which reads
        /// ImageEnMode from it; the selection handlers and ExecuteOp read it as well. pageMode is
        /// both the number of panes laid out and the divisor for their width.
        /// </summary>
        public IndustryConfigDAL industryConfigDAL = null;
        //页面模式，
        private int pageMode = 2;

        /// <summary>
        /// KeyManager.SystemReg runs before the panes are rebuilt; the selection is cleared
        /// afterwards so no page numbers from an earlier document remain.
        /// </summary>
        public void Init()
        {
            KeyManager.SystemReg();
            DrawImageView();
            this.SelectPageNoLst.Clear();
            ShowCaption();
        }

        /// <summary>
        /// 创建弹出菜单
        /// </summary>
        /// <param name="FieldLst"></param>
        public void CreatePopMenu(List<string> FieldLst)
        {
            ImageViewerBaseCtrls.ForEach((item) =>
            {
                item.CreatePopMenu(FieldLst);
            });
        }

        /// <summary>
        /// 显示影像
        /// </summary>
        /// <param name="imageFilePathLst"></param>
        public void DisplayImage(SortedList<int, string> imageFilePathLst)
        {
            // A null or empty list closes every pane and renumbers them from 1 instead of showing
            // anything.
            if (imageFilePathLst == null || imageFilePathLst.Count <= 0)
            {
                CloseDocument();
                return;
            }

            int pageNo = 0;
            int index = 0;
            // SortedList enumerates in ascending key order, so entries fill panes in order, and a
            // page's key does not choose its pane. The list may hold at most as many entries as
            // there are panes.
            foreach (KeyValuePair<int, string> kv in imageFilePathLst)
            {
                pageNo = kv.Key;
                ImageViewerBaseCtrls[index].DisplayImage(kv.Value, kv.Key);
                index++;
            }
            // Leftover panes get an empty path and numbers that continue after the last key.
            // Example: keys {5} put page 5 in pane 0 and give pane 1 an empty image numbered 6.
            for (int i = index; i < pageMode; i++)
            {
                pageNo++;
                ImageViewerBaseCtrls[i].DisplayImage("", pageNo);
                ImageViewerBaseCtrls[i].PageMode = pageMode;
            }
            this.SelectPageNoLst.Clear();
        }
        /// <summary>
        /// 关闭
        /// </summary>
        public void CloseDocument()
        {
            if (ImageViewerBaseCtrls != null && ImageViewerBaseCtrls.Count > 0)
            {
                // The lambda captures i, so panes are numbered 1, 2, … in list order.
                int i = 1;
                ImageViewerBaseCtrls.ForEach((item) =>
                {
                    item.CloseImage();
                    item.DisplayPageNo(i);
                    i++;
                });
            }
        }

        /// <summary>
        /// 页面控件重新生成
        /// </summary>
        private void DrawImageView()
        {
            Clear();
            DrawViewer();
        }
        /// <summary>
        /// 清空
        /// </summary>
        private void Clear()
        {
            CloseDocument();
            this.SelImageViewer.Clear();
        }

        /// <summary>
        /// 重生成页面控件列表
        /// </summary>
        private void DrawViewer()
        {
            // Clear runs while the list still holds the previous panes, so those are closed before
            // the list is replaced.
            Clear();
            this.ImageViewerBaseCtrls.Clear();
            this.ImageViewerBaseCtrls.Add(imageViewerBaseCtrl1);
            this.ImageViewerBaseCtrls.Add(imageViewerBaseCtrl2);
            int i = 1;
            this.ImageViewerBaseCtrls.ForEach((item) =>
            {
                item.PageMode = this.pageMode;
                item.BorderStyle = BorderStyle.None;
                item.DisplayPageNo(i);
                // Each handler is removed before it is added, so running DrawViewer again still
                // leaves exactly one subscription per event.
                item.ZoonChangedEvent -= new ZoonChanged(item_ZoonChangedEvent);
                item.ZoonChangedEvent += new ZoonChanged(item_ZoonChangedEvent);
                item.PopMenuOCRChangedEvent -= new PopupMenuOCR(item_PopMenuOCRChangedEvent);
                item.PopMenuOCRChangedEvent += new PopupMenuOCR(item_PopMenuOCRChangedEvent);
                item.PageSelectedEvent -= new PageSelectedChanged(item_PageSelectedEvent);
                item.PageSelectedEvent += new PageSelectedChanged(item_PageSelectedEvent);
                item.CancelPageSelectedEvent -= new PageSelectedChanged(item_CancelPageSelectedEvent);
                item.CancelPageSelectedEvent += new PageSelectedChanged(item_CancelPageSelectedEvent);
                item.StartMovePageEvent -= new PageSelectedChanged(item_StartMovePageEvent);
                item.StartMovePageEvent += new PageSelectedChanged(item_StartMovePageEvent);
                item.EndMovePageEvent -= new VoidEventHandler(item_EndMovePageEvent);
                item.EndMovePageEvent += new VoidEventHandler(item_EndMovePageEvent);

                i++;
            });

            // Layout is applied once the list is filled; RestoreCursor then puts the pending
            // page-selection operation back on the rebuilt panes.
            ReViewerSize();
            RestoreCursor();

        }

        /// <summary>
        /// 重置尺寸
        /// </summary>
        private void ReViewerSize()
        {
            if (ImageViewerBaseCtrls == null)
            {
                return;
            }
            // Layout is skipped when there are fewer panes than pageMode; the zero check also
            // prevents a division by zero below.
            if (ImageViewerBaseCtrls.Count < pageMode)
            {
                return;
            }
            if (pageMode == 0)
            {
                return;
            }
            ImageViewerBaseCtrl viewer = null;
            // Panes share the width equally and take the full height. Example: width 794 with
            // pageMode 2 gives widths of 397 and lefts of 0 and 397; integer division drops any
            // leftover pixel.
            int WidthEx = this.Width / this.pageMode;
            int HeightEx = this.Height / this.pageMode;
            WidthEx = this.Width / this.pageMode;
            HeightEx = this.Height;
            for (int i = 0; i < pageMode; i++)
            {
                viewer = ImageViewerBaseCtrls[i];
                viewer.Width = WidthEx;
                viewer.Height = HeightEx;
                viewer.Left = WidthEx * i;
                viewer.Top = 0;
            }
        }

        /// <summary>
        /// 重置尺寸
        /// </summary>
        private void ImageViewerDrawCtrl_Resize(object sender, EventArgs e)
        {
            ReViewerSize();
        }

        void item_CancelPageSelectedEvent(int pageNo)
        {
            // In single-page mode, a cancel empties the whole selection and notifies the listener.
            // In other modes it only removes that page and raises no event.
            if (EventManager.CheckSinglePageEvent(WaitPageSelMenuType, industryConfigDAL.ImageEnMode))
            {
                this.SelectPageNoLst.Clear();
                if (this.PageSelectedEndChangedEvent != null)
                {
                    PageSelectedEndChangedEvent();
                }
                return;
            }
            else if (this.SelectPageNoLst.Contains(pageNo))
            {
                this.SelectPageNoLst.Remove(pageNo);
            }
        }

        void item_PageSelectedEvent(int pageNo)
        {
            // In single-page mode the selection becomes just this page, the other panes reset
            // their cursor color and the listener is notified. Other modes add the page silently,
            // without duplicates.
            if (EventManager.CheckSinglePageEvent(WaitPageSelMenuType, industryConfigDAL.ImageEnMode))
            {
                this.SelectPageNoLst.Clear();
                this.SelectPageNoLst.Add(pageNo);

                this.ImageViewerBaseCtrls.ForEach((item) =>
                    {
                        if (pageNo != item.PageNo())
                        {
                            item.ResetCursorColorEx();
                        }
                    }
                );

                if (this.PageSelectedEndChangedEvent != null)
                {
                    PageSelectedEndChangedEvent();
                }
                return;
            }
            else if (!this.SelectPageNoLst.Contains(pageNo))
            {
                this.SelectPageNoLst.Add(pageNo);
            }
        }
        /// <summary>
        /// 移动结束
        /// </summary>
        void item_EndMovePageEvent()
        {
            // This flag makes the next start-move event act as the destination instead of a new
            // source.
            this.endMove = true;
        }

        int startMovePage = 0;
        int endMovePage = 0;
        bool endMove = false;
        /// <summary>
        /// 移动当前页面
        /// </summary>
        /// <param name="pageNo"></param>
        void item_StartMovePageEvent(int pageNo)
        {
            // The finally block resets both page fields, takes every pane out of wait-move state
            // and clears endMove. This happens even on the early return, so an unfinished or
            // same-page move is simply dropped.
            if (this.endMove)
            {
                try
                {
                    MovePageCal(pageNo);

                    // Zero means no page recorded. Example: source 3 and destination 4 leave
                    // SelectPageNoLst as [3, 4] when ExecuteMovePageEvent fires; a destination
                    // equal to the source fires nothing.
                    if (startMovePage == 0 || endMovePage == 0 || startMovePage == endMovePage)
                    {
                        return;
                    }

                    this.SelectPageNoLst.Clear();
                    this.SelectPageNoLst.Add(startMovePage);
                    this.SelectPageNoLst.Add(endMovePage);
                    this.startMovePage = 0;
                    this.endMovePage = 0;
                    if (this.ExecuteMovePageEvent != null)
                    {
                        ExecuteMovePageEvent();
                    }
                }
                finally
                {
                    this.startMovePage = 0;
                    this.endMovePage = 0;
                    this.ImageViewerBaseCtrls.ForEach((item) =>
                    {
                        item.SetWaitMoveEnter(false);
                    }
                    );
                    this.endMove = false;
                }
                return;
            }
            MovePageCal(pageNo);
        }
        /// <summary>
        /// Acts only when the pending operation is 拆分. The first call records the source page and
        /// puts every pane into wait-move state. A later call with a different page records the
        /// destination. Repeating the source page changes nothing. Since 0 means unset, page
        /// numbers must be positive.
        /// </summary>
        private void MovePageCal(int pageNo)
        {
            if (this.WaitPageSelMenuType == MenuOPTypeEnum.拆分)
            {
                if (this.startMovePage > 0)
                {
                    if (pageNo != startMovePage)
                    {
                        this.endMovePage = pageNo;
                        return;
                    }
                }
                else
                {
                    this.startMovePage = pageNo;
                    this.ImageViewerBaseCtrls.ForEach((item) =>
                    {
                        item.SetWaitMoveEnter(true);
                    }
                    );
                }
            }
        }

        /// <summary>
        /// 区域变化事件
        /// </summary>
        /// <param name="pageNo">页面号</param>
        /// <param name="left">区域起始x</param>
        /// <param name="top">区域起始y</param>
        /// <param name="width">区域宽度</param>
        /// <param name="height">区域高度</param>
        void item_ZoonChangedEvent(int pageNo, int left, int top, int width, int height)
        {
            // Passes the pane's zone change on unchanged; without a subscriber the change is
            // dropped.
            if (ZoonChangedEvent != null)
            {
                ZoonChangedEvent(pageNo, left, top, width, height);
            }
        }

        /// <summary>
        ///OCR 弹出菜单
        /// </summary>
        /// <param name="pageNo">页</param>
        /// <param name="left">左</param>
        /// <param name="top">顶</param>
        /// <param name="width">宽</param>
        /// <param name="height">高</param>
        /// <param name="fieldName">域</param>
        void item_PopMenuOCRChangedEvent(int pageNo, int ocrLan, int left, int top, int width, int height, string fieldName)
        {
            if (PopMenuOCRChangedEvent != null)
            {
                PopMenuOCRChangedEvent(pageNo, ocrLan, left, top, width, height, fieldName);
            }
        }

        public void ExecuteOp(MenuOPTypeEnum MenuOPType)
        {
            // An operation that needs page selection becomes the pending mode, and any earlier
            // selection is discarded.
            if (EventManager.NeedSelectPageEvent(MenuOPType, industryConfigDAL.ImageEnMode))
            {
                this.WaitPageSelMenuType = MenuOPType;
                this.SelectPageNoLst.Clear();
            }

            // Each pane gets the current config before it runs the operation, because panes read
            // it themselves.
            this.ImageViewerBaseCtrls.ForEach((item) =>
            {
                item.industryConfigDAL = this.industryConfigDAL;
                item.ExecuteOp(MenuOPType);
            });
            // Selecting 单页面选中 always restores single-page mode and clears the selection, whatever
            // the check above decided.
            ResetFunction(MenuOPType);
        }

        //预处理需要页面选中的事件 
        private void PreProcessNeedSelectPageEvent()
        {
            this.SelectPageNoLst.Clear();
        }

        /// <summary>
        /// Run after the panes are rebuilt, so they return to the pending page-selection operation;
        /// it does nothing unless that operation still needs page selection.
        /// </summary>
        private void RestoreCursor()
        {
            this.ImageViewerBaseCtrls.ForEach((item) =>
            {
                if (EventManager.NeedSelectPageEvent(this.WaitPageSelMenuType, industryConfigDAL.ImageEnMode))
                {
                    item.ExecuteOp(this.WaitPageSelMenuType);
                }
            });
        }

        /// <summary>
        /// 调整光标颜色
        /// </summary>
        public void ResetCursorColorEx()
        {
            this.ImageViewerBaseCtrls.ForEach((item) =>
            {
                item.ResetCursorColorEx();
            });
        }

        /// <summary>
        /// 处理单页面操作
        /// </summary>
        /// <param name="MenuOPType"></param>
        private void ResetFunction(MenuOPTypeEnum MenuOPType)
        {
            if (MenuOPType == MenuOPTypeEnum.单页面选中)
            {
                this.WaitPageSelMenuType = MenuOPTypeEnum.单页面选中;
                this.SelectPageNoLst.Clear();
            }
        }

        /// <summary>
        /// 自动缩放
        /// </summary>
        /// <param name="fieldSetting"></param>
        public void AutoZoom(FieldSetting fieldSetting)
        {
            // Nothing happens when no setting is given or it defines no image areas; otherwise
            // every pane zooms using the same setting.
            if (fieldSetting == null || fieldSetting.ImageArea.Count <= 0)
            {
                return;
            }
            ImageViewerBaseCtrls.ForEach((item) =>
            {
                item.AutoZoom(fieldSetting);
            }
            );
        }

        public void ShowCaption()
        {

        }
    }
}
