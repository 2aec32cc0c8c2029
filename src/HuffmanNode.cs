/// <summary>
/// A node of an Inflater decode tree: fbi marks a leaf holding symbol fbj; fbk follows a 0 bit
/// and fbl a 1 bit.
/// </summary>
internal sealed class HuffmanNode
{
    public bool fbi;
    public int fbj;
    public HuffmanNode fbk;
    public HuffmanNode fbl;
}
