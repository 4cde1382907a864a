namespace PrisaTix.XmlDocTypeExternal
{
	/// <summary>
	/// 页数变化: raised by XmlTypeDocument.AddPage and RemovePage with the new page count and the
	/// current page index.
	/// </summary>
	public delegate void PageCountChanged(int pageCount, int currentPageIndex);
}
