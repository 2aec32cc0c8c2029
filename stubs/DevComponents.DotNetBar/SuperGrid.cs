// Stand-in for the DotNetBar control suite (DevComponents.DotNetBar.SuperGrid and .SuperGrid.Style),
// written from this program's calls: a small grid control that keeps its columns, rows, cells and
// selection, draws them, selects with the mouse (Ctrl/Shift too), moves rows by dragging, edits text
// cells on double-click, deletes selected rows with the Delete key and opens radial-menu cells.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid.Style;

namespace DevComponents.DotNetBar.SuperGrid.Style
{
    /// <summary>Inner spacing of a cell; a class, so that its sides can be set in place.</summary>
    public class Padding
    {
        public int Left { get; set; }
        public int Top { get; set; }
        public int Right { get; set; }
        public int Bottom { get; set; }
    }

    public class Background
    {
        public Background(Color color1, Color color2)
        {
            Color1 = color1;
            Color2 = color2;
        }

        public Color Color1 { get; set; }
        public Color Color2 { get; set; }
    }

    public enum Alignment { NotSet, Near, Center, Far }

    public class CellVisualStyle
    {
        public Font Font { get; set; }
        public Color TextColor { get; set; }
        public Background Background { get; set; }
        public Padding Padding { get; set; } = new Padding();
    }

    public class CellVisualStyles
    {
        public CellVisualStyle Default { get; } = new CellVisualStyle();
        public CellVisualStyle Selected { get; } = new CellVisualStyle();
    }

    public class GridPanelVisualStyle
    {
        public Font Font { get; set; }
    }

    public class DefaultVisualStyles
    {
        public CellVisualStyles CellStyles { get; } = new CellVisualStyles();
        public GridPanelVisualStyle GridPanelStyle { get; } = new GridPanelVisualStyle();
    }
}

namespace DevComponents.DotNetBar.SuperGrid
{
    public enum GridLines { None, Both, Horizontal, Vertical }

    public enum RowDragBehavior { None, Move }

    public enum SelectionGranularity { Cell, Row, RowWithCellHighlight }

    public enum ColumnAutoSizeMode { NotSet, None, DisplayedCellsExceptDefault }

    /// <summary>Base of every grid part.</summary>
    public abstract class GridElement
    {
        internal GridPanel Panel;

        internal void InvalidateGrid()
        {
            if (Panel != null && Panel.Grid != null)
                Panel.Grid.Invalidate();
        }
    }

    /// <summary>A grid part that sits in a panel's Rows.</summary>
    public abstract class GridContainer : GridElement
    {
        /// <summary>Position in the panel's Rows, or -1.</summary>
        public int Index
        {
            get { return Panel == null ? -1 : Panel.Rows.IndexOf(this); }
        }
    }

    public class GridRow : GridContainer
    {
        private bool selected;

        public GridRow()
        {
            Cells = new GridCellCollection(this);
        }

        /// <summary>A row with one cell per value.</summary>
        public GridRow(params object[] values) : this()
        {
            foreach (object value in values)
                Cells.Add(new GridCell(value));
        }

        public GridCellCollection Cells { get; }
        public int RowHeight { get; set; }
        public string InfoText { get; set; }

        public bool IsSelected
        {
            get { return selected; }
            set { selected = value; InvalidateGrid(); }
        }

        public GridCell GetCell(int index)
        {
            return index >= 0 && index < Cells.Count ? Cells[index] : null;
        }
    }

    public class GridCellCollection : Collection<GridCell>
    {
        private readonly GridRow row;

        internal GridCellCollection(GridRow row)
        {
            this.row = row;
        }

        protected override void InsertItem(int index, GridCell item)
        {
            item.GridRow = row;
            base.InsertItem(index, item);
        }
    }

    public class GridCell : GridElement
    {
        private object value;

        public GridCell(object value)
        {
            this.value = value;
        }

