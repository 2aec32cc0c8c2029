/*
 * Five CSS options numbered 0 to 4, with InlineCSSClassAttribute as the zero default.
 */
namespace WordCleaner
{
	public enum CSSType
	{
		InlineCSSClassAttribute,
		NormalCSS,
		NoCSS,
		CSSInSeparateFile,
		CSSInSeparateCustomFile
	}
}
