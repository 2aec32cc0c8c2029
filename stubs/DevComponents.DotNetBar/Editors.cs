// Stand-in for the DotNetBar control suite (DevComponents.Editors, DevComponents.DotNetBar.Editors),
// written from this program's calls: combo box entries and the number inputs.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.Editors
{
    /// <summary>Entry of a ComboBoxEx list; a component so that a SuperTooltip can be attached to it.</summary>
    public class ComboItem : Component
    {
        public string Text { get; set; }
        public object Tag { get; set; }
        public Color BackColor { get; set; }
        public StringAlignment TextAlignment { get; set; }
        public HorizontalAlignment ImagePosition { get; set; }
        public Image Image { get; set; }
        public int ImageIndex { get; set; } = -1;

        public override string ToString()
        {
            return Text ?? "";
        }
    }

    /// <summary>The free-text button of an input control.</summary>
    public class InputButtonSettings
    {
        public eShortcut Shortcut { get; set; }
    }

    /// <summary>Whole-number input with up/down buttons.</summary>
    public class IntegerInput : NumericUpDown
    {
        public IntegerInput()
        {
            Minimum = int.MinValue;
            Maximum = int.MaxValue;
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public InputButtonSettings ButtonFreeText { get; } = new InputButtonSettings();
        public bool ShowUpDown { get; set; }
        public bool LockUpdateChecked { get; set; }

        public new int Value
        {
            get { return (int)base.Value; }
            set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }

        public int MinValue
        {
            get { return (int)Minimum; }
            set { Minimum = value; }
        }

        public int MaxValue
        {
            get { return (int)Maximum; }
            set { Maximum = value; }
        }
    }

    /// <summary>Decimal-number input with up/down buttons.</summary>
    public class DoubleInput : NumericUpDown
    {
        public DoubleInput()
        {
            Minimum = decimal.MinValue;
            Maximum = decimal.MaxValue;
            DecimalPlaces = 2;
        }

        public new double Value
        {
            get { return (double)base.Value; }
            set { base.Value = Math.Max(Minimum, Math.Min(Maximum, (decimal)value)); }
        }
    }
}

namespace DevComponents.DotNetBar.Editors
{
    // Imported by ReportErrorForm, which uses none of its types; a namespace exists only with a type in it.
    internal static class NamespaceMarker
    {
    }
}
