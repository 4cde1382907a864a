namespace PrisaTix.XmlDocTypeExternal
{
	/// <summary>
	/// 单证目录信息. Every XmlTypeDocument owns one; it is neither written to nor read from the
	/// document's XML.
	/// </summary>
	public class XmlDirectoryInfo
	{
		public XmlDirectoryInfo()
		{
		}
	}
}