        public GridRow GridRow { get; internal set; }
        public string InfoText { get; set; }
        public CellVisualStyles CellStyles { get; } = new CellVisualStyles();

        public object Value
        {
            get { return value; }
            set
            {
                this.value = value;
                if (GridRow != null)
                    GridRow.InvalidateGrid();
            }
        }

        public int ColumnIndex
        {
            get { return GridRow == null ? -1 : GridRow.Cells.IndexOf(this); }
        }

        public GridColumn GridColumn
        {
            get
            {
                GridPanel panel = GridRow != null ? GridRow.Panel : null;
                int i = ColumnIndex;
                return panel != null && i >= 0 && i < panel.Columns.Count ? panel.Columns[i] : null;
            }
        }
    }

    public class GridColumn : GridElement
    {
        public string Name { get; set; }
        public string HeaderText { get; set; }
        public int Width { get; set; } = 100;
        public bool AllowEdit { get; set; } = true;
        public Type EditorType { get; set; }
        public object[] EditorParams { get; set; }
        public Alignment InfoImageAlignment { get; set; }
        public ColumnAutoSizeMode AutoSizeMode { get; set; }
        public CellVisualStyles CellStyles { get; } = new CellVisualStyles();
        internal object Editor;
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly GridPanel panel;

        internal GridColumnCollection(GridPanel panel)
        {
            this.panel = panel;
        }

        /// <summary>The column with this name, or null.</summary>
        public GridColumn this[string name]
        {
            get
            {
                foreach (GridColumn column in this)
                    if (column.Name == name)
                        return column;
                return null;
            }
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            item.Panel = panel;
            base.InsertItem(index, item);
            panel.InvalidateGrid();
        }
    }

    /// <summary>The rows of a panel.</summary>
    public class GridItemsCollection : Collection<GridElement>
    {
        private readonly GridPanel panel;

        internal GridItemsCollection(GridPanel panel)
        {
            this.panel = panel;
        }

        protected override void InsertItem(int index, GridElement item)
        {
            item.Panel = panel;
            base.InsertItem(index, item);
            panel.InvalidateGrid();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Panel = null;
            base.RemoveItem(index);
            panel.InvalidateGrid();
        }

        protected override void ClearItems()
        {
            foreach (GridElement item in this)
                item.Panel = null;
            base.ClearItems();
            panel.InvalidateGrid();
        }
    }

    public class SelectedElementCollection : Collection<GridElement>
    {
    }

    public class GridFooter
    {
        private readonly GridPanel panel;
        private string text;

        internal GridFooter(GridPanel panel)
        {
            this.panel = panel;
        }

        public string Text
        {
            get { return text; }
            set { text = value; panel.InvalidateGrid(); }
        }
    }

    public class GridColumnHeader
    {
        public bool Visible { get; set; } = true;
    }

    /// <summary>A grid's table: columns, rows and the row selection.</summary>
    public class GridPanel : GridContainer
    {
        internal SuperGridControl Grid;

        public GridPanel()
        {
            Panel = this;
            Rows = new GridItemsCollection(this);
            Columns = new GridColumnCollection(this);
            Footer = new GridFooter(this);
        }

        public GridItemsCollection Rows { get; }
        public GridColumnCollection Columns { get; }
        public GridFooter Footer { get; }
        public GridColumnHeader ColumnHeader { get; } = new GridColumnHeader();
        public DefaultVisualStyles DefaultVisualStyles { get; } = new DefaultVisualStyles();
        public bool AllowRowDelete { get; set; }
        public GridLines GridLines { get; set; } = GridLines.Both;
        public string NoRowsText { get; set; }
        public RowDragBehavior RowDragBehavior { get; set; }
        public SelectionGranularity SelectionGranularity { get; set; }
        public bool ShowColumnHeader { get; set; } = true;
        public bool ShowEditingImage { get; set; }
        public bool ShowRowDirtyMarker { get; set; }
        public bool ShowRowInfo { get; set; }

