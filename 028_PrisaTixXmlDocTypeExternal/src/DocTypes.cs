using System;
using System.IO;
using System.Xml;
using System.Collections;

namespace PrisaTix.XmlDocTypeExternal
{
	/// <summary>
	/// A set of document types in insertion order, with a parallel key list of their GUIDs.
	/// </summary>
	public class DocTypes
	{
		/// <summary>
		/// DocType array
		/// </summary>
		private ArrayList mcolDocType;
		private ArrayList mcolKey;
		private long _LastErrorCode;
		private string _LastErrorInfo;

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
		/// Creates an empty DocType collection
		/// </summary>
		public DocTypes() 
		{
			this.LastErrorCode = 0;
			this.LastErrorInfo  = "";
			mcolDocType = new ArrayList();
			mcolKey = new ArrayList();
		}
		/// <summary>
		/// The type marked default; the first type when none is marked, null when there is none.
		/// </summary>
		public DocType DefaultDocType
		{
			get
			{
				DocType objReturn;
				for (int i = 0; i < mcolDocType.Count; i++) 
				{
					objReturn = (DocType)mcolDocType[i];
					if (objReturn.IsDefault) 
						return objReturn;
				}
				return ItemByIndex(0);
			}
		}
		#endregion 

		public int Count 
		{
			get 
			{
				if(mcolDocType != null)
					return mcolDocType.Count;
				else
					return 0;
			}
		}

		private void LocalAdd(DocType obj)
		{
			mcolDocType.Add(obj);
			mcolKey.Add(obj.GUID);
			obj.Parent = this;
		}
		/// <summary>
		/// add DocType in the collection
		/// </summary>
		/// <param name="obj"></param>
		public void Add(DocType obj)
		{
			LocalAdd(obj);
		}
		/// <summary>
		/// clone from other collection
		/// </summary>
		/// <param name="Src"></param>
		public void Clone(DocTypes Src)
		{
			mcolDocType.Clear();
			mcolKey.Clear();
			for(int i=0; i<Src.mcolDocType.Count; i++)
			{
				DocType obj = new DocType();
				obj.Clone((DocType)Src.mcolDocType[i]);
				LocalAdd(obj);
			}
		}
		/// <summary>
		/// remove DocType by GUID
		/// </summary>
		/// <param name="guid"></param>
		public void Remove(string guid)
		{
			for (int i = 0 ; i < mcolDocType.Count ; i++)
			{
				DocType CurrentObj =(DocType)mcolDocType[i];
				if (CurrentObj.GUID == guid)
				{
					mcolDocType.RemoveAt(i) ;
					mcolKey.RemoveAt(i) ;
					break;
				}
			}
		}
		/// <summary>
		/// clear the data in mcolDocType and mcolKey
		/// </summary>
		public void Clear()
		{
			mcolDocType.Clear();
			mcolKey.Clear();
			this.LastErrorCode = 0;
			this.LastErrorInfo = "";
		}
		/// <summary>
		/// get the DocType by GUID
		/// </summary>
		/// <param name="guid"></param>
		/// <returns></returns>
		public DocType Item(string guid)
		{
			DocType objReturn;
			for (int i = 0; i < mcolDocType.Count; i++) 
			{
				objReturn = (DocType)mcolDocType[i];
				if (objReturn.GUID == guid) 
					return objReturn;
			}
			return null;
		}
		/// <summary>
		/// get the DocType by the index order
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public DocType ItemByIndex(int index)
		{
			if(index>=0 && index<mcolDocType.Count)
			{
				return (DocType)mcolDocType[index];
			}
			else
				return null;
		}
		/// <summary>
		/// get the DocType by its English name
		/// </summary>
		/// <param name="docTypeName"></param>
		/// <returns></returns>
		public DocType DocTypeName(string docTypeName)
		{
			DocType objReturn;
			for (int i = 0; i < mcolDocType.Count; i++) 
			{
				objReturn = (DocType)mcolDocType[i];
				if (objReturn.Name.NameEng == docTypeName) 
					return objReturn;
			}
			return null;
		}
		/// <summary>
		/// The position of a type in the list, -1 when it is not there.
		/// </summary>
		public int IndexOf(DocType obj)
		{
			return mcolDocType.IndexOf(obj);
		}

		#region methods load and write as xml
		/// <summary>
		/// Reads the DocType children of the node. Clears first and stops at the first type that
		/// reports an error, keeping the types read before it.
		/// </summary>
		public void LoadXML(XmlNode docTypesNode)
		{
			DocType obj;
			XmlNodeList docTypeNodes = docTypesNode.SelectNodes("DocType");

			try
			{
				this.Clear();
				foreach(XmlNode docTypeNode in docTypeNodes)
				{
					obj = new DocType();
					obj.LoadXML(docTypeNode);
					this.LastErrorCode = obj.LastErrorCode;
					this.LastErrorInfo = obj.LastErrorInfo;
					if(this.LastErrorCode>0) return;
					this.LocalAdd(obj);
				}
			}
			catch(Exception ex)
			{
				this.LastErrorCode = 9000002;
				this.LastErrorInfo = "Fail to load DocTypes, the reason is: " + ex.Message;
			}
		}
		public XmlNode WriteXML(XmlDocument xmlDoc)
		{
			XmlNode rootNode = xmlDoc.CreateNode(XmlNodeType.Element,"DocTypes","");
			for(int i=0;i<Count;i++)
			{
				rootNode.AppendChild(ItemByIndex(i).WriteXML(xmlDoc));
			}
			return rootNode;
		}
		/// <summary>
		/// 输出单证类型文件: writes the set as a UTF-8 file whose root is DocTypes, the form
		/// LoadXML reads back. An existing file is overwritten.
		/// </summary>
		public void OutPutToXml(string xmlFilePath)
		{
			XmlDocument doc = new XmlDocument();
			XmlDeclaration node = doc.CreateXmlDeclaration("1.0", null, null);
			node.Encoding = "UTF-8";
			doc.AppendChild(node);
			doc.AppendChild(this.WriteXML(doc));
			doc.Save(xmlFilePath);
		}
		#endregion
	}
}
