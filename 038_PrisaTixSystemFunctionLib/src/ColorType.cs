using System.Drawing;

namespace PrisaTix.SystemFunctionLib
{
    /// <summary>
    /// 页码条颜色：按页面的操作状态着色
    /// The bar text is white (designer), so the colours are strong ones; the default is the
    /// designer's blue.
    /// </summary>
    public static class ColorType
    {
        /// <summary>
        /// 未选中
        /// </summary>
        public static Color DefaultBarColor = Color.Blue;

        /// <summary>
        /// 选中待处理
        /// </summary>
        public static Color SelBarColor = Color.Green;

        /// <summary>
        /// 选中待删除
        /// </summary>
        public static Color DeleteBarColor = Color.Red;

        /// <summary>
        /// 选中待插入
        /// </summary>
        public static Color InsertBarColor = Color.DarkOrange;

        /// <summary>
        /// 选中待重扫
        /// </summary>
        public static Color RescanBarColor = Color.DarkViolet;
    }
}
