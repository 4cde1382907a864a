/*
 * Wraps an inner image viewer control, forwarding its display, menu and zoom commands and
 * re-raising its five events to the host. DisplayImageDoc and DisplayImagePage store the document
 * in the doc field and clamp the page number. They then ask CommonCls.CalPageNosByViewMode which
 * pages the current view mode shows, map each of those page numbers to its image path, rebuild the
 * right-click menu and hand the map to the inner viewer. GetDisplayPageNo reads the same doc
 * field, so a display call must set a document first. The constructor loads the industry
 * configuration whose OCR menu switch DisplayImagePage consults.
 */
using System.Collections.Generic;
using System.Linq;
using PrisaTix.SystemFunctionLib;
using PrisaTix.XmlDocTypeExternal;
using PrisaTix.ExternalIndustryLib;
using System.Windows.Forms;
using PrisaTix.XmlDocTypeExternal.FieldExternal;

namespace PrisaTix.ImageViewerCtrl
{
    public partial class ImageViewerUserCtrl : UserControl
    {
        #region 事件

        /// <summary>
        /// 放大图像的位置
        /// </summary>
        public event ZoonChanged ZoonChangedEvent;

        /// <summary>
        /// 汉王光学识别
        /// </summary>
        public event PopupMenuOCR PopMenuOCRChangedEvent;

        /// <summary>
        /// 菜单操作事件
        /// </summary>
        public event UserMenuOPEventHanlder MenuItemClickEvent;

        /// <summary>
        /// 翻页选择改变
        /// </summary>
        public event PageSelectedEndChanged PageSelectedEndChangedEvent;

        /// <summary>
        /// 从预览执行翻页
        /// </summary>
        public event VoidEventHandler ExecuteMovePageEvent;
        #endregion

        #region 属性

        /// <summary>
        /// 当前显示的文档
        /// </summary>
        private XmlTypeDocument doc;

        /// <summary>
        /// 获取当前显示模式
        /// </summary>
        public int ViewMode
        {
            get
            {
                // The inner viewer owns the view mode; it is passed to CalPageNosByViewMode to
                // decide which pages are displayed together.
                return imageViewerCtrl.ViewMode;
            }
        }

        /// <summary>
        /// 获取显示的页码
        /// </summary>
        public int PageNo
        {
            get
            {
                // No separate field backs the page number; reads and writes go straight to the
                // inner viewer, so both always agree.
                return imageViewerCtrl.PageNo;
            }
            set
            {
                imageViewerCtrl.PageNo = value;
            }
        }

        /// <summary>
        /// 行业配置
        /// </summary>
        public PrisaTix.ExternalIndustryLib.IndustryConfigDAL industryConfigDAL = null;

        /// <summary>
        /// 隐藏右键菜单（优先医疗终端）
        /// </summary>
        public bool HidePopMenu = false;

        #endregion

        /// <summary>
        /// 无参构造
        /// </summary>
        public ImageViewerUserCtrl()
        {
            InitializeComponent();

            // Field initializers run before this body and leave the field null, so a new
            // configuration object is always created here before ReadConfig loads it.
            if (industryConfigDAL == null)
            {
                industryConfigDAL = new PrisaTix.ExternalIndustryLib.IndustryConfigDAL();
            }
            industryConfigDAL.ReadConfig();

            // The designer wires the inner viewer's other four events; the OCR menu event is
            // hooked up here instead.
            imageViewerCtrl.PopMenuOCRChangedEvent += new PopupMenuOCR(imageViewerCtrl_PopMenuOCRChangedEvent);
        }

        /// <summary>
        /// 显示凭证图像
        /// </summary>
        public void DisplayImageDoc(XmlTypeDocument doc)
        {
            this.doc = doc;
            // Casting to object forces a reference null check, so any == operator defined on
            // XmlTypeDocument is not called.
            if ((object)doc != null)
            {
                // A non-null document always starts at page 1; DisplayImagePage then resets PageNo
                // to 0 if the document has no pages.
                PageNo = 1;
                this.DisplayImagePage(doc, 1);
            }
            else
            {
                PageNo = 0;
                imageViewerCtrl.ClearImage();
                imageViewerCtrl.CreatePopMenu(null);
            }
        }

        /// <summary>
        /// 获取文档显示的页码集合
        /// </summary>
        /// <returns></returns>
        public List<int> GetDisplayPageNo()
        {
            // Dereferences doc, so it throws NullReferenceException when no document has been set;
            // the result lists display page numbers in order of original page number.
            SortedList<int, int> pgNoLst = CommonCls.CalPageNosByViewMode(doc.PageCount, PageNo, imageViewerCtrl.ViewMode);
            return pgNoLst.Values.ToList();
        }

