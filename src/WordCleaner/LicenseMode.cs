namespace WordCleaner
{
    /// <summary>
    /// Trial is zero, so a settings object nobody licensed stays a trial.
    /// </summary>
    public enum LicenseMode
    {
        Trial,
        SingleUser
    }
}
