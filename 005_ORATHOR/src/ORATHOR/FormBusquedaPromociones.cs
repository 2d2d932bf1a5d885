/*
 * Shows a dialog for choosing a chain of four codes (promoción, presupuesto, partida and
 * subpartida), each either typed or filled from a search button, and returns them once they pass
 * database checks. When a code field loses focus, its handler calls
 * ComprobacionesErrorProviderNivel up to that field's level. On success the handler loads the
 * description; on failure it calls LimpiarNivel to clear the dependent fields. Each level has its
 * own ErrorProvider, so each field's error can be set or cleared separately. The optional
 * TipoGastoIngreso array given to the constructor narrows the presupuesto search and check, and is
 * added to the title. Aceptar validates all four levels, builds a one-row DataTable, passes it to
 * Busquedas.Mensaje with the form's Name, and closes.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using VelvoRia.SQLOrathor.Tablas;
using GarlaVan;
using Zalvovex.WinForms;
using Zalvovex.WinForms.Util;
using Enumerados = VelvoRia.LogicaNegocio.Enumerados;
using TipoGastoIngreso = VelvoRia.LogicaNegocio.Enumerados.TipoGastoIngreso;
using Comunicacion = ORATHOR.Comunicacion;

namespace ORATHOR
{
	/// <summary>
	/// Formulario para mostrar la búsqueda de promociones.
	/// </summary>
	public class FormBusquedaPromociones : System.Windows.Forms.Form
	{

		/// <summary>
		/// Constructor del formulario de búsqueda de promociones en numerarios.
		/// </summary>
		public FormBusquedaPromociones()
		{
			// The parameterless constructor stores an empty array rather than null, so every later
			// Length check sees zero and takes the branch without expense-type filtering.
			aobjTipoGastoIngreso = new TipoGastoIngreso[0];

			// Funciones heredadas de los formularios basicos
			Initialize();
		}

		/// <summary>
		/// Constructor del formulario de búsqueda de promociones en numerarios.
		/// </summary>
		/// <param name="aParobjTipoGastoIngreso">Array de tipos de gastos</param>
		public FormBusquedaPromociones(params TipoGastoIngreso[] aParobjTipoGastoIngreso)
		{
			// The caller's array is copied into a new one of the same length, so later changes the
			// caller makes to its own array do not change this form's filter.
			aobjTipoGastoIngreso = new TipoGastoIngreso[aParobjTipoGastoIngreso.Length];
			aParobjTipoGastoIngreso.CopyTo(aobjTipoGastoIngreso, 0);

			// Initialize must run after aobjTipoGastoIngreso is assigned, because InitializeForm
			// reads the array to build the window title.
			Initialize();
		}

		/// <summary>
		/// Generico para inicializar
		/// </summary>
		private void Initialize()
		{
			// Funciones heredadas de los formularios basicos
			InitializeComponent();
			
			// InitializeForm must follow InitializeComponent, because it sets images, icon
			// alignment and Enabled on controls that InitializeComponent creates.
			InitializeForm();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposing components also disposes the four ErrorProviders, since
			// InitializeComponent creates them with this.components as their container.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Designer code
		/// <summary>
		/// Each of the four levels has a code editor, a description editor, a label, a "B" search
		/// button and its own ErrorProvider; the panel holds all of them, and only Aceptar sits
		/// outside it.
		/// </summary>
		private WelriTor.ZalvovexButton objZalvovexButtonAceptar;
		private WelriTor.ZalvovexPanel objZalvovexPanelPrincipal;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoSubpartida;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionSubpartida;
		private WelriTor.ZalvovexLabel objZalvovexLabelSubpartida;
		private WelriTor.ZalvovexButton objZalvovexButtonBusquedaSubpartida;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoPartida;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionPartida;
		private WelriTor.ZalvovexLabel objZalvovexLabelPartida;
		private WelriTor.ZalvovexButton objZalvovexButtonBusquedaPartida;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoPresupuesto;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionPresupuesto;
		private WelriTor.ZalvovexLabel objZalvovexLabelPresupuesto;
		private WelriTor.ZalvovexButton objZalvovexButtonBusquedaPresupuesto;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoPromocion;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionPromocion;
		private WelriTor.ZalvovexButton objZalvovexButtonBusquedaPromocion;
		private WelriTor.ZalvovexLabel objZalvovexLabelPromocion;
		/// <summary>
		/// One ErrorProvider per level lets a check set or clear the message on one code field
		/// without touching the icons on the others.
		/// </summary>
		private System.Windows.Forms.ErrorProvider objErrorProviderPromocion;
		private System.Windows.Forms.ErrorProvider objErrorProviderPresupuesto;
		private System.Windows.Forms.ErrorProvider objErrorProviderPartida;
		private System.Windows.Forms.ErrorProvider objErrorProviderSubpartida;
		private System.ComponentModel.IContainer components;

		// Tipos de gastos permitidos
		private TipoGastoIngreso[] aobjTipoGastoIngreso;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.objZalvovexButtonAceptar = new WelriTor.ZalvovexButton();
			this.objZalvovexPanelPrincipal = new WelriTor.ZalvovexPanel();
			this.objZalvovexTextEditorCodigoSubpartida = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorDescripcionSubpartida = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelSubpartida = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonBusquedaSubpartida = new WelriTor.ZalvovexButton();
			this.objZalvovexTextEditorCodigoPartida = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorDescripcionPartida = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelPartida = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonBusquedaPartida = new WelriTor.ZalvovexButton();
			this.objZalvovexTextEditorCodigoPresupuesto = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorDescripcionPresupuesto = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelPresupuesto = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonBusquedaPresupuesto = new WelriTor.ZalvovexButton();
			this.objZalvovexTextEditorCodigoPromocion = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorDescripcionPromocion = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelPromocion = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonBusquedaPromocion = new WelriTor.ZalvovexButton();
			this.objErrorProviderPromocion = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderPresupuesto = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderPartida = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderSubpartida = new System.Windows.Forms.ErrorProvider(this.components);
			this.objZalvovexPanelPrincipal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoSubpartida)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionSubpartida)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPartida)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPartida)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPresupuesto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPresupuesto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPromocion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPromocion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPromocion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPresupuesto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPartida)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderSubpartida)).BeginInit();
			this.SuspendLayout();
			// 
			// objZalvovexButtonAceptar
			// 
			this.objZalvovexButtonAceptar.Clave = false;
			this.objZalvovexButtonAceptar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonAceptar.Location = new System.Drawing.Point(521, 134);
			this.objZalvovexButtonAceptar.ModificableDiseño = true;
			this.objZalvovexButtonAceptar.ModificableHabilitado = true;
			this.objZalvovexButtonAceptar.ModificableVisible = true;
			this.objZalvovexButtonAceptar.Name = "objZalvovexButtonAceptar";
			this.objZalvovexButtonAceptar.Size = new System.Drawing.Size(75, 23);
			this.objZalvovexButtonAceptar.SoloLectura = false;
			this.objZalvovexButtonAceptar.TabIndex = 3;
			this.objZalvovexButtonAceptar.Text = "Aceptar";
			this.objZalvovexButtonAceptar.Click += new System.EventHandler(this.objZalvovexButtonAceptar_Click);
			// 
			// objZalvovexPanelPrincipal
			// 
			this.objZalvovexPanelPrincipal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.objZalvovexPanelPrincipal.Clave = false;
			this.objZalvovexPanelPrincipal.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorCodigoSubpartida);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorDescripcionSubpartida);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexLabelSubpartida);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexButtonBusquedaSubpartida);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorCodigoPartida);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorDescripcionPartida);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexLabelPartida);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexButtonBusquedaPartida);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorCodigoPresupuesto);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorDescripcionPresupuesto);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexLabelPresupuesto);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexButtonBusquedaPresupuesto);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorCodigoPromocion);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorDescripcionPromocion);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexLabelPromocion);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexButtonBusquedaPromocion);
			this.objZalvovexPanelPrincipal.Location = new System.Drawing.Point(8, 8);
			this.objZalvovexPanelPrincipal.ModificableDiseño = true;
			this.objZalvovexPanelPrincipal.ModificableHabilitado = true;
			this.objZalvovexPanelPrincipal.ModificableVisible = false;
			this.objZalvovexPanelPrincipal.Name = "objZalvovexPanelPrincipal";
			this.objZalvovexPanelPrincipal.Size = new System.Drawing.Size(588, 118);
			this.objZalvovexPanelPrincipal.SoloLectura = false;
			this.objZalvovexPanelPrincipal.TabIndex = 2;
			// 
			// objZalvovexTextEditorCodigoSubpartida
			// 
			this.objZalvovexTextEditorCodigoSubpartida.AutoSize = false;
			this.objZalvovexTextEditorCodigoSubpartida.Clave = false;
			this.objZalvovexTextEditorCodigoSubpartida.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigoSubpartida.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.objZalvovexTextEditorCodigoSubpartida.Location = new System.Drawing.Point(79, 90);
			this.objZalvovexTextEditorCodigoSubpartida.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigoSubpartida.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigoSubpartida.ModificableVisible = false;
			this.objZalvovexTextEditorCodigoSubpartida.Name = "objZalvovexTextEditorCodigoSubpartida";
			this.objZalvovexTextEditorCodigoSubpartida.Size = new System.Drawing.Size(52, 20);
			this.objZalvovexTextEditorCodigoSubpartida.SoloLectura = false;
			this.objZalvovexTextEditorCodigoSubpartida.TabIndex = 13;
			this.objZalvovexTextEditorCodigoSubpartida.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoSubpartida_Leave);
			// 
			// objZalvovexTextEditorDescripcionSubpartida
			// 
			this.objZalvovexTextEditorDescripcionSubpartida.AutoSize = false;
			this.objZalvovexTextEditorDescripcionSubpartida.Clave = false;
			this.objZalvovexTextEditorDescripcionSubpartida.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionSubpartida.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.objZalvovexTextEditorDescripcionSubpartida.Location = new System.Drawing.Point(219, 90);
			this.objZalvovexTextEditorDescripcionSubpartida.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionSubpartida.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionSubpartida.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionSubpartida.Name = "objZalvovexTextEditorDescripcionSubpartida";
			this.objZalvovexTextEditorDescripcionSubpartida.Size = new System.Drawing.Size(361, 20);
			this.objZalvovexTextEditorDescripcionSubpartida.SoloLectura = false;
			this.objZalvovexTextEditorDescripcionSubpartida.TabIndex = 15;
			// 
			// objZalvovexLabelSubpartida
			// 
			this.objZalvovexLabelSubpartida.Clave = false;
			this.objZalvovexLabelSubpartida.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelSubpartida.Location = new System.Drawing.Point(8, 92);
			this.objZalvovexLabelSubpartida.ModificableDiseño = true;
			this.objZalvovexLabelSubpartida.ModificableHabilitado = true;
			this.objZalvovexLabelSubpartida.ModificableVisible = true;
			this.objZalvovexLabelSubpartida.Name = "objZalvovexLabelSubpartida";
			this.objZalvovexLabelSubpartida.Size = new System.Drawing.Size(68, 16);
			this.objZalvovexLabelSubpartida.SoloLectura = false;
			this.objZalvovexLabelSubpartida.TabIndex = 12;
			this.objZalvovexLabelSubpartida.Text = "Subpartida";
			// 
			// objZalvovexButtonBusquedaSubpartida
			// 
			this.objZalvovexButtonBusquedaSubpartida.Clave = false;
			this.objZalvovexButtonBusquedaSubpartida.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBusquedaSubpartida.Location = new System.Drawing.Point(133, 88);
			this.objZalvovexButtonBusquedaSubpartida.ModificableDiseño = true;
			this.objZalvovexButtonBusquedaSubpartida.ModificableHabilitado = true;
			this.objZalvovexButtonBusquedaSubpartida.ModificableVisible = true;
			this.objZalvovexButtonBusquedaSubpartida.Name = "objZalvovexButtonBusquedaSubpartida";
			this.objZalvovexButtonBusquedaSubpartida.Size = new System.Drawing.Size(24, 24);
			this.objZalvovexButtonBusquedaSubpartida.SoloLectura = false;
			this.objZalvovexButtonBusquedaSubpartida.TabIndex = 14;
			this.objZalvovexButtonBusquedaSubpartida.Text = "B";
			this.objZalvovexButtonBusquedaSubpartida.Click += new System.EventHandler(this.objZalvovexButtonBusquedaSubpartida_Click);
			// 
			// objZalvovexTextEditorCodigoPartida
			// 
			this.objZalvovexTextEditorCodigoPartida.AutoSize = false;
			this.objZalvovexTextEditorCodigoPartida.Clave = false;
			this.objZalvovexTextEditorCodigoPartida.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigoPartida.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.objZalvovexTextEditorCodigoPartida.Location = new System.Drawing.Point(79, 62);
			this.objZalvovexTextEditorCodigoPartida.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigoPartida.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigoPartida.ModificableVisible = false;
			this.objZalvovexTextEditorCodigoPartida.Name = "objZalvovexTextEditorCodigoPartida";
			this.objZalvovexTextEditorCodigoPartida.Size = new System.Drawing.Size(96, 20);
			this.objZalvovexTextEditorCodigoPartida.SoloLectura = false;
			this.objZalvovexTextEditorCodigoPartida.TabIndex = 9;
			this.objZalvovexTextEditorCodigoPartida.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoPartida_Leave);
			// 
			// objZalvovexTextEditorDescripcionPartida
			// 
			this.objZalvovexTextEditorDescripcionPartida.AutoSize = false;
			this.objZalvovexTextEditorDescripcionPartida.Clave = false;
			this.objZalvovexTextEditorDescripcionPartida.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionPartida.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.objZalvovexTextEditorDescripcionPartida.Location = new System.Drawing.Point(219, 62);
			this.objZalvovexTextEditorDescripcionPartida.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionPartida.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionPartida.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionPartida.Name = "objZalvovexTextEditorDescripcionPartida";
			this.objZalvovexTextEditorDescripcionPartida.Size = new System.Drawing.Size(361, 20);
			this.objZalvovexTextEditorDescripcionPartida.SoloLectura = false;
			this.objZalvovexTextEditorDescripcionPartida.TabIndex = 11;
			// 
			// objZalvovexLabelPartida
			// 
			this.objZalvovexLabelPartida.Clave = false;
			this.objZalvovexLabelPartida.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelPartida.Location = new System.Drawing.Point(8, 64);
			this.objZalvovexLabelPartida.ModificableDiseño = true;
			this.objZalvovexLabelPartida.ModificableHabilitado = true;
			this.objZalvovexLabelPartida.ModificableVisible = true;
			this.objZalvovexLabelPartida.Name = "objZalvovexLabelPartida";
			this.objZalvovexLabelPartida.Size = new System.Drawing.Size(68, 16);
			this.objZalvovexLabelPartida.SoloLectura = false;
			this.objZalvovexLabelPartida.TabIndex = 8;
			this.objZalvovexLabelPartida.Text = "Partida";
			// 
			// objZalvovexButtonBusquedaPartida
			// 
			this.objZalvovexButtonBusquedaPartida.Clave = false;
			this.objZalvovexButtonBusquedaPartida.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBusquedaPartida.Location = new System.Drawing.Point(177, 60);
			this.objZalvovexButtonBusquedaPartida.ModificableDiseño = true;
			this.objZalvovexButtonBusquedaPartida.ModificableHabilitado = true;
			this.objZalvovexButtonBusquedaPartida.ModificableVisible = true;
			this.objZalvovexButtonBusquedaPartida.Name = "objZalvovexButtonBusquedaPartida";
			this.objZalvovexButtonBusquedaPartida.Size = new System.Drawing.Size(24, 24);
			this.objZalvovexButtonBusquedaPartida.SoloLectura = false;
			this.objZalvovexButtonBusquedaPartida.TabIndex = 10;
			this.objZalvovexButtonBusquedaPartida.Text = "B";
			this.objZalvovexButtonBusquedaPartida.Click += new System.EventHandler(this.objZalvovexButtonBusquedaPartida_Click);
			// 
			// objZalvovexTextEditorCodigoPresupuesto
			// 
			this.objZalvovexTextEditorCodigoPresupuesto.AutoSize = false;
			this.objZalvovexTextEditorCodigoPresupuesto.Clave = false;
			this.objZalvovexTextEditorCodigoPresupuesto.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigoPresupuesto.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.objZalvovexTextEditorCodigoPresupuesto.Location = new System.Drawing.Point(79, 34);
			this.objZalvovexTextEditorCodigoPresupuesto.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigoPresupuesto.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigoPresupuesto.ModificableVisible = false;
			this.objZalvovexTextEditorCodigoPresupuesto.Name = "objZalvovexTextEditorCodigoPresupuesto";
			this.objZalvovexTextEditorCodigoPresupuesto.Size = new System.Drawing.Size(96, 20);
			this.objZalvovexTextEditorCodigoPresupuesto.SoloLectura = false;
			this.objZalvovexTextEditorCodigoPresupuesto.TabIndex = 5;
			this.objZalvovexTextEditorCodigoPresupuesto.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoPresupuesto_Leave);
			// 
			// objZalvovexTextEditorDescripcionPresupuesto
			// 
			this.objZalvovexTextEditorDescripcionPresupuesto.AutoSize = false;
			this.objZalvovexTextEditorDescripcionPresupuesto.Clave = false;
			this.objZalvovexTextEditorDescripcionPresupuesto.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionPresupuesto.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.objZalvovexTextEditorDescripcionPresupuesto.Location = new System.Drawing.Point(219, 34);
			this.objZalvovexTextEditorDescripcionPresupuesto.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionPresupuesto.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionPresupuesto.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionPresupuesto.Name = "objZalvovexTextEditorDescripcionPresupuesto";
			this.objZalvovexTextEditorDescripcionPresupuesto.Size = new System.Drawing.Size(361, 20);
			this.objZalvovexTextEditorDescripcionPresupuesto.SoloLectura = false;
			this.objZalvovexTextEditorDescripcionPresupuesto.TabIndex = 7;
			// 
			// objZalvovexLabelPresupuesto
			// 
			this.objZalvovexLabelPresupuesto.Clave = false;
			this.objZalvovexLabelPresupuesto.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelPresupuesto.Location = new System.Drawing.Point(8, 36);
			this.objZalvovexLabelPresupuesto.ModificableDiseño = true;
			this.objZalvovexLabelPresupuesto.ModificableHabilitado = true;
			this.objZalvovexLabelPresupuesto.ModificableVisible = true;
			this.objZalvovexLabelPresupuesto.Name = "objZalvovexLabelPresupuesto";
			this.objZalvovexLabelPresupuesto.Size = new System.Drawing.Size(68, 16);
			this.objZalvovexLabelPresupuesto.SoloLectura = false;
			this.objZalvovexLabelPresupuesto.TabIndex = 4;
			this.objZalvovexLabelPresupuesto.Text = "Presupuesto";
			// 
			// objZalvovexButtonBusquedaPresupuesto
			// 
			this.objZalvovexButtonBusquedaPresupuesto.Clave = false;
			this.objZalvovexButtonBusquedaPresupuesto.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBusquedaPresupuesto.Location = new System.Drawing.Point(177, 32);
			this.objZalvovexButtonBusquedaPresupuesto.ModificableDiseño = true;
			this.objZalvovexButtonBusquedaPresupuesto.ModificableHabilitado = true;
			this.objZalvovexButtonBusquedaPresupuesto.ModificableVisible = true;
			this.objZalvovexButtonBusquedaPresupuesto.Name = "objZalvovexButtonBusquedaPresupuesto";
			this.objZalvovexButtonBusquedaPresupuesto.Size = new System.Drawing.Size(24, 24);
			this.objZalvovexButtonBusquedaPresupuesto.SoloLectura = false;
			this.objZalvovexButtonBusquedaPresupuesto.TabIndex = 6;
			this.objZalvovexButtonBusquedaPresupuesto.Text = "B";
			this.objZalvovexButtonBusquedaPresupuesto.Click += new System.EventHandler(this.objZalvovexButtonBusquedaPresupuesto_Click);
			// 
			// objZalvovexTextEditorCodigoPromocion
			// 
			this.objZalvovexTextEditorCodigoPromocion.AutoSize = false;
			this.objZalvovexTextEditorCodigoPromocion.Clave = false;
			this.objZalvovexTextEditorCodigoPromocion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigoPromocion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.objZalvovexTextEditorCodigoPromocion.Location = new System.Drawing.Point(79, 6);
			this.objZalvovexTextEditorCodigoPromocion.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigoPromocion.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigoPromocion.ModificableVisible = false;
			this.objZalvovexTextEditorCodigoPromocion.Name = "objZalvovexTextEditorCodigoPromocion";
			this.objZalvovexTextEditorCodigoPromocion.Size = new System.Drawing.Size(43, 20);
			this.objZalvovexTextEditorCodigoPromocion.SoloLectura = false;
			this.objZalvovexTextEditorCodigoPromocion.TabIndex = 1;
			this.objZalvovexTextEditorCodigoPromocion.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoPromocion_Leave);
			// 
			// objZalvovexTextEditorDescripcionPromocion
			// 
			this.objZalvovexTextEditorDescripcionPromocion.AutoSize = false;
			this.objZalvovexTextEditorDescripcionPromocion.Clave = false;
			this.objZalvovexTextEditorDescripcionPromocion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionPromocion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.objZalvovexTextEditorDescripcionPromocion.Location = new System.Drawing.Point(219, 6);
			this.objZalvovexTextEditorDescripcionPromocion.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionPromocion.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionPromocion.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionPromocion.Name = "objZalvovexTextEditorDescripcionPromocion";
			this.objZalvovexTextEditorDescripcionPromocion.Size = new System.Drawing.Size(361, 20);
			this.objZalvovexTextEditorDescripcionPromocion.SoloLectura = false;
			this.objZalvovexTextEditorDescripcionPromocion.TabIndex = 3;
			// 
			// objZalvovexLabelPromocion
			// 
			this.objZalvovexLabelPromocion.Clave = false;
			this.objZalvovexLabelPromocion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelPromocion.Location = new System.Drawing.Point(8, 8);
			this.objZalvovexLabelPromocion.ModificableDiseño = true;
			this.objZalvovexLabelPromocion.ModificableHabilitado = true;
			this.objZalvovexLabelPromocion.ModificableVisible = true;
			this.objZalvovexLabelPromocion.Name = "objZalvovexLabelPromocion";
			this.objZalvovexLabelPromocion.Size = new System.Drawing.Size(68, 16);
			this.objZalvovexLabelPromocion.SoloLectura = false;
			this.objZalvovexLabelPromocion.TabIndex = 0;
			this.objZalvovexLabelPromocion.Text = "Promoción";
			// 
			// objZalvovexButtonBusquedaPromocion
			// 
			this.objZalvovexButtonBusquedaPromocion.Clave = false;
			this.objZalvovexButtonBusquedaPromocion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBusquedaPromocion.Location = new System.Drawing.Point(124, 4);
			this.objZalvovexButtonBusquedaPromocion.ModificableDiseño = true;
			this.objZalvovexButtonBusquedaPromocion.ModificableHabilitado = true;
			this.objZalvovexButtonBusquedaPromocion.ModificableVisible = true;
			this.objZalvovexButtonBusquedaPromocion.Name = "objZalvovexButtonBusquedaPromocion";
			this.objZalvovexButtonBusquedaPromocion.Size = new System.Drawing.Size(24, 24);
			this.objZalvovexButtonBusquedaPromocion.SoloLectura = false;
			this.objZalvovexButtonBusquedaPromocion.TabIndex = 2;
			this.objZalvovexButtonBusquedaPromocion.Text = "B";
			this.objZalvovexButtonBusquedaPromocion.Click += new System.EventHandler(this.objZalvovexButtonBusquedaPromocion_Click);
			// 
			// objErrorProviderPromocion
			// 
			this.objErrorProviderPromocion.ContainerControl = this;
			// 
			// objErrorProviderPresupuesto
			// 
			this.objErrorProviderPresupuesto.ContainerControl = this;
			// 
			// objErrorProviderPartida
			// 
			this.objErrorProviderPartida.ContainerControl = this;
			// 
			// objErrorProviderSubpartida
			// 
			this.objErrorProviderSubpartida.ContainerControl = this;
			// 
			// FormBusquedaPromociones
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(603, 162);
			this.Controls.Add(this.objZalvovexButtonAceptar);
			this.Controls.Add(this.objZalvovexPanelPrincipal);
			this.Name = "FormBusquedaPromociones";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Búsqueda de promociones";
			this.objZalvovexPanelPrincipal.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoSubpartida)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionSubpartida)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPartida)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPartida)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPresupuesto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPresupuesto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPromocion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPromocion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPromocion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPresupuesto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPartida)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderSubpartida)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		#region Funciones privadas

		/// <summary>
		/// Iniciamos el formulario
		/// </summary>
		private void InitializeForm()
		{
			// The title is reset to its base text before anything is appended, so the suffix is
			// built once from the current array.
			this.Text = "Búsqueda de promociones";
			// Si ha sido pasado algún tipo de gasto lo ponemos en la cabecera del formulario
			if (aobjTipoGastoIngreso.Length > 0)
			{
				// For two types X and Y the loop produces "Búsqueda de promociones para X, Y, ",
				// and the Substring then drops the last two characters to leave "... para X, Y".
				this.Text += " para ";
				foreach (TipoGastoIngreso objTipoGastoIngreso in aobjTipoGastoIngreso)
					this.Text += Enumerados.ToString(objTipoGastoIngreso) + ", ";
				this.Text = this.Text.Substring(0, this.Text.Length - 2);
			}

			// imagenes de los botones
			this.objZalvovexButtonAceptar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
			// All four search buttons get the same image; only Aceptar uses the confirm image.
			this.objZalvovexButtonBusquedaPromocion.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
			this.objZalvovexButtonBusquedaPresupuesto.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
			this.objZalvovexButtonBusquedaPartida.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
			this.objZalvovexButtonBusquedaSubpartida.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();

			// alineacion del los errorProvider
			this.objErrorProviderPromocion.SetIconAlignment(this.objZalvovexTextEditorCodigoPromocion, ErrorIconAlignment.MiddleLeft);
			// MiddleLeft with a padding of 2 puts each level's error icon just left of its code
			// editor.
			this.objErrorProviderPromocion.SetIconPadding(this.objZalvovexTextEditorCodigoPromocion, 2);

			this.objErrorProviderPresupuesto.SetIconAlignment(this.objZalvovexTextEditorCodigoPresupuesto, ErrorIconAlignment.MiddleLeft);
			this.objErrorProviderPresupuesto.SetIconPadding(this.objZalvovexTextEditorCodigoPresupuesto, 2);

			this.objErrorProviderPartida.SetIconAlignment(this.objZalvovexTextEditorCodigoPartida, ErrorIconAlignment.MiddleLeft);
			this.objErrorProviderPartida.SetIconPadding(this.objZalvovexTextEditorCodigoPartida, 2);

			this.objErrorProviderSubpartida.SetIconAlignment(this.objZalvovexTextEditorCodigoSubpartida, ErrorIconAlignment.MiddleLeft);
			this.objErrorProviderSubpartida.SetIconPadding(this.objZalvovexTextEditorCodigoSubpartida, 2);

			// la descripciones no estaran habilitadas
			this.objZalvovexTextEditorDescripcionPromocion.Enabled = false;
			// The description editors are disabled, so their text changes only through the search
			// handlers, the Leave handlers and LimpiarNivel.
			this.objZalvovexTextEditorDescripcionPresupuesto.Enabled = false;
			this.objZalvovexTextEditorDescripcionPartida.Enabled = false;
			this.objZalvovexTextEditorDescripcionSubpartida.Enabled = false;
		}

		/// <summary>
		/// Limpia todos los campos del formulario desde el nivel especificado
		/// </summary>
		/// <param name="iNivel">Nivel desde donde se limpiara.
		/// Nivel 1 -> Promociones, presupuesto, partida y subpartida
		/// Nivel 2 -> presupuestos, partida y subpartida
		/// Nivel 3 -> partida y subpartida
		/// Nivel 4 -> subpartida
		/// </param>
		private void LimpiarNivel(int iNivel)
		{
			// The thresholds cascade, so a level clears its own description and every field below
			// it but keeps its own code. For example, LimpiarNivel(2) skips this block and clears
			// the presupuesto description, the partida and subpartida codes and errors, and the
			// last two descriptions.
			if (iNivel < 2)
			{
				// Level 1 also clears the presupuesto error, because the presupuesto code is
				// emptied and any old message about it no longer applies.
				this.objErrorProviderPresupuesto.SetError(this.objZalvovexTextEditorCodigoPresupuesto, "");

				this.objZalvovexTextEditorDescripcionPromocion.Text = "";
				this.objZalvovexTextEditorCodigoPresupuesto.Text = "";
			}
			// This block runs for levels 1 and 2, so a failed presupuesto also empties the partida
			// code.
			if (iNivel < 3)
			{
				this.objErrorProviderPartida.SetError(this.objZalvovexTextEditorCodigoPartida, "");

				this.objZalvovexTextEditorDescripcionPresupuesto.Text = "";
				this.objZalvovexTextEditorCodigoPartida.Text = "";
			}
			// This block runs for levels 1 to 3; level 4 skips it, so a failed subpartida keeps
			// the partida description and the subpartida code.
			if (iNivel < 4)
			{
				this.objErrorProviderSubpartida.SetError(this.objZalvovexTextEditorCodigoSubpartida, "");
				
				this.objZalvovexTextEditorDescripcionPartida.Text = "";
				this.objZalvovexTextEditorCodigoSubpartida.Text = "";
			}

			// This line runs for every level, so even LimpiarNivel(4) clears the subpartida
			// description.
			this.objZalvovexTextEditorDescripcionSubpartida.Text = "";
		}

		/// <summary>
		/// Realiza las comprobaciones de campo correcto en elerrorProvider hasta un nivel
		/// </summary>
		/// <param name="iNivel">Nivel o Hasta donde se realizaran las comprobaciones</param>
		/// <returns>Un booleano indicando si todos son correctos</returns>
		private bool ComprobacionesErrorProviderNivel(int iNivel)
		{
			// The method checks every level from 1 up to iNivel, not only iNivel, and does not
			// stop at the first failure. Every field on the way gets its ErrorProvider refreshed,
			// and each non-empty check queries the database through GetConexionPrincipal.
			bool bCorrecto = true;

			#region Promocion

			// Trim before the comparison means a code of only spaces counts as empty; the same
			// trimmed value is passed to every database call.
			if (this.objZalvovexTextEditorCodigoPromocion.Text.Trim().Equals(""))
			{
				// check 1 -> el campo promocion debe estar informado
				this.objErrorProviderPromocion.SetError(this.objZalvovexTextEditorCodigoPromocion, "Debe introducir la promoción obligatoriamnete");
				bCorrecto = false;
			}
			else if (!Promocio.Existe(this.objZalvovexTextEditorCodigoPromocion.Text.Trim(), 
				Comunicacion.BBDDOrathor.GetConexionPrincipal()))
			{
				// check 2 -> el campo promocion debe existir en la bbdd
				this.objErrorProviderPromocion.SetError(this.objZalvovexTextEditorCodigoPromocion, "La promoción introducida no existe");
				bCorrecto = false;
			}
			else
				this.objErrorProviderPromocion.SetError(this.objZalvovexTextEditorCodigoPromocion, "");

			#endregion

			// Presupuesto and partida are required once their level is reached; only subpartida,
			// at level 4, may be left empty.
			if (iNivel >= 2)
			{
				#region Presupuesto

				// A filled presupuesto is checked in two steps: first that the code exists at all,
				// then that it exists for the chosen promoción. This lets the two error messages
				// tell the cases apart.
				if (!this.objZalvovexTextEditorCodigoPresupuesto.Text.Trim().Equals(""))
				{
					// check 1 -> el campo presupuesto debe existir en la bbdd (si ha sido informado)
					if (!Presu.Existe(this.objZalvovexTextEditorCodigoPresupuesto.Text.Trim(), 
						Comunicacion.BBDDOrathor.GetConexionPrincipal()))
					{
						this.objErrorProviderPresupuesto.SetError(this.objZalvovexTextEditorCodigoPresupuesto, "El presupuesto introducido no existe");
						// When the code does not exist at all, the contextual check is skipped and
						// this error message is the one shown.
						bCorrecto = false;
					}

						// check 2 -> en caso de especificar tipo de gastos el campo presupuesto debe existir pra la tipificación de la promoción y el tipo de gasto
					else if (aobjTipoGastoIngreso.Length > 0)
					{
						// With expense types, the overload that also takes the type array is used.
						// This is the same filter the presupuesto search button applies.
						if (!Presu.Existe(this.objZalvovexTextEditorCodigoPromocion.Text.Trim(),
                            this.objZalvovexTextEditorCodigoPresupuesto.Text.Trim(), 
							Comunicacion.BBDDOrathor.GetConexionPrincipal(),
							aobjTipoGastoIngreso))
						{
							this.objErrorProviderPresupuesto.SetError(this.objZalvovexTextEditorCodigoPresupuesto, "El presupuesto introducido existe pero no existe para la promoción introducida y este tipo de gastos");
							bCorrecto = false;
						}
						else
							this.objErrorProviderPresupuesto.SetError(this.objZalvovexTextEditorCodigoPresupuesto, "");
					}

						// check 3 -> en caso de NO especificar tipo de gastos el campo presupuesto debe existir pra la tipificación de la promoción
					else
					{
						// Without expense types, only the promoción and presupuesto codes are
						// checked together.
						if (!Presu.Existe(this.objZalvovexTextEditorCodigoPromocion.Text.Trim(),
                            this.objZalvovexTextEditorCodigoPresupuesto.Text.Trim(),
							Comunicacion.BBDDOrathor.GetConexionPrincipal()))
						{
							this.objErrorProviderPresupuesto.SetError(this.objZalvovexTextEditorCodigoPresupuesto, "El presupuesto introducido existe pero no existe para la promoción introducida");
							bCorrecto = false;
						}
						else
							this.objErrorProviderPresupuesto.SetError(this.objZalvovexTextEditorCodigoPresupuesto, "");
					}
				}
				else
				{
					// check 4 -> el campo presupuesto debe estar informado
					this.objErrorProviderPresupuesto.SetError(this.objZalvovexTextEditorCodigoPresupuesto, "Debe introducir el presupuesto obligatoriamnete");
					bCorrecto = false;
				}

				#endregion
			}

			// The partida checks take no expense-type argument, whether or not types were given.
			if (iNivel >= 3)
			{
				#region Partida

				if (!this.objZalvovexTextEditorCodigoPartida.Text.Trim().Equals(""))
				{
					// check 1 -> el campo partida debe existir en la bbdd (si ha sido informado)
					if (!Presu1.Existe(this.objZalvovexTextEditorCodigoPartida.Text.Trim(),
						Comunicacion.BBDDOrathor.GetConexionPrincipal()))
					{
						this.objErrorProviderPartida.SetError(this.objZalvovexTextEditorCodigoPartida, "La partida introducida no existe");
						bCorrecto = false;
					}
					// check 2 -> partida debe existir pra el presupuesto introducido y su tipificacion
					else if (!Presu1.Existe(this.objZalvovexTextEditorCodigoPromocion.Text.Trim(),
                        this.objZalvovexTextEditorCodigoPresupuesto.Text.Trim(),
						this.objZalvovexTextEditorCodigoPartida.Text.Trim(),
						Comunicacion.BBDDOrathor.GetConexionPrincipal()))
					{
						this.objErrorProviderPartida.SetError(this.objZalvovexTextEditorCodigoPartida, "La partida introducida existe pero no existe para la promoción y el presupuesto introducidos");
						bCorrecto = false;
					}
					else
						this.objErrorProviderPartida.SetError(this.objZalvovexTextEditorCodigoPartida, "");
				}
				else
				{
					// check 3 -> el campo partida debe estar informado
					this.objErrorProviderPartida.SetError(this.objZalvovexTextEditorCodigoPartida, "Debe introducir la partida obligatoriamnete");
					bCorrecto = false;
				}

				#endregion
			}

			// At level 4 an empty subpartida clears its error and leaves bCorrecto unchanged, so
			// it never causes a failure.
			if (iNivel >= 4)
			{
				#region Subartida

				if (!this.objZalvovexTextEditorCodigoSubpartida.Text.Trim().Equals(""))
				{
					// check 1 -> el campo subpartida debe existir en la bbdd (si ha sido informado)
					if (!PresuSub.Existe(this.objZalvovexTextEditorCodigoSubpartida.Text.Trim(),
						Comunicacion.BBDDOrathor.GetConexionPrincipal()))
					{
						this.objErrorProviderSubpartida.SetError(this.objZalvovexTextEditorCodigoSubpartida, "La subpartida introducida no existe");
						bCorrecto = false;
					}
					// check 2 -> subpartida debe existir pra la partida introducida
					else if (!PresuSub.Existe(this.objZalvovexTextEditorCodigoPromocion.Text.Trim(),
                        this.objZalvovexTextEditorCodigoPresupuesto.Text.Trim(),
                        this.objZalvovexTextEditorCodigoPartida.Text.Trim(),
						this.objZalvovexTextEditorCodigoSubpartida.Text.Trim(),
						Comunicacion.BBDDOrathor.GetConexionPrincipal()))
					{
						this.objErrorProviderSubpartida.SetError(this.objZalvovexTextEditorCodigoSubpartida, "La subpartida introducida existe pero no existe para la promoción, el presupuesto y la partida introducidas");
						bCorrecto = false;
					}
					else
						this.objErrorProviderSubpartida.SetError(this.objZalvovexTextEditorCodigoSubpartida, "");
				}
				else
				{
					// check 3 -> el campo subpartida no es obligatorio
					this.objErrorProviderSubpartida.SetError(this.objZalvovexTextEditorCodigoSubpartida, "");
				}

				#endregion
			}

			// The result is true only if no level reached set bCorrecto to false.
			return bCorrecto;
		}

		#endregion

		#region Eventos de la clase

		/// <summary>
		/// Lanzamos la busqueda para promociones
		/// </summary>
		private void objZalvovexButtonBusquedaPromocion_Click(object sender, System.EventArgs e)
		{
			// Both catch blocks show the error in a FormException dialog and leave the fields as
			// they were.
			try
			{
				DataTable dtPromociones = Busquedas.Promociones();

				// An empty result changes nothing. Otherwise only the first row is used, with
				// column 0 as the code and column 1 as the description.
				if (dtPromociones.Rows.Count > 0)
				{
					this.objZalvovexTextEditorCodigoPromocion.Text = Convert.ToString(dtPromociones.Rows[0][0]).Trim();
					this.objZalvovexTextEditorDescripcionPromocion.Text = Convert.ToString(dtPromociones.Rows[0][1]).Trim();
					// The error is cleared directly instead of revalidating, because the value
					// came from the search. Lower levels are not cleared here.
					this.objErrorProviderPromocion.SetError(this.objZalvovexTextEditorCodigoPromocion, "");
				}
			}
			catch (BrariTorException error)
			{
				FormException frmError = new FormException(error);
				frmError.ShowDialog();
			}
			catch (Exception error)
			{
				FormException frmError = new FormException(error);
				frmError.ShowDialog();
			}
		}

		/// <summary>
		/// Si el usuario excribe en la promocion seteamos su descripcion
		/// </summary>
		private void objZalvovexTextEditorCodigoPromocion_Leave(object sender, System.EventArgs e)
		{
			// On failure, LimpiarNivel(1) clears the promoción description and all lower fields,
			// but keeps the typed promoción code with its error icon so it can be corrected.
			if (ComprobacionesErrorProviderNivel(1))
				this.objZalvovexTextEditorDescripcionPromocion.Text = 
					Promocio.Descripcion(this.objZalvovexTextEditorCodigoPromocion.Text.Trim(), 
					Comunicacion.BBDDOrathor.GetConexionPrincipal());
			else
				LimpiarNivel(1);
		}

		/// <summary>
		/// Lanzamos la busqueda para presupuestos
		/// </summary>
		private void objZalvovexButtonBusquedaPresupuesto_Click(object sender, System.EventArgs e)
		{
			try
			{
				DataTable dtPresupuestos;

				// The type-filtered search is used when types were given, matching the check in
				// ComprobacionesErrorProviderNivel, so a picked presupuesto passes validation the
				// same way.
				if (aobjTipoGastoIngreso.Length > 0) 
				{
					dtPresupuestos = Busquedas.Presupuestos(this.objZalvovexTextEditorCodigoPromocion.Text.Trim(), aobjTipoGastoIngreso);
					
				}
				else
				{
					// The search is given the current promoción text as it is, even if that text
					// is empty or was not validated.
					dtPresupuestos = Busquedas.Presupuestos(this.objZalvovexTextEditorCodigoPromocion.Text.Trim());
				}
			
				if (dtPresupuestos.Rows.Count > 0)
				{
					this.objZalvovexTextEditorCodigoPresupuesto.Text = Convert.ToString(dtPresupuestos.Rows[0][0]).Trim();
					this.objZalvovexTextEditorDescripcionPresupuesto.Text = Convert.ToString(dtPresupuestos.Rows[0][1]).Trim();
					this.objErrorProviderPresupuesto.SetError(this.objZalvovexTextEditorCodigoPresupuesto, "");
				}
			}
			catch (BrariTorException error)
			{
				FormException frmError = new FormException(error);
				frmError.ShowDialog();
			}
			catch (Exception error)
			{
				FormException frmError = new FormException(error);
				frmError.ShowDialog();
			}
		}

		/// <summary>
		/// Si el usuario excribe en el presupuesto seteamos su descripcion
		/// </summary>
		private void objZalvovexTextEditorCodigoPresupuesto_Leave(object sender, System.EventArgs e)
		{
			// Validating level 2 rechecks the promoción too, so leaving this field also refreshes
			// the promoción error icon.
			if (ComprobacionesErrorProviderNivel(2))
				this.objZalvovexTextEditorDescripcionPresupuesto.Text =
					Presu.Descripcion(this.objZalvovexTextEditorCodigoPromocion.Text.Trim(),
					this.objZalvovexTextEditorCodigoPresupuesto.Text.Trim(), 
					Comunicacion.BBDDOrathor.GetConexionPrincipal());
			else
				LimpiarNivel(2);
		}

		/// <summary>
		/// Lanzamos la busqueda para partidas
		/// </summary>
		private void objZalvovexButtonBusquedaPartida_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The search is given the current promoción and presupuesto texts as they are,
				// without validating them first.
				DataTable dtPartidas = 
					Busquedas.Partidas(this.objZalvovexTextEditorCodigoPromocion.Text.Trim(), 
					this.objZalvovexTextEditorCodigoPresupuesto.Text.Trim());
			
				if (dtPartidas.Rows.Count > 0)
				{
					this.objZalvovexTextEditorCodigoPartida.Text = Convert.ToString(dtPartidas.Rows[0][0]).Trim();
					this.objZalvovexTextEditorDescripcionPartida.Text = Convert.ToString(dtPartidas.Rows[0][1]).Trim();
					this.objErrorProviderPartida.SetError(this.objZalvovexTextEditorCodigoPartida, "");
				}
			}
			catch (BrariTorException error)
			{
				FormException frmError = new FormException(error);
				frmError.ShowDialog();
			}
			catch (Exception error)
			{
				FormException frmError = new FormException(error);
				frmError.ShowDialog();
			}
		}

		/// <summary>
		/// Si el usuario excribe en la partida seteamos su descripcion
		/// </summary>
		private void objZalvovexTextEditorCodigoPartida_Leave(object sender, System.EventArgs e)
		{
			// Level 3 rechecks promoción and presupuesto before the partida. Any earlier failure
			// makes the whole call false, and LimpiarNivel(3) then clears the partida description
			// and the subpartida.
			if (ComprobacionesErrorProviderNivel(3))
				this.objZalvovexTextEditorDescripcionPartida.Text =
					Presu1.Descripcion(this.objZalvovexTextEditorCodigoPromocion.Text.Trim(),
					this.objZalvovexTextEditorCodigoPresupuesto.Text.Trim(),
					this.objZalvovexTextEditorCodigoPartida.Text.Trim(),
					Comunicacion.BBDDOrathor.GetConexionPrincipal());
			else
				LimpiarNivel(3);
		}

		/// <summary>
		/// Lanzamos la busqueda para subpartidas
		/// </summary>
		private void objZalvovexButtonBusquedaSubpartida_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The subpartida search is filtered by all three higher codes exactly as they are
				// typed.
				DataTable dtSubpartidas =
					Busquedas.Subpartidas(this.objZalvovexTextEditorCodigoPromocion.Text.Trim(),
					this.objZalvovexTextEditorCodigoPresupuesto.Text.Trim(),
					this.objZalvovexTextEditorCodigoPartida.Text.Trim());

				if (dtSubpartidas.Rows.Count > 0)
				{
					this.objZalvovexTextEditorCodigoSubpartida.Text = Convert.ToString(dtSubpartidas.Rows[0][0]).Trim();
					this.objZalvovexTextEditorDescripcionSubpartida.Text = Convert.ToString(dtSubpartidas.Rows[0][1]).Trim();
					this.objErrorProviderSubpartida.SetError(this.objZalvovexTextEditorCodigoSubpartida, "");
				}
			}
			catch (BrariTorException error)
			{
				FormException frmError = new FormException(error);
				frmError.ShowDialog();
			}
			catch (Exception error)
			{
				FormException frmError = new FormException(error);
				frmError.ShowDialog();
			}
		}

		/// <summary>
		/// Si el usuario excribe en la subpartida seteamos su descripcion
		/// </summary>
		private void objZalvovexTextEditorCodigoSubpartida_Leave(object sender, System.EventArgs e)
		{
			// Level 4 runs every check, so an empty subpartida still succeeds. The description
			// lookup then runs with an empty subpartida code.
			if (ComprobacionesErrorProviderNivel(4))
				this.objZalvovexTextEditorDescripcionSubpartida.Text =
					PresuSub.Descripcion(this.objZalvovexTextEditorCodigoPromocion.Text.Trim(), 
					this.objZalvovexTextEditorCodigoPresupuesto.Text.Trim(), 
					this.objZalvovexTextEditorCodigoPartida.Text.Trim(), 
					this.objZalvovexTextEditorCodigoSubpartida.Text.Trim(),
					Comunicacion.BBDDOrathor.GetConexionPrincipal());
			else
				LimpiarNivel(4);
		}

		/// <summary>
		/// Botón para confirmar la busqueda
		/// </summary>
		private void objZalvovexButtonAceptar_Click(object sender, System.EventArgs e)
		{
			// Recuperamos los valores que queremos devolver
			if (ComprobacionesErrorProviderNivel(4))
			{
				// Devolvemos los seleccionados
				DataTable dtDevolver = new DataTable();
				// The four string columns, in fixed order, form the contract for whatever reads
				// the table given to Busquedas.Mensaje.
				dtDevolver.Columns.Add("CodigoPromocion", Type.GetType("System.String"));
				dtDevolver.Columns.Add("CodigoPresupuesto", Type.GetType("System.String"));
				dtDevolver.Columns.Add("CodigoPartida", Type.GetType("System.String"));
				dtDevolver.Columns.Add("CodigoSubpartida", Type.GetType("System.String"));

				// Exactly one row is added, holding the trimmed codes; the subpartida value may be
				// an empty string.
				dtDevolver.Rows.Add(new object[] 
					{	this.objZalvovexTextEditorCodigoPromocion.Text.Trim(),
						this.objZalvovexTextEditorCodigoPresupuesto.Text.Trim(),
						this.objZalvovexTextEditorCodigoPartida.Text.Trim(),
						this.objZalvovexTextEditorCodigoSubpartida.Text.Trim()
					});

				// The ArrayList holds the form's Name first and the result table second.
				Busquedas.Mensaje(new ArrayList() { this.Name, dtDevolver });

				// Close runs only when all four levels pass. Otherwise the dialog stays open with
				// the error icons the check just set.
				this.Close();
			}
		}

		#endregion
	}
}
