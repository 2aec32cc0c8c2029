/*
 * Three math options: IMAGES is zero, so it is this enum's default value.
 */
namespace WordCleaner
{
	public enum ApolloMathMode
	{
		IMAGES,
		MATHML,
		TEXT
	}
}
