namespace PrisaTix.XmlDocTypeExternal.FieldExternal
{
	using System;
	using System.Xml;

	/// <summary>
	/// 页面区域: the auto zoom area and the barcode area of one field on one page. An area is kept
	/// as text "Left,Top,Width,Height" in image pixels.
	/// </summary>
	public class PageArea
	{
		private long iLastErrorCode;
		private string iLastErrorInfo;
		private int iPageIndex;
		private string iAutoZoomArea;
		private string iBarcodeArea;
		private int iLeft;
		private int iTop;
		private int iWidth;
		private int iHeight;

		private ImageArea iParent;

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
		/// 页码。
		/// </summary>
		public int PageIndex
		{
			get { return iPageIndex; }
			set { iPageIndex = value; }
		}

		/// <summary>
		/// 自动放大区域 "Left,Top,Width,Height"。
		/// </summary>
		public string AutoZoomArea
		{
			get { return iAutoZoomArea; }
			set { iAutoZoomArea = value; }
		}

		/// <summary>
		/// 条码区域 "Left,Top,Width,Height"。
		/// </summary>
		public string BarcodeArea
		{
			get { return iBarcodeArea; }
			set { iBarcodeArea = value; }
		}

		/// <summary>
		/// The zoom rectangle, filled by CalZoomArea from AutoZoomArea.
		/// </summary>
		public int Left
		{
			get { return iLeft; }
			set { iLeft = value; }
		}

		public int Top
		{
			get { return iTop; }
			set { iTop = value; }
		}

		public int Width
		{
			get { return iWidth; }
			set { iWidth = value; }
		}

		public int Height
		{
			get { return iHeight; }
			set { iHeight = value; }
		}

		/// <summary>
		/// 属于哪个容器。
		/// </summary>
		public ImageArea Parent
		{
			get { return iParent; }
			set { iParent = value; }
		}

		public PageArea()
		{
			PageIndex = 1;
			ClearData();
		}

		/// <summary>
		/// Copies the page index and both areas; the rectangle is worked out again by CalZoomArea.
		/// </summary>
		public void Clone(PageArea Src)
		{
			PageIndex = Src.PageIndex;
			AutoZoomArea = Src.AutoZoomArea;
			BarcodeArea = Src.BarcodeArea;
			Left = Src.Left;
			Top = Src.Top;
			Width = Src.Width;
			Height = Src.Height;
		}

		/// <summary>
		/// Empties both areas and the rectangle; the page index stays.
		/// </summary>
		public void ClearData()
		{
			AutoZoomArea = "";
			BarcodeArea = "";
			Left = 0;
			Top = 0;
			Width = 0;
			Height = 0;
		}

		/// <summary>
		/// 计算放大区域: reads Left, Top, Width and Height from AutoZoomArea. Returns false, and
		/// leaves the rectangle as it was, when the area is empty, is not four numbers, or has no
		/// width or height.
		/// </summary>
		public bool CalZoomArea()
		{
			if (AutoZoomArea == null || AutoZoomArea.Trim().Length <= 0)
				return false;

			string[] values = AutoZoomArea.Split(',');
			if (values.Length != 4)
				return false;

			int[] rect = new int[4];
			for (int i = 0; i < 4; i++)
			{
				if (!int.TryParse(values[i].Trim(), out rect[i]))
					return false;
			}
			if (rect[2] <= 0 || rect[3] <= 0)
				return false;

			Left = rect[0];
			Top = rect[1];
			Width = rect[2];
			Height = rect[3];
			return true;
		}

		/// <summary>
		/// 读取 XML，根据传进来的节点。
		/// </summary>
		/// <param name="PageAreaNode"></param>
		public void LoadXML(XmlNode PageAreaNode)
		{
			try
			{
				foreach (XmlNode subNode in PageAreaNode.ChildNodes)
				{
					switch(subNode.Name)
					{
						case "PageIndex":
							this.PageIndex = System.Convert.ToInt32(subNode.InnerText.ToString());
							break;
						case "AutoZoomArea":
							this.AutoZoomArea = subNode.InnerText.ToString();
							break;
						case "BarcodeArea":
							this.BarcodeArea = subNode.InnerText.ToString();
							break;
						default:
							break;
					}
				}
			}
			catch(Exception err)
			{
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
			XmlNode itemnode, subnode1;

			itemnode = xmlDoc.CreateNode(XmlNodeType.Element, "PageArea", "");

			subnode1 = xmlDoc.CreateNode(XmlNodeType.Element, "PageIndex", "");
			subnode1.InnerText = this.PageIndex.ToString();
			itemnode.AppendChild(subnode1);

			subnode1 = xmlDoc.CreateNode(XmlNodeType.Element, "AutoZoomArea", "");
			subnode1.InnerText = this.AutoZoomArea;
			itemnode.AppendChild(subnode1);

			subnode1 = xmlDoc.CreateNode(XmlNodeType.Element, "BarcodeArea", "");
			subnode1.InnerText = this.BarcodeArea;
			itemnode.AppendChild(subnode1);

			return itemnode;
		}
	}
}
