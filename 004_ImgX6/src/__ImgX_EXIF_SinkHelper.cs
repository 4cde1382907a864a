/*
 * Forwards the GetImage callback from a COM event source to m_GetImageDelegate; the image passed
 * by ref returns whatever the handler assigns, and the call does nothing while the delegate is
 * null.
 */
using System.Runtime.InteropServices;

namespace ImgX6
{
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __ImgX_EXIF_SinkHelper :
        __ImgX_EXIF
    {
        public __ImgX_EXIF_GetImageEventHandler m_GetImageDelegate;
        public int m_dwCookie;

        public void GetImage(ref ImgX_Image a)
        {
            if (this.m_GetImageDelegate != null) {
                this.m_GetImageDelegate(ref a);
                return;
            }
        }

        internal __ImgX_EXIF_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_GetImageDelegate = null;
        }
    }
}
