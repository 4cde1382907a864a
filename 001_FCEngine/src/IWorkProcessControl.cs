/*
 * Controls the engine's work process: it sets the priority class and the parent process id and
 * reads the process id back. The interface is IUnknown-based with no DispIds, so calls bind by
 * vtable slot and the declaration order of these three methods must match the server.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCEngine
{
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("A0002072-0000-48FF-9197-57B7554849BA")]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
	public interface IWorkProcessControl
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetPriorityClass([In] int dwPriorityClass);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetParentProcessId([In] int ID);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		int GetWorkProcessId();
	}
}
