/*
 * Attaches managed handlers for two event kinds, GetImgX and CurrentImageChanged, to a COM
 * connection point on the object given to the constructor. Both kinds share one lazily opened
 * point and one list of __ImgX_Images_SinkHelper objects. Each add_ call creates and advises a
 * sink carrying a single delegate, so each sink is called for both event kinds and ignores the one
 * whose field is null. Every remove_ method unadvises the first sink holding an equal delegate,
 * and all work is done under lock(this).
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.CompilerServices;

namespace ImgX6
{
    internal sealed partial class __ImgX_Images_EventProvider :
        __ImgX_Images_Event,
        IDisposable
    {
        private void Init()
        {
            IConnectionPoint a = null;
            // These sixteen bytes, in Guid's byte-array layout, form the interface ID for
            // FindConnectionPoint.
            Guid b = new Guid(new byte[16]
           {
              172,
              203,
              3,
              143,
              83,
              43,
              198,
              79,
              156,
              167,
              144,
              247,
              24,
              196,
              41,
              2
           });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref b, out a);
            this.m_ConnectionPoint = (IConnectionPoint)a;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Cast in the constructor and kept for every later Init, because the point can be reopened
        /// after a full release.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Null until the first add and again after the last removal; remove_ methods treat null as
        /// having nothing to do.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;

        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Init runs only when no point is open, so the first add of either kind creates the
        /// connection.
        /// </summary>
        public void add_GetImgX(__ImgX_Images_GetImgXEventHandler a)
        {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    this.Init();
                }
                __ImgX_Images_SinkHelper b = new __ImgX_Images_SinkHelper();
                int c = 0;
                // The sink is advised before its delegate is set; its null check covers a callback
                // that arrives in between.
                this.m_ConnectionPoint.Advise(b, out c);
                b.m_dwCookie = c;
                b.m_GetImgXDelegate = a;
                this.m_aEventSinkHelpers.Add(b);
            }
        }

        /// <summary>
        /// Only sinks with a non-null m_GetImgXDelegate equal to the argument qualify, and the loop
        /// stops at the first.
        /// </summary>
        public void remove_GetImgX(__ImgX_Images_GetImgXEventHandler a)
        {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int b = this.m_aEventSinkHelpers.Count;
                    int c = 0;
                    if (0 < b) {
                        do {
                            __ImgX_Images_SinkHelper d = (__ImgX_Images_SinkHelper)this.m_aEventSinkHelpers[c];
                            if (d.m_GetImgXDelegate != null && d.m_GetImgXDelegate.Equals(a)) {
                                this.m_aEventSinkHelpers.RemoveAt(c);
                                this.m_ConnectionPoint.Unadvise(d.m_dwCookie);
                                // b is the total sink count for both kinds before removal; only b
                                // = 1 reaches the release below.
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
        /// Adds a sink carrying only m_CurrentImageChangedDelegate to the same shared point and
        /// list.
        /// </summary>
        public void add_CurrentImageChanged(__ImgX_Images_CurrentImageChangedEventHandler a)
        {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    this.Init();
                }
                __ImgX_Images_SinkHelper b = new __ImgX_Images_SinkHelper();
                int c = 0;
                this.m_ConnectionPoint.Advise(b, out c);
                b.m_dwCookie = c;
                b.m_CurrentImageChangedDelegate = a;
                this.m_aEventSinkHelpers.Add(b);
            }
        }

        /// <summary>
        /// Example: one GetImgX and one CurrentImageChanged handler give b = 2, so removing this
        /// one leaves the point open for the other.
        /// </summary>
        public void remove_CurrentImageChanged(__ImgX_Images_CurrentImageChangedEventHandler a)
        {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int b = this.m_aEventSinkHelpers.Count;
                    int c = 0;
                    if (0 < b) {
                        do {
                            __ImgX_Images_SinkHelper d = (__ImgX_Images_SinkHelper)this.m_aEventSinkHelpers[c];
                            if (d.m_CurrentImageChangedDelegate != null && d.m_CurrentImageChangedDelegate.Equals(a)) {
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
        /// Only stores the container; the cast fails at construction for an object without
        /// IConnectionPointContainer.
        /// </summary>
        public __ImgX_Images_EventProvider(object a)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer)a;
        }

        /// <summary>
        /// Only suppresses finalization; registered sinks stay advised.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
