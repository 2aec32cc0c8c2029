// Stand-in for ScintillaNET's LineWrapping (ScintillaNET 2.x API): how long lines of a Scintilla
// control wrap. On the RichTextBox under this stand-in any mode but None turns word wrap on.
using System;

namespace ScintillaNET
{
    public enum LineWrappingMode
    {
        None = 0,
        Word = 1,
        Char = 2
    }

    [Flags]
    public enum LineWrappingVisualFlags
    {
        None = 0,
        End = 1,
        Start = 2,
        Margin = 4
    }

    public class LineWrapping
    {
        private readonly Scintilla scintilla;
        private LineWrappingMode mode;

        internal LineWrapping(Scintilla scintilla)
        {
            this.scintilla = scintilla;
        }

        public LineWrappingMode Mode
        {
            get { return mode; }
            set
            {
                mode = value;
                scintilla.WordWrap = value != LineWrappingMode.None;
            }
        }

        public LineWrappingVisualFlags VisualFlags { get; set; }
    }
}
