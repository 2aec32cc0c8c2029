/// <summary>
/// A node of an Inflater decode tree: IsLeaf marks a leaf holding Symbol; Zero follows a 0 bit
/// and One a 1 bit.
/// </summary>
internal sealed class HuffmanNode
{
    public bool IsLeaf;
    public int Symbol;
    public HuffmanNode Zero;
    public HuffmanNode One;
}
