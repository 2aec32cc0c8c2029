// Stand-in for the DotNetBar control suite (DevComponents.DotNetBar), written from this program's calls:
// the bar items (BaseItem and its kinds). Items are components holding SubItems; a bar shows them
// through ToolStrip items built from them, and a click on one of those raises the item's Click.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Base of every bar item.</summary>
    public class BaseItem : Component, IBindableComponent
    {
        private string text;
        private string tooltip;
        private Image image;
        private bool visible = true;
        private bool enabled = true;
        private ControlBindingsCollection bindings;
        private BindingContext bindingContext;
        internal ToolStripItem view;

        public BaseItem()
        {
            SubItems = new SubItemsCollection(this);
        }

        public string Name { get; set; }
        public object Tag { get; set; }
        public object CommandParameter { get; set; }
        public SubItemsCollection SubItems { get; }

        public virtual string Text
        {
            get { return text; }
            set { text = value; Refresh(); }
        }

        public string Tooltip
        {
            get { return tooltip; }
            set { tooltip = value; Refresh(); }
        }

        public Image Image
        {
            get { return image; }
            set { image = value; Refresh(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Refresh(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Refresh(); }
        }

        public string AccessibleName { get; set; }
        public string AccessibleDescription { get; set; }
        public AccessibleRole AccessibleRole { get; set; }
        public string Symbol { get; set; }
        public float SymbolSize { get; set; }
        public Color SymbolColor { get; set; }
        public Color ForeColor { get; set; }
        public bool GlobalItem { get; set; }
        public bool CanCustomize { get; set; }
        public bool BeginGroup { get; set; }
        public bool Stretch { get; set; }
        public eItemAlignment ItemAlignment { get; set; }

        public event EventHandler Click;

        /// <summary>Raises Click as if the user clicked the item.</summary>
        public void RaiseClick()
        {
            OnClick(EventArgs.Empty);
        }

        protected virtual void OnClick(EventArgs e)
        {
            Click?.Invoke(this, e);
        }

        public ControlBindingsCollection DataBindings
        {
            get { return bindings ?? (bindings = new ControlBindingsCollection(this)); }
        }

        public BindingContext BindingContext
        {
            get { return bindingContext ?? (bindingContext = new BindingContext()); }
            set { bindingContext = value; }
        }

        /// <summary>Text as shown: markup tags are left out.</summary>
        internal string DisplayText
        {
            get { return Markup.Strip(Text); }
        }

        /// <summary>Brings the shown ToolStrip item up to date with the item.</summary>
        public void Refresh()
        {
            if (view != null)
                ApplyTo(view);
        }

        internal virtual void ApplyTo(ToolStripItem v)
        {
            v.Text = DisplayText;
            v.Image = image;
            v.ToolTipText = tooltip;
            v.Available = visible;
            v.Enabled = enabled;
        }

        /// <summary>Builds the ToolStrip item that shows this item on a bar or in a drop-down menu.</summary>
        internal virtual ToolStripItem CreateView(bool inMenu)
        {
            ToolStripItem v;
            if (inMenu)
            {
                ToolStripMenuItem m = new ToolStripMenuItem();
                AddViews(m.DropDownItems, SubItems, true);
                v = m;
            }
            else if (SubItems.Count > 0)
            {
                ToolStripDropDownButton d = new ToolStripDropDownButton();
                AddViews(d.DropDownItems, SubItems, true);
                v = d;
            }
            else
            {
                v = new ToolStripButton();
            }
            return Attach(v);
        }

        internal ToolStripItem Attach(ToolStripItem v)
        {
            view = v;
            ApplyTo(v);
            v.Click += delegate { OnViewClick(); };
            return v;
        }

        internal virtual void OnViewClick()
        {
            RaiseClick();
        }

        /// <summary>Adds the views of the items to a ToolStrip collection; containers add their sub items.</summary>
        internal static void AddViews(ToolStripItemCollection target, IEnumerable items, bool inMenu)
        {
            foreach (BaseItem item in items)
            {
                if (item is ItemContainer)
                {
                    AddViews(target, item.SubItems, inMenu);
                    continue;
                }
                if (item.BeginGroup && target.Count > 0)
                    target.Add(new ToolStripSeparator());
                target.Add(item.CreateView(inMenu));
            }
        }

        /// <summary>Shows the sub items as a drop-down menu at a screen point.</summary>
        internal static void ShowMenu(IEnumerable items, Point screenPoint)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            AddViews(menu.Items, items, true);
            menu.Closed += delegate { menu.BeginInvoke((MethodInvoker)menu.Dispose); };
            menu.Show(screenPoint);
        }
    }

    /// <summary>Ordered list of items owned by an item or a bar; tells its owner when it changes.</summary>
    public class SubItemsCollection : Collection<BaseItem>
    {
        internal event EventHandler Changed;

        public SubItemsCollection(object owner)
        {
            Owner = owner;
        }

        public object Owner { get; }

        public void AddRange(BaseItem[] items)
        {
            foreach (BaseItem item in items)
                Items.Add(item);
            OnChanged();
        }

        protected override void InsertItem(int index, BaseItem item)
        {
            base.InsertItem(index, item);
            OnChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            OnChanged();
        }

        protected override void SetItem(int index, BaseItem item)
        {
            base.SetItem(index, item);
            OnChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            OnChanged();
        }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ButtonItem : BaseItem
    {
        public eImagePosition ImagePosition { get; set; }
        public eButtonStyle ButtonStyle { get; set; }
        public int ImagePaddingHorizontal { get; set; }
        public int ImagePaddingVertical { get; set; }
        public int SubItemsExpandWidth { get; set; }
        public eButtonColor ColorTable { get; set; }
        public bool AutoExpandOnClick { get; set; }
        public bool ShowSubItems { get; set; } = true;
        public eHotTrackingStyle HotTrackingStyle { get; set; }

        internal override void ApplyTo(ToolStripItem v)
        {
            base.ApplyTo(v);
            v.TextImageRelation = ImagePosition == eImagePosition.Top ? TextImageRelation.ImageAboveText
                : ImagePosition == eImagePosition.Bottom ? TextImageRelation.TextAboveImage
                : ImagePosition == eImagePosition.Right ? TextImageRelation.TextBeforeImage : TextImageRelation.ImageBeforeText;
        }
    }

    /// <summary>The File button of a ribbon; opens its sub items as a menu.</summary>
    public class Office2007StartButton : ButtonItem
    {
    }

    /// <summary>Text on a bar. Text with an &lt;a href&gt; tag is shown as a link raising MarkupLinkClick.</summary>
    public class LabelItem : BaseItem
    {
        public bool EnableMarkup { get; set; } = true;
        public Font Font { get; set; }
        public int PaddingBottom { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingTop { get; set; }
        public eBorderSide BorderSide { get; set; }
        public eBorderType BorderType { get; set; }

        public event MarkupLinkClickEventHandler MarkupLinkClick;

        /// <summary>Recomputes the item's size after its text changed.</summary>
        public void RecalcSize()
        {
            Refresh();
        }

        internal override ToolStripItem CreateView(bool inMenu)
        {
            if (inMenu)
                return base.CreateView(true);
            return Attach(new ToolStripLabel());
        }

        internal override void ApplyTo(ToolStripItem v)
        {
            base.ApplyTo(v);
            if (!EnableMarkup)
                v.Text = Text;
            if (Font != null)
                v.Font = Font;
            v.Padding = new Padding(PaddingLeft, PaddingTop, 0, PaddingBottom);
            ToolStripLabel label = v as ToolStripLabel;
            if (label != null)
                label.IsLink = EnableMarkup && Markup.FirstLink(Text) != null;
        }

        internal override void OnViewClick()
        {
            string href = EnableMarkup ? Markup.FirstLink(Text) : null;
            if (href != null && MarkupLinkClick != null)
                MarkupLinkClick(this, new MarkupLinkClickEventArgs(Markup.Strip(Text), href));
            RaiseClick();
        }
    }

    /// <summary>On/off switch on a bar.</summary>
    public class SwitchButtonItem : BaseItem
    {
        private bool value;

        public int ButtonWidth { get; set; }
        public Color OnBackColor { get; set; }
        public Font SwitchFont { get; set; }
        public string OnText { get; set; } = "ON";
        public string OffText { get; set; } = "OFF";

        public bool Value
        {
            get { return value; }
            set
            {
                if (this.value == value)
                    return;
                this.value = value;
                Refresh();
            }
        }

        internal override ToolStripItem CreateView(bool inMenu)
        {
            return Attach(inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton());
        }

        internal override void ApplyTo(ToolStripItem v)
        {
            base.ApplyTo(v);
            string state = value ? OnText : OffText;
            v.Text = string.IsNullOrEmpty(Text) ? state : DisplayText + " " + state;
            if (SwitchFont != null)
                v.Font = SwitchFont;
            if (v is ToolStripButton)
                ((ToolStripButton)v).Checked = value;
            else if (v is ToolStripMenuItem)
                ((ToolStripMenuItem)v).Checked = value;
        }

        internal override void OnViewClick()
        {
            Value = !Value;
            RaiseClick();
        }
    }

    /// <summary>Text box on a bar.</summary>
    public class TextBoxItem : BaseItem
    {
        public Color WatermarkColor { get; set; }

        internal override ToolStripItem CreateView(bool inMenu)
        {
            ToolStripTextBox box = new ToolStripTextBox();
            Attach(box);
            box.TextChanged += delegate { Text = box.Text; };
            return box;
        }

        internal override void ApplyTo(ToolStripItem v)
        {
            v.ToolTipText = Tooltip;
            v.Available = Visible;
            v.Enabled = Enabled;
            if (v.Text != (Text ?? ""))
                v.Text = Text;
        }
    }

    /// <summary>Groups items; its sub items are shown in its place.</summary>
    public class ItemContainer : BaseItem
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyle TitleStyle { get; } = new ElementStyle();
        public eOrientation LayoutOrientation { get; set; }
        public int ItemSpacing { get; set; }
        public Size MinimumSize { get; set; }
        public eHorizontalItemsAlignment HorizontalItemAlignment { get; set; }
    }

    public class GalleryContainer : ItemContainer
    {
        public bool EnableGalleryPopup { get; set; }
        public bool MultiLine { get; set; }
        public bool PopupUsesStandardScrollbars { get; set; }
    }

    /// <summary>The customize button of a ribbon's quick access toolbar; it is not shown.</summary>
    public class QatCustomizeItem : BaseItem
    {
        public QatCustomizeItem()
        {
            Visible = false;
        }
    }

    /// <summary>Item of a RadialMenu.</summary>
    public class RadialMenuItem : BaseItem
    {
    }

    /// <summary>Entry of a combo box list.</summary>
    public class ComboBoxItem : BaseItem
    {
        public override string ToString()
        {
            return Text ?? "";
        }
    }

    /// <summary>Tab of a ribbon; checking it shows its panel.</summary>
    public class RibbonTabItem : BaseItem
    {
        private bool isChecked;
        private RibbonPanel panel;

        public RibbonPanel Panel
        {
            get { return panel; }
            set { panel = value; Checked = isChecked; }
        }

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                if (panel != null)
                {
                    panel.Visible = value;
                    if (value)
                        panel.BringToFront();
                }
                Refresh();
            }
        }

        internal override void ApplyTo(ToolStripItem v)
        {
            base.ApplyTo(v);
            ToolStripButton b = v as ToolStripButton;
            if (b != null)
                b.Checked = isChecked;
        }
    }

    /// <summary>Tab of a SuperTabControl; shows its AttachedControl when selected.</summary>
    public class SuperTabItem : BaseItem
    {
        public Control AttachedControl { get; set; }
        public Size FixedTabSize { get; set; }

        internal override void ApplyTo(ToolStripItem v)
        {
            base.ApplyTo(v);
            if (!FixedTabSize.IsEmpty)
                v.AutoSize = false;
            if (!FixedTabSize.IsEmpty)
                v.Size = FixedTabSize;
        }
    }

    /// <summary>Tab of a DotNetBar TabControl.</summary>
    public class TabItem : SuperTabItem
    {
    }

    public delegate void MarkupLinkClickEventHandler(object sender, MarkupLinkClickEventArgs e);

    public class MarkupLinkClickEventArgs : EventArgs
    {
        public MarkupLinkClickEventArgs(string name, string href)
        {
            Name = name;
            HRef = href;
        }

        public string Name { get; }
        public string HRef { get; }
    }

    /// <summary>The small text markup of DotNetBar (HTML-like tags such as &lt;b&gt; and &lt;a href&gt;).</summary>
    internal static class Markup
    {
        private static readonly Regex Tag = new Regex("<[^<>]+>");
        private static readonly Regex Link = new Regex("<a\\s+href\\s*=\\s*[\"']?([^\"'>]*)", RegexOptions.IgnoreCase);

        public static string Strip(string text)
        {
            return text == null ? null : System.Net.WebUtility.HtmlDecode(Tag.Replace(text, ""));
        }

        public static string FirstLink(string text)
        {
            Match m = text == null ? Match.Empty : Link.Match(text);
            return m.Success ? m.Groups[1].Value : null;
        }
    }
}
