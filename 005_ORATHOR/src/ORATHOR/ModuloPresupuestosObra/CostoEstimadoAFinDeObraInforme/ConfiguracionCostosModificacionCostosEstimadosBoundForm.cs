/*
 * Shows one cost-estimate configuration, identified by a code and a version, and applies a
 * percentage change to its stored estimated unit costs. On Load, CargarDatos fills the read-only
 * header from the constructor values and from readConfCostoEstimadoObra, and
 * EstadoControles(false) disables and clears the five category checkboxes. With option index 0
 * selected, every unit-cost row for the code and version is adjusted; with index 1, only the
 * checked categories are adjusted. The toolbar tool "Aplicar" is the only route into Guardar,
 * which validates the input, multiplies each chosen CostoEstimado, saves it through the core and
 * closes the form. One ICore is created lazily and released when the form is disposed.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using WelriTor;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core;
using VelvoRia.Core.PresupuestosObra;
using VelvoRia.LogicaNegocio;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;


namespace ORATHOR.ModuloPresupuestosObra.CostoEstimadoAFinDeObraInforme
{
    /// <summary>
    /// Summary description for ConfiguracionCostosModificacionCostosEstimadosBoundForm.
    /// </summary>
    public class ConfiguracionCostosModificacionCostosEstimadosBoundForm : System.Windows.Forms.Form
    {
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Bottom;
        /// <summary>
        /// Hosts the single "Aplicar" button tool; its ToolClick event, wired in
        /// InitializeComponent, is the only way the adjustment gets saved.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager objultraToolbarsManager;
        private System.Windows.Forms.ToolTip toolTip;
        private System.ComponentModel.IContainer components;
        private ZalvovexLabel objZalvovexLabel1;
        private ZalvovexLabel objZalvovexLabel2;
        private ZalvovexLabel objZalvovexLabel3;
        private ZalvovexLabel objZalvovexLabel4;
        private ZalvovexLabel objZalvovexLabel5;
        private ZalvovexLabel objZalvovexLabel6;
        private ZalvovexTextEditor objZalvovexTextEditorDescripcion;
        private ZalvovexTextEditor objZalvovexTextEditorDescripcionObra;
        private ZalvovexTextEditor objZalvovexTextEditorCodigoObra;
        private ZalvovexTextEditor objZalvovexTextEditorCreada;
        private ZalvovexTextEditor objZalvovexTextEditorVersion;
        private GroupBox groupBox1;
        private ZalvovexDateTimeEditor objZalvovexDateTimeEditorFecha;
        private ZalvovexCheckEditor objZalvovexCheckEditorPartidas;
        private ZalvovexCheckEditor objZalvovexCheckEditorGastosGenerales;
        private ZalvovexCheckEditor objZalvovexCheckEditorMateriales;
        private ZalvovexCheckEditor objZalvovexCheckEditorMaquinaria;
        private ZalvovexCheckEditor objZalvovexCheckEditorManoObra;
        private ZalvovexCheckEditor objZalvovexCheckEditorActiva;
        private ZalvovexOptionSet objZalvovexOptionSetSeparador;
        private GroupBox groupBox2;
        /// <summary>
        /// The designer limits this editor to -99 through 999, so the multiplier 1 + p/100 ranges
        /// from 0.01 (p = -99) to 10.99 (p = 999); Guardar rejects an empty value or zero.
        /// </summary>
        private ZalvovexNumericEditor objZalvovexTextEditorPorcentaje;
        private GroupBox groupBox5;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private ErrorProvider objErrorProviderComboObras;
        private ErrorProvider objErrorProviderComboBox;
        /// <summary>
        /// Created on first use by GetCore and released by DisposeCore; every read and update in
        /// this form goes through this one instance.
        /// </summary>
        private ICore objCore;

        private ZalvovexUltraGridManager objUltraGridManager;
        private Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
        private Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
        private Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
        private Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
        private Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();

        /// <summary>
        /// Codigo and Version form the key for every core read and update; they must be set before
        /// Load, because CargarDatos and Guardar read them only then.
        /// </summary>
        string codigo;
        string descripcion;
        int version;

        public string Codigo
        {
            get { return codigo; }
            set { codigo = value; }
        }

        public string Descripcion
        {
           get { return descripcion; }
           set { descripcion = value; }
        }

        public int Version
        {
            get { return version; }
            set { version= value; }
        }
        
        /// <summary>
        /// The values are stored before InitializeComponent, but they are shown only at Load.
        /// Regionalizar runs after InitializeComponent because it walks the controls, and those
        /// exist only once InitializeComponent has built them.
        /// </summary>
        public ConfiguracionCostosModificacionCostosEstimadosBoundForm(string Codigo, string Descripcion, int Version)
        {
            this.Codigo = Codigo;
            this.Descripcion = Descripcion;
            this.Version = Version;
            InitializeComponent();
            Regionalizar.recorrerControles(this, "1200250", DatosUser.Idioma);
            setScreenId();
        }

        /// <summary>
        /// Leaves Codigo null and Version 0, so the caller must set the Codigo, Descripcion and
        /// Version properties before showing the form, or Load will read with those defaults.
        /// </summary>
        public ConfiguracionCostosModificacionCostosEstimadosBoundForm()
        {
            //
            // Required for Windows Form Designer support
            //

            InitializeComponent();
            Regionalizar.recorrerControles(this, "1200250", DatosUser.Idioma);
            setScreenId();
        }

        public void setScreenId()
        {
            ScreenId objscreen = new ScreenId("12", "1200250");
            // Appends the screen id's string form to the caption that InitializeComponent set, so
            // each extra call appends it again.
            Text += objscreen;     
        }

        /// <summary>
        /// Returns the same ICore on every call after the first, so reads and updates share one
        /// instance for the life of the form.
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
        /// The reference is not cleared after Dispose; this method is reached only from
        /// Dispose(true).
        /// </summary>
        private void DisposeCore()
        {
            if (objCore != null)
            {
                objCore.Dispose();
            }
        }

        /// <summary>
        /// EstadoControles(false) matches the designer default CheckedIndex 0, so the form opens in
        /// whole-set mode with no category boxes usable.
        /// </summary>
        private void ConfiguracionCostosModificacionCostosEstimadosBoundForm_Load(object sender, EventArgs e)
        {
            CargarDatos();
            EstadoControles(false);
        }

        private void CargarDatos()
        {
            objZalvovexTextEditorCodigoObra.Text = Codigo;
            objZalvovexTextEditorDescripcionObra.Text = Descripcion;
            objZalvovexTextEditorVersion.Text = Version.ToString();

            // When no configuration row exists, the creator, date, description and active fields
            // keep their designer values and nothing is reported.
            ConfCostoEstimadoObra objConfCostoEstimadoObra = this.GetCore().readConfCostoEstimadoObra(Codigo, Version);
            if (objConfCostoEstimadoObra != null)
            {
                objZalvovexTextEditorCreada.Text = objConfCostoEstimadoObra.CreadaPor;
                objZalvovexDateTimeEditorFecha.Value = objConfCostoEstimadoObra.Fecha;
                objZalvovexTextEditorDescripcion.Text = objConfCostoEstimadoObra.Descripcion;
                // Only the exact string "S" checks the box; any other value, null included, leaves
                // it unchecked.
                objZalvovexCheckEditorActiva.Checked = objConfCostoEstimadoObra.Activa == "S" ? true : false;
            }
        }

        /// <summary>
        /// Whether it enables or disables them, this always clears all five category boxes, so
        /// switching mode drops any earlier selection.
        /// </summary>
        private void EstadoControles(bool bEstado)
        {
            objZalvovexCheckEditorPartidas.Enabled = bEstado;
            objZalvovexCheckEditorManoObra.Enabled = bEstado;
            objZalvovexCheckEditorGastosGenerales.Enabled = bEstado;
            objZalvovexCheckEditorMaquinaria.Enabled = bEstado;
            objZalvovexCheckEditorMateriales.Enabled = bEstado;
            DesCheckeo();
        }

        private void DesCheckeo()
        {
            objZalvovexCheckEditorPartidas.Checked = false;
            objZalvovexCheckEditorManoObra.Checked = false;
            objZalvovexCheckEditorGastosGenerales.Checked = false;
            objZalvovexCheckEditorMaquinaria.Checked = false;
            objZalvovexCheckEditorMateriales.Checked = false;

        }

        #region Overrided Methods

        /// <summary>
        /// The designer components are released first, then the core, and both happen only when
        /// disposing is true, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing)
            {
                DisposeCore();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Event Handlers

        private void objultraToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Any other tool key is ignored.
            if (e.Tool.Key == "Aplicar")
                Guardar();
        }


        /// <summary>
        /// Validates first and returns early without touching data; otherwise it updates rows one
        /// by one through the core, with no rollback shown if a later update throws, and then
        /// closes the form.
        /// </summary>
        private void Guardar()
        {
            int gradoSeleccion = 0;
            decimal costoEstimado = 0;

            // Both the empty text and a value whose string form is "0" count as missing, so a zero
            // adjustment can never be applied.
            if ((objZalvovexTextEditorPorcentaje.Text == "")|| objZalvovexTextEditorPorcentaje.Value.ToString() == "0")
            {            
                ZalvovexMessageBox.Show("Debe Ingresar Porcentaje de Ajuste", "Sistemas", 
                                    ZalvovexMessageBox.ZalvovexButtons.OK, 
                                    ZalvovexMessageBox.ZalvovexIcon.Information);
                objZalvovexTextEditorPorcentaje.Focus();
                return;
            }

            // In category mode the code counts the unchecked boxes; a count of 5 means none of the
            // five is checked, and the save is refused with the focus on the labour box.
            if (objZalvovexOptionSetSeparador.CheckedIndex == 1)
            {
                if (!objZalvovexCheckEditorGastosGenerales.Checked)
                {
                    gradoSeleccion++;
                }
                if (!objZalvovexCheckEditorManoObra.Checked)
                {
                    gradoSeleccion++;
                }
                if (!objZalvovexCheckEditorMaquinaria.Checked)
                {
                    gradoSeleccion++;
                }
                if (!objZalvovexCheckEditorMateriales.Checked)
                {
                    gradoSeleccion++;
                }
                if (!objZalvovexCheckEditorPartidas.Checked)
                {
                    gradoSeleccion++;
                }

                if (gradoSeleccion == 5) //Es decir no selecciono ninguno             
                {
                    ZalvovexMessageBox.Show("Debe Seleccionar Por Lo Menos Un Tipo Unitario", "Sistemas",
                                        ZalvovexMessageBox.ZalvovexButtons.OK, 
                                        ZalvovexMessageBox.ZalvovexIcon.Information);
                    objZalvovexCheckEditorManoObra.Focus();
                    return;
                }
            }

            // Whole-set mode reads every unit-cost row for the code and version and updates each
            // one. Example: CostoEstimado 200 with 15 gives 200 × 1.15 = 230; with -10 it gives
            // 200 × 0.90 = 180. An empty collection updates nothing but still shows the success
            // message.
            if (objZalvovexOptionSetSeparador.CheckedIndex == 0)
            {
                Collection<ConfCostoEstimadoObraUnitarios>objCollection = this.GetCore().readConfCostoEstimadoObraUnitarios(Codigo,Version);
                foreach (ConfCostoEstimadoObraUnitarios objConfCostoEstimadoObraUnitarios in objCollection)
                {
                   costoEstimado = objConfCostoEstimadoObraUnitarios.CostoEstimado;
                   // The percentage is converted from the editor's Value text on each pass of the
                   // loop; it is the same value for every row.
                   costoEstimado = costoEstimado * (1 + (Convert.ToDecimal(objZalvovexTextEditorPorcentaje.Value.ToString()) / 100));
                   // "N6" formats to six decimals with the current culture's group separators, and
                   // Convert.ToDecimal parses that back with the same culture, which in effect
                   // rounds to six places. Example: 1234.5678917 becomes "1,234.567892" and then
                   // 1234.567892.
                   objConfCostoEstimadoObraUnitarios.CostoEstimado = (Convert.ToDecimal(costoEstimado.ToString("N6")));
                   this.GetCore().updateConfCostoEstimadoObraUnitarios(objConfCostoEstimadoObraUnitarios);
                }
            } 
            else
            {                
                // Category mode reads one row per checked box, using the string code paired with
                // that box; if a read returns null, that category is skipped silently and the rest
                // still run.
                if (objZalvovexCheckEditorGastosGenerales.Checked)
                {
                    // Same multiply, round and update steps as the whole-set loop, applied to the
                    // single row for this code.
                    ConfCostoEstimadoObraUnitarios objConfCostoEstimadoObraUnitarios = this.GetCore().readConfCostoEstimadoObraUnitarios(Codigo, Version, "GGE");
                    if (objConfCostoEstimadoObraUnitarios != null)
                    {
                        costoEstimado = objConfCostoEstimadoObraUnitarios.CostoEstimado;
                        costoEstimado = costoEstimado * (1 + (Convert.ToDecimal(objZalvovexTextEditorPorcentaje.Value.ToString()) / 100));
                        objConfCostoEstimadoObraUnitarios.CostoEstimado =(Convert.ToDecimal(costoEstimado.ToString("N6")));
                        this.GetCore().updateConfCostoEstimadoObraUnitarios(objConfCostoEstimadoObraUnitarios);
                    }
                }                    
                
                if (objZalvovexCheckEditorManoObra.Checked)
                {
                    // The labour box pairs with this code.
                    ConfCostoEstimadoObraUnitarios objConfCostoEstimadoObraUnitarios = this.GetCore().readConfCostoEstimadoObraUnitarios(Codigo, Version, "MAO");
                    if (objConfCostoEstimadoObraUnitarios != null)
                    {
                         costoEstimado = objConfCostoEstimadoObraUnitarios.CostoEstimado;
                         costoEstimado = costoEstimado * (1 + (Convert.ToDecimal(objZalvovexTextEditorPorcentaje.Value.ToString()) / 100));
                        objConfCostoEstimadoObraUnitarios.CostoEstimado =(Convert.ToDecimal(costoEstimado.ToString("N6")));
                        this.GetCore().updateConfCostoEstimadoObraUnitarios(objConfCostoEstimadoObraUnitarios);
                    }
                }
                if (objZalvovexCheckEditorMaquinaria.Checked)
                {
                     // The machinery box pairs with this code.
                     ConfCostoEstimadoObraUnitarios objConfCostoEstimadoObraUnitarios = this.GetCore().readConfCostoEstimadoObraUnitarios(Codigo, Version, "MAQ");   
                     if (objConfCostoEstimadoObraUnitarios != null)
                     {
                         costoEstimado = objConfCostoEstimadoObraUnitarios.CostoEstimado;
                         costoEstimado = costoEstimado * (1 + (Convert.ToDecimal(objZalvovexTextEditorPorcentaje.Value.ToString()) / 100));
                         objConfCostoEstimadoObraUnitarios.CostoEstimado = (Convert.ToDecimal(costoEstimado.ToString("N6")));
                         this.GetCore().updateConfCostoEstimadoObraUnitarios(objConfCostoEstimadoObraUnitarios);
                     }
                }

                if (objZalvovexCheckEditorMateriales.Checked)
                {
                    // The materials box pairs with this code.
                    ConfCostoEstimadoObraUnitarios objConfCostoEstimadoObraUnitarios = this.GetCore().readConfCostoEstimadoObraUnitarios(Codigo, Version, "MAT");   
                    if (objConfCostoEstimadoObraUnitarios != null)
                    {
                        costoEstimado = objConfCostoEstimadoObraUnitarios.CostoEstimado;
                        costoEstimado = costoEstimado * (1 + (Convert.ToDecimal(objZalvovexTextEditorPorcentaje.Value.ToString()) / 100));
                        objConfCostoEstimadoObraUnitarios.CostoEstimado = (Convert.ToDecimal(costoEstimado.ToString("N6")));
                        this.GetCore().updateConfCostoEstimadoObraUnitarios(objConfCostoEstimadoObraUnitarios);
                    }
                }
                if (objZalvovexCheckEditorPartidas.Checked)
                {
                    // The items box pairs with this code.
                    ConfCostoEstimadoObraUnitarios objConfCostoEstimadoObraUnitarios = this.GetCore().readConfCostoEstimadoObraUnitarios(Codigo, Version, "PAR");   
                    if (objConfCostoEstimadoObraUnitarios != null)
                    {
                        costoEstimado = objConfCostoEstimadoObraUnitarios.CostoEstimado;
                        costoEstimado = costoEstimado * (1 + (Convert.ToDecimal(objZalvovexTextEditorPorcentaje.Value.ToString()) / 100));
                        objConfCostoEstimadoObraUnitarios.CostoEstimado = (Convert.ToDecimal(costoEstimado.ToString("N6")));
                        this.GetCore().updateConfCostoEstimadoObraUnitarios(objConfCostoEstimadoObraUnitarios);
                    }
                }
            }
            // Shown whenever validation passes, even if no row was found or updated; Close then
            // disposes the form along with its core.
            ZalvovexMessageBox.Show("Los Datos se Guardaron con Exito", "Sistemas",
                                    ZalvovexMessageBox.ZalvovexButtons.OK,
                                    ZalvovexMessageBox.ZalvovexIcon.Information);
            Close();
        }

        /// <summary>
        /// Index 1 enables the category boxes; any other index, including none selected, disables
        /// them, and both paths clear every box.
        /// </summary>
        private void objZalvovexOptionSetSeparador_ValueChanged(object sender, EventArgs e)
        {
            if (objZalvovexOptionSetSeparador.CheckedIndex == 1)            
            {
                EstadoControles(true);
            }   else    {
                EstadoControles(false);
            }            
        }

        /// <summary>
        /// Does the same as the ValueChanged handler, so clicking the already selected option still
        /// clears the category boxes.
        /// </summary>
        private void objZalvovexOptionSetSeparador_Click(object sender, EventArgs e)
        {
            if (objZalvovexOptionSetSeparador.CheckedIndex == 1)
            {
                EstadoControles(true);
            }
            else
            {
                EstadoControles(false);
            }  
        }
 
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar uTBarPrincipal = new Infragistics.Win.UltraWinToolbars.UltraToolbar("objUltraToolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool objAgregar = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aplicar");
            Infragistics.Win.UltraWinToolbars.ButtonTool objAgregar2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aplicar");
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();

            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.objErrorProviderComboObras = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderComboBox = new System.Windows.Forms.ErrorProvider(this.components);
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.objultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.objZalvovexLabel6 = new WelriTor.ZalvovexLabel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.objZalvovexTextEditorPorcentaje = new WelriTor.ZalvovexNumericEditor();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.objZalvovexCheckEditorPartidas = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexCheckEditorGastosGenerales = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexCheckEditorMateriales = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexCheckEditorMaquinaria = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexCheckEditorManoObra = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexOptionSetSeparador = new WelriTor.ZalvovexOptionSet();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.objZalvovexCheckEditorActiva = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexLabel3 = new WelriTor.ZalvovexLabel();
            this.objZalvovexDateTimeEditorFecha = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexLabel4 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorCreada = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorVersion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabel2 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDescripcionObra = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorCodigoObra = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabel5 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDescripcion = new WelriTor.ZalvovexTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderComboObras)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objultraToolbarsManager)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPorcentaje)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexOptionSetSeparador)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCreada)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcion)).BeginInit();
            this.SuspendLayout();
            // 
            // objErrorProviderComboObras
            // 
            this.objErrorProviderComboObras.ContainerControl = this;
            // 
            // objErrorProviderComboBox
            // 
            this.objErrorProviderComboBox.ContainerControl = this;
            // 
            // _FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Left
            // 
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 26);
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Left.Name = "_FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Left";
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 345);
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Left.ToolbarsManager = this.objultraToolbarsManager;
            // 
            // objultraToolbarsManager
            // 
            appearance10.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(222)), ((System.Byte)(248)));
            this.objultraToolbarsManager.Appearance = appearance10;
            this.objultraToolbarsManager.DesignerFlags = 1;
            this.objultraToolbarsManager.DockWithinContainer = this;
            this.objultraToolbarsManager.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.objultraToolbarsManager.MiniToolbar.ToolRowCount = 14;
            this.objultraToolbarsManager.ShowFullMenusDelay = 500;
            this.objultraToolbarsManager.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
            uTBarPrincipal.DockedColumn = 0;
            uTBarPrincipal.DockedRow = 0;
            uTBarPrincipal.IsMainMenuBar = true;
            uTBarPrincipal.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            objAgregar});
            uTBarPrincipal.Text = "objUltraToolbar";
            this.objultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            uTBarPrincipal});
            objAgregar2.SharedProps.Caption = "Aplicar";
            objAgregar2.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            objAgregar2.SharedProps.ToolTipText = "Aceptar Configuración";
            this.objultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            objAgregar2});
            this.objultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.objultraToolbarsManager_ToolClick);
            // 
            // _FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Right
            // 
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(552, 26);
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Right.Name = "_FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Right";
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 345);
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Right.ToolbarsManager = this.objultraToolbarsManager;
            // 
            // _FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Top
            // 
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Top.Name = "_FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Top";
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(552, 26);
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Top.ToolbarsManager = this.objultraToolbarsManager;
            // 
            // _FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Bottom
            // 
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 371);
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Bottom.Name = "_FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Bottom";
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(552, 0);
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.objultraToolbarsManager;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.groupBox2.Controls.Add(this.groupBox5);
            this.groupBox2.Controls.Add(this.groupBox4);
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Location = new System.Drawing.Point(10, 144);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(530, 218);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Datos para la  Modificación";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.objZalvovexLabel6);
            this.groupBox5.Location = new System.Drawing.Point(14, 26);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(115, 50);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Valor Base";
            // 
            // objZalvovexLabel6
            // 
            this.objZalvovexLabel6.AutoSize = true;
            this.objZalvovexLabel6.Clave = false;
            this.objZalvovexLabel6.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.objZalvovexLabel6.Location = new System.Drawing.Point(18, 19);
            this.objZalvovexLabel6.ModificableDiseño = true;
            this.objZalvovexLabel6.ModificableHabilitado = true;
            this.objZalvovexLabel6.ModificableVisible = true;
            this.objZalvovexLabel6.Name = "objZalvovexLabel6";
            this.objZalvovexLabel6.ZalvovexVisible = true;
            this.objZalvovexLabel6.Size = new System.Drawing.Size(78, 14);
            this.objZalvovexLabel6.SoloLectura = false;
            this.objZalvovexLabel6.TabIndex = 0;
            this.objZalvovexLabel6.Text = "Costo Previsto";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.objZalvovexTextEditorPorcentaje);
            this.groupBox4.Location = new System.Drawing.Point(14, 82);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(115, 54);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "% de Ajuste";
            // 
            // objZalvovexTextEditorPorcentaje
            // 
            this.objZalvovexTextEditorPorcentaje.Clave = false;
            this.objZalvovexTextEditorPorcentaje.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorPorcentaje.Location = new System.Drawing.Point(22, 20);
            this.objZalvovexTextEditorPorcentaje.MaxValue = 999;
            this.objZalvovexTextEditorPorcentaje.MinValue = -99;
            this.objZalvovexTextEditorPorcentaje.ModificableDiseño = true;
            this.objZalvovexTextEditorPorcentaje.ModificableHabilitado = true;
            this.objZalvovexTextEditorPorcentaje.ModificableVisible = true;
            this.objZalvovexTextEditorPorcentaje.Name = "objZalvovexTextEditorPorcentaje";
            this.objZalvovexTextEditorPorcentaje.ZalvovexVisible = true;
            this.objZalvovexTextEditorPorcentaje.Size = new System.Drawing.Size(74, 21);
            this.objZalvovexTextEditorPorcentaje.SoloLectura = false;
            this.objZalvovexTextEditorPorcentaje.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.objZalvovexCheckEditorPartidas);
            this.groupBox3.Controls.Add(this.objZalvovexCheckEditorGastosGenerales);
            this.groupBox3.Controls.Add(this.objZalvovexCheckEditorMateriales);
            this.groupBox3.Controls.Add(this.objZalvovexCheckEditorMaquinaria);
            this.groupBox3.Controls.Add(this.objZalvovexCheckEditorManoObra);
            this.groupBox3.Controls.Add(this.objZalvovexOptionSetSeparador);
            this.groupBox3.Location = new System.Drawing.Point(186, 26);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(317, 182);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Costos";
            // 
            // objZalvovexCheckEditorPartidas
            // 
            this.objZalvovexCheckEditorPartidas.Clave = false;
            this.objZalvovexCheckEditorPartidas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorPartidas.Location = new System.Drawing.Point(166, 154);
            this.objZalvovexCheckEditorPartidas.ModificableDiseño = true;
            this.objZalvovexCheckEditorPartidas.ModificableHabilitado = true;
            this.objZalvovexCheckEditorPartidas.ModificableVisible = true;
            this.objZalvovexCheckEditorPartidas.Name = "objZalvovexCheckEditorPartidas";
            this.objZalvovexCheckEditorPartidas.ZalvovexVisible = true;
            this.objZalvovexCheckEditorPartidas.Size = new System.Drawing.Size(119, 20);
            this.objZalvovexCheckEditorPartidas.SoloLectura = false;
            this.objZalvovexCheckEditorPartidas.TabIndex = 5;
            this.objZalvovexCheckEditorPartidas.Text = "Partidas";
            // 
            // objZalvovexCheckEditorGastosGenerales
            // 
            this.objZalvovexCheckEditorGastosGenerales.Clave = false;
            this.objZalvovexCheckEditorGastosGenerales.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorGastosGenerales.Location = new System.Drawing.Point(166, 128);
            this.objZalvovexCheckEditorGastosGenerales.ModificableDiseño = true;
            this.objZalvovexCheckEditorGastosGenerales.ModificableHabilitado = true;
            this.objZalvovexCheckEditorGastosGenerales.ModificableVisible = true;
            this.objZalvovexCheckEditorGastosGenerales.Name = "objZalvovexCheckEditorGastosGenerales";
            this.objZalvovexCheckEditorGastosGenerales.ZalvovexVisible = true;
            this.objZalvovexCheckEditorGastosGenerales.Size = new System.Drawing.Size(119, 20);
            this.objZalvovexCheckEditorGastosGenerales.SoloLectura = false;
            this.objZalvovexCheckEditorGastosGenerales.TabIndex = 4;
            this.objZalvovexCheckEditorGastosGenerales.Text = "Gastos Generales";
            // 
            // objZalvovexCheckEditorMateriales
            // 
            this.objZalvovexCheckEditorMateriales.Clave = false;
            this.objZalvovexCheckEditorMateriales.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorMateriales.Location = new System.Drawing.Point(166, 102);
            this.objZalvovexCheckEditorMateriales.ModificableDiseño = true;
            this.objZalvovexCheckEditorMateriales.ModificableHabilitado = true;
            this.objZalvovexCheckEditorMateriales.ModificableVisible = true;
            this.objZalvovexCheckEditorMateriales.Name = "objZalvovexCheckEditorMateriales";
            this.objZalvovexCheckEditorMateriales.ZalvovexVisible = true;
            this.objZalvovexCheckEditorMateriales.Size = new System.Drawing.Size(119, 20);
            this.objZalvovexCheckEditorMateriales.SoloLectura = false;
            this.objZalvovexCheckEditorMateriales.TabIndex = 3;
            this.objZalvovexCheckEditorMateriales.Text = "Materiales";
            // 
            // objZalvovexCheckEditorMaquinaria
            // 
            this.objZalvovexCheckEditorMaquinaria.Clave = false;
            this.objZalvovexCheckEditorMaquinaria.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorMaquinaria.Location = new System.Drawing.Point(166, 76);
            this.objZalvovexCheckEditorMaquinaria.ModificableDiseño = true;
            this.objZalvovexCheckEditorMaquinaria.ModificableHabilitado = true;
            this.objZalvovexCheckEditorMaquinaria.ModificableVisible = true;
            this.objZalvovexCheckEditorMaquinaria.Name = "objZalvovexCheckEditorMaquinaria";
            this.objZalvovexCheckEditorMaquinaria.ZalvovexVisible = true;
            this.objZalvovexCheckEditorMaquinaria.Size = new System.Drawing.Size(119, 20);
            this.objZalvovexCheckEditorMaquinaria.SoloLectura = false;
            this.objZalvovexCheckEditorMaquinaria.TabIndex = 2;
            this.objZalvovexCheckEditorMaquinaria.Text = "Maquinaria";
            // 
            // objZalvovexCheckEditorManoObra
            // 
            this.objZalvovexCheckEditorManoObra.Clave = false;
            this.objZalvovexCheckEditorManoObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorManoObra.Location = new System.Drawing.Point(166, 50);
            this.objZalvovexCheckEditorManoObra.ModificableDiseño = true;
            this.objZalvovexCheckEditorManoObra.ModificableHabilitado = true;
            this.objZalvovexCheckEditorManoObra.ModificableVisible = true;
            this.objZalvovexCheckEditorManoObra.Name = "objZalvovexCheckEditorManoObra";
            this.objZalvovexCheckEditorManoObra.ZalvovexVisible = true;
            this.objZalvovexCheckEditorManoObra.Size = new System.Drawing.Size(119, 20);
            this.objZalvovexCheckEditorManoObra.SoloLectura = false;
            this.objZalvovexCheckEditorManoObra.TabIndex = 1;
            this.objZalvovexCheckEditorManoObra.Text = "Mano de Obra";
            // 
            // objZalvovexOptionSetSeparador
            // 
            this.objZalvovexOptionSetSeparador.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objZalvovexOptionSetSeparador.CausesValidation = false;
            this.objZalvovexOptionSetSeparador.CheckedIndex = 0;
            this.objZalvovexOptionSetSeparador.Clave = false;
            this.objZalvovexOptionSetSeparador.ColorDeFondo = System.Drawing.Color.Empty;
            appearance35.FontData.BoldAsString = "False";
            appearance35.FontData.SizeInPoints = 8F;
            valueListItem9.Appearance = appearance35;
            valueListItem9.DataValue = "";
            valueListItem9.DisplayText = "  Todo";
            appearance37.FontData.BoldAsString = "False";
            appearance37.FontData.SizeInPoints = 8F;
            valueListItem10.Appearance = appearance37;
            valueListItem10.DataValue = "";
            valueListItem10.DisplayText = "  Tipo de Unitario";
            this.objZalvovexOptionSetSeparador.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem9,
            valueListItem10});
            this.objZalvovexOptionSetSeparador.ItemSpacingVertical = 10;
            this.objZalvovexOptionSetSeparador.Location = new System.Drawing.Point(6, 19);
            this.objZalvovexOptionSetSeparador.ModificableDiseño = true;
            this.objZalvovexOptionSetSeparador.ModificableHabilitado = true;
            this.objZalvovexOptionSetSeparador.ModificableVisible = true;
            this.objZalvovexOptionSetSeparador.Name = "objZalvovexOptionSetSeparador";
            this.objZalvovexOptionSetSeparador.ZalvovexVisible = true;
            this.objZalvovexOptionSetSeparador.Size = new System.Drawing.Size(120, 56);
            this.objZalvovexOptionSetSeparador.SoloLectura = false;
            this.objZalvovexOptionSetSeparador.TabIndex = 0;
            this.objZalvovexOptionSetSeparador.Text = "  Todo";
            this.objZalvovexOptionSetSeparador.Click += new System.EventHandler(this.objZalvovexOptionSetSeparador_Click);
            this.objZalvovexOptionSetSeparador.ValueChanged += new System.EventHandler(this.objZalvovexOptionSetSeparador_ValueChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.groupBox1.Controls.Add(this.objZalvovexCheckEditorActiva);
            this.groupBox1.Controls.Add(this.objZalvovexLabel3);
            this.groupBox1.Controls.Add(this.objZalvovexDateTimeEditorFecha);
            this.groupBox1.Controls.Add(this.objZalvovexLabel4);
            this.groupBox1.Controls.Add(this.objZalvovexTextEditorCreada);
            this.groupBox1.Controls.Add(this.objZalvovexTextEditorVersion);
            this.groupBox1.Controls.Add(this.objZalvovexLabel2);
            this.groupBox1.Controls.Add(this.objZalvovexTextEditorDescripcionObra);
            this.groupBox1.Controls.Add(this.objZalvovexTextEditorCodigoObra);
            this.groupBox1.Controls.Add(this.objZalvovexLabel1);
            this.groupBox1.Controls.Add(this.objZalvovexLabel5);
            this.groupBox1.Controls.Add(this.objZalvovexTextEditorDescripcion);
            this.groupBox1.Location = new System.Drawing.Point(10, 32);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(530, 108);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Datos de la Versión";
            // 
            // objZalvovexCheckEditorActiva
            // 
            this.objZalvovexCheckEditorActiva.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.objZalvovexCheckEditorActiva.Clave = false;
            this.objZalvovexCheckEditorActiva.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorActiva.Enabled = false;
            this.objZalvovexCheckEditorActiva.Location = new System.Drawing.Point(163, 46);
            this.objZalvovexCheckEditorActiva.ModificableDiseño = true;
            this.objZalvovexCheckEditorActiva.ModificableHabilitado = true;
            this.objZalvovexCheckEditorActiva.ModificableVisible = true;
            this.objZalvovexCheckEditorActiva.Name = "objZalvovexCheckEditorActiva";
            this.objZalvovexCheckEditorActiva.ZalvovexVisible = true;
            this.objZalvovexCheckEditorActiva.Size = new System.Drawing.Size(54, 20);
            this.objZalvovexCheckEditorActiva.SoloLectura = false;
            this.objZalvovexCheckEditorActiva.TabIndex = 5;
            this.objZalvovexCheckEditorActiva.Text = "Activa";
            // 
            // objZalvovexLabel3
            // 
            this.objZalvovexLabel3.AutoSize = true;
            this.objZalvovexLabel3.Clave = false;
            this.objZalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.objZalvovexLabel3.Location = new System.Drawing.Point(253, 49);
            this.objZalvovexLabel3.ModificableDiseño = true;
            this.objZalvovexLabel3.ModificableHabilitado = true;
            this.objZalvovexLabel3.ModificableVisible = true;
            this.objZalvovexLabel3.Name = "objZalvovexLabel3";
            this.objZalvovexLabel3.ZalvovexVisible = true;
            this.objZalvovexLabel3.Size = new System.Drawing.Size(36, 14);
            this.objZalvovexLabel3.SoloLectura = false;
            this.objZalvovexLabel3.TabIndex = 6;
            this.objZalvovexLabel3.Text = "Fecha";
            // 
            // objZalvovexDateTimeEditorFecha
            // 
            this.objZalvovexDateTimeEditorFecha.Clave = false;
            this.objZalvovexDateTimeEditorFecha.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFecha.DateTime = new System.DateTime(2006, 5, 31, 0, 0, 0, 0);
            this.objZalvovexDateTimeEditorFecha.Enabled = false;
            this.objZalvovexDateTimeEditorFecha.Location = new System.Drawing.Point(295, 46);
            this.objZalvovexDateTimeEditorFecha.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFecha.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFecha.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFecha.Name = "objZalvovexDateTimeEditorFecha";
            this.objZalvovexDateTimeEditorFecha.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFecha.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexDateTimeEditorFecha.SoloLectura = false;
            this.objZalvovexDateTimeEditorFecha.TabIndex = 7;
            this.objZalvovexDateTimeEditorFecha.Value = new System.DateTime(2006, 5, 31, 0, 0, 0, 0);
            // 
            // objZalvovexLabel4
            // 
            this.objZalvovexLabel4.AutoSize = true;
            this.objZalvovexLabel4.Clave = false;
            this.objZalvovexLabel4.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.objZalvovexLabel4.Location = new System.Drawing.Point(400, 49);
            this.objZalvovexLabel4.ModificableDiseño = true;
            this.objZalvovexLabel4.ModificableHabilitado = true;
            this.objZalvovexLabel4.ModificableVisible = true;
            this.objZalvovexLabel4.Name = "objZalvovexLabel4";
            this.objZalvovexLabel4.ZalvovexVisible = true;
            this.objZalvovexLabel4.Size = new System.Drawing.Size(41, 14);
            this.objZalvovexLabel4.SoloLectura = false;
            this.objZalvovexLabel4.TabIndex = 8;
            this.objZalvovexLabel4.Text = "Creada";
            // 
            // objZalvovexTextEditorCreada
            // 
            this.objZalvovexTextEditorCreada.Clave = false;
            this.objZalvovexTextEditorCreada.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCreada.Enabled = false;
            this.objZalvovexTextEditorCreada.Location = new System.Drawing.Point(447, 46);
            this.objZalvovexTextEditorCreada.ModificableDiseño = true;
            this.objZalvovexTextEditorCreada.ModificableHabilitado = true;
            this.objZalvovexTextEditorCreada.ModificableVisible = false;
            this.objZalvovexTextEditorCreada.Name = "objZalvovexTextEditorCreada";
            this.objZalvovexTextEditorCreada.ReadOnly = true;
            this.objZalvovexTextEditorCreada.ZalvovexVisible = true;
            this.objZalvovexTextEditorCreada.Size = new System.Drawing.Size(74, 21);
            this.objZalvovexTextEditorCreada.SoloLectura = true;
            this.objZalvovexTextEditorCreada.TabIndex = 9;
            this.objZalvovexTextEditorCreada.TabStop = false;
            // 
            // objZalvovexTextEditorVersion
            // 
            appearance36.TextHAlignAsString = "Right";
            this.objZalvovexTextEditorVersion.Appearance = appearance36;
            this.objZalvovexTextEditorVersion.Clave = false;
            this.objZalvovexTextEditorVersion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorVersion.Enabled = false;
            this.objZalvovexTextEditorVersion.Location = new System.Drawing.Point(83, 46);
            this.objZalvovexTextEditorVersion.MaxLength = 5;
            this.objZalvovexTextEditorVersion.ModificableDiseño = true;
            this.objZalvovexTextEditorVersion.ModificableHabilitado = true;
            this.objZalvovexTextEditorVersion.ModificableVisible = false;
            this.objZalvovexTextEditorVersion.Name = "objZalvovexTextEditorVersion";
            this.objZalvovexTextEditorVersion.ReadOnly = true;
            this.objZalvovexTextEditorVersion.ZalvovexVisible = true;
            this.objZalvovexTextEditorVersion.Size = new System.Drawing.Size(74, 21);
            this.objZalvovexTextEditorVersion.SoloLectura = true;
            this.objZalvovexTextEditorVersion.TabIndex = 4;
            // 
            // objZalvovexLabel2
            // 
            this.objZalvovexLabel2.AutoSize = true;
            this.objZalvovexLabel2.Clave = false;
            this.objZalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.objZalvovexLabel2.Location = new System.Drawing.Point(14, 49);
            this.objZalvovexLabel2.ModificableDiseño = true;
            this.objZalvovexLabel2.ModificableHabilitado = true;
            this.objZalvovexLabel2.ModificableVisible = true;
            this.objZalvovexLabel2.Name = "objZalvovexLabel2";
            this.objZalvovexLabel2.ZalvovexVisible = true;
            this.objZalvovexLabel2.Size = new System.Drawing.Size(43, 14);
            this.objZalvovexLabel2.SoloLectura = false;
            this.objZalvovexLabel2.TabIndex = 3;
            this.objZalvovexLabel2.Text = "Versión";
            // 
            // objZalvovexTextEditorDescripcionObra
            // 
            this.objZalvovexTextEditorDescripcionObra.Clave = false;
            this.objZalvovexTextEditorDescripcionObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionObra.Enabled = false;
            this.objZalvovexTextEditorDescripcionObra.Location = new System.Drawing.Point(163, 19);
            this.objZalvovexTextEditorDescripcionObra.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionObra.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionObra.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionObra.Name = "objZalvovexTextEditorDescripcionObra";
            this.objZalvovexTextEditorDescripcionObra.ReadOnly = true;
            this.objZalvovexTextEditorDescripcionObra.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionObra.Size = new System.Drawing.Size(358, 21);
            this.objZalvovexTextEditorDescripcionObra.SoloLectura = true;
            this.objZalvovexTextEditorDescripcionObra.TabIndex = 2;
            this.objZalvovexTextEditorDescripcionObra.TabStop = false;
            // 
            // objZalvovexTextEditorCodigoObra
            // 
            appearance40.TextHAlignAsString = "Left";
            this.objZalvovexTextEditorCodigoObra.Appearance = appearance40;
            this.objZalvovexTextEditorCodigoObra.Clave = false;
            this.objZalvovexTextEditorCodigoObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoObra.Enabled = false;
            this.objZalvovexTextEditorCodigoObra.Location = new System.Drawing.Point(83, 19);
            this.objZalvovexTextEditorCodigoObra.MaxLength = 5;
            this.objZalvovexTextEditorCodigoObra.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoObra.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoObra.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoObra.Name = "objZalvovexTextEditorCodigoObra";
            this.objZalvovexTextEditorCodigoObra.ReadOnly = true;
            this.objZalvovexTextEditorCodigoObra.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoObra.Size = new System.Drawing.Size(74, 21);
            this.objZalvovexTextEditorCodigoObra.SoloLectura = true;
            this.objZalvovexTextEditorCodigoObra.TabIndex = 1;
            // 
            // objZalvovexLabel1
            // 
            this.objZalvovexLabel1.AutoSize = true;
            this.objZalvovexLabel1.Clave = false;
            this.objZalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.objZalvovexLabel1.Location = new System.Drawing.Point(14, 22);
            this.objZalvovexLabel1.ModificableDiseño = true;
            this.objZalvovexLabel1.ModificableHabilitado = true;
            this.objZalvovexLabel1.ModificableVisible = true;
            this.objZalvovexLabel1.Name = "objZalvovexLabel1";
            this.objZalvovexLabel1.ZalvovexVisible = true;
            this.objZalvovexLabel1.Size = new System.Drawing.Size(29, 14);
            this.objZalvovexLabel1.SoloLectura = false;
            this.objZalvovexLabel1.TabIndex = 0;
            this.objZalvovexLabel1.Text = "Obra";
            // 
            // objZalvovexLabel5
            // 
            this.objZalvovexLabel5.AutoSize = true;
            this.objZalvovexLabel5.Clave = false;
            this.objZalvovexLabel5.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel5.Location = new System.Drawing.Point(14, 73);
            this.objZalvovexLabel5.ModificableDiseño = true;
            this.objZalvovexLabel5.ModificableHabilitado = true;
            this.objZalvovexLabel5.ModificableVisible = true;
            this.objZalvovexLabel5.Name = "objZalvovexLabel5";
            this.objZalvovexLabel5.ZalvovexVisible = true;
            this.objZalvovexLabel5.Size = new System.Drawing.Size(63, 14);
            this.objZalvovexLabel5.SoloLectura = false;
            this.objZalvovexLabel5.TabIndex = 10;
            this.objZalvovexLabel5.Text = "Descripción";
            // 
            // objZalvovexTextEditorDescripcion
            // 
            this.objZalvovexTextEditorDescripcion.AutoSize = false;
            this.objZalvovexTextEditorDescripcion.Clave = false;
            this.objZalvovexTextEditorDescripcion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditorDescripcion.Enabled = false;
            this.objZalvovexTextEditorDescripcion.Location = new System.Drawing.Point(83, 73);
            this.objZalvovexTextEditorDescripcion.MaxLength = 100;
            this.objZalvovexTextEditorDescripcion.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcion.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcion.ModificableVisible = true;
            this.objZalvovexTextEditorDescripcion.Name = "objZalvovexTextEditorDescripcion";
            this.objZalvovexTextEditorDescripcion.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcion.Size = new System.Drawing.Size(438, 20);
            this.objZalvovexTextEditorDescripcion.SoloLectura = false;
            this.objZalvovexTextEditorDescripcion.TabIndex = 11;
            // 
            // ConfiguracionCostosModificacionCostosEstimadosBoundForm
            // 
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(216)), ((System.Byte)(228)), ((System.Byte)(248)));
            this.ClientSize = new System.Drawing.Size(552, 371);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Bottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "ConfiguracionCostosModificacionCostosEstimadosBoundForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configuración de Costos – Modificación % Costos Estimados";
            this.Load += new System.EventHandler(this.ConfiguracionCostosModificacionCostosEstimadosBoundForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderComboObras)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objultraToolbarsManager)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPorcentaje)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexOptionSetSeparador)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCreada)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcion)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