        /// <summary>The selected rows, in row order.</summary>
        public SelectedElementCollection SelectedRows
        {
            get
            {
                SelectedElementCollection selected = new SelectedElementCollection();
                foreach (GridElement element in Rows)
                {
                    GridRow row = element as GridRow;
                    if (row != null && row.IsSelected)
                        selected.Add(row);
                }
                return selected;
            }
        }

        public void SetSelectedRows(int startIndex, int count, bool selected)
        {
            for (int i = Math.Max(0, startIndex); i < startIndex + count && i < Rows.Count; i++)
            {
                GridRow row = Rows[i] as GridRow;
                if (row != null)
                    row.IsSelected = selected;
            }
        }

        public void SelectAll()
        {
            SetSelectedRows(0, Rows.Count, true);
        }

        public void ClearSelectedCells()
        {
            SetSelectedRows(0, Rows.Count, false);
        }

        /// <summary>Clears the panel: its rows (and with them their selection) and the footer text.</summary>
        public void ClearAll()
        {
            Rows.Clear();
            Footer.Text = null;
        }
    }

    public class GridEditEventArgs : CancelEventArgs
    {
        public GridEditEventArgs(GridPanel gridPanel, GridCell gridCell)
        {
            GridPanel = gridPanel;
            GridCell = gridCell;
        }

        public GridPanel GridPanel { get; }
        public GridCell GridCell { get; }
    }

    public class GridRowDeletingEventArgs : CancelEventArgs
    {
        public GridRowDeletingEventArgs(GridPanel gridPanel, GridRow gridRow)
        {
            GridPanel = gridPanel;
            GridRow = gridRow;
        }

        public GridPanel GridPanel { get; }
        public GridRow GridRow { get; }
    }

    public class GridRowMovingEventArgs : CancelEventArgs
    {
        public GridRowMovingEventArgs(GridPanel gridPanel, int srcIndex, int destIndex)
        {
            GridPanel = gridPanel;
            SrcIndex = srcIndex;
            DestIndex = destIndex;
        }

        public GridPanel GridPanel { get; }
        public int SrcIndex { get; }
        public int DestIndex { get; }
    }

    public class GridRowMovedEventArgs : EventArgs
    {
        public GridRowMovedEventArgs(GridPanel gridPanel, GridRow gridRow)
        {
            GridPanel = gridPanel;
            GridRow = gridRow;
        }

        public GridPanel GridPanel { get; }
        public GridRow GridRow { get; }
    }

    /// <summary>Editor type of image columns; the grid draws image values itself.</summary>
    public class GridImageEditControl : Control
    {
    }

    /// <summary>Radial menu used as a cell editor: clicking its cell opens its items.</summary>
    public class GridRadialMenuEditControl : RadialMenu
    {
    }

    public class FilterExprColors
    {
        public Color SysFunction { get; set; }
    }

    public class SuperGridControl : Control
    {
        private const int HeaderHeight = 22;
        private const int FooterHeight = 22;
        private readonly VScrollBar scroll = new VScrollBar { Dock = DockStyle.Right, Visible = false };
        private readonly ToolTip tip = new ToolTip();
        private TextBox editor;
        private GridCell editedCell;
        private int anchorRow = -1;
        private int dragRow = -1;
        private GridCell tipCell;

        public SuperGridControl()
        {
            PrimaryGrid = new GridPanel { Grid = this };
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor, true);
            scroll.ValueChanged += delegate { Invalidate(); };
            Controls.Add(scroll);
        }

        public GridPanel PrimaryGrid { get; }
        public FilterExprColors FilterExprColors { get; } = new FilterExprColors();
        public string LicenseKey { get; set; }

        public event EventHandler<GridEditEventArgs> EndEdit;
        public event EventHandler<GridRowDeletingEventArgs> RowDeleting;
        public event EventHandler<GridRowMovedEventArgs> RowMoved;
        public event EventHandler<GridRowMovingEventArgs> RowMoving;

