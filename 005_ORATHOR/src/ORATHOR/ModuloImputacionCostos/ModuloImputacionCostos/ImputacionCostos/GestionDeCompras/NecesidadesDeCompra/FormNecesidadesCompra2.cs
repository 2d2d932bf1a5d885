/*
 * Shows the purchase needs of one work (obra) in a grid, filtered by the article state picked in
 * the combo. From that grid the user links articles to unitarios, opens the supplier and purchase
 * screens, and builds price-request documents for each supplier, with an optional e-mail. The
 * constructors build the controls. InitializeForm then sets up the grid wrapper and its columns,
 * and RefrescarGrid reloads the DataSet for the chosen state and sets which cells each row may
 * edit. Code that writes grid cells sets bBloqueoAfterCellUpdate first, so AfterCellUpdate does
 * not validate and save those values again. Mensaje takes values back from child dialogs.
 * FormClosing fills the IWorkflow parameter lists that the getters return.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Zalvovex.BasesDatos;
using WelriTor;
using GarlaVan;
using IxraRex;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using BrariTor;
using BrariTor.GeneracionDeDocumentos;
using Zalvovex.WinForms.Util;

using VelvoRia.Core.WorkFlow.TiposResultado;
using VelvoRia.Core.Seguridad;
using VelvoRia.WinForms.Util;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor;

using ORATHOR.Comunicacion;
using ORATHOR.ModuloComunes.Configuraciones;
using Orathor.Workflow.AgendaDeTareas;
using VelvoRia.SQLOrathor.Tablas;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using VelvoRia.Core;

using EstadoArticulo = VelvoRia.LogicaNegocio.Enumerados.EstadoArticulo;
using TipoPlantilla = VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla;
using EstructuraLogica = VelvoRia.SQLOrathor.EstructuraLogica;

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GestionDeCompras.NecesidadesDeCompra
{
	public class FormNecesidadesCompra2 : Form, IScreenId, IWorkflow
	{
		private IContainer components;
		private ErrorProvider objErrorProviderCodigoObra;
		private ErrorProvider objErrorProviderGridNecesidades;
        private ZalvovexPanel objZalvovexPanelFiltro;
		private ZalvovexComboEditor objZalvovexComboEditorTipoNecesidades;
		private ZalvovexLabel objZalvovexLabelTipoNecesidades;
        private ZalvovexWinGrid objZalvovexWinGridNecesidades;
		private ZalvovexLabel objZalvovexLabelObra;
		private ZalvovexTextEditor objZalvovexTextEditorCodigoObra;
		private ZalvovexTextEditor objZalvovexTextEditorDescripcionObra;
		private ZalvovexButton objZalvovexButtonBusquedaObras;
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
		private ZalvovexLabel objZalvovexLabelNoPedidoPrecio;
		private ZalvovexUltraPictureBox objZalvovexUltraPictureBoxNoPedidoPrecio;
		private ZalvovexLabel objZalvovexLabelPendienteAsignar;
		private ZalvovexUltraPictureBox objZalvovexUltraPictureBoxPendienteAsignar;
		private Panel objPanelPeticiones;
		private ZalvovexTextEditor objZalvovexTextEditorDescripcionPlantilla;
		private ZalvovexLabel objZalvovexLabelPlantilla;
		private ZalvovexButton objZalvovexButtonBusquedaPlantilla;
		private ZalvovexCheckEditor objZalvovexCheckEditorImprimir;
		private ZalvovexButton objZalvovexButtonRegenerarPeticiones;
		private ZalvovexButton objZalvovexButtonGenerarPeticiones;
		private ZalvovexCheckEditor objZalvovexCheckEditorEnviarEmail;
		private ZalvovexNumericEditor objZalvovexNumericEditorCodigoPlantilla;
		private ZalvovexButton objZalvovexButtonRefrescar;
		private ErrorProvider objErrorProviderCodigoPlantilla;

		/// <summary>
		/// Wrapper that owns the columns, buttons, appearances and refresh of
		/// objZalvovexWinGridNecesidades; RefrescarGrid hands it a new DataSet on every reload.
		/// </summary>
		private ZalvovexGridClass objZalvovexGridClassNecesidades;
		/// <summary>
		/// Holds the single table last loaded into the grid;
		/// objZalvovexButtonGenerarPeticiones_Click reads the CheckGenerarPeticion marks from its
		/// first table.
		/// </summary>
		private DataSet objDataSetNecesidades;
		
		/// <summary>
		/// Date for regenerating requests. objZalvovexButtonRegenerarPeticiones_Click resets it to
		/// the default DateTime before opening the date dialog, and only Mensaje assigns it a real
		/// value.
		/// </summary>
		private DateTime objDateTimeRegeneracion = new DateTime();
		
		
		/// <summary>
		/// Selected template code, set by the template editor's Leave handler or by Mensaje; zero
		/// means none, and ComprobacionesErrorProvider refuses to generate with it.
		/// </summary>
		private long iCodigoPlantilla;
		private Button btnGenerarPDF;
		
		/// <summary>
		/// Re-entry guard for objZalvovexWinGridNecesidades_AfterCellUpdate; while true, cell
		/// writes made by code are not validated or saved to the database.
		/// </summary>
		private bool bBloqueoAfterCellUpdate;
		
		
		
		
		
		
		
		
		
		
		/// <summary>
		/// Company used in every data-access call; it comes from the first constructor parameter,
		/// or from DatosUserGeneral.Empresa when that is missing or empty.
		/// </summary>
		private string empresa;
		/// <summary>
		/// Article code that narrows most state queries in RefrescarGrid. It can come from the
		/// constructor, and it is replaced when the supplier dialog reports that suppliers were
		/// assigned.
		/// </summary>
		private string articulo;
		private long[] proveedores;
		private EstadoArticulo sigEstado;
		
		/// <summary>
		/// Roles of the current user; InitializeForm reads them to find the first role that has
		/// permission for this screen.
		/// </summary>
		private BusinessContainer<RolOrathor> roles;

        /// <summary>
        /// Created on first use by GetCore and reused after that.
        /// </summary>
        private ICore objCore;
        /// <summary>
        /// Result reported through getEjecucionExitosa. A successful generation sets it to true,
        /// and siguienteEstadoArticulo overwrites it when the state is PendienteAsignar.
        /// </summary>
        private bool ejecExitosa;
        /// <summary>
        /// Workflow lists, rebuilt in FormNecesidadesCompra2_FormClosing; until then they are the
        /// empty lists created here.
        /// </summary>
        private ArrayList parametrosEntrada = new ArrayList();
        private ArrayList parametrosSalida = new ArrayList();

		/// <summary>
		/// Opening without parameters keeps the state combo at its first item and uses the user's
		/// company. No grid load happens here beyond the one InitializeForm does.
		/// </summary>
		public FormNecesidadesCompra2()
		{
			InitializeComponent();
            InitializeForm();
            // Runs the controls through the regionalisation helper with the screen code and the
            // user's language. setScreenId comes after it, so the screen id is added to the title
            // that results.
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0700141", DatosUser.Idioma);
            setScreenId();

            empresa = DatosUserGeneral.Empresa;			
		}
		
		/// <summary>
		/// Parameter order is company, obra code, article code, boxed EstadoArticulo; each position
		/// is optional from the end, and any exception during setup is shown in FormException
		/// instead of propagating.
		/// </summary>
		public FormNecesidadesCompra2(ArrayList parametros)
		{
            try
            {
                InitializeComponent();
                InitializeForm();
                Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0700141", DatosUser.Idioma);
                setScreenId();

                // An empty list locks the filter to PendienteAsignar, so the user cannot switch to
                // another state.
                if (parametros == null || parametros.Count == 0)
                {
                    empresa = DatosUserGeneral.Empresa;
                    objZalvovexComboEditorTipoNecesidades.SelectedIndex = Enumerados.ToInt(EstadoArticulo.PendienteAsignar);
                    objZalvovexComboEditorTipoNecesidades.Enabled = false;
                }
                // An empty first element falls back to the user's company, the same as having no
                // element.
                if (parametros.Count > 0 && !Convert.ToString(parametros[0]).Equals(""))
                {
                    empresa = Convert.ToString(parametros[0]);
                }
                else
                {
                    empresa = DatosUserGeneral.Empresa;
                }

                // A given obra locks its editor and search button. The Leave handler is then
                // called directly, with null sender and args, to fill the obra description.
                if (parametros.Count > 1 && !Convert.ToString(parametros[1]).Equals(""))
                {
                    objZalvovexTextEditorCodigoObra.Text = Convert.ToString(parametros[1]);
                    objZalvovexTextEditorCodigoObra.Enabled = false;
                    objZalvovexButtonBusquedaObras.Enabled = false;
                    objZalvovexTextEditorCodigoObra_Leave(null, null);
                }
                if (parametros.Count > 2)
                {
                    articulo = Convert.ToString(parametros[2]);
                }
                // The fourth element must be a boxed EstadoArticulo for this cast; its integer
                // value becomes the combo index, and the combo is locked.
                if (parametros.Count > 3)
                {
                    objZalvovexComboEditorTipoNecesidades.SelectedIndex = Enumerados.ToInt((EstadoArticulo)parametros[3]);
                    objZalvovexComboEditorTipoNecesidades.Enabled = false;
                }

                // With no article the obra controls are enabled again, so the lock applies only
                // when an article is also passed. Example: {"", "O1"} fills obra O1 but leaves it
                // editable; {"", "O1", "A5"} keeps it locked.
                if (string.IsNullOrEmpty(articulo))
                {
                    objZalvovexTextEditorCodigoObra.Enabled = true;
                    objZalvovexButtonBusquedaObras.Enabled = true;
						
                }
					
					
                // In the PendienteAsignar state there is nothing to request prices for, so both
                // request buttons are hidden.
                if (objZalvovexComboEditorTipoNecesidades.SelectedIndex == Enumerados.ToInt(EstadoArticulo.PendienteAsignar))
                {
                    objZalvovexButtonGenerarPeticiones.Visible = false;
                    objZalvovexButtonRegenerarPeticiones.Visible = false;
                }

                // Loads the grid with the company, obra, article and state chosen above.
                RefrescarGrid();
            }
            catch (Exception objException)
            {
                FormException formException = new FormException(objException);
                formException.ShowDialog();
            }
		}
			
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool bDisposing)
		{
			// Releases the container-owned components, such as the three ErrorProviders, only on
			// an explicit dispose.
			if( bDisposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( bDisposing );
		}
		
		/// <summary>
		/// Designer layout that creates the controls, sets their positions and wires every event
		/// handler this form uses, including the grid's AfterCellUpdate and ClickCellButton and the
		/// form's Closed and FormClosing.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNecesidadesCompra2));
            this.objZalvovexComboEditorTipoNecesidades = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexLabelTipoNecesidades = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelObra = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorCodigoObra = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDescripcionObra = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBusquedaObras = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridNecesidades = new WelriTor.ZalvovexWinGrid();
            this.objErrorProviderGridNecesidades = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexPanelFiltro = new WelriTor.ZalvovexPanel();
            this.objErrorProviderCodigoObra = new System.Windows.Forms.ErrorProvider(this.components);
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
            this.objZalvovexLabelNoPedidoPrecio = new WelriTor.ZalvovexLabel();
            this.objZalvovexUltraPictureBoxNoPedidoPrecio = new WelriTor.ZalvovexUltraPictureBox();
            this.objZalvovexLabelPendienteAsignar = new WelriTor.ZalvovexLabel();
            this.objZalvovexUltraPictureBoxPendienteAsignar = new WelriTor.ZalvovexUltraPictureBox();
            this.objPanelPeticiones = new System.Windows.Forms.Panel();
            this.objZalvovexTextEditorDescripcionPlantilla = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelPlantilla = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonBusquedaPlantilla = new WelriTor.ZalvovexButton();
            this.objZalvovexCheckEditorImprimir = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexButtonRegenerarPeticiones = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonGenerarPeticiones = new WelriTor.ZalvovexButton();
            this.objZalvovexCheckEditorEnviarEmail = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexNumericEditorCodigoPlantilla = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
            this.objErrorProviderCodigoPlantilla = new System.Windows.Forms.ErrorProvider(this.components);
            this.btnGenerarPDF = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoNecesidades)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridNecesidades)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridNecesidades)).BeginInit();
            this.objZalvovexPanelFiltro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoObra)).BeginInit();
            this.objPanelPeticiones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPlantilla)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigoPlantilla)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoPlantilla)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexComboEditorTipoNecesidades
            // 
            this.objZalvovexComboEditorTipoNecesidades.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexComboEditorTipoNecesidades.Clave = false;
            this.objZalvovexComboEditorTipoNecesidades.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorTipoNecesidades.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.objZalvovexComboEditorTipoNecesidades.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.objZalvovexComboEditorTipoNecesidades.Location = new System.Drawing.Point(544, 6);
            this.objZalvovexComboEditorTipoNecesidades.ModificableDiseño = true;
            this.objZalvovexComboEditorTipoNecesidades.ModificableHabilitado = true;
            this.objZalvovexComboEditorTipoNecesidades.ModificableVisible = false;
            this.objZalvovexComboEditorTipoNecesidades.Name = "objZalvovexComboEditorTipoNecesidades";
            this.objZalvovexComboEditorTipoNecesidades.ZalvovexVisible = true;
            this.objZalvovexComboEditorTipoNecesidades.Size = new System.Drawing.Size(212, 21);
            this.objZalvovexComboEditorTipoNecesidades.SoloLectura = false;
            this.objZalvovexComboEditorTipoNecesidades.TabIndex = 5;
            // 
            // objZalvovexLabelTipoNecesidades
            // 
            this.objZalvovexLabelTipoNecesidades.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexLabelTipoNecesidades.Clave = false;
            this.objZalvovexLabelTipoNecesidades.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTipoNecesidades.Location = new System.Drawing.Point(449, 9);
            this.objZalvovexLabelTipoNecesidades.ModificableDiseño = true;
            this.objZalvovexLabelTipoNecesidades.ModificableHabilitado = true;
            this.objZalvovexLabelTipoNecesidades.ModificableVisible = true;
            this.objZalvovexLabelTipoNecesidades.Name = "objZalvovexLabelTipoNecesidades";
            this.objZalvovexLabelTipoNecesidades.ZalvovexVisible = true;
            this.objZalvovexLabelTipoNecesidades.Size = new System.Drawing.Size(93, 15);
            this.objZalvovexLabelTipoNecesidades.SoloLectura = false;
            this.objZalvovexLabelTipoNecesidades.TabIndex = 4;
            this.objZalvovexLabelTipoNecesidades.Text = "Tipo necesidades";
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
            this.objZalvovexLabelObra.ZalvovexVisible = true;
            this.objZalvovexLabelObra.Size = new System.Drawing.Size(29, 15);
            this.objZalvovexLabelObra.SoloLectura = false;
            this.objZalvovexLabelObra.TabIndex = 0;
            this.objZalvovexLabelObra.Text = "Obra";
            // 
            // objZalvovexTextEditorCodigoObra
            // 
            this.objZalvovexTextEditorCodigoObra.Clave = false;
            this.objZalvovexTextEditorCodigoObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoObra.Location = new System.Drawing.Point(57, 6);
            this.objZalvovexTextEditorCodigoObra.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoObra.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoObra.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoObra.Name = "objZalvovexTextEditorCodigoObra";
            this.objZalvovexTextEditorCodigoObra.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoObra.Size = new System.Drawing.Size(52, 21);
            this.objZalvovexTextEditorCodigoObra.SoloLectura = false;
            this.objZalvovexTextEditorCodigoObra.TabIndex = 1;
            this.objZalvovexTextEditorCodigoObra.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorCodigoObra_ValueChanged);
            this.objZalvovexTextEditorCodigoObra.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoObra_Leave);
            // 
            // objZalvovexTextEditorDescripcionObra
            // 
            this.objZalvovexTextEditorDescripcionObra.Clave = false;
            this.objZalvovexTextEditorDescripcionObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionObra.Location = new System.Drawing.Point(144, 6);
            this.objZalvovexTextEditorDescripcionObra.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionObra.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionObra.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionObra.Name = "objZalvovexTextEditorDescripcionObra";
            this.objZalvovexTextEditorDescripcionObra.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionObra.Size = new System.Drawing.Size(273, 21);
            this.objZalvovexTextEditorDescripcionObra.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionObra.TabIndex = 3;
            // 
            // objZalvovexButtonBusquedaObras
            // 
            this.objZalvovexButtonBusquedaObras.Clave = false;
            this.objZalvovexButtonBusquedaObras.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaObras.Location = new System.Drawing.Point(111, 4);
            this.objZalvovexButtonBusquedaObras.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaObras.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaObras.ModificableVisible = true;
            this.objZalvovexButtonBusquedaObras.Name = "objZalvovexButtonBusquedaObras";
            this.objZalvovexButtonBusquedaObras.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaObras.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBusquedaObras.SoloLectura = false;
            this.objZalvovexButtonBusquedaObras.TabIndex = 2;
            this.objZalvovexButtonBusquedaObras.Text = "B";
            this.objZalvovexButtonBusquedaObras.Click += new System.EventHandler(this.objZalvovexButtonBusquedaObras_Click);
            // 
            // objZalvovexWinGridNecesidades
            // 
            this.objZalvovexWinGridNecesidades.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridNecesidades.Clave = false;
            this.objZalvovexWinGridNecesidades.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridNecesidades.Cursor = System.Windows.Forms.Cursors.Default;
            this.objZalvovexWinGridNecesidades.Location = new System.Drawing.Point(8, 121);
            this.objZalvovexWinGridNecesidades.ModificableDiseño = true;
            this.objZalvovexWinGridNecesidades.ModificableHabilitado = true;
            this.objZalvovexWinGridNecesidades.ModificableVisible = false;
            this.objZalvovexWinGridNecesidades.Name = "objZalvovexWinGridNecesidades";
            this.objZalvovexWinGridNecesidades.ZalvovexVisible = true;
            this.objZalvovexWinGridNecesidades.Size = new System.Drawing.Size(765, 409);
            this.objZalvovexWinGridNecesidades.SoloLectura = false;
            this.objZalvovexWinGridNecesidades.TabIndex = 3;
            this.objZalvovexWinGridNecesidades.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridNecesidades.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridNecesidades_AfterCellUpdate);
            this.objZalvovexWinGridNecesidades.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridNecesidades_ClickCellButton);
            // 
            // objErrorProviderGridNecesidades
            // 
            this.objErrorProviderGridNecesidades.ContainerControl = this;
            // 
            // objZalvovexPanelFiltro
            // 
            this.objZalvovexPanelFiltro.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexPanelFiltro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelFiltro.Clave = false;
            this.objZalvovexPanelFiltro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexTextEditorDescripcionObra);
            this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexLabelObra);
            this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexLabelTipoNecesidades);
            this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexTextEditorCodigoObra);
            this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexComboEditorTipoNecesidades);
            this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexButtonBusquedaObras);
            this.objZalvovexPanelFiltro.Location = new System.Drawing.Point(8, 39);
            this.objZalvovexPanelFiltro.ModificableDiseño = true;
            this.objZalvovexPanelFiltro.ModificableHabilitado = true;
            this.objZalvovexPanelFiltro.ModificableVisible = false;
            this.objZalvovexPanelFiltro.Name = "objZalvovexPanelFiltro";
            this.objZalvovexPanelFiltro.ZalvovexVisible = true;
            this.objZalvovexPanelFiltro.Size = new System.Drawing.Size(765, 33);
            this.objZalvovexPanelFiltro.SoloLectura = false;
            this.objZalvovexPanelFiltro.TabIndex = 1;
            // 
            // objErrorProviderCodigoObra
            // 
            this.objErrorProviderCodigoObra.ContainerControl = this;
            // 
            // objZalvovexLabelContratado
            // 
            this.objZalvovexLabelContratado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexLabelContratado.Clave = false;
            this.objZalvovexLabelContratado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelContratado.Location = new System.Drawing.Point(579, 548);
            this.objZalvovexLabelContratado.ModificableDiseño = true;
            this.objZalvovexLabelContratado.ModificableHabilitado = true;
            this.objZalvovexLabelContratado.ModificableVisible = true;
            this.objZalvovexLabelContratado.Name = "objZalvovexLabelContratado";
            this.objZalvovexLabelContratado.ZalvovexVisible = true;
            this.objZalvovexLabelContratado.Size = new System.Drawing.Size(91, 14);
            this.objZalvovexLabelContratado.SoloLectura = false;
            this.objZalvovexLabelContratado.TabIndex = 17;
            this.objZalvovexLabelContratado.Text = "Contratado";
            // 
            // objZalvovexUltraPictureBoxContratado
            // 
            this.objZalvovexUltraPictureBoxContratado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexUltraPictureBoxContratado.BorderShadowColor = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxContratado.Clave = false;
            this.objZalvovexUltraPictureBoxContratado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxContratado.Location = new System.Drawing.Point(537, 548);
            this.objZalvovexUltraPictureBoxContratado.ModificableDiseño = true;
            this.objZalvovexUltraPictureBoxContratado.ModificableHabilitado = true;
            this.objZalvovexUltraPictureBoxContratado.ModificableVisible = true;
            this.objZalvovexUltraPictureBoxContratado.Name = "objZalvovexUltraPictureBoxContratado";
            this.objZalvovexUltraPictureBoxContratado.ZalvovexVisible = true;
            this.objZalvovexUltraPictureBoxContratado.Size = new System.Drawing.Size(36, 14);
            this.objZalvovexUltraPictureBoxContratado.SoloLectura = false;
            this.objZalvovexUltraPictureBoxContratado.TabIndex = 16;
            // 
            // objZalvovexLabelAutorizado
            // 
            this.objZalvovexLabelAutorizado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexLabelAutorizado.Clave = false;
            this.objZalvovexLabelAutorizado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelAutorizado.Location = new System.Drawing.Point(406, 548);
            this.objZalvovexLabelAutorizado.ModificableDiseño = true;
            this.objZalvovexLabelAutorizado.ModificableHabilitado = true;
            this.objZalvovexLabelAutorizado.ModificableVisible = true;
            this.objZalvovexLabelAutorizado.Name = "objZalvovexLabelAutorizado";
            this.objZalvovexLabelAutorizado.ZalvovexVisible = true;
            this.objZalvovexLabelAutorizado.Size = new System.Drawing.Size(91, 14);
            this.objZalvovexLabelAutorizado.SoloLectura = false;
            this.objZalvovexLabelAutorizado.TabIndex = 15;
            this.objZalvovexLabelAutorizado.Text = "Autorizado";
            // 
            // objZalvovexUltraPictureBoxAutorizado
            // 
            this.objZalvovexUltraPictureBoxAutorizado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexUltraPictureBoxAutorizado.BorderShadowColor = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxAutorizado.Clave = false;
            this.objZalvovexUltraPictureBoxAutorizado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxAutorizado.Location = new System.Drawing.Point(364, 548);
            this.objZalvovexUltraPictureBoxAutorizado.ModificableDiseño = true;
            this.objZalvovexUltraPictureBoxAutorizado.ModificableHabilitado = true;
            this.objZalvovexUltraPictureBoxAutorizado.ModificableVisible = true;
            this.objZalvovexUltraPictureBoxAutorizado.Name = "objZalvovexUltraPictureBoxAutorizado";
            this.objZalvovexUltraPictureBoxAutorizado.ZalvovexVisible = true;
            this.objZalvovexUltraPictureBoxAutorizado.Size = new System.Drawing.Size(36, 14);
            this.objZalvovexUltraPictureBoxAutorizado.SoloLectura = false;
            this.objZalvovexUltraPictureBoxAutorizado.TabIndex = 14;
            // 
            // objZalvovexLabelPropuesto
            // 
            this.objZalvovexLabelPropuesto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexLabelPropuesto.Clave = false;
            this.objZalvovexLabelPropuesto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPropuesto.Location = new System.Drawing.Point(233, 548);
            this.objZalvovexLabelPropuesto.ModificableDiseño = true;
            this.objZalvovexLabelPropuesto.ModificableHabilitado = true;
            this.objZalvovexLabelPropuesto.ModificableVisible = true;
            this.objZalvovexLabelPropuesto.Name = "objZalvovexLabelPropuesto";
            this.objZalvovexLabelPropuesto.ZalvovexVisible = true;
            this.objZalvovexLabelPropuesto.Size = new System.Drawing.Size(91, 14);
            this.objZalvovexLabelPropuesto.SoloLectura = false;
            this.objZalvovexLabelPropuesto.TabIndex = 13;
            this.objZalvovexLabelPropuesto.Text = "Propuesto";
            // 
            // objZalvovexUltraPictureBoxPropuesto
            // 
            this.objZalvovexUltraPictureBoxPropuesto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexUltraPictureBoxPropuesto.BorderShadowColor = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxPropuesto.Clave = false;
            this.objZalvovexUltraPictureBoxPropuesto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxPropuesto.Location = new System.Drawing.Point(191, 548);
            this.objZalvovexUltraPictureBoxPropuesto.ModificableDiseño = true;
            this.objZalvovexUltraPictureBoxPropuesto.ModificableHabilitado = true;
            this.objZalvovexUltraPictureBoxPropuesto.ModificableVisible = true;
            this.objZalvovexUltraPictureBoxPropuesto.Name = "objZalvovexUltraPictureBoxPropuesto";
            this.objZalvovexUltraPictureBoxPropuesto.ZalvovexVisible = true;
            this.objZalvovexUltraPictureBoxPropuesto.Size = new System.Drawing.Size(36, 14);
            this.objZalvovexUltraPictureBoxPropuesto.SoloLectura = false;
            this.objZalvovexUltraPictureBoxPropuesto.TabIndex = 12;
            // 
            // objZalvovexLabelRecibidoPrecio
            // 
            this.objZalvovexLabelRecibidoPrecio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexLabelRecibidoPrecio.Clave = false;
            this.objZalvovexLabelRecibidoPrecio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelRecibidoPrecio.Location = new System.Drawing.Point(579, 531);
            this.objZalvovexLabelRecibidoPrecio.ModificableDiseño = true;
            this.objZalvovexLabelRecibidoPrecio.ModificableHabilitado = true;
            this.objZalvovexLabelRecibidoPrecio.ModificableVisible = true;
            this.objZalvovexLabelRecibidoPrecio.Name = "objZalvovexLabelRecibidoPrecio";
            this.objZalvovexLabelRecibidoPrecio.ZalvovexVisible = true;
            this.objZalvovexLabelRecibidoPrecio.Size = new System.Drawing.Size(91, 14);
            this.objZalvovexLabelRecibidoPrecio.SoloLectura = false;
            this.objZalvovexLabelRecibidoPrecio.TabIndex = 11;
            this.objZalvovexLabelRecibidoPrecio.Text = "Recibido precio";
            // 
            // objZalvovexUltraPictureBoxRecibidoPrecio
            // 
            this.objZalvovexUltraPictureBoxRecibidoPrecio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexUltraPictureBoxRecibidoPrecio.BorderShadowColor = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxRecibidoPrecio.Clave = false;
            this.objZalvovexUltraPictureBoxRecibidoPrecio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxRecibidoPrecio.Location = new System.Drawing.Point(537, 531);
            this.objZalvovexUltraPictureBoxRecibidoPrecio.ModificableDiseño = true;
            this.objZalvovexUltraPictureBoxRecibidoPrecio.ModificableHabilitado = true;
            this.objZalvovexUltraPictureBoxRecibidoPrecio.ModificableVisible = true;
            this.objZalvovexUltraPictureBoxRecibidoPrecio.Name = "objZalvovexUltraPictureBoxRecibidoPrecio";
            this.objZalvovexUltraPictureBoxRecibidoPrecio.ZalvovexVisible = true;
            this.objZalvovexUltraPictureBoxRecibidoPrecio.Size = new System.Drawing.Size(36, 14);
            this.objZalvovexUltraPictureBoxRecibidoPrecio.SoloLectura = false;
            this.objZalvovexUltraPictureBoxRecibidoPrecio.TabIndex = 10;

            // 
            // objZalvovexLabelPedidoPrecio
            // 
            this.objZalvovexLabelPedidoPrecio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexLabelPedidoPrecio.Clave = false;
            this.objZalvovexLabelPedidoPrecio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPedidoPrecio.Location = new System.Drawing.Point(406, 531);
            this.objZalvovexLabelPedidoPrecio.ModificableDiseño = true;
            this.objZalvovexLabelPedidoPrecio.ModificableHabilitado = true;
            this.objZalvovexLabelPedidoPrecio.ModificableVisible = true;
            this.objZalvovexLabelPedidoPrecio.Name = "objZalvovexLabelPedidoPrecio";
            this.objZalvovexLabelPedidoPrecio.ZalvovexVisible = true;
            this.objZalvovexLabelPedidoPrecio.Size = new System.Drawing.Size(91, 14);
            this.objZalvovexLabelPedidoPrecio.SoloLectura = false;
            this.objZalvovexLabelPedidoPrecio.TabIndex = 9;
            this.objZalvovexLabelPedidoPrecio.Text = "Pedido precio";
            // 
            // objZalvovexUltraPictureBoxPedidoPrecio
            // 
            this.objZalvovexUltraPictureBoxPedidoPrecio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexUltraPictureBoxPedidoPrecio.BorderShadowColor = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxPedidoPrecio.Clave = false;
            this.objZalvovexUltraPictureBoxPedidoPrecio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxPedidoPrecio.Location = new System.Drawing.Point(364, 531);
            this.objZalvovexUltraPictureBoxPedidoPrecio.ModificableDiseño = true;
            this.objZalvovexUltraPictureBoxPedidoPrecio.ModificableHabilitado = true;
            this.objZalvovexUltraPictureBoxPedidoPrecio.ModificableVisible = true;
            this.objZalvovexUltraPictureBoxPedidoPrecio.Name = "objZalvovexUltraPictureBoxPedidoPrecio";
            this.objZalvovexUltraPictureBoxPedidoPrecio.ZalvovexVisible = true;
            this.objZalvovexUltraPictureBoxPedidoPrecio.Size = new System.Drawing.Size(36, 14);
            this.objZalvovexUltraPictureBoxPedidoPrecio.SoloLectura = false;
            this.objZalvovexUltraPictureBoxPedidoPrecio.TabIndex = 8;

            // 
            // objZalvovexLabelNoPedidoPrecio
            // 
            this.objZalvovexLabelNoPedidoPrecio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexLabelNoPedidoPrecio.Clave = false;
            this.objZalvovexLabelNoPedidoPrecio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNoPedidoPrecio.Location = new System.Drawing.Point(233, 531);
            this.objZalvovexLabelNoPedidoPrecio.ModificableDiseño = true;
            this.objZalvovexLabelNoPedidoPrecio.ModificableHabilitado = true;
            this.objZalvovexLabelNoPedidoPrecio.ModificableVisible = true;
            this.objZalvovexLabelNoPedidoPrecio.Name = "objZalvovexLabelNoPedidoPrecio";
            this.objZalvovexLabelNoPedidoPrecio.ZalvovexVisible = true;
            this.objZalvovexLabelNoPedidoPrecio.Size = new System.Drawing.Size(91, 14);
            this.objZalvovexLabelNoPedidoPrecio.SoloLectura = false;
            this.objZalvovexLabelNoPedidoPrecio.TabIndex = 7;
            this.objZalvovexLabelNoPedidoPrecio.Text = "No pedido precio";
            // 
            // objZalvovexUltraPictureBoxNoPedidoPrecio
            // 
            this.objZalvovexUltraPictureBoxNoPedidoPrecio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexUltraPictureBoxNoPedidoPrecio.BorderShadowColor = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxNoPedidoPrecio.Clave = false;
            this.objZalvovexUltraPictureBoxNoPedidoPrecio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxNoPedidoPrecio.Location = new System.Drawing.Point(191, 531);
            this.objZalvovexUltraPictureBoxNoPedidoPrecio.ModificableDiseño = true;
            this.objZalvovexUltraPictureBoxNoPedidoPrecio.ModificableHabilitado = true;
            this.objZalvovexUltraPictureBoxNoPedidoPrecio.ModificableVisible = true;
            this.objZalvovexUltraPictureBoxNoPedidoPrecio.Name = "objZalvovexUltraPictureBoxNoPedidoPrecio";
            this.objZalvovexUltraPictureBoxNoPedidoPrecio.ZalvovexVisible = true;
            this.objZalvovexUltraPictureBoxNoPedidoPrecio.Size = new System.Drawing.Size(36, 14);
            this.objZalvovexUltraPictureBoxNoPedidoPrecio.SoloLectura = false;
            this.objZalvovexUltraPictureBoxNoPedidoPrecio.TabIndex = 6;

            // 
            // objZalvovexLabelPendienteAsignar
            // 
            this.objZalvovexLabelPendienteAsignar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexLabelPendienteAsignar.Clave = false;
            this.objZalvovexLabelPendienteAsignar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPendienteAsignar.Location = new System.Drawing.Point(50, 531);
            this.objZalvovexLabelPendienteAsignar.ModificableDiseño = true;
            this.objZalvovexLabelPendienteAsignar.ModificableHabilitado = true;
            this.objZalvovexLabelPendienteAsignar.ModificableVisible = true;
            this.objZalvovexLabelPendienteAsignar.Name = "objZalvovexLabelPendienteAsignar";
            this.objZalvovexLabelPendienteAsignar.ZalvovexVisible = true;
            this.objZalvovexLabelPendienteAsignar.Size = new System.Drawing.Size(101, 14);
            this.objZalvovexLabelPendienteAsignar.SoloLectura = false;
            this.objZalvovexLabelPendienteAsignar.TabIndex = 5;
            this.objZalvovexLabelPendienteAsignar.Text = "Pendiente asignar";
            // 
            // objZalvovexUltraPictureBoxPendienteAsignar
            // 
            this.objZalvovexUltraPictureBoxPendienteAsignar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexUltraPictureBoxPendienteAsignar.BorderShadowColor = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxPendienteAsignar.Clave = false;
            this.objZalvovexUltraPictureBoxPendienteAsignar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxPendienteAsignar.Location = new System.Drawing.Point(8, 531);
            this.objZalvovexUltraPictureBoxPendienteAsignar.ModificableDiseño = true;
            this.objZalvovexUltraPictureBoxPendienteAsignar.ModificableHabilitado = true;
            this.objZalvovexUltraPictureBoxPendienteAsignar.ModificableVisible = true;
            this.objZalvovexUltraPictureBoxPendienteAsignar.Name = "objZalvovexUltraPictureBoxPendienteAsignar";
            this.objZalvovexUltraPictureBoxPendienteAsignar.ZalvovexVisible = true;
            this.objZalvovexUltraPictureBoxPendienteAsignar.Size = new System.Drawing.Size(36, 14);
            this.objZalvovexUltraPictureBoxPendienteAsignar.SoloLectura = false;
            this.objZalvovexUltraPictureBoxPendienteAsignar.TabIndex = 4;
            // 
            // objPanelPeticiones
            // 
            this.objPanelPeticiones.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objPanelPeticiones.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objPanelPeticiones.Controls.Add(this.objZalvovexTextEditorDescripcionPlantilla);
            this.objPanelPeticiones.Controls.Add(this.objZalvovexLabelPlantilla);
            this.objPanelPeticiones.Controls.Add(this.objZalvovexButtonBusquedaPlantilla);
            this.objPanelPeticiones.Controls.Add(this.objZalvovexCheckEditorImprimir);
            this.objPanelPeticiones.Controls.Add(this.objZalvovexButtonRegenerarPeticiones);
            this.objPanelPeticiones.Controls.Add(this.objZalvovexButtonGenerarPeticiones);
            this.objPanelPeticiones.Controls.Add(this.objZalvovexCheckEditorEnviarEmail);
            this.objPanelPeticiones.Controls.Add(this.objZalvovexNumericEditorCodigoPlantilla);
            this.objPanelPeticiones.Location = new System.Drawing.Point(8, 80);
            this.objPanelPeticiones.Name = "objPanelPeticiones";
            this.objPanelPeticiones.Size = new System.Drawing.Size(765, 33);
            this.objPanelPeticiones.TabIndex = 2;
            // 
            // objZalvovexTextEditorDescripcionPlantilla
            // 
            this.objZalvovexTextEditorDescripcionPlantilla.Clave = false;
            this.objZalvovexTextEditorDescripcionPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionPlantilla.Location = new System.Drawing.Point(143, 6);
            this.objZalvovexTextEditorDescripcionPlantilla.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionPlantilla.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionPlantilla.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionPlantilla.Name = "objZalvovexTextEditorDescripcionPlantilla";
            this.objZalvovexTextEditorDescripcionPlantilla.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionPlantilla.Size = new System.Drawing.Size(182, 21);
            this.objZalvovexTextEditorDescripcionPlantilla.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionPlantilla.TabIndex = 3;
            // 
            // objZalvovexLabelPlantilla
            // 
            this.objZalvovexLabelPlantilla.Clave = false;
            this.objZalvovexLabelPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPlantilla.Location = new System.Drawing.Point(8, 9);
            this.objZalvovexLabelPlantilla.ModificableDiseño = true;
            this.objZalvovexLabelPlantilla.ModificableHabilitado = true;
            this.objZalvovexLabelPlantilla.ModificableVisible = true;
            this.objZalvovexLabelPlantilla.Name = "objZalvovexLabelPlantilla";
            this.objZalvovexLabelPlantilla.ZalvovexVisible = true;
            this.objZalvovexLabelPlantilla.Size = new System.Drawing.Size(46, 15);
            this.objZalvovexLabelPlantilla.SoloLectura = false;
            this.objZalvovexLabelPlantilla.TabIndex = 0;
            this.objZalvovexLabelPlantilla.Text = "Plantilla";
            // 
            // objZalvovexButtonBusquedaPlantilla
            // 
            this.objZalvovexButtonBusquedaPlantilla.Clave = false;
            this.objZalvovexButtonBusquedaPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaPlantilla.Location = new System.Drawing.Point(111, 4);
            this.objZalvovexButtonBusquedaPlantilla.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaPlantilla.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaPlantilla.ModificableVisible = true;
            this.objZalvovexButtonBusquedaPlantilla.Name = "objZalvovexButtonBusquedaPlantilla";
            this.objZalvovexButtonBusquedaPlantilla.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaPlantilla.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBusquedaPlantilla.SoloLectura = false;
            this.objZalvovexButtonBusquedaPlantilla.TabIndex = 2;
            this.objZalvovexButtonBusquedaPlantilla.Text = "B";
            this.objZalvovexButtonBusquedaPlantilla.Click += new System.EventHandler(this.objZalvovexButtonBusquedaPlantilla_Click);
            // 
            // objZalvovexCheckEditorImprimir
            // 
            this.objZalvovexCheckEditorImprimir.Clave = false;
            this.objZalvovexCheckEditorImprimir.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorImprimir.Location = new System.Drawing.Point(331, 9);
            this.objZalvovexCheckEditorImprimir.ModificableDiseño = true;
            this.objZalvovexCheckEditorImprimir.ModificableHabilitado = true;
            this.objZalvovexCheckEditorImprimir.ModificableVisible = true;
            this.objZalvovexCheckEditorImprimir.Name = "objZalvovexCheckEditorImprimir";
            this.objZalvovexCheckEditorImprimir.ZalvovexVisible = true;
            this.objZalvovexCheckEditorImprimir.Size = new System.Drawing.Size(62, 14);
            this.objZalvovexCheckEditorImprimir.SoloLectura = false;
            this.objZalvovexCheckEditorImprimir.TabIndex = 4;
            this.objZalvovexCheckEditorImprimir.Text = "Imprimir";
            // 
            // objZalvovexButtonRegenerarPeticiones
            // 
            this.objZalvovexButtonRegenerarPeticiones.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonRegenerarPeticiones.Clave = false;
            this.objZalvovexButtonRegenerarPeticiones.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRegenerarPeticiones.Location = new System.Drawing.Point(616, 5);
            this.objZalvovexButtonRegenerarPeticiones.ModificableDiseño = true;
            this.objZalvovexButtonRegenerarPeticiones.ModificableHabilitado = true;
            this.objZalvovexButtonRegenerarPeticiones.ModificableVisible = true;
            this.objZalvovexButtonRegenerarPeticiones.Name = "objZalvovexButtonRegenerarPeticiones";
            this.objZalvovexButtonRegenerarPeticiones.ZalvovexVisible = true;
            this.objZalvovexButtonRegenerarPeticiones.Size = new System.Drawing.Size(140, 23);
            this.objZalvovexButtonRegenerarPeticiones.SoloLectura = false;
            this.objZalvovexButtonRegenerarPeticiones.TabIndex = 7;
            this.objZalvovexButtonRegenerarPeticiones.Text = "Regenerar peticiones";
            this.objZalvovexButtonRegenerarPeticiones.Click += new System.EventHandler(this.objZalvovexButtonRegenerarPeticiones_Click);
            // 
            // objZalvovexButtonGenerarPeticiones
            // 
            this.objZalvovexButtonGenerarPeticiones.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonGenerarPeticiones.Clave = false;
            this.objZalvovexButtonGenerarPeticiones.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonGenerarPeticiones.Location = new System.Drawing.Point(483, 5);
            this.objZalvovexButtonGenerarPeticiones.ModificableDiseño = true;
            this.objZalvovexButtonGenerarPeticiones.ModificableHabilitado = true;
            this.objZalvovexButtonGenerarPeticiones.ModificableVisible = true;
            this.objZalvovexButtonGenerarPeticiones.Name = "objZalvovexButtonGenerarPeticiones";
            this.objZalvovexButtonGenerarPeticiones.ZalvovexVisible = true;
            this.objZalvovexButtonGenerarPeticiones.Size = new System.Drawing.Size(130, 23);
            this.objZalvovexButtonGenerarPeticiones.SoloLectura = false;
            this.objZalvovexButtonGenerarPeticiones.TabIndex = 6;
            this.objZalvovexButtonGenerarPeticiones.Text = "Generar peticiones";
            this.objZalvovexButtonGenerarPeticiones.Click += new System.EventHandler(this.objZalvovexButtonGenerarPeticiones_Click);
            // 
            // objZalvovexCheckEditorEnviarEmail
            // 
            this.objZalvovexCheckEditorEnviarEmail.Clave = false;
            this.objZalvovexCheckEditorEnviarEmail.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorEnviarEmail.Enabled = false;
            this.objZalvovexCheckEditorEnviarEmail.Location = new System.Drawing.Point(396, 9);
            this.objZalvovexCheckEditorEnviarEmail.ModificableDiseño = true;
            this.objZalvovexCheckEditorEnviarEmail.ModificableHabilitado = true;
            this.objZalvovexCheckEditorEnviarEmail.ModificableVisible = true;
            this.objZalvovexCheckEditorEnviarEmail.Name = "objZalvovexCheckEditorEnviarEmail";
            this.objZalvovexCheckEditorEnviarEmail.ZalvovexVisible = true;
            this.objZalvovexCheckEditorEnviarEmail.Size = new System.Drawing.Size(87, 14);
            this.objZalvovexCheckEditorEnviarEmail.SoloLectura = false;
            this.objZalvovexCheckEditorEnviarEmail.TabIndex = 5;
            this.objZalvovexCheckEditorEnviarEmail.Text = "Enviar e-mail";
            // 
            // objZalvovexNumericEditorCodigoPlantilla
            // 
            this.objZalvovexNumericEditorCodigoPlantilla.Clave = false;
            this.objZalvovexNumericEditorCodigoPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorCodigoPlantilla.Location = new System.Drawing.Point(57, 6);
            this.objZalvovexNumericEditorCodigoPlantilla.MaxValue = 999;
            this.objZalvovexNumericEditorCodigoPlantilla.MinValue = 0;
            this.objZalvovexNumericEditorCodigoPlantilla.ModificableDiseño = true;
            this.objZalvovexNumericEditorCodigoPlantilla.ModificableHabilitado = true;
            this.objZalvovexNumericEditorCodigoPlantilla.ModificableVisible = true;
            this.objZalvovexNumericEditorCodigoPlantilla.Name = "objZalvovexNumericEditorCodigoPlantilla";
            this.objZalvovexNumericEditorCodigoPlantilla.PromptChar = ' ';
            this.objZalvovexNumericEditorCodigoPlantilla.ZalvovexVisible = true;
            this.objZalvovexNumericEditorCodigoPlantilla.Size = new System.Drawing.Size(52, 21);
            this.objZalvovexNumericEditorCodigoPlantilla.SoloLectura = false;
            this.objZalvovexNumericEditorCodigoPlantilla.TabIndex = 1;
            this.objZalvovexNumericEditorCodigoPlantilla.ValueChanged += new System.EventHandler(this.objZalvovexNumericEditorCodigoPlantilla_ValueChanged);
            this.objZalvovexNumericEditorCodigoPlantilla.Leave += new System.EventHandler(this.objZalvovexNumericEditorCodigoPlantilla_Leave);
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(681, 10);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(85, 23);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 0;
            this.objZalvovexButtonRefrescar.Text = "Refrescar";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
            // 
            // objErrorProviderCodigoPlantilla
            // 
            this.objErrorProviderCodigoPlantilla.ContainerControl = this;
            // 
            // btnGenerarPDF
            // 
            this.btnGenerarPDF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGenerarPDF.Enabled = false;
            this.btnGenerarPDF.Location = new System.Drawing.Point(578, 10);
            this.btnGenerarPDF.Name = "btnGenerarPDF";
            this.btnGenerarPDF.Size = new System.Drawing.Size(97, 23);
            this.btnGenerarPDF.TabIndex = 18;
            this.btnGenerarPDF.Text = "Generar PDF";
            this.btnGenerarPDF.Visible = false;
            this.btnGenerarPDF.Click += new System.EventHandler(this.btnGenerarPDF_Click);
            // 
            // FormNecesidadesCompra2
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.btnGenerarPDF);
            this.Controls.Add(this.objPanelPeticiones);
            this.Controls.Add(this.objZalvovexButtonRefrescar);
            this.Controls.Add(this.objZalvovexLabelPendienteAsignar);
            this.Controls.Add(this.objZalvovexUltraPictureBoxPendienteAsignar);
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
            this.Controls.Add(this.objZalvovexLabelNoPedidoPrecio);
            this.Controls.Add(this.objZalvovexUltraPictureBoxNoPedidoPrecio);
            this.Controls.Add(this.objZalvovexPanelFiltro);
            this.Controls.Add(this.objZalvovexWinGridNecesidades);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormNecesidadesCompra2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Necesidades de compra";
            this.Closed += new System.EventHandler(this.FormNecesidadesCompra_Closed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormNecesidadesCompra2_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoNecesidades)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridNecesidades)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridNecesidades)).EndInit();
            this.objZalvovexPanelFiltro.ResumeLayout(false);
            this.objZalvovexPanelFiltro.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoObra)).EndInit();
            this.objPanelPeticiones.ResumeLayout(false);
            this.objPanelPeticiones.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPlantilla)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigoPlantilla)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoPlantilla)).EndInit();
            this.ResumeLayout(false);

		}

        /// <summary>
        /// One-time setup that runs after InitializeComponent: error icon placement, legend
        /// colours, the state combo, and the grid wrapper with its columns, buttons and role. Any
        /// failure is shown in FormException, and the constructor carries on.
        /// </summary>
        private void InitializeForm()
        {
		    try
			{				
                // The main connection; here it is used only to read the table that gives the grid
                // its columns.
                BBDD transaction = BBDDOrathor.GetConexionPrincipal();

				// Sets the ErrorProvider icon position and padding for each of the three validated
				// controls.
				objErrorProviderGridNecesidades.SetIconAlignment(objZalvovexWinGridNecesidades,ErrorIconAlignment.TopRight);
				objErrorProviderGridNecesidades.SetIconPadding(objZalvovexWinGridNecesidades,2);
				
				objErrorProviderCodigoObra.SetIconAlignment(objZalvovexTextEditorCodigoObra,ErrorIconAlignment.MiddleRight);
				objErrorProviderCodigoObra.SetIconPadding(objZalvovexTextEditorCodigoObra,2);
				
				objErrorProviderCodigoPlantilla.SetIconAlignment(objZalvovexNumericEditorCodigoPlantilla,ErrorIconAlignment.MiddleRight);
				objErrorProviderCodigoPlantilla.SetIconPadding(objZalvovexNumericEditorCodigoPlantilla,2);
				
				// Printing is on by default for generated documents.
				objZalvovexCheckEditorImprimir.Checked = true;
					
				// RefrescarGrid and the constructor compare SelectedIndex with Enumerados.ToInt of
				// each state. This only works while the loader adds the items in the same order as
				// those integer values.
				Combos.CargarComboEstadosArticulo(objZalvovexComboEditorTipoNecesidades);
				objZalvovexComboEditorTipoNecesidades.SelectedIndex = 0;
				
				objZalvovexTextEditorDescripcionObra.Enabled = false;
				objZalvovexTextEditorDescripcionPlantilla.Enabled = false;
				
				
				objZalvovexButtonGenerarPeticiones.Appearance.Image = Imagenes.GetImagenMailImprimir();
				objZalvovexButtonRegenerarPeticiones.Appearance.Image = Imagenes.GetImagenMailImprimir();
				
				// The legend boxes use the same per-state appearance that RefrescarGrid applies to
				// each row, so a colour in the legend matches the colour of rows in that state.
				objZalvovexUltraPictureBoxPendienteAsignar.Appearance = Apariencias.GetApariencia(EstadoArticulo.PendienteAsignar);
				objZalvovexUltraPictureBoxNoPedidoPrecio.Appearance = Apariencias.GetApariencia(EstadoArticulo.NoPedidoPrecio);
				objZalvovexUltraPictureBoxPedidoPrecio.Appearance = Apariencias.GetApariencia(EstadoArticulo.PedidoPrecio);
				objZalvovexUltraPictureBoxRecibidoPrecio.Appearance = Apariencias.GetApariencia(EstadoArticulo.RecibidoPrecio);
				objZalvovexUltraPictureBoxPropuesto.Appearance = Apariencias.GetApariencia(EstadoArticulo.Propuesto);
				objZalvovexUltraPictureBoxAutorizado.Appearance = Apariencias.GetApariencia(EstadoArticulo.Autorizado);
				objZalvovexUltraPictureBoxContratado.Appearance = Apariencias.GetApariencia(EstadoArticulo.Contratado);

                objDataSetNecesidades = new DataSet();
				// Passing a null obra gives a table that serves only as the column schema for the
				// grid wrapper. RefrescarGrid replaces the data later.
				objDataSetNecesidades.Tables.Add(EstructuraLogica.GestionCompras.NecesidadesDeUnitariosPendientesAsignar(null, transaction));
				// The grid control and the DataSet are passed by reference, together with the name
				// of the table to show.
				objZalvovexGridClassNecesidades = new ZalvovexGridClass(ref objZalvovexWinGridNecesidades,ref objDataSetNecesidades,false,transaction, new string[] {objDataSetNecesidades.Tables[0].TableName});				
				
				// Adds the visible columns in order. The last three have no caption and hold the
				// suppliers button, the purchases button and the request check box.
				objZalvovexGridClassNecesidades.InsertarColumnaGrid("EstadoArticulo","Estado del artículo",120,60,240,20,false,true,false,"Izquierda",0);
				objZalvovexGridClassNecesidades.InsertarColumnaGrid("CodigoUnitario","C. Unitario",100,50,200,15,false,true,true,"Izquierda",0);
				objZalvovexGridClassNecesidades.InsertarColumnaGrid("DescripcionUnitario","Descripción unitario",170,85,340,255,false,true,true,"Izquierda",0);
				objZalvovexGridClassNecesidades.InsertarColumnaGrid("TipoUnitario","Tipo",36,18,72,3,false,true,true,"Izquierda",0);
				objZalvovexGridClassNecesidades.InsertarColumnaGrid("Unidades","Unidades",91,45,180,16,false,true,true,"Derecha",0);
				objZalvovexGridClassNecesidades.InsertarColumnaGrid("ANArtCod","C. artículo",100,50,200,15,false,false,true,"Izquierda",0);
				objZalvovexGridClassNecesidades.InsertarColumnaGrid("DescripcionArticulo","Descripción artículo",170,85,340,255,false,true,true,"Izquierda",0);
				objZalvovexGridClassNecesidades.InsertarColumnaGrid("BotonProveedores","",20,20,20,0,false,true,true,"Derecha",0);
				objZalvovexGridClassNecesidades.InsertarColumnaGrid("BotonCompras","",20,20,20,0,false,true,true,"Derecha",0);
				objZalvovexGridClassNecesidades.InsertarColumnaGrid("CheckGenerarPeticion","",20,20,20,0,false,false,true,"Derecha",0);

				objZalvovexGridClassNecesidades.setColumnaExterna("BotonProveedores",true,7);
				objZalvovexGridClassNecesidades.setColumnaExterna("BotonCompras",true,8);

				// Adds edit buttons to the two button columns and to ANArtCod; a click on any of
				// them reaches objZalvovexWinGridNecesidades_ClickCellButton.
				objZalvovexGridClassNecesidades.setBotonEditar("BotonProveedores",Imagenes.GetBotonClientes());
				objZalvovexGridClassNecesidades.setBotonEditar("BotonCompras",Imagenes.GetBotonTiposOfertas());
				objZalvovexGridClassNecesidades.setBotonEditar("ANArtCod",Imagenes.GetBotonBuscarConcreto());
				objZalvovexGridClassNecesidades.setDecimal("Unidades");
				objZalvovexGridClassNecesidades.SetCheck("CheckGenerarPeticion");
				
				// Filters and summaries are turned off for the button and check columns because
				// they do not hold data.
				objZalvovexGridClassNecesidades.setPermitirFiltros("BotonProveedores",false);
				objZalvovexGridClassNecesidades.setPermitirFiltros("BotonCompras",false);
				objZalvovexGridClassNecesidades.setPermitirFiltros("CheckGenerarPeticion",false);
				
				objZalvovexGridClassNecesidades.setPermitirSumarios("BotonProveedores",false);
				objZalvovexGridClassNecesidades.setPermitirSumarios("BotonCompras",false);
				objZalvovexGridClassNecesidades.setPermitirSumarios("CheckGenerarPeticion",false);
				
				
				// Links the grid's saved layout to this screen code and a grid tag derived from
				// it.
				objZalvovexGridClassNecesidades.IdFormulario = "0700141";
				objZalvovexWinGridNecesidades.Tag = "0700141-1";
				objZalvovexGridClassNecesidades.IdGrid = objZalvovexWinGridNecesidades.Tag.ToString();
				bool encontrado = false;
				RolOrathor objRol = null;
				
				// Looks for the first role that has permission for this screen and stops there. If
				// no role has it, IdRol stays unset. Example: with roles [R1 without, R2 with, R3
				// with], R2 is used.
				roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
				for (int iRol = 0; iRol < roles.getSize() && !encontrado; iRol++)
				{
					objRol = roles.getAt(iRol);
					encontrado = objRol.tienePermisos("0700141");						
				}	
				if (encontrado)
				{
					objZalvovexGridClassNecesidades.IdRol = objRol.Codigo;
				}
				// Rows cannot be deleted from this grid; needs change only through the state flow.
				objZalvovexGridClassNecesidades.setPermitirBorradoFilas(false);
				objZalvovexGridClassNecesidades.RefrescarGrid();				
			}
			catch (BrariTorException e)
			{
				FormException objFormException = new FormException(e);
				objFormException.ShowDialog();
			}
			catch (Exception exception)
			{
				FormException objFormException = new FormException(exception);
				objFormException.ShowDialog();
			}
		}				
		

        /// <summary>
        /// Builds the core service on the first call and returns the same instance after that;
        /// InitializeForm calls it to read roles.
        /// </summary>
        private ICore GetCore()
        {
            if (objCore == null)
            {
                objCore = CoreFactory.createCore();
            }
            return objCore;
        }

		/// <summary>
		/// Validates the two inputs needed for generating or regenerating. Both checks always run,
		/// so both error icons can appear at once. Each check either sets an error or clears the
		/// old one, and the result is false if either check fails.
		/// </summary>
		private bool ComprobacionesErrorProvider()
		{
            BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
			bool retorno = true;
			// Checks iCodigoPlantilla, which only the editor's Leave handler or Mensaje set, not
			// the editor value itself. Example: code 0 with a blank obra gives two errors and
			// false.
			if (iCodigoPlantilla == 0)
			{
				objErrorProviderCodigoPlantilla.SetError(objZalvovexNumericEditorCodigoPlantilla, "Debe seleccionar un código de plantilla para poder generar o regenerar peticiones");
				retorno = false;
			}
			else
			{
			    // A non-zero code must exist for the price-request template type; the error text
			    // includes that type's name.
			    if (!NetPlantillasWord.Existe(iCodigoPlantilla,TipoPlantilla.PeticionPrecioArticulos,objBBDD))
				{
					objErrorProviderCodigoPlantilla.SetError(objZalvovexNumericEditorCodigoPlantilla, "No existe ese código de plantilla para el tipo de plantillas " + Enumerados.ToString(TipoPlantilla.PeticionPrecioArticulos));
					retorno = false;
				}
				else
				{
					objErrorProviderCodigoPlantilla.SetError(objZalvovexNumericEditorCodigoPlantilla, "");
				}
			}

			if (objZalvovexTextEditorCodigoObra.Text.Trim().Equals(""))
			{
				objErrorProviderCodigoObra.SetError(objZalvovexTextEditorCodigoObra, "Debe seleccionar un código de obra para poder generar o regenerar peticiones");
				retorno = false;
			}
			else
			{
				// A non-blank obra code must exist; the code is trimmed both for this test and for
				// every later query.
				if (!VelvoRia.SQLOrathor.Tablas.Obra.Existe(objZalvovexTextEditorCodigoObra.Text.Trim(),objBBDD))
				{
					objErrorProviderCodigoObra.SetError(objZalvovexTextEditorCodigoObra, "No existe ese código de obra");
					retorno = false;
				}
				else
				{
					objErrorProviderCodigoObra.SetError(objZalvovexTextEditorCodigoObra, "");
				}
			}
			return retorno;			
		}

		
		
		private void objZalvovexButtonRefrescar_Click(object sender,System.EventArgs e)
		{
			RefrescarGrid();
		}
		/// <summary>
		/// Reloads the grid for the selected state and sets, for each row, whether ANArtCod and the
		/// request check can be edited. The AfterCellUpdate guard stays set for the whole reload,
		/// because the check values written below would otherwise trigger article validation. The
		/// finally block always clears it.
		/// </summary>
		private void RefrescarGrid()
		{
			try
			{
				BloquearAfterCellUpdate();
                BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
				DataTable tablaAux = new DataTable();
				DataTable tablaAux2 = new DataTable();
				
				

                // Selects the query by combo index. If no branch matches, tablaAux stays an empty
                // DataTable and the grid is emptied.
                if (objZalvovexComboEditorTipoNecesidades.SelectedIndex == Enumerados.ToInt(EstadoArticulo.PendienteAsignar))
                {
                    tablaAux = EstructuraLogica.GestionCompras.NecesidadesDeUnitariosPendientesAsignar(objZalvovexTextEditorCodigoObra.Text.Trim(), objBBDD);

                    // When an article is known, its NoPedidoPrecio rows are merged into the
                    // pending rows, so an article that just got suppliers still appears in the
                    // pending view.
                    if (!string.IsNullOrEmpty(articulo))
                    {
                        tablaAux2 = EstructuraLogica.GestionCompras.NecesidadesDeUnitariosNoPedidoPrecio(objZalvovexTextEditorCodigoObra.Text.Trim(), articulo, objBBDD);
                        tablaAux.Merge(tablaAux2);
                    }
                }
                else if (objZalvovexComboEditorTipoNecesidades.SelectedIndex == Enumerados.ToInt(EstadoArticulo.NoPedidoPrecio))
                {
                    tablaAux = EstructuraLogica.GestionCompras.NecesidadesDeUnitariosNoPedidoPrecio(objZalvovexTextEditorCodigoObra.Text.Trim(), articulo, objBBDD);
                }
                else if (objZalvovexComboEditorTipoNecesidades.SelectedIndex == Enumerados.ToInt(EstadoArticulo.PedidoPrecio))
                {
                    tablaAux = EstructuraLogica.GestionCompras.NecesidadesDeUnitariosPedidoPrecio(objZalvovexTextEditorCodigoObra.Text.Trim(), articulo, objBBDD);
                }
                else if (objZalvovexComboEditorTipoNecesidades.SelectedIndex == Enumerados.ToInt(EstadoArticulo.RecibidoPrecio))
                {
                    tablaAux = EstructuraLogica.GestionCompras.NecesidadesDeUnitariosRecibidoPrecio(objZalvovexTextEditorCodigoObra.Text.Trim(), articulo, objBBDD);
                }
                else if (objZalvovexComboEditorTipoNecesidades.SelectedIndex == Enumerados.ToInt(EstadoArticulo.Propuesto))
                {
                    tablaAux = EstructuraLogica.GestionCompras.NecesidadesDeUnitariosPropuestos(objZalvovexTextEditorCodigoObra.Text.Trim(), articulo, objBBDD);
                }
                else if (objZalvovexComboEditorTipoNecesidades.SelectedIndex == Enumerados.ToInt(EstadoArticulo.Autorizado))
                {
                    tablaAux = EstructuraLogica.GestionCompras.NecesidadesDeUnitariosAutorizados(objZalvovexTextEditorCodigoObra.Text.Trim(), articulo, objBBDD);
                }
                else if (objZalvovexComboEditorTipoNecesidades.SelectedIndex == Enumerados.ToInt(EstadoArticulo.Contratado))
                {
                    // The Contratado query and the index-7 query ignore the article filter and
                    // take only the obra.
                    tablaAux = EstructuraLogica.GestionCompras.NecesidadesDeUnitariosContratados(objZalvovexTextEditorCodigoObra.Text.Trim(), objBBDD);
                }
                else if (objZalvovexComboEditorTipoNecesidades.SelectedIndex == 7)
                {
                    tablaAux = EstructuraLogica.GestionCompras.NecesidadesDeUnitariosTodas(objZalvovexTextEditorCodigoObra.Text.Trim(), objBBDD);
                }

				// A new DataSet replaces the old one, so the generate handler reads the rows of
				// this latest load.
				objDataSetNecesidades = new DataSet();
				objDataSetNecesidades.Tables.Add(tablaAux);
				objZalvovexGridClassNecesidades.RefrescarGrid(objDataSetNecesidades);

                // Row rules: PendienteAsignar rows can edit the article but never request;
                // Autorizado and Contratado rows lock both; other rows enable and tick the check
                // only when the obra has a supplier for that article whose price was not yet
                // requested, and only NoPedidoPrecio rows keep ANArtCod editable.
                foreach (UltraGridRow objUltraGridRow in objZalvovexWinGridNecesidades.Rows)
                {
                    string sEstado = Convert.ToString(objUltraGridRow.Cells["EstadoArticulo"].Value);
                    // States are compared as the enum's ToString text, so the EstadoArticulo
                    // column must hold those exact names.
                    if (sEstado.Equals(EstadoArticulo.PendienteAsignar.ToString()))
                    {
                        objUltraGridRow.Cells["ANArtCod"].Activation = Activation.AllowEdit;
                        objUltraGridRow.Cells["CheckGenerarPeticion"].Value = 0;
                        objUltraGridRow.Cells["CheckGenerarPeticion"].Activation = Activation.Disabled;
                    }
                    else if (sEstado.Equals(EstadoArticulo.Autorizado.ToString()) ||
                             sEstado.Equals(EstadoArticulo.Contratado.ToString()))
                    {
                        objUltraGridRow.Cells["ANArtCod"].Activation = Activation.Disabled;
                        objUltraGridRow.Cells["CheckGenerarPeticion"].Value = 0;
                        objUltraGridRow.Cells["CheckGenerarPeticion"].Activation = Activation.Disabled;
                    }
                    else if (G7ProCon.ExisteProveedorSinPedirPrecio(objZalvovexTextEditorCodigoObra.Text.Trim(), empresa,
                                                                Convert.ToString(objUltraGridRow.Cells["ANArtCod"].Value),
                                                                objBBDD))
                    {
                        if (sEstado.Equals(EstadoArticulo.NoPedidoPrecio.ToString()))
                        {
                            objUltraGridRow.Cells["ANArtCod"].Activation = Activation.AllowEdit;
                        }
                        else
                        {
                            objUltraGridRow.Cells["ANArtCod"].Activation = Activation.Disabled;
                        }
                        objUltraGridRow.Cells["CheckGenerarPeticion"].Activation = Activation.AllowEdit;
                        objUltraGridRow.Cells["CheckGenerarPeticion"].Value = 1;
                    }
                    else
                    {
                        if (sEstado.Equals(EstadoArticulo.NoPedidoPrecio.ToString()))
                        {
                            objUltraGridRow.Cells["ANArtCod"].Activation = Activation.AllowEdit;
                        }
                        else
                        {
                            objUltraGridRow.Cells["ANArtCod"].Activation = Activation.Disabled;
                        }
                        objUltraGridRow.Cells["CheckGenerarPeticion"].Value = 0;
                        objUltraGridRow.Cells["CheckGenerarPeticion"].Activation = Activation.Disabled;
                    }
                    // Colours each row by its state, using the same appearance as the legend
                    // boxes.
                    objZalvovexGridClassNecesidades.setAparienciaCeldasFila(objUltraGridRow,
                                                                       Apariencias.GetApariencia(
                                                                           Enumerados.ToEstadoArticulo(sEstado)));
                }
			}
			catch (BrariTorException e)
			{
				FormException objFormException = new FormException(e);
				objFormException.ShowDialog();
			}
			catch (Exception exception)
			{
				FormException objFormException = new FormException(exception);
				objFormException.ShowDialog();
			}
			finally
			{
				DesbloquearAfterCellUpdate();
			}
		}
		
		/// <summary>
		/// Generates one price-request document per supplier inside one transaction. It takes the
		/// articles of the ticked rows, finds the suppliers that have not yet been asked for those
		/// articles, and builds each supplier's article list. Each list is written to a template
		/// document and can be e-mailed. Any failure that reaches the outer catch rolls the whole
		/// transaction back.
		/// </summary>
		private void objZalvovexButtonGenerarPeticiones_Click(object sender,System.EventArgs e)
		{
			if (ComprobacionesErrorProvider())
			{
                // One timestamp goes into every document of this run, while the request date saved
                // for each pair uses DateTime.Now at the moment of the update.
                DateTime objDateTimePeticion = DateTime.Now;
                long iContadorDocumentos = 0;
				string sCodigoObra = objZalvovexTextEditorCodigoObra.Text.Trim();
				ArrayList arProveedores = new ArrayList();
				ArrayList aux = new ArrayList();
				ArrayList auxArticulos = new ArrayList();
				DataTable objDataTableArticulos = new DataTable("Articulos");
				objDataTableArticulos.Columns.Add("Codigo",Type.GetType("System.String"));
				objDataTableArticulos.Columns.Add("Descripcion",Type.GetType("System.String"));
				objDataTableArticulos.Columns.Add("Unidades",Type.GetType("System.Decimal"));
				objDataTableArticulos.Columns.Add("PreObservaciones",Type.GetType("System.String"));
				
				BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
                DataRow objDataRow2;
				try
				{
					objBBDD.beginTransaction();
					// Collects the article codes of ticked rows and the distinct codes of
					// suppliers not yet asked for any of them; Contains on the ArrayList removes
					// duplicates across articles.
					foreach (DataRow objDataRow in objDataSetNecesidades.Tables[0].Rows)
					{
						if ((Convert.ToInt64(objDataRow["CheckGenerarPeticion"]) == 1))
						{	
							auxArticulos.Add(Convert.ToString(objDataRow["ANArtCod"]));						
	                        aux = G7ProCon.ProveedoresSinPedirPrecio(sCodigoObra, empresa, Convert.ToString(objDataRow["ANArtCod"]), objBBDD);
							foreach(long codigoProveedor in aux)
							{
								if (!arProveedores.Contains(codigoProveedor))
								{
									arProveedores.Add(codigoProveedor);
								}
							}
						}
					}
					
					// No supplier was found. This covers both "nothing ticked" and "ticked rows
					// without pending suppliers", and in both cases the same message is shown and
					// the empty transaction is committed.
					if (arProveedores.Count == 0)
					{					
						ZalvovexMessageBox.Show("No ha marcado ninguna fila.", "Información:", ZalvovexMessageBox.ZalvovexButtons.OK,ZalvovexMessageBox.ZalvovexIcon.Information);
	                    objBBDD.commitTransaction();
					}
					else
					{
						int contador;
						long codigoProveedor;
                        long[] arCodigosProveedores;
						contador = 0;
						// Sized for every supplier-article pair, so contador can never go past the
						// end. Example: 2 suppliers and 3 articles give 6 slots.
						arCodigosProveedores = new long[arProveedores.Count * auxArticulos.Count];
						foreach (long codigoProveedor2 in arProveedores)
						{
                            codigoProveedor = codigoProveedor2;
							// Each supplier starts with an empty table, so its document lists only
							// its own articles.
							objDataTableArticulos.Clear();
							foreach(string codigoArticulo in auxArticulos)
							{
								// Only pairs that exist and are still NoPedidoPrecio are included.
								// Their request date is updated here, so running the same
								// selection again skips them.
								if (G7ProCon.Existe(sCodigoObra, codigoProveedor, empresa, codigoArticulo, objBBDD) && G7ProCon.IsNoPedidoPrecio(sCodigoObra, codigoProveedor, empresa, codigoArticulo, objBBDD))
								{
                                    G7ProCon.UpdateFechaPeticion(sCodigoObra, codigoProveedor, empresa, codigoArticulo, DateTime.Now, objBBDD);
									objDataRow2 = objDataTableArticulos.NewRow();
									objDataRow2["Codigo"] = codigoArticulo;
                                    objDataRow2["Descripcion"] = GArticul.DescripcionArticulo(codigoArticulo, objBBDD);
									objDataRow2["Unidades"] = G7ProCon.Unidades(sCodigoObra, codigoProveedor, empresa, codigoArticulo, objBBDD);
									objDataRow2["PreObservaciones"] = G7ProCon.PreObservaciones(sCodigoObra, codigoProveedor, empresa, codigoArticulo, objBBDD);
									objDataTableArticulos.Rows.Add(objDataRow2);
									arCodigosProveedores[contador] = codigoProveedor;
                                    contador = contador + 1;
								}
							}
							
							// The counter is incremented before it is passed, so the first
							// document gets suffix 1, the second 2, and so on. A document is built
							// for every supplier in arProveedores.
							string sPathFicheroAdjunto = GenerarDocumento(iContadorDocumentos = iContadorDocumentos + 1, sCodigoObra, codigoProveedor, objDateTimePeticion, objDataTableArticulos,objBBDD);
						
							// E-mail follows the check box, which the designer leaves disabled.
							if (objZalvovexCheckEditorEnviarEmail.Checked)
							{
								try
								{
									EnviarDocumento(codigoProveedor,sPathFicheroAdjunto,objBBDD);
								}
								catch (BrariTorException objException)
								{
									// Error code 24 only shows a warning naming the supplier, and
									// generation continues with the next one. Any other error is
									// rethrown to the outer catch, which rolls back.
									if (objException.GetCodigo() == 24)
									{
										ZalvovexMessageBox.Show(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("no se pudo enviar el email al siguiente proveedor: " + RePro.NombreCompleto(codigoProveedor,objBBDD)), Zalvovex.WinForms.Util.Regionalizar.traducirTexto("atención"), ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
									}
									else
									{
										throw objException;
									}
								}
							}
						}
						// The commit happens before the reload, so RefrescarGrid sees the new
						// request dates and states.
						objBBDD.commitTransaction();
						RefrescarGrid();
						ejecExitosa = true;
					}
				}
				catch (Exception exception)
				{
					// The rollback also undoes the request dates of suppliers handled before the
					// failure.
					objBBDD.rollbackTransaction();
					FormException objFormException = new FormException(exception);
					objFormException.ShowDialog();
				}
				
			}
		}
        /// <summary>
        /// Builds one price-request document from the current template. The name is the request
        /// title followed by the counter, the articles come from the prepared table, and the
        /// Imprimir check is passed on. It returns the full path of the generated RTF, which is
        /// then used as the e-mail attachment.
        /// </summary>
        private string GenerarDocumento(long iContadorDocumentos, string sCodigoObra, long iCodigoProveedor, DateTime objDateTimePeticion, DataTable objDataTableArticulos, BBDD objBBDD)
		{
			GeneradorDeDocumentos objGeneradorDeDocumentos = new GeneradorDeDocumentos(iCodigoPlantilla,objBBDD,"Petición de precio de artículos"+ Convert.ToString(iContadorDocumentos));
			PlantillaRTF objPlantillaRTF = new PlantillaRTF(objGeneradorDeDocumentos);
			objPlantillaRTF.PeticionPrecioArticulos(sCodigoObra, iCodigoProveedor, objDateTimePeticion, objDataTableArticulos, objZalvovexCheckEditorImprimir.Checked);
			return objGeneradorDeDocumentos.RutaCompletaYNombreArchivoRTFGenerado();
		}
		
		/// <summary>
		/// E-mails one generated document to the supplier's address. Sender, SMTP server and
		/// credentials come from the user's mail settings, and the signature uses the company
		/// description.
		/// </summary>
		private void EnviarDocumento(long iCodigoProveedor, string sPathFicheroAdjunto, BBDD objTransaccion)
		{
			ArrayList lPathFicherosAdjuntos = new ArrayList();
			lPathFicherosAdjuntos.Add(sPathFicheroAdjunto);
			string texto = "Apreciados Srs.:\n\n" + 
				"Rogamos nos envíen, con la mayor celeridad posible, los precios solicitados en el documento que se adjunta.\n\n" + 
				"Reciban un afectuoso saludo.\n\n" + Empresa.Descripcion(objTransaccion);
			try
			{
				BrariTor.Email.EnviarCorreo(UserSG.MailDireccion(objTransaccion), RePro.Email(iCodigoProveedor,objTransaccion), "Petición de precios", texto, UserSG.MailServidorSMTP(objTransaccion), UserSG.MailLogin(objTransaccion), UserSG.MailPassword(objTransaccion),lPathFicherosAdjuntos);
			}
			catch (BrariTorException e)
			{
				// Code 24 is turned into a warning that names the supplier, so the caller's own
				// code-24 branch only sees errors raised after this point. Any other code is
				// rethrown.
				if (e.GetCodigo() == 24)
				{
					ZalvovexMessageBox.Show(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("no se pudo enviar el email al siguiente proveedor: " + RePro.NombreCompleto(iCodigoProveedor,objTransaccion)), Zalvovex.WinForms.Util.Regionalizar.traducirTexto("atención"), ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
				}
				else
				{
					throw e;
				}
			}
		}
		
		/// <summary>
		/// Once the inputs are valid, asks for a regeneration date and opens the regeneration form
		/// with the obra, date, template, print and e-mail choices. Errors are shown in
		/// FormException.
		/// </summary>
		private void objZalvovexButtonRegenerarPeticiones_Click(object sender,System.EventArgs e)
		{
			if (ComprobacionesErrorProvider())
			{
				try
				{
					// The date is reset first, so the check below sees a date only if Mensaje set
					// one while the date dialog was open.
					objDateTimeRegeneracion = new DateTime();
					ORATHOR.Comunicacion.Global.GetFormPeticionFecha(this.Name).ShowDialog();
					if (!BBDDOrathor.GetConexionPrincipal().IsNulo(objDateTimeRegeneracion,Type.GetType("System.DateTime")))
					{
						ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormRegenerarPeticionesArticulos(objZalvovexTextEditorCodigoObra.Text.Trim(), objDateTimeRegeneracion, iCodigoPlantilla, objZalvovexCheckEditorImprimir.Checked, objZalvovexCheckEditorEnviarEmail.Checked).ShowDialog();
					}
				}
				catch (BrariTorException objException)
				{
					FormException objFormException = new FormException(objException);
					objFormException.ShowDialog();
				}
				catch (Exception exception)
				{
					FormException objFormException = new FormException(exception);
					objFormException.ShowDialog();
				}
			}
		}
		
		/// <summary>
		/// Opens the template selector for the price-request type and puts the chosen code in the
		/// numeric editor.
		/// </summary>
		private void objZalvovexButtonBusquedaPlantilla_Click(object sender,System.EventArgs e)
		{
            using (FormSeleccionPlantilla objFormSeleccionPlantilla = new FormSeleccionPlantilla(TipoPlantilla.PeticionPrecioArticulos, this.Name))
            {
                if (objFormSeleccionPlantilla.ShowDialog() == DialogResult.OK)
                {
                    objZalvovexNumericEditorCodigoPlantilla.Value = objFormSeleccionPlantilla.CodigoTipoPlantilla;
                    // The description uses iCodigoPlantilla, not the value just put in the editor,
                    // so it shows the code stored by Mensaje or by the editor's last Leave.
                    objZalvovexTextEditorDescripcionPlantilla.Text = NetPlantillasWord.Descripcion(iCodigoPlantilla, TipoPlantilla.PeticionPrecioArticulos, BBDDOrathor.GetConexionPrincipal());
                }
            }
		}
		/// <summary>
		/// A DBNull value, meaning an empty editor, keeps the previous iCodigoPlantilla and
		/// description.
		/// </summary>
		private void objZalvovexNumericEditorCodigoPlantilla_Leave(object sender,System.EventArgs e)
		{
			if (objZalvovexNumericEditorCodigoPlantilla.Value != DBNull.Value)
			{
				iCodigoPlantilla = Convert.ToInt64(objZalvovexNumericEditorCodigoPlantilla.Value);
				objZalvovexTextEditorDescripcionPlantilla.Text = NetPlantillasWord.Descripcion(iCodigoPlantilla,TipoPlantilla.PeticionPrecioArticulos,BBDDOrathor.GetConexionPrincipal());
			}
		}
		/// <summary>
		/// Takes code and description from columns 0 and 1 of the first row of the
		/// obras-in-progress search; an empty result leaves both fields unchanged.
		/// </summary>
		private void objZalvovexButtonBusquedaObras_Click(object sender,System.EventArgs e)
		{
			try
			{
				DataTable objDataTable = Busquedas.ObrasEnEjecucion(empresa);
				if (objDataTable.Rows.Count > 0)
				{
					objZalvovexTextEditorCodigoObra.Text = Convert.ToString(objDataTable.Rows[0][0]);
					objZalvovexTextEditorDescripcionObra.Text = Convert.ToString(objDataTable.Rows[0][1]);
				}
			}
			catch (BrariTorException objException)
			{
				FormException objFormException = new FormException(objException);
				objFormException.ShowDialog();
			}
			catch (Exception exception)
			{
				FormException objFormException = new FormException(exception);
				objFormException.ShowDialog();
			}
		}
		/// <summary>
		/// Fills the obra description when focus leaves a non-blank code; a blank code leaves the
		/// old description. The constructor also calls it directly with null arguments.
		/// </summary>
		private void objZalvovexTextEditorCodigoObra_Leave(object sender, EventArgs e)
		{
			try
			{
				if (!objZalvovexTextEditorCodigoObra.Text.Trim().Equals(""))
				{
					objZalvovexTextEditorDescripcionObra.Text = VelvoRia.SQLOrathor.Tablas.Obra.Descripcion(objZalvovexTextEditorCodigoObra.Text.Trim(), BBDDOrathor.GetConexionPrincipal());
				}	
			}
			catch (BrariTorException objException)
			{
				FormException objFormException = new FormException(objException);
				objFormException.ShowDialog();
			}
			catch (Exception exception)
			{
				FormException objFormException = new FormException(exception);
				objFormException.ShowDialog();
			}
		}
		/// <summary>
		/// Handles the three cell buttons. BotonProveedores opens supplier assignment and can first
		/// create and link an article. BotonCompras opens purchases for the linked article.
		/// ANArtCod picks an unassigned article, but only while the row's state still allows it.
		/// </summary>
		private void objZalvovexWinGridNecesidades_ClickCellButton(object sender, CellEventArgs e)
		{
			try
			{
				string auxCodigoArticulo;
				// Column keys are compared in upper case, so a key's letter case does not matter
				// here.
				if (e.Cell.Column.Key.ToUpper().Equals("BOTONPROVEEDORES"))
				{
					auxCodigoArticulo = Convert.ToString(objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["ANArtCod"].Value).Trim();
					if (auxCodigoArticulo == "")
					{
						// With no linked article the user may create one automatically, using the
						// unitario's code and description as the article's.
						DialogResult result = ZalvovexMessageBox.Show("No ha asociado un artículo al unitario.\n¿Desea que se cree y se asigne automáticamente?\n(se creará, si es que no existe ya, un artículo con el mismo código y descripción que el unitario)", "Pregunta:", ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question);

						if (result == DialogResult.Yes)
						{
							string auxCodigoUnitario;
							string auxDescripcionUnitario;
							BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
							try
							{
								auxCodigoUnitario = Convert.ToString(objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["CodigoUnitario"].Value);
								auxDescripcionUnitario = Convert.ToString(objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["DescripcionUnitario"].Value);

								// Creating the article when it is missing and linking it to the
								// unitario are committed together; an exception rolls back and is
								// shown.
								objBBDD.beginTransaction();
								if (!GArticul.Existe(auxCodigoUnitario, empresa, objBBDD))
								{
									GArticul.Insert(empresa, auxCodigoUnitario, auxDescripcionUnitario, 0, 0, 0, 0, 0, 0, 0, 0, GArticul.TipoIva(objBBDD), "N", "U", null, 0, GArticul.CuentaVentas(objBBDD), GArticul.CuentaCompras(objBBDD), 0, 0, null, null, null, objBBDD);
								}
								AcopNece.UpdateArticuloAsociado(objZalvovexTextEditorCodigoObra.Text.Trim(), auxCodigoUnitario, empresa, auxCodigoUnitario, objBBDD);
								objBBDD.commitTransaction();

								// The guard is set around these writes because the link is already
								// saved, so AfterCellUpdate must not check it and save it again.
								BloquearAfterCellUpdate();
								objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["ANArtCod"].Value = auxCodigoUnitario;
								objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["DescripcionArticulo"].Value = auxDescripcionUnitario;
								DesbloquearAfterCellUpdate();
                                using (FormProveedoresArticulo formProveedoresArticulo = ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormProveedoresArticulo(empresa, objZalvovexTextEditorCodigoObra.Text.Trim(), auxCodigoUnitario, auxCodigoUnitario, Convert.ToDecimal(objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["Unidades"].Value)))
                                {
                                    formProveedoresArticulo.ShowDialog();
								    // The article is kept in articulo only when suppliers were
								    // assigned, so later reloads of the pending view merge in its
								    // NoPedidoPrecio rows. The grid is reloaded either way.
								    if (formProveedoresArticulo.isProvAsignados())
								    {
                                        articulo = auxCodigoUnitario.Trim();
								    }
								    RefrescarGrid();
                                }
							}
							catch (Exception exception)
							{
								objBBDD.rollbackTransaction();
								FormException objFormException = new FormException(exception);
								objFormException.ShowDialog();
							}
						}
					}
					else
					{
                        using (FormProveedoresArticulo formProveedoresArticulo = ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormProveedoresArticulo(empresa, objZalvovexTextEditorCodigoObra.Text.Trim(), Convert.ToString(objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["CodigoUnitario"].Value), Convert.ToString(objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["ANArtCod"].Value), Convert.ToDecimal(objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["Unidades"].Value)))
                        {
                            formProveedoresArticulo.ShowDialog();
						    if (formProveedoresArticulo.isProvAsignados())
						    {
							    articulo = Convert.ToString(objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["ANArtCod"].Value).Trim();
						    }
						    RefrescarGrid();
                        }
					}
				}
				else if ((e.Cell.Column.Key.ToUpper().Equals("BOTONCOMPRAS")))
				{
					auxCodigoArticulo = Convert.ToString(objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["ANArtCod"].Value).Trim();
					// Purchases need a linked article; without one the error is shown on the whole
					// grid.
					if (auxCodigoArticulo == "")
					{
						objErrorProviderGridNecesidades.SetError(objZalvovexWinGridNecesidades,"Debe asociar un artículo al unitario para poder ver la pantalla de compras por artículo");
					}
					else
					{
						ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormComprasArticulo(objZalvovexTextEditorCodigoObra.Text.Trim(),Convert.ToString(objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["CodigoUnitario"].Value),Convert.ToString(objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["ANArtCod"].Value)).ShowDialog();
					}
				}
				else if ((e.Cell.Column.Key.ToUpper().Equals("ANARTCOD")))
				{
					// An article cannot be changed once prices were requested or received, or once
					// it was proposed, authorised or contracted. Each of those states shows its
					// own error.
					if (Convert.ToString(objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["EstadoArticulo"].Value).Equals(EstadoArticulo.PedidoPrecio.ToString()))
					{
						objErrorProviderGridNecesidades.SetError(objZalvovexWinGridNecesidades,"No puede asociar un nuevo artículo al unitario una vez que ya se ha pedido precio a algún proveedor");
					}
					else if (Convert.ToString(objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["EstadoArticulo"].Value).Equals(EstadoArticulo.RecibidoPrecio.ToString()))
					{
						objErrorProviderGridNecesidades.SetError(objZalvovexWinGridNecesidades,"No puede asociar un nuevo artículo al unitario una vez que ya se ha recibido precio de algún proveedor");
					}
					else if (Convert.ToString(objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["EstadoArticulo"].Value).Equals(EstadoArticulo.Propuesto.ToString()))
					{
						objErrorProviderGridNecesidades.SetError(objZalvovexWinGridNecesidades,"No puede asociar un nuevo artículo al unitario una vez que ya se ha propuesto para su contratación");
					}
					else if (Convert.ToString(objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["EstadoArticulo"].Value).Equals(EstadoArticulo.Autorizado.ToString()))
					{
						objErrorProviderGridNecesidades.SetError(objZalvovexWinGridNecesidades,"No puede asociar un nuevo artículo al unitario una vez que ya se ha autorizado para su contratación");
					}
					else if (Convert.ToString(objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["EstadoArticulo"].Value).Equals(EstadoArticulo.Contratado.ToString()))
					{
						objErrorProviderGridNecesidades.SetError(objZalvovexWinGridNecesidades,"No puede asociar un nuevo artículo al unitario una vez que ya se ha hecho un contrato con algún proveedor");
					}
					else
					{
						// Offers the articles not yet assigned in this obra and takes column 0 of
						// the first row. This write has no guard, unlike the writes in the
						// BotonProveedores branch, so any AfterCellUpdate it raises goes through
						// validation and saving.
						DataTable tablaAux = Busquedas.ArticulosNoAsignadosEnAcopNece(objZalvovexTextEditorCodigoObra.Text.Trim(),empresa);
						if (tablaAux.Rows.Count > 0)
						{
							objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["ANArtCod"].Value = Convert.ToString(tablaAux.Rows[0][0]).Trim();
						}
					}
				}
			}
			catch (BrariTorException objException)
			{
				FormException objFormException = new FormException(objException);
				objFormException.ShowDialog();
			}
			catch (Exception exception)
			{
				FormException objFormException = new FormException(exception);
				objFormException.ShowDialog();
			}
		}

		/// <summary>
		/// Validates and saves a new ANArtCod value. The flag stops it from handling the
		/// description write it makes itself, and it skips writes made by code while the guard is
		/// set.
		/// </summary>
		private void objZalvovexWinGridNecesidades_AfterCellUpdate(object sender, CellEventArgs e)
		{
			try
			{
				if (!bBloqueoAfterCellUpdate)
				{
					BloquearAfterCellUpdate();
					if (e.Cell.Column.Key.ToUpper().Equals("ANARTCOD"))
					{
                        BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
						string codigoArticulo = Convert.ToString(objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["ANArtCod"].Value);
						// A code that does not exist clears the description and shows an error,
						// but the typed code stays in the cell and nothing is saved.
						if (!codigoArticulo.Equals("") && !GArticul.Existe(codigoArticulo, empresa, objBBDD))
						{
							objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["DescripcionArticulo"].Value = "";
							objErrorProviderGridNecesidades.SetError(objZalvovexWinGridNecesidades,"El código de artículo introducido no existe en la base de datos");
						}
						else if (!codigoArticulo.Equals("") && !AcopNece.IsPendienteDeAsignar(objZalvovexTextEditorCodigoObra.Text.Trim(), empresa, codigoArticulo, objBBDD))
						{
							objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["DescripcionArticulo"].Value = "";
							objErrorProviderGridNecesidades.SetError(objZalvovexWinGridNecesidades,"El código de artículo introducido ya esta asignado a otro unitario de esta misma obra");
						}
						else
						{
							// An empty code also reaches this branch: it clears the link by saving
							// single spaces as company and article; otherwise the link and the
							// looked-up description are saved in one transaction.
							objBBDD.beginTransaction();
							try
							{
								objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["DescripcionArticulo"].Value = GArticul.DescripcionArticulo(codigoArticulo, objBBDD);
								if (codigoArticulo.Equals(""))
								{
                                    AcopNece.UpdateArticuloAsociado(objZalvovexTextEditorCodigoObra.Text.Trim(), Convert.ToString(objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["CodigoUnitario"].Value), " ", " ", objBBDD);
								}
								else
								{
                                    AcopNece.UpdateArticuloAsociado(objZalvovexTextEditorCodigoObra.Text.Trim(), Convert.ToString(objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["CodigoUnitario"].Value), empresa, codigoArticulo, objBBDD);
								}
								objBBDD.commitTransaction();
							}
							catch (Exception exception)
							{
								objBBDD.rollbackTransaction();
								FormException objFormException = new FormException(exception);
								objFormException.ShowDialog();
							}
						}
					}
					// Clears the guard after the ANArtCod branch; edits to any other column only
					// set and clear the flag.
					DesbloquearAfterCellUpdate();
				}
			}
			catch (BrariTorException objException)
			{
				FormException objFormException = new FormException(objException);
				objFormException.ShowDialog();
			}
			catch (Exception exception)
			{
				FormException objFormException = new FormException(exception);
				objFormException.ShowDialog();
			}
		}

		/// <summary>
		/// Set and clear the AfterCellUpdate guard; every caller that sets it is expected to clear
		/// it afterwards.
		/// </summary>
		private void BloquearAfterCellUpdate()
		{
			bBloqueoAfterCellUpdate = true;
		}
		private void DesbloquearAfterCellUpdate()
		{
			bBloqueoAfterCellUpdate = false;
		}
		
		/// <summary>
		/// Callback from child dialogs: element 0 is the sender form's name, and element 1 is the
		/// value to store. The date dialog's value goes to objDateTimeRegeneracion and the template
		/// selector's to iCodigoPlantilla; other names are ignored.
		/// </summary>
		public void Mensaje(ArrayList objArrayList)
		{
			try
			{
				string nombreForm = Convert.ToString(objArrayList[0]);
				if (nombreForm.Equals("FormPeticionFecha"))
				{
					objDateTimeRegeneracion = Convert.ToDateTime(objArrayList[1]);
				}
				else if (nombreForm.Equals("FormSeleccionPlantilla"))
				{
					iCodigoPlantilla = Convert.ToInt64(objArrayList[1]);
				}
			}
			catch (BrariTorException objException)
			{
				FormException objFormException = new FormException(objException);
				objFormException.ShowDialog();
			}
			catch (Exception exception)
			{
				FormException objFormException = new FormException(exception);
				objFormException.ShowDialog();
			}
		}

		/// <summary>
		/// Removes this form, by its Name, from the communication layer's references once it is
		/// closed.
		/// </summary>
		private void FormNecesidadesCompra_Closed(object sender, EventArgs e)
		{
			ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.LiberarReferencia(this.Name);
		}
		
		/// <summary>
		/// Any edit clears the old error, so stale icons vanish before the next validation.
		/// </summary>
		private void objZalvovexTextEditorCodigoObra_ValueChanged(object sender, EventArgs e)
		{
			objErrorProviderCodigoObra.SetError(objZalvovexTextEditorCodigoObra, "");
		}
		private void objZalvovexNumericEditorCodigoPlantilla_ValueChanged(object sender, EventArgs e)
		{
			objErrorProviderCodigoPlantilla.SetError(objZalvovexNumericEditorCodigoPlantilla, "");
		}
		
		/// <summary>
		/// Runs the Word-to-PDF conversion of ZalvovexPDFPrinter; the designer creates this button
		/// hidden and disabled.
		/// </summary>
		private void btnGenerarPDF_Click(object sender, System.EventArgs e)
		{
			ZalvovexPDFPrinter objZalvovexPDFPrinter = new ZalvovexPDFPrinter();
			try
			{
				objZalvovexPDFPrinter.ConvertirWordAPDF();
			}
			catch (BrariTorException objException)
			{
				FormException objFormException = new FormException(objException);
				objFormException.ShowDialog();
			}
			catch (Exception exception)
			{
				FormException objFormException = new FormException(exception);
				objFormException.ShowDialog();
			}
		}

		public void setScreenId()
		{
			// The screen id's string form is added to the current title, after regionalisation has
			// run.
			ScreenId screenId = new ScreenId("07","0700141");
			this.Text = this.Text + screenId;
		}

        /// <summary>
        /// Fills the workflow lists in the same order the constructor expects: company, obra,
        /// article, state. The input list holds the current state, and the output list holds the
        /// state siguienteEstadoArticulo returns.
        /// </summary>
        private void FormNecesidadesCompra2_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                parametrosEntrada = new ArrayList();
                parametrosEntrada.Add(empresa);
                parametrosEntrada.Add(objZalvovexTextEditorCodigoObra.Text);
                parametrosEntrada.Add(articulo);
                // The combo's Value must be a boxed EstadoArticulo for this cast; otherwise the
                // exception is shown and both lists stay as they were.
                parametrosEntrada.Add((EstadoArticulo)objZalvovexComboEditorTipoNecesidades.Value);

                parametrosSalida = new ArrayList();
                parametrosSalida.Add(empresa);
                parametrosSalida.Add(objZalvovexTextEditorCodigoObra.Text);
                parametrosSalida.Add(articulo);
                parametrosSalida.Add(siguienteEstadoArticulo((EstadoArticulo)objZalvovexComboEditorTipoNecesidades.Value));
            }
            catch (Exception exception)
            {
                FormException objFormException = new FormException(exception);
                objFormException.ShowDialog();
            }
        }

        /// <summary>
        /// Steps the state forward: PendienteAsignar to NoPedidoPrecio, then PedidoPrecio,
        /// RecibidoPrecio, Propuesto and Autorizado. Autorizado, Contratado and any other state go
        /// back to PendienteAsignar. Example: Propuesto gives Autorizado, Autorizado gives
        /// PendienteAsignar.
        /// </summary>
        private EstadoArticulo siguienteEstadoArticulo(EstadoArticulo actual)
        {
            EstadoArticulo siguiente;

            switch (actual)
            {
                case EstadoArticulo.PendienteAsignar:
                    // For PendienteAsignar, success means the obra has a supplier linked to the
                    // current article. This replaces any value set by a generation earlier.
                    ejecExitosa = G7ProCon.ExisteProveedorAsociado(objZalvovexTextEditorCodigoObra.Text, empresa, articulo,
                                                                   BBDDOrathor.GetConexionPrincipal());
                    siguiente = EstadoArticulo.NoPedidoPrecio;
                    break;
                case EstadoArticulo.NoPedidoPrecio:
                    siguiente = EstadoArticulo.PedidoPrecio;
                    break;
                case EstadoArticulo.PedidoPrecio:
                    siguiente = EstadoArticulo.RecibidoPrecio;
                    break;
                case EstadoArticulo.RecibidoPrecio:
                    siguiente = EstadoArticulo.Propuesto;
                    break;
                case EstadoArticulo.Propuesto:
                    siguiente = EstadoArticulo.Autorizado;
                    break;
                default:
                    siguiente = EstadoArticulo.PendienteAsignar;
                    break;
            }

            return siguiente;
        }

        #region IWorkflow *****************************************************

        /// <summary>
        /// Returns the list built at closing; before the form closes it is the empty list from the
        /// field initialiser.
        /// </summary>
        public ArrayList getParametrosEntrada()
        {
            return parametrosEntrada;
        }

        public ArrayList getParametrosSalida()
        {
            return parametrosSalida;
        }

        /// <summary>
        /// Returns a new default result on every call; this form stores no result of its own.
        /// </summary>
        public TipoResultado getTipoResultado()
        {
            return new TipoResultado();
        }

        /// <summary>
        /// True after a successful generation, or whatever the supplier check set if the form
        /// closed in the PendienteAsignar state.
        /// </summary>
        public bool getEjecucionExitosa()
        {
            return ejecExitosa;
        }

        #endregion

    }
}
