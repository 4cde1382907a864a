using System;
using System.Xml;
using System.Collections;
using PrisaTix.XmlDocTypeExternal;

namespace PrisaTix.XmlDocTypeExternal.DocTypeExternal
{
	/// <summary>
	/// Holds the templates of a document type in insertion order, with a parallel list of template
	/// names that must stay the same length and order.
	/// </summary>
	public class DocTypeSettings
	{
		/// <summary>
		/// DocTypeSetting array
		/// </summary>
		private ArrayList mcolDocTypeSetting;
		private ArrayList mcolKey;
		private long _LastErrorCode;
		private string _LastErrorInfo;
		private DocType _Parent; //will be set when doctype is loaded or created
		private DocTypeSetting _CurrentDocTypeSetting; //for hold the current DocTypeSettingInfo
		private TemplateRules _TemplateRules;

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
		/// The file that holds the doctypesetting array
		/// </summary>
		public DocTypeSettings() 
		{
			this.LastErrorCode = 0;
			this.LastErrorInfo  = "";
			mcolDocTypeSetting = new ArrayList();
			mcolKey = new ArrayList();
			TemplateRules = new TemplateRules(); 
		}
		/// <summary>
		/// The property of parent
		/// </summary>
		public DocType Parent{get{return _Parent;}set{_Parent = value;}}
		/// <summary>
		/// The property of TemplateRules
		/// </summary>
		public TemplateRules TemplateRules{get{return _TemplateRules;} set {_TemplateRules = value;}}
		/// <summary>
		/// The property of DocTypeSettingInfo
		/// </summary>
		public DocTypeSetting CurrentDocTypeSetting{get{return _CurrentDocTypeSetting;} set{_CurrentDocTypeSetting = value;}}
		/// <summary>
		/// The count of the DocTypeSetting
		/// </summary>

		#endregion 

		public int Count 
		{
			get 
			{
				if(mcolDocTypeSetting != null)
					return mcolDocTypeSetting.Count;
				else
					return 0;
			}
		}

		/// <summary>
		/// Sets Parent back to this collection so each setting can reach the document type through
		/// it.
		/// </summary>
		private void LocalAdd(DocTypeSetting obj)
		{
			mcolDocTypeSetting.Add(obj);
			mcolKey.Add(obj.TemplateName);
			obj.Parent = this;
		}
		/// <summary>
		/// add DocTypeDettingInformation in the collection
		/// </summary>
		/// <param name="obj"></param>
		public void Add(DocTypeSetting obj)
		{
			mcolDocTypeSetting.Add(obj);
			mcolKey.Add(obj.TemplateName);
			obj.Parent = this;
		}
		/// <summary>
		/// clone from other collection
		/// </summary>
		/// <param name="Src"></param>
		public void Clone(DocTypeSettings Src)
		{
			mcolDocTypeSetting.Clear();
			mcolKey.Clear();
			for(int i=0; i<Src.mcolDocTypeSetting.Count; i++)
			{
				DocTypeSetting obj = new DocTypeSetting();
				obj.Clone((DocTypeSetting)Src.mcolDocTypeSetting[i]);
				mcolDocTypeSetting.Add(obj);
				mcolKey.Add(Src.mcolKey[i]);
			}
		}
		/// <summary>
		/// remove DocTypeSettingInfo by TemplateName
		/// </summary>
		/// <param name="TemplateName"></param>
		public void Remove(string TemplateName)
		{
			for (int i = 0 ; i < mcolDocTypeSetting.Count ; i++)
			{
				DocTypeSetting CurrentObj =(DocTypeSetting)mcolDocTypeSetting[i];
				if (CurrentObj.TemplateName == TemplateName)
				{
					mcolDocTypeSetting.RemoveAt(i) ;
					mcolKey.RemoveAt(i) ;
					break;
				}
			}
		}
		/// <summary>
		/// clear the data in mcolDocTypeSetting and mcolKey
		/// </summary>
		public void Clear()
		{
			mcolDocTypeSetting.Clear();
			mcolKey.Clear();
			this.LastErrorCode = 0;
			this.LastErrorInfo = "";
		}
		public void ClearData()
		{
			DocTypeSetting CurrentObj;
			for (int i = 0 ; i < mcolDocTypeSetting.Count ; i++)
			{
				CurrentObj =(DocTypeSetting)mcolDocTypeSetting[i];
				CurrentObj.ClearData();
			}
		}
		/// <summary>
		/// get the DocTypeSetting by TemplateName
		/// </summary>
		/// <param name="TemplateName"></param>
		/// <returns></returns>
		public DocTypeSetting Item(string TemplateName)
		{
			DocTypeSetting objReturn;
			for (int i = 0; i < mcolDocTypeSetting.Count; i++) 
			{
				objReturn = (DocTypeSetting)mcolDocTypeSetting[i];
				if (objReturn.TemplateName == TemplateName) 
					return objReturn;
			}
			return null;
		}
		/// <summary>
		/// Returns the first setting marked default. If none is marked, the first setting is marked
		/// default and returned.
		/// </summary>
		public DocTypeSetting DefaultTemplate()
		{
			DocTypeSetting objReturn;
			for (int i = 0; i < mcolDocTypeSetting.Count; i++) 
			{
				objReturn = (DocTypeSetting)mcolDocTypeSetting[i];
				if (objReturn.IsDefault) 
					return objReturn;
			}
			if(mcolDocTypeSetting.Count > 0)
			{
				objReturn = (DocTypeSetting)mcolDocTypeSetting[0];
				objReturn.IsDefault = true;
				return objReturn;
			}
			return null;
		}
		/// <summary>
		/// get the DocTypeSetting by the index order
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public DocTypeSetting ItemByIndex(int index)
		{
			if(index<mcolDocTypeSetting.Count)
			{
				return (DocTypeSetting)mcolDocTypeSetting[index];
			}
			else
				return null;
		}

