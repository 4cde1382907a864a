/*
 * Represents one page of a training set in the COM engine and ties together its image, its layout
 * and its field blocks. A page reports the source file and page number it came from and the
 * definition it belongs to. PrepareLayout, the ImageObjects collection and the IsLayoutVerified
 * flag deal with its layout. GetFieldBlock, SetFieldBlock and RecognizeBlock link fields from
 * ITrainingFields to regions of the page and read text from them.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCEngine
{
	[Guid("A000207E-0000-48FF-9197-57B7554849BA")]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
	public interface ITrainingPage
	{
		[DispId(1)]
		int ID
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			get;
		}

		[DispId(2)]
		IImageDocument Image
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void PrepareLayout();

		[DispId(4)]
		ITrainingImageObjects ImageObjects
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(4)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(6)]
		ITrainingBlocks Blocks
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(6)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ITrainingBlock GetFieldBlock([In][MarshalAs(UnmanagedType.Interface)] ITrainingField Element);

		/// <summary>
		/// Binds the given field to a region on this page and returns the block for it. That block
		/// can then be passed to RecognizeBlock.
		/// </summary>
		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ITrainingBlock SetFieldBlock([In][MarshalAs(UnmanagedType.Interface)] ITrainingField Element, [In][MarshalAs(UnmanagedType.Interface)] IRegion Region);

		/// <summary>
		/// Recognition runs on a single block with the given parameters, and the text comes back as
		/// a BSTR.
		/// </summary>
		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string RecognizeBlock([In][MarshalAs(UnmanagedType.Interface)] ITrainingBlock Block, [In][MarshalAs(UnmanagedType.Interface)] IRecognitionParams Params);

		[DispId(10)]
		bool IsLayoutVerified
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(10)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(10)]
			[param: In]
			set;
		}

		[DispId(12)]
		string SourceImageFileName
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(12)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(13)]
		int SourceImageFilePage
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(13)]
			get;
		}

		[DispId(14)]
		ITrainingDefinition Definition
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(14)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
