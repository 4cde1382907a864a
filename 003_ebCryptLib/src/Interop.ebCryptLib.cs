namespace ebCryptLib
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;
	using System.Collections;
	using System.Threading;

	/// <summary>
	/// Hidden from type library browsers and given no class interface, so COM sees this object only
	/// through the event interface it implements. This variant holds nothing but the cookie
	/// returned by Advise.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
	public sealed class _Ieb_c_CertificateEvents_SinkHelper : _Ieb_c_CertificateEvents
	{
		/// <summary>
		/// Set from the cookie that IConnectionPoint.Advise returns, and zero until then. Unadvise
		/// needs this exact value to detach the sink.
		/// </summary>
		public int m_dwCookie;
		
		internal _Ieb_c_CertificateEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
		}

	}
	
	internal sealed partial class _Ieb_c_CertificateEvents_EventProvider : _Ieb_c_CertificateEvents_Event, IDisposable
	{
		/// <summary>
		/// Looks up the connection point for the outgoing interface named by the IID below and
		/// starts an empty sink list.
		/// </summary>
		private void Init()
		{
			IConnectionPoint tmp = null;
			Guid g = new Guid(new byte[]{0x76, 0xc9, 0x67, 0x24, 0xe3, 0x4d, 0x75, 0x47, 0xa7, 0x06, 0x7c, 0xf3,
							     0xa5, 0x59, 0x1d, 0x61});
			m_ConnectionPointContainer.FindConnectionPoint(ref g, out tmp);
			m_ConnectionPoint = tmp;
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// The cast throws InvalidCastException when the object is not a connection point
		/// container. No COM connection is made here.
		/// </summary>
		public _Ieb_c_CertificateEvents_EventProvider(object container)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)container;
		}

		public void Dispose()
		{
			GC.SuppressFinalize(this);
		}

		private IConnectionPointContainer m_ConnectionPointContainer;
		private ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;
	}
	
	/// <summary>
	/// Receives calls from the COM component and forwards each one to a single .NET delegate. Each
	/// added handler gets its own sink.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
	public sealed class _Ieb_c_DSAKeyEvents_SinkHelper : _Ieb_c_DSAKeyEvents
	{
		public int m_dwCookie;
		public _Ieb_c_DSAKeyEvents_KeyGenerationProgressEventHandler m_KeyGenerationProgressDelegate;
		
		/// <summary>
		/// Copying the delegate to a local before the null test means a concurrent reset to null
		/// between the test and the call cannot cause a NullReferenceException. Events that arrive
		/// while no delegate is set are dropped.
		/// </summary>
		public void KeyGenerationProgress(tagEB_CRYPT_DSA_KEY_GEN_EVENT nEvent)
		{
			_Ieb_c_DSAKeyEvents_KeyGenerationProgressEventHandler tmp0 = m_KeyGenerationProgressDelegate;
			if ( tmp0 != null )
				tmp0(nEvent);
		}

		internal _Ieb_c_DSAKeyEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_KeyGenerationProgressDelegate = null;
		}

	}
	
	internal sealed partial class _Ieb_c_DSAKeyEvents_EventProvider : _Ieb_c_DSAKeyEvents_Event, IDisposable
	{
		/// <summary>
		/// Each add advises a separate sink. Adding the same handler twice gives two COM
		/// connections and two calls per event, and each remove detaches only the first matching
		/// sink.
		/// </summary>
		public event _Ieb_c_DSAKeyEvents_KeyGenerationProgressEventHandler KeyGenerationProgress
		{
			add
			{
				// Locking on this serializes add and remove, so the lazily created connection
				// point and the sink list always change together.
				Monitor.Enter(this);
				try
				{
					// The connection point is created on the first add, and again after the last
					// remove has released it.
					if (m_ConnectionPoint == null)
						Init();
					_Ieb_c_DSAKeyEvents_SinkHelper EventSink = new _Ieb_c_DSAKeyEvents_SinkHelper();
					int cookie = 0;
					// The sink is advised before its delegate is stored, so an event raised in
					// between finds a null delegate and is skipped. If Advise throws, the sink
					// never enters the list and the lock is still released.
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_KeyGenerationProgressDelegate = value;
					// The list keeps the sink with its cookie so that remove can find and unadvise
					// it.
					m_aEventSinkHelpers.Add(EventSink);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try 
				{
					// Null when no handler was ever added or the last one was removed. Removing
					// then does nothing.
					if (m_aEventSinkHelpers != null)
					{
						int numsinks = m_aEventSinkHelpers.Count;
						for (int i = 0; i < numsinks; ++i)
						{
							_Ieb_c_DSAKeyEvents_SinkHelper wrapper = (_Ieb_c_DSAKeyEvents_SinkHelper) m_aEventSinkHelpers[i];
							// Delegate equality compares target and method, so a different
							// delegate instance built from the same method and target still
							// matches. A handler that was never added changes nothing.
							if ((wrapper.m_KeyGenerationProgressDelegate != null) && (wrapper.m_KeyGenerationProgressDelegate.Equals(value) == true))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(wrapper.m_dwCookie);
								// numsinks is the count before this removal, so 1 means the list
								// is now empty.
								if (numsinks == 1)
								{
									//last sink is dying - release connection point
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								// Stops after one match. The loop bound is taken before RemoveAt,
								// so continuing would index past the shortened list.
								break;
							}
						}
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
		}

		private void Init()
		{
			IConnectionPoint tmp = null;
			// IID of the outgoing event interface. FindConnectionPoint turns a failing HRESULT
			// into an exception, and m_ConnectionPoint then stays null.
			Guid g = new Guid(new byte[]{0x6A, 0x40, 0x79, 0x1E, 0x5A, 0xED, 0x55, 0x4D, 0x99, 0x1E, 0xA9,
							     0xBC, 0xB4, 0x7A, 0x75, 0x66});
			m_ConnectionPointContainer.FindConnectionPoint(ref g, out tmp);
			m_ConnectionPoint = tmp;
			m_aEventSinkHelpers = new ArrayList();
		}

		public _Ieb_c_DSAKeyEvents_EventProvider(object container)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)container;
		}

		public void Dispose()
		{
			GC.SuppressFinalize(this);
		}

		private IConnectionPointContainer m_ConnectionPointContainer;
		private ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;
	}
	
	[TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
	public sealed class _Ieb_c_IncrementalCipherEvents_SinkHelper : _Ieb_c_IncrementalCipherEvents
	{
		public int m_dwCookie;
		
		internal _Ieb_c_IncrementalCipherEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
		}

	}
	
	internal sealed partial class _Ieb_c_IncrementalCipherEvents_EventProvider : _Ieb_c_IncrementalCipherEvents_Event, IDisposable
	{
		private void Init()
		{
			IConnectionPoint tmp = null;
			Guid g = new Guid(new byte[]{0x5F, 0x1E, 0x28, 0x70, 0x89, 0xc7, 0x7F, 0x49, 0x9d, 0x7f, 0x4b, 0xbb,
							     0xfa, 0x37, 0x64, 0xc3});
			m_ConnectionPointContainer.FindConnectionPoint(ref g, out tmp);
			m_ConnectionPoint = tmp;
			m_aEventSinkHelpers = new ArrayList();
		}

		public _Ieb_c_IncrementalCipherEvents_EventProvider(object container)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)container;
		}

		public void Dispose()
		{
			GC.SuppressFinalize(this);
		}

		private IConnectionPointContainer m_ConnectionPointContainer;
		private ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;
	}
	
	[TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
	public sealed class _Ieb_c_LibraryEvents_SinkHelper : _Ieb_c_LibraryEvents
	{
		public int m_dwCookie;
		
		internal _Ieb_c_LibraryEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
		}

	}
	
	internal sealed partial class _Ieb_c_LibraryEvents_EventProvider : _Ieb_c_LibraryEvents_Event, IDisposable
	{
		private void Init()
		{
			IConnectionPoint tmp = null;
			Guid g = new Guid(new byte[]{0xA3, 0xE9, 0xEE, 0xDC, 0xEB, 0xBC, 0xAF, 0x4E, 0xAF, 0x13, 0xB8, 0x96,
							     0xE8, 0xB9, 0x88, 0x3B});
			m_ConnectionPointContainer.FindConnectionPoint(ref g, out tmp);
			m_ConnectionPoint = tmp;
			m_aEventSinkHelpers = new ArrayList();
		}

		public _Ieb_c_LibraryEvents_EventProvider(object container)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)container;
		}

		public void Dispose()
		{
			GC.SuppressFinalize(this);
		}

		private IConnectionPointContainer m_ConnectionPointContainer;
		private ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;
	}
	
	[TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
	public sealed class _Ieb_c_RSAKeyEvents_SinkHelper : _Ieb_c_RSAKeyEvents
	{
		public int m_dwCookie;
		public _Ieb_c_RSAKeyEvents_KeyGenerationProgressEventHandler m_KeyGenerationProgressDelegate;
		
		public void KeyGenerationProgress(tagEB_CRYPT_RSA_KEY_GEN_EVENT nEvent)
		{
			_Ieb_c_RSAKeyEvents_KeyGenerationProgressEventHandler tmp0 = m_KeyGenerationProgressDelegate;
			if ( tmp0 != null )
				tmp0(nEvent);
		}

		internal _Ieb_c_RSAKeyEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_KeyGenerationProgressDelegate = null;
		}

	}
	
	internal sealed partial class _Ieb_c_RSAKeyEvents_EventProvider : _Ieb_c_RSAKeyEvents_Event, IDisposable
	{
		/// <summary>
		/// Same add and remove protocol as the DSA provider, applied to RSA progress events.
		/// </summary>
		public event _Ieb_c_RSAKeyEvents_KeyGenerationProgressEventHandler KeyGenerationProgress
		{
			add
			{
				Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)
						Init();
					_Ieb_c_RSAKeyEvents_SinkHelper EventSink = new _Ieb_c_RSAKeyEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_KeyGenerationProgressDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try 
				{
					if (m_aEventSinkHelpers != null)
					{
						int numsinks = m_aEventSinkHelpers.Count;
						for (int i = 0; i < numsinks; ++i)
						{
							_Ieb_c_RSAKeyEvents_SinkHelper wrapper = (_Ieb_c_RSAKeyEvents_SinkHelper) m_aEventSinkHelpers[i];
							if ((wrapper.m_KeyGenerationProgressDelegate != null) && (wrapper.m_KeyGenerationProgressDelegate.Equals(value) == true))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(wrapper.m_dwCookie);
								if (numsinks == 1)
								{
									//last sink is dying - release connection point
									Marshal.ReleaseComObject(m_ConnectionPoint);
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
					Monitor.Exit(this);
				}
			}
		}

		private void Init()
		{
			IConnectionPoint tmp = null;
			Guid g = new Guid(new byte[]{0x1E, 0x46, 0xBF, 0xE1, 0xF1, 0x3A, 0xD7, 0x40, 0xAE, 0x15, 0x03, 0xEB,
							     0x5E, 0xD5, 0x77, 0x94});
			m_ConnectionPointContainer.FindConnectionPoint(ref g, out tmp);
			m_ConnectionPoint = tmp;
			m_aEventSinkHelpers = new ArrayList();
		}

		public _Ieb_c_RSAKeyEvents_EventProvider(object container)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)container;
		}

		public void Dispose()
		{
			GC.SuppressFinalize(this);
		}

		private IConnectionPointContainer m_ConnectionPointContainer;
		private ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;
	}
	
	[TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
	public sealed class _Ieb_c_PRNGeneratorEvents_SinkHelper : _Ieb_c_PRNGeneratorEvents
	{
		public int m_dwCookie;
		
		internal _Ieb_c_PRNGeneratorEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
		}

	}
	
	internal sealed partial class _Ieb_c_PRNGeneratorEvents_EventProvider : _Ieb_c_PRNGeneratorEvents_Event, IDisposable
	{
		private void Init()
		{
			IConnectionPoint tmp = null;
			Guid g = new Guid(new byte[]{0x09, 0xE7, 0x2B, 0x37, 0x0F, 0x55, 0xEA, 0x49, 0xB9, 0x9D, 0xDA, 0xA3,
							     0x84, 0x00, 0x1D, 0x3F});
			m_ConnectionPointContainer.FindConnectionPoint(ref g, out tmp);
			m_ConnectionPoint = tmp;
			m_aEventSinkHelpers = new ArrayList();
		}

		public _Ieb_c_PRNGeneratorEvents_EventProvider(object container)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)container;
		}

		public void Dispose()
		{
			GC.SuppressFinalize(this);
		}

		private IConnectionPointContainer m_ConnectionPointContainer;
		private ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;
	}
	
	[TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
	public sealed class _Ieb_c_DHKeyEvents_SinkHelper : _Ieb_c_DHKeyEvents
	{
		public int m_dwCookie;
		public _Ieb_c_DHKeyEvents_KeyGenerationProgressEventHandler m_KeyGenerationProgressDelegate;
		
		public void KeyGenerationProgress(tagEB_CRYPT_DH_KEY_GEN_EVENT nEvent)
		{
			_Ieb_c_DHKeyEvents_KeyGenerationProgressEventHandler tmp0 = m_KeyGenerationProgressDelegate;
			if ( tmp0 != null )
				tmp0(nEvent);
		}

		internal _Ieb_c_DHKeyEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_KeyGenerationProgressDelegate = null;
		}

	}
	
	internal sealed partial class _Ieb_c_DHKeyEvents_EventProvider : _Ieb_c_DHKeyEvents_Event, IDisposable
	{
		/// <summary>
		/// Same add and remove protocol as the DSA provider, applied to Diffie-Hellman progress
		/// events.
		/// </summary>
		public event _Ieb_c_DHKeyEvents_KeyGenerationProgressEventHandler KeyGenerationProgress
		{
			add
			{
				Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)
						Init();
					_Ieb_c_DHKeyEvents_SinkHelper EventSink = new _Ieb_c_DHKeyEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(EventSink, out cookie);
					EventSink.m_dwCookie = cookie;
					EventSink.m_KeyGenerationProgressDelegate = value;
					m_aEventSinkHelpers.Add(EventSink);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try 
				{
					if (m_aEventSinkHelpers != null)
					{
						int numsinks = m_aEventSinkHelpers.Count;
						for (int i = 0; i < numsinks; ++i)
						{
							_Ieb_c_DHKeyEvents_SinkHelper wrapper = (_Ieb_c_DHKeyEvents_SinkHelper) m_aEventSinkHelpers[i];
							if ((wrapper.m_KeyGenerationProgressDelegate != null) && (wrapper.m_KeyGenerationProgressDelegate.Equals(value) == true))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(wrapper.m_dwCookie);
								if (numsinks == 1)
								{
									//last sink is dying - release connection point
									Marshal.ReleaseComObject(m_ConnectionPoint);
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
					Monitor.Exit(this);
				}
			}
		}

		private void Init()
		{
			IConnectionPoint tmp = null;
			Guid g = new Guid(new byte[]{0x51, 0xFC, 0xF8, 0x50, 0x5B, 0xC6, 0xB0, 0x4A, 0xAB, 0x46, 0xD8, 0x92,
							     0x4E, 0x37, 0xAA, 0x86});
			m_ConnectionPointContainer.FindConnectionPoint(ref g, out tmp);
			m_ConnectionPoint = tmp;
			m_aEventSinkHelpers = new ArrayList();
		}

		public _Ieb_c_DHKeyEvents_EventProvider(object container)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)container;
		}

		public void Dispose()
		{
			GC.SuppressFinalize(this);
		}

		private IConnectionPointContainer m_ConnectionPointContainer;
		private ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;
	}
	
	[TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
	public sealed class _Ieb_c_StreamEvents_SinkHelper : _Ieb_c_StreamEvents
	{
		public int m_dwCookie;
		
		internal _Ieb_c_StreamEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
		}

	}
	
	internal sealed partial class _Ieb_c_StreamEvents_EventProvider : _Ieb_c_StreamEvents_Event, IDisposable
	{
		private void Init()
		{
			IConnectionPoint tmp = null;
			Guid g = new Guid(new byte[]{0xc1, 0x47, 0xe4, 0x77, 0x45, 0x7D, 0x23, 0x42, 0xab, 0xe7, 0xf1, 0x8C,
							     0xCF, 0xA3, 0xB5, 0xE5});
			m_ConnectionPointContainer.FindConnectionPoint(ref g, out tmp);
			m_ConnectionPoint = tmp;
			m_aEventSinkHelpers = new ArrayList();
		}

		public _Ieb_c_StreamEvents_EventProvider(object container)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)container;
		}

		public void Dispose()
		{
			GC.SuppressFinalize(this);
		}

		private IConnectionPointContainer m_ConnectionPointContainer;
		private ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;
	}

    public enum EB_CRYPT_ASYMMETRIC_KEY_TYPE
    {
        /// <summary>
        /// Zero is the unknown key type, so a default-initialized field reads as unknown.
        /// </summary>
        EB_CRYPT_UNKNOWN_KEY = 0x0,
        EB_CRYPT_DSA_KEY = 0x1,
        EB_CRYPT_RSA_KEY = 0x2
    }

    // The enums below stand again, with the same values, as tagEB_CRYPT_* in
    // Interop.ebCryptLib.tlb.cs; that copy is the one built.
