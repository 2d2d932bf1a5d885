/*
 * Lays out the promotion form's header panel, navigation buttons and the notary, contract and
 * address-grid controls, setting their positions, text limits and event handlers.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabbedMdi;

using Zalvovex.WinForms.Util;
using BrariTor;
using GarlaVan;
using WelriTor;
using IxraRex;

namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.FicherosMaestros
{
	/// <summary>
	/// Descripción breve de FormPromociones.
	/// </summary>
	public partial class FormPromociones : System.Windows.Forms.Form, IScreenId
	{
		/// <summary>
		/// The numeric postal editors start hidden and overlap their text postal editors.
		/// </summary>
		private void InitializeComponentPart5()
		{
			// grpDatosNotario
			// 
			this.objZalvovexGroupBoxDatosNotario.Location = new System.Drawing.Point(8, 280);
			this.objZalvovexGroupBoxDatosNotario.ModificableDiseño = true;
			this.objZalvovexGroupBoxDatosNotario.ModificableHabilitado = true;
			this.objZalvovexGroupBoxDatosNotario.ModificableVisible = true;
			this.objZalvovexGroupBoxDatosNotario.Name = "objZalvovexGroupBoxDatosNotario";
			this.objZalvovexGroupBoxDatosNotario.Size = new System.Drawing.Size(720, 120);
			this.objZalvovexGroupBoxDatosNotario.SoloLectura = false;
			this.objZalvovexGroupBoxDatosNotario.TabIndex = 1;
			this.objZalvovexGroupBoxDatosNotario.TabStop = false;
			this.objZalvovexGroupBoxDatosNotario.Text = "Datos del Notario";
			// 
			// editTelefonoNotaria
			// 
			this.objZalvovexTextEditorTelefonoNotaria.AutoSize = false;
			this.objZalvovexTextEditorTelefonoNotaria.Clave = false;
			this.objZalvovexTextEditorTelefonoNotaria.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorTelefonoNotaria.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorTelefonoNotaria.Location = new System.Drawing.Point(80, 81);
			this.objZalvovexTextEditorTelefonoNotaria.MaxLength = 15;
			this.objZalvovexTextEditorTelefonoNotaria.ModificableDiseño = true;
			this.objZalvovexTextEditorTelefonoNotaria.ModificableHabilitado = true;
			this.objZalvovexTextEditorTelefonoNotaria.ModificableVisible = false;
			this.objZalvovexTextEditorTelefonoNotaria.Name = "objZalvovexTextEditorTelefonoNotaria";
			this.objZalvovexTextEditorTelefonoNotaria.Size = new System.Drawing.Size(120, 21);
			this.objZalvovexTextEditorTelefonoNotaria.SoloLectura = false;
			this.objZalvovexTextEditorTelefonoNotaria.TabIndex = 11;
			// 
			// objZalvovexLabelTelefonoNotaria
			// 
			this.objZalvovexLabelTelefonoNotaria.Clave = false;
			this.objZalvovexLabelTelefonoNotaria.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelTelefonoNotaria.Location = new System.Drawing.Point(16, 83);
			this.objZalvovexLabelTelefonoNotaria.ModificableDiseño = true;
			this.objZalvovexLabelTelefonoNotaria.ModificableHabilitado = true;
			this.objZalvovexLabelTelefonoNotaria.ModificableVisible = true;
			this.objZalvovexLabelTelefonoNotaria.Name = "objZalvovexLabelTelefonoNotaria";
			this.objZalvovexLabelTelefonoNotaria.Size = new System.Drawing.Size(64, 16);
			this.objZalvovexLabelTelefonoNotaria.SoloLectura = false;
			this.objZalvovexLabelTelefonoNotaria.TabIndex = 10;
			this.objZalvovexLabelTelefonoNotaria.Text = "Teléfono";
			// 
			// editDireccionNotaria
			// 
			this.objZalvovexTextEditorDireccionNotaria.AutoSize = false;
			this.objZalvovexTextEditorDireccionNotaria.Clave = false;
			this.objZalvovexTextEditorDireccionNotaria.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDireccionNotaria.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorDireccionNotaria.Location = new System.Drawing.Point(80, 54);
			this.objZalvovexTextEditorDireccionNotaria.MaxLength = 30;
			this.objZalvovexTextEditorDireccionNotaria.ModificableDiseño = true;
			this.objZalvovexTextEditorDireccionNotaria.ModificableHabilitado = true;
			this.objZalvovexTextEditorDireccionNotaria.ModificableVisible = false;
			this.objZalvovexTextEditorDireccionNotaria.Name = "objZalvovexTextEditorDireccionNotaria";
			this.objZalvovexTextEditorDireccionNotaria.Size = new System.Drawing.Size(192, 21);
			this.objZalvovexTextEditorDireccionNotaria.SoloLectura = false;
			this.objZalvovexTextEditorDireccionNotaria.TabIndex = 5;
			// 
			// objZalvovexLabelDireccionNotaria
			// 
			this.objZalvovexLabelDireccionNotaria.Clave = false;
			this.objZalvovexLabelDireccionNotaria.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelDireccionNotaria.Location = new System.Drawing.Point(16, 56);
			this.objZalvovexLabelDireccionNotaria.ModificableDiseño = true;
			this.objZalvovexLabelDireccionNotaria.ModificableHabilitado = true;
			this.objZalvovexLabelDireccionNotaria.ModificableVisible = true;
			this.objZalvovexLabelDireccionNotaria.Name = "objZalvovexLabelDireccionNotaria";
			this.objZalvovexLabelDireccionNotaria.Size = new System.Drawing.Size(64, 16);
			this.objZalvovexLabelDireccionNotaria.SoloLectura = false;
			this.objZalvovexLabelDireccionNotaria.TabIndex = 4;
			this.objZalvovexLabelDireccionNotaria.Text = "Dirección";
			// 
			// editDescripcionDomiciliacion
			// 
			this.objZalvovexTextEditorDescripcionDomiciliacion.AutoSize = false;
			this.objZalvovexTextEditorDescripcionDomiciliacion.Clave = false;
			this.objZalvovexTextEditorDescripcionDomiciliacion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionDomiciliacion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorDescripcionDomiciliacion.Enabled = false;
			this.objZalvovexTextEditorDescripcionDomiciliacion.Location = new System.Drawing.Point(520, 81);
			this.objZalvovexTextEditorDescripcionDomiciliacion.MaxLength = 30;
			this.objZalvovexTextEditorDescripcionDomiciliacion.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionDomiciliacion.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionDomiciliacion.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionDomiciliacion.Name = "objZalvovexTextEditorDescripcionDomiciliacion";
			this.objZalvovexTextEditorDescripcionDomiciliacion.Size = new System.Drawing.Size(192, 21);
			this.objZalvovexTextEditorDescripcionDomiciliacion.SoloLectura = false;
			this.objZalvovexTextEditorDescripcionDomiciliacion.TabIndex = 15;
			// 
			// objZalvovexLabelDomiciliacion
			// 
			this.objZalvovexLabelDomiciliacion.Clave = false;
			this.objZalvovexLabelDomiciliacion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelDomiciliacion.Location = new System.Drawing.Point(344, 83);
			this.objZalvovexLabelDomiciliacion.ModificableDiseño = true;
			this.objZalvovexLabelDomiciliacion.ModificableHabilitado = true;
			this.objZalvovexLabelDomiciliacion.ModificableVisible = true;
			this.objZalvovexLabelDomiciliacion.Name = "objZalvovexLabelDomiciliacion";
			this.objZalvovexLabelDomiciliacion.Size = new System.Drawing.Size(80, 16);
			this.objZalvovexLabelDomiciliacion.SoloLectura = false;
			this.objZalvovexLabelDomiciliacion.TabIndex = 12;
			this.objZalvovexLabelDomiciliacion.Text = "Domiciliación";
			// 
			// editDomiciliacion
			// 
			this.objZalvovexTextEditorDomiciliacion.AutoSize = false;
			this.objZalvovexTextEditorDomiciliacion.Clave = false;
			this.objZalvovexTextEditorDomiciliacion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDomiciliacion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorDomiciliacion.Location = new System.Drawing.Point(424, 81);
			this.objZalvovexTextEditorDomiciliacion.MaxLength = 2;
			this.objZalvovexTextEditorDomiciliacion.ModificableDiseño = true;
			this.objZalvovexTextEditorDomiciliacion.ModificableHabilitado = true;
			this.objZalvovexTextEditorDomiciliacion.ModificableVisible = false;
			this.objZalvovexTextEditorDomiciliacion.Name = "objZalvovexTextEditorDomiciliacion";
			this.objZalvovexTextEditorDomiciliacion.Size = new System.Drawing.Size(56, 21);
			this.objZalvovexTextEditorDomiciliacion.SoloLectura = false;
			this.objZalvovexTextEditorDomiciliacion.TabIndex = 13;
			this.objZalvovexTextEditorDomiciliacion.Leave += new System.EventHandler(this.objZalvovexTextEditorDomiciliacion_Leave);
			// 
			// btnBuscarDomiciliacion
			// 
			this.objZalvovexButtonBuscarDomiciliacion.Clave = false;
			this.objZalvovexButtonBuscarDomiciliacion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBuscarDomiciliacion.Location = new System.Drawing.Point(488, 80);
			this.objZalvovexButtonBuscarDomiciliacion.ModificableDiseño = true;
			this.objZalvovexButtonBuscarDomiciliacion.ModificableHabilitado = true;
			this.objZalvovexButtonBuscarDomiciliacion.ModificableVisible = true;
			this.objZalvovexButtonBuscarDomiciliacion.Name = "objZalvovexButtonBuscarDomiciliacion";
			this.objZalvovexButtonBuscarDomiciliacion.Size = new System.Drawing.Size(24, 23);
			this.objZalvovexButtonBuscarDomiciliacion.SoloLectura = false;
			this.objZalvovexButtonBuscarDomiciliacion.TabIndex = 14;
			this.objZalvovexButtonBuscarDomiciliacion.Click += new System.EventHandler(this.objZalvovexButtonBuscarDomiciliacion_Click);
			// 
			// editPersonaContacto
			// 
			this.objZalvovexTextEditorPersonaContacto.AutoSize = false;
			this.objZalvovexTextEditorPersonaContacto.Clave = false;
			this.objZalvovexTextEditorPersonaContacto.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorPersonaContacto.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorPersonaContacto.Location = new System.Drawing.Point(424, 26);
			this.objZalvovexTextEditorPersonaContacto.MaxLength = 60;
			this.objZalvovexTextEditorPersonaContacto.ModificableDiseño = true;
			this.objZalvovexTextEditorPersonaContacto.ModificableHabilitado = true;
			this.objZalvovexTextEditorPersonaContacto.ModificableVisible = false;
			this.objZalvovexTextEditorPersonaContacto.Name = "objZalvovexTextEditorPersonaContacto";
			this.objZalvovexTextEditorPersonaContacto.Size = new System.Drawing.Size(280, 21);
			this.objZalvovexTextEditorPersonaContacto.SoloLectura = false;
			this.objZalvovexTextEditorPersonaContacto.TabIndex = 3;
			// 
			// objZalvovexLabelPersonaContacto
			// 
			this.objZalvovexLabelPersonaContacto.Clave = false;
			this.objZalvovexLabelPersonaContacto.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelPersonaContacto.Location = new System.Drawing.Point(344, 20);
			this.objZalvovexLabelPersonaContacto.ModificableDiseño = true;
			this.objZalvovexLabelPersonaContacto.ModificableHabilitado = true;
			this.objZalvovexLabelPersonaContacto.ModificableVisible = true;
			this.objZalvovexLabelPersonaContacto.Name = "objZalvovexLabelPersonaContacto";
			this.objZalvovexLabelPersonaContacto.Size = new System.Drawing.Size(64, 32);
			this.objZalvovexLabelPersonaContacto.SoloLectura = false;
			this.objZalvovexLabelPersonaContacto.TabIndex = 2;
			this.objZalvovexLabelPersonaContacto.Text = "Persona de Contacto";
			// 
			// editPoblacionNotaria
			// 
			this.objZalvovexTextEditorPoblacionNotaria.AutoSize = false;
			this.objZalvovexTextEditorPoblacionNotaria.Clave = false;
			this.objZalvovexTextEditorPoblacionNotaria.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorPoblacionNotaria.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorPoblacionNotaria.Enabled = false;
			this.objZalvovexTextEditorPoblacionNotaria.Location = new System.Drawing.Point(552, 54);
			this.objZalvovexTextEditorPoblacionNotaria.MaxLength = 30;
			this.objZalvovexTextEditorPoblacionNotaria.ModificableDiseño = true;
			this.objZalvovexTextEditorPoblacionNotaria.ModificableHabilitado = true;
			this.objZalvovexTextEditorPoblacionNotaria.ModificableVisible = false;
			this.objZalvovexTextEditorPoblacionNotaria.Name = "objZalvovexTextEditorPoblacionNotaria";
			this.objZalvovexTextEditorPoblacionNotaria.Size = new System.Drawing.Size(160, 21);
			this.objZalvovexTextEditorPoblacionNotaria.SoloLectura = false;
			this.objZalvovexTextEditorPoblacionNotaria.TabIndex = 9;
			// 
			// objZalvovexLabelPostalNotaria
			// 
			this.objZalvovexLabelPostalNotaria.Clave = false;
			this.objZalvovexLabelPostalNotaria.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelPostalNotaria.Location = new System.Drawing.Point(344, 56);
			this.objZalvovexLabelPostalNotaria.ModificableDiseño = true;
			this.objZalvovexLabelPostalNotaria.ModificableHabilitado = true;
			this.objZalvovexLabelPostalNotaria.ModificableVisible = true;
			this.objZalvovexLabelPostalNotaria.Name = "objZalvovexLabelPostalNotaria";
			this.objZalvovexLabelPostalNotaria.Size = new System.Drawing.Size(80, 16);
			this.objZalvovexLabelPostalNotaria.SoloLectura = false;
			this.objZalvovexLabelPostalNotaria.TabIndex = 6;
			this.objZalvovexLabelPostalNotaria.Text = "Código Postal";
			// 
			// editNotaria
			// 
			this.objZalvovexTextEditorNotaria.AutoSize = false;
			this.objZalvovexTextEditorNotaria.Clave = false;
			this.objZalvovexTextEditorNotaria.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorNotaria.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorNotaria.Location = new System.Drawing.Point(80, 26);
			this.objZalvovexTextEditorNotaria.MaxLength = 15;
			this.objZalvovexTextEditorNotaria.ModificableDiseño = true;
			this.objZalvovexTextEditorNotaria.ModificableHabilitado = true;
			this.objZalvovexTextEditorNotaria.ModificableVisible = false;
			this.objZalvovexTextEditorNotaria.Name = "objZalvovexTextEditorNotaria";
			this.objZalvovexTextEditorNotaria.Size = new System.Drawing.Size(248, 21);
			this.objZalvovexTextEditorNotaria.SoloLectura = false;
			this.objZalvovexTextEditorNotaria.TabIndex = 1;
			// 
			// objZalvovexLabelNotaria
			// 
			this.objZalvovexLabelNotaria.Clave = false;
			this.objZalvovexLabelNotaria.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelNotaria.Location = new System.Drawing.Point(16, 28);
			this.objZalvovexLabelNotaria.ModificableDiseño = true;
			this.objZalvovexLabelNotaria.ModificableHabilitado = true;
			this.objZalvovexLabelNotaria.ModificableVisible = true;
			this.objZalvovexLabelNotaria.Name = "objZalvovexLabelNotaria";
			this.objZalvovexLabelNotaria.Size = new System.Drawing.Size(64, 16);
			this.objZalvovexLabelNotaria.SoloLectura = false;
			this.objZalvovexLabelNotaria.TabIndex = 0;
			this.objZalvovexLabelNotaria.Text = "Notaría de";
			// 
			// editPostalNotaria
			// 
			this.objZalvovexTextEditorPostalNotaria.AutoSize = false;
			this.objZalvovexTextEditorPostalNotaria.Clave = false;
			this.objZalvovexTextEditorPostalNotaria.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorPostalNotaria.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorPostalNotaria.Location = new System.Drawing.Point(424, 54);
			this.objZalvovexTextEditorPostalNotaria.MaxLength = 20;
			this.objZalvovexTextEditorPostalNotaria.ModificableDiseño = true;
			this.objZalvovexTextEditorPostalNotaria.ModificableHabilitado = true;
			this.objZalvovexTextEditorPostalNotaria.ModificableVisible = false;
			this.objZalvovexTextEditorPostalNotaria.Name = "objZalvovexTextEditorPostalNotaria";
			this.objZalvovexTextEditorPostalNotaria.Size = new System.Drawing.Size(88, 21);
			this.objZalvovexTextEditorPostalNotaria.SoloLectura = false;
			this.objZalvovexTextEditorPostalNotaria.TabIndex = 7;
			this.objZalvovexTextEditorPostalNotaria.Leave += new System.EventHandler(this.objZalvovexTextEditorPostalNotaria_Leave);
			// 
			// editNumPostalNotaria
			// 
			this.objZalvovexNumericEditorPostalNotaria.Clave = false;
			this.objZalvovexNumericEditorPostalNotaria.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorPostalNotaria.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexNumericEditorPostalNotaria.Location = new System.Drawing.Point(432, 54);
			this.objZalvovexNumericEditorPostalNotaria.MaskInput = "nnnnnnnnnn";
			this.objZalvovexNumericEditorPostalNotaria.MaxValue = 1410065407;
			this.objZalvovexNumericEditorPostalNotaria.MinValue = 0;
			this.objZalvovexNumericEditorPostalNotaria.ModificableDiseño = true;
			this.objZalvovexNumericEditorPostalNotaria.ModificableHabilitado = true;
			this.objZalvovexNumericEditorPostalNotaria.ModificableVisible = true;
			this.objZalvovexNumericEditorPostalNotaria.Name = "objZalvovexNumericEditorPostalNotaria";
			this.objZalvovexNumericEditorPostalNotaria.Nullable = true;
			this.objZalvovexNumericEditorPostalNotaria.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.objZalvovexNumericEditorPostalNotaria.PromptChar = ' ';
			this.objZalvovexNumericEditorPostalNotaria.Size = new System.Drawing.Size(80, 21);
			this.objZalvovexNumericEditorPostalNotaria.SoloLectura = false;
			this.objZalvovexNumericEditorPostalNotaria.TabIndex = 20;
			this.objZalvovexNumericEditorPostalNotaria.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.objZalvovexNumericEditorPostalNotaria.Value = null;
			this.objZalvovexNumericEditorPostalNotaria.Visible = false;
			// 
			// btnBuscarPostalNotaria
			// 
			this.objZalvovexButtonBuscarPostalNotaria.Clave = false;
			this.objZalvovexButtonBuscarPostalNotaria.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBuscarPostalNotaria.Location = new System.Drawing.Point(520, 53);
			this.objZalvovexButtonBuscarPostalNotaria.ModificableDiseño = true;
			this.objZalvovexButtonBuscarPostalNotaria.ModificableHabilitado = true;
			this.objZalvovexButtonBuscarPostalNotaria.ModificableVisible = true;
			this.objZalvovexButtonBuscarPostalNotaria.Name = "objZalvovexButtonBuscarPostalNotaria";
			this.objZalvovexButtonBuscarPostalNotaria.Size = new System.Drawing.Size(24, 23);
			this.objZalvovexButtonBuscarPostalNotaria.SoloLectura = false;
			this.objZalvovexButtonBuscarPostalNotaria.TabIndex = 8;
			this.objZalvovexButtonBuscarPostalNotaria.Click += new System.EventHandler(this.objZalvovexButtonBuscarPostalNotaria_Click);
			// 
			// grpDatosContrato
			// 
			this.objZalvovexGroupBoxDatosContrato.Clave = false;
			this.objZalvovexGroupBoxDatosContrato.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexGroupBoxDatosContrato.Controls.Add(this.objZalvovexGroupBoxDatosJudiciales);
			this.objZalvovexGroupBoxDatosContrato.Controls.Add(this.objZalvovexGroupBoxDatosHipoteca);
			this.objZalvovexGroupBoxDatosContrato.Controls.Add(this.objZalvovexGroupBoxDatosConstructor);
			this.objZalvovexGroupBoxDatosContrato.Location = new System.Drawing.Point(8, 16);
			this.objZalvovexGroupBoxDatosContrato.ModificableDiseño = true;
			this.objZalvovexGroupBoxDatosContrato.ModificableHabilitado = true;
			this.objZalvovexGroupBoxDatosContrato.ModificableVisible = true;
			this.objZalvovexGroupBoxDatosContrato.Name = "objZalvovexGroupBoxDatosContrato";
			this.objZalvovexGroupBoxDatosContrato.Size = new System.Drawing.Size(720, 256);
			this.objZalvovexGroupBoxDatosContrato.SoloLectura = false;
			this.objZalvovexGroupBoxDatosContrato.TabIndex = 0;
			this.objZalvovexGroupBoxDatosContrato.TabStop = false;
			this.objZalvovexGroupBoxDatosContrato.Text = "Datos del Contrato";
			// 
			// grpDatosJudiciales
			// 
			this.objZalvovexGroupBoxDatosJudiciales.Clave = false;
			this.objZalvovexGroupBoxDatosJudiciales.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexGroupBoxDatosJudiciales.Controls.Add(this.objZalvovexTextEditorPoblacionJudicial);
			this.objZalvovexGroupBoxDatosJudiciales.Controls.Add(this.objZalvovexLabelPoblacionJudicial);
			this.objZalvovexGroupBoxDatosJudiciales.Location = new System.Drawing.Point(16, 184);
			this.objZalvovexGroupBoxDatosJudiciales.ModificableDiseño = true;
			this.objZalvovexGroupBoxDatosJudiciales.ModificableHabilitado = true;
			this.objZalvovexGroupBoxDatosJudiciales.ModificableVisible = true;
			this.objZalvovexGroupBoxDatosJudiciales.Name = "objZalvovexGroupBoxDatosJudiciales";
			this.objZalvovexGroupBoxDatosJudiciales.Size = new System.Drawing.Size(688, 56);
			this.objZalvovexGroupBoxDatosJudiciales.SoloLectura = false;
			this.objZalvovexGroupBoxDatosJudiciales.TabIndex = 2;
			this.objZalvovexGroupBoxDatosJudiciales.TabStop = false;
			this.objZalvovexGroupBoxDatosJudiciales.Text = "Datos Judiciales";
			// 
			// editPoblacionJudicial
			// 
			this.objZalvovexTextEditorPoblacionJudicial.AutoSize = false;
			this.objZalvovexTextEditorPoblacionJudicial.Clave = false;
			this.objZalvovexTextEditorPoblacionJudicial.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorPoblacionJudicial.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorPoblacionJudicial.Location = new System.Drawing.Point(104, 24);
			this.objZalvovexTextEditorPoblacionJudicial.MaxLength = 60;
			this.objZalvovexTextEditorPoblacionJudicial.ModificableDiseño = true;
			this.objZalvovexTextEditorPoblacionJudicial.ModificableHabilitado = true;
			this.objZalvovexTextEditorPoblacionJudicial.ModificableVisible = false;
			this.objZalvovexTextEditorPoblacionJudicial.Name = "objZalvovexTextEditorPoblacionJudicial";
			this.objZalvovexTextEditorPoblacionJudicial.Size = new System.Drawing.Size(304, 21);
			this.objZalvovexTextEditorPoblacionJudicial.SoloLectura = false;
			this.objZalvovexTextEditorPoblacionJudicial.TabIndex = 1;
			// 
			// objZalvovexLabelPoblacionJudicial
			// 
			this.objZalvovexLabelPoblacionJudicial.Clave = false;
			this.objZalvovexLabelPoblacionJudicial.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelPoblacionJudicial.Location = new System.Drawing.Point(8, 24);
			this.objZalvovexLabelPoblacionJudicial.ModificableDiseño = true;
			this.objZalvovexLabelPoblacionJudicial.ModificableHabilitado = true;
			this.objZalvovexLabelPoblacionJudicial.ModificableVisible = true;
			this.objZalvovexLabelPoblacionJudicial.Name = "objZalvovexLabelPoblacionJudicial";
			this.objZalvovexLabelPoblacionJudicial.Size = new System.Drawing.Size(96, 16);
			this.objZalvovexLabelPoblacionJudicial.SoloLectura = false;
			this.objZalvovexLabelPoblacionJudicial.TabIndex = 0;
			this.objZalvovexLabelPoblacionJudicial.Text = "Población Judicial";
			// 
			// grpDatosHipoteca
			// 
			this.objZalvovexGroupBoxDatosHipoteca.Clave = false;
			this.objZalvovexGroupBoxDatosHipoteca.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexGroupBoxDatosHipoteca.Controls.Add(this.objZalvovexTextEditorNumeroProtocolo);
			this.objZalvovexGroupBoxDatosHipoteca.Controls.Add(this.objZalvovexLabelNumeroProtocolo);
			this.objZalvovexGroupBoxDatosHipoteca.Controls.Add(this.objZalvovexDateTimeEditorFecha);
			this.objZalvovexGroupBoxDatosHipoteca.Controls.Add(this.objZalvovexLabelFecha);
			this.objZalvovexGroupBoxDatosHipoteca.Controls.Add(this.objZalvovexTextEditorNotarioPoblacion);
			this.objZalvovexGroupBoxDatosHipoteca.Controls.Add(this.objZalvovexLabelPoblacionNotario);
			this.objZalvovexGroupBoxDatosHipoteca.Controls.Add(this.objZalvovexTextEditorNombreNotario);
			this.objZalvovexGroupBoxDatosHipoteca.Controls.Add(this.objZalvovexLabelNombreNotario);
			this.objZalvovexGroupBoxDatosHipoteca.Controls.Add(this.objZalvovexTextEditorPostalNotario);
			this.objZalvovexGroupBoxDatosHipoteca.Controls.Add(this.objZalvovexNumericEditorPostalNotario);
			this.objZalvovexGroupBoxDatosHipoteca.Controls.Add(this.objZalvovexButtonBuscarPoblacionNotario);
			this.objZalvovexGroupBoxDatosHipoteca.Location = new System.Drawing.Point(16, 88);
			this.objZalvovexGroupBoxDatosHipoteca.ModificableDiseño = true;
			this.objZalvovexGroupBoxDatosHipoteca.ModificableHabilitado = true;
			this.objZalvovexGroupBoxDatosHipoteca.ModificableVisible = true;
			this.objZalvovexGroupBoxDatosHipoteca.Name = "objZalvovexGroupBoxDatosHipoteca";
			this.objZalvovexGroupBoxDatosHipoteca.Size = new System.Drawing.Size(688, 88);
			this.objZalvovexGroupBoxDatosHipoteca.SoloLectura = false;
			this.objZalvovexGroupBoxDatosHipoteca.TabIndex = 1;
			this.objZalvovexGroupBoxDatosHipoteca.TabStop = false;
			this.objZalvovexGroupBoxDatosHipoteca.Text = "Datos Hipoteca - Estructura Pública";
			// 
			// editNumProtocolo
			// 
			this.objZalvovexTextEditorNumeroProtocolo.AutoSize = false;
			this.objZalvovexTextEditorNumeroProtocolo.Clave = false;
			this.objZalvovexTextEditorNumeroProtocolo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorNumeroProtocolo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorNumeroProtocolo.Location = new System.Drawing.Point(536, 56);
			this.objZalvovexTextEditorNumeroProtocolo.MaxLength = 10;
			this.objZalvovexTextEditorNumeroProtocolo.ModificableDiseño = true;
			this.objZalvovexTextEditorNumeroProtocolo.ModificableHabilitado = true;
			this.objZalvovexTextEditorNumeroProtocolo.ModificableVisible = false;
			this.objZalvovexTextEditorNumeroProtocolo.Name = "objZalvovexTextEditorNumeroProtocolo";
			this.objZalvovexTextEditorNumeroProtocolo.Size = new System.Drawing.Size(112, 21);
			this.objZalvovexTextEditorNumeroProtocolo.SoloLectura = false;
			this.objZalvovexTextEditorNumeroProtocolo.TabIndex = 9;
			// 
			// objZalvovexLabelNumeroProtocolo
			// 
			this.objZalvovexLabelNumeroProtocolo.Clave = false;
			this.objZalvovexLabelNumeroProtocolo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelNumeroProtocolo.Location = new System.Drawing.Point(456, 58);
			this.objZalvovexLabelNumeroProtocolo.ModificableDiseño = true;
			this.objZalvovexLabelNumeroProtocolo.ModificableHabilitado = true;
			this.objZalvovexLabelNumeroProtocolo.ModificableVisible = true;
			this.objZalvovexLabelNumeroProtocolo.Name = "objZalvovexLabelNumeroProtocolo";
			this.objZalvovexLabelNumeroProtocolo.Size = new System.Drawing.Size(96, 16);
			this.objZalvovexLabelNumeroProtocolo.SoloLectura = false;
			this.objZalvovexLabelNumeroProtocolo.TabIndex = 8;
			this.objZalvovexLabelNumeroProtocolo.Text = "Nº Protocolo";
			// 
			// objZalvovexDateTimeEditorFecha
			// 
			this.objZalvovexDateTimeEditorFecha.Clave = false;
			this.objZalvovexDateTimeEditorFecha.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexDateTimeEditorFecha.Location = new System.Drawing.Point(536, 22);
			this.objZalvovexDateTimeEditorFecha.ModificableDiseño = true;
			this.objZalvovexDateTimeEditorFecha.ModificableHabilitado = true;
			this.objZalvovexDateTimeEditorFecha.ModificableVisible = true;
			this.objZalvovexDateTimeEditorFecha.Name = "objZalvovexDateTimeEditorFecha";
			this.objZalvovexDateTimeEditorFecha.Size = new System.Drawing.Size(88, 21);
			this.objZalvovexDateTimeEditorFecha.SoloLectura = false;
			this.objZalvovexDateTimeEditorFecha.TabIndex = 3;
			// 
			// objZalvovexLabelFecha
			// 
			this.objZalvovexLabelFecha.Clave = false;
			this.objZalvovexLabelFecha.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelFecha.Location = new System.Drawing.Point(456, 24);
			this.objZalvovexLabelFecha.ModificableDiseño = true;
			this.objZalvovexLabelFecha.ModificableHabilitado = true;
			this.objZalvovexLabelFecha.ModificableVisible = true;
			this.objZalvovexLabelFecha.Name = "objZalvovexLabelFecha";
			this.objZalvovexLabelFecha.Size = new System.Drawing.Size(80, 16);
			this.objZalvovexLabelFecha.SoloLectura = false;
			this.objZalvovexLabelFecha.TabIndex = 2;
			this.objZalvovexLabelFecha.Text = "Fecha";
			// 
			// editPoblacionNotario
			// 
			this.objZalvovexTextEditorNotarioPoblacion.AutoSize = false;
			this.objZalvovexTextEditorNotarioPoblacion.Clave = false;
			this.objZalvovexTextEditorNotarioPoblacion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorNotarioPoblacion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorNotarioPoblacion.Enabled = false;
			this.objZalvovexTextEditorNotarioPoblacion.Location = new System.Drawing.Point(256, 56);
			this.objZalvovexTextEditorNotarioPoblacion.MaxLength = 30;
			this.objZalvovexTextEditorNotarioPoblacion.ModificableDiseño = true;
			this.objZalvovexTextEditorNotarioPoblacion.ModificableHabilitado = true;
			this.objZalvovexTextEditorNotarioPoblacion.ModificableVisible = false;
			this.objZalvovexTextEditorNotarioPoblacion.Name = "objZalvovexTextEditorNotarioPoblacion";
			this.objZalvovexTextEditorNotarioPoblacion.Size = new System.Drawing.Size(160, 21);
			this.objZalvovexTextEditorNotarioPoblacion.SoloLectura = false;
			this.objZalvovexTextEditorNotarioPoblacion.TabIndex = 7;
			// 
			// objZalvovexLabelPoblacionNotario
			// 
			this.objZalvovexLabelPoblacionNotario.Clave = false;
			this.objZalvovexLabelPoblacionNotario.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelPoblacionNotario.Location = new System.Drawing.Point(8, 58);
			this.objZalvovexLabelPoblacionNotario.ModificableDiseño = true;
			this.objZalvovexLabelPoblacionNotario.ModificableHabilitado = true;
			this.objZalvovexLabelPoblacionNotario.ModificableVisible = true;
			this.objZalvovexLabelPoblacionNotario.Name = "objZalvovexLabelPoblacionNotario";
			this.objZalvovexLabelPoblacionNotario.Size = new System.Drawing.Size(112, 16);
			this.objZalvovexLabelPoblacionNotario.SoloLectura = false;
			this.objZalvovexLabelPoblacionNotario.TabIndex = 4;
			this.objZalvovexLabelPoblacionNotario.Text = "Población del Notario";
			// 
			// editNombreNotario
			// 
			this.objZalvovexTextEditorNombreNotario.AutoSize = false;
			this.objZalvovexTextEditorNombreNotario.Clave = false;
			this.objZalvovexTextEditorNombreNotario.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorNombreNotario.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorNombreNotario.Location = new System.Drawing.Point(120, 22);
			this.objZalvovexTextEditorNombreNotario.MaxLength = 60;
			this.objZalvovexTextEditorNombreNotario.ModificableDiseño = true;
			this.objZalvovexTextEditorNombreNotario.ModificableHabilitado = true;
			this.objZalvovexTextEditorNombreNotario.ModificableVisible = false;
			this.objZalvovexTextEditorNombreNotario.Name = "objZalvovexTextEditorNombreNotario";
			this.objZalvovexTextEditorNombreNotario.Size = new System.Drawing.Size(288, 21);
			this.objZalvovexTextEditorNombreNotario.SoloLectura = false;
			this.objZalvovexTextEditorNombreNotario.TabIndex = 1;
			// 
			// objZalvovexLabelNombreNotario
			// 
			this.objZalvovexLabelNombreNotario.Clave = false;
			this.objZalvovexLabelNombreNotario.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelNombreNotario.Location = new System.Drawing.Point(8, 24);
			this.objZalvovexLabelNombreNotario.ModificableDiseño = true;
			this.objZalvovexLabelNombreNotario.ModificableHabilitado = true;
			this.objZalvovexLabelNombreNotario.ModificableVisible = true;
			this.objZalvovexLabelNombreNotario.Name = "objZalvovexLabelNombreNotario";
			this.objZalvovexLabelNombreNotario.Size = new System.Drawing.Size(104, 16);
			this.objZalvovexLabelNombreNotario.SoloLectura = false;
			this.objZalvovexLabelNombreNotario.TabIndex = 0;
			this.objZalvovexLabelNombreNotario.Text = "Nombre del Notario";
			// 
			// editPostalNotario
			// 
			this.objZalvovexTextEditorPostalNotario.AutoSize = false;
			this.objZalvovexTextEditorPostalNotario.Clave = false;
			this.objZalvovexTextEditorPostalNotario.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorPostalNotario.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorPostalNotario.Location = new System.Drawing.Point(120, 56);
			this.objZalvovexTextEditorPostalNotario.MaxLength = 20;
			this.objZalvovexTextEditorPostalNotario.ModificableDiseño = true;
			this.objZalvovexTextEditorPostalNotario.ModificableHabilitado = true;
			this.objZalvovexTextEditorPostalNotario.ModificableVisible = false;
			this.objZalvovexTextEditorPostalNotario.Name = "objZalvovexTextEditorPostalNotario";
			this.objZalvovexTextEditorPostalNotario.Size = new System.Drawing.Size(96, 21);
			this.objZalvovexTextEditorPostalNotario.SoloLectura = false;
			this.objZalvovexTextEditorPostalNotario.TabIndex = 5;
			this.objZalvovexTextEditorPostalNotario.Leave += new System.EventHandler(this.objZalvovexTextEditorPostalNotario_Leave);
			// 
			// editNumPostalNotario
			// 
			this.objZalvovexNumericEditorPostalNotario.Clave = false;
			this.objZalvovexNumericEditorPostalNotario.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorPostalNotario.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexNumericEditorPostalNotario.Location = new System.Drawing.Point(120, 56);
			this.objZalvovexNumericEditorPostalNotario.MaskInput = "nnnnnnnnnn";
			this.objZalvovexNumericEditorPostalNotario.MaxValue = 1410065407;
			this.objZalvovexNumericEditorPostalNotario.MinValue = 0;
			this.objZalvovexNumericEditorPostalNotario.ModificableDiseño = true;
			this.objZalvovexNumericEditorPostalNotario.ModificableHabilitado = true;
			this.objZalvovexNumericEditorPostalNotario.ModificableVisible = true;
			this.objZalvovexNumericEditorPostalNotario.Name = "objZalvovexNumericEditorPostalNotario";
			this.objZalvovexNumericEditorPostalNotario.Nullable = true;
			this.objZalvovexNumericEditorPostalNotario.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.objZalvovexNumericEditorPostalNotario.PromptChar = ' ';
			this.objZalvovexNumericEditorPostalNotario.Size = new System.Drawing.Size(80, 21);
			this.objZalvovexNumericEditorPostalNotario.SoloLectura = false;
			this.objZalvovexNumericEditorPostalNotario.TabIndex = 20;
			this.objZalvovexNumericEditorPostalNotario.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.objZalvovexNumericEditorPostalNotario.Value = null;
			this.objZalvovexNumericEditorPostalNotario.Visible = false;
			// 
			// btnBuscarPoblacionNotario
			// 
			this.objZalvovexButtonBuscarPoblacionNotario.Clave = false;
			this.objZalvovexButtonBuscarPoblacionNotario.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBuscarPoblacionNotario.Location = new System.Drawing.Point(224, 55);
			this.objZalvovexButtonBuscarPoblacionNotario.ModificableDiseño = true;
			this.objZalvovexButtonBuscarPoblacionNotario.ModificableHabilitado = true;
			this.objZalvovexButtonBuscarPoblacionNotario.ModificableVisible = true;
			this.objZalvovexButtonBuscarPoblacionNotario.Name = "objZalvovexButtonBuscarPoblacionNotario";
			this.objZalvovexButtonBuscarPoblacionNotario.Size = new System.Drawing.Size(24, 23);
			this.objZalvovexButtonBuscarPoblacionNotario.SoloLectura = false;
			this.objZalvovexButtonBuscarPoblacionNotario.TabIndex = 6;
			this.objZalvovexButtonBuscarPoblacionNotario.Click += new System.EventHandler(this.objZalvovexButtonBuscarPoblacionNotario_Click);
			// 
			// grpDatosConstructor
			// 
			this.objZalvovexGroupBoxDatosConstructor.Clave = false;
			this.objZalvovexGroupBoxDatosConstructor.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexGroupBoxDatosConstructor.Controls.Add(this.objZalvovexTextEditorDireccionConstructora);
			this.objZalvovexGroupBoxDatosConstructor.Controls.Add(this.objZalvovexLabelDireccionConstructora);
			this.objZalvovexGroupBoxDatosConstructor.Controls.Add(this.objZalvovexTextEditorNombreConstructora);
			this.objZalvovexGroupBoxDatosConstructor.Controls.Add(this.objZalvovexLabelNombreConstructora);
			this.objZalvovexGroupBoxDatosConstructor.Location = new System.Drawing.Point(16, 24);
			this.objZalvovexGroupBoxDatosConstructor.ModificableDiseño = true;
			this.objZalvovexGroupBoxDatosConstructor.ModificableHabilitado = true;
			this.objZalvovexGroupBoxDatosConstructor.ModificableVisible = true;
			this.objZalvovexGroupBoxDatosConstructor.Name = "objZalvovexGroupBoxDatosConstructor";
			this.objZalvovexGroupBoxDatosConstructor.Size = new System.Drawing.Size(688, 56);
			this.objZalvovexGroupBoxDatosConstructor.SoloLectura = false;
			this.objZalvovexGroupBoxDatosConstructor.TabIndex = 0;
			this.objZalvovexGroupBoxDatosConstructor.TabStop = false;
			this.objZalvovexGroupBoxDatosConstructor.Text = "Datos Constructora";
			// 
			// editDireccionConstructora
			// 
			this.objZalvovexTextEditorDireccionConstructora.AutoSize = false;
			this.objZalvovexTextEditorDireccionConstructora.Clave = false;
			this.objZalvovexTextEditorDireccionConstructora.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDireccionConstructora.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorDireccionConstructora.Location = new System.Drawing.Point(392, 24);
			this.objZalvovexTextEditorDireccionConstructora.MaxLength = 60;
			this.objZalvovexTextEditorDireccionConstructora.ModificableDiseño = true;
			this.objZalvovexTextEditorDireccionConstructora.ModificableHabilitado = true;
			this.objZalvovexTextEditorDireccionConstructora.ModificableVisible = false;
			this.objZalvovexTextEditorDireccionConstructora.Name = "objZalvovexTextEditorDireccionConstructora";
			this.objZalvovexTextEditorDireccionConstructora.Size = new System.Drawing.Size(280, 21);
			this.objZalvovexTextEditorDireccionConstructora.SoloLectura = false;
			this.objZalvovexTextEditorDireccionConstructora.TabIndex = 3;
			// 
			// objZalvovexLabelDireccionConstructora
			// 
			this.objZalvovexLabelDireccionConstructora.Clave = false;
			this.objZalvovexLabelDireccionConstructora.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelDireccionConstructora.Location = new System.Drawing.Point(336, 26);
			this.objZalvovexLabelDireccionConstructora.ModificableDiseño = true;
			this.objZalvovexLabelDireccionConstructora.ModificableHabilitado = true;
			this.objZalvovexLabelDireccionConstructora.ModificableVisible = true;
			this.objZalvovexLabelDireccionConstructora.Name = "objZalvovexLabelDireccionConstructora";
			this.objZalvovexLabelDireccionConstructora.Size = new System.Drawing.Size(64, 16);
			this.objZalvovexLabelDireccionConstructora.SoloLectura = false;
			this.objZalvovexLabelDireccionConstructora.TabIndex = 2;
			this.objZalvovexLabelDireccionConstructora.Text = "Dirección";
			// 
			// editNombreConstructora
			// 
			this.objZalvovexTextEditorNombreConstructora.AutoSize = false;
			this.objZalvovexTextEditorNombreConstructora.Clave = false;
			this.objZalvovexTextEditorNombreConstructora.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorNombreConstructora.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorNombreConstructora.Location = new System.Drawing.Point(56, 24);
			this.objZalvovexTextEditorNombreConstructora.MaxLength = 60;
			this.objZalvovexTextEditorNombreConstructora.ModificableDiseño = true;
			this.objZalvovexTextEditorNombreConstructora.ModificableHabilitado = true;
			this.objZalvovexTextEditorNombreConstructora.ModificableVisible = false;
			this.objZalvovexTextEditorNombreConstructora.Name = "objZalvovexTextEditorNombreConstructora";
			this.objZalvovexTextEditorNombreConstructora.Size = new System.Drawing.Size(272, 21);
			this.objZalvovexTextEditorNombreConstructora.SoloLectura = false;
			this.objZalvovexTextEditorNombreConstructora.TabIndex = 1;
			// 
			// objZalvovexLabelNombreConstructora
			// 
			this.objZalvovexLabelNombreConstructora.Clave = false;
			this.objZalvovexLabelNombreConstructora.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelNombreConstructora.Location = new System.Drawing.Point(8, 26);
			this.objZalvovexLabelNombreConstructora.ModificableDiseño = true;
			this.objZalvovexLabelNombreConstructora.ModificableHabilitado = true;
			this.objZalvovexLabelNombreConstructora.ModificableVisible = true;
			this.objZalvovexLabelNombreConstructora.Name = "objZalvovexLabelNombreConstructora";
			this.objZalvovexLabelNombreConstructora.Size = new System.Drawing.Size(56, 16);
			this.objZalvovexLabelNombreConstructora.SoloLectura = false;
			this.objZalvovexLabelNombreConstructora.TabIndex = 0;
			this.objZalvovexLabelNombreConstructora.Text = "Nombre";
			// 
			// ultraTabPageControl7
			// 
			this.ultraTabPageControl7.Controls.Add(this.objZalvovexButtonGenerarPortales);
			this.ultraTabPageControl7.Controls.Add(this.objZalvovexWinGridDireccionDefinitiva);
			this.ultraTabPageControl7.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl7.Name = "ultraTabPageControl7";
			this.ultraTabPageControl7.Size = new System.Drawing.Size(740, 438);
			// 
			// botonGenerarPortales
			// 
			this.objZalvovexButtonGenerarPortales.Clave = false;
			this.objZalvovexButtonGenerarPortales.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonGenerarPortales.Location = new System.Drawing.Point(8, 16);
			this.objZalvovexButtonGenerarPortales.ModificableDiseño = true;
			this.objZalvovexButtonGenerarPortales.ModificableHabilitado = true;
			this.objZalvovexButtonGenerarPortales.ModificableVisible = true;
			this.objZalvovexButtonGenerarPortales.Name = "objZalvovexButtonGenerarPortales";
			this.objZalvovexButtonGenerarPortales.Size = new System.Drawing.Size(120, 23);
			this.objZalvovexButtonGenerarPortales.SoloLectura = false;
			this.objZalvovexButtonGenerarPortales.TabIndex = 0;
			this.objZalvovexButtonGenerarPortales.Text = "Generar Portales";
			this.objZalvovexButtonGenerarPortales.Click += new System.EventHandler(this.objZalvovexButtonGenerarPortales_Click);
			// 
			// gridDireccionDefinitiva
			// 
			this.objZalvovexWinGridDireccionDefinitiva.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexWinGridDireccionDefinitiva.Clave = false;
			this.objZalvovexWinGridDireccionDefinitiva.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridDireccionDefinitiva.Location = new System.Drawing.Point(8, 56);
			this.objZalvovexWinGridDireccionDefinitiva.ModificableDiseño = true;
			this.objZalvovexWinGridDireccionDefinitiva.ModificableHabilitado = true;
			this.objZalvovexWinGridDireccionDefinitiva.ModificableVisible = false;
			this.objZalvovexWinGridDireccionDefinitiva.Name = "objZalvovexWinGridDireccionDefinitiva";
			this.objZalvovexWinGridDireccionDefinitiva.Size = new System.Drawing.Size(712, 368);
			this.objZalvovexWinGridDireccionDefinitiva.SoloLectura = false;
			this.objZalvovexWinGridDireccionDefinitiva.TabIndex = 1;
			this.objZalvovexWinGridDireccionDefinitiva.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGridDireccionDefinitiva.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridDireccionDefinitiva_ClickCellButton);
			this.objZalvovexWinGridDireccionDefinitiva.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGridDireccionDefinitiva_AfterRowInsert);
			this.objZalvovexWinGridDireccionDefinitiva.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.objZalvovexWinGridDireccionDefinitiva_BeforeCellDeactivate);
			// 
			// panelCabecera
			// 
			this.objZalvovexPanelCabecera.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.objZalvovexPanelCabecera.Clave = false;
			this.objZalvovexPanelCabecera.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexPanelCabecera.Controls.Add(this.objZalvovexTextEditorLecturaPromocion);
			this.objZalvovexPanelCabecera.Controls.Add(this.objZalvovexComboEditorTipo);
			this.objZalvovexPanelCabecera.Controls.Add(this.objZalvovexLabelTipo);
			this.objZalvovexPanelCabecera.Controls.Add(this.objZalvovexTextEditorCodigoPromocion);
			this.objZalvovexPanelCabecera.Controls.Add(this.objZalvovexLabelCodigo);
			this.objZalvovexPanelCabecera.Controls.Add(this.objZalvovexButtonBuscarPromocion);
			this.objZalvovexPanelCabecera.Location = new System.Drawing.Point(8, 8);
			this.objZalvovexPanelCabecera.ModificableDiseño = true;
			this.objZalvovexPanelCabecera.ModificableHabilitado = true;
			this.objZalvovexPanelCabecera.ModificableVisible = false;
			this.objZalvovexPanelCabecera.Name = "objZalvovexPanelCabecera";
			this.objZalvovexPanelCabecera.Size = new System.Drawing.Size(696, 40);
			this.objZalvovexPanelCabecera.SoloLectura = false;
			this.objZalvovexPanelCabecera.TabIndex = 15;
			// 
			// lecturaPromocion
			// 
			this.objZalvovexTextEditorLecturaPromocion.AutoSize = false;
			this.objZalvovexTextEditorLecturaPromocion.Clave = false;
			this.objZalvovexTextEditorLecturaPromocion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorLecturaPromocion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorLecturaPromocion.Enabled = false;
			this.objZalvovexTextEditorLecturaPromocion.Location = new System.Drawing.Point(176, 9);
			this.objZalvovexTextEditorLecturaPromocion.MaxLength = 30;
			this.objZalvovexTextEditorLecturaPromocion.ModificableDiseño = true;
			this.objZalvovexTextEditorLecturaPromocion.ModificableHabilitado = true;
			this.objZalvovexTextEditorLecturaPromocion.ModificableVisible = false;
			this.objZalvovexTextEditorLecturaPromocion.Name = "objZalvovexTextEditorLecturaPromocion";
			this.objZalvovexTextEditorLecturaPromocion.Size = new System.Drawing.Size(272, 21);
			this.objZalvovexTextEditorLecturaPromocion.SoloLectura = false;
			this.objZalvovexTextEditorLecturaPromocion.TabIndex = 17;
			// 
			// comboTipoPromocion
			// 
			this.objZalvovexComboEditorTipo.Clave = false;
			this.objZalvovexComboEditorTipo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexComboEditorTipo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.objZalvovexComboEditorTipo.Location = new System.Drawing.Point(504, 8);
			this.objZalvovexComboEditorTipo.ModificableDiseño = true;
			this.objZalvovexComboEditorTipo.ModificableHabilitado = true;
			this.objZalvovexComboEditorTipo.ModificableVisible = false;
			this.objZalvovexComboEditorTipo.Name = "objZalvovexComboEditorTipo";
			this.objZalvovexComboEditorTipo.Size = new System.Drawing.Size(176, 21);
			this.objZalvovexComboEditorTipo.SoloLectura = false;
			this.objZalvovexComboEditorTipo.TabIndex = 3;
			// 
			// objZalvovexLabelTipo
			// 
			this.objZalvovexLabelTipo.Clave = false;
			this.objZalvovexLabelTipo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelTipo.Location = new System.Drawing.Point(472, 10);
			this.objZalvovexLabelTipo.ModificableDiseño = true;
			this.objZalvovexLabelTipo.ModificableHabilitado = true;
			this.objZalvovexLabelTipo.ModificableVisible = true;
			this.objZalvovexLabelTipo.Name = "objZalvovexLabelTipo";
			this.objZalvovexLabelTipo.Size = new System.Drawing.Size(26, 16);
			this.objZalvovexLabelTipo.SoloLectura = false;
			this.objZalvovexLabelTipo.TabIndex = 2;
			this.objZalvovexLabelTipo.Text = "Tipo:";
			// 
			// editCodigo
			// 
			this.objZalvovexTextEditorCodigoPromocion.AutoSize = false;
			this.objZalvovexTextEditorCodigoPromocion.Clave = false;
			this.objZalvovexTextEditorCodigoPromocion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigoPromocion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorCodigoPromocion.Location = new System.Drawing.Point(64, 8);
			this.objZalvovexTextEditorCodigoPromocion.MaxLength = 4;
			this.objZalvovexTextEditorCodigoPromocion.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigoPromocion.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigoPromocion.ModificableVisible = false;
			this.objZalvovexTextEditorCodigoPromocion.Name = "objZalvovexTextEditorCodigoPromocion";
			this.objZalvovexTextEditorCodigoPromocion.Size = new System.Drawing.Size(72, 21);
			this.objZalvovexTextEditorCodigoPromocion.SoloLectura = false;
			this.objZalvovexTextEditorCodigoPromocion.TabIndex = 1;
			this.objZalvovexTextEditorCodigoPromocion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.objZalvovexTextEditorCodigoPromocion_KeyDown);
			this.objZalvovexTextEditorCodigoPromocion.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoPromocion_Leave);
			// 
			// objZalvovexLabelCodigo
			// 
			this.objZalvovexLabelCodigo.Clave = false;
			this.objZalvovexLabelCodigo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelCodigo.Location = new System.Drawing.Point(16, 10);
			this.objZalvovexLabelCodigo.ModificableDiseño = true;
			this.objZalvovexLabelCodigo.ModificableHabilitado = true;
			this.objZalvovexLabelCodigo.ModificableVisible = true;
			this.objZalvovexLabelCodigo.Name = "objZalvovexLabelCodigo";
			this.objZalvovexLabelCodigo.Size = new System.Drawing.Size(40, 16);
			this.objZalvovexLabelCodigo.SoloLectura = false;
			this.objZalvovexLabelCodigo.TabIndex = 0;
			this.objZalvovexLabelCodigo.Text = "Código:";
			// 
			// btnBuscarPromocion
			// 
			this.objZalvovexButtonBuscarPromocion.Clave = false;
			this.objZalvovexButtonBuscarPromocion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBuscarPromocion.Location = new System.Drawing.Point(144, 7);
			this.objZalvovexButtonBuscarPromocion.ModificableDiseño = true;
			this.objZalvovexButtonBuscarPromocion.ModificableHabilitado = true;
			this.objZalvovexButtonBuscarPromocion.ModificableVisible = true;
			this.objZalvovexButtonBuscarPromocion.Name = "objZalvovexButtonBuscarPromocion";
			this.objZalvovexButtonBuscarPromocion.Size = new System.Drawing.Size(24, 23);
			this.objZalvovexButtonBuscarPromocion.SoloLectura = false;
			this.objZalvovexButtonBuscarPromocion.TabIndex = 16;
			this.objZalvovexButtonBuscarPromocion.Click += new System.EventHandler(this.objZalvovexButtonBuscarPromocion_Click);
			// 
			// btnEliminarPromocion
			// 
			this.objZalvovexButtonEliminarPromocion.Clave = false;
			this.objZalvovexButtonEliminarPromocion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonEliminarPromocion.Location = new System.Drawing.Point(136, 60);
			this.objZalvovexButtonEliminarPromocion.ModificableDiseño = true;
			this.objZalvovexButtonEliminarPromocion.ModificableHabilitado = true;
			this.objZalvovexButtonEliminarPromocion.ModificableVisible = true;
			this.objZalvovexButtonEliminarPromocion.Name = "objZalvovexButtonEliminarPromocion";
			this.objZalvovexButtonEliminarPromocion.Size = new System.Drawing.Size(136, 23);
			this.objZalvovexButtonEliminarPromocion.SoloLectura = false;
			this.objZalvovexButtonEliminarPromocion.TabIndex = 5;
			this.objZalvovexButtonEliminarPromocion.Text = "Eliminar Promoción";
			this.objZalvovexButtonEliminarPromocion.Click += new System.EventHandler(this.objZalvovexButtonEliminarPromocion_Click);
			// 
			// btnUltimo
			// 
			this.objZalvovexButtonUltimo.Clave = false;
			this.objZalvovexButtonUltimo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonUltimo.Location = new System.Drawing.Point(656, 60);
			this.objZalvovexButtonUltimo.ModificableDiseño = true;
			this.objZalvovexButtonUltimo.ModificableHabilitado = true;
			this.objZalvovexButtonUltimo.ModificableVisible = true;
			this.objZalvovexButtonUltimo.Name = "objZalvovexButtonUltimo";
			this.objZalvovexButtonUltimo.Size = new System.Drawing.Size(32, 23);
			this.objZalvovexButtonUltimo.SoloLectura = false;
			this.objZalvovexButtonUltimo.TabIndex = 14;
			this.objZalvovexButtonUltimo.Text = ">>";
			this.objZalvovexButtonUltimo.Click += new System.EventHandler(this.objZalvovexButtonUltimo_Click);
			//
			// btnAdelante
			//
			this.objZalvovexButtonAdelante.Clave = false;
			this.objZalvovexButtonAdelante.ColorDeFondo = System.Drawing.Color.Empty;
		}
	}
}
