using System;
using System.Xml;
using System.Collections;

namespace PrisaTix.XmlDocTypeExternal.DocTypeExternal
{
	/// <summary>
	/// The rules that pick a template by a field's value, in insertion order, with a parallel key
	/// list of template names.
	/// </summary>
	public class TemplateRules
	{
		/// <summary>
		/// TemplateRule array
		/// </summary>
		private ArrayList mcolTemplateRule;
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
		/// Creates an empty TemplateRule collection
		/// </summary>
		public TemplateRules() 
		{
			this.LastErrorCode = 0;
			this.LastErrorInfo  = "";
			mcolTemplateRule = new ArrayList();
			mcolKey = new ArrayList();
		}
		#endregion 

		public int Count 
		{
			get 
			{
				if(mcolTemplateRule != null)
					return mcolTemplateRule.Count;
				else
					return 0;
			}
		}

		private void LocalAdd(TemplateRule obj)
		{
			mcolTemplateRule.Add(obj);
			mcolKey.Add(obj.TemplateName);
			obj.Parent = this;
		}
		/// <summary>
		/// add TemplateRule in the collection
		/// </summary>
		/// <param name="obj"></param>
		public void Add(TemplateRule obj)
		{
			LocalAdd(obj);
		}
		/// <summary>
		/// clear the data in mcolTemplateRule and mcolKey
		/// </summary>
		public void Clear()
		{
			mcolTemplateRule.Clear();
			mcolKey.Clear();
			this.LastErrorCode = 0;
			this.LastErrorInfo = "";
		}
		/// <summary>
		/// get the TemplateRule by the index order
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public TemplateRule ItemByIndex(int index)
		{
			if(index<mcolTemplateRule.Count)
			{
				return (TemplateRule)mcolTemplateRule[index];
			}
			else
				return null;
		}

		#region methods load and write as xml
		/// <summary>
		/// Clears first and stops at the first rule that reports an error. A missing node leaves
		/// the collection empty.
		/// </summary>
		public void LoadXML(XmlNode templateRulesNode)
		{
			TemplateRule obj;
			try
			{
				this.Clear();
				if(templateRulesNode == null) return;
				foreach(XmlNode ruleNode in templateRulesNode.SelectNodes("TemplateRule"))
				{
					obj = new TemplateRule();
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
				this.LastErrorInfo = "Fail to load TemplateRules, the reason is: " + ex.Message;
			}
		}
		public XmlNode WriteXML(XmlDocument xmlDoc)
		{
			XmlNode rootNode = xmlDoc.CreateNode(XmlNodeType.Element,"TemplateRules","");
			for(int i=0;i<Count;i++)
			{
				rootNode.AppendChild(ItemByIndex(i).WriteXML(xmlDoc));
			}
			return rootNode;
		}
		#endregion
	}
}
