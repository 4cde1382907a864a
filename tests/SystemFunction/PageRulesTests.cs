using System.Linq;
using PrisaTix.SystemFunctionLib;
using Xunit;

namespace PrisaTix.Tests.SystemFunction
{
    /// <summary>
    /// Page turning of the scanning window and the viewers (MainfrmCtrl, ImageViewerCtrl) on a
    /// 19-page document in each view mode.
    /// </summary>
    public class PageRulesTests
    {
        private const int PageCount = 19;

        [Theory]
        // mode, page shown, pages of its view, no first/previous, no next/last
        [InlineData(1, 1, new[] { 1 }, true, false)]
        [InlineData(1, 10, new[] { 10 }, false, false)]
        [InlineData(1, 19, new[] { 19 }, false, true)]
        [InlineData(2, 1, new[] { 1, 2 }, true, false)]
        [InlineData(2, 10, new[] { 9, 10 }, false, false)]
        [InlineData(2, 19, new[] { 19 }, false, true)]
        [InlineData(4, 2, new[] { 1, 2, 3, 4 }, true, false)]
        [InlineData(4, 10, new[] { 9, 10, 11, 12 }, false, false)]
        [InlineData(4, 19, new[] { 17, 18, 19 }, false, true)]
        [InlineData(8, 8, new[] { 1, 2, 3, 4, 5, 6, 7, 8 }, true, false)]
        [InlineData(8, 10, new[] { 9, 10, 11, 12, 13, 14, 15, 16 }, false, false)]
        [InlineData(8, 17, new[] { 17, 18, 19 }, false, true)]
        public void ViewOfPageAndItsLimits(int viewMode, int pageNo, int[] viewPages, bool atFirst, bool atLast)
        {
            Assert.Equal(viewPages, CommonCls.CalPageNosByViewMode(PageCount, pageNo, viewMode).Values.ToArray());
            Assert.Equal(atFirst, CommonCls.CheckIsFirstPage(PageCount, pageNo, viewMode));
            Assert.Equal(atFirst, CommonCls.CheckIsPreviousPage(PageCount, pageNo, viewMode));
            Assert.Equal(atLast, CommonCls.CheckIsNextPage(PageCount, pageNo, viewMode));
            Assert.Equal(atLast, CommonCls.CheckIsLastPage(PageCount, pageNo, viewMode));
        }

        /// <summary>
        /// Next goes to the page after the view (last + 1) and previous to the page before it
        /// (first - 1), as MainfrmCtrl does, so both walk the views one by one.
        /// </summary>
        [Theory]
        [InlineData(1, 19)]
        [InlineData(2, 10)]
        [InlineData(4, 5)]
        [InlineData(8, 3)]
        public void NextAndPreviousStepOneViewAtATime(int viewMode, int viewCount)
        {
            int pageNo = 1;
            int steps = 0;
            while (!CommonCls.CheckIsNextPage(PageCount, pageNo, viewMode))
            {
                int firstBefore = CommonCls.CalPageNosByViewMode(PageCount, pageNo, viewMode).Values.First();
                pageNo = CommonCls.CalPageNosByViewMode(PageCount, pageNo, viewMode).Values.Last() + 1;
                Assert.Equal(firstBefore + viewMode, CommonCls.CalPageNosByViewMode(PageCount, pageNo, viewMode).Values.First());
                steps++;
            }
            Assert.Equal(viewCount - 1, steps);
            while (!CommonCls.CheckIsPreviousPage(PageCount, pageNo, viewMode))
            {
                pageNo = CommonCls.CalPageNosByViewMode(PageCount, pageNo, viewMode).Values.First() - 1;
                steps--;
            }
            Assert.Equal(0, steps);
            Assert.Equal(1, CommonCls.CalPageNosByViewMode(PageCount, pageNo, viewMode).Values.First());
        }

        [Fact]
        public void EmptyDocumentHasNoViewAndNoWayToTurn()
        {
            Assert.Empty(CommonCls.CalPageNosByViewMode(0, 0, 4));
            Assert.True(CommonCls.CheckIsFirstPage(0, 0, 4));
            Assert.True(CommonCls.CheckIsLastPage(0, 0, 4));
        }

        /// <summary>
        /// The viewer passes page 0 before a page is shown, and a page past the end after pages
        /// were deleted.
        /// </summary>
        [Fact]
        public void PageOutsideTheDocumentShowsTheNearestView()
        {
            Assert.Equal(new[] { 1, 2 }, CommonCls.CalPageNosByViewMode(PageCount, 0, 2).Values.ToArray());
            Assert.Equal(new[] { 17, 18, 19 }, CommonCls.CalPageNosByViewMode(PageCount, 25, 4).Values.ToArray());
        }
    }
}
