/*
 * Bridges COM connection-point events from a page object to .NET delegates for FinishScanPage and
 * PageUpdated. The first add runs Init, which finds the connection point and creates the sink
 * list. Each add advises a new __Page_SinkHelper that holds one delegate and its cookie, and each
 * remove unadvises the first matching helper. Both events share one connection point and list,
 * which are released and set to null when the last helper of either kind is removed, so a later
 * add starts over through Init.
 */
namespace TordeRia
{
  

    #pragma warning disable 108


    sealed internal partial class __Page_EventProvider : __Page_Event, System.IDisposable
    {
        // fields
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        // private fields
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until the first add and again after the last remove; add uses this null check to
        /// decide whether Init must run.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        // constructors
        public __Page_EventProvider(object eventSource)
        {
            // A source without IConnectionPointContainer throws InvalidCastException here; a null
            // source passes the cast and fails later in FindConnectionPoint.
            m_ConnectionPointContainer =
                ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(eventSource));
        }

        // private methods
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint;
            // Identifier of the outgoing event interface whose connection point is requested from
            // the source.
            System.Guid eventInterfaceId = new System.Guid(new byte[]
            {
        49,
        26,
        219,
        20,
        121,
        130,
        33,
        64,
        146,
        185,
        118,
        63,
        183,
        245,
        130,
        216
            });

            m_ConnectionPointContainer.FindConnectionPoint(ref eventInterfaceId, out connectionPoint);
            m_ConnectionPoint =
                ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(connectionPoint));
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        // public methods
        public void add_FinishScanPage(__Page_FinishScanPageEventHandler handler)
        {
            // The lock keeps Init, Advise and the list update together, so concurrent calls cannot
            // both initialize or tear down mid-advise.
            lock (this)
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                __Page_SinkHelper sinkHelper = new __Page_SinkHelper();
                int dwCookie = 0;

                // Each handler gets its own sink and cookie, so adding the same delegate twice
                // needs two removes; if Advise throws, the helper is never stored.
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_FinishScanPageDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        public void remove_FinishScanPage(__Page_FinishScanPageEventHandler handler)
        {
            lock (this)
            {
                // Null when nothing was added or everything was removed, so remove then does
                // nothing; an unmatched handler also changes nothing.
                if ((m_aEventSinkHelpers != null))
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            __Page_SinkHelper sinkHelper = ((__Page_SinkHelper)(m_aEventSinkHelpers[index]));
                            // Only the first helper whose delegate equals the handler is removed;
                            // helpers made for PageUpdated have no FinishScanPage delegate and are
                            // skipped.
                            if (((sinkHelper.m_FinishScanPageDelegate != null)
                                        && (sinkHelper.m_FinishScanPageDelegate.Equals(handler) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // count is the size before removal. Example: one FinishScanPage
                                // and one PageUpdated handler give count 2, so removing either
                                // keeps the connection; removing the other then sees count 1 and
                                // releases it.
                                if ((1 < count))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        } while ((index < count));
                    }
                }
            }
        }

        public void add_PageUpdated(__Page_PageUpdatedEventHandler handler)
        {
            lock (this)
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                __Page_SinkHelper sinkHelper = new __Page_SinkHelper();
                int dwCookie = 0;

                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_PageUpdatedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Same as remove_FinishScanPage but matching the PageUpdated delegate; teardown still
        /// counts helpers of both kinds.
        /// </summary>
        public void remove_PageUpdated(__Page_PageUpdatedEventHandler handler)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            __Page_SinkHelper sinkHelper = ((__Page_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_PageUpdatedDelegate != null)
                                        && (sinkHelper.m_PageUpdatedDelegate.Equals(handler) == true)))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((1 < count))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        } while ((index < count));
                    }
                }
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Dispose neither unadvises sinks nor releases the connection point; only the remove
        /// methods do that.
        /// </summary>
        public void Dispose()
        {
            // The class declares no finalizer, so Dispose has no finalizer cleanup to run.
            System.GC.SuppressFinalize(this);
        }

        #endregion

    }
}
