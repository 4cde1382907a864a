/*
 * Represents one document in memory: identity and status flags, an ordered list of pages, the
 * document type with its fields, and a DocTypeSetting holding field settings. Pages are added and
 * removed through AddPage and RemovePage, which keep CurrentPageIndex in step and notify
 * PageCountChangedEvent subscribers. OutPutToXml writes the flags, DocType and DocTypeSetting
 * under a Document root element. LoadXML reads the same elements back and then copies each field
 * setting onto the matching field of the document type. Fields, Details and ImagePath forward to
 * the DocType object, which both constructors create when none is given.
 */
namespace PrisaTix.XmlDocTypeExternal
{
	using System.Collections.Generic;
	using System.IO;
	using System.Xml;
  
	using PrisaTix.XmlDocTypeExternal.DocTypeExternal;

	/// <summary>
	/// 单证对象。
	/// </summary>
	public class XmlTypeDocument 
	{
		/// <summary>
		/// 字段取值方式: not read from the page, read from a barcode, or read by OCR from a zone.
		/// Field.BarcodeType holds these numbers.
		/// </summary>
		public enum BarCodeTypeEnum
		{
			NOTBARCODE = 0,
			BARCODE = 1,
			OCR = 2
		}

		#region 私有成员

		private int iID; //单证ID 0 新增单证，非0表示单证在数据库中的记录ID


		private bool iNeedBarcode; //是否需要条码分拣,临时标记为true，导入时为false, 分拣过的为true
		private bool iIsLoad;//已加载 包含全部页图和影像元数据 可以查看 调整 修改
		private bool iIsAudit;//是否被审核过
		private string iDOCGUID;
		private string iDocLocation;
		
		//导入做的标记
		private int iDocIndex; //单证序号
		
		private int iCurrentPageIndex;//当前显示的图片页索引



		#endregion

		private List<Page> iPages;
		private bool iIsUpdateZone;
		/// <summary>
		/// Backing delegate for PageCountChangedEvent. Only AddPage and RemovePage raise it,
		/// passing the new page count and the current page index.
		/// </summary>
		private PageCountChanged iPageCountChanged=null;

		public event PageCountChanged PageCountChangedEvent
		{
			add
			{
				iPageCountChanged += value;
			}

			remove{
				iPageCountChanged -= value;
			}
		}

		
		public int ID
		{
			get { return iID; }
			set { iID = value; }
		}

		public bool NeedBarcode
		{
			get { return iNeedBarcode; }
			set { iNeedBarcode = value; }
		}

		public bool IsLoad
		{
			get { return iIsLoad; }
			set { iIsLoad = value; }
		}

		public bool IsAudit
		{
			get { return iIsAudit; }
			set { iIsAudit = value; }
		}

		public string   DOCGUID
		{
			get { return iDOCGUID; }
			set { iDOCGUID = value; }
		}

		public string DocLocation
		{
			get { return iDocLocation; }
			set { iDocLocation = value; }
		}


		public int   DocIndex
		{
			get { return iDocIndex; }
			set { iDocIndex = value; }
		}


		/// <summary>
		/// Counts the Pages list, so Pages must not have been set to null.
		/// </summary>
		public int PageCount
		{
			get
			{
				return Pages.Count;
			}
		}

		public int CurrentPageIndex
		{
			get { return iCurrentPageIndex; }
			set { iCurrentPageIndex = value; }
		}


		public List<Page> Pages
		{
			get { return iPages; }
			set { iPages = value; }
		}

		private string mstrMD5Value="";
		public string MD5Value
		{
			get{return this.mstrMD5Value;}
			set{this.mstrMD5Value=value;}
		}

		private string mstrVersion="";
		public string Version
		{
			get{return this.mstrVersion;}
			set{this.mstrVersion=value;}
		}

		private string mstrPath="";
		public string Path
		{
			get{return this.mstrPath;}
			set{this.mstrPath=value;}
		}



		public bool IsUpdateZone
		{
			get { return iIsUpdateZone; }
			set { iIsUpdateZone = value; }
		}

		private DocType docType=null;
		public DocType DocType
		{
			get
			{
				return this.docType;
			}
			set{this.docType=value;}
		}

