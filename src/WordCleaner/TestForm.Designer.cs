namespace WordCleaner
{
    partial class TestForm
    {
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.RibbonControl ribbonControl1;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel1;
        private DevComponents.DotNetBar.RibbonBar ribbonBar1;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel2;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabItem1;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabItem2;
        private DevComponents.DotNetBar.Office2007StartButton office2007StartButton1;
        private DevComponents.DotNetBar.ItemContainer itemContainer1;
        private DevComponents.DotNetBar.ItemContainer itemContainer2;
        private DevComponents.DotNetBar.ItemContainer itemContainer3;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private DevComponents.DotNetBar.ButtonItem buttonItem2;
        private DevComponents.DotNetBar.ButtonItem buttonItem3;
        private DevComponents.DotNetBar.ButtonItem buttonItem4;
        private DevComponents.DotNetBar.ButtonItem buttonItem5;
        private DevComponents.DotNetBar.ButtonItem buttonItem6;
        private DevComponents.DotNetBar.GalleryContainer galleryContainer1;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.ButtonItem buttonItem10;
        private DevComponents.DotNetBar.ButtonItem buttonItem11;
        private DevComponents.DotNetBar.ButtonItem buttonItem12;
        private DevComponents.DotNetBar.ButtonItem buttonItem13;
        private DevComponents.DotNetBar.ItemContainer itemContainer4;
        private DevComponents.DotNetBar.ButtonItem buttonItem14;
        private DevComponents.DotNetBar.ButtonItem buttonItem15;
        private DevComponents.DotNetBar.ButtonItem buttonItem16;
        private DevComponents.DotNetBar.QatCustomizeItem qatCustomizeItem1;
        private DevComponents.DotNetBar.ButtonItem copyButton;
        private DevComponents.DotNetBar.RibbonBar ribbonBar2;
        private DevComponents.DotNetBar.TextBoxItem codeInsertTextBox;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX1;

        /// <summary>
        /// Overriden dispose method
        /// </summary>
        /// <param name="disposing">Specify whether managed resource should be disposed or not.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestForm));
            ribbonControl1 = new DevComponents.DotNetBar.RibbonControl();
            ribbonPanel1 = new DevComponents.DotNetBar.RibbonPanel();
            ribbonBar1 = new DevComponents.DotNetBar.RibbonBar();
            copyButton = new DevComponents.DotNetBar.ButtonItem();
            ribbonPanel2 = new DevComponents.DotNetBar.RibbonPanel();
            ribbonBar2 = new DevComponents.DotNetBar.RibbonBar();
            codeInsertTextBox = new DevComponents.DotNetBar.TextBoxItem();
            ribbonTabItem1 = new DevComponents.DotNetBar.RibbonTabItem();
            ribbonTabItem2 = new DevComponents.DotNetBar.RibbonTabItem();
            office2007StartButton1 = new DevComponents.DotNetBar.Office2007StartButton();
            itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            itemContainer2 = new DevComponents.DotNetBar.ItemContainer();
            itemContainer3 = new DevComponents.DotNetBar.ItemContainer();
            buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            buttonItem3 = new DevComponents.DotNetBar.ButtonItem();
            buttonItem4 = new DevComponents.DotNetBar.ButtonItem();
            buttonItem5 = new DevComponents.DotNetBar.ButtonItem();
            buttonItem6 = new DevComponents.DotNetBar.ButtonItem();
            galleryContainer1 = new DevComponents.DotNetBar.GalleryContainer();
            labelItem1 = new DevComponents.DotNetBar.LabelItem();
            buttonItem10 = new DevComponents.DotNetBar.ButtonItem();
            buttonItem11 = new DevComponents.DotNetBar.ButtonItem();
            buttonItem12 = new DevComponents.DotNetBar.ButtonItem();
            buttonItem13 = new DevComponents.DotNetBar.ButtonItem();
            itemContainer4 = new DevComponents.DotNetBar.ItemContainer();
            buttonItem14 = new DevComponents.DotNetBar.ButtonItem();
            buttonItem15 = new DevComponents.DotNetBar.ButtonItem();
            buttonItem16 = new DevComponents.DotNetBar.ButtonItem();
            qatCustomizeItem1 = new DevComponents.DotNetBar.QatCustomizeItem();
            panelEx1 = new DevComponents.DotNetBar.PanelEx();
            textBoxX1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            panelEx2 = new DevComponents.DotNetBar.PanelEx();
            ribbonControl1.SuspendLayout();
            ribbonPanel1.SuspendLayout();
            ribbonPanel2.SuspendLayout();
            panelEx1.SuspendLayout();
            SuspendLayout();
            // 
            // ribbonControl1
            // 
            ribbonControl1.BackColor = System.Drawing.Color.White;
            ribbonControl1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ribbonControl1.CaptionVisible = true;
            ribbonControl1.Controls.Add(ribbonPanel1);
            ribbonControl1.Controls.Add(ribbonPanel2);
            ribbonControl1.Dock = System.Windows.Forms.DockStyle.Top;
            ribbonControl1.ForeColor = System.Drawing.Color.Black;
            ribbonControl1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { ribbonTabItem1, ribbonTabItem2 });
            ribbonControl1.KeyTipsFont = new System.Drawing.Font("Tahoma", 10F);
            ribbonControl1.Location = new System.Drawing.Point(5, 1);
            ribbonControl1.Name = "ribbonControl1";
            ribbonControl1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            // 
            // ribbonControl1.QuickToolbarItems
            // 
            ribbonControl1.QuickToolbarItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { office2007StartButton1, buttonItem16, qatCustomizeItem1 });
            ribbonControl1.Size = new System.Drawing.Size(485, 262);
            ribbonControl1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // ribbonControl1.SystemText
            // 
            ribbonControl1.SystemText.MaximizeRibbonText = "&Maximize the Ribbon";
            ribbonControl1.SystemText.MinimizeRibbonText = "Mi&nimize the Ribbon";
            ribbonControl1.SystemText.QatAddItemText = "&Add to Quick Access Toolbar";
            ribbonControl1.SystemText.QatCustomizeMenuLabel = "<b>Customize Quick Access Toolbar</b>";
            ribbonControl1.SystemText.QatCustomizeText = "&Customize Quick Access Toolbar...";
            ribbonControl1.SystemText.QatDialogAddButton = "&Add >>";
            ribbonControl1.SystemText.QatDialogCancelButton = "Cancel";
            ribbonControl1.SystemText.QatDialogCaption = "Customize Quick Access Toolbar";
            ribbonControl1.SystemText.QatDialogCategoriesLabel = "&Choose commands from:";
            ribbonControl1.SystemText.QatDialogOkButton = "OK";
            ribbonControl1.SystemText.QatDialogPlacementCheckbox = "&Place Quick Access Toolbar below the Ribbon";
            ribbonControl1.SystemText.QatDialogRemoveButton = "&Remove";
            ribbonControl1.SystemText.QatPlaceAboveRibbonText = "&Place Quick Access Toolbar above the Ribbon";
            ribbonControl1.SystemText.QatPlaceBelowRibbonText = "&Place Quick Access Toolbar below the Ribbon";
            ribbonControl1.SystemText.QatRemoveItemText = "&Remove from Quick Access Toolbar";
            ribbonControl1.TabGroupHeight = 70;
            ribbonControl1.TabIndex = 0;
            ribbonControl1.Text = "ribbonControl1";
            // 
            // ribbonPanel1
            // 
            ribbonPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            ribbonPanel1.Controls.Add(ribbonBar1);
            ribbonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            ribbonPanel1.Location = new System.Drawing.Point(0, 104);
            ribbonPanel1.Name = "ribbonPanel1";
            ribbonPanel1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            ribbonPanel1.Size = new System.Drawing.Size(485, 335);
            ribbonPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ribbonPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ribbonPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ribbonPanel1.TabIndex = 1;
            // 
            // ribbonBar1
            // 
            ribbonBar1.AutoOverflowEnabled = true;
            ribbonBar1.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ribbonBar1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ribbonBar1.ContainerControlProcessDialogKey = true;
            ribbonBar1.Dock = System.Windows.Forms.DockStyle.Left;
            ribbonBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { copyButton });
            ribbonBar1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            ribbonBar1.Location = new System.Drawing.Point(3, 0);
            ribbonBar1.Name = "ribbonBar1";
            ribbonBar1.Size = new System.Drawing.Size(97, 390);
            ribbonBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            ribbonBar1.TabIndex = 0;
            ribbonBar1.Text = "ribbonBar1";
            ribbonBar1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ribbonBar1.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // copyButton
            // 
            copyButton.Name = "copyButton";
            copyButton.SubItemsExpandWidth = 70;
            copyButton.Text = "copy";
            copyButton.Click += new System.EventHandler(copyButton_Click);
            // 
            // ribbonPanel2
            // 
            ribbonPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            ribbonPanel2.Controls.Add(ribbonBar2);
            ribbonPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            ribbonPanel2.Location = new System.Drawing.Point(0, 239);
            ribbonPanel2.Name = "ribbonPanel2";
            ribbonPanel2.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            ribbonPanel2.Size = new System.Drawing.Size(486, 333);
            ribbonPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ribbonPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ribbonPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ribbonPanel2.TabIndex = 2;
            ribbonPanel2.Visible = false;
            // 
            // ribbonBar2
            // 
            ribbonBar2.AutoOverflowEnabled = true;
            ribbonBar2.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ribbonBar2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ribbonBar2.ContainerControlProcessDialogKey = true;
            ribbonBar2.Dock = System.Windows.Forms.DockStyle.Left;
            ribbonBar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { codeInsertTextBox });
            ribbonBar2.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            ribbonBar2.Location = new System.Drawing.Point(3, 0);
            ribbonBar2.Name = "ribbonBar2";
            ribbonBar2.Size = new System.Drawing.Size(97, 409);
            ribbonBar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            ribbonBar2.TabIndex = 0;
            ribbonBar2.Text = "ribbonBar2";
            ribbonBar2.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ribbonBar2.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            //
            // codeInsertTextBox
            //
            codeInsertTextBox.Name = "codeInsertTextBox";
            codeInsertTextBox.WatermarkColor = System.Drawing.SystemColors.GrayText;
            // 
            // ribbonTabItem1
            // 
            ribbonTabItem1.Checked = true;
            ribbonTabItem1.Name = "ribbonTabItem1";
            ribbonTabItem1.Panel = ribbonPanel1;
            ribbonTabItem1.Text = "ribbonTabItem1";
            // 
            // ribbonTabItem2
            // 
            ribbonTabItem2.Name = "code";
            ribbonTabItem2.Panel = ribbonPanel2;
            ribbonTabItem2.Text = "code";
            // 
            // office2007StartButton1
            // 
            office2007StartButton1.AutoExpandOnClick = true;
            office2007StartButton1.CanCustomize = false;
            office2007StartButton1.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            office2007StartButton1.Image = ((System.Drawing.Image)(resources.GetObject("office2007StartButton1.Image")));
            office2007StartButton1.ImagePaddingHorizontal = 2;
            office2007StartButton1.ImagePaddingVertical = 2;
            office2007StartButton1.Name = "office2007StartButton1";
            office2007StartButton1.ShowSubItems = false;
            office2007StartButton1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { itemContainer1 });
            office2007StartButton1.Text = "File";
            // 
            // itemContainer1
            // 
            itemContainer1.BackgroundStyle.Class = "RibbonFileMenuContainer";
            itemContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            itemContainer1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            itemContainer1.Name = "itemContainer1";
            itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { itemContainer2, itemContainer4 });
            itemContainer1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer2
            // 
            itemContainer2.BackgroundStyle.Class = "RibbonFileMenuTwoColumnContainer";
            itemContainer2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            itemContainer2.ItemSpacing = 0;
            itemContainer2.Name = "itemContainer2";
            itemContainer2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { itemContainer3, galleryContainer1 });
            itemContainer2.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer3
            // 
            itemContainer3.BackgroundStyle.Class = "RibbonFileMenuColumn1Container";
            itemContainer3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            itemContainer3.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            itemContainer3.MinimumSize = new System.Drawing.Size(171, 0);
            itemContainer3.Name = "itemContainer3";
            itemContainer3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { buttonItem1, buttonItem2, buttonItem3, buttonItem4, buttonItem5, buttonItem6 });
            itemContainer3.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // buttonItem1
            // 
            buttonItem1.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            buttonItem1.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem1.Image")));
            buttonItem1.Name = "buttonItem1";
            buttonItem1.SubItemsExpandWidth = 24;
            buttonItem1.Text = "Copy";
            // 
            // buttonItem2
            // 
            buttonItem2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            buttonItem2.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem2.Image")));
            buttonItem2.Name = "buttonItem2";
            buttonItem2.SubItemsExpandWidth = 24;
            buttonItem2.Text = "Export";
            // 
            // buttonItem3
            // 
            buttonItem3.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            buttonItem3.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem3.Image")));
            buttonItem3.Name = "buttonItem3";
            buttonItem3.SubItemsExpandWidth = 24;
            buttonItem3.Text = "Export";
            // 
            // buttonItem4
            // 
            buttonItem4.BeginGroup = true;
            buttonItem4.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            buttonItem4.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem4.Image")));
            buttonItem4.Name = "buttonItem4";
            buttonItem4.SubItemsExpandWidth = 24;
            buttonItem4.Text = "Export";
            // 
            // buttonItem5
            // 
            buttonItem5.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            buttonItem5.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem5.Image")));
            buttonItem5.Name = "buttonItem5";
            buttonItem5.SubItemsExpandWidth = 24;
            buttonItem5.Text = "Export";
            // 
            // buttonItem6
            // 
            buttonItem6.BeginGroup = true;
            buttonItem6.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            buttonItem6.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem6.Image")));
            buttonItem6.Name = "buttonItem6";
            buttonItem6.SubItemsExpandWidth = 24;
            buttonItem6.Text = "Export";
            // 
            // galleryContainer1
            // 
            galleryContainer1.BackgroundStyle.Class = "RibbonFileMenuTwoColumnContainer";
            galleryContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            galleryContainer1.EnableGalleryPopup = false;
            galleryContainer1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            galleryContainer1.MinimumSize = new System.Drawing.Size(255, 98);
            galleryContainer1.MultiLine = false;
            galleryContainer1.Name = "galleryContainer1";
            galleryContainer1.PopupUsesStandardScrollbars = false;
            galleryContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { labelItem1, buttonItem10, buttonItem11, buttonItem12, buttonItem13 });
            galleryContainer1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // labelItem1
            // 
            labelItem1.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Left)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            labelItem1.BorderType = DevComponents.DotNetBar.eBorderType.Etched;
            labelItem1.CanCustomize = false;
            labelItem1.Name = "labelItem1";
            labelItem1.PaddingBottom = 2;
            labelItem1.PaddingTop = 2;
            labelItem1.Stretch = true;
            labelItem1.Text = "Recent Documents";
            // 
            // buttonItem10
            // 
            buttonItem10.Name = "buttonItem10";
            buttonItem10.Text = "Recent Document";
            // 
            // buttonItem11
            // 
            buttonItem11.Name = "buttonItem11";
            buttonItem11.Text = "Recent Document";
            // 
            // buttonItem12
            // 
            buttonItem12.Name = "buttonItem12";
            buttonItem12.Text = "Recent Document";
            // 
            // buttonItem13
            // 
            buttonItem13.Name = "buttonItem13";
            buttonItem13.Text = "Recent Document";
            // 
            // itemContainer4
            // 
            itemContainer4.BackgroundStyle.Class = "RibbonFileMenuBottomContainer";
            itemContainer4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            itemContainer4.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Right;
            itemContainer4.Name = "itemContainer4";
            itemContainer4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { buttonItem14, buttonItem15 });
            itemContainer4.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // buttonItem14
            // 
            buttonItem14.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            buttonItem14.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            buttonItem14.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem14.Image")));
            buttonItem14.Name = "buttonItem14";
            buttonItem14.SubItemsExpandWidth = 24;
            buttonItem14.Text = "&Options";
            // 
            // buttonItem15
            // 
            buttonItem15.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            buttonItem15.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            buttonItem15.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem15.Image")));
            buttonItem15.Name = "buttonItem15";
            buttonItem15.SubItemsExpandWidth = 24;
            buttonItem15.Text = "E&xit";
            // 
            // buttonItem16
            // 
            buttonItem16.Name = "buttonItem16";
            buttonItem16.Text = "buttonItem16";
            // 
            // qatCustomizeItem1
            // 
            qatCustomizeItem1.Name = "qatCustomizeItem1";
            // 
            // panelEx1
            // 
            panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            panelEx1.Controls.Add(this.textBoxX1);
            panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            panelEx1.Location = new System.Drawing.Point(5, 376);
            panelEx1.Name = "panelEx1";
            panelEx1.Size = new System.Drawing.Size(485, 97);
            panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            panelEx1.Style.GradientAngle = 90;
            panelEx1.TabIndex = 1;
            panelEx1.Text = "panelEx1";
            // 
            // textBoxX1
            // 
            textBoxX1.BackColor = System.Drawing.Color.White;
            textBoxX1.Border.Class = "TextBoxBorder";
            textBoxX1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            textBoxX1.Dock = System.Windows.Forms.DockStyle.Fill;
            textBoxX1.ForeColor = System.Drawing.Color.Black;
            textBoxX1.Location = new System.Drawing.Point(0, 0);
            textBoxX1.Multiline = true;
            textBoxX1.Name = "textBoxX1";
            textBoxX1.Size = new System.Drawing.Size(485, 97);
            textBoxX1.TabIndex = 0;
            // 
            // expandableSplitter1
            // 
            expandableSplitter1.BackColor = System.Drawing.Color.FromArgb(227, 227, 227);
            expandableSplitter1.BackColor2 = System.Drawing.Color.FromArgb(183, 183, 183);
            expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            expandableSplitter1.Dock = System.Windows.Forms.DockStyle.Top;
            expandableSplitter1.ExpandFillColor = System.Drawing.Color.FromArgb(183, 183, 183);
            expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            expandableSplitter1.ExpandLineColor = System.Drawing.Color.FromArgb(208, 208, 208);
            expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            expandableSplitter1.ForeColor = System.Drawing.Color.Black;
            expandableSplitter1.GripDarkColor = System.Drawing.Color.FromArgb(208, 208, 208);
            expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            expandableSplitter1.GripLightColor = System.Drawing.Color.White;
            expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            expandableSplitter1.HotBackColor = System.Drawing.Color.FromArgb(183, 183, 183);
            expandableSplitter1.HotBackColor2 = System.Drawing.Color.Empty;
            expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotPressedBackground;
            expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotBackground;
            expandableSplitter1.HotExpandFillColor = System.Drawing.Color.FromArgb(183, 183, 183);
            expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            expandableSplitter1.HotExpandLineColor = System.Drawing.Color.FromArgb(208, 208, 208);
            expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            expandableSplitter1.HotGripDarkColor = System.Drawing.Color.FromArgb(183, 183, 183);
            expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            expandableSplitter1.HotGripLightColor = System.Drawing.Color.White;
            expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            expandableSplitter1.Location = new System.Drawing.Point(5, 241);
            expandableSplitter1.Name = "expandableSplitter1";
            expandableSplitter1.Size = new System.Drawing.Size(485, 3);
            expandableSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            expandableSplitter1.TabIndex = 2;
            expandableSplitter1.TabStop = false;
            // 
            // panelEx2
            // 
            panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            panelEx2.Location = new System.Drawing.Point(5, 453);
            panelEx2.Name = "panelEx2";
            panelEx2.Size = new System.Drawing.Size(485, 102);
            panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            panelEx2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            panelEx2.Style.GradientAngle = 90;
            panelEx2.TabIndex = 3;
            panelEx2.Text = "panelEx2";
            // 
            // TestForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(5F, 6F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(487, 555);
            Controls.Add(panelEx2);
            Controls.Add(expandableSplitter1);
            Controls.Add(panelEx1);
            Controls.Add(ribbonControl1);
            Name = "TestForm";
            Text = "TestForm";
            ribbonControl1.ResumeLayout(false);
            ribbonControl1.PerformLayout();
            ribbonPanel1.ResumeLayout(false);
            ribbonPanel2.ResumeLayout(false);
            panelEx1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
