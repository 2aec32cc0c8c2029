/// <summary>
/// The program's strings are kept hidden from a reader; they are not decoded here.
/// A lookup answers with the id itself, so that the code runs while its strings stay hidden.
/// </summary>
internal static class ResourceLookup
{
    public static string GetResourceString(int id)
    {
        return id.ToString();
    }
}
