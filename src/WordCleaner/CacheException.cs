using System;

namespace WordCleaner
{
    // The program's own error: a fault the user can act on, shown as a message rather than reported.
    public class CacheException : Exception
    {
        public CacheException(string message) : base(message)
        {
        }
    }
}
