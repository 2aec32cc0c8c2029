namespace WordCleaner
{
	/// <summary>
	/// SERVER is 5, and default(RegisteredAppType) yields TRIAL, value zero.
	/// </summary>
	public enum RegisteredAppType
	{
		TRIAL,
		LITE,
		PERSONAL,
		BUSINESS,
		TRIAL_SERVER,
		SERVER,
		/// <summary>
		/// The licence service could not be reached.
		/// </summary>
		NoInternet,
		Unregistered,
		Professional,
		Standalone
	}
}
