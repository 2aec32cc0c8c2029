/// <summary>
/// The decode trees of one Inflater block: fbm for literals/lengths, fbn for distances.
/// </summary>
internal sealed class HuffmanTables
{
    public HuffmanNode fbm;
    public HuffmanNode fbn;
}
