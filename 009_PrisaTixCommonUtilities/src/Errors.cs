using System;
using System.Collections;
using System.Xml;

namespace PrisaTix.Common.Utilities
{
	/// <summary>
	/// Summary description for Errors collection
	/// </summary>
	public class Errors
	{
		private ArrayList mcolError;

		public Errors()
		{
			mcolError = new ArrayList();
		}

		/// <summary>
		/// Add Error object to the collection
		/// </summary>
		/// <param name="Code">Error code of Enum enStatusCode</param>
		/// <param name="Description">Description of the Error</param>
		public void Add(enStatusCode Code, string Description)
		{
			Error objError = new Error();
			objError.Code = Code;
			objError.Description = Description;
			mcolError.Add(objError);
		}


		/// <summary>
		/// Return some Error object from the collection
		/// </summary>
		/// <param name="Index">Index of some error object in the collection</param>
		/// <returns>Error object</returns>
		public Error Item(long Index)
		{
			// An index out of range throws; there is no null return as in
			// ParamVariables.ItembyIndex.
			return (Error)mcolError[(int)Index];
		}

		public long Count
		{
			get{return mcolError.Count;}
		}

		/// <summary>
		/// Remove  some error object from the collection
		/// </summary>
		/// <param name="Index">Index of some error object in the collection</param>
		public void Remove(long Index)
		{
			mcolError.RemoveAt((int)Index);
		}

		/// <summary>
		/// Clear the collection
		/// </summary>
		public void Clear()
		{
			mcolError.Clear();
		}

		public XmlNode XML
		{
			set
			{
				try
				{
					XmlNode xmlTempNode = value;
					// Errors read from XML are appended to the existing list; the list is not
					// cleared first.
					XmlNodeList xmlMemberNodes = xmlTempNode.SelectNodes("Error");			
					Error objError;

					foreach(XmlNode xmlChildNode in xmlMemberNodes)
					{			
						objError = new Error();
						objError.XML = xmlChildNode;
						mcolError.Add(objError);
					}
				}
				catch{;}
			}

			get
			{
				XmlDocument xmlDOM= new XmlDocument();
				XmlNode xmlTempNode;
				Error objError; 

				XmlNode xmlDADNode = xmlDOM.CreateElement("Errors");		
				for(long i=0; i<mcolError.Count; i++)
				{
					objError = (Error)mcolError[(int)i];
					xmlTempNode = xmlDOM.CreateElement("Error");
					// Only the children of each Error node are copied into a new Error element in
					// this document.
					xmlTempNode.InnerXml	= objError.XML.InnerXml;
					xmlDADNode.AppendChild(xmlTempNode);
				}

				xmlDOM.AppendChild(xmlDADNode); 

				return xmlDOM.FirstChild;
			}
		}
	}
}
