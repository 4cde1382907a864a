namespace PrisaTix.XmlDocTypeExternal
{
	using System;
	using System.Xml;
	using PrisaTix.XmlDocTypeExternal.DocTypeExternal;

	/// <summary>
	/// 单证类型: a document type with its index fields, split rules and zone templates.
	/// </summary>
	public class DocType
	{
		#region 私有成员
		private long iLastErrorCode;
		private string iLastErrorInfo;
		private string iGUID;
		private Name iName;
		private bool iIsDefault;
		private string iImagePath;
		private bool iIsCarryForwardIndex;		//按规则换类型时带入原索引值
		private bool iIsDocTypeSplitRuleBase;	//按索引规则切换单证类型
		private bool iIsIndexSplitPage;			//按索引规则分页
		private bool iSupportQCIndexZone;		//支持索引区域
		private bool iSupportQCZoneTemplate;	//支持多区域模板
		private Fields iFields;
		private DocTypes iDetails;
		private DocTypeSplitRules iDocTypeSplitRules;
		private DocTypeSplitRule iPageSplitRule;
		private DocTypeSettings iDocTypeSettings;

		private DocTypes iParent;
		#endregion

		#region 属性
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
		/// 单证类型标识。
		/// </summary>
		public string GUID
		{
			get { return iGUID; }
			set { iGUID = value; }
		}

		/// <summary>
		/// 单证类型名称。
		/// </summary>
		public Name Name
		{
			get { return iName; }
			set { iName = value; }
		}

		/// <summary>
		/// 是否默认单证类型. Marking a type default clears the mark on the other types of its
		/// collection, so one collection has one default.
		/// </summary>
		public bool IsDefault
		{
			get { return iIsDefault; }
			set
			{
				iIsDefault = value;
				if (value && Parent != null)
				{
					for (int i = 0; i < Parent.Count; i++)
					{
						if (Parent.ItemByIndex(i) != this)
							Parent.ItemByIndex(i).IsDefault = false;
					}
				}
			}
		}

		/// <summary>
		/// 影像目录。
		/// </summary>
		public string ImagePath
		{
			get { return iImagePath; }
			set { iImagePath = value; }
		}

		/// <summary>
		/// When a split rule changes the type, fields of the same name keep their values.
		/// </summary>
		public bool IsCarryForwardIndex
		{
			get { return iIsCarryForwardIndex; }
			set { iIsCarryForwardIndex = value; }
		}

		/// <summary>
		/// The doc type split rules are checked on each new document.
		/// </summary>
		public bool IsDocTypeSplitRuleBase
		{
			get { return iIsDocTypeSplitRuleBase; }
			set { iIsDocTypeSplitRuleBase = value; }
		}

		/// <summary>
		/// The page split rule is checked on each new document.
		/// </summary>
		public bool IsIndexSplitPage
		{
			get { return iIsIndexSplitPage; }
			set { iIsIndexSplitPage = value; }
		}

		public bool SupportQCIndexZone
		{
			get { return iSupportQCIndexZone; }
			set { iSupportQCIndexZone = value; }
		}

		public bool SupportQCZoneTemplate
		{
			get { return iSupportQCZoneTemplate; }
			set { iSupportQCZoneTemplate = value; }
		}

		/// <summary>
		/// 索引字段。
		/// </summary>
		public Fields Fields
		{
			get { return iFields; }
			set { iFields = value; }
		}

		/// <summary>
		/// 明细单证类型。
		/// </summary>
		public DocTypes Details
		{
			get { return iDetails; }
			set { iDetails = value; }
		}

		/// <summary>
		/// 按索引切换单证类型的规则。
		/// </summary>
		public DocTypeSplitRules DocTypeSplitRules
		{
			get { return iDocTypeSplitRules; }
			set { iDocTypeSplitRules = value; }
		}

		/// <summary>
		/// 按索引分页的规则; its DocTypeName is not used.
		/// </summary>
		public DocTypeSplitRule PageSplitRule
		{
			get { return iPageSplitRule; }
			set { iPageSplitRule = value; }
		}

		/// <summary>
		/// 区域模板。
		/// </summary>
		public DocTypeSettings DocTypeSettings
		{
			get { return iDocTypeSettings; }
			set { iDocTypeSettings = value; }
		}

		/// <summary>
		/// 属于哪个容器。
		/// </summary>
		public DocTypes Parent
		{
			get { return iParent; }
			set { iParent = value; }
		}
		#endregion

		public DocType()
		{
			iLastErrorCode = 0;
			iLastErrorInfo = "";
			GUID = "";
			Name = new Name();
			iIsDefault = false;
			ImagePath = "";
			Fields = new Fields();
			Fields.Parent = this;
			Details = new DocTypes();
			DocTypeSplitRules = new DocTypeSplitRules();
			DocTypeSplitRules.Parent = this;
			PageSplitRule = new DocTypeSplitRule();
			DocTypeSettings = new DocTypeSettings();
			DocTypeSettings.Parent = this;
		}

		/// <summary>
		/// 克隆单证类型. Everything is copied into this object's own collections; Parent and the
		/// error fields stay, and the default mark is copied without touching other types.
		/// </summary>
		public void Clone(DocType Src)
		{
			GUID = Src.GUID;
			Name.Clone(Src.Name);
			iIsDefault = Src.IsDefault;
			ImagePath = Src.ImagePath;
			IsCarryForwardIndex = Src.IsCarryForwardIndex;
			IsDocTypeSplitRuleBase = Src.IsDocTypeSplitRuleBase;
			IsIndexSplitPage = Src.IsIndexSplitPage;
			SupportQCIndexZone = Src.SupportQCIndexZone;
			SupportQCZoneTemplate = Src.SupportQCZoneTemplate;
			Fields.Clone(Src.Fields);
			Details.Clone(Src.Details);
			DocTypeSplitRules.Clone(Src.DocTypeSplitRules);
			PageSplitRule.Clone(Src.PageSplitRule);
			DocTypeSettings.Clone(Src.DocTypeSettings);
		}

		/// <summary>
		/// 读取 XML，根据传进来的节点. Children are matched by name and a missing one keeps the
		/// current value; flags are integers where only 1 means true. Stops at the first part
		/// that reports an error. A missing node leaves the type as it is.
		/// </summary>
		/// <param name="DocTypeNode"></param>
		public void LoadXML(XmlNode DocTypeNode)
		{
			if (DocTypeNode == null)
				return;
			try
			{
				foreach (XmlNode subNode in DocTypeNode.ChildNodes)
				{
					switch(subNode.Name)
					{
						case "GUID":
							this.GUID = subNode.InnerText.ToString();
							break;
						case "Name":
							this.Name.LoadXML(subNode);
							this.LastErrorCode = this.Name.LastErrorCode;
							this.LastErrorInfo = this.Name.LastErrorInfo;
							break;
						case "IsDefault":
							this.iIsDefault = System.Convert.ToInt32(subNode.InnerText) == 1;
							break;
						case "ImagePath":
							this.ImagePath = subNode.InnerText.ToString();
							break;
						case "IsCarryForwardIndex":
							this.IsCarryForwardIndex = System.Convert.ToInt32(subNode.InnerText) == 1;
							break;
						case "IsDocTypeSplitRuleBase":
							this.IsDocTypeSplitRuleBase = System.Convert.ToInt32(subNode.InnerText) == 1;
							break;
						case "IsIndexSplitPage":
							this.IsIndexSplitPage = System.Convert.ToInt32(subNode.InnerText) == 1;
							break;
						case "SupportQCIndexZone":
							this.SupportQCIndexZone = System.Convert.ToInt32(subNode.InnerText) == 1;
							break;
						case "SupportQCZoneTemplate":
							this.SupportQCZoneTemplate = System.Convert.ToInt32(subNode.InnerText) == 1;
							break;
						case "Fields":
							this.Fields.LoadXML(subNode);
							this.LastErrorCode = this.Fields.LastErrorCode;
							this.LastErrorInfo = this.Fields.LastErrorInfo;
							break;
						case "DocTypes":
							this.Details.LoadXML(subNode);
							this.LastErrorCode = this.Details.LastErrorCode;
							this.LastErrorInfo = this.Details.LastErrorInfo;
							break;
						case "DocTypeSplitRules":
							this.DocTypeSplitRules.LoadXML(subNode);
							this.LastErrorCode = this.DocTypeSplitRules.LastErrorCode;
							this.LastErrorInfo = this.DocTypeSplitRules.LastErrorInfo;
							break;
						case "PageSplitRule":
							// The page split rule is kept as one DocTypeSplitRule inside PageSplitRule.
							if (subNode.SelectSingleNode("DocTypeSplitRule") != null)
							{
								this.PageSplitRule.LoadXML(subNode.SelectSingleNode("DocTypeSplitRule"));
								this.LastErrorCode = this.PageSplitRule.LastErrorCode;
								this.LastErrorInfo = this.PageSplitRule.LastErrorInfo;
							}
							break;
						case "DocTypeSettings":
							this.DocTypeSettings.LoadXML(subNode);
							this.LastErrorCode = this.DocTypeSettings.LastErrorCode;
							this.LastErrorInfo = this.DocTypeSettings.LastErrorInfo;
							break;
						default:
							break;
					}
					if (this.LastErrorCode > 0) return;
				}
			}
			catch(Exception err)
			{
				LastErrorCode = 9000001L;
				LastErrorInfo = "Fail to load DocType, the reason is: " + err.Message;
			}
		}

		/// <summary>
		/// 写入 XML，返回写入结果xmlNode. The returned node is not attached to xmlDoc; element names
		/// match the cases in LoadXML. Writing the name sets its CHT and ENG to CHS (see Name).
		/// </summary>
		/// <param name="xmlDoc"></param>
		/// <returns></returns>
		public XmlNode WriteXML(XmlDocument xmlDoc)
		{
			XmlNode itemnode, subnode1;

			itemnode = xmlDoc.CreateNode(XmlNodeType.Element, "DocType", "");

			subnode1 = xmlDoc.CreateNode(XmlNodeType.Element, "GUID", "");
			subnode1.InnerText = this.GUID;
			itemnode.AppendChild(subnode1);

			itemnode.AppendChild(this.Name.WriteXML(xmlDoc));

			subnode1 = xmlDoc.CreateNode(XmlNodeType.Element, "IsDefault", "");
			subnode1.InnerText = this.IsDefault ? "1" : "0";
			itemnode.AppendChild(subnode1);

			subnode1 = xmlDoc.CreateNode(XmlNodeType.Element, "ImagePath", "");
			subnode1.InnerText = this.ImagePath == null ? "" : this.ImagePath;
			itemnode.AppendChild(subnode1);

			subnode1 = xmlDoc.CreateNode(XmlNodeType.Element, "IsCarryForwardIndex", "");
			subnode1.InnerText = this.IsCarryForwardIndex ? "1" : "0";
			itemnode.AppendChild(subnode1);

			subnode1 = xmlDoc.CreateNode(XmlNodeType.Element, "IsDocTypeSplitRuleBase", "");
			subnode1.InnerText = this.IsDocTypeSplitRuleBase ? "1" : "0";
			itemnode.AppendChild(subnode1);

			subnode1 = xmlDoc.CreateNode(XmlNodeType.Element, "IsIndexSplitPage", "");
			subnode1.InnerText = this.IsIndexSplitPage ? "1" : "0";
			itemnode.AppendChild(subnode1);

			subnode1 = xmlDoc.CreateNode(XmlNodeType.Element, "SupportQCIndexZone", "");
			subnode1.InnerText = this.SupportQCIndexZone ? "1" : "0";
			itemnode.AppendChild(subnode1);

			subnode1 = xmlDoc.CreateNode(XmlNodeType.Element, "SupportQCZoneTemplate", "");
			subnode1.InnerText = this.SupportQCZoneTemplate ? "1" : "0";
			itemnode.AppendChild(subnode1);

			itemnode.AppendChild(this.Fields.WriteXML(xmlDoc));
			itemnode.AppendChild(this.DocTypeSplitRules.WriteXML(xmlDoc));

			subnode1 = xmlDoc.CreateNode(XmlNodeType.Element, "PageSplitRule", "");
			subnode1.AppendChild(this.PageSplitRule.WriteXML(xmlDoc));
			itemnode.AppendChild(subnode1);

			itemnode.AppendChild(this.DocTypeSettings.WriteXML(xmlDoc));
			itemnode.AppendChild(this.Details.WriteXML(xmlDoc));

			return itemnode;
		}
	}
}
