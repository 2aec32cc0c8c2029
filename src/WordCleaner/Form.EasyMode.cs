/*
 * Builds the easy-mode window: nested splitters hold a toolbar, profile picker, radial menu, file
 * grid and status bar, with clicks, drags and edits wired to form handlers.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Metro;
using DevComponents.DotNetBar.SuperGrid.Style;
using DevComponents.DotNetBar.SuperGrid;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime;
using System.Security.Cryptography;
using System.Web;
using System.Windows.Forms;

namespace WordCleaner

{
    public partial class MainEasyForm : MetroAppForm
    {
        /// <summary>
        /// Layout stays suspended while every property is set, so controls are arranged once when
        /// it resumes at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainEasyForm));
            this.sideSplitter = new System.Windows.Forms.SplitContainer();
            this.progressBar = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.contentSplitter = new System.Windows.Forms.SplitContainer();
            this.bottomSplitter = new System.Windows.Forms.SplitContainer();
            this.profileLabel = new DevComponents.DotNetBar.LabelX();
            this.choiceComboBox = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editProfileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addProfileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.duplicateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.regexMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFolderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.radialMenu = new DevComponents.DotNetBar.RadialMenu();
            this.cleanRadialItem = new DevComponents.DotNetBar.RadialMenuItem();
            this.previewRadialItem = new DevComponents.DotNetBar.RadialMenuItem();
            this.saveAsRadialItem = new DevComponents.DotNetBar.RadialMenuItem();
            this.editRadialItem = new DevComponents.DotNetBar.RadialMenuItem();
            this.removeRadialItem = new DevComponents.DotNetBar.RadialMenuItem();
            this.mergeRadialItem = new DevComponents.DotNetBar.RadialMenuItem();
            this.templateRadialItem = new DevComponents.DotNetBar.RadialMenuItem();
            this.mainSplitter = new System.Windows.Forms.SplitContainer();
            this.metroShell = new DevComponents.DotNetBar.Metro.MetroShell();
            this.cleanButton = new DevComponents.DotNetBar.ButtonItem();
            this.previewButton = new DevComponents.DotNetBar.ButtonItem();
            this.openButton = new DevComponents.DotNetBar.ButtonItem();
            this.settingsButton = new DevComponents.DotNetBar.ButtonItem();
            this.runButton = new DevComponents.DotNetBar.ButtonItem();
            this.addButton = new DevComponents.DotNetBar.ButtonItem();
            this.removeButton = new DevComponents.DotNetBar.ButtonItem();
            this.countLabel = new DevComponents.DotNetBar.LabelItem();
            this.stopButton = new DevComponents.DotNetBar.ButtonItem();
            this.previewSplitter = new System.Windows.Forms.SplitContainer();
            this.FileGrid = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.nameColumn = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.pathColumn = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.statusColumn = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.menuColumn = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.statusBar = new DevComponents.DotNetBar.Metro.MetroStatusBar();
            this.statusLabel = new DevComponents.DotNetBar.LabelItem();
            this.toolsButton = new DevComponents.DotNetBar.ButtonItem();
            this.infoLabel = new DevComponents.DotNetBar.LabelItem();
            this.copyBackSwitch = new DevComponents.DotNetBar.SwitchButtonItem();
            this.superTooltip = new DevComponents.DotNetBar.SuperTooltip();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.styleManager = new DevComponents.DotNetBar.StyleManager(this.components);
            this.folderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.editColumn = new DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn();
            this.deleteColumn = new DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn();
            this.previewColumn = new DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn();
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitter)).BeginInit();
            this.mainSplitter.Panel1.SuspendLayout();
            this.mainSplitter.Panel2.SuspendLayout();
            this.mainSplitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sideSplitter)).BeginInit();
            this.sideSplitter.Panel1.SuspendLayout();
            this.sideSplitter.Panel2.SuspendLayout();
            this.sideSplitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contentSplitter)).BeginInit();
            this.contentSplitter.Panel1.SuspendLayout();
            this.contentSplitter.Panel2.SuspendLayout();
            this.contentSplitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bottomSplitter)).BeginInit();
            this.bottomSplitter.Panel1.SuspendLayout();
            this.bottomSplitter.Panel2.SuspendLayout();
            this.bottomSplitter.SuspendLayout();
            this.gridContextMenu.SuspendLayout();
            this.fileContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.previewSplitter)).BeginInit();
            this.previewSplitter.Panel1.SuspendLayout();
            this.previewSplitter.Panel2.SuspendLayout();
            this.previewSplitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // sideSplitter
            // 
            this.sideSplitter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            this.sideSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sideSplitter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.sideSplitter.ForeColor = System.Drawing.Color.Black;
            this.sideSplitter.IsSplitterFixed = true;
            this.sideSplitter.Location = new System.Drawing.Point(0, 0);
            this.sideSplitter.Name = "sideSplitter";
            this.sideSplitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // sideSplitter.Panel1
            // 
            this.sideSplitter.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.sideSplitter.Panel1.Controls.Add(this.progressBar);
            this.sideSplitter.Panel1.Controls.Add(this.contentSplitter);
            this.sideSplitter.Panel1.ForeColor = System.Drawing.Color.Black;
            this.sideSplitter.Panel1.Padding = new System.Windows.Forms.Padding(0, 89, 0, 0);
            // 
            // sideSplitter.Panel2
            // 
            this.sideSplitter.Panel2.AllowDrop = true;
            this.sideSplitter.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.sideSplitter.Panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.sideSplitter.Panel2.Controls.Add(this.previewSplitter);
            this.sideSplitter.Panel2.ForeColor = System.Drawing.Color.Black;
            this.sideSplitter.Panel2.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnGridDragDrop);
            this.sideSplitter.Panel2.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnFormDragEnter);
            this.sideSplitter.Size = new System.Drawing.Size(100, 103);
            this.sideSplitter.SplitterDistance = 79;
            this.sideSplitter.TabIndex = 0;
            // 
            // progressBar
            // 
            this.progressBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.progressBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar.ForeColor = System.Drawing.Color.Black;
            this.progressBar.Location = new System.Drawing.Point(0, 104);
            this.progressBar.Name = "progressBarX1";
            this.progressBar.Size = new System.Drawing.Size(100, 19);
            this.progressBar.TabIndex = 5;
            this.progressBar.Text = "progressBarX1";
            // 
            // contentSplitter
            // 
            this.contentSplitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.contentSplitter.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.contentSplitter.ForeColor = System.Drawing.Color.Black;
            this.contentSplitter.Location = new System.Drawing.Point(0, 89);
            this.contentSplitter.Name = "contentSplitter";
            // 
            // contentSplitter.Panel1
            // 
            this.contentSplitter.Panel1.Controls.Add(this.bottomSplitter);
            this.contentSplitter.Panel1.ForeColor = System.Drawing.Color.Black;
            // 
            // contentSplitter.Panel2
            // 
            this.contentSplitter.Panel2.Controls.Add(this.radialMenu);
            this.contentSplitter.Panel2.ForeColor = System.Drawing.Color.Black;
            this.contentSplitter.Size = new System.Drawing.Size(100, 105);
            this.contentSplitter.SplitterDistance = 106;
            this.contentSplitter.TabIndex = 39;
            // 
            // bottomSplitter
            // 
            this.bottomSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bottomSplitter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.bottomSplitter.ForeColor = System.Drawing.Color.Black;
            this.bottomSplitter.IsSplitterFixed = true;
            this.bottomSplitter.Location = new System.Drawing.Point(0, 0);
            this.bottomSplitter.Name = "bottomSplitter";
            // 
            // bottomSplitter.Panel1
            // 
            this.bottomSplitter.Panel1.Controls.Add(this.profileLabel);
            this.bottomSplitter.Panel1.ForeColor = System.Drawing.Color.Black;
            // 
            // bottomSplitter.Panel2
            // 
            this.bottomSplitter.Panel2.Controls.Add(this.choiceComboBox);
            this.bottomSplitter.Panel2.ForeColor = System.Drawing.Color.Black;
            this.bottomSplitter.Panel2.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.bottomSplitter.Size = new System.Drawing.Size(106, 105);
            this.bottomSplitter.SplitterDistance = 107;
            this.bottomSplitter.TabIndex = 1;
            // 
            // profileLabel
            // 
            this.profileLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.profileLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.profileLabel.ForeColor = System.Drawing.Color.Black;
            this.profileLabel.Location = new System.Drawing.Point(17, 89);
            this.profileLabel.Name = "profileLabel";
            this.profileLabel.Size = new System.Drawing.Size(54, 13);
            this.profileLabel.TabIndex = 0;
            this.profileLabel.Text = "choose profile:";
            // 
            // choiceComboBox
            // 
            this.choiceComboBox.ContextMenuStrip = this.gridContextMenu;
            this.choiceComboBox.DisplayMember = "Text";
            this.choiceComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.choiceComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.choiceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.choiceComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.choiceComboBox.ForeColor = System.Drawing.Color.Black;
            this.choiceComboBox.FormattingEnabled = true;
            this.choiceComboBox.ItemHeight = 23;
            this.choiceComboBox.Location = new System.Drawing.Point(0, 5);
            this.choiceComboBox.Name = "choiceComboBox";
            this.choiceComboBox.Size = new System.Drawing.Size(108, 15);
            this.choiceComboBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.choiceComboBox.TabIndex = 0;
            this.choiceComboBox.SelectedIndexChanged += new System.EventHandler(this.OnTemplateSelectionChanged);
            // 
            // gridContextMenu
            // 
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editProfileMenuItem,
            this.addProfileMenuItem,
            this.deleteMenuItem,
            this.duplicateMenuItem,
            this.renameMenuItem,
            this.regexMenuItem});
            this.gridContextMenu.Name = "contextMenuStrip1";
            this.gridContextMenu.Size = new System.Drawing.Size(109, 70);
            // 
            // editProfileMenuItem
            // 
            this.editProfileMenuItem.Name = "editProfileMenuItem";
            this.editProfileMenuItem.Size = new System.Drawing.Size(108, 22);
            this.editProfileMenuItem.Text = "edit";
            this.editProfileMenuItem.ToolTipText = "you can edit a selected document type cleaning profile";
            this.editProfileMenuItem.Click += new System.EventHandler(this.OnEditProfileClicked);
            // 
            // addProfileMenuItem
            // 
            this.addProfileMenuItem.Name = "addProfileMenuItem";
            this.addProfileMenuItem.Size = new System.Drawing.Size(108, 22);
            this.addProfileMenuItem.Text = "add";
            this.addProfileMenuItem.ToolTipText = "you can add a totallly new document type cleaning profile";
            this.addProfileMenuItem.Click += new System.EventHandler(this.OnAddProfileClicked);
            // 
            // deleteMenuItem
            // 
            this.deleteMenuItem.Name = "deleteMenuItem";
            this.deleteMenuItem.Size = new System.Drawing.Size(108, 22);
            this.deleteMenuItem.Text = "remove";
            this.deleteMenuItem.ToolTipText = "you can remove a selected document type cleaning profile";
            this.deleteMenuItem.Click += new System.EventHandler(this.OnDeleteProfileClicked);
            // 
            // duplicateMenuItem
            // 
            this.duplicateMenuItem.Name = "duplicateMenuItem";
            this.duplicateMenuItem.Size = new System.Drawing.Size(108, 22);
            this.duplicateMenuItem.Text = "duplicate";
            this.duplicateMenuItem.ToolTipText = "you can copy a selected document type cleaning profile under a new name";
            this.duplicateMenuItem.Click += new System.EventHandler(this.OnDuplicateClicked);
            // 
            // renameMenuItem
            // 
            this.renameMenuItem.Name = "renameMenuItem";
            this.renameMenuItem.Size = new System.Drawing.Size(108, 22);
            this.renameMenuItem.Text = "rename";
            this.renameMenuItem.ToolTipText = "you can rename a selected document type cleaning profile";
            this.renameMenuItem.Click += new System.EventHandler(this.OnRenameClicked);
            // 
            // regexMenuItem
            // 
            this.regexMenuItem.Name = "regexMenuItem";
            this.regexMenuItem.Size = new System.Drawing.Size(108, 22);
            this.regexMenuItem.Text = "regex test";
            this.regexMenuItem.ToolTipText = "you can test a regular expression on a sample text";
            this.regexMenuItem.Click += new System.EventHandler(this.OnRegexTestClicked);
            // 
            // fileContextMenu
            // 
            this.fileContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editFileMenuItem,
            this.viewFileMenuItem,
            this.openFolderMenuItem,
            this.copyFileMenuItem,
            this.removeFileMenuItem});
            this.fileContextMenu.Name = "fileContextMenu";
            this.fileContextMenu.Size = new System.Drawing.Size(109, 114);
            // 
            // editFileMenuItem
            // 
            this.editFileMenuItem.Name = "editFileMenuItem";
            this.editFileMenuItem.Size = new System.Drawing.Size(108, 22);
            this.editFileMenuItem.Text = "edit";
            this.editFileMenuItem.ToolTipText = "you can edit the selected document in the editor";
            this.editFileMenuItem.Click += new System.EventHandler(this.OnEditFileClicked);
            // 
            // viewFileMenuItem
            // 
            this.viewFileMenuItem.Name = "viewFileMenuItem";
            this.viewFileMenuItem.Size = new System.Drawing.Size(108, 22);
            this.viewFileMenuItem.Text = "view";
            this.viewFileMenuItem.ToolTipText = "you can open the selected document with its program";
            this.viewFileMenuItem.Click += new System.EventHandler(this.OnViewFileClicked);
            // 
            // openFolderMenuItem
            // 
            this.openFolderMenuItem.Name = "openFolderMenuItem";
            this.openFolderMenuItem.Size = new System.Drawing.Size(108, 22);
            this.openFolderMenuItem.Text = "open folder";
            this.openFolderMenuItem.ToolTipText = "you can open the folder of the selected document";
            this.openFolderMenuItem.Click += new System.EventHandler(this.OnOpenFolderClicked);
            // 
            // copyFileMenuItem
            // 
            this.copyFileMenuItem.Name = "copyFileMenuItem";
            this.copyFileMenuItem.Size = new System.Drawing.Size(108, 22);
            this.copyFileMenuItem.Text = "copy";
            this.copyFileMenuItem.ToolTipText = "you can copy the text of the selected document";
            this.copyFileMenuItem.Click += new System.EventHandler(this.OnCopyFileClicked);
            // 
            // removeFileMenuItem
            // 
            this.removeFileMenuItem.Name = "removeFileMenuItem";
            this.removeFileMenuItem.Size = new System.Drawing.Size(108, 22);
            this.removeFileMenuItem.Text = "remove";
            this.removeFileMenuItem.ToolTipText = "you can remove the selected document from the list";
            this.removeFileMenuItem.Click += new System.EventHandler(this.OnRemoveFileClicked);
            // 
            // radialMenu
            // 
            this.radialMenu.AccessibleDescription = "";
            this.radialMenu.AccessibleName = "radial menu";
            this.radialMenu.AccessibleRole = System.Windows.Forms.AccessibleRole.Grip;
            this.radialMenu.BackColor = System.Drawing.Color.Transparent;
            this.radialMenu.Colors.RadialMenuBackground = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(110)))), ((int)(((byte)(111)))));
            this.radialMenu.Colors.RadialMenuExpandForeground = System.Drawing.Color.White;
            this.radialMenu.Colors.RadialMenuItemDisabledForeground = System.Drawing.Color.Empty;
            this.radialMenu.Colors.RadialMenuItemForeground = System.Drawing.Color.White;
            this.radialMenu.Colors.RadialMenuItemMouseOverForeground = System.Drawing.Color.White;
            this.radialMenu.Diameter = 116;
            this.radialMenu.ForeColor = System.Drawing.Color.Black;
            this.radialMenu.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.cleanRadialItem,
            this.previewRadialItem,
            this.saveAsRadialItem,
            this.editRadialItem,
            this.removeRadialItem,
            this.mergeRadialItem,
            this.templateRadialItem});
            this.radialMenu.Location = new System.Drawing.Point(33, 1);
            this.radialMenu.Name = "radialMenu";
            this.radialMenu.Size = new System.Drawing.Size(117, 117);
            this.radialMenu.SubMenuEdgeItemSpacing = 4;
            this.radialMenu.SubMenuEdgeWidth = 19;
            this.superTooltip.SetSuperTooltip(this.radialMenu, new DevComponents.DotNetBar.SuperTooltipInfo("", "", "click to open a menu of commands to operate on document and cleaning", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.radialMenu.Symbol = "";
            this.radialMenu.SymbolSize = 13F;
            this.radialMenu.TabIndex = 1;
            this.radialMenu.Text = "word cleaner";
            this.radialMenu.BeforeMenuOpen += new DevComponents.DotNetBar.Events.CancelableEventSourceHandler(this.PositionRadialMenu);
            this.radialMenu.ItemClick += new System.EventHandler(this.OnRadialMenuItemClick);
            // 
            // cleanRadialItem
            // 
            this.cleanRadialItem.AccessibleName = global::WordCleaner.Properties.Settings.Default.createtemplate;
            this.cleanRadialItem.AccessibleRole = global::WordCleaner.Properties.Settings.Default.pushbutton;
            this.cleanRadialItem.DataBindings.Add(new System.Windows.Forms.Binding("AccessibleName", global::WordCleaner.Properties.Settings.Default, "createtemplate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cleanRadialItem.DataBindings.Add(new System.Windows.Forms.Binding("AccessibleRole", global::WordCleaner.Properties.Settings.Default, "pushbutton", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cleanRadialItem.Name = "cleanRadialItem";
            this.cleanRadialItem.Symbol = "";
            this.cleanRadialItem.Text = "open document";
            this.cleanRadialItem.Tooltip = "open document";
            // 
            // previewRadialItem
            // 
            this.previewRadialItem.Name = "previewRadialItem";
            this.previewRadialItem.Symbol = "";
            this.previewRadialItem.Text = "process resources";
            this.previewRadialItem.Tooltip = "clean document structures";
            // 
            // saveAsRadialItem
            // 
            this.saveAsRadialItem.Name = "saveAsRadialItem";
            this.saveAsRadialItem.Symbol = "";
            this.saveAsRadialItem.Tag = "";
            this.saveAsRadialItem.Text = "save as";
            this.saveAsRadialItem.Tooltip = "save processed document in original file format";
            // 
            // editRadialItem
            // 
            this.editRadialItem.Name = "editRadialItem";
            this.editRadialItem.Symbol = "";
            this.editRadialItem.Tag = "";
            this.editRadialItem.Text = "save as docx";
            this.editRadialItem.Tooltip = "save processed document in newest office file format";
            // 
            // removeRadialItem
            // 
            this.removeRadialItem.Name = "removeRadialItem";
            this.removeRadialItem.Symbol = "";
            this.removeRadialItem.Tag = "";
            this.removeRadialItem.Text = "save as odt";
            this.removeRadialItem.Tooltip = "save processed document in opendocument file format";
            // 
            // mergeRadialItem
            // 
            this.mergeRadialItem.Name = "mergeRadialItem";
            this.mergeRadialItem.Symbol = "";
            this.mergeRadialItem.Tag = "";
            this.mergeRadialItem.Text = "save as pdf";
            this.mergeRadialItem.Tooltip = "save processed document in portable document file format";
            // 
            // templateRadialItem
            // 
            this.templateRadialItem.Name = "templateRadialItem";
            this.templateRadialItem.Symbol = "";
            this.templateRadialItem.Tag = "";
            this.templateRadialItem.Text = "customize";
            this.templateRadialItem.Tooltip = "define characteristics of structures to exclude and text to remove";
            // 
            // mainSplitter
            // 
            this.mainSplitter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            this.mainSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainSplitter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.mainSplitter.ForeColor = System.Drawing.Color.Black;
            this.mainSplitter.IsSplitterFixed = true;
            this.mainSplitter.Location = new System.Drawing.Point(1, 1);
            this.mainSplitter.Name = "mainSplitter";
            this.mainSplitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // mainSplitter.Panel1
            // 
            this.mainSplitter.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.mainSplitter.Panel1.Controls.Add(this.metroShell);
            this.mainSplitter.Panel1.ForeColor = System.Drawing.Color.Black;
            // 
            // mainSplitter.Panel2
            // 
            this.mainSplitter.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.mainSplitter.Panel2.Controls.Add(this.sideSplitter);
            this.mainSplitter.Panel2.ForeColor = System.Drawing.Color.Black;
            this.mainSplitter.Size = new System.Drawing.Size(100, 101);
            this.mainSplitter.SplitterDistance = 92;
            this.mainSplitter.TabIndex = 0;
            // 
            // metroShell
            // 
            this.metroShell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            this.metroShell.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroShell.CanCustomize = false;
            this.metroShell.CaptionVisible = true;
            this.metroShell.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroShell.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.metroShell.ForeColor = System.Drawing.Color.Black;
            this.metroShell.HelpButtonText = null;
            this.metroShell.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.cleanButton,
            this.previewButton,
            this.openButton,
            this.settingsButton,
            this.runButton,
            this.addButton,
            this.removeButton,
            this.countLabel,
            this.stopButton});
            this.metroShell.KeyTipsFont = new System.Drawing.Font("Tahoma", 10F);
            this.metroShell.Location = new System.Drawing.Point(0, 0);
            this.metroShell.Name = "metroShell1";
            this.metroShell.Padding = new System.Windows.Forms.Padding(0, 0, 85, 0);
            this.metroShell.ShowIcon = false;
            this.metroShell.Size = new System.Drawing.Size(100, 102);
            this.metroShell.SystemText.MaximizeRibbonText = "&Maximize the Ribbon";
            this.metroShell.SystemText.MinimizeRibbonText = "Mi&nimize the Ribbon";
            this.metroShell.SystemText.QatAddItemText = "&Add to Quick Access Toolbar";
            this.metroShell.SystemText.QatCustomizeMenuLabel = "<b>Customize Quick Access Toolbar</b>";
            this.metroShell.SystemText.QatCustomizeText = "&Customize Quick Access Toolbar...";
            this.metroShell.SystemText.QatDialogAddButton = "&Add >>";
            this.metroShell.SystemText.QatDialogCancelButton = "Cancel";
            this.metroShell.SystemText.QatDialogCaption = "Customize Quick Access Toolbar";
            this.metroShell.SystemText.QatDialogCategoriesLabel = "&Choose command from:";
            this.metroShell.SystemText.QatDialogOkButton = "OK";
            this.metroShell.SystemText.QatDialogPlacementCheckbox = "&Show Quick Access Toolbar below the Ribbon";
            this.metroShell.SystemText.QatDialogRemoveButton = "&Remove";
            this.metroShell.SystemText.QatPlaceAboveRibbonText = "&Place Quick Access Toolbar above the Ribbon";
            this.metroShell.SystemText.QatPlaceBelowRibbonText = "&Show Quick Access Toolbar below the Ribbon";
            this.metroShell.SystemText.QatRemoveItemText = "&Remove from Quick Access Toolbar";
            this.metroShell.TabIndex = 0;
            this.metroShell.TabStripFont = new System.Drawing.Font("Tahoma", 11F);
            this.metroShell.Text = "metroShell1";
            this.metroShell.SettingsButtonClick += new System.EventHandler(this.OnSettingsClick);
            this.metroShell.HelpButtonClick += new System.EventHandler(this.OnUpgradeClicked);
            // 
            // cleanButton
            // 
            this.cleanButton.AccessibleDescription = "you can clean actual document by text cleaning profiles and structures settings";
            this.cleanButton.AccessibleName = "clean document";
            this.cleanButton.Image = global::WordCleaner.Properties.Resources.cleanDocument;
            this.cleanButton.ImagePaddingHorizontal = 14;
            this.cleanButton.ImagePaddingVertical = 19;
            this.cleanButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.cleanButton.Name = "cleanButton";
            this.cleanButton.SymbolSize = 12F;
            this.cleanButton.Text = "clean document";
            this.cleanButton.Click += new System.EventHandler(this.OnBrowseFolderClick);
            // 
            // previewButton
            // 
            this.previewButton.Image = ((System.Drawing.Image)(resources.GetObject("previewButton.Image")));
            this.previewButton.ImagePaddingHorizontal = 14;
            this.previewButton.ImagePaddingVertical = 19;
            this.previewButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.previewButton.Name = "previewButton";
            this.previewButton.SymbolSize = 12F;
            this.previewButton.Text = "open document";
            this.previewButton.Click += new System.EventHandler(this.OnBrowseFilesClick);
            // 
            // openButton
            // 
            this.openButton.Image = ((System.Drawing.Image)(resources.GetObject("openButton.Image")));
            this.openButton.ImagePaddingHorizontal = 14;
            this.openButton.ImagePaddingVertical = 19;
            this.openButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.openButton.Name = "openButton";
            this.openButton.SymbolSize = 12F;
            this.openButton.Text = "save document";
            this.openButton.Click += new System.EventHandler(this.OnConvertAllClick);
            // 
            // settingsButton
            // 
            this.settingsButton.AccessibleName = "save document as";
            this.settingsButton.AccessibleRole = System.Windows.Forms.AccessibleRole.ButtonMenu;
            this.settingsButton.Image = ((System.Drawing.Image)(resources.GetObject("settingsButton.Image")));
            this.settingsButton.ImagePaddingHorizontal = 14;
            this.settingsButton.ImagePaddingVertical = 19;
            this.settingsButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.settingsButton.Name = "settingsButton";
            this.superTooltip.SetSuperTooltip(this.settingsButton, new DevComponents.DotNetBar.SuperTooltipInfo("save as native office", "", "save document as", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.settingsButton.SymbolSize = 12F;
            this.settingsButton.Text = "save as native office";
            this.settingsButton.Click += new System.EventHandler(this.OnClipboardConvertClick);
            // 
            // runButton
            // 
            this.runButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.runButton.Image = ((System.Drawing.Image)(resources.GetObject("runButton.Image")));
            this.runButton.ImagePaddingHorizontal = 14;
            this.runButton.ImagePaddingVertical = 19;
            this.runButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.runButton.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.runButton.Name = "runButton";
            this.superTooltip.SetSuperTooltip(this.runButton, new DevComponents.DotNetBar.SuperTooltipInfo("odt export", "", "save document in opendocument format.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.runButton.SymbolSize = 8F;
            this.runButton.Text = "odt export";
            this.runButton.Click += new System.EventHandler(this.ResetResultsGrid);
            // 
            // addButton
            // 
            this.addButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.addButton.Image = ((System.Drawing.Image)(resources.GetObject("addButton.Image")));
            this.addButton.ImagePaddingHorizontal = 14;
            this.addButton.ImagePaddingVertical = 19;
            this.addButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.addButton.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.addButton.Name = "addButton";
            this.addButton.SymbolSize = 8F;
            this.addButton.Text = "docx export";
            this.addButton.Click += new System.EventHandler(this.OpenWebsite);
            // 
            // removeButton
            // 
            this.removeButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.removeButton.Image = global::WordCleaner.Properties.Resources.pdfExport;
            this.removeButton.ImagePaddingHorizontal = 14;
            this.removeButton.ImagePaddingVertical = 19;
            this.removeButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.removeButton.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.removeButton.Name = "removeButton";
            this.removeButton.SymbolSize = 8F;
            this.removeButton.Text = "pdf export";
            this.removeButton.Tooltip = "save document in pdf format.";
            this.removeButton.Click += new System.EventHandler(this.ShowRegistrationForm);
            // 
            // countLabel
            // 
            this.countLabel.Name = "countLabel";
            this.countLabel.Text = " ";
            // 
            // stopButton
            // 
            this.stopButton.Image = ((System.Drawing.Image)(resources.GetObject("stopButton.Image")));
            this.stopButton.ImagePaddingHorizontal = 14;
            this.stopButton.ImagePaddingVertical = 19;
            this.stopButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.stopButton.Name = "stopButton";
            this.stopButton.SymbolSize = 12F;
            this.stopButton.Text = "hot clean";
            this.stopButton.Click += new System.EventHandler(this.OnMergeOptionsConfirmed);
            // 
            // previewSplitter
            // 
            this.previewSplitter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            this.previewSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previewSplitter.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.previewSplitter.ForeColor = System.Drawing.Color.Black;
            this.previewSplitter.IsSplitterFixed = true;
            this.previewSplitter.Location = new System.Drawing.Point(0, 0);
            this.previewSplitter.Name = "previewSplitter";
            this.previewSplitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // previewSplitter.Panel1
            // 
            this.previewSplitter.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.previewSplitter.Panel1.BackgroundImage = global::WordCleaner.Properties.Resources.log;
            this.previewSplitter.Panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.previewSplitter.Panel1.Controls.Add(this.FileGrid);
            this.previewSplitter.Panel1.ForeColor = System.Drawing.Color.Black;
            this.previewSplitter.Panel1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnGridPanelClick);
            // 
            // previewSplitter.Panel2
            // 
            this.previewSplitter.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.previewSplitter.Panel2.Controls.Add(this.statusBar);
            this.previewSplitter.Panel2.ForeColor = System.Drawing.Color.Black;
            this.previewSplitter.Size = new System.Drawing.Size(100, 118);
            this.previewSplitter.SplitterDistance = 119;
            this.previewSplitter.TabIndex = 3;
            // 
            // FileGrid
            // 
            this.FileGrid.AllowDrop = true;
            this.FileGrid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            this.FileGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FileGrid.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.FileGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.FileGrid.ForeColor = System.Drawing.Color.Black;
            this.FileGrid.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.FileGrid.Location = new System.Drawing.Point(0, 0);
            this.FileGrid.Name = "FileGrid";
            // 
            // 
            // 
            this.FileGrid.PrimaryGrid.AllowRowDelete = true;
            this.FileGrid.PrimaryGrid.ColumnHeader.Visible = false;
            this.FileGrid.PrimaryGrid.Columns.Add(this.nameColumn);
            this.FileGrid.PrimaryGrid.Columns.Add(this.pathColumn);
            this.FileGrid.PrimaryGrid.Columns.Add(this.statusColumn);
            this.FileGrid.PrimaryGrid.Columns.Add(this.menuColumn);
            this.FileGrid.PrimaryGrid.DefaultVisualStyles.CellStyles.Selected.Background = new DevComponents.DotNetBar.SuperGrid.Style.Background(System.Drawing.SystemColors.ActiveCaption, System.Drawing.SystemColors.ActiveCaption);
            this.FileGrid.PrimaryGrid.DefaultVisualStyles.GridPanelStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.FileGrid.PrimaryGrid.GridLines = DevComponents.DotNetBar.SuperGrid.GridLines.None;
            this.FileGrid.PrimaryGrid.NoRowsText = "";
            this.FileGrid.PrimaryGrid.RowDragBehavior = DevComponents.DotNetBar.SuperGrid.RowDragBehavior.Move;
            this.FileGrid.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Cell;
            this.FileGrid.PrimaryGrid.ShowColumnHeader = false;
            this.FileGrid.PrimaryGrid.ShowEditingImage = false;
            this.FileGrid.PrimaryGrid.ShowRowDirtyMarker = false;
            this.FileGrid.PrimaryGrid.ShowRowInfo = false;
            this.FileGrid.Size = new System.Drawing.Size(100, 119);
            this.FileGrid.TabIndex = 1;
            this.FileGrid.Text = "superGridControl1";
            this.FileGrid.ContextMenuStrip = this.fileContextMenu;
            this.FileGrid.Visible = false;
            this.FileGrid.EndEdit += new System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridEditEventArgs>(this.ValidateOutputPathEdit);
            this.FileGrid.RowDeleting += new System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridRowDeletingEventArgs>(this.OnGridRowDeleting);
            this.FileGrid.RowMoved += new System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridRowMovedEventArgs>(this.OnGridRowMoved);
            this.FileGrid.RowMoving += new System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridRowMovingEventArgs>(this.OnGridRowMoving);
            this.FileGrid.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnFileDragDrop);
            this.FileGrid.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnFileDragEnter);
            // 
            // nameColumn
            // 
            this.nameColumn.AllowEdit = false;
            this.nameColumn.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridImageEditControl);
            this.nameColumn.InfoImageAlignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.Center;
            this.nameColumn.Name = "documentColumn";
            this.nameColumn.Width = 87;
            // 
            // pathColumn
            // 
            this.pathColumn.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.DisplayedCellsExceptDefault;
            // 
            // 
            // 
            this.pathColumn.CellStyles.Default.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.pathColumn.CellStyles.Default.Padding = new DevComponents.DotNetBar.SuperGrid.Style.Padding { Bottom = 19, Left = 19, Right = 19, Top = 19 };
            this.pathColumn.CellStyles.Default.TextColor = System.Drawing.Color.DimGray;
            this.pathColumn.Name = "typeColumn";
            // 
            // statusColumn
            // 
            this.statusColumn.AllowEdit = false;
            this.statusColumn.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridImageEditControl);
            this.statusColumn.Name = "imageColumn";
            this.statusColumn.Width = 105;
            // 
            // menuColumn
            // 
            this.menuColumn.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridRadialMenuEditControl);
            this.menuColumn.Name = "buttonsColumn";
            this.menuColumn.Width = 87;
            // 
            // statusBar
            // 
            this.statusBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            this.statusBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.statusBar.ContainerControlProcessDialogKey = true;
            this.statusBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusBar.DragDropSupport = true;
            this.statusBar.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.statusBar.ForeColor = System.Drawing.Color.Black;
            this.statusBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.statusLabel,
            this.toolsButton,
            this.infoLabel,
            this.copyBackSwitch});
            this.statusBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.statusBar.Location = new System.Drawing.Point(0, 0);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(100, 47);
            this.statusBar.TabIndex = 2;
            this.statusBar.Text = "metroStatusBar1";
            // 
            // statusLabel
            // 
            this.statusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.PaddingBottom = 5;
            this.statusLabel.PaddingLeft = 70;
            this.statusLabel.Text = "for better cleaning experience visit <a href=\"https://www.vendor.example/inde" +
    "x.php/our-products\"><u>our page</u></a>";
            this.statusLabel.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.OpenMarkupLink);
            // 
            // toolsButton
            // 
            this.toolsButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.toolsButton.ForeColor = System.Drawing.Color.White;
            this.toolsButton.Image = global::WordCleaner.Properties.Resources.social_idea_64x_1;
            this.toolsButton.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.toolsButton.Name = "toolsButton";
            this.toolsButton.Symbol = "";
            this.toolsButton.SymbolColor = System.Drawing.Color.White;
            this.toolsButton.SymbolSize = 17F;
            this.toolsButton.Text = "help with cleaning";
            this.toolsButton.Click += new System.EventHandler(this.ShowConversionLog);
            // 
            // infoLabel
            // 
            this.infoLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Text = " ";
            // 
            // copyBackSwitch
            // 
            this.copyBackSwitch.ButtonWidth = 120;
            this.copyBackSwitch.Name = "copyBackSwitch";
            this.copyBackSwitch.OnBackColor = System.Drawing.Color.DodgerBlue;
            this.copyBackSwitch.SwitchFont = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.copyBackSwitch.Tooltip = "for more robust cleaning tools and specific settings that are not available in ea" +
    "sy mode";
            // 
            // superTooltip
            // 
            this.superTooltip.DefaultTooltipSettings = new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, DevComponents.DotNetBar.eTooltipColor.Gray);
            this.superTooltip.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog1";
            this.openFileDialog.RestoreDirectory = true;
            // 
            // styleManager
            // 
            this.styleManager.ManagerStyle = DevComponents.DotNetBar.eStyle.Metro;
            this.styleManager.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98))))), System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(121)))), ((int)(((byte)(122))))));
            // 
            // editColumn
            // 
            this.editColumn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.editColumn.HeaderText = "choose";
            this.editColumn.Image = ((System.Drawing.Image)(resources.GetObject("editColumn.Image")));
            this.editColumn.Name = "openColumn";
            this.editColumn.ReadOnly = true;
            this.editColumn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.editColumn.Text = null;
            this.editColumn.ToolTipText = "choose document to clean";
            this.editColumn.Width = 73;
            // 
            // deleteColumn
            // 
            this.deleteColumn.HeaderText = "edit";
            this.deleteColumn.Image = ((System.Drawing.Image)(resources.GetObject("deleteColumn.Image")));
            this.deleteColumn.Name = "editColumn";
            this.deleteColumn.ReadOnly = true;
            this.deleteColumn.Text = null;
            // 
            // previewColumn
            // 
            this.previewColumn.HeaderText = "context";
            this.previewColumn.Image = ((System.Drawing.Image)(resources.GetObject("previewColumn.Image")));
            this.previewColumn.Name = "contextColumn";
            this.previewColumn.ReadOnly = true;
            this.previewColumn.Text = null;
            // 
            // MainEasyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(5F, 6F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            this.ClientSize = new System.Drawing.Size(123, 124);
            this.Controls.Add(this.mainSplitter);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(125, 126);
            this.Name = "MainEasyForm";
            this.Text = "document converter pro :: word cleaner";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.Shown += new System.EventHandler(this.OnFormShown);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.mainSplitter.Panel1.ResumeLayout(false);
            this.mainSplitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitter)).EndInit();
            this.mainSplitter.ResumeLayout(false);
            this.sideSplitter.Panel1.ResumeLayout(false);
            this.sideSplitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideSplitter)).EndInit();
            this.sideSplitter.ResumeLayout(false);
            this.contentSplitter.Panel1.ResumeLayout(false);
            this.contentSplitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contentSplitter)).EndInit();
            this.contentSplitter.ResumeLayout(false);
            this.bottomSplitter.Panel1.ResumeLayout(false);
            this.bottomSplitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bottomSplitter)).EndInit();
            this.bottomSplitter.ResumeLayout(false);
            this.gridContextMenu.ResumeLayout(false);
            this.fileContextMenu.ResumeLayout(false);
            this.previewSplitter.Panel1.ResumeLayout(false);
            this.previewSplitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.previewSplitter)).EndInit();
            this.previewSplitter.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
