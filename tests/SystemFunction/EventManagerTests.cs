using PrisaTix.SystemFunctionLib;
using Xunit;

namespace PrisaTix.Tests.SystemFunction
{
    /// <summary>
    /// Page choice in the viewers: imageEnMode 1 picks several pages and confirms with Pop, the
    /// other modes act on one click.
    /// </summary>
    public class EventManagerTests
    {
        [Theory]
        // command, mode, waits for a page, one click ends the choice, a click is a page choice
        [InlineData(MenuOPTypeEnum.InsertScan, 1, true, true, true)]
        [InlineData(MenuOPTypeEnum.SplitDocument, 0, true, true, true)]
        [InlineData(MenuOPTypeEnum.DeletePage, 0, true, true, true)]
        [InlineData(MenuOPTypeEnum.DeletePage, 1, true, false, true)]
        [InlineData(MenuOPTypeEnum.RotationClockWise90, 0, false, true, false)]
        [InlineData(MenuOPTypeEnum.RotationClockWise90, 1, true, false, true)]
        [InlineData(MenuOPTypeEnum.PageInsert, 1, true, false, false)]
        [InlineData(MenuOPTypeEnum.ZoomIn, 1, false, true, false)]
        public void PageChoiceByCommandAndMode(MenuOPTypeEnum menuType, int imageEnMode, bool waits, bool singleClick, bool sendsPage)
        {
            Assert.Equal(waits, EventManager.NeedSelectPageEvent(menuType, imageEnMode));
            Assert.Equal(singleClick, EventManager.CheckSinglePageEvent(menuType, imageEnMode));
            Assert.Equal(sendsPage, EventManager.NeedSendPageEvent(menuType, imageEnMode));
        }

        /// <summary>
        /// In the one-page view only insert, rescan, split and delete page take a click as a page
        /// choice; the other commands act on the page directly.
        /// </summary>
        [Theory]
        [InlineData(MenuOPTypeEnum.ReScan, true)]
        [InlineData(MenuOPTypeEnum.DeletePage, true)]
        [InlineData(MenuOPTypeEnum.RotationFlip, false)]
        public void OnePageViewChoice(MenuOPTypeEnum menuType, bool sendsPage)
        {
            Assert.Equal(sendsPage, EventManager.NeedSendPageEventEx(menuType));
        }

        [Theory]
        [InlineData(MenuOPTypeEnum.DeletePage, MenuOPTypeEnum.Pop, true)]
        [InlineData(MenuOPTypeEnum.InsertScan, MenuOPTypeEnum.MENUOP_STARTSCAN, true)]
        [InlineData(MenuOPTypeEnum.ReScan, MenuOPTypeEnum.ImportScan, true)]
        [InlineData(MenuOPTypeEnum.InsertScan, MenuOPTypeEnum.NextPage, true)]
        [InlineData(MenuOPTypeEnum.SplitDocument, MenuOPTypeEnum.StartScan, false)]
        [InlineData(MenuOPTypeEnum.DeletePage, MenuOPTypeEnum.SaveDocument, false)]
        [InlineData(MenuOPTypeEnum.Null, MenuOPTypeEnum.Pop, false)]
        public void CommandCarriesOnWaitingOperation(MenuOPTypeEnum waiting, MenuOPTypeEnum menuType, bool carriesOn)
        {
            Assert.Equal(carriesOn, EventManager.MappingEvent(waiting, menuType, 1));
        }

        [Fact]
        public void ViewModeCommandsOnlyChangeThePageMode()
        {
            Assert.True(EventManager.IsPageModeChanged(MenuOPTypeEnum.mnOPViewFourPage));
            Assert.False(EventManager.IsPageModeChanged(MenuOPTypeEnum.NextPage));
        }
    }
}
