/*
 * Shows up to eight page images at once in ImageViewerBaseCtrl panes laid out as a 4-by-2 grid,
 * and relays the panes' zoom, OCR, selection and move events to the host. Init must run after
 * construction and after industryConfigDAL is set, because DrawViewer fills ImageViewerBaseCtrls
 * and RestoreCursor reads the config. DisplayImage then feeds page images into the panes.
 * SelectPageNoLst is the shared result: the selection handlers fill it according to the pending
 * menu operation, and the move handlers fill it with a start and end page before
 * ExecuteMovePageEvent fires. ExecuteOp sets the pending operation and forwards it to every pane.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PrisaTix.ExternalComRegLib;
using PrisaTix.ExternalIndustryLib;
using PrisaTix.ImageViewerModeCtrl;
using PrisaTix.SystemFunctionLib;
using PrisaTix.XmlDocTypeExternal;

namespace PrisaTix.ImageViewerModeCtrl
{
    public partial class ImageViewer8Ctrl : UserControl
    {
        /// <summary>
        /// Raised only once a move start page and a different end page have both been picked;
        /// SelectPageNoLst then holds exactly start and end.
        /// </summary>
        public event VoidEventHandler ExecuteMovePageEvent;

        public event ZoonChanged ZoonChangedEvent;

        public event PopupMenuOCR PopMenuOCRChangedEvent;

        /// <summary>
        /// Raised when a page is picked or cancelled while the pending operation counts as
        /// single-page.
        /// </summary>
        public event PageSelectedEndChanged PageSelectedEndChangedEvent;

        /// <summary>
        /// 图象浏览子控件器集合
        /// </summary>
        public List<ImageViewerBaseCtrl> ImageViewerBaseCtrls = new List<ImageViewerBaseCtrl>();

        /// <summary>
        /// 图象浏览子控件器集合
        /// </summary>
        public List<ImageViewerBaseCtrl> SelImageViewer = new List<ImageViewerBaseCtrl>();

        /// <summary>
        /// In single-page mode this holds at most one page; otherwise it lists clicked pages
        /// without duplicates, in click order.
        /// </summary>
        public List<int> SelectPageNoLst = new List<int>();

        /// <summary>
        /// The menu operation awaiting page picks, which decides how the selection and move
        /// handlers treat a click; ResetFunction restores the default WafePageSelect.
        /// </summary>
        private MenuOPTypeEnum WaitPageSelMenuType = MenuOPTypeEnum.WafePageSelect;

        /// <summary>
        /// 屏幕分页数量
        /// </summary>
        private int pageMode = 8;

        /// <summary>
        /// 0 means no start page is picked yet, so page numbers are expected to be positive.
        /// </summary>
        private int startMovePage = 0;

        private int endMovePage = 0;

        /// <summary>
        /// Set by a pane's end-move event so the next start-move event completes the move instead
        /// of only recording a page.
        /// </summary>
        private bool endMove = false;

        /// <summary>
        /// ImageEnMode from this config feeds every EventManager check, and ExecuteOp copies the
        /// config into each pane.
        /// </summary>
        public IndustryConfigDAL industryConfigDAL;

        public ImageViewer8Ctrl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Must run before DisplayImage and layout, which index ImageViewerBaseCtrls and do nothing
        /// useful while it is empty.
        /// </summary>
        public void Init()
        {
            KeyManager.SystemReg();
            DrawImageView();
            SelectPageNoLst.Clear();
            ShowCaption();
        }
        public void CreatePopMenu(List<string> FieldLst)
        {
            // Every pane gets the same field list; before Init the list is empty and nothing
            // happens.
            ImageViewerBaseCtrls.ForEach(item =>
            {
                item.CreatePopMenu(FieldLst);
            });
        }
        /// <summary>
        /// 显示图象文件
        /// </summary>
        /// <param name="imageFilePathLst"></param>
        public void DisplayImage(SortedList<int, string> imageFilePathLst)
        {
            // A null or empty list blanks all panes and numbers them 1 to 8.
            if (imageFilePathLst == null || imageFilePathLst.Count <= 0)
            {
                CloseDocument();
                return;
            }

            //顺序加入，之后再逐页递增
            int pageNo = 0;
            // Entries go to panes in ascending key order, so the list must hold no more than the
            // eight panes.
            int i = 0;
            foreach (KeyValuePair<int, string> kvp in imageFilePathLst)
            {
                pageNo = kvp.Key;
                ImageViewerBaseCtrls[i].DisplayImage(kvp.Value, pageNo);
                i++;
            }
            // Panes left over continue the numbering; for example keys 9, 10 and 11 fill panes 0
            // to 2, and panes 3 to 7 get empty paths with pages 12 to 16.
            for (int j = i; j < pageMode; j++)
            {
                pageNo = pageNo + 1;
                ImageViewerBaseCtrls[j].DisplayImage("", pageNo);
            }
            // A new set of pages makes any earlier selection meaningless.
            SelectPageNoLst.Clear();
        }

        public void CloseDocument()
        {
            if (ImageViewerBaseCtrls != null && ImageViewerBaseCtrls.Count > 0)
            {
                // Numbering restarts at 1, so the emptied panes show 1 to 8 whatever document was
                // shown before.
                int i = 1;
                ImageViewerBaseCtrls.ForEach(item =>
                {
                    item.CloseImage();
                    item.DisplayPageNo(i);
                    i++;
                });
            }
        }

        /// <summary>
        /// 显示图象浏览设件器
        /// </summary>
        private void DrawImageView()
        {
            Clear();

            DrawViewer();
        }

        private void Clear()
        {
            CloseDocument();

            SelImageViewer.Clear();
        }
        /// <summary>
        /// 根据分页数量划分
        /// </summary>
        private void DrawViewer()
        {
            // On the first Init the list is still empty here, so this Clear closes nothing. The
            // fixed order maps panes 1 to 4 to the top row and 5 to 8 to the bottom row.
            this.Clear();
            ImageViewerBaseCtrls.Clear();
            ImageViewerBaseCtrls.Add(imageViewerBaseCtrl1);
            ImageViewerBaseCtrls.Add(imageViewerBaseCtrl2);
            ImageViewerBaseCtrls.Add(imageViewerBaseCtrl3);
            ImageViewerBaseCtrls.Add(imageViewerBaseCtrl4);
            ImageViewerBaseCtrls.Add(imageViewerBaseCtrl5);
            ImageViewerBaseCtrls.Add(imageViewerBaseCtrl6);
            ImageViewerBaseCtrls.Add(imageViewerBaseCtrl7);
            ImageViewerBaseCtrls.Add(imageViewerBaseCtrl8);

            //默认选中第一个图象浏览控件器
            SelImageViewer.Add(ImageViewerBaseCtrls[0]);


            int i = 1;
            ImageViewerBaseCtrls.ForEach(item =>
            {
                item.PageMode = this.pageMode;
                item.BorderStyle = System.Windows.Forms.BorderStyle.None;
                item.DisplayPageNo(i);
                i++;
                // Removing each handler before adding it keeps it attached exactly once if
                // DrawViewer runs again on the same panes.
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
            });
            // Lays out the panes, then reapplies any pending page-selection operation to them.
            ReViewerSize();
            RestoreCursor();
        }

        /// <summary>
        /// 根据分页数量，重新定义控件大小
        /// </summary>
        private void ReViewerSize()
        {
            if (ImageViewerBaseCtrls == null)
            {
                return;
            }

            // The grid needs all eight panes, so a resize before Init is ignored.
            if (ImageViewerBaseCtrls.Count < pageMode)
            {
                return;
            }

            if (pageMode == 0)
            {
                return;
            }

            ImageViewerBaseCtrl item = null;
            int width = this.Width / pageMode;
            int height = this.Height / pageMode;

            // The grid is fixed at 4 columns by 2 rows; a 794 by 541 control gives panes 198 wide
            // and 270 high.
            width = this.Width / 4;
            height = this.Height / 2;

            for (int i = 0; i < pageMode; i++)
            {
                item = ImageViewerBaseCtrls[i];
                item.DisplayPageNo(i + 1);

                //高宽重置
                item.Width = width;
                item.Height = height;
                // Indexes 4 to 7 go to the bottom row, with columns counting from 0 again; index 6
                // lands at Left 396 when the width is 198.
                if (i >= 4)
                {
                    item.Top = height;
                    item.Left = width * (i - 4);
                }
                else
                {
                    item.Left = width * i;
                    item.Top = 0;
                }

            }
        }

        private void ImageViewerDrawCtrl_Resize(object sender, EventArgs e)
        {
            ReViewerSize();
        }

        private void item_CancelPageSelectedEvent(int pageNo)
        {
            // In single-page mode a cancel clears the whole selection and notifies the host;
            // otherwise only that page is removed.
            if (EventManager.CheckSinglePageEvent(WaitPageSelMenuType, industryConfigDAL.ImageEnMode))
            {
                this.SelectPageNoLst.Clear();
                if (null != PageSelectedEndChangedEvent)
                {
                    PageSelectedEndChangedEvent();
                }
            }
            else
            {
                if (SelectPageNoLst.Contains(pageNo))
                {
                    SelectPageNoLst.Remove(pageNo);
                }
            }
        }


        private void item_PageSelectedEvent(int pageNo)
        {
            // In single-page mode the clicked page replaces the selection, and every other pane
            // has its cursor colour reset before the host is notified.
            if (EventManager.CheckSinglePageEvent(WaitPageSelMenuType, industryConfigDAL.ImageEnMode))
            {
                this.SelectPageNoLst.Clear();
                this.SelectPageNoLst.Add(pageNo);
                ImageViewerBaseCtrls.ForEach(item =>
                {
                    if (pageNo != item.PageNo())
                        item.ResetCursorColorEx();
                });
                if (null != PageSelectedEndChangedEvent)
                {
                    PageSelectedEndChangedEvent();
                }
            }
            else
            {
                if (!SelectPageNoLst.Contains(pageNo))
                {
                    SelectPageNoLst.Add(pageNo);
                }
            }
        }

        /// <summary>
        /// 结束移动
        /// </summary>

        private void item_EndMovePageEvent()
        {
            endMove = true;
        }
        /// <summary>
        /// 开始移动
        /// </summary>
        /// <param name="pageNo"></param>
        private void item_StartMovePageEvent(int pageNo)
        {
            // A completed move takes two clicks around an end-move: page 3 becomes the start, then
            // after end-move page 6 becomes the end, so SelectPageNoLst is [3, 6] and the event
            // fires. Clicking page 3 again sets no end, so no event fires.
            if (endMove)
            {
                try
                {
                    MovePageCal(pageNo);
                    if (startMovePage != 0 && endMovePage != 0 && startMovePage != endMovePage)
                    {
                        SelectPageNoLst.Clear();
                        SelectPageNoLst.Add(startMovePage);
                        SelectPageNoLst.Add(endMovePage);
                        startMovePage = 0;
                        endMovePage = 0;
                        if (null != ExecuteMovePageEvent)
                        {
                            ExecuteMovePageEvent();
                        }
                    }
                }
                finally
                {
                    // The move state is reset whether or not the move fired or the host's handler
                    // threw, so every pane leaves the waiting state.
                    startMovePage = 0;
                    endMovePage = 0;
                    ImageViewerBaseCtrls.ForEach(item =>
                    {
                        item.SetWaitMoveEnter(false);
                    });
                    endMove = false;
                }
            }
            else
            {
                MovePageCal(pageNo);
            }
        }

        private void MovePageCal(int pageNo)
        {
            // Moves are tracked only for MovePageBackAndAdd. The first page becomes the start and
            // puts every pane into wait-move; any later page other than the start becomes the end,
            // and the latest one wins.
            if (WaitPageSelMenuType == MenuOPTypeEnum.MovePageBackAndAdd)
            {
                if (startMovePage > 0)
                {
                    if (pageNo != startMovePage)
                    {
                        endMovePage = pageNo;
                    }
                }
                else
                {
                    startMovePage = pageNo;
                    ImageViewerBaseCtrls.ForEach(item =>
                    {
                        item.SetWaitMoveEnter(true);
                    });
                }
            }
        }
        
        private void item_ZoonChangedEvent(int pageNo, int left, int top, int width, int height)
        {
            if (null != ZoonChangedEvent)
            {
                ZoonChangedEvent(pageNo, left, top, width, height);
            }
        }

        private void item_PopMenuOCRChangedEvent(int pageNo, int ocrLan, int left, int top, int width, int height, string fieldName)
        {
            if (null != PopMenuOCRChangedEvent)
            {
                PopMenuOCRChangedEvent(pageNo, ocrLan, left, top, width, height, fieldName);
            }
        }

        public void ExecuteOp(MenuOPTypeEnum MenuOPType)
        {
            // Operations that need page picks become the pending operation and drop the old
            // selection; other operations leave the pending one unchanged.
            if (EventManager.NeedSelectPageEvent(MenuOPType, industryConfigDAL.ImageEnMode))
            {
                WaitPageSelMenuType = MenuOPType;
                SelectPageNoLst.Clear();
            }
            ImageViewerBaseCtrls.ForEach(item =>
            {
                // The config is copied into each pane before its ExecuteOp, so panes act on the
                // current settings.
                item.industryConfigDAL = industryConfigDAL;
                item.ExecuteOp(MenuOPType);
            });
            ResetFunction(MenuOPType);
        }

        private void PreProcessNeedSelectPageEvent()
        {
            SelectPageNoLst.Clear();
        }

        private void RestoreCursor()
        {
            ImageViewerBaseCtrls.ForEach(item =>
            {
                // Reapplies the pending operation to the rebuilt panes, but only when that
                // operation needs page picks.
                if (EventManager.NeedSelectPageEvent(WaitPageSelMenuType, industryConfigDAL.ImageEnMode))
                {
                    item.ExecuteOp(WaitPageSelMenuType);
                }
            });
        }

        public void ResetCursorColorEx()
        {
            ImageViewerBaseCtrls.ForEach(item =>
            {
                item.ResetCursorColorEx();
            });
        }

        private void ResetFunction(MenuOPTypeEnum MenuOPType)
        {
            // Choosing WafePageSelect always restores the default pending operation and empties
            // the selection.
            if (MenuOPType == MenuOPTypeEnum.WafePageSelect)
            {
                WaitPageSelMenuType = MenuOPTypeEnum.WafePageSelect;
                SelectPageNoLst.Clear();
            }
        }

        public void AutoZoom(PrisaTix.XmlDocTypeExternal.FieldExternal.FieldSetting fieldSetting)
        {
            // Returns without touching any pane when there is no setting or it has no image areas;
            // otherwise every pane gets the same setting.
            if (fieldSetting == null || fieldSetting.ImageArea.Count <= 0)
            {
                return;
            }
            ImageViewerBaseCtrls.ForEach(item =>
            {
                item.AutoZoom(fieldSetting);
            });
        }

        public void ShowCaption()
        {
           
        }
    }
}