		/// <summary>
		/// Fields and Details forward to docType. If DocType is later set to null, these properties
		/// throw.
		/// </summary>
		public Fields Fields
		{
			get{return this.docType.Fields;}
		}

		public DocTypes Details
		{
			get{return this.docType.Details;}
		}


		private DocTypeExternal.DocTypeSetting iDocTypeSetting;
		public DocTypeExternal.DocTypeSetting DocTypeSetting
		{
			get { return iDocTypeSetting; }
			set { iDocTypeSetting = value; }
		}


		private XmlDirectoryInfo iDirectoryInfo;
		public XmlDirectoryInfo DirectoryInfo
		{
			get { return iDirectoryInfo; }
			set { iDirectoryInfo = value; }
		}

		/// <summary>
		/// Page numbers are 1-based. With 3 pages the list is 1, 2, 3, and with no pages it is
		/// empty.
		/// </summary>
		public List<int> GetPageNoList()
		{
			List<int> pageNoList = new List<int>();

			for(int i=1;i<=this.PageCount;i++)
			{
				pageNoList.Add(i);
			}
			return pageNoList;
		}

		/// <summary>
		/// A null docType is replaced by a new DocType, so after construction the forwarding
		/// properties have an object to use.
		/// </summary>
		public XmlTypeDocument(DocType docType)
		{
			 
			this.DirectoryInfo = new XmlDirectoryInfo();
		
			// Each new document gets its own GUID. LoadXML replaces it with the stored GUID when
			// the file has a DOCGUID element.
			this.DOCGUID =System.Guid.NewGuid().ToString();
			this.docType =docType;
			ID = 0;
			IsAudit = false;
			IsLoad = false;
			NeedBarcode = true;
			if(this.docType == null)
				this.docType = new DocType();
			this.DocLocation =  "";
			this.DocIndex = 0;
			CurrentPageIndex = 0;
			IsUpdateZone = false;
			DocTypeSetting =new DocTypeExternal.DocTypeSetting();

			Pages = new List<Page>();
		}

		/// <summary>
		/// 构造一个单证。
		/// </summary>
		public XmlTypeDocument()
		{
			this.DOCGUID =System.Guid.NewGuid().ToString();
			this.DirectoryInfo = new XmlDirectoryInfo();
			
		
			ID = 0;
			IsAudit = false;
			IsLoad = false;
			NeedBarcode = true;
			// The docType field is still null at this point, so this constructor always creates a
			// new DocType.
			if(docType == null)
				docType = new DocType();
			this.DocLocation =  "";
			this.DocIndex = 0;
			CurrentPageIndex = 0;
			IsUpdateZone = false;
			Pages = new List<Page>();
			DocTypeSetting =new DocTypeExternal.DocTypeSetting();

		}
		#region 属性

		public string ImagePath
		{
			get{return this.docType.ImagePath;}
			set{this.docType.ImagePath=value;}
		}

		private string iMThumbnailPath;
		/// <summary>
		/// 缩略图目录。
		/// </summary>
		public string ThumbnailPath
		{
			get { return iMThumbnailPath; }
			set { iMThumbnailPath = value; }
		}

		//高清图像目录。
		private string iMDisplayPath;
		public string DisplayPath
		{
			get { return iMDisplayPath; }
			set { iMDisplayPath = value; }
		}

		//原始影像图像目录。
		private string iMHighPath;
		public string HighPath
		{
			get { return iMHighPath; }
			set { iMHighPath = value; }
		}
		#endregion


		#region

