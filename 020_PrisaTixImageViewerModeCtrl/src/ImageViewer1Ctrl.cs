/*
 * Hosts one docked image viewer inside a WinForms user control and exposes it through the
 * ImageViewerBaseCtrls list, so the rest of the control iterates a list rather than the field.
 * Init rebuilds that list, subscribes this control to each viewer's events and reapplies any
 * pending operation; industryConfigDAL must be assigned before Init or ExecuteOp, because both
 * read its ImageEnMode. Viewer events feed two shared pieces of state: SelectPageNoLst for page
 * selection, and startMovePage/endMovePage/endMove for two-click page moves. Zoom and OCR-menu
 * events are passed straight through to this control's own public events, and ExecuteOp pushes
 * menu operations down to every viewer.
 */
using PrisaTix.ExternalComRegLib;
using PrisaTix.ExternalIndustryLib;
using PrisaTix.SystemFunctionLib;
using PrisaTix.XmlDocTypeExternal;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PrisaTix.ImageViewerModeCtrl
{
    /// <summary>
    /// 图像浏览控制类
    /// 单图模式显示图像
    /// </summary>
    public class ImageViewer1Ctrl : UserControl
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// 图像组件
        /// </summary>
        private ImageViewerBaseCtrl imageViewerBaseCtrl1;
        /// <summary>
        /// 执行移行图片事件
        /// </summary>
        public event VoidEventHandler ExecuteMovePageEvent;
        /// <summary>
        /// 图像界面缩放按钮变动时通知图像界面，图像界面需改变缩放条及图像显示
        /// </summary>
        public event ZoonChanged ZoonChangedEvent;
        /// <summary>
        /// 弹出菜单改变（删除，或新建）时
        /// </summary>
        public event PopupMenuOCR PopMenuOCRChangedEvent;
        /// <summary>
        /// 页面鼠标框选击值结束
        /// </summary>
        public event PageSelectedEndChanged PageSelectedEndChangedEvent;
        /// <summary>
        /// 内部的图片组件
        /// </summary>
        public List<ImageViewerBaseCtrl> ImageViewerBaseCtrls = new List<ImageViewerBaseCtrl>();
        /// <summary>
        /// 已经选择的组件,返回被选中的图像组件
        /// </summary>
        public List<ImageViewerBaseCtrl> SelImageViewer = new List<ImageViewerBaseCtrl>();
        /// <summary>
        /// 在框选模式下，当鼠标松开时，选择框选的页,返回被选中的数据
        /// </summary>
        public List<int> SelectPageNoLst = new List<int>();
        /// <summary>
        /// 等待的页面选择类型，包括框选，标记，遮蔽
        /// </summary>
        private MenuOPTypeEnum WaitPageSelMenuType = MenuOPTypeEnum.Null;
        /// <summary>
        /// 当前的页面模式
        /// </summary>
        private int pageMode = 1;
        private int ImageEnMode;//表格图像插件类型
        /// <summary>
        /// 行业配置
        /// </summary>
        public IndustryConfigDAL industryConfigDAL;
        /// <summary>
        /// 移动页面的原页面数
        /// </summary>
        private int startMovePage;
        /// <summary>
        /// 移动页面的转换后的页面数
        /// </summary>
        private int endMovePage;
        /// <summary>
        /// 结束对页面移动，触发与page_StartMoveEvent引发移动变化保证时序一致
        /// </summary>
        private bool endMove;
        /// <summary>
        /// 构造函数初始化组件
        /// </summary>
        public ImageViewer1Ctrl()
        {
            // Only builds the child viewer; the viewer list stays empty until Init runs
            // DrawViewer.
            InitializeComponent();
        }

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false</param>
        protected override void Dispose(bool disposing)
        {
            // components is never filled by InitializeComponent, so this branch only runs if
            // something else adds to it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.imageViewerBaseCtrl1 = new ImageViewerBaseCtrl();
            this.SuspendLayout();
            // 
            // imageViewerBaseCtrl1
            // 
            this.imageViewerBaseCtrl1.Dock = DockStyle.Fill;
            this.imageViewerBaseCtrl1.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.imageViewerBaseCtrl1.Location = new Point(0, 0);
            this.imageViewerBaseCtrl1.Margin = new Padding(3, 5, 3, 5);
            this.imageViewerBaseCtrl1.Name = "imageViewerBaseCtrl1";
            this.imageViewerBaseCtrl1.Size = new Size(794, 541);
            this.imageViewerBaseCtrl1.TabIndex = 7;
            // 
            // ImageViewer1Ctrl
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.imageViewerBaseCtrl1);
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "ImageViewer1Ctrl";
            this.Size = new Size(794, 541);
            this.Resize += new EventHandler(this.ImageViewerDrawCtrl_Resize);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// 初始化系统字典库，重画图像页
        /// </summary>
        public void Init()
        {
            //系统目录
            KeyManager.SystemReg();

            //重画图像界面
            DrawImageView();

            //清除系统选择的页
            SelectPageNoLst.Clear();
            // Runs last, after the selection is cleared.
            ShowCaption();
        }

        /// <summary>
        /// 组建OCR识别弹出菜单
        /// </summary>
        /// <param name="FieldLst">图像字段值</param>
        public void CreatePopMenu(List<string> FieldLst)
        {
            //创建OCR弹出菜单
            this.ImageViewerBaseCtrls.ForEach(item =>
            {
                // Each viewer builds its own OCR menu from the same field list.
                item.CreatePopMenu(FieldLst);
            });
        }

        /// <summary>
        /// 图像显示
        /// </summary>
        /// <param name="imageFilePathLst">图像文件及键值</param>
        public void DisplayImage(SortedList<int, string> imageFilePathLst)
        {
            // A null or empty list is treated as closing the document rather than leaving old
            // images on screen.
            if (imageFilePathLst == null || imageFilePathLst.Count <= 0)
            {
                CloseDocument();
                return;
            }
            // index pairs the n-th entry of the SortedList, which iterates in ascending key order,
            // with the n-th viewer.
            int index = 0;
            foreach (KeyValuePair<int, string> item in imageFilePathLst)
            {
                //判断当前控件个数是否小于传入的图像个数
                if (index >= ImageViewerBaseCtrls.Count)
                {
                    // Extra images are ignored: with keys 1, 2 and 3 and one viewer, only key 1 is
                    // shown.
                    break;
                }
                // The list key is passed to the viewer as its page number alongside the file path.
                ImageViewerBaseCtrls[index].DisplayImage(item.Value, item.Key);
                // Any selection made on the previous images no longer applies once new images are
                // loaded.
                index++;
            }
            //清除系统已经选择的页
            SelectPageNoLst.Clear();
        }

        /// <summary>
        /// 关闭已打开的文件，完成错误恢复
        /// </summary>
        public void CloseDocument()
        {
            //关闭各图像组件的文档，并重置页号
            if (ImageViewerBaseCtrls != null && ImageViewerBaseCtrls.Count > 0)
            {
                // The closure increments i, so after closing, the viewers are renumbered 1, 2, 3…
                // in list order.
                int i = 1;
                //关闭文档
                this.ImageViewerBaseCtrls.ForEach(item => { item.CloseImage(); item.DisplayPageNo(i); i++; });
            }
        }
        /// <summary>
        /// 重画工作区
        /// </summary>
        private void DrawImageView()
        {
            //图形控件清理
            Clear();

            //用户控件重画
            DrawViewer(pageMode);
        }

        /// <summary>
        /// 图像控件清理
        /// </summary>
        private void Clear()
        {
            //关闭文档
            CloseDocument();

            //清除已选择的图像组件
            SelImageViewer.Clear();
        }

        /// <summary>
        /// 重画工作区
        /// </summary>
        /// <param name="pageMode"></param>
        private void DrawViewer(int pageMode)
        {
            //关闭图像
            Clear();

            // Page number counter handed to DisplayPageNo, starting at 1 for the first viewer.
            int i = 1;
            //加载图像的方式，1为单页模式，12为两页模式，16为4页模式
            ImageViewerBaseCtrls.Clear();
            //添加图像组件
            this.ImageViewerBaseCtrls.Add(imageViewerBaseCtrl1);
            // The list is rebuilt from scratch, so with a single field it always holds exactly one
            // viewer.
            this.ImageViewerBaseCtrls.ForEach(item =>
            {
                //1为单页模式，12为两页模式，16为四页模式
                item.PageMode = pageMode;
                //去掉边框
                item.BorderStyle = BorderStyle.None;
                // Gives each viewer its 1-based position as its page number.
                item.DisplayPageNo(i);

                // Removing before adding keeps exactly one subscription per handler when Init runs
                // more than once, because a delegate for the same method and target compares equal
                // to the one already attached.
                item.ZoonChangedEvent -= new ZoonChanged(item_ZoonChangedEvent);
                item.ZoonChangedEvent += new ZoonChanged(item_ZoonChangedEvent);
                item.PopMenuOCRChangedEvent -= new PopupMenuOCR(item_PopMenuOCRChangedEvent);
                item.PopMenuOCRChangedEvent += new PopupMenuOCR(item_PopMenuOCRChangedEvent);
                // Page selection and cancellation both land in SelectPageNoLst through the
                // handlers below.
                item.PageSelectedEvent -= new PageSelectedChanged(item_PageSelectedEvent);
                item.PageSelectedEvent += new PageSelectedChanged(item_PageSelectedEvent);
                item.CancelPageSelectedEvent -= new PageSelectedChanged(item_CancelPageSelectedEvent);
                item.CancelPageSelectedEvent += new PageSelectedChanged(item_CancelPageSelectedEvent);
                // Start-move and end-move events together drive the two-step move state machine in
                // item_StartMovePageEvent.
                item.StartMovePageEvent -= new PageSelectedChanged(item_StartMovePageEvent);
                item.StartMovePageEvent += new PageSelectedChanged(item_StartMovePageEvent);
                item.EndMovePageEvent -= new VoidEventHandler(item_EndMovePageEvent);
                item.EndMovePageEvent += new VoidEventHandler(item_EndMovePageEvent);
                // Advances the page number for the next viewer in the list.
                i++;
            });

            //重置工作区大小
            ReViewerSize();

            //复位光标
            RestoreCursor();
        }

        /// <summary>
        /// 重置工作区大小
        /// </summary>
        private void ReViewerSize()
        {
            // Resize can arrive at any time; these guards make the method a no-op until DrawViewer
            // has filled the list.
            if (this.ImageViewerBaseCtrls == null)
            {
                return;
            }
            // Needs at least pageMode viewers, so an empty list before Init returns here.
            if (this.ImageViewerBaseCtrls.Count < this.pageMode)
            {
                return;
            }
            // Also protects the divisions below from a zero divisor.
            if (this.pageMode == 0)
            {
                return;
            }

            // Only the first viewer is positioned; it is the only one this control holds.
            ImageViewerBaseCtrl viewerCtrlMaster = null;

            //分配大小位置
            int viewerWidth = this.Width / pageMode;
            // Integer division; with pageMode 1 and a 794x541 client area the viewer is sized
            // 794x541 at the origin.
            int viewerHeitht = this.Height / pageMode;

            viewerCtrlMaster = this.ImageViewerBaseCtrls[0];
            viewerCtrlMaster.Width = viewerWidth; //<<控件边界
            viewerCtrlMaster.Height = viewerHeitht;//<<控件边界
            viewerCtrlMaster.Width = viewerWidth;
            viewerCtrlMaster.Height = viewerHeitht;
            viewerCtrlMaster.Left = 0;
            viewerCtrlMaster.Top = 0;
        }

        /// <summary>
        /// 改变工作区大小
        /// 当控件工作区发生改变时均需重设图像组件大小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ImageViewerDrawCtrl_Resize(object sender, EventArgs e)
        {
            //重置工作区大小
            ReViewerSize();
        }

        #region 界面选择页事件
        /// <summary>
        /// 取消选择页事件
        /// </summary>
        /// <param name="pageNo"></param>
        private void item_CancelPageSelectedEvent(int pageNo)
        {
            // When the check reports a single-page mode, any cancel clears the whole selection and
            // reports the selection as finished; otherwise only the cancelled page is removed.
            if (EventManager.CheckSinglePageEvent(WaitPageSelMenuType, industryConfigDAL.ImageEnMode))
            {
                SelectPageNoLst.Clear();
                if (PageSelectedEndChangedEvent != null)
                {
                    PageSelectedEndChangedEvent();
                }
            }
            else
            {
                //已经选择过页的情况,移除该页
                if (SelectPageNoLst.Contains(pageNo))
                {
                    // List.Remove drops only the first match; the add path below never stores a
                    // page twice.
                    SelectPageNoLst.Remove(pageNo);
                }
            }
        }

        /// <summary>
        /// 选择页事件
        /// 单页选择时只保留当前页，并复位其他页的光标颜色；多页选择时追加该页
        /// </summary>
        /// <param name="pageNo"></param>
        private void item_PageSelectedEvent(int pageNo)
        {
            // Single-page mode replaces the selection with this page and ends the selection at
            // once; otherwise pages accumulate until the caller reads the list.
            if (EventManager.CheckSinglePageEvent(this.WaitPageSelMenuType, industryConfigDAL.ImageEnMode))
            {
                this.SelectPageNoLst.Clear();
                this.SelectPageNoLst.Add(pageNo);

                //复位其他页的光标颜色
                this.ImageViewerBaseCtrls.ForEach(item =>
                    {
                        // Every viewer except the one just selected gets its cursor colour reset,
                        // leaving only the chosen page highlighted.
                        if (pageNo != item.PageNo())
                        {
                            item.ResetCursorColorEx();
                        }
                    });
                // Raised only in single-page mode; multi-page selection never raises it here.
                if (PageSelectedEndChangedEvent != null)
                {
                    PageSelectedEndChangedEvent();
                }
            }
            else
            {
                //采用的选择多页的情况
                if (!SelectPageNoLst.Contains(pageNo))
                {
                    // The Contains check keeps each page number at most once.
                    SelectPageNoLst.Add(pageNo);
                }
            }
        }
        #endregion

        #region 移动页事件
        /// <summary>
        /// 结束移动事件进行了消息时序的控制
        /// </summary>
        private void item_EndMovePageEvent()
        {
            // Only sets the flag; the next start-move event reads it and decides whether to record
            // a source page or finish the move.
            endMove = true;
        }

        /// <summary>
        /// 开始移动页事件
        /// </summary>
        /// <param name="pageNo">移动的页数</param>
        private void item_StartMovePageEvent(int pageNo)
        {
            //此处但移动结束时对endMove进行了置位
            //这样是为了保证2个消息处理时的时序
            if (endMove == true) //保证移动时序始终发生
            {
                // First start event (endMove false) records the source page via the else branch;
                // after the viewer reports end-move, the next start event lands here and records
                // the target page. Example: click page 3, end-move, click page 5 gives
                // SelectPageNoLst [3, 5] and raises ExecuteMovePageEvent.
                try
                {
                    //移动的页面的计算函数
                    MovePageCal(pageNo);

                    //判断起始页或最终页为0
                    if (startMovePage == 0 || endMovePage == 0 || startMovePage == endMovePage)
                    {
                        // Leaving here still runs the finally block, so a same-page target or an
                        // unset start abandons the move and resets all state.
                        return;
                    }

                    //清除图形界面上已经加载的选择页
                    this.SelectPageNoLst.Clear();
                    //添加需要加载的选择页
                    this.SelectPageNoLst.Add(startMovePage);
                    // Order matters: the source page is first and the target page second, which is
                    // how listeners of ExecuteMovePageEvent find them.
                    this.SelectPageNoLst.Add(endMovePage);
                    //清除选择的数据
                    startMovePage = 0;
                    // Cleared before raising the event so a handler that triggers another move
                    // starts fresh.
                    endMovePage = 0;

                    //同时触发执行移动API
                    if (ExecuteMovePageEvent != null)
                    {
                        ExecuteMovePageEvent();
                    }
                }
                finally
                {
                    // Runs on success, early return or exception: clears both pages, takes every
                    // viewer out of the waiting-to-move cursor state and rearms the first-click
                    // path.
                    startMovePage = 0;
                    endMovePage = 0;
                    this.ImageViewerBaseCtrls.ForEach(item => { item.SetWaitMoveEnter(false); });
                    endMove = false;
                }
            }
            else
            {
                //移动的页面的计算函数
                MovePageCal(pageNo);
            }
        }

        /// <summary>
        /// 移动页面的计算函数 如果是图像移动则，起始页面和结束界面必须不同
        /// </summary>
        /// <param name="pageNo"></param>
        private void MovePageCal(int pageNo)
        {
            //操作类型为移动类
            if (WaitPageSelMenuType == MenuOPTypeEnum.ViewerPagePreMove)
            {
                // A recorded source page means this click can only supply the target.
                if (startMovePage > 0)
                {
                    // Clicking the source page again leaves endMovePage at 0, which the caller
                    // treats as no move.
                    if (pageNo != startMovePage)
                    {
                        endMovePage = pageNo;
                    }
                }
                else
                {
                    // First click of a move: remember the source page and switch all viewers into
                    // the waiting-to-move state.
                    startMovePage = pageNo;

                    //设置所有光标图形界面
                    this.ImageViewerBaseCtrls.ForEach(item => { item.SetWaitMoveEnter(true); });
                }
            }
        }

        /// <summary>
        /// 图像界面缩放按钮变动时
        /// 1、增加、缩小、复位会使用图像缩放条改变，
        /// 2、图像边框框选时缩放条改变
        /// 3、图像自动划线标签根据缩放条改变而变化
        /// 
        /// ZoonChangedEvent主要用于主控程序获取缩放条的消息
        /// 使得在框选出自动定位图框时需要改变缩放条，图像划线标签位置需改变
        /// </summary>
        /// <param name="pageNo"></param>
        /// <param name="left"></param>
        /// <param name="top"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        private void item_ZoonChangedEvent(int pageNo, int left, int top, int width, int height)
        {
            //动作事件变动
            if (ZoonChangedEvent != null)
            {
                // Forwarded with the same page number and rectangle so the host can update its
                // zoom bar and line labels.
                ZoonChangedEvent(pageNo, left, top, width, height);
            }
        }

        /// <summary>
        /// 页菜单改变
        /// </summary>
        /// <param name="pageNo"></param>
        /// <param name="ocrLan"></param>
        /// <param name="left"></param>
        /// <param name="top"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="fieldName"></param>
        private void item_PopMenuOCRChangedEvent(int pageNo, int ocrLan, int left, int top, int width, int height, string fieldName)
        {
            //动作事件变动
            if (PopMenuOCRChangedEvent != null)
            {
                // Relayed unchanged, including the OCR language and field name chosen on the
                // viewer's menu.
                PopMenuOCRChangedEvent(pageNo, ocrLan, left, top, width, height, fieldName);
            }
        }
        #endregion
        /// <summary>
        /// 执行操作来改变控件，被接口之外BeginDrawField，CancelDrawField，BeginAutoField，CancelAutoField，ZoonIn，ZoonOut，ViewerPageMode1，ViewerPageMode12，ViewerPageMode16
        /// </summary>
        /// <param name="MenuOPType"></param>
        public void ExecuteOp(MenuOPTypeEnum MenuOPType)
        {
            //手工类则进行清除操作，自动类不进行选择页的清除
            if (EventManager.NeedSelectPageEvent(MenuOPType, industryConfigDAL.ImageEnMode))
            {
                //按页选择类型，导致需要选择页,要求已经选择的页变少
                this.WaitPageSelMenuType = MenuOPType;
                // A new page-selection operation starts with an empty selection and becomes the
                // pending type that the selection, move and cursor logic check.
                this.SelectPageNoLst.Clear();
            }

            // Every viewer receives the current industry configuration just before the operation,
            // so reassigning industryConfigDAL takes effect on the next call.
            this.ImageViewerBaseCtrls.ForEach(item =>
            {
                item.industryConfigDAL = industryConfigDAL;
                item.ExecuteOp(MenuOPType);
            });

            //最后执行按类型决定是否替换是否完成操作
            ResetFunction(MenuOPType);
        }

        /// <summary>
        /// 预操作类型过程函数
        /// </summary>
        private void PreProcessNeedSelectPageEvent()
        {
            //选择新建时清除以前选择的界面
            this.SelectPageNoLst.Clear();
        }

        /// <summary>
        /// 复位光标
        /// </summary>
        private void RestoreCursor()
        {
            // Called after a redraw so the viewers return to the cursor state of the pending
            // page-selection operation instead of their defaults.
            this.ImageViewerBaseCtrls.ForEach(item =>
            {
                // Uses the pending type, not a newly issued one; with the Null default this
                // depends on how NeedSelectPageEvent treats Null.
                if (EventManager.NeedSelectPageEvent(this.WaitPageSelMenuType, industryConfigDAL.ImageEnMode))
                {
                    item.ExecuteOp(this.WaitPageSelMenuType);
                }
            });
        }

        /// <summary>
        /// 复位所有图像组件的光标颜色
        /// </summary>
        public void ResetCursorColorEx()
        {
            // Public form of the reset used in item_PageSelectedEvent, applied to every viewer
            // with no exception.
            this.ImageViewerBaseCtrls.ForEach(item =>
            {
                item.ResetCursorColorEx();
            });
        }

        /// <summary>
        /// 操作复位时，清除等待的页面选择类型及选择的页
        /// </summary>
        /// <param name="MenuOPType"></param>
        private void ResetFunction(MenuOPTypeEnum MenuOPType)
        {
            // Only the Null operation cancels the pending selection mode; any other type leaves it
            // in place.
            if (MenuOPType == MenuOPTypeEnum.Null)
            {
                this.WaitPageSelMenuType = MenuOPTypeEnum.Null;
                this.SelectPageNoLst.Clear();
            }
        }

        /// <summary>
        /// OCR识别区域自动缩放到识别区域
        /// </summary>
        /// <param name="fieldSetting"></param>
        public void AutoZoom(XmlDocTypeExternal.FieldExternal.FieldSetting fieldSetting)
        {
            // Nothing happens when there is no setting or no image area to zoom to.
            if (fieldSetting == null || fieldSetting.ImageArea.Count <= 0)
            {
                return;
            }
            //各图像组件自动缩放
            this.ImageViewerBaseCtrls.ForEach(item =>
            {
                // Every viewer receives the same field setting and zooms to its image area.
                item.AutoZoom(fieldSetting);
            });
        }

        /// <summary>
        /// 显示图片及坐标
        /// </summary>
        public void ShowCaption()
        {
        }
    }
}
