using System;
using System.Xml;
using System.Collections;

namespace PrisaTix.XmlDocTypeExternal
{
	/// <summary>
	/// The index fields of a document type in insertion order, with a parallel key list of field
	/// names.
	/// </summary>
	public class Fields
	{
		/// <summary>
		/// Field array
		/// </summary>
		private ArrayList mcolField;
		private ArrayList mcolKey;
		private long _LastErrorCode;
		private string _LastErrorInfo;
		private DocType _Parent;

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
		/// Creates an empty Field collection
		/// </summary>
		public Fields() 
		{
			this.LastErrorCode = 0;
			this.LastErrorInfo  = "";
			mcolField = new ArrayList();
			mcolKey = new ArrayList();
		}
		/// <summary>
		/// The property of parent
		/// </summary>
		public DocType Parent{get{return _Parent;}set{_Parent = value;}}
		#endregion 

		public int Count 
		{
			get 
			{
				if(mcolField != null)
					return mcolField.Count;
				else
					return 0;
			}
		}

		private void LocalAdd(Field obj)
		{
			mcolField.Add(obj);
			mcolKey.Add(obj.FieldName);
			obj.Parent = this;
		}
		/// <summary>
		/// add Field in the collection
		/// </summary>
		/// <param name="obj"></param>
		public void Add(Field obj)
		{
			LocalAdd(obj);
		}
		/// <summary>
		/// clone from other collection
		/// </summary>
		/// <param name="Src"></param>
		public void Clone(Fields Src)
		{
			mcolField.Clear();
			mcolKey.Clear();
			for(int i=0; i<Src.mcolField.Count; i++)
			{
				Field obj = new Field();
				obj.Clone((Field)Src.mcolField[i]);
				LocalAdd(obj);
			}
		}
		/// <summary>
		/// remove Field by fieldName
		/// </summary>
		/// <param name="fieldName"></param>
		public void Remove(string fieldName)
		{
			for (int i = 0 ; i < mcolField.Count ; i++)
			{
				Field CurrentObj =(Field)mcolField[i];
				if (CurrentObj.FieldName == fieldName)
				{
					mcolField.RemoveAt(i) ;
					mcolKey.RemoveAt(i) ;
					break;
				}
			}
		}
		/// <summary>
		/// clear the data in mcolField and mcolKey
		/// </summary>
		public void Clear()
		{
			mcolField.Clear();
			mcolKey.Clear();
			this.LastErrorCode = 0;
			this.LastErrorInfo = "";
		}
		/// <summary>
		/// get the Field by field name
		/// </summary>
		/// <param name="fieldName"></param>
		/// <returns></returns>
		public Field Item(string fieldName)
		{
			Field objReturn;
			for (int i = 0; i < mcolField.Count; i++) 
			{
				objReturn = (Field)mcolField[i];
				if (objReturn.FieldName == fieldName) 
					return objReturn;
			}
			return null;
		}
		/// <summary>
		/// get the Field by the index order
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public Field ItemByIndex(int index)
		{
			if(index<mcolField.Count)
			{
				return (Field)mcolField[index];
			}
			else
				return null;
		}
		/// <summary>
		/// The first field marked as the name field, or null.
		/// </summary>
		public Field NameField()
		{
			Field objReturn;
			for (int i = 0; i < mcolField.Count; i++) 
			{
				objReturn = (Field)mcolField[i];
				if (objReturn.IsNameField) 
					return objReturn;
			}
			return null;
		}
		/// <summary>
		/// The first field whose value names the zone template, or null.
		/// </summary>
		public Field ZoomTemplateField()
		{
			Field objReturn;
			for (int i = 0; i < mcolField.Count; i++) 
			{
				objReturn = (Field)mcolField[i];
				if (objReturn.IsZoomTemplate) 
					return objReturn;
			}
			return null;
		}

		#region methods load and write as xml
		/// <summary>
		/// Clears first and stops at the first field that reports an error, keeping the fields
		/// read before it.
		/// </summary>
		public void LoadXML(XmlNode fieldsNode)
		{
			Field obj;
			XmlNodeList fieldNodes = fieldsNode.SelectNodes("Field");

			try
			{
				this.Clear();
				foreach(XmlNode fieldNode in fieldNodes)
				{
					obj = new Field();
					obj.LoadXML(fieldNode);
					this.LastErrorCode = obj.LastErrorCode;
					this.LastErrorInfo = obj.LastErrorInfo;
					if(this.LastErrorCode>0) return;
					this.LocalAdd(obj);
				}
			}
			catch(Exception ex)
			{
				this.LastErrorCode = 9000002;
				this.LastErrorInfo = "Fail to load Fields, the reason is: " + ex.Message;
			}
		}
		public XmlNode WriteXML(XmlDocument xmlDoc)
		{
			XmlNode rootNode = xmlDoc.CreateNode(XmlNodeType.Element,"Fields","");
			for(int i=0;i<Count;i++)
			{
				rootNode.AppendChild(ItemByIndex(i).WriteXML(xmlDoc));
			}
			return rootNode;
		}
		#endregion
	}
}
