/*
 * Declares a change-notification callback that carries a reload flag and three collections of
 * longs for added, deleted and modified items, plus a delegate with the same parameters.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;

namespace FCEngine;

[ComVisible(false)]
public delegate void ICollectionEvents_OnCollectionChangedEventHandler([In] bool Reloaded, [MarshalAs(UnmanagedType.Interface)][In] ILongsCollection AddedItems, [MarshalAs(UnmanagedType.Interface)][In] ILongsCollection DeletedItems, [MarshalAs(UnmanagedType.Interface)][In] ILongsCollection ModifiedItems);

/// <summary>
/// InterfaceType 1 is InterfaceIsIUnknown, so this interface has no IDispatch and no DispIds, and
/// its one method is reached only by vtable slot.
/// </summary>
[ComImport]
[Guid("A0002060-0000-48FF-9197-57B7554849BA")]
[TypeLibType(256)]
[InterfaceType(1)]
public interface ICollectionEvents
{
	[MethodImpl(MethodImplOptions.InternalCall)]
	void OnCollectionChanged([In] bool Reloaded, [MarshalAs(UnmanagedType.Interface)][In] ILongsCollection AddedItems, [MarshalAs(UnmanagedType.Interface)][In] ILongsCollection DeletedItems, [MarshalAs(UnmanagedType.Interface)][In] ILongsCollection ModifiedItems);
}
