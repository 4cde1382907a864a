/*
 * Drives a verification pass on the COM engine. A caller reads or adjusts Options and takes work
 * through NextWorkSet. Each work set in turn yields groups through NextGroup and is ended with
 * Commit. TotalProgressEstimation gives a progress total, Warnings and Errors hold messages as
 * string collections, and Close ends the session.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCEngine
{
	[Guid("A000200A-0000-48FF-9197-57B7554849BA")]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
	public interface IVerificationSession
	{
		[DispId(1)]
		IVerificationOptions Options
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(2)]
		int TotalProgressEstimation
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IVerificationWorkSet NextWorkSet();

		[DispId(4)]
		IStringsCollection Warnings
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(4)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(5)]
		IStringsCollection Errors
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(5)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Close();
	}
}
