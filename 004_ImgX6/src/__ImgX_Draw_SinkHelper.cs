/*
 * Forwards the GetImgX callback from a COM event source to the delegate in m_GetImgXDelegate and
 * does nothing while that delegate is null; m_dwCookie holds an integer cookie that starts at
 * zero.
 */
using System.Runtime.InteropServices;

namespace ImgX6
{
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __ImgX_Draw_SinkHelper :
        __ImgX_Draw
    {
        public __ImgX_Draw_GetImgXEventHandler m_GetImgXDelegate;
        public int m_dwCookie;

        public void GetImgX(ref ImgX a)
        {
            if (this.m_GetImgXDelegate != null) {
                this.m_GetImgXDelegate(ref a);
                return;
            }
        }

        internal __ImgX_Draw_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_GetImgXDelegate = null;
        }
    }
}
