using System;
using System.Xml;
using System.Collections;
using PrisaTix.XmlDocTypeExternal.FieldExternal;

namespace PrisaTix.XmlDocTypeExternal.DocTypeExternal
{
	/// <summary>
	/// The per-field settings of one template, in insertion order, with a parallel key list of
	/// field names.
	/// </summary>
	public class FieldSettings
	{
		/// <summary>
		/// fieldSetting array
		/// </summary>
		private ArrayList mcolFieldSetting;
		private ArrayList mcolKey;
		private long _LastErrorCode;
		private string _LastErrorInfo;
		private DocTypeSetting _Parent;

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
		/// The file that holds the fieldsetting array
		/// </summary>
		public FieldSettings() 
		{
			this.LastErrorCode = 0;
			this.LastErrorInfo  = "";
			mcolFieldSetting = new ArrayList();
			mcolKey = new ArrayList();
		}
		/// <summary>
		/// The property of parent
		/// </summary>
		public DocTypeSetting  Parent{get{return _Parent;}set{_Parent = value;}}
		/// <summary>
		/// The count of the fieldsetting
		/// </summary>

		#endregion 

		public int Count 
		{
			get 
			{
				if(mcolFieldSetting != null)
					return mcolFieldSetting.Count;
				else
					return 0;
			}
		}

		private void LocalAdd(FieldExternal.FieldSetting obj)
		{
			mcolFieldSetting.Add(obj);
			mcolKey.Add(obj.FieldName);
			obj.Parent = this;
		}
		/// <summary>
		/// add fieldsettings in the collection
		/// </summary>
		/// <param name="obj"></param>
		public void Add(FieldExternal.FieldSetting obj)
		{
			mcolFieldSetting.Add(obj);
			mcolKey.Add(obj.FieldName);
			obj.Parent = this;
		}
		/// <summary>
		/// clone from other collection
		/// </summary>
		/// <param name="Src"></param>
		public void Clone(FieldSettings Src)
		{
			mcolFieldSetting.Clear();
			mcolKey.Clear();
			for(int i=0; i<Src.mcolFieldSetting.Count; i++)
			{
				FieldExternal.FieldSetting obj = new FieldExternal.FieldSetting();
				obj.Clone((FieldExternal.FieldSetting)Src.mcolFieldSetting[i]);
				mcolFieldSetting.Add(obj);
				mcolKey.Add(Src.mcolKey[i]);
			}
		}
		/// <summary>
		/// remove fieldsetting by fieldName
		/// </summary>
		/// <param name="fieldName"></param>
		public void Remove(string fieldName)
		{
			for (int i = 0 ; i < mcolFieldSetting.Count ; i++)
			{
				FieldExternal.FieldSetting CurrentObj =(FieldExternal.FieldSetting)mcolFieldSetting[i];
				if (CurrentObj.FieldName == fieldName)
				{
					mcolFieldSetting.RemoveAt(i) ;
					mcolKey.RemoveAt(i) ;
					break;
				}
			}
		}
		/// <summary>
		/// clear the data in mcolFieldSetting and mcolKey
		/// </summary>
		public void Clear()
		{
			mcolFieldSetting.Clear();
			mcolKey.Clear();
			this.LastErrorCode = 0;
			this.LastErrorInfo = "";
		}
		public void ClearData()
		{
			FieldExternal.FieldSetting CurrentObj;
			for (int i = 0 ; i < mcolFieldSetting.Count ; i++)
			{
				CurrentObj =(FieldExternal.FieldSetting)mcolFieldSetting[i];
				CurrentObj.ClearData();
			}
		}
		/// <summary>
		/// get the fieldsetting by field name
		/// </summary>
		/// <param name="fieldName"></param>
		/// <returns></returns>
		public FieldExternal.FieldSetting Item(string fieldName)
		{
			FieldExternal.FieldSetting objReturn;
			for (int i = 0; i < mcolFieldSetting.Count; i++) 
			{
				objReturn = (FieldExternal.FieldSetting)mcolFieldSetting[i];
				if (objReturn.FieldName == fieldName) 
					return objReturn;
			}
			return null;
		}
		/// <summary>
		/// get the fieldsetting by the index order
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public FieldExternal.FieldSetting ItemByIndex(int index)
		{
			if(index<mcolFieldSetting.Count)
			{
				return (FieldExternal.FieldSetting)mcolFieldSetting[index];
			}
			else
				return null;
		}

