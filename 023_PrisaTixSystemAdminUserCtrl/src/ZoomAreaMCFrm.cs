/*
 * Hosts a ZoonAreaMCCtrl that fills a maximized window with no control box, passes setup calls
 * straight to it, and turns its save and close events into the form's dialog result: Yes for a
 * save, Cancel for a close.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using PrisaTix.XmlDocTypeExternal;

namespace PrisaTix.SystemAdminUserCtrl
{
    public delegate void SaveZoonOP();
    public delegate void CloseZoonOP();

    public partial class ZoomAreaMCFrm : Form
    {
        public ZoomAreaMCFrm()
        {
            InitializeComponent();
            ShowCaption();
        }

        public void Init(DocType selDocType, String docTypeXmlPath, int ZoonType)
        {
            zoonAreaMCCtrl.Init(selDocType, docTypeXmlPath, ZoonType);
        }

        public void InitDocument(XmlTypeDocument documentInfo, String documentInfoXmlPath, List<String> imageFilePaths, int ZoonType)
        {
            zoonAreaMCCtrl.InitDocument(documentInfo, documentInfoXmlPath, imageFilePaths, ZoonType);
        }

        private void zoonAreaMCCtrl_Load(object sender, EventArgs e)
        {
            // Without these subscriptions, saving or closing inside the control would leave this
            // form open.
            zoonAreaMCCtrl.SaveEvent += new SaveZoonOP(zoonAreaMCCtrl_SaveEvent);
            zoonAreaMCCtrl.CloseEvent += new CloseZoonOP(zoonAreaMCCtrl_CloseEvent);
        }

        private void zoonAreaMCCtrl_CloseEvent()
        {
            // Setting DialogResult closes the form when it was opened with ShowDialog.
            this.DialogResult = DialogResult.Cancel;
        }

        private void zoonAreaMCCtrl_SaveEvent()
        {
            this.DialogResult = DialogResult.Yes;
        }

        private void ShowCaption()
        {

        }
    }
}
