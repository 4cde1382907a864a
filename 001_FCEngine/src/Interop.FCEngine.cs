using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCEngine
{
	/// <summary>
	/// Dual, dispatchable, non-extensible COM interface (4288). Calls go through the vtable, so
	/// members must keep this order and these DispIds, or calls reach the wrong native slot.
	/// </summary>
	[ComImport]
	[TypeLibType(4288)]
	[Guid("A0002042-0000-48FF-9197-57B7554849BA")]
	public interface IPictureRecognitionParams
	{
		/// <summary>
		/// The same DispId sits on the property and both accessors, so late-bound callers see one
		/// property with a getter and a setter.
		/// </summary>
		[DispId(1)]
		bool DontRecognize
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			[param: In]
			set;
		}
	}

	/// <summary>
	/// Read-only view of a language list. The indexer and Item go to separate dispatch slots, so
	/// both must stay declared.
	/// </summary>
	[ComImport]
	[Guid("A000204A-0000-48FF-9197-57B7554849BA")]
	[TypeLibType(4288)]
	public interface IPredefinedLanguages
	{
		/// <summary>
		/// DispId 0 makes this the default member for late-bound callers. IndexerName keeps the
		/// generated property name "Element" so it does not clash with the Item method.
		/// </summary>
		[IndexerName("Element")]
		[DispId(0)]
		ILanguage this[[In] int Index]
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1)]
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(2)]
		ILanguage Item([In] int Index);

		/// <summary>
		/// The name is passed as a BSTR and the result comes back as an interface pointer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ILanguage FindLanguage([MarshalAs(UnmanagedType.BStr)] [In] string InternalName);
	}

	/// <summary>
	/// 4304 adds the hidden flag to the usual dual layout. This interface is declared for the
	/// engine to call into, so an implementer must keep all four methods in this order.
	/// </summary>
	[ComImport]
	[TypeLibType(4304)]
	[Guid("A0002087-0000-48FF-9197-57B7554849BA")]
	public interface IProcessingCallback
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnMessage([MarshalAs(UnmanagedType.BStr)] [In] string Text);

		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnWarning([MarshalAs(UnmanagedType.BStr)] [In] string Text);

		/// <summary>
		/// The value comes from the engine as a plain int. Check its range before using it as a
		/// percentage.
		/// </summary>
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnProgress([In] int PercentCompleted);

		/// <summary>
		/// The bool return is the callback's answer to the engine.
		/// </summary>
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool OnUpdateUI();
	}

	/// <summary>
	/// Errors are returned as objects, not as exceptions.
	/// </summary>
	[ComImport]
	[Guid("A000205F-0000-48FF-9197-57B7554849BA")]
	[TypeLibType(4288)]
	public interface IProcessingError
	{
		/// <summary>
		/// This declaration hides object.GetType on the interface type. A call through an
		/// IProcessingError reference goes to COM and returns the error category, not a
		/// System.Type.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		ProcessingErrorTypeEnum GetType();

		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string MessageText();

		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFileAdapter ImageFile();
	}

	/// <summary>
	/// Central project interface. Its getters hand out the other interfaces, and its methods drive
	/// import, recognition, export and verification.
	/// </summary>
	[ComImport]
	[Guid("A0002001-0000-48FF-9197-57B7554849BA")]
	[TypeLibType(4288)]
	public interface IProject
	{
		[DispId(1)]
		string ID
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1)]
			get;
		}

		[DispId(2)]
		string Title
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(2)]
			get;
		}

		[DispId(3)]
		string Path
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(3)]
			get;
		}

		[DispId(4)]
		IBatches Batches
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(4)]
			get;
		}

		[DispId(5)]
		IPredefinedLanguages LanguageDatabase
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(5)]
			get;
		}

		[DispId(6)]
		IDocumentDefinitions DocumentDefinitions
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(6)]
			get;
		}

		[DispId(7)]
		IProjectProperties Properties
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(7)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		void ImportImages([MarshalAs(UnmanagedType.Interface)] [In] IImageImportParams ImportParams, [MarshalAs(UnmanagedType.Interface)] [In] IBatch StartBatch, [MarshalAs(UnmanagedType.Interface)] [In] IDocument StartDoc);

		/// <summary>
		/// The optional defaults are written into the signature, so C# callers may omit arguments.
		/// The values still pass to COM as null and true.
		/// </summary>
		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ApplyDocumentDefinitions([MarshalAs(UnmanagedType.Interface)] [In] ILongsCollection BatchIds = null, [In] bool Incremental = true);

		/// <summary>
		/// If no mode is given, RM_ReRecognizeMinimal is sent.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		void Recognize([MarshalAs(UnmanagedType.Interface)] [In] ILongsCollection BatchIds = null, [In] RecognitionModeEnum RecognitionMode = RecognitionModeEnum.RM_ReRecognizeMinimal);

		[DispId(11)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Export([MarshalAs(UnmanagedType.Interface)] [In] ILongsCollection BatchIds = null, [MarshalAs(UnmanagedType.Interface)] [In] IExportParams ExportParams = null);

		/// <summary>
		/// Unlike the other batch operations, this one has no default, so the batch collection must
		/// always be passed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(12)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IVerificationSession StartVerification([MarshalAs(UnmanagedType.Interface)] [In] ILongsCollection Batches);

		[DispId(13)]
		string Comment
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(13)]
			get;
		}

		/// <summary>
		/// Exposed as a get-only BSTR property.
		/// </summary>
		[DispId(14)]
		string Password
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(14)]
			get;
		}

		/// <summary>
		/// Errors and Warnings are string collections kept on the project object.
		/// </summary>
		[DispId(15)]
		IStringsCollection Errors
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(15)]
			get;
		}

		[DispId(16)]
		IStringsCollection Warnings
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(16)]
			get;
		}

		[DispId(17)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Close();

		[DispId(18)]
		IBatchTypes BatchTypes
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(18)]
			get;
		}
	}

	/// <summary>
	/// The parameter objects are set by interface reference through marshalled setters. Whether the
	/// engine keeps or copies them is not defined by this declaration.
	/// </summary>
	[ComImport]
	[Guid("A0002008-0000-48FF-9197-57B7554849BA")]
	[TypeLibType(4288)]
	public interface IProjectProperties
	{
		[DispId(1)]
		string DocumentDefinitionsPath
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1)]
			get;
		}

		/// <summary>
		/// DispId 2 is absent from this interface. The remaining ids must still match the type
		/// library exactly.
		/// </summary>
		[DispId(3)]
		bool DeleteEmptyPages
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
		IImageLoadingParams ImageLoadingParams
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(4)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(4)]
			[param: MarshalAs(UnmanagedType.Interface)]
			[param: In]
			set;
		}

		[DispId(5)]
		IImageGroupingParams ImageGroupingParams
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(5)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(5)]
			[param: MarshalAs(UnmanagedType.Interface)]
			[param: In]
			set;
		}

		[DispId(6)]
		IExportParams ExportParams
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(6)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(6)]
			[param: MarshalAs(UnmanagedType.Interface)]
			[param: In]
			set;
		}

		[DispId(7)]
		IHotFolderProfiles HotFolderProfiles
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(7)]
			get;
		}
	}

	/// <summary>
	/// InterfaceType(1) makes this IUnknown-only, so there is no late binding and the vtable order
	/// (Read, then Close) is the only contract. 384 marks it OLE-automation compatible and
	/// non-extensible.
	/// </summary>
	[ComImport]
	[InterfaceType(1)]
	[Guid("A000205D-0000-48FF-9197-57B7554849BA")]
	[TypeLibType(384)]
	public interface IReadStream
	{
		/// <summary>
		/// Data is filled by the callee. The int return and the Count request are separate values,
		/// so read the returned count, not the array bound or Count.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		int Read(out Array Data, [In] int Count);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Close();
	}

	/// <summary>
	/// Per-block settings. The As* methods return a typed view chosen by Type.
	/// </summary>
	[ComImport]
	[TypeLibType(4288)]
	[Guid("A000203C-0000-48FF-9197-57B7554849BA")]
	public interface IRecognitionParams
	{
		/// <summary>
		/// Type is read-only, so changing the block kind needs a different object, not a setter
		/// call.
		/// </summary>
		[DispId(1)]
		BlockTypeEnum Type
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			get;
		}

		[DispId(2)]
		bool IsReference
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
		bool IsIdentifier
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
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ITextRecognitionParams AsTextParams();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IStaticTextRecognitionParams AsStaticTextParams();

		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IBarcodeRecognitionParams AsBarcodeParams();

		[DispId(7)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		ICheckmarkRecognitionParams AsCheckmarkParams();

		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ICheckmarkGroupRecognitionParams AsCheckmarkGroupParams();

		[DispId(9)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		IPictureRecognitionParams AsPictureParams();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(10)]
		IAnchorRecognitionParams AsAnchorParams();

		[DispId(11)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ISeparatorRecognitionParams AsSeparatorParams();
	}

	[ComImport]
	[TypeLibType(4288)]
	[Guid("A000207A-0000-48FF-9197-57B7554849BA")]
	public interface IRecognizedCharacterInfo
	{
		[DispId(1)]
		string Character
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1)]
			get;
		}

		[DispId(2)]
		int CharConfidence
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2)]
			get;
		}

		[DispId(3)]
		int SerifProbability
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(3)]
			get;
		}

		[DispId(4)]
		bool IsSubscript
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(4)]
			get;
		}

		[DispId(5)]
		bool IsSuperscript
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(5)]
			get;
		}

		/// <summary>
		/// TypeLibFunc(64) hides this getter from type-library browsers. It stays declared so that
		/// later vtable slots keep their positions.
		/// </summary>
		[DispId(6)]
		int OldCharConfidence
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[TypeLibFunc(64)]
			[DispId(6)]
			get;
		}

		[DispId(7)]
		LanguageIdEnum LanguageId
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(7)]
			get;
		}

		[DispId(8)]
		int Left
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(8)]
			get;
		}

		[DispId(9)]
		int Top
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(9)]
			get;
		}

		[DispId(10)]
		int Right
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(10)]
			get;
		}

		[DispId(11)]
		int Bottom
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(11)]
			get;
		}

		/// <summary>
		/// Besides the Left/Top/Right/Bottom box, the character's shape is also given as a region.
		/// </summary>
		[DispId(12)]
		IRegion Region
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(12)]
			get;
		}

		/// <summary>
		/// This index is read alongside RecognitionVariantsCount on the same object.
		/// </summary>
		[DispId(13)]
		int RecognitionVariantIndex
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(13)]
			get;
		}

		[DispId(14)]
		int RecognitionVariantsCount
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(14)]
			get;
		}
	}

	[ComImport]
	[TypeLibType(4288)]
	[Guid("A0002079-0000-48FF-9197-57B7554849BA")]
	public interface IRecognizedWordInfo
	{
		[DispId(1)]
		string Text
		{
			[DispId(1)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// The caller passes in the Result object, which is marked [In]. The method returns void,
		/// so any data must come back through that object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void GetRecognizedCharacter([In] int Index, [In] int VariantIndex, [MarshalAs(UnmanagedType.Interface)] [In] IRecognizedCharacterInfo Result);

		[DispId(3)]
		WordModelTypeEnum ModelType
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(3)]
			get;
		}

		[DispId(4)]
		int WordConfidence
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(4)]
			get;
		}

		[DispId(5)]
		double MeanStrokeWidth
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(5)]
			get;
		}

		/// <summary>
		/// The word also reports its own variant count, which is separate from the per-character
		/// counts.
		/// </summary>
		[DispId(6)]
		int RecognitionVariantsCount
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(6)]
			get;
		}
	}
}
