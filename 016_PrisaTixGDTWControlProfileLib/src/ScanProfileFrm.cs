/*
 * Manages named TWAIN scan templates for the scanner source that is currently open. Init binds a
 * GdPictureImaging to a TwainSettingDAL, loads the stored settings, opens a source and lists it.
 * EnsureCurrentSource runs before most actions: it opens the source if needed, binds or creates
 * the matching TwainSource entry and fills the template list. Each template's scanner settings
 * live in a .CDD file under ConfigFilePath\<source name>, while template names and the default
 * flag live in the DAL, which is saved on FormClosing. List items carry a "(Default)" suffix that
 * handlers strip before any lookup.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GdPicture9;
using PrisaTix.ScanProfileLib;
using PrisaTix.ExternalIndustryLib;

namespace PrisaTix.GDTWControlProfileLib
{
    public partial class ScanProfileFrm : Form
    {
        /// <summary>
        /// A caller may supply this before Init; otherwise Init creates it.
        /// </summary>
        public TwainSettingDAL twainSettingDAL { get; set; }

        /// <summary>
        /// Shared by GetCurrentEnbaleSources and EnsureCurrentSource, and re-read from the driver
        /// whenever a source is open.
        /// </summary>
        string CurrentSourceName
        {
            get;
            set;
        }

        public ScanProfileFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run before any handler, because the handlers and FormClosing read twainSettingDAL
        /// and its GdPictureImage without null checks.
        /// </summary>
        public void Init(GdPictureImaging GdPictureImage)
        {
            scanSourceList.Items.Clear();
            profileList.Items.Clear();

            // Enter triggers btnClose, which closes the dialog with OK.
            AcceptButton = btnClose;

            if (twainSettingDAL == null)
                twainSettingDAL = new TwainSettingDAL();
            twainSettingDAL.Clear();

            twainSettingDAL.GdPictureImage = GdPictureImage;
            twainSettingDAL.Load();

            // Exceptions from the TWAIN calls are swallowed, so the form still opens with empty
            // lists when no scanner can be reached.
            try
            {
                GetCurrentEnbaleSources();
                EnsureCurrentSource(false);
            }
            catch
            {

            }
        }

        /// <summary>
        /// When no source is open, this tries the default source first and falls back to the
        /// selection dialog. A cancelled selection or a failed open returns early and leaves the
        /// list empty. Only the one current source is ever added to scanSourceList.
        /// </summary>
        void GetCurrentEnbaleSources()
        {
            if (twainSettingDAL.GdPictureImage.TwainGetState() < TwainStatus.TWAIN_SOURCE_OPEN)
            {
                bool isOpen = twainSettingDAL.GdPictureImage.TwainOpenDefaultSource(this.Handle);
                if (!isOpen)
                {
                    if (!twainSettingDAL.GdPictureImage.TwainSelectSource(this.Handle))
                        return;

                    CurrentSourceName = twainSettingDAL.GdPictureImage.TwainGetCurrentSourceName(this.Handle);
                    if (CurrentSourceName != null && CurrentSourceName.Length > 0)
                    {
                        if (!twainSettingDAL.GdPictureImage.TwainOpenSource(this.Handle, CurrentSourceName))
                            return;
                    }
                }
            }

            // Read again after opening, so the listed name is the source actually open, for
            // example the default one.
            CurrentSourceName = twainSettingDAL.GdPictureImage.TwainGetCurrentSourceName(this.Handle);
            if (CurrentSourceName != null && CurrentSourceName.Length > 0)
            {
                scanSourceList.Items.Add(CurrentSourceName);
                scanSourceList.SelectedIndex = scanSourceList.Items.IndexOf(CurrentSourceName);
            }

        }

        /// <summary>
        /// Returns false only when no source is open and either no name is known or opening it
        /// fails. Otherwise it binds twainSettingDAL.TwainSource to the DAL entry named after the
        /// open source, rebuilds the list when the source has changed, and creates an empty entry
        /// when none exists. With showDialog set, it also shows the driver's setup dialog, whose
        /// resulting settings the callers then save.
        /// </summary>
        bool EnsureCurrentSource(bool showDialog)
        {
            if (twainSettingDAL.GdPictureImage.TwainGetState() < TwainStatus.TWAIN_SOURCE_OPEN)
            {
                if (CurrentSourceName == null || CurrentSourceName.Length <= 0)
                    return false;

                bool isOpen = twainSettingDAL.GdPictureImage.TwainOpenSource(this.Handle, CurrentSourceName);
                if (!isOpen)
                    return false;
            }

            CurrentSourceName = twainSettingDAL.GdPictureImage.TwainGetCurrentSourceName(this.Handle);
            if (twainSettingDAL.TwainSource == null)
            {
                twainSettingDAL.TwainSource = twainSettingDAL.TwainSources.Item(CurrentSourceName);
                if (twainSettingDAL.TwainSource != null)
                    ShowCurrentSourceProfile();
            }
            else if (twainSettingDAL.TwainSource.Name != CurrentSourceName)
            {
                // Cleared here because ShowCurrentSourceProfile returns without clearing when the
                // new source has no templates, which would leave the old source's names visible.
                profileList.Items.Clear();

                twainSettingDAL.TwainSource = twainSettingDAL.TwainSources.Item(CurrentSourceName);
                if (twainSettingDAL.TwainSource != null)
                    ShowCurrentSourceProfile();
            }

            if (twainSettingDAL.TwainSource == null)
            {
                // The new entry is named after the source, so Path.Combine(ConfigFilePath,
                // TwainSource.Name) yields its template folder.
                twainSettingDAL.TwainSource = twainSettingDAL.TwainSources.AddNew();
                twainSettingDAL.TwainSource.Name = CurrentSourceName;
            }

            if (profileList.Items.Count <= 0)
                ShowCurrentSourceProfile();

            if (showDialog)
            {
                twainSettingDAL.GdPictureImage.TwainSetPixelType(twainSettingDAL.GdPictureImage.TwainGetPixelType());
                twainSettingDAL.GdPictureImage.TwainShowSetupDialogSource(this.Handle);
            }

            return true;
        }

        /// <summary>
        /// Rebuilds the list in TwainSettings order, so list index i matches TwainSettings[i];
        /// btnDefault_Click depends on this. The default entry is selected and made the current
        /// TwainSetting, and the first entry is used when none is marked. Example: settings A and
        /// B, with B as default, give the items "A" and "B(Default)" with index 1 selected.
        /// </summary>
        void ShowCurrentSourceProfile()
        {
            if (twainSettingDAL.TwainSource == null)
                return;

            if (twainSettingDAL.TwainSource.TwainSettings == null || twainSettingDAL.TwainSource.TwainSettings.Count <= 0)
                return;

            profileList.Items.Clear();
            for (int i = 0; i < twainSettingDAL.TwainSource.TwainSettings.Count; i++)
            {
                if (twainSettingDAL.TwainSource.TwainSettings[i].IsDefault)
                {
                    profileList.Items.Add(twainSettingDAL.TwainSource.TwainSettings[i].Name + "(Default)");
                    profileList.SelectedIndex = i;
                    twainSettingDAL.TwainSource.TwainSetting = twainSettingDAL.TwainSource.TwainSettings[i];
                }
                else
                {
                    profileList.Items.Add(twainSettingDAL.TwainSource.TwainSettings[i].Name);
                }
            }

            if (profileList.SelectedIndex < 0)
            {
                profileList.SelectedIndex = 0;
                twainSettingDAL.TwainSource.TwainSetting = twainSettingDAL.TwainSource.TwainSettings[0];
            }
        }

        private void scanSourceList_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The setup dialog opens before the name prompt, so the file saved is the configuration
        /// the user just set. The DAL entry and list item are added only if the save succeeds.
        /// Example: source X with name Color300 gives ConfigFilePath\X\Color300.CDD.
        /// </summary>
        private void addBtn_Click(object sender, EventArgs e)
        {
            if (!EnsureCurrentSource(true))
                return;

            string templateName = "";
            InputTemplateInfo input = new InputTemplateInfo();
            if (input.ShowDialog() == DialogResult.OK)
            {
                // TwainSettingItem returns null for an unknown name, so a non-null result means
                // the name is taken and nothing is saved.
                if (twainSettingDAL.TwainSource.TwainSettingItem(input.TemplateName) != null)
                {//非重复模板
                    MessageBox.Show(UIXMlLib.UIReadIO.ReadValue("CORE_000664"));
                    return;
                }
                templateName = input.TemplateName;
            }
            else
            {
                return;
            }

            string twainConfigPath = System.IO.Path.Combine(twainSettingDAL.ConfigFilePath, twainSettingDAL.TwainSource.Name);
            if (!CommonPath.ensurePathExist(twainConfigPath))
                return;

            twainConfigPath = System.IO.Path.Combine(twainConfigPath, string.Format("{0}.CDD", templateName));
            if (twainSettingDAL.GdPictureImage.TwainSaveConfiguration(twainConfigPath))
            {
                twainSettingDAL.TwainSource.TwainSetting = twainSettingDAL.TwainSource.AddNew();
                twainSettingDAL.TwainSource.TwainSetting.Name = templateName;
                profileList.Items.Add(templateName);
                profileList.SelectedIndex = profileList.Items.IndexOf(templateName);
            }
        }

        /// <summary>
        /// Loads the selected template into the driver first, so the setup dialog starts from its
        /// saved values. Cancelling the name prompt keeps the old name but still rewrites the file
        /// with the new settings.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (profileList.SelectedItem == null)
                return;

            if (twainSettingDAL.GdPictureImage.TwainGetState() < TwainStatus.TWAIN_SOURCE_OPEN)
                return;

            //加载模板
            LoadProfile(profileList.SelectedItem.ToString().Replace("(Default)", ""));

            //更改设置
            if (!EnsureCurrentSource(true))
                return;
            //修改名称
            string oldName = profileList.SelectedItem.ToString().Replace("(Default)", "");
            string templateName = oldName;
            InputTemplateInfo input = new InputTemplateInfo();
            input.SetProfileName(templateName);
            if (input.ShowDialog() == DialogResult.OK)
            {
                // Keeping the same name is allowed, since an unchanged name would otherwise match
                // its own entry.
                if (input.TemplateName != oldName && twainSettingDAL.TwainSource.TwainSettingItem(input.TemplateName) != null)
                {
                    MessageBox.Show(UIXMlLib.UIReadIO.ReadValue("CORE_000664"));
                    return;
                }
                templateName = input.TemplateName;
            }
            else
            {
                templateName = oldName;
            }

            twainSettingDAL.TwainSource.TwainSetting = twainSettingDAL.TwainSource.TwainSettingItem(oldName);
            // The entry is renamed in place, so its IsDefault flag survives, and the suffix is
            // reapplied to the list text.
            twainSettingDAL.TwainSource.TwainSetting.Name = templateName;
            string name = templateName;
            if (twainSettingDAL.TwainSource.TwainSetting.IsDefault)
                name += "(Default)";
            profileList.Items[profileList.SelectedIndex] = name;

            //删除老文件
            string twainConfigPath = System.IO.Path.Combine(twainSettingDAL.ConfigFilePath, twainSettingDAL.TwainSource.Name);
            if (!CommonPath.ensurePathExist(twainConfigPath))
                return;

            // The old file is deleted before the new one is written, so an unchanged name ends
            // with one freshly saved file.
            string twainConfigFile = System.IO.Path.Combine(twainConfigPath, string.Format("{0}.CDD", oldName));
            if (System.IO.File.Exists(twainConfigFile))
                System.IO.File.Delete(twainConfigFile);

            //保存到指定文件
            twainConfigPath = System.IO.Path.Combine(twainConfigPath, string.Format("{0}.CDD", templateName));
            twainSettingDAL.GdPictureImage.TwainSaveConfiguration(twainConfigPath);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (!EnsureCurrentSource(false))
                return;

            if (profileList.SelectedItem == null)
                return;

            // Removes only the DAL entry by its stripped name.
            twainSettingDAL.TwainSource.Delete(profileList.SelectedItem.ToString().Replace("(Default)", ""));

            profileList.Items.Remove(profileList.SelectedItem);
            // With an empty list this sets -1, which clears the selection.
            profileList.SelectedIndex = profileList.Items.Count - 1;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            if (!EnsureCurrentSource(false))
                return;

            if (profileList.SelectedItem == null)
                return;

            // Clears every default flag and strips the suffix from the list item at the same
            // index, then marks the selected entry. Example: list "A" and "B(Default)" with A
            // selected becomes "A(Default)" and "B".
            twainSettingDAL.TwainSource.TwainSetting = twainSettingDAL.TwainSource.TwainSettingItem(profileList.SelectedItem.ToString().Replace("(Default)", ""));
            for (int i = 0; i < twainSettingDAL.TwainSource.TwainSettings.Count; i++)
            {
                if (twainSettingDAL.TwainSource.TwainSettings[i].IsDefault)
                {
                    twainSettingDAL.TwainSource.TwainSettings[i].IsDefault = false;
                    profileList.Items[i] = twainSettingDAL.TwainSource.TwainSettings[i].Name;
                }
            }

            profileList.Items[profileList.SelectedIndex] = twainSettingDAL.TwainSource.TwainSetting.Name + "(Default)";
            twainSettingDAL.TwainSource.TwainSetting.IsDefault = true;
        }

        private void ScanProfileFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Names and default flags are stored only here, on any close; the .CDD files were
            // already written by the handlers.
            twainSettingDAL.Save();
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            // Loads the selected template and reports the resolution and pixel type the driver now
            // holds, so the user can see whether the file was applied.
            if (twainSettingDAL.GdPictureImage.TwainGetState() < TwainStatus.TWAIN_SOURCE_OPEN)
                return;

            if (profileList.SelectedItem == null)
                return;

            LoadProfile(profileList.SelectedItem.ToString().Replace("(Default)", ""));

            MessageBox.Show(string.Format("Current DPI: {0} Color: {1}", twainSettingDAL.GdPictureImage.TwainGetResolution(), twainSettingDAL.GdPictureImage.TwainGetPixelType()));
        }

        /// <summary>
        /// Public, so a caller can apply a template by name. It builds the same path that saving
        /// uses, and the result of TwainLoadConfiguration is not checked.
        /// </summary>
        public void LoadProfile(string profileName)
        {
            if (!EnsureCurrentSource(false))
                return;

            if (twainSettingDAL.GdPictureImage.TwainGetState() < TwainStatus.TWAIN_SOURCE_OPEN)
                return;

            //加载模板
            string twainConfigPath = System.IO.Path.Combine(twainSettingDAL.ConfigFilePath, twainSettingDAL.TwainSource.Name);
            twainConfigPath = System.IO.Path.Combine(twainConfigPath, string.Format("{0}.CDD", profileName));
            twainSettingDAL.GdPictureImage.TwainLoadConfiguration(twainConfigPath);
        }

        public void ShowCaption()
        {
            // Overwrites the designer captions with strings looked up by key through UIReadIO.
            this.Text = UIXMlLib.UIReadIO.ReadValue("CORE_000665");

            groupBox1.Text = UIXMlLib.UIReadIO.ReadValue("CORE_000630");
            addBtn.Text = UIXMlLib.UIReadIO.ReadValue("CORE_000102");
            btnUpdate.Text = UIXMlLib.UIReadIO.ReadValue("CORE_000666");
            btnDelete.Text = UIXMlLib.UIReadIO.ReadValue("CORE_000105");
            btnDefault.Text = UIXMlLib.UIReadIO.ReadValue("CORE_000667");
            btnClose.Text = UIXMlLib.UIReadIO.ReadValue("CORE_000668");
            btnTest.Text = UIXMlLib.UIReadIO.ReadValue("CORE_000669");
            groupBox2.Text = UIXMlLib.UIReadIO.ReadValue("CORE_000630");
        }
    }
}
