/*
 * Checks with xUnit theories that enum members used by different parts of the program for one
 * command compare equal. These are a window key's name, a toolbar button's name and the command
 * name the switch handles, plus the names passed between window and viewer. Only enum equality is
 * tested, so a row passes only when its members share one underlying value.
 */
using PrisaTix.SystemFunctionLib;
using Xunit;

namespace PrisaTix.Tests.SystemFunction
{
    public class CommandNamesTests
    {
        /// <summary>
        /// A key of WebScanFrm and the toolbar button for the same command send the value that
        /// MainfrmCtrl's switch handles.
        /// </summary>
        [Theory]
        [InlineData(MenuOPTypeEnum.MENUOP_STARTSCAN, MenuOPTypeEnum.TollBarScan, MenuOPTypeEnum.StartScan)]
        [InlineData(MenuOPTypeEnum.MENUOP_IMPORTSCAN, MenuOPTypeEnum.ImportFile, MenuOPTypeEnum.ImportScan)]
        [InlineData(MenuOPTypeEnum.MENUOP_ADDDOCTYPE, MenuOPTypeEnum.TollBarNewDoc, MenuOPTypeEnum.NewDocument)]
        [InlineData(MenuOPTypeEnum.MENUOP_SAVE, MenuOPTypeEnum.TollBarUpload, MenuOPTypeEnum.SaveDocument)]
        [InlineData(MenuOPTypeEnum.MENUOP_REMOVEIMAGE, MenuOPTypeEnum.DeleteImage, MenuOPTypeEnum.DeletePage)]
        [InlineData(MenuOPTypeEnum.MENUOP_INSERTIMAGE, MenuOPTypeEnum.InsertImageScan, MenuOPTypeEnum.InsertScan)]
        [InlineData(MenuOPTypeEnum.MENUOP_RELOCATEIMAGE, MenuOPTypeEnum.TollBarMoveImage, MenuOPTypeEnum.PageInsert)]
        [InlineData(MenuOPTypeEnum.MENUOP_ROTATECLOCKWISE, MenuOPTypeEnum.ClockwiseRotation, MenuOPTypeEnum.RotationClockWise90)]
        [InlineData(MenuOPTypeEnum.MENUOP_ROTATECOUNTERCLOCKWISE, MenuOPTypeEnum.AnticlockwiseRotation, MenuOPTypeEnum.RotationAnticlockWise90)]
        [InlineData(MenuOPTypeEnum.MENUOP_QUERYINFO, MenuOPTypeEnum.Navigator, MenuOPTypeEnum.LookupHistoryDocument)]
        public void KeyAndToolbarButtonReachTheSameCommand(MenuOPTypeEnum key, MenuOPTypeEnum button, MenuOPTypeEnum command)
        {
            // Each name is compared with the handled command rather than the key with the button.
            // A failing row therefore shows which of the two names no longer matches.
            Assert.Equal(command, key);
            Assert.Equal(command, button);
        }

        /// <summary>
        /// Commands that MainfrmCtrl hands to the viewer arrive as the viewer's own modes, and the
        /// viewer's page buttons arrive at MainfrmCtrl's page cases.
        /// </summary>
        [Theory]
        [InlineData(MenuOPTypeEnum.InsertScan, MenuOPTypeEnum.Insert)]
        [InlineData(MenuOPTypeEnum.ReScan, MenuOPTypeEnum.Rescan)]
        [InlineData(MenuOPTypeEnum.SplitDocument, MenuOPTypeEnum.Split)]
        [InlineData(MenuOPTypeEnum.PageInsert, MenuOPTypeEnum.ViewerPagePreMove)]
        [InlineData(MenuOPTypeEnum.Pop, MenuOPTypeEnum.Make)]
        [InlineData(MenuOPTypeEnum.Null, MenuOPTypeEnum.None)]
        [InlineData(MenuOPTypeEnum.mnOPMovePageToPrevious, MenuOPTypeEnum.PreviousPage)]
        [InlineData(MenuOPTypeEnum.mnOPPageSelected, MenuOPTypeEnum.CurrentPage)]
        public void WindowAndViewerNamesMeet(MenuOPTypeEnum sent, MenuOPTypeEnum handled)
        {
            // Rows include pairs such as Null and None. Giving either member a different value in
            // the enum breaks the match that the receiving switch relies on.
            Assert.Equal(handled, sent);
        }
    }
}
