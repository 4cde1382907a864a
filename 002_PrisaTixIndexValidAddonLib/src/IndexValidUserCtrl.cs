/*
 * A WinForms user control that checks a document's page count against its "No of Pages" field and
 * shows a pass or fail display. Execute is the entry point. It stores the document and, for the
 * "Law Exam Record" type only, compares PageCount with the parsed field value, then calls IsPass
 * or IsNoPass. On a failure, a combo box lists the Exception field's option values, and picking
 * one writes the choice back into that field and raises UpdateExceptionEvent. The refresh picture
 * box raises RefreshDataEvent so the host can reload. Each handler does nothing when IsShow is
 * false.
 */
using System;
using System.Drawing;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PrisaTix.ExternalIndustryLib;
using PrisaTix.XmlDocTypeExternal;
using System.Drawing.Imaging;

namespace PrisaTix.IndexValidAddonLib
{
    public delegate void RefreshData();
    public delegate void UpdateException();
    public partial class IndexValidUserCtrl : UserControl
    {
        public const string ExceptionFieldName = "Exception";
        public const string PageNoFieldName = "No of Pages";
        public const string CheckDocTypeName = "Law Exam Record";
        public PrisaTix.ExternalIndustryLib.IndustryConfigDAL IndustryConfig { get; set; }
        public PrisaTix.XmlDocTypeExternal.XmlTypeDocument documentInfo { get; set; }

        public bool IsShow { get; set; }
        public int ControlHeight { get; set; }

        public event RefreshData RefreshDataEvent;

        public event UpdateException UpdateExceptionEvent;

        public IndexValidUserCtrl()
        {
            InitializeComponent();

            // No setter can have run before this point, so a new config is always created and read
            // here, and its IsEnableIndexValidAddon flag becomes the initial IsShow.
            if (IndustryConfig == null)
            {
                IndustryConfig = new IndustryConfigDAL();
            }

            IndustryConfig.ReadConfig();
            IsShow = IndustryConfig.IsEnableIndexValidAddon;
            // Matches the height of 129 that the designer gives the control.
            ControlHeight = 129;
        }

        private void IsPass()
        {
            if (IsShow == false)
            {
                return;
            }

            exceptionPanl.Visible = false;

            if (documentInfo == null)
            {
                ClearData();
                return;
            }

            passBtn.Visible = true;
            noPassBtn.Visible = false;
            pageMatchLbl.Visible = true;
            pageMatchLbl.Text = "Page Match";
            totalPageCountLbl.Visible = true;
            totalPageCountLbl.Text = "Total Page " + documentInfo.PageCount;

            totalPageCountLbl.ForeColor = Color.Lime;
            pageMatchLbl.ForeColor = Color.Lime;
            pageMatchLbl.Visible = true;
        }

        /// <summary>
        /// True while IsNoPass refills exceptionLst, so the SelectedIndexChanged events raised by
        /// that refill neither overwrite the field nor notify the host.
        /// </summary>
        private bool preventExceptionChanged;

        private void IsNoPass()
        {
            if (IsShow == false)
            {
                return;
            }

            if (documentInfo == null)
            {
                ClearData();
                return;
            }

            // The list is rebuilt only when the Exception field exists and has at least one
            // option; otherwise the panel is shown with whatever items it already holds.
            if (documentInfo.Fields.Item(ExceptionFieldName) != null
                && documentInfo.Fields.Item(ExceptionFieldName).OptionValues != null
                && documentInfo.Fields.Item(ExceptionFieldName).OptionValues.Count > 0)
            {
                preventExceptionChanged = true;
                exceptionLst.Items.Clear();

                // The options are enumerated as DictionaryEntry pairs, and only each entry's Value
                // is shown.
                foreach (System.Collections.DictionaryEntry de in documentInfo.Fields.Item(ExceptionFieldName).OptionValues)
                {
                    exceptionLst.Items.Add(de.Value);
                }

                // Setting Text puts the field's stored content in the box without the user
                // changing it, while the guard flag is still set.
                exceptionLst.Text = documentInfo.Fields.Item(ExceptionFieldName).Content;

                preventExceptionChanged = false;
            }
            exceptionPanl.Visible = true;

            passBtn.Visible = false;
            noPassBtn.Visible = true;
            pageMatchLbl.Visible = true;
            pageMatchLbl.Text = "Page Not Match";
            totalPageCountLbl.Text = "Total Page " + documentInfo.PageCount;
            totalPageCountLbl.Visible = true;

            totalPageCountLbl.ForeColor = Color.Red;
            pageMatchLbl.ForeColor = Color.Red;
            pageMatchLbl.Visible = true;
        }

        private void ClearData()
        {
            if (IsShow == false)
            {
                return;
            }

            exceptionPanl.Visible = false;
            exceptionLst.Items.Clear();

            passBtn.Visible = false;
            noPassBtn.Visible = false;
            pageMatchLbl.Visible = false;
            totalPageCountLbl.Visible = false;
            totalPageCountLbl.Visible = false;
            pageMatchLbl.Visible = false;
        }

        /// <summary>
        /// Only forwards to subscribers; with none attached, a refresh click has no effect.
        /// </summary>
        private void RefreshEx()
        {
            if (IsShow == false)
            {
                return;
            }

            if (RefreshDataEvent != null)
            {
                RefreshDataEvent();
            }
        }

        public bool Execute(PrisaTix.XmlDocTypeExternal.XmlTypeDocument documentInfo, PrisaTix.ExternalIndustryLib.IndustryConfigDAL IndustryConfig)
        {
            // When disabled, Execute returns false and leaves the display as it is.
            if (IsShow == false)
            {
                return false;
            }

            this.documentInfo = documentInfo;

            if (this.documentInfo == null)
            {
                ClearData();
                return false;
            }

            // Documents of any other type are not checked and are reported as passing.
            if (documentInfo.DocType.Name.NameEng != CheckDocTypeName)
            {
                IsPass();
                return true;
            }

            try
            {
                this.IndustryConfig = IndustryConfig;

                // Example: with PageCount 5, the content "5" passes. Missing or empty content goes
                // to IsNoPass, and content such as "five" makes Convert.ToInt32 throw, which the
                // catch below turns into a cleared display and false.
                if (documentInfo.Fields.Item(PageNoFieldName) != null && documentInfo.Fields.Item(PageNoFieldName).Content != null 
                    && documentInfo.Fields.Item(PageNoFieldName).Content.Length > 0
                    && documentInfo.PageCount == Convert.ToInt32(documentInfo.Fields.Item(PageNoFieldName).Content))
                {
                    IsPass();
                }
                else
                {
                    IsNoPass();
                    return false;
                }
            }
            catch
            {
                ClearData();
                return false;
            }
            
            return true;
        }

        private void refreshBtn_Click(object sender, EventArgs e)
        {
            if (IsShow == false)
            {
                return;
            }

            RefreshEx();
        }

        private void exceptionLst_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IsShow == false)
            {
                return;
            }

            if (preventExceptionChanged)
            {
                return;
            }

            if (documentInfo == null)
            {
                ClearData();
                return;
            }

            // The chosen text becomes the field's content before the host is notified, so a
            // subscriber reads the new value.
            if (documentInfo.Fields.Item(ExceptionFieldName) != null)
            {
                documentInfo.Fields.Item(ExceptionFieldName).Content = exceptionLst.Text;
            }

            if (UpdateExceptionEvent != null)
            {
                UpdateExceptionEvent();
            }
        }
    }
}
