/*
 * Loads the barcode result XML into an in-memory list of pages. Each page holds its barcode
 * results in document order, and callers walk both levels with Count and ItemByIndex. LoadXML
 * replaces whatever was loaded before, so one instance can be reused for file after file.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace BarcodeScanCore
{
    /// <summary>
    /// The barcode result XML that the scanner writes beside each acquired page:
    /// &lt;BarcodeResultPages&gt;&lt;BarcodeResultPage&gt;&lt;BarcodeResult BarcodeType="..." BarcodeString="..."/&gt;...
    /// </summary>
    public class BarcodeResultPages
    {
        private List<BarcodeResultPage> m_Pages = new List<BarcodeResultPage>();

        public int Count
        {
            get { return m_Pages.Count; }
        }

        /// <summary>
        /// Indexes the list directly, so an index outside 0..Count-1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public BarcodeResultPage ItemByIndex(int index)
        {
            return m_Pages[index];
        }

        /// <summary>
        /// 读取条码结果文件
        /// </summary>
        /// <param name="xmlFile">条码结果xml文件</param>
        public void LoadXML(string xmlFile)
        {
            // Clearing first makes a reload replace the old pages rather than append to them. If
            // Load then throws, the instance is left empty.
            m_Pages.Clear();
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(xmlFile);
            // A bare element name selects only direct children of the root. A page without
            // BarcodeResult children still adds an empty page, so page indexes stay aligned with
            // the XML.
            foreach (XmlNode pageNode in xmlDoc.DocumentElement.SelectNodes("BarcodeResultPage"))
            {
                BarcodeResultPage page = new BarcodeResultPage();
                foreach (XmlNode resultNode in pageNode.SelectNodes("BarcodeResult"))
                {
                    BarcodeResult result = new BarcodeResult();
                    result.BarcodeType = ReadAttribute(resultNode, "BarcodeType");
                    result.BarcodeString = ReadAttribute(resultNode, "BarcodeString");
                    page.BarcodeResults.Add(result);
                }
                m_Pages.Add(page);
            }
        }

        private static string ReadAttribute(XmlNode node, string name)
        {
            XmlAttribute attribute = node.Attributes[name];
            // A missing attribute becomes an empty string rather than null, so both properties of
            // a loaded result are non-null.
            return attribute == null ? "" : attribute.Value;
        }
    }

    /// <summary>
    /// 一页上的条码
    /// </summary>
    public class BarcodeResultPage
    {
        private BarcodeResults m_BarcodeResults = new BarcodeResults();

        public BarcodeResults BarcodeResults
        {
            get { return m_BarcodeResults; }
        }
    }

    public class BarcodeResults
    {
        private List<BarcodeResult> m_Results = new List<BarcodeResult>();

        public int Count
        {
            get { return m_Results.Count; }
        }

        public BarcodeResult ItemByIndex(int index)
        {
            return m_Results[index];
        }

        /// <summary>
        /// Add is internal, so code outside this assembly can only read the results.
        /// </summary>
        internal void Add(BarcodeResult result)
        {
            m_Results.Add(result);
        }
    }

    public class BarcodeResult
    {
        public string BarcodeType { get; set; }
        public string BarcodeString { get; set; }
    }
}
