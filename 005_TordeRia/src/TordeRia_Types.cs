using System;
using System.Runtime.InteropServices;
#pragma warning disable 1591

namespace TordeRia
{
    // Types of the TordeRia type library that the interop files name but do not declare. Only the
    // members that the coclass classes, sink helpers and event providers show are declared here;
    // the events of Document, Documents, Page and Pages are declared without arguments, as no file
    // shows theirs.

    #region Enums

    public enum enLanguage
    {
    }

    /// <summary>
    /// An empty enum still holds any int, so a value such as 2 survives as
    /// (enImageEnhancementType)2 and prints as "2" because no name matches it.
    /// </summary>
    public enum enImageEnhancementType
    {
    }

    public enum enDebugStatus
    {
    }

    public enum enSourceType
    {
    }

    public enum enColorSourceType
    {
    }

    public enum enScanPageColor
    {
    }

    public enum enSaveType
    {
    }

    #endregion

    #region Interfaces

    public interface _ScanInterface
    {
        /// <summary>
        /// No parameter has MarshalAs, so when these are called through COM, strings go as BSTR and
        /// bools as VARIANT_BOOL, the defaults for COM interfaces.
        /// </summary>
        bool InitializeEx(string DocDir, enLanguage objLang, string guidStr);
        bool InitializeScanPath(string DocDir, enLanguage objLang, string guidStr, int processUnit);
        bool AddBatchPath(string batchPath);
        bool BatchPathListClear();
        int BatchListCount();
        /// <summary>
        /// Takes the same four parameters, in the same order, as InitializeScanPath above.
        /// </summary>
        bool Initialize(string DocDir, enLanguage objLang, string guidStr, int processUnit);
        bool ShowScan(bool ScanNow);
        bool HideScan();
        /// <summary>
        /// Index is a short, so it runs from -32768 to 32767 and an int argument needs an explicit
        /// cast. GetImageEnhancementItem reads back by the same kind of index.
        /// </summary>
        bool SetImageEnhancementItem(short Index, enImageEnhancementType Value);
        enImageEnhancementType GetImageEnhancementItem(short Index);
        void WriteDebugLog(string ModuleName, string SubModuleName, string FunctionName, int lLineNo, enDebugStatus Status, string Description);
    }

    /// <summary>
    /// CoClass lets new ScanInterface() create ScanInterfaceClass. The one reference serves the
    /// _ScanInterface calls and, through __ScanInterface_Event, subscriptions that go to
    /// __ScanInterface_EventProvider.
    /// </summary>
    [ComImport, Guid("0F55CFD6-351F-43CE-9FFA-0F49E8F2C984"), CoClass(typeof(ScanInterfaceClass))]
    public interface ScanInterface : _ScanInterface, __ScanInterface_Event
    {
    }

    public interface _ScannerInformation
    {
        enSourceType GetSourceType(int Index);
        short GetRadius(enColorSourceType ColorSourceType);
        /// <summary>
        /// SetRadius takes the value before the colour source type, so a round trip is SetRadius(r,
        /// t) followed by GetRadius(t).
        /// </summary>
        void SetRadius(short Value, enColorSourceType ColorSourceType);
    }

    /// <summary>
    /// ScannerInformation, ScannerSetting, ScanningProfile and ScanningProfiles each only inherit
    /// their underscore-named interface. Without CoClass none can be created with new, so
    /// references come from calls that return them.
    /// </summary>
    public interface ScannerInformation : _ScannerInformation
    {
    }

    public interface _ScannerSetting
    {
        void Clone(ScannerSetting objSrc);
    }

    public interface ScannerSetting : _ScannerSetting
    {
    }

    public interface _ScanningProfile
    {
        /// <summary>
        /// Returns object, so the caller gets the value untyped and must cast it. SetScanPageColor
        /// takes a bool for the same key.
        /// </summary>
        object GetScanPageColor(enScanPageColor PageColor);
        void SetScanPageColor(enScanPageColor PageColor, bool Value);
        int ValidScanPageColorCount();
    }

    public interface ScanningProfile : _ScanningProfile
    {
    }

    public interface _ScanningProfiles
    {
        bool Add(ScanningProfile objScanningProfile);
        /// <summary>
        /// Item and ItemByUUID both take an int, while Remove takes object, so Remove(3) boxes the
        /// 3 before the call. Count is a method here, not a property.
        /// </summary>
        ScanningProfile Item(int objIndex);
        ScanningProfile ItemByUUID(int objIndex);
        bool Remove(object objIndex);
        bool Clear();
        int Count();
    }

