using System.Collections.Generic;

// Numbers the code's structure fixes, looked up by id. An id nothing fixes stands for itself.
// The ids compared with an option code in TextCleaner.ApplyOption must give distinct values.
public static class ConstantTables
{
    private static readonly Dictionary<int, int> Ints = new Dictionary<int, int>
    {
        { 39, 4 },          // 5th slot of 5-slot arrays; 4 bytes of a CRC-32; MessageBoxButtons.YesNo
        { 4, 6 },           // 7th slot of 7-slot arrays; OutputType.DOCX; DialogResult.Yes
        { 89, 8 },          // CRC bit count and byte shift; OutputType.DOC
        { 6, 9 },           // part count of a 4-field rule read at index 7; OutputType.ODT
        { 19, 10 },         // '\n' line separator; OutputType.RTF; SaveFormat.Doc
        { 88, 11 },         // OutputType.HTML_FIXED
        { 36, 12 },         // OutputType.UNDEFINED
        { 28, 13 },         // last MessageCatalog slot
        { 70, 14 },         // MessageCatalog slot count
        { 14, 16 },         // value >> 16 gives byte 1; RegexOptions.Singleline
        { 13, 19 },         // NodeType.Comment
        { 41, 20 },         // SaveFormat.Docx
        { 55, 21 },         // the one OOXML SaveFormat (Docm) no other option code takes
        { 51, 32 },         // CRC-32 hash size; ' '
        { 286, 34 },        // '"' rule field separator (fields at odd indexes)
        { 258, 38 },        // '&' of an entity
        { 18, 43 },         // AccessibleRole.PushButton
        { 220, 44 },        // ',' list separator
        { 273, 47 },        // '/' in image URLs
        { 16, 58 },         // ':' CSS name/value separator
        { 242, 59 },        // ';' CSS declaration separator; FieldType.FieldMergeField
        { 298, 62 },        // '>' after which the block is inserted
        { 73, 30 },         // watermark threshold below GetInt(87)
        { 87, 50 },         // SaveFormat.Html; watermark threshold
        { 97, 100 },        // JPEG quality maximum; watermark threshold
        { 86, 200 },        // top watermark threshold above GetInt(97)
        { 274, 80 },        // default JPEG quality, within 1..GetInt(97)
        { 159, 90 },        // gradient angle; default JPEG quality of the merge dialog
        { 211, 102 },       // SaveFormat.Bmp
        { 237, 101 },       // SaveFormat.Png
        { 92, 104 },        // SaveFormat.Jpeg; 'h'
        { 212, 136 },       // ShapeType.TextPlainText
        { 83, 186 },        // radial menu shift (the same formula in MyGridRadialMenuEditControl)
        { 96, 171 },        // radial menu width (the same formula in MyGridRadialMenuEditControl)
        { 40, 204 },        // gdiCharSet of the designer fonts
        { 262, 122 },       // blue of a button symbol colour (0..255); RegExForm's symbol colour has blue 122
        { 24, 24 },         // value >> 24 gives byte 0
        { 241, 255 },       // byte mask
        { 302, 256 },       // CRC table size
        { 509, unchecked((int)0xEDB88320) }, // CRC-32 polynomial
        { 95, 1 },          // DragDropEffects.Copy
        { 513, 137224 },    // PixelFormat.Format24bppRgb: flattening drops the alpha channel
        { 11, 27 },         // RegexOptions IgnoreCase|Multiline|Compiled|Singleline
        { 296, 25 },        // RegexOptions IgnoreCase|Compiled|Singleline
        { 47, 46 },         // 47 is '/' (id 273); this option code needs its own value
        { 58, 57 },         // 58 is ':' (id 16); this option code needs its own value
    };

    private static readonly Dictionary<int, double> Doubles = new Dictionary<int, double>
    {
        { 5, 1.0 },         // a ratio of a text's length at or above 1 keeps the whole text
        { 7, 0.0 },         // page-relative image position; lower bound of widths and ratios
    };

    private static readonly Dictionary<int, float> Floats = new Dictionary<int, float>
    {
        { 5, 6F },          // AutoScaleDimensions width
        { 6, 13F },         // AutoScaleDimensions height
        { 25, 0F },         // a shape offset written only when it is not zero
    };

    public static int GetInt(int id)
    {
        int value;
        return Ints.TryGetValue(id, out value) ? value : id;
    }

    public static double GetDouble(int id)
    {
        double value;
        return Doubles.TryGetValue(id, out value) ? value : id;
    }

    public static float GetFloat(int id)
    {
        float value;
        return Floats.TryGetValue(id, out value) ? value : id;
    }
}
