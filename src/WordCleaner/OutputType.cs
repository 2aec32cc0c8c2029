/*
 * Fourteen output choices numbered 0 to 13: HTML5 is the zero default, not UNDEFINED, which is 12.
 */
namespace WordCleaner
{
	public enum OutputType
	{
		HTML5,
		HTML,
		XHTML,
		TXT,
		IMAGES,
		PDF,
		DOCX,
		DOTX,
		DOC,
		ODT,
		RTF,
		HTML_FIXED,
		UNDEFINED,
		Excel
	}
}
