/// <summary>
/// One symbol's Huffman code: fbh is its bit length (0 = unused), Code its canonical code.
/// </summary>
internal struct HuffmanCode
{
    public int fbh;
    public int Code;
}
