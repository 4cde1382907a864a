/*
 * Saves and loads a COM object's content, either to a file path passed as a BSTR or through
 * IWriteStream and IReadStream interface pointers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;

namespace FCEngine;

[ComImport]
[TypeLibType(4288)]
[Guid("A0002062-0000-48FF-9197-57B7554849BA")]
public interface ICustomStorage
{
	/// <summary>
	/// None of the four calls returns a status; a failing HRESULT from the server surfaces as an
	/// exception thrown by the interop runtime.
	/// </summary>
	[DispId(1)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	void SaveToFile([In][MarshalAs(UnmanagedType.BStr)] string FilePath);

	[DispId(2)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	void LoadFromFile([In][MarshalAs(UnmanagedType.BStr)] string FilePath);

	[DispId(3)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	void SaveToStream([In][MarshalAs(UnmanagedType.Interface)] IWriteStream Stream);

	[DispId(4)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	void LoadFromStream([In][MarshalAs(UnmanagedType.Interface)] IReadStream Stream);
}
