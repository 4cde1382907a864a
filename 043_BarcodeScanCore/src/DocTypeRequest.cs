/*
 * Parses the doc type request XML into a three-level tree: applications, their named schemas, and
 * each schema's list of code prefixes. It then answers whether a barcode string begins with one of
 * a schema's codes. Lookups go DMSDocType.Item, then Schemas.Item, then DocDescs.IsExistDocType.
 * Both Item methods throw when the name is absent instead of returning null, so callers must pass
 * names that exist in the loaded file or catch KeyNotFoundException.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace BarcodeScanCore
{
    /// <summary>
    /// The doc types of the barcode applications, read from an XML of the shape
    /// &lt;DMSDocType&gt;&lt;Doc_TypeMain Name="application"&gt;&lt;Schema Name="S"&gt;&lt;DocDesc Code="DOC"/&gt;...
    /// A barcode belongs to a doc type when it starts with the doc type's code.
    /// </summary>
    public class DocTypeRequest
    {
        private DMSDocType m_DMSDocType = new DMSDocType();

        public DMSDocType DMSDocType
        {
            get { return m_DMSDocType; }
        }

        /// <summary>
        /// 读取DocType请求文件
        /// </summary>
        public void LoadRequestXml(string xmlFile)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(xmlFile);
            // The new tree is created only after Load succeeds. A file that cannot be parsed
            // therefore leaves the previously loaded tree in place.
            m_DMSDocType = new DMSDocType();
            foreach (XmlNode mainNode in xmlDoc.DocumentElement.SelectNodes("Doc_TypeMain"))
            {
                // The attribute indexer returns null when Name is missing, and reading Value then
                // throws NullReferenceException. Every Doc_TypeMain, Schema and DocDesc element
                // therefore needs its attribute, or loading stops partway with m_DMSDocType
                // holding only what was read so far.
                Doc_TypeMain docTypeMain = new Doc_TypeMain(mainNode.Attributes["Name"].Value);
                foreach (XmlNode schemaNode in mainNode.SelectNodes("Schema"))
                {
                    Schema schema = new Schema(schemaNode.Attributes["Name"].Value);
                    foreach (XmlNode descNode in schemaNode.SelectNodes("DocDesc"))
                    {
                        schema.DocDescs.Add(descNode.Attributes["Code"].Value);
                    }
                    docTypeMain.Schemas.Add(schema);
                }
                m_DMSDocType.Add(docTypeMain);
            }
        }
    }

    public class DMSDocType
    {
        private List<Doc_TypeMain> m_Items = new List<Doc_TypeMain>();

        /// <summary>
        /// 按应用名称取DocType，不存在时抛出异常
        /// </summary>
        public Doc_TypeMain Item(string name)
        {
            // Find returns the first entry whose name matches with case-sensitive ordinal
            // equality. If two applications share a name, the one loaded first always wins.
            Doc_TypeMain docTypeMain = m_Items.Find(delegate (Doc_TypeMain item) { return item.Name == name; });
            if (docTypeMain == null)
            {
                throw new KeyNotFoundException("Doc type " + name + " does not exist.");
            }
            return docTypeMain;
        }

        internal void Add(Doc_TypeMain docTypeMain)
        {
            m_Items.Add(docTypeMain);
        }
    }

    public class Doc_TypeMain
    {
        private Schemas m_Schemas = new Schemas();

        /// <summary>
        /// The name is fixed here, because the setter is private.
        /// </summary>
        public Doc_TypeMain(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public Schemas Schemas
        {
            get { return m_Schemas; }
        }
    }

    public class Schemas
    {
        private List<Schema> m_Items = new List<Schema>();

        /// <summary>
        /// 按名称取schema，不存在时抛出异常
        /// </summary>
        public Schema Item(string name)
        {
            // Matches names the same way as DMSDocType.Item: first match, case-sensitive, and
            // KeyNotFoundException when there is none.
            Schema schema = m_Items.Find(delegate (Schema item) { return item.Name == name; });
            if (schema == null)
            {
                throw new KeyNotFoundException("Schema " + name + " does not exist.");
            }
            return schema;
        }

        /// <summary>
        /// Indexes the list directly, so the index must be in range. There is no Count on this
        /// collection to check it against.
        /// </summary>
        public Schema ItemByIndex(int index)
        {
            return m_Items[index];
        }

        internal void Add(Schema schema)
        {
            m_Items.Add(schema);
        }
    }

    public class Schema
    {
        private DocDescs m_DocDescs = new DocDescs();

        public Schema(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public DocDescs DocDescs
        {
            get { return m_DocDescs; }
        }
    }

    public class DocDescs
    {
        private List<string> m_Codes = new List<string>();

        /// <summary>
        /// 条码是否以某个DocType的代码开头
        /// </summary>
        public bool IsExistDocType(string barcodeStr)
        {
            // An ordinal prefix test, so it is case-sensitive. With codes "INV" and "PO",
            // "INV0042" matches through "INV", while "inv0042" and "XINV01" do not match. An empty
            // code list returns false without touching barcodeStr, but a null barcodeStr throws
            // once a code is checked.
            return m_Codes.Exists(delegate (string code) { return barcodeStr.StartsWith(code, StringComparison.Ordinal); });
        }

        internal void Add(string code)
        {
            m_Codes.Add(code);
        }
    }
}
