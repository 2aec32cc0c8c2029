/// <summary>
/// Deflate (RFC 1951) code tables and Huffman tree building for Inflater.
/// </summary>
internal static class DeflateTables
{
    /// <summary>Order in which the code-length code lengths are stored.</summary>
    public static readonly int[] CodeLengthOrder = { 16, 17, 18, 0, 8, 7, 9, 6, 10, 5, 11, 4, 12, 3, 13, 2, 14, 1, 15 };

    /// <summary>Distance bases and extra bits of distance symbols 0 to 29.</summary>
    public static readonly int[] DistanceBase = { 1, 2, 3, 4, 5, 7, 9, 13, 17, 25, 33, 49, 65, 97, 129, 193, 257, 385, 513, 769, 1025, 1537, 2049, 3073, 4097, 6145, 8193, 12289, 16385, 24577 };
    public static readonly int[] DistanceExtraBits = { 0, 0, 0, 0, 1, 1, 2, 2, 3, 3, 4, 4, 5, 5, 6, 6, 7, 7, 8, 8, 9, 9, 10, 10, 11, 11, 12, 12, 13, 13 };

    private static readonly int[] lengthBase = { 3, 4, 5, 6, 7, 8, 9, 10, 11, 13, 15, 17, 19, 23, 27, 31, 35, 43, 51, 59, 67, 83, 99, 115, 131, 163, 195, 227, 258 };
    private static readonly int[] lengthExtra = { 0, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 1, 2, 2, 2, 2, 3, 3, 3, 3, 4, 4, 4, 4, 5, 5, 5, 5, 0 };

    /// <summary>The fixed-code trees: literals 0-143 have 8 bits, 144-255 9, 256-279 7, 280-287 8; distances 5.</summary>
    public static readonly HuffmanTables FixedTables = BuildFixed();

    private static HuffmanTables BuildFixed()
    {
        int[] literal = new int[288];
        for (int i = 0; i < 288; i++)
        {
            literal[i] = i < 144 ? 8 : i < 256 ? 9 : i < 280 ? 7 : 8;
        }
        int[] distance = new int[30];
        for (int i = 0; i < 30; i++)
        {
            distance[i] = 5;
        }
        return BuildTables(CodesFromLengths(literal), CodesFromLengths(distance));
    }

    public static HuffmanTables BuildTables(HuffmanCode[] literalCodes, HuffmanCode[] distanceCodes)
    {
        HuffmanTables tables = new HuffmanTables();
        tables.LiteralTree = BuildTree(literalCodes);
        tables.DistanceTree = BuildTree(distanceCodes);
        return tables;
    }

    /// <summary>Base length and extra-bit count of length symbol 257 to 285.</summary>
    public static void GetLengthBase(int symbol, out int baseLength, out int extraBits)
    {
        baseLength = lengthBase[symbol - 257];
        extraBits = lengthExtra[symbol - 257];
    }

    public static HuffmanCode[] CodesFromLengths(int[] lengths)
    {
        HuffmanCode[] codes = new HuffmanCode[lengths.Length];
        for (int i = 0; i < lengths.Length; i++)
        {
            codes[i].Length = lengths[i];
        }
        AssignCodes(codes);
        return codes;
    }

    /// <summary>Assigns canonical codes from the bit lengths (RFC 1951 3.2.2).</summary>
    public static void AssignCodes(HuffmanCode[] codes)
    {
        int[] count = new int[16];
        foreach (HuffmanCode c in codes)
        {
            count[c.Length]++;
        }
        count[0] = 0;
        int[] next = new int[16];
        int code = 0;
        for (int bits = 1; bits < 16; bits++)
        {
            code = (code + count[bits - 1]) << 1;
            next[bits] = code;
        }
        for (int i = 0; i < codes.Length; i++)
        {
            if (codes[i].Length != 0)
            {
                codes[i].Code = next[codes[i].Length]++;
            }
        }
    }

    /// <summary>Builds the decode tree; the code's most significant bit is read first.</summary>
    public static HuffmanNode BuildTree(HuffmanCode[] codes)
    {
        HuffmanNode root = new HuffmanNode();
        for (int symbol = 0; symbol < codes.Length; symbol++)
        {
            int length = codes[symbol].Length;
            if (length == 0)
            {
                continue;
            }
            HuffmanNode node = root;
            for (int bit = length - 1; bit >= 0; bit--)
            {
                bool one = ((codes[symbol].Code >> bit) & 1) == 1;
                HuffmanNode child = one ? node.One : node.Zero;
                if (child == null)
                {
                    child = new HuffmanNode();
                    if (one)
                    {
                        node.One = child;
                    }
                    else
                    {
                        node.Zero = child;
                    }
                }
                node = child;
            }
            node.IsLeaf = true;
            node.Symbol = symbol;
        }
        return root;
    }
}