		#region methods load and write as xml
		/// <summary>
		/// Clears first, then stops at the first setting that reports an error, leaving the
		/// settings read so far in place. The error code after TemplateRules is read from the last
		/// setting, not from TemplateRules.
		/// </summary>
		public void LoadXML(XmlNode docTypeSettingsNode)
		{
			// If there are no setting nodes, this empty object supplies the zero error code
			// checked after TemplateRules.
			DocTypeSetting obj = new  DocTypeSetting();
			XmlNodeList settingNodes = docTypeSettingsNode.SelectNodes("DocTypeSetting");
			
			try
			{
				this.Clear();
				foreach(XmlNode settingNode in settingNodes)
				{
					obj = new  DocTypeSetting();
					obj.LoadXML(settingNode);
					this.LastErrorCode = obj.LastErrorCode;
					this.LastErrorInfo = obj.LastErrorInfo;
					if(this.LastErrorCode>0) return;
					this.LocalAdd(obj);
				}
				XmlNode templateRulesNode = docTypeSettingsNode.SelectSingleNode("TemplateRules");
				TemplateRules.LoadXML(templateRulesNode);
				this.LastErrorCode = obj.LastErrorCode;
				this.LastErrorInfo = obj.LastErrorInfo;
				if(this.LastErrorCode>0) return;
			}
			catch(Exception ex)
			{
				this.LastErrorCode = 9000002;
				this.LastErrorInfo = "Fail to load DocTypeSettings, the reason is: " + ex.Message;
			}
		}
		/// <summary>
		/// Marks a default template before writing, so saved XML has one. TemplateRules is rebuilt
		/// from the settings, one rule per template, so rules read by LoadXML are replaced.
		/// </summary>
		public XmlNode WriteXML(XmlDocument xmlDoc)
		{
			if(this.Count>0)
			{
				DefaultTemplate();
			}
			XmlNode rootNode = xmlDoc.CreateNode(XmlNodeType.Element,"DocTypeSettings","");
			XmlNode childNode;
			DocTypeSetting obj;
			if (TemplateRules == null) TemplateRules = new TemplateRules();
			TemplateRules.Clear();
			TemplateRule objTemplateRule;
			for(int i=0;i<Count;i++)
			{
				obj = ItemByIndex(i);
				childNode = obj.WriteXML(xmlDoc);
				rootNode.AppendChild(childNode);
				// Needs Parent set; a collection that was never attached to a document type throws
				// here.
				if(this.Parent.SupportQCZoneTemplate && this.Parent.SupportQCZoneTemplate)
				{
					objTemplateRule = new TemplateRule();
					// Rule IDs start at 1: the third template gets ID 3.
					objTemplateRule.ID = i + 1;
					objTemplateRule.TemplateName = obj.TemplateName;
					// The rule uses the zoom template field when there is one, otherwise the
					// template name as field name.
					if(this.Parent.SupportQCZoneTemplate && this.Parent.Fields.ZoomTemplateField() != null)
						objTemplateRule.FieldName = this.Parent.Fields.ZoomTemplateField().FieldName;
					else
						objTemplateRule.FieldName =  objTemplateRule.TemplateName ;
					objTemplateRule.OptionValue = objTemplateRule.TemplateName  ;
					TemplateRules.Add(objTemplateRule);
				}
			}
			XmlNode rulesNode = TemplateRules.WriteXML(xmlDoc);
			rootNode.AppendChild(rulesNode);
			return rootNode;
		}
		#endregion
	}
}
