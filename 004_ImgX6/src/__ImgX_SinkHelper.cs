/*
 * Receives all six callbacks of the main event interface as a COM sink and forwards each one to
 * its own delegate field. The provider sets only one field per sink, so a sink acts on a single
 * event kind and returns early for the rest. ClassInterfaceType.None keeps COM from generating a
 * class interface, so callers reach the sink only through __ImgX.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace ImgX6
{
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __ImgX_SinkHelper :
        __ImgX
    {
        /// <summary>
        /// Only one of the six delegate fields is non-null on any sink the provider creates.
        /// </summary>
        public __ImgX_ProgressEventHandler
                m_ProgressDelegate;
        public __ImgX_ProgressURLEventHandler
                m_ProgressURLDelegate;
        public __ImgX_ChangedEventHandler
                m_ChangedDelegate;
        public __ImgX_CurrentImageChangedEventHandler
                m_CurrentImageChangedDelegate;
        public __ImgX_CustomTransformEventHandler
                m_CustomTransformDelegate;
        public __ImgX_LoadedImageEventHandler
                m_LoadedImageDelegate;
        /// <summary>
        /// Holds the cookie from IConnectionPoint.Advise; the provider passes it to Unadvise when
        /// the handler is removed.
        /// </summary>
        public int
                m_dwCookie;

        /// <summary>
        /// c is passed by ref, so a value the handler assigns returns to the event source.
        /// </summary>
        public void Progress(int a, string b, ref bool c)
        {
            if (this.m_ProgressDelegate != null) {
                this.m_ProgressDelegate(a, b, ref c);
                return;
            }
        }

        public void ProgressURL(int a, int b, ref bool c)
        {
            if (this.m_ProgressURLDelegate != null) {
                this.m_ProgressURLDelegate(a, b, ref c);
                return;
            }
        }

        public void Changed()
        {
            if (this.m_ChangedDelegate != null) {
                this.m_ChangedDelegate();
                return;
            }
        }

        public void CurrentImageChanged()
        {
            if (this.m_CurrentImageChangedDelegate != null) {
                this.m_CurrentImageChangedDelegate();
                return;
            }
        }

        /// <summary>
        /// a and b pass by value; c and d pass by ref, so the handler's assigned values return to
        /// the caller.
        /// </summary>
        public void CustomTransform(double a, double b, ref double c,
            ref double d)
        {
            if (this.m_CustomTransformDelegate != null) {
                this.m_CustomTransformDelegate(a, b, ref c, ref d);
                return;
            }
        }

        /// <summary>
        /// Both the image and the flag pass by ref, so the handler can replace either before the
        /// source continues.
        /// </summary>
        public void LoadedImage(int a, ref ImgX_Image b, ref bool c)
        {
            if (this.m_LoadedImageDelegate != null) {
                this.m_LoadedImageDelegate(a, ref b, ref c);
                return;
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly, such as the provider's add_ methods, creates
        /// sinks.
        /// </summary>
        internal __ImgX_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ProgressDelegate = null;
            this.m_ProgressURLDelegate = null;
            this.m_ChangedDelegate = null;
            this.m_CurrentImageChangedDelegate = null;
            this.m_CustomTransformDelegate = null;
            this.m_LoadedImageDelegate = null;
        }
    }
}
