using System;
using System.Collections.Generic;

namespace PrisaTix.SystemFunctionLib
{
    /// <summary>
    /// 翻页公共函数
    /// The viewer shows the pages of a document in views of 1, 2, 4 or 8 pages (the view mode).
    /// Views are aligned to the view size: with 10 pages in 4-page mode they are 1-4, 5-8 and
    /// 9-10, and any page number shows the view that holds it. Page numbers start at 1.
    /// </summary>
    public static class CommonCls
    {
        #region 页码计算
        /// <summary>
        /// 按显示模式计算当前显示的页码
        /// Key and value are both the page number, in ascending order. A page number below 1
        /// counts as page 1 and one past the end as the last page; no pages give an empty list.
        /// </summary>
        /// <param name="pageCount">文档总页数</param>
        /// <param name="pageNo">当前页码</param>
        /// <param name="viewMode">显示模式（每屏页数）</param>
        public static SortedList<int, int> CalPageNosByViewMode(int pageCount, int pageNo, int viewMode)
        {
            SortedList<int, int> pageNoLst = new SortedList<int, int>();
            if (pageCount <= 0)
            {
                return pageNoLst;
            }
            int firstPageNo = GetViewFirstPageNo(pageCount, pageNo, viewMode);
            int lastPageNo = GetViewLastPageNo(pageCount, pageNo, viewMode);
            for (int i = firstPageNo; i <= lastPageNo; i++)
            {
                pageNoLst.Add(i, i);
            }
            return pageNoLst;
        }

        /// <summary>
        /// 当前显示的是否为首页（没有可以前往的首页）
        /// True when the view already holds page 1, or the document has no pages.
        /// </summary>
        public static bool CheckIsFirstPage(int pageCount, int pageNo, int viewMode)
        {
            if (pageCount <= 0)
            {
                return true;
            }
            return GetViewFirstPageNo(pageCount, pageNo, viewMode) == 1;
        }

        /// <summary>
        /// 是否没有上一页
        /// True when there is no view before the current one.
        /// </summary>
        public static bool CheckIsPreviousPage(int pageCount, int pageNo, int viewMode)
        {
            return CheckIsFirstPage(pageCount, pageNo, viewMode);
        }

        /// <summary>
        /// 是否没有下一页
        /// True when there is no view after the current one.
        /// </summary>
        public static bool CheckIsNextPage(int pageCount, int pageNo, int viewMode)
        {
            return CheckIsLastPage(pageCount, pageNo, viewMode);
        }

        /// <summary>
        /// 当前显示的是否为末页（没有可以前往的末页）
        /// True when the view already holds the last page, or the document has no pages.
        /// </summary>
        public static bool CheckIsLastPage(int pageCount, int pageNo, int viewMode)
        {
            if (pageCount <= 0)
            {
                return true;
            }
            return GetViewLastPageNo(pageCount, pageNo, viewMode) == pageCount;
        }
        #endregion

        #region private
        /// <summary>
        /// 当前显示的第一页
        /// </summary>
        private static int GetViewFirstPageNo(int pageCount, int pageNo, int viewMode)
        {
            int viewPageCount = Math.Max(1, viewMode);
            int tmpPageNo = Math.Min(Math.Max(1, pageNo), pageCount);
            return (tmpPageNo - 1) / viewPageCount * viewPageCount + 1;
        }

        /// <summary>
        /// 当前显示的最后一页
        /// </summary>
        private static int GetViewLastPageNo(int pageCount, int pageNo, int viewMode)
        {
            int viewPageCount = Math.Max(1, viewMode);
            return Math.Min(GetViewFirstPageNo(pageCount, pageNo, viewMode) + viewPageCount - 1, pageCount);
        }
        #endregion
    }
}
