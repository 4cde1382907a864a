// Stand-in for the vendor imaging SDK's thumbnail control (GdPicture9.ThumbnailEx): a scrolling panel that
// shows small pictures of pages with their captions. The project's files only place and set it up.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GdPicture9
{
    /// <summary>
    /// Holds the thumbnail settings it is given but draws no thumbnails, so none of its properties
    /// changes what is shown; GdPicture's own ThumbnailEx renders page thumbnails using these
    /// settings.
    /// </summary>
    public class ThumbnailEx : Panel
    {
        public ThumbnailEx()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            ThumbnailSize = new Size(75, 64);
            ThumbnailSpacing = new Size(0, 0);
            ThumbnailBackColor = Color.Gray;
            SelectedThumbnailBackColor = SystemColors.Highlight;
            ThumbnailBorder = true;
            ShowText = true;
            HorizontalTextAlignment = TextAlignment.TextAlignmentCenter;
            VerticalTextAlignment = TextAlignment.TextAlignmentCenter;
        }

        public bool AllowDropFiles { get; set; }
        public bool AllowMoveItems { get; set; }
        public bool CheckBoxes { get; set; }
        public int CheckBoxesMarginLeft { get; set; }
        public int CheckBoxesMarginTop { get; set; }
        public bool DisplayAnnotations { get; set; }
        public TextAlignment HorizontalTextAlignment { get; set; }
        public bool HotTracking { get; set; }
        public bool LockGdViewerEvents { get; set; }
        public bool MultiSelect { get; set; }
        public bool OwnDrop { get; set; }
        public bool PauseThumbsLoading { get; set; }
        public bool PreloadAllItems { get; set; }
        public bool RotateExif { get; set; }
        public Color SelectedThumbnailBackColor { get; set; }
        public bool ShowText { get; set; }
        public int TextMarginLeft { get; set; }
        public int TextMarginTop { get; set; }
        public Color ThumbnailBackColor { get; set; }
        public bool ThumbnailBorder { get; set; }
        public Size ThumbnailSize { get; set; }
        public Size ThumbnailSpacing { get; set; }
        public TextAlignment VerticalTextAlignment { get; set; }
    }
}
