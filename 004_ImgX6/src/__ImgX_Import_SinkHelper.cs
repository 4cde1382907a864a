/*
 * Relays the two Import events from a COM source to managed delegates, returning at once when the
 * matching field is null. The provider fills one field per sink, and m_dwCookie holds the Advise
 * cookie.
 */
using System.Runtime.InteropServices;

namespace ImgX6
{
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __ImgX_Import_SinkHelper :
        __ImgX_Import
    {
        public __ImgX_Import_GetImgXEventHandler m_GetImgXDelegate;
        public __ImgX_Import_LoadImageEventHandler m_LoadImageDelegate;
        public int m_dwCookie;

        public void GetImgX(ref ImgX a)
        {
            if (this.m_GetImgXDelegate != null) {
                this.m_GetImgXDelegate(ref a);
                return;
            }
        }

        /// <summary>
        /// b and c are passed by ref to the handler, so its assignments return to the event source;
        /// a stays by value.
        /// </summary>
        public void LoadImage(int a, ref ImgX_Image b, ref bool c)
        {
            if (this.m_LoadImageDelegate != null) {
                this.m_LoadImageDelegate(a, ref b, ref c);
                return;
            }
        }

        internal __ImgX_Import_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_GetImgXDelegate = null;
            this.m_LoadImageDelegate = null;
        }
    }
}
