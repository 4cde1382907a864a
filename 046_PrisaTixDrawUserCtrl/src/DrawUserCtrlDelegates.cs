using PrisaTix.XmlDocTypeExternal;

namespace PrisaTix.DrawUserCtrl
{
    /// <summary>
    /// 树节点选中: nodeType 0 a document, 1 a page; docId and pageId are one-based
    /// (pageId 0 for a document node)
    /// </summary>
    public delegate void SelectNode(int nodeType, int docId, int pageId);

    /// <summary>
    /// 树右键操作: opType 0 edit document, 1 insert document, 2 copy page, 3 cut page,
    /// 4 virtual file, 5 page type code; id is the one-based document or page number it acts on
    /// </summary>
    public delegate void ExecuteOP(int opType, int id);

    /// <summary>
    /// 选中字段
    /// </summary>
    public delegate void FieldNameSelector(Field docTypeField);

    /// <summary>
    /// 字段值（区域）改变
    /// </summary>
    public delegate void FieldValueChanged(Field docTypeField);

    /// <summary>
    /// 显示页改变: the one-based page number now shown
    /// </summary>
    public delegate void PageNoChanged(int pageNo);
}
