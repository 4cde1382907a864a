/*
 * Registers managed handlers for GetImgX and LoadImage on a COM connection point of the object
 * given to the constructor. The point and the list of __ImgX_Import_SinkHelper objects are created
 * by Init on the first add and dropped when the last sink is removed. Each add_ call advises a new
 * sink holding one delegate and records its cookie. Each remove_ call unadvises the first matching
 * sink. Both kinds share the point, the list and the lock on this instance.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.CompilerServices;

namespace ImgX6
{
    internal sealed partial class __ImgX_Import_EventProvider :
        __ImgX_Import_Event,
        IDisposable
    {
        private void Init()
        {
            IConnectionPoint a = null;
            // These sixteen bytes, in Guid's byte-array layout, are the interface ID passed to
            // FindConnectionPoint.
            Guid b = new Guid(new byte[16]
           {
              117,
              225,
              34,
              33,
              155,
              103,
              62,
              76,
              155,
              27,
              131,
              152,
              209,
              42,
              187,
              253
           });
            this.m_ConnectionPointContainer.
                FindConnectionPoint(ref b, out a);
            this.m_ConnectionPoint = (IConnectionPoint)a;
            // A new list accompanies each newly found point, so a reopened connection starts
            // empty.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        private IConnectionPointContainer m_ConnectionPointContainer;

        private ArrayList m_aEventSinkHelpers;

        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Init runs here only while m_ConnectionPoint is null, which covers both the first add and
        /// any add after a full release.
        /// </summary>
        public void add_GetImgX(__ImgX_Import_GetImgXEventHandler a)
        {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    this.Init();
                }
                __ImgX_Import_SinkHelper b = new __ImgX_Import_SinkHelper();
                int c = 0;
                this.m_ConnectionPoint.Advise(b, out c);
                // The sink is advised before its delegate is set, so a callback arriving in
                // between finds a null field and does nothing.
                b.m_dwCookie = c;
                b.m_GetImgXDelegate = a;
                this.m_aEventSinkHelpers.Add(b);
            }
        }

        /// <summary>
        /// Sinks for LoadImage have a null m_GetImgXDelegate and are never matched here.
        /// </summary>
        public void remove_GetImgX(__ImgX_Import_GetImgXEventHandler a)
        {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int b = this.m_aEventSinkHelpers.Count;
                    int c = 0;
                    if (0 < b) {
                        do {
                            __ImgX_Import_SinkHelper d =
                                (__ImgX_Import_SinkHelper)
                                    this.m_aEventSinkHelpers[c];
                            // The loop breaks at the first equal delegate, so duplicate
                            // registrations need one removal each.
                            if (d.m_GetImgXDelegate != null && d.m_GetImgXDelegate.Equals(a)) {
                                this.m_aEventSinkHelpers.RemoveAt(c);
                                this.m_ConnectionPoint.Unadvise(d.m_dwCookie);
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

        /// <summary>
        /// LoadImage sinks join the same list as GetImgX sinks; the connection is opened only if
        /// none is open.
        /// </summary>
        public void add_LoadImage(__ImgX_Import_LoadImageEventHandler a)
        {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    this.Init();
                }
                __ImgX_Import_SinkHelper b = new __ImgX_Import_SinkHelper();
                int c = 0;
                this.m_ConnectionPoint.Advise(b, out c);
                b.m_dwCookie = c;
                b.m_LoadImageDelegate = a;
                this.m_aEventSinkHelpers.Add(b);
            }
        }

        /// <summary>
        /// With a null list or no equal delegate, the method leaves the point and list as they
        /// were.
        /// </summary>
        public void remove_LoadImage(__ImgX_Import_LoadImageEventHandler a)
        {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int b = this.m_aEventSinkHelpers.Count;
                    int c = 0;
                    if (0 < b) {
                        do {
                            __ImgX_Import_SinkHelper d =
                                (__ImgX_Import_SinkHelper)
                                     this.m_aEventSinkHelpers[c];
                            if (d.m_LoadImageDelegate != null && d.m_LoadImageDelegate.Equals(a)) {
                                this.m_aEventSinkHelpers.RemoveAt(c);
                                this.m_ConnectionPoint.Unadvise(d.m_dwCookie);
                                // b is the count of both kinds before RemoveAt: b = 2 keeps the
                                // point for the other sink, while b = 1 releases it and nulls both
                                // fields.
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

        /// <summary>
        /// No COM call happens here; the first add does the lookup.
        /// </summary>
        public __ImgX_Import_EventProvider(object a)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer)a;
        }

        /// <summary>
        /// Neither unadvises sinks nor releases the point; remove_ calls do that.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
