/*
 * Lets the user adjust a document's field settings in a modal dialog that works only on copies.
 * Process clones the document, copies each page image to a temporary path and opens ZoomAreaMCFrm
 * on the clone. Only a Yes result copies the field settings back and writes the document's XML.
 * Any exception is shown in a message box, and the finally block deletes every temporary file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using PrisaTix.XmlDocTypeExternal;
using PrisaTix.ExternalIndustryLib;
using PrisaTix.SystemAdminUserCtrl;
using System.Windows.Forms;

namespace PrisaTix.SaveDocuentUserCtrlLib.Functions
{
    public class IndexZoomCls
    {
        public static void Process(XmlTypeDocument documentInfo)
        {
            List<string> tmpFileNames=new List<string>();
            List<string> tmpReservedNames=new List<string>();
            try
            {
                ZoomAreaMCFrm frm = new ZoomAreaMCFrm();
                XmlTypeDocument tmpDocumentInfo=new XmlTypeDocument();
                tmpDocumentInfo.Clone(documentInfo);

                for (int i=0;i<tmpDocumentInfo.PageCount;i++)
                {
                    string tmpImagePath=tmpDocumentInfo.Pages[i].ImagePath;
                    // GetTempFileName creates an empty file, so it is recorded for deletion too.
                    string tmpFileName = Path.GetTempFileName();
                    tmpReservedNames.Add(tmpFileName);
                    // The image name is appended to keep its extension, e.g. "tmp1A.tmp" +
                    // "p1.tif" gives "tmp1A.tmpp1.tif".
                    string tmpCopyPath=tmpFileName+Path.GetFileName(tmpImagePath);

                    File.Copy(tmpImagePath, tmpCopyPath,true);
                    tmpFileNames.Add(tmpCopyPath);
                }

                frm.InitDocument(tmpDocumentInfo, ExternalIndustryLib.CommonPath.GetDocumentInfoPath(tmpDocumentInfo.DocLocation), tmpFileNames, 0);
                if(frm.ShowDialog()==DialogResult.Yes)
                {
                    // Fields are matched by index, relying on the clone keeping the original's
                    // field order.
                    for (int i = 0; i < tmpDocumentInfo.Fields.Count; i++)
                    {
                        documentInfo.Fields.ItemByIndex(i).FieldSetting.Clone(tmpDocumentInfo.Fields.ItemByIndex(i).FieldSetting);
                    }
                    documentInfo.OutPutToXml(CommonPath.GetDocumentInfoPath(documentInfo.DocLocation));
                }

            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // This runs even after a failed copy, and the lists hold only paths already
                // created.
                foreach (string str in tmpFileNames)
                {
                    File.Delete(str);
                }
                foreach (string str in tmpReservedNames)
                {
                    File.Delete(str);
                }
            }
        }
    }
}
