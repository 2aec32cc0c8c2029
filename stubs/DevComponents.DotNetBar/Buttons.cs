// Stand-in for the DotNetBar control suite (DevComponents.DotNetBar and .Controls), written from this
// program's calls: the plain controls (buttons, labels, check boxes, text and combo boxes, progress bar,
// group panel, grid button column) and the desktop alert.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Button; with sub items and AutoExpandOnClick a click opens them as a menu.</summary>
    public class ButtonX : Button
    {
        private string tooltip;

        public ButtonX()
        {
            SubItems = new SubItemsCollection(this);
        }

        public SubItemsCollection SubItems { get; }
        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public string Symbol { get; set; }
        public Color SymbolColor { get; set; }
        public float SymbolSize { get; set; }
        public eSymbolSet SymbolSet { get; set; }
        public bool Checked { get; set; }
        public bool AutoExpandOnClick { get; set; }
        public bool SplitButton { get; set; }
        public int ImageTextSpacing { get; set; }

        public string Tooltip
        {
            get { return tooltip; }
            set { tooltip = value; SharedToolTip.Instance.SetToolTip(this, value); }
        }

        public eButtonTextAlignment TextAlignment
        {
            get
            {
                return TextAlign == ContentAlignment.MiddleLeft ? eButtonTextAlignment.Left
                    : TextAlign == ContentAlignment.MiddleRight ? eButtonTextAlignment.Right : eButtonTextAlignment.Center;
            }
            set
            {
                TextAlign = value == eButtonTextAlignment.Left ? ContentAlignment.MiddleLeft
                    : value == eButtonTextAlignment.Right ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter;
            }
        }

        protected override void OnClick(EventArgs e)
        {
            if (SubItems.Count > 0 && AutoExpandOnClick)
                BaseItem.ShowMenu(SubItems, PointToScreen(new Point(0, Height)));
            else
                base.OnClick(e);
        }
    }

    /// <summary>Label; DotNetBar markup in Text is shown without tags and a click on a link raises MarkupLinkClick.</summary>
    public class LabelX : Label
    {
        public LabelX()
        {
            AutoSize = false;
            TextAlign = ContentAlignment.MiddleLeft;
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public bool AntiAlias { get; set; }
        public bool WordWrap { get; set; }

        public int PaddingLeft
        {
            get { return Padding.Left; }
            set { Padding = new Padding(value, Padding.Top, Padding.Right, Padding.Bottom); }
        }

        public int PaddingTop
        {
            get { return Padding.Top; }
            set { Padding = new Padding(Padding.Left, value, Padding.Right, Padding.Bottom); }
        }

        public StringAlignment TextAlignment
        {
            get { return Horizontal(TextAlign); }
            set { TextAlign = Align(value, TextLineAlignment); }
        }

        public StringAlignment TextLineAlignment
        {
            get { return Vertical(TextAlign); }
            set { TextAlign = Align(TextAlignment, value); }
        }

        public event MarkupLinkClickEventHandler MarkupLinkClick;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Cursor = Markup.FirstLink(Text) != null ? Cursors.Hand : Cursors.Default;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            string href = Markup.FirstLink(Text);
            if (href != null && MarkupLinkClick != null)
                MarkupLinkClick(this, new MarkupLinkClickEventArgs(Markup.Strip(Text), href));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Text == null || Text.IndexOf('<') < 0)
            {
                base.OnPaint(e);
                return;
            }
            // Markup: draw the text without its tags, links underlined.
            Rectangle r = new Rectangle(Padding.Left, Padding.Top, Width - Padding.Horizontal, Height - Padding.Vertical);
            if (Image != null)
                e.Graphics.DrawImage(Image, 0, (Height - Image.Height) / 2);
            TextFormatFlags flags = TextFormatFlags.WordBreak
                | (TextAlignment == StringAlignment.Center ? TextFormatFlags.HorizontalCenter : TextAlignment == StringAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left)
                | (TextLineAlignment == StringAlignment.Center ? TextFormatFlags.VerticalCenter : TextLineAlignment == StringAlignment.Far ? TextFormatFlags.Bottom : TextFormatFlags.Top);
            bool link = Markup.FirstLink(Text) != null;
            using (Font f = new Font(Font, link ? FontStyle.Underline : Font.Style))
                TextRenderer.DrawText(e.Graphics, Markup.Strip(Text), f, r, link ? Color.RoyalBlue : ForeColor, flags);
        }

        private static StringAlignment Horizontal(ContentAlignment a)
        {
            int v = (int)a;
            return (v & 0x111) != 0 ? StringAlignment.Near : (v & 0x222) != 0 ? StringAlignment.Center : StringAlignment.Far;
        }

        private static StringAlignment Vertical(ContentAlignment a)
        {
            int v = (int)a;
            return (v & 0x7) != 0 ? StringAlignment.Near : (v & 0x70) != 0 ? StringAlignment.Center : StringAlignment.Far;
        }

        private static ContentAlignment Align(StringAlignment horizontal, StringAlignment vertical)
        {
            int row = vertical == StringAlignment.Near ? 0 : vertical == StringAlignment.Center ? 4 : 8;
            return (ContentAlignment)((int)horizontal == 0 ? 1 << row : (int)horizontal == 1 ? 2 << row : 4 << row);
        }
    }

    /// <summary>One ToolTip shared by the controls that have a Tooltip property.</summary>
    internal static class SharedToolTip
    {
        public static readonly ToolTip Instance = new ToolTip();
    }
}

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>Check box; with CheckBoxStyle RadioButton it acts as a radio button among its siblings.</summary>
    public class CheckBoxX : CheckBox
    {
        private eCheckBoxStyle style;

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public object CheckValue { get; set; }
        public eDotNetBarStyle Style { get; set; }

        public eCheckBoxStyle CheckBoxStyle
        {
            get { return style; }
            set { style = value; AutoCheck = value != eCheckBoxStyle.RadioButton; }
        }

        protected override void OnClick(EventArgs e)
        {
            if (style == eCheckBoxStyle.RadioButton)
                Checked = true;
            base.OnClick(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (Checked && style == eCheckBoxStyle.RadioButton && Parent != null)
            {
                foreach (Control c in Parent.Controls)
                {
                    CheckBoxX other = c as CheckBoxX;
                    if (other != null && other != this && other.style == eCheckBoxStyle.RadioButton)
                        other.Checked = false;
                }
            }
            base.OnCheckedChanged(e);
        }
    }

    /// <summary>Text box with style settings.</summary>
    public class TextBoxX : TextBox
    {
        public ElementStyle Border { get; } = new ElementStyle();
        public Color DisabledBackColor { get; set; }
        public bool PreventEnterBeep { get; set; }
        public string WatermarkText { get; set; }
    }

    /// <summary>Combo box that draws ComboItem entries (text, image, back colour) when owner-drawn.</summary>
    public class ComboBoxEx : ComboBox
    {
        public eDotNetBarStyle Style { get; set; }
        public string WatermarkText { get; set; }
        public bool PreventEnterBeep { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                object item = Items[e.Index];
                DevComponents.Editors.ComboItem ci = item as DevComponents.Editors.ComboItem;
                Rectangle r = e.Bounds;
                if (ci != null && !ci.BackColor.IsEmpty && (e.State & DrawItemState.Selected) == 0)
                    using (Brush b = new SolidBrush(ci.BackColor))
                        e.Graphics.FillRectangle(b, r);
                if (ci != null && ci.Image != null)
                {
                    int w = Math.Min(ci.Image.Width, r.Height);
                    Rectangle ir = ci.ImagePosition == HorizontalAlignment.Right ? new Rectangle(r.Right - w, r.Top, w, w) : new Rectangle(r.Left, r.Top, w, w);
                    e.Graphics.DrawImage(ci.Image, ir);
                    if (ci.ImagePosition != HorizontalAlignment.Right)
                        r = new Rectangle(r.Left + w + 2, r.Top, r.Width - w - 2, r.Height);
                }
                TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis
                    | (ci != null && ci.TextAlignment == StringAlignment.Center ? TextFormatFlags.HorizontalCenter
                       : ci != null && ci.TextAlignment == StringAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left);
                TextRenderer.DrawText(e.Graphics, GetItemText(item), e.Font ?? Font, r, (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : ForeColor, flags);
            }
            e.DrawFocusRectangle();
        }
    }

    /// <summary>Progress bar with style settings.</summary>
    public class ProgressBarX : ProgressBar
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
    }

    /// <summary>Group box with style settings.</summary>
    public class GroupPanel : GroupBox
    {
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public Color DisabledBackColor { get; set; }
        public bool DrawTitleBox { get; set; }
        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
    }

    /// <summary>DataGridView button column with style settings.</summary>
    public class DataGridViewButtonXColumn : DataGridViewButtonColumn
    {
        public eButtonColor ColorTable { get; set; }
        public Image Image { get; set; }
        public eDotNetBarStyle Style { get; set; }
    }

    public enum eDesktopAlertColor { Default, DarkRed, Black, Gray, BlueGray, Blue, Orange, Gold, DarkBlue, Green, Red }

    public enum eAlertPosition { TopLeft, TopRight, BottomRight, BottomLeft }

    /// <summary>Small borderless window that shows a message in a screen corner for some seconds.</summary>
    public static class DesktopAlert
    {
        private static readonly Color[] Colors =
        {
            Color.FromArgb(60, 60, 60), Color.DarkRed, Color.Black, Color.Gray, Color.SlateGray, Color.FromArgb(0, 114, 198),
            Color.DarkOrange, Color.Goldenrod, Color.DarkBlue, Color.ForestGreen, Color.Red
        };

        public static void Show(string text, string symbol, eSymbolSet symbolSet, Color symbolColor, eDesktopAlertColor alertColor,
            eAlertPosition position, int alertDurationSeconds, long alertId, Action<long> alertClickAction)
        {
            Form alert = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                ShowInTaskbar = false,
                TopMost = true,
                StartPosition = FormStartPosition.Manual,
                Size = new Size(360, 100),
                BackColor = (int)alertColor >= 0 && (int)alertColor < Colors.Length ? Colors[(int)alertColor] : Colors[0],
            };
            Label label = new Label
            {
                Dock = DockStyle.Fill,
                ForeColor = Color.White,
                Padding = new Padding(10),
                TextAlign = ContentAlignment.MiddleLeft,
                Text = Markup.Strip(text),
            };
            alert.Controls.Add(label);
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            int x = position == eAlertPosition.TopLeft || position == eAlertPosition.BottomLeft ? area.Left + 8 : area.Right - alert.Width - 8;
            int y = position == eAlertPosition.TopLeft || position == eAlertPosition.TopRight ? area.Top + 8 : area.Bottom - alert.Height - 8;
            alert.Location = new Point(x, y);
            Timer timer = new Timer { Interval = Math.Max(1, alertDurationSeconds) * 1000 };
            timer.Tick += delegate { timer.Dispose(); alert.Close(); };
            label.Click += delegate
            {
                alertClickAction?.Invoke(alertId);
                alert.Close();
            };
            alert.FormClosed += delegate { timer.Dispose(); alert.Dispose(); };
            alert.Show();
            timer.Start();
        }
    }
}
