/*
 * Three states: DISABLED is zero, so an unset value is DISABLED rather than AUTO.
 */
namespace WordCleaner
{
	public enum PropertyState
	{
		DISABLED,
		ENABLED,
		AUTO
	}
}
