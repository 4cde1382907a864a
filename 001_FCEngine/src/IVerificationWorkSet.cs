/*
 * A unit of verification work taken from IVerificationSession.NextWorkSet, which hands out groups
 * through NextGroup and offers a Commit call.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCEngine
{
	[Guid("A0002053-0000-48FF-9197-57B7554849BA")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
	[ComImport]
	public interface IVerificationWorkSet
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IVerificationGroup NextGroup();

		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Commit();
	}
}
