/*
 * Lays out a grid of numeric editors for surfaces by floor and use, with disabled total cells,
 * then starts the notary tab.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.FicherosMaestros
{
	/// <summary>
	/// Summary description for FormPromociones.
	/// </summary>
		public partial class FormPromociones : System.Windows.Forms.Form,Zalvovex.WinForms.Util.IScreenId
	{
		/// <summary>
		/// Assumes every referenced control already exists, since it only sets properties and adds
		/// child controls.
		/// </summary>
		private void InitializeComponentPart4()
		{
			this.objZalvovexPanelSuperficies.Controls.Add(this.objZalvovexLabelPBCubierta);
			this.objZalvovexPanelSuperficies.Controls.Add(this.objZalvovexNumericEditorCV);
			this.objZalvovexPanelSuperficies.Controls.Add(this.objZalvovexLabelElevada);
			this.objZalvovexPanelSuperficies.Controls.Add(this.objZalvovexNumericEditorEV);
			this.objZalvovexPanelSuperficies.Controls.Add(this.objZalvovexLabelBaja);
			this.objZalvovexPanelSuperficies.Controls.Add(this.objZalvovexNumericEditorBV);
			this.objZalvovexPanelSuperficies.Controls.Add(this.objZalvovexLabelSótano);
			this.objZalvovexPanelSuperficies.Controls.Add(this.objZalvovexNumericEditorSV);
			this.objZalvovexPanelSuperficies.Location = new System.Drawing.Point(8, 16);
			this.objZalvovexPanelSuperficies.ModificableDiseño = true;
			this.objZalvovexPanelSuperficies.ModificableHabilitado = true;
			this.objZalvovexPanelSuperficies.ModificableVisible = false;
			this.objZalvovexPanelSuperficies.Name = "objZalvovexPanelSuperficies";
			this.objZalvovexPanelSuperficies.Size = new System.Drawing.Size(712, 184);
			this.objZalvovexPanelSuperficies.SoloLectura = false;
			this.objZalvovexPanelSuperficies.TabIndex = 0;
			// 
			// objZalvovexLabelTotales
			// 
			this.objZalvovexLabelTotales.Clave = false;
			this.objZalvovexLabelTotales.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelTotales.Location = new System.Drawing.Point(88, 152);
			this.objZalvovexLabelTotales.ModificableDiseño = true;
			this.objZalvovexLabelTotales.ModificableHabilitado = true;
			this.objZalvovexLabelTotales.ModificableVisible = true;
			this.objZalvovexLabelTotales.Name = "objZalvovexLabelTotales";
			this.objZalvovexLabelTotales.Size = new System.Drawing.Size(40, 16);
			this.objZalvovexLabelTotales.SoloLectura = false;
			this.objZalvovexLabelTotales.TabIndex = 35;
			this.objZalvovexLabelTotales.Text = "Total";
			// 
			// objZalvovexLabelTrasteros
			// 
			this.objZalvovexLabelTrasteros.Clave = false;
			this.objZalvovexLabelTrasteros.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelTrasteros.Location = new System.Drawing.Point(88, 128);
			this.objZalvovexLabelTrasteros.ModificableDiseño = true;
			this.objZalvovexLabelTrasteros.ModificableHabilitado = true;
			this.objZalvovexLabelTrasteros.ModificableVisible = true;
			this.objZalvovexLabelTrasteros.Name = "objZalvovexLabelTrasteros";
			this.objZalvovexLabelTrasteros.Size = new System.Drawing.Size(56, 16);
			this.objZalvovexLabelTrasteros.SoloLectura = false;
			this.objZalvovexLabelTrasteros.TabIndex = 29;
			this.objZalvovexLabelTrasteros.Text = "Trasteros";
			// 
			// objZalvovexLabelGarages
			// 
			this.objZalvovexLabelGarages.Clave = false;
			this.objZalvovexLabelGarages.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelGarages.Location = new System.Drawing.Point(88, 104);
			this.objZalvovexLabelGarages.ModificableDiseño = true;
			this.objZalvovexLabelGarages.ModificableHabilitado = true;
			this.objZalvovexLabelGarages.ModificableVisible = true;
			this.objZalvovexLabelGarages.Name = "objZalvovexLabelGarages";
			this.objZalvovexLabelGarages.Size = new System.Drawing.Size(48, 16);
			this.objZalvovexLabelGarages.SoloLectura = false;
			this.objZalvovexLabelGarages.TabIndex = 23;
			this.objZalvovexLabelGarages.Text = "Garages";
			// 
			// objZalvovexLabelOficinas
			// 
			this.objZalvovexLabelOficinas.Clave = false;
			this.objZalvovexLabelOficinas.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelOficinas.Location = new System.Drawing.Point(88, 80);
			this.objZalvovexLabelOficinas.ModificableDiseño = true;
			this.objZalvovexLabelOficinas.ModificableHabilitado = true;
			this.objZalvovexLabelOficinas.ModificableVisible = true;
			this.objZalvovexLabelOficinas.Name = "objZalvovexLabelOficinas";
			this.objZalvovexLabelOficinas.Size = new System.Drawing.Size(48, 16);
			this.objZalvovexLabelOficinas.SoloLectura = false;
			this.objZalvovexLabelOficinas.TabIndex = 17;
			this.objZalvovexLabelOficinas.Text = "Oficinas";
			// 
			// objZalvovexLabelLocales
			// 
			this.objZalvovexLabelLocales.Clave = false;
			this.objZalvovexLabelLocales.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelLocales.Location = new System.Drawing.Point(88, 56);
			this.objZalvovexLabelLocales.ModificableDiseño = true;
			this.objZalvovexLabelLocales.ModificableHabilitado = true;
			this.objZalvovexLabelLocales.ModificableVisible = true;
			this.objZalvovexLabelLocales.Name = "objZalvovexLabelLocales";
			this.objZalvovexLabelLocales.Size = new System.Drawing.Size(56, 16);
			this.objZalvovexLabelLocales.SoloLectura = false;
			this.objZalvovexLabelLocales.TabIndex = 11;
			this.objZalvovexLabelLocales.Text = "Locales";
			// 
			// objZalvovexLabelVivienda
			// 
			this.objZalvovexLabelVivienda.Clave = false;
			this.objZalvovexLabelVivienda.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelVivienda.Location = new System.Drawing.Point(88, 32);
			this.objZalvovexLabelVivienda.ModificableDiseño = true;
			this.objZalvovexLabelVivienda.ModificableHabilitado = true;
			this.objZalvovexLabelVivienda.ModificableVisible = true;
			this.objZalvovexLabelVivienda.Name = "objZalvovexLabelVivienda";
			this.objZalvovexLabelVivienda.Size = new System.Drawing.Size(56, 16);
			this.objZalvovexLabelVivienda.SoloLectura = false;
			this.objZalvovexLabelVivienda.TabIndex = 5;
			this.objZalvovexLabelVivienda.Text = "Viviendas";
			// 
			// objZalvovexNumericEditorTTotal
			// 
			this.objZalvovexNumericEditorTTotal.Clave = false;
			this.objZalvovexNumericEditorTTotal.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorTTotal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexNumericEditorTTotal.Enabled = false;
			this.objZalvovexNumericEditorTTotal.Location = new System.Drawing.Point(528, 152);
			this.objZalvovexNumericEditorTTotal.MaskInput = "{LOC}nn,nnn,nnn.nn";
			this.objZalvovexNumericEditorTTotal.MaxValue = 99999999.99;
			this.objZalvovexNumericEditorTTotal.MinValue = 0;
			this.objZalvovexNumericEditorTTotal.ModificableDiseño = true;
			this.objZalvovexNumericEditorTTotal.ModificableHabilitado = true;
			this.objZalvovexNumericEditorTTotal.ModificableVisible = true;
			this.objZalvovexNumericEditorTTotal.Name = "objZalvovexNumericEditorTTotal";
			this.objZalvovexNumericEditorTTotal.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.objZalvovexNumericEditorTTotal.PromptChar = ' ';
			this.objZalvovexNumericEditorTTotal.Size = new System.Drawing.Size(88, 21);
			this.objZalvovexNumericEditorTTotal.SoloLectura = false;
			this.objZalvovexNumericEditorTTotal.TabIndex = 40;
			// 
			// objZalvovexNumericEditorTT
			// 
			this.objZalvovexNumericEditorTT.Clave = false;
			this.objZalvovexNumericEditorTT.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorTT.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexNumericEditorTT.Enabled = false;
			this.objZalvovexNumericEditorTT.Location = new System.Drawing.Point(528, 128);
			this.objZalvovexNumericEditorTT.MaskInput = "{LOC}nn,nnn,nnn.nn";
			this.objZalvovexNumericEditorTT.MaxValue = 99999999.99;
			this.objZalvovexNumericEditorTT.MinValue = 0;
			this.objZalvovexNumericEditorTT.ModificableDiseño = true;
			this.objZalvovexNumericEditorTT.ModificableHabilitado = true;
			this.objZalvovexNumericEditorTT.ModificableVisible = true;
			this.objZalvovexNumericEditorTT.Name = "objZalvovexNumericEditorTT";
			this.objZalvovexNumericEditorTT.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.objZalvovexNumericEditorTT.PromptChar = ' ';
			this.objZalvovexNumericEditorTT.Size = new System.Drawing.Size(88, 21);
			this.objZalvovexNumericEditorTT.SoloLectura = false;
			this.objZalvovexNumericEditorTT.TabIndex = 34;
			// 
			// objZalvovexNumericEditorTG
			// 
			this.objZalvovexNumericEditorTG.Clave = false;
			this.objZalvovexNumericEditorTG.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorTG.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexNumericEditorTG.Enabled = false;
			this.objZalvovexNumericEditorTG.Location = new System.Drawing.Point(528, 104);
			this.objZalvovexNumericEditorTG.MaskInput = "{LOC}nn,nnn,nnn.nn";
			this.objZalvovexNumericEditorTG.MaxValue = 99999999.99;
			this.objZalvovexNumericEditorTG.MinValue = 0;
			this.objZalvovexNumericEditorTG.ModificableDiseño = true;
			this.objZalvovexNumericEditorTG.ModificableHabilitado = true;
			this.objZalvovexNumericEditorTG.ModificableVisible = true;
			this.objZalvovexNumericEditorTG.Name = "objZalvovexNumericEditorTG";
			this.objZalvovexNumericEditorTG.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.objZalvovexNumericEditorTG.PromptChar = ' ';
			this.objZalvovexNumericEditorTG.Size = new System.Drawing.Size(88, 21);
			this.objZalvovexNumericEditorTG.SoloLectura = false;
			this.objZalvovexNumericEditorTG.TabIndex = 28;
			// 
			// objZalvovexNumericEditorTO
			// 
			this.objZalvovexNumericEditorTO.Clave = false;
			this.objZalvovexNumericEditorTO.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorTO.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexNumericEditorTO.Enabled = false;
			this.objZalvovexNumericEditorTO.Location = new System.Drawing.Point(528, 80);
			this.objZalvovexNumericEditorTO.MaskInput = "{LOC}nn,nnn,nnn.nn";
			this.objZalvovexNumericEditorTO.MaxValue = 99999999.99;
			this.objZalvovexNumericEditorTO.MinValue = 0;
			this.objZalvovexNumericEditorTO.ModificableDiseño = true;
			this.objZalvovexNumericEditorTO.ModificableHabilitado = true;
			this.objZalvovexNumericEditorTO.ModificableVisible = true;
			this.objZalvovexNumericEditorTO.Name = "objZalvovexNumericEditorTO";
			this.objZalvovexNumericEditorTO.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.objZalvovexNumericEditorTO.PromptChar = ' ';
			this.objZalvovexNumericEditorTO.Size = new System.Drawing.Size(88, 21);
			this.objZalvovexNumericEditorTO.SoloLectura = false;
			this.objZalvovexNumericEditorTO.TabIndex = 22;
			// 
			// objZalvovexNumericEditorCTotal
			// 
			this.objZalvovexNumericEditorCTotal.Clave = false;
			this.objZalvovexNumericEditorCTotal.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorCTotal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexNumericEditorCTotal.Enabled = false;
			this.objZalvovexNumericEditorCTotal.Location = new System.Drawing.Point(432, 152);
			this.objZalvovexNumericEditorCTotal.MaskInput = "{LOC}nn,nnn,nnn.nn";
			this.objZalvovexNumericEditorCTotal.MaxValue = 99999999.99;
			this.objZalvovexNumericEditorCTotal.MinValue = 0;
			this.objZalvovexNumericEditorCTotal.ModificableDiseño = true;
			this.objZalvovexNumericEditorCTotal.ModificableHabilitado = true;
			this.objZalvovexNumericEditorCTotal.ModificableVisible = true;
			this.objZalvovexNumericEditorCTotal.Name = "objZalvovexNumericEditorCTotal";
			this.objZalvovexNumericEditorCTotal.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.objZalvovexNumericEditorCTotal.PromptChar = ' ';
			this.objZalvovexNumericEditorCTotal.Size = new System.Drawing.Size(88, 21);
			this.objZalvovexNumericEditorCTotal.SoloLectura = false;
			this.objZalvovexNumericEditorCTotal.TabIndex = 39;
			// 
			// objZalvovexNumericEditorCT
			// 
			this.objZalvovexNumericEditorCT.Clave = false;
			this.objZalvovexNumericEditorCT.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorCT.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexNumericEditorCT.Location = new System.Drawing.Point(432, 128);
			this.objZalvovexNumericEditorCT.MaskInput = "{LOC}nn,nnn,nnn.nn";
			this.objZalvovexNumericEditorCT.MaxValue = 99999999.99;
			this.objZalvovexNumericEditorCT.MinValue = 0;
			this.objZalvovexNumericEditorCT.ModificableDiseño = true;
			this.objZalvovexNumericEditorCT.ModificableHabilitado = true;
			this.objZalvovexNumericEditorCT.ModificableVisible = true;
			this.objZalvovexNumericEditorCT.Name = "objZalvovexNumericEditorCT";
			this.objZalvovexNumericEditorCT.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.objZalvovexNumericEditorCT.PromptChar = ' ';
			this.objZalvovexNumericEditorCT.Size = new System.Drawing.Size(88, 21);
			this.objZalvovexNumericEditorCT.SoloLectura = false;
			this.objZalvovexNumericEditorCT.TabIndex = 33;
			// 
			// objZalvovexNumericEditorCG
			// 
			this.objZalvovexNumericEditorCG.Clave = false;
			this.objZalvovexNumericEditorCG.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorCG.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexNumericEditorCG.Location = new System.Drawing.Point(432, 104);
			this.objZalvovexNumericEditorCG.MaskInput = "{LOC}nn,nnn,nnn.nn";
			this.objZalvovexNumericEditorCG.MaxValue = 99999999.99;
			this.objZalvovexNumericEditorCG.MinValue = 0;
			this.objZalvovexNumericEditorCG.ModificableDiseño = true;
			this.objZalvovexNumericEditorCG.ModificableHabilitado = true;
			this.objZalvovexNumericEditorCG.ModificableVisible = true;
			this.objZalvovexNumericEditorCG.Name = "objZalvovexNumericEditorCG";
			this.objZalvovexNumericEditorCG.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.objZalvovexNumericEditorCG.PromptChar = ' ';
			this.objZalvovexNumericEditorCG.Size = new System.Drawing.Size(88, 21);
			this.objZalvovexNumericEditorCG.SoloLectura = false;
			this.objZalvovexNumericEditorCG.TabIndex = 27;
			// 
			// objZalvovexNumericEditorCO
			// 
			this.objZalvovexNumericEditorCO.Clave = false;
			this.objZalvovexNumericEditorCO.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorCO.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexNumericEditorCO.Location = new System.Drawing.Point(432, 80);
			this.objZalvovexNumericEditorCO.MaskInput = "{LOC}nn,nnn,nnn.nn";
			this.objZalvovexNumericEditorCO.MaxValue = 99999999.99;
			this.objZalvovexNumericEditorCO.MinValue = 0;
			this.objZalvovexNumericEditorCO.ModificableDiseño = true;
			this.objZalvovexNumericEditorCO.ModificableHabilitado = true;
			this.objZalvovexNumericEditorCO.ModificableVisible = true;
			this.objZalvovexNumericEditorCO.Name = "objZalvovexNumericEditorCO";
			this.objZalvovexNumericEditorCO.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.objZalvovexNumericEditorCO.PromptChar = ' ';
			this.objZalvovexNumericEditorCO.Size = new System.Drawing.Size(88, 21);
			this.objZalvovexNumericEditorCO.SoloLectura = false;
			this.objZalvovexNumericEditorCO.TabIndex = 21;
			// 
			// objZalvovexNumericEditorETotal
			// 
			this.objZalvovexNumericEditorETotal.Clave = false;
			this.objZalvovexNumericEditorETotal.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorETotal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexNumericEditorETotal.Enabled = false;
			this.objZalvovexNumericEditorETotal.Location = new System.Drawing.Point(336, 152);
			this.objZalvovexNumericEditorETotal.MaskInput = "{LOC}nn,nnn,nnn.nn";
			this.objZalvovexNumericEditorETotal.MaxValue = 99999999.99;
			this.objZalvovexNumericEditorETotal.MinValue = 0;
			this.objZalvovexNumericEditorETotal.ModificableDiseño = true;
			this.objZalvovexNumericEditorETotal.ModificableHabilitado = true;
			this.objZalvovexNumericEditorETotal.ModificableVisible = true;
			this.objZalvovexNumericEditorETotal.Name = "objZalvovexNumericEditorETotal";
			this.objZalvovexNumericEditorETotal.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.objZalvovexNumericEditorETotal.PromptChar = ' ';
			this.objZalvovexNumericEditorETotal.Size = new System.Drawing.Size(88, 21);
			this.objZalvovexNumericEditorETotal.SoloLectura = false;
			this.objZalvovexNumericEditorETotal.TabIndex = 38;
			// 
			// objZalvovexNumericEditorET
			// 
			this.objZalvovexNumericEditorET.Clave = false;
			this.objZalvovexNumericEditorET.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorET.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexNumericEditorET.Location = new System.Drawing.Point(336, 128);
			this.objZalvovexNumericEditorET.MaskInput = "{LOC}nn,nnn,nnn.nn";
			this.objZalvovexNumericEditorET.MaxValue = 99999999.99;
			this.objZalvovexNumericEditorET.MinValue = 0;
			this.objZalvovexNumericEditorET.ModificableDiseño = true;
			this.objZalvovexNumericEditorET.ModificableHabilitado = true;
			this.objZalvovexNumericEditorET.ModificableVisible = true;
			this.objZalvovexNumericEditorET.Name = "objZalvovexNumericEditorET";
			this.objZalvovexNumericEditorET.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.objZalvovexNumericEditorET.PromptChar = ' ';
			this.objZalvovexNumericEditorET.Size = new System.Drawing.Size(88, 21);
			this.objZalvovexNumericEditorET.SoloLectura = false;
			this.objZalvovexNumericEditorET.TabIndex = 32;
			// 
			// objZalvovexNumericEditorEG
			// 
			this.objZalvovexNumericEditorEG.Clave = false;
			this.objZalvovexNumericEditorEG.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorEG.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexNumericEditorEG.Location = new System.Drawing.Point(336, 104);
			this.objZalvovexNumericEditorEG.MaskInput = "{LOC}nn,nnn,nnn.nn";
			this.objZalvovexNumericEditorEG.MaxValue = 99999999.99;
			this.objZalvovexNumericEditorEG.MinValue = 0;
			this.objZalvovexNumericEditorEG.ModificableDiseño = true;
			this.objZalvovexNumericEditorEG.ModificableHabilitado = true;
			this.objZalvovexNumericEditorEG.ModificableVisible = true;
			this.objZalvovexNumericEditorEG.Name = "objZalvovexNumericEditorEG";
			this.objZalvovexNumericEditorEG.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.objZalvovexNumericEditorEG.PromptChar = ' ';
			this.objZalvovexNumericEditorEG.Size = new System.Drawing.Size(88, 21);
			this.objZalvovexNumericEditorEG.SoloLectura = false;
			this.objZalvovexNumericEditorEG.TabIndex = 26;
			// 
			// objZalvovexNumericEditorEO
			// 
			this.objZalvovexNumericEditorEO.Clave = false;
			this.objZalvovexNumericEditorEO.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorEO.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexNumericEditorEO.Location = new System.Drawing.Point(336, 80);
			this.objZalvovexNumericEditorEO.MaskInput = "{LOC}nn,nnn,nnn.nn";
			this.objZalvovexNumericEditorEO.MaxValue = 99999999.99;
			this.objZalvovexNumericEditorEO.MinValue = 0;
			this.objZalvovexNumericEditorEO.ModificableDiseño = true;
			this.objZalvovexNumericEditorEO.ModificableHabilitado = true;
			this.objZalvovexNumericEditorEO.ModificableVisible = true;
			this.objZalvovexNumericEditorEO.Name = "objZalvovexNumericEditorEO";
			this.objZalvovexNumericEditorEO.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.objZalvovexNumericEditorEO.PromptChar = ' ';
			this.objZalvovexNumericEditorEO.Size = new System.Drawing.Size(88, 21);
			this.objZalvovexNumericEditorEO.SoloLectura = false;
			this.objZalvovexNumericEditorEO.TabIndex = 20;
			// 
			// objZalvovexNumericEditorBTotal
			// 
			this.objZalvovexNumericEditorBTotal.Clave = false;
			this.objZalvovexNumericEditorBTotal.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorBTotal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexNumericEditorBTotal.Enabled = false;
			this.objZalvovexNumericEditorBTotal.Location = new System.Drawing.Point(240, 152);
			this.objZalvovexNumericEditorBTotal.MaskInput = "{LOC}nn,nnn,nnn.nn";
			this.objZalvovexNumericEditorBTotal.MaxValue = 99999999.99;
			this.objZalvovexNumericEditorBTotal.MinValue = 0;
			this.objZalvovexNumericEditorBTotal.ModificableDiseño = true;
			this.objZalvovexNumericEditorBTotal.ModificableHabilitado = true;
			this.objZalvovexNumericEditorBTotal.ModificableVisible = true;
			this.objZalvovexNumericEditorBTotal.Name = "objZalvovexNumericEditorBTotal";
			this.objZalvovexNumericEditorBTotal.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.objZalvovexNumericEditorBTotal.PromptChar = ' ';
			this.objZalvovexNumericEditorBTotal.Size = new System.Drawing.Size(88, 21);
			this.objZalvovexNumericEditorBTotal.SoloLectura = false;
			this.objZalvovexNumericEditorBTotal.TabIndex = 37;
			// 
			// objZalvovexNumericEditorBT
			// 
			this.objZalvovexNumericEditorBT.Clave = false;
			this.objZalvovexNumericEditorBT.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorBT.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexNumericEditorBT.Location = new System.Drawing.Point(240, 128);
			this.objZalvovexNumericEditorBT.MaskInput = "{LOC}nn,nnn,nnn.nn";
			this.objZalvovexNumericEditorBT.MaxValue = 99999999.99;
			this.objZalvovexNumericEditorBT.MinValue = 0;
			this.objZalvovexNumericEditorBT.ModificableDiseño = true;
			this.objZalvovexNumericEditorBT.ModificableHabilitado = true;
			this.objZalvovexNumericEditorBT.ModificableVisible = true;
			this.objZalvovexNumericEditorBT.Name = "objZalvovexNumericEditorBT";
			this.objZalvovexNumericEditorBT.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.objZalvovexNumericEditorBT.PromptChar = ' ';
			this.objZalvovexNumericEditorBT.Size = new System.Drawing.Size(88, 21);
			this.objZalvovexNumericEditorBT.SoloLectura = false;
			this.objZalvovexNumericEditorBT.TabIndex = 31;
			// 
			// objZalvovexNumericEditorBG
			// 
			this.objZalvovexNumericEditorBG.Clave = false;
			this.objZalvovexNumericEditorBG.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorBG.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexNumericEditorBG.Location = new System.Drawing.Point(240, 104);
			this.objZalvovexNumericEditorBG.MaskInput = "{LOC}nn,nnn,nnn.nn";
			this.objZalvovexNumericEditorBG.MaxValue = 99999999.99;
			this.objZalvovexNumericEditorBG.MinValue = 0;
			this.objZalvovexNumericEditorBG.ModificableDiseño = true;
			this.objZalvovexNumericEditorBG.ModificableHabilitado = true;
			this.objZalvovexNumericEditorBG.ModificableVisible = true;
			this.objZalvovexNumericEditorBG.Name = "objZalvovexNumericEditorBG";
			this.objZalvovexNumericEditorBG.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.objZalvovexNumericEditorBG.PromptChar = ' ';
			this.objZalvovexNumericEditorBG.Size = new System.Drawing.Size(88, 21);
			this.objZalvovexNumericEditorBG.SoloLectura = false;
			this.objZalvovexNumericEditorBG.TabIndex = 25;
			// 
			// objZalvovexNumericEditorBO
			// 
			this.objZalvovexNumericEditorBO.Clave = false;
			this.objZalvovexNumericEditorBO.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorBO.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexNumericEditorBO.Location = new System.Drawing.Point(240, 80);
			this.objZalvovexNumericEditorBO.MaskInput = "{LOC}nn,nnn,nnn.nn";
			this.objZalvovexNumericEditorBO.MaxValue = 99999999.99;
			this.objZalvovexNumericEditorBO.MinValue = 0;
			this.objZalvovexNumericEditorBO.ModificableDiseño = true;
			this.objZalvovexNumericEditorBO.ModificableHabilitado = true;
			this.objZalvovexNumericEditorBO.ModificableVisible = true;
			this.objZalvovexNumericEditorBO.Name = "objZalvovexNumericEditorBO";
			this.objZalvovexNumericEditorBO.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.objZalvovexNumericEditorBO.PromptChar = ' ';
			this.objZalvovexNumericEditorBO.Size = new System.Drawing.Size(88, 21);
			this.objZalvovexNumericEditorBO.SoloLectura = false;
			this.objZalvovexNumericEditorBO.TabIndex = 19;
			// 
			// objZalvovexNumericEditorSTotal
			// 
			this.objZalvovexNumericEditorSTotal.Clave = false;
			this.objZalvovexNumericEditorSTotal.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorSTotal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexNumericEditorSTotal.Enabled = false;
			this.objZalvovexNumericEditorSTotal.Location = new System.Drawing.Point(144, 152);
			this.objZalvovexNumericEditorSTotal.MaskInput = "{LOC}nn,nnn,nnn.nn";
			this.objZalvovexNumericEditorSTotal.MaxValue = 99999999.99;
			this.objZalvovexNumericEditorSTotal.MinValue = 0;
			this.objZalvovexNumericEditorSTotal.ModificableDiseño = true;
			this.objZalvovexNumericEditorSTotal.ModificableHabilitado = true;
			this.objZalvovexNumericEditorSTotal.ModificableVisible = true;
			this.objZalvovexNumericEditorSTotal.Name = "objZalvovexNumericEditorSTotal";
			this.objZalvovexNumericEditorSTotal.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.objZalvovexNumericEditorSTotal.PromptChar = ' ';
			this.objZalvovexNumericEditorSTotal.Size = new System.Drawing.Size(88, 21);
			this.objZalvovexNumericEditorSTotal.SoloLectura = false;
			this.objZalvovexNumericEditorSTotal.TabIndex = 36;
			// 
			// objZalvovexNumericEditorST
			// 
			this.objZalvovexNumericEditorST.Clave = false;
			this.objZalvovexNumericEditorST.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorST.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexNumericEditorST.Location = new System.Drawing.Point(144, 128);
			this.objZalvovexNumericEditorST.MaskInput = "{LOC}nn,nnn,nnn.nn";
			this.objZalvovexNumericEditorST.MaxValue = 99999999.99;
			this.objZalvovexNumericEditorST.MinValue = 0;
			this.objZalvovexNumericEditorST.ModificableDiseño = true;
			this.objZalvovexNumericEditorST.ModificableHabilitado = true;
			this.objZalvovexNumericEditorST.ModificableVisible = true;
			this.objZalvovexNumericEditorST.Name = "objZalvovexNumericEditorST";
			this.objZalvovexNumericEditorST.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.objZalvovexNumericEditorST.PromptChar = ' ';
			this.objZalvovexNumericEditorST.Size = new System.Drawing.Size(88, 21);
			this.objZalvovexNumericEditorST.SoloLectura = false;
			this.objZalvovexNumericEditorST.TabIndex = 30;
			// 
			// objZalvovexNumericEditorSG
			// 
			this.objZalvovexNumericEditorSG.Clave = false;
			this.objZalvovexNumericEditorSG.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorSG.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexNumericEditorSG.Location = new System.Drawing.Point(144, 104);
			this.objZalvovexNumericEditorSG.MaskInput = "{LOC}nn,nnn,nnn.nn";
			this.objZalvovexNumericEditorSG.MaxValue = 99999999.99;
			this.objZalvovexNumericEditorSG.MinValue = 0;
			this.objZalvovexNumericEditorSG.ModificableDiseño = true;
			this.objZalvovexNumericEditorSG.ModificableHabilitado = true;
			this.objZalvovexNumericEditorSG.ModificableVisible = true;
			this.objZalvovexNumericEditorSG.Name = "objZalvovexNumericEditorSG";
			this.objZalvovexNumericEditorSG.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.objZalvovexNumericEditorSG.PromptChar = ' ';
			this.objZalvovexNumericEditorSG.Size = new System.Drawing.Size(88, 21);
			this.objZalvovexNumericEditorSG.SoloLectura = false;
			this.objZalvovexNumericEditorSG.TabIndex = 24;
			// 
			// objZalvovexNumericEditorSO
			// 
			this.objZalvovexNumericEditorSO.Clave = false;
			this.objZalvovexNumericEditorSO.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorSO.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexNumericEditorSO.Location = new System.Drawing.Point(144, 80);
			this.objZalvovexNumericEditorSO.MaskInput = "{LOC}nn,nnn,nnn.nn";
			this.objZalvovexNumericEditorSO.MaxValue = 99999999.99;
			this.objZalvovexNumericEditorSO.MinValue = 0;
			this.objZalvovexNumericEditorSO.ModificableDiseño = true;
			this.objZalvovexNumericEditorSO.ModificableHabilitado = true;
			this.objZalvovexNumericEditorSO.ModificableVisible = true;
			this.objZalvovexNumericEditorSO.Name = "objZalvovexNumericEditorSO";
			this.objZalvovexNumericEditorSO.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.objZalvovexNumericEditorSO.PromptChar = ' ';
			this.objZalvovexNumericEditorSO.Size = new System.Drawing.Size(88, 21);
			this.objZalvovexNumericEditorSO.SoloLectura = false;
			this.objZalvovexNumericEditorSO.TabIndex = 18;
			// 
			// objZalvovexNumericEditorTL
			// 
			this.objZalvovexNumericEditorTL.Clave = false;
			this.objZalvovexNumericEditorTL.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorTL.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexNumericEditorTL.Enabled = false;
			this.objZalvovexNumericEditorTL.Location = new System.Drawing.Point(528, 56);
			this.objZalvovexNumericEditorTL.MaskInput = "{LOC}nn,nnn,nnn.nn";
			this.objZalvovexNumericEditorTL.MaxValue = 99999999.99;
			this.objZalvovexNumericEditorTL.MinValue = 0;
			this.objZalvovexNumericEditorTL.ModificableDiseño = true;
			this.objZalvovexNumericEditorTL.ModificableHabilitado = true;
			this.objZalvovexNumericEditorTL.ModificableVisible = true;
			this.objZalvovexNumericEditorTL.Name = "objZalvovexNumericEditorTL";
			this.objZalvovexNumericEditorTL.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.objZalvovexNumericEditorTL.PromptChar = ' ';
			this.objZalvovexNumericEditorTL.Size = new System.Drawing.Size(88, 21);
			this.objZalvovexNumericEditorTL.SoloLectura = false;
			this.objZalvovexNumericEditorTL.TabIndex = 16;
			// 
			// objZalvovexNumericEditorCL
			// 
			this.objZalvovexNumericEditorCL.Clave = false;
			this.objZalvovexNumericEditorCL.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorCL.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexNumericEditorCL.Location = new System.Drawing.Point(432, 56);
			this.objZalvovexNumericEditorCL.MaskInput = "{LOC}nn,nnn,nnn.nn";
			this.objZalvovexNumericEditorCL.MaxValue = 99999999.99;
			this.objZalvovexNumericEditorCL.MinValue = 0;
			this.objZalvovexNumericEditorCL.ModificableDiseño = true;
			this.objZalvovexNumericEditorCL.ModificableHabilitado = true;
			this.objZalvovexNumericEditorCL.ModificableVisible = true;
			this.objZalvovexNumericEditorCL.Name = "objZalvovexNumericEditorCL";
			this.objZalvovexNumericEditorCL.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.objZalvovexNumericEditorCL.PromptChar = ' ';
			this.objZalvovexNumericEditorCL.Size = new System.Drawing.Size(88, 21);
			this.objZalvovexNumericEditorCL.SoloLectura = false;
			this.objZalvovexNumericEditorCL.TabIndex = 15;
			// 
			// objZalvovexNumericEditorEL
			// 
			this.objZalvovexNumericEditorEL.Clave = false;
			this.objZalvovexNumericEditorEL.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorEL.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexNumericEditorEL.Location = new System.Drawing.Point(336, 56);
			this.objZalvovexNumericEditorEL.MaskInput = "{LOC}nn,nnn,nnn.nn";
			this.objZalvovexNumericEditorEL.MaxValue = 99999999.99;
			this.objZalvovexNumericEditorEL.MinValue = 0;
			this.objZalvovexNumericEditorEL.ModificableDiseño = true;
			this.objZalvovexNumericEditorEL.ModificableHabilitado = true;
			this.objZalvovexNumericEditorEL.ModificableVisible = true;
			this.objZalvovexNumericEditorEL.Name = "objZalvovexNumericEditorEL";
			this.objZalvovexNumericEditorEL.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.objZalvovexNumericEditorEL.PromptChar = ' ';
			this.objZalvovexNumericEditorEL.Size = new System.Drawing.Size(88, 21);
			this.objZalvovexNumericEditorEL.SoloLectura = false;
			this.objZalvovexNumericEditorEL.TabIndex = 14;
			// 
			// objZalvovexNumericEditorBL
			// 
			this.objZalvovexNumericEditorBL.Clave = false;
			this.objZalvovexNumericEditorBL.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorBL.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexNumericEditorBL.Location = new System.Drawing.Point(240, 56);
			this.objZalvovexNumericEditorBL.MaskInput = "{LOC}nn,nnn,nnn.nn";
			this.objZalvovexNumericEditorBL.MaxValue = 99999999.99;
			this.objZalvovexNumericEditorBL.MinValue = 0;
			this.objZalvovexNumericEditorBL.ModificableDiseño = true;
			this.objZalvovexNumericEditorBL.ModificableHabilitado = true;
			this.objZalvovexNumericEditorBL.ModificableVisible = true;
			this.objZalvovexNumericEditorBL.Name = "objZalvovexNumericEditorBL";
			this.objZalvovexNumericEditorBL.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.objZalvovexNumericEditorBL.PromptChar = ' ';
			this.objZalvovexNumericEditorBL.Size = new System.Drawing.Size(88, 21);
			this.objZalvovexNumericEditorBL.SoloLectura = false;
			this.objZalvovexNumericEditorBL.TabIndex = 13;
			// 
			// objZalvovexNumericEditorSL
			// 
			this.objZalvovexNumericEditorSL.Clave = false;
			this.objZalvovexNumericEditorSL.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorSL.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexNumericEditorSL.Location = new System.Drawing.Point(144, 56);
			this.objZalvovexNumericEditorSL.MaskInput = "{LOC}nn,nnn,nnn.nn";
			this.objZalvovexNumericEditorSL.MaxValue = 99999999.99;
			this.objZalvovexNumericEditorSL.MinValue = 0;
			this.objZalvovexNumericEditorSL.ModificableDiseño = true;
			this.objZalvovexNumericEditorSL.ModificableHabilitado = true;
			this.objZalvovexNumericEditorSL.ModificableVisible = true;
			this.objZalvovexNumericEditorSL.Name = "objZalvovexNumericEditorSL";
			this.objZalvovexNumericEditorSL.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.objZalvovexNumericEditorSL.PromptChar = ' ';
			this.objZalvovexNumericEditorSL.Size = new System.Drawing.Size(88, 21);
			this.objZalvovexNumericEditorSL.SoloLectura = false;
			this.objZalvovexNumericEditorSL.TabIndex = 12;
			// 
			// objZalvovexLabelTotal
			// 
			this.objZalvovexLabelTotal.Clave = false;
			this.objZalvovexLabelTotal.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelTotal.Location = new System.Drawing.Point(552, 16);
			this.objZalvovexLabelTotal.ModificableDiseño = true;
			this.objZalvovexLabelTotal.ModificableHabilitado = true;
			this.objZalvovexLabelTotal.ModificableVisible = true;
			this.objZalvovexLabelTotal.Name = "objZalvovexLabelTotal";
			this.objZalvovexLabelTotal.Size = new System.Drawing.Size(40, 16);
			this.objZalvovexLabelTotal.SoloLectura = false;
			this.objZalvovexLabelTotal.TabIndex = 4;
			this.objZalvovexLabelTotal.Text = "Total";
			// 
			// objZalvovexNumericEditorTV
			// 
			this.objZalvovexNumericEditorTV.Clave = false;
			this.objZalvovexNumericEditorTV.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorTV.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexNumericEditorTV.Enabled = false;
			this.objZalvovexNumericEditorTV.Location = new System.Drawing.Point(528, 32);
			this.objZalvovexNumericEditorTV.MaskInput = "{LOC}nn,nnn,nnn.nn";
			this.objZalvovexNumericEditorTV.MaxValue = 99999999.99;
			this.objZalvovexNumericEditorTV.MinValue = 0;
			this.objZalvovexNumericEditorTV.ModificableDiseño = true;
			this.objZalvovexNumericEditorTV.ModificableHabilitado = true;
			this.objZalvovexNumericEditorTV.ModificableVisible = true;
			this.objZalvovexNumericEditorTV.Name = "objZalvovexNumericEditorTV";
			this.objZalvovexNumericEditorTV.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.objZalvovexNumericEditorTV.PromptChar = ' ';
			this.objZalvovexNumericEditorTV.Size = new System.Drawing.Size(88, 21);
			this.objZalvovexNumericEditorTV.SoloLectura = false;
			this.objZalvovexNumericEditorTV.TabIndex = 10;
			// 
			// objZalvovexLabelPBCubierta
			// 
			this.objZalvovexLabelPBCubierta.Clave = false;
			this.objZalvovexLabelPBCubierta.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelPBCubierta.Location = new System.Drawing.Point(440, 16);
			this.objZalvovexLabelPBCubierta.ModificableDiseño = true;
			this.objZalvovexLabelPBCubierta.ModificableHabilitado = true;
			this.objZalvovexLabelPBCubierta.ModificableVisible = true;
			this.objZalvovexLabelPBCubierta.Name = "objZalvovexLabelPBCubierta";
			this.objZalvovexLabelPBCubierta.Size = new System.Drawing.Size(80, 16);
			this.objZalvovexLabelPBCubierta.SoloLectura = false;
			this.objZalvovexLabelPBCubierta.TabIndex = 3;
			this.objZalvovexLabelPBCubierta.Text = "P. B. Cubierta";
			// 
			// objZalvovexNumericEditorCV
			// 
			this.objZalvovexNumericEditorCV.Clave = false;
			this.objZalvovexNumericEditorCV.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorCV.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexNumericEditorCV.Location = new System.Drawing.Point(432, 32);
			this.objZalvovexNumericEditorCV.MaskInput = "{LOC}nn,nnn,nnn.nn";
			this.objZalvovexNumericEditorCV.MaxValue = 99999999.99;
			this.objZalvovexNumericEditorCV.MinValue = 0;
			this.objZalvovexNumericEditorCV.ModificableDiseño = true;
			this.objZalvovexNumericEditorCV.ModificableHabilitado = true;
			this.objZalvovexNumericEditorCV.ModificableVisible = true;
			this.objZalvovexNumericEditorCV.Name = "objZalvovexNumericEditorCV";
			this.objZalvovexNumericEditorCV.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.objZalvovexNumericEditorCV.PromptChar = ' ';
			this.objZalvovexNumericEditorCV.Size = new System.Drawing.Size(88, 21);
			this.objZalvovexNumericEditorCV.SoloLectura = false;
			this.objZalvovexNumericEditorCV.TabIndex = 9;
			// 
			// objZalvovexLabelElevada
			// 
			this.objZalvovexLabelElevada.Clave = false;
			this.objZalvovexLabelElevada.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelElevada.Location = new System.Drawing.Point(352, 16);
			this.objZalvovexLabelElevada.ModificableDiseño = true;
			this.objZalvovexLabelElevada.ModificableHabilitado = true;
			this.objZalvovexLabelElevada.ModificableVisible = true;
			this.objZalvovexLabelElevada.Name = "objZalvovexLabelElevada";
			this.objZalvovexLabelElevada.Size = new System.Drawing.Size(64, 16);
			this.objZalvovexLabelElevada.SoloLectura = false;
			this.objZalvovexLabelElevada.TabIndex = 2;
			this.objZalvovexLabelElevada.Text = "P. Elevada";
			// 
			// objZalvovexNumericEditorEV
			// 
			this.objZalvovexNumericEditorEV.Clave = false;
			this.objZalvovexNumericEditorEV.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorEV.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexNumericEditorEV.Location = new System.Drawing.Point(336, 32);
			this.objZalvovexNumericEditorEV.MaskInput = "{LOC}nn,nnn,nnn.nn";
			this.objZalvovexNumericEditorEV.MaxValue = 99999999.99;
			this.objZalvovexNumericEditorEV.MinValue = 0;
			this.objZalvovexNumericEditorEV.ModificableDiseño = true;
			this.objZalvovexNumericEditorEV.ModificableHabilitado = true;
			this.objZalvovexNumericEditorEV.ModificableVisible = true;
			this.objZalvovexNumericEditorEV.Name = "objZalvovexNumericEditorEV";
			this.objZalvovexNumericEditorEV.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.objZalvovexNumericEditorEV.PromptChar = ' ';
			this.objZalvovexNumericEditorEV.Size = new System.Drawing.Size(88, 21);
			this.objZalvovexNumericEditorEV.SoloLectura = false;
			this.objZalvovexNumericEditorEV.TabIndex = 8;
			// 
			// objZalvovexLabelBaja
			// 
			this.objZalvovexLabelBaja.Clave = false;
			this.objZalvovexLabelBaja.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelBaja.Location = new System.Drawing.Point(264, 16);
			this.objZalvovexLabelBaja.ModificableDiseño = true;
			this.objZalvovexLabelBaja.ModificableHabilitado = true;
			this.objZalvovexLabelBaja.ModificableVisible = true;
			this.objZalvovexLabelBaja.Name = "objZalvovexLabelBaja";
			this.objZalvovexLabelBaja.Size = new System.Drawing.Size(48, 16);
			this.objZalvovexLabelBaja.SoloLectura = false;
			this.objZalvovexLabelBaja.TabIndex = 1;
			this.objZalvovexLabelBaja.Text = "P. Baja";
			// 
			// objZalvovexNumericEditorBV
			// 
			this.objZalvovexNumericEditorBV.Clave = false;
			this.objZalvovexNumericEditorBV.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorBV.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexNumericEditorBV.Location = new System.Drawing.Point(240, 32);
			this.objZalvovexNumericEditorBV.MaskInput = "{LOC}nn,nnn,nnn.nn";
			this.objZalvovexNumericEditorBV.MaxValue = 99999999.99;
			this.objZalvovexNumericEditorBV.MinValue = 0;
			this.objZalvovexNumericEditorBV.ModificableDiseño = true;
			this.objZalvovexNumericEditorBV.ModificableHabilitado = true;
			this.objZalvovexNumericEditorBV.ModificableVisible = true;
			this.objZalvovexNumericEditorBV.Name = "objZalvovexNumericEditorBV";
			this.objZalvovexNumericEditorBV.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.objZalvovexNumericEditorBV.PromptChar = ' ';
			this.objZalvovexNumericEditorBV.Size = new System.Drawing.Size(88, 21);
			this.objZalvovexNumericEditorBV.SoloLectura = false;
			this.objZalvovexNumericEditorBV.TabIndex = 7;
			// 
			// objZalvovexLabelSótano
			// 
			this.objZalvovexLabelSótano.Clave = false;
			this.objZalvovexLabelSótano.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelSótano.Location = new System.Drawing.Point(168, 16);
			this.objZalvovexLabelSótano.ModificableDiseño = true;
			this.objZalvovexLabelSótano.ModificableHabilitado = true;
			this.objZalvovexLabelSótano.ModificableVisible = true;
			this.objZalvovexLabelSótano.Name = "objZalvovexLabelSótano";
			this.objZalvovexLabelSótano.Size = new System.Drawing.Size(56, 16);
			this.objZalvovexLabelSótano.SoloLectura = false;
			this.objZalvovexLabelSótano.TabIndex = 0;
			this.objZalvovexLabelSótano.Text = "P. Sótano";
			// 
			// objZalvovexNumericEditorSV
			// 
			this.objZalvovexNumericEditorSV.Clave = false;
			this.objZalvovexNumericEditorSV.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorSV.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexNumericEditorSV.Location = new System.Drawing.Point(144, 32);
			this.objZalvovexNumericEditorSV.MaskInput = "{LOC}nn,nnn,nnn.nn";
			this.objZalvovexNumericEditorSV.MaxValue = 99999999.99;
			this.objZalvovexNumericEditorSV.MinValue = 0;
			this.objZalvovexNumericEditorSV.ModificableDiseño = true;
			this.objZalvovexNumericEditorSV.ModificableHabilitado = true;
			this.objZalvovexNumericEditorSV.ModificableVisible = true;
			this.objZalvovexNumericEditorSV.Name = "objZalvovexNumericEditorSV";
			this.objZalvovexNumericEditorSV.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.objZalvovexNumericEditorSV.PromptChar = ' ';
			this.objZalvovexNumericEditorSV.Size = new System.Drawing.Size(88, 21);
			this.objZalvovexNumericEditorSV.SoloLectura = false;
			this.objZalvovexNumericEditorSV.TabIndex = 6;
			// 
			// ultraTabPageControl6
			// 
			this.ultraTabPageControl6.Controls.Add(this.objZalvovexGroupBoxDatosNotario);
			this.ultraTabPageControl6.Controls.Add(this.objZalvovexGroupBoxDatosContrato);
			this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl6.Name = "ultraTabPageControl6";
			this.ultraTabPageControl6.Size = new System.Drawing.Size(740, 438);
			// 
			// objZalvovexGroupBoxDatosNotario
			// 
			this.objZalvovexGroupBoxDatosNotario.Clave = false;
			this.objZalvovexGroupBoxDatosNotario.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexGroupBoxDatosNotario.Controls.Add(this.objZalvovexTextEditorTelefonoNotaria);
			this.objZalvovexGroupBoxDatosNotario.Controls.Add(this.objZalvovexLabelTelefonoNotaria);
			this.objZalvovexGroupBoxDatosNotario.Controls.Add(this.objZalvovexTextEditorDireccionNotaria);
			this.objZalvovexGroupBoxDatosNotario.Controls.Add(this.objZalvovexLabelDireccionNotaria);
			this.objZalvovexGroupBoxDatosNotario.Controls.Add(this.objZalvovexTextEditorDescripcionDomiciliacion);
			this.objZalvovexGroupBoxDatosNotario.Controls.Add(this.objZalvovexLabelDomiciliacion);
			this.objZalvovexGroupBoxDatosNotario.Controls.Add(this.objZalvovexTextEditorDomiciliacion);
			this.objZalvovexGroupBoxDatosNotario.Controls.Add(this.objZalvovexButtonBuscarDomiciliacion);
			this.objZalvovexGroupBoxDatosNotario.Controls.Add(this.objZalvovexTextEditorPersonaContacto);
			this.objZalvovexGroupBoxDatosNotario.Controls.Add(this.objZalvovexLabelPersonaContacto);
			this.objZalvovexGroupBoxDatosNotario.Controls.Add(this.objZalvovexTextEditorPoblacionNotaria);
			this.objZalvovexGroupBoxDatosNotario.Controls.Add(this.objZalvovexLabelPostalNotaria);
			this.objZalvovexGroupBoxDatosNotario.Controls.Add(this.objZalvovexTextEditorNotaria);
			this.objZalvovexGroupBoxDatosNotario.Controls.Add(this.objZalvovexLabelNotaria);
			this.objZalvovexGroupBoxDatosNotario.Controls.Add(this.objZalvovexTextEditorPostalNotaria);
			this.objZalvovexGroupBoxDatosNotario.Controls.Add(this.objZalvovexNumericEditorPostalNotaria);
			this.objZalvovexGroupBoxDatosNotario.Controls.Add(this.objZalvovexButtonBuscarPostalNotaria);
		}
	}
}
