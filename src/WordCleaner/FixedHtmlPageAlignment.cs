/*
 * Three alignment choices: LEFT is zero, so an unset value means LEFT.
 */
namespace WordCleaner
{
	public enum FixedHtmlPageAlignment
	{
		LEFT,
		CENTER,
		RIGHT
	}
}
