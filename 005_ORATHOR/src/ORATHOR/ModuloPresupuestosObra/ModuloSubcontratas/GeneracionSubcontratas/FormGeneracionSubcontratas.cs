/*
 * Loads, for one obra, the proveedores with capítulos and descompuestos still waiting for a
 * subcontrata, shows them in a three-level grid, and generates subcontratas for the proveedores
 * the user ticks. The constructor builds the controls, then InicializarForm and ConstruirGrid
 * define the grid's columns and the user's role. The user picks an obra and a plantilla, either
 * typed in or chosen through search forms that report back through Mensaje. Refrescar validates
 * both, reloads the dataset and remembers the loaded obra in sCodObra. Generar checks again and
 * requires the obra on screen to equal sCodObra. It then writes subcontratas and links in one
 * transaction and creates one document per proveedor that received a subcontrata.
 */
#region Using
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using System.Data;
using ZalvovexBasesDatos=Zalvovex.BasesDatos;
using Zalvovex.BasesDatos;
using Zalvovex.Interfaces;
using Zalvovex.WinForms.Util;
using VelvoRia.WinForms.Util;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
#endregion

#region Orathor.ModuloPresupuestosObra.ModuloSubcontratas.GeneracionSubcontratas
namespace ORATHOR.ModuloPresupuestosObra.ModuloSubcontratas.GeneracionSubcontratas
{
	#region class FormGeneracionSubcontratas
    /// <summary>
    /// Summary description for FormGeneracionSubcontratas.
    /// </summary>
    public class FormGeneracionSubcontratas : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
    {
        #region Variables
        /// <summary>
        /// Grid with three bands declared in ConstruirGrid: proveedores in band 0, their capítulos
        /// in band 1 and each capítulo's descompuestos in band 2.
        /// </summary>
        private WelriTor.ZalvovexWinGrid objZalvovexWinGrid;
        private WelriTor.ZalvovexButton objZalvovexButtonSeleccionarTodos;
        private WelriTor.ZalvovexPanel zalvovexPanel1;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionObra;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoObra;
        private WelriTor.ZalvovexLabel objZalvovexLabelCodObra;
        private WelriTor.ZalvovexButton objZalvovexButtonBusquedaObras;
        private WelriTor.ZalvovexButton objZalvovexButtonSalir;
        private WelriTor.ZalvovexButton objZalvovexButtonGenerar;
        private System.Windows.Forms.ErrorProvider objErrorProviderObra;
        private System.Windows.Forms.ErrorProvider objErrorProviderWinGrid;

        private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;
        /// <summary>
        /// Variable necesaria para el diseñador.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Replaced by a new DataSet on every successful refresh; the row count of its first table
        /// decides whether Generar is enabled.
        /// </summary>
        private System.Data.DataSet objDataSetDescompuestos;
        /// <summary>
        /// Created once in ConstruirGrid around the grid and the dataset; it defines columns per
        /// band, rebinds the grid in RefrescarGrid and applies row appearances.
        /// </summary>
        private Zalvovex.Interfaces.ZalvovexGridBaseClass objZalvovexGridBaseClass;
        private WelriTor.ZalvovexLabel objZalvovexLabelDescCompleto;
        private WelriTor.ZalvovexUltraPictureBox objZalvovexUltraPictureBoxDescCompleto;
        private WelriTor.ZalvovexLabel objZalvovexLabelCapCompleto;
        private WelriTor.ZalvovexUltraPictureBox objZalvovexUltraPictureBoxCapCompleto;
        private WelriTor.ZalvovexLabel objZalvovexLabelDescParcial;
        private WelriTor.ZalvovexUltraPictureBox objZalvovexUltraPictureBoxDescParcial;
        private WelriTor.ZalvovexLabel objZalvovexLabelCapParcial;
        private WelriTor.ZalvovexUltraPictureBox objZalvovexUltraPictureBoxCapParcial;
        private WelriTor.ZalvovexPanel zalvovexPanel2;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionPlantilla;
        private WelriTor.ZalvovexLabel objZalvovexLabelPlantilla;
        private WelriTor.ZalvovexButton objZalvovexButtonBusquedaPlantilla;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorCodigoPlantilla;
        /// <summary>
        /// Trimmed obra code of the last successful refresh. GenerarSubcontratas refuses to run if
        /// the screen code differs, and uses this value for every database write, so the grid rows
        /// and the writes always refer to the same obra.
        /// </summary>
        private string sCodObra;
        private System.Windows.Forms.ErrorProvider objErrorProviderPlantilla;
        private WelriTor.ZalvovexLabel objZalvovexLabelTipoNecesidades;
        /// <summary>
        /// Checked by default in InicializarForm; its state is passed on to
        /// PlantillaRTF.GeneracionSubcontratas for every generated document.
        /// </summary>
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorImprimir;
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorEnviarEmail;
        /// <summary>
        /// Hidden in the designer, but loaded and set to its first entry in InicializarForm; its
        /// text is turned into an EstadoSubcontrata both when loading rows and when generating.
        /// </summary>
        private WelriTor.ZalvovexComboEditor objZalvovexComboEditorEstado;
        /// <summary>
        /// Plantilla code set by Mensaje and by leaving the numeric editor; validation and
        /// GenerarDocumento read this field rather than the editor.
        /// </summary>
        private long iCodigoPlantilla;

        /// <summary>
        /// En este container se guardaran los roles a los que pertece el usuario.
        /// </summary>
        private BusinessContainer<RolOrathor> roles;

        /// <summary>
        /// Core encargado de la lectura.
        /// </summary>
        private ICore objCore;
        #endregion

		#region FormGeneracionSubcontratas (Constructor)
		/// <summary>
        /// Constructor del formulario.
        /// </summary>
        public FormGeneracionSubcontratas() 
        {
            //
            // Necesario para admitir el Diseñador de Windows Forms
            //
            InitializeComponent();
    
            // The dataset must exist before InicializarForm runs, because ConstruirGrid hands it
            // by ref to ZalvovexGridBaseClass.
            objDataSetDescompuestos=new System.Data.DataSet();
            // Regionalizar and setScreenId run after this, so they work on controls that are
            // already fully set up.
            InicializarForm();
            //Regionalizar le idioma al formulario
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this,"1200174",VelvoRia.LogicaNegocio.DatosUser.Idioma);
            // Runs after regionalizing, so the screen id is appended to the title text as it
            // stands at that point.
            setScreenId();
        }
		#endregion

