/*
 * Gives a COM object an undo and redo history, which callers switch with EnableUndoRedo and check
 * with IsUndoRedoEnabled. CanUndo and CanRedo tell whether Undo or Redo has something to act on.
 * BeginUndoGroup and EndUndoGroup bracket a set of changes, and IsObjectModified reports whether
 * the object has changed.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCEngine
{
	[Guid("A0002064-0000-48FF-9197-57B7554849BA")]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
	public interface IUndoable
	{
		[DispId(1)]
		bool IsUndoRedoEnabled
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void EnableUndoRedo(bool Value);

		[DispId(3)]
		bool CanUndo
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(3)]
			get;
		}

		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Undo();

		[DispId(5)]
		bool CanRedo
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(5)]
			get;
		}

		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Redo();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		void BeginUndoGroup();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		void EndUndoGroup();

		[DispId(9)]
		bool IsObjectModified
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(9)]
			get;
		}
	}
}
