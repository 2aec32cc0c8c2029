using System;
using System.Text;

namespace WordCleaner
{
    internal static class ComputerIdText
    {
        /// <summary>
        /// Identifies this computer to the licence service: the CRC-32 of the machine and domain
        /// names, in hex.
        /// </summary>
        public static string GetText()
        {
            return Crc32Algorithm.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + "\\" + Environment.UserDomainName)).ToString("X8");
        }
    }
}
