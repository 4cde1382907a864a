/*
 * Declares empty enums and empty interfaces in the FCEngine namespace so other code has these type
 * names to compile against. Warning CS1591 flags public members that lack XML documentation, and
 * it is turned off from here to the end of the file because none of these declarations has any.
 */
#pragma warning disable 1591

namespace FCEngine
{
	// Types of the FCEngine type library that the interop files name but do not declare. The files
	// show no members of their own for them, except the default RecognitionModeEnum value that
	// IProject.Recognize sends.

	#region Enums

	public enum BarcodeTypeEnum
	{
	}

	/// <summary>
	/// An enum with no members still stores any int. Its default is 0, and a cast such as
	/// (BinarizationModeEnum)3 compiles and keeps the value 3, which prints as "3" because no name
	/// matches it.
	/// </summary>
	public enum BinarizationModeEnum
	{
	}

	public enum BlockTypeEnum
	{
	}

	public enum CaseRecognitionModeEnum
	{
	}

	public enum CheckmarkTypeEnum
	{
	}

	public enum ClassifierProfileEnum
	{
	}

	public enum CodePageEnum
	{
	}

	public enum CodePageTypeEnum
	{
	}

	public enum ColorToFilterEnum
	{
	}

	public enum DatatypeCategoryEnum
	{
	}

	public enum ErrorHighlightLevelEnum
	{
	}

	public enum FieldMarkingTypeEnum
	{
	}

	public enum FieldValueTypeEnum
	{
	}

	public enum FilterColorModeEnum
	{
	}

	public enum LanguageCategoryEnum
	{
	}

	public enum LanguageIdEnum
	{
	}

	public enum LanguageTypeEnum
	{
	}

	public enum MirrorTypeEnum
	{
	}

	public enum NoiseModelTypeEnum
	{
	}

	public enum PageTypeEnum
	{
	}

	public enum PagesGroupingEnum
	{
	}

	public enum PreprocessCameraImagePresetEnum
	{
	}

	public enum ProcessingErrorTypeEnum
	{
	}

	public enum RecognitionModeEnum
	{
		/// <summary>
		/// As the first and only member it takes the value 0, so it equals
		/// default(RecognitionModeEnum). A field of this type left unset and an argument given this
		/// member cannot be told apart.
		/// </summary>
		RM_ReRecognizeMinimal
	}

	public enum RotationTypeEnum
	{
	}

	public enum TextEncodingTypeEnum
	{
	}

	public enum TextTypeEnum
	{
	}

	public enum TrainingFieldTypeEnum
	{
	}

	public enum VerificationObjectStateEnum
	{
	}

	public enum VerificationObjectTypeEnum
	{
	}

	public enum WordModelTypeEnum
	{
	}

	#endregion

	#region Interfaces

	/// <summary>
	/// An interface with no members gives nothing to call. A reference of this type can only be
	/// held, passed, compared or cast, and any class can implement it just by naming it.
	/// </summary>
	public interface IAnchorRecognitionParams
	{
	}

	public interface IBarcodeRecognitionParams
	{
	}

	public interface IBatch
	{
	}

	public interface IBatchTypes
	{
	}

	public interface IBatches
	{
	}

	public interface IBlock
	{
	}

	public interface IDenoiseFilterParams
	{
	}

	public interface IDocument
	{
	}

	public interface IDocumentDefinitions
	{
	}

	public interface IExportParams
	{
	}

	public interface IField
	{
	}

	public interface IFieldDefinition
	{
	}

	public interface IFileAdapter
	{
	}

	public interface IFrequencyTransformParams
	{
	}

	public interface IGroupLanguage
	{
	}

	public interface IGroupVerificationObject
	{
	}

	public interface IHotFolderProfiles
	{
	}

	public interface IImage
	{
	}

	public interface IImageDocument
	{
	}

	public interface IImageFile
	{
	}

	public interface ILongsCollection
	{
	}

	public interface IPageDefinition
	{
	}

	public interface IRectangle
	{
	}

	public interface IRegion
	{
	}

	public interface IRuleErrors
	{
	}

	public interface ISeparatorRecognitionParams
	{
	}

	public interface ISimpleLanguage
	{
	}

	public interface ISourceImageInfo
	{
	}

	public interface IStaticTextRecognitionParams
	{
	}

	public interface IStringsCollection
	{
	}

	public interface IWriteStream
	{
	}

	#endregion
}
