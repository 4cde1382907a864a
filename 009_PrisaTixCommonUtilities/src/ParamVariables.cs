using System;
using System.Collections;
using System.Xml;

namespace PrisaTix.Common.Utilities
{
	/// <summary>
	/// Summary description for ParamVariables.
	/// </summary>
	public class ParamVariables
	{
		private ArrayList mColItem;
		/// <summary>
		/// mColKey runs parallel to mColItem, index for index. Every add, remove and clear must
		/// change both lists, or key positions drift.
		/// </summary>
		private ArrayList mColKey;

		public ParamVariables()
		{
			mColItem = new ArrayList();
			mColKey = new ArrayList();
		}

		/// <summary>
		/// Adds a new ParamVariable to the collection.
		/// </summary>
		/// <param name="ID">Identifier of ParamVariable.</param>
		/// <param name="Key">Key of ParamVariable.</param>
		/// <param name="Value">Value of ParamVariable.</param>
		/// <param name="Datatype">Datatype of ParamVariable.</param>
		public ParamVariable Add(long ID, string Key, object Value, enParamDatatype Datatype)
		{
			ParamVariable objParamVariable = new ParamVariable();

			try
			{
				objParamVariable.ID = ID;
				objParamVariable.Key = Key;
				objParamVariable.Value = Value;
				objParamVariable.DataType = Datatype;

				mColItem.Add(objParamVariable);
				// Duplicate IDs and keys are accepted; lookups and removals act on the first match
				// only.
				mColKey.Add(Key);
			}
			catch(Exception objError)
			{
				throw objError;
			}

			return objParamVariable;
		}

		/// <summary>
		/// Removes a ParamVariable from the collection based on ID.
		/// </summary>
		/// <param name="Id">Identifier of ParamVariable.</param>
		public void Remove(long ID)
		{
			int iLoop;
			ParamVariable objParamVariable;
			for(iLoop=0; iLoop<mColItem.Count; iLoop++)
			{
				objParamVariable = (ParamVariable)mColItem[iLoop];
				if(objParamVariable.ID == ID)
				{
					// The item is removed by reference and the key by loop index. This is
					// consistent because the first match by ID is also the first occurrence of
					// that object.
					mColItem.Remove(objParamVariable);
					mColKey.RemoveAt(iLoop);
					break;
				}
			}
		}

		/// <summary>
		/// Removes a ParamVariable from the collection based on Key.
		/// </summary>
		/// <param name="Key">Key of ParamVariable.</param>
		public void Remove(string Key)
		{
			int iLoop;
			ParamVariable objParamVariable;
			for(iLoop=0; iLoop<mColItem.Count; iLoop++)
			{
				objParamVariable = (ParamVariable)mColItem[iLoop];
				// The comparison is culture-sensitive. A null stored key throws here.
				if(objParamVariable.Key.CompareTo(Key) == 0)
				{
					mColItem.Remove(objParamVariable);
					mColKey.RemoveAt(iLoop);
					break;
				}
			}
		}

		/// <summary>
		/// Returns a ParamVariable from the collection based on ID.
		/// </summary>
		/// <param name="Id">Identifier of ParamVariable.</param>
		/// <returns>The reference of ParamVariable.</returns>
		public ParamVariable Item(long ID)
		{
			int iLoop;
			ParamVariable objParamVariable;
			for(iLoop=0; iLoop<mColItem.Count; iLoop++)
			{
				objParamVariable = (ParamVariable)mColItem[iLoop];
				if(objParamVariable.ID == ID)
				{
					return objParamVariable;
				}
			}

			return null;
		}

		/// <summary>
		/// Returns a ParamVariable from the collection based on Key.
		/// </summary>
		/// <param name="Key">Key of ParamVariable.</param>
		/// <returns>The reference of ParamVariable.</returns>
		public ParamVariable Item(string Key)
		{
			int iLoop;
			ParamVariable objParamVariable;
			for(iLoop=0; iLoop<mColItem.Count; iLoop++)
			{
				objParamVariable = (ParamVariable)mColItem[iLoop];
				if(objParamVariable.Key.CompareTo(Key) == 0)
				{
					return objParamVariable;
				}
			}

			return null;
		}

