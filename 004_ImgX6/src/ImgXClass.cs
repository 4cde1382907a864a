/*
 * Wraps a COM imaging component for managed callers. ImgXClass and ImgX_ChannelsClass are imported
 * COM classes whose extern members the runtime forwards to the native object by dispatch ID, and
 * the enum supplies the integer merge modes that some channel calls take. The two event provider
 * classes let managed code subscribe to the GetImgX event through COM connection points. The first
 * add_GetImgX on a provider looks up the connection point in the container given to its
 * constructor; each subscription then wraps the handler in a sink helper, advises it and keeps it
 * with its cookie. Removal finds the matching helper and unadvises it by that cookie, and once the
 * last helper goes the connection point is released, so a later add starts over.
 */
namespace ImgX6
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed partial class __ImgX_Support_EventProvider : __ImgX_Support_Event, IDisposable
    {
        /// <summary>
        /// Source of the connection point; only the connection point obtained from it is ever
        /// released here, never the container itself.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per add_GetImgX call, in subscription order; it is null before the
        /// first add and again after the last remove, which is why remove checks it for null.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until the first add and after the last remove; add_GetImgX treats null as the
        /// signal to call Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Looks up the connection point for the event interface named by the GUID below and starts
        /// an empty helper list. It runs only while m_ConnectionPoint is null, and the list is null
        /// then too, so a list that still holds helpers is never replaced.
        /// </summary>
        private void Init()
        {
            IConnectionPoint tmp = null;
            IConnectionPoint pICP;
            Guid tmpguid = new Guid("4468F63A-191B-4A19-B924-5B0AA282251D");
            // An error HRESULT here surfaces as an exception out of add_GetImgX, leaving
            // m_ConnectionPoint null so the next add retries the lookup.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpguid, out tmp);
            pICP = (IConnectionPoint)tmp;
            m_ConnectionPoint = pICP;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Each call subscribes separately, even for a handler already added: adding the same
        /// delegate twice creates two helpers with two cookies, and the handler then needs two
        /// removes.
        /// </summary>
        public void add_GetImgX(__ImgX_Support_GetImgXEventHandler handler)
        {
            // The lock keeps Init, Advise and the list update together, so two threads cannot both
            // see a null connection point and run Init twice.
            lock(this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                __ImgX_Support_SinkHelper helper = new __ImgX_Support_SinkHelper();
                int cookie = 0;
                // Advise registers the helper with the COM source and returns the cookie that
                // Unadvise needs later; if Advise throws, the helper never reaches the list.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_GetImgXDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Removes only the first helper whose delegate equals the handler; an unknown handler, or
        /// a call before any add, does nothing. Example: with three helpers, removing the second
        /// leaves two and the connection point stays open.
        /// </summary>
        public void remove_GetImgX(__ImgX_Support_GetImgXEventHandler handler)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int iCount = m_aEventSinkHelpers.Count;
                    // iCount is read once before the loop, but the loop breaks right after
                    // RemoveAt, so the shrunk list is never indexed past its end.
                    for (int i = 0; i < iCount; i++)
                    {
                        __ImgX_Support_SinkHelper helper = ((__ImgX_Support_SinkHelper)(m_aEventSinkHelpers[i]));
                        if ((helper.m_GetImgXDelegate != null) && (helper.m_GetImgXDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // iCount is the count before removal, so 1 means the list is now
                            // empty; the connection point is released and both fields are reset to
                            // null, which makes the next add run Init again.
                            if (iCount == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        public __ImgX_Support_EventProvider(object pUnk)
        {
            // The cast throws InvalidCastException when the object does not implement
            // IConnectionPointContainer, so the provider cannot be built over such an object.
            m_ConnectionPointContainer = (IConnectionPointContainer)pUnk;
        }

        /// <summary>
        /// The class declares no finalizer, so Dispose has no finalizer cleanup to run.
        /// </summary>
        public void Dispose()
        {
            // Leaves every advised helper in place; subscriptions end only through remove_GetImgX.
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Receives GetImgX calls from the COM source for one subscriber of the Channels provider,
    /// which fills both public fields right after creating it. It is hidden in the type library and
    /// exposes no class interface, so COM reaches it only through __ImgX_Channels.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __ImgX_Channels_SinkHelper : __ImgX_Channels
    {
        /// <summary>
        /// Set by add_GetImgX after Advise, and compared with Equals by remove_GetImgX to find this
        /// helper.
        /// </summary>
        public __ImgX_Channels_GetImgXEventHandler m_GetImgXDelegate = null;
        /// <summary>
        /// Cookie returned by Advise; remove_GetImgX passes it to Unadvise.
        /// </summary>
        public int m_dwCookie = 0;

        /// <summary>
        /// Internal, so only code in this assembly, such as the provider, can create helpers.
        /// </summary>
        internal __ImgX_Channels_SinkHelper()
        {
        }

        /// <summary>
        /// Forwards the by-ref argument to the subscriber, so an ImgX the handler assigns goes back
        /// to the COM caller; with no delegate set, ppImgX comes back unchanged.
        /// </summary>
        public void GetImgX(ref ImgX ppImgX)
        {
            if (m_GetImgXDelegate != null)
            {
                m_GetImgXDelegate(ref ppImgX);
                return;
            }
        }
    }
    
    internal sealed partial class __ImgX_Channels_EventProvider : __ImgX_Channels_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Same lookup as the other provider's Init, but for the Channels event interface GUID.
        /// </summary>
        private void Init()
        {
            IConnectionPoint tmp = null;
            IConnectionPoint pICP;
            Guid tmpguid = new Guid("35415B96-56EE-4F2F-95D0-6095A46B1AC5");
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpguid, out tmp);
            pICP = (IConnectionPoint)tmp;
            m_ConnectionPoint = pICP;
            m_aEventSinkHelpers = new ArrayList();
        }

        public void add_GetImgX(__ImgX_Channels_GetImgXEventHandler handler)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                __ImgX_Channels_SinkHelper helper = new __ImgX_Channels_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // The delegate is attached only after Advise, so a GetImgX call arriving in
                // between reaches a helper whose GetImgX returns without calling anything.
                helper.m_GetImgXDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Same rules as the other provider: only the first matching helper is removed, and the
        /// connection point is released when the last one goes.
        /// </summary>
        public void remove_GetImgX(__ImgX_Channels_GetImgXEventHandler handler)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int iCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < iCount; i++)
                    {
                        __ImgX_Channels_SinkHelper helper = ((__ImgX_Channels_SinkHelper)(m_aEventSinkHelpers[i]));
                        if ((helper.m_GetImgXDelegate != null) && (helper.m_GetImgXDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (iCount == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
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
        /// Only stores the container; no COM call happens until the first add_GetImgX.
        /// </summary>
        public __ImgX_Channels_EventProvider(object pUnk)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)pUnk;
        }

        /// <summary>
        /// Does not unadvise or release anything; open subscriptions stay until they are removed.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Managed view of the COM class with the CLSID below; creating it with new asks COM to
    /// instantiate that class, and each extern member is an InternalCall the runtime sends to the
    /// native object. ComSourceInterfaces names __ImgX as its event source, in a list ending with a
    /// double null.
    /// </summary>
    [ComImport]
    [Guid("76F61208-6A7F-402E-BAE5-40C9562AA893")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("ImgX6.__ImgX\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ImgXClass : _ImgX, ImgX, __ImgX_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809393)]
        public virtual extern void ConserveMemory();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809394)]
        public virtual extern void UndoAddLevel([In, MarshalAs(UnmanagedType.BStr)] string UndoText);

        /// <summary>
        /// RedoItem is 0 when omitted; the BSTR result is marshaled back as a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1745027112)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_RedoText([In, Optional, DefaultParameterValue(0)] int RedoItem);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809400)]
        public virtual extern void Undo();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809401)]
        public virtual extern void Redo();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809406)]
        public virtual extern void RegisterLZW([In, MarshalAs(UnmanagedType.BStr)] string LZW_Unlock_Code);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809407)]
        public virtual extern bool Register([In, MarshalAs(UnmanagedType.BStr)] string UserName, [In, MarshalAs(UnmanagedType.BStr)] string RegCode);

        /// <summary>
        /// get_Image and set_Image share DispId 1745027106, which makes them the get and set
        /// accessors of one Image property; the setter takes its argument by reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1745027106)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ImgX_Image get_Image();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1745027106)]
        public virtual extern void set_Image([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Image p0);

        /// <summary>
        /// Same accessor pairing as Image, under DispId 1745027096 for BackgroundColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1745027096)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ImgX_Color get_BackgroundColor();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1745027096)]
        public virtual extern void set_BackgroundColor([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Color p0);
    }

    /// <summary>
    /// Merge modes sent to the COM object as their integer values, so the numbers must stay as they
    /// are; SetAlphaFromMask, SetConstantAlpha and SetAlphaByColor default to
    /// ixmtUseMostTransparent, value 2.
    /// </summary>
    [Guid("70FFBE03-4580-46B9-8563-5E50412014E9")]
    public enum ImgX_AlphaMergeTypes
    {
        ixmtReplace = 0,
        ixmtUseMostOpaque = 1,
        ixmtUseMostTransparent = 2,
        ixmtAdd = 3,
        ixmtSubtract = 4,
        ixmtLogicalAND = 5,
        ixmtLogicalOR = 6,
        ixmtLogicalXOR = 7,
        ixmtUseOriginal = 8
    }

    /// <summary>
    /// COM class for channel edits; like ImgXClass, each extern call goes to the native object, and
    /// its event source is __ImgX_Channels, the interface the sink helper above implements.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("ImgX6.__ImgX_Channels\0\0")]
    [Guid("5564A5DB-DFC5-454B-A854-E0773A0E79B1")]
    public class ImgX_ChannelsClass : _ImgX_Channels, ImgX_Channels, __ImgX_Channels_Event
    {
        /// <summary>
        /// The channel arrays go by reference as SAFEARRAYs, so the COM method may hand back
        /// different arrays; UndoText is the empty string when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809344)]
        public virtual extern void ReplaceRGB([In, Out] ref Array Red, [In, Out] ref Array Green, [In, Out] ref Array Blue, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string UndoText);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809345)]
        public virtual extern void ReplaceRGBA([In, Out] ref Array Red, [In, Out] ref Array Green, [In, Out] ref Array Blue, [In, Out] ref Array Alpha, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string UndoText);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809346)]
        public virtual extern void ReplaceAlpha([In, Out] ref Array Alpha, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string UndoText);

        /// <summary>
        /// Every amount defaults to 0, so a channel left out is passed as 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809347)]
        public virtual extern void AdjustPercent([In, Optional, DefaultParameterValue(0f)] float Red, [In, Optional, DefaultParameterValue(0f)] float Green, [In, Optional, DefaultParameterValue(0f)] float Blue, [In, Optional, DefaultParameterValue(0f)] float Alpha, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string UndoText);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809348)]
        public virtual extern void AdjustLiteral([In, Optional, DefaultParameterValue(0)] int Red, [In, Optional, DefaultParameterValue(0)] int Green, [In, Optional, DefaultParameterValue(0)] int Blue, [In, Optional, DefaultParameterValue(0)] int Alpha, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string UndoText);

        /// <summary>
        /// Hue, Saturation and Luminance are Optional with no stated default, so a C# caller that
        /// omits them passes 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809350)]
        public virtual extern void AdjustHSLLiteral([In, Optional] int Hue, [In, Optional] int Saturation, [In, Optional] int Luminance, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string UndoText);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809351)]
        public virtual extern void AdjustHSLPercent([In, Optional] float Hue, [In, Optional] float Saturation, [In, Optional] float Luminance, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string UndoText);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809353)]
        public virtual extern void ClearAlpha([In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string UndoText);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809360)]
        public virtual extern void Shift([In] ImgX_ColorChannels Channels, [In] int OffsetX, [In] int OffsetY, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string UndoText);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809361)]
        public virtual extern void AntialiasAlpha([In, Optional, DefaultParameterValue(1d)] double AntialiasLevel, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string UndoText);

        /// <summary>
        /// The four channel order bytes default to 0, 1, 2 and 3 in turn.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809362)]
        public virtual extern void Swap([In, Optional, DefaultParameterValue((byte)0)] byte ChannelOrder1, [In, Optional, DefaultParameterValue((byte)1)] byte ChannelOrder2, [In, Optional, DefaultParameterValue((byte)2)] byte ChannelOrder3, [In, Optional, DefaultParameterValue((byte)3)] byte ChannelOrder4, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string UndoText);

        /// <summary>
        /// Mixes attribute defaults (SizeToFit true, Antialias 0) with C# defaults for MergeType
        /// and UndoText; only Mask must be given.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809363)]
        public virtual extern void SetAlphaFromMask([In, MarshalAs(UnmanagedType.Interface)] ImgX_Image Mask, [In, Optional, DefaultParameterValue(true)] bool SizeToFit, [In, Optional, DefaultParameterValue(0d)] double Antialias, [In] ImgX_AlphaMergeTypes MergeType = ImgX_AlphaMergeTypes.ixmtUseMostTransparent, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809364)]
        public virtual extern void SetConstantAlpha([In] byte Opacity, [In] ImgX_AlphaMergeTypes MergeType = ImgX_AlphaMergeTypes.ixmtUseMostTransparent, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// Color goes by reference; when omitted, Tolerance is 1, MatchAlpha 0, NonMatchAlpha 255
        /// and Antialias 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809365)]
        public virtual extern void SetAlphaByColor([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Color Color, [In, Optional, DefaultParameterValue(1f)] float Tolerance, [In, Optional, DefaultParameterValue((byte)0)] byte MatchAlpha, [In, Optional, DefaultParameterValue((byte)255)] byte NonMatchAlpha, [In, Optional, DefaultParameterValue(0d)] double Antialias, [In] ImgX_AlphaMergeTypes MergeType = ImgX_AlphaMergeTypes.ixmtUseMostTransparent, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");

        /// <summary>
        /// BackColor is an optional by-ref argument marked IDispatchConstant, so when omitted it is
        /// passed as a null IDispatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809368)]
        public virtual extern void FlattenAlpha([In, Out, Optional, MarshalAs(UnmanagedType.Interface), IDispatchConstant] ref ImgX_Color BackColor, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string UndoText);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809369)]
        public virtual extern void Combine([In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string UndoText);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809370)]
        public virtual extern void Split([In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string UndoText);

        /// <summary>
        /// LUT goes by reference as a SAFEARRAY, like the arrays of the Replace calls above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809371)]
        public virtual extern void ReplaceIndexed([In, Out] ref Array LUT, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string UndoText);
    }
}
