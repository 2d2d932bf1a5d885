#region Usings

using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using Zalvovex.WinForms.Util;

#endregion

namespace Orathor.Reports.Interfaz
{
	public partial class GenericReport : FormKey
    {
		#region Initialize
		#region InitializeComponent
		/// <summary>
		/// Tool keys shared between toolbar instances and manager tools must match, or clicks lose
		/// their shared props.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("objUltraToolbarToolBox");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPointer = new Infragistics.Win.UltraWinToolbars.ButtonTool("Pointer");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolLabel = new Infragistics.Win.UltraWinToolbars.ButtonTool("Label");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolTextbox = new Infragistics.Win.UltraWinToolbars.ButtonTool("TextBox");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCheckbox = new Infragistics.Win.UltraWinToolbars.ButtonTool("CheckBox");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPicture = new Infragistics.Win.UltraWinToolbars.ButtonTool("Picture");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolShape = new Infragistics.Win.UltraWinToolbars.ButtonTool("Shape");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolLine = new Infragistics.Win.UltraWinToolbars.ButtonTool("Line");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolRichText = new Infragistics.Win.UltraWinToolbars.ButtonTool("RichText");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSubreport = new Infragistics.Win.UltraWinToolbars.ButtonTool("Subreport");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPageBreak = new Infragistics.Win.UltraWinToolbars.ButtonTool("PageBreak");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolBarCode = new Infragistics.Win.UltraWinToolbars.ButtonTool("Barcode");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPointer1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Pointer");
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolLabel1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Label");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolTextbox1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TextBox");
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCheckbox1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CheckBox");
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPicture1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Picture");
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolShape1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Shape");
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolLine1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Line");
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolRichText1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RichText");
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSubreport1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Subreport");
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPageBreak1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PageBreak");
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolBarCode1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Barcode");
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("objUltraToolbarReport");
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxToolClassName = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("ClassName");
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxToolFonts = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("Fonts");
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxToolFontSize = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("FontSize");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolViewGrid = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ViewGrid", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolReordenarGroups = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ReorderGroups", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolEditScriptsreport = new Infragistics.Win.UltraWinToolbars.StateButtonTool("EditScript", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolBold = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Bold", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolItalic = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Italic", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolUnderline = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Underline", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolLeft = new Infragistics.Win.UltraWinToolbars.StateButtonTool("AlignLeft", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolCenter = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Center", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolRight = new Infragistics.Win.UltraWinToolbars.StateButtonTool("AlignRight", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolJustify = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Justify", "");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolBullets = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bullets");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolDecreaseIndent = new Infragistics.Win.UltraWinToolbars.ButtonTool("DecreaseIndent");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolIncreaseIndent = new Infragistics.Win.UltraWinToolbars.ButtonTool("IncreaseIndent");
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxToolClassName1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("ClassName");
			Infragistics.Win.ValueList valueListClassName = new Infragistics.Win.ValueList(0);
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxToolFonts1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("Fonts");
			Infragistics.Win.ValueList valueListFonts = new Infragistics.Win.ValueList(0);
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolBullets1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bullets");
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolDecreaseIndent1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DecreaseIndent");
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolIncreaseIndent1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("IncreaseIndent");
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolViewGrid1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ViewGrid", "");
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolReordenarGroups1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ReorderGroups", "");
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolEditScriptsreport1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("EditScript", "");
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolBold1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Bold", "");
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolItalic1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Italic", "");
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolUnderline1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Underline", "");
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolLeft1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("AlignLeft", "");
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolCenter1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Center", "");
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolRight1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("AlignRight", "");
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolJustify1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Justify", "");
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxToolFontSize1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("FontSize");
			Infragistics.Win.ValueList valueListFontSize = new Infragistics.Win.ValueList(0);
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbarB = new Infragistics.Win.UltraWinToolbars.UltraToolbar("objUltraToolbarLayout");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolgridproperties = new Infragistics.Win.UltraWinToolbars.ButtonTool("PageProperties");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolAlignToGrid = new Infragistics.Win.UltraWinToolbars.ButtonTool("AlignToGrid");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolAlignLefts = new Infragistics.Win.UltraWinToolbars.ButtonTool("AlignLefts");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolAlignCenters = new Infragistics.Win.UltraWinToolbars.ButtonTool("AlignCenters");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolAlignRights = new Infragistics.Win.UltraWinToolbars.ButtonTool("AlignRights");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolAlignTops = new Infragistics.Win.UltraWinToolbars.ButtonTool("AlignTops");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolAlignMiddles = new Infragistics.Win.UltraWinToolbars.ButtonTool("AlignMiddles");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolAlignBottoms = new Infragistics.Win.UltraWinToolbars.ButtonTool("AlignBottoms");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMakeSameWidth = new Infragistics.Win.UltraWinToolbars.ButtonTool("MakeSameWidth");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSizeToGrid = new Infragistics.Win.UltraWinToolbars.ButtonTool("SizeToGrid");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMakeSameHeight = new Infragistics.Win.UltraWinToolbars.ButtonTool("MakeSameHeight");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMakeSameSize = new Infragistics.Win.UltraWinToolbars.ButtonTool("MakeSameSize");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMakeHorizSpaceEqual = new Infragistics.Win.UltraWinToolbars.ButtonTool("MakeHorizSpaceEqual");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolIncreaseHorizSpace = new Infragistics.Win.UltraWinToolbars.ButtonTool("IncreaseHorizSpace");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolDecreaseHorizSpace = new Infragistics.Win.UltraWinToolbars.ButtonTool("DecreaseHorizSpace");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolRemoveHorizSpace = new Infragistics.Win.UltraWinToolbars.ButtonTool("RemoveHorizSpace");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMakeVertSpaceEqual = new Infragistics.Win.UltraWinToolbars.ButtonTool("MakeVertSpaceEqual");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolIncreaseVertSpace = new Infragistics.Win.UltraWinToolbars.ButtonTool("IncreaseVertSpace");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolDecreaseVertSpace = new Infragistics.Win.UltraWinToolbars.ButtonTool("DecreaseVertSpace");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolRemoveVertSpace = new Infragistics.Win.UltraWinToolbars.ButtonTool("RemoveVertSpace");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCenterHoriz = new Infragistics.Win.UltraWinToolbars.ButtonTool("CenterHoriz");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCenterVert = new Infragistics.Win.UltraWinToolbars.ButtonTool("CenterVert");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolBringToFront = new Infragistics.Win.UltraWinToolbars.ButtonTool("BringToFront");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSendToBack = new Infragistics.Win.UltraWinToolbars.ButtonTool("SendToBack");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolAlignToGrid1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AlignToGrid");
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolAlignLefts1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AlignLefts");
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolAlignCenters1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AlignCenters");
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolAlignRights1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AlignRights");
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolAlignTops1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AlignTops");
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolAlignMiddles1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AlignMiddles");
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolAlignBottoms1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AlignBottoms");
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMakeSameSize1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MakeSameWidth");
			Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSizeToGrid1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SizeToGrid");
			Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMakeSameHeight1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MakeSameHeight");
			Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMakeSameSize2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MakeSameSize");
			Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMakeHorizSpaceEqual1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MakeHorizSpaceEqual");
			Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolIncreaseHorizSpace1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("IncreaseHorizSpace");
			Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolDecreaseHorizSpace1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DecreaseHorizSpace");
			Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolRemoveHorizSpace1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RemoveHorizSpace");
			Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMakeVertSpaceEqual1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MakeVertSpaceEqual");
			Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolIncreaseVertSpace1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("IncreaseVertSpace");
			Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolDecreaseVertSpace1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DecreaseVertSpace");
			Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolRemoveVertSpace1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RemoveVertSpace");
			Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCenterHoriz1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CenterHoriz");
			Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCenterVert1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CenterVert");
			Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolBringToFront1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BringToFront");
			Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSendToBack1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SendToBack");
			Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolgridproperties1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PageProperties");
			Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab tabGrid = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab tabInforme = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab tabProfesional = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPaneRight = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedRight, new System.Guid("a9ef5c5a-df77-43d2-88a0-1896999e8191"));
			Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("5c428cda-60ba-4b08-9ac2-78e7f71d8e6e"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("a9ef5c5a-df77-43d2-88a0-1896999e8191"), -1);
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar4 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("objUltraToolBar");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCrearInforme = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolCrearInforme");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuToolGuardarInforme = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("objPopupMenuToolGuardarInforme");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolProfesional = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolProfesional");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuToolExportarGridMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("objPopupMenuToolExportarGridMenu");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuToolExportarMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("objPopupMenuToolExportarMenu");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuToolEMail = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("objButtonToolEMail");
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar3 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("objUltraToolbarPlantilla");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuToolPlantillas = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("objPopupMenuToolPlantillas");
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxToolPlantilla1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("objComboBoxToolPlantilla");
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbarCultura = new Infragistics.Win.UltraWinToolbars.UltraToolbar("objUltraToolbarCultura");
			Infragistics.Win.UltraWinToolbars.LabelTool labelToolIdioma = new Infragistics.Win.UltraWinToolbars.LabelTool("objLabelToolIdioma");
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxToolIdioma1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("objComboBoxToolIdioma");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCrearInforme1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolCrearInforme");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolGuardarInforme1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolGuardarInforme");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuToolGuardarInforme1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("objPopupMenuToolGuardarInforme");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolGuardarInforme2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolGuardarInforme");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolGuardarComo = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolGuardarComo");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolGuardarComo1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolGuardarComo");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolProfesional1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolProfesional");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuToolPlantillas1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("objPopupMenuToolPlantillas");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolGuardarComoPlantilla = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolGuardarComoPlantilla");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEliminarPlantilla = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolEliminarPlantilla");
			Infragistics.Win.UltraWinToolbars.LabelTool labelToolIdioma1 = new Infragistics.Win.UltraWinToolbars.LabelTool("objLabelToolIdioma");
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxToolIdioma2 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("objComboBoxToolIdioma");
			Infragistics.Win.ValueList cultureList = new Infragistics.Win.ValueList(0);
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolGuardarComoPlantilla1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolGuardarComoPlantilla");
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxToolPlantilla2 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("objComboBoxToolPlantilla");
			Infragistics.Win.ValueList templateList = new Infragistics.Win.ValueList(0);
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEliminarPlantilla1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolEliminarPlantilla");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuToolExportarMenu1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("objPopupMenuToolExportarMenu");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolExportarPdf = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolExportarPdf");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolExportarExcel = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolExportarExcel");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolExportarHtml = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolExportarHtml");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolExportarTxt = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolExportarTxt");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolExportarRtf = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolExportarRtf");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolExportarTiff = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolExportarTiff");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolExportarPdf1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolExportarPdf");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolExportarExcel1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolExportarExcel");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolExportarTxt1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolExportarTxt");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolExportarTiff1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolExportarTiff");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolExportarRtf1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolExportarRtf");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolExportarHtml1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolExportarHtml");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuToolExportarGridMenu1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("objPopupMenuToolExportarGridMenu");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolExportarGridExcel = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolExportarGridExcel");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolExportarGridExcel1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolExportarGridExcel");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuToolEMail1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("objButtonToolEMail");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSendPdf = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolSendPdf");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolXls = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolXls");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSendHtml = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolSendHtml");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSendTxt = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolSendTxt");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSendRtf = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolSendRtf");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolTiff = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolTiff");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSendPdf1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolSendPdf");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolXls1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolXls");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSendHtml1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolSendHtml");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSendTxt1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolSendTxt");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSendRtf1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolSendRtf");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolTiff1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolTiff");
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GenericReport));
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.objZalvovexWinGrid = new WelriTor.ZalvovexWinGrid();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.objViewer = new DataDynamics.ActiveReports.Viewer.Viewer();
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraTabPageControl3_Fill_Panel = new System.Windows.Forms.Panel();
			this.ultraTabPageControl3_Fill_Panel_Fill_Panel = new System.Windows.Forms.Panel();
			this.ultraTabPageControl3_Fill_Panel_Fill_Panel_Fill_Panel = new System.Windows.Forms.Panel();
			this.objPropertyGridReport = new System.Windows.Forms.PropertyGrid();
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.objultraToolbarsManagerToolBox = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this.objImageListControlesReport = new System.Windows.Forms.ImageList(this.components);
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.objultraToolbarsManagerReport = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this.objImageListFormatoGeneral = new System.Windows.Forms.ImageList(this.components);
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ultraTabPageControl3_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.objultraToolbarsManagerLayout = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this.objImageListLayout = new System.Windows.Forms.ImageList(this.components);
			this._ultraTabPageControl3_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ultraTabPageControl3_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ultraTabPageControl3_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.objZalvovexAnimationControl = new WelriTor.ZalvovexAnimationControl();
			this.objPropertyGrid = new System.Windows.Forms.PropertyGrid();
			this.Form1_Fill_Panel = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.objUltraTabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.objZalvovexStatusBar = new WelriTor.ZalvovexStatusBar();
			this.panel1 = new System.Windows.Forms.Panel();
			this.filtersGroupBox = new System.Windows.Forms.GroupBox();
			this.closeButton = new System.Windows.Forms.Button();
			this.refreshButton = new System.Windows.Forms.Button();
			this.objUltraDockManager = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
			this._Form1UnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._Form1UnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._Form1UnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._Form1UnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._Form1AutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
			this.dockableWindow2 = new Infragistics.Win.UltraWinDock.DockableWindow();
			this.windowDockingArea2 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
			this._Form1_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.objUltraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._Form1_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._Form1_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._Form1_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraToolbarsDockArea1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraToolbarsDockArea2 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraToolbarsDockArea3 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.ultraTabPageControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).BeginInit();
			this.ultraTabPageControl2.SuspendLayout();
			this.ultraTabPageControl3.SuspendLayout();
			this.ultraTabPageControl3_Fill_Panel.SuspendLayout();
			this.ultraTabPageControl3_Fill_Panel_Fill_Panel.SuspendLayout();
			this.ultraTabPageControl3_Fill_Panel_Fill_Panel_Fill_Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objultraToolbarsManagerToolBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objultraToolbarsManagerReport)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objultraToolbarsManagerLayout)).BeginInit();
			this.Form1_Fill_Panel.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objUltraTabControl)).BeginInit();
			this.objUltraTabControl.SuspendLayout();
			this.objZalvovexStatusBar.SuspendLayout();
			this.panel1.SuspendLayout();
			this.filtersGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objUltraDockManager)).BeginInit();
			this._Form1AutoHideControl.SuspendLayout();
			this.dockableWindow2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objUltraToolbarsManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.objZalvovexWinGrid);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(2, 24);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(991, 463);
			// 
			// objZalvovexWinGrid
			// 
			this.objZalvovexWinGrid.Clave = false;
			this.objZalvovexWinGrid.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.objZalvovexWinGrid.Location = new System.Drawing.Point(0, 0);
			this.objZalvovexWinGrid.ModificableDiseño = true;
			this.objZalvovexWinGrid.ModificableHabilitado = true;
			this.objZalvovexWinGrid.ModificableVisible = true;
			this.objZalvovexWinGrid.Name = "objZalvovexWinGrid";
			this.objZalvovexWinGrid.ZalvovexVisible = true;
			this.objZalvovexWinGrid.Size = new System.Drawing.Size(991, 463);
			this.objZalvovexWinGrid.SoloLectura = false;
			this.objZalvovexWinGrid.TabIndex = 0;
			this.objZalvovexWinGrid.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGrid.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.objZalvovexWinGrid_DoubleClickCell);
			this.objZalvovexWinGrid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.objZalvovexWinGrid_InitializeLayout);
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.objViewer);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(991, 463);
			// 
			// objViewer
			// 
			this.objViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.objViewer.BackColor = System.Drawing.SystemColors.Control;
			this.objViewer.Document = new DataDynamics.ActiveReports.Document.Document("ARNet Document");
			this.objViewer.Location = new System.Drawing.Point(0, 0);
			this.objViewer.Name = "objViewer";
			this.objViewer.ReportViewer.CurrentPage = 0;
			this.objViewer.ReportViewer.MultiplePageCols = 3;
			this.objViewer.ReportViewer.MultiplePageRows = 2;
			this.objViewer.ReportViewer.ViewType = DataDynamics.ActiveReports.Viewer.ViewType.Normal;
			this.objViewer.Size = new System.Drawing.Size(988, 507);
			this.objViewer.TabIndex = 0;
			this.objViewer.TableOfContents.Text = "Contents";
			this.objViewer.TableOfContents.Width = 200;
			this.objViewer.TabTitleLength = 35;
			this.objViewer.Toolbar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			// 
			// ultraTabPageControl3
			// 
			this.ultraTabPageControl3.Controls.Add(this.ultraTabPageControl3_Fill_Panel);
			this.ultraTabPageControl3.Controls.Add(this._ultraTabPageControl3_Toolbars_Dock_Area_Left);
			this.ultraTabPageControl3.Controls.Add(this._ultraTabPageControl3_Toolbars_Dock_Area_Right);
			this.ultraTabPageControl3.Controls.Add(this._ultraTabPageControl3_Toolbars_Dock_Area_Top);
			this.ultraTabPageControl3.Controls.Add(this._ultraTabPageControl3_Toolbars_Dock_Area_Bottom);
			this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			this.ultraTabPageControl3.Size = new System.Drawing.Size(991, 463);
			// 
			// ultraTabPageControl3_Fill_Panel
			// 
			this.ultraTabPageControl3_Fill_Panel.Controls.Add(this.ultraTabPageControl3_Fill_Panel_Fill_Panel);
			this.ultraTabPageControl3_Fill_Panel.Controls.Add(this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Left);
			this.ultraTabPageControl3_Fill_Panel.Controls.Add(this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Right);
			this.ultraTabPageControl3_Fill_Panel.Controls.Add(this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Top);
			this.ultraTabPageControl3_Fill_Panel.Controls.Add(this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Bottom);
			this.ultraTabPageControl3_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.ultraTabPageControl3_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraTabPageControl3_Fill_Panel.Location = new System.Drawing.Point(0, 0);
			this.ultraTabPageControl3_Fill_Panel.Name = "ultraTabPageControl3_Fill_Panel";
			this.ultraTabPageControl3_Fill_Panel.Size = new System.Drawing.Size(991, 463);
			this.ultraTabPageControl3_Fill_Panel.TabIndex = 0;
			// 
			// ultraTabPageControl3_Fill_Panel_Fill_Panel
			// 
			this.ultraTabPageControl3_Fill_Panel_Fill_Panel.Controls.Add(this.ultraTabPageControl3_Fill_Panel_Fill_Panel_Fill_Panel);
			this.ultraTabPageControl3_Fill_Panel_Fill_Panel.Controls.Add(this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Left);
			this.ultraTabPageControl3_Fill_Panel_Fill_Panel.Controls.Add(this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Right);
			this.ultraTabPageControl3_Fill_Panel_Fill_Panel.Controls.Add(this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Top);
			this.ultraTabPageControl3_Fill_Panel_Fill_Panel.Controls.Add(this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Bottom);
			this.ultraTabPageControl3_Fill_Panel_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.ultraTabPageControl3_Fill_Panel_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraTabPageControl3_Fill_Panel_Fill_Panel.Location = new System.Drawing.Point(0, 0);
			this.ultraTabPageControl3_Fill_Panel_Fill_Panel.Name = "ultraTabPageControl3_Fill_Panel_Fill_Panel";
			this.ultraTabPageControl3_Fill_Panel_Fill_Panel.Size = new System.Drawing.Size(991, 463);
			this.ultraTabPageControl3_Fill_Panel_Fill_Panel.TabIndex = 0;
			// 
			// ultraTabPageControl3_Fill_Panel_Fill_Panel_Fill_Panel
			// 
			this.ultraTabPageControl3_Fill_Panel_Fill_Panel_Fill_Panel.Controls.Add(this.objPropertyGridReport);
			this.ultraTabPageControl3_Fill_Panel_Fill_Panel_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.ultraTabPageControl3_Fill_Panel_Fill_Panel_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraTabPageControl3_Fill_Panel_Fill_Panel_Fill_Panel.Location = new System.Drawing.Point(0, 0);
			this.ultraTabPageControl3_Fill_Panel_Fill_Panel_Fill_Panel.Name = "ultraTabPageControl3_Fill_Panel_Fill_Panel_Fill_Panel";
			this.ultraTabPageControl3_Fill_Panel_Fill_Panel_Fill_Panel.Size = new System.Drawing.Size(991, 463);
			this.ultraTabPageControl3_Fill_Panel_Fill_Panel_Fill_Panel.TabIndex = 0;
			// 
			// objPropertyGridReport
			// 
			this.objPropertyGridReport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.objPropertyGridReport.Location = new System.Drawing.Point(776, 304);
			this.objPropertyGridReport.Name = "objPropertyGridReport";
			this.objPropertyGridReport.Size = new System.Drawing.Size(200, 158);
			this.objPropertyGridReport.TabIndex = 4;
			// 
			// _ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Left
			// 
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Left.Name = "_ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Left";
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 463);
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Left.ToolbarsManager = this.objultraToolbarsManagerToolBox;
			// 
			// objultraToolbarsManagerToolBox
			// 
			this.objultraToolbarsManagerToolBox.DesignerFlags = 1;
			this.objultraToolbarsManagerToolBox.ImageListSmall = this.objImageListControlesReport;
			this.objultraToolbarsManagerToolBox.ShowFullMenusDelay = 500;
			this.objultraToolbarsManagerToolBox.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolPointer,
            buttonToolLabel,
            buttonToolTextbox,
            buttonToolCheckbox,
            buttonToolPicture,
            buttonToolShape,
            buttonToolLine,
            buttonToolRichText,
            buttonToolSubreport,
            buttonToolPageBreak,
            buttonToolBarCode});
			ultraToolbar1.Text = "objUltraToolbarToolBox";
			this.objultraToolbarsManagerToolBox.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
			appearance1.Image = 0;
			buttonToolPointer1.SharedProps.AppearancesSmall.Appearance = appearance1;
			buttonToolPointer1.SharedProps.Caption = "Pointer";
			buttonToolPointer1.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnly;
			appearance2.Image = 1;
			buttonToolLabel1.SharedProps.AppearancesSmall.Appearance = appearance2;
			buttonToolLabel1.SharedProps.Caption = "Label";
			buttonToolLabel1.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnly;
			appearance3.Image = 2;
			buttonToolTextbox1.SharedProps.AppearancesSmall.Appearance = appearance3;
			buttonToolTextbox1.SharedProps.Caption = "TextBox";
			buttonToolTextbox1.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnly;
			appearance4.Image = 3;
			buttonToolCheckbox1.SharedProps.AppearancesSmall.Appearance = appearance4;
			buttonToolCheckbox1.SharedProps.Caption = "CheckBox";
			buttonToolCheckbox1.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnly;
			appearance5.Image = 4;
			buttonToolPicture1.SharedProps.AppearancesSmall.Appearance = appearance5;
			buttonToolPicture1.SharedProps.Caption = "Picture";
			buttonToolPicture1.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnly;
			appearance6.Image = 5;
			buttonToolShape1.SharedProps.AppearancesSmall.Appearance = appearance6;
			buttonToolShape1.SharedProps.Caption = "Shape";
			buttonToolShape1.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnly;
			appearance7.Image = 6;
			buttonToolLine1.SharedProps.AppearancesSmall.Appearance = appearance7;
			buttonToolLine1.SharedProps.Caption = "Line";
			buttonToolLine1.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnly;
			appearance8.Image = 7;
			buttonToolRichText1.SharedProps.AppearancesSmall.Appearance = appearance8;
			buttonToolRichText1.SharedProps.Caption = "RichText";
			buttonToolRichText1.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnly;
			appearance9.Image = 8;
			buttonToolSubreport1.SharedProps.AppearancesSmall.Appearance = appearance9;
			buttonToolSubreport1.SharedProps.Caption = "Subreport";
			buttonToolSubreport1.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnly;
			appearance10.Image = 9;
			buttonToolPageBreak1.SharedProps.AppearancesSmall.Appearance = appearance10;
			buttonToolPageBreak1.SharedProps.Caption = "PageBreak";
			buttonToolPageBreak1.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnly;
			appearance11.Image = 10;
			buttonToolBarCode1.SharedProps.AppearancesSmall.Appearance = appearance11;
			buttonToolBarCode1.SharedProps.Caption = "Barcode";
			buttonToolBarCode1.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnly;
			this.objultraToolbarsManagerToolBox.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolPointer1,
            buttonToolLabel1,
            buttonToolTextbox1,
            buttonToolCheckbox1,
            buttonToolPicture1,
            buttonToolShape1,
            buttonToolLine1,
            buttonToolRichText1,
            buttonToolSubreport1,
            buttonToolPageBreak1,
            buttonToolBarCode1});
			// 
			// objImageListControlesReport
			// 
			this.objImageListControlesReport.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.objImageListControlesReport.ImageSize = new System.Drawing.Size(16, 16);
			this.objImageListControlesReport.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// _ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Right
			// 
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(991, 0);
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Right.Name = "_ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Right";
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 463);
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Right.ToolbarsManager = this.objultraToolbarsManagerToolBox;
			// 
			// _ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Top
			// 
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Top.Name = "_ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Top";
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(991, 0);
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Top.ToolbarsManager = this.objultraToolbarsManagerToolBox;
			// 
			// _ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Bottom
			// 
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 463);
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Bottom.Name = "_ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Bottom";
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(991, 0);
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.objultraToolbarsManagerToolBox;
			// 
			// _ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Left
			// 
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Left.Name = "_ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Left";
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 463);
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Left.ToolbarsManager = this.objultraToolbarsManagerReport;
			// 
			// objultraToolbarsManagerReport
			// 
			this.objultraToolbarsManagerReport.DesignerFlags = 1;
			this.objultraToolbarsManagerReport.ImageListSmall = this.objImageListFormatoGeneral;
			this.objultraToolbarsManagerReport.ShowFullMenusDelay = 500;
			this.objultraToolbarsManagerReport.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
			ultraToolbar2.DockedColumn = 0;
			ultraToolbar2.DockedRow = 0;
			comboBoxToolFontSize.InstanceProps.Width = 28;
			stateButtonToolViewGrid.Checked = true;
			stateButtonToolLeft.Checked = true;
			ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            comboBoxToolClassName,
            comboBoxToolFonts,
            comboBoxToolFontSize,
            stateButtonToolViewGrid,
            stateButtonToolReordenarGroups,
            stateButtonToolEditScriptsreport,
            stateButtonToolBold,
            stateButtonToolItalic,
            stateButtonToolUnderline,
            stateButtonToolLeft,
            stateButtonToolCenter,
            stateButtonToolRight,
            stateButtonToolJustify,
            buttonToolBullets,
            buttonToolDecreaseIndent,
            buttonToolIncreaseIndent});
			ultraToolbar2.Text = "objUltraToolbarReport";
			this.objultraToolbarsManagerReport.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar2});
			comboBoxToolClassName1.SharedProps.Caption = "ClassName";
			comboBoxToolClassName1.ValueList = valueListClassName;
			comboBoxToolFonts1.SharedProps.Caption = "Fonts";
			comboBoxToolFonts1.ValueList = valueListFonts;
			appearance12.Image = 10;
			buttonToolBullets1.SharedProps.AppearancesSmall.Appearance = appearance12;
			buttonToolBullets1.SharedProps.Caption = "Bullets";
			appearance13.Image = 11;
			buttonToolDecreaseIndent1.SharedProps.AppearancesSmall.Appearance = appearance13;
			buttonToolDecreaseIndent1.SharedProps.Caption = "DecreaseIndent";
			appearance14.Image = 12;
			buttonToolIncreaseIndent1.SharedProps.AppearancesSmall.Appearance = appearance14;
			buttonToolIncreaseIndent1.SharedProps.Caption = "IncreaseIndent";
			stateButtonToolViewGrid1.Checked = true;
			appearance15.Image = 0;
			stateButtonToolViewGrid1.SharedProps.AppearancesSmall.Appearance = appearance15;
			stateButtonToolViewGrid1.SharedProps.Caption = "ViewGrid";
			appearance16.Image = 1;
			stateButtonToolReordenarGroups1.SharedProps.AppearancesSmall.Appearance = appearance16;
			stateButtonToolReordenarGroups1.SharedProps.Caption = "ReorderGroups";
			appearance17.Image = 2;
			stateButtonToolEditScriptsreport1.SharedProps.AppearancesSmall.Appearance = appearance17;
			stateButtonToolEditScriptsreport1.SharedProps.Caption = "EditScript";
			appearance18.Image = 3;
			stateButtonToolBold1.SharedProps.AppearancesSmall.Appearance = appearance18;
			stateButtonToolBold1.SharedProps.Caption = "Bold";
			appearance19.Image = 4;
			stateButtonToolItalic1.SharedProps.AppearancesSmall.Appearance = appearance19;
			stateButtonToolItalic1.SharedProps.Caption = "Italic";
			appearance20.Image = 5;
			stateButtonToolUnderline1.SharedProps.AppearancesSmall.Appearance = appearance20;
			stateButtonToolUnderline1.SharedProps.Caption = "Underline";
			stateButtonToolLeft1.Checked = true;
			appearance21.Image = 6;
			stateButtonToolLeft1.SharedProps.AppearancesSmall.Appearance = appearance21;
			stateButtonToolLeft1.SharedProps.Caption = "AlignLeft";
			appearance22.Image = 7;
			stateButtonToolCenter1.SharedProps.AppearancesSmall.Appearance = appearance22;
			stateButtonToolCenter1.SharedProps.Caption = "Center";
			appearance23.Image = 8;
			stateButtonToolRight1.SharedProps.AppearancesSmall.Appearance = appearance23;
			stateButtonToolRight1.SharedProps.Caption = "AlignRight";
			appearance24.Image = 9;
			stateButtonToolJustify1.SharedProps.AppearancesSmall.Appearance = appearance24;
			stateButtonToolJustify1.SharedProps.Caption = "Justify";
			comboBoxToolFontSize1.SharedProps.Caption = "FontSize";
			comboBoxToolFontSize1.SharedProps.Visible = false;
			comboBoxToolFontSize1.ValueList = valueListFontSize;
			this.objultraToolbarsManagerReport.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            comboBoxToolClassName1,
            comboBoxToolFonts1,
            buttonToolBullets1,
            buttonToolDecreaseIndent1,
            buttonToolIncreaseIndent1,
            stateButtonToolViewGrid1,
            stateButtonToolReordenarGroups1,
            stateButtonToolEditScriptsreport1,
            stateButtonToolBold1,
            stateButtonToolItalic1,
            stateButtonToolUnderline1,
            stateButtonToolLeft1,
            stateButtonToolCenter1,
            stateButtonToolRight1,
            stateButtonToolJustify1,
            comboBoxToolFontSize1});
			// 
			// objImageListFormatoGeneral
			// 
			this.objImageListFormatoGeneral.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.objImageListFormatoGeneral.ImageSize = new System.Drawing.Size(16, 16);
			this.objImageListFormatoGeneral.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// _ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Right
			// 
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(991, 0);
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Right.Name = "_ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Right";
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 463);
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Right.ToolbarsManager = this.objultraToolbarsManagerReport;
			// 
			// _ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Top
			// 
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Top.Name = "_ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Top";
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(991, 0);
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Top.ToolbarsManager = this.objultraToolbarsManagerReport;
			// 
			// _ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Bottom
			// 
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 463);
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Bottom.Name = "_ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Bottom";
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(991, 0);
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.objultraToolbarsManagerReport;
			// 
			// _ultraTabPageControl3_Toolbars_Dock_Area_Left
			// 
			this._ultraTabPageControl3_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ultraTabPageControl3_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._ultraTabPageControl3_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._ultraTabPageControl3_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraTabPageControl3_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
			this._ultraTabPageControl3_Toolbars_Dock_Area_Left.Name = "_ultraTabPageControl3_Toolbars_Dock_Area_Left";
			this._ultraTabPageControl3_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 463);
			this._ultraTabPageControl3_Toolbars_Dock_Area_Left.ToolbarsManager = this.objultraToolbarsManagerLayout;
			// 
			// objultraToolbarsManagerLayout
			// 
			this.objultraToolbarsManagerLayout.DesignerFlags = 1;
			this.objultraToolbarsManagerLayout.ImageListSmall = this.objImageListLayout;
			this.objultraToolbarsManagerLayout.ShowFullMenusDelay = 500;
			this.objultraToolbarsManagerLayout.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
			ultraToolbarB.DockedColumn = 0;
			ultraToolbarB.DockedRow = 0;
			ultraToolbarB.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolgridproperties,
            buttonToolAlignToGrid,
            buttonToolAlignLefts,
            buttonToolAlignCenters,
            buttonToolAlignRights,
            buttonToolAlignTops,
            buttonToolAlignMiddles,
            buttonToolAlignBottoms,
            buttonToolMakeSameWidth,
            buttonToolSizeToGrid,
            buttonToolMakeSameHeight,
            buttonToolMakeSameSize,
            buttonToolMakeHorizSpaceEqual,
            buttonToolIncreaseHorizSpace,
            buttonToolDecreaseHorizSpace,
            buttonToolRemoveHorizSpace,
            buttonToolMakeVertSpaceEqual,
            buttonToolIncreaseVertSpace,
            buttonToolDecreaseVertSpace,
            buttonToolRemoveVertSpace,
            buttonToolCenterHoriz,
            buttonToolCenterVert,
            buttonToolBringToFront,
            buttonToolSendToBack});
			ultraToolbarB.Text = "objUltraToolbarLayout";
			this.objultraToolbarsManagerLayout.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbarB});
			appearance25.Image = 0;
			buttonToolAlignToGrid1.SharedProps.AppearancesSmall.Appearance = appearance25;
			buttonToolAlignToGrid1.SharedProps.Caption = "AlignToGrid";
			appearance26.Image = 1;
			buttonToolAlignLefts1.SharedProps.AppearancesSmall.Appearance = appearance26;
			buttonToolAlignLefts1.SharedProps.Caption = "AlignLefts";
			appearance27.Image = 2;
			buttonToolAlignCenters1.SharedProps.AppearancesSmall.Appearance = appearance27;
			buttonToolAlignCenters1.SharedProps.Caption = "AlignCenters";
			appearance28.Image = 3;
			buttonToolAlignRights1.SharedProps.AppearancesSmall.Appearance = appearance28;
			buttonToolAlignRights1.SharedProps.Caption = "AlignRights";
			appearance29.Image = 4;
			buttonToolAlignTops1.SharedProps.AppearancesSmall.Appearance = appearance29;
			buttonToolAlignTops1.SharedProps.Caption = "AlignTops";
			appearance30.Image = 5;
			buttonToolAlignMiddles1.SharedProps.AppearancesSmall.Appearance = appearance30;
			buttonToolAlignMiddles1.SharedProps.Caption = "AlignMiddles";
			appearance31.Image = 6;
			buttonToolAlignBottoms1.SharedProps.AppearancesSmall.Appearance = appearance31;
			buttonToolAlignBottoms1.SharedProps.Caption = "AlignBottoms";
			appearance32.Image = 7;
			buttonToolMakeSameSize1.SharedProps.AppearancesSmall.Appearance = appearance32;
			buttonToolMakeSameSize1.SharedProps.Caption = "MakeSameWidth";
			appearance33.Image = 8;
			buttonToolSizeToGrid1.SharedProps.AppearancesSmall.Appearance = appearance33;
			buttonToolSizeToGrid1.SharedProps.Caption = "SizeToGrid";
			appearance34.Image = 9;
			buttonToolMakeSameHeight1.SharedProps.AppearancesSmall.Appearance = appearance34;
			buttonToolMakeSameHeight1.SharedProps.Caption = "MakeSameHeight";
			appearance35.Image = 10;
			buttonToolMakeSameSize2.SharedProps.AppearancesSmall.Appearance = appearance35;
			buttonToolMakeSameSize2.SharedProps.Caption = "MakeSameSize";
			appearance36.Image = 11;
			buttonToolMakeHorizSpaceEqual1.SharedProps.AppearancesSmall.Appearance = appearance36;
			buttonToolMakeHorizSpaceEqual1.SharedProps.Caption = "MakeHorizSpaceEqual";
			appearance37.Image = 12;
			buttonToolIncreaseHorizSpace1.SharedProps.AppearancesSmall.Appearance = appearance37;
			buttonToolIncreaseHorizSpace1.SharedProps.Caption = "IncreaseHorizSpace";
			appearance38.Image = 13;
			buttonToolDecreaseHorizSpace1.SharedProps.AppearancesSmall.Appearance = appearance38;
			buttonToolDecreaseHorizSpace1.SharedProps.Caption = "DecreaseHorizSpace";
			appearance39.Image = 14;
			buttonToolRemoveHorizSpace1.SharedProps.AppearancesSmall.Appearance = appearance39;
			buttonToolRemoveHorizSpace1.SharedProps.Caption = "RemoveHorizSpace";
			appearance40.Image = 15;
			buttonToolMakeVertSpaceEqual1.SharedProps.AppearancesSmall.Appearance = appearance40;
			buttonToolMakeVertSpaceEqual1.SharedProps.Caption = "MakeVertSpaceEqual";
			appearance41.Image = 16;
			buttonToolIncreaseVertSpace1.SharedProps.AppearancesSmall.Appearance = appearance41;
			buttonToolIncreaseVertSpace1.SharedProps.Caption = "IncreaseVertSpace";
			appearance42.Image = 17;
			buttonToolDecreaseVertSpace1.SharedProps.AppearancesSmall.Appearance = appearance42;
			buttonToolDecreaseVertSpace1.SharedProps.Caption = "DecreaseVertSpace";
			appearance43.Image = 18;
			buttonToolRemoveVertSpace1.SharedProps.AppearancesSmall.Appearance = appearance43;
			buttonToolRemoveVertSpace1.SharedProps.Caption = "RemoveVertSpace";
			appearance44.Image = 19;
			buttonToolCenterHoriz1.SharedProps.AppearancesSmall.Appearance = appearance44;
			buttonToolCenterHoriz1.SharedProps.Caption = "CenterHoriz";
			appearance45.Image = 20;
			buttonToolCenterVert1.SharedProps.AppearancesSmall.Appearance = appearance45;
			buttonToolCenterVert1.SharedProps.Caption = "CenterVert";
			appearance46.Image = 21;
			buttonToolBringToFront1.SharedProps.AppearancesSmall.Appearance = appearance46;
			buttonToolBringToFront1.SharedProps.Caption = "BringToFront";
			appearance47.Image = 22;
			buttonToolSendToBack1.SharedProps.AppearancesSmall.Appearance = appearance47;
			buttonToolSendToBack1.SharedProps.Caption = "SendToBack";
			appearance48.Image = 23;
			buttonToolgridproperties1.SharedProps.AppearancesSmall.Appearance = appearance48;
			buttonToolgridproperties1.SharedProps.Caption = "PageProperties";
			this.objultraToolbarsManagerLayout.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolAlignToGrid1,
            buttonToolAlignLefts1,
            buttonToolAlignCenters1,
            buttonToolAlignRights1,
            buttonToolAlignTops1,
            buttonToolAlignMiddles1,
            buttonToolAlignBottoms1,
            buttonToolMakeSameSize1,
            buttonToolSizeToGrid1,
            buttonToolMakeSameHeight1,
            buttonToolMakeSameSize2,
            buttonToolMakeHorizSpaceEqual1,
            buttonToolIncreaseHorizSpace1,
            buttonToolDecreaseHorizSpace1,
            buttonToolRemoveHorizSpace1,
            buttonToolMakeVertSpaceEqual1,
            buttonToolIncreaseVertSpace1,
            buttonToolDecreaseVertSpace1,
            buttonToolRemoveVertSpace1,
            buttonToolCenterHoriz1,
            buttonToolCenterVert1,
            buttonToolBringToFront1,
            buttonToolSendToBack1,
            buttonToolgridproperties1});
			// 
			// objImageListLayout
			// 
			this.objImageListLayout.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.objImageListLayout.ImageSize = new System.Drawing.Size(16, 16);
			this.objImageListLayout.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// _ultraTabPageControl3_Toolbars_Dock_Area_Right
			// 
			this._ultraTabPageControl3_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ultraTabPageControl3_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._ultraTabPageControl3_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._ultraTabPageControl3_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraTabPageControl3_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(991, 0);
			this._ultraTabPageControl3_Toolbars_Dock_Area_Right.Name = "_ultraTabPageControl3_Toolbars_Dock_Area_Right";
			this._ultraTabPageControl3_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 463);
			this._ultraTabPageControl3_Toolbars_Dock_Area_Right.ToolbarsManager = this.objultraToolbarsManagerLayout;
			// 
			// _ultraTabPageControl3_Toolbars_Dock_Area_Top
			// 
			this._ultraTabPageControl3_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ultraTabPageControl3_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._ultraTabPageControl3_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._ultraTabPageControl3_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraTabPageControl3_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._ultraTabPageControl3_Toolbars_Dock_Area_Top.Name = "_ultraTabPageControl3_Toolbars_Dock_Area_Top";
			this._ultraTabPageControl3_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(991, 0);
			this._ultraTabPageControl3_Toolbars_Dock_Area_Top.ToolbarsManager = this.objultraToolbarsManagerLayout;
			// 
			// _ultraTabPageControl3_Toolbars_Dock_Area_Bottom
			// 
			this._ultraTabPageControl3_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ultraTabPageControl3_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._ultraTabPageControl3_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._ultraTabPageControl3_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraTabPageControl3_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 463);
			this._ultraTabPageControl3_Toolbars_Dock_Area_Bottom.Name = "_ultraTabPageControl3_Toolbars_Dock_Area_Bottom";
			this._ultraTabPageControl3_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(991, 0);
			this._ultraTabPageControl3_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.objultraToolbarsManagerLayout;
			// 
			// objZalvovexAnimationControl
			// 
			this.objZalvovexAnimationControl.Clave = false;
			this.objZalvovexAnimationControl.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexAnimationControl.Location = new System.Drawing.Point(3, 5);
			this.objZalvovexAnimationControl.ModificableDiseño = true;
			this.objZalvovexAnimationControl.ModificableHabilitado = true;
			this.objZalvovexAnimationControl.ModificableVisible = true;
			this.objZalvovexAnimationControl.Name = "objZalvovexAnimationControl";
			this.objZalvovexAnimationControl.ZalvovexVisible = true;
			this.objZalvovexAnimationControl.Size = new System.Drawing.Size(989, 18);
			this.objZalvovexAnimationControl.SoloLectura = false;
			this.objZalvovexAnimationControl.TabIndex = 5;
			this.objZalvovexAnimationControl.Visible = false;
			// 
			// objPropertyGrid
			// 
			this.objPropertyGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.objPropertyGrid.HelpVisible = false;
			this.objPropertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
			this.objPropertyGrid.Location = new System.Drawing.Point(0, 18);
			this.objPropertyGrid.Name = "objPropertyGrid";
			this.objPropertyGrid.Size = new System.Drawing.Size(276, 636);
			this.objPropertyGrid.TabIndex = 3;
			this.objPropertyGrid.ToolbarVisible = false;
			this.objPropertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.objPropertyGrid_PropertyValueChanged);
			// 
			// Form1_Fill_Panel
			// 
			this.Form1_Fill_Panel.Controls.Add(this.panel2);
			this.Form1_Fill_Panel.Controls.Add(this.panel1);
			this.Form1_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.Form1_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Form1_Fill_Panel.Location = new System.Drawing.Point(0, 52);
			this.Form1_Fill_Panel.Name = "Form1_Fill_Panel";
			this.Form1_Fill_Panel.Size = new System.Drawing.Size(995, 653);
			this.Form1_Fill_Panel.TabIndex = 0;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.objUltraTabControl);
			this.panel2.Controls.Add(this.objZalvovexStatusBar);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 138);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(995, 515);
			this.panel2.TabIndex = 5;
			// 
			// objUltraTabControl
			// 
			this.objUltraTabControl.Controls.Add(this.ultraTabSharedControlsPage1);
			this.objUltraTabControl.Controls.Add(this.ultraTabPageControl1);
			this.objUltraTabControl.Controls.Add(this.ultraTabPageControl2);
			this.objUltraTabControl.Controls.Add(this.ultraTabPageControl3);
			this.objUltraTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.objUltraTabControl.Location = new System.Drawing.Point(0, 0);
			this.objUltraTabControl.Name = "objUltraTabControl";
			this.objUltraTabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.objUltraTabControl.Size = new System.Drawing.Size(995, 489);
			this.objUltraTabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.PropertyPage;
			this.objUltraTabControl.TabIndex = 4;
			tabGrid.Key = "Grid";
			tabGrid.TabPage = this.ultraTabPageControl1;
			tabGrid.Text = "Grid";
			tabInforme.Key = "Report";
			tabInforme.TabPage = this.ultraTabPageControl2;
			tabInforme.Text = "Informe";
			tabProfesional.Key = "Profesional";
			tabProfesional.TabPage = this.ultraTabPageControl3;
			tabProfesional.Text = "diseñador profesional";
			tabProfesional.Visible = false;
			this.objUltraTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            tabGrid,
            tabInforme,
            tabProfesional});
			this.objUltraTabControl.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.objUltraTabControl_SelectedTabChanged);
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(991, 463);
			// 
			// objZalvovexStatusBar
			// 
			this.objZalvovexStatusBar.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
			this.objZalvovexStatusBar.Clave = false;
			this.objZalvovexStatusBar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexStatusBar.Controls.Add(this.objZalvovexAnimationControl);
			this.objZalvovexStatusBar.Location = new System.Drawing.Point(0, 489);
			this.objZalvovexStatusBar.ModificableDiseño = true;
			this.objZalvovexStatusBar.ModificableHabilitado = true;
			this.objZalvovexStatusBar.ModificableVisible = true;
			this.objZalvovexStatusBar.Name = "objZalvovexStatusBar";
			ultraStatusPanel1.Control = this.objZalvovexAnimationControl;
			ultraStatusPanel1.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
			ultraStatusPanel1.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Control;
			ultraStatusPanel1.Width = 993;
			this.objZalvovexStatusBar.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            ultraStatusPanel1});
			this.objZalvovexStatusBar.ZalvovexVisible = true;
			this.objZalvovexStatusBar.Size = new System.Drawing.Size(995, 26);
			this.objZalvovexStatusBar.SoloLectura = false;
			this.objZalvovexStatusBar.TabIndex = 1;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.filtersGroupBox);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(995, 138);
			this.panel1.TabIndex = 4;
			// 
			// filtersGroupBox
			// 
			this.filtersGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.filtersGroupBox.Controls.Add(this.closeButton);
			this.filtersGroupBox.Controls.Add(this.refreshButton);
			this.filtersGroupBox.Location = new System.Drawing.Point(0, 0);
			this.filtersGroupBox.Name = "filtersGroupBox";
			this.filtersGroupBox.Size = new System.Drawing.Size(995, 138);
			this.filtersGroupBox.TabIndex = 1;
			this.filtersGroupBox.TabStop = false;
			this.filtersGroupBox.Text = "Reporte";
			// 
			// closeButton
			// 
			this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.closeButton.Location = new System.Drawing.Point(887, 29);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(88, 23);
			this.closeButton.TabIndex = 1;
			this.closeButton.Text = "Cerrar [Esc]";
			this.closeButton.UseVisualStyleBackColor = true;
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			// 
			// refreshButton
			// 
			this.refreshButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.refreshButton.Location = new System.Drawing.Point(793, 29);
			this.refreshButton.Name = "refreshButton";
			this.refreshButton.Size = new System.Drawing.Size(88, 23);
			this.refreshButton.TabIndex = 0;
			this.refreshButton.Text = "Refrescar [F5]";
			this.refreshButton.UseVisualStyleBackColor = true;
			this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);
			// 
			// objUltraDockManager
			// 
			dockableControlPane.Control = this.objPropertyGrid;
			dockableControlPane.FlyoutSize = new System.Drawing.Size(276, -1);
			dockableControlPane.OriginalControlBounds = new System.Drawing.Rectangle(776, 40, 216, 640);
			dockableControlPane.Pinned = false;
			dockableControlPane.Size = new System.Drawing.Size(100, 100);
			dockableControlPane.Text = "propiedades estilo";
			dockAreaPaneRight.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane});
			dockAreaPaneRight.Size = new System.Drawing.Size(327, 679);
			this.objUltraDockManager.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPaneRight});
			this.objUltraDockManager.HostControl = this;
			this.objUltraDockManager.ShowCloseButton = false;
			// 
			// _Form1UnpinnedTabAreaLeft
			// 
			this._Form1UnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this._Form1UnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._Form1UnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 52);
			this._Form1UnpinnedTabAreaLeft.Name = "_Form1UnpinnedTabAreaLeft";
			this._Form1UnpinnedTabAreaLeft.Owner = this.objUltraDockManager;
			this._Form1UnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 653);
			this._Form1UnpinnedTabAreaLeft.TabIndex = 5;
			// 
			// _Form1UnpinnedTabAreaRight
			// 
			this._Form1UnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
			this._Form1UnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._Form1UnpinnedTabAreaRight.Location = new System.Drawing.Point(995, 52);
			this._Form1UnpinnedTabAreaRight.Name = "_Form1UnpinnedTabAreaRight";
			this._Form1UnpinnedTabAreaRight.Owner = this.objUltraDockManager;
			this._Form1UnpinnedTabAreaRight.Size = new System.Drawing.Size(21, 653);
			this._Form1UnpinnedTabAreaRight.TabIndex = 6;
			// 
			// _Form1UnpinnedTabAreaTop
			// 
			this._Form1UnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
			this._Form1UnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._Form1UnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 52);
			this._Form1UnpinnedTabAreaTop.Name = "_Form1UnpinnedTabAreaTop";
			this._Form1UnpinnedTabAreaTop.Owner = this.objUltraDockManager;
			this._Form1UnpinnedTabAreaTop.Size = new System.Drawing.Size(995, 0);
			this._Form1UnpinnedTabAreaTop.TabIndex = 7;
			// 
			// _Form1UnpinnedTabAreaBottom
			// 
			this._Form1UnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._Form1UnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._Form1UnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 705);
			this._Form1UnpinnedTabAreaBottom.Name = "_Form1UnpinnedTabAreaBottom";
			this._Form1UnpinnedTabAreaBottom.Owner = this.objUltraDockManager;
			this._Form1UnpinnedTabAreaBottom.Size = new System.Drawing.Size(995, 0);
			this._Form1UnpinnedTabAreaBottom.TabIndex = 8;
			// 
			// _Form1AutoHideControl
			// 
			this._Form1AutoHideControl.Controls.Add(this.dockableWindow2);
			this._Form1AutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._Form1AutoHideControl.Location = new System.Drawing.Point(984, 52);
			this._Form1AutoHideControl.Name = "_Form1AutoHideControl";
			this._Form1AutoHideControl.Owner = this.objUltraDockManager;
			this._Form1AutoHideControl.Size = new System.Drawing.Size(11, 654);
			this._Form1AutoHideControl.TabIndex = 9;
			// 
			// dockableWindow2
			// 
			this.dockableWindow2.Controls.Add(this.objPropertyGrid);
			this.dockableWindow2.Location = new System.Drawing.Point(5, 0);
			this.dockableWindow2.Name = "dockableWindow2";
			this.dockableWindow2.Owner = this.objUltraDockManager;
			this.dockableWindow2.Size = new System.Drawing.Size(276, 654);
			this.dockableWindow2.TabIndex = 29;
			// 
			// windowDockingArea2
			// 
			this.windowDockingArea2.Dock = System.Windows.Forms.DockStyle.Right;
			this.windowDockingArea2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.windowDockingArea2.Location = new System.Drawing.Point(663, 27);
			this.windowDockingArea2.Name = "windowDockingArea2";
			this.windowDockingArea2.Owner = this.objUltraDockManager;
			this.windowDockingArea2.Size = new System.Drawing.Size(332, 679);
			this.windowDockingArea2.TabIndex = 21;
			// 
			// _Form1_Toolbars_Dock_Area_Bottom
			// 
			this._Form1_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._Form1_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._Form1_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._Form1_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Form1_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 705);
			this._Form1_Toolbars_Dock_Area_Bottom.Name = "_Form1_Toolbars_Dock_Area_Bottom";
			this._Form1_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1016, 0);
			this._Form1_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.objUltraToolbarsManager;
			// 
			// objUltraToolbarsManager
			// 
			this.objUltraToolbarsManager.DesignerFlags = 1;
			this.objUltraToolbarsManager.DockWithinContainer = this;
			this.objUltraToolbarsManager.DockWithinContainerBaseType = typeof(FormKey);
			this.objUltraToolbarsManager.ShowFullMenusDelay = 500;
			this.objUltraToolbarsManager.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
			ultraToolbar4.DockedColumn = 0;
			ultraToolbar4.DockedRow = 0;
			ultraToolbar4.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolCrearInforme,
            popupMenuToolGuardarInforme,
            buttonToolProfesional,
            popupMenuToolExportarGridMenu,
            popupMenuToolExportarMenu,
            popupMenuToolEMail});
			ultraToolbar4.Text = "objUltraToolBar";
			ultraToolbar3.DockedColumn = 1;
			ultraToolbar3.DockedRow = 0;
			ultraToolbar3.FloatingSize = new System.Drawing.Size(299, 24);
			comboBoxToolPlantilla1.InstanceProps.Width = 111;
			ultraToolbar3.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuToolPlantillas,
            comboBoxToolPlantilla1});
			ultraToolbar3.Text = "objUltraToolbarPlantilla";
			ultraToolbarCultura.DockedColumn = 0;
			ultraToolbarCultura.DockedRow = 1;
			ultraToolbarCultura.FloatingLocation = new System.Drawing.Point(395, 427);
			ultraToolbarCultura.FloatingSize = new System.Drawing.Size(100, 22);
			comboBoxToolIdioma1.InstanceProps.Width = 112;
			ultraToolbarCultura.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            labelToolIdioma,
            comboBoxToolIdioma1});
			ultraToolbarCultura.Text = "objUltraToolbarCultura";
			this.objUltraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar4,
            ultraToolbar3,
            ultraToolbarCultura});
			buttonToolCrearInforme1.SharedProps.Caption = "Crear Informe";
			buttonToolCrearInforme1.SharedProps.CustomizerCaption = "PpalCrearInforme";
			buttonToolCrearInforme1.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnly;
			buttonToolGuardarInforme1.SharedProps.Caption = "guardar";
			buttonToolGuardarInforme1.SharedProps.CustomizerCaption = "PpalGuardarInformeGuardar";
			buttonToolGuardarInforme1.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnly;
			popupMenuToolGuardarInforme1.SharedProps.Caption = "Guardar Informe";
			popupMenuToolGuardarInforme1.SharedProps.CustomizerCaption = "PPalGuardarInforme";
			popupMenuToolGuardarInforme1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolGuardarInforme2,
            buttonToolGuardarComo});
			buttonToolGuardarComo1.SharedProps.Caption = "Guardar como...";
			buttonToolGuardarComo1.SharedProps.CustomizerCaption = "PPalGuardarInformeGuardarComo";
			buttonToolGuardarComo1.SharedProps.Enabled = false;
			buttonToolProfesional1.SharedProps.Caption = "diseñador profesional";
			buttonToolProfesional1.SharedProps.CustomizerCaption = "PpalProfesional";
			buttonToolProfesional1.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnly;
			buttonToolProfesional1.SharedProps.Visible = false;
			popupMenuToolPlantillas1.SharedProps.Caption = "Plantillas";
			popupMenuToolPlantillas1.SharedProps.CustomizerCaption = "Plantillas";
			popupMenuToolPlantillas1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolGuardarComoPlantilla,
            buttonToolEliminarPlantilla});
			labelToolIdioma1.SharedProps.Caption = "Idioma";
			labelToolIdioma1.SharedProps.CustomizerCaption = "IdiomaLabelIdioma";
			labelToolIdioma1.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			comboBoxToolIdioma2.SharedProps.CustomizerCaption = "IdiomaComboIdioma";
			comboBoxToolIdioma2.ValueList = cultureList;
			buttonToolGuardarComoPlantilla1.SharedProps.Caption = "Guardar como...";
			buttonToolGuardarComoPlantilla1.SharedProps.CustomizerCaption = "PlantillasGuardarComo";
			comboBoxToolPlantilla2.SharedProps.CustomizerCaption = "PlantillasComboPlantillas";
			comboBoxToolPlantilla2.ValueList = templateList;
			buttonToolEliminarPlantilla1.SharedProps.Caption = "Eliminar Plantilla";
			buttonToolEliminarPlantilla1.SharedProps.CustomizerCaption = "PlantillasEliminar";
			popupMenuToolExportarMenu1.SharedProps.Caption = "Exportar";
			popupMenuToolExportarMenu1.SharedProps.CustomizerCaption = "ExportarMenu";
			popupMenuToolExportarMenu1.SharedProps.Visible = false;
			popupMenuToolExportarMenu1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolExportarPdf,
            buttonToolExportarExcel,
            buttonToolExportarHtml,
            buttonToolExportarTxt,
            buttonToolExportarRtf,
            buttonToolExportarTiff});
			buttonToolExportarPdf1.SharedProps.Caption = "Exportar a fichero Pdf";
			buttonToolExportarPdf1.SharedProps.CustomizerCaption = "ExportarPdf";
			buttonToolExportarExcel1.SharedProps.Caption = "Exportar a fichero Excel";
			buttonToolExportarExcel1.SharedProps.CustomizerCaption = "ExportarExcel";
			buttonToolExportarTxt1.SharedProps.Caption = "Exportar a fichero Txt";
			buttonToolExportarTxt1.SharedProps.CustomizerCaption = "ExportarTxt";
			buttonToolExportarTiff1.SharedProps.Caption = "Exportar a fichero Tiff";
			buttonToolExportarTiff1.SharedProps.CustomizerCaption = "ExportarTiff";
			buttonToolExportarRtf1.SharedProps.Caption = "Exportar a fichero Rtf";
			buttonToolExportarRtf1.SharedProps.CustomizerCaption = "ExportarRtf";
			buttonToolExportarHtml1.SharedProps.Caption = "Exportar a fichero Html";
			buttonToolExportarHtml1.SharedProps.CustomizerCaption = "ExportarHtml";
			popupMenuToolExportarGridMenu1.SharedProps.Caption = "Exportar";
			popupMenuToolExportarGridMenu1.SharedProps.CustomizerCaption = "ExportarGridMenu";
			popupMenuToolExportarGridMenu1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolExportarGridExcel});
			buttonToolExportarGridExcel1.SharedProps.Caption = "Exportar a Excel";
			buttonToolExportarGridExcel1.SharedProps.CustomizerCaption = "ExportarGridExcel";
			popupMenuToolEMail1.SharedProps.Caption = "Enviar por e-mail";
			popupMenuToolEMail1.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnly;
			popupMenuToolEMail1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolSendPdf,
            buttonToolXls,
            buttonToolSendHtml,
            buttonToolSendTxt,
            buttonToolSendRtf,
            buttonToolTiff});
			buttonToolSendPdf1.SharedProps.Caption = "Enviar pdf";
			buttonToolXls1.SharedProps.Caption = "Enviar xls";
			buttonToolSendHtml1.SharedProps.Caption = "Enviar html";
			buttonToolSendTxt1.SharedProps.Caption = "Enviar txt";
			buttonToolSendRtf1.SharedProps.Caption = "Enviar rtf";
			buttonToolTiff1.SharedProps.Caption = "Enviar tiff";
			this.objUltraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolCrearInforme1,
            buttonToolGuardarInforme1,
            popupMenuToolGuardarInforme1,
            buttonToolGuardarComo1,
            buttonToolProfesional1,
            popupMenuToolPlantillas1,
            labelToolIdioma1,
            comboBoxToolIdioma2,
            buttonToolGuardarComoPlantilla1,
            comboBoxToolPlantilla2,
            buttonToolEliminarPlantilla1,
            popupMenuToolExportarMenu1,
            buttonToolExportarPdf1,
            buttonToolExportarExcel1,
            buttonToolExportarTxt1,
            buttonToolExportarTiff1,
            buttonToolExportarRtf1,
            buttonToolExportarHtml1,
            popupMenuToolExportarGridMenu1,
            buttonToolExportarGridExcel1,
            popupMenuToolEMail1,
            buttonToolSendPdf1,
            buttonToolXls1,
            buttonToolSendHtml1,
            buttonToolSendTxt1,
            buttonToolSendRtf1,
            buttonToolTiff1});
			this.objUltraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.objUltraToolbarsManager_ToolClick);
			// 
			// _Form1_Toolbars_Dock_Area_Left
			// 
			this._Form1_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._Form1_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._Form1_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._Form1_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Form1_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 52);
			this._Form1_Toolbars_Dock_Area_Left.Name = "_Form1_Toolbars_Dock_Area_Left";
			this._Form1_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 653);
			this._Form1_Toolbars_Dock_Area_Left.ToolbarsManager = this.objUltraToolbarsManager;
			// 
			// _Form1_Toolbars_Dock_Area_Right
			// 
			this._Form1_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._Form1_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._Form1_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._Form1_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Form1_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1016, 52);
			this._Form1_Toolbars_Dock_Area_Right.Name = "_Form1_Toolbars_Dock_Area_Right";
			this._Form1_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 653);
			this._Form1_Toolbars_Dock_Area_Right.ToolbarsManager = this.objUltraToolbarsManager;
			// 
			// _Form1_Toolbars_Dock_Area_Top
			// 
			this._Form1_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._Form1_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._Form1_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._Form1_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Form1_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._Form1_Toolbars_Dock_Area_Top.Name = "_Form1_Toolbars_Dock_Area_Top";
			this._Form1_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1016, 52);
			this._Form1_Toolbars_Dock_Area_Top.ToolbarsManager = this.objUltraToolbarsManager;
			// 
			// ultraToolbarsDockArea1
			// 
			this.ultraToolbarsDockArea1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.ultraToolbarsDockArea1.BackColor = System.Drawing.SystemColors.Control;
			this.ultraToolbarsDockArea1.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this.ultraToolbarsDockArea1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ultraToolbarsDockArea1.Location = new System.Drawing.Point(0, 705);
			this.ultraToolbarsDockArea1.Name = "ultraToolbarsDockArea1";
			this.ultraToolbarsDockArea1.Size = new System.Drawing.Size(1016, 0);
			this.ultraToolbarsDockArea1.ToolbarsManager = this.objUltraToolbarsManager;
			// 
			// ultraToolbarsDockArea2
			// 
			this.ultraToolbarsDockArea2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.ultraToolbarsDockArea2.BackColor = System.Drawing.SystemColors.Control;
			this.ultraToolbarsDockArea2.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this.ultraToolbarsDockArea2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ultraToolbarsDockArea2.Location = new System.Drawing.Point(0, 52);
			this.ultraToolbarsDockArea2.Name = "ultraToolbarsDockArea2";
			this.ultraToolbarsDockArea2.Size = new System.Drawing.Size(0, 653);
			this.ultraToolbarsDockArea2.ToolbarsManager = this.objUltraToolbarsManager;
			// 
			// ultraToolbarsDockArea3
			// 
			this.ultraToolbarsDockArea3.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.ultraToolbarsDockArea3.BackColor = System.Drawing.SystemColors.Control;
			this.ultraToolbarsDockArea3.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this.ultraToolbarsDockArea3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ultraToolbarsDockArea3.Location = new System.Drawing.Point(1016, 52);
			this.ultraToolbarsDockArea3.Name = "ultraToolbarsDockArea3";
			this.ultraToolbarsDockArea3.Size = new System.Drawing.Size(0, 653);
			this.ultraToolbarsDockArea3.ToolbarsManager = this.objUltraToolbarsManager;
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// GenericReport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(1016, 705);
			this.Controls.Add(this._Form1AutoHideControl);
			this.Controls.Add(this.Form1_Fill_Panel);
			this.Controls.Add(this.windowDockingArea2);
			this.Controls.Add(this._Form1UnpinnedTabAreaTop);
			this.Controls.Add(this._Form1UnpinnedTabAreaBottom);
			this.Controls.Add(this._Form1UnpinnedTabAreaLeft);
			this.Controls.Add(this._Form1UnpinnedTabAreaRight);
			this.Controls.Add(this.ultraToolbarsDockArea3);
			this.Controls.Add(this._Form1_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._Form1_Toolbars_Dock_Area_Right);
			this.Controls.Add(this.ultraToolbarsDockArea2);
			this.Controls.Add(this.ultraToolbarsDockArea1);
			this.Controls.Add(this._Form1_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._Form1_Toolbars_Dock_Area_Bottom);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "GenericReport";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Generador Informes";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.GenericReport_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GenericReport_FormClosing);
			this.ultraTabPageControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).EndInit();
			this.ultraTabPageControl2.ResumeLayout(false);
			this.ultraTabPageControl3.ResumeLayout(false);
			this.ultraTabPageControl3_Fill_Panel.ResumeLayout(false);
			this.ultraTabPageControl3_Fill_Panel_Fill_Panel.ResumeLayout(false);
			this.ultraTabPageControl3_Fill_Panel_Fill_Panel_Fill_Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objultraToolbarsManagerToolBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objultraToolbarsManagerReport)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objultraToolbarsManagerLayout)).EndInit();
			this.Form1_Fill_Panel.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objUltraTabControl)).EndInit();
			this.objUltraTabControl.ResumeLayout(false);
			this.objZalvovexStatusBar.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.filtersGroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objUltraDockManager)).EndInit();
			this._Form1AutoHideControl.ResumeLayout(false);
			this.dockableWindow2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objUltraToolbarsManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
    }
}
