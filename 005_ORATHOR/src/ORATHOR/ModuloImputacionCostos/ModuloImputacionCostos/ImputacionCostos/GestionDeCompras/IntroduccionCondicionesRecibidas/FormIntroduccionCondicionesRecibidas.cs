/*
 * Shows the purchase conditions stored in G7ProCon for one obra and one proveedor in an editable
 * grid, colours each row by article state, and saves the edits. The constructor calls
 * InitializeForm, which builds the query and sets up a ZalvovexGridSoloClass wrapper around the
 * grid. Refrescar and Confirmar both go through FormateoDatosGrilla, which checks the header
 * fields, rebuilds the grid and writes each row's state into the hidden EstadoArticulo column. The
 * cell-button, GridUpdateValue and AfterCellUpdate handlers read that column to decide which rows
 * may take values, and they copy some edited values to other rows. The bBloqueoAfterCellUpdate
 * flag stops those copies from setting off the copy logic again.
 */
using ORATHOR.Comunicacion;
using Zalvovex.Interfaces;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using VelvoRia.LogicaNegocio;
using System;
using System.Collections;
using System.Windows.Forms;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;
using System.Data;

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GestionDeCompras.IntroduccionCondicionesRecibidas
{
	/// <summary>
	/// Descripción breve de Formulario.
	/// </summary>
	public class FormIntroduccionCondicionesRecibidas : System.Windows.Forms.Form, IScreenId
	{
		private WelriTor.ZalvovexLabel zalvovexLabel1;
		private WelriTor.ZalvovexLabel zalvovexLabel2;
		private WelriTor.ZalvovexPanel zalvovexPanel1;
		private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;
		private WelriTor.ZalvovexButton objZalvovexButtonConfirmar;
		private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorCodigoProveedor;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoObra;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionObra;
		private WelriTor.ZalvovexButton objZalvovexButtonBusquedaObras;
		private WelriTor.ZalvovexButton objZalvovexButtonBusquedaProveedores;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNombreProveedor;
		private System.Windows.Forms.ErrorProvider objErrorProviderCodigoObra;
		private System.Windows.Forms.ErrorProvider objErrorProviderCodigoProveedor;
		private Zalvovex.Interfaces.ZalvovexGridSoloClass objZalvovexGridSoloClass;
		private WelriTor.ZalvovexWinGrid objZalvovexWinGrid_CondicionesRecibidas;
		private WelriTor.ZalvovexLabel objZalvovexLabelContratado;
		private WelriTor.ZalvovexUltraPictureBox objZalvovexUltraPictureBoxContratado;
		private WelriTor.ZalvovexLabel objZalvovexLabelAutorizado;
		private WelriTor.ZalvovexUltraPictureBox objZalvovexUltraPictureBoxAutorizado;
		private WelriTor.ZalvovexLabel objZalvovexLabelPropuesto;
		private WelriTor.ZalvovexUltraPictureBox objZalvovexUltraPictureBoxPropuesto;
		private WelriTor.ZalvovexLabel objZalvovexLabelRecibidoPrecio;
		private WelriTor.ZalvovexUltraPictureBox objZalvovexUltraPictureBoxRecibidoPrecio;
		private WelriTor.ZalvovexLabel objZalvovexLabelPedidoPrecio;
		private WelriTor.ZalvovexUltraPictureBox objZalvovexUltraPictureBoxPedidoPrecio;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Set to true only while AfterCellUpdate writes into grid cells, so that the
		/// AfterCellUpdate raised by each of those writes returns at once instead of running the
		/// copy loops again.
		/// </summary>
		private bool bBloqueoAfterCellUpdate = false;
		/// <summary>
		/// Article filter passed to InitializeForm on every refresh. The constructor sets it to
		/// empty and no other code here changes it, so queries have no article condition and the
		/// article search in Confirmar is skipped.
		/// </summary>
		private string codArticulo;
		/// <summary>
		/// Company of the current user, set in the constructor; it is passed to the obra search and
		/// to the article state lookup in FormateoDatosGrilla.
		/// </summary>
		private string empresa;
		/// <summary>
		/// Refilled with the current user's roles each time InitializeForm runs.
		/// </summary>
		private VelvoRia.Core.BusinessContainer<VelvoRia.Core.Seguridad.RolOrathor> roles;
		//ERROR AL INTRODUCIR LOS DATOS EN EL GRID
		private System.Windows.Forms.ErrorProvider objErrorProviderGrid;
		/// <summary>
		/// Created on first use by GetCore and reused after that.
		/// </summary>
		private VelvoRia.Core.ICore objCore;

		/// <summary>
		/// Constructor por defecto
		/// </summary>
		public FormIntroduccionCondicionesRecibidas()
		{
			//
			// Necesario para admitir el Diseñador de Windows Forms
			//
			InitializeComponent();
			// Runs before the language pass and before empresa and codArticulo are set. At this
			// point the obra text is empty and the proveedor value is null, so the first query
			// uses those values.
			InitializeForm(string.Empty);

			// Uses the same screen id that InitializeForm later gives the grid as IdFormulario,
			// together with the user's language.
			Regionalizar.recorrerControles(this, "0700136", DatosUser.Idioma);
			// Runs once here; each call would add the screen id to the title again.
			this.setScreenId();

			codArticulo = string.Empty;
			empresa = BrariTor.DatosUserGeneral.Empresa;

		}

		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns the three ErrorProviders, which were created with it in
			// InitializeComponent, so disposing it also releases them.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormIntroduccionCondicionesRecibidas));
			this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
			this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorCodigoObra = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexButtonBusquedaObras = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonBusquedaProveedores = new WelriTor.ZalvovexButton();
			this.zalvovexPanel1 = new WelriTor.ZalvovexPanel();
			this.objZalvovexNumericEditorCodigoProveedor = new WelriTor.ZalvovexNumericEditor();
			this.objZalvovexTextEditorNombreProveedor = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorDescripcionObra = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
			this.objErrorProviderCodigoObra = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderCodigoProveedor = new System.Windows.Forms.ErrorProvider(this.components);
			this.objZalvovexWinGrid_CondicionesRecibidas = new WelriTor.ZalvovexWinGrid();
			this.objZalvovexLabelContratado = new WelriTor.ZalvovexLabel();
			this.objZalvovexUltraPictureBoxContratado = new WelriTor.ZalvovexUltraPictureBox();
			this.objZalvovexLabelAutorizado = new WelriTor.ZalvovexLabel();
			this.objZalvovexUltraPictureBoxAutorizado = new WelriTor.ZalvovexUltraPictureBox();
			this.objZalvovexLabelPropuesto = new WelriTor.ZalvovexLabel();
			this.objZalvovexUltraPictureBoxPropuesto = new WelriTor.ZalvovexUltraPictureBox();
			this.objZalvovexLabelRecibidoPrecio = new WelriTor.ZalvovexLabel();
			this.objZalvovexUltraPictureBoxRecibidoPrecio = new WelriTor.ZalvovexUltraPictureBox();
			this.objZalvovexLabelPedidoPrecio = new WelriTor.ZalvovexLabel();
			this.objZalvovexUltraPictureBoxPedidoPrecio = new WelriTor.ZalvovexUltraPictureBox();
			this.objErrorProviderGrid = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).BeginInit();
			this.zalvovexPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigoProveedor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombreProveedor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoObra)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoProveedor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_CondicionesRecibidas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// zalvovexLabel1
			// 
			this.zalvovexLabel1.Clave = false;
			this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel1.Location = new System.Drawing.Point(8, 8);
			this.zalvovexLabel1.ModificableDiseño = true;
			this.zalvovexLabel1.ModificableHabilitado = true;
			this.zalvovexLabel1.ModificableVisible = true;
			this.zalvovexLabel1.Name = "zalvovexLabel1";
			this.zalvovexLabel1.ZalvovexVisible = true;
			this.zalvovexLabel1.Size = new System.Drawing.Size(56, 14);
			this.zalvovexLabel1.SoloLectura = false;
			this.zalvovexLabel1.TabIndex = 0;
			this.zalvovexLabel1.Text = "Obra";
			// 
			// zalvovexLabel2
			// 
			this.zalvovexLabel2.Clave = false;
			this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel2.Location = new System.Drawing.Point(8, 38);
			this.zalvovexLabel2.ModificableDiseño = true;
			this.zalvovexLabel2.ModificableHabilitado = true;
			this.zalvovexLabel2.ModificableVisible = true;
			this.zalvovexLabel2.Name = "zalvovexLabel2";
			this.zalvovexLabel2.ZalvovexVisible = true;
			this.zalvovexLabel2.Size = new System.Drawing.Size(56, 14);
			this.zalvovexLabel2.SoloLectura = false;
			this.zalvovexLabel2.TabIndex = 1;
			this.zalvovexLabel2.Text = "Proveedor";
			// 
			// objZalvovexTextEditorCodigoObra
			// 
			this.objZalvovexTextEditorCodigoObra.Clave = false;
			this.objZalvovexTextEditorCodigoObra.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigoObra.Location = new System.Drawing.Point(66, 5);
			this.objZalvovexTextEditorCodigoObra.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigoObra.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigoObra.ModificableVisible = false;
			this.objZalvovexTextEditorCodigoObra.Name = "objZalvovexTextEditorCodigoObra";
			this.objZalvovexTextEditorCodigoObra.ZalvovexVisible = true;
			this.objZalvovexTextEditorCodigoObra.Size = new System.Drawing.Size(48, 21);
			this.objZalvovexTextEditorCodigoObra.SoloLectura = false;
			this.objZalvovexTextEditorCodigoObra.TabIndex = 0;
			this.objZalvovexTextEditorCodigoObra.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorCodigoObra_ValueChanged);
			this.objZalvovexTextEditorCodigoObra.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoObra_Leave);
			// 
			// objZalvovexButtonBusquedaObras
			// 
			this.objZalvovexButtonBusquedaObras.Clave = false;
			this.objZalvovexButtonBusquedaObras.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBusquedaObras.Location = new System.Drawing.Point(116, 5);
			this.objZalvovexButtonBusquedaObras.ModificableDiseño = true;
			this.objZalvovexButtonBusquedaObras.ModificableHabilitado = true;
			this.objZalvovexButtonBusquedaObras.ModificableVisible = true;
			this.objZalvovexButtonBusquedaObras.Name = "objZalvovexButtonBusquedaObras";
			this.objZalvovexButtonBusquedaObras.ZalvovexVisible = true;
			this.objZalvovexButtonBusquedaObras.Size = new System.Drawing.Size(24, 21);
			this.objZalvovexButtonBusquedaObras.SoloLectura = false;
			this.objZalvovexButtonBusquedaObras.TabIndex = 1;
			this.objZalvovexButtonBusquedaObras.Text = "B";
			this.objZalvovexButtonBusquedaObras.Click += new System.EventHandler(this.objZalvovexButtonBusquedaObras_Click);
			// 
			// objZalvovexButtonBusquedaProveedores
			// 
			this.objZalvovexButtonBusquedaProveedores.Clave = false;
			this.objZalvovexButtonBusquedaProveedores.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBusquedaProveedores.Location = new System.Drawing.Point(116, 35);
			this.objZalvovexButtonBusquedaProveedores.ModificableDiseño = true;
			this.objZalvovexButtonBusquedaProveedores.ModificableHabilitado = true;
			this.objZalvovexButtonBusquedaProveedores.ModificableVisible = true;
			this.objZalvovexButtonBusquedaProveedores.Name = "objZalvovexButtonBusquedaProveedores";
			this.objZalvovexButtonBusquedaProveedores.ZalvovexVisible = true;
			this.objZalvovexButtonBusquedaProveedores.Size = new System.Drawing.Size(24, 21);
			this.objZalvovexButtonBusquedaProveedores.SoloLectura = false;
			this.objZalvovexButtonBusquedaProveedores.TabIndex = 3;
			this.objZalvovexButtonBusquedaProveedores.Text = "B";
			this.objZalvovexButtonBusquedaProveedores.Click += new System.EventHandler(this.objZalvovexButtonBusquedaProveedores_Click);
			// 
			// zalvovexPanel1
			// 
			this.zalvovexPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.zalvovexPanel1.Clave = false;
			this.zalvovexPanel1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexPanel1.Controls.Add(this.objZalvovexNumericEditorCodigoProveedor);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorNombreProveedor);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorDescripcionObra);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorCodigoObra);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexButtonBusquedaProveedores);
			this.zalvovexPanel1.Controls.Add(this.zalvovexLabel1);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexButtonBusquedaObras);
			this.zalvovexPanel1.Controls.Add(this.zalvovexLabel2);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexButtonConfirmar);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexButtonRefrescar);
			this.zalvovexPanel1.Location = new System.Drawing.Point(8, 8);
			this.zalvovexPanel1.ModificableDiseño = true;
			this.zalvovexPanel1.ModificableHabilitado = true;
			this.zalvovexPanel1.ModificableVisible = false;
			this.zalvovexPanel1.Name = "zalvovexPanel1";
			this.zalvovexPanel1.ZalvovexVisible = true;
			this.zalvovexPanel1.Size = new System.Drawing.Size(744, 64);
			this.zalvovexPanel1.SoloLectura = false;
			this.zalvovexPanel1.TabIndex = 6;
			// 
			// objZalvovexNumericEditorCodigoProveedor
			// 
			this.objZalvovexNumericEditorCodigoProveedor.Clave = false;
			this.objZalvovexNumericEditorCodigoProveedor.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorCodigoProveedor.Location = new System.Drawing.Point(66, 35);
			this.objZalvovexNumericEditorCodigoProveedor.MaxValue = 99999;
			this.objZalvovexNumericEditorCodigoProveedor.MinValue = 0;
			this.objZalvovexNumericEditorCodigoProveedor.ModificableDiseño = true;
			this.objZalvovexNumericEditorCodigoProveedor.ModificableHabilitado = true;
			this.objZalvovexNumericEditorCodigoProveedor.ModificableVisible = true;
			this.objZalvovexNumericEditorCodigoProveedor.Name = "objZalvovexNumericEditorCodigoProveedor";
			this.objZalvovexNumericEditorCodigoProveedor.Nullable = true;
			this.objZalvovexNumericEditorCodigoProveedor.PromptChar = ' ';
			this.objZalvovexNumericEditorCodigoProveedor.ZalvovexVisible = true;
			this.objZalvovexNumericEditorCodigoProveedor.Size = new System.Drawing.Size(48, 21);
			this.objZalvovexNumericEditorCodigoProveedor.SoloLectura = false;
			this.objZalvovexNumericEditorCodigoProveedor.TabIndex = 2;
			this.objZalvovexNumericEditorCodigoProveedor.Value = null;
			this.objZalvovexNumericEditorCodigoProveedor.ValueChanged += new System.EventHandler(this.objZalvovexNumericEditorCodigoProveedor_ValueChanged);
			this.objZalvovexNumericEditorCodigoProveedor.Leave += new System.EventHandler(this.objZalvovexNumericEditorCodigoProveedor_Leave);
			// 
			// objZalvovexTextEditorNombreProveedor
			// 
			this.objZalvovexTextEditorNombreProveedor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexTextEditorNombreProveedor.Clave = false;
			this.objZalvovexTextEditorNombreProveedor.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorNombreProveedor.Enabled = false;
			this.objZalvovexTextEditorNombreProveedor.Location = new System.Drawing.Point(148, 35);
			this.objZalvovexTextEditorNombreProveedor.ModificableDiseño = true;
			this.objZalvovexTextEditorNombreProveedor.ModificableHabilitado = true;
			this.objZalvovexTextEditorNombreProveedor.ModificableVisible = false;
			this.objZalvovexTextEditorNombreProveedor.Name = "objZalvovexTextEditorNombreProveedor";
			this.objZalvovexTextEditorNombreProveedor.ZalvovexVisible = true;
			this.objZalvovexTextEditorNombreProveedor.Size = new System.Drawing.Size(363, 21);
			this.objZalvovexTextEditorNombreProveedor.SoloLectura = false;
			this.objZalvovexTextEditorNombreProveedor.TabIndex = 7;
			// 
			// objZalvovexTextEditorDescripcionObra
			// 
			this.objZalvovexTextEditorDescripcionObra.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexTextEditorDescripcionObra.Clave = false;
			this.objZalvovexTextEditorDescripcionObra.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionObra.Enabled = false;
			this.objZalvovexTextEditorDescripcionObra.Location = new System.Drawing.Point(148, 5);
			this.objZalvovexTextEditorDescripcionObra.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionObra.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionObra.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionObra.Name = "objZalvovexTextEditorDescripcionObra";
			this.objZalvovexTextEditorDescripcionObra.ZalvovexVisible = true;
			this.objZalvovexTextEditorDescripcionObra.Size = new System.Drawing.Size(363, 21);
			this.objZalvovexTextEditorDescripcionObra.SoloLectura = false;
			this.objZalvovexTextEditorDescripcionObra.TabIndex = 6;
			// 
			// objZalvovexButtonConfirmar
			// 
			this.objZalvovexButtonConfirmar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexButtonConfirmar.Clave = false;
			this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(650, 31);
			this.objZalvovexButtonConfirmar.ModificableDiseño = true;
			this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
			this.objZalvovexButtonConfirmar.ModificableVisible = true;
			this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
			this.objZalvovexButtonConfirmar.ZalvovexVisible = true;
			this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(84, 23);
			this.objZalvovexButtonConfirmar.SoloLectura = false;
			this.objZalvovexButtonConfirmar.TabIndex = 6;
			this.objZalvovexButtonConfirmar.Text = "Confirmar";
			this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
			// 
			// objZalvovexButtonRefrescar
			// 
			this.objZalvovexButtonRefrescar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexButtonRefrescar.Clave = false;
			this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(649, 3);
			this.objZalvovexButtonRefrescar.ModificableDiseño = true;
			this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
			this.objZalvovexButtonRefrescar.ModificableVisible = true;
			this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
			this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
			this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(85, 23);
			this.objZalvovexButtonRefrescar.SoloLectura = false;
			this.objZalvovexButtonRefrescar.TabIndex = 5;
			this.objZalvovexButtonRefrescar.Text = "Refrescar";
			this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
			// 
			// objErrorProviderCodigoObra
			// 
			this.objErrorProviderCodigoObra.ContainerControl = this;
			// 
			// objErrorProviderCodigoProveedor
			// 
			this.objErrorProviderCodigoProveedor.ContainerControl = this;
			// 
			// objZalvovexWinGrid_CondicionesRecibidas
			// 
			this.objZalvovexWinGrid_CondicionesRecibidas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexWinGrid_CondicionesRecibidas.Clave = false;
			this.objZalvovexWinGrid_CondicionesRecibidas.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGrid_CondicionesRecibidas.Location = new System.Drawing.Point(8, 80);
			this.objZalvovexWinGrid_CondicionesRecibidas.ModificableDiseño = true;
			this.objZalvovexWinGrid_CondicionesRecibidas.ModificableHabilitado = true;
			this.objZalvovexWinGrid_CondicionesRecibidas.ModificableVisible = false;
			this.objZalvovexWinGrid_CondicionesRecibidas.Name = "objZalvovexWinGrid_CondicionesRecibidas";
			this.objZalvovexWinGrid_CondicionesRecibidas.ZalvovexVisible = true;
			this.objZalvovexWinGrid_CondicionesRecibidas.Size = new System.Drawing.Size(765, 456);
			this.objZalvovexWinGrid_CondicionesRecibidas.SoloLectura = false;
			this.objZalvovexWinGrid_CondicionesRecibidas.TabIndex = 4;
			this.objZalvovexWinGrid_CondicionesRecibidas.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGrid_CondicionesRecibidas.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGrid_CondicionesRecibidas_ClickCellButton);
			this.objZalvovexWinGrid_CondicionesRecibidas.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.objZalvovexWinGrid_CondicionesRecibidas_BeforeCellUpdate);
			this.objZalvovexWinGrid_CondicionesRecibidas.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGrid_CondicionesRecibidas_AfterCellUpdate);
			// 
			// objZalvovexLabelContratado
			// 
			this.objZalvovexLabelContratado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.objZalvovexLabelContratado.Clave = false;
			this.objZalvovexLabelContratado.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelContratado.Location = new System.Drawing.Point(624, 544);
			this.objZalvovexLabelContratado.ModificableDiseño = true;
			this.objZalvovexLabelContratado.ModificableHabilitado = true;
			this.objZalvovexLabelContratado.ModificableVisible = true;
			this.objZalvovexLabelContratado.Name = "objZalvovexLabelContratado";
			this.objZalvovexLabelContratado.ZalvovexVisible = true;
			this.objZalvovexLabelContratado.Size = new System.Drawing.Size(91, 14);
			this.objZalvovexLabelContratado.SoloLectura = false;
			this.objZalvovexLabelContratado.TabIndex = 44;
			this.objZalvovexLabelContratado.Text = "Contratado";
			// 
			// objZalvovexUltraPictureBoxContratado
			// 
			this.objZalvovexUltraPictureBoxContratado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.objZalvovexUltraPictureBoxContratado.BorderShadowColor = System.Drawing.Color.Empty;
			this.objZalvovexUltraPictureBoxContratado.Clave = false;
			this.objZalvovexUltraPictureBoxContratado.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexUltraPictureBoxContratado.Location = new System.Drawing.Point(584, 544);
			this.objZalvovexUltraPictureBoxContratado.ModificableDiseño = true;
			this.objZalvovexUltraPictureBoxContratado.ModificableHabilitado = true;
			this.objZalvovexUltraPictureBoxContratado.ModificableVisible = true;
			this.objZalvovexUltraPictureBoxContratado.Name = "objZalvovexUltraPictureBoxContratado";
			this.objZalvovexUltraPictureBoxContratado.ZalvovexVisible = true;
			this.objZalvovexUltraPictureBoxContratado.Size = new System.Drawing.Size(36, 14);
			this.objZalvovexUltraPictureBoxContratado.SoloLectura = false;
			this.objZalvovexUltraPictureBoxContratado.TabIndex = 43;
			// 
			// objZalvovexLabelAutorizado
			// 
			this.objZalvovexLabelAutorizado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.objZalvovexLabelAutorizado.Clave = false;
			this.objZalvovexLabelAutorizado.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelAutorizado.Location = new System.Drawing.Point(480, 544);
			this.objZalvovexLabelAutorizado.ModificableDiseño = true;
			this.objZalvovexLabelAutorizado.ModificableHabilitado = true;
			this.objZalvovexLabelAutorizado.ModificableVisible = true;
			this.objZalvovexLabelAutorizado.Name = "objZalvovexLabelAutorizado";
			this.objZalvovexLabelAutorizado.ZalvovexVisible = true;
			this.objZalvovexLabelAutorizado.Size = new System.Drawing.Size(91, 14);
			this.objZalvovexLabelAutorizado.SoloLectura = false;
			this.objZalvovexLabelAutorizado.TabIndex = 42;
			this.objZalvovexLabelAutorizado.Text = "Autorizado";
			// 
			// objZalvovexUltraPictureBoxAutorizado
			// 
			this.objZalvovexUltraPictureBoxAutorizado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.objZalvovexUltraPictureBoxAutorizado.BorderShadowColor = System.Drawing.Color.Empty;
			this.objZalvovexUltraPictureBoxAutorizado.Clave = false;
			this.objZalvovexUltraPictureBoxAutorizado.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexUltraPictureBoxAutorizado.Location = new System.Drawing.Point(440, 544);
			this.objZalvovexUltraPictureBoxAutorizado.ModificableDiseño = true;
			this.objZalvovexUltraPictureBoxAutorizado.ModificableHabilitado = true;
			this.objZalvovexUltraPictureBoxAutorizado.ModificableVisible = true;
			this.objZalvovexUltraPictureBoxAutorizado.Name = "objZalvovexUltraPictureBoxAutorizado";
			this.objZalvovexUltraPictureBoxAutorizado.ZalvovexVisible = true;
			this.objZalvovexUltraPictureBoxAutorizado.Size = new System.Drawing.Size(36, 14);
			this.objZalvovexUltraPictureBoxAutorizado.SoloLectura = false;
			this.objZalvovexUltraPictureBoxAutorizado.TabIndex = 41;
			// 
			// objZalvovexLabelPropuesto
			// 
			this.objZalvovexLabelPropuesto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.objZalvovexLabelPropuesto.Clave = false;
			this.objZalvovexLabelPropuesto.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelPropuesto.Location = new System.Drawing.Point(336, 544);
			this.objZalvovexLabelPropuesto.ModificableDiseño = true;
			this.objZalvovexLabelPropuesto.ModificableHabilitado = true;
			this.objZalvovexLabelPropuesto.ModificableVisible = true;
			this.objZalvovexLabelPropuesto.Name = "objZalvovexLabelPropuesto";
			this.objZalvovexLabelPropuesto.ZalvovexVisible = true;
			this.objZalvovexLabelPropuesto.Size = new System.Drawing.Size(91, 14);
			this.objZalvovexLabelPropuesto.SoloLectura = false;
			this.objZalvovexLabelPropuesto.TabIndex = 40;
			this.objZalvovexLabelPropuesto.Text = "Propuesto";
			// 
			// objZalvovexUltraPictureBoxPropuesto
			// 
			this.objZalvovexUltraPictureBoxPropuesto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.objZalvovexUltraPictureBoxPropuesto.BorderShadowColor = System.Drawing.Color.Empty;
			this.objZalvovexUltraPictureBoxPropuesto.Clave = false;
			this.objZalvovexUltraPictureBoxPropuesto.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexUltraPictureBoxPropuesto.Location = new System.Drawing.Point(296, 544);
			this.objZalvovexUltraPictureBoxPropuesto.ModificableDiseño = true;
			this.objZalvovexUltraPictureBoxPropuesto.ModificableHabilitado = true;
			this.objZalvovexUltraPictureBoxPropuesto.ModificableVisible = true;
			this.objZalvovexUltraPictureBoxPropuesto.Name = "objZalvovexUltraPictureBoxPropuesto";
			this.objZalvovexUltraPictureBoxPropuesto.ZalvovexVisible = true;
			this.objZalvovexUltraPictureBoxPropuesto.Size = new System.Drawing.Size(36, 14);
			this.objZalvovexUltraPictureBoxPropuesto.SoloLectura = false;
			this.objZalvovexUltraPictureBoxPropuesto.TabIndex = 39;
			// 
			// objZalvovexLabelRecibidoPrecio
			// 
			this.objZalvovexLabelRecibidoPrecio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.objZalvovexLabelRecibidoPrecio.Clave = false;
			this.objZalvovexLabelRecibidoPrecio.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelRecibidoPrecio.Location = new System.Drawing.Point(192, 544);
			this.objZalvovexLabelRecibidoPrecio.ModificableDiseño = true;
			this.objZalvovexLabelRecibidoPrecio.ModificableHabilitado = true;
			this.objZalvovexLabelRecibidoPrecio.ModificableVisible = true;
			this.objZalvovexLabelRecibidoPrecio.Name = "objZalvovexLabelRecibidoPrecio";
			this.objZalvovexLabelRecibidoPrecio.ZalvovexVisible = true;
			this.objZalvovexLabelRecibidoPrecio.Size = new System.Drawing.Size(91, 14);
			this.objZalvovexLabelRecibidoPrecio.SoloLectura = false;
			this.objZalvovexLabelRecibidoPrecio.TabIndex = 38;
			this.objZalvovexLabelRecibidoPrecio.Text = "Recibido precio";
			// 
			// objZalvovexUltraPictureBoxRecibidoPrecio
			// 
			this.objZalvovexUltraPictureBoxRecibidoPrecio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.objZalvovexUltraPictureBoxRecibidoPrecio.BorderShadowColor = System.Drawing.Color.Empty;
			this.objZalvovexUltraPictureBoxRecibidoPrecio.Clave = false;
			this.objZalvovexUltraPictureBoxRecibidoPrecio.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexUltraPictureBoxRecibidoPrecio.Location = new System.Drawing.Point(152, 544);
			this.objZalvovexUltraPictureBoxRecibidoPrecio.ModificableDiseño = true;
			this.objZalvovexUltraPictureBoxRecibidoPrecio.ModificableHabilitado = true;
			this.objZalvovexUltraPictureBoxRecibidoPrecio.ModificableVisible = true;
			this.objZalvovexUltraPictureBoxRecibidoPrecio.Name = "objZalvovexUltraPictureBoxRecibidoPrecio";
			this.objZalvovexUltraPictureBoxRecibidoPrecio.ZalvovexVisible = true;
			this.objZalvovexUltraPictureBoxRecibidoPrecio.Size = new System.Drawing.Size(36, 14);
			this.objZalvovexUltraPictureBoxRecibidoPrecio.SoloLectura = false;
			this.objZalvovexUltraPictureBoxRecibidoPrecio.TabIndex = 37;
			// 
			// objZalvovexLabelPedidoPrecio
			// 
			this.objZalvovexLabelPedidoPrecio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.objZalvovexLabelPedidoPrecio.Clave = false;
			this.objZalvovexLabelPedidoPrecio.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelPedidoPrecio.Location = new System.Drawing.Point(48, 544);
			this.objZalvovexLabelPedidoPrecio.ModificableDiseño = true;
			this.objZalvovexLabelPedidoPrecio.ModificableHabilitado = true;
			this.objZalvovexLabelPedidoPrecio.ModificableVisible = true;
			this.objZalvovexLabelPedidoPrecio.Name = "objZalvovexLabelPedidoPrecio";
			this.objZalvovexLabelPedidoPrecio.ZalvovexVisible = true;
			this.objZalvovexLabelPedidoPrecio.Size = new System.Drawing.Size(91, 14);
			this.objZalvovexLabelPedidoPrecio.SoloLectura = false;
			this.objZalvovexLabelPedidoPrecio.TabIndex = 36;
			this.objZalvovexLabelPedidoPrecio.Text = "Pedido precio";
			// 
			// objZalvovexUltraPictureBoxPedidoPrecio
			// 
			this.objZalvovexUltraPictureBoxPedidoPrecio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.objZalvovexUltraPictureBoxPedidoPrecio.BorderShadowColor = System.Drawing.Color.Empty;
			this.objZalvovexUltraPictureBoxPedidoPrecio.Clave = false;
			this.objZalvovexUltraPictureBoxPedidoPrecio.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexUltraPictureBoxPedidoPrecio.Location = new System.Drawing.Point(8, 544);
			this.objZalvovexUltraPictureBoxPedidoPrecio.ModificableDiseño = true;
			this.objZalvovexUltraPictureBoxPedidoPrecio.ModificableHabilitado = true;
			this.objZalvovexUltraPictureBoxPedidoPrecio.ModificableVisible = true;
			this.objZalvovexUltraPictureBoxPedidoPrecio.Name = "objZalvovexUltraPictureBoxPedidoPrecio";
			this.objZalvovexUltraPictureBoxPedidoPrecio.ZalvovexVisible = true;
			this.objZalvovexUltraPictureBoxPedidoPrecio.Size = new System.Drawing.Size(36, 14);
			this.objZalvovexUltraPictureBoxPedidoPrecio.SoloLectura = false;
			this.objZalvovexUltraPictureBoxPedidoPrecio.TabIndex = 35;
			// 
			// objErrorProviderGrid
			// 
			this.objErrorProviderGrid.ContainerControl = this;
			// 
			// FormIntroduccionCondicionesRecibidas
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(792, 566);
			this.Controls.Add(this.objZalvovexLabelContratado);
			this.Controls.Add(this.objZalvovexUltraPictureBoxContratado);
			this.Controls.Add(this.objZalvovexLabelAutorizado);
			this.Controls.Add(this.objZalvovexUltraPictureBoxAutorizado);
			this.Controls.Add(this.objZalvovexLabelPropuesto);
			this.Controls.Add(this.objZalvovexUltraPictureBoxPropuesto);
			this.Controls.Add(this.objZalvovexLabelRecibidoPrecio);
			this.Controls.Add(this.objZalvovexUltraPictureBoxRecibidoPrecio);
			this.Controls.Add(this.objZalvovexLabelPedidoPrecio);
			this.Controls.Add(this.objZalvovexUltraPictureBoxPedidoPrecio);
			this.Controls.Add(this.objZalvovexWinGrid_CondicionesRecibidas);
			this.Controls.Add(this.zalvovexPanel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormIntroduccionCondicionesRecibidas";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Introducción de Condiciones Recibidas";
			this.Load += new System.EventHandler(this.FormIntroduccionCondicionesRecibidas_Load);
			this.Closed += new System.EventHandler(this.FormIntroduccionCondicionesRecibidas_Closed);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).EndInit();
			this.zalvovexPanel1.ResumeLayout(false);
			this.zalvovexPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigoProveedor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombreProveedor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoObra)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoProveedor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_CondicionesRecibidas)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Builds the SELECT on G7ProCon from the header fields and the optional article, then
		/// creates a new grid wrapper that replaces any earlier one. It sets up columns, role, edit
		/// buttons and formats on that wrapper and loads the rows.
		/// </summary>
		private void InitializeForm(string articulo)
		{
			// Header error icons sit to the left of their editors with 2 pixels of padding; the
			// grid's icon goes at its top right.
			this.objErrorProviderCodigoObra.SetIconAlignment(this.objZalvovexTextEditorCodigoObra, ErrorIconAlignment.MiddleLeft);
			this.objErrorProviderCodigoObra.SetIconPadding(this.objZalvovexTextEditorCodigoObra, 2);
			this.objErrorProviderCodigoProveedor.SetIconAlignment(this.objZalvovexNumericEditorCodigoProveedor, ErrorIconAlignment.MiddleLeft);
			this.objErrorProviderCodigoProveedor.SetIconPadding(this.objZalvovexNumericEditorCodigoProveedor, 2);

			this.objErrorProviderGrid.SetIconAlignment(this.objZalvovexWinGrid_CondicionesRecibidas, ErrorIconAlignment.TopRight);
			this.objErrorProviderGrid.SetIconPadding(this.objZalvovexWinGrid_CondicionesRecibidas, 2);

			// The legend boxes get the same appearances that FormateoDatosGrilla applies to rows,
			// so each legend colour matches the rows in that state.
			this.objZalvovexUltraPictureBoxPedidoPrecio.Appearance = VelvoRia.LogicaNegocio.Apariencias.GetApariencia(VelvoRia.LogicaNegocio.Enumerados.EstadoArticulo.PedidoPrecio);
			this.objZalvovexUltraPictureBoxRecibidoPrecio.Appearance = VelvoRia.LogicaNegocio.Apariencias.GetApariencia(VelvoRia.LogicaNegocio.Enumerados.EstadoArticulo.RecibidoPrecio);
			this.objZalvovexUltraPictureBoxPropuesto.Appearance = VelvoRia.LogicaNegocio.Apariencias.GetApariencia(VelvoRia.LogicaNegocio.Enumerados.EstadoArticulo.Propuesto);
			this.objZalvovexUltraPictureBoxAutorizado.Appearance = VelvoRia.LogicaNegocio.Apariencias.GetApariencia(VelvoRia.LogicaNegocio.Enumerados.EstadoArticulo.Autorizado);
			this.objZalvovexUltraPictureBoxContratado.Appearance = VelvoRia.LogicaNegocio.Apariencias.GetApariencia(VelvoRia.LogicaNegocio.Enumerados.EstadoArticulo.Contratado);

			DataSet objDataSet = new DataSet();

			Zalvovex.BasesDatos.BBDD objBBDD = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();

			// The column names selected here are the keys that InsertarColumnaGrid uses below.
			// DescripcionArticulo and EstadoArticulo are not selected and are set up later as
			// external columns.
			string strConsulta = "SELECT ObrCod," +
				"PrRCod," +
				"EmibCod," +
				"FeRecepc," +
				"ArtCod," +
				"Unidades," +
				"Precio," +
				"Descuent," +
				"FPCod," +
				"Iva," +
				"Retencio," +
				"AvalAcep," +
				"Aval," +
				"DiasEntr," +
				"PosObser " +
				"FROM G7ProCon WHERE ";

			// The article condition is added only when an article is given, with a trailing AND so
			// the obra condition follows it. With "A1" the text becomes "... WHERE <ArtCod> AND
			// <ObrCod> AND <PrRCod> AND <FePetici>"; with an empty article it starts at <ObrCod>.
			if (!articulo.Equals(string.Empty))
			{
				strConsulta = strConsulta + objBBDD.SQL.TratarCadena("ArtCod", articulo) + " AND ";
			}

			// The obra code is trimmed first; the proveedor value is passed as it is and may be
			// null. The last condition on FePetici is built by NoNuloFecha.
			strConsulta = strConsulta + objBBDD.SQL.TratarCadena("ObrCod", this.objZalvovexTextEditorCodigoObra.Text.Trim()) + " AND " 
				+ objBBDD.SQL.TratarNumero("PrRCod", this.objZalvovexNumericEditorCodigoProveedor.Value)
				+ " AND " + objBBDD.SQL.NoNuloFecha("FePetici");

			// Row deletion and insertion are turned off. inicializarEventos runs before this form
			// subscribes to GridUpdateValue.
			this.objZalvovexGridSoloClass = new ZalvovexGridSoloClass(ref this.objZalvovexWinGrid_CondicionesRecibidas, strConsulta, ref objDataSet, false, objBBDD, new string[] { "G7ProCon" });
			this.objZalvovexGridSoloClass.setPermitirBorradoFilas(false);
			this.objZalvovexGridSoloClass.setPermitirInsercionFilas(false);
			this.objZalvovexGridSoloClass.inicializarEventos();
			this.objZalvovexGridSoloClass.GridUpdateValue += new ZalvovexGridBaseClass.GridUpdateValueEventHandler(objZalvovexGridSoloClass_GridUpdateValue);

			// Column keys must match the selected field names so that the data binds to these
			// columns. Only the display captions here are shown to the user.
			this.objZalvovexGridSoloClass.InsertarColumnaGrid("ObrCod", "Obra", 70, 50, 140, 5, false, true, false, "Derecha", 0);
			this.objZalvovexGridSoloClass.InsertarColumnaGrid("PrRCod", "Proveedor", 70, 50, 190, 5, false, true, false, "Derecha", 0);
			this.objZalvovexGridSoloClass.InsertarColumnaGrid("EmIBCod", "Empresa", 70, 50, 160, 10, false, true, false, "Derecha", 0);
			this.objZalvovexGridSoloClass.InsertarColumnaGrid("FeRecepc", "F.Recepcion", 70, 50, 160, 10, false, true, false, "Derecha", 0);
			this.objZalvovexGridSoloClass.InsertarColumnaGrid("ArtCod", "Artículo", 100, 50, 160, 15, false, true, true, "Izquierda", 0);
			this.objZalvovexGridSoloClass.InsertarColumnaGrid("DescripcionArticulo", "D. Artículo", 200, 50, 300, 40, false, false, true, "Izquierda", 0);
			this.objZalvovexGridSoloClass.InsertarColumnaGrid("Unidades", "Unidades", 100, 50, 240, 20, false, true, true, "Derecha", 0);
			this.objZalvovexGridSoloClass.InsertarColumnaGrid("Precio", "Precio", 100, 50, 240, 20, false, false, true, "Derecha", 0);
			this.objZalvovexGridSoloClass.InsertarColumnaGrid("Descuent", "Descuento", 100, 50, 260, 10, false, false, true, "Derecha", 0);
			this.objZalvovexGridSoloClass.InsertarColumnaGrid("FPCod", "F.Pago", 80, 50, 260, 5, false, false, true, "Izquierda", 0);
			this.objZalvovexGridSoloClass.InsertarColumnaGrid("Iva", "I.V.A.", 80, 50, 260, 2, false, false, true, "Izquierda", 0);
			this.objZalvovexGridSoloClass.InsertarColumnaGrid("Retencio", "Retención", 100, 50, 260, 10, false, false, true, "Derecha", 0);
			this.objZalvovexGridSoloClass.InsertarColumnaGrid("AvalAcep", "Acepta Aval", 110, 110, 260, 1, false, false, true, "Derecha", 0);
			this.objZalvovexGridSoloClass.InsertarColumnaGrid("Aval", "Importe Aval", 110, 110, 260, 20, false, true, true, "Derecha", 0);
			this.objZalvovexGridSoloClass.InsertarColumnaGrid("DiasEntr", "Días", 70, 50, 260, 4, false, false, true, "Derecha", 0);
			this.objZalvovexGridSoloClass.InsertarColumnaGrid("PosObser", "Observaciones", 250, 50, 400, 255, false, false, true, "Izquierda", 0);
			this.objZalvovexGridSoloClass.InsertarColumnaGrid("EstadoArticulo", "", 250, 50, 400, 255, false, true, false, "Izquierda", 0);
			// EstadoArticulo is not read from the query. FormateoDatosGrilla fills it for each row
			// with an EstadoArticulo name, and the grid handlers compare against that name.
			this.objZalvovexGridSoloClass.setColumnaExterna("EstadoArticulo", true, 6);
			// The grid's Tag is the form id plus "-1" and is also used as the wrapper's IdGrid.
			this.objZalvovexGridSoloClass.IdFormulario = "0700136";
			this.objZalvovexWinGrid_CondicionesRecibidas.Tag = "0700136-1";
			this.objZalvovexGridSoloClass.IdGrid = this.objZalvovexWinGrid_CondicionesRecibidas.Tag.ToString();

			// Takes the first of the user's roles that has permissions on this screen; the loop
			// stops at that role, so objRol holds it. If the user has no roles or none matches,
			// IdRol is left unset.
			bool rolEncontrado = false;
			RolOrathor objRol = null;
			int i;
			roles = GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);
			for (i = 0; i < roles.getSize() && !rolEncontrado; i++)
			{
				objRol = roles.getAt(i);
				rolEncontrado = objRol.tienePermisos("0700136");

			}
			if (rolEncontrado)
			{
				this.objZalvovexGridSoloClass.IdRol = objRol.Codigo;
			}

			// Edit buttons on the FPCod and Iva cells open the searches in ClickCellButton.
			this.objZalvovexGridSoloClass.setBotonEditar("FPCod", IxraRex.Imagenes.GetBotonBuscarConcreto());
			this.objZalvovexGridSoloClass.setBotonEditar("Iva", IxraRex.Imagenes.GetBotonBuscarConcreto());

			this.objZalvovexGridSoloClass.setMoneda("Precio");
			this.objZalvovexGridSoloClass.setMoneda("Aval");
			this.objZalvovexGridSoloClass.setDecimal("Descuent");
			this.objZalvovexGridSoloClass.setDecimal("Retencio");
			this.objZalvovexGridSoloClass.SetCheck("AvalAcep");

			// Fills DescripcionArticulo with ArtDes from GArticul, using each row's EmIBCod and
			// ArtCod as the lookup values.
			this.objZalvovexGridSoloClass.setColumnaExterna("DescripcionArticulo", true, 5);
			//Valores del idCampo
			ArrayList idParametros = new ArrayList();
			idParametros.Add("EmIBCod");
			idParametros.Add("ArtCod");
			//Valores del parametro del where
			ArrayList wherePlaceholders = new ArrayList();
			wherePlaceholders.Add("EmIBCod");
			wherePlaceholders.Add("ArtCod");

			this.objZalvovexGridSoloClass.setParametrosColExterna("DescripcionArticulo", "ArtDes", "GArticul", wherePlaceholders, idParametros);

			// Loads the rows of the query built above.
			this.objZalvovexGridSoloClass.RefrescarGrid();
		}

		/// <summary>
		/// When the updated row has its Iva cell active and that cell has non-blank text, the value
		/// is copied to every row in the RecibidoPrecio or PedidoPrecio state. For example, setting
		/// Iva to "21" on one row also writes "21" into all such rows. Rows in other states, which
		/// FormateoDatosGrilla disables, keep their value.
		/// </summary>
		private void objZalvovexGridSoloClass_GridUpdateValue(object sender, ZalvovexGridBaseClass.GridUpdateValueEventArgs e)
		{
			if (this.objZalvovexWinGrid_CondicionesRecibidas.Rows.Count > 0 && e.Cell != null && e.Cell.Row.Cells["Iva"].IsActiveCell == true)
			{
				string strIva = e.Cell.Row.Cells["Iva"].Text.ToString().Trim();

				if (!strIva.Equals(string.Empty))
				{
					foreach (Infragistics.Win.UltraWinGrid.UltraGridRow rowGrid in this.objZalvovexWinGrid_CondicionesRecibidas.Rows)
					{
						if (rowGrid.Cells["EstadoArticulo"].Value.ToString() == VelvoRia.LogicaNegocio.Enumerados.EstadoArticulo.RecibidoPrecio.ToString()
							|| rowGrid.Cells["EstadoArticulo"].Value.ToString() == VelvoRia.LogicaNegocio.Enumerados.EstadoArticulo.PedidoPrecio.ToString())
						{
							rowGrid.Cells["Iva"].Value = strIva;
						}
					}
				}	
			}
		}

		/// <summary>
		/// Creates the core on first call and returns the same instance afterwards.
		/// </summary>
		private ICore GetCore()
		{
			if (this.objCore == null)
			{
				this.objCore = CoreFactory.createCore();
			}
			return objCore;
		}

		/// <summary>
		/// Botón de búsqueda de obra
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void objZalvovexButtonBusquedaObras_Click(object sender, System.EventArgs e)
		{
			// Takes the first result row: column 0 is the obra code and column 1 is its
			// description. An empty result leaves both fields as they were.
			DataTable dt = Busquedas.ObrasEnEjecucion(this.empresa);
			if (dt.Rows.Count > 0)
			{
				objZalvovexTextEditorCodigoObra.Text = Convert.ToString(dt.Rows[0][0]);
				objZalvovexTextEditorDescripcionObra.Text = Convert.ToString(dt.Rows[0][1]);
			}
		}

		/// <summary>
		/// Releases the module's reference to this form, keyed by the form's Name.
		/// </summary>
		private void FormIntroduccionCondicionesRecibidas_Closed(object sender, System.EventArgs e)
		{
			ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.LiberarReferencia(this.Name);
		}

		/// <summary>
		/// Búqueda de proveedores
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void objZalvovexButtonBusquedaProveedores_Click(object sender, System.EventArgs e)
		{
			// Puts the first result's code in the editor, then looks up the full name for that
			// code as an Int64. An empty result changes nothing.
			DataTable dt = Busquedas.Proveedores();
			if (dt.Rows.Count > 0)
			{
				this.objZalvovexNumericEditorCodigoProveedor.Value = dt.Rows[0][0];
				this.objZalvovexTextEditorNombreProveedor.Text = VelvoRia.SQLOrathor.Tablas.RePro.NombreCompleto(Convert.ToInt64(this.objZalvovexNumericEditorCodigoProveedor.Value),
					ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
			}
		}

		/// <summary>
		/// Muestra el nombre del proveedor correspondiente al código introducido, 
		/// o lo deja en blanco si no hay código
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void objZalvovexNumericEditorCodigoProveedor_Leave(object sender, System.EventArgs e)
		{
			// A DBNull value blanks the name. Any other value is converted to Int64 and looked up.
			if (!DBNull.Value.Equals(this.objZalvovexNumericEditorCodigoProveedor.Value))
			{
				this.objZalvovexTextEditorNombreProveedor.Text = VelvoRia.SQLOrathor.Tablas.RePro.NombreCompleto(Convert.ToInt64(this.objZalvovexNumericEditorCodigoProveedor.Value), 
					ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
			}
			else
			{
				this.objZalvovexTextEditorNombreProveedor.Text = "";
			}
		}

		/// <summary>
		/// Muestra la descripción de la obra correspondiente al código introducido, 
		/// o la deja en blanco si no hay código
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void objZalvovexTextEditorCodigoObra_Leave(object sender, System.EventArgs e)
		{
			// A blank or whitespace-only code clears the description; otherwise the trimmed code
			// is looked up.
			if (!this.objZalvovexTextEditorCodigoObra.Text.Trim().Equals(""))
			{
				this.objZalvovexTextEditorDescripcionObra.Text = VelvoRia.SQLOrathor.Tablas.Obra.Descripcion(this.objZalvovexTextEditorCodigoObra.Text.Trim(),
					ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
			}
			else
			{
				this.objZalvovexTextEditorDescripcionObra.Text = "";
			}
		}

		/// <summary>
		/// Nothing is saved unless every filled FPCod and Iva code in the grid exists. After the
		/// wrapper confirms, FormateoDatosGrilla reloads and colours the rows again, but only if
		/// the header fields are still valid.
		/// </summary>
		private void objZalvovexButtonConfirmar_Click(object sender, System.EventArgs e)
		{
			if (ValidarDatosGrid())
			{

				this.objZalvovexGridSoloClass.Confirmar();

				this.FormateoDatosGrilla();

				// When an article filter is set, the loop stops at the first row whose ArtCod
				// equals it.
				if (!this.codArticulo.Equals(string.Empty))
				{
					Infragistics.Win.UltraWinGrid.UltraGridRow row = null;
					bool enc = false;

					for (int i = 0; i < this.objZalvovexWinGrid_CondicionesRecibidas.Rows.Count && !enc; i++)
					{
						row = this.objZalvovexWinGrid_CondicionesRecibidas.Rows[i];
						if (Convert.ToString(row.Cells["ArtCod"].Value).Equals(codArticulo))
						{
							enc = true;
						}
					}
					ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
				}
			}
		}

		/// <summary>
		/// Reloads and colours the grid if the header fields are valid, and clears any earlier grid
		/// validation message.
		/// </summary>
		private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e)
		{
			this.FormateoDatosGrilla();
			this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_CondicionesRecibidas, "");
		}

		/// <summary>
		/// Returns true when every visible cell is null, DBNull or whitespace; hidden columns are
		/// ignored. A row with no visible cells counts as empty.
		/// </summary>
		private bool sonTodasCeldasVacias(Infragistics.Win.UltraWinGrid.UltraGridRow row)
		{
			bool soloVacios = true;

			foreach (Infragistics.Win.UltraWinGrid.UltraGridCell cell in row.Cells)
			{
				if (!cell.Column.Hidden)
				{
					soloVacios = soloVacios && (cell.Value == null || cell.Value == System.DBNull.Value || (cell.Value != System.DBNull.Value && cell.Value.ToString().Trim() == ""));
				}
			}
			return soloVacios;
		}

		/// <summary>
		/// Comprueba si en las columnas del grid hay errores:
		/// F. Pago
		/// I.V.A.
		/// </summary>
		/// <returns></returns>
		private bool ValidarDatosGrid()
		{
			// Checks every row except a last row that is fully empty. iNumeroFilas counts only
			// checked rows, so messages number rows from 1. Blank FPCod or Iva cells are not
			// checked. For example, with three rows, an empty last row and a bad Iva "X" in the
			// second row, the message is "Fila 2:" followed by the I.V.A. line.
			string strMensajeError = "";
			string strMensajeErrorFila = "";
			int iNumeroFilas = 0;
			string strDatoBuscar = string.Empty;
			bool resultado = true;

			for (int i = 0; i <= this.objZalvovexWinGrid_CondicionesRecibidas.Rows.Count - 1; i++)
			{
				Infragistics.Win.UltraWinGrid.UltraGridRow rowGrid = this.objZalvovexWinGrid_CondicionesRecibidas.Rows[i];
				if (i != this.objZalvovexWinGrid_CondicionesRecibidas.Rows.Count - 1 || this.sonTodasCeldasVacias(rowGrid) == false)
				{
					iNumeroFilas = iNumeroFilas + 1;
					strMensajeErrorFila = "";

					if (!rowGrid.Cells["FPCod"].Text.Trim().Equals(string.Empty))
					{
						strDatoBuscar = rowGrid.Cells["FPCod"].Text.Trim();

						if (!VelvoRia.SQLOrathor.Tablas.FPago.Existe(strDatoBuscar, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
						{
							strMensajeErrorFila = strMensajeErrorFila + "   F. Pago: " + rowGrid.Cells["FPCod"].Text + " ingresado en la  Columna \"F. Pago\" no es valido \n";
						}
					}
					if (!rowGrid.Cells["Iva"].Text.Trim().Equals(string.Empty))
					{
						strDatoBuscar = rowGrid.Cells["Iva"].Text.Trim();

						if (!VelvoRia.SQLOrathor.Tablas.Ivas.Existe(strDatoBuscar, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
						{
							strMensajeErrorFila = strMensajeErrorFila + "   I.V.A.: " + rowGrid.Cells["Iva"].Text + " ingresado en la  Columna \"I.V.A.\" no es valido \n";
						}
					}

					if (!strMensajeErrorFila.Equals(string.Empty))
					{
						strMensajeError = strMensajeError + "Fila " + Convert.ToString(iNumeroFilas) + ":\n" + strMensajeErrorFila;
					}
				}
			}

			// A non-empty message is shown on the grid's error icon and makes the method return
			// false; an empty one clears the icon.
			if (!strMensajeError.Equals(""))
			{
				this.objErrorProviderGrid.SetError(objZalvovexWinGrid_CondicionesRecibidas, strMensajeError);
				resultado = false;
			}
			else
			{
				this.objErrorProviderGrid.SetError(objZalvovexWinGrid_CondicionesRecibidas, "");
			}


			if (!strMensajeError.Equals(""))
			{
				this.objErrorProviderGrid.SetError(objZalvovexWinGrid_CondicionesRecibidas, strMensajeError);
				resultado = false;
			}
			else
			{
				this.objErrorProviderGrid.SetError(objZalvovexWinGrid_CondicionesRecibidas, "");
			}

			return resultado;
			
		}

		/// <summary>
		/// Clears both header errors first, then checks obra and proveedor separately, so both
		/// messages can show together. Returns true only when the obra code is non-blank and exists
		/// and the proveedor is neither null nor DBNull and exists.
		/// </summary>
		private bool ComprobacionesErrorProvider()
		{
			bool resultado = true;
			this.objErrorProviderCodigoObra.SetError(objZalvovexTextEditorCodigoObra, "");
			this.objErrorProviderCodigoProveedor.SetError(this.objZalvovexNumericEditorCodigoProveedor, "");

			if (this.objZalvovexTextEditorCodigoObra.Text.Trim().Equals(""))
			{
				this.objErrorProviderCodigoObra.SetError(this.objZalvovexTextEditorCodigoObra, "Debe introducir el código de la obra");
				resultado = false;
			}
			else if (!VelvoRia.SQLOrathor.Tablas.Obra.Existe(this.objZalvovexTextEditorCodigoObra.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
			{
				this.objErrorProviderCodigoObra.SetError(this.objZalvovexTextEditorCodigoObra, "No existe ninguna obra con este código");
				resultado = false;
			}
			if (this.objZalvovexNumericEditorCodigoProveedor.Value == null || this.objZalvovexNumericEditorCodigoProveedor.Value == System.DBNull.Value)
			{
				this.objErrorProviderCodigoProveedor.SetError(this.objZalvovexNumericEditorCodigoProveedor, "Debe introducir el código del proveedor");
				resultado = false;
			}
			else if (!VelvoRia.SQLOrathor.Tablas.RePro.Existe(Convert.ToInt64(this.objZalvovexNumericEditorCodigoProveedor.Value), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
			{
				this.objErrorProviderCodigoProveedor.SetError(this.objZalvovexNumericEditorCodigoProveedor, "No existe ningún proveedor con este código");
				resultado = false;
			}
			return resultado;
		}

		/// <summary>
		/// La grilla muestra el color de cada fila y permite su edición en función del estado del artículo
		/// </summary>
		private void FormateoDatosGrilla()
		{
			// Only runs when the header checks pass; on failure the grid keeps its current rows
			// and the error icons show why.
			if (ComprobacionesErrorProvider())
			{
				InitializeForm(codArticulo);
				this.objZalvovexGridSoloClass.RefrescarGrid();

				Zalvovex.BasesDatos.BBDD bd = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();

				foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.objZalvovexWinGrid_CondicionesRecibidas.Rows)
				{
					// A null FeRecepc marks the row PedidoPrecio and editable. Otherwise the state
					// comes from GestionCompras for this obra, company and article. RecibidoPrecio
					// rows stay editable; rows in any other state get that state's appearance and
					// are disabled.
					if (bd.IsNulo(row.Cells["FeRecepc"].Value, System.Type.GetType("System.DateTime")))
					{
						row.Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
						this.objZalvovexGridSoloClass.setAparienciaCeldasFila(row, VelvoRia.LogicaNegocio.Apariencias.GetApariencia(VelvoRia.LogicaNegocio.Enumerados.EstadoArticulo.PedidoPrecio));
						// The stored text is the enum name, which the grid handlers compare with
						// ToString of the same enum.
						row.Cells["EstadoArticulo"].Value = VelvoRia.LogicaNegocio.Enumerados.EstadoArticulo.PedidoPrecio.ToString();
					}
					else
					{
						VelvoRia.LogicaNegocio.Enumerados.EstadoArticulo estadoRecepcion = VelvoRia.SQLOrathor.EstructuraLogica.GestionCompras.GetEstadoAticulo(
							objZalvovexTextEditorCodigoObra.Text.Trim(), empresa, Convert.ToString(row.Cells["ArtCod"].Value), bd);

						if (estadoRecepcion.ToString() == VelvoRia.LogicaNegocio.Enumerados.EstadoArticulo.RecibidoPrecio.ToString())
						{
							row.Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
							this.objZalvovexGridSoloClass.setAparienciaCeldasFila(row, VelvoRia.LogicaNegocio.Apariencias.GetApariencia(VelvoRia.LogicaNegocio.Enumerados.EstadoArticulo.RecibidoPrecio));
							row.Cells["EstadoArticulo"].Value = estadoRecepcion.ToString();
						}
						else
						{
							row.Cells["EstadoArticulo"].Value = estadoRecepcion.ToString();

							this.objZalvovexGridSoloClass.setAparienciaCeldasFila(row, VelvoRia.LogicaNegocio.Apariencias.GetApariencia(estadoRecepcion));
							row.Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
						}
					}
				}
			}
		}
		
		private void FormIntroduccionCondicionesRecibidas_Load(object sender, System.EventArgs e)
		{
		}


		/// <summary>
		/// Only rows in the RecibidoPrecio or PedidoPrecio state react. The chosen search fills the
		/// clicked row's FPCod or Iva with the trimmed first column of the first result, and an
		/// empty result leaves the cell unchanged.
		/// </summary>
		private void objZalvovexWinGrid_CondicionesRecibidas_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			if (e.Cell.Row.Cells["EstadoArticulo"].Value.ToString() == VelvoRia.LogicaNegocio.Enumerados.EstadoArticulo.RecibidoPrecio.ToString()
				|| e.Cell.Row.Cells["EstadoArticulo"].Value.ToString() == VelvoRia.LogicaNegocio.Enumerados.EstadoArticulo.PedidoPrecio.ToString())
			{
				if (e.Cell.Column.Key.ToUpper().Equals("FPCOD"))
				{
					System.Data.DataTable dt = Busquedas.FormasDePago();
					if (dt.Rows.Count > 0)
					{
						this.objZalvovexWinGrid_CondicionesRecibidas.Rows[e.Cell.Row.Index].Cells["FPCod"].Value = Convert.ToString(dt.Rows[0][0]).Trim();
					}
				}
				if (e.Cell.Column.Key.ToUpper().Equals("IVA"))
				{
					System.Data.DataTable dt = Busquedas.Ivas();
					if (dt.Rows.Count > 0)
					{
						this.objZalvovexWinGrid_CondicionesRecibidas.Rows[e.Cell.Row.Index].Cells["Iva"].Value = Convert.ToString(dt.Rows[0][0]).Trim();
					}
				}
			}
		}

		private void objZalvovexWinGrid_CondicionesRecibidas_BeforeCellUpdate(object sender, Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e)
		{
		}

		/// <summary>
		/// Runs only when not locked. A Precio edit stamps today's date into FeRecepc. An FPCod
		/// edit is copied to the RecibidoPrecio and PedidoPrecio rows. Retencio and AvalAcep edits
		/// are copied to every row, whatever its state. The lock is set around each write so that
		/// the event raised by the write is ignored.
		/// </summary>
		private void objZalvovexWinGrid_CondicionesRecibidas_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			if (!this.bBloqueoAfterCellUpdate)
			{
				if (e.Cell.Column.Key.ToUpper().Equals("PRECIO"))
				{

					this.BloquearAfterCellUpdate();
					this.objZalvovexWinGrid_CondicionesRecibidas.Rows[e.Cell.Row.Index].Cells["FERECEPC"].Value =
						System.DateTime.Now.Date;

					this.DesbloquearAfterCellUpdate();
				}

				if (e.Cell.Column.Key.ToUpper().Equals("FPCOD"))
				{
					string strFPCod = this.objZalvovexWinGrid_CondicionesRecibidas.Rows[e.Cell.Row.Index].Cells["FPCOD"].Value.ToString();

					foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.objZalvovexWinGrid_CondicionesRecibidas.Rows)
					{
						this.BloquearAfterCellUpdate();
						if (row.Cells["EstadoArticulo"].Value.ToString() == VelvoRia.LogicaNegocio.Enumerados.EstadoArticulo.RecibidoPrecio.ToString()
							|| row.Cells["EstadoArticulo"].Value.ToString() == VelvoRia.LogicaNegocio.Enumerados.EstadoArticulo.PedidoPrecio.ToString())
						{
							row.Cells["FPCOD"].Value = strFPCod;
						}
						this.DesbloquearAfterCellUpdate();
					}
				}

				if (e.Cell.Column.Key.ToUpper().Equals("RETENCIO"))
				{
					object objRetencion = this.objZalvovexWinGrid_CondicionesRecibidas.Rows[e.Cell.Row.Index].Cells["RETENCIO"].Value;
					// DBNull is copied as it is; any other value is converted to decimal before it
					// is copied.
					if (!DBNull.Value.Equals(objRetencion))
					{
						objRetencion = Convert.ToDecimal(objRetencion);
					}

					foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.objZalvovexWinGrid_CondicionesRecibidas.Rows)
					{
						this.BloquearAfterCellUpdate();

						row.Cells["RETENCIO"].Value = objRetencion;

						this.DesbloquearAfterCellUpdate();
					}
				}

				if (e.Cell.Column.Key.ToUpper().Equals("AVALACEP"))
				{
					// The check value is converted to Int16 and written in that form into every
					// row, including the edited one.
					short iAval = Convert.ToInt16(this.objZalvovexWinGrid_CondicionesRecibidas.Rows[e.Cell.Row.Index].Cells["AVALACEP"].Value);

					foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.objZalvovexWinGrid_CondicionesRecibidas.Rows)
					{
						this.BloquearAfterCellUpdate();

						row.Cells["AVALACEP"].Value = iAval;

						this.DesbloquearAfterCellUpdate();
					}
				}
			}
		}

		private void BloquearAfterCellUpdate()
		{
			this.bBloqueoAfterCellUpdate = true;
		}

		private void DesbloquearAfterCellUpdate()
		{
			this.bBloqueoAfterCellUpdate = false;
		}

		/// <summary>
		/// Clears the obra error as soon as the value changes, without waiting for the next
		/// validation.
		/// </summary>
		private void objZalvovexTextEditorCodigoObra_ValueChanged(object sender, System.EventArgs e)
		{
			this.objErrorProviderCodigoObra.SetError(this.objZalvovexTextEditorCodigoObra, "");
		}

		/// <summary>
		/// Clears the proveedor error as soon as the value changes.
		/// </summary>
		private void objZalvovexNumericEditorCodigoProveedor_ValueChanged(object sender, System.EventArgs e)
		{
			this.objErrorProviderCodigoProveedor.SetError(this.objZalvovexNumericEditorCodigoProveedor, "");
		}

		public void setScreenId()
		{
			// Adds the ScreenId's string form, built from "07" and this form's id, to the window
			// title.
			ScreenId objScreenId = new ScreenId("07", "0700136");
			this.Text = this.Text + objScreenId;
		}

	}
}
