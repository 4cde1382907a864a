namespace PrisaTix.XmlDocTypeExternal.DocTypeExternal
{
	using System;
	using System.Xml;

	/// <summary>
	/// 索引条件规则: one condition on a field's content. OptionValue holds the values to compare
	/// with, separated by '|'; the rule joins its set with AND or with OR.
	/// </summary>
	public class IndexConditionRule
	{
		private long iLastErrorCode;
		private string iLastErrorInfo;
		private string iFieldName;
		private string iOptionValue;
		private FieldCondition iCondition;
		private bool iIsAndRelation;

		private IndexConditionRules iParent;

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
		/// 字段名
		/// </summary>
		public string FieldName
		{
			get { return iFieldName; }
			set { iFieldName = value; }
		}

		/// <summary>
		/// 选项值, alternatives separated by '|'.
		/// </summary>
		public string OptionValue
		{
			get { return iOptionValue; }
			set { iOptionValue = value; }
		}

		/// <summary>
		/// 条件。
		/// </summary>
		public FieldCondition Condition
		{
			get { return iCondition; }
			set { iCondition = value; }
		}

		/// <summary>
		/// true: every AND rule must match; false: one of the OR rules must match.
		/// </summary>
		public bool IsAndRelation
		{
			get { return iIsAndRelation; }
			set { iIsAndRelation = value; }
		}

		/// <summary>
		/// 属于哪个容器。
		/// </summary>
		public IndexConditionRules Parent
		{
			get { return iParent; }
			set { iParent = value; }
		}

		public IndexConditionRule()
		{
			ClearData();
		}

		/// <summary>
		/// Copies the four data fields; Parent and the error fields stay.
		/// </summary>
		public void Clone(IndexConditionRule Src)
		{
			FieldName = Src.FieldName;
			OptionValue = Src.OptionValue;
			Condition = Src.Condition;
			IsAndRelation = Src.IsAndRelation;
		}

		/// <summary>
		/// Restores the constructor defaults: no field, no value, Equal, AND.
		/// </summary>
		public void ClearData()
		{
			FieldName = "";
			OptionValue = "";
			Condition = FieldCondition.Equal;
			IsAndRelation = true;
		}

		/// <summary>
		/// 读取 XML，根据传进来的节点。Condition is read by name or by number.
		/// </summary>
		/// <param name="IndexConditionRuleNode"></param>
		public void LoadXML(XmlNode IndexConditionRuleNode)
		{
			try
			{
				foreach (XmlNode subNode in IndexConditionRuleNode.ChildNodes)
				{
					switch(subNode.Name)
					{
						case "FieldName":
							this.FieldName = subNode.InnerText.ToString();
							break;
						case "OptionValue":
							this.OptionValue = subNode.InnerText.ToString();
							break;
						case "Condition":
							this.Condition = (FieldCondition)Enum.Parse(typeof(FieldCondition), subNode.InnerText.Trim(), true);
							break;
						case "IsAndRelation":
							this.IsAndRelation = System.Convert.ToInt32(subNode.InnerText) == 1;
							break;
						default:
							break;
					}
				}
			}
			catch(Exception err)
			{
				LastErrorCode = 9000001L;
				LastErrorInfo = "Fail to load IndexConditionRule, the reason is: " + err.Message;
			}
		}

		/// <summary>
		/// 写入 XML，返回写入结果xmlNode。
		/// </summary>
		/// <param name="xmlDoc"></param>
		/// <returns></returns>
		public XmlNode WriteXML(XmlDocument xmlDoc)
		{
			XmlNode itemnode, subnode1;

			itemnode = xmlDoc.CreateNode(XmlNodeType.Element, "IndexConditionRule", "");

			subnode1 = xmlDoc.CreateNode(XmlNodeType.Element, "FieldName", "");
			subnode1.InnerText = this.FieldName;
			itemnode.AppendChild(subnode1);

			subnode1 = xmlDoc.CreateNode(XmlNodeType.Element, "Condition", "");
			subnode1.InnerText = this.Condition.ToString();
			itemnode.AppendChild(subnode1);

			subnode1 = xmlDoc.CreateNode(XmlNodeType.Element, "OptionValue", "");
			subnode1.InnerText = this.OptionValue;
			itemnode.AppendChild(subnode1);

			subnode1 = xmlDoc.CreateNode(XmlNodeType.Element, "IsAndRelation", "");
			subnode1.InnerText = this.IsAndRelation ? "1" : "0";
			itemnode.AppendChild(subnode1);

			return itemnode;
		}
	}
}