		#region Dispose
		/// <remarks>
		/// Limpiar todos los recursos que se estén utilizando.
		/// </remarks>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit Dispose; the finalizer path
			// goes straight to the base class.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido de este método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			this.objZalvovexWinGrid = new WelriTor.ZalvovexWinGrid();
			this.objZalvovexButtonSeleccionarTodos = new WelriTor.ZalvovexButton();
			this.zalvovexPanel1 = new WelriTor.ZalvovexPanel();
			this.objZalvovexLabelTipoNecesidades = new WelriTor.ZalvovexLabel();
			this.objZalvovexComboEditorEstado = new WelriTor.ZalvovexComboEditor();
			this.objZalvovexTextEditorDescripcionObra = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorCodigoObra = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelCodObra = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonBusquedaObras = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonSalir = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonGenerar = new WelriTor.ZalvovexButton();
			this.objErrorProviderObra = new System.Windows.Forms.ErrorProvider(this.components);
			this.objZalvovexLabelDescCompleto = new WelriTor.ZalvovexLabel();
			this.objZalvovexUltraPictureBoxDescCompleto = new WelriTor.ZalvovexUltraPictureBox();
			this.objZalvovexLabelCapCompleto = new WelriTor.ZalvovexLabel();
			this.objZalvovexUltraPictureBoxCapCompleto = new WelriTor.ZalvovexUltraPictureBox();
			this.objZalvovexLabelDescParcial = new WelriTor.ZalvovexLabel();
			this.objZalvovexUltraPictureBoxDescParcial = new WelriTor.ZalvovexUltraPictureBox();
			this.objZalvovexLabelCapParcial = new WelriTor.ZalvovexLabel();
			this.objZalvovexUltraPictureBoxCapParcial = new WelriTor.ZalvovexUltraPictureBox();
			this.zalvovexPanel2 = new WelriTor.ZalvovexPanel();
			this.objZalvovexCheckEditorImprimir = new WelriTor.ZalvovexCheckEditor();
			this.objZalvovexCheckEditorEnviarEmail = new WelriTor.ZalvovexCheckEditor();
			this.objZalvovexTextEditorDescripcionPlantilla = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelPlantilla = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonBusquedaPlantilla = new WelriTor.ZalvovexButton();
			this.objZalvovexNumericEditorCodigoPlantilla = new WelriTor.ZalvovexNumericEditor();
			this.objErrorProviderPlantilla = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderWinGrid = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).BeginInit();
			this.zalvovexPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorEstado)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderObra)).BeginInit();
			this.zalvovexPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPlantilla)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigoPlantilla)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPlantilla)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderWinGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// objZalvovexWinGrid
			// 
			this.objZalvovexWinGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.objZalvovexWinGrid.Clave = false;
			this.objZalvovexWinGrid.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGrid.Cursor = System.Windows.Forms.Cursors.Default;
			this.objZalvovexWinGrid.Location = new System.Drawing.Point(8, 112);
			this.objZalvovexWinGrid.ModificableDiseño = true;
			this.objZalvovexWinGrid.ModificableHabilitado = true;
			this.objZalvovexWinGrid.ModificableVisible = false;
			this.objZalvovexWinGrid.Name = "objZalvovexWinGrid";
			this.objZalvovexWinGrid.ZalvovexVisible = true;
			this.objZalvovexWinGrid.Size = new System.Drawing.Size(872, 368);
			this.objZalvovexWinGrid.SoloLectura = false;
			this.objZalvovexWinGrid.TabIndex = 3;
			this.objZalvovexWinGrid.Text = "Subcontratas pendientes de generar";
			this.objZalvovexWinGrid.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// objZalvovexButtonSeleccionarTodos
			// 
			this.objZalvovexButtonSeleccionarTodos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexButtonSeleccionarTodos.Clave = false;
			this.objZalvovexButtonSeleccionarTodos.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonSeleccionarTodos.Location = new System.Drawing.Point(648, 6);
			this.objZalvovexButtonSeleccionarTodos.ModificableDiseño = true;
			this.objZalvovexButtonSeleccionarTodos.ModificableHabilitado = true;
			this.objZalvovexButtonSeleccionarTodos.ModificableVisible = true;
			this.objZalvovexButtonSeleccionarTodos.Name = "objZalvovexButtonSeleccionarTodos";
			this.objZalvovexButtonSeleccionarTodos.ZalvovexVisible = true;
			this.objZalvovexButtonSeleccionarTodos.Size = new System.Drawing.Size(120, 24);
			this.objZalvovexButtonSeleccionarTodos.SoloLectura = false;
			this.objZalvovexButtonSeleccionarTodos.TabIndex = 6;
			this.objZalvovexButtonSeleccionarTodos.Text = "Seleccionar todos";
			this.objZalvovexButtonSeleccionarTodos.Click += new System.EventHandler(this.objZalvovexButtonSeleccionarTodos_Click);
			// 
			// zalvovexPanel1
			// 
			this.zalvovexPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.zalvovexPanel1.Clave = false;
			this.zalvovexPanel1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexPanel1.Controls.Add(this.objZalvovexLabelTipoNecesidades);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexComboEditorEstado);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorDescripcionObra);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorCodigoObra);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexLabelCodObra);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexButtonBusquedaObras);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexButtonRefrescar);
			this.zalvovexPanel1.Location = new System.Drawing.Point(8, 8);
			this.zalvovexPanel1.ModificableDiseño = true;
			this.zalvovexPanel1.ModificableHabilitado = true;
			this.zalvovexPanel1.ModificableVisible = false;
			this.zalvovexPanel1.Name = "zalvovexPanel1";
			this.zalvovexPanel1.ZalvovexVisible = true;
			this.zalvovexPanel1.Size = new System.Drawing.Size(872, 40);
			this.zalvovexPanel1.SoloLectura = false;
			this.zalvovexPanel1.TabIndex = 1;
			// 
			// objZalvovexLabelTipoNecesidades
			// 
			this.objZalvovexLabelTipoNecesidades.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexLabelTipoNecesidades.Clave = false;
			this.objZalvovexLabelTipoNecesidades.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelTipoNecesidades.Location = new System.Drawing.Point(560, 13);
			this.objZalvovexLabelTipoNecesidades.ModificableDiseño = true;
			this.objZalvovexLabelTipoNecesidades.ModificableHabilitado = true;
			this.objZalvovexLabelTipoNecesidades.ModificableVisible = true;
			this.objZalvovexLabelTipoNecesidades.Name = "objZalvovexLabelTipoNecesidades";
			this.objZalvovexLabelTipoNecesidades.ZalvovexVisible = true;
			this.objZalvovexLabelTipoNecesidades.Size = new System.Drawing.Size(48, 15);
			this.objZalvovexLabelTipoNecesidades.SoloLectura = false;
			this.objZalvovexLabelTipoNecesidades.TabIndex = 4;
			this.objZalvovexLabelTipoNecesidades.Text = "Estado";
			this.objZalvovexLabelTipoNecesidades.Visible = false;
			// 
			// objZalvovexComboEditorEstado
			// 
			this.objZalvovexComboEditorEstado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexComboEditorEstado.Clave = false;
			this.objZalvovexComboEditorEstado.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexComboEditorEstado.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.objZalvovexComboEditorEstado.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.objZalvovexComboEditorEstado.Location = new System.Drawing.Point(608, 10);
			this.objZalvovexComboEditorEstado.ModificableDiseño = true;
			this.objZalvovexComboEditorEstado.ModificableHabilitado = true;
			this.objZalvovexComboEditorEstado.ModificableVisible = false;
			this.objZalvovexComboEditorEstado.Name = "objZalvovexComboEditorEstado";
			this.objZalvovexComboEditorEstado.ZalvovexVisible = true;
			this.objZalvovexComboEditorEstado.Size = new System.Drawing.Size(144, 21);
			this.objZalvovexComboEditorEstado.SoloLectura = false;
			this.objZalvovexComboEditorEstado.TabIndex = 4;
			this.objZalvovexComboEditorEstado.Visible = false;
			// 
			// objZalvovexTextEditorDescripcionObra
			// 
			this.objZalvovexTextEditorDescripcionObra.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexTextEditorDescripcionObra.Clave = false;
			this.objZalvovexTextEditorDescripcionObra.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionObra.Location = new System.Drawing.Point(184, 10);
			this.objZalvovexTextEditorDescripcionObra.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionObra.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionObra.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionObra.Name = "objZalvovexTextEditorDescripcionObra";
			this.objZalvovexTextEditorDescripcionObra.ReadOnly = true;
			this.objZalvovexTextEditorDescripcionObra.ZalvovexVisible = true;
			this.objZalvovexTextEditorDescripcionObra.Size = new System.Drawing.Size(281, 21);
			this.objZalvovexTextEditorDescripcionObra.SoloLectura = true;
			this.objZalvovexTextEditorDescripcionObra.TabIndex = 3;
			this.objZalvovexTextEditorDescripcionObra.TabStop = false;
			// 
			// objZalvovexTextEditorCodigoObra
			// 
			appearance1.TextHAlignAsString = "Left";
			this.objZalvovexTextEditorCodigoObra.Appearance = appearance1;
			this.objZalvovexTextEditorCodigoObra.Clave = false;
			this.objZalvovexTextEditorCodigoObra.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigoObra.Location = new System.Drawing.Point(72, 10);
			this.objZalvovexTextEditorCodigoObra.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigoObra.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigoObra.ModificableVisible = false;
			this.objZalvovexTextEditorCodigoObra.Name = "objZalvovexTextEditorCodigoObra";
			this.objZalvovexTextEditorCodigoObra.ZalvovexVisible = true;
			this.objZalvovexTextEditorCodigoObra.Size = new System.Drawing.Size(72, 21);
			this.objZalvovexTextEditorCodigoObra.SoloLectura = false;
			this.objZalvovexTextEditorCodigoObra.TabIndex = 1;
			this.objZalvovexTextEditorCodigoObra.Enter += new System.EventHandler(this.objZalvovexTextEditorCodigoObra_Enter);
			this.objZalvovexTextEditorCodigoObra.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoObra_Leave);
			// 
			// objZalvovexLabelCodObra
			// 
			this.objZalvovexLabelCodObra.Clave = false;
			this.objZalvovexLabelCodObra.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelCodObra.Location = new System.Drawing.Point(16, 10);
			this.objZalvovexLabelCodObra.ModificableDiseño = true;
			this.objZalvovexLabelCodObra.ModificableHabilitado = true;
			this.objZalvovexLabelCodObra.ModificableVisible = true;
			this.objZalvovexLabelCodObra.Name = "objZalvovexLabelCodObra";
			this.objZalvovexLabelCodObra.ZalvovexVisible = true;
			this.objZalvovexLabelCodObra.Size = new System.Drawing.Size(56, 21);
			this.objZalvovexLabelCodObra.SoloLectura = false;
			this.objZalvovexLabelCodObra.TabIndex = 0;
			this.objZalvovexLabelCodObra.Text = "Obra";
			// 
			// objZalvovexButtonBusquedaObras
			// 
			this.objZalvovexButtonBusquedaObras.Clave = false;
			this.objZalvovexButtonBusquedaObras.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBusquedaObras.Location = new System.Drawing.Point(152, 10);
			this.objZalvovexButtonBusquedaObras.ModificableDiseño = true;
			this.objZalvovexButtonBusquedaObras.ModificableHabilitado = true;
			this.objZalvovexButtonBusquedaObras.ModificableVisible = true;
			this.objZalvovexButtonBusquedaObras.Name = "objZalvovexButtonBusquedaObras";
			this.objZalvovexButtonBusquedaObras.ZalvovexVisible = true;
			this.objZalvovexButtonBusquedaObras.Size = new System.Drawing.Size(24, 21);
			this.objZalvovexButtonBusquedaObras.SoloLectura = false;
			this.objZalvovexButtonBusquedaObras.TabIndex = 2;
			this.objZalvovexButtonBusquedaObras.TabStop = false;
			this.objZalvovexButtonBusquedaObras.Text = "B";
			this.objZalvovexButtonBusquedaObras.Click += new System.EventHandler(this.objZalvovexButtonBusquedaObras_Click);
			// 
			// objZalvovexButtonRefrescar
			// 
			this.objZalvovexButtonRefrescar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexButtonRefrescar.Clave = false;
			this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(768, 8);
			this.objZalvovexButtonRefrescar.ModificableDiseño = true;
			this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
			this.objZalvovexButtonRefrescar.ModificableVisible = true;
			this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
			this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
			this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(96, 24);
			this.objZalvovexButtonRefrescar.SoloLectura = false;
			this.objZalvovexButtonRefrescar.TabIndex = 5;
			this.objZalvovexButtonRefrescar.Text = "Refrescar";
			this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
			// 
			// objZalvovexButtonSalir
			// 
			this.objZalvovexButtonSalir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexButtonSalir.Clave = false;
			this.objZalvovexButtonSalir.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonSalir.Location = new System.Drawing.Point(784, 485);
			this.objZalvovexButtonSalir.ModificableDiseño = true;
			this.objZalvovexButtonSalir.ModificableHabilitado = true;
			this.objZalvovexButtonSalir.ModificableVisible = true;
			this.objZalvovexButtonSalir.Name = "objZalvovexButtonSalir";
			this.objZalvovexButtonSalir.ZalvovexVisible = true;
			this.objZalvovexButtonSalir.Size = new System.Drawing.Size(96, 24);
			this.objZalvovexButtonSalir.SoloLectura = false;
			this.objZalvovexButtonSalir.TabIndex = 11;
			this.objZalvovexButtonSalir.Text = "Salir";
			this.objZalvovexButtonSalir.Click += new System.EventHandler(this.objZalvovexButtonSalir_Click);
			// 
			// objZalvovexButtonGenerar
			// 
			this.objZalvovexButtonGenerar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexButtonGenerar.Clave = false;
			this.objZalvovexButtonGenerar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonGenerar.Enabled = false;
			this.objZalvovexButtonGenerar.Location = new System.Drawing.Point(776, 6);
			this.objZalvovexButtonGenerar.ModificableDiseño = true;
			this.objZalvovexButtonGenerar.ModificableHabilitado = true;
			this.objZalvovexButtonGenerar.ModificableVisible = true;
			this.objZalvovexButtonGenerar.Name = "objZalvovexButtonGenerar";
			this.objZalvovexButtonGenerar.ZalvovexVisible = true;
			this.objZalvovexButtonGenerar.Size = new System.Drawing.Size(88, 24);
			this.objZalvovexButtonGenerar.SoloLectura = false;
			this.objZalvovexButtonGenerar.TabIndex = 7;
			this.objZalvovexButtonGenerar.Text = "Generar ";
			this.objZalvovexButtonGenerar.Click += new System.EventHandler(this.objZalvovexButtonGenerar_Click);
			// 
			// objErrorProviderObra
			// 
			this.objErrorProviderObra.ContainerControl = this;
			this.objErrorProviderObra.DataMember = "";
			// 
			// objZalvovexLabelDescCompleto
			// 
			this.objZalvovexLabelDescCompleto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.objZalvovexLabelDescCompleto.Clave = false;
			this.objZalvovexLabelDescCompleto.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelDescCompleto.Location = new System.Drawing.Point(72, 511);
			this.objZalvovexLabelDescCompleto.ModificableDiseño = true;
			this.objZalvovexLabelDescCompleto.ModificableHabilitado = true;
			this.objZalvovexLabelDescCompleto.ModificableVisible = true;
			this.objZalvovexLabelDescCompleto.Name = "objZalvovexLabelDescCompleto";
			this.objZalvovexLabelDescCompleto.ZalvovexVisible = true;
			this.objZalvovexLabelDescCompleto.Size = new System.Drawing.Size(328, 14);
			this.objZalvovexLabelDescCompleto.SoloLectura = false;
			this.objZalvovexLabelDescCompleto.TabIndex = 9;
			this.objZalvovexLabelDescCompleto.Text = "Descompuesto perteneciente a capítulo completo subcontratado";
			// 
			// objZalvovexUltraPictureBoxDescCompleto
			// 
			this.objZalvovexUltraPictureBoxDescCompleto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.objZalvovexUltraPictureBoxDescCompleto.BorderShadowColor = System.Drawing.Color.Empty;
			this.objZalvovexUltraPictureBoxDescCompleto.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.objZalvovexUltraPictureBoxDescCompleto.Clave = false;
			this.objZalvovexUltraPictureBoxDescCompleto.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexUltraPictureBoxDescCompleto.Location = new System.Drawing.Point(24, 511);
			this.objZalvovexUltraPictureBoxDescCompleto.ModificableDiseño = true;
			this.objZalvovexUltraPictureBoxDescCompleto.ModificableHabilitado = true;
			this.objZalvovexUltraPictureBoxDescCompleto.ModificableVisible = true;
			this.objZalvovexUltraPictureBoxDescCompleto.Name = "objZalvovexUltraPictureBoxDescCompleto";
			this.objZalvovexUltraPictureBoxDescCompleto.ZalvovexVisible = true;
			this.objZalvovexUltraPictureBoxDescCompleto.Size = new System.Drawing.Size(36, 14);
			this.objZalvovexUltraPictureBoxDescCompleto.SoloLectura = false;
			this.objZalvovexUltraPictureBoxDescCompleto.TabIndex = 8;
			// 
			// objZalvovexLabelCapCompleto
			// 
			this.objZalvovexLabelCapCompleto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.objZalvovexLabelCapCompleto.Clave = false;
			this.objZalvovexLabelCapCompleto.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelCapCompleto.Location = new System.Drawing.Point(72, 495);
			this.objZalvovexLabelCapCompleto.ModificableDiseño = true;
			this.objZalvovexLabelCapCompleto.ModificableHabilitado = true;
			this.objZalvovexLabelCapCompleto.ModificableVisible = true;
			this.objZalvovexLabelCapCompleto.Name = "objZalvovexLabelCapCompleto";
			this.objZalvovexLabelCapCompleto.ZalvovexVisible = true;
			this.objZalvovexLabelCapCompleto.Size = new System.Drawing.Size(176, 14);
			this.objZalvovexLabelCapCompleto.SoloLectura = false;
			this.objZalvovexLabelCapCompleto.TabIndex = 5;
			this.objZalvovexLabelCapCompleto.Text = "Capítulo subcontratado completo";
			// 
			// objZalvovexUltraPictureBoxCapCompleto
			// 
			this.objZalvovexUltraPictureBoxCapCompleto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.objZalvovexUltraPictureBoxCapCompleto.BorderShadowColor = System.Drawing.Color.Empty;
			this.objZalvovexUltraPictureBoxCapCompleto.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.objZalvovexUltraPictureBoxCapCompleto.Clave = false;
			this.objZalvovexUltraPictureBoxCapCompleto.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexUltraPictureBoxCapCompleto.Location = new System.Drawing.Point(24, 495);
			this.objZalvovexUltraPictureBoxCapCompleto.ModificableDiseño = true;
			this.objZalvovexUltraPictureBoxCapCompleto.ModificableHabilitado = true;
			this.objZalvovexUltraPictureBoxCapCompleto.ModificableVisible = true;
			this.objZalvovexUltraPictureBoxCapCompleto.Name = "objZalvovexUltraPictureBoxCapCompleto";
			this.objZalvovexUltraPictureBoxCapCompleto.ZalvovexVisible = true;
			this.objZalvovexUltraPictureBoxCapCompleto.Size = new System.Drawing.Size(36, 14);
			this.objZalvovexUltraPictureBoxCapCompleto.SoloLectura = false;
			this.objZalvovexUltraPictureBoxCapCompleto.TabIndex = 4;
			// 
			// objZalvovexLabelDescParcial
			// 
			this.objZalvovexLabelDescParcial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.objZalvovexLabelDescParcial.Clave = false;
			this.objZalvovexLabelDescParcial.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelDescParcial.Location = new System.Drawing.Point(448, 511);
			this.objZalvovexLabelDescParcial.ModificableDiseño = true;
			this.objZalvovexLabelDescParcial.ModificableHabilitado = true;
			this.objZalvovexLabelDescParcial.ModificableVisible = true;
			this.objZalvovexLabelDescParcial.Name = "objZalvovexLabelDescParcial";
			this.objZalvovexLabelDescParcial.ZalvovexVisible = true;
			this.objZalvovexLabelDescParcial.Size = new System.Drawing.Size(240, 14);
			this.objZalvovexLabelDescParcial.SoloLectura = false;
			this.objZalvovexLabelDescParcial.TabIndex = 11;
			this.objZalvovexLabelDescParcial.Text = "Descompuesto subcontratado individualmente";
			// 
			// objZalvovexUltraPictureBoxDescParcial
			// 
			this.objZalvovexUltraPictureBoxDescParcial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.objZalvovexUltraPictureBoxDescParcial.BorderShadowColor = System.Drawing.Color.Empty;
			this.objZalvovexUltraPictureBoxDescParcial.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.objZalvovexUltraPictureBoxDescParcial.Clave = false;
			this.objZalvovexUltraPictureBoxDescParcial.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexUltraPictureBoxDescParcial.Location = new System.Drawing.Point(400, 511);
			this.objZalvovexUltraPictureBoxDescParcial.ModificableDiseño = true;
			this.objZalvovexUltraPictureBoxDescParcial.ModificableHabilitado = true;
			this.objZalvovexUltraPictureBoxDescParcial.ModificableVisible = true;
			this.objZalvovexUltraPictureBoxDescParcial.Name = "objZalvovexUltraPictureBoxDescParcial";
			this.objZalvovexUltraPictureBoxDescParcial.ZalvovexVisible = true;
			this.objZalvovexUltraPictureBoxDescParcial.Size = new System.Drawing.Size(36, 14);
			this.objZalvovexUltraPictureBoxDescParcial.SoloLectura = false;
			this.objZalvovexUltraPictureBoxDescParcial.TabIndex = 10;
			// 
			// objZalvovexLabelCapParcial
			// 
			this.objZalvovexLabelCapParcial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.objZalvovexLabelCapParcial.Clave = false;
			this.objZalvovexLabelCapParcial.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelCapParcial.Location = new System.Drawing.Point(448, 495);
			this.objZalvovexLabelCapParcial.ModificableDiseño = true;
			this.objZalvovexLabelCapParcial.ModificableHabilitado = true;
			this.objZalvovexLabelCapParcial.ModificableVisible = true;
			this.objZalvovexLabelCapParcial.Name = "objZalvovexLabelCapParcial";
			this.objZalvovexLabelCapParcial.ZalvovexVisible = true;
			this.objZalvovexLabelCapParcial.Size = new System.Drawing.Size(207, 14);
			this.objZalvovexLabelCapParcial.SoloLectura = false;
			this.objZalvovexLabelCapParcial.TabIndex = 7;
			this.objZalvovexLabelCapParcial.Text = "Capítulo subcontratado parcialmente";
			// 
			// objZalvovexUltraPictureBoxCapParcial
			// 
			this.objZalvovexUltraPictureBoxCapParcial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.objZalvovexUltraPictureBoxCapParcial.BorderShadowColor = System.Drawing.Color.Empty;
			this.objZalvovexUltraPictureBoxCapParcial.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.objZalvovexUltraPictureBoxCapParcial.Clave = false;
			this.objZalvovexUltraPictureBoxCapParcial.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexUltraPictureBoxCapParcial.Location = new System.Drawing.Point(400, 495);
			this.objZalvovexUltraPictureBoxCapParcial.ModificableDiseño = true;
			this.objZalvovexUltraPictureBoxCapParcial.ModificableHabilitado = true;
			this.objZalvovexUltraPictureBoxCapParcial.ModificableVisible = true;
			this.objZalvovexUltraPictureBoxCapParcial.Name = "objZalvovexUltraPictureBoxCapParcial";
			this.objZalvovexUltraPictureBoxCapParcial.ZalvovexVisible = true;
			this.objZalvovexUltraPictureBoxCapParcial.Size = new System.Drawing.Size(36, 14);
			this.objZalvovexUltraPictureBoxCapParcial.SoloLectura = false;
			this.objZalvovexUltraPictureBoxCapParcial.TabIndex = 6;
			// 
			// zalvovexPanel2
			// 
			this.zalvovexPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.zalvovexPanel2.Clave = false;
			this.zalvovexPanel2.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexPanel2.Controls.Add(this.objZalvovexCheckEditorImprimir);
			this.zalvovexPanel2.Controls.Add(this.objZalvovexCheckEditorEnviarEmail);
			this.zalvovexPanel2.Controls.Add(this.objZalvovexTextEditorDescripcionPlantilla);
			this.zalvovexPanel2.Controls.Add(this.objZalvovexLabelPlantilla);
			this.zalvovexPanel2.Controls.Add(this.objZalvovexButtonBusquedaPlantilla);
			this.zalvovexPanel2.Controls.Add(this.objZalvovexNumericEditorCodigoPlantilla);
			this.zalvovexPanel2.Controls.Add(this.objZalvovexButtonGenerar);
			this.zalvovexPanel2.Controls.Add(this.objZalvovexButtonSeleccionarTodos);
			this.zalvovexPanel2.Location = new System.Drawing.Point(8, 56);
			this.zalvovexPanel2.ModificableDiseño = true;
			this.zalvovexPanel2.ModificableHabilitado = true;
			this.zalvovexPanel2.ModificableVisible = false;
			this.zalvovexPanel2.Name = "zalvovexPanel2";
			this.zalvovexPanel2.ZalvovexVisible = true;
			this.zalvovexPanel2.Size = new System.Drawing.Size(872, 40);
			this.zalvovexPanel2.SoloLectura = false;
			this.zalvovexPanel2.TabIndex = 2;
			// 
			// objZalvovexCheckEditorImprimir
			// 
			this.objZalvovexCheckEditorImprimir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexCheckEditorImprimir.Clave = false;
			this.objZalvovexCheckEditorImprimir.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCheckEditorImprimir.Location = new System.Drawing.Point(489, 11);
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
			// objZalvovexCheckEditorEnviarEmail
			// 
			this.objZalvovexCheckEditorEnviarEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexCheckEditorEnviarEmail.Clave = false;
			this.objZalvovexCheckEditorEnviarEmail.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCheckEditorEnviarEmail.Enabled = false;
			this.objZalvovexCheckEditorEnviarEmail.Location = new System.Drawing.Point(553, 11);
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
			// objZalvovexTextEditorDescripcionPlantilla
			// 
			this.objZalvovexTextEditorDescripcionPlantilla.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexTextEditorDescripcionPlantilla.Clave = false;
			this.objZalvovexTextEditorDescripcionPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionPlantilla.Location = new System.Drawing.Point(184, 8);
			this.objZalvovexTextEditorDescripcionPlantilla.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionPlantilla.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionPlantilla.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionPlantilla.Name = "objZalvovexTextEditorDescripcionPlantilla";
			this.objZalvovexTextEditorDescripcionPlantilla.ReadOnly = true;
			this.objZalvovexTextEditorDescripcionPlantilla.ZalvovexVisible = true;
			this.objZalvovexTextEditorDescripcionPlantilla.Size = new System.Drawing.Size(281, 21);
			this.objZalvovexTextEditorDescripcionPlantilla.SoloLectura = true;
			this.objZalvovexTextEditorDescripcionPlantilla.TabIndex = 3;
			// 
			// objZalvovexLabelPlantilla
			// 
			this.objZalvovexLabelPlantilla.Clave = false;
			this.objZalvovexLabelPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelPlantilla.Location = new System.Drawing.Point(16, 11);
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
			this.objZalvovexButtonBusquedaPlantilla.Location = new System.Drawing.Point(152, 6);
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
			// objZalvovexNumericEditorCodigoPlantilla
			// 
			this.objZalvovexNumericEditorCodigoPlantilla.Clave = false;
			this.objZalvovexNumericEditorCodigoPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorCodigoPlantilla.Location = new System.Drawing.Point(72, 8);
			this.objZalvovexNumericEditorCodigoPlantilla.MaxValue = 999;
			this.objZalvovexNumericEditorCodigoPlantilla.MinValue = 0;
			this.objZalvovexNumericEditorCodigoPlantilla.ModificableDiseño = true;
			this.objZalvovexNumericEditorCodigoPlantilla.ModificableHabilitado = true;
			this.objZalvovexNumericEditorCodigoPlantilla.ModificableVisible = true;
			this.objZalvovexNumericEditorCodigoPlantilla.Name = "objZalvovexNumericEditorCodigoPlantilla";
			this.objZalvovexNumericEditorCodigoPlantilla.Nullable = true;
			this.objZalvovexNumericEditorCodigoPlantilla.PromptChar = ' ';
			this.objZalvovexNumericEditorCodigoPlantilla.ZalvovexVisible = true;
			this.objZalvovexNumericEditorCodigoPlantilla.Size = new System.Drawing.Size(72, 21);
			this.objZalvovexNumericEditorCodigoPlantilla.SoloLectura = false;
			this.objZalvovexNumericEditorCodigoPlantilla.TabIndex = 1;
			this.objZalvovexNumericEditorCodigoPlantilla.Value = null;
			this.objZalvovexNumericEditorCodigoPlantilla.Enter += new System.EventHandler(this.objZalvovexNumericEditorCodigoPlantilla_Enter);
			this.objZalvovexNumericEditorCodigoPlantilla.Leave += new System.EventHandler(this.objZalvovexNumericEditorCodigoPlantilla_Leave);
			// 
			// objErrorProviderPlantilla
			// 
			this.objErrorProviderPlantilla.ContainerControl = this;
			// 
			// objErrorProviderWinGrid
			// 
			this.objErrorProviderWinGrid.ContainerControl = this;
			// 
			// FormGeneracionSubcontratas
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(896, 533);
			this.Controls.Add(this.zalvovexPanel2);
			this.Controls.Add(this.objZalvovexLabelDescParcial);
			this.Controls.Add(this.objZalvovexUltraPictureBoxDescParcial);
			this.Controls.Add(this.objZalvovexLabelCapParcial);
			this.Controls.Add(this.objZalvovexUltraPictureBoxCapParcial);
			this.Controls.Add(this.objZalvovexLabelDescCompleto);
			this.Controls.Add(this.objZalvovexUltraPictureBoxDescCompleto);
			this.Controls.Add(this.objZalvovexLabelCapCompleto);
			this.Controls.Add(this.objZalvovexUltraPictureBoxCapCompleto);
			this.Controls.Add(this.zalvovexPanel1);
			this.Controls.Add(this.objZalvovexButtonSalir);
			this.Controls.Add(this.objZalvovexWinGrid);
			this.MinimumSize = new System.Drawing.Size(600, 400);
			this.Name = "FormGeneracionSubcontratas";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Generación de subcontratas";
			this.Closed += new System.EventHandler(this.FormGeneracionSubcontratas_Closed);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).EndInit();
			this.zalvovexPanel1.ResumeLayout(false);
			this.zalvovexPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorEstado)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderObra)).EndInit();
			this.zalvovexPanel2.ResumeLayout(false);
			this.zalvovexPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPlantilla)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigoPlantilla)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPlantilla)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderWinGrid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region InicializarForm
		/// <summary>
		/// Inicializa los parámetros del form.
		/// </summary>
		private void InicializarForm()
		{
			// The combo is loaded first and then positioned on index 0, so its text always holds a
			// state when it is converted later.
			VelvoRia.LogicaNegocio.Combos.CargarCombEstadoSubcontrata(objZalvovexComboEditorEstado);
			objZalvovexComboEditorEstado.SelectedIndex=0;
			objZalvovexButtonRefrescar.Appearance.Image=IxraRex.Imagenes.GetBotonRefrescar();
			objZalvovexButtonSalir.Appearance.Image=IxraRex.Imagenes.GetBotonSalir();
			objZalvovexButtonBusquedaObras.Appearance.Image=IxraRex.Imagenes.GetBotonBuscarConcreto();
			objZalvovexButtonGenerar.Appearance.Image=IxraRex.Imagenes.GetBotonConfirmar();

			//Posicionamiento del error provider
			objErrorProviderObra.SetIconAlignment(objZalvovexTextEditorCodigoObra,ErrorIconAlignment.TopLeft);
			// Error icons sit at the top left of the obra and plantilla editors and at the top
			// right of the grid, each with 2 pixels of padding.
			objErrorProviderObra.SetIconPadding(objZalvovexTextEditorCodigoObra,2);
			objErrorProviderPlantilla.SetIconAlignment(objZalvovexNumericEditorCodigoPlantilla,ErrorIconAlignment.TopLeft);
			objErrorProviderPlantilla.SetIconPadding(objZalvovexNumericEditorCodigoPlantilla,2);
			objErrorProviderWinGrid.SetIconAlignment(objZalvovexWinGrid,ErrorIconAlignment.TopRight);
			objErrorProviderWinGrid.SetIconPadding(objZalvovexWinGrid,2);

			//Apariencias de las PictureBox
			objZalvovexUltraPictureBoxCapCompleto.Appearance=VelvoRia.LogicaNegocio.Apariencias.CapituloSubcontratadoCompleto();
			// The four picture boxes take the same appearances that RefrescarGrid applies to grid
			// rows, so they act as a legend for the row colours.
			objZalvovexUltraPictureBoxDescCompleto.Appearance=VelvoRia.LogicaNegocio.Apariencias.DescompuestoSubcontratadoANivelDeCapitulo();
			objZalvovexUltraPictureBoxCapParcial.Appearance=VelvoRia.LogicaNegocio.Apariencias.CapituloSubcontratadoParcialmente();
			objZalvovexUltraPictureBoxDescParcial.Appearance=VelvoRia.LogicaNegocio.Apariencias.DescompuestoSubcontratadoIndividualmente();

			// Both description boxes are filled only by code, from lookups on the codes.
			objZalvovexTextEditorDescripcionObra.Enabled=false;
			objZalvovexTextEditorDescripcionPlantilla.Enabled=false;
			objZalvovexCheckEditorImprimir.Checked=true;

			// Grid construction comes last because it hands the dataset to ZalvovexGridBaseClass
			// and needs the grid control already configured.
			ConstruirGrid();
		}
		#endregion

		#region objZalvovexButtonBusquedaObras_Click
		/// <summary>
		/// Abre el formulario de Búsqueda de obras.
		/// </summary>
		private void objZalvovexButtonBusquedaObras_Click(object sender, System.EventArgs e)
		{
			// Any earlier obra error is cleared before searching, so a stale icon does not stay
			// next to a new choice.
			objErrorProviderObra.Clear();
			// Column 0 of the first returned row is taken as the code and column 1 as the
			// description; an empty result leaves both boxes unchanged.
			System.Data.DataTable dtObras=Busquedas.ObrasAutorizadas();
			if (dtObras.Rows.Count>0)
			{
				objZalvovexTextEditorCodigoObra.Text=System.Convert.ToString(dtObras.Rows[0][0]).Trim();
				objZalvovexTextEditorDescripcionObra.Text=System.Convert.ToString(dtObras.Rows[0][1]).Trim();
			}
		}
		#endregion

		#region objZalvovexTextEditorCodigoObra_Leave
		/// <summary>
		/// Método encargado de rellenar los textos relacionados con el codigo de
		/// obra.
		/// </summary>
		private void objZalvovexTextEditorCodigoObra_Leave(object sender, System.EventArgs e)
		{
			// Only the description is refreshed here; sCodObra keeps its old value until Refrescar
			// runs again.
			objZalvovexTextEditorDescripcionObra.Text=VelvoRia.SQLOrathor.Tablas.Obra.Descripcion(objZalvovexTextEditorCodigoObra.Text,Comunicacion.BBDDOrathor.GetConexionPrincipal());
		}
		#endregion

		#region objZalvovexButtonGenerar_Click
		/// <summary>
		/// Evento que se produce cuando se presiona el botón Generar de la ventana.
		/// </summary>
		private void objZalvovexButtonGenerar_Click(object sender, System.EventArgs e)
		{
			GenerarSubcontratas();
		}
		#endregion

		#region objZalvovexButtonRefrescar_Click
		/// <summary>
		/// Evento que se produce cuando se presiona el botón Refrescar de la ventana.
		/// </summary>
		private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e)
		{
			RefrescarGrid();
		}
		#endregion

		#region MensajeFormBusqueda
		/// <summary>
		/// Métodos encargado de cargar los datos procedentes de los distintos formularios
		/// que llaman.
		/// </summary>
		/// <param name="objArrayList">Mensaje o código de lo que hay que procesar.</param>
		public void Mensaje(System.Collections.ArrayList objArrayList)
		{			
			// Both recognised message names set the plantilla the same way. Any other name keeps
			// the previous iCodigoPlantilla but still reloads its description.
			try
			{
				string Mensaje=(string)objArrayList[0];
				if (Mensaje=="SeleccionPlantillaBoundForm")
				{
					// An unboxing cast: the second element must be a boxed int, otherwise an
					// InvalidCastException is raised and shown through FormException.
					iCodigoPlantilla=(int)objArrayList[1];
					objZalvovexNumericEditorCodigoPlantilla.Value=iCodigoPlantilla;
				}
				else if (Mensaje=="FormSeleccionPlantilla")
				{
					iCodigoPlantilla=(int)objArrayList[1];
					objZalvovexNumericEditorCodigoPlantilla.Value=iCodigoPlantilla;
				}
				// The description is looked up only among plantillas of type
				// GeneracionSubcontratas.
				objZalvovexTextEditorDescripcionPlantilla.Text=VelvoRia.SQLOrathor.Tablas.NetPlantillasWord.Descripcion(iCodigoPlantilla,VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla.GeneracionSubcontratas,Comunicacion.BBDDOrathor.GetConexionPrincipal());
			}
			catch (GarlaVan.BrariTorException ex)
			{
				FormException form=new FormException(ex);
				form.ShowDialog();
			}
			catch (Exception ex)
			{
				FormException form=new FormException(ex);
				form.ShowDialog();
			}
		}
		#endregion

        #region ConstruirGrid
        /// <summary>
        /// Método encargado de construir el WinGrid.
        /// </summary>
        private void ConstruirGrid()
        {
            //Construimos el objZalvovexGridBaseClass
			objZalvovexGridBaseClass=new Zalvovex.Interfaces.ZalvovexGridBaseClass(ref objZalvovexWinGrid,ref objDataSetDescompuestos,false,Comunicacion.BBDDOrathor.GetConexionPrincipal(),new string[] {"Proveedores","Capitulos","Descompuestos"});

			// The last argument is the band index: 0 for proveedores, 1 for capítulos and 2 for
			// descompuestos, matching the three table names given to the constructor.
			objZalvovexGridBaseClass.InsertarColumnaGrid("PrRCod","Cód.proveedor", 70,10,600,50,false,true,true,"Izquierda",0);
			objZalvovexGridBaseClass.setPermitirSumarios("PrRCod",false);
			objZalvovexGridBaseClass.setPermitirFiltros("PrRCod",false);
			objZalvovexGridBaseClass.InsertarColumnaGrid("PrREmpr","Nombre proveedor", 450,10,800,50,false,true,true,"Izquierda",0);
			objZalvovexGridBaseClass.setPermitirSumarios("PrREmpr",false);
			objZalvovexGridBaseClass.InsertarColumnaGrid("Total","Total", 90,1,600,20,false,true,true,"Derecha",0);
			objZalvovexGridBaseClass.setMoneda("Total");
			objZalvovexGridBaseClass.setPermitirSumarios("Total",false);
			objZalvovexGridBaseClass.InsertarColumnaGrid("FeInicio","Fecha Inicio", 90,10,500,20,false,false,true,"Derecha",0);
			objZalvovexGridBaseClass.setFecha("FeInicio","dd/MM/yyyy");
			objZalvovexGridBaseClass.setPermitirSumarios("FeInicio",false);
			objZalvovexGridBaseClass.InsertarColumnaGrid("FeFin","Fecha Fin", 90,10,500,20,false,false,true,"Derecha",0);
			objZalvovexGridBaseClass.setFecha("FeFin","dd/MM/yyyy");
			objZalvovexGridBaseClass.setPermitirSumarios("FeFin",false);
			// Check column used to pick proveedores. ComprobarDatosGrid validates rows whose value
			// is above 0, and GenerarSubcontratas processes rows whose value is exactly 1.
			objZalvovexGridBaseClass.InsertarColumnaGrid("CheckSubcontratar","Subcontratar", 95,40,600,50,false,false,true,"Centro",0);
			objZalvovexGridBaseClass.SetCheck("CheckSubcontratar");
			objZalvovexGridBaseClass.setPermitirSumarios("CheckSubcontratar",false);
			// Bi and Iva are read from each proveedor row and passed to CrearSubcontrata when a
			// new subcontrata is created.
			objZalvovexGridBaseClass.InsertarColumnaGrid("Bi","Bi", 90,1,600,20,false,true,false,"Derecha",0);
			objZalvovexGridBaseClass.setMoneda("Bi");
			objZalvovexGridBaseClass.InsertarColumnaGrid("Iva","Iva", 90,1,600,20,false,true,false,"Derecha",0);
			objZalvovexGridBaseClass.setMoneda("Iva");

			// PrRCod and CapCod are declared again in the child bands, so the child rows carry
			// their parent keys.
			objZalvovexGridBaseClass.InsertarColumnaGrid("PrRCod","Cód.proveedor", 0,0,0,50,false,true,false,"Izquierda",1);
			objZalvovexGridBaseClass.InsertarColumnaGrid("CapCod","Cód.capítulo", 70,10,600,50,false,true,true,"Izquierda",1);
			objZalvovexGridBaseClass.setPermitirSumarios("CapCod",false);
			objZalvovexGridBaseClass.setPermitirFiltros("CapCod",false);
			objZalvovexGridBaseClass.InsertarColumnaGrid("CapDes","Nombre capítulo", 450,10,800,50,false,true,true,"Izquierda",1);
			objZalvovexGridBaseClass.setPermitirSumarios("CapDes",false);
			objZalvovexGridBaseClass.setPermitirFiltros("CapDes",false);
			objZalvovexGridBaseClass.InsertarColumnaGrid("Importe","Total", 90,1,600,20,false,true,true,"Derecha",1);
			objZalvovexGridBaseClass.setPermitirSumarios("Importe",false);
			objZalvovexGridBaseClass.setPermitirFiltros("Importe",false);
			
			objZalvovexGridBaseClass.InsertarColumnaGrid("PrRCod","Cód.proveedor", 0,0,0,50,false,true,false,"Izquierda",2);
			objZalvovexGridBaseClass.InsertarColumnaGrid("CapCod","Cód.capítulo", 70,10,600,50,false,true,false,"Izquierda",2);
			objZalvovexGridBaseClass.InsertarColumnaGrid("ParDesCod","Cód.descompuesto", 70,10,600,50,false,true,true,"Izquierda",2);
			objZalvovexGridBaseClass.InsertarColumnaGrid("ParDesDes","Nombre descompuesto", 450,10,800,50,false,true,true,"Izquierda",2);
			objZalvovexGridBaseClass.InsertarColumnaGrid("TipoSubc","Tipo", 95,40,600,50,false,true,true,"Centro",2);
			objZalvovexGridBaseClass.InsertarColumnaGrid("FePetici","Fecha petición", 90,10,200,15,false,true,true,"Centro",2);
			objZalvovexGridBaseClass.setFecha("FePetici","dd/MM/yyyy");
			objZalvovexGridBaseClass.setPermitirSumarios("FePetici",false);
			objZalvovexGridBaseClass.setPermitirFiltros("FePetici",false);
			objZalvovexGridBaseClass.InsertarColumnaGrid("Unidades","Unidades", 90,1,600,20,false,true,true,"Derecha",2);
			objZalvovexGridBaseClass.InsertarColumnaGrid("Precio","Precio", 90,1,600,20,false,true,true,"Derecha",2);
			objZalvovexGridBaseClass.InsertarColumnaGrid("Descuento","Descuento", 95,1,600,20,false,true,true,"Derecha",2);
			objZalvovexGridBaseClass.InsertarColumnaGrid("Importe","Importe", 90,1,600,20,false,true,true,"Derecha",2);
			objZalvovexGridBaseClass.setDecimal("Unidades",2);
			objZalvovexGridBaseClass.setMoneda("Precio");
			objZalvovexGridBaseClass.setDecimal("Descuento",2);
			objZalvovexGridBaseClass.setMoneda("Importe");
			// PrREmpr and FeInicio are written row by row in RefrescarGrid, and FeFin is checked
			// in ComprobarDatosGrid before generation.
			objZalvovexGridBaseClass.setColumnaExterna("PrREmpr",true,1);
			objZalvovexGridBaseClass.setColumnaExterna("FeInicio",true,3);
			objZalvovexGridBaseClass.setColumnaExterna("FeFin",true,4);

			//El IdFormulario lo primero.
			objZalvovexGridBaseClass.IdFormulario="1200174";
			//IdWinGrid debe estar rellenado para poder consultar el rol del usuario.
			objZalvovexWinGrid.Tag="1200174-1";
			// IdGrid is copied from Tag, so Tag has to be set first.
			objZalvovexGridBaseClass.IdGrid=objZalvovexWinGrid.Tag.ToString();

			//Comprobamos los roles.
			bool rolEncontrado=false;
			RolOrathor roleEncontrado=null;
			// The loop stops at the first role of the current user that has permission on screen
			// 1200174. If there are no roles or none matches, IdRol is left unset.
			roles=GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);
			for (int i=0;i<roles.getSize() && !rolEncontrado;i++)
			{
				roleEncontrado=roles.getAt(i);
				rolEncontrado=roleEncontrado.tienePermisos("1200174");
			}

			if (rolEncontrado)
			{
				objZalvovexGridBaseClass.IdRol=roleEncontrado.Codigo;
			}
        }
        #endregion

		#region GetCore
		/// <summary>
		/// Creates the core on first use and reuses it for later calls.
		/// </summary>
		private VelvoRia.Core.ICore GetCore()
		{
			if (objCore==null)
			{
				objCore=VelvoRia.Core.CoreFactory.createCore();
			}
			return objCore;
		}
		#endregion

        #region DatosIntroducidosCorrectos
        /// <summary>
        /// Comprueba que la información de la ventana esté correcta.
        /// </summary>
        /// <returns></returns>
        private bool DatosIntroducidosCorrectos()
        {
            // Obra and plantilla are both checked on every call, so each error icon is set or
            // cleared in one pass instead of stopping at the first failure.
            bool bRetorno = true;
            if (objZalvovexTextEditorCodigoObra.Text=="")
            {
                objErrorProviderObra.SetError(objZalvovexTextEditorCodigoObra,Regionalizar.traducirTexto("debe seleccionar una obra"));
                bRetorno=false;
            }
            else if (!VelvoRia.SQLOrathor.Tablas.Obra.Existe(objZalvovexTextEditorCodigoObra.Text,Comunicacion.BBDDOrathor.GetConexionPrincipal()))
            {
                objErrorProviderObra.SetError(objZalvovexTextEditorCodigoObra,Regionalizar.traducirTexto("la obra seleccionada no existe"));
                bRetorno=false;
            }
            else
            {
                objErrorProviderObra.SetError(objZalvovexTextEditorCodigoObra,"");
            }

            // A null editor value fails here. Otherwise the existence check uses the
            // iCodigoPlantilla field, which the Leave handler and Mensaje keep in step with the
            // editor.
            if (objZalvovexNumericEditorCodigoPlantilla.Value==null)
            {
                objErrorProviderPlantilla.SetError(objZalvovexNumericEditorCodigoPlantilla,Regionalizar.traducirTexto("debe seleccionar una plantilla"));
                bRetorno=false;
            }
            else if (!VelvoRia.SQLOrathor.Tablas.NetPlantillasWord.Existe(iCodigoPlantilla,VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla.GeneracionSubcontratas,Comunicacion.BBDDOrathor.GetConexionPrincipal()))
            {
                objErrorProviderPlantilla.SetError(objZalvovexNumericEditorCodigoPlantilla,Regionalizar.traducirTexto("la plantilla no es correcta"));
                bRetorno=false;
            }
            else
            {
                objErrorProviderPlantilla.SetError(objZalvovexNumericEditorCodigoPlantilla,"");
            }
            return bRetorno;
        }
        #endregion

        #region ComprobarDatosGrid
        /// <summary>
        /// Comprueba que la información de la ventana esté correcta.
        /// </summary>
        /// <returns></returns>
        private bool ComprobarDatosGrid()
        {
            // Returns true when at least one checked proveedor row has a date error; all messages
            // are collected into a single error text on the grid.
            bool hayErrores =false;
            string sError="";
            int iFilaEnError =0;
			long iNumErrores =0;
			ZalvovexBasesDatos.BBDD objBBDD;
			objBBDD=Comunicacion.BBDDOrathor.GetConexionPrincipal();
			foreach (UltraGridRow fila in objZalvovexWinGrid.Rows)
			{
				// Counts every proveedor row, checked or not, starting at 1, so the row number in
				// a message matches the row's position in band 0.
				iFilaEnError++;
				iNumErrores=0;
				if (System.Convert.ToInt32(fila.Cells["CheckSubcontratar"].Value)>0)
				{
					// DBNull and null are both treated as a missing start date.
					if (fila.Cells["FeInicio"].Value ==DBNull.Value || fila.Cells["FeInicio"].Value == null)
					{
						iNumErrores++;
						sError = sError + "Error en Fila " + Convert.ToString(iFilaEnError) + "\n";
						sError +="   Error : debe ingresar una Fecha de Inicio de Subcontrata\n";
					}
					if (fila.Cells["FeFin"].Value ==DBNull.Value || fila.Cells["FeFin"].Value == null)
					{
						iNumErrores++;
						sError = sError + "Error en Fila " + Convert.ToString(iFilaEnError) + "\n";
						sError +="   Error : debe ingresar una Fecha de Fin de Subcontrata\n";
					}
					else if (System.Convert.ToDateTime(fila.Cells["FeFin"].Value).CompareTo(objBBDD.SQL.NuloFecha())==1 && System.Convert.ToDateTime(fila.Cells["FeFin"].Value)<System.Convert.ToDateTime(fila.Cells["FeInicio"].Value))
					{
						iNumErrores++;
						sError = sError + "Error en Fila " + Convert.ToString(iFilaEnError) + "\n";
						sError +="   Error : La Fecha de Fin no puede ser menor a la Fecha de Subcontrata\n";
					}
				}
			}
			if (!sError.Equals(""))
			{
				objErrorProviderWinGrid.SetError(objZalvovexWinGrid,sError);
				hayErrores = true;
			}
			else
			{
				// An empty error clears the grid's icon from an earlier failed check.
				objErrorProviderWinGrid.SetError(objZalvovexWinGrid,"");
			}
            return hayErrores;
        }
        #endregion

        #region RefrescarGrid
        /// <summary>
        /// Método encargado de construir refrescar los datos del grid.
        /// </summary>
        private void RefrescarGrid()
        {
            try
            {
				// If obra or plantilla is invalid nothing is loaded, and the grid keeps its
				// previous rows and sCodObra its previous value.
				if (DatosIntroducidosCorrectos())
				{
					Zalvovex.BasesDatos.BBDD objBBDD=Comunicacion.BBDDOrathor.GetConexionPrincipal();

					VelvoRia.LogicaNegocio.Enumerados.EstadoSubcontrata eEstadoSubcontrata
						=VelvoRia.LogicaNegocio.Enumerados.ToEstadoSubcontrata(Convert.ToString(this.objZalvovexComboEditorEstado.Text.Trim()));

					string sCodigoObra = objZalvovexTextEditorCodigoObra.Text;
					// Loads the proveedores and descompuestos for the typed obra and the selected
					// state into a new DataSet, which replaces the field.
					objDataSetDescompuestos=VelvoRia.SQLOrathor.EstructuraLogica.Subcontratas.dsProveedoresYDescompuestosAutorizadosNoGeneradosSubcontrata(objZalvovexTextEditorCodigoObra.Text,eEstadoSubcontrata,objBBDD);
					Infragistics.Win.Appearance objAparienciaCapítuloSubcontratado=VelvoRia.LogicaNegocio.Apariencias.CapituloSubcontratadoCompleto();
					Infragistics.Win.Appearance objAparienciaCapítuloSubcontratadoParc=VelvoRia.LogicaNegocio.Apariencias.CapituloSubcontratadoParcialmente();
					Infragistics.Win.Appearance objAparienciaDescSubcontratadoEnCap=VelvoRia.LogicaNegocio.Apariencias.DescompuestoSubcontratadoANivelDeCapitulo();
					Infragistics.Win.Appearance objAparienciaDescSubcontratadoIndividu=VelvoRia.LogicaNegocio.Apariencias.DescompuestoSubcontratadoIndividualmente();

					objZalvovexGridBaseClass.RefrescarGrid(objDataSetDescompuestos);
					// sCodObra is updated only after the new rows are bound, which ties the
					// remembered obra to what the grid shows.
					sCodObra = sCodigoObra.Trim();

					// Generar is enabled only when the first table, the proveedores, has rows.
					if (objDataSetDescompuestos.Tables[0].Rows.Count>0)
					{
						this.objZalvovexButtonGenerar.Enabled=true;
						foreach (UltraGridRow fila in objZalvovexWinGrid.Rows)
						{
							// The proveedor's full name is looked up for each row, and the start
							// date defaults to the current moment on every refresh.
							fila.Cells["PrREmpr"].Value=VelvoRia.SQLOrathor.Tablas.RePro.NombreCompleto(System.Convert.ToInt64(fila.Cells["PrrCod"].Value),objBBDD);
							fila.Cells["FeInicio"].Value=System.DateTime.Now;

							foreach (UltraGridRow filaCap in fila.ChildBands[0].Rows)
							{
								// Capitulo.Marcado picks the colours. A marked capítulo gets the
								// "complete" appearance and its descompuestos the "at chapter
								// level" one; otherwise the partial and individual appearances are
								// used.
								if (VelvoRia.SQLOrathor.Tablas.Capitulo.Marcado(sCodigoObra,System.Convert.ToString(filaCap.Cells["CapCod"].Value),objBBDD))
								{
									objZalvovexGridBaseClass.setAparienciaCeldasFila(filaCap,objAparienciaCapítuloSubcontratado);
									foreach (UltraGridRow filaDesc in filaCap.ChildBands[0].Rows)
									{
										objZalvovexGridBaseClass.setAparienciaCeldasFila(filaDesc,objAparienciaDescSubcontratadoEnCap);
									}
								}
								else
								{
									objZalvovexGridBaseClass.setAparienciaCeldasFila(filaCap,objAparienciaCapítuloSubcontratadoParc);
									foreach (UltraGridRow filaDesc in filaCap.ChildBands[0].Rows)
									{
										objZalvovexGridBaseClass.setAparienciaCeldasFila(filaDesc,objAparienciaDescSubcontratadoIndividu);
									}
								}
							}
						}
					}
					else
					{
						this.objZalvovexButtonGenerar.Enabled=false;
					}
				}
            }
            catch (GarlaVan.BrariTorException ex)
            {
                FormException form=new FormException(ex);
                form.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException form=new FormException(ex);
                form.ShowDialog();
            }
        }
        #endregion
     
        #region GenerarDocumento
        /// <summary>
        /// Método encargado de generar el documento en Word de una Subcontrata.
        /// </summary>
        /// <param name="iCodSubcontrata">Código de la Subcontrata.</param>
		/// <param name="iContadorDocumentos">Numero Correlativo para la generacion del documento:
		///  Contador Actual + 1, y poner este nombre en el documento.</param>
        /// <param name="sCodigoObra">Código de obra del proveedor.</param>
        /// <param name="iCodProveedor">Código del proveedor de la Subcontrata.</param>
		/// <param name="eEstadoSubcontrata">Estado de la Subcontrata.</param>
        private string GenerarDocumento(long iCodSubcontrata, long iContadorDocumentos, string sCodigoObra, long iCodProveedor, VelvoRia.LogicaNegocio.Enumerados.EstadoSubcontrata eEstadoSubcontrata, Zalvovex.BasesDatos.BBDD objBBDD)
        {
			// The document name ends with the counter, so the third document in one run is named
			// "Contratos Subcontratas3".
			BrariTor.GeneracionDeDocumentos.GeneradorDeDocumentos objGeneradorDeDocumentos = new BrariTor.GeneracionDeDocumentos.GeneradorDeDocumentos(iCodigoPlantilla,objBBDD, "Contratos Subcontratas" + System.Convert.ToString(iContadorDocumentos));
			VelvoRia.LogicaNegocio.PlantillaRTF objPlantillaRTF =new VelvoRia.LogicaNegocio.PlantillaRTF(objGeneradorDeDocumentos);
			objPlantillaRTF.GeneracionSubcontratas(iCodSubcontrata, sCodigoObra, iCodProveedor,objZalvovexCheckEditorImprimir.Checked,eEstadoSubcontrata);

			// Returns the full path and file name of the RTF file the generator produced.
			return objGeneradorDeDocumentos.RutaCompletaYNombreArchivoRTFGenerado();
        }
        #endregion  

		#region GenerarSubcontratas
		/// <summary>
		/// Método encargado de generar las subcontratas o actualizarlas, si ya existen.
		/// </summary>
		private void GenerarSubcontratas()
		{
			// Parallel lists: the subcontrata at a given index in aSubcontratas was created for
			// the proveedor at the same index in aProveedores.
			System.Collections.ArrayList aProveedores = new System.Collections.ArrayList();
			System.Collections.ArrayList aSubcontratas = new System.Collections.ArrayList();
			VelvoRia.LogicaNegocio.Enumerados.TipoUnitario eTipoSubcontrarta;
			long iCodSubcontrata=0;
			int iIndex;
			string sCodCapitulo;
			string sCodDescomp;
			long iCodProveedor;
			// Pre-incremented before each document, so numbering starts at 1 in each run.
			long iContadorDocumentos = 0;
			string sCodObraPantalla = this.objZalvovexTextEditorCodigoObra.Text.Trim();


			VelvoRia.LogicaNegocio.Enumerados.EstadoSubcontrata eEstadoSubcontrata
				= VelvoRia.LogicaNegocio.Enumerados.ToEstadoSubcontrata(Convert.ToString(this.objZalvovexComboEditorEstado.Text.Trim()));

			Zalvovex.BasesDatos.BBDD objBBDD=Comunicacion.BBDDOrathor.GetConexionPrincipal();
			// ComprobarDatosGrid returns true when it finds errors, so generation goes ahead only
			// on false. Obra and plantilla are checked again, and the obra on screen must be the
			// one whose rows were loaded.
			bool bDatosCorrectos = DatosIntroducidosCorrectos();
			// An obra changed on screen after the last refresh is rejected until Refrescar runs
			// again.
			if (bDatosCorrectos && sCodObraPantalla!=sCodObra)
			{
				objErrorProviderObra.SetError(objZalvovexTextEditorCodigoObra,Regionalizar.traducirTexto("debe refrescar la obra seleccionada"));
				bDatosCorrectos=false;
			}
			if (bDatosCorrectos && !this.ComprobarDatosGrid())
			{
				try
				{
					//Realizamos el proceso de manera transaccional
					objBBDD.beginTransaction(true);

					//Recorremos todas las filas parent del grid
					foreach (UltraGridRow filaProv in this.objZalvovexWinGrid.Rows)
					{
						// Only rows whose check value is exactly 1 are processed here.
						if (System.Convert.ToInt32(filaProv.Cells["CheckSubcontratar"].Value)==1)
						{
							iCodProveedor=System.Convert.ToInt64(filaProv.Cells["PrRCod"].Value);
							// Reset for each proveedor, so an id from the previous proveedor is
							// not carried over.
							iCodSubcontrata=0;
							//Recorremos todas las filas child-parent del grid
							foreach (UltraGridRow filaCap in filaProv.ChildBands[0].Rows)
							{
								sCodCapitulo=System.Convert.ToString(filaCap.Cells["CapCod"].Value);
								//Recorremos todas las filas child-child del grid
								foreach (UltraGridRow filaDesc in filaCap.ChildBands[0].Rows)
								{
									eTipoSubcontrarta=VelvoRia.LogicaNegocio.Enumerados.ToTipoUnitario(Convert.ToString(filaDesc.Cells["TipoSubc"].Value).Trim());
									sCodDescomp=System.Convert.ToString(filaDesc.Cells["ParDesCod"].Value);
									// Only when G12ProSu.Generar returns false is the descompuesto
									// linked; when it returns true the descompuesto is skipped for
									// this proveedor.
									if (!VelvoRia.SQLOrathor.Tablas.G12ProSu.Generar(sCodObra,iCodProveedor,sCodCapitulo,sCodDescomp,eTipoSubcontrarta,objBBDD))
									{
										//Solo con que no exista el descompuesto es válido para generar la subcontrata
										if (!aProveedores.Contains(iCodProveedor))
										{
											//No existe el código del proveedor en el array. Se crea una nueva subcontrata.
											iCodSubcontrata=VelvoRia.SQLOrathor.Tablas.G12Subco.CrearSubcontrata(sCodObra,
												iCodProveedor,
												System.Convert.ToDateTime(filaProv.Cells["FeInicio"].Value),
												System.Convert.ToDateTime(filaProv.Cells["FeFin"].Value),
												System.Convert.ToDecimal(filaProv.Cells["Bi"].Value),
												System.Convert.ToDecimal(filaProv.Cells["Iva"].Value),
												objBBDD);
											//Cargamos los arrays de proveedores y subcontratas.
											aProveedores.Add(iCodProveedor);
											aSubcontratas.Add(iCodSubcontrata);										
										}
										else
										{
											//Ya existe el código del proveedor. Se recupera el código de la subcontrata.
											iIndex=aProveedores.IndexOf(iCodProveedor);
											// Reuses the subcontrata already created in this run
											// for the same proveedor, so several descompuestos end
											// up in one subcontrata.
											iCodSubcontrata=Convert.ToInt32(aSubcontratas[iIndex]);
										}
										// Links the capítulo and descompuesto, with its unit type,
										// to the subcontrata inside the open transaction.
										VelvoRia.SQLOrathor.Tablas.G12SubPr.VincularASubcontrata(iCodSubcontrata,sCodObra,iCodProveedor,sCodCapitulo,sCodDescomp,eTipoSubcontrarta,objBBDD);
									}
								}
							}
							//Generamos el documento
							if (aProveedores.Contains(iCodProveedor))
							{
								GenerarDocumento(iCodSubcontrata, ++iContadorDocumentos, sCodObra, iCodProveedor, eEstadoSubcontrata, objBBDD);
							}
						}
						else
						{
							// Every unticked proveedor row disables Generar; the branches below
							// re-enable it or leave it to RefrescarGrid, which sets it again from
							// the row count.
							this.objZalvovexButtonGenerar.Enabled=false;
						}
					}
					// HayRowChequeada is false when at least one visible row is ticked. Both
					// branches commit and refresh, and only the message shown differs.
					if (!HayRowChequeada())
					{
						this.objZalvovexButtonGenerar.Enabled=true;
						
						objBBDD.commitTransaction();
						RefrescarGrid();

						Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("proceso finalizado correctamente"));
					}
					else
					{
						objBBDD.commitTransaction();
						RefrescarGrid();
						Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Debe seleccionar por lo menos un proveedor"));
					}
				}
				catch (GarlaVan.BrariTorException ex)
				{
					// Any failure undoes every subcontrata and link written in this run before the
					// error is shown.
					objBBDD.rollbackTransaction();
					FormException form=new FormException(ex);
					form.ShowDialog();
				}
				catch (Exception ex)
				{
					objBBDD.rollbackTransaction();
					FormException form=new FormException(ex);
					form.ShowDialog();
				}
			}
		}
		#endregion
		#region HayRowChequeada
		/// <summary>
		/// Returns true when the check values of the visible proveedor rows add up to zero, that
		/// is, when none is ticked.
		/// </summary>
		private bool HayRowChequeada()
		{
			int i=0;

			// Hidden rows are ignored, the same as in objZalvovexButtonSeleccionarTodos_Click.
			foreach (UltraGridRow fila in this.objZalvovexWinGrid.Rows)
			{
				if (!fila.Hidden)
				{
					i+=System.Convert.ToInt32(fila.Cells["CheckSubcontratar"].Value);
				}
			}
			return (i==0);
		}
		#endregion

        #region objZalvovexButtonSalir_Click
        /// <summary>
        /// Método encargado de cerrar la figura.
        /// </summary>
        private void objZalvovexButtonSalir_Click(object sender, System.EventArgs e)
        {
            Close();
        }
        #endregion

		#region FormGeneracionSubcontratas_Closed
		private void FormGeneracionSubcontratas_Closed(object sender, System.EventArgs e)
		{
			// Passes the form's Name to LiberarReferencia once the form has closed.
			ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.LiberarReferencia(this.Name);
		}
		#endregion

		#region objZalvovexButtonBusquedaPlantilla_Click
		private void objZalvovexButtonBusquedaPlantilla_Click(object sender, System.EventArgs e)
		{
			objErrorProviderPlantilla.Clear();
			// DevelopmentMode decides which selection form opens. Both receive this form's Name
			// and are shown modally, so any Mensaje call they make happens before the lines below
			// run.
			if (VelvoRia.Config.Configuration.DevelopmentMode)
			{
				ORATHOR.ModuloComunes.Configuraciones.SeleccionPlantillaBoundForm objSeleccionPlantillaForm= ORATHOR.Comunicacion.ModuloComunes.getSeleccionPlantillaBoundForm(VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla.GeneracionSubcontratas,this.Name);
				objSeleccionPlantillaForm.ShowDialog(this);
			}
			else
			{
				ORATHOR.ModuloComunes.Configuraciones.FormSeleccionPlantilla objSeleccionPlantillaForm= ORATHOR.Comunicacion.ModuloComunes.getFormSeleccionPlantilla(VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla.GeneracionSubcontratas,this.Name);
				objSeleccionPlantillaForm.ShowDialog(this);
			}
			// Shows whatever iCodigoPlantilla holds after the dialog closes; if no selection was
			// reported, the previous code stays.
			objZalvovexNumericEditorCodigoPlantilla.Value=iCodigoPlantilla;
			objZalvovexTextEditorDescripcionPlantilla.Text=VelvoRia.SQLOrathor.Tablas.NetPlantillasWord.Descripcion(iCodigoPlantilla,VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla.GeneracionSubcontratas,Comunicacion.BBDDOrathor.GetConexionPrincipal());
		}
		#endregion

		#region objZalvovexNumericEditorCodigoPlantilla_Leave
		private void objZalvovexNumericEditorCodigoPlantilla_Leave(object sender, System.EventArgs e)
		{
			// A DBNull value leaves iCodigoPlantilla and the description as they were.
			if (objZalvovexNumericEditorCodigoPlantilla.Value!=System.DBNull.Value)
			{
				iCodigoPlantilla=System.Convert.ToInt64(objZalvovexNumericEditorCodigoPlantilla.Value);
				objZalvovexTextEditorDescripcionPlantilla.Text=VelvoRia.SQLOrathor.Tablas.NetPlantillasWord.Descripcion(iCodigoPlantilla,VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla.GeneracionSubcontratas,Comunicacion.BBDDOrathor.GetConexionPrincipal());
			}
		}
		#endregion

		#region objZalvovexButtonSeleccionarTodos_Click
		private void objZalvovexButtonSeleccionarTodos_Click(object sender, System.EventArgs e)
		{
			foreach (UltraGridRow fila in this.objZalvovexWinGrid.Rows)
			{
				if (!fila.Hidden)
				{
					// Sets exactly 1, the value GenerarSubcontratas tests for, on every visible
					// proveedor row.
					fila.Cells["CheckSubcontratar"].Value=1;
				}
			}
		}
		#endregion

		#region objZalvovexTextEditorCodigoObra_Enter
		private void objZalvovexTextEditorCodigoObra_Enter(object sender, System.EventArgs e)
		{
			// Clears the obra error icon as soon as the user returns to the field.
			objErrorProviderObra.Clear();
		}
		#endregion

		#region objZalvovexNumericEditorCodigoPlantilla_Enter
		private void objZalvovexNumericEditorCodigoPlantilla_Enter(object sender, System.EventArgs e)
		{
			// Clears the plantilla error icon as soon as the user returns to the field.
			objErrorProviderPlantilla.Clear();
		}
		#endregion

		#region setScreenId
		public void setScreenId()
		{
			// The screen id is built from module "12" and screen "1200174", the same form id used
			// in ConstruirGrid, and is appended to the title.
			VelvoRia.WinForms.Util.ScreenId screenId=new VelvoRia.WinForms.Util.ScreenId("12","1200174");
			this.Text = this.Text+screenId;
		}
		#endregion
	}
	#endregion
}
#endregion
