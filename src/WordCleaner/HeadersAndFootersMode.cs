/*
 * Three header and footer modes: NONE, value zero, is the default.
 */
namespace WordCleaner
{
	public enum HeadersAndFootersMode
	{
		NONE,
		PER_SECTION,
		FIRST_SECTION_HEADER_LAST_SECTION_FOOTER
	}
}