    public interface ScanningProfiles : _ScanningProfiles
    {
    }

    /// <summary>
    /// Document, Documents, Page and Pages inherit only their event interfaces, so through these
    /// types a caller can attach and detach handlers and reach nothing else.
    /// </summary>
    public interface Document : __Document_Event
    {
    }

    public interface Documents : __Documents_Event
    {
    }

    public interface Page : __Page_Event
    {
    }

    public interface Pages : __Pages_Event
    {
    }

    /// <summary>
    /// Empty, so references of these types can be held and passed but expose no members.
    /// </summary>
    public interface DocType
    {
    }

    public interface TwainProfileInfo
    {
    }

    public interface LicenseInfo
    {
    }

    #endregion

    #region Events

    /// <summary>
    /// Outgoing interface of Document; the GUID is the one its event provider looks up.
    /// </summary>
    [ComImport, Guid("A12F59E2-0148-4DDE-82F4-C2952169D9D6"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface __Document
    {
        /// <summary>
        /// The object calls these with no arguments, and the sink helper method of the same name
        /// forwards each call.
        /// </summary>
        void PageAdded();
        void PageRemoved();
        void PageCleared();
        void FinishScanDoc();
    }

    [ComEventInterface(typeof(__Document), typeof(__Document_EventProvider)), ComVisible(false)]
    public interface __Document_Event
    {
        /// <summary>
        /// Plain methods rather than a C# event, so C# code calls add_PageAdded(handler) directly.
        /// ComEventInterface sends the call to __Document_EventProvider.
        /// </summary>
        void add_PageAdded(__Document_PageAddedEventHandler handler);
        void remove_PageAdded(__Document_PageAddedEventHandler handler);
        void add_PageRemoved(__Document_PageRemovedEventHandler handler);
        void remove_PageRemoved(__Document_PageRemovedEventHandler handler);
        void add_PageCleared(__Document_PageClearedEventHandler handler);
        void remove_PageCleared(__Document_PageClearedEventHandler handler);
        void add_FinishScanDoc(__Document_FinishScanDocEventHandler handler);
        void remove_FinishScanDoc(__Document_FinishScanDocEventHandler handler);
    }

    /// <summary>
    /// No parameters, matching the source methods, so a handler learns only which event fired.
    /// </summary>
    public delegate void __Document_PageAddedEventHandler();
    public delegate void __Document_PageRemovedEventHandler();
    public delegate void __Document_PageClearedEventHandler();
    public delegate void __Document_FinishScanDocEventHandler();

    /// <summary>
    /// Each of its four methods invokes the delegate field for the same event when that field is
    /// set and otherwise returns, so an event with no handler is dropped.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __Document_SinkHelper : __Document
    {
        /// <summary>
        /// Starts at 0 and is neither read nor written by this class. The public delegate fields
        /// likewise stay null until code outside sets them.
        /// </summary>
        public int m_dwCookie;
        public __Document_PageAddedEventHandler m_PageAddedDelegate;
        public __Document_PageRemovedEventHandler m_PageRemovedDelegate;
        public __Document_PageClearedEventHandler m_PageClearedDelegate;
        public __Document_FinishScanDocEventHandler m_FinishScanDocDelegate;

        /// <summary>
        /// Internal, so only code in the same assembly can create the sink.
        /// </summary>
        internal __Document_SinkHelper()
        {
        }

        public void PageAdded()
        {
            if (m_PageAddedDelegate != null)
            {
                m_PageAddedDelegate();
            }
        }

        public void PageRemoved()
        {
            if (m_PageRemovedDelegate != null)
            {
                m_PageRemovedDelegate();
            }
        }

        public void PageCleared()
        {
            if (m_PageClearedDelegate != null)
            {
                m_PageClearedDelegate();
            }
        }

        public void FinishScanDoc()
        {
            if (m_FinishScanDocDelegate != null)
            {
                m_FinishScanDocDelegate();
            }
        }
    }

    /// <summary>
    /// Outgoing interface of Documents; the GUID is the one its event provider looks up.
    /// </summary>
    [ComImport, Guid("D6A59C43-57DC-42D9-B0D0-9AEA1E6B01BF"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface __Documents
    {
        void DocAdded();
        void DocRemoved();
        void DocInserted();
        void DocCleared();
    }

    /// <summary>
    /// Routes adds and removes made through Documents to __Documents_EventProvider, one pair per
    /// source method.
    /// </summary>
    [ComEventInterface(typeof(__Documents), typeof(__Documents_EventProvider)), ComVisible(false)]
    public interface __Documents_Event
    {
        void add_DocAdded(__Documents_DocAddedEventHandler handler);
        void remove_DocAdded(__Documents_DocAddedEventHandler handler);
        void add_DocRemoved(__Documents_DocRemovedEventHandler handler);
        void remove_DocRemoved(__Documents_DocRemovedEventHandler handler);
        void add_DocInserted(__Documents_DocInsertedEventHandler handler);
        void remove_DocInserted(__Documents_DocInsertedEventHandler handler);
        void add_DocCleared(__Documents_DocClearedEventHandler handler);
        void remove_DocCleared(__Documents_DocClearedEventHandler handler);
    }

    public delegate void __Documents_DocAddedEventHandler();
    public delegate void __Documents_DocRemovedEventHandler();
    public delegate void __Documents_DocInsertedEventHandler();
    public delegate void __Documents_DocClearedEventHandler();

    /// <summary>
    /// Same pattern as __Document_SinkHelper, with one delegate field per collection event.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __Documents_SinkHelper : __Documents
    {
        public int m_dwCookie;
        public __Documents_DocAddedEventHandler m_DocAddedDelegate;
        public __Documents_DocRemovedEventHandler m_DocRemovedDelegate;
        public __Documents_DocInsertedEventHandler m_DocInsertedDelegate;
        public __Documents_DocClearedEventHandler m_DocClearedDelegate;

        internal __Documents_SinkHelper()
        {
        }

        public void DocAdded()
        {
            if (m_DocAddedDelegate != null)
            {
                m_DocAddedDelegate();
            }
        }

        public void DocRemoved()
        {
            if (m_DocRemovedDelegate != null)
            {
                m_DocRemovedDelegate();
            }
        }

        public void DocInserted()
        {
            if (m_DocInsertedDelegate != null)
            {
                m_DocInsertedDelegate();
            }
        }

        public void DocCleared()
        {
            if (m_DocClearedDelegate != null)
            {
                m_DocClearedDelegate();
            }
        }
    }

    /// <summary>
    /// Outgoing interface of Pages; the GUID is the one its event provider looks up.
    /// </summary>
    [ComImport, Guid("2B71B7CA-8850-4731-B280-0112C6F194AD"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface __Pages
    {
        /// <summary>
        /// Pages shares PageAdded, PageRemoved and PageCleared by name with __Document and adds
        /// PageInserted and PageRefreshed. The names match, but the interfaces and delegate types
        /// are separate.
        /// </summary>
        void PageAdded();
        void PageRemoved();
        void PageInserted();
        void PageCleared();
        void PageRefreshed();
    }

    [ComEventInterface(typeof(__Pages), typeof(__Pages_EventProvider)), ComVisible(false)]
    public interface __Pages_Event
    {
        void add_PageAdded(__Pages_PageAddedEventHandler handler);
        void remove_PageAdded(__Pages_PageAddedEventHandler handler);
        void add_PageRemoved(__Pages_PageRemovedEventHandler handler);
        void remove_PageRemoved(__Pages_PageRemovedEventHandler handler);
        void add_PageInserted(__Pages_PageInsertedEventHandler handler);
        void remove_PageInserted(__Pages_PageInsertedEventHandler handler);
        void add_PageCleared(__Pages_PageClearedEventHandler handler);
        void remove_PageCleared(__Pages_PageClearedEventHandler handler);
        void add_PageRefreshed(__Pages_PageRefreshedEventHandler handler);
        void remove_PageRefreshed(__Pages_PageRefreshedEventHandler handler);
    }

    /// <summary>
    /// __Pages_PageAddedEventHandler and __Document_PageAddedEventHandler have the same empty
    /// signature but are distinct types, so a variable of one cannot be passed to the other's add
    /// method. Each can still be built from the same method.
    /// </summary>
    public delegate void __Pages_PageAddedEventHandler();
    public delegate void __Pages_PageRemovedEventHandler();
    public delegate void __Pages_PageInsertedEventHandler();
    public delegate void __Pages_PageClearedEventHandler();
    public delegate void __Pages_PageRefreshedEventHandler();

    /// <summary>
    /// Five delegate fields, one per __Pages method, each checked for null before its call.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __Pages_SinkHelper : __Pages
    {
        public int m_dwCookie;
        public __Pages_PageAddedEventHandler m_PageAddedDelegate;
        public __Pages_PageRemovedEventHandler m_PageRemovedDelegate;
        public __Pages_PageInsertedEventHandler m_PageInsertedDelegate;
        public __Pages_PageClearedEventHandler m_PageClearedDelegate;
        public __Pages_PageRefreshedEventHandler m_PageRefreshedDelegate;

        internal __Pages_SinkHelper()
        {
        }

        public void PageAdded()
        {
            if (m_PageAddedDelegate != null)
            {
                m_PageAddedDelegate();
            }
        }

        public void PageRemoved()
        {
            if (m_PageRemovedDelegate != null)
            {
                m_PageRemovedDelegate();
            }
        }

        public void PageInserted()
        {
            if (m_PageInsertedDelegate != null)
            {
                m_PageInsertedDelegate();
            }
        }

        public void PageCleared()
        {
            if (m_PageClearedDelegate != null)
            {
                m_PageClearedDelegate();
            }
        }

        public void PageRefreshed()
        {
            if (m_PageRefreshedDelegate != null)
            {
                m_PageRefreshedDelegate();
            }
        }
    }

    /// <summary>
    /// Outgoing interface of Page; the GUID is the one its event provider looks up.
    /// </summary>
    [ComImport, Guid("14DB1A31-8279-4021-92B9-763FB7F582D8"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface __Page
    {
        void FinishScanPage();
        void PageUpdated();
    }

    [ComEventInterface(typeof(__Page), typeof(__Page_EventProvider)), ComVisible(false)]
    public interface __Page_Event
    {
        void add_FinishScanPage(__Page_FinishScanPageEventHandler handler);
        void remove_FinishScanPage(__Page_FinishScanPageEventHandler handler);
        void add_PageUpdated(__Page_PageUpdatedEventHandler handler);
        void remove_PageUpdated(__Page_PageUpdatedEventHandler handler);
    }

    public delegate void __Page_FinishScanPageEventHandler();
    public delegate void __Page_PageUpdatedEventHandler();

    /// <summary>
    /// Same forwarding pattern for the two Page events.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __Page_SinkHelper : __Page
    {
        public int m_dwCookie;
        public __Page_FinishScanPageEventHandler m_FinishScanPageDelegate;
        public __Page_PageUpdatedEventHandler m_PageUpdatedDelegate;

        internal __Page_SinkHelper()
        {
        }

        public void FinishScanPage()
        {
            if (m_FinishScanPageDelegate != null)
            {
                m_FinishScanPageDelegate();
            }
        }

        public void PageUpdated()
        {
            if (m_PageUpdatedDelegate != null)
            {
                m_PageUpdatedDelegate();
            }
        }
    }

    /// <summary>
    /// Outgoing interface of ScanInterface; the GUID is the one its event provider looks up.
    /// </summary>
    [ComImport, Guid("F02425F5-2579-4B1D-A45D-CDAE2A5AD6DC"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface __ScanInterface
    {
        /// <summary>
        /// Arguments are named a to g, so only their types and order tell them apart. A handler
        /// receives them in the same order through the delegate of the same name below.
        /// </summary>
        void ConfigScanner();
        void ConfigScanningProfiles(ScanningProfile a);
        void ConfigManualProfile();
        void CurrentScanningProfileChanged(ScanningProfile a);
        /// <summary>
        /// For example, EnhanceImage passes the enhancement type, the Document, the Page and then
        /// four ints, and __ScanInterface_EnhanceImageEventHandler lists exactly those seven.
        /// </summary>
        void EnhanceImage(enImageEnhancementType a, Document b, Page c, int d, int e, int f, int g);
        void EnhanceImages(enImageEnhancementType a, Document b);
        void FinishScan(Document a, int b, int c);
        void PageScanned(Document a, Page b);
        void SaveDoc(Document a, Page b, enSaveType c);
        void EditDocImage(Document a, Page b);
        /// <summary>
        /// Three ints come before two strings. Since d and e share a type, the compiler cannot
        /// catch them being taken in the wrong order.
        /// </summary>
        void RaiseLog(int a, int b, int c, string d, string e);
        void Terminate();
        void ConfigOptions(int a);
        void PrintDoc(Document a);
        /// <summary>
        /// Its delegate repeats the Event suffix:
        /// __ScanInterface_RefreshThumbnailEventEventHandler.
        /// </summary>
        void RefreshThumbnailEvent(Document a, int b, int c, Page d);
        void ConfigBarcodeTemplate();
        void ConfigScanProfile();
        void ConfigScanPath();
        void SplitReorder();
        void AfterRemovePage();
        void SplitReorderTemplate();
        void CurrentDocChanged(int a);
        void CurrentPageChanged(int a);
        void IndexChanged(string a, string b, string c);
        void DocTypeChanged(string a, string b);
        void ScannerChanged(string a, string b, string c, string d);
        void ChangeInterfaceLanguage();
    }

    [ComEventInterface(typeof(__ScanInterface), typeof(__ScanInterface_EventProvider)), ComVisible(false)]
    public interface __ScanInterface_Event
    {
        // ScanInterfaceClass implements this interface with no members of its own, so its
        // add_/remove_ pairs stand only on __ScanInterface_EventProvider.
    }

    /// <summary>
    /// One delegate per source method, named __ScanInterface_ plus the method name plus
    /// EventHandler, each with its method's parameters.
    /// </summary>
    public delegate void __ScanInterface_ConfigScannerEventHandler();
    public delegate void __ScanInterface_ConfigScanningProfilesEventHandler(ScanningProfile a);
    public delegate void __ScanInterface_ConfigManualProfileEventHandler();
    public delegate void __ScanInterface_CurrentScanningProfileChangedEventHandler(ScanningProfile a);
    public delegate void __ScanInterface_EnhanceImageEventHandler(enImageEnhancementType a, Document b, Page c, int d, int e, int f, int g);
    public delegate void __ScanInterface_EnhanceImagesEventHandler(enImageEnhancementType a, Document b);
    public delegate void __ScanInterface_FinishScanEventHandler(Document a, int b, int c);
    public delegate void __ScanInterface_PageScannedEventHandler(Document a, Page b);
    public delegate void __ScanInterface_SaveDocEventHandler(Document a, Page b, enSaveType c);
    public delegate void __ScanInterface_EditDocImageEventHandler(Document a, Page b);
    public delegate void __ScanInterface_RaiseLogEventHandler(int a, int b, int c, string d, string e);
    public delegate void __ScanInterface_TerminateEventHandler();
    public delegate void __ScanInterface_ConfigOptionsEventHandler(int a);
    public delegate void __ScanInterface_PrintDocEventHandler(Document a);
    /// <summary>
    /// Takes a Document, two ints, then a Page, matching the order of RefreshThumbnailEvent.
    /// </summary>
    public delegate void __ScanInterface_RefreshThumbnailEventEventHandler(Document a, int b, int c, Page d);
    public delegate void __ScanInterface_ConfigBarcodeTemplateEventHandler();
    public delegate void __ScanInterface_ConfigScanProfileEventHandler();
    public delegate void __ScanInterface_ConfigScanPathEventHandler();
    public delegate void __ScanInterface_SplitReorderEventHandler();
    public delegate void __ScanInterface_AfterRemovePageEventHandler();
    public delegate void __ScanInterface_SplitReorderTemplateEventHandler();
    /// <summary>
    /// CurrentDocChanged and CurrentPageChanged each hand their handler a single int.
    /// </summary>
    public delegate void __ScanInterface_CurrentDocChangedEventHandler(int a);
    public delegate void __ScanInterface_CurrentPageChangedEventHandler(int a);
    public delegate void __ScanInterface_IndexChangedEventHandler(string a, string b, string c);
    public delegate void __ScanInterface_DocTypeChangedEventHandler(string a, string b);
    public delegate void __ScanInterface_ScannerChangedEventHandler(string a, string b, string c, string d);
    /// <summary>
    /// Last of the argumentless events, like ConfigScanner, Terminate and SplitReorder, whose
    /// handlers receive nothing.
    /// </summary>
    public delegate void __ScanInterface_ChangeInterfaceLanguageEventHandler();

    #endregion
}

namespace VBA
{
    /// <summary>
    /// The VBA Collection that _ScanInterface.BatchPathList returns; callers reach its items as COM variants.
    /// </summary>
    public interface Collection
    {
    }
}
#pragma warning restore 1591
