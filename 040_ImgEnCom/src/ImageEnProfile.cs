namespace ImgEnCom
{
    /// <summary>
    /// 纸型缩放设置 (尺寸单位: 厘米), as ImageProcesscls.Resize reads it.
    /// </summary>
    public class ImageEnProfile
    {
        /// <summary>
        /// 是否根据图片精度决定截取图片精度: true keeps the pixels and sets the resolution
        /// </summary>
        public bool IsReSizeByResoResolution { get; set; }
        /// <summary>
        /// 自定义纸张宽度
        /// </summary>
        public double PageWidth { get; set; }
        /// <summary>
        /// 自定义纸张高度
        /// </summary>
        public double PageHeight { get; set; }
        /// <summary>
        /// 是否设置为A4纸
        /// </summary>
        public bool IsSetA4 { get; set; }
        /// <summary>
        /// 是否设置为A3纸
        /// </summary>
        public bool IsSetA3 { get; set; }
        /// <summary>
        /// 是否设置为自定义纸张大小
        /// </summary>
        public bool IsSetCustomSize { get; set; }
        /// <summary>
        /// A4纸张宽度
        /// </summary>
        public double PageWidthA4 { get; set; }
        /// <summary>
        /// A4纸张高度
        /// </summary>
        public double PageHeightA4 { get; set; }
        /// <summary>
        /// A3纸张宽度
        /// </summary>
        public double PageWidthA3 { get; set; }
        /// <summary>
        /// A3纸张高度
        /// </summary>
        public double PageHeightA3 { get; set; }
        /// <summary>
        /// 保持原状情况下的页面宽度
        /// </summary>
        public double NoSizePageWidth { get; set; }
        /// <summary>
        /// 保持原状情况下的页面高度
        /// </summary>
        public double NoSizePageHeight { get; set; }
        /// <summary>
        /// 0-自动识别 1-横向 2-纵向
        /// </summary>
        public int NoResizeType { get; set; }
    }
}
