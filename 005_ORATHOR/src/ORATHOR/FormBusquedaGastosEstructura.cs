/*
 * Shows a dialog for picking a chain of structure-expense codes across five levels. Each level is
 * checked against the database, and the chosen codes are passed on through Busquedas.Mensaje.
 * Leaving a level's code box runs ComprobacionesErrorProviderNivel from level 1 up to that level.
 * If the check passes, the handler loads the description through the matching GEstru Descripcion
 * call. If it fails, LimpiarNivel blanks that level's description and everything below it. Each
 * search button fills its level from the first row of a Busquedas lookup, filtered by the codes of
 * the levels above. The shared field iNumeroNivelesObligatorios is recomputed from the level 1
 * code on every check and decides which empty levels count as errors. Aceptar checks all five
 * levels before it builds the result and closes the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;


using WelriTor;
using Zalvovex.WinForms.Util;

using GarlaVan;

using VelvoRia.SQLOrathor.Tablas;

namespace ORATHOR
{
	public class FormBusquedaGastosEstructura : System.Windows.Forms.Form
	{
		private ZalvovexButton objZalvovexButtonAceptar;
		private System.ComponentModel.IContainer components;
		private ZalvovexTextEditor objZalvovexTextEditorCodigoNivel4;
		private ZalvovexTextEditor objZalvovexTextEditorDescripcionNivel4;
		private ZalvovexLabel objZalvovexLabelNivel4;
		private ZalvovexButton objZalvovexButtonBusquedaNivel4;
		private ZalvovexTextEditor objZalvovexTextEditorCodigoNivel3;
		private ZalvovexTextEditor objZalvovexTextEditorDescripcionNivel3;
		private ZalvovexLabel objZalvovexLabelNivel3;
		private ZalvovexButton objZalvovexButtonBusquedaNivel3;
		private ZalvovexTextEditor objZalvovexTextEditorCodigoNivel2;
		private ZalvovexTextEditor objZalvovexTextEditorDescripcionNivel2;
		private ZalvovexLabel objZalvovexLabelNivel2;
		private ZalvovexButton objZalvovexButtonBusquedaNivel2;
		private ZalvovexTextEditor objZalvovexTextEditorCodigoNivel1;
		private ZalvovexTextEditor objZalvovexTextEditorDescripcionNivel1;
		private ZalvovexLabel objZalvovexLabelNivel1;
		private ZalvovexButton objZalvovexButtonBusquedaNivel1;
		private ZalvovexPanel objZalvovexPanelPrincipal;
		private ZalvovexTextEditor objZalvovexTextEditorCodigoNivel5;
		private ZalvovexTextEditor objZalvovexTextEditorDescripcionNivel5;
		private ZalvovexLabel objZalvovexLabelNivel5;
		private ZalvovexButton objZalvovexButtonBusquedaNivel5;
		/// <summary>
		/// There is one ErrorProvider per level, and InitializeForm configures each one only for
		/// its own level's code box. Setting or clearing the error on one level therefore never
		/// changes the icon shown on another.
		/// </summary>
		private System.Windows.Forms.ErrorProvider objErrorProviderNivel1;
		private System.Windows.Forms.ErrorProvider objErrorProviderNivel2;
		private System.Windows.Forms.ErrorProvider objErrorProviderNivel3;
		private System.Windows.Forms.ErrorProvider objErrorProviderNivel4;
		private System.Windows.Forms.ErrorProvider objErrorProviderNivel5;

		/// <summary>
		/// Holds how many levels the current level 1 code makes mandatory.
		/// ComprobacionesErrorProviderNivel overwrites it on every call, before it checks levels 2
		/// to 5, so those checks always see the value for the level 1 text at that moment.
		/// </summary>
		private int iNumeroNivelesObligatorios = 1;

		public FormBusquedaGastosEstructura()
		{
			// InitializeComponent must run first, because InitializeForm sets images and
			// error-icon options on controls that InitializeComponent creates.
			InitializeComponent();

			InitializeForm();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The container is released only on explicit disposal; it holds the five error
			// providers created with it. base.Dispose runs in both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}

			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.objZalvovexButtonAceptar = new WelriTor.ZalvovexButton();
			this.objZalvovexPanelPrincipal = new WelriTor.ZalvovexPanel();
			this.objZalvovexTextEditorCodigoNivel5 = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorDescripcionNivel5 = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelNivel5 = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonBusquedaNivel5 = new WelriTor.ZalvovexButton();
			this.objZalvovexTextEditorCodigoNivel4 = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorDescripcionNivel4 = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelNivel4 = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonBusquedaNivel4 = new WelriTor.ZalvovexButton();
			this.objZalvovexTextEditorCodigoNivel3 = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorDescripcionNivel3 = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelNivel3 = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonBusquedaNivel3 = new WelriTor.ZalvovexButton();
			this.objZalvovexTextEditorCodigoNivel2 = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorDescripcionNivel2 = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelNivel2 = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonBusquedaNivel2 = new WelriTor.ZalvovexButton();
			this.objZalvovexTextEditorCodigoNivel1 = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorDescripcionNivel1 = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelNivel1 = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonBusquedaNivel1 = new WelriTor.ZalvovexButton();
			this.objErrorProviderNivel1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderNivel2 = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderNivel3 = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderNivel4 = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderNivel5 = new System.Windows.Forms.ErrorProvider(this.components);
			this.objZalvovexPanelPrincipal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoNivel5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionNivel5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoNivel4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionNivel4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoNivel3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionNivel3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoNivel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionNivel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoNivel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionNivel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderNivel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderNivel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderNivel3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderNivel4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderNivel5)).BeginInit();
			this.SuspendLayout();
			// 
			// objZalvovexButtonAceptar
			// 
			this.objZalvovexButtonAceptar.Clave = false;
			this.objZalvovexButtonAceptar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonAceptar.Location = new System.Drawing.Point(497, 162);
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
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorCodigoNivel5);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorDescripcionNivel5);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexLabelNivel5);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexButtonBusquedaNivel5);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorCodigoNivel4);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorDescripcionNivel4);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexLabelNivel4);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexButtonBusquedaNivel4);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorCodigoNivel3);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorDescripcionNivel3);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexLabelNivel3);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexButtonBusquedaNivel3);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorCodigoNivel2);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorDescripcionNivel2);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexLabelNivel2);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexButtonBusquedaNivel2);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorCodigoNivel1);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorDescripcionNivel1);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexLabelNivel1);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexButtonBusquedaNivel1);
			this.objZalvovexPanelPrincipal.Location = new System.Drawing.Point(8, 8);
			this.objZalvovexPanelPrincipal.ModificableDiseño = true;
			this.objZalvovexPanelPrincipal.ModificableHabilitado = true;
			this.objZalvovexPanelPrincipal.ModificableVisible = false;
			this.objZalvovexPanelPrincipal.Name = "objZalvovexPanelPrincipal";
			this.objZalvovexPanelPrincipal.Size = new System.Drawing.Size(564, 146);
			this.objZalvovexPanelPrincipal.SoloLectura = false;
			this.objZalvovexPanelPrincipal.TabIndex = 0;
			// 
			// objZalvovexTextEditorCodigoNivel5
			// 
			this.objZalvovexTextEditorCodigoNivel5.AutoSize = false;
			this.objZalvovexTextEditorCodigoNivel5.Clave = false;
			this.objZalvovexTextEditorCodigoNivel5.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigoNivel5.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
			this.objZalvovexTextEditorCodigoNivel5.Location = new System.Drawing.Point(55, 118);
			this.objZalvovexTextEditorCodigoNivel5.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigoNivel5.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigoNivel5.ModificableVisible = false;
			this.objZalvovexTextEditorCodigoNivel5.Name = "objZalvovexTextEditorCodigoNivel5";
			this.objZalvovexTextEditorCodigoNivel5.Size = new System.Drawing.Size(96, 20);
			this.objZalvovexTextEditorCodigoNivel5.SoloLectura = false;
			this.objZalvovexTextEditorCodigoNivel5.TabIndex = 17;
			this.objZalvovexTextEditorCodigoNivel5.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoNivel5_Leave);
			// 
			// objZalvovexTextEditorDescripcionNivel5
			// 
			this.objZalvovexTextEditorDescripcionNivel5.AutoSize = false;
			this.objZalvovexTextEditorDescripcionNivel5.Clave = false;
			this.objZalvovexTextEditorDescripcionNivel5.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionNivel5.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
			this.objZalvovexTextEditorDescripcionNivel5.Location = new System.Drawing.Point(195, 118);
			this.objZalvovexTextEditorDescripcionNivel5.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionNivel5.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionNivel5.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionNivel5.Name = "objZalvovexTextEditorDescripcionNivel5";
			this.objZalvovexTextEditorDescripcionNivel5.Size = new System.Drawing.Size(361, 20);
			this.objZalvovexTextEditorDescripcionNivel5.SoloLectura = false;
			this.objZalvovexTextEditorDescripcionNivel5.TabIndex = 19;
			// 
			// objZalvovexLabelNivel5
			// 
			this.objZalvovexLabelNivel5.Clave = false;
			this.objZalvovexLabelNivel5.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelNivel5.Location = new System.Drawing.Point(8, 120);
			this.objZalvovexLabelNivel5.ModificableDiseño = true;
			this.objZalvovexLabelNivel5.ModificableHabilitado = true;
			this.objZalvovexLabelNivel5.ModificableVisible = true;
			this.objZalvovexLabelNivel5.Name = "objZalvovexLabelNivel5";
			this.objZalvovexLabelNivel5.Size = new System.Drawing.Size(39, 16);
			this.objZalvovexLabelNivel5.SoloLectura = false;
			this.objZalvovexLabelNivel5.TabIndex = 16;
			this.objZalvovexLabelNivel5.Text = "Nivel 5";
			// 
			// objZalvovexButtonBusquedaNivel5
			// 
			this.objZalvovexButtonBusquedaNivel5.Clave = false;
			this.objZalvovexButtonBusquedaNivel5.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBusquedaNivel5.Location = new System.Drawing.Point(153, 116);
			this.objZalvovexButtonBusquedaNivel5.ModificableDiseño = true;
			this.objZalvovexButtonBusquedaNivel5.ModificableHabilitado = true;
			this.objZalvovexButtonBusquedaNivel5.ModificableVisible = true;
			this.objZalvovexButtonBusquedaNivel5.Name = "objZalvovexButtonBusquedaNivel5";
			this.objZalvovexButtonBusquedaNivel5.Size = new System.Drawing.Size(24, 24);
			this.objZalvovexButtonBusquedaNivel5.SoloLectura = false;
			this.objZalvovexButtonBusquedaNivel5.TabIndex = 18;
			this.objZalvovexButtonBusquedaNivel5.Text = "B";
			this.objZalvovexButtonBusquedaNivel5.Click += new System.EventHandler(this.objZalvovexButtonBusquedaNivel5_Click);
			// 
			// objZalvovexTextEditorCodigoNivel4
			// 
			this.objZalvovexTextEditorCodigoNivel4.AutoSize = false;
			this.objZalvovexTextEditorCodigoNivel4.Clave = false;
			this.objZalvovexTextEditorCodigoNivel4.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigoNivel4.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
			this.objZalvovexTextEditorCodigoNivel4.Location = new System.Drawing.Point(55, 90);
			this.objZalvovexTextEditorCodigoNivel4.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigoNivel4.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigoNivel4.ModificableVisible = false;
			this.objZalvovexTextEditorCodigoNivel4.Name = "objZalvovexTextEditorCodigoNivel4";
			this.objZalvovexTextEditorCodigoNivel4.Size = new System.Drawing.Size(96, 20);
			this.objZalvovexTextEditorCodigoNivel4.SoloLectura = false;
			this.objZalvovexTextEditorCodigoNivel4.TabIndex = 13;
			this.objZalvovexTextEditorCodigoNivel4.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoNivel4_Leave);
			// 
			// objZalvovexTextEditorDescripcionNivel4
			// 
			this.objZalvovexTextEditorDescripcionNivel4.AutoSize = false;
			this.objZalvovexTextEditorDescripcionNivel4.Clave = false;
			this.objZalvovexTextEditorDescripcionNivel4.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionNivel4.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
			this.objZalvovexTextEditorDescripcionNivel4.Location = new System.Drawing.Point(195, 90);
			this.objZalvovexTextEditorDescripcionNivel4.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionNivel4.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionNivel4.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionNivel4.Name = "objZalvovexTextEditorDescripcionNivel4";
			this.objZalvovexTextEditorDescripcionNivel4.Size = new System.Drawing.Size(361, 20);
			this.objZalvovexTextEditorDescripcionNivel4.SoloLectura = false;
			this.objZalvovexTextEditorDescripcionNivel4.TabIndex = 15;
			// 
			// objZalvovexLabelNivel4
			// 
			this.objZalvovexLabelNivel4.Clave = false;
			this.objZalvovexLabelNivel4.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelNivel4.Location = new System.Drawing.Point(8, 92);
			this.objZalvovexLabelNivel4.ModificableDiseño = true;
			this.objZalvovexLabelNivel4.ModificableHabilitado = true;
			this.objZalvovexLabelNivel4.ModificableVisible = true;
			this.objZalvovexLabelNivel4.Name = "objZalvovexLabelNivel4";
			this.objZalvovexLabelNivel4.Size = new System.Drawing.Size(39, 16);
			this.objZalvovexLabelNivel4.SoloLectura = false;
			this.objZalvovexLabelNivel4.TabIndex = 12;
			this.objZalvovexLabelNivel4.Text = "Nivel 4";
			// 
			// objZalvovexButtonBusquedaNivel4
			// 
			this.objZalvovexButtonBusquedaNivel4.Clave = false;
			this.objZalvovexButtonBusquedaNivel4.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBusquedaNivel4.Location = new System.Drawing.Point(153, 88);
			this.objZalvovexButtonBusquedaNivel4.ModificableDiseño = true;
			this.objZalvovexButtonBusquedaNivel4.ModificableHabilitado = true;
			this.objZalvovexButtonBusquedaNivel4.ModificableVisible = true;
			this.objZalvovexButtonBusquedaNivel4.Name = "objZalvovexButtonBusquedaNivel4";
			this.objZalvovexButtonBusquedaNivel4.Size = new System.Drawing.Size(24, 24);
			this.objZalvovexButtonBusquedaNivel4.SoloLectura = false;
			this.objZalvovexButtonBusquedaNivel4.TabIndex = 14;
			this.objZalvovexButtonBusquedaNivel4.Text = "B";
			this.objZalvovexButtonBusquedaNivel4.Click += new System.EventHandler(this.objZalvovexButtonBusquedaNivel4_Click);
			// 
			// objZalvovexTextEditorCodigoNivel3
			// 
			this.objZalvovexTextEditorCodigoNivel3.AutoSize = false;
			this.objZalvovexTextEditorCodigoNivel3.Clave = false;
			this.objZalvovexTextEditorCodigoNivel3.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigoNivel3.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
			this.objZalvovexTextEditorCodigoNivel3.Location = new System.Drawing.Point(55, 62);
			this.objZalvovexTextEditorCodigoNivel3.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigoNivel3.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigoNivel3.ModificableVisible = false;
			this.objZalvovexTextEditorCodigoNivel3.Name = "objZalvovexTextEditorCodigoNivel3";
			this.objZalvovexTextEditorCodigoNivel3.Size = new System.Drawing.Size(96, 20);
			this.objZalvovexTextEditorCodigoNivel3.SoloLectura = false;
			this.objZalvovexTextEditorCodigoNivel3.TabIndex = 9;
			this.objZalvovexTextEditorCodigoNivel3.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoNivel3_Leave);
			// 
			// objZalvovexTextEditorDescripcionNivel3
			// 
			this.objZalvovexTextEditorDescripcionNivel3.AutoSize = false;
			this.objZalvovexTextEditorDescripcionNivel3.Clave = false;
			this.objZalvovexTextEditorDescripcionNivel3.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionNivel3.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
			this.objZalvovexTextEditorDescripcionNivel3.Location = new System.Drawing.Point(195, 62);
			this.objZalvovexTextEditorDescripcionNivel3.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionNivel3.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionNivel3.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionNivel3.Name = "objZalvovexTextEditorDescripcionNivel3";
			this.objZalvovexTextEditorDescripcionNivel3.Size = new System.Drawing.Size(361, 20);
			this.objZalvovexTextEditorDescripcionNivel3.SoloLectura = false;
			this.objZalvovexTextEditorDescripcionNivel3.TabIndex = 11;
			// 
			// objZalvovexLabelNivel3
			// 
			this.objZalvovexLabelNivel3.Clave = false;
			this.objZalvovexLabelNivel3.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelNivel3.Location = new System.Drawing.Point(8, 64);
			this.objZalvovexLabelNivel3.ModificableDiseño = true;
			this.objZalvovexLabelNivel3.ModificableHabilitado = true;
			this.objZalvovexLabelNivel3.ModificableVisible = true;
			this.objZalvovexLabelNivel3.Name = "objZalvovexLabelNivel3";
			this.objZalvovexLabelNivel3.Size = new System.Drawing.Size(39, 16);
			this.objZalvovexLabelNivel3.SoloLectura = false;
			this.objZalvovexLabelNivel3.TabIndex = 8;
			this.objZalvovexLabelNivel3.Text = "Nivel 3";
			// 
			// objZalvovexButtonBusquedaNivel3
			// 
			this.objZalvovexButtonBusquedaNivel3.Clave = false;
			this.objZalvovexButtonBusquedaNivel3.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBusquedaNivel3.Location = new System.Drawing.Point(153, 60);
			this.objZalvovexButtonBusquedaNivel3.ModificableDiseño = true;
			this.objZalvovexButtonBusquedaNivel3.ModificableHabilitado = true;
			this.objZalvovexButtonBusquedaNivel3.ModificableVisible = true;
			this.objZalvovexButtonBusquedaNivel3.Name = "objZalvovexButtonBusquedaNivel3";
			this.objZalvovexButtonBusquedaNivel3.Size = new System.Drawing.Size(24, 24);
			this.objZalvovexButtonBusquedaNivel3.SoloLectura = false;
			this.objZalvovexButtonBusquedaNivel3.TabIndex = 10;
			this.objZalvovexButtonBusquedaNivel3.Text = "B";
			this.objZalvovexButtonBusquedaNivel3.Click += new System.EventHandler(this.objZalvovexButtonBusquedaNivel3_Click);
			// 
			// objZalvovexTextEditorCodigoNivel2
			// 
			this.objZalvovexTextEditorCodigoNivel2.AutoSize = false;
			this.objZalvovexTextEditorCodigoNivel2.Clave = false;
			this.objZalvovexTextEditorCodigoNivel2.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigoNivel2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
			this.objZalvovexTextEditorCodigoNivel2.Location = new System.Drawing.Point(55, 34);
			this.objZalvovexTextEditorCodigoNivel2.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigoNivel2.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigoNivel2.ModificableVisible = false;
			this.objZalvovexTextEditorCodigoNivel2.Name = "objZalvovexTextEditorCodigoNivel2";
			this.objZalvovexTextEditorCodigoNivel2.Size = new System.Drawing.Size(96, 20);
			this.objZalvovexTextEditorCodigoNivel2.SoloLectura = false;
			this.objZalvovexTextEditorCodigoNivel2.TabIndex = 5;
			this.objZalvovexTextEditorCodigoNivel2.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoNivel2_Leave);
			// 
			// objZalvovexTextEditorDescripcionNivel2
			// 
			this.objZalvovexTextEditorDescripcionNivel2.AutoSize = false;
			this.objZalvovexTextEditorDescripcionNivel2.Clave = false;
			this.objZalvovexTextEditorDescripcionNivel2.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionNivel2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
			this.objZalvovexTextEditorDescripcionNivel2.Location = new System.Drawing.Point(195, 34);
			this.objZalvovexTextEditorDescripcionNivel2.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionNivel2.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionNivel2.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionNivel2.Name = "objZalvovexTextEditorDescripcionNivel2";
			this.objZalvovexTextEditorDescripcionNivel2.Size = new System.Drawing.Size(361, 20);
			this.objZalvovexTextEditorDescripcionNivel2.SoloLectura = false;
			this.objZalvovexTextEditorDescripcionNivel2.TabIndex = 7;
			// 
			// objZalvovexLabelNivel2
			// 
			this.objZalvovexLabelNivel2.Clave = false;
			this.objZalvovexLabelNivel2.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelNivel2.Location = new System.Drawing.Point(8, 36);
			this.objZalvovexLabelNivel2.ModificableDiseño = true;
			this.objZalvovexLabelNivel2.ModificableHabilitado = true;
			this.objZalvovexLabelNivel2.ModificableVisible = true;
			this.objZalvovexLabelNivel2.Name = "objZalvovexLabelNivel2";
			this.objZalvovexLabelNivel2.Size = new System.Drawing.Size(39, 16);
			this.objZalvovexLabelNivel2.SoloLectura = false;
			this.objZalvovexLabelNivel2.TabIndex = 4;
			this.objZalvovexLabelNivel2.Text = "Nivel 2";
			// 
			// objZalvovexButtonBusquedaNivel2
			// 
			this.objZalvovexButtonBusquedaNivel2.Clave = false;
			this.objZalvovexButtonBusquedaNivel2.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBusquedaNivel2.Location = new System.Drawing.Point(153, 32);
			this.objZalvovexButtonBusquedaNivel2.ModificableDiseño = true;
			this.objZalvovexButtonBusquedaNivel2.ModificableHabilitado = true;
			this.objZalvovexButtonBusquedaNivel2.ModificableVisible = true;
			this.objZalvovexButtonBusquedaNivel2.Name = "objZalvovexButtonBusquedaNivel2";
			this.objZalvovexButtonBusquedaNivel2.Size = new System.Drawing.Size(24, 24);
			this.objZalvovexButtonBusquedaNivel2.SoloLectura = false;
			this.objZalvovexButtonBusquedaNivel2.TabIndex = 6;
			this.objZalvovexButtonBusquedaNivel2.Text = "B";
			this.objZalvovexButtonBusquedaNivel2.Click += new System.EventHandler(this.objZalvovexButtonBusquedaNivel2_Click);
			// 
			// objZalvovexTextEditorCodigoNivel1
			// 
			this.objZalvovexTextEditorCodigoNivel1.AutoSize = false;
			this.objZalvovexTextEditorCodigoNivel1.Clave = false;
			this.objZalvovexTextEditorCodigoNivel1.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigoNivel1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
			this.objZalvovexTextEditorCodigoNivel1.Location = new System.Drawing.Point(55, 6);
			this.objZalvovexTextEditorCodigoNivel1.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigoNivel1.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigoNivel1.ModificableVisible = false;
			this.objZalvovexTextEditorCodigoNivel1.Name = "objZalvovexTextEditorCodigoNivel1";
			this.objZalvovexTextEditorCodigoNivel1.Size = new System.Drawing.Size(52, 20);
			this.objZalvovexTextEditorCodigoNivel1.SoloLectura = false;
			this.objZalvovexTextEditorCodigoNivel1.TabIndex = 1;
			this.objZalvovexTextEditorCodigoNivel1.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoNivel1_Leave);
			// 
			// objZalvovexTextEditorDescripcionNivel1
			// 
			this.objZalvovexTextEditorDescripcionNivel1.AutoSize = false;
			this.objZalvovexTextEditorDescripcionNivel1.Clave = false;
			this.objZalvovexTextEditorDescripcionNivel1.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionNivel1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
			this.objZalvovexTextEditorDescripcionNivel1.Location = new System.Drawing.Point(195, 6);
			this.objZalvovexTextEditorDescripcionNivel1.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionNivel1.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionNivel1.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionNivel1.Name = "objZalvovexTextEditorDescripcionNivel1";
			this.objZalvovexTextEditorDescripcionNivel1.Size = new System.Drawing.Size(361, 20);
			this.objZalvovexTextEditorDescripcionNivel1.SoloLectura = false;
			this.objZalvovexTextEditorDescripcionNivel1.TabIndex = 3;
			// 
			// objZalvovexLabelNivel1
			// 
			this.objZalvovexLabelNivel1.Clave = false;
			this.objZalvovexLabelNivel1.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelNivel1.Location = new System.Drawing.Point(8, 8);
			this.objZalvovexLabelNivel1.ModificableDiseño = true;
			this.objZalvovexLabelNivel1.ModificableHabilitado = true;
			this.objZalvovexLabelNivel1.ModificableVisible = true;
			this.objZalvovexLabelNivel1.Name = "objZalvovexLabelNivel1";
			this.objZalvovexLabelNivel1.Size = new System.Drawing.Size(39, 16);
			this.objZalvovexLabelNivel1.SoloLectura = false;
			this.objZalvovexLabelNivel1.TabIndex = 0;
			this.objZalvovexLabelNivel1.Text = "Nivel 1";
			// 
			// objZalvovexButtonBusquedaNivel1
			// 
			this.objZalvovexButtonBusquedaNivel1.Clave = false;
			this.objZalvovexButtonBusquedaNivel1.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBusquedaNivel1.Location = new System.Drawing.Point(109, 4);
			this.objZalvovexButtonBusquedaNivel1.ModificableDiseño = true;
			this.objZalvovexButtonBusquedaNivel1.ModificableHabilitado = true;
			this.objZalvovexButtonBusquedaNivel1.ModificableVisible = true;
			this.objZalvovexButtonBusquedaNivel1.Name = "objZalvovexButtonBusquedaNivel1";
			this.objZalvovexButtonBusquedaNivel1.Size = new System.Drawing.Size(24, 24);
			this.objZalvovexButtonBusquedaNivel1.SoloLectura = false;
			this.objZalvovexButtonBusquedaNivel1.TabIndex = 2;
			this.objZalvovexButtonBusquedaNivel1.Text = "B";
			this.objZalvovexButtonBusquedaNivel1.Click += new System.EventHandler(this.objZalvovexButtonBusquedaNivel1_Click);
			// 
			// objErrorProviderNivel1
			// 
			this.objErrorProviderNivel1.ContainerControl = this;
			// 
			// objErrorProviderNivel2
			// 
			this.objErrorProviderNivel2.ContainerControl = this;
			// 
			// objErrorProviderNivel3
			// 
			this.objErrorProviderNivel3.ContainerControl = this;
			// 
			// objErrorProviderNivel4
			// 
			this.objErrorProviderNivel4.ContainerControl = this;
			// 
			// objErrorProviderNivel5
			// 
			this.objErrorProviderNivel5.ContainerControl = this;
			// 
			// FormBusquedaGastosEstructura
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(579, 191);
			this.Controls.Add(this.objZalvovexButtonAceptar);
			this.Controls.Add(this.objZalvovexPanelPrincipal);
			this.Name = "FormBusquedaGastosEstructura";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Búsqueda de gastos de estructura";
			this.objZalvovexPanelPrincipal.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoNivel5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionNivel5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoNivel4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionNivel4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoNivel3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionNivel3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoNivel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionNivel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoNivel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionNivel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderNivel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderNivel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderNivel3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderNivel4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderNivel5)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void InitializeForm()
		{
			// The five search buttons share one image, and the accept button gets its own.
			this.objZalvovexButtonAceptar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
			this.objZalvovexButtonBusquedaNivel1.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
			this.objZalvovexButtonBusquedaNivel2.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
			this.objZalvovexButtonBusquedaNivel3.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
			this.objZalvovexButtonBusquedaNivel4.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
			this.objZalvovexButtonBusquedaNivel5.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();

			// Each error icon sits to the left of its code box with a 2-pixel gap, because the
			// search button takes the space on the right. For level 1 the box spans x 55 to 107
			// and the button starts at 109; for the other levels the box ends at 151 and the
			// button starts at 153.
			objErrorProviderNivel1.SetIconAlignment(this.objZalvovexTextEditorCodigoNivel1, ErrorIconAlignment.MiddleLeft);
			objErrorProviderNivel1.SetIconPadding(this.objZalvovexTextEditorCodigoNivel1, 2);

			objErrorProviderNivel2.SetIconAlignment(this.objZalvovexTextEditorCodigoNivel2, ErrorIconAlignment.MiddleLeft);
			objErrorProviderNivel2.SetIconPadding(this.objZalvovexTextEditorCodigoNivel2, 2);

			objErrorProviderNivel3.SetIconAlignment(this.objZalvovexTextEditorCodigoNivel3, ErrorIconAlignment.MiddleLeft);
			objErrorProviderNivel3.SetIconPadding(this.objZalvovexTextEditorCodigoNivel3, 2);

			objErrorProviderNivel4.SetIconAlignment(this.objZalvovexTextEditorCodigoNivel4, ErrorIconAlignment.MiddleLeft);
			objErrorProviderNivel4.SetIconPadding(this.objZalvovexTextEditorCodigoNivel4, 2);

			objErrorProviderNivel5.SetIconAlignment(this.objZalvovexTextEditorCodigoNivel5, ErrorIconAlignment.MiddleLeft);
			objErrorProviderNivel5.SetIconPadding(this.objZalvovexTextEditorCodigoNivel5, 2);

			// The description boxes are disabled so they cannot be typed into. Their text changes
			// only through the search buttons, the Leave handlers and LimpiarNivel.
			this.objZalvovexTextEditorDescripcionNivel1.Enabled = false;
			this.objZalvovexTextEditorDescripcionNivel2.Enabled = false;
			this.objZalvovexTextEditorDescripcionNivel3.Enabled = false;
			this.objZalvovexTextEditorDescripcionNivel4.Enabled = false;
			this.objZalvovexTextEditorDescripcionNivel5.Enabled = false;
		}

		/// <summary>
		/// Blanks the description of the given level and, for every deeper level, its code, its
		/// description and its error icon. The given level's own code and error icon are kept, so
		/// the user still sees what failed. Example: LimpiarNivel(3) runs only the iNivel &lt; 4
		/// and iNivel &lt; 5 blocks plus the final line. That clears description 3, codes 4 and 5,
		/// descriptions 4 and 5, and the errors on levels 4 and 5. Values below 1 behave like 1.
		/// </summary>
		private void LimpiarNivel(int iNivel)
		{
			if (iNivel < 2)
			{
				objErrorProviderNivel2.SetError(this.objZalvovexTextEditorCodigoNivel2, "");
				this.objZalvovexTextEditorDescripcionNivel1.Text = "";
				this.objZalvovexTextEditorCodigoNivel2.Text = "";
			}
			if (iNivel < 3)
			{
				objErrorProviderNivel3.SetError(this.objZalvovexTextEditorCodigoNivel3, "");
				this.objZalvovexTextEditorDescripcionNivel2.Text = "";
				this.objZalvovexTextEditorCodigoNivel3.Text = "";
			}
			if (iNivel < 4)
			{
				objErrorProviderNivel4.SetError(this.objZalvovexTextEditorCodigoNivel4, "");
				this.objZalvovexTextEditorDescripcionNivel3.Text = "";
				this.objZalvovexTextEditorCodigoNivel4.Text = "";
			}
			if (iNivel < 5)
			{
				objErrorProviderNivel5.SetError(this.objZalvovexTextEditorCodigoNivel5, "");
				this.objZalvovexTextEditorDescripcionNivel4.Text = "";
				this.objZalvovexTextEditorCodigoNivel5.Text = "";
			}
			// This line runs for every iNivel, so LimpiarNivel(5) clears description 5 even though
			// none of the blocks above apply.
			this.objZalvovexTextEditorDescripcionNivel5.Text = "";
		}

		/// <summary>
		/// Checks level 1 and then each level from 2 up to iNivel, setting or clearing that level's
		/// error icon, and returns false if any checked level fails. It keeps going after a
		/// failure, so every faulty level gets its icon. Levels above iNivel are neither checked
		/// nor touched. A non-empty code is checked twice: first that it exists at all, then that
		/// it exists under the codes typed above it. That split produces two different messages. An
		/// empty code is an error only when its level number is within iNumeroNivelesObligatorios.
		/// </summary>
		private bool ComprobacionesErrorProviderNivel(int iNivel)
		{
			bool bResultado = true;

			// Level 1 is checked whatever iNivel is, and it has to come first. Its outcome sets
			// iNumeroNivelesObligatorios, which the checks for the lower levels read.
			if (this.objZalvovexTextEditorCodigoNivel1.Text.Trim().Equals(""))
			{
				// Resetting the count to 1 stops a value left over from an earlier valid code from
				// making lower levels mandatory.
				iNumeroNivelesObligatorios = 1;
				objErrorProviderNivel1.SetError(this.objZalvovexTextEditorCodigoNivel1, "Debe introducir obligatoriamente el nivel 1");
				bResultado = false;
			}
			else
			{
				if (!GEstru1.Existe(this.objZalvovexTextEditorCodigoNivel1.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
				{ 
					iNumeroNivelesObligatorios = 1;
					objErrorProviderNivel1.SetError(this.objZalvovexTextEditorCodigoNivel1, "El nivel 1 introducido no existe");
					bResultado = false;
				}
				else
				{
					// Example: if NumeroNiveles returns 3 for this code, an empty level 2 or 3 is
					// reported as required. An empty level 4 or 5 passes, and its icon is cleared.
					iNumeroNivelesObligatorios = (int) GEstru1.NumeroNiveles(this.objZalvovexTextEditorCodigoNivel1.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
					objErrorProviderNivel1.SetError(this.objZalvovexTextEditorCodigoNivel1, "");
				}
			}

			if (iNivel >= 2)
			{
				if (!this.objZalvovexTextEditorCodigoNivel2.Text.Trim().Equals(""))
				{
					if (!GEstru2.Existe(this.objZalvovexTextEditorCodigoNivel2.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
					{
						objErrorProviderNivel2.SetError(this.objZalvovexTextEditorCodigoNivel2, "El nivel 2 introducido no existe");
						bResultado = false;
					}
					else
					{
						// The parent-child check uses the level 1 text as typed, even when level 1
						// itself failed just above.
						if (!GEstru2.Existe(this.objZalvovexTextEditorCodigoNivel1.Text.Trim(), this.objZalvovexTextEditorCodigoNivel2.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
						{
							objErrorProviderNivel2.SetError(this.objZalvovexTextEditorCodigoNivel2, "El nivel 2 introducido existe pero no existe para el nivel 1 introducido");
							bResultado = false;
						}
						else
						{
							objErrorProviderNivel2.SetError(this.objZalvovexTextEditorCodigoNivel2, "");
						}
					}
				}
				else
				{
					// An empty level 2 is an error only when the level 1 code requires at least
					// two levels; otherwise any earlier error on it is removed.
					if (iNumeroNivelesObligatorios >= 2)
					{
						objErrorProviderNivel2.SetError(this.objZalvovexTextEditorCodigoNivel2, "Debe introducir obligatoriamente el nivel 2");
						bResultado = false;
					}
					else
					{
						objErrorProviderNivel2.SetError(this.objZalvovexTextEditorCodigoNivel2, "");
					}
				}
			}
			
			if (iNivel >= 3)
			{
				if (!this.objZalvovexTextEditorCodigoNivel3.Text.Trim().Equals(""))
				{
					if (!GEstru3.Existe(this.objZalvovexTextEditorCodigoNivel3.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
					{
						objErrorProviderNivel3.SetError(this.objZalvovexTextEditorCodigoNivel3, "El nivel 3 introducido no existe");
						bResultado = false;
					}
					else
					{
						// Level 3 is matched against levels 1 and 2 together. An empty level 2 is
						// passed as an empty string, so the outcome is whatever GEstru3.Existe
						// returns for that combination.
						if (!GEstru3.Existe(this.objZalvovexTextEditorCodigoNivel1.Text.Trim(), this.objZalvovexTextEditorCodigoNivel2.Text.Trim(), this.objZalvovexTextEditorCodigoNivel3.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
						{
							objErrorProviderNivel3.SetError(this.objZalvovexTextEditorCodigoNivel3, "El nivel 3 introducido existe pero no existe para el nivel 1 y el nivel 2 introducidos");
							bResultado = false;
						}
						else
						{
							objErrorProviderNivel3.SetError(this.objZalvovexTextEditorCodigoNivel3, "");
						}
					}
				}
				else
				{
					if (iNumeroNivelesObligatorios >= 3)
					{
						objErrorProviderNivel3.SetError(this.objZalvovexTextEditorCodigoNivel3, "Debe introducir obligatoriamente el nivel 3");
						bResultado = false;
					}
					else
					{
						objErrorProviderNivel3.SetError(this.objZalvovexTextEditorCodigoNivel3, "");
					}
				}
			}

			if (iNivel >= 4)
			{
				if (!this.objZalvovexTextEditorCodigoNivel4.Text.Trim().Equals(""))
				{
					if (!GEstru4.Existe(this.objZalvovexTextEditorCodigoNivel4.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
					{
						objErrorProviderNivel4.SetError(this.objZalvovexTextEditorCodigoNivel4, "El nivel 4 introducido no existe");
						bResultado = false;
					}
					else
					{
						// Level 4 must exist under the exact combination of the three codes above
						// it.
						if (!GEstru4.Existe(this.objZalvovexTextEditorCodigoNivel1.Text.Trim(), this.objZalvovexTextEditorCodigoNivel2.Text.Trim(), this.objZalvovexTextEditorCodigoNivel3.Text.Trim(), this.objZalvovexTextEditorCodigoNivel4.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
						{
							objErrorProviderNivel4.SetError(this.objZalvovexTextEditorCodigoNivel4, "El nivel 4 introducido existe pero no existe para el nivel 1, nivel 2 y el nivel 3 introducidos");
							bResultado = false;
						}
						else
						{
							objErrorProviderNivel4.SetError(this.objZalvovexTextEditorCodigoNivel4, "");
						}
					}
				}
				else
				{
					if (iNumeroNivelesObligatorios >= 4)
					{
						objErrorProviderNivel4.SetError(this.objZalvovexTextEditorCodigoNivel4, "Debe introducir obligatoriamente el nivel 4");
						bResultado = false;
					}
					else
					{
						objErrorProviderNivel4.SetError(this.objZalvovexTextEditorCodigoNivel4, "");
					}
				}
			}

			if (iNivel >= 5)
			{
				if (!this.objZalvovexTextEditorCodigoNivel5.Text.Trim().Equals(""))
				{
					if (!GEstru5.Existe(this.objZalvovexTextEditorCodigoNivel5.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
					{
						objErrorProviderNivel5.SetError(this.objZalvovexTextEditorCodigoNivel5, "El nivel 5 introducido no existe");
						bResultado = false;
					}
					else
					{
						// Level 5 must exist under the exact combination of all four codes above
						// it.
						if (!GEstru5.Existe(this.objZalvovexTextEditorCodigoNivel1.Text.Trim(), this.objZalvovexTextEditorCodigoNivel2.Text.Trim(), this.objZalvovexTextEditorCodigoNivel3.Text.Trim(), this.objZalvovexTextEditorCodigoNivel4.Text.Trim(), this.objZalvovexTextEditorCodigoNivel5.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
						{
							objErrorProviderNivel5.SetError(this.objZalvovexTextEditorCodigoNivel5, "El nivel 5 introducido existe pero no existe para el nivel 1, nivel 2, nivel 3 y el nivel 4 introducidos");
							bResultado = false;
						}
						else
						{
							objErrorProviderNivel5.SetError(this.objZalvovexTextEditorCodigoNivel5, "");
						}
					}
				}
				else
				{
					if (iNumeroNivelesObligatorios >= 5)
					{
						objErrorProviderNivel5.SetError(this.objZalvovexTextEditorCodigoNivel5, "Debe introducir obligatoriamente el nivel 5");
						bResultado = false;
					}
					else
					{
						objErrorProviderNivel5.SetError(this.objZalvovexTextEditorCodigoNivel5, "");
					}
				}
			}

			// The result is false if any checked level set an error message during this call.
			return bResultado;
		}

		/// <summary>
		/// The level 1 search takes no filter; each deeper level's search passes the trimmed codes
		/// of all the levels above it.
		/// </summary>
		private void objZalvovexButtonBusquedaNivel1_Click(object sender, System.EventArgs e)
		{
			try
			{
				DataTable objDataTable = Busquedas.GastosEstructuraNivel1();
				// Only the first row is used: column 0 becomes the code and column 1 the
				// description. When the lookup returns no rows, nothing on the form changes.
				// Deeper levels are not cleared here and no database check runs; that happens on
				// the next Leave or on Aceptar.
				if (objDataTable.Rows.Count > 0) 
				{
					this.objZalvovexTextEditorCodigoNivel1.Text = Convert.ToString(objDataTable.Rows[0][0]).Trim();
					this.objZalvovexTextEditorDescripcionNivel1.Text = Convert.ToString(objDataTable.Rows[0][1]).Trim();
					// The icon is cleared directly because the value came from the lookup rather
					// than from typing.
					objErrorProviderNivel1.SetError(this.objZalvovexTextEditorCodigoNivel1,"");
				}
			}
			catch (BrariTorException objBrariTorException)
			{
				// BrariTorException and any other exception are both shown in the same error
				// dialog, and the form stays open.
				FormException formException = new FormException(objBrariTorException);
				formException.ShowDialog();
			}
			catch (Exception ex) 
			{
				FormException formException = new FormException(ex);
				formException.ShowDialog();
			}
		}

		/// <summary>
		/// When the check passes, description 1 is loaded. When it fails, LimpiarNivel(1) blanks
		/// description 1 and the codes, descriptions and errors of levels 2 to 5, but keeps the
		/// level 1 code and its error.
		/// </summary>
		private void objZalvovexTextEditorCodigoNivel1_Leave(object sender, System.EventArgs e)
		{
			if (ComprobacionesErrorProviderNivel(1))
			{
				this.objZalvovexTextEditorDescripcionNivel1.Text = VelvoRia.SQLOrathor.Tablas.GEstru1.Descripcion(this.objZalvovexTextEditorCodigoNivel1.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
			}
			else
			{
				LimpiarNivel(1);
			}
		}

		private void objZalvovexButtonBusquedaNivel2_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The level 2 search is filtered by the level 1 code. If level 1 is empty, the
				// empty string is passed as it is.
				DataTable objDataTable = Busquedas.GastosEstructuraNivel2(this.objZalvovexTextEditorCodigoNivel1.Text.Trim());
				if (objDataTable.Rows.Count > 0) 
				{
					this.objZalvovexTextEditorCodigoNivel2.Text = Convert.ToString(objDataTable.Rows[0][0]).Trim();
					this.objZalvovexTextEditorDescripcionNivel2.Text = Convert.ToString(objDataTable.Rows[0][1]).Trim();
					objErrorProviderNivel2.SetError(this.objZalvovexTextEditorCodigoNivel2,"");
				}
			}
			catch (BrariTorException objBrariTorException)
			{
				FormException formException = new FormException(objBrariTorException);
				formException.ShowDialog();
			}
			catch (Exception ex) 
			{
				FormException formException = new FormException(ex);
				formException.ShowDialog();
			}
		}

		private void objZalvovexTextEditorCodigoNivel2_Leave(object sender, System.EventArgs e)
		{
			if (ComprobacionesErrorProviderNivel(2))
			{
				// The description needs both codes, because the level 2 code is looked up under
				// its level 1 parent.
				this.objZalvovexTextEditorDescripcionNivel2.Text = VelvoRia.SQLOrathor.Tablas.GEstru2.Descripcion(this.objZalvovexTextEditorCodigoNivel1.Text.Trim(), this.objZalvovexTextEditorCodigoNivel2.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
			}
			else
			{
				// A failure on either level 1 or level 2 leads here. Even a bad level 1 therefore
				// blanks description 2 and everything in levels 3 to 5, while the typed level 2
				// code stays.
				LimpiarNivel(2);
			}
		}

		private void objZalvovexButtonBusquedaNivel3_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The level 3 search is filtered by the level 1 and level 2 codes, trimmed,
				// whether or not they passed validation.
				DataTable objDataTable = Busquedas.GastosEstructuraNivel3(this.objZalvovexTextEditorCodigoNivel1.Text.Trim(), this.objZalvovexTextEditorCodigoNivel2.Text.Trim());
				if (objDataTable.Rows.Count > 0) 
				{
					this.objZalvovexTextEditorCodigoNivel3.Text = Convert.ToString(objDataTable.Rows[0][0]).Trim();
					this.objZalvovexTextEditorDescripcionNivel3.Text = Convert.ToString(objDataTable.Rows[0][1]).Trim();
					objErrorProviderNivel3.SetError(this.objZalvovexTextEditorCodigoNivel3,"");
				}
			}
			catch (BrariTorException objBrariTorException)
			{
				FormException formException = new FormException(objBrariTorException);
				formException.ShowDialog();
			}
			catch (Exception ex) 
			{
				FormException formException = new FormException(ex);
				formException.ShowDialog();
			}
		}

		private void objZalvovexTextEditorCodigoNivel3_Leave(object sender, System.EventArgs e)
		{
			if (ComprobacionesErrorProviderNivel(3))
			{
				this.objZalvovexTextEditorDescripcionNivel3.Text = VelvoRia.SQLOrathor.Tablas.GEstru3.Descripcion(this.objZalvovexTextEditorCodigoNivel1.Text.Trim(), this.objZalvovexTextEditorCodigoNivel2.Text.Trim(), this.objZalvovexTextEditorCodigoNivel3.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
			}
			else
			{
				// This clears description 3 and all of levels 4 and 5.
				LimpiarNivel(3);
			}
		}

		private void objZalvovexButtonBusquedaNivel4_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The level 4 search is filtered by the three codes above it.
				DataTable objDataTable = Busquedas.GastosEstructuraNivel4(this.objZalvovexTextEditorCodigoNivel1.Text.Trim(), this.objZalvovexTextEditorCodigoNivel2.Text.Trim(), this.objZalvovexTextEditorCodigoNivel3.Text.Trim());
				if (objDataTable.Rows.Count > 0) 
				{
					this.objZalvovexTextEditorCodigoNivel4.Text = Convert.ToString(objDataTable.Rows[0][0]).Trim();
					this.objZalvovexTextEditorDescripcionNivel4.Text = Convert.ToString(objDataTable.Rows[0][1]).Trim();
					objErrorProviderNivel4.SetError(this.objZalvovexTextEditorCodigoNivel4,"");
				}
			}
			catch (BrariTorException objBrariTorException)
			{
				FormException formException = new FormException(objBrariTorException);
				formException.ShowDialog();
			}
			catch (Exception ex) 
			{
				FormException formException = new FormException(ex);
				formException.ShowDialog();
			}
		}

		private void objZalvovexTextEditorCodigoNivel4_Leave(object sender, System.EventArgs e)
		{
			if (ComprobacionesErrorProviderNivel(4))
			{
				this.objZalvovexTextEditorDescripcionNivel4.Text = VelvoRia.SQLOrathor.Tablas.GEstru4.Descripcion(this.objZalvovexTextEditorCodigoNivel1.Text.Trim(), this.objZalvovexTextEditorCodigoNivel2.Text.Trim(), this.objZalvovexTextEditorCodigoNivel3.Text.Trim(), this.objZalvovexTextEditorCodigoNivel4.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
			}
			else
			{
				// This clears description 4 and all of level 5.
				LimpiarNivel(4);
			}
		}

		private void objZalvovexButtonBusquedaNivel5_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The level 5 search is filtered by all four codes above it.
				DataTable objDataTable = Busquedas.GastosEstructuraNivel5(this.objZalvovexTextEditorCodigoNivel1.Text.Trim(), this.objZalvovexTextEditorCodigoNivel2.Text.Trim(), this.objZalvovexTextEditorCodigoNivel3.Text.Trim(), this.objZalvovexTextEditorCodigoNivel4.Text.Trim());
				if (objDataTable.Rows.Count > 0) 
				{
					this.objZalvovexTextEditorCodigoNivel5.Text = Convert.ToString(objDataTable.Rows[0][0]).Trim();
					this.objZalvovexTextEditorDescripcionNivel5.Text = Convert.ToString(objDataTable.Rows[0][1]).Trim();
					objErrorProviderNivel5.SetError(this.objZalvovexTextEditorCodigoNivel5,"");
				}
			}
			catch (BrariTorException objBrariTorException)
			{
				FormException formException = new FormException(objBrariTorException);
				formException.ShowDialog();
			}
			catch (Exception ex) 
			{
				FormException formException = new FormException(ex);
				formException.ShowDialog();
			}
		}

		private void objZalvovexTextEditorCodigoNivel5_Leave(object sender, System.EventArgs e)
		{
			if (ComprobacionesErrorProviderNivel(5))
			{
				this.objZalvovexTextEditorDescripcionNivel5.Text = VelvoRia.SQLOrathor.Tablas.GEstru5.Descripcion(this.objZalvovexTextEditorCodigoNivel1.Text.Trim(), this.objZalvovexTextEditorCodigoNivel2.Text.Trim(), this.objZalvovexTextEditorCodigoNivel3.Text.Trim(), this.objZalvovexTextEditorCodigoNivel4.Text.Trim(), this.objZalvovexTextEditorCodigoNivel5.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
			}
			else
			{
				// Level 5 is the deepest level, so a failure here clears only description 5.
				LimpiarNivel(5);
			}
		}

		/// <summary>
		/// Aceptar runs the full five-level check. If anything fails, the form stays open with the
		/// error icons showing and nothing is sent.
		/// </summary>
		private void objZalvovexButtonAceptar_Click(object sender, System.EventArgs e)
		{
			if (ComprobacionesErrorProviderNivel(5))
			{
				DataTable objDataTable = new DataTable();
				// The result table has five string columns and a single row. Levels left empty are
				// stored as empty strings, not nulls, because each value comes from Text.Trim().
				objDataTable.Columns.Add("CodigoNivel1", Type.GetType("System.String"));
				objDataTable.Columns.Add("CodigoNivel2", Type.GetType("System.String"));
				objDataTable.Columns.Add("CodigoNivel3", Type.GetType("System.String"));
				objDataTable.Columns.Add("CodigoNivel4", Type.GetType("System.String"));
				objDataTable.Columns.Add("CodigoNivel5", Type.GetType("System.String"));
				objDataTable.Rows.Add(new object[] { this.objZalvovexTextEditorCodigoNivel1.Text.Trim(), this.objZalvovexTextEditorCodigoNivel2.Text.Trim(), this.objZalvovexTextEditorCodigoNivel3.Text.Trim(), this.objZalvovexTextEditorCodigoNivel4.Text.Trim(), this.objZalvovexTextEditorCodigoNivel5.Text.Trim()});
				// The ArrayList carries the form's Name first and the table second.
				Busquedas.Mensaje(new ArrayList() { this.Name, objDataTable});
				// The form closes only after the message has been sent.
				Close();
			}
		}
	}
}
