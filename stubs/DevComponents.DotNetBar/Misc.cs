// Stand-in for the DotNetBar control suite (DevComponents.DotNetBar and its .Metro, .Metro.ColorTables,
// .Events, .Rendering and .Validator namespaces), written from this program's calls: enums, style
// settings, tooltips, the style manager, renderer colour tables and validators.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eCornerType { Inherit, Square, Rounded, Diagonal }

    public enum eDotNetBarStyle { OfficeXP, Office2000, VS2005, Office2003, Office2007, Windows7, Office2010, StyleManagerControlled, Metro, StyleManager }

    public enum eButtonColor { Blue, BlueWithBackground, Orange, OrangeWithBackground }

    public enum eImagePosition { Left, Right, Top, Bottom }

    public enum eButtonStyle { Default, TextOnlyAlways, ImageAndText }

    public enum eItemAlignment { Near, Center, Far }

    public enum eStyle { Office2007Blue, Metro }

    public enum eTooltipColor { Default, Blue, Yellow, Green, Red, Purple, Cyan, Orange, Magenta, BlueMist, PurpleMist, Tan, Lemon, Apple, Teal, Silver, Gray, System }

    public enum eSymbolSet { Awesome, Material }

    public enum eButtonTextAlignment { Left, Center, Right }

    public enum eColorSchemePart
    {
        None, PanelBackground, PanelBackground2, PanelBorder, PanelText, BarDockedBorder, ItemHotBackground, ItemHotPressedBackground
    }

    public enum eBorderType { None, SingleLine = 1, Etched = 5 }

    public enum eStyleBorderType { None, Solid }

    public enum eStyleTextAlignment { Near, Center, Far }

    public enum eCheckBoxStyle { CheckBox, RadioButton }

    public enum eCollapseDirection { LeftToRight, RightToLeft, TopToBottom, BottomToTop }

    public enum eShortcut { None }

    public enum eSuperTabStyle { Office2007, Office2010BackstageBlue }

    public enum eTabStripAlignment { Top, Bottom, Left, Right }

    public enum eOrientation { Horizontal, Vertical }

    public enum eHorizontalItemsAlignment { Left, Center, Right }

    public enum eHotTrackingStyle { Default, None, Image }

    [Flags]
    public enum eBorderSide { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8 }

    public enum eSplitterStyle { Office2003, Office2007 }

    /// <summary>Look of an element (background, border, text); settings only.</summary>
    public class ElementStyle
    {
        public string Class { get; set; }
        public eCornerType CornerType { get; set; }
        public int CornerDiameter { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public int BorderTopWidth { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
    }

    /// <summary>A colour given directly or as a part of the colour scheme.</summary>
    public class ColorEx
    {
        public Color Color { get; set; }
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    /// <summary>Look of a panel (PanelEx, ExpandablePanel); settings only.</summary>
    public class ItemStyle
    {
        public StringAlignment Alignment { get; set; }
        public ColorEx BackColor1 { get; } = new ColorEx();
        public ColorEx BackColor2 { get; } = new ColorEx();
        public ColorEx BorderColor { get; } = new ColorEx();
        public ColorEx ForeColor { get; } = new ColorEx();
        public eBorderType Border { get; set; }
        public int GradientAngle { get; set; }
    }

    /// <summary>Content of a tooltip.</summary>
    public class SuperTooltipInfo
    {
        public SuperTooltipInfo(string headerText, string footerText, string bodyText, Image bodyImage, Image footerImage, eTooltipColor color)
            : this(headerText, footerText, bodyText, bodyImage, footerImage, color, true, true, Size.Empty)
        {
        }

        public SuperTooltipInfo(string headerText, string footerText, string bodyText, Image bodyImage, Image footerImage, eTooltipColor color,
            bool headerVisible, bool footerVisible, Size customSize)
        {
            HeaderText = headerText;
            FooterText = footerText;
            BodyText = bodyText;
            BodyImage = bodyImage;
            FooterImage = footerImage;
            Color = color;
            HeaderVisible = headerVisible;
            FooterVisible = footerVisible;
            CustomSize = customSize;
        }

        public string HeaderText { get; set; }
        public string FooterText { get; set; }
        public string BodyText { get; set; }
        public Image BodyImage { get; set; }
        public Image FooterImage { get; set; }
        public eTooltipColor Color { get; set; }
        public bool HeaderVisible { get; set; }
        public bool FooterVisible { get; set; }
        public Size CustomSize { get; set; }
    }

    /// <summary>
    /// Attaches tooltips to controls and items: controls get a Windows Forms tooltip, bar items show it
    /// on their ToolStrip item; every attached info can be read back.
    /// </summary>
    public class SuperTooltip : Component
    {
        private readonly ToolTip tip = new ToolTip();
        private readonly Dictionary<IComponent, SuperTooltipInfo> infos = new Dictionary<IComponent, SuperTooltipInfo>();

        public SuperTooltipInfo DefaultTooltipSettings { get; set; }
        public string LicenseKey { get; set; }

        public void SetSuperTooltip(IComponent component, SuperTooltipInfo info)
        {
            if (info == null)
                infos.Remove(component);
            else
                infos[component] = info;
            string text = info == null ? null : Compose(info);
            Control control = component as Control;
            if (control != null)
            {
                tip.ToolTipTitle = info != null && info.HeaderVisible ? info.HeaderText ?? "" : "";
                tip.SetToolTip(control, text);
            }
            BaseItem item = component as BaseItem;
            if (item != null)
                item.Tooltip = text;
        }

        public SuperTooltipInfo GetSuperTooltip(IComponent component)
        {
            SuperTooltipInfo info;
            return infos.TryGetValue(component, out info) ? info : null;
        }

        private static string Compose(SuperTooltipInfo info)
        {
            string text = Markup.Strip(info.BodyText) ?? "";
            if (info.HeaderVisible && !string.IsNullOrEmpty(info.HeaderText) && !(text.Length > 0 && text == info.HeaderText))
                text = Markup.Strip(info.HeaderText) + (text.Length > 0 ? Environment.NewLine + text : "");
            if (info.FooterVisible && !string.IsNullOrEmpty(info.FooterText))
                text += Environment.NewLine + Markup.Strip(info.FooterText);
            return text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                tip.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>Application-wide style settings.</summary>
    public class StyleManager : Component
    {
        public StyleManager(IContainer container)
        {
            container.Add(this);
        }

        public eStyle ManagerStyle { get; set; }
        public Metro.ColorTables.MetroColorGeneratorParameters MetroColorParameters { get; set; }
    }
}

namespace DevComponents.DotNetBar.Metro.ColorTables
{
    /// <summary>The two colours a Metro colour scheme is made from.</summary>
    public class MetroColorGeneratorParameters
    {
        public MetroColorGeneratorParameters(Color canvasColor, Color baseColor)
        {
            CanvasColor = canvasColor;
            BaseColor = baseColor;
        }

        public Color CanvasColor { get; }
        public Color BaseColor { get; }
    }
}

namespace DevComponents.DotNetBar.Events
{
    public delegate void CancelableEventSourceHandler(object sender, CancelableEventSourceArgs e);

    public class CancelableEventSourceArgs : CancelEventArgs
    {
        public CancelableEventSourceArgs(object source)
        {
            Source = source;
        }

        public object Source { get; }
    }
}

namespace DevComponents.DotNetBar.Rendering
{
    public class BaseRenderer
    {
    }

    /// <summary>The renderer used by all DotNetBar controls.</summary>
    public static class GlobalManager
    {
        public static BaseRenderer Renderer { get; set; } = new Office2007Renderer();
    }

    public class Office2007Renderer : BaseRenderer
    {
        public Office2007ColorTable ColorTable { get; set; } = new Office2007ColorTable();
    }

    public class Office2007ColorTable
    {
        public ButtonItemColorTables ButtonItemColors { get; } = new ButtonItemColorTables();
    }

    /// <summary>Button colour tables by colour name (a name of eButtonColor); made on first use.</summary>
    public class ButtonItemColorTables
    {
        private readonly Dictionary<string, Office2007ButtonItemColorTable> tables = new Dictionary<string, Office2007ButtonItemColorTable>();

        public Office2007ButtonItemColorTable this[string name]
        {
            get
            {
                Office2007ButtonItemColorTable table;
                if (!tables.TryGetValue(name, out table))
                    tables[name] = table = new Office2007ButtonItemColorTable { Name = name };
                return table;
            }
        }
    }

    public class Office2007ButtonItemColorTable
    {
        public string Name { get; set; }
        public Office2007ButtonItemStateColorTable Default { get; set; } = new Office2007ButtonItemStateColorTable();
        public Office2007ButtonItemStateColorTable Disabled { get; set; } = new Office2007ButtonItemStateColorTable();
    }

    public class Office2007ButtonItemStateColorTable
    {
        public int OuterBorderWidth { get; set; } = 1;
    }
}

namespace DevComponents.DotNetBar.Validator
{
    public enum eHighlightColor { None, Red }

    /// <summary>Settings of a required-field rule (this program sets only its message and colour).</summary>
    public class RequiredFieldValidator
    {
        public RequiredFieldValidator(string errorMessage)
        {
            ErrorMessage = errorMessage;
        }

        public string ErrorMessage { get; set; }
        public eHighlightColor HighlightColor { get; set; }
    }

    /// <summary>Settings of a regular-expression rule (this program sets only its message and colour).</summary>
    public class RegularExpressionValidator
    {
        public string ErrorMessage { get; set; }
        public eHighlightColor HighlightColor { get; set; }
    }
}
