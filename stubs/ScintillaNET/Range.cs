// Stand-in for ScintillaNET's Range (ScintillaNET 2.x API): a span of text of a Scintilla control
// (here a RichTextBox), by character positions.
using System.Drawing;

namespace ScintillaNET
{
    public class Range
    {
        private readonly Scintilla scintilla;

        internal Range(Scintilla scintilla, int start, int end)
        {
            this.scintilla = scintilla;
            Start = start;
            End = end;
        }

        public int Start { get; }

        public int End { get; }

        internal void Select()
        {
            scintilla.Select(Start, End - Start);
        }

        /// <summary>Gives the span the colours and font of style number <paramref name="style"/>.</summary>
        public void SetStyle(int style)
        {
            Style s = scintilla.Styles[style];
            Paint(s.ForeColor, s.BackColor, s.Font);
        }

        internal void Paint(Color foreColor, Color backColor, Font font)
        {
            int start = scintilla.SelectionStart, length = scintilla.SelectionLength;
            scintilla.Select(Start, End - Start);
            if (!foreColor.IsEmpty)
                scintilla.SelectionColor = foreColor;
            if (!backColor.IsEmpty)
                scintilla.SelectionBackColor = backColor;
            if (font != null)
                scintilla.SelectionFont = font;
            scintilla.Select(start, length);
        }
    }
}
