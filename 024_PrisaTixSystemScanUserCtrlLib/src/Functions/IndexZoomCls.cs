/*
 * Lets the user edit a document's zoom areas in a dialog on temporary copies of its page images.
 * Editing is done on a clone, and only when the dialog returns Yes are the clone's field settings
 * copied back and the document saved as XML. All temporary files are deleted in the finally block,
 * whether the dialog succeeds or fails.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using PrisaTix.ExternalIndustryLib;
using PrisaTix.SystemAdminUserCtrl;
using PrisaTix.XmlDocTypeExternal;

namespace PrisaTix.SystemScanUserCtrlLib.Functions
{
    public class IndexZoomCls
    {
        public static void Process(XmlTypeDocument documentInfo)
        {
            var fileList = new List<string>();
            var tempNameList = new List<string>();
            try
            {
                //生成临时文件
                var frmZoomArea = new ZoomAreaMCFrm();
                var clonedDoc = new XmlTypeDocument();
                clonedDoc.Clone(documentInfo);
                for (var idx = 0; idx < clonedDoc.PageCount; idx++)
                {
                    var imagePath = clonedDoc.Pages[idx].ImagePath;
                    // GetTempFileName creates an empty file on disk, so it is recorded for
                    // deletion as well as the copy made beside it.
                    var tempFile = Path.GetTempFileName();
                    tempNameList.Add(tempFile);
                    // The image's file name is appended to the temp name, e.g. "tmp1A.tmp" +
                    // "page1.jpg" gives "tmp1A.tmppage1.jpg".
                    var tempCopyPath = tempFile + Path.GetFileName(imagePath);
                    File.Copy(imagePath, tempCopyPath, true);
                    fileList.Add(tempCopyPath);
                }

                frmZoomArea.InitDocument(clonedDoc, CommonPath.GetDocumentInfoPath(clonedDoc.DocLocation), fileList, 0);
                if (frmZoomArea.ShowDialog() == DialogResult.Yes)
                {
                    for (var idx = 0; idx < clonedDoc.Fields.Count; idx++)
                    {
                        // Fields are matched by index, so the clone and the original must hold
                        // fields in the same order and count.
                        documentInfo.Fields.ItemByIndex(idx).FieldSetting.Clone(clonedDoc.Fields.ItemByIndex(idx).FieldSetting);
                    }

                    documentInfo.OutPutToXml(CommonPath.GetDocumentInfoPath(documentInfo.DocLocation));
                }
            }
            catch (System.Exception ex)
            {
                // Any failure, such as a missing page image during copying, is only shown in a
                // message box and not rethrown.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs after an exception too, removing only the copies made before it.
                foreach (var file in fileList)
                {
                    File.Delete(file);
                }

                foreach (var file in tempNameList)
                {
                    File.Delete(file);
                }
            }
        }
    }
}
