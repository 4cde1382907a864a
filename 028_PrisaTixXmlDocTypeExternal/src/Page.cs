/*
 * Holds one page of an XmlTypeDocument, with a generated GUID, its image path, its index and
 * last-error fields, plus a copy method that takes over another page's path and index.
 */
using System;
using PrisaTix.XmlDocTypeExternal.DocTypeExternal ;

namespace PrisaTix.XmlDocTypeExternal
{
	public class Page
	{
		private string _PageGUID;
		private string _ImagePath;
		private int _PageIndex;
		private long _LastErrorCode;
		private string _LastErrorInfo;
		private XmlTypeDocument _Parent;

		public string PageGUID { get { return _PageGUID; } set { _PageGUID = value; } }
		public string ImagePath { get { return _ImagePath; } set { _ImagePath = value; } }
		public int PageIndex { get { return _PageIndex; } set { _PageIndex = value; } }
		public long LastErrorCode { get { return _LastErrorCode; } set { _LastErrorCode = value; } }
		public string LastErrorInfo { get { return _LastErrorInfo; } set { _LastErrorInfo = value; } }
		public XmlTypeDocument Parent { get { return _Parent; } set {_Parent = value;}}

		public Page(XmlTypeDocument parent)
		{
			// Each new page gets a fresh GUID string, an empty path and index 0.
			PageGUID = System.Guid.NewGuid().ToString();
			ImagePath = "";
			PageIndex = 0;
			Parent = parent;
		}
		public void Clone(Page src)
		{
			// The copy gets a new GUID rather than the source's, and its Parent and error fields
			// stay unchanged.
			PageGUID = System.Guid.NewGuid().ToString();
			ImagePath = src.ImagePath;
			PageIndex = src.PageIndex;
		}
	}
}