		/// <summary>
		/// 克隆单证。
		/// </summary>
		/// <param name="Src"></param>
		public void Clone(XmlTypeDocument Src)
		{


			// Copies into this document's existing DocType object rather than sharing the one in
			// Src.
			this.docType.Clone(Src.docType);
			this.NeedBarcode		=Src.NeedBarcode;
			this.IsAudit			=Src.IsAudit;
			this.IsLoad				=Src.IsLoad;
			this.ID					=Src.ID;
			// A new GUID is generated instead of copying Src.DOCGUID, so the copy has its own
			// identity.
			this.DOCGUID = System.Guid.NewGuid().ToString();
		
			DocLocation		=Src.DocLocation;
			DocIndex		=Src.DocIndex;
			CurrentPageIndex =Src.CurrentPageIndex;
			IsUpdateZone	=Src.IsUpdateZone;

			this.ThumbnailPath=Src.ThumbnailPath;
			this.DisplayPath  =Src.DisplayPath;
			this.HighPath     =Src.HighPath;

			// Each source page is cloned into a new Page constructed with this document, and the
			// clone is appended to Pages.
			Src.Pages.ForEach(delegate(Page item) 
			{
				Page page = new Page(this);
				page.Clone(item);
				Pages.Add(page);
			});

			this.DocTypeSetting.Clone(Src.DocTypeSetting);
	
		}

		#endregion

		/// <summary>
		/// 向单证中添加一页。
		/// </summary>
		/// <param name="page"></param>
		public void AddPage(Page page)
		{
			this.Pages.Add(page);
			// Selects the page just added. For example, with 2 pages already present, the new page
			// sits at index 2 and PageCount becomes 3.
			this.CurrentPageIndex = this.PageCount - 1;

			// Subscribers are called only after the index update, so they receive the final count
			// and index.
			if(this.iPageCountChanged!=null)
				this.iPageCountChanged(this.PageCount,this.CurrentPageIndex);
		}

		/// <summary>
		/// 从单证中删除一页。
		/// </summary>
		/// <param name="page"></param>
		public void RemovePage(Page page)
		{
			this.Pages.Remove(page);
			// Moves the index back only when it now points one past the end. With 3 pages and
			// index 2, removing any page gives count 2 and index 1. Removing the only page while
			// at index 0 sets the index to -1.
			if(CurrentPageIndex== this.PageCount)
				this.CurrentPageIndex = this.PageCount - 1;

			if(iPageCountChanged!=null)
				iPageCountChanged(this.PageCount,this.CurrentPageIndex);
		}

		/// <summary>
		///将模板规则集合中字段设置情况 拷贝到字段中。
		/// </summary>
		/// <param name="templateSetting"></param>
		/// <param name="selDocType"></param>
		private void SynsTemplateSettingToField(DocTypeSetting templateSetting,DocType selDocType)
		{
			// A null setting leaves every field unchanged.
			if(templateSetting != null )
			{
				for(int i =0;i<templateSetting.FieldSettings.Count;i++)
				{
					PrisaTix.XmlDocTypeExternal.FieldExternal.FieldSetting fieldSettings =  templateSetting.FieldSettings.ItemByIndex(i);
					// Matches fields by FieldName and clones the setting into the field's existing
					// FieldSetting object.
					selDocType.Fields.Item(fieldSettings.FieldName).FieldSetting.Clone(fieldSettings);

				}
			}
		}

