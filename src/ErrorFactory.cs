using System;
using WordCleaner;

// Builds the exception the program throws for a fault the user can act on.
public static class ErrorFactory
{
    public static Exception Create(string message)
    {
        return new CacheException(message);
    }
}
