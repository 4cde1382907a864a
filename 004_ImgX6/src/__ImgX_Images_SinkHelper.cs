/*
 * Relays the two Images events from a COM source to managed delegates. The provider sets one
 * delegate per sink, so each call either reaches that handler or returns at once when the field is
 * null. m_dwCookie keeps the Advise cookie for Unadvise.
 */
using System.Runtime.InteropServices;

namespace ImgX6
{
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __ImgX_Images_SinkHelper :
        __ImgX_Images
    {
        public __ImgX_Images_GetImgXEventHandler m_GetImgXDelegate;
        public __ImgX_Images_CurrentImageChangedEventHandler m_CurrentImageChangedDelegate;
        public int m_dwCookie;

        public void GetImgX(ref ImgX a)
        {
            if (this.m_GetImgXDelegate != null) {
                this.m_GetImgXDelegate(ref a);
                return;
            }
        }

        /// <summary>
        /// Passes no arguments, so the handler learns only that the event fired.
        /// </summary>
        public void CurrentImageChanged()
        {
            if (this.m_CurrentImageChangedDelegate != null) {
                this.m_CurrentImageChangedDelegate();
                return;
            }
        }

        internal __ImgX_Images_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_GetImgXDelegate = null;
            this.m_CurrentImageChangedDelegate = null;
        }
    }
}