		/// <summary>
		/// 根据单证信息xml文件 还原单证 一般是已完成单证
		/// </summary>
		/// <param name="DocTypeInfoXmlFile"></param>
		public void LoadXML(string DocTypeInfoXmlFile)//已经完成的单证 读取XML结构
		{
			// If the file does not exist, the method returns silently and the document stays
			// unchanged.
			if(!File.Exists(DocTypeInfoXmlFile)) 
				return;

			XmlDocument doc = new XmlDocument();
			// With no resolver, external resources that the file refers to, such as DTDs, are not
			// fetched during loading.
			doc.XmlResolver = null;
			doc.Load(DocTypeInfoXmlFile);
			// Every element is optional, and a missing one keeps the current value.
			if(doc.DocumentElement.SelectSingleNode("Id")!= null)
				this.ID =System.Convert.ToInt32(doc.DocumentElement.SelectSingleNode("Id").InnerText);

			if(doc.DocumentElement.SelectSingleNode("NeedBarcode")!= null)
				this.NeedBarcode =System.Convert.ToInt32(doc.DocumentElement.SelectSingleNode("NeedBarcode").InnerText)==1;

			if(doc.DocumentElement.SelectSingleNode("IsLoad")!= null)
				this.IsLoad =System.Convert.ToInt32(doc.DocumentElement.SelectSingleNode("IsLoad").InnerText)==1;

			if(doc.DocumentElement.SelectSingleNode("IsAudit")!= null)
				this.IsAudit =System.Convert.ToInt32(doc.DocumentElement.SelectSingleNode("IsAudit").InnerText)==1;

			if(doc.DocumentElement.SelectSingleNode("DOCGUID")!= null)
				this.DOCGUID = doc.DocumentElement.SelectSingleNode("DOCGUID").InnerText.ToString();

			if(doc.DocumentElement.SelectSingleNode("DocLocation")!= null)
				this.DocLocation = doc.DocumentElement.SelectSingleNode("DocLocation").InnerText;
			if(this.DocLocation == null)
				this.DocLocation = "";


			if(doc.DocumentElement.SelectSingleNode("IsUpdateZone")!= null)
				this.IsUpdateZone =System.Convert.ToInt32(doc.DocumentElement.SelectSingleNode("IsUpdateZone").InnerText)==1;

			// DocType must load before the sync below, because the settings are matched to its
			// fields by name.
			this.docType.LoadXML(doc.DocumentElement.SelectSingleNode("DocType"));
			this.DocTypeSetting.LoadXML(doc.DocumentElement.SelectSingleNode("DocTypeSetting"));

			this.SynsTemplateSettingToField(this.DocTypeSetting,this.docType);

		}
		/// <summary>
		/// 把单证信息输出到XML 一般是刚完成 还没有发布的单证。
		/// </summary>
		/// <param name="xmlFilePath"></param>
		public void OutPutToXml(string xmlFilePath)//已经完成的单证 写入xml结构
		{
			//写入完整索引。
			XmlDocument doc = new XmlDocument();
			// The root element is Document, and the UTF-8 declaration is then inserted in front of
			// it.
			doc.LoadXml("<Document></Document>");

			XmlDeclaration node = doc.CreateXmlDeclaration("1.0",null,null);
			node.Encoding="UTF-8";
			XmlElement root = doc.DocumentElement;
			doc.InsertBefore(node, root);

			XmlNode xmlNode;

			// Flags are written as "1" or "0", the form LoadXML expects. The write order differs
			// from LoadXML's read order, which does not matter because elements are found by name.
			xmlNode = doc.CreateNode(XmlNodeType.Element, "Id", "");
			xmlNode.InnerText = this.ID.ToString();
			doc.DocumentElement.AppendChild(xmlNode);

			xmlNode = doc.CreateNode(XmlNodeType.Element, "DOCGUID", "");
			xmlNode.InnerText = this.DOCGUID.ToString();
			doc.DocumentElement.AppendChild(xmlNode);

			xmlNode = doc.CreateNode(XmlNodeType.Element, "NeedBarcode", "");
			xmlNode.InnerText = this.NeedBarcode?"1":"0";
			doc.DocumentElement.AppendChild(xmlNode);

			xmlNode = doc.CreateNode(XmlNodeType.Element, "IsUpdateZone", "");
			xmlNode.InnerText = this.IsUpdateZone?"1":"0";
			doc.DocumentElement.AppendChild(xmlNode);

			xmlNode = doc.CreateNode(XmlNodeType.Element, "IsLoad", "");
			xmlNode.InnerText = this.IsLoad?"1":"0";
			doc.DocumentElement.AppendChild(xmlNode);

			xmlNode = doc.CreateNode(XmlNodeType.Element, "IsAudit", "");
			xmlNode.InnerText = this.IsAudit?"1":"0";
			doc.DocumentElement.AppendChild(xmlNode);

			// Replaces a null location with an empty string, on this object as well, so the
			// element always has text.
			if(this.DocLocation == null)
				this.DocLocation = "";

			xmlNode = doc.CreateNode(XmlNodeType.Element, "DocLocation", "");
			xmlNode.InnerText = this.DocLocation;
			doc.DocumentElement.AppendChild(xmlNode);

			doc.DocumentElement.AppendChild(this.DocType.WriteXML(doc));
			doc.DocumentElement.AppendChild(this.DocTypeSetting.WriteXML(doc));

			// Saving replaces any existing file at xmlFilePath.
			doc.Save(xmlFilePath);
 
		}

	}
}
