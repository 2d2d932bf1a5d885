/*
 * Lets the user pick a chain of five codes (obra, capítulo, descompuesto with its contrato, zona
 * and unitario) and hands the chosen set on as a one-row DataTable. Each level is a row with a
 * code editor, a disabled description editor and a search button. Search buttons fill the code and
 * description from the first row of the table that Busquedas returns. Leaving the obra, capítulo,
 * zona or unitario code runs ComprobacionesErrorProviderNivel up to that level, then either loads
 * the description or calls LimpiarNivel to empty what depends on it. The current editor texts are
 * the only state, and every handler reads them. Aceptar re-checks all five levels, then builds the
 * table, passes it with the form's Name to Busquedas.Mensaje and closes the form.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using WelriTor;

using VelvoRia.SQLOrathor.Tablas;
using Busquedas = ORATHOR.Busquedas;
using Zalvovex.WinForms.Util;
using GarlaVan;
using ORATHOR.Comunicacion;

namespace ORATHOR
{
	/// <summary>
	/// The form returns no value of its own; its only result leaves through Busquedas.Mensaje in
	/// the Aceptar handler.
	/// </summary>
	public class FormBusquedaObras : System.Windows.Forms.Form
	{
		#region Atributos

		/// <summary>
		/// Each level uses the same four controls: code editor, description editor, label and
		/// search button. The rows are laid out top to bottom as obra, capítulo, descompuesto, zona
		/// and unitario, at Y 6, 34, 62, 90 and 118.
		/// </summary>
		private WelriTor.ZalvovexButton objZalvovexButtonAceptar;
		private WelriTor.ZalvovexPanel objZalvovexPanelPrincipal;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoUnitario;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionUnitario;
		private WelriTor.ZalvovexLabel objZalvovexLabelUnitario;
		private WelriTor.ZalvovexButton objZalvovexButtonBusquedaUnitario;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoZona;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionZona;
		private WelriTor.ZalvovexLabel objZalvovexLabelZona;
		private WelriTor.ZalvovexButton objZalvovexButtonBusquedaZona;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoDescompuesto;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionDescompuesto;
		private WelriTor.ZalvovexLabel objZalvovexLabelDescompuesto;
		private WelriTor.ZalvovexButton objZalvovexButtonBusquedaDescompuesto;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoCapitulo;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionCapitulo;
		private WelriTor.ZalvovexLabel objZalvovexLabelCapitulo;
		private WelriTor.ZalvovexButton objZalvovexButtonBusquedaCapitulo;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoObra;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionObra;
		private WelriTor.ZalvovexLabel objZalvovexLabelObra;
		private WelriTor.ZalvovexButton objZalvovexButtonBusquedaObra;
		/// <summary>
		/// There is one ErrorProvider per level, bound to that level's code editor. The unitario
		/// provider also reports a non-numeric contrato, and shows it on the contrato editor.
		/// </summary>
		private System.Windows.Forms.ErrorProvider objErrorProviderObra;
		private System.Windows.Forms.ErrorProvider objErrorProviderCapitulo;
		private System.Windows.Forms.ErrorProvider objErrorProviderDescompuesto;
		private System.Windows.Forms.ErrorProvider objErrorProviderZona;
		private System.Windows.Forms.ErrorProvider objErrorProviderUnitario;

		/// <summary>
		/// The five ErrorProviders are constructed with this container, so disposing it in Dispose
		/// disposes them too.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Contrato has no row of its own. It sits at the right end of the descompuesto row, is
		/// disabled in InitializeForm, and its text comes from column 0 of the descompuesto search
		/// result.
		/// </summary>
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoContrato;
		private ZalvovexLabel objZalvovexLabelContrato;
		#endregion

		#region Constructores

		public FormBusquedaObras()
		{
			// InitializeForm must run second because it dereferences the controls created here; in
			// the other order it would throw NullReferenceException.
			InitializeComponent();
			InitializeForm();
		}

		protected override void Dispose( bool disposing )
		{
			// Controls are disposed by base.Dispose through the form's control tree; only the
			// non-control components, the ErrorProviders, need the container.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Métodos

		#region Métodos generados por WindowsForms
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.objZalvovexButtonAceptar = new WelriTor.ZalvovexButton();
			this.objZalvovexPanelPrincipal = new WelriTor.ZalvovexPanel();
			this.objZalvovexLabelContrato = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorCodigoContrato = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorCodigoUnitario = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorDescripcionUnitario = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelUnitario = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonBusquedaUnitario = new WelriTor.ZalvovexButton();
			this.objZalvovexTextEditorCodigoZona = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorDescripcionZona = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelZona = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonBusquedaZona = new WelriTor.ZalvovexButton();
			this.objZalvovexTextEditorCodigoDescompuesto = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorDescripcionDescompuesto = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelDescompuesto = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonBusquedaDescompuesto = new WelriTor.ZalvovexButton();
			this.objZalvovexTextEditorCodigoCapitulo = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorDescripcionCapitulo = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelCapitulo = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonBusquedaCapitulo = new WelriTor.ZalvovexButton();
			this.objZalvovexTextEditorCodigoObra = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorDescripcionObra = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelObra = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonBusquedaObra = new WelriTor.ZalvovexButton();
			this.objErrorProviderObra = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderCapitulo = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderDescompuesto = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderZona = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderUnitario = new System.Windows.Forms.ErrorProvider(this.components);
			this.objZalvovexPanelPrincipal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoContrato)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoUnitario)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionUnitario)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoZona)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionZona)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoDescompuesto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionDescompuesto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoCapitulo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionCapitulo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderObra)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCapitulo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderDescompuesto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderZona)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderUnitario)).BeginInit();
			this.SuspendLayout();
			// 
			// objZalvovexButtonAceptar
			// 
			this.objZalvovexButtonAceptar.Clave = false;
			this.objZalvovexButtonAceptar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonAceptar.Location = new System.Drawing.Point(576, 162);
			this.objZalvovexButtonAceptar.ModificableDiseño = true;
			this.objZalvovexButtonAceptar.ModificableHabilitado = true;
			this.objZalvovexButtonAceptar.ModificableVisible = true;
			this.objZalvovexButtonAceptar.Name = "objZalvovexButtonAceptar";
			this.objZalvovexButtonAceptar.Size = new System.Drawing.Size(75, 23);
			this.objZalvovexButtonAceptar.SoloLectura = false;
			this.objZalvovexButtonAceptar.TabIndex = 1;
			this.objZalvovexButtonAceptar.Text = "Aceptar";
			this.objZalvovexButtonAceptar.Click += new System.EventHandler(this.objZalvovexButtonAceptar_Click);
			// 
			// objZalvovexPanelPrincipal
			// 
			this.objZalvovexPanelPrincipal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.objZalvovexPanelPrincipal.Clave = false;
			this.objZalvovexPanelPrincipal.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexLabelContrato);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorCodigoContrato);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorCodigoUnitario);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorDescripcionUnitario);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexLabelUnitario);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexButtonBusquedaUnitario);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorCodigoZona);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorDescripcionZona);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexLabelZona);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexButtonBusquedaZona);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorCodigoDescompuesto);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorDescripcionDescompuesto);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexLabelDescompuesto);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexButtonBusquedaDescompuesto);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorCodigoCapitulo);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorDescripcionCapitulo);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexLabelCapitulo);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexButtonBusquedaCapitulo);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorCodigoObra);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorDescripcionObra);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexLabelObra);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexButtonBusquedaObra);
			this.objZalvovexPanelPrincipal.Location = new System.Drawing.Point(8, 8);
			this.objZalvovexPanelPrincipal.ModificableDiseño = true;
			this.objZalvovexPanelPrincipal.ModificableHabilitado = true;
			this.objZalvovexPanelPrincipal.ModificableVisible = false;
			this.objZalvovexPanelPrincipal.Name = "objZalvovexPanelPrincipal";
			this.objZalvovexPanelPrincipal.Size = new System.Drawing.Size(644, 146);
			this.objZalvovexPanelPrincipal.SoloLectura = false;
			this.objZalvovexPanelPrincipal.TabIndex = 0;
			// 
			// objZalvovexLabelContrato
			// 
			this.objZalvovexLabelContrato.Clave = false;
			this.objZalvovexLabelContrato.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelContrato.Location = new System.Drawing.Point(554, 64);
			this.objZalvovexLabelContrato.ModificableDiseño = true;
			this.objZalvovexLabelContrato.ModificableHabilitado = true;
			this.objZalvovexLabelContrato.ModificableVisible = true;
			this.objZalvovexLabelContrato.Name = "objZalvovexLabelContrato";
			this.objZalvovexLabelContrato.Size = new System.Drawing.Size(48, 16);
			this.objZalvovexLabelContrato.SoloLectura = false;
			this.objZalvovexLabelContrato.TabIndex = 12;
			this.objZalvovexLabelContrato.Text = "Contrato";
			// 
			// objZalvovexTextEditorCodigoContrato
			// 
			this.objZalvovexTextEditorCodigoContrato.AutoSize = false;
			this.objZalvovexTextEditorCodigoContrato.Clave = false;
			this.objZalvovexTextEditorCodigoContrato.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigoContrato.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.objZalvovexTextEditorCodigoContrato.Location = new System.Drawing.Point(602, 62);
			this.objZalvovexTextEditorCodigoContrato.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigoContrato.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigoContrato.ModificableVisible = false;
			this.objZalvovexTextEditorCodigoContrato.Name = "objZalvovexTextEditorCodigoContrato";
			this.objZalvovexTextEditorCodigoContrato.Size = new System.Drawing.Size(34, 20);
			this.objZalvovexTextEditorCodigoContrato.SoloLectura = false;
			this.objZalvovexTextEditorCodigoContrato.TabIndex = 13;
			// 
			// objZalvovexTextEditorCodigoUnitario
			// 
			this.objZalvovexTextEditorCodigoUnitario.AutoSize = false;
			this.objZalvovexTextEditorCodigoUnitario.Clave = false;
			this.objZalvovexTextEditorCodigoUnitario.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigoUnitario.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.objZalvovexTextEditorCodigoUnitario.Location = new System.Drawing.Point(91, 118);
			this.objZalvovexTextEditorCodigoUnitario.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigoUnitario.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigoUnitario.ModificableVisible = false;
			this.objZalvovexTextEditorCodigoUnitario.Name = "objZalvovexTextEditorCodigoUnitario";
			this.objZalvovexTextEditorCodigoUnitario.Size = new System.Drawing.Size(140, 20);
			this.objZalvovexTextEditorCodigoUnitario.SoloLectura = false;
			this.objZalvovexTextEditorCodigoUnitario.TabIndex = 19;
			this.objZalvovexTextEditorCodigoUnitario.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoUnitario_Leave);
			// 
			// objZalvovexTextEditorDescripcionUnitario
			// 
			this.objZalvovexTextEditorDescripcionUnitario.AutoSize = false;
			this.objZalvovexTextEditorDescripcionUnitario.Clave = false;
			this.objZalvovexTextEditorDescripcionUnitario.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionUnitario.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.objZalvovexTextEditorDescripcionUnitario.Location = new System.Drawing.Point(275, 118);
			this.objZalvovexTextEditorDescripcionUnitario.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionUnitario.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionUnitario.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionUnitario.Name = "objZalvovexTextEditorDescripcionUnitario";
			this.objZalvovexTextEditorDescripcionUnitario.Size = new System.Drawing.Size(361, 20);
			this.objZalvovexTextEditorDescripcionUnitario.SoloLectura = false;
			this.objZalvovexTextEditorDescripcionUnitario.TabIndex = 21;
			// 
			// objZalvovexLabelUnitario
			// 
			this.objZalvovexLabelUnitario.Clave = false;
			this.objZalvovexLabelUnitario.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelUnitario.Location = new System.Drawing.Point(8, 120);
			this.objZalvovexLabelUnitario.ModificableDiseño = true;
			this.objZalvovexLabelUnitario.ModificableHabilitado = true;
			this.objZalvovexLabelUnitario.ModificableVisible = true;
			this.objZalvovexLabelUnitario.Name = "objZalvovexLabelUnitario";
			this.objZalvovexLabelUnitario.Size = new System.Drawing.Size(80, 16);
			this.objZalvovexLabelUnitario.SoloLectura = false;
			this.objZalvovexLabelUnitario.TabIndex = 18;
			this.objZalvovexLabelUnitario.Text = "Unitario";
			// 
			// objZalvovexButtonBusquedaUnitario
			// 
			this.objZalvovexButtonBusquedaUnitario.Clave = false;
			this.objZalvovexButtonBusquedaUnitario.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBusquedaUnitario.Location = new System.Drawing.Point(233, 116);
			this.objZalvovexButtonBusquedaUnitario.ModificableDiseño = true;
			this.objZalvovexButtonBusquedaUnitario.ModificableHabilitado = true;
			this.objZalvovexButtonBusquedaUnitario.ModificableVisible = true;
			this.objZalvovexButtonBusquedaUnitario.Name = "objZalvovexButtonBusquedaUnitario";
			this.objZalvovexButtonBusquedaUnitario.Size = new System.Drawing.Size(24, 24);
			this.objZalvovexButtonBusquedaUnitario.SoloLectura = false;
			this.objZalvovexButtonBusquedaUnitario.TabIndex = 20;
			this.objZalvovexButtonBusquedaUnitario.Text = "B";
			this.objZalvovexButtonBusquedaUnitario.Click += new System.EventHandler(this.objZalvovexButtonBusquedaUnitario_Click);
			// 
			// objZalvovexTextEditorCodigoZona
			// 
			this.objZalvovexTextEditorCodigoZona.AutoSize = false;
			this.objZalvovexTextEditorCodigoZona.Clave = false;
			this.objZalvovexTextEditorCodigoZona.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigoZona.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.objZalvovexTextEditorCodigoZona.Location = new System.Drawing.Point(91, 90);
			this.objZalvovexTextEditorCodigoZona.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigoZona.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigoZona.ModificableVisible = false;
			this.objZalvovexTextEditorCodigoZona.Name = "objZalvovexTextEditorCodigoZona";
			this.objZalvovexTextEditorCodigoZona.Size = new System.Drawing.Size(52, 20);
			this.objZalvovexTextEditorCodigoZona.SoloLectura = false;
			this.objZalvovexTextEditorCodigoZona.TabIndex = 15;
			this.objZalvovexTextEditorCodigoZona.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoZona_Leave);
			// 
			// objZalvovexTextEditorDescripcionZona
			// 
			this.objZalvovexTextEditorDescripcionZona.AutoSize = false;
			this.objZalvovexTextEditorDescripcionZona.Clave = false;
			this.objZalvovexTextEditorDescripcionZona.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionZona.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.objZalvovexTextEditorDescripcionZona.Location = new System.Drawing.Point(275, 90);
			this.objZalvovexTextEditorDescripcionZona.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionZona.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionZona.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionZona.Name = "objZalvovexTextEditorDescripcionZona";
			this.objZalvovexTextEditorDescripcionZona.Size = new System.Drawing.Size(361, 20);
			this.objZalvovexTextEditorDescripcionZona.SoloLectura = false;
			this.objZalvovexTextEditorDescripcionZona.TabIndex = 17;
			// 
			// objZalvovexLabelZona
			// 
			this.objZalvovexLabelZona.Clave = false;
			this.objZalvovexLabelZona.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelZona.Location = new System.Drawing.Point(8, 92);
			this.objZalvovexLabelZona.ModificableDiseño = true;
			this.objZalvovexLabelZona.ModificableHabilitado = true;
			this.objZalvovexLabelZona.ModificableVisible = true;
			this.objZalvovexLabelZona.Name = "objZalvovexLabelZona";
			this.objZalvovexLabelZona.Size = new System.Drawing.Size(80, 16);
			this.objZalvovexLabelZona.SoloLectura = false;
			this.objZalvovexLabelZona.TabIndex = 14;
			this.objZalvovexLabelZona.Text = "Zona";
			// 
			// objZalvovexButtonBusquedaZona
			// 
			this.objZalvovexButtonBusquedaZona.Clave = false;
			this.objZalvovexButtonBusquedaZona.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBusquedaZona.Location = new System.Drawing.Point(145, 88);
			this.objZalvovexButtonBusquedaZona.ModificableDiseño = true;
			this.objZalvovexButtonBusquedaZona.ModificableHabilitado = true;
			this.objZalvovexButtonBusquedaZona.ModificableVisible = true;
			this.objZalvovexButtonBusquedaZona.Name = "objZalvovexButtonBusquedaZona";
			this.objZalvovexButtonBusquedaZona.Size = new System.Drawing.Size(24, 24);
			this.objZalvovexButtonBusquedaZona.SoloLectura = false;
			this.objZalvovexButtonBusquedaZona.TabIndex = 16;
			this.objZalvovexButtonBusquedaZona.Text = "B";
			this.objZalvovexButtonBusquedaZona.Click += new System.EventHandler(this.objZalvovexButtonBusquedaZona_Click);
			// 
			// objZalvovexTextEditorCodigoDescompuesto
			// 
			this.objZalvovexTextEditorCodigoDescompuesto.AutoSize = false;
			this.objZalvovexTextEditorCodigoDescompuesto.Clave = false;
			this.objZalvovexTextEditorCodigoDescompuesto.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigoDescompuesto.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.objZalvovexTextEditorCodigoDescompuesto.Location = new System.Drawing.Point(91, 62);
			this.objZalvovexTextEditorCodigoDescompuesto.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigoDescompuesto.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigoDescompuesto.ModificableVisible = false;
			this.objZalvovexTextEditorCodigoDescompuesto.Name = "objZalvovexTextEditorCodigoDescompuesto";
			this.objZalvovexTextEditorCodigoDescompuesto.Size = new System.Drawing.Size(140, 20);
			this.objZalvovexTextEditorCodigoDescompuesto.SoloLectura = false;
			this.objZalvovexTextEditorCodigoDescompuesto.TabIndex = 9;
			// 
			// objZalvovexTextEditorDescripcionDescompuesto
			// 
			this.objZalvovexTextEditorDescripcionDescompuesto.AutoSize = false;
			this.objZalvovexTextEditorDescripcionDescompuesto.Clave = false;
			this.objZalvovexTextEditorDescripcionDescompuesto.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionDescompuesto.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.objZalvovexTextEditorDescripcionDescompuesto.Location = new System.Drawing.Point(275, 62);
			this.objZalvovexTextEditorDescripcionDescompuesto.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionDescompuesto.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionDescompuesto.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionDescompuesto.Name = "objZalvovexTextEditorDescripcionDescompuesto";
			this.objZalvovexTextEditorDescripcionDescompuesto.Size = new System.Drawing.Size(270, 20);
			this.objZalvovexTextEditorDescripcionDescompuesto.SoloLectura = false;
			this.objZalvovexTextEditorDescripcionDescompuesto.TabIndex = 11;
			// 
			// objZalvovexLabelDescompuesto
			// 
			this.objZalvovexLabelDescompuesto.Clave = false;
			this.objZalvovexLabelDescompuesto.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelDescompuesto.Location = new System.Drawing.Point(8, 64);
			this.objZalvovexLabelDescompuesto.ModificableDiseño = true;
			this.objZalvovexLabelDescompuesto.ModificableHabilitado = true;
			this.objZalvovexLabelDescompuesto.ModificableVisible = true;
			this.objZalvovexLabelDescompuesto.Name = "objZalvovexLabelDescompuesto";
			this.objZalvovexLabelDescompuesto.Size = new System.Drawing.Size(80, 16);
			this.objZalvovexLabelDescompuesto.SoloLectura = false;
			this.objZalvovexLabelDescompuesto.TabIndex = 8;
			this.objZalvovexLabelDescompuesto.Text = "Descompuesto";
			// 
			// objZalvovexButtonBusquedaDescompuesto
			// 
			this.objZalvovexButtonBusquedaDescompuesto.Clave = false;
			this.objZalvovexButtonBusquedaDescompuesto.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBusquedaDescompuesto.Location = new System.Drawing.Point(233, 60);
			this.objZalvovexButtonBusquedaDescompuesto.ModificableDiseño = true;
			this.objZalvovexButtonBusquedaDescompuesto.ModificableHabilitado = true;
			this.objZalvovexButtonBusquedaDescompuesto.ModificableVisible = true;
			this.objZalvovexButtonBusquedaDescompuesto.Name = "objZalvovexButtonBusquedaDescompuesto";
			this.objZalvovexButtonBusquedaDescompuesto.Size = new System.Drawing.Size(24, 24);
			this.objZalvovexButtonBusquedaDescompuesto.SoloLectura = false;
			this.objZalvovexButtonBusquedaDescompuesto.TabIndex = 10;
			this.objZalvovexButtonBusquedaDescompuesto.Text = "B";
			this.objZalvovexButtonBusquedaDescompuesto.Click += new System.EventHandler(this.objZalvovexButtonBusquedaDescompuesto_Click);
			// 
			// objZalvovexTextEditorCodigoCapitulo
			// 
			this.objZalvovexTextEditorCodigoCapitulo.AutoSize = false;
			this.objZalvovexTextEditorCodigoCapitulo.Clave = false;
			this.objZalvovexTextEditorCodigoCapitulo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigoCapitulo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.objZalvovexTextEditorCodigoCapitulo.Location = new System.Drawing.Point(91, 34);
			this.objZalvovexTextEditorCodigoCapitulo.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigoCapitulo.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigoCapitulo.ModificableVisible = false;
			this.objZalvovexTextEditorCodigoCapitulo.Name = "objZalvovexTextEditorCodigoCapitulo";
			this.objZalvovexTextEditorCodigoCapitulo.Size = new System.Drawing.Size(96, 20);
			this.objZalvovexTextEditorCodigoCapitulo.SoloLectura = false;
			this.objZalvovexTextEditorCodigoCapitulo.TabIndex = 5;
			this.objZalvovexTextEditorCodigoCapitulo.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoCapitulo_Leave);
			// 
			// objZalvovexTextEditorDescripcionCapitulo
			// 
			this.objZalvovexTextEditorDescripcionCapitulo.AutoSize = false;
			this.objZalvovexTextEditorDescripcionCapitulo.Clave = false;
			this.objZalvovexTextEditorDescripcionCapitulo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionCapitulo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.objZalvovexTextEditorDescripcionCapitulo.Location = new System.Drawing.Point(275, 34);
			this.objZalvovexTextEditorDescripcionCapitulo.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionCapitulo.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionCapitulo.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionCapitulo.Name = "objZalvovexTextEditorDescripcionCapitulo";
			this.objZalvovexTextEditorDescripcionCapitulo.Size = new System.Drawing.Size(361, 20);
			this.objZalvovexTextEditorDescripcionCapitulo.SoloLectura = false;
			this.objZalvovexTextEditorDescripcionCapitulo.TabIndex = 7;
			// 
			// objZalvovexLabelCapitulo
			// 
			this.objZalvovexLabelCapitulo.Clave = false;
			this.objZalvovexLabelCapitulo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelCapitulo.Location = new System.Drawing.Point(8, 36);
			this.objZalvovexLabelCapitulo.ModificableDiseño = true;
			this.objZalvovexLabelCapitulo.ModificableHabilitado = true;
			this.objZalvovexLabelCapitulo.ModificableVisible = true;
			this.objZalvovexLabelCapitulo.Name = "objZalvovexLabelCapitulo";
			this.objZalvovexLabelCapitulo.Size = new System.Drawing.Size(80, 16);
			this.objZalvovexLabelCapitulo.SoloLectura = false;
			this.objZalvovexLabelCapitulo.TabIndex = 4;
			this.objZalvovexLabelCapitulo.Text = "Capítulo";
			// 
			// objZalvovexButtonBusquedaCapitulo
			// 
			this.objZalvovexButtonBusquedaCapitulo.Clave = false;
			this.objZalvovexButtonBusquedaCapitulo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBusquedaCapitulo.Location = new System.Drawing.Point(189, 32);
			this.objZalvovexButtonBusquedaCapitulo.ModificableDiseño = true;
			this.objZalvovexButtonBusquedaCapitulo.ModificableHabilitado = true;
			this.objZalvovexButtonBusquedaCapitulo.ModificableVisible = true;
			this.objZalvovexButtonBusquedaCapitulo.Name = "objZalvovexButtonBusquedaCapitulo";
			this.objZalvovexButtonBusquedaCapitulo.Size = new System.Drawing.Size(24, 24);
			this.objZalvovexButtonBusquedaCapitulo.SoloLectura = false;
			this.objZalvovexButtonBusquedaCapitulo.TabIndex = 6;
			this.objZalvovexButtonBusquedaCapitulo.Text = "B";
			this.objZalvovexButtonBusquedaCapitulo.Click += new System.EventHandler(this.objZalvovexButtonBusquedaCapitulo_Click);
			// 
			// objZalvovexTextEditorCodigoObra
			// 
			this.objZalvovexTextEditorCodigoObra.AutoSize = false;
			this.objZalvovexTextEditorCodigoObra.Clave = false;
			this.objZalvovexTextEditorCodigoObra.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigoObra.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.objZalvovexTextEditorCodigoObra.Location = new System.Drawing.Point(91, 6);
			this.objZalvovexTextEditorCodigoObra.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigoObra.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigoObra.ModificableVisible = false;
			this.objZalvovexTextEditorCodigoObra.Name = "objZalvovexTextEditorCodigoObra";
			this.objZalvovexTextEditorCodigoObra.Size = new System.Drawing.Size(52, 20);
			this.objZalvovexTextEditorCodigoObra.SoloLectura = false;
			this.objZalvovexTextEditorCodigoObra.TabIndex = 1;
			this.objZalvovexTextEditorCodigoObra.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoObra_Leave);
			// 
			// objZalvovexTextEditorDescripcionObra
			// 
			this.objZalvovexTextEditorDescripcionObra.AutoSize = false;
			this.objZalvovexTextEditorDescripcionObra.Clave = false;
			this.objZalvovexTextEditorDescripcionObra.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionObra.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.objZalvovexTextEditorDescripcionObra.Location = new System.Drawing.Point(275, 6);
			this.objZalvovexTextEditorDescripcionObra.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionObra.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionObra.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionObra.Name = "objZalvovexTextEditorDescripcionObra";
			this.objZalvovexTextEditorDescripcionObra.Size = new System.Drawing.Size(361, 20);
			this.objZalvovexTextEditorDescripcionObra.SoloLectura = false;
			this.objZalvovexTextEditorDescripcionObra.TabIndex = 3;
			// 
			// objZalvovexLabelObra
			// 
			this.objZalvovexLabelObra.Clave = false;
			this.objZalvovexLabelObra.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelObra.Location = new System.Drawing.Point(8, 8);
			this.objZalvovexLabelObra.ModificableDiseño = true;
			this.objZalvovexLabelObra.ModificableHabilitado = true;
			this.objZalvovexLabelObra.ModificableVisible = true;
			this.objZalvovexLabelObra.Name = "objZalvovexLabelObra";
			this.objZalvovexLabelObra.Size = new System.Drawing.Size(80, 16);
			this.objZalvovexLabelObra.SoloLectura = false;
			this.objZalvovexLabelObra.TabIndex = 0;
			this.objZalvovexLabelObra.Text = "Obra";
			// 
			// objZalvovexButtonBusquedaObra
			// 
			this.objZalvovexButtonBusquedaObra.Clave = false;
			this.objZalvovexButtonBusquedaObra.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBusquedaObra.Location = new System.Drawing.Point(145, 4);
			this.objZalvovexButtonBusquedaObra.ModificableDiseño = true;
			this.objZalvovexButtonBusquedaObra.ModificableHabilitado = true;
			this.objZalvovexButtonBusquedaObra.ModificableVisible = true;
			this.objZalvovexButtonBusquedaObra.Name = "objZalvovexButtonBusquedaObra";
			this.objZalvovexButtonBusquedaObra.Size = new System.Drawing.Size(24, 24);
			this.objZalvovexButtonBusquedaObra.SoloLectura = false;
			this.objZalvovexButtonBusquedaObra.TabIndex = 2;
			this.objZalvovexButtonBusquedaObra.Text = "B";
			this.objZalvovexButtonBusquedaObra.Click += new System.EventHandler(this.objZalvovexButtonBusquedaObra_Click);
			// 
			// objErrorProviderObra
			// 
			this.objErrorProviderObra.ContainerControl = this;
			// 
			// objErrorProviderCapitulo
			// 
			this.objErrorProviderCapitulo.ContainerControl = this;
			// 
			// objErrorProviderDescompuesto
			// 
			this.objErrorProviderDescompuesto.ContainerControl = this;
			// 
			// objErrorProviderZona
			// 
			this.objErrorProviderZona.ContainerControl = this;
			// 
			// objErrorProviderUnitario
			// 
			this.objErrorProviderUnitario.ContainerControl = this;
			// 
			// FormBusquedaObras
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(658, 189);
			this.Controls.Add(this.objZalvovexButtonAceptar);
			this.Controls.Add(this.objZalvovexPanelPrincipal);
			this.Name = "FormBusquedaObras";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Búsqueda de obras";
			this.objZalvovexPanelPrincipal.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoContrato)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoUnitario)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionUnitario)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoZona)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionZona)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoDescompuesto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionDescompuesto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoCapitulo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionCapitulo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderObra)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCapitulo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderDescompuesto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderZona)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderUnitario)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		#region Métodos propios
		private void InitializeForm()
		{
			#region Carga de las imágenes de los botones

			// The Aceptar button gets the confirm image; all five search buttons share the same
			// search image.
			this.objZalvovexButtonAceptar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
			this.objZalvovexButtonBusquedaObra.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
			this.objZalvovexButtonBusquedaCapitulo.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
			this.objZalvovexButtonBusquedaDescompuesto.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
			this.objZalvovexButtonBusquedaZona.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
			this.objZalvovexButtonBusquedaUnitario.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
			#endregion

			// MiddleLeft with 2 pixels of padding puts each icon between the label and the code
			// editor. The default right-hand placement would fall where the search button sits,
			// two pixels after each code editor.
			this.objErrorProviderObra.SetIconAlignment(this.objZalvovexTextEditorCodigoObra,System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.objErrorProviderObra.SetIconPadding(this.objZalvovexTextEditorCodigoObra,2);
			this.objErrorProviderCapitulo.SetIconAlignment(this.objZalvovexTextEditorCodigoCapitulo,System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.objErrorProviderCapitulo.SetIconPadding(this.objZalvovexTextEditorCodigoCapitulo,2);
			this.objErrorProviderDescompuesto.SetIconAlignment(this.objZalvovexTextEditorCodigoDescompuesto,System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.objErrorProviderDescompuesto.SetIconPadding(this.objZalvovexTextEditorCodigoDescompuesto,2);
			this.objErrorProviderZona.SetIconAlignment(this.objZalvovexTextEditorCodigoZona,System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.objErrorProviderZona.SetIconPadding(this.objZalvovexTextEditorCodigoZona,2);
			this.objErrorProviderUnitario.SetIconAlignment(this.objZalvovexTextEditorCodigoUnitario,System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.objErrorProviderUnitario.SetIconPadding(this.objZalvovexTextEditorCodigoUnitario,2);

			#region Desactivación de campos de solo consulta

			// The description fields, the descompuesto code and the contrato are disabled, so
			// their text changes only through the searches, the Leave handlers and LimpiarNivel.
			this.objZalvovexTextEditorDescripcionObra.Enabled=false;
			this.objZalvovexTextEditorDescripcionCapitulo.Enabled=false;
			this.objZalvovexTextEditorCodigoDescompuesto.Enabled=false;
			this.objZalvovexTextEditorDescripcionDescompuesto.Enabled=false;
			this.objZalvovexTextEditorCodigoContrato.Enabled=false;
			this.objZalvovexTextEditorDescripcionZona.Enabled=false;
			this.objZalvovexTextEditorDescripcionUnitario.Enabled=false;
			#endregion
		}

		/// <summary>
		/// Borra los campos de texto a partir del nivel indicado
		/// </summary>
		/// <param name="iNivel">1 -> Todos, 2 -> Desde capítulo, 3 -> Desde descompuesto, 4 -> Desde zona, 5 -> Desde unitario</param>
		private void LimpiarNivel(int iNivel)
		{
			// Each block runs for every level below its threshold, so a call clears from level
			// iNivel down. It empties the description of level iNivel, plus the codes,
			// descriptions and error icons of every later level. The code of level iNivel itself
			// stays, with its icon. Example: LimpiarNivel(4) skips the first three blocks, then
			// clears the unitario icon, the zona description and the unitario code, and finally
			// the unitario description; the zona code is kept.
			if(iNivel<2)
			{
				this.objErrorProviderCapitulo.SetError(objZalvovexTextEditorCodigoCapitulo,"");
				this.objZalvovexTextEditorDescripcionObra.Text="";
				this.objZalvovexTextEditorCodigoCapitulo.Text="";
			}
			if(iNivel<3)
			{
				this.objErrorProviderDescompuesto.SetError(objZalvovexTextEditorCodigoDescompuesto,"");
				this.objZalvovexTextEditorDescripcionCapitulo.Text="";
				this.objZalvovexTextEditorCodigoDescompuesto.Text="";
				// Contrato is cleared together with the descompuesto code because both are written
				// by the same search and name the descompuesto only as a pair.
				this.objZalvovexTextEditorCodigoContrato.Text="";
			}
			if(iNivel<4)
			{
				this.objErrorProviderZona.SetError(objZalvovexTextEditorCodigoZona,"");
				this.objZalvovexTextEditorDescripcionDescompuesto.Text="";
				this.objZalvovexTextEditorCodigoZona.Text="";
			}
			if(iNivel<5){
				this.objErrorProviderUnitario.SetError(objZalvovexTextEditorCodigoUnitario,"");
				this.objZalvovexTextEditorDescripcionZona.Text="";
				this.objZalvovexTextEditorCodigoUnitario.Text="";
			}
			// This runs for every level, and for level 5 it is the only field cleared.
			this.objZalvovexTextEditorDescripcionUnitario.Text="";

		}

		/// <summary>
		/// Realiza las comprobaciones sobre los errores de los ErrorProvider
		/// </summary>
		/// <param name="iNivel">Nivel hasta el que se quieren comprobar, los no comprobados se devuelven como true</param>
		/// <returns>true si todos son correctos, false si alguno no lo es</returns>
		private bool ComprobacionesErrorProviderNivel(int iNivel)
		{
			// The flag starts true and is only ever set to false, so every requested level is
			// still checked after a failure and all icons are refreshed in one pass. Example: with
			// iNivel 2, an existing obra and an empty capítulo, both icons are cleared and the
			// result is true.
			bool bResultado=true;

			//Obra
			if(this.objZalvovexTextEditorCodigoObra.Text.Trim().Equals(""))
			{
				// Obra is checked at every level and is the only required code. An empty lower
				// code is accepted and simply clears its icon.
				this.objErrorProviderObra.SetError(this.objZalvovexTextEditorCodigoObra,"Debe introducir al menos la obra");
				bResultado=false;
			}
			else if(!Obra.Existe(this.objZalvovexTextEditorCodigoObra.Text.Trim(),BBDDOrathor.GetConexionPrincipal()))
			{
				this.objErrorProviderObra.SetError(this.objZalvovexTextEditorCodigoObra,"La obra introducida no existe");
				bResultado=false;
			}
			else
			{
				this.objErrorProviderObra.SetError(this.objZalvovexTextEditorCodigoObra,"");
			}

			//Capitulo
			if(iNivel>=2)
			{
				// A filled capítulo must pass two checks in order: it must exist at all, and then
				// it must exist under the typed obra. Each failure has its own message, so the
				// user can tell an unknown code from a code in the wrong obra.
				if(!this.objZalvovexTextEditorCodigoCapitulo.Text.Trim().Equals(""))
				{
					if(!Capitulo.Existe(this.objZalvovexTextEditorCodigoCapitulo.Text.Trim(),BBDDOrathor.GetConexionPrincipal()))
					{
						this.objErrorProviderCapitulo.SetError(this.objZalvovexTextEditorCodigoCapitulo,"El capítulo introducido no existe");
						bResultado=false;
					}
					else if(!Capitulo.Existe(this.objZalvovexTextEditorCodigoObra.Text.Trim(),this.objZalvovexTextEditorCodigoCapitulo.Text.Trim(),BBDDOrathor.GetConexionPrincipal()))
					{
						this.objErrorProviderCapitulo.SetError(this.objZalvovexTextEditorCodigoCapitulo,"El capítulo introducido existe pero no existe para la obra introducida");
						bResultado=false;
					}
					else
					{
						this.objErrorProviderCapitulo.SetError(this.objZalvovexTextEditorCodigoCapitulo,"");
					}
				}
				else
				{
					this.objErrorProviderCapitulo.SetError(this.objZalvovexTextEditorCodigoCapitulo,"");
				}
			}

			//Descompuesto
			if(iNivel>=3)
			{
				if(!this.objZalvovexTextEditorCodigoDescompuesto.Text.Trim().Equals(""))
				{
					// The context check passes the capítulo text as it stands, which may be empty,
					// together with obra and descompuesto.
					if(!Descomp.Existe(this.objZalvovexTextEditorCodigoDescompuesto.Text.Trim(),BBDDOrathor.GetConexionPrincipal()))
					{
						this.objErrorProviderDescompuesto.SetError(this.objZalvovexTextEditorCodigoDescompuesto,"El descompuesto introducido no existe");
						bResultado=false;
					}
					else if(!Descomp.Existe(this.objZalvovexTextEditorCodigoObra.Text.Trim(),this.objZalvovexTextEditorCodigoCapitulo.Text.Trim(),this.objZalvovexTextEditorCodigoDescompuesto.Text.Trim(),BBDDOrathor.GetConexionPrincipal()))
					{
						this.objErrorProviderDescompuesto.SetError(this.objZalvovexTextEditorCodigoDescompuesto,"El descompuesto introducido existe pero no existe para la obra y el capítulo introducidos");
						bResultado=false;
					}
					else
					{
						this.objErrorProviderDescompuesto.SetError(this.objZalvovexTextEditorCodigoDescompuesto,"");
					}
				}
				else
				{
					this.objErrorProviderDescompuesto.SetError(this.objZalvovexTextEditorCodigoDescompuesto,"");
				}
			}

			//Zona
			if(iNivel>=4)
			{
				if(!this.objZalvovexTextEditorCodigoZona.Text.Trim().Equals(""))
				{
					// The zona context check passes the contrato as text, while the unitario check
					// below first converts it to long.
					if(!ZoniDesc.Existe(this.objZalvovexTextEditorCodigoZona.Text.Trim(),BBDDOrathor.GetConexionPrincipal()))
					{
						this.objErrorProviderZona.SetError(this.objZalvovexTextEditorCodigoZona,"La zona introducida no existe");
						bResultado=false;
					}
					else if(!ZoniDesc.Existe(this.objZalvovexTextEditorCodigoObra.Text.Trim(),this.objZalvovexTextEditorCodigoCapitulo.Text.Trim(),this.objZalvovexTextEditorCodigoDescompuesto.Text.Trim(),this.objZalvovexTextEditorCodigoContrato.Text.Trim(),this.objZalvovexTextEditorCodigoZona.Text.Trim(),BBDDOrathor.GetConexionPrincipal()))
					{
						this.objErrorProviderZona.SetError(this.objZalvovexTextEditorCodigoZona,"La zona introducida existe pero no existe para la obra, capítulo y descompuesto introducidos");
						bResultado=false;
					}
					else
					{
						this.objErrorProviderZona.SetError(this.objZalvovexTextEditorCodigoZona,"");
					}
				}
				else
				{
					this.objErrorProviderZona.SetError(this.objZalvovexTextEditorCodigoZona,"");
				}
			}

			//Unitario
			if(iNivel>=5)
			{
				if(!this.objZalvovexTextEditorCodigoUnitario.Text.Trim().Equals(""))
				{
					if(!AcopNece.Existe(this.objZalvovexTextEditorCodigoUnitario.Text.Trim(),BBDDOrathor.GetConexionPrincipal()))
					{
						this.objErrorProviderUnitario.SetError(this.objZalvovexTextEditorCodigoUnitario,"El unitario introducido no existe");
						bResultado=false;
					}
					else
					{
						try
						{
							// Contrato is only filled by the descompuesto search, so it is empty
							// whenever no descompuesto was picked; it is then checked as 0, as
							// Aceptar sends it. Convert.ToInt64 on a non-numeric text throws
							// FormatException, which the catch below turns into an error.
							long lContrato = this.objZalvovexTextEditorCodigoContrato.Text.Trim().Length==0 ? 0 : Convert.ToInt64(this.objZalvovexTextEditorCodigoContrato.Text.Trim());
							// The context check receives obra, capítulo, descompuesto, the parsed
							// contrato and unitario.
							if(!AcopNece.Existe(this.objZalvovexTextEditorCodigoObra.Text.Trim(),this.objZalvovexTextEditorCodigoCapitulo.Text.Trim(),this.objZalvovexTextEditorCodigoDescompuesto.Text.Trim(),lContrato,this.objZalvovexTextEditorCodigoUnitario.Text.Trim(),BBDDOrathor.GetConexionPrincipal()))
							{
								this.objErrorProviderUnitario.SetError(this.objZalvovexTextEditorCodigoUnitario,"El unitario introducido existe pero no existe para la obra, capítulo, descompuesto y zona introducidos");
								bResultado=false;
							}
							else
							{
								this.objErrorProviderUnitario.SetError(this.objZalvovexTextEditorCodigoUnitario,"");
							}
						}
						catch(FormatException)
						{
							// The unitario provider sets this error on the contrato editor, so the
							// icon appears beside contrato at the provider's default alignment.
							// MiddleLeft was set only for the unitario editor, and the unitario
							// editor's own icon is left as it was.
							this.objErrorProviderUnitario.SetError(this.objZalvovexTextEditorCodigoContrato,"El código de contarto debe ser numérico");
							bResultado=false;						
						}
						
					}
				}
				else
				{
					this.objErrorProviderUnitario.SetError(this.objZalvovexTextEditorCodigoUnitario,"");
				}
			}

			// Levels deeper than iNivel were not examined; their icons keep their earlier state
			// and do not affect the result.
			return bResultado;
		}

		#endregion

		#region Eventos

		/// <summary>
		/// Evento de pulsación del botón de búsqueda de obras, muestra un formulario hijo y lo modal para que
		/// haya que cerrarlo para seleccionar una obra. Se comprueba el resultado y se rellenan los campos de
		/// texto del formulario
		/// </summary>
		private void objZalvovexButtonBusquedaObra_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Only the first row of the returned table is read: column 0 is the code and
				// column 1 the description. An empty table leaves fields and icons unchanged.
				System.Data.DataTable dtObras = Busquedas.Obras();
				if (dtObras.Rows.Count>0)
				{
					this.objZalvovexTextEditorCodigoObra.Text=Convert.ToString(dtObras.Rows[0][0]).Trim();
					this.objZalvovexTextEditorDescripcionObra.Text=Convert.ToString(dtObras.Rows[0][1]).Trim();
					// The icon is cleared without running Existe. Unlike the Leave handlers, this
					// path does not call LimpiarNivel, so lower-level codes keep their text until
					// the next check.
					this.objErrorProviderObra.SetError(this.objZalvovexTextEditorCodigoObra,"");
				}
			}
			catch(BrariTorException exZalvovex)
			{
				// Both catch blocks show the same error dialog; the BrariTorException branch
				// goes to its own FormException constructor.
				FormException exForm = new FormException(exZalvovex);
				exForm.ShowDialog();
			}
			catch(Exception ex)
			{
				FormException exForm = new FormException(ex);
				exForm.ShowDialog();
			}

		}

		/// <summary>
		/// En la salida del campo de texto del código de obra comprueba si es un codigo válido y si lo es
		/// carga la descripción asociada a este campo. Si no es correcto inicializa los campos de búsqueda
		/// de esta obra
		/// </summary>
		private void objZalvovexTextEditorCodigoObra_Leave(object sender, System.EventArgs e)
		{
			// Only obra is checked here. On failure, LimpiarNivel(1) empties the obra description
			// and everything below it, leaving the rejected obra code in place beside its icon.
			if(ComprobacionesErrorProviderNivel(1))
				this.objZalvovexTextEditorDescripcionObra.Text=Obra.Descripcion(this.objZalvovexTextEditorCodigoObra.Text.Trim(),BBDDOrathor.GetConexionPrincipal());
			else
				LimpiarNivel(1);

		}

		/// <summary>
		/// Evento de pulsación del botón de búsqueda de capítulo, muestra un formulario hijo y lo modal para que
		/// haya que cerrarlo para seleccionar un capítulo. Se comprueba el resultado y se rellenan los campos de
		/// texto del formulario
		/// </summary>
		private void objZalvovexButtonBusquedaCapitulo_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The obra text is passed as typed; it is not validated before the search.
				System.Data.DataTable dtCapitulos = Busquedas.Capitulos(this.objZalvovexTextEditorCodigoObra.Text.Trim());
				if (dtCapitulos.Rows.Count>0)
				{
					this.objZalvovexTextEditorCodigoCapitulo.Text=Convert.ToString(dtCapitulos.Rows[0][0]).Trim();
					this.objZalvovexTextEditorDescripcionCapitulo.Text=Convert.ToString(dtCapitulos.Rows[0][1]).Trim();
					this.objErrorProviderCapitulo.SetError(this.objZalvovexTextEditorCodigoCapitulo,"");
				}
			}
			catch(BrariTorException exZalvovex)
			{
				FormException exForm = new FormException(exZalvovex);
				exForm.ShowDialog();
			}
			catch(Exception ex)
			{
				FormException exForm = new FormException(ex);
				exForm.ShowDialog();
			}

		}

		/// <summary>
		/// En la salida del campo de texto del código de capítulo comprueba si es un codigo válido y si lo es
		/// carga la descripción asociada a este campo. Si no es correcto inicializa los campos de búsqueda
		/// de este capítulo
		/// </summary>
		private void objZalvovexTextEditorCodigoCapitulo_Leave(object sender, System.EventArgs e)
		{
			// Level 2 re-checks obra and capítulo. An empty capítulo passes, so
			// Capitulo.Descripcion is then called with an empty capítulo code.
			if(ComprobacionesErrorProviderNivel(2))
				this.objZalvovexTextEditorDescripcionCapitulo.Text=Capitulo.Descripcion(this.objZalvovexTextEditorCodigoObra.Text.Trim(),this.objZalvovexTextEditorCodigoCapitulo.Text.Trim(),BBDDOrathor.GetConexionPrincipal());

			else
				LimpiarNivel(2);
		}

		/// <summary>
		/// Evento de pulsación del botón de búsqueda de descompuesto, muestra un formulario hijo y lo modal para que
		/// haya que cerrarlo para seleccionar un descompuesto. Se comprueba el resultado y se rellenan los campos de
		/// texto del formulario
		/// </summary>
		private void objZalvovexButtonBusquedaDescompuesto_Click(object sender, System.EventArgs e)
		{
			try
			{
				System.Data.DataTable dtDescompuestos = Busquedas.Descompuestos(this.objZalvovexTextEditorCodigoObra.Text.Trim(),this.objZalvovexTextEditorCodigoCapitulo.Text.Trim());
				if (dtDescompuestos.Rows.Count>0)
				{
					// Column order differs from the other searches: 0 is the contrato, 1 the
					// descompuesto code and 2 its description.
					this.objZalvovexTextEditorCodigoContrato.Text=Convert.ToString(dtDescompuestos.Rows[0][0]).Trim();
					this.objZalvovexTextEditorCodigoDescompuesto.Text=Convert.ToString(dtDescompuestos.Rows[0][1]).Trim();
					this.objZalvovexTextEditorDescripcionDescompuesto.Text=Convert.ToString(dtDescompuestos.Rows[0][2]).Trim();
					this.objErrorProviderDescompuesto.SetError(this.objZalvovexTextEditorCodigoDescompuesto,"");
				}
			}
			catch(BrariTorException exZalvovex)
			{
				FormException exForm = new FormException(exZalvovex);
				exForm.ShowDialog();
			}
			catch(Exception ex)
			{
				FormException exForm = new FormException(ex);
				exForm.ShowDialog();
			}
		}

		/// <summary>
		/// Evento de pulsación del botón de búsqueda de zona, muestra un formulario hijo y lo modal para que
		/// haya que cerrarlo para seleccionar una zona. Se comprueba el resultado y se rellenan los campos de
		/// texto del formulario
		/// </summary>
		private void objZalvovexButtonBusquedaZona_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Obra, capítulo, descompuesto and contrato are all passed as trimmed text, with
				// no prior validation.
				System.Data.DataTable dtZonas = Busquedas.Zonifica(this.objZalvovexTextEditorCodigoObra.Text.Trim(),this.objZalvovexTextEditorCodigoCapitulo.Text.Trim(),this.objZalvovexTextEditorCodigoDescompuesto.Text.Trim(),this.objZalvovexTextEditorCodigoContrato.Text.Trim());
				if (dtZonas.Rows.Count>0)
				{
					this.objZalvovexTextEditorCodigoZona.Text=Convert.ToString(dtZonas.Rows[0][0]).Trim();
					this.objZalvovexTextEditorDescripcionZona.Text=Convert.ToString(dtZonas.Rows[0][1]).Trim();
					this.objErrorProviderZona.SetError(this.objZalvovexTextEditorCodigoZona,"");
				}
			}
			catch(BrariTorException exZalvovex)
			{
				FormException exForm = new FormException(exZalvovex);
				exForm.ShowDialog();
			}
			catch(Exception ex)
			{
				FormException exForm = new FormException(ex);
				exForm.ShowDialog();
			}


		}

		/// <summary>
		/// En la salida del campo de texto del código de zona comprueba si es un codigo válido y si lo es
		/// carga la descripción asociada a este campo. Si no es correcto inicializa los campos de búsqueda
		/// de esta zona
		/// </summary>
		private void objZalvovexTextEditorCodigoZona_Leave(object sender, System.EventArgs e)
		{
			// Level 4 checks obra through zona; unitario is not checked, so its icon stays as it
			// was. Existence is checked through ZoniDesc, but the description comes from Zonifica
			// using the zona code alone.
			if(ComprobacionesErrorProviderNivel(4))
				this.objZalvovexTextEditorDescripcionZona.Text=Zonifica.Descripcion(this.objZalvovexTextEditorCodigoZona.Text.Trim(),BBDDOrathor.GetConexionPrincipal());
			else
				LimpiarNivel(4);
		}

		/// <summary>
		/// Evento de pulsación del botón de búsqueda de unitario, muestra un formulario hijo y lo modal para que
		/// haya que cerrarlo para seleccionar un unitario. Se comprueba el resultado y se rellenan los campos de
		/// texto del formulario
		/// </summary>
		private void objZalvovexButtonBusquedaUnitario_Click(object sender, System.EventArgs e)
		{
			try
			{
				// This takes the same four arguments as the zona search; the zona code is not
				// among them.
				System.Data.DataTable dtUnitarios = Busquedas.Unitarios(this.objZalvovexTextEditorCodigoObra.Text.Trim(),this.objZalvovexTextEditorCodigoCapitulo.Text.Trim(),this.objZalvovexTextEditorCodigoDescompuesto.Text.Trim(),this.objZalvovexTextEditorCodigoContrato.Text.Trim());
				if (dtUnitarios.Rows.Count>0)
				{
					this.objZalvovexTextEditorCodigoUnitario.Text=Convert.ToString(dtUnitarios.Rows[0][0]).Trim();
					this.objZalvovexTextEditorDescripcionUnitario.Text=Convert.ToString(dtUnitarios.Rows[0][1]).Trim();
					this.objErrorProviderUnitario.SetError(this.objZalvovexTextEditorCodigoUnitario,"");
				}
			}
			catch(BrariTorException exZalvovex)
			{
				FormException exForm = new FormException(exZalvovex);
				exForm.ShowDialog();
			}
			catch(Exception ex)
			{
				FormException exForm = new FormException(ex);
				exForm.ShowDialog();
			}

		}

		/// <summary>
		/// En la salida del campo de texto del código de unitario comprueba si es un codigo válido y si lo es
		/// carga la descripción asociada a este campo. Si no es correcto inicializa los campos de búsqueda
		/// de este unitario
		/// </summary>
		private void objZalvovexTextEditorCodigoUnitario_Leave(object sender, System.EventArgs e)
		{
			// The description is looked up in ParUnit using only the obra and unitario codes.
			if(ComprobacionesErrorProviderNivel(5))
				this.objZalvovexTextEditorDescripcionUnitario.Text=ParUnit.Descripcion(this.objZalvovexTextEditorCodigoObra.Text.Trim(),this.objZalvovexTextEditorCodigoUnitario.Text.Trim(),BBDDOrathor.GetConexionPrincipal());
			else
				LimpiarNivel(5);
		}

		/// <summary>
		/// On a failed level-5 check the handler simply returns: the form stays open and the icons
		/// show what needs fixing.
		/// </summary>
		private void objZalvovexButtonAceptar_Click(object sender, System.EventArgs e)
		{
			//Comprobamos la corrección de los datos
			if(ComprobacionesErrorProviderNivel(5))
			{
				//Creamos la tabla de resultados y enviamos el mensaje con ella.
				System.Data.DataTable dtResultados = new System.Data.DataTable();
				// Six columns in hierarchy order; contrato is Int64 and the rest are strings.
				// Type.GetType on these names yields typeof(string) and typeof(long).
				dtResultados.Columns.Add("CodigoObra",Type.GetType("System.String"));
				dtResultados.Columns.Add("CodigoCapitulo",Type.GetType("System.String"));
				dtResultados.Columns.Add("CodigoDescompuesto",Type.GetType("System.String"));
				dtResultados.Columns.Add("CodigoContrato",Type.GetType("System.Int64"));
				dtResultados.Columns.Add("CodigoZona",Type.GetType("System.String"));
				dtResultados.Columns.Add("CodigoUnitario",Type.GetType("System.String"));
				object[] oFilaResultados = new object[6];
				oFilaResultados[0]=this.objZalvovexTextEditorCodigoObra.Text.Trim();
				oFilaResultados[1]=this.objZalvovexTextEditorCodigoCapitulo.Text.Trim();
				oFilaResultados[2]=this.objZalvovexTextEditorCodigoDescompuesto.Text.Trim();
				// An empty contrato is sent as 0, the same value the unitario check uses. For
				// example, if no descompuesto was ever searched, CodigoContrato is 0.
				if(this.objZalvovexTextEditorCodigoContrato.Text.Trim().Length==0)
					oFilaResultados[3]=Convert.ToInt64(0);
				else
					oFilaResultados[3]=Convert.ToInt64(this.objZalvovexTextEditorCodigoContrato.Text.Trim());
				oFilaResultados[4]=this.objZalvovexTextEditorCodigoZona.Text.Trim();
				oFilaResultados[5]=this.objZalvovexTextEditorCodigoUnitario.Text.Trim();
				// Exactly one row is added. Empty optional codes go in as empty strings, not
				// DBNull.
				dtResultados.Rows.Add(oFilaResultados);

				// The list holds the form's Name, which InitializeComponent sets to
				// FormBusquedaObras, followed by the result table.
				Busquedas.Mensaje( new ArrayList{Name, dtResultados} );

				// Close runs only after Mensaje returns; this handler has no catch, so an
				// exception from Mensaje leaves the form open.
				this.Close();
			}
		}
		#endregion

		#endregion
	}
}
