namespace PrisaTix.ImageViewerModeCtrl
{
    using PrisaTix.SystemFunctionLib;
    using PrisaTix.XmlDocTypeExternal.FieldExternal;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    public class ImageViewer4Ctrl : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private ImageViewerBaseCtrl imageViewerBaseCtrl4;
        private ImageViewerBaseCtrl imageViewerBaseCtrl3;
        private ImageViewerBaseCtrl imageViewerBaseCtrl2;
        private ImageViewerBaseCtrl imageViewerBaseCtrl1;
        private VoidEventHandler executeMovePageHandler;
        private ZoonChanged zoonChangedHandler;
        private PopupMenuOCR popMenuOCRChangedHandler;
        private PageSelectedEndChanged pageSelectedEndChangedHandler;
        public PrisaTix.ExternalIndustryLib.IndustryConfigDAL industryConfigDAL;
        private int startMovePage;
        private int endMovePage;
        private bool endMove;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.imageViewerBaseCtrl4 = new PrisaTix.ImageViewerModeCtrl.ImageViewerBaseCtrl();
            this.imageViewerBaseCtrl3 = new PrisaTix.ImageViewerModeCtrl.ImageViewerBaseCtrl();
            this.imageViewerBaseCtrl2 = new PrisaTix.ImageViewerModeCtrl.ImageViewerBaseCtrl();
            this.imageViewerBaseCtrl1 = new PrisaTix.ImageViewerModeCtrl.ImageViewerBaseCtrl();
            this.SuspendLayout();

            this.imageViewerBaseCtrl4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imageViewerBaseCtrl4.Location = new System.Drawing.Point(456, 249);
            this.imageViewerBaseCtrl4.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.imageViewerBaseCtrl4.Name = "imageViewerBaseCtrl4";
            this.imageViewerBaseCtrl4.Size = new System.Drawing.Size(290, 222);
            this.imageViewerBaseCtrl4.TabIndex = 7;

            this.imageViewerBaseCtrl3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imageViewerBaseCtrl3.Location = new System.Drawing.Point(3, 249);
            this.imageViewerBaseCtrl3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.imageViewerBaseCtrl3.Name = "imageViewerBaseCtrl3";
            this.imageViewerBaseCtrl3.Size = new System.Drawing.Size(290, 222);
            this.imageViewerBaseCtrl3.TabIndex = 6;

            this.imageViewerBaseCtrl2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imageViewerBaseCtrl2.Location = new System.Drawing.Point(456, 15);
            this.imageViewerBaseCtrl2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.imageViewerBaseCtrl2.Name = "imageViewerBaseCtrl2";
            this.imageViewerBaseCtrl2.Size = new System.Drawing.Size(290, 222);
            this.imageViewerBaseCtrl2.TabIndex = 5;

