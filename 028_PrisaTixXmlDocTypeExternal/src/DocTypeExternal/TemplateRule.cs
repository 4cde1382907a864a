/*
 * Holds one template rule: an ID together with a template name, a field name and an option value.
 * It converts to and from a TemplateRule XML element. LoadXML and WriteXML use the same child
 * element names, so a written rule reads back with the same values. Load errors go to
 * LastErrorCode and LastErrorInfo and are not thrown.
 */
namespace PrisaTix.XmlDocTypeExternal.DocTypeExternal
{
	using System;
	using System.Xml;

	/// <summary>
	/// TemplateRule 的摘要说明。
	/// </summary>
	public class TemplateRule
	{
		private long iLastErrorCode;
		private string iLastErrorInfo;
		private int iID;
		private string iTemplateName;
		private string iFieldName;
		private string iOptionValue;

		private TemplateRules iParent;
		public long LastErrorCode
		{
			get{return iLastErrorCode;}
			set{iLastErrorCode = value;}
		}

		public string LastErrorInfo
		{
			get{return iLastErrorInfo;}
			set{iLastErrorInfo = value;}
		}


		/// <summary>
		/// 识别码。
		/// </summary>
		public int ID
		{
			get { return iID; }
			set { iID = value; }
		}

		/// <summary>
		/// 所属模板名称
		/// </summary>
		public string TemplateName
		{
			get { return iTemplateName; }
			set { iTemplateName = value; }
		}

		
		/// <summary>
		/// 字段名
		/// </summary>
		public string FieldName
		{
			get { return iFieldName; }
			set { iFieldName = value; }
		}

		/// <summary>
		/// 选项值。
		/// </summary>
		public string OptionValue
		{
			get { return iOptionValue; }
			set { iOptionValue = value; }
		}


		/// <summary>
		/// 属于哪个容器Rules。
		/// </summary>
		public TemplateRules Parent
		{
			get { return iParent; }
			set { iParent = value; }
		}

		/// <summary>
		/// A new rule starts with ID 1 and empty strings, which is the same state that ClearData
		/// restores.
		/// </summary>
		public TemplateRule()
		{
			ID = 1;
			TemplateName = "";
			FieldName = "";
			OptionValue = "";
		}

		/// <summary>
		/// Copies only the four data values. Parent and the error fields keep their current values.
		/// </summary>
		public void Clone(TemplateRule Src)
		{
			ID =Src.ID;
			TemplateName =Src.TemplateName;
			FieldName =Src.FieldName;
			OptionValue =Src.OptionValue;
		}

		/// <summary>
		/// LastErrorCode, LastErrorInfo and Parent are left untouched.
		/// </summary>
		public void ClearData()
		{
			ID = 1;
			TemplateName = "";
			FieldName = "";
			OptionValue = "";

		}

		/// <summary>
		/// 转换字符串格式，用于简单显示成字符。
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// Lets a list control show the rule by its template name.
			return this.TemplateName.ToString();
		}

		/// <summary>
		/// 读取 XML，根据传进来的节点。
		/// </summary>
		/// <param name="TemplateRuleNode"></param>
		public void LoadXML(XmlNode TemplateRuleNode)
		{
			try
			{
				// Children are matched by element name, so their order does not matter. Unknown
				// elements are skipped, and a missing element leaves its value unchanged.
				foreach (XmlNode subNode in TemplateRuleNode.ChildNodes )
				{
					switch(subNode.Name)
					{
						case "ID":
							// Non-numeric ID text throws here and ends the loop. For example, with
							// children TemplateName, then ID "abc", then FieldName, the template
							// name is set but FieldName is never read.
							this.ID =System.Convert.ToInt32(subNode.InnerText.ToString());
							break;
						case"TemplateName":
							this.TemplateName =subNode.InnerText.ToString();
							break;
						case"FieldName":
							this.FieldName =subNode.InnerText.ToString();
							break;
						case "OptionValue":
							this.OptionValue =subNode.InnerText.ToString();
							break;
						default:
							break;
					}
				}
			}

			catch(Exception err)
			{
				// The exception is recorded as code 9000001 with its message and is not rethrown.
				LastErrorCode = 9000001L;
				LastErrorInfo = "Fail to load page Area, the reason is: " + err.Message;

			}
		}

	
		/// <summary>
		/// 写入 XML，返回写入结果xmlNode。
		/// </summary>
		/// <param name="xmlDoc"></param>
		/// <returns></returns>
		public XmlNode WriteXML(XmlDocument xmlDoc)
		{
			// The returned element is not attached to xmlDoc, so the caller must append it. The
			// four children are written in the order ID, TemplateName, FieldName, OptionValue.
			XmlNode  itemnode,subnode1;

			//在XML文档中创建一个节点
			itemnode =	xmlDoc.CreateNode(XmlNodeType.Element, "TemplateRule", "");
					
			subnode1 =	xmlDoc.CreateNode(XmlNodeType.Element, "ID", "");
			subnode1.InnerText =this.ID.ToString();
			itemnode.AppendChild(subnode1);


			subnode1 =	xmlDoc.CreateNode(XmlNodeType.Element, "TemplateName", "");
			subnode1.InnerText =this.TemplateName.ToString();
			itemnode.AppendChild(subnode1);


			subnode1 =	xmlDoc.CreateNode(XmlNodeType.Element, "FieldName", "");
			subnode1.InnerText =this.FieldName.ToString();
			itemnode.AppendChild(subnode1);

			subnode1 =	xmlDoc.CreateNode(XmlNodeType.Element, "OptionValue", "");
			subnode1.InnerText =this.OptionValue.ToString();
			itemnode.AppendChild(subnode1);
			
			return itemnode;

		}
	}
}
