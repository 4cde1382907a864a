/*
 * Holds one splitting rule, made of a document type name and a collection of index condition
 * rules. The rule can be reset, copied, searched by field name, and converted to and from a
 * DocTypeSplitRule XML element. An error while loading the rule collection is stored in
 * LastErrorCode and LastErrorInfo and is not thrown.
 */
namespace PrisaTix.XmlDocTypeExternal.DocTypeExternal
{
	using System;
	using System.Xml;
	

	/// <summary>
	/// DocTypeSplitRule 的摘要说明。
	/// </summary>
	public class DocTypeSplitRule
	{
		private long iLastErrorCode;
		private string iLastErrorInfo;

		/// <summary>
		/// Parent is only stored here, and nothing in this class assigns it.
		/// </summary>
		private DocTypeSplitRules iParent;			//属于哪个容器。
		private IndexConditionRules iIndexConditionRules;

		private string iDocTypeName;//单证类型名称。

	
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
		/// 所属Parent。						
		/// </summary>
		public DocTypeSplitRules Parent
		{
			get { return iParent; }
			set { iParent = value; }
		}

		/// <summary>
		/// 占据规则项集合。
		/// </summary>
		public   IndexConditionRules IndexConditionRules
		{
			get { return iIndexConditionRules; }
			set { iIndexConditionRules = value; }
		}
		
		/// <summary>
		/// 单证类型的名称。
		/// </summary>
		public string DocTypeName
		{
			get { return iDocTypeName; }
			set { iDocTypeName = value; }
		}
		/// <summary>
		/// Starts with a fresh, empty rule collection so that Count, Clear and LoadXML have an
		/// object to work on.
		/// </summary>
		public DocTypeSplitRule()
		{
			this.iLastErrorCode =0;
			this.iLastErrorInfo ="";
			this.DocTypeName    ="";

			this.IndexConditionRules =new IndexConditionRules();
		}

		
		/// <summary>
		/// Returns 0 when IndexConditionRules has been set to null through its setter.
		/// </summary>
		public int Count
		{
			get
			{
				if(this.IndexConditionRules != null)
					return this.IndexConditionRules.Count;
				else
					return 0;
			}
		}

		/// <summary>
		/// Unlike ClearData, this also resets DocTypeName to empty.
		/// </summary>
		public void Clear()
		{
			this.IndexConditionRules.Clear();
			this.iLastErrorCode = 0;
			this.DocTypeName   = "";
			this.iLastErrorInfo = "";

		}

		/// <summary>
		/// Keeps DocTypeName and empties only the rules and the error state.
		/// </summary>
		public void ClearData()
		{
			this.IndexConditionRules.Clear();

			this.iLastErrorCode =0;
			this.iLastErrorInfo ="";
		
		}

 

		public IndexConditionRule ItemByFieldName(string fieldName)
		{
			return this.IndexConditionRules.ItemByFieldName(fieldName);
		}


	

		/// <summary>
		/// Clears first so the copied rules replace the old ones. The error fields are reset by
		/// Clear and are not taken from Src.
		/// </summary>
		public void Clone(DocTypeSplitRule Src)
		{
			this.Clear();
			this.IndexConditionRules.Clone(Src.IndexConditionRules);
			this.DocTypeName= Src.DocTypeName;
		
		}

		/// <summary>
		/// 读取 XML，根据传进来的节点。
		/// </summary>
		/// <param name="DocTypeSplitRuleNode"></param>
		public void LoadXML(XmlNode DocTypeSplitRuleNode)
		{
			// Recreates the collection if it was set to null, so the load below has a target.
			if(this.IndexConditionRules  == null) 
				this.IndexConditionRules =new IndexConditionRules ();
 

			XmlNode DocTypeNameNode = DocTypeSplitRuleNode.SelectSingleNode("DocTypeName");

			// If there is no DocTypeName element, the current name stays unchanged.
			if(DocTypeNameNode != null)
				this.DocTypeName        = DocTypeNameNode.InnerText;

			XmlNode IndexConditionRulesNode = DocTypeSplitRuleNode.SelectSingleNode("IndexConditionRules");

			//读取索引条件规则信息。
			try
			{
				// Only the collection load is inside the try. A failure there is recorded as code
				// 9000002 with the exception message, and LoadXML then returns normally.
				if(IndexConditionRulesNode != null)
					this.IndexConditionRules.LoadXML(IndexConditionRulesNode);
			}
			catch(Exception err)
			{
				this.iLastErrorCode = 9000002L;
				this.iLastErrorInfo = "Fail to load IndexConditionRules, the reason is: " + err.Message;

			}
		}

		/// <summary>
		/// 写入 XML，返回写入结果xmlNode。
		/// </summary>
		/// <param name="xmlDoc"></param>
		/// <returns></returns>
		public XmlNode WriteXML(XmlDocument xmlDoc)
		{



			// The returned element is not attached to xmlDoc, so the caller must append it.
			// DocTypeName is written before the rules, and LoadXML finds both by element name.
			XmlNode  itemnode,subnode1;

			//在XML文档中创建一个节点
			itemnode = xmlDoc.CreateNode(XmlNodeType.Element, "DocTypeSplitRule", "");


			subnode1 =	xmlDoc.CreateNode(XmlNodeType.Element, "DocTypeName", "");
			subnode1.InnerText =this.DocTypeName;
			itemnode.AppendChild(subnode1);

			//写入规则集合。
			subnode1 = this.IndexConditionRules.WriteXML(xmlDoc);
			itemnode.AppendChild(subnode1);



			return itemnode;

		}



	}
}
