/*
 * Wraps a typed collection of ImageInfoPage objects behind the non-generic IList interface,
 * casting each incoming object to ImageInfoPage. The whole list serializes to an ImageInfoPages
 * element with one ImageInfoPage element per page. Loading from XML hands each child to
 * ImageInfoPage's own XML setter and appends the results.
 */
using System;
using System.Xml;

namespace Dorraria.Dortenia.Utilities.ImageLibrary
{
    public class ImageInfoPages : System.Collections.IList
    {
        //-Declare member variables--------------------------------------------------
        private System.Collections.ObjectModel.Collection<ImageInfoPage> mcolImageInfoPage = new System.Collections.ObjectModel.Collection<ImageInfoPage>();

        //-Implement IList-----------------------------------------------------------
        public int Add(object value)
        {
            // Anything that isn't an ImageInfoPage throws InvalidCastException here; the return
            // value is the new item's index, as IList expects.
            this.mcolImageInfoPage.Add((ImageInfoPage)value);
            return this.mcolImageInfoPage.Count - 1;
        }

        public void Clear()
        {
            this.mcolImageInfoPage.Clear();
        }

        public bool Contains(object value)
        {
            // ImageInfoPage doesn't override Equals, so Contains, IndexOf and Remove match by
            // reference, not by equal field values.
            return this.mcolImageInfoPage.Contains((ImageInfoPage)value);
        }

        public void CopyTo(Array array, int index)
        {
            // The target must be an ImageInfoPage array; an object array throws
            // InvalidCastException from the cast.
            this.mcolImageInfoPage.CopyTo((ImageInfoPage[])array, index);
        }

        public int Count
        {
            get
            {
                return this.mcolImageInfoPage.Count;
            }
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return this.mcolImageInfoPage.GetEnumerator();
        }

        public int IndexOf(object value)
        {
            return this.mcolImageInfoPage.IndexOf((ImageInfoPage)value);
        }

        public void Insert(int index, object value)
        {
            this.mcolImageInfoPage.Insert(index, (ImageInfoPage)value);
        }

        public bool IsFixedSize
        {
            get
            {
                return false;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        public bool IsSynchronized
        {
            get
            {
                return false;
            }
        }

        public object this[int index]
        {
            get
            {
                // An out-of-range index throws a plain Exception rather than
                // ArgumentOutOfRangeException, so callers that catch only the latter won't catch
                // it.
                if (index >= 0 && index < this.mcolImageInfoPage.Count)
                {
                    return this.mcolImageInfoPage[index];
                }
                else
                {
                    Exception ex = new Exception("Index out of range.");
                    throw ex;
                }
            }
            set
            {
            }
        }

        public void Remove(object value)
        {
            this.mcolImageInfoPage.Remove((ImageInfoPage)value);
        }

        public void RemoveAt(int index)
        {
            this.mcolImageInfoPage.RemoveAt(index);
        }

        public object SyncRoot
        {
            get
            {
                return null;
            }
        }

        public XmlNode XML
        {
            get
            {
                XmlDocument objXml = new XmlDocument();
                XmlNode xmlNode;
                XmlNode xmlElement;

                xmlNode = objXml.CreateElement("ImageInfoPages");
                for (long lCount = 0;lCount < this.mcolImageInfoPage.Count;lCount++)
                {
                    ImageInfoPage objImageInfoPage = this.mcolImageInfoPage[(int)lCount];
                    xmlElement = objXml.CreateElement("ImageInfoPage");
                    // Each page's node belongs to its own XmlDocument and can't be appended here
                    // directly, so its child markup is copied as text and reparsed into this
                    // document.
                    xmlElement.InnerXml = objImageInfoPage.XML.InnerXml;
                    xmlNode.AppendChild(xmlElement);
                }
                objXml.AppendChild(xmlNode);

                return objXml.FirstChild;
            }
            set
            {
                try
                {
                    XmlNode xmlNode = value;
                    // Pages are appended after the current contents; a page with bad XML doesn't
                    // fail here, because its own setter swallows the error and yields a zeroed
                    // page.
                    foreach (XmlNode aXMLNode in xmlNode.SelectNodes("ImageInfoPage"))
                    {
                        ImageInfoPage objImageInfoPage;

                        objImageInfoPage = new ImageInfoPage();
                        objImageInfoPage.XML = aXMLNode;
                        this.mcolImageInfoPage.Add(objImageInfoPage);
                    }
                }
                catch
                {
                    // Reached if, for example, value is null; this clears every page, including
                    // any held before the call.
                    this.mcolImageInfoPage.Clear();
                }
            }
        }
    }
}
