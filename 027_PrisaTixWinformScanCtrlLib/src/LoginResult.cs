using System;
using System.Xml;

namespace PrisaTix.WinformScanCtrlLib
{
	/// <summary>
	/// 登录结果: the result XML the sign-in service writes as [Login] LoginResult,
	/// &lt;LoginResult&gt;&lt;Result&gt;1&lt;/Result&gt;&lt;Token&gt;..&lt;/Token&gt;&lt;ErrorInfo&gt;..&lt;/ErrorInfo&gt;&lt;/LoginResult&gt;
	/// (Result 1 is success). An empty or unreadable result is a failed sign-in.
	/// </summary>
	public class LoginResult
	{
		private string result = "";
		private string token = "";
		private string errorInfo = "";

		/// <summary>
		/// 登录令牌
		/// </summary>
		public string Token
		{
			get { return token; }
		}

		public void LoadResultXml(string resultXml)
		{
			result = "";
			token = "";
			errorInfo = "";
			if (resultXml == null || resultXml.Length <= 0)
			{
				return;
			}
			try
			{
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.LoadXml(resultXml);
				result = ReadNode(xmlDoc, "/LoginResult/Result");
				token = ReadNode(xmlDoc, "/LoginResult/Token");
				errorInfo = ReadNode(xmlDoc, "/LoginResult/ErrorInfo");
			}
			catch (XmlException ex)
			{
				errorInfo = ex.Message;
			}
		}

		public bool IsSucc()
		{
			return result == "1";
		}

		public string GetErrorInfo()
		{
			return errorInfo;
		}

		private static string ReadNode(XmlDocument xmlDoc, string xpath)
		{
			XmlNode node = xmlDoc.SelectSingleNode(xpath);
			return node == null ? "" : node.InnerText;
		}
	}
}
