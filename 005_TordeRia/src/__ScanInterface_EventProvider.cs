/*
 * Subscribes .NET handlers to events raised by a COM object through the standard connection-point
 * protocol. The constructor keeps the container, and the first handler registration calls Init,
 * which finds the connection point and starts an empty list of sink helpers. Each registration
 * advises a new __ScanInterface_SinkHelper that holds one handler and the cookie the connection
 * point returned. Each removal finds the first helper holding an equal handler, unadvises its
 * cookie and drops it from the list. When a removal empties the list, the connection point is
 * released and both fields return to null, so the next registration starts again from Init.
 * Registrations and removals all run under a lock on this instance.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;

namespace TordeRia
{
	internal sealed partial class __ScanInterface_EventProvider : __ScanInterface_Event, IDisposable
	{
		/// <summary>
		/// Called from the add methods only while m_ConnectionPoint is null. That holds before the
		/// first registration and again after a removal has emptied the list. It assigns
		/// m_ConnectionPoint and a fresh m_aEventSinkHelpers together. If FindConnectionPoint
		/// throws, neither field changes, and the next add tries again.
		/// </summary>
		private void  Init()
		{
			IConnectionPoint tempConnectionPoint = null;
			// The 16 bytes form the interface ID of the outgoing event interface requested from
			// the container. Guid(byte[]) requires exactly 16 bytes and throws otherwise.
			System.Guid tempGUID = new System.Guid(new byte[] { 0xF5, 0x25, 0x24, 0xF0, 0x79, 0x25, 0x1D, 0x4B, 0xA4, 0x5D, 0xCD, 0xAE, 0x2A, 0x5A, 0xD6, 0xDC });
			// Through the ComTypes declaration, a failing result comes back as an exception rather
			// than as a null out value. A null m_ConnectionPointContainer fails here with a
			// NullReferenceException.
			m_ConnectionPointContainer.FindConnectionPoint(ref tempGUID, out tempConnectionPoint);
			m_ConnectionPoint = (IConnectionPoint) tempConnectionPoint;
			// The removals null this list in the same step that nulls m_ConnectionPoint, so
			// creating it here pairs each new connection point with an empty list.
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		/// <summary>
		/// Registers handler_Renamed for ConfigScanner by advising a dedicated sink helper. Calling
		/// it twice with the same handler advises two helpers, so two matching removals are needed
		/// to undo both.
		/// </summary>
		public  void  add_ConfigScanner(__ScanInterface_ConfigScannerEventHandler handler_Renamed)
		{
			// Locking on this serializes every add and remove on the instance, so Init cannot run
			// twice at once and the list is not changed by two of these methods at the same time.
			// The finally block releases the lock even when Init or Advise throws.
			System.Threading.Monitor.Enter(this);
			try
			{
				// The lookup is lazy: nothing is requested from the container until the first
				// handler arrives, or until the first one after the last removal.
				if (m_ConnectionPoint == null)
					Init();
				// Each registration gets its own helper, so each handler has its own cookie and
				// can be unadvised without disturbing the others.
				__ScanInterface_SinkHelper tempSinkHelper = new __ScanInterface_SinkHelper();
				int tempInt = 0;
				// Advise hands the helper to the COM object as an event sink and returns a cookie
				// that identifies this one connection. If Advise throws, the helper is never added
				// to the list.
				m_ConnectionPoint.Advise(tempSinkHelper, out tempInt);
				// The cookie is kept on the helper so the matching removal can pass the same value
				// to Unadvise.
				tempSinkHelper.m_dwCookie = tempInt;
				// Only this delegate field is set on the helper. Each remove method finds its
				// helper by checking the field for its own event type.
				tempSinkHelper.m_ConfigScannerDelegate = handler_Renamed;
				// The list keeps registration order, and the removals scan from the front, so of
				// two equal handlers the earlier one is removed first.
				this.m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Removes at most one registration: the first helper whose ConfigScanner delegate equals
		/// handler_Renamed. If there is no match, or no list because nothing is registered, it does
		/// nothing. A null handler_Renamed never matches, because stored null fields are skipped
		/// and Delegate.Equals(null) returns false.
		/// </summary>
		public  void  remove_ConfigScanner(__ScanInterface_ConfigScannerEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				// The list is null before any add and after the last removal, and in both cases
				// there is nothing to remove.
				if (m_aEventSinkHelpers != null)
				{
					// The count is taken once before the loop. The loop breaks right after
					// RemoveAt, so the index shift caused by the removal never affects iteration.
					int tempInt = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < tempInt; ++i)
					{
						__ScanInterface_SinkHelper tempSinkHelper = (__ScanInterface_SinkHelper) m_aEventSinkHelpers[i];
						// Delegate.Equals matches when target and method agree, so a newly built
						// delegate over the same instance method matches the registered one.
						// Helpers registered for other events have this field null and are
						// skipped.
						if ((tempSinkHelper.m_ConfigScannerDelegate != null) && tempSinkHelper.m_ConfigScannerDelegate.Equals(handler_Renamed))
						{
							// The helper leaves the list before Unadvise runs. If Unadvise throws,
							// the helper is already gone from the list while the connection point
							// is still held.
							m_aEventSinkHelpers.RemoveAt(i);
							// Example: with helpers [A ConfigScanner, B PageScanned, C
							// ConfigScanner] and handler_Renamed equal to A's delegate, i = 0
							// matches. A is removed and its cookie unadvised, leaving [B, C].
							this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							// tempInt is the count before RemoveAt, so together with a match this
							// holds only when the list had exactly one entry, now removed. In the
							// example above tempInt is 3, so the connection point is kept.
							if (tempInt <= 1)
							{
								// ReleaseComObject decrements the runtime callable wrapper's
								// reference count for the connection point. Nulling both fields
								// afterwards makes the next add call Init for a fresh lookup.
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							// Stops after the first match, so duplicate registrations of the same
							// handler need one removal each.
							break;
						}
					}
				} 
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Registers in the same steps as add_ConfigScanner, storing the handler in
		/// m_ConfigScanningProfilesDelegate. All event types share one connection point and one
		/// helper list.
		/// </summary>
		public  void  add_ConfigScanningProfiles(__ScanInterface_ConfigScanningProfilesEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				__ScanInterface_SinkHelper tempSinkHelper = new __ScanInterface_SinkHelper();
				int tempInt = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out tempInt);
				tempSinkHelper.m_dwCookie = tempInt;
				tempSinkHelper.m_ConfigScanningProfilesDelegate = handler_Renamed;
				this.m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Matches only on m_ConfigScanningProfilesDelegate. This removal can still release the
		/// shared connection point if its helper was the last one of any event type.
		/// </summary>
		public  void  remove_ConfigScanningProfiles(__ScanInterface_ConfigScanningProfilesEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					// tempInt counts helpers of every event type, not only ConfigScanningProfiles
					// ones, so the release below waits for the whole list to empty.
					int tempInt = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < tempInt; ++i)
					{
						__ScanInterface_SinkHelper tempSinkHelper = (__ScanInterface_SinkHelper) m_aEventSinkHelpers[i];
						if ((tempSinkHelper.m_ConfigScanningProfilesDelegate != null) && tempSinkHelper.m_ConfigScanningProfilesDelegate.Equals(handler_Renamed))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (tempInt <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				} 
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Registers for ConfigManualProfile through m_ConfigManualProfileDelegate. Init can run
		/// here even after other event types were registered earlier, if all of them have since
		/// been removed.
		/// </summary>
		public  void  add_ConfigManualProfile(__ScanInterface_ConfigManualProfileEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				__ScanInterface_SinkHelper tempSinkHelper = new __ScanInterface_SinkHelper();
				int tempInt = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out tempInt);
				tempSinkHelper.m_dwCookie = tempInt;
				tempSinkHelper.m_ConfigManualProfileDelegate = handler_Renamed;
				this.m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Scans for an equal m_ConfigManualProfileDelegate and unadvises only that helper's
		/// cookie.
		/// </summary>
		public  void  remove_ConfigManualProfile(__ScanInterface_ConfigManualProfileEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int tempInt = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < tempInt; ++i)
					{
						__ScanInterface_SinkHelper tempSinkHelper = (__ScanInterface_SinkHelper) m_aEventSinkHelpers[i];
						if ((tempSinkHelper.m_ConfigManualProfileDelegate != null) && tempSinkHelper.m_ConfigManualProfileDelegate.Equals(handler_Renamed))
						{
							// With helpers [X, Y] and a match at i = 1, tempInt is 2. Only Y is
							// unadvised, and X keeps the connection point alive.
							m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (tempInt <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				} 
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Advises a helper carrying m_CurrentScanningProfileChangedDelegate. The cookie comes back
		/// from Advise before the handler is stored on the helper.
		/// </summary>
		public  void  add_CurrentScanningProfileChanged(__ScanInterface_CurrentScanningProfileChangedEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				__ScanInterface_SinkHelper tempSinkHelper = new __ScanInterface_SinkHelper();
				int tempInt = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out tempInt);
				tempSinkHelper.m_dwCookie = tempInt;
				tempSinkHelper.m_CurrentScanningProfileChangedDelegate = handler_Renamed;
				this.m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Helpers of other event types stay untouched, even when their delegate wraps the same
		/// method, because only m_CurrentScanningProfileChangedDelegate is compared.
		/// </summary>
		public  void  remove_CurrentScanningProfileChanged(__ScanInterface_CurrentScanningProfileChangedEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int tempInt = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < tempInt; ++i)
					{
						__ScanInterface_SinkHelper tempSinkHelper = (__ScanInterface_SinkHelper) m_aEventSinkHelpers[i];
						if ((tempSinkHelper.m_CurrentScanningProfileChangedDelegate != null) && tempSinkHelper.m_CurrentScanningProfileChangedDelegate.Equals(handler_Renamed))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (tempInt <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				} 
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Keeps the handler in m_EnhanceImageDelegate, a separate field from
		/// m_EnhanceImagesDelegate, which add_EnhanceImages uses.
		/// </summary>
		public  void  add_EnhanceImage(__ScanInterface_EnhanceImageEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				__ScanInterface_SinkHelper tempSinkHelper = new __ScanInterface_SinkHelper();
				int tempInt = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out tempInt);
				tempSinkHelper.m_dwCookie = tempInt;
				tempSinkHelper.m_EnhanceImageDelegate = handler_Renamed;
				this.m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Checks only m_EnhanceImageDelegate, so a handler registered through add_EnhanceImages is
		/// not found here.
		/// </summary>
		public  void  remove_EnhanceImage(__ScanInterface_EnhanceImageEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int tempInt = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < tempInt; ++i)
					{
						__ScanInterface_SinkHelper tempSinkHelper = (__ScanInterface_SinkHelper) m_aEventSinkHelpers[i];
						if ((tempSinkHelper.m_EnhanceImageDelegate != null) && tempSinkHelper.m_EnhanceImageDelegate.Equals(handler_Renamed))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (tempInt <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				} 
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Registers the EnhanceImages handler in m_EnhanceImagesDelegate on its own helper and
		/// cookie.
		/// </summary>
		public  void  add_EnhanceImages(__ScanInterface_EnhanceImagesEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				__ScanInterface_SinkHelper tempSinkHelper = new __ScanInterface_SinkHelper();
				int tempInt = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out tempInt);
				tempSinkHelper.m_dwCookie = tempInt;
				tempSinkHelper.m_EnhanceImagesDelegate = handler_Renamed;
				this.m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Finds the first helper whose m_EnhanceImagesDelegate equals handler_Renamed. A second
		/// equal registration stays advised until another call.
		/// </summary>
		public  void  remove_EnhanceImages(__ScanInterface_EnhanceImagesEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int tempInt = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < tempInt; ++i)
					{
						__ScanInterface_SinkHelper tempSinkHelper = (__ScanInterface_SinkHelper) m_aEventSinkHelpers[i];
						if ((tempSinkHelper.m_EnhanceImagesDelegate != null) && tempSinkHelper.m_EnhanceImagesDelegate.Equals(handler_Renamed))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (tempInt <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				} 
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Stores the FinishScan handler in m_FinishScanDelegate once Advise has returned a cookie.
		/// </summary>
		public  void  add_FinishScan(__ScanInterface_FinishScanEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				__ScanInterface_SinkHelper tempSinkHelper = new __ScanInterface_SinkHelper();
				int tempInt = 0;
				// If the connection point rejects the sink, Advise throws, nothing is added to the
				// list, and the finally block still releases the lock.
				m_ConnectionPoint.Advise(tempSinkHelper, out tempInt);
				tempSinkHelper.m_dwCookie = tempInt;
				tempSinkHelper.m_FinishScanDelegate = handler_Renamed;
				this.m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Removes one FinishScan registration and releases the connection point if its helper was
		/// the only one left.
		/// </summary>
		public  void  remove_FinishScan(__ScanInterface_FinishScanEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int tempInt = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < tempInt; ++i)
					{
						__ScanInterface_SinkHelper tempSinkHelper = (__ScanInterface_SinkHelper) m_aEventSinkHelpers[i];
						if ((tempSinkHelper.m_FinishScanDelegate != null) && tempSinkHelper.m_FinishScanDelegate.Equals(handler_Renamed))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (tempInt <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				} 
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Writes m_PageScannedDelegate, following the same lookup, advise and append steps as the
		/// other add methods.
		/// </summary>
		public  void  add_PageScanned(__ScanInterface_PageScannedEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				__ScanInterface_SinkHelper tempSinkHelper = new __ScanInterface_SinkHelper();
				int tempInt = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out tempInt);
				tempSinkHelper.m_dwCookie = tempInt;
				tempSinkHelper.m_PageScannedDelegate = handler_Renamed;
				this.m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// With no registered PageScanned handler, the loop scans the whole list and returns
		/// without changing it.
		/// </summary>
		public  void  remove_PageScanned(__ScanInterface_PageScannedEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int tempInt = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < tempInt; ++i)
					{
						__ScanInterface_SinkHelper tempSinkHelper = (__ScanInterface_SinkHelper) m_aEventSinkHelpers[i];
						if ((tempSinkHelper.m_PageScannedDelegate != null) && tempSinkHelper.m_PageScannedDelegate.Equals(handler_Renamed))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (tempInt <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				} 
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Registers the SaveDoc handler in m_SaveDocDelegate on a newly advised helper.
		/// </summary>
		public  void  add_SaveDoc(__ScanInterface_SaveDocEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				__ScanInterface_SinkHelper tempSinkHelper = new __ScanInterface_SinkHelper();
				int tempInt = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out tempInt);
				tempSinkHelper.m_dwCookie = tempInt;
				tempSinkHelper.m_SaveDocDelegate = handler_Renamed;
				this.m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Unadvises the cookie that add_SaveDoc stored on the first matching helper.
		/// </summary>
		public  void  remove_SaveDoc(__ScanInterface_SaveDocEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int tempInt = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < tempInt; ++i)
					{
						// The cast holds because only the add methods fill this list, each with a
						// __ScanInterface_SinkHelper.
						__ScanInterface_SinkHelper tempSinkHelper = (__ScanInterface_SinkHelper) m_aEventSinkHelpers[i];
						if ((tempSinkHelper.m_SaveDocDelegate != null) && tempSinkHelper.m_SaveDocDelegate.Equals(handler_Renamed))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (tempInt <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				} 
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Stores the EditDocImage handler in m_EditDocImageDelegate. A null handler_Renamed is
		/// still advised and listed, and no remove_EditDocImage call can match it later.
		/// </summary>
		public  void  add_EditDocImage(__ScanInterface_EditDocImageEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				__ScanInterface_SinkHelper tempSinkHelper = new __ScanInterface_SinkHelper();
				int tempInt = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out tempInt);
				tempSinkHelper.m_dwCookie = tempInt;
				tempSinkHelper.m_EditDocImageDelegate = handler_Renamed;
				this.m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Compares m_EditDocImageDelegate against handler_Renamed and drops the first equal
		/// helper.
		/// </summary>
		public  void  remove_EditDocImage(__ScanInterface_EditDocImageEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int tempInt = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < tempInt; ++i)
					{
						__ScanInterface_SinkHelper tempSinkHelper = (__ScanInterface_SinkHelper) m_aEventSinkHelpers[i];
						if ((tempSinkHelper.m_EditDocImageDelegate != null) && tempSinkHelper.m_EditDocImageDelegate.Equals(handler_Renamed))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (tempInt <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				} 
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Registers the RaiseLog handler in m_RaiseLogDelegate with its own cookie.
		/// </summary>
		public  void  add_RaiseLog(__ScanInterface_RaiseLogEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				__ScanInterface_SinkHelper tempSinkHelper = new __ScanInterface_SinkHelper();
				int tempInt = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out tempInt);
				tempSinkHelper.m_dwCookie = tempInt;
				tempSinkHelper.m_RaiseLogDelegate = handler_Renamed;
				this.m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Removes the first RaiseLog registration equal to handler_Renamed. If the list held only
		/// that helper, the connection point is released.
		/// </summary>
		public  void  remove_RaiseLog(__ScanInterface_RaiseLogEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int tempInt = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < tempInt; ++i)
					{
						__ScanInterface_SinkHelper tempSinkHelper = (__ScanInterface_SinkHelper) m_aEventSinkHelpers[i];
						if ((tempSinkHelper.m_RaiseLogDelegate != null) && tempSinkHelper.m_RaiseLogDelegate.Equals(handler_Renamed))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (tempInt <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				} 
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Stores the Terminate handler in m_TerminateDelegate after advising a new helper.
		/// </summary>
		public  void  add_Terminate(__ScanInterface_TerminateEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				__ScanInterface_SinkHelper tempSinkHelper = new __ScanInterface_SinkHelper();
				int tempInt = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out tempInt);
				tempSinkHelper.m_dwCookie = tempInt;
				tempSinkHelper.m_TerminateDelegate = handler_Renamed;
				this.m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Looks for the Terminate helper by m_TerminateDelegate. The count test below uses the
		/// size of the whole shared list.
		/// </summary>
		public  void  remove_Terminate(__ScanInterface_TerminateEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int tempInt = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < tempInt; ++i)
					{
						__ScanInterface_SinkHelper tempSinkHelper = (__ScanInterface_SinkHelper) m_aEventSinkHelpers[i];
						if ((tempSinkHelper.m_TerminateDelegate != null) && tempSinkHelper.m_TerminateDelegate.Equals(handler_Renamed))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (tempInt <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				} 
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Registers the ConfigOptions handler in m_ConfigOptionsDelegate.
		/// </summary>
		public  void  add_ConfigOptions(__ScanInterface_ConfigOptionsEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				__ScanInterface_SinkHelper tempSinkHelper = new __ScanInterface_SinkHelper();
				int tempInt = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out tempInt);
				tempSinkHelper.m_dwCookie = tempInt;
				tempSinkHelper.m_ConfigOptionsDelegate = handler_Renamed;
				this.m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Drops one ConfigOptions registration. Equal handlers registered more than once need one
		/// call each.
		/// </summary>
		public  void  remove_ConfigOptions(__ScanInterface_ConfigOptionsEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int tempInt = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < tempInt; ++i)
					{
						__ScanInterface_SinkHelper tempSinkHelper = (__ScanInterface_SinkHelper) m_aEventSinkHelpers[i];
						if ((tempSinkHelper.m_ConfigOptionsDelegate != null) && tempSinkHelper.m_ConfigOptionsDelegate.Equals(handler_Renamed))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (tempInt <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				} 
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Stores the PrintDoc handler in m_PrintDocDelegate on a newly advised helper.
		/// </summary>
		public  void  add_PrintDoc(__ScanInterface_PrintDocEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				__ScanInterface_SinkHelper tempSinkHelper = new __ScanInterface_SinkHelper();
				int tempInt = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out tempInt);
				tempSinkHelper.m_dwCookie = tempInt;
				tempSinkHelper.m_PrintDocDelegate = handler_Renamed;
				this.m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Unadvises the first helper whose m_PrintDocDelegate equals handler_Renamed.
		/// </summary>
		public  void  remove_PrintDoc(__ScanInterface_PrintDocEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int tempInt = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < tempInt; ++i)
					{
						__ScanInterface_SinkHelper tempSinkHelper = (__ScanInterface_SinkHelper) m_aEventSinkHelpers[i];
						if ((tempSinkHelper.m_PrintDocDelegate != null) && tempSinkHelper.m_PrintDocDelegate.Equals(handler_Renamed))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (tempInt <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				} 
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Registers the RefreshThumbnailEvent handler in m_RefreshThumbnailEventDelegate.
		/// </summary>
		public  void  add_RefreshThumbnailEvent(__ScanInterface_RefreshThumbnailEventEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				__ScanInterface_SinkHelper tempSinkHelper = new __ScanInterface_SinkHelper();
				int tempInt = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out tempInt);
				tempSinkHelper.m_dwCookie = tempInt;
				tempSinkHelper.m_RefreshThumbnailEventDelegate = handler_Renamed;
				this.m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Matches on m_RefreshThumbnailEventDelegate. If nothing matches, the list and connection
		/// point are unchanged.
		/// </summary>
		public  void  remove_RefreshThumbnailEvent(__ScanInterface_RefreshThumbnailEventEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int tempInt = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < tempInt; ++i)
					{
						__ScanInterface_SinkHelper tempSinkHelper = (__ScanInterface_SinkHelper) m_aEventSinkHelpers[i];
						if ((tempSinkHelper.m_RefreshThumbnailEventDelegate != null) && tempSinkHelper.m_RefreshThumbnailEventDelegate.Equals(handler_Renamed))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (tempInt <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				} 
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Stores the ConfigBarcodeTemplate handler in m_ConfigBarcodeTemplateDelegate.
		/// </summary>
		public  void  add_ConfigBarcodeTemplate(__ScanInterface_ConfigBarcodeTemplateEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				__ScanInterface_SinkHelper tempSinkHelper = new __ScanInterface_SinkHelper();
				int tempInt = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out tempInt);
				tempSinkHelper.m_dwCookie = tempInt;
				tempSinkHelper.m_ConfigBarcodeTemplateDelegate = handler_Renamed;
				this.m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Removes the first equal ConfigBarcodeTemplate registration and unadvises its cookie.
		/// </summary>
		public  void  remove_ConfigBarcodeTemplate(__ScanInterface_ConfigBarcodeTemplateEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int tempInt = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < tempInt; ++i)
					{
						__ScanInterface_SinkHelper tempSinkHelper = (__ScanInterface_SinkHelper) m_aEventSinkHelpers[i];
						if ((tempSinkHelper.m_ConfigBarcodeTemplateDelegate != null) && tempSinkHelper.m_ConfigBarcodeTemplateDelegate.Equals(handler_Renamed))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (tempInt <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				} 
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Uses m_ConfigScanProfileDelegate, a separate field from
		/// m_ConfigScanningProfilesDelegate, so the two registrations are tracked apart.
		/// </summary>
		public  void  add_ConfigScanProfile(__ScanInterface_ConfigScanProfileEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				__ScanInterface_SinkHelper tempSinkHelper = new __ScanInterface_SinkHelper();
				int tempInt = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out tempInt);
				tempSinkHelper.m_dwCookie = tempInt;
				tempSinkHelper.m_ConfigScanProfileDelegate = handler_Renamed;
				this.m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Finds only helpers set through add_ConfigScanProfile, since the comparison reads
		/// m_ConfigScanProfileDelegate.
		/// </summary>
		public  void  remove_ConfigScanProfile(__ScanInterface_ConfigScanProfileEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int tempInt = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < tempInt; ++i)
					{
						__ScanInterface_SinkHelper tempSinkHelper = (__ScanInterface_SinkHelper) m_aEventSinkHelpers[i];
						if ((tempSinkHelper.m_ConfigScanProfileDelegate != null) && tempSinkHelper.m_ConfigScanProfileDelegate.Equals(handler_Renamed))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (tempInt <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				} 
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Registers the ConfigScanPath handler in m_ConfigScanPathDelegate.
		/// </summary>
		public  void  add_ConfigScanPath(__ScanInterface_ConfigScanPathEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				__ScanInterface_SinkHelper tempSinkHelper = new __ScanInterface_SinkHelper();
				int tempInt = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out tempInt);
				tempSinkHelper.m_dwCookie = tempInt;
				tempSinkHelper.m_ConfigScanPathDelegate = handler_Renamed;
				this.m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Removes one ConfigScanPath registration. If that empties the shared list, both fields
		/// return to null.
		/// </summary>
		public  void  remove_ConfigScanPath(__ScanInterface_ConfigScanPathEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int tempInt = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < tempInt; ++i)
					{
						__ScanInterface_SinkHelper tempSinkHelper = (__ScanInterface_SinkHelper) m_aEventSinkHelpers[i];
						if ((tempSinkHelper.m_ConfigScanPathDelegate != null) && tempSinkHelper.m_ConfigScanPathDelegate.Equals(handler_Renamed))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (tempInt <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				} 
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Stores the SplitReorder handler in m_SplitReorderDelegate, a separate field from the one
		/// add_SplitReorderTemplate uses.
		/// </summary>
		public  void  add_SplitReorder(__ScanInterface_SplitReorderEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				__ScanInterface_SinkHelper tempSinkHelper = new __ScanInterface_SinkHelper();
				int tempInt = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out tempInt);
				tempSinkHelper.m_dwCookie = tempInt;
				tempSinkHelper.m_SplitReorderDelegate = handler_Renamed;
				this.m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Compares only m_SplitReorderDelegate, so SplitReorderTemplate registrations are never
		/// matched here.
		/// </summary>
		public  void  remove_SplitReorder(__ScanInterface_SplitReorderEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int tempInt = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < tempInt; ++i)
					{
						__ScanInterface_SinkHelper tempSinkHelper = (__ScanInterface_SinkHelper) m_aEventSinkHelpers[i];
						if ((tempSinkHelper.m_SplitReorderDelegate != null) && tempSinkHelper.m_SplitReorderDelegate.Equals(handler_Renamed))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (tempInt <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				} 
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Registers the AfterRemovePage handler in m_AfterRemovePageDelegate.
		/// </summary>
		public  void  add_AfterRemovePage(__ScanInterface_AfterRemovePageEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				__ScanInterface_SinkHelper tempSinkHelper = new __ScanInterface_SinkHelper();
				int tempInt = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out tempInt);
				tempSinkHelper.m_dwCookie = tempInt;
				tempSinkHelper.m_AfterRemovePageDelegate = handler_Renamed;
				this.m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Unadvises the first helper whose m_AfterRemovePageDelegate equals handler_Renamed.
		/// </summary>
		public  void  remove_AfterRemovePage(__ScanInterface_AfterRemovePageEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int tempInt = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < tempInt; ++i)
					{
						__ScanInterface_SinkHelper tempSinkHelper = (__ScanInterface_SinkHelper) m_aEventSinkHelpers[i];
						if ((tempSinkHelper.m_AfterRemovePageDelegate != null) && tempSinkHelper.m_AfterRemovePageDelegate.Equals(handler_Renamed))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							// The cookie passed here is the one Advise returned when this helper
							// was added, so only that connection ends.
							this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (tempInt <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				} 
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Stores the SplitReorderTemplate handler in m_SplitReorderTemplateDelegate.
		/// </summary>
		public  void  add_SplitReorderTemplate(__ScanInterface_SplitReorderTemplateEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				__ScanInterface_SinkHelper tempSinkHelper = new __ScanInterface_SinkHelper();
				int tempInt = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out tempInt);
				tempSinkHelper.m_dwCookie = tempInt;
				tempSinkHelper.m_SplitReorderTemplateDelegate = handler_Renamed;
				this.m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Removes one SplitReorderTemplate registration, matched by
		/// m_SplitReorderTemplateDelegate.
		/// </summary>
		public  void  remove_SplitReorderTemplate(__ScanInterface_SplitReorderTemplateEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int tempInt = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < tempInt; ++i)
					{
						__ScanInterface_SinkHelper tempSinkHelper = (__ScanInterface_SinkHelper) m_aEventSinkHelpers[i];
						if ((tempSinkHelper.m_SplitReorderTemplateDelegate != null) && tempSinkHelper.m_SplitReorderTemplateDelegate.Equals(handler_Renamed))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (tempInt <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				} 
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Registers the CurrentDocChanged handler in m_CurrentDocChangedDelegate.
		/// </summary>
		public  void  add_CurrentDocChanged(__ScanInterface_CurrentDocChangedEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				__ScanInterface_SinkHelper tempSinkHelper = new __ScanInterface_SinkHelper();
				int tempInt = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out tempInt);
				tempSinkHelper.m_dwCookie = tempInt;
				tempSinkHelper.m_CurrentDocChangedDelegate = handler_Renamed;
				this.m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Drops the first CurrentDocChanged helper equal to handler_Renamed and unadvises it.
		/// </summary>
		public  void  remove_CurrentDocChanged(__ScanInterface_CurrentDocChangedEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int tempInt = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < tempInt; ++i)
					{
						__ScanInterface_SinkHelper tempSinkHelper = (__ScanInterface_SinkHelper) m_aEventSinkHelpers[i];
						if ((tempSinkHelper.m_CurrentDocChangedDelegate != null) && tempSinkHelper.m_CurrentDocChangedDelegate.Equals(handler_Renamed))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (tempInt <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				} 
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Stores the CurrentPageChanged handler in m_CurrentPageChangedDelegate on its own helper.
		/// </summary>
		public  void  add_CurrentPageChanged(__ScanInterface_CurrentPageChangedEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				__ScanInterface_SinkHelper tempSinkHelper = new __ScanInterface_SinkHelper();
				int tempInt = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out tempInt);
				tempSinkHelper.m_dwCookie = tempInt;
				tempSinkHelper.m_CurrentPageChangedDelegate = handler_Renamed;
				this.m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Removes one CurrentPageChanged registration and leaves any other equal ones advised.
		/// </summary>
		public  void  remove_CurrentPageChanged(__ScanInterface_CurrentPageChangedEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int tempInt = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < tempInt; ++i)
					{
						__ScanInterface_SinkHelper tempSinkHelper = (__ScanInterface_SinkHelper) m_aEventSinkHelpers[i];
						if ((tempSinkHelper.m_CurrentPageChangedDelegate != null) && tempSinkHelper.m_CurrentPageChangedDelegate.Equals(handler_Renamed))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (tempInt <= 1)
							{
								// This runs only when the removed helper was the last in the list.
								// After the release, m_ConnectionPoint must not be used until Init
								// assigns a new one.
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				} 
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Registers the IndexChanged handler in m_IndexChangedDelegate.
		/// </summary>
		public  void  add_IndexChanged(__ScanInterface_IndexChangedEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				__ScanInterface_SinkHelper tempSinkHelper = new __ScanInterface_SinkHelper();
				int tempInt = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out tempInt);
				tempSinkHelper.m_dwCookie = tempInt;
				tempSinkHelper.m_IndexChangedDelegate = handler_Renamed;
				this.m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Matches on m_IndexChangedDelegate and removes at most one helper per call.
		/// </summary>
		public  void  remove_IndexChanged(__ScanInterface_IndexChangedEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int tempInt = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < tempInt; ++i)
					{
						__ScanInterface_SinkHelper tempSinkHelper = (__ScanInterface_SinkHelper) m_aEventSinkHelpers[i];
						if ((tempSinkHelper.m_IndexChangedDelegate != null) && tempSinkHelper.m_IndexChangedDelegate.Equals(handler_Renamed))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (tempInt <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								m_ConnectionPoint = null;
								// With the list set to null, later remove calls return at the null
								// check until an add rebuilds the list through Init.
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				} 
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Stores the DocTypeChanged handler in m_DocTypeChangedDelegate after Advise.
		/// </summary>
		public  void  add_DocTypeChanged(__ScanInterface_DocTypeChangedEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				__ScanInterface_SinkHelper tempSinkHelper = new __ScanInterface_SinkHelper();
				int tempInt = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out tempInt);
				tempSinkHelper.m_dwCookie = tempInt;
				tempSinkHelper.m_DocTypeChangedDelegate = handler_Renamed;
				this.m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Unadvises the first DocTypeChanged registration equal to handler_Renamed.
		/// </summary>
		public  void  remove_DocTypeChanged(__ScanInterface_DocTypeChangedEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int tempInt = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < tempInt; ++i)
					{
						__ScanInterface_SinkHelper tempSinkHelper = (__ScanInterface_SinkHelper) m_aEventSinkHelpers[i];
						if ((tempSinkHelper.m_DocTypeChangedDelegate != null) && tempSinkHelper.m_DocTypeChangedDelegate.Equals(handler_Renamed))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (tempInt <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				} 
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Registers the ScannerChanged handler in m_ScannerChangedDelegate.
		/// </summary>
		public  void  add_ScannerChanged(__ScanInterface_ScannerChangedEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				__ScanInterface_SinkHelper tempSinkHelper = new __ScanInterface_SinkHelper();
				int tempInt = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out tempInt);
				tempSinkHelper.m_dwCookie = tempInt;
				tempSinkHelper.m_ScannerChangedDelegate = handler_Renamed;
				this.m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Removes one ScannerChanged registration matched by m_ScannerChangedDelegate.
		/// </summary>
		public  void  remove_ScannerChanged(__ScanInterface_ScannerChangedEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int tempInt = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < tempInt; ++i)
					{
						__ScanInterface_SinkHelper tempSinkHelper = (__ScanInterface_SinkHelper) m_aEventSinkHelpers[i];
						if ((tempSinkHelper.m_ScannerChangedDelegate != null) && tempSinkHelper.m_ScannerChangedDelegate.Equals(handler_Renamed))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (tempInt <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				} 
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Stores the ChangeInterfaceLanguage handler in m_ChangeInterfaceLanguageDelegate on a
		/// newly advised helper.
		/// </summary>
		public  void  add_ChangeInterfaceLanguage(__ScanInterface_ChangeInterfaceLanguageEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				__ScanInterface_SinkHelper tempSinkHelper = new __ScanInterface_SinkHelper();
				int tempInt = 0;
				m_ConnectionPoint.Advise(tempSinkHelper, out tempInt);
				tempSinkHelper.m_dwCookie = tempInt;
				tempSinkHelper.m_ChangeInterfaceLanguageDelegate = handler_Renamed;
				this.m_aEventSinkHelpers.Add(tempSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Removes the first ChangeInterfaceLanguage registration equal to handler_Renamed. If it
		/// was the last helper of any event type, the connection point is released.
		/// </summary>
		public  void  remove_ChangeInterfaceLanguage(__ScanInterface_ChangeInterfaceLanguageEventHandler handler_Renamed)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int tempInt = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < tempInt; ++i)
					{
						__ScanInterface_SinkHelper tempSinkHelper = (__ScanInterface_SinkHelper) m_aEventSinkHelpers[i];
						if ((tempSinkHelper.m_ChangeInterfaceLanguageDelegate != null) && tempSinkHelper.m_ChangeInterfaceLanguageDelegate.Equals(handler_Renamed))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
							if (tempInt <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				} 
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Makes no connection. If pContainer is a COM object, the cast queries it for
		/// IConnectionPointContainer and throws InvalidCastException if that is not supported. A
		/// null pContainer is stored as null and fails only when the first add reaches Init.
		/// </summary>
		public __ScanInterface_EventProvider(System.Object pContainer)
		{
			this.m_ConnectionPointContainer = (IConnectionPointContainer) pContainer;
		}
		/// <summary>
		/// Dispose leaves m_ConnectionPoint and the helper list as they are. Sinks stay advised
		/// until their handlers are removed through the remove methods.
		/// </summary>
		public void  Dispose()
		{
			// The class declares no finalizer, so Dispose has no finalizer cleanup to run.
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Set once by the constructor and read only by Init to look up the connection point.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds one __ScanInterface_SinkHelper per live registration across all event types. It is
		/// assigned in Init and cleared together with m_ConnectionPoint.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null until the first add and again after the last registration is removed. The add
		/// methods test it to decide whether to call Init.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;
	}
}
