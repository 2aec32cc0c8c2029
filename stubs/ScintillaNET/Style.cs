// Stand-in for ScintillaNET's Style and StyleCollection (ScintillaNET 2.x API). A style is a set of
// colours and a font; Range.SetStyle puts it on text. The Default style is the control's own look.
using System.Collections.Generic;
using System.Drawing;

namespace ScintillaNET
{
    public class Style
    {
        private readonly Scintilla scintilla;
        private readonly bool isDefault;
        private Color foreColor, backColor;
        private string fontName;
        private float size;

        internal Style(Scintilla scintilla, bool isDefault)
        {
            this.scintilla = scintilla;
            this.isDefault = isDefault;
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; if (isDefault) scintilla.ForeColor = value; }
        }

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; if (isDefault) scintilla.BackColor = value; }
        }

        public string FontName
        {
            get { return fontName ?? scintilla.Font.Name; }
            set { fontName = value; ApplyFont(); }
        }

        public float Size
        {
            get { return size > 0 ? size : scintilla.Font.Size; }
            set { size = value; ApplyFont(); }
        }

        /// <summary>The font of the style, or null when it keeps the control's font.</summary>
        internal Font Font => fontName == null && size <= 0 ? null : new Font(FontName, Size);

        private void ApplyFont()
        {
            if (isDefault)
                scintilla.Font = Font;
        }
    }

    public class StyleCollection
    {
        // Style numbers of the predefined styles, as Scintilla numbers them.
        private const int DefaultStyle = 32, LineNumberStyle = 33, BraceLightStyle = 34, BraceBadStyle = 35,
            ControlCharStyle = 36, IndentGuideStyle = 37, CallTipStyle = 38, LastPredefinedStyle = 39, MaxStyle = 255;

        private readonly Scintilla scintilla;
        private readonly Dictionary<int, Style> styles = new Dictionary<int, Style>();

        internal StyleCollection(Scintilla scintilla)
        {
            this.scintilla = scintilla;
        }

        public Style this[int index]
        {
            get
            {
                Style style;
                if (!styles.TryGetValue(index, out style))
                    styles[index] = style = new Style(scintilla, index == DefaultStyle);
                return style;
            }
        }

        public Style Default => this[DefaultStyle];
        public Style LineNumber => this[LineNumberStyle];
        public Style BraceLight => this[BraceLightStyle];
        public Style BraceBad => this[BraceBadStyle];
        public Style ControlChar => this[ControlCharStyle];
        public Style IndentGuide => this[IndentGuideStyle];
        public Style CallTip => this[CallTipStyle];
        public Style LastPredefined => this[LastPredefinedStyle];
        public Style Max => this[MaxStyle];
    }
}
