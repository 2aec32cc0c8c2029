// Stand-in for ScintillaNET's Margin and MarginCollection (ScintillaNET 2.x API): the margins at the
// left of a Scintilla control. The RichTextBox under this stand-in draws no margin, so a margin keeps
// only its width.
using System.Collections.Generic;

namespace ScintillaNET
{
    public class Margin
    {
        public int Width { get; set; }
    }

    public class MarginCollection
    {
        private readonly List<Margin> margins = new List<Margin>();

        public Margin this[int index]
        {
            get
            {
                while (margins.Count <= index)
                    margins.Add(new Margin());
                return margins[index];
            }
        }
    }
}
