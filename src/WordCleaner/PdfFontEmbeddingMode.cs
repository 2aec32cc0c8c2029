/*
 * Three font embedding modes: ALL is zero, so an unset value means ALL.
 */
namespace WordCleaner
{
	public enum PdfFontEmbeddingMode
	{
		ALL,
		NON_STANDARD,
		NON
	}
}