		#region methods load and write as xml
		/// <summary>
		/// Clears first and stops at the first field that reports an error, keeping the fields read
		/// before it.
		/// </summary>
		public void LoadXML(XmlNode fieldSettingNode)
		{
			FieldExternal.FieldSetting obj = new  FieldExternal.FieldSetting();
			XmlNodeList settingNodes = fieldSettingNode.SelectNodes("FieldSetting");
			
			try
			{
				this.Clear();
				foreach(XmlNode settingNode in settingNodes)
				{
					obj = new  FieldExternal.FieldSetting();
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
				this.LastErrorInfo = "Fail to load FieldSettings, the reason is: " + ex.Message;
			}
		}
		/// <summary>
		/// Renumbers each field's Id from 1 in list order while writing, so Ids change on the live
		/// objects after a removal.
		/// </summary>
		public XmlNode WriteXML(XmlDocument xmlDoc)
		{
			XmlNode rootNode = xmlDoc.CreateNode(XmlNodeType.Element,"FieldSettings","");
			XmlNode childNode;
			FieldExternal.FieldSetting obj;
			for(int i=0;i<Count;i++)
			{
				obj = ItemByIndex(i);
				obj.Id = (i+1).ToString();
				childNode = obj.WriteXML(xmlDoc);
				rootNode.AppendChild(childNode);
			}
			return rootNode;
		}
		#endregion
	}
	/// <summary>
	/// A two-dimensional barcode rule: a barcode type and the field values it splits into, keyed by
	/// position from 1.
	/// </summary>
	public class D2BarcodeRule
	{
		private long _LastErrorCode;
		private string _LastErrorInfo;
		private DocType _Parent;
		private int _BarcodeType;
		private SortedList _FieldSplits;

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
		/// Creates an empty rule
		/// </summary>
		public D2BarcodeRule() 
		{
			LastErrorCode = 0;
			LastErrorInfo = "";
			BarcodeType = 0;
			FieldSplits = new SortedList();
		}
		/// <summary>
		/// The property of parent
		/// </summary>
		public DocType  Parent{get{return _Parent;}set{_Parent = value;}}
		/// <summary>
		/// The property for barcode type
		/// </summary>
		public int BarcodeType{get{return _BarcodeType;}set{_BarcodeType = value;}}
		/// <summary>
		/// A list of field split values keyed by their order.
		/// </summary>
		public SortedList FieldSplits{get{return _FieldSplits;}set{_FieldSplits = value;}}
		#endregion 
		public int Count 
		{
			get 
			{
				if(FieldSplits != null)
					return FieldSplits.Count;
				else
					return 0;
			}
		}
		/// <summary>
		/// clone the field splits from other rule
		/// </summary>
		/// <param name="Src"></param>
		public void Clone(D2BarcodeRule Src)
		{
			FieldSplits.Clear();
			foreach(DictionaryEntry fieldSplit in Src.FieldSplits)
			{
				FieldSplits.Add(fieldSplit.Key, fieldSplit.Value);				
			}
		}
		/// <summary>
		/// clear the barcode type, the field splits and the last error
		/// </summary>
		public void Clear()
		{
			BarcodeType = 0;
			FieldSplits.Clear();
			LastErrorCode = 0;
			LastErrorInfo = "";
		}
	
		#region methods load and write as xml
		/// <summary>
		/// Does not clear first, so loading into a rule that already has splits with the same keys
		/// throws and sets error 9000001.
		/// </summary>
		public void LoadXML(XmlNode d2BarcodeRule)
		{	
			try
			{	
			
				foreach(XmlNode childNode in d2BarcodeRule.ChildNodes)
				{
					switch(childNode.Name)
					{
						case "BarcodeType":
							// An empty BarcodeType means 0; text that is not a number throws and
							// sets the error.
							if (childNode.InnerText == "")
							{BarcodeType = 0;continue;}
							else
								BarcodeType = Convert.ToInt32(childNode.InnerText.ToString());
							continue;
						case "FieldSplits":
							string spliterOrder = childNode.InnerText.ToString();
							// Values are split on '|' and keyed from 1, so "A|B" gives 1=A and
							// 2=B; an empty text gives one empty split.
							string [] Splits = spliterOrder.Split('|');
							for (int i=0; i < Splits.Length; i++)
							{                
								FieldSplits.Add(i+1, Splits[i]);
							}
							continue;

					}
				}
			}
			catch(Exception ex)
			{
				this.LastErrorCode = 9000001;
				this.LastErrorInfo = "Fail to D2BarcodeRule, the reason is: " + ex.Message;
			}
		}
		
		/// <summary>
		/// Joins the splits with '|' in key order, the form LoadXML reads back.
		/// </summary>
		public XmlNode WriteXML(XmlDocument xmlDoc)
		{
			XmlNode childNode;
			XmlNode rootNode = xmlDoc.CreateNode(XmlNodeType.Element,"D2BarcodeRule","");
			childNode = xmlDoc.CreateNode(XmlNodeType.Element,"BarcodeType","");
			childNode.InnerText = BarcodeType.ToString();
			rootNode.AppendChild(childNode);
			string FieldSplitsValue="";
			foreach(DictionaryEntry sortNo in FieldSplits)
			{
				if (FieldSplitsValue.Length>0)
					FieldSplitsValue = FieldSplitsValue + "|" + sortNo.Value;
				else
					FieldSplitsValue = FieldSplitsValue + sortNo.Value;
			}
			childNode = xmlDoc.CreateNode(XmlNodeType.Element,"FieldSplits","");
			childNode.InnerText = FieldSplitsValue;
			rootNode.AppendChild(childNode);
			return rootNode;
		}
		#endregion
	}
}
