using WCWebService;

namespace WordCleaner
{
    internal static class TrialDaysText
    {
        /// <summary>The trial days this computer has left, as the licence service counts them.</summary>
        public static string GetText()
        {
            return new DCPWebServiceWrapper().GetTrialDaysLeft(ComputerIdText.GetText()).ToString();
        }
    }
}
