/*
 * Holds one name in three language variants and maps it to and from an XML element with CHS, CHT
 * and ENG children. Load errors are stored in the error fields, not thrown; Clone copies only the
 * three names.
 */
using System;
using System.Xml;

namespace PrisaTix.XmlDocTypeExternal
{
	public class Name
	{
		private string nameChs;
		private string nameCht;
		private string nameEng;
		private long lastErrorCode;
		private string lastErrorInfo;
		public string NameChs
		{
			get
			{
				return nameChs;
			}
			set
			{
				nameChs = value;
			}
		}
		public string NameCht
		{
			get
			{
				return nameCht;
			}
			set
			{
				nameCht = value;
			}
		}
		public string NameEng
		{
			get
			{
				return nameEng;
			}
			set
			{
				nameEng = value;
			}
		}
		public long LastErrorCode
		{
			get
			{
				return lastErrorCode;
			}
			set
			{
				lastErrorCode = value;
			}
		}
		public string LastErrorInfo
		{
			get
			{
				return lastErrorInfo;
			}
			set
			{
				lastErrorInfo = value;
			}
		}
		/// <summary>
		/// Empty defaults let WriteXML call ToString on a fresh instance without a null reference.
		/// </summary>
		public Name()
		{
			this.NameChs = "";
			this.NameCht = "";
			this.NameEng = "";
		}
		public void LoadXML(XmlNode nameNode)
		{
			try
			{
				// Only direct children are read, tags match case-sensitively, other tags are
				// skipped, and a repeated tag overwrites the earlier value.
				foreach (XmlNode xmlNode in nameNode.ChildNodes)
				{
					string text = xmlNode.Name;
					if (text != null)
					{
						if (!(text == "CHS"))
						{
							if (!(text == "CHT"))
							{
								if (text == "ENG")
								{
									this.NameEng = xmlNode.InnerText.ToString();
								}
							}
							else
							{
								this.NameCht = xmlNode.InnerText.ToString();
							}
						}
						else
						{
							this.NameChs = xmlNode.InnerText.ToString();
						}
					}
				}
			}
			catch (Exception ex)
			{
				// A null nameNode also lands here, and names read before a failure stay set.
				this.LastErrorCode = 9000003L;
				this.LastErrorInfo = "Fail to load name, the reason is: " + ex.Message;
			}
		}
		public XmlNode WriteXML(XmlDocument xmlDoc)
		{
			// The nodes belong to xmlDoc but are not attached; the caller must append the returned
			// element.
			XmlNode xmlNode = xmlDoc.CreateNode(XmlNodeType.Element, "Name", "");
			XmlNode xmlNode2 = xmlDoc.CreateNode(XmlNodeType.Element, "CHS", "");
			xmlNode2.InnerText = this.NameChs.ToString();
			xmlNode.AppendChild(xmlNode2);
			xmlNode2 = xmlDoc.CreateNode(XmlNodeType.Element, "CHT", "");
			xmlNode2.InnerText = this.NameCht.ToString();
			xmlNode.AppendChild(xmlNode2);
			xmlNode2 = xmlDoc.CreateNode(XmlNodeType.Element, "ENG", "");
			xmlNode2.InnerText = this.NameEng.ToString();
			xmlNode.AppendChild(xmlNode2);
			return xmlNode;
		}
		public void Clone(Name Src)
		{
			this.NameChs = Src.NameChs;
			this.NameCht = Src.NameCht;
			this.NameEng = Src.NameEng;
		}
	}
}
