/*
 * Lets managed code attach GetImage handlers to a COM object's outgoing event interface. The
 * constructor only stores the object as an IConnectionPointContainer. The first add_GetImage call
 * runs Init, which finds the connection point by a fixed interface GUID and creates the sink list.
 * Each handler gets its own __ImgX_EXIF_SinkHelper, which is advised on that point.
 * remove_GetImage unadvises the sink holding an equal delegate and releases the point when the
 * last sink goes. Every list and connection-point change happens under lock(this).
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace ImgX6
{
    internal sealed partial class __ImgX_EXIF_EventProvider :
            __ImgX_EXIF_Event,
            IDisposable
    {
        private void Init()
        {
            IConnectionPoint a = null;
            // These sixteen bytes, in Guid's byte-array layout, give the interface ID passed to
            // FindConnectionPoint.
            Guid b = new Guid(new byte[16]
           {
              167,
              27,
              124,
              248,
              67,
              186,
              130,
              77,
              181,
              127,
              198,
              250,
              1,
              117,
              59,
              78
           });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref b, out a);
            this.m_ConnectionPoint = (IConnectionPoint)a;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        private IConnectionPointContainer m_ConnectionPointContainer;

        private System.Collections.ArrayList m_aEventSinkHelpers;

        private IConnectionPoint m_ConnectionPoint;

        public void add_GetImage(__ImgX_EXIF_GetImageEventHandler a)
        {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    this.Init();
                }
                __ImgX_EXIF_SinkHelper b = new __ImgX_EXIF_SinkHelper();
                int c = 0;
                // Advise runs before the delegate is stored, so a callback arriving in between
                // reaches a sink whose null check makes it do nothing. The cookie stays on the
                // sink for Unadvise.
                this.m_ConnectionPoint.Advise(b, out c);
                b.m_dwCookie = c;
                b.m_GetImageDelegate = a;
                this.m_aEventSinkHelpers.Add(b);
            }
        }

        public void remove_GetImage(__ImgX_EXIF_GetImageEventHandler a)
        {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int b = this.m_aEventSinkHelpers.Count;
                    int c = 0;
                    if (0 < b) {
                        do {
                            __ImgX_EXIF_SinkHelper d =
                                (__ImgX_EXIF_SinkHelper)
                                    this.m_aEventSinkHelpers[c];
                            // Only the first sink with an equal delegate is removed, so a handler
                            // added twice needs two removals; with no match nothing changes.
                            if (d.m_GetImageDelegate != null && d.m_GetImageDelegate.Equals(a)) {
                                this.m_aEventSinkHelpers.RemoveAt(c);
                                this.m_ConnectionPoint.Unadvise(d.m_dwCookie);
                                // b is the count before RemoveAt: with b = 2 the point stays open
                                // for the remaining sink; with b = 1 it is released and both
                                // fields are nulled, so the next add runs Init again.
                                if (b > 1) {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            c++;
                        } while (c < b);
                    }
                }
            }
        }

        public __ImgX_EXIF_EventProvider(object a)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer)a;
        }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
