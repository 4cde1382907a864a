/*
 * Holds the measurements of one image page: pixel size, horizontal and vertical resolution, color
 * and compression codes, and a table of raw property tag bytes keyed by tag ID. Physical sizes are
 * not stored; they are computed on demand from pixels and resolution. The XML getter writes every
 * field into a new element, including each tag's bytes as numbered child elements. Its setter
 * parses the same layout back and falls back to zeroed and unknown values if any part fails.
 */
using System;
using System.Xml;

namespace Dorraria.Dortenia.Utilities.ImageLibrary
{
    public class ImageInfoPage
    {
        //-Declare member variables--------------------------------------------------
        private float msXResolution;
        /// <summary>
        /// Both resolutions start at 0, so the inch and centimetre sizes are Infinity, or NaN for a
        /// zero pixel count, until a resolution is set; floating-point division by zero doesn't
        /// throw.
        /// </summary>
        private float msYResolution;
        private long mlWidthInPixel;
        private long mlHeightInPixel;
        private enImageColor mobjColor;
        private enImageCompression mobjCompression;
        /// <summary>
        /// Keys are expected to be enImagePropertyTag values and values byte arrays; the XML getter
        /// casts both and throws on anything else.
        /// </summary>
        private System.Collections.Hashtable mhshPropertyTag = new System.Collections.Hashtable();

        //-Declare properties--------------------------------------------------------
        public enImageColor Color
        {
            get
            {
                return this.mobjColor;
            }
            set
            {
                this.mobjColor = value;
            }
        }

        public enImageCompression Compression
        {
            get
            {
                return this.mobjCompression;
            }
            set
            {
                this.mobjCompression = value;
            }
        }

        public double HeightInCM
        {
            get
            {
                // Treats YResolution as pixels per inch: 3300 pixels at 300 gives 11 inches, and
                // 11 times 2.54 gives 27.94 cm.
                return this.mlHeightInPixel * 2.54 / this.msYResolution;
            }
        }

        public double HeightInInch
        {
            get
            {
                return (double)this.mlHeightInPixel / this.msYResolution;
            }
        }

        public long HeightInPixel
        {
            get
            {
                return this.mlHeightInPixel;
            }
            set
            {
                this.mlHeightInPixel = value;
            }
        }

        public System.Collections.Hashtable PropertyTags
        {
            get
            {
                // Returns the live table rather than a copy, so callers add or remove tags
                // directly and the XML getter sees those changes.
                return mhshPropertyTag;
            }
        }

        public double WidthInCM
        {
            get
            {
                return this.mlWidthInPixel * 2.54 / this.msXResolution;
            }
        }

        public double WidthInInch
        {
            get
            {
                return (double)this.mlWidthInPixel / this.msXResolution;
            }
        }

        public long WidthInPixel
        {
            get
            {
                return this.mlWidthInPixel;
            }
            set
            {
                this.mlWidthInPixel = value;
            }
        }

