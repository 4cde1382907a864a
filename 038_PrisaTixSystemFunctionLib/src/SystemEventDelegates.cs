using PrisaTix.XmlDocTypeExternal;

namespace PrisaTix.SystemFunctionLib
{
    #region 菜单与通用事件
    /// <summary>
    /// 菜单操作事件：菜单、工具栏、树形控件、快捷键和图像浏览控件发出的命令
    /// </summary>
    public delegate void UserMenuOPEventHanlder(MenuOPTypeEnum menuType);

    /// <summary>
    /// 无参数事件
    /// </summary>
    public delegate void VoidEventHandler();
    #endregion

    #region 文档事件
    /// <summary>
    /// 单据类型改变
    /// </summary>
    public delegate void DocTypChanged(DocType docType);

    /// <summary>
    /// 刷新已存在的文档
    /// </summary>
    public delegate void RefreshDocument();

    /// <summary>
    /// 当前文档改变：文档、文档总数、文档序号
    /// </summary>
    public delegate void DocumentChanged(XmlTypeDocument doc, int totalCount, int docNo);

    /// <summary>
    /// 当前页改变：文档、页码（从1开始）
    /// </summary>
    public delegate void DocPageChanged(XmlTypeDocument doc, int pageNo);

    /// <summary>
    /// 上传（保存）进度：已完成的文档数、文档号
    /// </summary>
    public delegate void UploadDocumentProgress(int value, string docNo);

    /// <summary>
    /// 扫描或导入的一页影像：影像文件、文档信息xml、拆分标识
    /// </summary>
    public delegate void TwainScanEventHandler(string imageFile, string documentInfoXml, int isSplitDocument);
    #endregion

    #region 图像浏览事件
    /// <summary>
    /// 区域选择：页码及区域在文档上的坐标
    /// </summary>
    public delegate void ZoonChanged(int pageNo, int left, int top, int width, int height);

    /// <summary>
    /// 右键菜单区域识别：页码、识别语言、区域坐标、字段名
    /// </summary>
    public delegate void PopupMenuOCR(int pageNo, int ocrLan, int left, int top, int width, int height, string fieldName);

    /// <summary>
    /// 选中（或取消选中）某页
    /// </summary>
    public delegate void PageSelectedChanged(int pageNo);

    /// <summary>
    /// 页面选择结束
    /// </summary>
    public delegate void PageSelectedEndChanged();
    #endregion

    #region 区域识别事件
    /// <summary>
    /// 开始区域识别：页码、识别语言、区域坐标
    /// </summary>
    public delegate void StartDrawOcr(int pageNo, int ocrLan, int left, int top, int width, int height);

    /// <summary>
    /// 区域识别结束：识别结果
    /// </summary>
    public delegate void EndDrawOcr(string ocrResult);

    /// <summary>
    /// 开始识别结果检查
    /// </summary>
    public delegate void StartOcrSentenceCheckProcess();
    #endregion
}
