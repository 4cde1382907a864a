/*
 * Represents one page of an image file as a filename plus page index, and compares two such values
 * on both fields. The XML getter builds a fresh document on each call and returns its root
 * element. The setter reads the same two child elements back, so a node from one instance's getter
 * can be fed into another instance's setter.
 */
using System;
using System.Xml;

namespace Dorraria.Dortenia.Utilities.ImageLibrary
{
    public class Image
    {
        public override bool Equals(System.Object obj)
        {
            Image objImage = null;

            try
            {
                // If obj isn't an Image, the cast throws and is caught as inequality; a null obj
                // casts to null and is rejected just below.
                objImage = (Image)obj;
            }
            catch
            {
                return false;
            }

            if (objImage == null)
            {
                return false;
            }

            // Ordinal-style CompareTo is case sensitive, so "a.tif" and "A.TIF" are different
            // images. GetHashCode is overridden alongside this.
            return objImage.ImageFilename.CompareTo(this.ImageFilename) == 0 && objImage.PageIndex == this.PageIndex;
        }

        public override int GetHashCode()
        {
            // Hashes the filename with the current-culture comparer, the same culture CompareTo
            // uses in Equals, so names that compare equal hash alike; a null filename counts as 0.
            int iFilenameHash = this.ImageFilename == null ? 0 : StringComparer.CurrentCulture.GetHashCode(this.ImageFilename);
            return iFilenameHash ^ this.PageIndex.GetHashCode();
        }
        //-Declare member variables--------------------------------------------------
        private String mstrImageFilename = "";
        private long mlPageIndex = 0;

        //-Declare properties--------------------------------------------------------
        public String ImageFilename
        {
            get
            {
                return mstrImageFilename;
            }
            set
            {
                mstrImageFilename = value;
            }
        }

        public long PageIndex
        {
            get
            {
                return mlPageIndex;
            }
            set
            {
                mlPageIndex = value;
            }
        }

        public XmlNode XML
        {
            get
            {
                XmlDocument objXml = new XmlDocument();
                XmlNode xmlNode;
                XmlNode xmlElement;

                xmlNode = objXml.CreateElement("Image");

                xmlElement = objXml.CreateElement("ImageFilename");
                xmlElement.InnerText = this.mstrImageFilename;
                xmlNode.AppendChild(xmlElement);

                xmlElement = objXml.CreateElement("PageIndex");
                xmlElement.InnerText = this.mlPageIndex.ToString();
                xmlNode.AppendChild(xmlElement);

                objXml.AppendChild(xmlNode);

                // FirstChild is the Image element with two children, e.g. ImageFilename holding
                // scan.tif and PageIndex holding 2.
                return objXml.FirstChild;
            }
            set
            {
                try
                {
                    XmlNode xmlNode = value;
                    XmlNode xmlElement;

                    // SelectSingleNode looks only at direct children; a missing element returns
                    // null, and the next line then throws into the catch.
                    xmlElement = xmlNode.SelectSingleNode("ImageFilename");
                    this.mstrImageFilename = xmlElement.InnerText;

                    xmlElement = xmlNode.SelectSingleNode("PageIndex");
                    this.mlPageIndex = System.Convert.ToInt64(xmlElement.InnerText);
                }
                catch
                {
                    // Any failure, such as a PageIndex that isn't an integer, resets both fields
                    // instead of keeping a filename already read.
                    mstrImageFilename = "";
                    mlPageIndex = 0;
                }
            }
        }
    }
}
