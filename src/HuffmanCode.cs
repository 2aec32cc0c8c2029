/// <summary>
/// One symbol's Huffman code: Length is its bit length (0 = unused), Code its canonical code.
/// </summary>
internal struct HuffmanCode
{
    public int Length;
    public int Code;
}
