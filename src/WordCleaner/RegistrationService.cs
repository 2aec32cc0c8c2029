using System.IO;
using WCWebService;

namespace WordCleaner
{
    /// <summary>
    /// Online registration of a serial number with the licence service.
    /// </summary>
    internal static class RegistrationService
    {
        /// <summary>
        /// True when the service grants a licence for the serial; the serial is then stored in the
        /// serial file. Network failures come out as WebException.
        /// </summary>
        public static bool ConfirmAgainstDatabase(string serial)
        {
            if (new DCPWebServiceWrapper().CheckSerial(serial) == AppType.Demo)
            {
                return false;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(GlobalVariables.SerialFilePath));
            File.WriteAllText(GlobalVariables.SerialFilePath, serial);
            return true;
        }
    }
}
