// Stand-in for ScintillaNET's FindReplace (ScintillaNET 2.x API): finding text in a Scintilla control,
// highlighting the finds and the Find dialog.
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ScintillaNET
{
    public class FindReplace
    {
        private readonly Scintilla scintilla;

        internal FindReplace(Scintilla scintilla)
        {
            this.scintilla = scintilla;
        }

        /// <summary>Back colour that HighlightAll gives the ranges.</summary>
        internal Color HighlightColor { get; set; } = Color.Yellow;

        /// <summary>Fore colour that HighlightAll gives the ranges; Mono's RichTextBox draws no back colour.</summary>
        internal Color HighlightForeColor { get; set; } = Color.Red;

        public List<Range> FindAll(Regex regex)
        {
            var ranges = new List<Range>();
            foreach (Match m in regex.Matches(scintilla.Text))
                ranges.Add(new Range(scintilla, m.Index, m.Index + m.Length));
            return ranges;
        }

        /// <summary>Finds the next occurrence of <paramref name="text"/> after the selection (wrapping
        /// round to the start) and selects it; null when there is none.</summary>
        internal Range FindNext(string text)
        {
            if (string.IsNullOrEmpty(text))
                return null;
            string all = scintilla.Text;
            int from = scintilla.SelectionStart + scintilla.SelectionLength;
            int at = all.IndexOf(text, from, System.StringComparison.CurrentCultureIgnoreCase);
            if (at < 0)
                at = all.IndexOf(text, 0, System.StringComparison.CurrentCultureIgnoreCase);
            if (at < 0)
                return null;
            var range = new Range(scintilla, at, at + text.Length);
            range.Select();
            scintilla.ScrollToCaret();
            return range;
        }

        public void HighlightAll(IList<Range> ranges)
        {
            foreach (Range range in ranges)
                range.Paint(HighlightForeColor, HighlightColor, null);
        }

        /// <summary>Shows the non-modal Find window for this control.</summary>
        public void ShowFind()
        {
            var form = new Form
            {
                Text = "Find",
                FormBorderStyle = FormBorderStyle.FixedToolWindow,
                StartPosition = FormStartPosition.CenterParent,
                ClientSize = new Size(320, 40),
                ShowInTaskbar = false
            };
            var box = new TextBox { Location = new Point(8, 10), Width = 210, Text = scintilla.SelectedText };
            var next = new Button { Location = new Point(228, 8), Width = 84, Text = "Find Next" };
            next.Click += (s, e) =>
            {
                if (FindNext(box.Text) == null)
                    MessageBox.Show(form, "\"" + box.Text + "\" was not found.", form.Text);
            };
            form.AcceptButton = next;
            form.Controls.Add(box);
            form.Controls.Add(next);
            form.Show(scintilla.FindForm());
        }
    }
}
