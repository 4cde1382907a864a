/*
 * Describes one object under verification in the COM engine. It reports where the object sits by
 * batch, document, page and field name, the image number and rectangle that give its context, and
 * its type and state. State is the only member with a setter. AsGroupVerificationObject and
 * AsContextVerificationObject return the object through the more specific group or context
 * interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCEngine
{
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
	[Guid("A0002055-0000-48FF-9197-57B7554849BA")]
	[ComImport]
	public interface IVerificationObject
	{
		[DispId(1)]
		int ContextImage
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			get;
		}

		[DispId(2)]
		IRectangle ContextRect
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(3)]
		string BatchName
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(3)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(4)]
		string DocumentName
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(4)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(5)]
		string PageName
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(5)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(6)]
		string FieldName
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(6)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// The getter and setter share DispId 7, so late-bound callers reach both under one id as a
		/// property get and put.
		/// </summary>
		[DispId(7)]
		VerificationObjectStateEnum State
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(7)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(7)]
			[param: In]
			set;
		}

		[DispId(8)]
		VerificationObjectTypeEnum Type
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(8)]
			get;
		}

		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IGroupVerificationObject AsGroupVerificationObject();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(10)]
		IContextVerificationObject AsContextVerificationObject();
	}
}
