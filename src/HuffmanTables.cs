/// <summary>
/// The decode trees of one Inflater block: LiteralTree for literals/lengths, DistanceTree for distances.
/// </summary>
internal sealed class HuffmanTables
{
    public HuffmanNode LiteralTree;
    public HuffmanNode DistanceTree;
}
