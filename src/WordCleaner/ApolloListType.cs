/*
 * Three list options: AUTO is zero, so an unset field of this enum means AUTO.
 */
namespace WordCleaner
{
	public enum ApolloListType
	{
		AUTO,
		HTML_TAGS,
		AS_TEXT
	}
}
