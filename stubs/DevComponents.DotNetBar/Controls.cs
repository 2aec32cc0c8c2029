// Stand-in for the DotNetBar control suite (DevComponents.DotNetBar), written from this program's calls:
// the bars (item hosts), tab controls, panels and the radial menu. Each is a Windows Forms control.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Events;

namespace DevComponents.DotNetBar
{
    /// <summary>A control that shows a list of items on a ToolStrip.</summary>
    public class ItemControl : Control
    {
        internal readonly ToolStrip Strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top };

        public ItemControl()
        {
            Items = new SubItemsCollection(this);
            Items.Changed += delegate { RebuildStrip(); };
            Controls.Add(Strip);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public SubItemsCollection Items { get; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public bool ContainerControlProcessDialogKey { get; set; }
        public string LicenseKey { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public bool DragDropSupport { get; set; }

        /// <summary>Builds the ToolStrip items again from Items.</summary>
        internal virtual void RebuildStrip()
        {
            Strip.Items.Clear();
            BaseItem.AddViews(Strip.Items, Items, false);
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            Strip.BackColor = BackColor;
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            Strip.ForeColor = ForeColor;
        }
    }

    /// <summary>Bar of items (ribbon group).</summary>
    public class RibbonBar : ItemControl
    {
        public bool AutoOverflowEnabled { get; set; }
        public ElementStyle BackgroundMouseOverStyle { get; } = new ElementStyle();
        public ElementStyle TitleStyle { get; } = new ElementStyle();
        public ElementStyle TitleStyleMouseOver { get; } = new ElementStyle();
    }

    /// <summary>Texts of the ribbon's system menus.</summary>
    public class RibbonLocalization
    {
        public string MaximizeRibbonText { get; set; }
        public string MinimizeRibbonText { get; set; }
        public string QatAddItemText { get; set; }
        public string QatCustomizeMenuLabel { get; set; }
        public string QatCustomizeText { get; set; }
        public string QatDialogAddButton { get; set; }
        public string QatDialogCancelButton { get; set; }
        public string QatDialogCaption { get; set; }
        public string QatDialogCategoriesLabel { get; set; }
        public string QatDialogOkButton { get; set; }
        public string QatDialogPlacementCheckbox { get; set; }
        public string QatDialogRemoveButton { get; set; }
        public string QatPlaceAboveRibbonText { get; set; }
        public string QatPlaceBelowRibbonText { get; set; }
        public string QatRemoveItemText { get; set; }
    }

    /// <summary>
    /// Ribbon: a strip with the quick access items and the tabs (RibbonTabItem) on top; the checked tab's
    /// RibbonPanel fills the rest.
    /// </summary>
    public class RibbonControl : ItemControl
    {
        public RibbonControl()
        {
            QuickToolbarItems = new SubItemsCollection(this);
            QuickToolbarItems.Changed += delegate { RebuildStrip(); };
        }

        public SubItemsCollection QuickToolbarItems { get; }
        public bool CaptionVisible { get; set; }
        public Font KeyTipsFont { get; set; }
        public int TabGroupHeight { get; set; }
        public RibbonLocalization SystemText { get; } = new RibbonLocalization();

        internal override void RebuildStrip()
        {
            Strip.Items.Clear();
            BaseItem.AddViews(Strip.Items, QuickToolbarItems, false);
            if (Strip.Items.Count > 0)
                Strip.Items.Add(new ToolStripSeparator());
            foreach (BaseItem item in Items)
            {
                ToolStripItem view = item.CreateView(false);
                RibbonTabItem tab = item as RibbonTabItem;
                if (tab != null)
                    view.Click += delegate { Select(tab); };
                Strip.Items.Add(view);
            }
        }

        private void Select(RibbonTabItem selected)
        {
            foreach (BaseItem item in Items)
            {
                RibbonTabItem tab = item as RibbonTabItem;
                if (tab != null && tab != selected)
                    tab.Checked = false;
            }
            selected.Checked = true;
        }
    }

    /// <summary>Panel shown under a ribbon tab.</summary>
    public class RibbonPanel : PanelControl
    {
    }

    /// <summary>Base of the DotNetBar panels; a Windows Forms panel with style settings.</summary>
    public class PanelControl : Panel
    {
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public Color DisabledBackColor { get; set; }
        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
    }

    /// <summary>Panel that also shows its Text.</summary>
    public class PanelEx : Panel
    {
        public PanelEx()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public Color DisabledBackColor { get; set; }
        public ItemStyle Style { get; } = new ItemStyle();

        [Browsable(true)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Style.Border != eBorderType.None)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak;
            if (Style.Alignment == StringAlignment.Center)
                flags |= TextFormatFlags.HorizontalCenter;
            else if (Style.Alignment == StringAlignment.Far)
                flags |= TextFormatFlags.Right;
            TextRenderer.DrawText(e.Graphics, Markup.Strip(Text), Font, ClientRectangle, ForeColor, flags);
        }
    }

    /// <summary>Panel with a title bar; clicking the title expands or collapses it.</summary>
    public class ExpandablePanel : PanelEx
    {
        private const int TitleHeight = 26;
        private bool expanded = true;
        private string titleText;

        public ExpandablePanel()
        {
            Padding = new Padding(0, TitleHeight, 0, 0);
        }

        public eCollapseDirection CollapseDirection { get; set; }
        public Rectangle ExpandedBounds { get; set; }
        public bool ExpandOnTitleClick { get; set; } = true;
        public bool HideControlsWhenCollapsed { get; set; }
        public ItemStyle TitleStyle { get; } = new ItemStyle();

        public string TitleText
        {
            get { return titleText; }
            set { titleText = value; Invalidate(); }
        }

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (expanded == value)
                    return;
                expanded = value;
                if (!value)
                {
                    ExpandedBounds = Bounds;
                    Height = TitleHeight;
                }
                else if (!ExpandedBounds.IsEmpty)
                {
                    Height = ExpandedBounds.Height;
                }
                if (HideControlsWhenCollapsed)
                    foreach (Control c in Controls)
                        c.Visible = value;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle title = new Rectangle(0, 0, Width, TitleHeight);
            e.Graphics.FillRectangle(SystemBrushes.ControlLight, title);
            ControlPaint.DrawBorder(e.Graphics, title, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            TextRenderer.DrawText(e.Graphics, (expanded ? "\u25B2 " : "\u25BC ") + Markup.Strip(titleText), Font, title, ForeColor,
                TextFormatFlags.VerticalCenter | (TitleStyle.Alignment == StringAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left));
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (ExpandOnTitleClick && e.Y < TitleHeight)
                Expanded = !Expanded;
        }
    }

    /// <summary>Splitter with style settings.</summary>
    public class ExpandableSplitter : Splitter
    {
        public Color BackColor2 { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public Color ExpandFillColor { get; set; }
        public eColorSchemePart ExpandFillColorSchemePart { get; set; }
        public Color ExpandLineColor { get; set; }
        public eColorSchemePart ExpandLineColorSchemePart { get; set; }
        public Color GripDarkColor { get; set; }
        public eColorSchemePart GripDarkColorSchemePart { get; set; }
        public Color GripLightColor { get; set; }
        public eColorSchemePart GripLightColorSchemePart { get; set; }
        public Color HotBackColor { get; set; }
        public Color HotBackColor2 { get; set; }
        public eColorSchemePart HotBackColor2SchemePart { get; set; }
        public eColorSchemePart HotBackColorSchemePart { get; set; }
        public Color HotExpandFillColor { get; set; }
        public eColorSchemePart HotExpandFillColorSchemePart { get; set; }
        public Color HotExpandLineColor { get; set; }
        public eColorSchemePart HotExpandLineColorSchemePart { get; set; }
        public Color HotGripDarkColor { get; set; }
        public eColorSchemePart HotGripDarkColorSchemePart { get; set; }
        public Color HotGripLightColor { get; set; }
        public eColorSchemePart HotGripLightColorSchemePart { get; set; }
        public eSplitterStyle Style { get; set; }
    }

    /// <summary>The control box (menu and close buttons) of a SuperTabControl.</summary>
    public class SuperTabControlBox : BaseItem
    {
        public BaseItem CloseBox { get; } = new BaseItem();
        public BaseItem MenuBox { get; } = new BaseItem();
    }

    /// <summary>
    /// Tab control: a strip of SuperTabItem buttons (on the left or on top); the selected tab's
    /// AttachedControl is shown, the others are hidden.
    /// </summary>
    public class SuperTabControl : Control, ISupportInitialize
    {
        private readonly ToolStrip strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top };
        private int selectedIndex = -1;
        private eTabStripAlignment alignment = eTabStripAlignment.Top;
        private bool initializing;

        public SuperTabControl()
        {
            Tabs = new SubItemsCollection(this);
            Tabs.Changed += delegate { Rebuild(); };
            Controls.Add(strip);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public SubItemsCollection Tabs { get; }
        public SuperTabControlBox ControlBox { get; } = new SuperTabControlBox();
        public Size FixedTabSize { get; set; }
        public bool ReorderTabsEnabled { get; set; }
        public Font SelectedTabFont { get; set; }
        public int TabHorizontalSpacing { get; set; }
        public int TabVerticalSpacing { get; set; }
        public eSuperTabStyle TabStyle { get; set; }

        public eTabStripAlignment TabAlignment
        {
            get { return alignment; }
            set
            {
                alignment = value;
                bool vertical = value == eTabStripAlignment.Left || value == eTabStripAlignment.Right;
                strip.Dock = value == eTabStripAlignment.Left ? DockStyle.Left : value == eTabStripAlignment.Right ? DockStyle.Right
                    : value == eTabStripAlignment.Bottom ? DockStyle.Bottom : DockStyle.Top;
                strip.LayoutStyle = vertical ? ToolStripLayoutStyle.Flow : ToolStripLayoutStyle.HorizontalStackWithOverflow;
                if (vertical)
                    ((FlowLayoutSettings)strip.LayoutSettings).FlowDirection = FlowDirection.TopDown;
            }
        }

        public int SelectedTabIndex
        {
            get { return selectedIndex; }
            set
            {
                selectedIndex = value;
                ShowSelected();
            }
        }

        public SuperTabItem SelectedTab
        {
            get { return selectedIndex >= 0 && selectedIndex < Tabs.Count ? Tabs[selectedIndex] as SuperTabItem : null; }
            set { SelectedTabIndex = Tabs.IndexOf(value); }
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            Rebuild();
        }

        private void Rebuild()
        {
            if (initializing)
                return;
            strip.Items.Clear();
            // Tabs on the side get one fixed size (the widest text unless FixedTabSize gives it).
            int width = FixedTabSize.Width;
            if (width <= 0 && strip.LayoutStyle == ToolStripLayoutStyle.Flow)
                foreach (BaseItem tab in Tabs)
                    width = Math.Max(width, TextRenderer.MeasureText(tab.Text ?? "", SelectedTabFont ?? Font).Width + 16);
            for (int i = 0; i < Tabs.Count; i++)
            {
                int index = i;
                ToolStripItem view = Tabs[i].CreateView(false);
                if (width > 0)
                {
                    view.AutoSize = false;
                    view.Size = new Size(width, Math.Max(FixedTabSize.Height, 24));
                }
                view.Click += delegate { SelectedTabIndex = index; };
                strip.Items.Add(view);
            }
            ShowSelected();
        }

        private void ShowSelected()
        {
            if (initializing)
                return;
            for (int i = 0; i < Tabs.Count; i++)
            {
                SuperTabItem tab = Tabs[i] as SuperTabItem;
                bool selected = i == selectedIndex;
                ToolStripButton view = tab != null ? tab.view as ToolStripButton : null;
                if (view != null)
                {
                    view.Checked = selected;
                    view.Font = selected && SelectedTabFont != null ? SelectedTabFont : Font;
                }
                if (tab != null && tab.AttachedControl != null)
                {
                    tab.AttachedControl.Visible = selected;
                    if (selected)
                        tab.AttachedControl.BringToFront();
                }
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is SuperTabControlPanel)
                ShowSelected();
        }
    }

    /// <summary>Page of a SuperTabControl; setting TabItem attaches it to its tab.</summary>
    public class SuperTabControlPanel : Panel
    {
        private SuperTabItem tabItem;

        public SuperTabItem TabItem
        {
            get { return tabItem; }
            set
            {
                tabItem = value;
                if (value != null)
                    value.AttachedControl = this;
            }
        }
    }

    /// <summary>DotNetBar tab control (tabs are TabItem).</summary>
    public class TabControl : SuperTabControl
    {
        public new TabItem SelectedTab
        {
            get { return base.SelectedTab as TabItem; }
            set { base.SelectedTab = value; }
        }
    }

    /// <summary>Colours of a radial menu.</summary>
    public class RadialMenuColorTable
    {
        public Color RadialMenuBackground { get; set; }
        public Color RadialMenuExpandForeground { get; set; }
        public Color RadialMenuItemDisabledForeground { get; set; }
        public Color RadialMenuItemForeground { get; set; }
        public Color RadialMenuItemMouseOverForeground { get; set; }
    }

    /// <summary>
    /// Round button; clicking it raises BeforeMenuOpen and, unless cancelled, opens its items as a menu
    /// at MenuLocation (or at the button). A click on an item raises the item's Click and ItemClick
    /// with the item as sender.
    /// </summary>
    public class RadialMenu : Control
    {
        public RadialMenu()
        {
            Items = new SubItemsCollection(this);
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public SubItemsCollection Items { get; }
        public RadialMenuColorTable Colors { get; } = new RadialMenuColorTable();
        public int Diameter { get; set; } = 180;
        public int SubMenuEdgeItemSpacing { get; set; }
        public int SubMenuEdgeWidth { get; set; }
        public string Symbol { get; set; }
        public float SymbolSize { get; set; }

        /// <summary>Screen point where the menu opens; Point.Empty opens it at the control.</summary>
        public Point MenuLocation { get; set; }

        public event CancelableEventSourceHandler BeforeMenuOpen;
        public event EventHandler ItemClick;

        /// <summary>Opens the menu; fallback is the screen point used when MenuLocation is empty.</summary>
        internal void OpenMenu(Point fallback)
        {
            CancelableEventSourceArgs args = new CancelableEventSourceArgs(this);
            BeforeMenuOpen?.Invoke(this, args);
            if (args.Cancel)
                return;
            ContextMenuStrip menu = new ContextMenuStrip();
            foreach (BaseItem item in Items)
            {
                BaseItem clicked = item;
                ToolStripItem view = item.CreateView(true);
                view.Click += delegate { ItemClick?.Invoke(clicked, EventArgs.Empty); };
                menu.Items.Add(view);
            }
            menu.Closed += delegate { menu.BeginInvoke((MethodInvoker)menu.Dispose); };
            menu.Show(MenuLocation.IsEmpty ? fallback : MenuLocation);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            OpenMenu(PointToScreen(new Point(Width / 2, Height / 2)));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int d = Math.Min(Width, Height) - 2;
            Rectangle circle = new Rectangle((Width - d) / 2, (Height - d) / 2, d, d);
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            using (Brush b = new SolidBrush(Colors.RadialMenuBackground.IsEmpty ? SystemColors.Control : Colors.RadialMenuBackground))
                e.Graphics.FillEllipse(b, circle);
            Color fore = Colors.RadialMenuItemForeground.IsEmpty ? ForeColor : Colors.RadialMenuItemForeground;
            using (Pen p = new Pen(fore))
                e.Graphics.DrawEllipse(p, circle);
            TextRenderer.DrawText(e.Graphics, string.IsNullOrEmpty(Text) ? "\u2630" : Text, Font, circle, fore,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}

namespace DevComponents.DotNetBar.Metro
{
    /// <summary>
    /// The ribbon-like top bar of a Metro window: its items on a strip, with Settings and Help buttons
    /// on the right raising SettingsButtonClick and HelpButtonClick.
    /// </summary>
    public class MetroShell : ItemControl
    {
        public bool CanCustomize { get; set; }
        public bool CaptionVisible { get; set; }
        public bool ShowIcon { get; set; }
        public Font KeyTipsFont { get; set; }
        public Font TabStripFont { get; set; }
        public string SettingsButtonText { get; set; } = "SETTINGS";
        public string HelpButtonText { get; set; } = "HELP";
        public RibbonLocalization SystemText { get; } = new RibbonLocalization();

        public event EventHandler SettingsButtonClick;
        public event EventHandler HelpButtonClick;

        internal override void RebuildStrip()
        {
            base.RebuildStrip();
            ToolStripButton help = new ToolStripButton(string.IsNullOrEmpty(HelpButtonText) ? "?" : HelpButtonText) { Alignment = ToolStripItemAlignment.Right };
            help.Click += delegate { HelpButtonClick?.Invoke(this, EventArgs.Empty); };
            ToolStripButton settings = new ToolStripButton(SettingsButtonText) { Alignment = ToolStripItemAlignment.Right };
            settings.Click += delegate { SettingsButtonClick?.Invoke(this, EventArgs.Empty); };
            Strip.Items.Add(help);
            Strip.Items.Add(settings);
        }
    }

    /// <summary>Status bar of a Metro window showing its items.</summary>
    public class MetroStatusBar : ItemControl
    {
    }
}
