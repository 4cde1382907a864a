namespace PrisaTix.XmlDocTypeExternal.FieldExternal
{
	using System;
	using System.Xml;
	using PrisaTix.XmlDocTypeExternal.DocTypeExternal;

	/// <summary>
	/// 字段设置: the page areas of one field within a template.
	/// </summary>
	public class FieldSetting
	{
		private long iLastErrorCode;
		private string iLastErrorInfo;
		private string iId;
		private string iFieldName;
		private ImageArea iImageArea;

		private FieldSettings iParent;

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
		/// 识别码, renumbered from 1 by FieldSettings.WriteXML.
		/// </summary>
		public string Id
		{
			get { return iId; }
			set { iId = value; }
		}

		/// <summary>
		/// 字段名。
		/// </summary>
		public string FieldName
		{
			get { return iFieldName; }
			set { iFieldName = value; }
		}

		/// <summary>
		/// 各页区域。
		/// </summary>
		public ImageArea ImageArea
		{
			get { return iImageArea; }
			set { iImageArea = value; }
		}

		/// <summary>
		/// 属于哪个容器。
		/// </summary>
		public FieldSettings Parent
		{
			get { return iParent; }
			set { iParent = value; }
		}

		public FieldSetting()
		{
			iLastErrorCode = 0;
			iLastErrorInfo = "";
			Id = "";
			FieldName = "";
			ImageArea = new ImageArea();
			ImageArea.Parent = this;
		}

		/// <summary>
		/// Copies the field name and the page areas; Id, Parent and the error fields stay.
		/// </summary>
		public void Clone(FieldSetting Src)
		{
			FieldName = Src.FieldName;
			ImageArea.Clone(Src.ImageArea);
		}

		/// <summary>
		/// Removes every page area; the field name stays.
		/// </summary>
		public void Clear()
		{
			ImageArea.Clear();
			iLastErrorCode = 0;
			iLastErrorInfo = "";
		}

		/// <summary>
		/// Empties the areas of each page but keeps the pages.
		/// </summary>
		public void ClearData()
		{
			ImageArea.ClearData();
		}

		/// <summary>
		/// 读取 XML，根据传进来的节点。
		/// </summary>
		/// <param name="FieldSettingNode"></param>
		public void LoadXML(XmlNode FieldSettingNode)
		{
			try
			{
				foreach (XmlNode subNode in FieldSettingNode.ChildNodes)
				{
					switch(subNode.Name)
					{
						case "Id":
							this.Id = subNode.InnerText.ToString();
							break;
						case "FieldName":
							this.FieldName = subNode.InnerText.ToString();
							break;
						case "ImageArea":
							this.ImageArea.LoadXML(subNode);
							this.LastErrorCode = this.ImageArea.LastErrorCode;
							this.LastErrorInfo = this.ImageArea.LastErrorInfo;
							break;
						default:
							break;
					}
				}
			}
			catch(Exception err)
			{
				LastErrorCode = 9000001L;
				LastErrorInfo = "Fail to load field setting, the reason is: " + err.Message;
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

			itemnode = xmlDoc.CreateNode(XmlNodeType.Element, "FieldSetting", "");

			subnode1 = xmlDoc.CreateNode(XmlNodeType.Element, "Id", "");
			subnode1.InnerText = this.Id;
			itemnode.AppendChild(subnode1);

			subnode1 = xmlDoc.CreateNode(XmlNodeType.Element, "FieldName", "");
			subnode1.InnerText = this.FieldName;
			itemnode.AppendChild(subnode1);

			itemnode.AppendChild(this.ImageArea.WriteXML(xmlDoc));

			return itemnode;
		}
	}
}