        public SelectedElementCollection GetSelectedRows()
        {
            return PrimaryGrid.SelectedRows;
        }

        public GridCell GetCell(int rowIndex, int columnIndex)
        {
            GridRow row = rowIndex >= 0 && rowIndex < PrimaryGrid.Rows.Count ? PrimaryGrid.Rows[rowIndex] as GridRow : null;
            return row != null ? row.GetCell(columnIndex) : null;
        }

        /// <summary>Lays the grid out again and redraws it.</summary>
        public void ArrangeGrid()
        {
            UpdateScroll();
            Invalidate();
        }

        // ---- layout ----

        private int Top0
        {
            get { return PrimaryGrid.ShowColumnHeader && PrimaryGrid.ColumnHeader.Visible ? HeaderHeight : 0; }
        }

        private int BodyBottom
        {
            get { return ClientSize.Height - (string.IsNullOrEmpty(PrimaryGrid.Footer.Text) ? 0 : FooterHeight); }
        }

        private Font CellFont(GridCell cell, GridColumn column)
        {
            return (cell != null ? cell.CellStyles.Default.Font : null)
                ?? (column != null ? column.CellStyles.Default.Font : null)
                ?? Font;
        }

        private Style.Padding CellPadding(GridCell cell, GridColumn column)
        {
            Style.Padding p = cell != null ? cell.CellStyles.Default.Padding : null;
            if (p != null && (p.Left | p.Top | p.Right | p.Bottom) != 0)
                return p;
            return column != null ? column.CellStyles.Default.Padding : new Style.Padding();
        }

        private int RowHeight(GridRow row)
        {
            if (row.RowHeight > 0)
                return row.RowHeight;
            int height = Font.Height + 6;
            for (int i = 0; i < row.Cells.Count; i++)
            {
                GridColumn column = i < PrimaryGrid.Columns.Count ? PrimaryGrid.Columns[i] : null;
                Style.Padding p = CellPadding(row.Cells[i], column);
                Image image = row.Cells[i].Value as Image;
                int content = image != null ? image.Height : CellFont(row.Cells[i], column).Height;
                height = Math.Max(height, content + p.Top + p.Bottom + 2);
            }
            return height;
        }

        private int ColumnWidth(int index)
        {
            GridColumn column = PrimaryGrid.Columns[index];
            if (column.AutoSizeMode != ColumnAutoSizeMode.DisplayedCellsExceptDefault)
                return column.Width;
            int width = 20;
            foreach (GridElement element in PrimaryGrid.Rows)
            {
                GridRow row = element as GridRow;
                GridCell cell = row != null ? row.GetCell(index) : null;
                if (cell == null)
                    continue;
                Style.Padding p = CellPadding(cell, column);
                width = Math.Max(width, TextRenderer.MeasureText(CellText(cell), CellFont(cell, column)).Width + p.Left + p.Right);
            }
            return width;
        }

        private int TotalHeight()
        {
            int total = 0;
            foreach (GridElement element in PrimaryGrid.Rows)
                if (element is GridRow)
                    total += RowHeight((GridRow)element);
            return total;
        }

        private void UpdateScroll()
        {
            int view = BodyBottom - Top0;
            int total = TotalHeight();
            scroll.Visible = total > view;
            scroll.Maximum = Math.Max(0, total);
            scroll.LargeChange = Math.Max(1, view);
            if (!scroll.Visible)
                scroll.Value = 0;
        }

