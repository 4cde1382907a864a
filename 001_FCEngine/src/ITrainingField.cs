/*
 * Describes one field known to the COM engine: a read-only numeric ID and field type, and a name
 * that can be read and changed.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCEngine
{
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
	[Guid("A000207C-0000-48FF-9197-57B7554849BA")]
	[ComImport]
	public interface ITrainingField
	{
		[DispId(1)]
		int ID
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			get;
		}

		[DispId(2)]
		TrainingFieldTypeEnum Type
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2)]
			get;
		}

		[DispId(3)]
		string Name
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(3)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			// The setter shares DispId 3 with the getter, and the new name is marshalled as a
			// BSTR.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(3)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
	}
}
