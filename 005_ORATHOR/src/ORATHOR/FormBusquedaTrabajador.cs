/*
 * A modal dialog that collects a worker code and an expense (gasto) code, checks both against the
 * main database connection, fills the disabled description and account boxes, and on Aceptar hands
 * a one-row table to Busquedas.Mensaje before closing. The worker is checked first, because the
 * expense code must belong to the worker's company, resolved from the worker code and the date
 * given to the constructor. The search buttons copy the first row of a lookup table into the
 * boxes. Leaving the expense box and pressing Aceptar both run the two checks joined by a
 * non-short-circuit &, so both error icons refresh even when the worker check fails. In that case
 * the expense check receives the parsed code, or 0 if the worker text was empty or non-numeric.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Data;

using WelriTor;
using Zalvovex.WinForms.Util;
using IxraRex;
using GarlaVan;
using VelvoRia.SQLOrathor.Tablas;

namespace ORATHOR
{
	/// <summary>
	/// Resumen descripción de FormBusquedaTrabajador.
	/// </summary>
	public   class FormBusquedaTrabajador : System.Windows.Forms.Form
	{
		/// <summary>
		/// Worker and expense errors use separate providers, so each code box's icon is set and
		/// cleared on its own.
		/// </summary>
		private System.Windows.Forms.ErrorProvider objErrorProviderTrabajador;
        /// <summary>
        /// Variable de diseño requerida.
        /// </summary>
		private System.ComponentModel.IContainer components;
		private ZalvovexButton objZalvovexButtonAceptar;
		private ZalvovexPanel objZalvovexPanelPrincipal;
        private ZalvovexLabel objZalvovexLabelTrabajador;
        private ZalvovexTextEditor objZalvovexTextEditorDescripcionTrabajador;
        private ZalvovexTextEditor objZalvovexTextEditorCodigoTrabajador;
		private ZalvovexButton objZalvovexButtonBusquedaTrabajador;
        private ZalvovexLabel objZalvovexLabelGasto;
        private ZalvovexTextEditor objZalvovexTextEditorCodigoGasto;
        private ZalvovexButton objZalvovexButtonBusquedaGasto;
        private ZalvovexTextEditor objZalvovexTextEditorCodigoCuenta;
		private ZalvovexLabel objZalvovexLabelCuenta;
        private ZalvovexTextEditor objZalvovexTextEditorDescripcionGasto;
		private ZalvovexTextEditor objZalvovexTextEditorDescripcionCuenta;
		private System.Windows.Forms.ErrorProvider objErrorProviderGasto;
		/// <summary>
		/// Date set once by the constructor and passed to every Trabaja1.Empresa call, so the
		/// worker's company is resolved as of this date.
		/// </summary>
		private DateTime objDateTimeFechaParteTrabajador;

		public FormBusquedaTrabajador(DateTime objDateTimeParFechaParteTrabajador)
		{
			// Variable
			objDateTimeFechaParteTrabajador=objDateTimeParFechaParteTrabajador;
			
			// Necesario para admitir el Diseñador de Windows Forms
			InitializeComponent();

			// Imágenes y propiedades de la ventana
			this.InitializeForm();
		}

		#region Limpieza de los recursos que se estén utilizando.
		/// <summary>
		/// The container disposed here also owns both ErrorProviders, which InitializeComponent
		/// created with it.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Método necesario para la compatibilidad con el Diseñador.
		/// No se puede modificar el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.objZalvovexButtonAceptar = new WelriTor.ZalvovexButton();
			this.objZalvovexPanelPrincipal = new WelriTor.ZalvovexPanel();
			this.objZalvovexTextEditorDescripcionCuenta = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorDescripcionGasto = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorCodigoCuenta = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelCuenta = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonBusquedaGasto = new WelriTor.ZalvovexButton();
			this.objZalvovexTextEditorCodigoGasto = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelGasto = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelTrabajador = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorDescripcionTrabajador = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorCodigoTrabajador = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexButtonBusquedaTrabajador = new WelriTor.ZalvovexButton();
			this.objErrorProviderTrabajador = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderGasto = new System.Windows.Forms.ErrorProvider(this.components);
			this.objZalvovexPanelPrincipal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionCuenta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionGasto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoCuenta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoGasto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionTrabajador)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoTrabajador)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTrabajador)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGasto)).BeginInit();
			this.SuspendLayout();
			// 
			// objZalvovexButtonAceptar
			// 
			this.objZalvovexButtonAceptar.Clave = false;
			this.objZalvovexButtonAceptar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonAceptar.Location = new System.Drawing.Point(529, 106);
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
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorDescripcionCuenta);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorDescripcionGasto);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorCodigoCuenta);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexLabelCuenta);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexButtonBusquedaGasto);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorCodigoGasto);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexLabelGasto);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexLabelTrabajador);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorDescripcionTrabajador);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorCodigoTrabajador);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexButtonBusquedaTrabajador);
			this.objZalvovexPanelPrincipal.Location = new System.Drawing.Point(7, 7);
			this.objZalvovexPanelPrincipal.ModificableDiseño = true;
			this.objZalvovexPanelPrincipal.ModificableHabilitado = true;
			this.objZalvovexPanelPrincipal.ModificableVisible = false;
			this.objZalvovexPanelPrincipal.Name = "objZalvovexPanelPrincipal";
			this.objZalvovexPanelPrincipal.Size = new System.Drawing.Size(597, 91);
			this.objZalvovexPanelPrincipal.SoloLectura = false;
			this.objZalvovexPanelPrincipal.TabIndex = 0;
			// 
			// objZalvovexTextEditorDescripcionCuenta
			// 
			this.objZalvovexTextEditorDescripcionCuenta.AutoSize = false;
			this.objZalvovexTextEditorDescripcionCuenta.Clave = false;
			this.objZalvovexTextEditorDescripcionCuenta.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionCuenta.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorDescripcionCuenta.Location = new System.Drawing.Point(228, 62);
			this.objZalvovexTextEditorDescripcionCuenta.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionCuenta.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionCuenta.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionCuenta.Name = "objZalvovexTextEditorDescripcionCuenta";
			this.objZalvovexTextEditorDescripcionCuenta.Size = new System.Drawing.Size(361, 20);
			this.objZalvovexTextEditorDescripcionCuenta.SoloLectura = false;
			this.objZalvovexTextEditorDescripcionCuenta.TabIndex = 10;
			// 
			// objZalvovexTextEditorDescripcionGasto
			// 
			this.objZalvovexTextEditorDescripcionGasto.AutoSize = false;
			this.objZalvovexTextEditorDescripcionGasto.Clave = false;
			this.objZalvovexTextEditorDescripcionGasto.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionGasto.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorDescripcionGasto.Location = new System.Drawing.Point(228, 33);
			this.objZalvovexTextEditorDescripcionGasto.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionGasto.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionGasto.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionGasto.Name = "objZalvovexTextEditorDescripcionGasto";
			this.objZalvovexTextEditorDescripcionGasto.Size = new System.Drawing.Size(361, 20);
			this.objZalvovexTextEditorDescripcionGasto.SoloLectura = false;
			this.objZalvovexTextEditorDescripcionGasto.TabIndex = 7;
			// 
			// objZalvovexTextEditorCodigoCuenta
			// 
			this.objZalvovexTextEditorCodigoCuenta.AutoSize = false;
			this.objZalvovexTextEditorCodigoCuenta.Clave = false;
			this.objZalvovexTextEditorCodigoCuenta.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigoCuenta.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorCodigoCuenta.Location = new System.Drawing.Point(70, 62);
			this.objZalvovexTextEditorCodigoCuenta.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigoCuenta.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigoCuenta.ModificableVisible = false;
			this.objZalvovexTextEditorCodigoCuenta.Name = "objZalvovexTextEditorCodigoCuenta";
			this.objZalvovexTextEditorCodigoCuenta.Size = new System.Drawing.Size(140, 20);
			this.objZalvovexTextEditorCodigoCuenta.SoloLectura = false;
			this.objZalvovexTextEditorCodigoCuenta.TabIndex = 9;
			// 
			// objZalvovexLabelCuenta
			// 
			this.objZalvovexLabelCuenta.Clave = false;
			this.objZalvovexLabelCuenta.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelCuenta.Location = new System.Drawing.Point(8, 64);
			this.objZalvovexLabelCuenta.ModificableDiseño = true;
			this.objZalvovexLabelCuenta.ModificableHabilitado = true;
			this.objZalvovexLabelCuenta.ModificableVisible = true;
			this.objZalvovexLabelCuenta.Name = "objZalvovexLabelCuenta";
			this.objZalvovexLabelCuenta.Size = new System.Drawing.Size(59, 16);
			this.objZalvovexLabelCuenta.SoloLectura = false;
			this.objZalvovexLabelCuenta.TabIndex = 8;
			this.objZalvovexLabelCuenta.Text = "Cuenta";
			// 
			// objZalvovexButtonBusquedaGasto
			// 
			this.objZalvovexButtonBusquedaGasto.Clave = false;
			this.objZalvovexButtonBusquedaGasto.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBusquedaGasto.Location = new System.Drawing.Point(133, 32);
			this.objZalvovexButtonBusquedaGasto.ModificableDiseño = true;
			this.objZalvovexButtonBusquedaGasto.ModificableHabilitado = true;
			this.objZalvovexButtonBusquedaGasto.ModificableVisible = true;
			this.objZalvovexButtonBusquedaGasto.Name = "objZalvovexButtonBusquedaGasto";
			this.objZalvovexButtonBusquedaGasto.Size = new System.Drawing.Size(24, 24);
			this.objZalvovexButtonBusquedaGasto.SoloLectura = false;
			this.objZalvovexButtonBusquedaGasto.TabIndex = 6;
			this.objZalvovexButtonBusquedaGasto.Text = "B";
			this.objZalvovexButtonBusquedaGasto.Click += new System.EventHandler(this.objZalvovexButtonBusquedaGasto_Click);
			// 
			// objZalvovexTextEditorCodigoGasto
			// 
			this.objZalvovexTextEditorCodigoGasto.AutoSize = false;
			this.objZalvovexTextEditorCodigoGasto.Clave = false;
			this.objZalvovexTextEditorCodigoGasto.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigoGasto.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorCodigoGasto.Location = new System.Drawing.Point(70, 34);
			this.objZalvovexTextEditorCodigoGasto.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigoGasto.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigoGasto.ModificableVisible = false;
			this.objZalvovexTextEditorCodigoGasto.Name = "objZalvovexTextEditorCodigoGasto";
			this.objZalvovexTextEditorCodigoGasto.Size = new System.Drawing.Size(61, 20);
			this.objZalvovexTextEditorCodigoGasto.SoloLectura = false;
			this.objZalvovexTextEditorCodigoGasto.TabIndex = 5;
			this.objZalvovexTextEditorCodigoGasto.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoGasto_Leave);
			// 
			// objZalvovexLabelGasto
			// 
			this.objZalvovexLabelGasto.Clave = false;
			this.objZalvovexLabelGasto.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelGasto.Location = new System.Drawing.Point(8, 36);
			this.objZalvovexLabelGasto.ModificableDiseño = true;
			this.objZalvovexLabelGasto.ModificableHabilitado = true;
			this.objZalvovexLabelGasto.ModificableVisible = true;
			this.objZalvovexLabelGasto.Name = "objZalvovexLabelGasto";
			this.objZalvovexLabelGasto.Size = new System.Drawing.Size(59, 16);
			this.objZalvovexLabelGasto.SoloLectura = false;
			this.objZalvovexLabelGasto.TabIndex = 4;
			this.objZalvovexLabelGasto.Text = "Gasto";
			// 
			// objZalvovexLabelTrabajador
			// 
			this.objZalvovexLabelTrabajador.Clave = false;
			this.objZalvovexLabelTrabajador.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelTrabajador.Location = new System.Drawing.Point(8, 8);
			this.objZalvovexLabelTrabajador.ModificableDiseño = true;
			this.objZalvovexLabelTrabajador.ModificableHabilitado = true;
			this.objZalvovexLabelTrabajador.ModificableVisible = true;
			this.objZalvovexLabelTrabajador.Name = "objZalvovexLabelTrabajador";
			this.objZalvovexLabelTrabajador.Size = new System.Drawing.Size(59, 16);
			this.objZalvovexLabelTrabajador.SoloLectura = false;
			this.objZalvovexLabelTrabajador.TabIndex = 0;
			this.objZalvovexLabelTrabajador.Text = "Trabajador";
			// 
			// objZalvovexTextEditorDescripcionTrabajador
			// 
			this.objZalvovexTextEditorDescripcionTrabajador.AutoSize = false;
			this.objZalvovexTextEditorDescripcionTrabajador.Clave = false;
			this.objZalvovexTextEditorDescripcionTrabajador.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionTrabajador.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorDescripcionTrabajador.Location = new System.Drawing.Point(228, 6);
			this.objZalvovexTextEditorDescripcionTrabajador.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionTrabajador.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionTrabajador.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionTrabajador.Name = "objZalvovexTextEditorDescripcionTrabajador";
			this.objZalvovexTextEditorDescripcionTrabajador.Size = new System.Drawing.Size(361, 20);
			this.objZalvovexTextEditorDescripcionTrabajador.SoloLectura = false;
			this.objZalvovexTextEditorDescripcionTrabajador.TabIndex = 3;
			// 
			// objZalvovexTextEditorCodigoTrabajador
			// 
			this.objZalvovexTextEditorCodigoTrabajador.AutoSize = false;
			this.objZalvovexTextEditorCodigoTrabajador.Clave = false;
			this.objZalvovexTextEditorCodigoTrabajador.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigoTrabajador.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorCodigoTrabajador.Location = new System.Drawing.Point(70, 6);
			this.objZalvovexTextEditorCodigoTrabajador.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigoTrabajador.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigoTrabajador.ModificableVisible = false;
			this.objZalvovexTextEditorCodigoTrabajador.Name = "objZalvovexTextEditorCodigoTrabajador";
			this.objZalvovexTextEditorCodigoTrabajador.Size = new System.Drawing.Size(52, 20);
			this.objZalvovexTextEditorCodigoTrabajador.SoloLectura = false;
			this.objZalvovexTextEditorCodigoTrabajador.TabIndex = 1;
			this.objZalvovexTextEditorCodigoTrabajador.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoTrabajador_Leave);
			// 
			// objZalvovexButtonBusquedaTrabajador
			// 
			this.objZalvovexButtonBusquedaTrabajador.Clave = false;
			this.objZalvovexButtonBusquedaTrabajador.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBusquedaTrabajador.Location = new System.Drawing.Point(124, 4);
			this.objZalvovexButtonBusquedaTrabajador.ModificableDiseño = true;
			this.objZalvovexButtonBusquedaTrabajador.ModificableHabilitado = true;
			this.objZalvovexButtonBusquedaTrabajador.ModificableVisible = true;
			this.objZalvovexButtonBusquedaTrabajador.Name = "objZalvovexButtonBusquedaTrabajador";
			this.objZalvovexButtonBusquedaTrabajador.Size = new System.Drawing.Size(24, 24);
			this.objZalvovexButtonBusquedaTrabajador.SoloLectura = false;
			this.objZalvovexButtonBusquedaTrabajador.TabIndex = 2;
			this.objZalvovexButtonBusquedaTrabajador.Text = "B";
			this.objZalvovexButtonBusquedaTrabajador.Click += new System.EventHandler(this.objZalvovexButtonBusquedaTrabajador_Click);
			// 
			// objErrorProviderTrabajador
			// 
			this.objErrorProviderTrabajador.ContainerControl = this;
			// 
			// objErrorProviderGasto
			// 
			this.objErrorProviderGasto.ContainerControl = this;
			// 
			// FormBusquedaTrabajador
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(611, 136);
			this.Controls.Add(this.objZalvovexButtonAceptar);
			this.Controls.Add(this.objZalvovexPanelPrincipal);
			this.Name = "FormBusquedaTrabajador";
			this.Text = "Búsqueda de trabajadores";
			this.objZalvovexPanelPrincipal.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionCuenta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionGasto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoCuenta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoGasto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionTrabajador)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoTrabajador)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTrabajador)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGasto)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Asigna la imagen de los distintos botones y las propiedades de la ventana
		/// </summary>
		private void InitializeForm()
		{
			// Imagen de los botones
			this.objZalvovexButtonAceptar.Appearance.Image=Imagenes.GetBotonConfirmar();
			objZalvovexButtonBusquedaTrabajador.Appearance.Image=Imagenes.GetBotonBuscarConcreto();
			objZalvovexButtonBusquedaGasto.Appearance.Image=Imagenes.GetBotonBuscarConcreto();

			// Propiedades
			objErrorProviderTrabajador.SetIconAlignment(objZalvovexTextEditorCodigoTrabajador,ErrorIconAlignment.MiddleLeft);
			// Both error icons sit to the left of their code box with 2 pixels of padding, so they
			// do not cover the description boxes to the right.
			objErrorProviderTrabajador.SetIconPadding(objZalvovexTextEditorCodigoTrabajador,2);
			objErrorProviderGasto.SetIconAlignment(objZalvovexTextEditorCodigoGasto,ErrorIconAlignment.MiddleLeft);
			objErrorProviderGasto.SetIconPadding(objZalvovexTextEditorCodigoGasto,2);
			// These four boxes are disabled and are written only by code: by the search buttons or
			// the Leave handlers.
			this.objZalvovexTextEditorDescripcionTrabajador.Enabled=false;
			this.objZalvovexTextEditorDescripcionGasto.Enabled=false;
			this.objZalvovexTextEditorCodigoCuenta.Enabled=false;
			this.objZalvovexTextEditorDescripcionCuenta.Enabled=false;
		}
		
		/// <summary>
		/// Funcion detecta error de codigo trabajador
		/// </summary>
		/// <param name="iCodigoTrabajador">Código del trabajador</param>
		/// <returns>True si no existe error o false en caso contrario</returns>
		private bool ComprobacionErrorProviderCodigoTrabajador(ref long iCodigoTrabajador)
		{
			// Variable
			bool bError;

			// Inicialización
			bError=true;

			// Comprobación
			if(objZalvovexTextEditorCodigoTrabajador.Text.Trim().Equals(""))
			{
				// An empty or all-space entry fails here without touching the database, and the
				// caller's code stays at 0.
				objErrorProviderTrabajador.SetError(objZalvovexTextEditorCodigoTrabajador,"Debe introducir el código de trabajador obligatoriamente");
				bError=false;
			}
			else
			{
				try
				{
					// The parsed value goes back through the ref parameter, so callers reuse it
					// without parsing again. Text such as "12a" throws FormatException and is
					// caught below.
					iCodigoTrabajador=Convert.ToInt64(objZalvovexTextEditorCodigoTrabajador.Text.Trim());
					if(!Trabajad.Existe(iCodigoTrabajador,Comunicacion.BBDDOrathor.GetConexionPrincipal()))
					{
						objErrorProviderTrabajador.SetError(objZalvovexTextEditorCodigoTrabajador,"El código de trabajador introducido no existe");
						bError=false;
					}
					else
					{
						// An empty message removes the icon left by an earlier failed check.
						objErrorProviderTrabajador.SetError(objZalvovexTextEditorCodigoTrabajador,"");
					}
				}
				catch(FormatException)
				{
					objErrorProviderTrabajador.SetError(objZalvovexTextEditorCodigoTrabajador,"El código de trabajador introducido debe ser numérico");
					bError=false;
				}
			}
			// True only when the text is numeric and the worker exists.
			return bError;
		}
		
		/// <summary>
		/// Funcion detecta error de codigo gasto
		/// </summary>
		/// <param name="iCodigoTrabajador">Código del trabajador</param>
		/// <returns>True si no existe error o false en caso contrario</returns>
		private bool ComprobacionErrorProviderCodigoGasto(long iCodigoTrabajador)
		{
			// Variable
			bool bError;
			// Company of the worker on the form's date. An expense code is valid only within this
			// company.
			string strParEmpresa;

			// Inicialización
			bError=true;

			// Comprobación
			if(objZalvovexTextEditorCodigoGasto.Text.Trim().Equals(""))
			{
				objErrorProviderGasto.SetError(objZalvovexTextEditorCodigoGasto,"Debe introducir el código de gasto obligatoriamente");
				bError=false;
			}
			else
			{
				strParEmpresa=Trabaja1.Empresa(iCodigoTrabajador,this.objDateTimeFechaParteTrabajador,Comunicacion.BBDDOrathor.GetConexionPrincipal());
				if(!EmConfG.Existe(strParEmpresa,objZalvovexTextEditorCodigoGasto.Text.Trim(),Comunicacion.BBDDOrathor.GetConexionPrincipal()))
				{
					// This lookup, made without the company, only chooses between the two
					// messages. Both paths return false.
					if(EmConfG.Existe(objZalvovexTextEditorCodigoGasto.Text.Trim(),Comunicacion.BBDDOrathor.GetConexionPrincipal()))
					{
						objErrorProviderGasto.SetError(objZalvovexTextEditorCodigoGasto,"El código de gasto introducido existe pero no existe para la empresa del trabajador introducido");
					}
					else
					{
						objErrorProviderGasto.SetError(objZalvovexTextEditorCodigoGasto,"El código de gasto introducido no existe");
					}
					bError=false;
				}
				else
				{
					objErrorProviderGasto.SetError(objZalvovexTextEditorCodigoGasto,"");
				}
			}
			return bError;
		}

		/// <summary>
		/// Función que abre la ventana de búsqueda del trabajador
		/// </summary>
		private void objZalvovexButtonBusquedaTrabajador_Click(object sender, System.EventArgs e)
		{
			// Any failure in the search or the name lookup is shown in a FormException dialog
			// rather than leaving the click handler.
			try
			{
				// Variable
				DataTable dtbTabla;

				// Inicialización
				dtbTabla=Busquedas.Trabajadores();

				// Comprobación si datos obtenidos
				if(dtbTabla.Rows.Count>0)
				{
					// Rellenado datos formulario
					objZalvovexTextEditorCodigoTrabajador.Text=Convert.ToString(dtbTabla.Rows[0][0]).Trim();
					// The name is fetched again by code rather than read from the search table.
					// Only column 0 of the first row is used.
					objZalvovexTextEditorDescripcionTrabajador.Text=Trabajad.NombreCompleto(Convert.ToInt64(dtbTabla.Rows[0][0]),Comunicacion.BBDDOrathor.GetConexionPrincipal());
					// Clears an icon left by an earlier failed Leave check, since a searched code
					// is taken as valid.
					objErrorProviderTrabajador.SetError(objZalvovexTextEditorCodigoTrabajador,"");
				}
			}
			catch(BrariTorException exException)
			{
				// The specific BrariTorException handler must stay before the general one,
				// because C# rejects a catch that a previous catch already covers.
				FormException formException=new FormException(exException);
				formException.ShowDialog();
			}
			catch(Exception exException)
			{
				FormException formException=new FormException(exException);
				formException.ShowDialog();
			}
		}

		/// <summary>
		/// Evento leave de objZalvovexTextEditorCodigoTrabajador
		/// </summary>
		private void objZalvovexTextEditorCodigoTrabajador_Leave(object sender, System.EventArgs e)
		{
			// Variable
			long iCodigoTrabajador;
			
			// Inicialización
			iCodigoTrabajador=0;

			// Comprobaciones
			if(ComprobacionErrorProviderCodigoTrabajador(ref iCodigoTrabajador))
			{
				// Rellenado datos formulario
				objZalvovexTextEditorDescripcionTrabajador.Text=Trabajad.NombreCompleto(iCodigoTrabajador,Comunicacion.BBDDOrathor.GetConexionPrincipal());
			}
		}

		/// <summary>
		/// Función que abre la ventana de búsqueda del gasto
		/// </summary>
		private void objZalvovexButtonBusquedaGasto_Click(object sender, System.EventArgs e)
		{
			try
			{
                // Variable
                string strParEmpresa;
                // The company comes straight from the worker box text. If that box is empty or
                // non-numeric, Convert.ToInt64 throws, and the handlers below show the error
                // before any search opens.
                strParEmpresa = Trabaja1.Empresa(Convert.ToInt64(objZalvovexTextEditorCodigoTrabajador.Text.Trim()), this.objDateTimeFechaParteTrabajador, Comunicacion.BBDDOrathor.GetConexionPrincipal());
				// The columns of the returned row are read by position: 0 expense code, 1 expense
				// description, 2 account code, 3 account description.
				DataTable dtbTabla=Busquedas.GastosCuentas(strParEmpresa);

				// Comprobación si datos obtenidos
				if(dtbTabla.Rows.Count>0)
				{
					// Rellenado datos formulario
					objZalvovexTextEditorCodigoGasto.Text=Convert.ToString(dtbTabla.Rows[0][0]).Trim();
					objZalvovexTextEditorDescripcionGasto.Text=Convert.ToString(dtbTabla.Rows[0][1]).Trim();
					objZalvovexTextEditorCodigoCuenta.Text=Convert.ToString(dtbTabla.Rows[0][2]).Trim();
					objZalvovexTextEditorDescripcionCuenta.Text=Convert.ToString(dtbTabla.Rows[0][3]).Trim();
					// Only the expense icon is cleared. The worker icon keeps whatever state it
					// had.
					objErrorProviderGasto.SetError(objZalvovexTextEditorCodigoGasto,"");
				}
			}
			catch(BrariTorException exException)
			{
				FormException formException=new FormException(exException);
				formException.ShowDialog();
			}
			catch(Exception exException)
			{
				FormException formException=new FormException(exException);
				formException.ShowDialog();
			}
		}

		/// <summary>
		/// Evento leave de objZalvovexTextEditorCodigoGasto
		/// </summary>
		private void objZalvovexTextEditorCodigoGasto_Leave(object sender, System.EventArgs e)
		{
			// Variable
			long iCodigoTrabajador;
			
			// Inicialización
			iCodigoTrabajador=0;

			// Comprobaciones
			if(ComprobacionErrorProviderCodigoTrabajador(ref iCodigoTrabajador) & ComprobacionErrorProviderCodigoGasto(iCodigoTrabajador))
			{
				// Variable
				string strParEmpresa;

				// Inicialización
				strParEmpresa=Trabaja1.Empresa(iCodigoTrabajador,this.objDateTimeFechaParteTrabajador,Comunicacion.BBDDOrathor.GetConexionPrincipal());

				// Rellenado datos formulario
				objZalvovexTextEditorDescripcionGasto.Text=EmConfG.DescripcionGasto(strParEmpresa,objZalvovexTextEditorCodigoGasto.Text.Trim(),Comunicacion.BBDDOrathor.GetConexionPrincipal());
				// The account code and its description come from the same company and expense pair
				// as the description above. Each is a separate database call.
				objZalvovexTextEditorCodigoCuenta.Text=EmConfG.CuentaGasto(strParEmpresa,objZalvovexTextEditorCodigoGasto.Text.Trim(),Comunicacion.BBDDOrathor.GetConexionPrincipal());
				objZalvovexTextEditorDescripcionCuenta.Text=EmConfG.DescripcionCuentaGasto(strParEmpresa,objZalvovexTextEditorCodigoGasto.Text.Trim(),Comunicacion.BBDDOrathor.GetConexionPrincipal());
			}
		}

		/// <summary>
		/// Evento click de objZalvovexButtonAceptar
		/// Devolución mensaje
		/// </summary>
		private void objZalvovexButtonAceptar_Click(object sender, System.EventArgs e)
		{
			// Variable
			long iCodigoTrabajador;
			
			// Inicialización
			iCodigoTrabajador=0;

			// Comprobaciones
			if(ComprobacionErrorProviderCodigoTrabajador(ref iCodigoTrabajador) & ComprobacionErrorProviderCodigoGasto(iCodigoTrabajador))
			{
				// Variables 
				DataTable dtbTrabajadorGastoCuenta=new DataTable();
				
				// Declaramos las columnas del datatable
				dtbTrabajadorGastoCuenta.Columns.Add("CodigoTrabajador",Type.GetType("System.Int64"));
				// Expense and account codes are kept as strings. Only the worker code column is
				// typed Int64.
				dtbTrabajadorGastoCuenta.Columns.Add("CodigoGasto",Type.GetType("System.String"));
				dtbTrabajadorGastoCuenta.Columns.Add("CodigoCuenta",Type.GetType("System.String"));
				
				// Añadimos los registros al objeto datatable
				object[] objFila={objZalvovexTextEditorCodigoTrabajador.Text.Trim(),objZalvovexTextEditorCodigoGasto.Text.Trim(),objZalvovexTextEditorCodigoCuenta.Text.Trim()};
				// The worker text was already checked as numeric, so the DataTable can convert it
				// to the Int64 column. The account code is whatever the search or the expense
				// Leave handler last put in its box.
				dtbTrabajadorGastoCuenta.Rows.Add(objFila);
				
				// Envio de datos 
				Busquedas.Mensaje(new ArrayList {this.Name,dtbTrabajadorGastoCuenta});
				// Closing happens only after a passing check and the send. On failure the dialog
				// stays open with its error icons showing.
				this.Close();
			}
		}

	}
}