#if false
    /// <summary>
    /// Values are exchanged with the COM component as numbers, so they must stay as declared. Each
    /// cipher family takes its own block of 0x10. Within Rijndael and Serpent the three modes
    /// repeat per key size: 256 at +0, 192 at +3 and 128 at +6, so Rijndael CBC 128 is 0x50 + 6 =
    /// 0x56.
    /// </summary>
    public enum EB_CRYPT_CIPHER_ALGORITHM
    {
        EB_CRYPT_CIPHER_ALGORITHM_NONE = 0x0,
        EB_CRYPT_CIPHER_ALGORITHM_IDEA_ECB = 0x1,
        EB_CRYPT_CIPHER_ALGORITHM_IDEA_CFB = 0x2,
        EB_CRYPT_CIPHER_ALGORITHM_IDEA_OFB = 0x3,
        EB_CRYPT_CIPHER_ALGORITHM_IDEA_CBC = 0x4,
        EB_CRYPT_CIPHER_ALGORITHM_BLOWFISH_ECB = 0x10,
        EB_CRYPT_CIPHER_ALGORITHM_BLOWFISH_CFB = 0x11,
        EB_CRYPT_CIPHER_ALGORITHM_BLOWFISH_OFB = 0x12,
        EB_CRYPT_CIPHER_ALGORITHM_BLOWFISH_CBC = 0x13,
        EB_CRYPT_CIPHER_ALGORITHM_CAST5_ECB = 0x20,
        EB_CRYPT_CIPHER_ALGORITHM_CAST5_CFB = 0x21,
        EB_CRYPT_CIPHER_ALGORITHM_CAST5_OFB = 0x22,
        EB_CRYPT_CIPHER_ALGORITHM_CAST5_CBC = 0x23,
        /// <summary>
        /// The DES values start at 0x31, leaving 0x30 unassigned, and the same block also holds the
        /// DES3 and DESE members.
        /// </summary>
        EB_CRYPT_CIPHER_ALGORITHM_DES_ECB = 0x31,
        EB_CRYPT_CIPHER_ALGORITHM_DES_CFB = 0x32,
        EB_CRYPT_CIPHER_ALGORITHM_DES_OFB = 0x33,
        EB_CRYPT_CIPHER_ALGORITHM_DES_CBC = 0x34,
        EB_CRYPT_CIPHER_ALGORITHM_DES3_ECB = 0x35,
        EB_CRYPT_CIPHER_ALGORITHM_DES3_CFB = 0x36,
        EB_CRYPT_CIPHER_ALGORITHM_DES3_OFB = 0x37,
        EB_CRYPT_CIPHER_ALGORITHM_DES3_CBC = 0x38,
        EB_CRYPT_CIPHER_ALGORITHM_DESE_ECB = 0x39,
        EB_CRYPT_CIPHER_ALGORITHM_DESE_CFB = 0x3A,
        EB_CRYPT_CIPHER_ALGORITHM_DESE_OFB = 0x3B,
        EB_CRYPT_CIPHER_ALGORITHM_DESE_CBC = 0x3C,
        /// <summary>
        /// From Twofish on, the mode order is CBC, ECB, CFB instead of ECB, CFB, OFB, CBC, and
        /// there is no OFB member.
        /// </summary>
        EB_CRYPT_CIPHER_ALGORITHM_TWOFISH_CBC = 0x40,
        EB_CRYPT_CIPHER_ALGORITHM_TWOFISH_ECB = 0x41,
        /// <summary>
        /// 0x40 is TypeLibVarFlags.FHidden, so this member is hidden from type library browsers.
        /// Its value can still be used from .NET.
        /// </summary>
        [TypeLibVar(0x40)]
        EB_CRYPT_CIPHER_ALGORITHM_TWOFISH_CFB = 0x42,
        EB_CRYPT_CIPHER_ALGORITHM_RIJNDAEL_CBC_256 = 0x50,
        EB_CRYPT_CIPHER_ALGORITHM_RIJNDAEL_ECB_256 = 0x51,
        [TypeLibVar(0x40)]
        EB_CRYPT_CIPHER_ALGORITHM_RIJNDAEL_CFB_256 = 0x52,
        EB_CRYPT_CIPHER_ALGORITHM_RIJNDAEL_CBC_192 = 0x53,
        EB_CRYPT_CIPHER_ALGORITHM_RIJNDAEL_ECB_192 = 0x54,
        [TypeLibVar(0x40)]
        EB_CRYPT_CIPHER_ALGORITHM_RIJNDAEL_CFB_192 = 0x55,
        EB_CRYPT_CIPHER_ALGORITHM_RIJNDAEL_CBC_128 = 0x56,
        EB_CRYPT_CIPHER_ALGORITHM_RIJNDAEL_ECB_128 = 0x57,
        [TypeLibVar(0x40)]
        EB_CRYPT_CIPHER_ALGORITHM_RIJNDAEL_CFB_128 = 0x58,
        EB_CRYPT_CIPHER_ALGORITHM_SERPENT_CBC_256 = 0x60,
        EB_CRYPT_CIPHER_ALGORITHM_SERPENT_ECB_256 = 0x61,
        [TypeLibVar(0x40)]
        EB_CRYPT_CIPHER_ALGORITHM_SERPENT_CFB_256 = 0x62,
        EB_CRYPT_CIPHER_ALGORITHM_SERPENT_CBC_192 = 0x63,
        EB_CRYPT_CIPHER_ALGORITHM_SERPENT_ECB_192 = 0x64,
        [TypeLibVar(0x40)]
        EB_CRYPT_CIPHER_ALGORITHM_SERPENT_CFB_192 = 0x65,
        EB_CRYPT_CIPHER_ALGORITHM_SERPENT_CBC_128 = 0x66,
        EB_CRYPT_CIPHER_ALGORITHM_SERPENT_ECB_128 = 0x67,
        [TypeLibVar(0x40)]
        EB_CRYPT_CIPHER_ALGORITHM_SERPENT_CFB_128 = 0x68,
        /// <summary>
        /// Sits outside the 0x10 block scheme, at 0x101.
        /// </summary>
        EB_CRYPT_CIPHER_ALGORITHM_RC4 = 0x101
    }

    public enum EB_CRYPT_DH_GENERATOR
    {
        /// <summary>
        /// Each value equals the generator number itself, so a cast to int gives 2 or 5.
        /// </summary>
        EB_CRYPT_DH_GENERATOR_2 = 0x2,
        EB_CRYPT_DH_GENERATOR_5 = 0x5
    }

    public enum EB_CRYPT_DH_KEY_GEN_EVENT
    {
        EB_CRYPT_DH_KEY_GEN_EVENT_CANDIDATE = 0x0,
        EB_CRYPT_DH_KEY_GEN_EVENT_CANDIDATE_PASSED = 0x1,
        EB_CRYPT_DH_KEY_GEN_EVENT_CANDIDATE_REJECT = 0x2,
        EB_CRYPT_DH_KEY_GEN_EVENT_CANDIDATE_ACCEPT = 0x3
    }

    public enum EB_CRYPT_DSA_KEY_GEN_EVENT
    {
        EB_CRYPT_DSA_KEY_GEN_EVENT_NEW_ITERATION = 0x0,
        EB_CRYPT_DSA_KEY_GEN_EVENT_PRIME_FOUND = 0x1,
        EB_CRYPT_DSA_KEY_GEN_EVENT_Q_GENERATED = 0x2,
        EB_CRYPT_DSA_KEY_GEN_EVENT_P_GENERATED = 0x3
    }

    public enum EB_CRYPT_EXPORT_FORMAT
    {
        EB_CRYPT_EXPORT_FORMAT_PEM = 0x0,
        EB_CRYPT_EXPORT_FORMAT_DER = 0x1,
        EB_CRYPT_EXPORT_FORMAT_PKCS8 = 0x2
    }

    /// <summary>
    /// No member has the value 0, so default(EB_CRYPT_FILE_WIPE_METHOD) and an uninitialized field
    /// hold an unnamed value.
    /// </summary>
    public enum EB_CRYPT_FILE_WIPE_METHOD
    {
        EB_CRYPT_FILE_WIPE_METHOD_ZERO = 0x1,
        EB_CRYPT_FILE_WIPE_METHOD_TOGGLE = 0x2,
        EB_CRYPT_FILE_WIPE_METHOD_DOD = 0x3,
        EB_CRYPT_FILE_WIPE_METHOD_GUTMANN = 0x4,
        EB_CRYPT_FILE_WIPE_METHOD_PATTERN = 0x5
    }

    public enum EB_CRYPT_HASH_ALGORITHM
    {
        EB_CRYPT_HASH_ALGORITHM_NONE = 0x0,
        EB_CRYPT_HASH_ALGORITHM_SHA1 = 0x1,
        EB_CRYPT_HASH_ALGORITHM_RIPEMD160 = 0x2,
        EB_CRYPT_HASH_ALGORITHM_MD5 = 0x3,
        EB_CRYPT_HASH_ALGORITHM_MD2 = 0x4
    }
#endif
}
