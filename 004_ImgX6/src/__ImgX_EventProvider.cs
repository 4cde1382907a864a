/*
 * Connects managed handlers for six event kinds to one COM connection point on the object passed
 * to the constructor. Every add_ method shares a lazily created point and one sink list. Each call
 * makes a new __ImgX_SinkHelper with only its own delegate field set, advises it, and records it.
 * Because all sinks sit on the same point, each sink is called for every event kind, and a sink
 * whose matching field is null ignores the call. Each remove_ method searches the shared list by
 * its own field. The point is released only when the list held a single sink of any kind.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.CompilerServices;

namespace ImgX6
{
    internal sealed partial class __ImgX_EventProvider :
        __ImgX_Event,
        IDisposable
    {
        private void Init()
        {
            IConnectionPoint a = null;
            // The interface ID comes from these sixteen bytes in Guid's byte-array layout; all six
            // event kinds use the point it selects.
            Guid b = new Guid(new byte[16]
           {
              137,
              116,
              196,
              249,
              178,
              111,
              211,
              73,
              147,
              5,
              31,
              88,
              51,
              126,
              48,
              103
           });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref b, out a);
            this.m_ConnectionPoint = (IConnectionPoint)a;
            // A new empty list comes with each new connection point, so after a full release no
            // stale sinks remain.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Set once in the constructor; the cast there throws InvalidCastException for an object
        /// that does not implement IConnectionPointContainer.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Holds one sink per registered handler across all event kinds. It is null before the
        /// first add and after the last sink is removed.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Null means no connection is open; the add_ methods test it to decide whether Init must
        /// run first.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Every add_ and remove_ method locks this instance, so list edits and opening or
        /// releasing the point never interleave.
        /// </summary>
        public void add_Progress(__ImgX_ProgressEventHandler a)
        {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    this.Init();
                }
                __ImgX_SinkHelper b = new __ImgX_SinkHelper();
                int c = 0;
                // Advise comes before the delegate is assigned; a callback arriving in between
                // finds every field null and does nothing. The cookie is stored for Unadvise.
                this.m_ConnectionPoint.Advise(b, out c);
                b.m_dwCookie = c;
                b.m_ProgressDelegate = a;
                this.m_aEventSinkHelpers.Add(b);
            }
        }

        public void remove_Progress(__ImgX_ProgressEventHandler a)
        {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    // b counts sinks of all kinds, not only Progress sinks. Example: add Progress,
                    // then Changed, giving 2 sinks; removing Progress sees b = 2 and keeps the
                    // point open; removing Changed then sees b = 1 and releases it.
                    int b = this.m_aEventSinkHelpers.Count;
                    int c = 0;
                    if (0 < b) {
                        do {
                            __ImgX_SinkHelper d = (__ImgX_SinkHelper)this.m_aEventSinkHelpers[c];
                            // Sinks made for other events have a null m_ProgressDelegate and are
                            // skipped; the loop stops at the first equal delegate.
                            if (d.m_ProgressDelegate != null && d.m_ProgressDelegate.Equals(a)) {
                                this.m_aEventSinkHelpers.RemoveAt(c);
                                this.m_ConnectionPoint.Unadvise(d.m_dwCookie);
                                if (b > 1) {
                                    break;
                                }
                                // This branch runs only when the removed sink was the sole entry.
                                // Clearing both fields lets the next add call Init to reopen the
                                // point.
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
        /// ProgressURL sinks share the same point and list as every other kind; the steps match
        /// add_Progress.
        /// </summary>
        public void add_ProgressURL(__ImgX_ProgressURLEventHandler a)
        {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    this.Init();
                }
                __ImgX_SinkHelper b = new __ImgX_SinkHelper();
                int c = 0;
                this.m_ConnectionPoint.Advise(b, out c);
                b.m_dwCookie = c;
                b.m_ProgressURLDelegate = a;
                this.m_aEventSinkHelpers.Add(b);
            }
        }

        /// <summary>
        /// Matches only on m_ProgressURLDelegate; the release rule uses the total sink count, as in
        /// remove_Progress.
        /// </summary>
        public void remove_ProgressURL(__ImgX_ProgressURLEventHandler a)
        {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int b = this.m_aEventSinkHelpers.Count;
                    int c = 0;
                    if (0 < b) {
                        do {
                            __ImgX_SinkHelper d = (__ImgX_SinkHelper)this.m_aEventSinkHelpers[c];
                            if (d.m_ProgressURLDelegate != null && d.m_ProgressURLDelegate.Equals(a)) {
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
        /// Changed takes no arguments, but its sink is still a full __ImgX_SinkHelper advised on
        /// the shared point.
        /// </summary>
        public void add_Changed(__ImgX_ChangedEventHandler a)
        {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    this.Init();
                }
                __ImgX_SinkHelper b = new __ImgX_SinkHelper();
                int c = 0;
                this.m_ConnectionPoint.Advise(b, out c);
                b.m_dwCookie = c;
                b.m_ChangedDelegate = a;
                this.m_aEventSinkHelpers.Add(b);
            }
        }

        /// <summary>
        /// If the list is null because nothing was added or everything was removed, the call
        /// returns without effect.
        /// </summary>
        public void remove_Changed(__ImgX_ChangedEventHandler a)
        {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int b = this.m_aEventSinkHelpers.Count;
                    int c = 0;
                    if (0 < b) {
                        do {
                            __ImgX_SinkHelper d = (__ImgX_SinkHelper)this.m_aEventSinkHelpers[c];
                            if (d.m_ChangedDelegate != null && d.m_ChangedDelegate.Equals(a)) {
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
        /// A separate sink is created even when other handlers are already registered, so each
        /// handler runs once per event.
        /// </summary>
        public void add_CurrentImageChanged(__ImgX_CurrentImageChangedEventHandler a)
        {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    this.Init();
                }
                __ImgX_SinkHelper b = new __ImgX_SinkHelper();
                int c = 0;
                this.m_ConnectionPoint.Advise(b, out c);
                b.m_dwCookie = c;
                b.m_CurrentImageChangedDelegate = a;
                this.m_aEventSinkHelpers.Add(b);
            }
        }

        /// <summary>
        /// Delegate Equals compares target and method, so removal works with a new delegate built
        /// from the same method and target.
        /// </summary>
        public void remove_CurrentImageChanged(__ImgX_CurrentImageChangedEventHandler a)
        {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int b = this.m_aEventSinkHelpers.Count;
                    int c = 0;
                    if (0 < b) {
                        do {
                            __ImgX_SinkHelper d = (__ImgX_SinkHelper)this.m_aEventSinkHelpers[c];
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
        /// The handler receives c and d by ref, and its assignments flow back to the COM caller
        /// through the sink.
        /// </summary>
        public void add_CustomTransform(__ImgX_CustomTransformEventHandler a)
        {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    this.Init();
                }
                __ImgX_SinkHelper b = new __ImgX_SinkHelper();
                int c = 0;
                this.m_ConnectionPoint.Advise(b, out c);
                b.m_dwCookie = c;
                b.m_CustomTransformDelegate = a;
                this.m_aEventSinkHelpers.Add(b);
            }
        }

        /// <summary>
        /// Only the first equal CustomTransform delegate is removed; a handler added twice stays
        /// registered once after one call.
        /// </summary>
        public void remove_CustomTransform(__ImgX_CustomTransformEventHandler a)
        {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int b = this.m_aEventSinkHelpers.Count;
                    int c = 0;
                    if (0 < b) {
                        do {
                            __ImgX_SinkHelper d = (__ImgX_SinkHelper)this.m_aEventSinkHelpers[c];
                            if (d.m_CustomTransformDelegate != null && d.m_CustomTransformDelegate.Equals(a)) {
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
        /// Last of the six add_ methods; like the others it opens the point on first use.
        /// </summary>
        public void add_LoadedImage(__ImgX_LoadedImageEventHandler a)
        {
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    this.Init();
                }
                __ImgX_SinkHelper b = new __ImgX_SinkHelper();
                int c = 0;
                this.m_ConnectionPoint.Advise(b, out c);
                b.m_dwCookie = c;
                b.m_LoadedImageDelegate = a;
                this.m_aEventSinkHelpers.Add(b);
            }
        }

        /// <summary>
        /// With no matching LoadedImage sink the loop runs to b and changes nothing.
        /// </summary>
        public void remove_LoadedImage(__ImgX_LoadedImageEventHandler a)
        {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    int b = this.m_aEventSinkHelpers.Count;
                    int c = 0;
                    if (0 < b) {
                        do {
                            __ImgX_SinkHelper d = (__ImgX_SinkHelper)this.m_aEventSinkHelpers[c];
                            if (d.m_LoadedImageDelegate != null && d.m_LoadedImageDelegate.Equals(a)) {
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
        /// No connection is made here; the point is looked up only when the first handler is added.
        /// </summary>
        public __ImgX_EventProvider(object a)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer)a;
        }

        /// <summary>
        /// Dispose leaves the connection point and the sink list untouched, so advised sinks stay
        /// attached until removed through the remove_ methods.
        /// </summary>
        public void Dispose()
        {
            // The class declares no finalizer, so Dispose has no finalizer cleanup to run.
            GC.SuppressFinalize(this);
        }
    }
}
