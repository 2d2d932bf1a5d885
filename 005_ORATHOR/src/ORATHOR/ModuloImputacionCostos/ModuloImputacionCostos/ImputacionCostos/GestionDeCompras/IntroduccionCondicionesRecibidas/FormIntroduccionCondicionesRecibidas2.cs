/*
 * A Windows Forms screen for entering the conditions received from suppliers for the articles of a
 * work (obra), shown in an editable grid backed by table G7ProCon. The obra and supplier header
 * fields are validated in ComprobacionesErrorProvider; FormateoDatosGrilla then calls
 * InitializeForm, which builds the grid query and columns, and colours and locks each row by its
 * article state. Cell edits to payment form, retention and guarantee acceptance are copied to
 * every row, and a price edit stamps the reception date. When opened as a workflow task, the
 * constructor takes company, obra and article, and Confirmar and form closing fill the output
 * parameters that the IWorkflow getters return.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

using VelvoRia.WinForms.Util;
using VelvoRia.Core.WorkFlow.TiposResultado;
using Orathor.Workflow.AgendaDeTareas;
using Zalvovex.BasesDatos;
using System.Data;
using VelvoRia.SQLOrathor.EstructuraLogica;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using WelriTor;
using Zalvovex.Interfaces;
using Zalvovex.WinForms.Util;
using IxraRex;

using ZalvovexGridSoloClass = Zalvovex.Interfaces.ZalvovexGridSoloClass;
using EstadoArticulo = VelvoRia.LogicaNegocio.Enumerados.EstadoArticulo;

using VelvoRia.SQLOrathor;
using VelvoRia.SQLOrathor.Tablas;
using ORATHOR.Comunicacion;
using VelvoRia.LogicaNegocio;


namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GestionDeCompras.IntroduccionCondicionesRecibidas
{
	public class FormIntroduccionCondicionesRecibidas2 : System.Windows.Forms.Form, IScreenId, IWorkflow
	{
		private ZalvovexLabel zalvovexLabel1;
		private ZalvovexLabel zalvovexLabel2;
		private ZalvovexPanel zalvovexPanel1;
		private ZalvovexButton objZalvovexButtonRefrescar;
		private ZalvovexButton objZalvovexButtonConfirmar;
		private ZalvovexNumericEditor objZalvovexNumericEditorCodigoProveedor;
		private ZalvovexTextEditor objZalvovexTextEditorCodigoObra;
		private ZalvovexTextEditor objZalvovexTextEditorDescripcionObra;
		private ZalvovexButton objZalvovexButtonBusquedaObras;
		private ZalvovexButton objZalvovexButtonBusquedaProveedores;
		private ZalvovexTextEditor objZalvovexTextEditorNombreProveedor;
		private ErrorProvider objErrorProviderCodigoObra;
		private ErrorProvider objErrorProviderCodigoProveedor;
		/// <summary>
		/// Grid helper that owns the query, columns and commit logic for the grid; InitializeForm
		/// replaces it on every call, so it stays null until validation first succeeds.
		/// </summary>
		private ZalvovexGridSoloClass objZalvovexGridSoloClass;
		//Contiene las condiciones de recepción
		private ZalvovexWinGrid objZalvovexWinGrid_CondicionesRecibidas;
        private ZalvovexLabel objZalvovexLabelContratado;
        private ZalvovexUltraPictureBox objZalvovexUltraPictureBoxContratado;
        private ZalvovexLabel objZalvovexLabelAutorizado;
        private ZalvovexUltraPictureBox objZalvovexUltraPictureBoxAutorizado;
        private ZalvovexLabel objZalvovexLabelPropuesto;
        private ZalvovexUltraPictureBox objZalvovexUltraPictureBoxPropuesto;
        private ZalvovexLabel objZalvovexLabelRecibidoPrecio;
        private ZalvovexUltraPictureBox objZalvovexUltraPictureBoxRecibidoPrecio;
        private ZalvovexLabel objZalvovexLabelPedidoPrecio;
        private ZalvovexUltraPictureBox objZalvovexUltraPictureBoxPedidoPrecio;
        /// <summary>
        /// Parámetros de entrada del formulario por tareas
        /// </summary>
        private System.Collections.ArrayList parametrosEntrada = new System.Collections.ArrayList();
        /// <summary>
        /// Parámetros de salida del formulario por tareas
        /// </summary>
        private System.Collections.ArrayList parametrosSalida = new System.Collections.ArrayList();
        
		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Set while a handler writes cells itself, so AfterCellUpdate ignores the events caused by
        /// its own writes instead of re-entering.
        /// </summary>
        private bool bBloqueoAfterCellUpdate = false;
        /// <summary>
        /// Article filter for the query and for the workflow output; empty means all articles of
        /// the obra.
        /// </summary>
        private string codArticulo;
        /// <summary>
        /// Company code, taken from the first constructor parameter or from the logged-in user's
        /// data; used for searches, state lookups and the workflow parameters.
        /// </summary>
        private string empresa;
        /// <summary>
        /// Suppliers returned by G7ProCon.ProveedoresPedidoPrecio; when no single supplier is
        /// typed, these become the query's supplier list and make the supplier field optional.
        /// </summary>
        private Int64[] proveedoresPedidoPrecio = null;

        /// <summary>
        /// Ejecucion exitosa del workflow
        /// </summary>
        private bool ejecExitosa = false;

        /// <summary>
        /// Roles of the current user, reloaded on each InitializeForm to pick the grid's role.
        /// </summary>
        private BusinessContainer<RolOrathor> roles;

        /// <summary>
        /// Created on first use by GetCore.
        /// </summary>
        private ICore objCore;

        public FormIntroduccionCondicionesRecibidas2()
		{
            //
            // Necesario para admitir el Diseñador de Windows Forms
            //
            InitializeComponent();
            // Runs before codArticulo and empresa are assigned, so the first grid load uses no
            // article filter and no supplier list.
            this.InitializeForm(String.Empty);
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this,"0700136", VelvoRia.LogicaNegocio.DatosUser.Idioma);
            this.setScreenId();
            this.codArticulo = String.Empty;
            this.empresa = BrariTor.DatosUserGeneral.Empresa;
		}
        /// <summary>
        /// Parameters by position: 0 is the company, 1 the obra code (which locks the obra field
        /// and its search button), 2 the article code; missing trailing entries are simply not
        /// applied.
        /// </summary>
        public FormIntroduccionCondicionesRecibidas2(ArrayList parametros)
        {
            try
            {
                InitializeComponent();
                Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0700136", VelvoRia.LogicaNegocio.DatosUser.Idioma);
                this.setScreenId();

                if (parametros == null || parametros.Count == 0)
                {
                    this.empresa = BrariTor.DatosUserGeneral.Empresa;
                }
                else
                {
                    if (parametros.Count > 0)
                    {
                        this.empresa = Convert.ToString(parametros[0]);
                    }
                    if (parametros.Count > 1)
                    {
                        objZalvovexTextEditorCodigoObra.Text = Convert.ToString(parametros[1]);
                        objZalvovexTextEditorCodigoObra.Enabled = false;
                        objZalvovexButtonBusquedaObras.Enabled = false;
                        // Called directly to fill the obra description, since setting Text from
                        // code does not pass through a Leave event.
                        objZalvovexTextEditorCodigoObra_Leave(null, null);
                    }
                    if (parametros.Count > 2)
                    {
                        codArticulo = Convert.ToString(parametros[2]);
                    }
                    // Queried with the obra text and article as set above; an empty result gives
                    // an empty array, which later adds no supplier clause and leaves the supplier
                    // field required.
                    ArrayList proveedoresPP = G7ProCon.ProveedoresPedidoPrecio(objZalvovexTextEditorCodigoObra.Text, this.empresa, codArticulo, BBDDOrathor.GetConexionPrincipal());
                    proveedoresPedidoPrecio = new Int64[proveedoresPP.Count];
                    for (int j = 0; j < proveedoresPP.Count; j++)
                    {
                        proveedoresPedidoPrecio[j] = (Int64)proveedoresPP[j];
                    }
                }
                
                // The grid is built only if the obra and provider pass validation. Otherwise
                // objZalvovexGridSoloClass stays unset.
                FormateoDatosGrilla();
            }
            catch (Exception e)
            {
                // Any failure during setup is shown in a dialog instead of propagating, so the
                // form is still created, possibly with no grid helper.
                FormException formException = new FormException(e);
                formException.ShowDialog();
            }
        }
		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormIntroduccionCondicionesRecibidas2));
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
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).BeginInit();
			this.zalvovexPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigoProveedor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombreProveedor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoObra)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoProveedor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_CondicionesRecibidas)).BeginInit();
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
			this.zalvovexPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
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
			this.objZalvovexNumericEditorCodigoProveedor.MaxValue = ((object)(99999));
			this.objZalvovexNumericEditorCodigoProveedor.MinValue = ((object)(0));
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
			this.objZalvovexTextEditorNombreProveedor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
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
			this.objZalvovexTextEditorDescripcionObra.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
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
			// FormIntroduccionCondicionesRecibidas2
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
			this.Name = "FormIntroduccionCondicionesRecibidas2";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Introducción de Condiciones Recibidas";
			this.Load += new System.EventHandler(this.FormIntroduccionCondicionesRecibidas_Load);
			this.Closed += new System.EventHandler(this.FormIntroduccionCondicionesRecibidas_Closed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormIntroduccionCondicionesRecibidas2_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).EndInit();
			this.zalvovexPanel1.ResumeLayout(false);
			this.zalvovexPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigoProveedor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombreProveedor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoObra)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoProveedor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_CondicionesRecibidas)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Inicializar los componentes del formulario
		/// </summary>
		private void InitializeForm(string articulo)
		{
			// Places the validation icons to the left of the obra and supplier fields, 2 pixels
			// away.
			objErrorProviderCodigoObra.SetIconAlignment(objZalvovexTextEditorCodigoObra,ErrorIconAlignment.MiddleLeft);
			objErrorProviderCodigoObra.SetIconPadding(objZalvovexTextEditorCodigoObra,2);
			objErrorProviderCodigoProveedor.SetIconAlignment(objZalvovexNumericEditorCodigoProveedor,ErrorIconAlignment.MiddleLeft);
			objErrorProviderCodigoProveedor.SetIconPadding(objZalvovexNumericEditorCodigoProveedor,2);

			// The five legend boxes at the bottom use the same appearances that
			// FormateoDatosGrilla applies to rows, so each colour matches a state.
			this.objZalvovexUltraPictureBoxPedidoPrecio.Appearance = Apariencias.GetApariencia(EstadoArticulo.PedidoPrecio);
			this.objZalvovexUltraPictureBoxRecibidoPrecio.Appearance = Apariencias.GetApariencia(EstadoArticulo.RecibidoPrecio);
			this.objZalvovexUltraPictureBoxPropuesto.Appearance = Apariencias.GetApariencia(EstadoArticulo.Propuesto);
			this.objZalvovexUltraPictureBoxAutorizado.Appearance = Apariencias.GetApariencia(EstadoArticulo.Autorizado);
			this.objZalvovexUltraPictureBoxContratado.Appearance = Apariencias.GetApariencia(EstadoArticulo.Contratado);
			
		
			DataSet dataSet = new DataSet();

			//Cadena de búsqueda
			BBDD bbdd = BBDDOrathor.GetConexionPrincipal();
			// The query is built from the header fields at the time of the call: an optional
			// article filter, the obra, a supplier filter, and finally the non-null FePetici
			// condition, which also closes the trailing AND added by each earlier piece.
			string CadenaBusqueda = "SELECT ObrCod,PrRCod,EmibCod,FeRecepc,ArtCod,Unidades,Precio,Descuent,FPCod,Iva,Retencio,AvalAcep,Aval,DiasEntr,PosObser FROM G7ProCon WHERE ";
			if(!String.IsNullOrEmpty(articulo))
			{
				CadenaBusqueda += bbdd.SQL.TratarCadena("ArtCod",articulo) + " AND ";
			}
			CadenaBusqueda += bbdd.SQL.TratarCadena("ObrCod",objZalvovexTextEditorCodigoObra.Text.Trim()) + " AND ";
			// A typed supplier wins over the list; with no typed supplier and a list of, say, 12
			// and 40, the clause becomes "PrRCod in (12,40) AND "; an empty list adds nothing, so
			// every supplier of the obra is shown.
			if(objZalvovexNumericEditorCodigoProveedor.Value != null)
			{
				CadenaBusqueda += bbdd.SQL.TratarNumero("PrRCod",objZalvovexNumericEditorCodigoProveedor.Value) + " AND ";
			}
            else if (proveedoresPedidoPrecio != null) {
                if (proveedoresPedidoPrecio.Length > 0) {
                    CadenaBusqueda += "PrRCod in (";
                    for (int i = 0; i < proveedoresPedidoPrecio.Length; i++) {
                        CadenaBusqueda += proveedoresPedidoPrecio[i].ToString();
                        if (i < proveedoresPedidoPrecio.Length - 1) {
                            CadenaBusqueda += ",";
                        }
                    }
                    CadenaBusqueda += ") AND ";
                }
            }
			CadenaBusqueda += bbdd.SQL.NoNuloFecha("FePetici");
			
            // The grid only edits existing rows; rows cannot be inserted or deleted.
            objZalvovexGridSoloClass = new ZalvovexGridSoloClass(ref this.objZalvovexWinGrid_CondicionesRecibidas, CadenaBusqueda, ref dataSet, false, bbdd, new string[] { "G7ProCon" });
			this.objZalvovexGridSoloClass.setPermitirBorradoFilas(false);
			this.objZalvovexGridSoloClass.setPermitirInsercionFilas(false);
            
			this.objZalvovexGridSoloClass.inicializarEventos();
			
			//Columnas de la grid
			objZalvovexGridSoloClass.InsertarColumnaGrid("ObrCod",	"Obra",					70,	50,	140,	5,		false, true, false,"Derecha", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("PrRCod",	"Proveedor",			70,	50,	190,	5,		false, true, true,"Derecha", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("EmIBCod",	"Empresa",				70,	50,	160,	10,		false, true, false,"Derecha", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("FeRecepc",	"F.Recepcion",			70,	50,	160,	10,		false, true, false,"Derecha", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("ArtCod",	"Artículo",				100,50,	160,	15,		false, true, true,"Izquierda", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("DescripcionArticulo",	"D. Artículo",		200, 50, 300,	40,	false, false, true,"Izquierda", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("Unidades",	"Unidades",				100,50,	240,	20,		false, true, true,"Derecha", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("Precio",	"Precio",				100,50,	240,	20,		false, false, true,"Derecha", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("Descuent",	"Descuento",			100,50,	260,	10,		false, false, true,"Derecha", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("FPCod",	"F.Pago",				80,	50,	260,	5,		false, true, true,"Izquierda", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("Iva",		"I.V.A.",				80,	50,	260,	2,		false, true, true,"Izquierda", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("Retencio",	"Retención",			100,50,	260,	10,		false, false, true,"Derecha", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("AvalAcep",	"Acepta Aval",			110,110,260,	1,		false, false, true,"Derecha", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("Aval",		"Importe Aval",			110,110,260,	20,		false, true, true,"Derecha", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("DiasEntr",	"Días",					70,	50,	260,	4,		false, false, true,"Derecha", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("PosObser",	"Observaciones",		250, 50, 400,	255,	false, false, true,"Izquierda", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("EstadoArticulo","",				250, 50, 400,	255,	false, true, false,"Izquierda", 0);
			// EstadoArticulo is not a G7ProCon field; it is an external column that
			// FormateoDatosGrilla fills with the state name of each row.
			objZalvovexGridSoloClass.setColumnaExterna("EstadoArticulo", true, 6);

            // Obtenemos el identificador para la grid
			objZalvovexGridSoloClass.IdFormulario = "0700136";
			// The grid identifier combines the screen id with a suffix and is copied to the
			// helper.
			this.objZalvovexWinGrid_CondicionesRecibidas.Tag = "0700136-1";
			objZalvovexGridSoloClass.IdGrid = this.objZalvovexWinGrid_CondicionesRecibidas.Tag.ToString();

            // Obtenemos el identificador del rol aplicable para la grid
            // (El rol asociado a la pantalla, con derechos de sólo lectura)
            bool encontrado = false;
            // The first of the user's roles with permissions on screen 0700136 is used; if none
            // has them, IdRol is left unset.
            RolOrathor rol = null;
            this.roles = this.GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);
            for (int i = 0; i < this.roles.getSize() && !encontrado; i++)
            {
                rol = this.roles.getAt(i);
                encontrado = rol.tienePermisos(objZalvovexGridSoloClass.IdFormulario);
            }
            if (encontrado)
            {
                objZalvovexGridSoloClass.IdRol = rol.Codigo;
            }       

			//Botones buscar para las columnas con búsqueda
			objZalvovexGridSoloClass.setBotonEditar("FPCod",Imagenes.GetBotonBuscarConcreto());
			objZalvovexGridSoloClass.setBotonEditar("Iva",Imagenes.GetBotonBuscarConcreto());
			//Pone el control de moneda
			objZalvovexGridSoloClass.setMoneda("Precio");
			objZalvovexGridSoloClass.setMoneda("Aval");
			objZalvovexGridSoloClass.setDecimal("Descuent");
			objZalvovexGridSoloClass.setDecimal("Retencio");

            objZalvovexGridSoloClass.SetCheck("AvalAcep");
			// The article description is read from ArtDes in GArticul, matched on the row's
			// EmIBCod and ArtCod values.
			objZalvovexGridSoloClass.setColumnaExterna("DescripcionArticulo",true, 5);
			ArrayList arrayPosicionesFormulaEn = new ArrayList();
			arrayPosicionesFormulaEn.Add("EmIBCod");
			arrayPosicionesFormulaEn.Add("ArtCod");
			ArrayList arrayCamposFormulaEn = new ArrayList();
			arrayCamposFormulaEn.Add("EmIBCod");
			arrayCamposFormulaEn.Add("ArtCod");
			objZalvovexGridSoloClass.setParametrosColExterna("DescripcionArticulo", "ArtDes", "GArticul",arrayCamposFormulaEn,arrayPosicionesFormulaEn);

            // Loads the rows with the query built above.
            objZalvovexGridSoloClass.RefrescarGrid();
		}
        /// <summary>
        /// Creates the core object on first call and reuses it afterwards.
        /// </summary>
        private VelvoRia.Core.ICore GetCore()
        {
            if (this.objCore == null)
            {
                this.objCore = VelvoRia.Core.CoreFactory.createCore();
            }
            return objCore;
        }
        private void objZalvovexButtonBusquedaObras_Click(object sender, System.EventArgs e)
		{
			// Only the first row of the search result is used: column 0 as obra code and column 1
			// as description; an empty result leaves both fields unchanged.
			DataTable dataTable = Busquedas.ObrasEnEjecucion(this.empresa);
			if(dataTable.Rows.Count>0)
			{
				objZalvovexTextEditorCodigoObra.Text =Convert.ToString(dataTable.Rows[0][0]);
				objZalvovexTextEditorDescripcionObra.Text = Convert.ToString(dataTable.Rows[0][1]);
			}
		}

		private void FormIntroduccionCondicionesRecibidas_Closed(object sender, System.EventArgs e)
		{
			// Tells the module that this form instance, identified by its Name, is closed.
			ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.LiberarReferencia(this.Name);
		}

		private void objZalvovexButtonBusquedaProveedores_Click(object sender, System.EventArgs e)
		{
			DataTable tablaProveedores = Busquedas.Proveedores();
			if (tablaProveedores.Rows.Count>0)
			{
				// Takes the code from the first row of the supplier search and looks up its full
				// name; with no result the fields keep their values.
				objZalvovexNumericEditorCodigoProveedor.Value=tablaProveedores.Rows[0][0];
				objZalvovexTextEditorNombreProveedor.Text =RePro.NombreCompleto(Convert.ToInt64(objZalvovexNumericEditorCodigoProveedor.Value),BBDDOrathor.GetConexionPrincipal());
			}
		}

		private void objZalvovexNumericEditorCodigoProveedor_Leave(object sender, System.EventArgs e)
		{
			// A DBNull value clears the name; any other value is converted to Int64 for the name
			// lookup.
			if (!DBNull.Value.Equals(objZalvovexNumericEditorCodigoProveedor.Value))
            {
				objZalvovexTextEditorNombreProveedor.Text =RePro.NombreCompleto(Convert.ToInt64(objZalvovexNumericEditorCodigoProveedor.Value),BBDDOrathor.GetConexionPrincipal());
			}
            else
            {
                objZalvovexTextEditorNombreProveedor.Text = "";
            }
		}

		private void objZalvovexTextEditorCodigoObra_Leave(object sender, System.EventArgs e)
		{
			// The code is trimmed before the lookup; a blank code clears the description.
			if(!objZalvovexTextEditorCodigoObra.Text.Trim().Equals(""))
            {
				objZalvovexTextEditorDescripcionObra.Text =Obra.Descripcion(objZalvovexTextEditorCodigoObra.Text.Trim(),BBDDOrathor.GetConexionPrincipal());
			}
            else
            {
                objZalvovexTextEditorDescripcionObra.Text = "";
            }
		}

		/// <summary>
		/// Commits pending grid edits, reloads the grid, and when an article was passed in,
		/// prepares the workflow output if that article is now in the received-price state.
		/// </summary>
		private void objZalvovexButtonConfirmar_Click(object sender, System.EventArgs e)
		{
			//Confirmar cambios
			if (objZalvovexGridSoloClass != null)
			{
				objZalvovexGridSoloClass.Confirmar();
			}

			//Recarga la Grid
			FormateoDatosGrilla();

			if(!String.IsNullOrEmpty(this.codArticulo))
			{
                // Buscamos el articulo de codArticulo en la grilla para crear la salida
                UltraGridRow objRow = null;
                bool encontrado = false;

                // Stops at the first row whose ArtCod equals codArticulo exactly; objRow then
                // holds that row.
                for(int i=0; i < this.objZalvovexWinGrid_CondicionesRecibidas.Rows.Count && !encontrado; i++)
				{
					objRow = objZalvovexWinGrid_CondicionesRecibidas.Rows[i];
					if (Convert.ToString(objRow.Cells["ArtCod"].Value).Equals(this.codArticulo))
					{
						encontrado = true;                        
					}
				}

                if (encontrado)
                {
                    BBDD bbdd = BBDDOrathor.GetConexionPrincipal();
                    // The state is read from the database, not from the grid's EstadoArticulo
                    // cell.
                    EstadoArticulo estado = GestionCompras.GetEstadoAticulo(this.objZalvovexTextEditorCodigoObra.Text.Trim(), this.empresa, Convert.ToString(objRow.Cells["ArtCod"].Value), bbdd);

                    // solo si tiene el precio recibido lanzamos el workflow
                    if (estado.ToString() == EstadoArticulo.RecibidoPrecio.ToString())
                    {
                        // Sets the output parameters now; FormClosing recomputes ejecExitosa from
                        // the database and rebuilds the output only when that check is true.
                        this.crearSalidaCondRecibidas(this.empresa, objZalvovexTextEditorCodigoObra.Text,
                            Convert.ToString(this.codArticulo));
                        this.ejecExitosa = true;
                    }
                }
        
            }
		}

        

   		private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e)
		{
            // Reloads only after validation passes, with the header values as they are now.
            FormateoDatosGrilla();
		}

		/// <summary>
		/// Returns true only when the obra is filled and exists and the supplier is either absent
		/// with a non-empty supplier list, or present and existing. Both errors are cleared first
		/// and every check runs, so a blank obra and an unknown supplier show both icons at once.
		/// </summary>
		private bool ComprobacionesErrorProvider()
		{
			//Eliminar errores
			bool correctas=true;
			objErrorProviderCodigoObra.SetError(objZalvovexTextEditorCodigoObra,"");
			objErrorProviderCodigoProveedor.SetError(objZalvovexNumericEditorCodigoProveedor,"");
			//Obliga a que la tabla se inicialice una vez que se haya introducido una obra y un proveedor válidos
			if (objZalvovexTextEditorCodigoObra.Text.Trim().Equals(""))
			{
				objErrorProviderCodigoObra.SetError(objZalvovexTextEditorCodigoObra,"Debe introducir el código de la obra");
				correctas=false;	
			}
			else if(!Obra.Existe(objZalvovexTextEditorCodigoObra.Text.Trim(),BBDDOrathor.GetConexionPrincipal()))
			{
				objErrorProviderCodigoObra.SetError(objZalvovexTextEditorCodigoObra,"No existe ninguna obra con este código");
				correctas=false;
			}

            // A null supplier is accepted only when the constructor loaded at least one supplier
            // from G7ProCon.ProveedoresPedidoPrecio.
            if (objZalvovexNumericEditorCodigoProveedor.Value == null)
            {
                if (proveedoresPedidoPrecio == null || proveedoresPedidoPrecio.Length == 0)
                {
                    objErrorProviderCodigoProveedor.SetError(objZalvovexNumericEditorCodigoProveedor, "Debe introducir el código del proveedor");
                    correctas = false;
                }
            }

			if(objZalvovexNumericEditorCodigoProveedor.Value!=null)
			{
				// Only a real value is checked against RePro; DBNull is left without an error.
				if (!DBNull.Value.Equals(objZalvovexNumericEditorCodigoProveedor.Value))
				{
					if(!RePro.Existe(Convert.ToInt64(objZalvovexNumericEditorCodigoProveedor.Value),BBDDOrathor.GetConexionPrincipal()))
					{
						objErrorProviderCodigoProveedor.SetError(objZalvovexNumericEditorCodigoProveedor,"No existe ningún proveedor con este código");
						correctas=false;
					}
				}
			}
			return correctas;
		}

		/// <summary>
		/// Comprueba que el código de la obra y el código del proveedor son correctos antes de recargar la rejilla
		/// Cambia los colores de las filas según el estado del artículo y cuando corresponde también desactiva las filas.
		/// </summary>
		private void FormateoDatosGrilla()
		{
			//Comprobaciones ErrorProvider
			if(this.ComprobacionesErrorProvider())
			{
                // Rebuilds the query and grid helper with the current header values and article
                // filter before the rows are formatted.
                this.InitializeForm(this.codArticulo);
                this.objZalvovexGridSoloClass.RefrescarGrid();
				BBDD bbdd = BBDDOrathor.GetConexionPrincipal();
				EstadoArticulo estado;
				// Each row with a reception date costs one state query to GestionCompras.
				foreach (UltraGridRow unaFila in objZalvovexWinGrid_CondicionesRecibidas.Rows)
				{
                    //Primero mira si el artículo está pedido a precio
                    if (bbdd.IsNulo(unaFila.Cells["FeRecepc"].Value, typeof(DateTime)))
                    {
                        // A row without a reception date counts as price requested and stays
                        // editable.
                        unaFila.Activation = Activation.AllowEdit;
                        objZalvovexGridSoloClass.setAparienciaCeldasFila(unaFila, Apariencias.GetApariencia(EstadoArticulo.PedidoPrecio));
                        unaFila.Cells["EstadoArticulo"].Value = EstadoArticulo.PedidoPrecio.ToString();
                    }
                    else
                    {
                        estado = GestionCompras.GetEstadoAticulo(this.objZalvovexTextEditorCodigoObra.Text.Trim(), this.empresa, Convert.ToString(unaFila.Cells["ArtCod"].Value), bbdd);

                        // States are compared by their names; only received-price rows stay
                        // editable, all others are shown in their state's colour and locked.
                        if (estado.ToString() == EstadoArticulo.RecibidoPrecio.ToString())
                        {
                            //Activa la fila
                            unaFila.Activation = Activation.AllowEdit;
                            objZalvovexGridSoloClass.setAparienciaCeldasFila(unaFila, Apariencias.GetApariencia(EstadoArticulo.RecibidoPrecio));
                            unaFila.Cells["EstadoArticulo"].Value = estado.ToString();
                        }
                        else
                        {
                            unaFila.Cells["EstadoArticulo"].Value = estado.ToString();
                            objZalvovexGridSoloClass.setAparienciaCeldasFila(unaFila, Apariencias.GetApariencia(estado));
                            unaFila.Activation = Activation.NoEdit;
                        }
                    }
				}
			}
		}

		private void FormIntroduccionCondicionesRecibidas_Load(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Search buttons act only on rows whose EstadoArticulo text equals the name of the state
		/// returned by Enumerados.ToEstadoArticulo(3) or (2).
		/// </summary>
		private void objZalvovexWinGrid_CondicionesRecibidas_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			//Sólo se permite la edición de las filas que están en estado COND_RECIBIDAS_RECIBIDO_PRECIO y COND_RECIBIDAS_PEDIDO_PRECIO
			if(e.Cell.Row.Cells["EstadoArticulo"].Value.ToString() == Enumerados.ToEstadoArticulo(3).ToString() ||
				e.Cell.Row.Cells["EstadoArticulo"].Value.ToString() == Enumerados.ToEstadoArticulo(2).ToString())
			{
				if(e.Cell.Column.Key.ToUpper().Equals("FPCOD"))
				{
					DataTable tablaFormasPago = Busquedas.FormasDePago();
					if (tablaFormasPago.Rows.Count>0)
					{
						// Takes the trimmed code from the first row of the search result; writing
						// the cell raises AfterCellUpdate, which then copies the payment form to
						// every row.
						objZalvovexWinGrid_CondicionesRecibidas.Rows[e.Cell.Row.Index].Cells["FPCod"].Value=Convert.ToString(tablaFormasPago.Rows[0][0]).Trim();
					}
				}
				if(e.Cell.Column.Key.ToUpper().Equals("IVA"))
				{
					DataTable tablaIvas = Busquedas.Ivas();
					if (tablaIvas.Rows.Count>0)
					{
						objZalvovexWinGrid_CondicionesRecibidas.Rows[e.Cell.Row.Index].Cells["Iva"].Value=Convert.ToString(tablaIvas.Rows[0][0]).Trim();
					}
				}
			}
		}

		private void objZalvovexWinGrid_CondicionesRecibidas_BeforeCellUpdate(object sender, Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e)
		{
			
		}

		private void objZalvovexWinGrid_CondicionesRecibidas_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            
            // While the flag is set, this handler does nothing, which stops the cell writes below
            // from re-running it.
            if (!this.bBloqueoAfterCellUpdate)
            {
                    //Poner fecha de petición si se cambia el precio
                if (e.Cell.Column.Key.ToUpper().Equals("PRECIO"))
                {
                    this.BloquearAfterCellUpdate();
                    // Stamping today's date means the next FormateoDatosGrilla no longer treats
                    // the row as price requested and looks up its state instead.
                    objZalvovexWinGrid_CondicionesRecibidas.Rows[e.Cell.Row.Index].Cells["FERECEPC"].Value = DateTime.Now.Date;
                    this.DesbloquearAfterCellUpdate();
                }
                //Poner la misma forma de pago que la primera línea
                if (e.Cell.Column.Key.ToUpper().Equals("FPCOD"))
                {
                    // Copies the value of the edited row to every row of the grid, the edited row
                    // included.
                    string textoId = objZalvovexWinGrid_CondicionesRecibidas.Rows[e.Cell.Row.Index].Cells["FPCOD"].Value.ToString();
                    foreach (UltraGridRow unaFila in objZalvovexWinGrid_CondicionesRecibidas.Rows)
                    {
                        this.BloquearAfterCellUpdate();
                        unaFila.Cells["FPCOD"].Value = textoId;
                        this.DesbloquearAfterCellUpdate();
                    }
                }
                //Poner la misma retención que la primera línea
                if (e.Cell.Column.Key.ToUpper().Equals("RETENCIO"))
                {
                    object valorRetencion = objZalvovexWinGrid_CondicionesRecibidas.Rows[e.Cell.Row.Index].Cells["RETENCIO"].Value;
                    // DBNull is copied as it is; any other value is converted to decimal first, so
                    // for example "15" becomes 15m in every row.
                    object retencion = DBNull.Value.Equals(valorRetencion) ? valorRetencion : Convert.ToDecimal(valorRetencion);
                    foreach (UltraGridRow unaFila in objZalvovexWinGrid_CondicionesRecibidas.Rows)
                    {
                        this.BloquearAfterCellUpdate();
                        unaFila.Cells["RETENCIO"].Value = retencion;
                        this.DesbloquearAfterCellUpdate();
                    }
                }
                //Poner aval aceptado
                if (e.Cell.Column.Key.ToUpper().Equals("AVALACEP"))
                {
                    // The check value is converted to Int16 before being copied to every row.
                    Int16 valorCheck = Convert.ToInt16(objZalvovexWinGrid_CondicionesRecibidas.Rows[e.Cell.Row.Index].Cells["AVALACEP"].Value);
                    foreach (UltraGridRow unaFila in objZalvovexWinGrid_CondicionesRecibidas.Rows)
                    {
                        this.BloquearAfterCellUpdate();
                        unaFila.Cells["AVALACEP"].Value = valorCheck;
                        this.DesbloquearAfterCellUpdate();
                    }
                }
            }
		}

        /// <summary>
        /// Each write in AfterCellUpdate is wrapped in these two calls, so the flag is always
        /// cleared after the write unless it throws.
        /// </summary>
        private void BloquearAfterCellUpdate()
        {
            this.bBloqueoAfterCellUpdate = true;
        }

        private void DesbloquearAfterCellUpdate() {
            this.bBloqueoAfterCellUpdate = false;
        }

        private void objZalvovexTextEditorCodigoObra_ValueChanged(object sender, EventArgs e)
        {
            // Clears the obra error as soon as the user edits the field; validation runs again on
            // the next reload.
            this.objErrorProviderCodigoObra.SetError(this.objZalvovexTextEditorCodigoObra, "");
        }

        private void objZalvovexNumericEditorCodigoProveedor_ValueChanged(object sender, EventArgs e)
        {
            this.objErrorProviderCodigoProveedor.SetError(this.objZalvovexNumericEditorCodigoProveedor, "");
        }

        #region
        public void setScreenId()
        {
            // Appends the text form of the screen id object to the window title; the constructors
            // call this after regionalising the controls.
            VelvoRia.WinForms.Util.ScreenId objScreenId = new VelvoRia.WinForms.Util.ScreenId("07", "0700136");
            this.Text = this.Text + objScreenId;
        }

		#endregion

        private void FormIntroduccionCondicionesRecibidas2_FormClosing(object sender, FormClosingEventArgs e){
            try{
                    // Input parameters are always rebuilt as company, obra text and article, in
                    // that order.
                    this.parametrosEntrada = new ArrayList();
                    parametrosEntrada.Add(this.empresa);
                    parametrosEntrada.Add(this.objZalvovexTextEditorCodigoObra.Text);
                    parametrosEntrada.Add(this.codArticulo);
                    // solo si tiene el precio recibido lanzamos el workflow

                    this.ejecExitosa = G7ProCon.IsRecibidoPrecio(this.objZalvovexTextEditorCodigoObra.Text, this.empresa, this.codArticulo, BBDDOrathor.GetConexionPrincipal());

                    if (this.ejecExitosa)
                    {
                        // When the check fails, parametrosSalida keeps whatever it held before,
                        // the empty initial list or the list built by Confirmar.
                        this.parametrosSalida = new ArrayList();
                        this.parametrosSalida.Add(this.empresa);
                        this.parametrosSalida.Add(this.objZalvovexTextEditorCodigoObra.Text);
                        this.parametrosSalida.Add(this.codArticulo);
                        this.parametrosSalida.Add(EstadoArticulo.RecibidoPrecio);
                    }
    
            }catch(Exception ex){
                // Errors are shown in a dialog and the close is not cancelled.
                FormException fpExceptionFormulario = new FormException(ex);
                fpExceptionFormulario.ShowDialog();
            }
        }


        /// <summary>
        /// Crea el objeto de salida del formulario del workflow marcando las condiciones recibidas como recibidas en precio
        /// </summary>
        /// <param name="empresa"></param>
        /// <param name="obra"></param>
        /// <param name="articulo"></param>
        private void crearSalidaCondRecibidas(string empresa, string obra, string articulo)
        {
            // Output order is company, obra, article and then the received-price state; the list
            // replaces any earlier output.
            this.parametrosSalida = new ArrayList();
            this.parametrosSalida.Add(empresa);
            this.parametrosSalida.Add(obra);
            this.parametrosSalida.Add(articulo);
            this.parametrosSalida.Add(EstadoArticulo.RecibidoPrecio);

        }

        #region IWorkflow Miembros


        /// <summary>
        /// Metodo usado por el workflow
        /// </summary>
        /// <returns></returns>
        public System.Collections.ArrayList getParametrosEntrada()
        {
            // Empty until FormClosing fills it.
            return this.parametrosEntrada;
        }

        /// <summary>
        /// Metodo usado por el workflow
        /// </summary>
        /// <returns></returns>
        public System.Collections.ArrayList getParametrosSalida()
        {
            return this.parametrosSalida;
        }

        /// <summary>
        /// Metodo usado por el workflow
        /// </summary>
        /// <returns></returns>
        public TipoResultado getTipoResultado()
        {
            // Returns a new default result on each call.
            return new TipoResultado();
        }

        /// <summary>
        /// Metodo usado por el workflow
        /// </summary>
        /// <returns></returns>
        public bool getEjecucionExitosa()
        {

            // False until Confirmar or FormClosing finds the article in the received-price state.
            return this.ejecExitosa;
        }

        #endregion


    }
}
