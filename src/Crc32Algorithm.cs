/*
 * Computes a table-driven CRC over byte arrays, either incrementally through the HashAlgorithm
 * pipeline or in one call through the static helpers. On the instance path, each HashCore call
 * folds one more block into the running value through CalculateHash. The static helpers fetch a
 * table and run CalculateHash over a whole buffer at once. Every table comes from InitializeTable,
 * which keeps the table for the polynomial ConstantTables.GetInt(509) in a static field shared by
 * all instances and static calls.
 */
using System.Security.Cryptography;

#pragma warning disable
/// <summary>
/// HashAlgorithm subclass that keeps the running CRC in hash. Initialize resets it to seed, and
/// HashFinal complements it. The lookup table comes from InitializeTable for the polynomial.
/// </summary>
internal class Crc32Algorithm : HashAlgorithm
{
    public const uint DefaultPolynomial = 3988292384u;
    public const uint AllOnes = 4294967295u;
    private uint hash;
    private uint seed;
    /// <summary>
    /// Built once in the constructor and never written afterwards, so it may be the shared cached
    /// array.
    /// </summary>
    private uint[] table;
    /// <summary>
    /// Stays null until the first InitializeTable call for the polynomial
    /// ConstantTables.GetInt(509). After that, every request for that polynomial gets this same
    /// array.
    /// </summary>
    private static uint[] defaultTable;

    /// <summary>
    /// Uses the cached polynomial and the seed uint.MaxValue, the same pair the static ComputeHash
    /// uses.
    /// </summary>
    public Crc32Algorithm()
    {
        table = InitializeTable((uint)ConstantTables.GetInt(509));
        seed = uint.MaxValue;
        Initialize();
    }

    /// <summary>
    /// A polynomial other than ConstantTables.GetInt(509) gets a freshly built table for each
    /// instance.
    /// </summary>
    public Crc32Algorithm(uint polynomial, uint seed)
    {
        table = InitializeTable(polynomial);
        this.seed = seed;
        Initialize();
    }

    public override void Initialize()
    {
        hash = seed;
    }

    /// <summary>
    /// Each block continues from the current hash, so input split across several calls gives the
    /// same value as one call. For example, hashing "a" and then "b" matches hashing "ab".
    /// </summary>
    protected override void HashCore(byte[] array, int start, int size)
    {
        hash = CalculateHash(table, hash, array, start, size);
    }

    protected override byte[] HashFinal()
    {
        // The complement is taken before conversion, so the stored hash field itself stays
        // uncomplemented.
        byte[] hashBuffer = UInt32ToBigEndianBytes(~hash);
        HashValue = hashBuffer;
        return hashBuffer;
    }

    public override int HashSize
    {
        get
        {
            return ConstantTables.GetInt(51);
        }
    }

    public static uint ComputeHash(byte[] buffer)
    {
        // Throws NullReferenceException on a null buffer because buffer.Length is read. An empty
        // buffer returns the complement of the seed.
        return ~CalculateHash(InitializeTable((uint)ConstantTables.GetInt(509)), uint.MaxValue, buffer, ConstantTables.GetInt(0), buffer.Length);
    }

    public static uint ComputeHashWithSeed(uint seed, byte[] buffer)
    {
        return ~CalculateHash(InitializeTable((uint)ConstantTables.GetInt(509)), seed, buffer, ConstantTables.GetInt(0), buffer.Length);
    }

    /// <summary>
    /// The table is rebuilt on every call unless the polynomial matches the cached one.
    /// </summary>
    public static uint ComputeHashRaw(uint polynomial, uint seed, byte[] buffer)
    {
        return ~CalculateHash(InitializeTable(polynomial), seed, buffer, ConstantTables.GetInt(0), buffer.Length);
    }

    private static uint[] InitializeTable(uint polynomial)
    {
        // The cache is used only when both conditions hold, so the first default request falls
        // through and builds the table.
        if ((int)polynomial == ConstantTables.GetInt(509) && defaultTable != null)
        {
            return defaultTable;
        }
        uint[] createTable = new uint[ConstantTables.GetInt(302)];
        for (int i = ConstantTables.GetInt(0); i < ConstantTables.GetInt(302); i += ConstantTables.GetInt(1))
        {
            // Each entry starts as its own index and goes through ConstantTables.GetInt(89)
            // rounds. Each round shifts right by ConstantTables.GetInt(1) and xors in the
            // polynomial when the bit test against that value passes.
            uint entry = (uint)i;
            for (int j = ConstantTables.GetInt(0); j < ConstantTables.GetInt(89); j += ConstantTables.GetInt(1))
            {
                if (((int)entry & ConstantTables.GetInt(1)) == ConstantTables.GetInt(1))
                {
                    entry = (entry >> ConstantTables.GetInt(1)) ^ polynomial;
                }
                else
                {
                    entry >>= ConstantTables.GetInt(1);
                }
            }
            createTable[i] = entry;
        }
        if ((int)polynomial == ConstantTables.GetInt(509))
        {
            // Returned arrays are shared from here on, so callers must not write into them.
            defaultTable = createTable;
        }
        return createTable;
    }

    private static uint CalculateHash(uint[] lookupTable, uint seed, byte[] buffer, int start, int size)
    {
        uint crc = seed;
        // Bytes are read from start up to start+size-1, with one table lookup per byte. When size
        // is zero, the seed comes back unchanged.
        for (int i = start; i < start + size; i += ConstantTables.GetInt(1))
        {
            crc = (crc >> ConstantTables.GetInt(89)) ^ lookupTable[buffer[i] ^ ((int)crc & ConstantTables.GetInt(241))];
        }
        return crc;
    }

    private byte[] UInt32ToBigEndianBytes(uint value)
    {
        // Each slot gets one byte of value, selected by a shift and a mask, with the shift amounts
        // and array length taken from ConstantTables.
        byte[] result = new byte[ConstantTables.GetInt(39)];
        result[ConstantTables.GetInt(0)] = (byte)((int)(value >> ConstantTables.GetInt(24)) & ConstantTables.GetInt(241));
        result[ConstantTables.GetInt(1)] = (byte)((int)(value >> ConstantTables.GetInt(14)) & ConstantTables.GetInt(241));
        result[ConstantTables.GetInt(2)] = (byte)((int)(value >> ConstantTables.GetInt(89)) & ConstantTables.GetInt(241));
        result[ConstantTables.GetInt(3)] = (byte)((int)value & ConstantTables.GetInt(241));
        return result;
    }

    /// <summary>
    /// Any code that no case lists maps to -1.
    /// </summary>
    internal static int LookupCode(int code)
    {
        switch (code)
        {
            case 52:
                return -8;
            case 53:
                return 6;
            case 55:
                return 12;
            case 56:
                return 114;
            case 57:
                return 124;
            case 59:
                return 3;
            case 60:
                return 2;
            case 61:
                return 1;
            case 62:
                return 4;
            case 63:
                return 122;
            case 64:
                return 13;
            default:
                return -1;
        }
    }
}