        public XmlNode XML
        {
            get
            {
                System.Xml.XmlDocument objXml = new System.Xml.XmlDocument();
                // Enums are written as their numeric values, not member names, which is what the
                // setter's numeric parse expects.
                long lCompression = (int)this.mobjCompression;
                long lColor = (int)this.mobjColor;
                System.Xml.XmlNode xmlNode;
                System.Xml.XmlNode xmlElement;
                System.Xml.XmlNode xmlChild;
                System.Xml.XmlNode xmlChildItem;
                System.Xml.XmlNode xmlItem;
                byte[] bytBuffer;

                xmlNode = objXml.CreateElement("ImageInfoPage");

                xmlElement = objXml.CreateElement("Compression");
                xmlElement.InnerText = lCompression.ToString();
                xmlNode.AppendChild(xmlElement);

                xmlElement = objXml.CreateElement("XResolution");
                xmlElement.InnerText = this.msXResolution.ToString();
                xmlNode.AppendChild(xmlElement);

                xmlElement = objXml.CreateElement("YResolution");
                xmlElement.InnerText = this.msYResolution.ToString();
                xmlNode.AppendChild(xmlElement);

                xmlElement = objXml.CreateElement("WidthInPixel");
                xmlElement.InnerText = this.mlWidthInPixel.ToString();
                xmlNode.AppendChild(xmlElement);

                xmlElement = objXml.CreateElement("HeightInPixel");
                xmlElement.InnerText = this.mlHeightInPixel.ToString();
                xmlNode.AppendChild(xmlElement);

                xmlElement = objXml.CreateElement("Color");
                xmlElement.InnerText = lColor.ToString();
                xmlNode.AppendChild(xmlElement);

                xmlElement = objXml.CreateElement("PropertyTags");
                // Hashtable enumeration order is unspecified, so PropertyTag elements may come out
                // in any order; the setter doesn't depend on it.
                foreach (enImagePropertyTag key in this.mhshPropertyTag.Keys)
                {
                    xmlChild = objXml.CreateElement("PropertyTag");

                    xmlChildItem = objXml.CreateElement("ID");
                    xmlChildItem.InnerText = ((int)key).ToString();
                    xmlChild.AppendChild(xmlChildItem);

                    xmlChildItem = objXml.CreateElement("Length");
                    bytBuffer = (byte[])mhshPropertyTag[key];
                    xmlChildItem.InnerText = bytBuffer.Length.ToString();
                    xmlChild.AppendChild(xmlChildItem);

                    // Each byte gets its own element named by its position, so a tag holding bytes
                    // 7 and 9 writes Length 2, Item0 7 and Item1 9.
                    for (long lCount = 0;lCount < bytBuffer.Length;lCount++)
                    {
                        xmlItem = objXml.CreateElement("Item" + lCount.ToString());
                        xmlItem.InnerText = bytBuffer[lCount].ToString();
                        xmlChild.AppendChild(xmlItem);
                    }

                    xmlElement.AppendChild(xmlChild);
                }
                xmlNode.AppendChild(xmlElement);

                objXml.AppendChild(xmlNode);

                return objXml.FirstChild;
            }
            set
            {
                try
                {
                    XmlNode xmlNode = value;
                    XmlNode xmlElement;
                    XmlNode xmlChild;
                    XmlNode xmlChildItem;
                    enImagePropertyTag objImagePropertyTag;
                    byte[] bytBuffer;
                    long lCount;
                    int iLength;

                    xmlElement = xmlNode.SelectSingleNode("Compression");
                    // The number is cast to the enum without checking that it names a defined
                    // member.
                    this.mobjCompression = (enImageCompression)System.Convert.ToInt64(xmlElement.InnerText);

                    xmlElement = xmlNode.SelectSingleNode("XResolution");
                    // Parsed with the current culture's float format, matching how the getter
                    // writes it.
                    this.msXResolution = System.Convert.ToSingle(xmlElement.InnerText);

                    xmlElement = xmlNode.SelectSingleNode("YResolution");
                    this.msYResolution = System.Convert.ToSingle(xmlElement.InnerText);

                    xmlElement = xmlNode.SelectSingleNode("WidthInPixel");
                    this.mlWidthInPixel = System.Convert.ToInt64(xmlElement.InnerText);

                    xmlElement = xmlNode.SelectSingleNode("HeightInPixel");
                    this.mlHeightInPixel = System.Convert.ToInt64(xmlElement.InnerText);

                    xmlElement = xmlNode.SelectSingleNode("Color");
                    this.mobjColor = (enImageColor)System.Convert.ToInt64(xmlElement.InnerText);

                    xmlChild = xmlNode.SelectSingleNode("PropertyTags");
                    // A missing PropertyTags element makes xmlChild null, so this line throws and
                    // the catch resets the whole page.
                    foreach (XmlNode objNode in xmlChild.SelectNodes("PropertyTag"))
                    {
                        xmlElement = objNode;
                        objImagePropertyTag = (enImagePropertyTag)System.Convert.ToInt32(xmlElement.SelectSingleNode("ID").InnerText);
                        iLength = System.Convert.ToInt32(xmlElement.SelectSingleNode("Length").InnerText);
                        // Length sizes the buffer, and each element Item0 to ItemN-1 must exist; a
                        // missing item or a value outside 0 to 255 throws.
                        bytBuffer = new byte[iLength];
                        for (lCount = 0;lCount < iLength;lCount++)
                        {
                            xmlChildItem = xmlElement.SelectSingleNode("Item" + lCount.ToString());
                            bytBuffer[lCount] = System.Convert.ToByte(xmlChildItem.InnerText);
                        }
                        // Tags are added to whatever the table already holds; an ID that is
                        // already present, from an earlier load or repeated in the XML, makes Add
                        // throw, and then the whole page is reset.
                        this.mhshPropertyTag.Add(objImagePropertyTag, bytBuffer);
                    }
                }
                catch
                {
                    this.mobjCompression = enImageCompression.ICOM_UNKNOWN;
                    this.msXResolution = 0f;
                    this.msYResolution = 0f;
                    this.mlWidthInPixel = 0;
                    this.mlHeightInPixel = 0;
                    this.mobjColor = enImageColor.IC_UNKNOWN;
                    // Fields already read from the node are overwritten too, so a failed load
                    // never leaves a mix of new and earlier values.
                    this.mhshPropertyTag.Clear();
                }
            }
        }

        public float XResolution
        {
            get
            {
                return this.msXResolution;
            }
            set
            {
                this.msXResolution = value;
            }
        }

        public float YResolution
        {
            get
            {
                return this.msYResolution;
            }
            set
            {
                this.msYResolution = value;
            }
        }
    }
}
