namespace WelriTor
{
    partial class ZalvovexRichTextAndRibbon
    {

        #region "Form initialize and dispose processes"



		//ZalvovexRichTextAndRibbon overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZalvovexRichTextAndRibbon));
            Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonTool4 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Bold");
            Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonTool5 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Italic");
            Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonTool6 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Underline");
            Infragistics.Win.UltraWinToolbars.OptionSet OptionSet2 = new Infragistics.Win.UltraWinToolbars.OptionSet("TreatValueAs");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exit");
            Infragistics.Win.UltraWinToolbars.RibbonTab RibbonTab1 = new Infragistics.Win.UltraWinToolbars.RibbonTab("Format");
            Infragistics.Win.UltraWinToolbars.RibbonGroup RibbonGroup1 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("Formato");
            Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonTool7 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Bold");
            Infragistics.Win.Appearance Appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonTool8 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Italic");
            Infragistics.Win.Appearance Appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonTool9 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Underline");
            Infragistics.Win.Appearance Appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Left");
            Infragistics.Win.Appearance Appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Center");
            Infragistics.Win.Appearance Appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonTool3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Right");
            Infragistics.Win.Appearance Appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonTool10 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Justify");
            Infragistics.Win.UltraWinToolbars.RibbonGroup RibbonGroup2 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("Font");
            Infragistics.Win.UltraWinToolbars.FontListTool FontListTool4 = new Infragistics.Win.UltraWinToolbars.FontListTool("FontName");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool ComboBoxTool3 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("FontSize");
            Infragistics.Win.UltraWinToolbars.PopupColorPickerTool PopupColorPickerTool2 = new Infragistics.Win.UltraWinToolbars.PopupColorPickerTool("FontColor");
            Infragistics.Win.UltraWinToolbars.RibbonGroup RibbonGroup3 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("Estilo");
            Infragistics.Win.UltraWinToolbars.PopupGalleryTool PopupGalleryTool2 = new Infragistics.Win.UltraWinToolbars.PopupGalleryTool("PresetsGallery");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool1");
            Infragistics.Win.UltraWinToolbars.FontListTool FontListTool5 = new Infragistics.Win.UltraWinToolbars.FontListTool("FontName");
            Infragistics.Win.UltraWinToolbars.PopupColorPickerTool PopupColorPickerTool3 = new Infragistics.Win.UltraWinToolbars.PopupColorPickerTool("FontColor");
            Infragistics.Win.Appearance Appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonTool11 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Bold");
            Infragistics.Win.Appearance Appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonTool12 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Italic");
            Infragistics.Win.Appearance Appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonTool13 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Underline");
            Infragistics.Win.Appearance Appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ComboBoxTool ComboBoxTool4 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("FontSize");
            Infragistics.Win.ValueList ValueList1 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.ValueListItem ValueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem ValueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem ValueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem ValueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem ValueListItem14 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem ValueListItem15 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem ValueListItem16 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem ValueListItem17 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem ValueListItem18 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("InsertPicture");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste");
            Infragistics.Win.Appearance Appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.LabelTool LabelTool1 = new Infragistics.Win.UltraWinToolbars.LabelTool("ColorScheme");
            Infragistics.Win.UltraWinToolbars.ListTool ListTool1 = new Infragistics.Win.UltraWinToolbars.ListTool("ColorSchemeList");
            Infragistics.Win.UltraWinToolbars.ListToolItem ListToolItem1 = new Infragistics.Win.UltraWinToolbars.ListToolItem("Black");
            Infragistics.Win.UltraWinToolbars.ListToolItem ListToolItem2 = new Infragistics.Win.UltraWinToolbars.ListToolItem("Blue");
            Infragistics.Win.UltraWinToolbars.ListToolItem ListToolItem3 = new Infragistics.Win.UltraWinToolbars.ListToolItem("Silver");
            Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonTool14 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Left");
            Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonTool15 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Center");
            Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonTool16 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Right");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Font Dialog");
            Infragistics.Win.UltraWinToolbars.PopupGalleryTool PopupGalleryTool3 = new Infragistics.Win.UltraWinToolbars.PopupGalleryTool("PresetsGallery");
            Infragistics.Win.UltraWinToolbars.GalleryToolItem GalleryToolItem1 = new Infragistics.Win.UltraWinToolbars.GalleryToolItem("Normal");
            Infragistics.Win.UltraWinToolbars.GalleryToolItem GalleryToolItem2 = new Infragistics.Win.UltraWinToolbars.GalleryToolItem("Heading1");
            Infragistics.Win.UltraWinToolbars.GalleryToolItem GalleryToolItem3 = new Infragistics.Win.UltraWinToolbars.GalleryToolItem("Heading2");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool34 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Check Selection");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool35 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FullSpellCheck");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool36 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ShowImageDialog");
            Infragistics.Win.UltraWinToolbars.PopupColorPickerTool PopupColorPickerTool4 = new Infragistics.Win.UltraWinToolbars.PopupColorPickerTool("FontHighlight");
            Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonTool17 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Justify");
            Infragistics.Win.Appearance Appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool37 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Reset");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool38 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Hyperlink");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool39 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AutoCorrect");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool40 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exit");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool41 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool1");
            Infragistics.Win.Appearance Appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonTool18 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("FormattedText", "TreatValueAs");
            Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonTool19 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Auto", "TreatValueAs");
            Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonTool20 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonTool3", "TreatValueAs");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool42 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Formato");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool43 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool2");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool ComboBoxTool5 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("ComboBoxTool1");
            Infragistics.Win.ValueList ValueList2 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.UltraWinToolbars.ControlContainerTool ControlContainerTool1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("ControlContainerTool1");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool44 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool3");
			Infragistics.Win.UltraWinScrollBar.ScrollBarLook ScrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
			this.objUserControl_Fill_Panel = new System.Windows.Forms.Panel();
			this.objImageList = new System.Windows.Forms.ImageList(this.components);
			this._objUserControl_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.objultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._objUserControl_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._objUserControl_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._objUserControl_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.objZalvovexUltraFormattedTextEditor = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
			((System.ComponentModel.ISupportInitialize)(this.objultraToolbarsManager)).BeginInit();
			this.SuspendLayout();
			// 
			// objUserControl_Fill_Panel
			// 
			this.objUserControl_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.objUserControl_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.objUserControl_Fill_Panel.Location = new System.Drawing.Point(0, 157);
			this.objUserControl_Fill_Panel.Name = "objUserControl_Fill_Panel";
			this.objUserControl_Fill_Panel.Size = new System.Drawing.Size(656, 379);
			this.objUserControl_Fill_Panel.TabIndex = 0;
			// 
			// objImageList
			// 
			this.objImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("objImageList.ImageStream")));
			this.objImageList.TransparentColor = System.Drawing.Color.White;
			this.objImageList.Images.SetKeyName(0, "");
			this.objImageList.Images.SetKeyName(1, "");
			this.objImageList.Images.SetKeyName(2, "");
			this.objImageList.Images.SetKeyName(3, "");
			this.objImageList.Images.SetKeyName(4, "");
			this.objImageList.Images.SetKeyName(5, "");
			this.objImageList.Images.SetKeyName(6, "");
			this.objImageList.Images.SetKeyName(7, "");
			this.objImageList.Images.SetKeyName(8, "");
			this.objImageList.Images.SetKeyName(9, "");
			this.objImageList.Images.SetKeyName(10, "");
			this.objImageList.Images.SetKeyName(11, "");
			this.objImageList.Images.SetKeyName(12, "");
			this.objImageList.Images.SetKeyName(13, "");
			this.objImageList.Images.SetKeyName(14, "");
			this.objImageList.Images.SetKeyName(15, "");
			this.objImageList.Images.SetKeyName(16, "");
			this.objImageList.Images.SetKeyName(17, "");
			this.objImageList.Images.SetKeyName(18, "");
			this.objImageList.Images.SetKeyName(19, "");
			this.objImageList.Images.SetKeyName(20, "");
			this.objImageList.Images.SetKeyName(21, "");
			this.objImageList.Images.SetKeyName(22, "");
			this.objImageList.Images.SetKeyName(23, "");
			this.objImageList.Images.SetKeyName(24, "");
			this.objImageList.Images.SetKeyName(25, "");
			this.objImageList.Images.SetKeyName(26, "");
			this.objImageList.Images.SetKeyName(27, "");
			this.objImageList.Images.SetKeyName(28, "");
			this.objImageList.Images.SetKeyName(29, "");
			this.objImageList.Images.SetKeyName(30, "");
			this.objImageList.Images.SetKeyName(31, "");
			this.objImageList.Images.SetKeyName(32, "");
			this.objImageList.Images.SetKeyName(33, "");
			this.objImageList.Images.SetKeyName(34, "");
			this.objImageList.Images.SetKeyName(35, "");
			this.objImageList.Images.SetKeyName(36, "");
			this.objImageList.Images.SetKeyName(37, "");
			this.objImageList.Images.SetKeyName(38, "");
			this.objImageList.Images.SetKeyName(39, "");
			this.objImageList.Images.SetKeyName(40, "");
			this.objImageList.Images.SetKeyName(41, "");
			this.objImageList.Images.SetKeyName(42, "");
			this.objImageList.Images.SetKeyName(43, "");
			this.objImageList.Images.SetKeyName(44, "");
			this.objImageList.Images.SetKeyName(45, "");
			this.objImageList.Images.SetKeyName(46, "");
			// 
			// _objUserControl_Toolbars_Dock_Area_Top
			// 
			this._objUserControl_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._objUserControl_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._objUserControl_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._objUserControl_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._objUserControl_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._objUserControl_Toolbars_Dock_Area_Top.Name = "_objUserControl_Toolbars_Dock_Area_Top";
			this._objUserControl_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(656, 157);
			this._objUserControl_Toolbars_Dock_Area_Top.ToolbarsManager = this.objultraToolbarsManager;
			// 
			// objultraToolbarsManager
			// 
			this.objultraToolbarsManager.DesignerFlags = 1;
            this.objultraToolbarsManager.DockWithinContainer = this;
			this.objultraToolbarsManager.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
			this.objultraToolbarsManager.HideToolbars = true;
			this.objultraToolbarsManager.ImageListSmall = this.objImageList;
			this.objultraToolbarsManager.MiniToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            StateButtonTool4,
            StateButtonTool5,
            StateButtonTool6});
			this.objultraToolbarsManager.Office2007UICompatibility = false;
			OptionSet2.AllowAllUp = false;
			this.objultraToolbarsManager.OptionSets.Add(OptionSet2);
			this.objultraToolbarsManager.Ribbon.ApplicationMenu.KeyTip = "M";
			this.objultraToolbarsManager.Ribbon.ApplicationMenu.ToolAreaLeft.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ButtonTool28});
			this.objultraToolbarsManager.Ribbon.ApplicationMenu.ToolAreaRight.Settings.LabelDisplayStyle = Infragistics.Win.UltraWinToolbars.LabelMenuDisplayStyle.IconAndDescription;
			this.objultraToolbarsManager.Ribbon.ApplicationMenu.ToolAreaRight.Settings.ShowIconArea = Infragistics.Win.DefaultableBoolean.True;
			RibbonTab1.Caption = "Formato";
			RibbonGroup1.Caption = "Formato";
			RibbonGroup1.LayoutDirection = Infragistics.Win.UltraWinToolbars.RibbonGroupToolLayoutDirection.LeftToRight;
			Appearance69.Image = ((object)(3));
			StateButtonTool7.InstanceProps.AppearancesSmall.Appearance = Appearance69;
			StateButtonTool7.InstanceProps.ButtonGroup = "TextStyle";
			StateButtonTool7.InstanceProps.IsFirstInGroup = true;
			Appearance70.Image = ((object)(5));
			StateButtonTool8.InstanceProps.AppearancesSmall.Appearance = Appearance70;
			StateButtonTool8.InstanceProps.ButtonGroup = "TextStyle";
			Appearance71.Image = ((object)(4));
			StateButtonTool9.InstanceProps.AppearancesSmall.Appearance = Appearance71;
			StateButtonTool9.InstanceProps.ButtonGroup = "TextStyle";
			StateButtonTool1.Checked = true;
			Appearance72.Image = ((object)(0));
			StateButtonTool1.InstanceProps.AppearancesSmall.Appearance = Appearance72;
			StateButtonTool1.InstanceProps.ButtonGroup = "TextAlign";
			Appearance73.Image = ((object)(1));
			StateButtonTool2.InstanceProps.AppearancesSmall.Appearance = Appearance73;
			StateButtonTool2.InstanceProps.ButtonGroup = "TextAlign";
			Appearance74.Image = ((object)(2));
			StateButtonTool3.InstanceProps.AppearancesSmall.Appearance = Appearance74;
			StateButtonTool3.InstanceProps.ButtonGroup = "TextAlign";
			StateButtonTool10.InstanceProps.ButtonGroup = "TextAlign";
			RibbonGroup1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            StateButtonTool7,
            StateButtonTool8,
            StateButtonTool9,
            StateButtonTool1,
            StateButtonTool2,
            StateButtonTool3,
            StateButtonTool10});
			RibbonGroup2.Caption = "Fuente";
			RibbonGroup2.LayoutDirection = Infragistics.Win.UltraWinToolbars.RibbonGroupToolLayoutDirection.LeftToRight;
			FontListTool4.InstanceProps.ButtonGroup = "FontCombo";
			FontListTool4.InstanceProps.IsFirstInGroup = true;
			FontListTool4.InstanceProps.Width = 128;
			ComboBoxTool3.InstanceProps.Width = 55;
			PopupColorPickerTool2.InstanceProps.ButtonGroup = "Colors";
            RibbonGroup2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            FontListTool4,
            ComboBoxTool3,
            PopupColorPickerTool2});
			RibbonGroup3.Caption = "Estilo";
			RibbonGroup3.PreferredToolSize = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Small;
			PopupGalleryTool2.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Medium;
			RibbonGroup3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            PopupGalleryTool2});
			RibbonTab1.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            RibbonGroup1,
            RibbonGroup2,
            RibbonGroup3});
			RibbonTab1.KeyTip = "F";
			this.objultraToolbarsManager.Ribbon.NonInheritedRibbonTabs.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonTab[] {
            RibbonTab1});
			ButtonTool29.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Small;
			ButtonTool29.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Small;
			this.objultraToolbarsManager.Ribbon.QuickAccessToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ButtonTool29});
			this.objultraToolbarsManager.Ribbon.TabItemToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ButtonTool30});
			this.objultraToolbarsManager.Ribbon.Visible = true;
			this.objultraToolbarsManager.ShowFullMenusDelay = 500;
			this.objultraToolbarsManager.ShowMenuShadows = Infragistics.Win.DefaultableBoolean.False;
			FontListTool5.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			PopupColorPickerTool3.SelectedColor = System.Drawing.Color.Red;
			Appearance75.Image = ((object)(41));
            PopupColorPickerTool3.SharedProps.AppearancesSmall.Appearance = Appearance75;
			Appearance76.Image = ((object)(3));
            StateButtonTool11.SharedProps.AppearancesSmall.Appearance = Appearance76;
			Appearance77.Image = ((object)(5));
            StateButtonTool12.SharedProps.AppearancesSmall.Appearance = Appearance77;
			Appearance78.Image = ((object)(4));
            StateButtonTool13.SharedProps.AppearancesSmall.Appearance = Appearance78;
			ValueListItem10.DataValue = "10pt";
			ValueListItem10.DisplayText = "10pt";
			ValueListItem11.DataValue = "11pt";
			ValueListItem11.DisplayText = "11pt";
			ValueListItem12.DataValue = "12pt";
			ValueListItem12.DisplayText = "12pt";
			ValueListItem13.DataValue = "13pt";
			ValueListItem13.DisplayText = "13pt";
			ValueListItem14.DataValue = "14pt";
			ValueListItem14.DisplayText = "14pt";
			ValueListItem15.DataValue = "15pt";
			ValueListItem15.DisplayText = "15pt";
			ValueListItem16.DataValue = "16pt";
			ValueListItem16.DisplayText = "16pt";
			ValueListItem17.DataValue = "17pt";
			ValueListItem17.DisplayText = "17pt";
			ValueListItem18.DataValue = "18pt";
			ValueListItem18.DisplayText = "18pt";
			ValueList1.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            ValueListItem10,
            ValueListItem11,
            ValueListItem12,
            ValueListItem13,
            ValueListItem14,
            ValueListItem15,
            ValueListItem16,
            ValueListItem17,
            ValueListItem18});
			ComboBoxTool4.ValueList = ValueList1;
			ButtonTool31.SharedProps.Caption = "Picture";
			Appearance79.Image = ((object)(14));
			ButtonTool32.SharedProps.AppearancesSmall.Appearance = Appearance79;
			ButtonTool32.SharedProps.Caption = "Paste";
			LabelTool1.SharedProps.Caption = "Color Scheme";
            ListToolItem1.Key = "Black";
			ListToolItem1.Text = "Black";
            ListToolItem2.Key = "Blue";
			ListToolItem2.Text = "Blue";
            ListToolItem3.Key = "Silver";
			ListToolItem3.Text = "Silver";
			ListTool1.ListToolItemsInternal.Add(ListToolItem1);
			ListTool1.ListToolItemsInternal.Add(ListToolItem2);
			ListTool1.ListToolItemsInternal.Add(ListToolItem3);
			StateButtonTool14.Checked = true;
			GalleryToolItem1.Tag = "color:Black; font-family:Arial; font-weight:normal; font-size:12pt;";
			GalleryToolItem1.ToolTipText = "Normal";
			GalleryToolItem2.Tag = "color:#025fa4; font-family:Arial;  font-weight:bold; font-size:18pt;";
			GalleryToolItem2.ToolTipText = "Heading 1";
			GalleryToolItem3.Tag = "color:Maroon; font-family:Arial; font-weight:bold; text-decoration:underline; font-size" +
    ":16pt;";
			GalleryToolItem3.ToolTipText = "Heading 2";
			PopupGalleryTool3.ItemsInternal.AddRange(new Infragistics.Win.UltraWinToolbars.GalleryToolItem[] {
            GalleryToolItem1,
            GalleryToolItem2,
            GalleryToolItem3});
			PopupGalleryTool3.ItemStyle = Infragistics.Win.UltraWinToolbars.ItemStyle.TextPictureRight;
			PopupGalleryTool3.PreferredDropDownColumns = 2;
			PopupGalleryTool3.SharedProps.Caption = "Presets";
			ButtonTool34.SharedProps.Caption = "Check Selection";
			ButtonTool35.SharedProps.Caption = "Check Document";
			ButtonTool36.SharedProps.Caption = "Show";
			PopupColorPickerTool4.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.SplitButton;
			PopupColorPickerTool4.ReplaceableColor = System.Drawing.Color.Yellow;
			PopupColorPickerTool4.SelectedColor = System.Drawing.Color.Yellow;
			Appearance80.Image = ((object)(42));
			StateButtonTool17.SharedProps.AppearancesSmall.Appearance = Appearance80;
			ButtonTool38.SharedProps.Caption = "Hyperlink";
			ButtonTool39.SharedProps.Caption = "AutoCorrect";
			ButtonTool39.SharedProps.ToolTipText = "Replace misspelled word at cursor position";
			Appearance81.Image = ((object)(39));
			ButtonTool41.SharedProps.AppearancesSmall.Appearance = Appearance81;
			ButtonTool41.SharedProps.Caption = "ButtonTool1";
			StateButtonTool18.Checked = true;
			StateButtonTool18.OptionSetKey = "TreatValueAs";
			StateButtonTool18.SharedProps.Caption = "FormattedText";
			StateButtonTool18.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.IconAndText;
			StateButtonTool19.OptionSetKey = "TreatValueAs";
			StateButtonTool19.SharedProps.Caption = "Auto";
			StateButtonTool19.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.IconAndText;
			StateButtonTool20.OptionSetKey = "TreatValueAs";
			StateButtonTool20.SharedProps.Caption = "URL";
			StateButtonTool20.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.IconAndText;
			ButtonTool42.SharedProps.Caption = "Formato";
			ButtonTool43.SharedProps.Caption = "ButtonTool2";
			ComboBoxTool5.SharedProps.Caption = "ComboBoxTool1";
			ComboBoxTool5.ValueList = ValueList2;
			ControlContainerTool1.ControlName = "Form1_Fill_Panel";
			ControlContainerTool1.SharedProps.Caption = "ControlContainerTool1";
			ControlContainerTool1.SharedProps.Width = 656;
			ButtonTool44.SharedProps.Caption = "Formato";
            this.objultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            FontListTool5,
            PopupColorPickerTool3,
            StateButtonTool11,
            StateButtonTool12,
            StateButtonTool13,
            ComboBoxTool4,
            ButtonTool31,
            ButtonTool32,
            LabelTool1,
            ListTool1,
            StateButtonTool14,
            StateButtonTool15,
            StateButtonTool16,
            ButtonTool33,
            PopupGalleryTool3,
            ButtonTool34,
            ButtonTool35,
            ButtonTool36,
            PopupColorPickerTool4,
            StateButtonTool17,
            ButtonTool37,
            ButtonTool38,
            ButtonTool39,
            ButtonTool40,
            ButtonTool41,
            StateButtonTool18,
            StateButtonTool19,
            StateButtonTool20,
            ButtonTool42,
            ButtonTool43,
            ComboBoxTool5,
            ControlContainerTool1,
            ButtonTool44});
			this.objultraToolbarsManager.GalleryToolActiveItemChange += new Infragistics.Win.UltraWinToolbars.GalleryToolItemEventHandler(this.objultraToolbarsManager_GalleryToolActiveItemChange);
			this.objultraToolbarsManager.GalleryToolItemClick += new Infragistics.Win.UltraWinToolbars.GalleryToolItemEventHandler(this.objultraToolbarsManager_GalleryToolItemClick);
			this.objultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.objultraToolbarsManager_ToolClick);
			this.objultraToolbarsManager.ToolValueChanged += new Infragistics.Win.UltraWinToolbars.ToolEventHandler(this.objultraToolbarsManager_ToolValueChanged);
			// 
			// _objUserControl_Toolbars_Dock_Area_Bottom
			// 
			this._objUserControl_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._objUserControl_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._objUserControl_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._objUserControl_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._objUserControl_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 536);
			this._objUserControl_Toolbars_Dock_Area_Bottom.Name = "_objUserControl_Toolbars_Dock_Area_Bottom";
			this._objUserControl_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(656, 0);
			this._objUserControl_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.objultraToolbarsManager;
			// 
			// _objUserControl_Toolbars_Dock_Area_Left
			// 
			this._objUserControl_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._objUserControl_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._objUserControl_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._objUserControl_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._objUserControl_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 157);
			this._objUserControl_Toolbars_Dock_Area_Left.Name = "_objUserControl_Toolbars_Dock_Area_Left";
			this._objUserControl_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 379);
			this._objUserControl_Toolbars_Dock_Area_Left.ToolbarsManager = this.objultraToolbarsManager;
			// 
			// _objUserControl_Toolbars_Dock_Area_Right
			// 
			this._objUserControl_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._objUserControl_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._objUserControl_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._objUserControl_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._objUserControl_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(656, 157);
			this._objUserControl_Toolbars_Dock_Area_Right.Name = "_objUserControl_Toolbars_Dock_Area_Right";
			this._objUserControl_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 379);
			this._objUserControl_Toolbars_Dock_Area_Right.ToolbarsManager = this.objultraToolbarsManager;
			// 
			// objZalvovexUltraFormattedTextEditor
			// 
            this.objZalvovexUltraFormattedTextEditor.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objZalvovexUltraFormattedTextEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objZalvovexUltraFormattedTextEditor.Location = new System.Drawing.Point(0, 157);
            this.objZalvovexUltraFormattedTextEditor.Name = "objZalvovexUltraFormattedTextEditor";
            ScrollBarLook1.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.VisualStudio2005;
            this.objZalvovexUltraFormattedTextEditor.ScrollBarLook = ScrollBarLook1;
            this.objZalvovexUltraFormattedTextEditor.Size = new System.Drawing.Size(656, 379);
            this.objZalvovexUltraFormattedTextEditor.TabIndex = 0;
            this.objZalvovexUltraFormattedTextEditor.Value = "";
            this.objZalvovexUltraFormattedTextEditor.EditStateChanged += new Infragistics.Win.FormattedLinkLabel.EditStateChangedEventHandler(this.objZalvovexUltraFormattedTextEditor_EditStateChanged);
			// 
			// ZalvovexRichTextAndRibbon
			// 
            this.Controls.Add(this.objZalvovexUltraFormattedTextEditor);
			this.Controls.Add(this.objUserControl_Fill_Panel);
			this.Controls.Add(this._objUserControl_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._objUserControl_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._objUserControl_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._objUserControl_Toolbars_Dock_Area_Bottom);
			this.Name = "ZalvovexRichTextAndRibbon";
			this.Size = new System.Drawing.Size(656, 536);
			((System.ComponentModel.ISupportInitialize)(this.objultraToolbarsManager)).EndInit();
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.Panel objUserControl_Fill_Panel;
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager objultraToolbarsManager;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _objUserControl_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _objUserControl_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _objUserControl_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _objUserControl_Toolbars_Dock_Area_Right;
		private System.Windows.Forms.ImageList objImageList;
		public Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor objZalvovexUltraFormattedTextEditor;

		#endregion
    }
}
