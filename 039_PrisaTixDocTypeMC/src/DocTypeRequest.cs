using System;
using System.IO;
using System.Xml;
using PrisaTix.ExternalIndustryLib;
using PrisaTix.XmlDocTypeExternal;

namespace PrisaTix.DocTypeMC
{
    /// <summary>
    /// 单证类型请求: the document types the program scans with, read from the doc-type XML
    /// (root DocTypes, one DocType element per type) and written back to it.
    /// </summary>
    public class DocTypeRequest
    {
        #region 私有成员
        private string docTypeRequestXml;
        private DocTypes dmsDocType;
        private long lastErrorCode;
        private string lastErrorInfo;
        #endregion

        #region 属性
        /// <summary>
        /// 单证类型文件
        /// </summary>
        public string DocTypeRequestXml
        {
            get { return docTypeRequestXml; }
            set { docTypeRequestXml = value; }
        }

        /// <summary>
        /// 单证类型集合
        /// </summary>
        public DocTypes DMSDocType
        {
            get { return dmsDocType; }
        }

        /// <summary>
        /// The position of the default type, 0 when none is marked or there is none.
        /// </summary>
        public int CurrentDocTypeIndex
        {
            get
            {
                int index = dmsDocType.IndexOf(dmsDocType.DefaultDocType);
                return index < 0 ? 0 : index;
            }
        }

        public long LastErrorCode
        {
            get { return lastErrorCode; }
            set { lastErrorCode = value; }
        }

        public string LastErrorInfo
        {
            get { return lastErrorInfo; }
            set { lastErrorInfo = value; }
        }
        #endregion

        /// <summary>
        /// Uses the program's doc-type XML (CommonPath.GetDocTypeXml); reads nothing until
        /// LoadRequestXml is called.
        /// </summary>
        public DocTypeRequest()
            : this(CommonPath.GetDocTypeXml())
        {
        }

        /// <summary>
        /// Uses the doc-type XML at the given path.
        /// </summary>
        public DocTypeRequest(string docTypeRequestXml)
        {
            this.docTypeRequestXml = docTypeRequestXml;
            this.dmsDocType = new DocTypes();
            this.lastErrorCode = 0;
            this.lastErrorInfo = "";
        }

        /// <summary>
        /// 单证类型总数
        /// </summary>
        public int TotalDocType()
        {
            return dmsDocType.Count;
        }

        /// <summary>
        /// 读取单证类型文件 at DocTypeRequestXml. The set is emptied first; a missing file leaves
        /// it empty, and a file that cannot be read leaves it empty with the error in LastErrorCode
        /// and LastErrorInfo.
        /// </summary>
        public void LoadRequestXml()
        {
            dmsDocType.Clear();
            lastErrorCode = 0;
            lastErrorInfo = "";
            if (string.IsNullOrEmpty(docTypeRequestXml) || !File.Exists(docTypeRequestXml))
            {
                return;
            }
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(docTypeRequestXml);
                dmsDocType.LoadXML(doc.DocumentElement);
                lastErrorCode = dmsDocType.LastErrorCode;
                lastErrorInfo = dmsDocType.LastErrorInfo;
            }
            catch (Exception ex)
            {
                dmsDocType.Clear();
                lastErrorCode = 9000002;
                lastErrorInfo = "Fail to load DocTypeRequest, the reason is: " + ex.Message;
            }
        }

        /// <summary>
        /// 读取指定的单证类型文件: it becomes DocTypeRequestXml, where OutPutToXml callers save.
        /// </summary>
        public void LoadRequestXml(string docTypeRequestXml)
        {
            this.docTypeRequestXml = docTypeRequestXml;
            LoadRequestXml();
        }
    }
}
