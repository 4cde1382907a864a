using System;
using System.Xml;
using System.Collections;
using System.Collections.Generic;

namespace PrisaTix.XmlDocTypeExternal.DocTypeExternal
{
	/// <summary>
	/// The conditions of one split rule, in insertion order, with a parallel key list of field
	/// names.
	/// </summary>
	public class IndexConditionRules
	{
		/// <summary>
		/// IndexConditionRule array
		/// </summary>
		private ArrayList mcolIndexConditionRule;
		private ArrayList mcolKey;
		private long _LastErrorCode;
		private string _LastErrorInfo;
		private DocTypeSplitRule _Parent;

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
		/// Creates an empty IndexConditionRule collection
		/// </summary>
		public IndexConditionRules() 
		{
			this.LastErrorCode = 0;
			this.LastErrorInfo  = "";
			mcolIndexConditionRule = new ArrayList();
			mcolKey = new ArrayList();
		}
		/// <summary>
		/// The property of parent
		/// </summary>
		public DocTypeSplitRule Parent{get{return _Parent;}set{_Parent = value;}}
		#endregion 

		public int Count 
		{
			get 
			{
				if(mcolIndexConditionRule != null)
					return mcolIndexConditionRule.Count;
				else
					return 0;
			}
		}

		private void LocalAdd(IndexConditionRule obj)
		{
			mcolIndexConditionRule.Add(obj);
			mcolKey.Add(obj.FieldName);
			obj.Parent = this;
		}
		/// <summary>
		/// add IndexConditionRule in the collection
		/// </summary>
		/// <param name="obj"></param>
		public void Add(IndexConditionRule obj)
		{
			LocalAdd(obj);
		}
		/// <summary>
		/// clone from other collection
		/// </summary>
		/// <param name="Src"></param>
		public void Clone(IndexConditionRules Src)
		{
			mcolIndexConditionRule.Clear();
			mcolKey.Clear();
			for(int i=0; i<Src.mcolIndexConditionRule.Count; i++)
			{
				IndexConditionRule obj = new IndexConditionRule();
				obj.Clone((IndexConditionRule)Src.mcolIndexConditionRule[i]);
				LocalAdd(obj);
			}
		}
		/// <summary>
		/// remove the first IndexConditionRule of a field
		/// </summary>
		/// <param name="fieldName"></param>
		public void Remove(string fieldName)
		{
			for (int i = 0 ; i < mcolIndexConditionRule.Count ; i++)
			{
				IndexConditionRule CurrentObj =(IndexConditionRule)mcolIndexConditionRule[i];
				if (CurrentObj.FieldName == fieldName)
				{
					mcolIndexConditionRule.RemoveAt(i) ;
					mcolKey.RemoveAt(i) ;
					break;
				}
			}
		}
		/// <summary>
		/// clear the data in mcolIndexConditionRule and mcolKey
		/// </summary>
		public void Clear()
		{
			mcolIndexConditionRule.Clear();
			mcolKey.Clear();
			this.LastErrorCode = 0;
			this.LastErrorInfo = "";
		}
		/// <summary>
		/// get the first IndexConditionRule of a field
		/// </summary>
		/// <param name="fieldName"></param>
		/// <returns></returns>
		public IndexConditionRule ItemByFieldName(string fieldName)
		{
			IndexConditionRule objReturn;
			for (int i = 0; i < mcolIndexConditionRule.Count; i++) 
			{
				objReturn = (IndexConditionRule)mcolIndexConditionRule[i];
				if (objReturn.FieldName == fieldName) 
					return objReturn;
			}
			return null;
		}
		/// <summary>
		/// get the IndexConditionRule by the index order
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public IndexConditionRule ItemByIndex(int index)
		{
			if(index<mcolIndexConditionRule.Count)
			{
				return (IndexConditionRule)mcolIndexConditionRule[index];
			}
			else
				return null;
		}
		/// <summary>
		/// The rules joined by AND, in list order.
		/// </summary>
		public List<IndexConditionRule> ItemsByAndRelation()
		{
			List<IndexConditionRule> items = new List<IndexConditionRule>();
			foreach (IndexConditionRule obj in mcolIndexConditionRule)
			{
				if (obj.IsAndRelation)
					items.Add(obj);
			}
			return items;
		}
		/// <summary>
		/// The rules joined by OR, in list order.
		/// </summary>
		public List<IndexConditionRule> ItemsByOrRelation()
		{
			List<IndexConditionRule> items = new List<IndexConditionRule>();
			foreach (IndexConditionRule obj in mcolIndexConditionRule)
			{
				if (!obj.IsAndRelation)
					items.Add(obj);
			}
			return items;
		}

		#region methods load and write as xml
		/// <summary>
		/// Clears first and stops at the first rule that reports an error, keeping the rules read
		/// before it.
		/// </summary>
		public void LoadXML(XmlNode indexConditionRulesNode)
		{
			IndexConditionRule obj;
			XmlNodeList ruleNodes = indexConditionRulesNode.SelectNodes("IndexConditionRule");

			try
			{
				this.Clear();
				foreach(XmlNode ruleNode in ruleNodes)
				{
					obj = new IndexConditionRule();
					obj.LoadXML(ruleNode);
					this.LastErrorCode = obj.LastErrorCode;
					this.LastErrorInfo = obj.LastErrorInfo;
					if(this.LastErrorCode>0) return;
					this.LocalAdd(obj);
				}
			}
			catch(Exception ex)
			{
				this.LastErrorCode = 9000002;
				this.LastErrorInfo = "Fail to load IndexConditionRules, the reason is: " + ex.Message;
			}
		}
		public XmlNode WriteXML(XmlDocument xmlDoc)
		{
			XmlNode rootNode = xmlDoc.CreateNode(XmlNodeType.Element,"IndexConditionRules","");
			for(int i=0;i<Count;i++)
			{
				rootNode.AppendChild(ItemByIndex(i).WriteXML(xmlDoc));
			}
			return rootNode;
		}
		#endregion
	}
}
