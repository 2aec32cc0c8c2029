// Stand-in for ScintillaNET's UndoRedo, Selection, Clipboard and Scrolling helpers (ScintillaNET 2.x
// API), mapped onto the RichTextBox under the Scintilla stand-in.
namespace ScintillaNET
{
    public class UndoRedo
    {
        private readonly Scintilla scintilla;

        internal UndoRedo(Scintilla scintilla)
        {
            this.scintilla = scintilla;
        }

        public bool CanUndo => scintilla.CanUndo;

        public void Undo()
        {
            scintilla.Undo();
        }

        public void Redo()
        {
            scintilla.Redo();
        }
    }

    public class Selection
    {
        private readonly Scintilla scintilla;

        internal Selection(Scintilla scintilla)
        {
            this.scintilla = scintilla;
        }

        public void SelectAll()
        {
            scintilla.SelectAll();
        }

        /// <summary>Deletes the selected text.</summary>
        public void Clear()
        {
            scintilla.SelectedText = "";
        }
    }

    public class Clipboard
    {
        private readonly Scintilla scintilla;

        internal Clipboard(Scintilla scintilla)
        {
            this.scintilla = scintilla;
        }

        public void Copy()
        {
            scintilla.Copy();
        }

        public void Paste()
        {
            scintilla.Paste();
        }
    }

    public class Scrolling
    {
        private readonly Scintilla scintilla;

        internal Scrolling(Scintilla scintilla)
        {
            this.scintilla = scintilla;
        }

        /// <summary>Brings the line with the given 0-based number into view.</summary>
        public void ScrollToLine(int line)
        {
            int index = scintilla.GetFirstCharIndexFromLine(line < 0 ? 0 : line);
            if (index < 0)
                index = scintilla.TextLength;
            scintilla.Select(index, 0);
            scintilla.ScrollToCaret();
        }
    }
}
