using System;
using System.Xml;
using System.Collections;
using PrisaTix.XmlDocTypeExternal;

namespace PrisaTix.XmlDocTypeExternal.FieldExternal
{
	/// <summary>
	/// The page areas of one field, one entry per page index, with a parallel key list of page
	/// indexes.
	/// </summary>
	public class ImageArea
	{
		/// <summary>
		/// PageArea array
		/// </summary>
		private ArrayList mcolPageArea;
		private ArrayList mcolKey;
		private long _LastErrorCode;
		private string _LastErrorInfo;
		private FieldSetting _Parent; //will be set when doctype is loaded or created
		#region properties
		/// <summary>
		/// The property for last error code
		/// </summary>
		public long LastErrorCode{get{return _LastErrorCode;}set{_LastErrorCode = value;}}
		/// <summary>
		/// The property for last error info
		/// </summary>
		public string LastErrorInfo{get{return _LastErrorInfo;}set{_LastErrorInfo = value;}}
		/// <summary>
		/// The file that holds the pagearea array
		/// </summary>
		public ImageArea() 
		{
			this.LastErrorCode = 0;
			this.LastErrorInfo  = "";
			mcolPageArea = new ArrayList();
			mcolKey = new ArrayList();
		}
		/// <summary>
		/// The property of parent
		/// </summary>
		public FieldSetting  Parent{get{return _Parent;}set{_Parent = value;}}
		/// <summary>
		/// The count of the pagearea
		/// </summary>

		#endregion 

		public int Count 
		{
			get 
			{
				if(mcolPageArea != null)
					return mcolPageArea.Count;
				else
					return 0;
			}
		}

		private void LocalAdd(PageArea obj)
		{
			mcolPageArea.Add(obj);
			mcolKey.Add(obj.PageIndex);
			obj.Parent = this;
		}
		/// <summary>
		/// add pagearea in the collection
		/// </summary>
		/// <param name="obj"></param>
		public void Add(PageArea obj)
		{
			mcolPageArea.Add(obj);
			mcolKey.Add(obj.PageIndex);
			obj.Parent = this;
		}
		/// <summary>
		/// Reuses the area of this page if it exists so a page keeps one entry, and adds a new one
		/// otherwise.
		/// </summary>
		public void AddPageAutoZoom(int pageIndex, string autoZoomArea)
		{
			PageArea CurrentObj = Item(pageIndex);
			if (CurrentObj == null)
			{
				CurrentObj = new PageArea();
				mcolPageArea.Add(CurrentObj);
				// The key is taken before PageIndex is set below, so it holds the new area's
				// default index, not pageIndex.
				mcolKey.Add(CurrentObj.PageIndex);
			}
			CurrentObj.PageIndex = pageIndex;
			CurrentObj.AutoZoomArea = autoZoomArea;
			CurrentObj.Parent = this;
		}
		public void AddPageBarcodeArea(int pageIndex, string barcoeArea)
		{
			PageArea CurrentObj = Item(pageIndex);
			if (CurrentObj == null)
			{
				CurrentObj = new PageArea();
				mcolPageArea.Add(CurrentObj);
				mcolKey.Add(CurrentObj.PageIndex);
			}
			CurrentObj.BarcodeArea = barcoeArea;
			CurrentObj.PageIndex = pageIndex;
			CurrentObj.Parent = this;
		}
		/// <summary>
		/// clone from other collection
		/// </summary>
		/// <param name="Src"></param>
		public void Clone(ImageArea Src)
		{
			mcolPageArea.Clear();
			mcolKey.Clear();
			for(int i=0; i<Src.mcolPageArea.Count; i++)
			{
				PageArea obj = new PageArea();
				obj.Clone((PageArea)Src.mcolPageArea[i]);
				mcolPageArea.Add(obj);
				mcolKey.Add(Src.mcolKey[i]);
			}
		}
		/// <summary>
		/// remove pagearea by PageIndex
		/// </summary>
		/// <param name="PageIndex"></param>
		public void Remove(int PageIndex)
		{
			int i;
			for (i = 0 ; i < mcolPageArea.Count ; i++)
			{
				PageArea CurrentObj =(PageArea)mcolPageArea[i];
				if (CurrentObj.PageIndex == PageIndex)
				{
					mcolPageArea.RemoveAt(i) ;
					mcolKey.RemoveAt(i) ;
					break;
				}
			}
			for (i = 0; i<mcolPageArea.Count; i++)
			{
				PageArea CurrentObj =(PageArea)mcolPageArea[i];
				CurrentObj.PageIndex = i+1;
				mcolKey[i] = i+1;
			}
		}
		/// <summary>
		/// clear the data in mcolPageArea and mcolKey
		/// </summary>
		public void Clear()
		{
			mcolPageArea.Clear();
			mcolKey.Clear();
			this.LastErrorCode = 0;
			this.LastErrorInfo = "";
		}
		public void ClearData()
		{
			PageArea CurrentObj;
			for (int i = 0 ; i < mcolPageArea.Count ; i++)
			{
				CurrentObj =(PageArea)mcolPageArea[i];
				CurrentObj.ClearData();
			}
		}
		/// <summary>
		/// get the pagearea by PageIndex
		/// </summary>
		/// <param name="PageIndex"></param>
		/// <returns></returns>
		public PageArea Item(int PageIndex)
		{
			PageArea objReturn;
			for (int i = 0; i < mcolPageArea.Count; i++) 
			{
				objReturn = (PageArea)mcolPageArea[i];
				if (objReturn.PageIndex == PageIndex) 
					return objReturn;
			}
			return null;
		}
		/// <summary>
		/// get the pagearea by the index order
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public PageArea ItemByIndex(int index)
		{
			if(index<mcolPageArea.Count)
			{
				return (PageArea)mcolPageArea[index];
			}
			else
				return null;
		}

		#region methods load and write as xml
		/// <summary>
		/// Clears first and stops at the first area that reports an error, keeping the areas read
		/// so far.
		/// </summary>
		public void LoadXML(XmlNode pageAreaNode)
		{
			PageArea obj = new  PageArea();
			XmlNodeList settingNodes = pageAreaNode.SelectNodes("PageArea");
			
			try
			{
				this.Clear();
				foreach(XmlNode settingNode in settingNodes)
				{
					obj = new  PageArea();
					obj.LoadXML(settingNode);
					this.LastErrorCode = obj.LastErrorCode;
					this.LastErrorInfo = obj.LastErrorInfo;
					if(this.LastErrorCode>0) return;
					this.LocalAdd(obj);
				}
			}
			catch(Exception ex)
			{
				this.LastErrorCode = 9000002;
				this.LastErrorInfo = "Fail to load imageArea, the reason is: " + ex.Message;
			}
		}
		public XmlNode WriteXML(XmlDocument xmlDoc)
		{
			XmlNode rootNode = xmlDoc.CreateNode(XmlNodeType.Element,"ImageArea","");
			XmlNode childNode;
			PageArea obj;
			for(int i=0;i<Count;i++)
			{
				obj = ItemByIndex(i);
				childNode = obj.WriteXML(xmlDoc);
				rootNode.AppendChild(childNode);
			}
			return rootNode;
		}
		#endregion
	}
}
