/*
 * Exposes per-character recognition data from the COM engine. This covers the rectangle and page
 * ID, the language both as an enum and as a name, flags for suspicion, verification and edits by
 * the user or by rules, confidence, and position within the recognized word. CharConfidence,
 * RecognizedWordIndex and RecognizedWordCharacterIndex are get-only; every other property here can
 * also be assigned.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;

namespace FCEngine;

[ComImport]
[TypeLibType(4288)]
[Guid("A000202A-0000-48FF-9197-57B7554849BA")]
public interface ICharParams
{
	[DispId(1)]
	IRectangle Rectangle
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(1)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		[param: MarshalAs(UnmanagedType.Interface)]
		[param: In]
		set;
	}

	[DispId(2)]
	int PageID
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[param: In]
		set;
	}

	[DispId(3)]
	LanguageIdEnum LanguageId
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[param: In]
		set;
	}

	[DispId(4)]
	string LanguageName
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(4)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		[param: MarshalAs(UnmanagedType.BStr)]
		[param: In]
		set;
	}

	/// <summary>
	/// Plain bool members on a COM interface marshal by default as VARIANT_BOOL, so true and false
	/// cross as -1 and 0.
	/// </summary>
	[DispId(5)]
	bool IsSuspicious
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		[param: In]
		set;
	}

	[DispId(6)]
	bool NeedsVerification
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[param: In]
		[DispId(6)]
		set;
	}

	[DispId(7)]
	bool NeedsGroupVerification
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[param: In]
		[DispId(7)]
		set;
	}

	[DispId(8)]
	bool IsEditedByUser
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[param: In]
		[DispId(8)]
		set;
	}

	[DispId(9)]
	bool IsEditedByRules
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		[param: In]
		set;
	}

	/// <summary>
	/// DispIds jump from 9 to 11 here. Each number must match the server's type library, so the gap
	/// must stay.
	/// </summary>
	[DispId(11)]
	int CharConfidence
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		get;
	}

	[DispId(12)]
	int RecognizedWordIndex
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(12)]
		get;
	}

	[DispId(13)]
	int RecognizedWordCharacterIndex
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(13)]
		get;
	}
}