        /// <summary>
        /// 显示第页的图像
        /// </summary>
        public void DisplayImagePage(XmlTypeDocument doc, int pageNo)
        {

            this.doc = doc;
            if ((object)this.doc != null && this.doc.PageCount > 0)
            {
                // Only an overlarge page is clamped: with 5 pages, a request for page 8 shows page
                // 5.
                if (pageNo > doc.PageCount)
                    pageNo = doc.PageCount;
            }
            else
            {
                // For a missing or empty document, clear the viewer and the OCR menu and stop.
                PageNo = 0;
                imageViewerCtrl.ClearImage();
                imageViewerCtrl.CreatePopMenu(null);
                
                return;
            }

            if ((object)doc != null && doc.PageCount > 0)
            {
                PageNo = pageNo;

                // Each value is a 1-based page number, used below as an index into doc.Pages after
                // subtracting 1.
                SortedList<int, int> displayPgNoLst = CommonCls.CalPageNosByViewMode(doc.PageCount, pageNo, imageViewerCtrl.ViewMode);// key 原始图像页码 value显示图像页码 

                SortedList<int, string> displayImagePathLst = new SortedList<int, string>();// key 显示图像页码  value图像路径
                // Each display page number becomes a key; for example, value 3 reads doc.Pages[2].
                // SortedList.Add throws if the same number appears twice.
                displayPgNoLst.Values.ToList().ForEach(item =>
                {
                    if ((object)doc.Pages[item - 1] != null)
                    {
                        displayImagePathLst.Add(item, doc.Pages[item - 1].ImagePath);
                    }
                    else
                    {
                        // A missing page still gets an entry with an empty path, so the viewer
                        // receives one entry per displayed page.
                        displayImagePathLst.Add(item, "");
                    }
                   
                });

                // The OCR submenu appears only when the configuration enables it and the host has
                // not set HidePopMenu; otherwise the menu is built with null.
                if (industryConfigDAL.EnablePOPMENUOCR && !HidePopMenu)
                {
                    List<string> FieldNames = new List<string>();
                    for (int i = 0; i < doc.Fields.Count; i++)
                    {
                        // Only fields whose barcode type equals the OCR enum value are offered, in
                        // field index order.
                        if (doc.Fields.ItemByIndex(i).BarcodeType == (int)XmlTypeDocument.BarCodeTypeEnum.OCR)
                        {
                            FieldNames.Add(doc.Fields.ItemByIndex(i).FieldName);
                        }
                    }
                    imageViewerCtrl.CreatePopMenu(FieldNames);
                }
                else
                {
                    imageViewerCtrl.CreatePopMenu(null);
                }
                // The menu is rebuilt before the images are shown; the viewer gets the path map,
                // the total page count and the clamped requested page.
                imageViewerCtrl.DisplayImage(displayImagePathLst, doc.PageCount, pageNo);
            }
            else
            {
                PageNo = 0;
                imageViewerCtrl.ClearImage();
                imageViewerCtrl.CreatePopMenu(null);

            }
        }

        /// <summary>
        /// 执行菜单的操作
        /// </summary>
        /// <param name="MenuOPType"></param>
        public void ExecuteOp(MenuOPTypeEnum MenuOPType)
        {
            imageViewerCtrl.ExecuteOp(MenuOPType);
        }

        /// <summary>
        /// 重置光标颜色
        /// </summary>
        public void ResetCursorColorEx()
        {
            imageViewerCtrl.ResetCursorColorEx();
        }

        /// <summary>
        /// 获取选择的页码
        /// </summary>
        public List<int> GetSelectPageNos()
        {
            // Returns the inner viewer's SelectPageNoLst as it stands.
            return imageViewerCtrl.SelectPageNoLst;
        }

        /// <summary>
        /// 关闭图像
        /// </summary>
        public void CloseImage()
        {
            imageViewerCtrl.CloseImage();
        }

        #region private method

        /// <summary>
        /// 放大图像的位置
        /// </summary>
        private void imageViewerCtrl_ZoonChangedEvent(int pageNo, int left, int top, int width, int height)
        {
            // Each forwarding handler checks for subscribers first, since invoking an event with
            // none attached would throw.
            if (ZoonChangedEvent != null)
            {
                ZoonChangedEvent(pageNo, left, top, width, height);
            }
        }

        /// <summary>
        /// 汉王光学识别
        /// </summary>
        private void imageViewerCtrl_PopMenuOCRChangedEvent(int pageNo, int ocrLan, int left, int top, int width, int height, string fieldName)
        {
            if (PopMenuOCRChangedEvent != null)
            {
                // The OCR request is passed on with all seven arguments exactly as the inner
                // viewer reported them.
                PopMenuOCRChangedEvent(pageNo, ocrLan, left, top, width, height, fieldName);
            }
        }

        /// <summary>
        /// 菜单操作事件
        /// </summary>
        private void imageViewerCtrl_MenuItemClickEvent(MenuOPTypeEnum menuType)
        {
            // Raised only when the host has subscribed; the menu type is passed on unchanged.
            if (MenuItemClickEvent != null)
            {
                PageNo = imageViewerCtrl.PageNo;
                MenuItemClickEvent(menuType);
            }
        }

        /// <summary>
        /// 自动定位
        /// </summary>
        /// <param name="fieldSetting"></param>
        public void AutoZoom(PrisaTix.XmlDocTypeExternal.FieldExternal.FieldSetting fieldSetting)
        {
            // Hands the field's settings to the inner viewer, which performs the zoom.
            imageViewerCtrl.AutoZoom(fieldSetting);
        }

        /// <summary>
        /// 翻页选择改变
        /// </summary>
        private void imageViewerCtrl_PageSelectedEndChangedEvent()
        {
            if (PageSelectedEndChangedEvent != null)
            {
                PageSelectedEndChangedEvent();
            }
        }

        /// <summary>
        /// 预览控件执行翻页
        /// </summary>
        private void imageViewerCtrl_ExecuteMovePageEvent()
        {
            if (ExecuteMovePageEvent != null)
            {
                ExecuteMovePageEvent();
            }
        }

        #endregion

        /// <summary>
        /// 显示标题
        /// </summary>
        public void ShowCaption()
        {
            // Forwards to the inner viewer, which draws the caption.
            imageViewerCtrl.ShowCaption();
        }

    }
}
