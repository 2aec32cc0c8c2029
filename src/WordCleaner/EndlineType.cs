/*
 * Three line-ending choices: an unset value means WINDOWS, which is zero.
 */
namespace WordCleaner
{
	public enum EndlineType
	{
		WINDOWS,
		UNIX,
		MAC
	}
}
