/*
 * Adds a radial edit menu to a SuperGrid cell that acts on the owning MainEasyForm's working row.
 * The constructor builds six items, hooks item clicks and a pre-open positioning handler, and sets
 * accessibility metadata. Before the menu opens, PositionMenu checks whether it would run past the
 * combined width of all screens and shifts it left if so. Each click is matched by the item's Text
 * and forwarded to one of the form's insert, delete, move or close methods.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Events;
using DevComponents.DotNetBar.SuperGrid;

namespace WordCleaner
{
    public class MyGridRadialMenuEditControl : GridRadialMenuEditControl
    {
        /// <summary>
        /// This must be non-null before any item is clicked, because OnMenuItemClick reads
        /// WorkingRow from it without a check; SetMainForm can replace it later.
        /// </summary>
        private MainEasyForm _easyform;
        public MyGridRadialMenuEditControl(MainEasyForm easyForm)
        {
            _easyform = easyForm;
            AddMenuItems();
            // Both handlers are attached to the base control, so every item click and every menu
            // opening passes through the methods below.
            base.ItemClick += new System.EventHandler(OnMenuItemClick);
            base.BeforeMenuOpen += new CancelableEventSourceHandler(PositionMenu);
            base.AccessibleRole = System.Windows.Forms.AccessibleRole.ButtonMenu;
            base.AccessibleName = "RadialMenu";
        }
        public void SetMainForm(MainEasyForm easyForm)
        {
            this._easyform = easyForm;
        }
        #region Your Functions
        private void PositionMenu(object sender, CancelableEventSourceArgs e)
        {
            // The working-area widths of all screens are summed, so the right-edge test treats the
            // monitors as one horizontal strip that starts at x 0.
            int MaxZoneWidth = 0;
            foreach (System.Windows.Forms.Screen scrn in Screen.AllScreens)
            {
                MaxZoneWidth += scrn.WorkingArea.Width;
            }

            // The sender is cast directly, so this handler expects only a RadialMenu as its
            // source.
            var radialmenu = (RadialMenu)sender;
            var p = radialmenu.PointToScreen(Point.Empty);

            // Example: with two 960-wide screens, MaxZoneWidth is 1920; at p.X 1800 the overflow
            // is 1800 + 171 - 1920 = 51, so the menu goes to x 1800 - 186 - 51 = 1563 and y p.Y -
            // 97.
            if (p.X + 171 > MaxZoneWidth)
            {
                radialmenu.MenuLocation = new Point(p.X - 186 - (p.X + 171 - MaxZoneWidth), p.Y - 97);
            }
            else
            {
                // When the menu fits, MenuLocation is reset to (0, 0) and no shift is applied.
                radialmenu.MenuLocation = new Point(0, 0);
            }
        }

        /// <summary>
        /// Items are recognised only by their exact Text, so these strings must match the ones set
        /// in AddMenuItems. Every action, including closing, is skipped when
        /// there is no working row.
        /// </summary>
        private void OnMenuItemClick(object sender, System.EventArgs e)
        {
            var rmi = sender as RadialMenuItem;
            if (rmi != null)
            {
                if (!String.IsNullOrEmpty(rmi.Text))
                {
                    var gr = _easyform.WorkingRow;
                    if (gr != null)
                    {
                        if (rmi.Text == "トップに追加")
                        {
                            // Passing true selects insertion at the top, while the add-below
                            // branch relies on the method's default argument.
                            _easyform.InsertGridRowWithDefaultValue(true);
                        }
                        else if (rmi.Text == "下に追加")
                        {
                            _easyform.InsertGridRowWithDefaultValue();
                        }
                        else if (rmi.Text == "削除")
                        {
                            _easyform.DeleteWorkingRow();
                        }
                        else if (rmi.Text == "上に")
                        {
                            // true moves the row up, and the move-down branch relies on the
                            // default argument.
                            _easyform.MoveRowUpDown(true);
                        }
                        else if (rmi.Text == "以下に")
                        {
                            _easyform.MoveRowUpDown();
                        }
                        else if (rmi.Text == "閉じる")
                        {
                            // The close item asks the form to close the menu, but like every other
                            // action it runs only while a working row exists.
                            _easyform.RadialMenuClose();
                        }
                    }
                }
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Each item's Text doubles as its command key in OnMenuItemClick, so renaming
        /// an item silently disables its action.
        /// </summary>
        void AddMenuItems()
        {
            base.Symbol = "61538";
            {
                var addTop = new RadialMenuItem
                {
                    Text = "トップに追加",
                    Symbol = "61700",
                    Tooltip = "グリッドにレコードを追加する"
                };
                // Only this item copies its tooltip into AccessibleName, and no other item sets an
                // AccessibleName here.
                addTop.AccessibleRole = System.Windows.Forms.AccessibleRole.ButtonDropDown;
                addTop.AccessibleName = addTop.Tooltip;
                base.Items.Add(addTop);
            }
            {
                var delete = new RadialMenuItem();
                delete.Text = "削除";
                delete.Symbol = "59021";
                delete.Tooltip = "グリッドからレコードを削除する";
                // The delete item gets the Cell role, unlike the top-insert item's ButtonDropDown
                // role, and the remaining items set no role.
                delete.AccessibleRole = System.Windows.Forms.AccessibleRole.Cell;
                base.Items.Add(delete);
            }
            {
                var add = new RadialMenuItem();
                add.Text = "下に追加";
                add.Symbol = "61556";
                add.Tooltip = "グリッドにレコードを追加する";
                base.Items.Add(add);
            }
            {
                var exit = new RadialMenuItem();
                exit.Text = "閉じる";
                exit.Symbol = "61453";
                exit.Tooltip = "編集/追加/削除グリッドを閉じる";
                base.Items.Add(exit);
            }
            {
                var rmUp = new RadialMenuItem();
                rmUp.Text = "上に";
                rmUp.Symbol = "59151";
                rmUp.Tooltip = "グリッド選択レコードを上に移動させる";
                base.Items.Add(rmUp);
            }
            {
                var rmDown = new RadialMenuItem();
                rmDown.Text = "以下に";
                rmDown.Symbol = "59163";
                rmDown.Tooltip = "グリッド選択レコードを下に移動させる";
                base.Items.Add(rmDown);
            }
            // Symbol size, diameter and submenu edge spacing and width are applied once, after all
            // six items have been added.
            base.SymbolSize = 18f;
            base.Diameter = 98;
            base.SubMenuEdgeItemSpacing = 4;
            base.SubMenuEdgeWidth = 70;
        }
        #endregion
    }
}