        /// <summary>Finds the row and column under a client point.</summary>
        private bool HitTest(Point p, out int rowIndex, out int columnIndex, out Rectangle cellBounds)
        {
            rowIndex = columnIndex = -1;
            cellBounds = Rectangle.Empty;
            if (p.Y < Top0 || p.Y >= BodyBottom)
                return false;
            int y = Top0 - (scroll.Visible ? scroll.Value : 0);
            for (int r = 0; r < PrimaryGrid.Rows.Count; r++)
            {
                GridRow row = PrimaryGrid.Rows[r] as GridRow;
                if (row == null)
                    continue;
                int h = RowHeight(row);
                if (p.Y >= y && p.Y < y + h)
                {
                    rowIndex = r;
                    int x = 0;
                    for (int c = 0; c < PrimaryGrid.Columns.Count; c++)
                    {
                        int w = ColumnWidth(c);
                        if (p.X >= x && p.X < x + w)
                        {
                            columnIndex = c;
                            cellBounds = new Rectangle(x, y, w, h);
                            break;
                        }
                        x += w;
                    }
                    return true;
                }
                y += h;
            }
            return false;
        }

        private static string CellText(GridCell cell)
        {
            object v = cell.Value;
            if (v == null || v is Image)
                return "";
            Control control = v as Control;
            return control != null ? control.Text : Markup.Strip(v.ToString());
        }

