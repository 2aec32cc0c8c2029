// Stand-in for ScintillaNET's Line and LineCollection (ScintillaNET 2.x API): the lines of the text
// of a Scintilla control, counted as Scintilla does (the text after the last line break is a line).
namespace ScintillaNET
{
    public class Line
    {
        private readonly Scintilla scintilla;

        internal Line(Scintilla scintilla, int number)
        {
            this.scintilla = scintilla;
            Number = number;
        }

        internal int Number { get; }

        internal int StartPosition => scintilla.GetFirstCharIndexFromLine(Number);

        /// <summary>Position after the line's text, before its line break.</summary>
        internal int EndPosition
        {
            get
            {
                string text = scintilla.Text;
                int end = text.IndexOf('\n', StartPosition);
                return end < 0 ? text.Length : end;
            }
        }

        public string Text => scintilla.Text.Substring(StartPosition, EndPosition - StartPosition).TrimEnd('\r');

        public void Select()
        {
            scintilla.Select(StartPosition, EndPosition - StartPosition);
        }
    }

    public class LineCollection
    {
        private readonly Scintilla scintilla;

        internal LineCollection(Scintilla scintilla)
        {
            this.scintilla = scintilla;
        }

        public int Count
        {
            get
            {
                string text = scintilla.Text;
                int count = 1;
                foreach (char c in text)
                    if (c == '\n')
                        count++;
                return count;
            }
        }

        /// <summary>The line that holds the caret.</summary>
        public Line Current => new Line(scintilla, scintilla.GetLineFromCharIndex(scintilla.SelectionStart));
    }
}
