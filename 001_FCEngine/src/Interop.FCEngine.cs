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

namespace FCEngine {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///Определяет интерфейс объекта, предоставляющего команды действия с текстом.
    ///</summary>
    [TypeLibType(((short)(4288)))]
    [Guid("A000201B-0000-48FF-9197-57B7554849BA")]
    [ComImport()]
    public interface IText {
        
        /// <summary>
        ///Содержит текст.
        ///This property is read-only.
        ///</summary>
        [DispId(1)]
        string Text {
            // Returned as a BSTR; the interop layer converts it to a managed string and frees the
            // native buffer, so callers get a copy that later edits through Insert or Delete do
            // not change.
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        ///Содержит простой текст.
        ///This property is read-only.
        ///</summary>
        [DispId(2)]
        string PlainText {
            // Separate DispId from Text, so late-bound callers must use 2 for the plain form and 1
            // for the full form; swapping them silently returns the other variant.
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        ///Содержит длину текста.
        ///This property is read-only.
        ///</summary>
        [DispId(3)]
        int Length {
            // The count is in string positions, the same units Insert, Delete, GetCharParams and
            // NextGroup take as Pos, so valid positions run from zero up to this value.
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        ///Вставляет указанный текст в заданную позицию.
        ///</summary>
        ///<param name="Text">Вставляемый текст.</param>
        ///<param name="Pos">Позиция, в которую необходимо вставить текст.</param>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Insert([In()] [MarshalAs(UnmanagedType.BStr)] string Text, [In()] int Pos);
        
        /// <summary>
        ///Удаляет текст в заданном диапазоне позиций.
        ///</summary>
        ///<param name="From">Начальная позиция.</param>
        ///<param name="To">Конечная позиция.</param>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete([In()] int From, [In()] int To);
        
        /// <summary>
        ///Возвращает атрибуты символа в указанной позиции.
        ///</summary>
        ///<param name="Pos">Позиция символа.</param>
        ///<param name="Params">Атрибуты символа.</param>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetCharParams([In()] int Pos, [In()] [MarshalAs(UnmanagedType.Interface)] FCEngine.ICharParams Params);
        
        /// <summary>
        ///Устанавливает атрибуты последовательности символов.
        ///</summary>
        ///<param name="Pos">Положение первого символа в последовательности.</param>
        ///<param name="Count">Количество символов в последовательности.</param>
        ///<param name="Params">Новые атрибуты выбранных символов.</param>
        ///<param name="Mask">Битовая маска, обозначающая, какие атрибуты символов необходимо изменить.</param>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetCharParams([In()] int Pos, [In()] int Count, [In()] [MarshalAs(UnmanagedType.Interface)] FCEngine.ICharParams Params, int Mask);
        
        /// <summary>
        ///Содержит атрибуты символа, вставляемого с помощью метода Insert.
        ///This property is read-only.
        ///</summary>
        [DispId(8)]
        FCEngine.ICharParams DefaultCharParams {
            // The returned object is read-only only as a property reference; its attributes are
            // what Insert applies to inserted characters, so configure them before calling Insert.
            [DispId(8)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        ///Возвращает позицию первого символа фрагмента текста, имеющего свойства, совпадающие с
        ///заданным шаблоном.
        ///</summary>
        ///<param name="Pos">Положение, с которого начинается поиск.</param>
        ///<param name="Mask">Битовая маска, обозначающая, какие атрибуты символов принимаются во внимание при сравнении.</param>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int NextGroup([In()] int Pos, [In()] int Mask);
        
        /// <summary>
        ///Определяет число распознанных слов.
        ///This property is read-only.
        ///</summary>
        [DispId(10)]
        int RecognizedWordsCount {
            // Bounds the WordIndex argument of GetRecognizedWord; a count of zero means there is
            // no valid word index to pass.
            [DispId(10)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        ///Извлекает информацию о распознанном слове.
        ///</summary>
        ///<param name="WordIndex">Порядковый номер слова.</param>
        ///<param name="VariantIndex">Порядковый номер варианта распознанного слова.</param>
        ///<param name="Result">Информация о распознанном слове.</param>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetRecognizedWord([In()] int WordIndex, [In()] int VariantIndex, [In()] [MarshalAs(UnmanagedType.Interface)] FCEngine.IRecognizedWordInfo Result);
        
        /// <summary>
        ///Возвращает атрибуты и дополнительные сведения о символе в указанной позиции.
        ///</summary>
        ///<param name="Pos">Позиция символа.</param>
        ///<param name="Params">Атрибуты символа.</param>
        ///<param name="ParamsEx">Дополнительные атрибуты символа.</param>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetCharParamsEx([In()] int Pos, [In()] [MarshalAs(UnmanagedType.Interface)] FCEngine.ICharParams Params, [In()] [MarshalAs(UnmanagedType.Interface)] FCEngine.IRecognizedCharacterInfo ParamsEx);
    }
    
    /// <summary>
    ///Определяет интерфейс объекта, предоставляющего доступ к тексту текстового блока и его типу.
    ///</summary>
    [TypeLibType(((short)(4288)))]
    [Guid("A0002025-0000-48FF-9197-57B7554849BA")]
    [ComImport()]
    public interface ITextBlock {
        
        /// <summary>
        ///Содержит текст текстового блока.
        ///This property is read-only.
        ///</summary>
        [DispId(1)]
        FCEngine.IText Text {
            // Each read goes through COM and may hand back a new runtime callable wrapper, so
            // cache the result when calling several members on the same text.
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        ///Содержит тип текстового блока.
        ///This property is read-only.
        ///</summary>
        [DispId(2)]
        FCEngine.TextTypeEnum TextType {
            // Shares the TextTypeEnum type with ITextRecognitionParams.TextType, so a block's type
            // can be assigned straight into recognition settings.
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
    
    /// <summary>
    ///Определяет интерфейс объекта, содержащего параметры экспорта текста:
    ///тип кодовой страницы, саму кодовую страницу и способ кодирования текста.
    ///</summary>
    [TypeLibType(((short)(4288)))]
    [Guid("A000202C-0000-48FF-9197-57B7554849BA")]
    [ComImport()]
    public interface ITextExportParams {
        
        /// <summary>
        ///Определяет тип кодовой страницы.
        ///</summary>
        [DispId(1)]
        FCEngine.CodePageTypeEnum CodePageType {
            // The getter and setter share DispId 1; IDispatch tells them apart by invoke kind, so
            // both attributes must keep the same DispId.
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        ///Определяет кодовую страницу.
        ///</summary>
        [DispId(2)]
        FCEngine.CodePageEnum CodePage {
            // Interpreted together with CodePageType; the two values are set independently and
            // nothing here checks that they agree.
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        ///Определяет способ кодирования текста.
        ///</summary>
        [DispId(3)]
        FCEngine.TextEncodingTypeEnum EncodingType {
            // Like the other setters here, the value is marked In only, so nothing is copied back
            // to the caller after assignment.
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
    }
    
    /// <summary>
    ///Определяет интерфейс объекта, который содержит
    ///параметры распознавания текста.
    ///</summary>
    [TypeLibType(((short)(4288)))]
    [Guid("A000203D-0000-48FF-9197-57B7554849BA")]
    [ComImport()]
    public interface ITextRecognitionParams {
        
        /// <summary>
        ///Определяет язык текста.
        ///</summary>
        [DispId(1)]
        FCEngine.ILanguage Language {
            // The setter stores an interface reference rather than a value copy, so later changes
            // to the assigned language object may still affect these settings.
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // Marshalled as an interface pointer; a language from CreateEmbeddedLanguage or
            // CreateEmbeddedLanguageByDataType fits here.
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        ///Содержит тип распознаваемого текста.
        ///</summary>
        [DispId(2)]
        FCEngine.TextTypeEnum TextType {
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        ///Определяет режим распознавания регистра символов.
        ///</summary>
        [DispId(3)]
        FCEngine.CaseRecognitionModeEnum CaseRecognitionMode {
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        ///Определяет тип разметки поля.
        ///</summary>
        [DispId(4)]
        FCEngine.FieldMarkingTypeEnum FieldMarkingType {
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        ///Определяет число ячеек в поле.
        ///</summary>
        [DispId(5)]
        int CellsCount {
            // A plain int with no range stated in the declaration; zero or negative counts reach
            // the native engine unchanged.
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        ///Определяет стиль письма.
        ///</summary>
        [DispId(6)]
        FCEngine.LanguageIdEnum WritingStyle {
            // Typed as LanguageIdEnum, not a dedicated style enum, so style values come from the
            // language identifier set.
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        ///Определяет, содержит ли каждая строка одно слово.
        ///</summary>
        [DispId(7)]
        bool OneWordPerLine {
            [DispId(7)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(7)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        ///Определяет, содержит ли блок одну строку.
        ///</summary>
        [DispId(8)]
        bool OneLinePerBlock {
            [DispId(8)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(8)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        ///Определяет уровень выделения ошибок распознавания.
        ///</summary>
        [DispId(9)]
        FCEngine.ErrorHighlightLevelEnum ErrorHighlightLevel {
            [DispId(9)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(9)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        ///Определяет параметры обработки изображения, используемые во время распознавания текста.
        ///</summary>
        [DispId(10)]
        FCEngine.IImageProcessingParams ImageProcessingParams {
            // The setter replaces the whole parameter object; to change one option, change the
            // object returned by the getter instead.
            [DispId(10)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(10)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        ///Определяет, выполняется ли корректировка положения области текста.
        ///</summary>
        [DispId(11)]
        bool AdjustPosition {
            [DispId(11)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(11)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        ///Определяет возможные типы текстов, искомых при распознавании.
        ///</summary>
        [DispId(12)]
        FCEngine.ILongsCollection PossibleTextTypes {
            // The collection is passed as an interface on both get and set, so editing the
            // returned collection may change these settings without calling the setter.
            [DispId(12)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(12)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        ///Содержит область разметки распознаваемого текста.
        ///This property is read-only.
        ///</summary>
        [DispId(13)]
        FCEngine.IRegion MarkingRegion {
            // Read-only, with no setter; edit the returned region object rather than assigning a
            // new one.
            [DispId(13)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        ///Определяет путь к файлу пользовательских эталонов.
        ///</summary>
        [DispId(14)]
        string UserPatternsFile {
            // The path crosses as a BSTR and is not checked here; a missing or wrong file surfaces
            // only as a failure from the native engine.
            [DispId(14)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(14)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        ///Создает новый встроенный язык для заданного типа языка и образца языка.
        ///</summary>
        ///<param name="Type">Тип создаваемого языка.</param>
        ///<param name="Prototype">Образец языка.</param>
        ///<returns>Возвращает встроенный язык.</returns>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FCEngine.ILanguage CreateEmbeddedLanguage([In()] FCEngine.LanguageTypeEnum Type, [In()] [MarshalAs(UnmanagedType.Interface)] FCEngine.ILanguage Prototype);
        
        /// <summary>
        ///Создает встроенный объект языка согласно указанному типу данных поля.
        ///</summary>
        ///<param name="Type">Тип данных поля.</param>
        ///<returns>Возвращает созданный объект встроенного языка.</returns>
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FCEngine.ILanguage CreateEmbeddedLanguageByDataType([In()] FCEngine.FieldValueTypeEnum Type);
    }
    
    /// <summary>
    ///Определяет интерфейс объекта, который описывает регион текста и связанный с ним текст.
    ///</summary>
    [TypeLibType(((short)(4288)))]
    [Guid("A000209A-0000-48FF-9197-57B7554849BA")]
    [ComImport()]
    public interface ITextRegion {
        
        /// <summary>
        ///Содержит текст, соответствующий области текста.
        ///This property is read-only.
        ///</summary>
        [DispId(1)]
        FCEngine.IText Text {
            // Read-only, unlike the recognition settings; the text and its region come as a pair
            // from the same region object.
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        ///Содержит область текста.
        ///This property is read-only.
        ///</summary>
        [DispId(2)]
        FCEngine.IRegion Region {
            // Gives the area the text above belongs to; both properties come from the same native
            // object.
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
    
    /// <summary>
    ///Определяет интерфейс объекта, который представляет набор объектов ITextRegion.
    ///</summary>
    [TypeLibType(((short)(4288)))]
    [Guid("A000209B-0000-48FF-9197-57B7554849BA")]
    [ComImport()]
    public interface ITextRegions {
        
        /// <summary>
        ///This indexer is an indexed property.
        ///This property is read-only.
        ///</summary>
        [DispId(0)]
        [IndexerName("Element")]
        FCEngine.ITextRegion this[[In()] int Index] {
            // The default member at DispId 0 is what late-bound indexing and foreach call; Item at
            // DispId 2 does the same lookup by name.
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        ///Содержит количество объектов в коллекции.
        ///This property is read-only.
        ///</summary>
        [DispId(1)]
        int Count {
            // Count sits at DispId 1 here but DispId 2 in ITrainingBlocks, so late-bound code must
            // not assume one layout for every collection.
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        ///Возвращает объект FCEngine.ITextRegion с заданным индексом.
        ///</summary>
        ///<param name="Index">Индекс объекта FCEngine.ITextRegion.</param>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FCEngine.ITextRegion Item([In()] int Index);
    }
    
    /// <summary>
    ///Определяет интерфейс объекта, который предлагает команды, связанные с обработкой пакетов обучения.
    ///</summary>
    [TypeLibType(((short)(4288)))]
    [Guid("A000207B-0000-48FF-9197-57B7554849BA")]
    [ComImport()]
    public interface ITrainingBatch {
        
        /// <summary>
        ///Добавляет в пакет файл, содержащий страницы для обучения.
        ///</summary>
        ///<param name="FilePath">Имя и путь к файлу, содержащему страницы для обучения.</param>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddImageFile([In()] [MarshalAs(UnmanagedType.BStr)] string FilePath);
        
        /// <summary>
        ///Содержит страницы пакета обучения.
        ///This property is read-only.
        ///</summary>
        [DispId(2)]
        FCEngine.ITrainingPages Pages {
            // Pages reached through this property belong to the batch and stop being valid for its
            // other methods after Close.
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        ///Содержит определения обучения, используемые в пакете.
        ///This property is read-only.
        ///</summary>
        [DispId(3)]
        FCEngine.ITrainingDefinitions Definitions {
            // Definitions from this collection are the ones SetPageDefinition expects for pages of
            // the same batch.
            [DispId(3)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        ///Подготавливает следующую страницу, еще не отправленную на обучение.
        ///</summary>
        ///<returns>Возвращает ссылку на подготовленную страницу.</returns>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FCEngine.ITrainingPage PrepareNextPageNotSubmittedForTraining();
        
        /// <summary>
        ///Задает определение обучения для страницы.
        ///</summary>
        ///<param name="Page">Страница обучения.</param>
        ///<param name="Definition">Определение обучения страницы.</param>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetPageDefinition([In()] [MarshalAs(UnmanagedType.Interface)] FCEngine.ITrainingPage Page, [In()] [MarshalAs(UnmanagedType.Interface)] FCEngine.ITrainingDefinition Definition);
        
        /// <summary>
        ///Объявляет страницу готовой для обучения.
        ///</summary>
        ///<param name="Page">Страница, которая должна быть включена в обучение.</param>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SubmitPageForTraining([In()] [MarshalAs(UnmanagedType.Interface)] FCEngine.ITrainingPage Page);
        
        /// <summary>
        ///Закрывает пакет обучения.
        ///</summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Close();
    }
    
    /// <summary>
    ///Определяет интерфейс объекта, который представляет текстовый блок обучения.
    ///</summary>
    [TypeLibType(((short)(4288)))]
    [Guid("A0002082-0000-48FF-9197-57B7554849BA")]
    [ComImport()]
    public interface ITrainingBlock {
        
        /// <summary>
        ///Содержит поле обучения, к которому относится текстовый блок.
        ///This property is read-only.
        ///</summary>
        [DispId(1)]
        FCEngine.ITrainingField Field {
            // Read-only: a block cannot be moved to another field through this interface; remove
            // it with ITrainingBlocks.Delete instead.
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        ///Содержит область текстового блока.
        ///This property is read-only.
        ///</summary>
        [DispId(2)]
        FCEngine.IRegion Region {
            // The region object is returned by reference and belongs to the block.
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
    
    /// <summary>
    ///Определяет интерфейс объекта, который представляет набор объектов ITrainingBlock.
    ///</summary>
    [TypeLibType(((short)(4288)))]
    [Guid("A0002083-0000-48FF-9197-57B7554849BA")]
    [ComImport()]
    public interface ITrainingBlocks {
        
        /// <summary>
        ///This indexer is an indexed property.
        ///This property is read-only.
        ///</summary>
        [DispId(0)]
        [IndexerName("Element")]
        FCEngine.ITrainingBlock this[[In()] int Index] {
            // Uses DispId 0 like ITextRegions, but Count and Item are shifted to DispIds 2 and 3
            // here.
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        ///Содержит количество объектов в коллекции.
        ///This property is read-only.
        ///</summary>
        [DispId(2)]
        int Count {
            // After ITrainingBlocks.Delete the count drops and later indices move down, so delete
            // while iterating from the end.
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        ///Возвращает объект FCEngine.ITrainingBlock с заданным индексом.
        ///</summary>
        ///<param name="Index">Индекс объекта FCEngine.ITrainingBlock.</param>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FCEngine.ITrainingBlock Item([In()] int Index);
        
        /// <summary>
        ///Удаляет текстовый блок из коллекции.
        ///</summary>
        ///<param name="Item">Удаляемый текстовый блок.</param>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete([In()] [MarshalAs(UnmanagedType.Interface)] FCEngine.ITrainingBlock Item);
    }
    
    /// <summary>
    ///Определяет интерфейс объекта классификатора, построенного на основе результатов обучения.
    ///</summary>
    [TypeLibType(((short)(4288)))]
    [Guid("A0002090-0000-48FF-9197-57B7554849BA")]
    [ComImport()]
    public interface ITrainingClassifier {
        
        /// <summary>
        ///Проверяет правильность классификатора.
        ///This property is read-only.
        ///</summary>
        [DispId(1)]
        bool IsValid {
            // Check this before FastClassify or the export methods; an invalid classifier cannot
            // be relied on to classify.
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        ///Классифицирует указанную страницу.
        ///</summary>
        ///<param name="Page">Страница, которую нужно классифицировать.</param>
        ///<param name="Definition">Определение, к которому отнесена страница.</param>
        ///<returns>Возвращает TRUE, если страница определена; в противном случае, возвращается FALSE.</returns>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool FastClassify([In()] [MarshalAs(UnmanagedType.Interface)] FCEngine.ITrainingPage Page, [MarshalAs(UnmanagedType.Interface)] out FCEngine.ITrainingDefinition Definition);
        
        /// <summary>
        ///Экспортирует классификатор в файл.
        ///</summary>
        ///<param name="FilePath">Имя файла, куда будет экспортирован классификатор.</param>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ExportToCFL([In()] [MarshalAs(UnmanagedType.BStr)] string FilePath);
        
        /// <summary>
        ///Экспортирует классификатор в файл с указанным профилем классификации.
        ///</summary>
        ///<param name="FilePath">Имя файла, куда будет экспортирован классификатор.</param>
        ///<param name="Profile">Профиль классификации.</param>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ExportToCFLEx([In()] [MarshalAs(UnmanagedType.BStr)] string FilePath, [In()] FCEngine.ClassifierProfileEnum Profile);
    }
    
    /// <summary>
    ///Определяет интерфейс объекта, который описывает определение обучения страницы.
    ///</summary>
    [TypeLibType(((short)(4288)))]
    [Guid("A0002084-0000-48FF-9197-57B7554849BA")]
    [ComImport()]
    public interface ITrainingDefinition {
        
        /// <summary>
        ///Содержит имя определения обучения.
        ///</summary>
        [DispId(1)]
        string Name {
            // The name is a plain BSTR property with no uniqueness check declared here; duplicate
            // names are not rejected at this layer.
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        ///Содержит язык определения обучения.
        ///</summary>
        [DispId(2)]
        string Language {
            // Kept as a string here, unlike ITextRecognitionParams.Language, which is an ILanguage
            // object.
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        ///Содержит возможные типы текстов определения обучения.
        ///</summary>
        [DispId(3)]
        FCEngine.ILongsCollection PossibleTextTypes {
            // Shares the collection type with ITextRecognitionParams.PossibleTextTypes, so a
            // collection can move between the two.
            [DispId(3)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        ///Содержит поля определения обучения.
        ///This property is read-only.
        ///</summary>
        [DispId(4)]
        FCEngine.ITrainingFields Fields {
            // Read-only reference; add or remove fields through the returned collection, as the
            // property cannot be reassigned.
            [DispId(4)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        ///Экспортирует определение обучения в файл.
        ///</summary>
        ///<param name="FilePath">Имя файла, куда будет экспортировано определение.</param>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ExportToAFL([In()] [MarshalAs(UnmanagedType.BStr)] string FilePath);
    }
}
