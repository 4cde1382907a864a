using System;
using System.Xml;
using System.Collections;
using PrisaTix.XmlDocTypeExternal;

namespace PrisaTix.XmlDocTypeExternal.DocTypeExternal
{
	
	/// <summary>
	/// The split rules of a document type, one per document type name, with a parallel key list of
	/// those names.
	/// </summary>
	public class DocTypeSplitRules
	{
		/// <summary>
		/// DocTypeSplitRule array
		/// </summary>
		private ArrayList mcolDocTypeSplitRule;
		private ArrayList mcolKey;
		private long _LastErrorCode;
		private string _LastErrorInfo;
		private DocType _Parent;
		private DocTypeSplitRule _CurrentDocTypeSplitRule;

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
		/// Creates an empty DocTypeSplitRule collection
		/// </summary>
		public DocTypeSplitRules() 
		{
			this.LastErrorCode = 0;
			this.LastErrorInfo  = "";
			mcolDocTypeSplitRule = new ArrayList();
			mcolKey = new ArrayList();
			
		}
		/// <summary>
		/// The property of parent
		/// </summary>
		public DocType Parent{get{return _Parent;}set{_Parent = value;}}
		/// <summary>
		/// The property of the current DocTypeSplitRule
		/// </summary>
		public DocTypeSplitRule CurrentDocTypeSplitRule{get{return _CurrentDocTypeSplitRule;} set{_CurrentDocTypeSplitRule = value;}}
		/// <summary>
		/// The count of the DocTypeSplitRule
		/// </summary>

		#endregion 

		public int Count 
		{
			get 
			{
				if(mcolDocTypeSplitRule != null)
					return mcolDocTypeSplitRule.Count;
				else
					return 0;
			}
		}

		private void LocalAdd(DocTypeSplitRule obj)
		{
			mcolDocTypeSplitRule.Add(obj);
			mcolKey.Add(obj.DocTypeName);
			obj.Parent = this;
		}
		/// <summary>
		/// add DocTypeSplitRule in the collection
		/// </summary>
		/// <param name="obj"></param>
		public void Add(DocTypeSplitRule obj)
		{
			mcolDocTypeSplitRule.Add(obj);
			mcolKey.Add(obj.DocTypeName);
			obj.Parent = this;
		}
		/// <summary>
		/// clone from other collection
		/// </summary>
		/// <param name="Src"></param>
		public void Clone(DocTypeSplitRules Src)
		{
			mcolDocTypeSplitRule.Clear();
			mcolKey.Clear();
			for(int i=0; i<Src.mcolDocTypeSplitRule.Count; i++)
			{
				DocTypeSplitRule obj = new DocTypeSplitRule();
				obj.Clone((DocTypeSplitRule)Src.mcolDocTypeSplitRule[i]);
				mcolDocTypeSplitRule.Add(obj);
				mcolKey.Add(Src.mcolKey[i]);
			}
		}
		/// <summary>
		/// remove DocTypeSplitRule by DocTypeName
		/// </summary>
		/// <param name="DocTypeName"></param>
		public void Remove(string DocTypeName)
		{
			for (int i = 0 ; i < mcolDocTypeSplitRule.Count ; i++)
			{
				DocTypeSplitRule CurrentObj =(DocTypeSplitRule)mcolDocTypeSplitRule[i];
				if (CurrentObj.DocTypeName == DocTypeName)
				{
					mcolDocTypeSplitRule.RemoveAt(i) ;
					mcolKey.RemoveAt(i) ;
					break;
				}
			}
		}
		/// <summary>
		/// clear the data in mcolDocTypeSplitRule and mcolKey
		/// </summary>
		public void Clear()
		{
			mcolDocTypeSplitRule.Clear();
			mcolKey.Clear();
			this.LastErrorCode = 0;
			this.LastErrorInfo = "";
		}
		/// <summary>
		/// Clears the contents of each rule but keeps the rules in the list.
		/// </summary>
		public void ClearData()
		{
			DocTypeSplitRule CurrentObj;
			for (int i = 0 ; i < mcolDocTypeSplitRule.Count ; i++)
			{
				CurrentObj =(DocTypeSplitRule)mcolDocTypeSplitRule[i];
				CurrentObj.Clear();
			}
		}
		/// <summary>
		/// get the DocTypeSplitRule by DocTypeName
		/// </summary>
		/// <param name="DocTypeName"></param>
		/// <returns></returns>
		public DocTypeSplitRule Item(string DocTypeName)
		{
			DocTypeSplitRule objReturn;
			for (int i = 0; i < mcolDocTypeSplitRule.Count; i++) 
			{
				objReturn = (DocTypeSplitRule)mcolDocTypeSplitRule[i];
				if (objReturn.DocTypeName == DocTypeName) 
					return objReturn;
			}
			return null;
		}
		/// <summary>
		/// get the DocTypeSplitRule by the index order
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public DocTypeSplitRule ItemByIndex(int index)
		{
			if(index<mcolDocTypeSplitRule.Count)
			{
				return (DocTypeSplitRule)mcolDocTypeSplitRule[index];
			}
			else
				return null;
		}

		#region methods load and write as xml
		/// <summary>
		/// Clears first and stops at the first rule that reports an error. With no rule nodes, the
		/// unused object supplies a zero error code.
		/// </summary>
		public void LoadXML(XmlNode docTypeSplitRulesNode)
		{
			DocTypeSplitRule obj = new  DocTypeSplitRule();
			XmlNodeList settingNodes = docTypeSplitRulesNode.SelectNodes("DocTypeSplitRule");
			
			try
			{
				this.Clear();
				foreach(XmlNode settingNode in settingNodes)
				{
					obj = new  DocTypeSplitRule();
					obj.LoadXML(settingNode);
					this.LastErrorCode = obj.LastErrorCode;
					this.LastErrorInfo = obj.LastErrorInfo;
					if(this.LastErrorCode>0) return;
					this.LocalAdd(obj);
				}
				this.LastErrorCode = obj.LastErrorCode;
				this.LastErrorInfo = obj.LastErrorInfo;
				if(this.LastErrorCode>0) return;
			}
			catch(Exception ex)
			{
				this.LastErrorCode = 9000002;
				this.LastErrorInfo = "Fail to load DocTypeSplitRules, the reason is: " + ex.Message;
			}
		}
		/// <summary>
		/// Rules without index conditions or without a document type name are left out, so they are
		/// lost after a save and reload.
		/// </summary>
		public XmlNode WriteXML(XmlDocument xmlDoc)
		{
			XmlNode rootNode = xmlDoc.CreateNode(XmlNodeType.Element,"DocTypeSplitRules","");
			XmlNode childNode;
			DocTypeSplitRule obj;
			for(int i=0;i<Count;i++)
			{
				obj = ItemByIndex(i);
				if(obj.IndexConditionRules.Count <= 0) continue;
				if(obj.DocTypeName == null || obj.DocTypeName.Length <= 0) continue;
				childNode = obj.WriteXML(xmlDoc);
				rootNode.AppendChild(childNode);				
			}
			return rootNode;
		}
		#endregion
	}
}
