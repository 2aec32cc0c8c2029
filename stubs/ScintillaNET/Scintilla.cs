// Stand-in for ScintillaNET's Scintilla control (ScintillaNET 2.x API), which can't be had here.
// It is built on a Windows Forms RichTextBox: styles colour ranges of text, undo/redo, find,
// selection, clipboard, lines, margins and wrapping are mapped onto the RichTextBox.
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

namespace ScintillaNET
{
    public class Scintilla : RichTextBox, ISupportInitialize
    {
        private readonly MarginCollection margins = new MarginCollection();
        private readonly StyleCollection styles;
        private readonly LineWrapping lineWrapping;
        private readonly ConfigurationManager configurationManager = new ConfigurationManager();
        private readonly FindReplace findReplace;
        private readonly UndoRedo undoRedo;
        private readonly Selection selection;
        private readonly Clipboard clipboard;
        private readonly LineCollection lines;
        private readonly Scrolling scrolling;

        public event EventHandler<CharAddedEventArgs> CharAdded;

        public Scintilla()
        {
            styles = new StyleCollection(this);
            lineWrapping = new LineWrapping(this);
            findReplace = new FindReplace(this);
            undoRedo = new UndoRedo(this);
            selection = new Selection(this);
            clipboard = new Clipboard(this);
            lines = new LineCollection(this);
            scrolling = new Scrolling(this);
            DetectUrls = false;
            HideSelection = false;
            WordWrap = false;
            AcceptsTab = true;
        }

        /// <summary>The encoding the text is meant to be read and written in.</summary>
        public Encoding Encoding { get; set; } = Encoding.UTF8;

        public MarginCollection Margins => margins;

        public StyleCollection Styles => styles;

        public LineWrapping LineWrapping => lineWrapping;

        public ConfigurationManager ConfigurationManager => configurationManager;

        public FindReplace FindReplace => findReplace;

        public UndoRedo UndoRedo => undoRedo;

        public Selection Selection => selection;

        public Clipboard Clipboard => clipboard;

        public new LineCollection Lines => lines;

        public Scrolling Scrolling => scrolling;

        /// <summary>Setting the text drops the colouring and highlighting of the old text.</summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                ClearFormatting();
            }
        }

        public Range GetRange(int start, int end)
        {
            return new Range(this, start, end);
        }

        internal void ClearFormatting()
        {
            int start = SelectionStart, length = SelectionLength;
            base.SelectAll();
            SelectionColor = ForeColor;
            SelectionBackColor = BackColor;
            SelectionFont = Font;
            Select(start, length);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!e.Handled && !char.IsControl(e.KeyChar))
                CharAdded?.Invoke(this, new CharAddedEventArgs(e.KeyChar));
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class CharAddedEventArgs : EventArgs
    {
        internal CharAddedEventArgs(char ch)
        {
            Ch = ch;
        }

        internal char Ch { get; }
    }
}