		public ParamVariable ItembyIndex(long _index)
		{
			// A negative index passes this check and throws in the cast access below.
			if(mColItem != null && _index<mColItem.Count)
			{
				return (ParamVariable)mColItem[(int)_index];
			}
			else 
				return null;
		}

		public long Count
		{
			get{return mColItem.Count;}
		}

		/// <summary>
		/// Returns if ParamVariable exists in the collection based on ID.
		/// </summary>
		/// <param name="Id">Identifier of ParamVariable.</param>
		/// <returns>True or False.</returns>
		public bool Exist(long ID)
		{
			int iLoop;
			ParamVariable objParamVariable;
			bool bExist = false;

			for(iLoop=0; iLoop<mColItem.Count; iLoop++)
			{
				objParamVariable = (ParamVariable)mColItem[iLoop];
				if(objParamVariable.ID == ID)
				{
					bExist = true;
					break;
				}
			}

			return bExist;
		}

		/// <summary>
		/// Returns if ParamVariable exists in the collection based on Key.
		/// </summary>
		/// <param name="Key">Key of ParamVariable.</param>
		/// <returns>True or False.</returns>
		public bool Exist(string Key)
		{
			int iLoop;
			ParamVariable objParamVariable;
			bool bExist = false;

			for(iLoop=0; iLoop<mColItem.Count; iLoop++)
			{
				objParamVariable = (ParamVariable)mColItem[iLoop];
				if(objParamVariable.Key.CompareTo(Key) == 0)
				{
					bExist = true;
					break;
				}
			}

			return bExist;
		}

		/// <summary>
		/// Removes all items in the collection, and then Clone the Source.
		/// </summary>
		/// <param name="Src">The ParamVariables to be cloned.</param>
		/// <returns>Null or Errors.</returns>
		public Errors Clone(ParamVariables Src)
		{
			mColItem.Clear();
			mColKey.Clear();

			for(long i=0; i<Src.Count; i++)
			{
				// Items are copied by reference, so both collections share the same ParamVariable
				// objects.
				mColItem.Add(Src.mColItem[(int)i]);
				mColKey.Add(Src.mColKey[(int)i]);
			}

			return null;
		}
		

		/// <summary>
		/// Removes all items in the collection.
		/// </summary>
		public void Clear()
		{
			mColItem.Clear();
			mColKey.Clear();
		}	

		public XmlNode XML
		{
			set
			{
				try
				{
					XmlNode xmlTempNode = value;
					// Items are appended to the current contents without clearing them, and
					// mColKey is filled alongside them.
					XmlNodeList xmlMemberNodes = xmlTempNode.SelectNodes("ParamVariable");			
					ParamVariable objParamVariable;

					foreach(XmlNode xmlChildNode in xmlMemberNodes)
					{			
						objParamVariable = new ParamVariable();
						objParamVariable.XML = xmlChildNode;
						mColItem.Add(objParamVariable);
						mColKey.Add(objParamVariable.Key);
					}
				}
				catch{;}
			}

			get
			{
				XmlDocument xmlDOM= new XmlDocument();
				XmlNode xmlTempNode;
				ParamVariable objParamVariable; 

				XmlNode xmlDADNode = xmlDOM.CreateElement("ParamVariables");		
				for(long i=0; i<mColItem.Count; i++)
				{
					objParamVariable = (ParamVariable)mColItem[(int)i];
					xmlTempNode = xmlDOM.CreateElement("ParamVariable");
					// Only the item's inner XML is copied, under a new ParamVariable element owned
					// by this document.
					xmlTempNode.InnerXml	= objParamVariable.XML.InnerXml;
					xmlDADNode.AppendChild(xmlTempNode);
				}

				xmlDOM.AppendChild(xmlDADNode); 

				return xmlDOM.FirstChild;
			}
		}
	}
}
