/*
 * Three file name case choices: DONT_CHANGE is zero and so is the default.
 */
namespace WordCleaner
{
	public enum FileNameCase
	{
		DONT_CHANGE,
		LOWER_CASE,
		UPPER_CASE
	}
}
