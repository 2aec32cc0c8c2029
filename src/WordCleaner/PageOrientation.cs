/*
 * Two orientation choices: PORTRAIT is 0 and LANDSCAPE is 1, so PORTRAIT is the default.
 */
namespace WordCleaner
{
	public enum PageOrientation
	{
		PORTRAIT,
		LANDSCAPE
	}
}
