/*
 * Warning 1591 is the compiler's warning for public members that lack XML documentation comments;
 * it is switched off for everything below and switched back on after the namespace closes.
 */
#pragma warning disable 1591

namespace TordeRia
{
	/// <summary>
	/// ClassInterfaceType.None means COM callers get no class interface of this type's own, so they
	/// reach the object only through the __ScanInterface it implements; TypeLibTypeFlags.FHidden
	/// marks the type as hidden in a type library.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	public sealed class __ScanInterface_SinkHelper : __ScanInterface
	{
		/// <summary>
		/// Set to 0 by the constructor; no method in this class reads or changes it afterwards, so
		/// any other value it holds comes from code outside this class.
		/// </summary>
		public int m_dwCookie;
		/// <summary>
		/// Each event method below has one public delegate field of its own. A field stays null
		/// until outside code assigns it, and while it is null the matching method does nothing.
		/// Because these are plain fields and not events, assigning one replaces whatever handler
		/// was stored there before.
		/// </summary>
		public __ScanInterface_ConfigScannerEventHandler m_ConfigScannerDelegate;

		public __ScanInterface_ConfigScanningProfilesEventHandler m_ConfigScanningProfilesDelegate;

		public __ScanInterface_ConfigManualProfileEventHandler m_ConfigManualProfileDelegate;

		public __ScanInterface_CurrentScanningProfileChangedEventHandler m_CurrentScanningProfileChangedDelegate;

		public __ScanInterface_EnhanceImageEventHandler m_EnhanceImageDelegate;

		public __ScanInterface_EnhanceImagesEventHandler m_EnhanceImagesDelegate;

		public __ScanInterface_FinishScanEventHandler m_FinishScanDelegate;

		public __ScanInterface_PageScannedEventHandler m_PageScannedDelegate;

		public __ScanInterface_SaveDocEventHandler m_SaveDocDelegate;

		public __ScanInterface_EditDocImageEventHandler m_EditDocImageDelegate;

		public __ScanInterface_RaiseLogEventHandler m_RaiseLogDelegate;

		public __ScanInterface_TerminateEventHandler m_TerminateDelegate;

		public __ScanInterface_ConfigOptionsEventHandler m_ConfigOptionsDelegate;

		public __ScanInterface_PrintDocEventHandler m_PrintDocDelegate;

		public __ScanInterface_RefreshThumbnailEventEventHandler m_RefreshThumbnailEventDelegate;

		public __ScanInterface_ConfigBarcodeTemplateEventHandler m_ConfigBarcodeTemplateDelegate;

		public __ScanInterface_ConfigScanProfileEventHandler m_ConfigScanProfileDelegate;

		public __ScanInterface_ConfigScanPathEventHandler m_ConfigScanPathDelegate;

		public __ScanInterface_SplitReorderEventHandler m_SplitReorderDelegate;

		public __ScanInterface_AfterRemovePageEventHandler m_AfterRemovePageDelegate;

		public __ScanInterface_SplitReorderTemplateEventHandler m_SplitReorderTemplateDelegate;

		public __ScanInterface_CurrentDocChangedEventHandler m_CurrentDocChangedDelegate;

		public __ScanInterface_CurrentPageChangedEventHandler m_CurrentPageChangedDelegate;

		public __ScanInterface_IndexChangedEventHandler m_IndexChangedDelegate;

		public __ScanInterface_DocTypeChangedEventHandler m_DocTypeChangedDelegate;

		public __ScanInterface_ScannerChangedEventHandler m_ScannerChangedDelegate;

		public __ScanInterface_ChangeInterfaceLanguageEventHandler m_ChangeInterfaceLanguageDelegate;

		/// <summary>
		/// Every method in this class has the same shape: if its delegate field is set, the call is
		/// forwarded with the same arguments in the same order, and any exception the handler
		/// throws reaches the caller; otherwise the method returns without doing anything.
		/// </summary>
		public void ConfigScanner()
		{
			if (m_ConfigScannerDelegate != null)
			{
				m_ConfigScannerDelegate();
				return;
			}
		}

		/// <summary>
		/// The ScanningProfile argument is handed to the handler as it arrives; nothing checks it
		/// for null first.
		/// </summary>
		public void ConfigScanningProfiles(ScanningProfile a)
		{
			if (m_ConfigScanningProfilesDelegate != null)
			{
				m_ConfigScanningProfilesDelegate(a);
				return;
			}
		}

		public void ConfigManualProfile()
		{
			if (m_ConfigManualProfileDelegate != null)
			{
				m_ConfigManualProfileDelegate();
				return;
			}
		}

		/// <summary>
		/// As with ConfigScanningProfiles, the profile is passed straight through, and nothing here
		/// keeps it after the call.
		/// </summary>
		public void CurrentScanningProfileChanged(ScanningProfile a)
		{
			if (m_CurrentScanningProfileChangedDelegate != null)
			{
				m_CurrentScanningProfileChangedDelegate(a);
				return;
			}
		}

		/// <summary>
		/// The four int arguments d, e, f and g share one type, so the compiler cannot catch a
		/// handler that reads them in the wrong order; they reach the delegate in exactly this
		/// position.
		/// </summary>
		public void EnhanceImage(enImageEnhancementType a, Document b, Page c, int d, int e, int f, int g)
		{
			if (m_EnhanceImageDelegate != null)
			{
				m_EnhanceImageDelegate(a, b, c, d, e, f, g);
				return;
			}
		}

		public void EnhanceImages(enImageEnhancementType a, Document b)
		{
			if (m_EnhanceImagesDelegate != null)
			{
				m_EnhanceImagesDelegate(a, b);
				return;
			}
		}

		/// <summary>
		/// Forwards the Document and both int values unchanged; nothing here compares the ints with
		/// each other or checks their range.
		/// </summary>
		public void FinishScan(Document a, int b, int c)
		{
			if (m_FinishScanDelegate != null)
			{
				m_FinishScanDelegate(a, b, c);
				return;
			}
		}

		public void PageScanned(Document a, Page b)
		{
			if (m_PageScannedDelegate != null)
			{
				m_PageScannedDelegate(a, b);
				return;
			}
		}

		/// <summary>
		/// The enSaveType value is passed on as received, and this class adds no branch for any
		/// particular save type.
		/// </summary>
		public void SaveDoc(Document a, Page b, enSaveType c)
		{
			if (m_SaveDocDelegate != null)
			{
				m_SaveDocDelegate(a, b, c);
				return;
			}
		}

		public void EditDocImage(Document a, Page b)
		{
			if (m_EditDocImageDelegate != null)
			{
				m_EditDocImageDelegate(a, b);
				return;
			}
		}

		/// <summary>
		/// The three ints and two strings are passed on untouched, so a null or empty string
		/// reaches the handler as it is.
		/// </summary>
		public void RaiseLog(int a, int b, int c, string d, string e)
		{
			if (m_RaiseLogDelegate != null)
			{
				m_RaiseLogDelegate(a, b, c, d, e);
				return;
			}
		}

		/// <summary>
		/// With no handler assigned, a Terminate call has no effect here; any shutdown work happens
		/// only in an assigned handler.
		/// </summary>
		public void Terminate()
		{
			if (m_TerminateDelegate != null)
			{
				m_TerminateDelegate();
				return;
			}
		}

		public void ConfigOptions(int a)
		{
			if (m_ConfigOptionsDelegate != null)
			{
				m_ConfigOptionsDelegate(a);
				return;
			}
		}

		public void PrintDoc(Document a)
		{
			if (m_PrintDocDelegate != null)
			{
				m_PrintDocDelegate(a);
				return;
			}
		}

		/// <summary>
		/// The arguments keep their order here: Document, two ints, then Page, the same order the
		/// handler receives.
		/// </summary>
		public void RefreshThumbnailEvent(Document a, int b, int c, Page d)
		{
			if (m_RefreshThumbnailEventDelegate != null)
			{
				m_RefreshThumbnailEventDelegate(a, b, c, d);
				return;
			}
		}

		public void ConfigBarcodeTemplate()
		{
			if (m_ConfigBarcodeTemplateDelegate != null)
			{
				m_ConfigBarcodeTemplateDelegate();
				return;
			}
		}

		public void ConfigScanProfile()
		{
			if (m_ConfigScanProfileDelegate != null)
			{
				m_ConfigScanProfileDelegate();
				return;
			}
		}

		public void ConfigScanPath()
		{
			if (m_ConfigScanPathDelegate != null)
			{
				m_ConfigScanPathDelegate();
				return;
			}
		}

		public void SplitReorder()
		{
			if (m_SplitReorderDelegate != null)
			{
				m_SplitReorderDelegate();
				return;
			}
		}

		public void AfterRemovePage()
		{
			if (m_AfterRemovePageDelegate != null)
			{
				m_AfterRemovePageDelegate();
				return;
			}
		}

		public void SplitReorderTemplate()
		{
			if (m_SplitReorderTemplateDelegate != null)
			{
				m_SplitReorderTemplateDelegate();
				return;
			}
		}

		/// <summary>
		/// Forwards the int unchanged; nothing here checks it against any range of documents.
		/// </summary>
		public void CurrentDocChanged(int a)
		{
			if (m_CurrentDocChangedDelegate != null)
			{
				m_CurrentDocChangedDelegate(a);
				return;
			}
		}

		public void CurrentPageChanged(int a)
		{
			if (m_CurrentPageChangedDelegate != null)
			{
				m_CurrentPageChangedDelegate(a);
				return;
			}
		}

		/// <summary>
		/// All three strings reach the handler as they arrive, including null or empty values.
		/// </summary>
		public void IndexChanged(string a, string b, string c)
		{
			if (m_IndexChangedDelegate != null)
			{
				m_IndexChangedDelegate(a, b, c);
				return;
			}
		}

		public void DocTypeChanged(string a, string b)
		{
			if (m_DocTypeChangedDelegate != null)
			{
				m_DocTypeChangedDelegate(a, b);
				return;
			}
		}

		/// <summary>
		/// Four string arguments, forwarded positionally like IndexChanged.
		/// </summary>
		public void ScannerChanged(string a, string b, string c, string d)
		{
			if (m_ScannerChangedDelegate != null)
			{
				m_ScannerChangedDelegate(a, b, c, d);
				return;
			}
		}

		/// <summary>
		/// A call with no arguments, forwarded in the same way as the other no-argument methods
		/// such as ConfigScanner.
		/// </summary>
		public void ChangeInterfaceLanguage()
		{
			if (m_ChangeInterfaceLanguageDelegate != null)
			{
				m_ChangeInterfaceLanguageDelegate();
				return;
			}
		}

		/// <summary>
		/// Internal, so only code in this assembly can create a sink. The constructor sets the
		/// cookie to 0 and every delegate to null, which are also their default values, so a new
		/// sink does nothing until outside code assigns its handlers.
		/// </summary>
		internal __ScanInterface_SinkHelper()
		{
			m_dwCookie = 0;
			m_ConfigScannerDelegate = null;
			m_ConfigScanningProfilesDelegate = null;
			m_ConfigManualProfileDelegate = null;
			m_CurrentScanningProfileChangedDelegate = null;
			m_EnhanceImageDelegate = null;
			m_EnhanceImagesDelegate = null;
			m_FinishScanDelegate = null;
			m_PageScannedDelegate = null;
			m_SaveDocDelegate = null;
			m_EditDocImageDelegate = null;
			m_RaiseLogDelegate = null;
			m_TerminateDelegate = null;
			m_ConfigOptionsDelegate = null;
			m_PrintDocDelegate = null;
			m_RefreshThumbnailEventDelegate = null;
			m_ConfigBarcodeTemplateDelegate = null;
			m_ConfigScanProfileDelegate = null;
			m_ConfigScanPathDelegate = null;
			m_SplitReorderDelegate = null;
			m_AfterRemovePageDelegate = null;
			m_SplitReorderTemplateDelegate = null;
			m_CurrentDocChangedDelegate = null;
			m_CurrentPageChangedDelegate = null;
			m_IndexChangedDelegate = null;
			m_DocTypeChangedDelegate = null;
			m_ScannerChangedDelegate = null;
			m_ChangeInterfaceLanguageDelegate = null;
		}
	}
}
#pragma warning restore 1591