            this.imageViewerBaseCtrl1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imageViewerBaseCtrl1.Location = new System.Drawing.Point(3, 15);
            this.imageViewerBaseCtrl1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.imageViewerBaseCtrl1.Name = "imageViewerBaseCtrl1";
            this.imageViewerBaseCtrl1.Size = new System.Drawing.Size(290, 222);
            this.imageViewerBaseCtrl1.TabIndex = 4;

            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.imageViewerBaseCtrl4);
            this.Controls.Add(this.imageViewerBaseCtrl3);
            this.Controls.Add(this.imageViewerBaseCtrl2);
            this.Controls.Add(this.imageViewerBaseCtrl1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ImageViewer4Ctrl";
            this.Size = new System.Drawing.Size(794, 541);
            this.Resize += new System.EventHandler(this.ImageViewerDrawCtrl_Resize);
            this.ResumeLayout(false);
        }



        public event VoidEventHandler ExecuteMovePageEvent
        {
            add
            {
                VoidEventHandler handler2;
                VoidEventHandler current = this.executeMovePageHandler;
                do
                {
                    handler2 = current;
                    VoidEventHandler handler3 = (VoidEventHandler)Delegate.Combine(handler2, value);
                    current = Interlocked.CompareExchange<VoidEventHandler>(ref this.executeMovePageHandler, handler3, handler2);
                }
                while (current != handler2);
            }
            remove
            {
                VoidEventHandler handler2;
                VoidEventHandler current = this.executeMovePageHandler;
                do
                {
                    handler2 = current;
                    VoidEventHandler handler3 = (VoidEventHandler)Delegate.Remove(handler2, value);
                    current = Interlocked.CompareExchange<VoidEventHandler>(ref this.executeMovePageHandler, handler3, handler2);
                }
                while (current != handler2);
            }
        }

        public event ZoonChanged ZoonChangedEvent
        {
            add
            {
                ZoonChanged changed2;
                ZoonChanged current = this.zoonChangedHandler;
                do
                {
                    changed2 = current;
                    ZoonChanged changed3 = (ZoonChanged)Delegate.Combine(changed2, value);
                    current = Interlocked.CompareExchange<ZoonChanged>(ref this.zoonChangedHandler, changed3, changed2);
                }
                while (current != changed2);
            }
            remove
            {
                ZoonChanged changed2;
                ZoonChanged current = this.zoonChangedHandler;
                do
                {
                    changed2 = current;
                    ZoonChanged changed3 = (ZoonChanged)Delegate.Remove(changed2, value);
                    current = Interlocked.CompareExchange<ZoonChanged>(ref this.zoonChangedHandler, changed3, changed2);
                }
                while (current != changed2);
            }
        }

        public event PopupMenuOCR PopMenuOCRChangedEvent
        {
            add
            {
                PopupMenuOCR ocr2;
                PopupMenuOCR current = this.popMenuOCRChangedHandler;
                do
                {
                    ocr2 = current;
                    PopupMenuOCR ocr3 = (PopupMenuOCR)Delegate.Combine(ocr2, value);
                    current = Interlocked.CompareExchange<PopupMenuOCR>(ref this.popMenuOCRChangedHandler, ocr3, ocr2);
                }
                while (current != ocr2);
            }
            remove
            {
                PopupMenuOCR ocr2;
                PopupMenuOCR current = this.popMenuOCRChangedHandler;
                do
                {
                    ocr2 = current;
                    PopupMenuOCR ocr3 = (PopupMenuOCR)Delegate.Remove(ocr2, value);
                    current = Interlocked.CompareExchange<PopupMenuOCR>(ref this.popMenuOCRChangedHandler, ocr3, ocr2);
                }
                while (current != ocr2);
            }
        }

        public event PageSelectedEndChanged PageSelectedEndChangedEvent
        {
            add
            {
                PageSelectedEndChanged changed2;
                PageSelectedEndChanged current = this.pageSelectedEndChangedHandler;
                do
                {
                    changed2 = current;
                    PageSelectedEndChanged changed3 = (PageSelectedEndChanged)Delegate.Combine(changed2, value);
                    current = Interlocked.CompareExchange<PageSelectedEndChanged>(ref this.pageSelectedEndChangedHandler, changed3, changed2);
                }
                while (current != changed2);
            }
            remove
            {
                PageSelectedEndChanged changed2;
                PageSelectedEndChanged current = this.pageSelectedEndChangedHandler;
                do
                {
                    changed2 = current;
                    PageSelectedEndChanged changed3 = (PageSelectedEndChanged)Delegate.Remove(changed2, value);
                    current = Interlocked.CompareExchange<PageSelectedEndChanged>(ref this.pageSelectedEndChangedHandler, changed3, changed2);
                }
                while (current != changed2);
            }
        }

        public List<ImageViewerBaseCtrl> ImageViewerBaseCtrls = new List<ImageViewerBaseCtrl>();
        public List<ImageViewerBaseCtrl> SelImageViewer = new List<ImageViewerBaseCtrl>();
        public List<int> SelectPageNoLst = new List<int>();
        private MenuOPTypeEnum WaitPageSelMenuType = MenuOPTypeEnum.FM;

        private int pageMode = 4;

        public ImageViewer4Ctrl()
        {
            this.InitializeComponent();
        }

        public void Init()
        {
            ExternalComRegLib.KeyManager.SystemReg();
            this.DrawImageView();
            this.SelectPageNoLst.Clear();
            this.ShowCaption();
        }

        public void CreatePopMenu(List<string> FieldLst)
        {
            ImageViewerBaseCtrls.ForEach(delegate(ImageViewerBaseCtrl item)
            {
                item.CreatePopMenu(FieldLst);
            });
        }

        /// <summary>
        /// 显示影像
        /// </summary>
        public void DisplayImage(SortedList<int, string> imageFilePathLst)
        {
            if (imageFilePathLst == null || imageFilePathLst.Count <= 0)
            {
                this.CloseDocument();
                return;
            }
            int pageNo = 0;
            int index = 0;
            foreach (KeyValuePair<int, string> pair in imageFilePathLst)
            {
                pageNo = pair.Key;
                ImageViewerBaseCtrls[index].DisplayImage(pair.Value, pair.Key);
                index++;
            }
            for (int i = index; i < pageMode; i++)
            {
                pageNo++;
                ImageViewerBaseCtrls[i].DisplayImage("",pageNo);
                ImageViewerBaseCtrls[i].PageMode = pageMode;
            }
            this.SelectPageNoLst.Clear();
        }

        public void CloseDocument()
        {
            if ((ImageViewerBaseCtrls != null) && (ImageViewerBaseCtrls.Count > 0))
            {
                int i = 1;
                ImageViewerBaseCtrls.ForEach((item) =>
                {
                    item.CloseImage();
                    item.DisplayPageNo(i);
                    i++;
                });
            }
        }

        private void DrawImageView()
        {
            this.Clear();
            this.DrawViewer();
        }

        private void Clear()
        {
            this.CloseDocument();
            this.SelImageViewer.Clear();
        }

        private void DrawViewer()
        {
            this.Clear();
            ImageViewerBaseCtrls.Clear();
            ImageViewerBaseCtrls.Add(imageViewerBaseCtrl1);
            ImageViewerBaseCtrls.Add(imageViewerBaseCtrl2);
            ImageViewerBaseCtrls.Add(imageViewerBaseCtrl3);
            ImageViewerBaseCtrls.Add(imageViewerBaseCtrl4);
            int i = 1;
            ImageViewerBaseCtrls.ForEach((item) =>
            {
                item.PageMode = this.pageMode;
                item.BorderStyle = System.Windows.Forms.BorderStyle.None;
                item.DisplayPageNo(i + 1);
                item.ZoonChangedEvent -= new ZoonChanged(this.item_ZoonChangedEvent);
                item.ZoonChangedEvent += new ZoonChanged(this.item_ZoonChangedEvent);
                item.PopMenuOCRChangedEvent -= new PopupMenuOCR(this.item_PopMenuOCRChangedEvent);
                item.PopMenuOCRChangedEvent += new PopupMenuOCR(this.item_PopMenuOCRChangedEvent);

                item.PageSelectedEvent -= new PageSelectedChanged(this.item_PageSelectedEvent);
                item.PageSelectedEvent += new PageSelectedChanged(this.item_PageSelectedEvent);
                item.CancelPageSelectedEvent -= new PageSelectedChanged(this.item_CancelPageSelectedEvent);
                item.CancelPageSelectedEvent += new PageSelectedChanged(this.item_CancelPageSelectedEvent);

                item.StartMovePageEvent -= new PageSelectedChanged(this.item_StartMovePageEvent);
                item.StartMovePageEvent += new PageSelectedChanged(this.item_StartMovePageEvent);
                item.EndMovePageEvent -= new VoidEventHandler(this.item_EndMovePageEvent);
                item.EndMovePageEvent += new VoidEventHandler(this.item_EndMovePageEvent);
                i++;
            });
            ReViewerSize();
            RestoreCursor();
        }

        /// <summary>
        /// 计算图片显示区域的大小，就是四个UserControl控件的大小
        /// </summary>
        private void ReViewerSize()
        {
            if (ImageViewerBaseCtrls == null)
            {
                return;
            }
            if (ImageViewerBaseCtrls.Count < pageMode)
            {
                return;
            }
            if (pageMode == 0)
            {
                return;
            }
            ImageViewerBaseCtrl control = null;
            int width = this.Width / pageMode;
            int height = this.Height / pageMode;
            width = this.Width / 2;
            height = this.Height / 2;
            for (int i = 0; i < pageMode; i++)
            {
                control = ImageViewerBaseCtrls[i];
                control.DisplayPageNo(i + 1);
                control.Width = width;
                control.Height = height;
                if (i >= 2)
                {
                    control.Top = height;
                    control.Left = width * (i - 2);
                }
                else
                {
                    control.Left = width * i;
                    control.Top = 0;
                }
            }
        }

        private void ImageViewerDrawCtrl_Resize(object sender, EventArgs e)
        {
            this.ReViewerSize();
        }

        private void item_CancelPageSelectedEvent(int pageNo)
        {
            if (EventManager.CheckSinglePageEvent(WaitPageSelMenuType, industryConfigDAL.ImageEnMode))
            {
                SelectPageNoLst.Clear();
                if (pageSelectedEndChangedHandler != null)
                {
                    pageSelectedEndChangedHandler();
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
            if (EventManager.CheckSinglePageEvent(WaitPageSelMenuType, industryConfigDAL.ImageEnMode))
            {
                SelectPageNoLst.Clear();
                SelectPageNoLst.Add(pageNo);
                ImageViewerBaseCtrls.ForEach((item) =>
                {
                    if (pageNo != item.PageNo())
                    {
                        item.ResetCursorColorEx();
                    }
                });
                if (pageSelectedEndChangedHandler != null)
                {
                    pageSelectedEndChangedHandler();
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

        private void item_EndMovePageEvent()
        {
            endMove = true;
        }

        private void item_StartMovePageEvent(int pageNo)
        {
            if (endMove)
            {
                try
                {
                    MovePageCal(pageNo);
                    if ((startMovePage == 0) || (endMovePage == 0) || (startMovePage == endMovePage))
                    {
                        return;
                    }
                    this.SelectPageNoLst.Clear();
                    this.SelectPageNoLst.Add(startMovePage);
                    this.SelectPageNoLst.Add(endMovePage);
                    this.startMovePage = 0;
                    this.endMovePage = 0;
                    if (executeMovePageHandler != null)
                    {
                        executeMovePageHandler();
                    }
                }
                finally
                {
                    this.startMovePage = 0;
                    this.endMovePage = 0;
                    ImageViewerBaseCtrls.ForEach((item) =>
                    {
                        item.SetWaitMoveEnter(false);
                    });
                    endMove = false;
                }
                return;
            }
            MovePageCal(pageNo);
        }

        private void MovePageCal(int pageNo)
        {
            if (WaitPageSelMenuType == MenuOPTypeEnum.MP)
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
                    this.startMovePage = pageNo;
                    ImageViewerBaseCtrls.ForEach((item) =>
                    {
                        item.SetWaitMoveEnter(true);
                    });
                }
            }
        }

        private void item_ZoonChangedEvent(int pageNo, int left, int top, int width, int height)
        {
            if (zoonChangedHandler != null)
            {
                zoonChangedHandler(pageNo, left, top, width, height);
            }
        }

        private void item_PopMenuOCRChangedEvent(int pageNo, int ocrLan, int left, int top, int width, int height, string fieldName)
        {
            if (popMenuOCRChangedHandler != null)
            {
                popMenuOCRChangedHandler(pageNo, ocrLan, left, top, width, height, fieldName);
            }
        }

        public void ExecuteOp(MenuOPTypeEnum MenuOPType)
        {
            if (EventManager.NeedSelectPageEvent(MenuOPType, industryConfigDAL.ImageEnMode))
            {
                this.WaitPageSelMenuType = MenuOPType;
                SelectPageNoLst.Clear();
            }
            ImageViewerBaseCtrls.ForEach((item) =>
            {
                item.industryConfigDAL = industryConfigDAL;
                item.ExecuteOp(MenuOPType);
            });
            ResetFunction(MenuOPType);
        }

        private void PreProcessNeedSelectPageEvent()
        {
            this.SelectPageNoLst.Clear();
        }

        private void RestoreCursor()
        {
            ImageViewerBaseCtrls.ForEach((item) =>
            {
                if (EventManager.NeedSelectPageEvent(this.WaitPageSelMenuType, industryConfigDAL.ImageEnMode))
                {
                    item.ExecuteOp(this.WaitPageSelMenuType);
                }
            });
        }

        public void ResetCursorColorEx()
        {
            ImageViewerBaseCtrls.ForEach((item) =>
            {
                item.ResetCursorColorEx();
            });
        }

        private void ResetFunction(MenuOPTypeEnum MenuOPType)
        {
            if (MenuOPType == MenuOPTypeEnum.FM)
            {
                this.WaitPageSelMenuType = MenuOPTypeEnum.FM;
                SelectPageNoLst.Clear();
            }
        }

       /// <summary>
       /// 自动缩放影像
       /// </summary>
        public void AutoZoom(FieldSetting fieldSetting)
        {
            if (fieldSetting == null || fieldSetting.ImageArea.Count <= 0)
            {
                return;
            }
            ImageViewerBaseCtrls.ForEach((item) =>
            {
                item.AutoZoom(fieldSetting);
            });
        }


        public void ShowCaption()
        {
        }

    }
}
