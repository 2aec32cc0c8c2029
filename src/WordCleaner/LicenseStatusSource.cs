using System;
using System.IO;
using WCWebService;

namespace WordCleaner
{
    /// <summary>
    /// Licence status of this copy, as the licence service answers for the stored serial file.
    /// </summary>
    internal static class LicenseStatusSource
    {
        /// <summary>
        /// The licence the service grants for the stored serial; Demo (zero) when there is no serial
        /// file or the service refuses it.
        /// </summary>
        public static AppType CheckLicense()
        {
            if (!File.Exists(GlobalVariables.SerialFilePath))
            {
                return AppType.Demo;
            }
            return new DCPWebServiceWrapper().CheckSerial(File.ReadAllText(GlobalVariables.SerialFilePath).Trim());
        }

        /// <summary>
        /// Licensed edition of this copy. A copy the service grants no licence (Demo) is Unregistered.
        /// </summary>
        public static RegisteredAppType GetAppType()
        {
            AppType granted = CheckLicense();
            if (granted == AppType.Demo)
            {
                return RegisteredAppType.Unregistered;
            }
            throw new NotSupportedException("Unknown licence type: " + granted);
        }
    }
}
