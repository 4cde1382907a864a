namespace PrisaTix.SystemFunctionLib
{
    /// <summary>
    /// 页面显示模式：值即同时显示的页数（图像浏览控件的 ViewMode）
    /// </summary>
    public enum PageNoViewModeTypic
    {
        /// <summary>
        /// 单页
        /// </summary>
        Single = 1,
        /// <summary>
        /// 双页
        /// </summary>
        Double = 2,
        /// <summary>
        /// 四页
        /// </summary>
        Four = 4,
        /// <summary>
        /// 八页
        /// </summary>
        Eight = 8
    }
}
