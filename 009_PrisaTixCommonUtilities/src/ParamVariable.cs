/*
 * Holds one named parameter as an ID, a key, a boxed value and a datatype tag for that value.
 * Clone copies another instance field by field. The XML property writes the four fields as
 * children of a ParamVariable element and reads them back. On reading, the value text waits until
 * the tag is known, then ConvertValue types it, and any failure resets all four fields.
 */
using System;
using System.Xml; 

namespace PrisaTix.Common.Utilities
{
	public class ParamVariable
	{
		/// <summary>
		/// Declare private member variables.
		/// </summary>
		private long mlID;
		private string mstrKey;
		private object mobjValue;
		private enParamDatatype mobjDatatype;
		
		public long ID
		{
			get { return mlID; }
			set { mlID = value; }
		}

		public string Key
		{
			get { return mstrKey; }
			set { mstrKey = value; }
		}

		 public object Value
		{
			get { return mobjValue; }
			set { mobjValue = value; }
		}

		public enParamDatatype DataType
		{
			get { return mobjDatatype; }
			set { mobjDatatype = value; }
		}

		/// <summary>
		/// Each cast unboxes the source value to the type its tag names, so a value of another
		/// type, or null under a numeric or date tag, throws here; the result is always null.
		/// </summary>
		public Errors Clone(ParamVariable Src)
		{
			this.mlID = Src.mlID;
			this.mstrKey = Src.mstrKey;
			
			switch (Src.mobjDatatype) {
				case enParamDatatype.PARAM_DT_STRING:
					this.mobjValue = (string) Src.mobjValue;
					break;
				case enParamDatatype.PARAM_DT_LONG:
					this.mobjValue = (long) Src.mobjValue;
					break;
				case enParamDatatype.PARAM_DT_FLOAT:
					this.mobjValue = (double) Src.mobjValue;
					break;
				case enParamDatatype.PARAM_DT_DATETIME:
					this.mobjValue = (DateTime) Src.mobjValue;
					break;
				case enParamDatatype.PARAM_DT_DATE:
					this.mobjValue = (DateTime) Src.mobjValue;
					break;
				case enParamDatatype.PARAM_DT_TIME:
					this.mobjValue = (DateTime) Src.mobjValue;
					break;
				// Under this tag the value is not copied, so this instance keeps the value it held
				// before.
				case enParamDatatype.PARAM_DT_OTHERS:
					break;
			}

			this.mobjDatatype = Src.mobjDatatype;
			return null;
		}

		/// <summary>
		/// Declare the XML property.
		/// </summary>
		public XmlNode XML
		{
			get
			{
				XmlDocument xmlDoc = null;
				XmlNode xmlNode;
				XmlNode xmlNewNode;

				long lDataType = (int)this.mobjDatatype;
				
				xmlDoc = new XmlDocument();
				xmlNode = xmlDoc.CreateElement("ParamVariable");

				xmlNewNode = xmlDoc.CreateElement("ID");
				xmlNewNode.InnerText = this.mlID.ToString();
				xmlNode.AppendChild(xmlNewNode);
				/////////////////////////////////////////////////////////////////

				xmlNewNode = xmlDoc.CreateElement("Key");
				xmlNewNode.InnerText = this.mstrKey;
				xmlNode.AppendChild(xmlNewNode);
				/////////////////////////////////////////////////////////////////

				xmlNewNode = xmlDoc.CreateElement("Value");
				// A null value, as after a failed XML read or on a new instance, is written as
				// empty text.
				xmlNewNode.InnerText = Convert.ToString(this.mobjValue);
				xmlNode.AppendChild(xmlNewNode);
				/////////////////////////////////////////////////////////////////

				xmlNewNode = xmlDoc.CreateElement("DataType");
				xmlNewNode.InnerText = lDataType.ToString();
				xmlNode.AppendChild(xmlNewNode);

				xmlDoc.AppendChild(xmlNode);
				
				// Each read builds a new XmlDocument, so the returned element belongs to that
				// document.
				return xmlDoc.FirstChild;
			}
			set
			{
				try
				{
					XmlNode xmlNewNode;
					XmlNode xmlNode = value;

					// A missing child element makes SelectSingleNode return null and the next line
					// throw, which sends control to the catch block.
					xmlNewNode = xmlNode.SelectSingleNode("ID");
					this.mlID = Convert.ToInt64(xmlNewNode.InnerText);

					xmlNewNode = xmlNode.SelectSingleNode("Key");
					this.mstrKey = xmlNewNode.InnerText;

					xmlNewNode = xmlNode.SelectSingleNode("Value");
					// The value is read as text here and converted to the type named by the tag
					// once the tag has been read.
					this.mobjValue = xmlNewNode.InnerText;

					xmlNewNode = xmlNode.SelectSingleNode("DataType");
					// Text not listed here leaves the tag as it was before this read, and
					// ConvertValue then uses that tag.
					switch (xmlNewNode.InnerText)
					{
						case "0": 
							this.mobjDatatype = enParamDatatype.PARAM_DT_STRING;
							break;
						case "1":
							this.mobjDatatype = enParamDatatype.PARAM_DT_LONG;
							break;
						case "2":
							this.mobjDatatype = enParamDatatype.PARAM_DT_FLOAT;
							break;
						case "3":
							this.mobjDatatype = enParamDatatype.PARAM_DT_DATETIME;
							break;
						case "4":
							this.mobjDatatype = enParamDatatype.PARAM_DT_DATE;
							break;
						case "5":
							this.mobjDatatype = enParamDatatype.PARAM_DT_TIME;
							break;
						case "100":
							this.mobjDatatype = enParamDatatype.PARAM_DT_OTHERS;
							break;
					}
					// Runs after the tag is set because the conversion depends on it; text that
					// does not parse for that tag throws.
					this.mobjValue = this.ConvertValue((string) this.mobjValue);
				}
				catch
				{
					// Defaults after any failure: ID 0, empty key, null value and the string tag.
					this.mlID = 0;
					this.mstrKey = "";
					this.mobjValue = null;
					this.mobjDatatype = enParamDatatype.PARAM_DT_STRING;
				}
			}
		}

		/// <summary>
		/// String and other tags return the text unchanged. For example, "42" under the long tag
		/// gives 42, and "" gives null, so a null numeric value written as empty text reads back as
		/// null. Parsing uses the current culture.
		/// </summary>
		private object ConvertValue(string strText)
		{
			if (this.mobjDatatype == enParamDatatype.PARAM_DT_STRING ||
				this.mobjDatatype == enParamDatatype.PARAM_DT_OTHERS)
				return strText;
			if (strText.Length == 0)
				return null;
			switch (this.mobjDatatype) {
				case enParamDatatype.PARAM_DT_LONG:
					return Convert.ToInt64(strText);
				case enParamDatatype.PARAM_DT_FLOAT:
					return Convert.ToDouble(strText);
				case enParamDatatype.PARAM_DT_DATETIME:
				case enParamDatatype.PARAM_DT_DATE:
				case enParamDatatype.PARAM_DT_TIME:
					return Convert.ToDateTime(strText);
				default:
					return strText;
			}
		}

		/* Declare the constructor. */
		public ParamVariable()
		{
		}
	}
}
