/*
 * Connects .NET event handlers to COM connection points for three event sources: a document, a
 * documents collection and a pages collection. Each provider gets the COM object's
 * IConnectionPointContainer in its constructor. On the first add it looks up one connection point,
 * then advises a separate sink helper for every handler added and keeps it with its cookie in a
 * list shared by all of that provider's events. Remove methods search that list, unadvise the
 * matching helper by cookie and, once the list empties, release the connection point so a later
 * add starts over. Every add and remove on one provider locks on the provider itself.
 */
namespace TordeRia
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Runtime.InteropServices.ComTypes;
  using System;
  
  
  /// <summary>
  ///Supporting class for _Document event RCW
  ///</summary>
  internal sealed partial class __Document_EventProvider: __Document_Event, IDisposable
  {
    
    /// <summary>
    /// Set once by the constructor and never cleared, so Init can look up the connection point
    /// again after the last handler has been removed.
    /// </summary>
    private IConnectionPointContainer m_ConnectionPointContainer;
    
    /// <summary>
    /// Holds one sink helper per successful add, across all four events of this provider, so its
    /// Count decides when the connection point is released. It is null before the first add and
    /// again after the last matching remove.
    /// </summary>
    private System.Collections.ArrayList m_aEventSinkHelpers;
    
    /// <summary>
    /// Null until the first add and again after the last remove; every add method treats null as
    /// the signal to call Init.
    /// </summary>
    private IConnectionPoint m_ConnectionPoint;
    
    /// <summary>
    /// Runs only inside an add method's lock, because it replaces the connection point and starts a
    /// fresh, empty helper list.
    /// </summary>
    private void Init()
    {
      // Connect to the connection point
      IConnectionPoint pCP = default(IConnectionPoint);
      // These bytes form the interface ID passed to FindConnectionPoint, which selects the
      // container's connection point for this provider's event interface.
      System.Guid tmp = new System.Guid(new byte[] {226, 89, 47, 161, 72, 1, 222, 77, 130, 244, 194, 149, 33, 105, 217, 214});
      // The ComTypes declaration turns a failing result into an exception; m_ConnectionPoint then
      // stays null and the next add runs Init again.
      m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pCP);
      m_ConnectionPoint =  (IConnectionPoint)(pCP);
      
      // Start keeping track of Advise/Unadvise connections
      m_aEventSinkHelpers = new System.Collections.ArrayList();
    }
    
    /// <summary>
    /// Each call advises a new sink helper, so adding the same handler twice makes two COM
    /// connections and two list entries, and each needs its own remove.
    /// </summary>
    public void add_PageAdded(__Document_PageAddedEventHandler h)
    {
      lock (this)
      {
        // A null connection point means no helper is advised yet, either because this is the first
        // add or because the last one was removed.
        if ((m_ConnectionPoint == null))
        {
          Init();
        }
        TordeRia.__Document_SinkHelper SinkHelper = new TordeRia.__Document_SinkHelper();
        int cookie = 0;
        // Advise registers the helper with the COM object as a sink and returns the cookie that
        // names this one connection; Unadvise later needs exactly this cookie.
        m_ConnectionPoint.Advise(SinkHelper, out cookie);
        SinkHelper.m_dwCookie = cookie;
        SinkHelper.m_PageAddedDelegate = h;
        // The helper is listed only after Advise returns, so when Advise throws nothing is
        // recorded and no remove is needed.
        m_aEventSinkHelpers.Add(SinkHelper);
      }
    }
    
    /// <summary>
    /// Removes at most one registration: the first helper, in add order, whose PageAdded delegate
    /// equals h. Calling it before any add, or with a handler never added, changes nothing.
    /// </summary>
    public void remove_PageAdded(__Document_PageAddedEventHandler h)
    {
      lock (this)
      {
        // A null list means no helper is advised, so there is nothing to search.
        if (m_aEventSinkHelpers==null == false)
        {
          // cnt is read before RemoveAt, so it counts the helper about to be removed. The break
          // straight after removal stops the loop before it can index past the shortened list.
          int cnt = m_aEventSinkHelpers.Count;
          for (int index = 0; (index < cnt); index++)
          {
            TordeRia.__Document_SinkHelper SinkHelper = ((TordeRia.__Document_SinkHelper)(m_aEventSinkHelpers[index]));
            // Helpers created for the provider's other events leave this delegate null and are
            // skipped. Delegate.Equals matches on the same target and method.
            if (((SinkHelper.m_PageAddedDelegate != null) 
                        && (SinkHelper.m_PageAddedDelegate.Equals(h) == true)))
            {
              m_aEventSinkHelpers.RemoveAt(index);
              // The cookie stored at add time ends just this helper's connection; other handlers
              // stay advised.
              m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
              // cnt == 1 means the removed helper was the last one for any event of this provider.
              // Example: with one PageAdded and one PageRemoved handler, removing PageAdded sees
              // cnt 2 and keeps the connection point; removing PageRemoved next sees cnt 1 and
              // releases it.
              if ((cnt == 1))
              {
                // ReleaseComObject decrements the runtime callable wrapper's reference count.
                // Nulling both fields afterwards makes the next add run Init and fetch the
                // connection point afresh.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
    }
    
    /// <summary>
    /// Follows add_PageAdded but stores the handler in the helper's PageRemoved delegate; the
    /// helper joins the same shared list and counts toward the last-helper check in every remove
    /// method.
    /// </summary>
    public void add_PageRemoved(__Document_PageRemovedEventHandler h)
    {
      lock (this)
      {
        if ((m_ConnectionPoint == null))
        {
          Init();
        }
        TordeRia.__Document_SinkHelper SinkHelper = new TordeRia.__Document_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(SinkHelper, out cookie);
        SinkHelper.m_dwCookie = cookie;
        SinkHelper.m_PageRemovedDelegate = h;
        m_aEventSinkHelpers.Add(SinkHelper);
      }
    }
    
    /// <summary>
    /// Matches only helpers whose PageRemoved delegate equals h and removes the first one found, in
    /// add order.
    /// </summary>
    public void remove_PageRemoved(__Document_PageRemovedEventHandler h)
    {
      lock (this)
      {
        if (m_aEventSinkHelpers==null == false)
        {
          int cnt = m_aEventSinkHelpers.Count;
          for (int index = 0; (index < cnt); index++)
          {
            TordeRia.__Document_SinkHelper SinkHelper = ((TordeRia.__Document_SinkHelper)(m_aEventSinkHelpers[index]));
            if (((SinkHelper.m_PageRemovedDelegate != null) 
                        && (SinkHelper.m_PageRemovedDelegate.Equals(h) == true)))
            {
              m_aEventSinkHelpers.RemoveAt(index);
              m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
              // Here too cnt counts helpers for all events, so removing the last PageRemoved
              // handler keeps the connection point while handlers for other events remain.
              if ((cnt == 1))
              {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
    }
    
    /// <summary>
    /// Same steps as the other add methods, with the handler stored in the PageCleared delegate of
    /// a new helper.
    /// </summary>
    public void add_PageCleared(__Document_PageClearedEventHandler h)
    {
      lock (this)
      {
        if ((m_ConnectionPoint == null))
        {
          Init();
        }
        TordeRia.__Document_SinkHelper SinkHelper = new TordeRia.__Document_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(SinkHelper, out cookie);
        SinkHelper.m_dwCookie = cookie;
        SinkHelper.m_PageClearedDelegate = h;
        m_aEventSinkHelpers.Add(SinkHelper);
      }
    }
    
    /// <summary>
    /// A PageCleared handler added twice needs two calls here, since each call removes only one
    /// helper.
    /// </summary>
    public void remove_PageCleared(__Document_PageClearedEventHandler h)
    {
      lock (this)
      {
        if (m_aEventSinkHelpers==null == false)
        {
          int cnt = m_aEventSinkHelpers.Count;
          for (int index = 0; (index < cnt); index++)
          {
            TordeRia.__Document_SinkHelper SinkHelper = ((TordeRia.__Document_SinkHelper)(m_aEventSinkHelpers[index]));
            if (((SinkHelper.m_PageClearedDelegate != null) 
                        && (SinkHelper.m_PageClearedDelegate.Equals(h) == true)))
            {
              m_aEventSinkHelpers.RemoveAt(index);
              m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
              if ((cnt == 1))
              {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
    }
    
    /// <summary>
    /// Same steps as the other add methods, with the handler stored in the FinishScanDoc delegate
    /// of a new helper.
    /// </summary>
    public void add_FinishScanDoc(__Document_FinishScanDocEventHandler h)
    {
      lock (this)
      {
        if ((m_ConnectionPoint == null))
        {
          Init();
        }
        TordeRia.__Document_SinkHelper SinkHelper = new TordeRia.__Document_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(SinkHelper, out cookie);
        SinkHelper.m_dwCookie = cookie;
        SinkHelper.m_FinishScanDocDelegate = h;
        m_aEventSinkHelpers.Add(SinkHelper);
      }
    }
    
    /// <summary>
    /// Matches on the FinishScanDoc delegate; when nothing matches, the list and the connection
    /// point stay as they are.
    /// </summary>
    public void remove_FinishScanDoc(__Document_FinishScanDocEventHandler h)
    {
      lock (this)
      {
        if (m_aEventSinkHelpers==null == false)
        {
          int cnt = m_aEventSinkHelpers.Count;
          for (int index = 0; (index < cnt); index++)
          {
            TordeRia.__Document_SinkHelper SinkHelper = ((TordeRia.__Document_SinkHelper)(m_aEventSinkHelpers[index]));
            if (((SinkHelper.m_FinishScanDocDelegate != null) 
                        && (SinkHelper.m_FinishScanDocDelegate.Equals(h) == true)))
            {
              m_aEventSinkHelpers.RemoveAt(index);
              m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
              if ((cnt == 1))
              {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
    }
    
    /// <summary>
    /// The cast throws InvalidCastException when cp does not implement IConnectionPointContainer;
    /// no connection is made here, since that waits for the first add.
    /// </summary>
    public __Document_EventProvider(object cp)
    {
      this.m_ConnectionPointContainer = ((IConnectionPointContainer)(cp));
    }
    
    /// <summary>
    /// Dispose itself neither unadvises the helpers nor releases the connection point; only the
    /// remove methods shown here do that.
    /// </summary>
    public void Dispose()
    {
      // The class declares no finalizer, so Dispose has no finalizer cleanup to run.
      System.GC.SuppressFinalize(this);
    }
  }
  
  /// <summary>
  ///Supporting class for _Documents event RCW
  ///</summary>
  internal sealed partial class __Documents_EventProvider: __Documents_Event, IDisposable
  {
    
    /// <summary>
    /// Given by the constructor and kept, so Init can repeat the lookup whenever the helper list
    /// has been emptied.
    /// </summary>
    private IConnectionPointContainer m_ConnectionPointContainer;
    
    /// <summary>
    /// Shared by the DocAdded, DocRemoved, DocInserted and DocCleared handlers; its size decides
    /// when the connection point is given up.
    /// </summary>
    private System.Collections.ArrayList m_aEventSinkHelpers;
    
    /// <summary>
    /// Null stands for no active connection and triggers Init on the next add.
    /// </summary>
    private IConnectionPoint m_ConnectionPoint;
    
    /// <summary>
    /// Called under the lock of an add method; it fetches this provider's connection point and
    /// resets the helper list to empty.
    /// </summary>
    private void Init()
    {
      // Connect to the connection point
      IConnectionPoint pCP = default(IConnectionPoint);
      // Interface ID of the event interface whose connection point is requested from the
      // container.
      System.Guid tmp = new System.Guid(new byte[] {67, 156, 165, 214, 220, 87, 217, 66, 176, 208, 154, 234, 30, 107, 1, 191});
      m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pCP);
      m_ConnectionPoint =  (IConnectionPoint)(pCP);
      
      // Start keeping track of Advise/Unadvise connections
      m_aEventSinkHelpers = new System.Collections.ArrayList();
    }
    
    /// <summary>
    /// Advises a new helper for every call, even when the same handler is already registered, so
    /// the counts of adds and removes must match.
    /// </summary>
    public void add_DocAdded(__Documents_DocAddedEventHandler h)
    {
      lock (this)
      {
        if ((m_ConnectionPoint == null))
        {
          Init();
        }
        TordeRia.__Documents_SinkHelper SinkHelper = new TordeRia.__Documents_SinkHelper();
        int cookie = 0;
        // The returned cookie is stored on the helper because Unadvise can identify this
        // connection only by it.
        m_ConnectionPoint.Advise(SinkHelper, out cookie);
        SinkHelper.m_dwCookie = cookie;
        SinkHelper.m_DocAddedDelegate = h;
        m_aEventSinkHelpers.Add(SinkHelper);
      }
    }
    
    /// <summary>
    /// Removes only the first helper whose DocAdded delegate equals h; returns quietly when the
    /// list is null or nothing matches.
    /// </summary>
    public void remove_DocAdded(__Documents_DocAddedEventHandler h)
    {
      lock (this)
      {
        if (m_aEventSinkHelpers==null == false)
        {
          // cnt includes the helper about to be removed, and the loop breaks right after removal,
          // so the stale bound is never used to index the list.
          int cnt = m_aEventSinkHelpers.Count;
          for (int index = 0; (index < cnt); index++)
          {
            TordeRia.__Documents_SinkHelper SinkHelper = ((TordeRia.__Documents_SinkHelper)(m_aEventSinkHelpers[index]));
            if (((SinkHelper.m_DocAddedDelegate != null) 
                        && (SinkHelper.m_DocAddedDelegate.Equals(h) == true)))
            {
              m_aEventSinkHelpers.RemoveAt(index);
              m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
              // True only when this provider had exactly one helper left, of any event kind;
              // releasing earlier would cut off the other handlers.
              if ((cnt == 1))
              {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
    }
    
    /// <summary>
    /// Same sequence as add_DocAdded, recording the handler in the helper's DocRemoved delegate.
    /// </summary>
    public void add_DocRemoved(__Documents_DocRemovedEventHandler h)
    {
      lock (this)
      {
        if ((m_ConnectionPoint == null))
        {
          Init();
        }
        TordeRia.__Documents_SinkHelper SinkHelper = new TordeRia.__Documents_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(SinkHelper, out cookie);
        SinkHelper.m_dwCookie = cookie;
        SinkHelper.m_DocRemovedDelegate = h;
        m_aEventSinkHelpers.Add(SinkHelper);
      }
    }
    
    /// <summary>
    /// Helpers for other events have a null DocRemoved delegate and are passed over.
    /// </summary>
    public void remove_DocRemoved(__Documents_DocRemovedEventHandler h)
    {
      lock (this)
      {
        if (m_aEventSinkHelpers==null == false)
        {
          int cnt = m_aEventSinkHelpers.Count;
          for (int index = 0; (index < cnt); index++)
          {
            TordeRia.__Documents_SinkHelper SinkHelper = ((TordeRia.__Documents_SinkHelper)(m_aEventSinkHelpers[index]));
            if (((SinkHelper.m_DocRemovedDelegate != null) 
                        && (SinkHelper.m_DocRemovedDelegate.Equals(h) == true)))
            {
              m_aEventSinkHelpers.RemoveAt(index);
              m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
              if ((cnt == 1))
              {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
    }
    
    /// <summary>
    /// Same sequence as add_DocAdded, recording the handler in the helper's DocInserted delegate.
    /// </summary>
    public void add_DocInserted(__Documents_DocInsertedEventHandler h)
    {
      lock (this)
      {
        if ((m_ConnectionPoint == null))
        {
          Init();
        }
        TordeRia.__Documents_SinkHelper SinkHelper = new TordeRia.__Documents_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(SinkHelper, out cookie);
        SinkHelper.m_dwCookie = cookie;
        SinkHelper.m_DocInsertedDelegate = h;
        m_aEventSinkHelpers.Add(SinkHelper);
      }
    }
    
    /// <summary>
    /// Removes one DocInserted registration for h; releasing the connection point happens only when
    /// it was the sole helper in the list.
    /// </summary>
    public void remove_DocInserted(__Documents_DocInsertedEventHandler h)
    {
      lock (this)
      {
        if (m_aEventSinkHelpers==null == false)
        {
          int cnt = m_aEventSinkHelpers.Count;
          for (int index = 0; (index < cnt); index++)
          {
            TordeRia.__Documents_SinkHelper SinkHelper = ((TordeRia.__Documents_SinkHelper)(m_aEventSinkHelpers[index]));
            if (((SinkHelper.m_DocInsertedDelegate != null) 
                        && (SinkHelper.m_DocInsertedDelegate.Equals(h) == true)))
            {
              m_aEventSinkHelpers.RemoveAt(index);
              m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
              if ((cnt == 1))
              {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
    }
    
    /// <summary>
    /// Same sequence as add_DocAdded, recording the handler in the helper's DocCleared delegate.
    /// </summary>
    public void add_DocCleared(__Documents_DocClearedEventHandler h)
    {
      lock (this)
      {
        if ((m_ConnectionPoint == null))
        {
          Init();
        }
        TordeRia.__Documents_SinkHelper SinkHelper = new TordeRia.__Documents_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(SinkHelper, out cookie);
        SinkHelper.m_dwCookie = cookie;
        SinkHelper.m_DocClearedDelegate = h;
        m_aEventSinkHelpers.Add(SinkHelper);
      }
    }
    
    /// <summary>
    /// The first matching DocCleared helper, in add order, is unadvised and dropped.
    /// </summary>
    public void remove_DocCleared(__Documents_DocClearedEventHandler h)
    {
      lock (this)
      {
        if (m_aEventSinkHelpers==null == false)
        {
          int cnt = m_aEventSinkHelpers.Count;
          for (int index = 0; (index < cnt); index++)
          {
            TordeRia.__Documents_SinkHelper SinkHelper = ((TordeRia.__Documents_SinkHelper)(m_aEventSinkHelpers[index]));
            if (((SinkHelper.m_DocClearedDelegate != null) 
                        && (SinkHelper.m_DocClearedDelegate.Equals(h) == true)))
            {
              m_aEventSinkHelpers.RemoveAt(index);
              m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
              if ((cnt == 1))
              {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
    }
    
    /// <summary>
    /// Keeps only the container; the connection point is looked up lazily by the first add.
    /// </summary>
    public __Documents_EventProvider(object cp)
    {
      this.m_ConnectionPointContainer = ((IConnectionPointContainer)(cp));
    }
    
    /// <summary>
    /// Does not unadvise or release anything, so handlers still registered keep their COM
    /// connections.
    /// </summary>
    public void Dispose()
    {
      // The class declares no finalizer, so Dispose has no finalizer cleanup to run.
      System.GC.SuppressFinalize(this);
    }
  }
  
  /// <summary>
  ///Supporting class for _Pages event RCW
  ///</summary>
  internal sealed partial class __Pages_EventProvider: __Pages_Event, System.IDisposable
  {
    
    /// <summary>
    /// The container received by the constructor; Init queries it each time the provider starts
    /// with no connection point.
    /// </summary>
    private IConnectionPointContainer m_ConnectionPointContainer;
    
    /// <summary>
    /// One entry per advised helper for the five page events; null while nothing is advised.
    /// </summary>
    private System.Collections.ArrayList m_aEventSinkHelpers;
    
    /// <summary>
    /// Becomes non-null in Init and returns to null when the last helper is removed.
    /// </summary>
    private IConnectionPoint m_ConnectionPoint;
    
    /// <summary>
    /// Called only with the provider locked, so the connection point and the list are replaced
    /// together.
    /// </summary>
    private void Init()
    {
      // Connect to the connection point
      IConnectionPoint pCP = default(IConnectionPoint);
      // Interface ID for the pages event interface, passed to FindConnectionPoint.
      System.Guid tmp = new System.Guid(new byte[] {202, 183, 113, 43, 80, 136, 49, 71, 178, 128, 1, 18, 198, 241, 148, 173});
      m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pCP);
      m_ConnectionPoint =  (IConnectionPoint)(pCP);
      
      // Start keeping track of Advise/Unadvise connections
      m_aEventSinkHelpers = new System.Collections.ArrayList();
    }
    
    /// <summary>
    /// Each call makes its own COM connection through a new helper; registering a handler twice
    /// means it must also be removed twice.
    /// </summary>
    public void add_PageAdded(__Pages_PageAddedEventHandler h)
    {
      lock (this)
      {
        if ((m_ConnectionPoint == null))
        {
          Init();
        }
        TordeRia.__Pages_SinkHelper SinkHelper = new TordeRia.__Pages_SinkHelper();
        int cookie = 0;
        // Advise supplies the cookie that the matching remove later passes to Unadvise.
        m_ConnectionPoint.Advise(SinkHelper, out cookie);
        SinkHelper.m_dwCookie = cookie;
        SinkHelper.m_PageAddedDelegate = h;
        m_aEventSinkHelpers.Add(SinkHelper);
      }
    }
    
    /// <summary>
    /// Takes out at most one helper, the earliest whose PageAdded delegate equals h, and does
    /// nothing when none matches.
    /// </summary>
    public void remove_PageAdded(__Pages_PageAddedEventHandler h)
    {
      lock (this)
      {
        if (m_aEventSinkHelpers==null == false)
        {
          // cnt is taken before RemoveAt; the break afterwards keeps the loop from reaching an
          // index the removal has shifted away.
          int cnt = m_aEventSinkHelpers.Count;
          for (int index = 0; (index < cnt); index++)
          {
            TordeRia.__Pages_SinkHelper SinkHelper = ((TordeRia.__Pages_SinkHelper)(m_aEventSinkHelpers[index]));
            if (((SinkHelper.m_PageAddedDelegate != null) 
                        && (SinkHelper.m_PageAddedDelegate.Equals(h) == true)))
            {
              m_aEventSinkHelpers.RemoveAt(index);
              m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
              // cnt == 1 counts helpers of all five events, so the connection point is released
              // only when no handler of any kind is left.
              if ((cnt == 1))
              {
                // After release, both fields are null, so the next add goes back through Init.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
    }
    
    /// <summary>
    /// Same steps as add_PageAdded, with the handler kept in the helper's PageRemoved delegate.
    /// </summary>
    public void add_PageRemoved(__Pages_PageRemovedEventHandler h)
    {
      lock (this)
      {
        if ((m_ConnectionPoint == null))
        {
          Init();
        }
        TordeRia.__Pages_SinkHelper SinkHelper = new TordeRia.__Pages_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(SinkHelper, out cookie);
        SinkHelper.m_dwCookie = cookie;
        SinkHelper.m_PageRemovedDelegate = h;
        m_aEventSinkHelpers.Add(SinkHelper);
      }
    }
    
    /// <summary>
    /// Only helpers with a PageRemoved delegate equal to h can match.
    /// </summary>
    public void remove_PageRemoved(__Pages_PageRemovedEventHandler h)
    {
      lock (this)
      {
        if (m_aEventSinkHelpers==null == false)
        {
          int cnt = m_aEventSinkHelpers.Count;
          for (int index = 0; (index < cnt); index++)
          {
            TordeRia.__Pages_SinkHelper SinkHelper = ((TordeRia.__Pages_SinkHelper)(m_aEventSinkHelpers[index]));
            if (((SinkHelper.m_PageRemovedDelegate != null) 
                        && (SinkHelper.m_PageRemovedDelegate.Equals(h) == true)))
            {
              m_aEventSinkHelpers.RemoveAt(index);
              m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
              if ((cnt == 1))
              {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
    }
    
    /// <summary>
    /// Same steps as add_PageAdded, with the handler kept in the helper's PageInserted delegate.
    /// </summary>
    public void add_PageInserted(__Pages_PageInsertedEventHandler h)
    {
      lock (this)
      {
        if ((m_ConnectionPoint == null))
        {
          Init();
        }
        TordeRia.__Pages_SinkHelper SinkHelper = new TordeRia.__Pages_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(SinkHelper, out cookie);
        SinkHelper.m_dwCookie = cookie;
        SinkHelper.m_PageInsertedDelegate = h;
        m_aEventSinkHelpers.Add(SinkHelper);
      }
    }
    
    /// <summary>
    /// Removes one PageInserted registration for h and unadvises it by its stored cookie.
    /// </summary>
    public void remove_PageInserted(__Pages_PageInsertedEventHandler h)
    {
      lock (this)
      {
        if (m_aEventSinkHelpers==null == false)
        {
          int cnt = m_aEventSinkHelpers.Count;
          for (int index = 0; (index < cnt); index++)
          {
            TordeRia.__Pages_SinkHelper SinkHelper = ((TordeRia.__Pages_SinkHelper)(m_aEventSinkHelpers[index]));
            if (((SinkHelper.m_PageInsertedDelegate != null) 
                        && (SinkHelper.m_PageInsertedDelegate.Equals(h) == true)))
            {
              m_aEventSinkHelpers.RemoveAt(index);
              m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
              if ((cnt == 1))
              {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
    }
    
    /// <summary>
    /// Same steps as add_PageAdded, with the handler kept in the helper's PageCleared delegate.
    /// </summary>
    public void add_PageCleared(__Pages_PageClearedEventHandler h)
    {
      lock (this)
      {
        if ((m_ConnectionPoint == null))
        {
          Init();
        }
        TordeRia.__Pages_SinkHelper SinkHelper = new TordeRia.__Pages_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(SinkHelper, out cookie);
        SinkHelper.m_dwCookie = cookie;
        SinkHelper.m_PageClearedDelegate = h;
        m_aEventSinkHelpers.Add(SinkHelper);
      }
    }
    
    /// <summary>
    /// Handlers for the other page events are unaffected unless this was the last helper, when the
    /// connection point is released.
    /// </summary>
    public void remove_PageCleared(__Pages_PageClearedEventHandler h)
    {
      lock (this)
      {
        if (m_aEventSinkHelpers==null == false)
        {
          int cnt = m_aEventSinkHelpers.Count;
          for (int index = 0; (index < cnt); index++)
          {
            TordeRia.__Pages_SinkHelper SinkHelper = ((TordeRia.__Pages_SinkHelper)(m_aEventSinkHelpers[index]));
            if (((SinkHelper.m_PageClearedDelegate != null) 
                        && (SinkHelper.m_PageClearedDelegate.Equals(h) == true)))
            {
              m_aEventSinkHelpers.RemoveAt(index);
              m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
              if ((cnt == 1))
              {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
    }
    
    /// <summary>
    /// Same steps as add_PageAdded, with the handler kept in the helper's PageRefreshed delegate.
    /// </summary>
    public void add_PageRefreshed(__Pages_PageRefreshedEventHandler h)
    {
      lock (this)
      {
        if ((m_ConnectionPoint == null))
        {
          Init();
        }
        TordeRia.__Pages_SinkHelper SinkHelper = new TordeRia.__Pages_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(SinkHelper, out cookie);
        SinkHelper.m_dwCookie = cookie;
        SinkHelper.m_PageRefreshedDelegate = h;
        m_aEventSinkHelpers.Add(SinkHelper);
      }
    }
    
    /// <summary>
    /// Removes the first helper whose PageRefreshed delegate equals h; a second registration of the
    /// same handler stays advised.
    /// </summary>
    public void remove_PageRefreshed(__Pages_PageRefreshedEventHandler h)
    {
      lock (this)
      {
        if (m_aEventSinkHelpers==null == false)
        {
          int cnt = m_aEventSinkHelpers.Count;
          for (int index = 0; (index < cnt); index++)
          {
            TordeRia.__Pages_SinkHelper SinkHelper = ((TordeRia.__Pages_SinkHelper)(m_aEventSinkHelpers[index]));
            if (((SinkHelper.m_PageRefreshedDelegate != null) 
                        && (SinkHelper.m_PageRefreshedDelegate.Equals(h) == true)))
            {
              m_aEventSinkHelpers.RemoveAt(index);
              m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
              if ((cnt == 1))
              {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
    }
    
    /// <summary>
    /// The cast throws InvalidCastException when cp lacks IConnectionPointContainer; no connection
    /// point is fetched until the first add.
    /// </summary>
    public __Pages_EventProvider(object cp)
    {
      this.m_ConnectionPointContainer = ((IConnectionPointContainer)(cp));
    }
    
    /// <summary>
    /// Leaves any advised helpers and the connection point untouched; each registration ends only
    /// through its remove method.
    /// </summary>
    public void Dispose()
    {
      // The class declares no finalizer, so Dispose has no finalizer cleanup to run.
      System.GC.SuppressFinalize(this);
    }
  }
}
