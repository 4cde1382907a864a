namespace PrisaTix.XmlDocTypeExternal.DocTypeExternal
{
	using System;
	using System.Collections.Generic;
	using System.Xml;

	/// <summary>
	/// 模板设置: one named zone template of a document type, with the page areas of its fields and
	/// the image files the template was drawn on.
	/// </summary>
	public class DocTypeSetting
	{
		private long iLastErrorCode;
		private string iLastErrorInfo;
		private string iTemplateName;
		private bool iIsDefault;
		private FieldSettings iFieldSettings;
		private List<string> iImageFilePaths;

		private DocTypeSettings iParent;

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
		/// 模板名称。
		/// </summary>
		public string TemplateName
		{
			get { return iTemplateName; }
			set { iTemplateName = value; }
		}

		/// <summary>
		/// 是否默认模板。
		/// </summary>
		public bool IsDefault
		{
			get { return iIsDefault; }
			set { iIsDefault = value; }
		}

		/// <summary>
		/// 字段设置集合。
		/// </summary>
		public FieldSettings FieldSettings
		{
			get { return iFieldSettings; }
			set { iFieldSettings = value; }
		}

		/// <summary>
		/// 模板图片文件。
		/// </summary>
		public List<string> ImageFilePaths
		{
			get { return iImageFilePaths; }
			set { iImageFilePaths = value; }
		}

		/// <summary>
		/// 属于哪个容器。
		/// </summary>
		public DocTypeSettings Parent
		{
			get { return iParent; }
			set { iParent = value; }
		}

		public DocTypeSetting()
		{
			iLastErrorCode = 0;
			iLastErrorInfo = "";
			TemplateName = "";
			IsDefault = false;
			FieldSettings = new FieldSettings();
			FieldSettings.Parent = this;
			ImageFilePaths = new List<string>();
		}

		/// <summary>
		/// Copies the name, the default flag, the field settings and the image files; Parent and
		/// the error fields stay.
		/// </summary>
		public void Clone(DocTypeSetting Src)
		{
			TemplateName = Src.TemplateName;
			IsDefault = Src.IsDefault;
			FieldSettings.Clone(Src.FieldSettings);
			ImageFilePaths.Clear();
			ImageFilePaths.AddRange(Src.ImageFilePaths);
		}

		/// <summary>
		/// Empties the areas of every field setting; the name, the fields and the image files stay.
		/// </summary>
		public void ClearData()
		{
			FieldSettings.ClearData();
		}

		/// <summary>
		/// 读取 XML，根据传进来的节点。A missing node leaves the setting as it is.
		/// </summary>
		/// <param name="DocTypeSettingNode"></param>
		public void LoadXML(XmlNode DocTypeSettingNode)
		{
			if (DocTypeSettingNode == null)
				return;
			try
			{
				foreach (XmlNode subNode in DocTypeSettingNode.ChildNodes)
				{
					switch(subNode.Name)
					{
						case "TemplateName":
							this.TemplateName = subNode.InnerText.ToString();
							break;
						case "IsDefault":
							this.IsDefault = System.Convert.ToInt32(subNode.InnerText) == 1;
							break;
						case "FieldSettings":
							this.FieldSettings.LoadXML(subNode);
							this.LastErrorCode = this.FieldSettings.LastErrorCode;
							this.LastErrorInfo = this.FieldSettings.LastErrorInfo;
							break;
						case "ImageFilePaths":
							this.ImageFilePaths.Clear();
							foreach (XmlNode pathNode in subNode.SelectNodes("ImageFilePath"))
							{
								this.ImageFilePaths.Add(pathNode.InnerText);
							}
							break;
						default:
							break;
					}
				}
			}
			catch(Exception err)
			{
				LastErrorCode = 9000001L;
				LastErrorInfo = "Fail to load DocTypeSetting, the reason is: " + err.Message;
			}
		}

		/// <summary>
		/// 写入 XML，返回写入结果xmlNode。
		/// </summary>
		/// <param name="xmlDoc"></param>
		/// <returns></returns>
		public XmlNode WriteXML(XmlDocument xmlDoc)
		{
			XmlNode itemnode, subnode1, subnode2;

			itemnode = xmlDoc.CreateNode(XmlNodeType.Element, "DocTypeSetting", "");

			subnode1 = xmlDoc.CreateNode(XmlNodeType.Element, "TemplateName", "");
			subnode1.InnerText = this.TemplateName;
			itemnode.AppendChild(subnode1);

			subnode1 = xmlDoc.CreateNode(XmlNodeType.Element, "IsDefault", "");
			subnode1.InnerText = this.IsDefault ? "1" : "0";
			itemnode.AppendChild(subnode1);

			itemnode.AppendChild(this.FieldSettings.WriteXML(xmlDoc));

			subnode1 = xmlDoc.CreateNode(XmlNodeType.Element, "ImageFilePaths", "");
			foreach (string imageFilePath in this.ImageFilePaths)
			{
				subnode2 = xmlDoc.CreateNode(XmlNodeType.Element, "ImageFilePath", "");
				subnode2.InnerText = imageFilePath;
				subnode1.AppendChild(subnode2);
			}
			itemnode.AppendChild(subnode1);

			return itemnode;
		}
	}
}
