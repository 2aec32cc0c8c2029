/*
 * Hashes a string by XORing each character into a running 32-bit value, then multiplying by a
 * constant.
 */
using System;


internal sealed class StringHasher
{
    internal static UInt32 ComputeHash(string str)
    {
        // Null yields 0; an empty string yields the starting value 0xFFFFFFFF.
        if (str == null)
        {
            return 0;
        }

        UInt32 crc32 = 0xFFFFFFFF;
        for (int i = 0; i < str.Length; ++i)
        {
            crc32 = (str[i] ^ crc32) * 0xEDB88321;
        }
        return crc32;
    }
}
