/*
 * Declares the dispatch source interfaces of eight ebCryptLib objects, each paired with a .NET
 * event interface that ComEventInterface ties to a provider type. Only the DSA, RSA and DH key
 * pairs carry anything: a KeyGenerationProgress method with a matching event and delegate. A
 * handler added to one of these events goes through the provider to a sink, and the COM object
 * calls that sink back with the nEvent value.
 */
namespace ebCryptLib
{
	using System.Runtime.InteropServices;

	// Event interfaces of the ebCryptLib type library that the sink helpers and event providers in
	// Interop.ebCryptLib.cs name. Each GUID is the one its event provider looks up; the members are
	// those the sink helpers implement and the providers raise.

	[ComImport, Guid("2467C976-4DE3-4775-A706-7CF3A5591D61"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	public interface _Ieb_c_CertificateEvents
	{
	}

	/// <summary>
	/// ComVisible(false) leaves this .NET-side interface out of any exported type library.
	/// ComEventInterface makes the runtime send any add or remove made through it to
	/// _Ieb_c_CertificateEvents_EventProvider. With no members, it offers nothing to subscribe to.
	/// </summary>
	[ComEventInterface(typeof(_Ieb_c_CertificateEvents), typeof(_Ieb_c_CertificateEvents_EventProvider)), ComVisible(false)]
	public interface _Ieb_c_CertificateEvents_Event
	{
	}

	/// <summary>
	/// FHidden hides the interface in object browsers, and FDispatchable marks it as callable
	/// through IDispatch, matching InterfaceIsIDispatch. Calls into it therefore arrive by dispatch
	/// rather than by vtable slot.
	/// </summary>
	[ComImport, Guid("1E79406A-ED5A-4D55-991E-A9BCB47A7566"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	public interface _Ieb_c_DSAKeyEvents
	{
		void KeyGenerationProgress(tagEB_CRYPT_DSA_KEY_GEN_EVENT nEvent);
	}

	[ComEventInterface(typeof(_Ieb_c_DSAKeyEvents), typeof(_Ieb_c_DSAKeyEvents_EventProvider)), ComVisible(false)]
	public interface _Ieb_c_DSAKeyEvents_Event
	{
		/// <summary>
		/// Declared as a C# event, so callers subscribe with += on an object cast to this
		/// interface. The add and remove are carried out by _Ieb_c_DSAKeyEvents_EventProvider.
		/// </summary>
		event _Ieb_c_DSAKeyEvents_KeyGenerationProgressEventHandler KeyGenerationProgress;
	}

	/// <summary>
	/// Its single parameter has the same enum type as the source method's, so the nEvent value can
	/// be handed on unchanged.
	/// </summary>
	[ComVisible(false)]
	public delegate void _Ieb_c_DSAKeyEvents_KeyGenerationProgressEventHandler(tagEB_CRYPT_DSA_KEY_GEN_EVENT nEvent);

	[ComImport, Guid("70281E5F-C789-497F-9D7F-4BBBFA3764C3"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	public interface _Ieb_c_IncrementalCipherEvents
	{
	}

	[ComEventInterface(typeof(_Ieb_c_IncrementalCipherEvents), typeof(_Ieb_c_IncrementalCipherEvents_EventProvider)), ComVisible(false)]
	public interface _Ieb_c_IncrementalCipherEvents_Event
	{
	}

	[ComImport, Guid("DCEEE9A3-BCEB-4EAF-AF13-B896E8B9883B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	public interface _Ieb_c_LibraryEvents
	{
	}

	[ComEventInterface(typeof(_Ieb_c_LibraryEvents), typeof(_Ieb_c_LibraryEvents_EventProvider)), ComVisible(false)]
	public interface _Ieb_c_LibraryEvents_Event
	{
	}

	[ComImport, Guid("E1BF461E-3AF1-40D7-AE15-03EB5ED57794"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	public interface _Ieb_c_RSAKeyEvents
	{
		void KeyGenerationProgress(tagEB_CRYPT_RSA_KEY_GEN_EVENT nEvent);
	}

	[ComEventInterface(typeof(_Ieb_c_RSAKeyEvents), typeof(_Ieb_c_RSAKeyEvents_EventProvider)), ComVisible(false)]
	public interface _Ieb_c_RSAKeyEvents_Event
	{
		/// <summary>
		/// Same shape as the DSA event but with the RSA enum type. A DSA handler cannot be attached
		/// here because the delegate types differ.
		/// </summary>
		event _Ieb_c_RSAKeyEvents_KeyGenerationProgressEventHandler KeyGenerationProgress;
	}

	[ComVisible(false)]
	public delegate void _Ieb_c_RSAKeyEvents_KeyGenerationProgressEventHandler(tagEB_CRYPT_RSA_KEY_GEN_EVENT nEvent);

	[ComImport, Guid("372BE709-550F-49EA-B99D-DAA384001D3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	public interface _Ieb_c_PRNGeneratorEvents
	{
	}

	[ComEventInterface(typeof(_Ieb_c_PRNGeneratorEvents), typeof(_Ieb_c_PRNGeneratorEvents_EventProvider)), ComVisible(false)]
	public interface _Ieb_c_PRNGeneratorEvents_Event
	{
	}

	[ComImport, Guid("50F8FC51-C65B-4AB0-AB46-D8924E37AA86"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	public interface _Ieb_c_DHKeyEvents
	{
		void KeyGenerationProgress(tagEB_CRYPT_DH_KEY_GEN_EVENT nEvent);
	}

	[ComEventInterface(typeof(_Ieb_c_DHKeyEvents), typeof(_Ieb_c_DHKeyEvents_EventProvider)), ComVisible(false)]
	public interface _Ieb_c_DHKeyEvents_Event
	{
		/// <summary>
		/// Same shape again for DH keys, routed to _Ieb_c_DHKeyEvents_EventProvider.
		/// </summary>
		event _Ieb_c_DHKeyEvents_KeyGenerationProgressEventHandler KeyGenerationProgress;
	}

	[ComVisible(false)]
	public delegate void _Ieb_c_DHKeyEvents_KeyGenerationProgressEventHandler(tagEB_CRYPT_DH_KEY_GEN_EVENT nEvent);

	[ComImport, Guid("77E447C1-7D45-4223-ABE7-F18CCFA3B5E5"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	public interface _Ieb_c_StreamEvents
	{
	}

	[ComEventInterface(typeof(_Ieb_c_StreamEvents), typeof(_Ieb_c_StreamEvents_EventProvider)), ComVisible(false)]
	public interface _Ieb_c_StreamEvents_Event
	{
	}
}
