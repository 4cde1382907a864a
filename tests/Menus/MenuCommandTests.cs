/*
 * Drives the scanning window and its menu control through clicks and checks what each command
 * changes: raised command values, shown or checked items, document counters, page image files,
 * zone areas, language texts and saved output. Each test builds its controls on a shown form
 * through Hosted and finds children by name with Find, both from MenusSetup. Tests that need
 * scanned pages call ScannedWindow, which writes grey sheets with a black mark into a feeder
 * folder and clicks Scan. Dialogs that open during a click are handled inside a WhenOpen block,
 * which is entered before the click that opens them. The Menus forms collection runs these tests
 * one after another, so the shared config files and the environment variable are not changed by
 * two tests at once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PrisaTix.Documentlib;
using PrisaTix.ExternalIndustryLib;
using PrisaTix.ScanUISICtrlLib;
using PrisaTix.SystemFunctionLib;
using PrisaTix.SystemAdminUserCtrl;
using PrisaTix.SystemScanUserCtrlLib;
using PrisaTix.Tests.IndexTree;
using PrisaTix.Tests.Workstation;
using PrisaTix.ToolBarCtrl;
using PrisaTix.UserMenuCtrl;
using PrisaTix.XmlDocTypeExternal;
using SaveDocumentSI;
using Xunit;

namespace PrisaTix.Tests.Menus
{
    /// <summary>
    /// The scanning window (024 MainfrmCtrl) wires the menu and the quick toolbar to its command
    /// handler; the commands they raise are the cases it switches on.
    /// </summary>
    [Collection("Menus forms")]
    public class MenuCommandTests : MenusSetup
    {
        [Fact]
        public void MenuItemsRaiseTheCommandsTheyAreNamedAfter()
        {
            UserMenuUserCtrl userMenu = Hosted(new UserMenuUserCtrl());
            List<MenuOPTypeEnum> received = new List<MenuOPTypeEnum>();
            // Every command the menu raises is appended in order, so the array below also checks
            // that each click raised exactly one command.
            userMenu.MenuItemClickEvent += received.Add;
            // ShowCaption is called so that the item texts are set before the text is compared.
            userMenu.ShowCaption();

            Item(userMenu, "StartScanMenuItem").PerformClick();
            Item(userMenu, "SplitDocumentMenuItem").PerformClick();
            Item(userMenu, "ScanInitSettingMenuItem").PerformClick();

            Assert.Equal(new[] { MenuOPTypeEnum.StartScan, MenuOPTypeEnum.SplitDocument, MenuOPTypeEnum.ScanInitSetting }, received.ToArray());
            // Texts come from the language file where it has them.
            Assert.Equal("Scan", Item(userMenu, "StartScanMenuItem").Text);
        }

        [Fact]
        public void InitShowsTheItemsTheSettingsAllow()
        {
            UserMenuUserCtrl userMenu = Hosted(new UserMenuUserCtrl());
            IndustryConfigDAL industryConfigDAL = TestConfig();
            // SaveOne false swaps the single Save item for Batch Save. IsAMSScan true shows the
            // AMS setting item in place of the plain one. NormalScan false leaves Advanced Scan
            // checked.
            industryConfigDAL.SaveOne = false;
            industryConfigDAL.IsAMSScan = true;
            industryConfigDAL.NormalScan = false;

            userMenu.Init(industryConfigDAL);

            Assert.False(Item(userMenu, "SaveDocumentMenuItem").Available);
            Assert.True(Item(userMenu, "BatchSaveDocumentMenuItem").Available);
            // Browsing saved documents needs both the browser and URL sign-in.
            Assert.False(Item(userMenu, "LookupHistoryDocumentMenuItem").Available);
            Assert.False(Item(userMenu, "ScanInitSettingMenuItem").Available);
            Assert.True(Item(userMenu, "ScanInitSettingAMSMenuItem").Available);
            Assert.True(Item(userMenu, "AdvancedScanMenuItem").Checked);

            // The window calls Init again after it switched to simple scanning.
            industryConfigDAL.NormalScan = true;
            // Init is called again on the same config, so it has to clear the earlier check mark
            // as well as set the new one.
            userMenu.Init(industryConfigDAL);
            Assert.True(Item(userMenu, "NormalScanMenuItem").Checked);
            Assert.False(Item(userMenu, "AdvancedScanMenuItem").Checked);
        }

        [Fact]
        public void TheScanningWindowTakesTheCommandsOfItsMenuAndQuickToolBar()
        {
            // The window shows its initial settings first unless told not to.
            IndustryConfigDAL programConfig = new IndustryConfigDAL(configIni);
            // The program's own ini is read and changed here. MenusSetup copied the shipped
            // version there and puts the original back in Dispose.
            programConfig.ReadConfig();
            // The true argument makes the window skip its first-start settings, so building it
            // below does not stop on a dialog.
            programConfig.WriteInitScan(true);
            programConfig.WriteScanPath(Path.Combine(tempDir, "Scan"));
            MainfrmCtrl mainfrm = Hosted(new MainfrmCtrl());
            UserMenuUserCtrl userMenu = Find<UserMenuUserCtrl>(mainfrm, "userMenu");
            QuickToolBarUserCtrl quickToolBar = Find<QuickToolBarUserCtrl>(mainfrm, "quickToolBarUserCtrl");

            Item(userMenu, "NewDocumentMenuItem").PerformClick();
            Item(userMenu, "NewDocumentMenuItem").PerformClick();
            // After two new documents the counter reads current/total, which is 2/2. The
            // first-document button then moves it to 1/2 with the total unchanged.
            Assert.Equal("2/2", Find<Label>(quickToolBar, "docNoLbl").Text);

            Find<Button>(quickToolBar, "firstDocBtn").PerformClick();
            Assert.Equal("1/2", Find<Label>(quickToolBar, "docNoLbl").Text);

            // The toolbar's scan settings icon opens the scan profile form.
            bool profileShown = false;
            using (WebScanFrmTests.WhenOpen(f => f is PrisaTix.GDTWControlProfileLib.ScanProfileFrm, profileForm =>
            {
                profileShown = true;
                profileForm.Close();
            }))
            {
                PictureBox scanSettingImg = Find<PictureBox>(Find<ToolBarUserCtrl>(mainfrm, "toolBar"), "scanSettingImg");
                // PictureBox has no PerformClick, so the protected Control.OnClick is invoked
                // through reflection to raise its Click event.
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(scanSettingImg, new object[] { EventArgs.Empty });
            }
            Assert.True(profileShown);
        }

        [Fact]
        public void ImageMenuBinarizeChangesEachChosenPageFileAndNegativeInvertsItKeepingItsResolution()
        {
            MainfrmCtrl mainfrm = ScannedWindow(2);
            UserMenuUserCtrl userMenu = Find<UserMenuUserCtrl>(mainfrm, "userMenu");
            // The files are sorted by path so that index 0 and index 1 point to the same pages
            // before and after the edits.
            string[] pages = Directory.GetFiles(Path.Combine(tempDir, "Scan"), "*.jpg", SearchOption.AllDirectories).OrderBy(p => p).ToArray();
            Assert.Equal(2, pages.Length);
            byte[][] before = pages.Select(File.ReadAllBytes).ToArray();

            Item(userMenu, "FirstPageMenuItem").PerformClick();
            // Binarize acts on the page chosen by the menu's page commands. First page and then
            // next page each get one Black & White, so both files must change.
            Item(userMenu, "BlackWhiteMenuItem").PerformClick();
            Item(userMenu, "NextPageMenuItem").PerformClick();
            Item(userMenu, "BlackWhiteMenuItem").PerformClick();

            Assert.NotEqual(before[0], File.ReadAllBytes(pages[0]));
            Assert.NotEqual(before[1], File.ReadAllBytes(pages[1]));

            Item(userMenu, "NegativeMenuItem").PerformClick();
            using (Bitmap negative = new Bitmap(pages[1]))
            {
                // Pixel (5,5) lies outside the black rectangle drawn at 40,40, so on the page it
                // is light before the negative and dark after it.
                Assert.True(negative.GetPixel(5, 5).GetBrightness() < 0.5f, "the white page turns dark");
                // The resolution is compared with a precision of 0, that is to the whole number,
                // so a saved 200 dpi still passes when it reads back slightly off.
                Assert.Equal(200, negative.HorizontalResolution, 0);
            }
        }

        [Fact]
        public void ImageMenuNegativeAndRotateAllChangeThePagesWithTheShippedImageMode()
        {
            MainfrmCtrl mainfrm = ScannedWindow(2);
            UserMenuUserCtrl userMenu = Find<UserMenuUserCtrl>(mainfrm, "userMenu");
            string[] pages = Directory.GetFiles(Path.Combine(tempDir, "Scan"), "*.jpg", SearchOption.AllDirectories).OrderBy(p => p).ToArray();
            byte[] secondPage = File.ReadAllBytes(pages[1]);

            Item(userMenu, "FirstPageMenuItem").PerformClick();
            Item(userMenu, "NegativeMenuItem").PerformClick();
            using (Bitmap negative = new Bitmap(pages[0]))
            {
                Assert.True(negative.GetPixel(5, 5).GetBrightness() < 0.5f, "the silver sheet turns dark");
            }
            // Only the first page was chosen for the negative, so the bytes of the second page
            // must be unchanged.
            Assert.Equal(secondPage, File.ReadAllBytes(pages[1]));

            Item(userMenu, "BatchRotationClockWise90MenuItem").PerformClick();
            foreach (string page in pages)
            {
                using (Bitmap rotated = new Bitmap(page))
                {
                    // The sheets are 300×200, wider than tall. After one clockwise quarter turn
                    // each file must be taller than wide, and the page path is passed as the
                    // failure message.
                    Assert.True(rotated.Height > rotated.Width, page);
                }
            }
            // Several controls may carry the name imageViewer, so the check takes the single
            // visible one, which is the viewer on screen.
            GdPicture9.GdViewer shown = mainfrm.Controls.Find("imageViewer", true).OfType<GdPicture9.GdViewer>().Single(viewer => viewer.Visible);
            Assert.True(shown.PageHeight > shown.PageWidth, "page 1 is shown turned");
        }

        [Fact]
        public void FileEditTakesTheValueBeingTyped()
        {
            MainfrmCtrl mainfrm = ScannedWindow(1);
            // The value is only typed into the first field editor and not committed. The Edit menu
            // item must pick up the text still being edited and write it into the document's xml.
            Find<TextBox>(mainfrm, "fieldEditor0").Text = "INV-0815";

            Item(Find<UserMenuUserCtrl>(mainfrm, "userMenu"), "EditDocumnetIndexMenuItem").PerformClick();

            Assert.Equal("INV-0815", Find<TextBox>(mainfrm, "fieldEditor0").Text);
            // Single fails if the scan folder holds more or fewer than one xml file, which ties
            // the check to the one scanned document.
            string info = Directory.GetFiles(Path.Combine(tempDir, "Scan"), "*.xml", SearchOption.AllDirectories).Single();
            Assert.Contains("INV-0815", File.ReadAllText(info));
        }

        [Fact]
        public void ZoneTemplatesMenuEditsTheZonesOfTheCurrentDocumentAndShowsThemAgain()
        {
            UserMenuUserCtrl userMenu = Find<UserMenuUserCtrl>(ScannedWindow(1), "userMenu");
            Assert.Equal("Zone Templates", Item(userMenu, "IndexZoomOFFMenuItem").Text);
            string drawn = null, shownAgain = null;
            using (WebScanFrmTests.WhenOpen(f => f is ZoomAreaMCFrm, frm =>
            {
                PrisaTix.DrawUserCtrl.ImageViewerCtrl viewer = Find<PrisaTix.DrawUserCtrl.ImageViewerCtrl>(frm, "imageViewerCtrl");
                // A field is selected before drawing, so the dragged rectangle is stored as the
                // zone of Invoice No.
                viewer.ImageViewerCtrl_FieldNameSelector(viewer.selDocType.Fields.Item("Invoice No"));
                Control canvas = Find<Control>(viewer, "zoonCanvas");
                // The drag runs from a quarter to a half of the canvas. On a 400×300 canvas that
                // is from (100,75) to (200,150).
                ZoonAreaMCCtrlTests.Mouse(canvas, "OnMouseDown", MouseButtons.Left, canvas.Width / 4, canvas.Height / 4);
                ZoonAreaMCCtrlTests.Mouse(canvas, "OnMouseUp", MouseButtons.Left, canvas.Width / 2, canvas.Height / 2);
                drawn = viewer.selDocType.Fields.Item("Invoice No").Content;
                Find<Button>(frm, "saveBtn").PerformClick();
            }))
            {
                // The first opening draws the zone and saves it. The second opening below only
                // reads the zone back, which shows that saving kept it.
                Item(userMenu, "IndexZoomOFFMenuItem").PerformClick();
            }
            using (WebScanFrmTests.WhenOpen(f => f is ZoomAreaMCFrm, frm =>
            {
                shownAgain = Find<PrisaTix.DrawUserCtrl.ImageViewerCtrl>(frm, "imageViewerCtrl").selDocType.Fields.Item("Invoice No").Content;
                frm.Close();
            }))
            {
                Item(userMenu, "IndexZoomOFFMenuItem").PerformClick();
            }

            // The drawn zone is stored as four comma-separated values, one rectangle.
            Assert.Equal(4, drawn.Split(',').Length);
            Assert.Equal(drawn, shownAgain);
            XmlTypeDocument reloaded = new XmlTypeDocument();
            reloaded.LoadXML(Directory.GetFiles(Path.Combine(tempDir, "Scan"), "*.xml", SearchOption.AllDirectories).Single());
            // The xml is reloaded from disk, so the zone must have reached the document file and
            // not only the form in memory.
            Assert.Equal(drawn, reloaded.Fields.Item("Invoice No").FieldSetting.ImageArea.ItemByIndex(0).AutoZoomArea);
        }

        /// <summary>
        /// The scanning window past its first-start settings, with one document scanned from a
        /// feeder of grey sheets with a mark.
        /// </summary>
        private MainfrmCtrl ScannedWindow(int sheets)
        {
            IndustryConfigDAL programConfig = new IndustryConfigDAL(configIni);
            programConfig.ReadConfig();
            programConfig.WriteInitScan(true);
            programConfig.WriteScanPath(Path.Combine(tempDir, "Scan"));
            // The feeder folder is the same for every call in a test. With sheets = 0 no image is
            // written, which gives the empty feeder used by the no-paper test.
            string feederDir = Directory.CreateDirectory(Path.Combine(tempDir, "Feeder")).FullName;
            for (int i = 0; i < sheets; i++)
            {
                using (Bitmap bitmap = new Bitmap(300, 200, PixelFormat.Format24bppRgb))
                {
                    using (Graphics g = Graphics.FromImage(bitmap))
                    {
                        g.Clear(Color.Silver);
                        // The black rectangle on the silver sheet gives the page content, and its
                        // corner (5,5) stays silver.
                        g.FillRectangle(Brushes.Black, 40, 40, 120, 60);
                    }
                    bitmap.Save(Path.Combine(feederDir, "sheet" + i + ".png"), ImageFormat.Png);
                }
            }
            // The variable is set only while the window is built and Scan is clicked. The finally
            // block clears it again, even when building or scanning throws, so later tests start
            // without it.
            Environment.SetEnvironmentVariable("TWAIN_FEEDER_DIR", feederDir);
            try
            {
                MainfrmCtrl mainfrm = Hosted(new MainfrmCtrl());
                Item(Find<UserMenuUserCtrl>(mainfrm, "userMenu"), "StartScanMenuItem").PerformClick();
                // DoEvents lets the messages queued by the scan run before the window is returned
                // to the test.
                Application.DoEvents();
                return mainfrm;
            }
            finally
            {
                Environment.SetEnvironmentVariable("TWAIN_FEEDER_DIR", null);
            }
        }

        [Fact]
        public void TheLanguageChosenInTheScanningWindowShowsInItsMenu()
        {
            IndustryConfigDAL programConfig = new IndustryConfigDAL(configIni);
            programConfig.ReadConfig();
            programConfig.WriteInitScan(true);
            programConfig.WriteScanPath(Path.Combine(tempDir, "Scan"));
            UserMenuUserCtrl userMenu = Find<UserMenuUserCtrl>(Hosted(new MainfrmCtrl()), "userMenu");

            // Each language choice goes through the dialog and its OK button, and the menu text is
            // read back right after, so the menu has to update without being rebuilt.
            ChooseLanguage(userMenu, "chsChk");
            Assert.Equal("扫描", Item(userMenu, "StartScanMenuItem").Text);
            ChooseLanguage(userMenu, "englishChk");
            Assert.Equal("Scan", Item(userMenu, "StartScanMenuItem").Text);
        }

        /// <summary>
        /// Settings > Language: ticks the language in the dialog once it is open and clicks OK.
        /// </summary>
        private static void ChooseLanguage(UserMenuUserCtrl userMenu, string language)
        {
            using (WebScanFrmTests.WhenOpen(form => form is MulLanForm, mulLanForm =>
            {
                Find<RadioButton>(mulLanForm, language).Checked = true;
                Find<Button>(mulLanForm, "okBtn").PerformClick();
            }))
            {
                Item(userMenu, "MultiLanguageMenuItem").PerformClick();
            }
        }

        [Fact]
        public void ScanWithAnEmptyFeederTellsThatThereIsNoPaper()
        {
            string message = null;
            using (WebScanFrmTests.WhenOpen(f => f.GetType().Name == "MessageBoxForm", messageBox =>
            {
                // The dialog's text is read from its private field before the dialog is closed,
                // because it is not exposed publicly.
                message = (string)messageBox.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(messageBox);
                messageBox.Close();
            }))
            {
                // No sheets are written, so clicking Scan meets an empty feeder. The message box
                // is caught while ScannedWindow runs.
                ScannedWindow(0);
            }

            Assert.Equal("There is no paper in the feeder.", message);
        }

        [Fact]
        public void TheIndexCheckAddonRefusesAWrongPageCountUntilAnExceptionIsChosen()
        {
            // The add-on is switched on by editing the ini text directly. If that exact setting is
            // not in the file, Replace leaves the text unchanged and the add-on stays as shipped.
            File.WriteAllText(configIni, File.ReadAllText(configIni).Replace("IsEnableIndexValidAddon=0", "IsEnableIndexValidAddon=1"));
            string savePath = Directory.CreateDirectory(Path.Combine(tempDir, "Output")).FullName;
            IndustryConfigDAL programConfig = new IndustryConfigDAL(configIni);
            programConfig.ReadConfig();
            programConfig.WriteInitScan(true);
            programConfig.WriteScanPath(Path.Combine(tempDir, "Scan"));
            programConfig.WriteSavePath(savePath);
            // A two-page Law Exam Record said to have three pages, lying in the scan folder.
            programConfig.WriteCurrentDocTypeGuid("6E0A3F52-3C1B-4F7A-9B11-2D8C5E7A1005");
            // NewBatch with widths 100 and 120 creates two documents of one page each.
            // MergeDocument below makes them one two-page document, while its No of Pages says 3.
            DocumentManager batch = NewBatch(programConfig, 100, 120);
            batch.DocumentLst[0].Fields.Item("No of Pages").Content = "3";
            batch.MergeDocument();
            MainfrmCtrl mainfrm = Hosted(new MainfrmCtrl());
            UserMenuUserCtrl userMenu = Find<UserMenuUserCtrl>(mainfrm, "userMenu");

            SaveInTheSaveWindow(userMenu);
            // The save folder must stay empty, because the count check stops the save while 2
            // pages do not match 3.
            Assert.Empty(Directory.GetFiles(savePath));
            Assert.True(Find<Label>(mainfrm, "pageMatchLbl").Visible);
            Assert.Equal("Page Not Match", Find<Label>(mainfrm, "pageMatchLbl").Text);

            // Choosing the first exception must also be written into the document's info file,
            // which the next line checks, before the second save is tried.
            Find<ComboBox>(mainfrm, "exceptionLst").SelectedIndex = 0;
            Assert.Contains("Page missing", File.ReadAllText(CommonPath.GetDocumentInfoPath(batch.DocumentLst[0].DocLocation)));
            SaveInTheSaveWindow(userMenu);
            // Once the exception is set, the save goes through and writes both pages, which gives
            // 2 jpg files.
            Assert.Equal(2, Directory.GetFiles(savePath, "*.jpg").Length);
        }

        /// <summary>
        /// File > Save opens the save window as a dialog: its Save is clicked once it shows, and
        /// it is closed when it kept the document.
        /// </summary>
        private static void SaveInTheSaveWindow(UserMenuUserCtrl userMenu)
        {
            // form.Visible is part of the match, so the handler waits until the save window is on
            // screen before clicking Save.
            using (WebScanFrmTests.WhenOpen(form => form is CommonSaveDocumentFrm && form.Visible, saveWindow =>
            {
                Find<Button>(saveWindow, "saveDocumentBtn").PerformClick();
                saveWindow.Close();
            }))
            {
                Item(userMenu, "SaveDocumentMenuItem").PerformClick();
            }
        }

        private static ToolStripMenuItem Item(UserMenuUserCtrl userMenu, string name)
        {
            MenuStrip menuStrip = Find<MenuStrip>(userMenu, "menuStrip");
            // Only the drop-down items one level below the top menus are searched. SingleOrDefault
            // throws if two items share the name, and the assert fails if none has it.
            ToolStripMenuItem found = menuStrip.Items.OfType<ToolStripMenuItem>()
                .SelectMany(menu => menu.DropDownItems.OfType<ToolStripMenuItem>())
                .SingleOrDefault(item => item.Name == name);
            Assert.NotNull(found);
            return found;
        }
    }
}
