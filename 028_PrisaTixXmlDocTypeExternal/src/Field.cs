namespace PrisaTix.XmlDocTypeExternal
{
	using System;
	using System.Collections;
	using System.Xml;
	using PrisaTix.XmlDocTypeExternal.FieldExternal;

	/// <summary>
	/// 字段: one index field of a document type and, in a document, its value.
	/// </summary>
	public class Field
	{
		/// <summary>
		/// 字段取值方式, the numbers of XmlTypeDocument.BarCodeTypeEnum that BarcodeType holds.
		/// </summary>
		public static class FieldBarcodeType
		{
			public const int NOTBARCODE = (int)XmlTypeDocument.BarCodeTypeEnum.NOTBARCODE;
			public const int BARCODE = (int)XmlTypeDocument.BarCodeTypeEnum.BARCODE;
			public const int OCR = (int)XmlTypeDocument.BarCodeTypeEnum.OCR;
		}

		private long iLastErrorCode;
		private string iLastErrorInfo;
		private string iFieldName;
		private string iContent;
		private int iFieldType;
		private string iDefaultValue;
		private bool iIsEdit;
		private bool iVisible;
		private bool iAutoZoom;
		private int iBarcodeType;
		private bool iIsNameField;
		private bool iIsZoomTemplate;
		private SortedList iOptionValues;
		private FieldSetting iFieldSetting;

		private Fields iParent;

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
		/// 字段名。
		/// </summary>
		public string FieldName
		{
			get { return iFieldName; }
			set { iFieldName = value; }
		}

		/// <summary>
		/// 字段值。
		/// </summary>
		public string Content
		{
			get { return iContent; }
			set { iContent = value; }
		}

		/// <summary>
		/// 字段类型, a number of IndexTypeEnum.
		/// </summary>
		public int FieldType
		{
			get { return iFieldType; }
			set { iFieldType = value; }
		}

		/// <summary>
		/// 默认值。
		/// </summary>
		public string DefaultValue
		{
			get { return iDefaultValue; }
			set { iDefaultValue = value; }
		}

		/// <summary>
		/// 是否可编辑。
		/// </summary>
		public bool IsEdit
		{
			get { return iIsEdit; }
			set { iIsEdit = value; }
		}

		/// <summary>
		/// 是否显示。
		/// </summary>
		public bool Visible
		{
			get { return iVisible; }
			set { iVisible = value; }
		}

		/// <summary>
		/// 是否支持自动放大区域。
		/// </summary>
		public bool AutoZoom
		{
			get { return iAutoZoom; }
			set { iAutoZoom = value; }
		}

		/// <summary>
		/// 取值方式, a number of XmlTypeDocument.BarCodeTypeEnum (see FieldBarcodeType).
		/// </summary>
		public int BarcodeType
		{
			get { return iBarcodeType; }
			set { iBarcodeType = value; }
		}

		/// <summary>
		/// 单证名称字段: its value names the document (Fields.NameField).
		/// </summary>
		public bool IsNameField
		{
			get { return iIsNameField; }
			set { iIsNameField = value; }
		}

		/// <summary>
		/// 模板字段: its value names the zone template (Fields.ZoomTemplateField).
		/// </summary>
		public bool IsZoomTemplate
		{
			get { return iIsZoomTemplate; }
			set { iIsZoomTemplate = value; }
		}

		/// <summary>
		/// 选项值, keyed by number from 1 in the order of the XML.
		/// </summary>
		public SortedList OptionValues
		{
			get { return iOptionValues; }
			set { iOptionValues = value; }
		}

		/// <summary>
		/// The page areas of the field in the current template; copied in from the template, not
		/// written with the field.
		/// </summary>
		public FieldSetting FieldSetting
		{
			get { return iFieldSetting; }
			set { iFieldSetting = value; }
		}

		/// <summary>
		/// 属于哪个容器。
		/// </summary>
		public Fields Parent
		{
			get { return iParent; }
			set { iParent = value; }
		}

		public Field()
		{
			iLastErrorCode = 0;
			iLastErrorInfo = "";
			FieldName = "";
			Content = "";
			FieldType = (int)IndexTypeEnum.TextIndex;
			DefaultValue = "";
			IsEdit = true;
			Visible = true;
			AutoZoom = false;
			BarcodeType = FieldBarcodeType.NOTBARCODE;
			IsNameField = false;
			IsZoomTemplate = false;
			OptionValues = new SortedList();
			FieldSetting = new FieldSetting();
		}

		/// <summary>
		/// Copies every value, the option list and the field setting; Parent and the error fields
		/// stay.
		/// </summary>
		public void Clone(Field Src)
		{
			FieldName = Src.FieldName;
			Content = Src.Content;
			FieldType = Src.FieldType;
			DefaultValue = Src.DefaultValue;
			IsEdit = Src.IsEdit;
			Visible = Src.Visible;
			AutoZoom = Src.AutoZoom;
			BarcodeType = Src.BarcodeType;
			IsNameField = Src.IsNameField;
			IsZoomTemplate = Src.IsZoomTemplate;
			OptionValues.Clear();
			foreach (DictionaryEntry optionValue in Src.OptionValues)
			{
				OptionValues.Add(optionValue.Key, optionValue.Value);
			}
			FieldSetting.Clone(Src.FieldSetting);
		}

		/// <summary>
		/// 读取 XML，根据传进来的节点。Children are matched by name; flags are integers where
		/// only 1 means true. The field setting takes the field's name.
		/// </summary>
		/// <param name="FieldNode"></param>
		public void LoadXML(XmlNode FieldNode)
		{
			try
			{
				foreach (XmlNode subNode in FieldNode.ChildNodes)
				{
					switch(subNode.Name)
					{
						case "FieldName":
							this.FieldName = subNode.InnerText.ToString();
							break;
						case "Content":
							this.Content = subNode.InnerText.ToString();
							break;
						case "FieldType":
							this.FieldType = System.Convert.ToInt32(subNode.InnerText);
							break;
						case "DefaultValue":
							this.DefaultValue = subNode.InnerText.ToString();
							break;
						case "IsEdit":
							this.IsEdit = System.Convert.ToInt32(subNode.InnerText) == 1;
							break;
						case "Visible":
							this.Visible = System.Convert.ToInt32(subNode.InnerText) == 1;
							break;
						case "AutoZoom":
							this.AutoZoom = System.Convert.ToInt32(subNode.InnerText) == 1;
							break;
						case "BarcodeType":
							this.BarcodeType = System.Convert.ToInt32(subNode.InnerText);
							break;
						case "IsNameField":
							this.IsNameField = System.Convert.ToInt32(subNode.InnerText) == 1;
							break;
						case "IsZoomTemplate":
							this.IsZoomTemplate = System.Convert.ToInt32(subNode.InnerText) == 1;
							break;
						case "OptionValues":
							// Values are keyed from 1 in document order: A, B gives 1=A and 2=B.
							this.OptionValues.Clear();
							foreach (XmlNode optionNode in subNode.SelectNodes("OptionValue"))
							{
								this.OptionValues.Add(this.OptionValues.Count + 1, optionNode.InnerText);
							}
							break;
						case "FieldSetting":
							this.FieldSetting.LoadXML(subNode);
							break;
						default:
							break;
					}
				}
				this.FieldSetting.FieldName = this.FieldName;
			}
			catch(Exception err)
			{
				LastErrorCode = 9000001L;
				LastErrorInfo = "Fail to load field, the reason is: " + err.Message;
			}
		}

		/// <summary>
		/// 写入 XML，返回写入结果xmlNode。Option values are written in key order.
		/// </summary>
		/// <param name="xmlDoc"></param>
		/// <returns></returns>
		public XmlNode WriteXML(XmlDocument xmlDoc)
		{
			XmlNode itemnode, subnode1, subnode2;

			itemnode = xmlDoc.CreateNode(XmlNodeType.Element, "Field", "");

			subnode1 = xmlDoc.CreateNode(XmlNodeType.Element, "FieldName", "");
			subnode1.InnerText = this.FieldName;
			itemnode.AppendChild(subnode1);

			subnode1 = xmlDoc.CreateNode(XmlNodeType.Element, "FieldType", "");
			subnode1.InnerText = this.FieldType.ToString();
			itemnode.AppendChild(subnode1);

			subnode1 = xmlDoc.CreateNode(XmlNodeType.Element, "DefaultValue", "");
			subnode1.InnerText = this.DefaultValue;
			itemnode.AppendChild(subnode1);

			subnode1 = xmlDoc.CreateNode(XmlNodeType.Element, "Content", "");
			subnode1.InnerText = this.Content;
			itemnode.AppendChild(subnode1);

			subnode1 = xmlDoc.CreateNode(XmlNodeType.Element, "IsEdit", "");
			subnode1.InnerText = this.IsEdit ? "1" : "0";
			itemnode.AppendChild(subnode1);

			subnode1 = xmlDoc.CreateNode(XmlNodeType.Element, "Visible", "");
			subnode1.InnerText = this.Visible ? "1" : "0";
			itemnode.AppendChild(subnode1);

			subnode1 = xmlDoc.CreateNode(XmlNodeType.Element, "AutoZoom", "");
			subnode1.InnerText = this.AutoZoom ? "1" : "0";
			itemnode.AppendChild(subnode1);

			subnode1 = xmlDoc.CreateNode(XmlNodeType.Element, "BarcodeType", "");
			subnode1.InnerText = this.BarcodeType.ToString();
			itemnode.AppendChild(subnode1);

			subnode1 = xmlDoc.CreateNode(XmlNodeType.Element, "IsNameField", "");
			subnode1.InnerText = this.IsNameField ? "1" : "0";
			itemnode.AppendChild(subnode1);

			subnode1 = xmlDoc.CreateNode(XmlNodeType.Element, "IsZoomTemplate", "");
			subnode1.InnerText = this.IsZoomTemplate ? "1" : "0";
			itemnode.AppendChild(subnode1);

			subnode1 = xmlDoc.CreateNode(XmlNodeType.Element, "OptionValues", "");
			foreach (DictionaryEntry optionValue in this.OptionValues)
			{
				subnode2 = xmlDoc.CreateNode(XmlNodeType.Element, "OptionValue", "");
				subnode2.InnerText = optionValue.Value == null ? "" : optionValue.Value.ToString();
				subnode1.AppendChild(subnode2);
			}
			itemnode.AppendChild(subnode1);

			itemnode.AppendChild(this.FieldSetting.WriteXML(xmlDoc));

			return itemnode;
		}
	}
}