        // ---- drawing ----

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int width = ClientSize.Width - (scroll.Visible ? scroll.Width : 0);
            if (Top0 > 0)
            {
                int x = 0;
                g.FillRectangle(SystemBrushes.Control, 0, 0, width, HeaderHeight);
                for (int c = 0; c < PrimaryGrid.Columns.Count; c++)
                {
                    int w = ColumnWidth(c);
                    GridColumn column = PrimaryGrid.Columns[c];
                    TextRenderer.DrawText(g, column.HeaderText ?? column.Name, Font, new Rectangle(x, 0, w, HeaderHeight), SystemColors.ControlText,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                    x += w;
                }
            }
            g.SetClip(new Rectangle(0, Top0, width, BodyBottom - Top0));
            if (PrimaryGrid.Rows.Count == 0 && !string.IsNullOrEmpty(PrimaryGrid.NoRowsText))
                TextRenderer.DrawText(g, PrimaryGrid.NoRowsText, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            int y = Top0 - (scroll.Visible ? scroll.Value : 0);
            Background selectedBack = PrimaryGrid.DefaultVisualStyles.CellStyles.Selected.Background;
            foreach (GridElement element in PrimaryGrid.Rows)
            {
                GridRow row = element as GridRow;
                if (row == null)
                    continue;
                int h = RowHeight(row);
                if (y + h >= Top0 && y < BodyBottom)
                    PaintRow(g, row, y, h, width, selectedBack);
                y += h;
            }
            g.ResetClip();
            if (!string.IsNullOrEmpty(PrimaryGrid.Footer.Text))
            {
                Rectangle footer = new Rectangle(0, BodyBottom, width, FooterHeight);
                g.FillRectangle(SystemBrushes.Control, footer);
                TextRenderer.DrawText(g, PrimaryGrid.Footer.Text, Font, footer, SystemColors.ControlText, TextFormatFlags.VerticalCenter);
            }
        }

        private void PaintRow(Graphics g, GridRow row, int y, int h, int width, Background selectedBack)
        {
            if (row.IsSelected)
                using (Brush b = new SolidBrush(selectedBack != null ? selectedBack.Color1 : SystemColors.Highlight))
                    g.FillRectangle(b, 0, y, width, h);
            int x = 0;
            for (int c = 0; c < PrimaryGrid.Columns.Count && c < row.Cells.Count; c++)
            {
                int w = ColumnWidth(c);
                GridColumn column = PrimaryGrid.Columns[c];
                GridCell cell = row.Cells[c];
                Style.Padding p = CellPadding(cell, column);
                Rectangle r = new Rectangle(x + p.Left, y + p.Top, Math.Max(0, w - p.Left - p.Right), Math.Max(0, h - p.Top - p.Bottom));
                Image image = cell.Value as Image;
                RadialMenu menu = cell.Value as RadialMenu;
                if (image != null)
                {
                    g.DrawImage(image, new Rectangle(r.Location, new Size(Math.Min(image.Width, r.Width), Math.Min(image.Height, r.Height))));
                }
                else if (menu != null || IsMenuColumn(column))
                {
                    int d = Math.Max(4, Math.Min(r.Width, r.Height) - 4);
                    Rectangle circle = new Rectangle(r.Left + (r.Width - d) / 2, r.Top + (r.Height - d) / 2, d, d);
                    g.DrawEllipse(SystemPens.ControlDark, circle);
                    TextRenderer.DrawText(g, "\u2630", Font, circle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
                else
                {
                    Color color = !cell.CellStyles.Default.TextColor.IsEmpty ? cell.CellStyles.Default.TextColor
                        : !column.CellStyles.Default.TextColor.IsEmpty ? column.CellStyles.Default.TextColor
                        : row.IsSelected && selectedBack == null ? SystemColors.HighlightText : ForeColor;
                    TextRenderer.DrawText(g, CellText(cell), CellFont(cell, column), r, color,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                }
                if (PrimaryGrid.GridLines == GridLines.Both || PrimaryGrid.GridLines == GridLines.Vertical)
                    g.DrawLine(SystemPens.ControlLight, x + w - 1, y, x + w - 1, y + h);
                x += w;
            }
            if (PrimaryGrid.GridLines == GridLines.Both || PrimaryGrid.GridLines == GridLines.Horizontal)
                g.DrawLine(SystemPens.ControlLight, 0, y + h - 1, width, y + h - 1);
        }

        private static bool IsMenuColumn(GridColumn column)
        {
            return column != null && column.EditorType != null && typeof(RadialMenu).IsAssignableFrom(column.EditorType);
        }

        // ---- mouse and keyboard ----

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            CommitEdit();
            int r, c;
            Rectangle bounds;
            if (!HitTest(e.Location, out r, out c, out bounds))
                return;
            GridRow row = (GridRow)PrimaryGrid.Rows[r];
            if ((ModifierKeys & Keys.Control) != 0)
            {
                row.IsSelected = !row.IsSelected;
            }
            else if ((ModifierKeys & Keys.Shift) != 0 && anchorRow >= 0)
            {
                PrimaryGrid.ClearSelectedCells();
                PrimaryGrid.SetSelectedRows(Math.Min(anchorRow, r), Math.Abs(anchorRow - r) + 1, true);
                return;
            }
            else if (!row.IsSelected || e.Button == MouseButtons.Left)
            {
                PrimaryGrid.ClearSelectedCells();
                row.IsSelected = true;
            }
            anchorRow = r;
            dragRow = e.Button == MouseButtons.Left ? r : -1;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            int from = dragRow;
            dragRow = -1;
            int r, c;
            Rectangle bounds;
            if (from < 0 || !HitTest(e.Location, out r, out c, out bounds))
                return;
            if (r != from)
            {
                if (PrimaryGrid.RowDragBehavior == RowDragBehavior.Move)
                    MoveRow(from, r);
                return;
            }
            GridRow row = (GridRow)PrimaryGrid.Rows[r];
            GridCell cell = row.GetCell(c);
            RadialMenu menu = cell != null ? cell.Value as RadialMenu : null;
            if (menu == null && c >= 0 && IsMenuColumn(PrimaryGrid.Columns[c]))
            {
                GridColumn column = PrimaryGrid.Columns[c];
                if (column.Editor == null)
                    column.Editor = Activator.CreateInstance(column.EditorType, column.EditorParams ?? new object[0]);
                menu = (RadialMenu)column.Editor;
            }
            if (menu != null)
                menu.OpenMenu(PointToScreen(e.Location));
        }

        private void MoveRow(int from, int to)
        {
            GridRowMovingEventArgs moving = new GridRowMovingEventArgs(PrimaryGrid, from, to);
            RowMoving?.Invoke(this, moving);
            if (moving.Cancel)
                return;
            GridRow row = (GridRow)PrimaryGrid.Rows[from];
            PrimaryGrid.Rows.RemoveAt(from);
            PrimaryGrid.Rows.Insert(to, row);
            anchorRow = to;
            RowMoved?.Invoke(this, new GridRowMovedEventArgs(PrimaryGrid, row));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int r, c;
            Rectangle bounds;
            GridCell cell = null;
            string text = null;
            if (HitTest(e.Location, out r, out c, out bounds))
            {
                GridRow row = (GridRow)PrimaryGrid.Rows[r];
                cell = row.GetCell(c);
                text = cell != null && !string.IsNullOrEmpty(cell.InfoText) ? cell.InfoText : row.InfoText;
            }
            if (cell != tipCell)
            {
                tipCell = cell;
                tip.SetToolTip(this, text);
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (scroll.Visible)
                scroll.Value = Math.Max(0, Math.Min(scroll.Maximum - scroll.LargeChange + 1, scroll.Value - e.Delta / 4));
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateScroll();
        }

        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            base.OnInvalidated(e);
            if (scroll.Visible != (TotalHeight() > BodyBottom - Top0))
                UpdateScroll();
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            int r, c;
            Rectangle bounds;
            if (!HitTest(e.Location, out r, out c, out bounds) || c < 0)
                return;
            GridCell cell = ((GridRow)PrimaryGrid.Rows[r]).GetCell(c);
            if (cell == null || !PrimaryGrid.Columns[c].AllowEdit || !(cell.Value == null || cell.Value is string))
                return;
            editedCell = cell;
            editor = new TextBox { Bounds = bounds, Text = (string)cell.Value ?? "", Font = CellFont(cell, PrimaryGrid.Columns[c]) };
            editor.KeyDown += (s, k) =>
            {
                if (k.KeyCode == Keys.Enter)
                    CommitEdit();
                else if (k.KeyCode == Keys.Escape)
                    CloseEditor();
            };
            editor.Leave += delegate { BeginInvoke((MethodInvoker)CommitEdit); };
            Controls.Add(editor);
            editor.Focus();
        }

        /// <summary>Stores the edited text and raises EndEdit; a cancelled EndEdit puts the old value back.</summary>
        private void CommitEdit()
        {
            if (editor == null)
                return;
            GridCell cell = editedCell;
            object old = cell.Value;
            string text = editor.Text;
            CloseEditor();
            cell.Value = text;
            GridEditEventArgs args = new GridEditEventArgs(PrimaryGrid, cell);
            EndEdit?.Invoke(this, args);
            if (args.Cancel)
                cell.Value = old;
        }

        private void CloseEditor()
        {
            TextBox box = editor;
            editor = null;
            editedCell = null;
            if (box != null)
            {
                Controls.Remove(box);
                box.Dispose();
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Delete && PrimaryGrid.AllowRowDelete)
            {
                foreach (GridElement element in PrimaryGrid.SelectedRows)
                {
                    GridRow row = (GridRow)element;
                    GridRowDeletingEventArgs args = new GridRowDeletingEventArgs(PrimaryGrid, row);
                    RowDeleting?.Invoke(this, args);
                    if (!args.Cancel && row.Panel == PrimaryGrid)
                        PrimaryGrid.Rows.Remove(row);
                }
            }
            else if ((e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) && PrimaryGrid.Rows.Count > 0)
            {
                int r = Math.Max(0, Math.Min(PrimaryGrid.Rows.Count - 1, anchorRow + (e.KeyCode == Keys.Up ? -1 : 1)));
                PrimaryGrid.ClearSelectedCells();
                PrimaryGrid.SetSelectedRows(r, 1, true);
                anchorRow = r;
            }
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == Keys.Up || keyData == Keys.Down || base.IsInputKey(keyData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                tip.Dispose();
            base.Dispose(disposing);
        }
    }
}
