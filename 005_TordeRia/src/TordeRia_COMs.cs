/*
 * Declares the managed side of a COM scanning component so .NET code can call it through the
 * runtime's COM interop. One hidden interface lists properties and methods by dispatch ID. Several
 * creatable class wrappers, each bound to its server by a CLSID, re-declare methods with matching
 * dispatch IDs as extern calls that the runtime forwards to the COM object. Strings cross as BSTRs
 * and object results cross as interface pointers or VARIANTs. No member declares PreserveSig, so a
 * failing HRESULT becomes an exception instead of a return value. No fields are declared here, so
 * any state is held by the COM server.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
#pragma warning disable 1591

namespace TordeRia
{
    /// <summary>
    /// The Guid is the IID the runtime asks for when a COM object is cast to this interface, and
    /// TypeLibType 0x10 is the hidden flag. With no InterfaceType attribute the interface is
    /// treated as dual. That means the order of members, including each get and set accessor, fixes
    /// the vtable slots. Reordering, inserting or removing a member shifts every later slot and
    /// sends early-bound calls to the wrong server routine.
    /// </summary>
    [ComImport(), Guid("0F55CFD6-351F-43CE-9FFA-0F49E8F2C984")]
    [TypeLibType(((short)0x10))]
    public interface ScanInterface___v0
    {
        /// <summary>
        /// Getter and setter share one DispId because late-bound callers tell them apart by invoke
        /// kind (property get versus put), not by number.
        /// </summary>
        [DispId(0x400300B0)]
        int CurrentProcessUnit
        {
            [DispId(0x400300B0)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x400300B0)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// The bool is the server's retval. A failing HRESULT never appears here, because the
        /// runtime turns it into an exception before any value is returned.
        /// </summary>
        [DispId(0x600300BB)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool InitializeEx([In, MarshalAs(UnmanagedType.BStr)] string DocDir, [In] enLanguage objLang, [In, MarshalAs(UnmanagedType.BStr)] string guidStr);
        /// <summary>
        /// Same parameter list as Initialize below. Only the DispId and vtable slot decide which
        /// server routine runs, so the two must not be swapped.
        /// </summary>
        [DispId(0x600300BC)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool InitializeScanPath([In, MarshalAs(UnmanagedType.BStr)] string DocDir, [In] enLanguage objLang, [In, MarshalAs(UnmanagedType.BStr)] string guidStr, [In] int processUnit);
        /// <summary>
        /// Has no setter, so managed code can read the collection but cannot replace it. The
        /// returned interface pointer is wrapped in a runtime callable wrapper whose members stay
        /// callable.
        /// </summary>
        [DispId(0x680300B9)]
        VBA.Collection BatchPathList
        {
            [DispId(0x680300B9)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// batchPath crosses as a BSTR marked In, so changes the server makes to it are not copied
        /// back.
        /// </summary>
        [DispId(0x600300BD)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool AddBatchPath([In, MarshalAs(UnmanagedType.BStr)] string batchPath);
        [DispId(0x600300BE)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool BatchPathListClear();
        /// <summary>
        /// Exposed as a method, not a property, so it has its own DispId and is called with
        /// parentheses.
        /// </summary>
        [DispId(0x600300BF)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int BatchListCount();
        [DispId(0x600300C0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Initialize([In, MarshalAs(UnmanagedType.BStr)] string DocDir, [In] enLanguage objLang, [In, MarshalAs(UnmanagedType.BStr)] string guidStr, [In] int processUnit);
        /// <summary>
        /// ScanNow crosses as a COM boolean, not as a one-byte C# bool, under the default COM
        /// interop marshaling for bool.
        /// </summary>
        [DispId(0x600300C1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool ShowScan([In] bool ScanNow);
        [DispId(0x600300C2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool HideScan();
        /// <summary>
        /// The setter takes a BSTR. A null string reaches the server as a null BSTR, and the server
        /// decides what that means.
        /// </summary>
        [DispId(0x680300B8)]
        string TempDir
        {
            [DispId(0x680300B8)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x680300B8)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(0x680300B7)]
        bool EditMode
        {
            [DispId(0x680300B7)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x680300B7)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(0x680300B6)]
        bool ScannerPresent
        {
            [DispId(0x680300B6)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x680300B6)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// A short, so only values from -32768 to 32767 can be set from .NET.
        /// </summary>
        [DispId(0x680300B4)]
        short ViewMode
        {
            [DispId(0x680300B4)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x680300B4)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(0x680300B3)]
        int EnergySaving
        {
            [DispId(0x680300B3)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x680300B3)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(0x680300B2)]
        int pageIndex
        {
            [DispId(0x680300B2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x680300B2)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// The property has the same name as its type. Inside this interface, the bare name
        /// Documents in a signature refers to the type.
        /// </summary>
        [DispId(0x680300B1)]
        Documents Documents
        {
            [DispId(0x680300B1)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(0x680300B0)]
        DocType DocType
        {
            [DispId(0x680300B0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(0x680300AF)]
        Document CurrentDoc
        {
            [DispId(0x680300AF)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(0x680300AE)]
        Document CurrentDocEx
        {
            [DispId(0x680300AE)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// The setter passes an interface pointer. The value must be a COM object or a managed
        /// object the runtime can expose to COM.
        /// </summary>
        [DispId(0x680300AD)]
        ScanningProfile CurrentScanningProfile
        {
            [DispId(0x680300AD)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x680300AD)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(0x680300AC)]
        ScanningProfiles ScanningProfilesObj
        {
            [DispId(0x680300AC)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(0x680300AB)]
        ScannerSetting CurrentScannerSetting
        {
            [DispId(0x680300AB)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(0x680300AA)]
        TwainProfileInfo CurrentTwainProfileInfo
        {
            [DispId(0x680300AA)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Index is 16-bit. Together with GetImageEnhancementItem below it forms a slot-keyed pair,
        /// and the server decides which indexes are valid.
        /// </summary>
        [DispId(0x600300C4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool SetImageEnhancementItem([In] short Index, [In] enImageEnhancementType Value);
        [DispId(0x600300C5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        enImageEnhancementType GetImageEnhancementItem([In] short Index);
        [DispId(0x680300A9)]
        ScannerInformation ScannerInformation
        {
            [DispId(0x680300A9)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(0x680300A8)]
        bool AllowMultipleDocuments
        {
            [DispId(0x680300A8)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x680300A8)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(0x680300A7)]
        bool AllowSaveDocToDB
        {
            [DispId(0x680300A7)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x680300A7)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// Readable and writable here as well as passed to the Initialize methods. The order in
        /// which these take effect is decided by the server.
        /// </summary>
        [DispId(0x680300A6)]
        enLanguage Language
        {
            [DispId(0x680300A6)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x680300A6)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(0x680300A5)]
        string Username
        {
            [DispId(0x680300A5)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(0x680300A4)]
        string Company
        {
            [DispId(0x680300A4)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(0x680300A3)]
        string SerialNo
        {
            [DispId(0x680300A3)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(0x680300A2)]
        LicenseInfo LicenseInfo
        {
            [DispId(0x680300A2)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(0x680300A0)]
        string LogPath
        {
            [DispId(0x680300A0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x680300A0)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// Returns nothing, so the only failure signal a caller can see is an exception raised from
        /// a failing HRESULT.
        /// </summary>
        [DispId(0x600300E1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WriteDebugLog([In, MarshalAs(UnmanagedType.BStr)] string ModuleName, [In, MarshalAs(UnmanagedType.BStr)] string SubModuleName, [In, MarshalAs(UnmanagedType.BStr)] string FunctionName, [In] int lLineNo, [In] enDebugStatus Status, [In, MarshalAs(UnmanagedType.BStr)] string Description);
        /// <summary>
        /// Get and put share DispId 0x6803009D, as with lCurrentPage below.
        /// </summary>
        [DispId(0x6803009D)]
        int lCurrentDoc
        {
            [DispId(0x6803009D)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x6803009D)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(0x6803009C)]
        int lCurrentPage
        {
            [DispId(0x6803009C)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x6803009C)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

    }

    /// <summary>
    /// The CLSID lets new ScanInterfaceClass() create the object through the registered COM server,
    /// and TypeLibType 2 marks the class creatable. ClassInterfaceType.None means no class
    /// interface is generated, so calls go through the listed interfaces. ComSourceInterfaces names
    /// the event source as a null-separated list ending in a double null. The runtime uses it to
    /// connect .NET event handlers to the server's connection point.
    /// </summary>
    [ComImport, Guid("8B05C5B3-6526-486E-A36F-3102E09260B5"), ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(((short)2))]
    [ComSourceInterfaces("TordeRia.__ScanInterface\0\0")]
    public class ScanInterfaceClass : _ScanInterface, ScanInterface, __ScanInterface_Event
    {
        /// <summary>
        /// Each extern method carries the same DispId as the interface member of the same name. The
        /// runtime supplies the call to the COM object, so no managed body exists.
        /// </summary>
        [DispId(0x600300BB)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool InitializeEx([In, MarshalAs(UnmanagedType.BStr)] string DocDir, [In] enLanguage objLang, [In, MarshalAs(UnmanagedType.BStr)] string guidStr);
        [DispId(0x600300BC)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool InitializeScanPath([In, MarshalAs(UnmanagedType.BStr)] string DocDir, [In] enLanguage objLang, [In, MarshalAs(UnmanagedType.BStr)] string guidStr, [In] int processUnit);
        [DispId(0x600300BD)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool AddBatchPath([In, MarshalAs(UnmanagedType.BStr)] string batchPath);
        [DispId(0x600300BE)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool BatchPathListClear();
        [DispId(0x600300BF)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int BatchListCount();
        /// <summary>
        /// Attribute order differs from its neighbours, but attribute order has no effect on the
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x600300C0)]
        public virtual extern bool Initialize([In, MarshalAs(UnmanagedType.BStr)] string DocDir, [In] enLanguage objLang, [In, MarshalAs(UnmanagedType.BStr)] string guidStr, [In] int processUnit);
        [DispId(0x600300C1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool ShowScan([In] bool ScanNow);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x600300C2)]
        public virtual extern bool HideScan();
        /// <summary>
        /// Forwards with the same DispId as the interface declaration, so late-bound and
        /// early-bound calls reach the same routine.
        /// </summary>
        [DispId(0x600300C4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool SetImageEnhancementItem([In] short Index, [In] enImageEnhancementType Value);
        [DispId(0x600300C5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern enImageEnhancementType GetImageEnhancementItem([In] short Index);
        /// <summary>
        /// Every parameter except lLineNo and Status crosses as a BSTR, and the call returns
        /// nothing.
        /// </summary>
        [DispId(0x600300E1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void WriteDebugLog([In, MarshalAs(UnmanagedType.BStr)] string ModuleName, [In, MarshalAs(UnmanagedType.BStr)] string SubModuleName, [In, MarshalAs(UnmanagedType.BStr)] string FunctionName, [In] int lLineNo, [In] enDebugStatus Status, [In, MarshalAs(UnmanagedType.BStr)] string Description);
    }

    /// <summary>
    /// Wraps a creatable COM class through its CLSID. Like the class above, it exposes no class
    /// interface, and its members are reached through the interfaces it lists.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(((short)2)), Guid("9ACD09FE-B85E-4834-9E2A-6AA9E7AF2909")]
    public class ScannerInformationClass : _ScannerInformation, ScannerInformation
    {
        /// <summary>
        /// Index is a 32-bit int here, unlike the short index used for image enhancement items.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6003002C)]
        public virtual extern enSourceType GetSourceType([In] int Index);
        /// <summary>
        /// Read and written per ColorSourceType. The setter takes the value first and the key
        /// second, the reverse of a typical indexer.
        /// </summary>
        [DispId(0x6003002E)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern short GetRadius([In] enColorSourceType ColorSourceType);
        [DispId(0x6003002F)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetRadius([In] short Value, [In] enColorSourceType ColorSourceType);
    }

    [ComImport, Guid("757C6FB2-5282-4AD9-AE6C-B279ED33C514"), TypeLibType(((short)2)), ClassInterface(ClassInterfaceType.None)]
    public class ScannerSettingClass : _ScannerSetting, ScannerSetting
    {
        /// <summary>
        /// Returns void and takes the source as an interface pointer. The only results are side
        /// effects on the server objects and exceptions on failure.
        /// </summary>
        [DispId(0x60030017)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clone([In, MarshalAs(UnmanagedType.Interface)] ScannerSetting objSrc);
    }

    /// <summary>
    /// Another creatable wrapper bound by CLSID. Its three extern methods mirror the DispIds of its
    /// interfaces.
    /// </summary>
    [ComImport, Guid("31B22EDE-6C07-445F-966C-F161B5CF9BE2"), TypeLibType(((short)2)), ClassInterface(ClassInterfaceType.None)]
    public class ScanningProfileClass : _ScanningProfile, ScanningProfile
    {
        /// <summary>
        /// The result is marshaled from a VARIANT, so its managed type depends on what the server
        /// puts in it. Callers should test or convert the value rather than assume one type, even
        /// though the matching setter takes a bool.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x60030037)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object GetScanPageColor([In] enScanPageColor PageColor);
        [DispId(0x60030038)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetScanPageColor([In] enScanPageColor PageColor, [In] bool Value);
        /// <summary>
        /// Returns a plain int count through the retval. A failing HRESULT raises an exception
        /// instead of returning a count.
        /// </summary>
        [DispId(0x60030039)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int ValidScanPageColorCount();
    }

    /// <summary>
    /// Creatable wrapper for a profile collection. Items cross as ScanningProfile interface
    /// pointers.
    /// </summary>
    [ComImport, Guid("4EFD43C7-3A49-4B75-A830-CD19313FA586"), TypeLibType(((short)2)), ClassInterface(ClassInterfaceType.None)]
    public class ScanningProfilesClass : _ScanningProfiles, ScanningProfiles
    {
        /// <summary>
        /// The profile crosses as an interface pointer, so a managed caller must pass an object the
        /// runtime can expose to COM.
        /// </summary>
        [DispId(0x60030008)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Add([In, MarshalAs(UnmanagedType.Interface)] ScanningProfile objScanningProfile);
        /// <summary>
        /// Takes an int index. Whether counting starts at zero or one is decided by the server.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030009)]
        public virtual extern ScanningProfile Item([In] int objIndex);
        /// <summary>
        /// Takes an int like Item, though it uses a separate DispId and server routine.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6003000A)]
        public virtual extern ScanningProfile ItemByUUID([In] int objIndex);
        /// <summary>
        /// objIndex is marshaled as a VARIANT, so any value that converts to a VARIANT can be
        /// passed. How it is read is up to the server.
        /// </summary>
        [DispId(0x6003000B)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Remove([In, MarshalAs(UnmanagedType.Struct)] object objIndex);
        [DispId(0x6003000C)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Clear();
        /// <summary>
        /// Count is a method with its own DispId, so it is called as Count() and not read as a
        /// property.
        /// </summary>
        [DispId(0x6003000D)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Count();
    }
}
