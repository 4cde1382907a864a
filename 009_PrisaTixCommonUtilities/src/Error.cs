/*
 * Holds one error's status code, description, native code, native description and source, and
 * converts them to and from an <Error> element with five children of those names. Errors builds
 * its collection XML from this getter's inner XML and sends each <Error> child it reads back
 * through the setter.
 */
using System;
using System.Xml;

namespace PrisaTix.Common.Utilities
{
	/// <summary>
	/// Summary description for Error
	/// </summary>
	public class Error
	{
		private enStatusCode mobjCode;
		private string mstrDescription="";
		private long mlNativeCode;
		private string mstrNativeDescription="";
		private string mstrSource="";

		public enStatusCode Code
		{
			set{mobjCode = value;}
			get{return mobjCode;}
		}
		public string Description
		{
			set{mstrDescription = value;}
			get{return mstrDescription;}
		}
		public long NativeCode
		{
			set{mlNativeCode = value;}
			get{return mlNativeCode;}
		}
		public string NativeDescription
		{
			set{mstrNativeDescription = value;}
			get{return mstrNativeDescription;}
		}
		public string Source
		{
			set{mstrSource = value;}
			get{return mstrSource;}
		}

		public XmlNode XML
		{
			set
			{
				try
				{
					XmlNode xmlTempNode = value;
					XmlNode xmlMemberNode;
					// A missing child makes SelectSingleNode return null. The exception that
					// follows lands in the catch below, as does non-numeric text in Code or
					// NativeCode.
					xmlMemberNode = xmlTempNode.SelectSingleNode("Code");
					mobjCode = (enStatusCode)Convert.ToInt64(xmlMemberNode.InnerText);
					xmlMemberNode = xmlTempNode.SelectSingleNode("Description");
					mstrDescription = xmlMemberNode.InnerText;
					xmlMemberNode = xmlTempNode.SelectSingleNode("NativeCode");
					mlNativeCode = Convert.ToInt64(xmlMemberNode.InnerText);
					xmlMemberNode = xmlTempNode.SelectSingleNode("NativeDescription");
					mstrNativeDescription = xmlMemberNode.InnerText;
					xmlMemberNode = xmlTempNode.SelectSingleNode("Source");
					mstrSource = xmlMemberNode.InnerText;
				}
				catch
				{
					// Any failure resets every field, including fields already read, so a partly
					// valid element leaves no partial data behind.
					mobjCode = enStatusCode.STATUS_GENERIC_SUCCESS;
					mstrDescription = "";
					mlNativeCode = 0;
					mstrNativeDescription = "";
					mstrSource = "";
				}
			}
			get
			{
				XmlDocument xmlDOM= new XmlDocument();
				XmlNode xmlChildNode;
				long lCode;

				XmlNode xmlTempNode = xmlDOM.CreateElement("Error");

				// The code is written as its integer value, so reading it back through the setter
				// restores the same enum member.
				lCode = (int)mobjCode;
				xmlChildNode = xmlDOM.CreateElement("Code");
				xmlChildNode.InnerText = lCode.ToString();
				xmlTempNode.AppendChild(xmlChildNode);
				xmlChildNode = xmlDOM.CreateElement("Description");
				xmlChildNode.InnerText = mstrDescription;
				xmlTempNode.AppendChild(xmlChildNode);
				xmlChildNode = xmlDOM.CreateElement("NativeCode");
				xmlChildNode.InnerText = mlNativeCode.ToString();
				xmlTempNode.AppendChild(xmlChildNode);
				xmlChildNode = xmlDOM.CreateElement("NativeDescription");
				xmlChildNode.InnerText = mstrNativeDescription;
				xmlTempNode.AppendChild(xmlChildNode);
				xmlChildNode = xmlDOM.CreateElement("Source");
				xmlChildNode.InnerText = mstrSource;
				xmlTempNode.AppendChild(xmlChildNode);

				xmlDOM.AppendChild(xmlTempNode);

				// The returned node is the <Error> element of a fresh XmlDocument, and a new one
				// is built on every read.
				return xmlDOM.FirstChild;
			}
		}
	}
}
