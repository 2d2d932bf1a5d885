/*
 * Edits the cost-calculation setup of one obra version: the header fields, four cost-order choices
 * and a grid of unit rows. The three-argument constructor stores the obra code, description and
 * version, builds the controls and binds the grid. Load then fills the header and combos from the
 * stored setup. Saving runs in one transaction on the shared lazily created core: it first sets
 * every active setup of the obra to inactive, then writes this version back from the controls. The
 * buttons open modal editors or rebuild the unit rows, and each grid reload rereads the rows
 * through the same core.
 */
using System;
using System.Windows.Forms;
using WelriTor;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core;
using VelvoRia.Core.PresupuestosObra;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.LogicaNegocio;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;

namespace ORATHOR.ModuloPresupuestosObra.CostoEstimadoAFinDeObraInforme
{
    public partial class ConfiguracionVersionBoundForm : Form
    {
        /// <summary>
        /// Created on first use by GetCore and then shared by every read, write and transaction in
        /// this form, so the transaction begun in Guardar covers all calls made through it.
        /// DisposeCore releases it.
        /// </summary>
        private ICore objCore;
        /// <summary>
        /// Built in both constructors, but only InitializeGrid gives it columns and a source.
        /// </summary>
        private ZalvovexUltraGridManager objUltraGridManager;
        /// <summary>
        /// Unit rows for the current Version and Codigo, replaced by each CargarGrid call.
        /// </summary>
        private BusinessContainer<ConfCostoEstimadoObraUnitarios> objConfCostoEstimadoObraUnitariosContainer;
        /// <summary>
        /// Backing fields for the public properties. The three-argument constructor sets them
        /// before InitializeComponent and InitializeGrid, because the grid read and Load both
        /// depend on them.
        /// </summary>
        private string codigo;
        private string descripcion;
        private int version;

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
            set { version = value; }
        }

        private Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
        private Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
        private Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
        private Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
        private Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();

        /// <summary>
        /// Order matters: the properties must be set before InitializeGrid, which reads the unit
        /// rows by Version and Codigo. Regionalizar runs after InitializeComponent so that it can
        /// walk controls that already exist.
        /// </summary>
        public ConfiguracionVersionBoundForm(string Codigo, string Descripcion, int Version)
        {
            this.Codigo = Codigo;
            this.Descripcion = Descripcion;
            this.Version = Version;

            InitializeComponent();

            // Passes the form, the screen id "1200248" and the user's language, the same arguments
            // as in the parameterless constructor.
            Regionalizar.recorrerControles(this, "1200248", DatosUser.Idioma);

            objUltraGridManager = new ZalvovexUltraGridManager(this.objZalvovexWinGridCostos);
            // Appends the screen id to the window caption once; a second call would append it
            // again.
            this.setScreenId();
            this.InitializeGrid();
        }

        /// <summary>
        /// Loads the unit rows, then declares the visible columns in display order with a single
        /// reused StructColumnInfo. Each AddVisibleColumn call sees the fields exactly as earlier
        /// assignments left them, so BandName, AllowFiltering, AllowGrouping and AllowSummary, set
        /// once, apply to every column. The manager options and SetSource are applied before Start.
        /// </summary>
        private void InitializeGrid()
        {
            objConfCostoEstimadoObraUnitariosContainer = this.GetCore().readConfCostoEstimadoObraUnitarios(Version,Codigo);
            ZalvovexUltraGridManager.StructColumnInfo objStructColumnInfo=new ZalvovexUltraGridManager.StructColumnInfo();
            // Two header lines let the verbatim captions below, which contain a line break, show
            // both of their lines.
            this.objUltraGridManager.Grid.DisplayLayout.Bands[0].ColHeaderLines = 2;
            objStructColumnInfo.BandName = "ConfCostoEstimadoObraUnitarios";
            objStructColumnInfo.ColHAlignment = ColHAlignment.ALLigth;
            objStructColumnInfo.AllowFiltering = true;
            objStructColumnInfo.AllowGrouping = false;
            objStructColumnInfo.AllowSummary = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            objStructColumnInfo.ColumnName = "IdUniPar";
            objStructColumnInfo.ColumnCaption = "Unitario";
            objStructColumnInfo.MinWidth = 80;
            objStructColumnInfo.Width = 100;
            objStructColumnInfo.MaxWidth = 200;
            objStructColumnInfo.ColHAlignment = ColHAlignment.ALCenter;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "DescUniPar";
            objStructColumnInfo.ColumnCaption = "Descripción";
            objStructColumnInfo.MinWidth = 80;
            objStructColumnInfo.Width = 180;
            objStructColumnInfo.MaxWidth = 200;
            objStructColumnInfo.ColHAlignment = ColHAlignment.ALCenter;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "TipoUniPar";
            objStructColumnInfo.ColumnCaption = "Tipo";
            objStructColumnInfo.MinWidth = 80;
            objStructColumnInfo.Width = 100;
            objStructColumnInfo.MaxWidth = 200;
            objStructColumnInfo.ColHAlignment = ColHAlignment.ALCenter;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "Unidades";
            // The verbatim string contains a real line break, so this header reads as two lines.
            objStructColumnInfo.ColumnCaption = @"Unidades
Pend.Ejec.";
            objStructColumnInfo.MinWidth = 80;
            objStructColumnInfo.Width = 100;
            objStructColumnInfo.MaxWidth = 200;
            // Decimal stays true for every later column until it is reset for Comentario.
            objStructColumnInfo.Decimal = true;
            objStructColumnInfo.ColHAlignment = ColHAlignment.ALRight;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "CostoPrevisto";
            objStructColumnInfo.ColumnCaption = @"Previsto
xUnid.";
            objStructColumnInfo.MinWidth = 80;
            objStructColumnInfo.Width = 100;
            objStructColumnInfo.MaxWidth = 200;
            objStructColumnInfo.Decimal = true;
            objStructColumnInfo.ColHAlignment = ColHAlignment.ALRight;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "CostoContratado";
            objStructColumnInfo.ColumnCaption = @"Contratado
xUnid.";
            objStructColumnInfo.MinWidth = 80;
            objStructColumnInfo.Width = 100;
            objStructColumnInfo.MaxWidth = 200;
            objStructColumnInfo.Decimal = true;
            objStructColumnInfo.ColHAlignment = ColHAlignment.ALRight;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "CostoUltimaCompra";
            objStructColumnInfo.ColumnCaption = @"Ult.Compra
xUnid.";
            objStructColumnInfo.MinWidth = 80;
            objStructColumnInfo.Width = 100;
            objStructColumnInfo.MaxWidth = 200;
            objStructColumnInfo.Decimal = true;
            objStructColumnInfo.ColHAlignment = ColHAlignment.ALRight;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "CostoEstimado";
            objStructColumnInfo.ColumnCaption = @"Estimado
xUnid.";
            objStructColumnInfo.MinWidth = 80;
            objStructColumnInfo.Width = 100;
            objStructColumnInfo.MaxWidth = 200;
            objStructColumnInfo.Decimal = true;
            objStructColumnInfo.ColHAlignment = ColHAlignment.ALRight;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            // Decimal is not assigned here, so this column keeps the true left by CostoEstimado.
            objStructColumnInfo.ColumnName = "TotalPrevisto";
            objStructColumnInfo.ColumnCaption = @"Previsto
Total";
            objStructColumnInfo.MinWidth = 80;
            objStructColumnInfo.Width = 100;
            objStructColumnInfo.MaxWidth = 200;
            objStructColumnInfo.ColHAlignment = ColHAlignment.ALRight;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "TotalContratado";
            objStructColumnInfo.ColumnCaption = @"Contratado
Total";
            objStructColumnInfo.MinWidth = 80;
            objStructColumnInfo.Width = 100;
            objStructColumnInfo.MaxWidth = 200;
            objStructColumnInfo.Decimal = true;
            objStructColumnInfo.ColHAlignment = ColHAlignment.ALRight;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "TotalUltimaCompra";
            objStructColumnInfo.ColumnCaption = @"Ult.Compra
Total";
            objStructColumnInfo.MinWidth = 80;
            objStructColumnInfo.Width = 100;
            objStructColumnInfo.MaxWidth = 200;
            objStructColumnInfo.Decimal = true;
            objStructColumnInfo.ColHAlignment = ColHAlignment.ALRight;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "TotalEstimadoCalculado";
            objStructColumnInfo.ColumnCaption = @"Estimado
Total";
            objStructColumnInfo.MinWidth = 80;
            objStructColumnInfo.Width = 100;
            objStructColumnInfo.MaxWidth = 200;
            objStructColumnInfo.Decimal = true;
            objStructColumnInfo.ColHAlignment = ColHAlignment.ALRight;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "Comentario";
            objStructColumnInfo.ColumnCaption = "Comentario";
            objStructColumnInfo.MinWidth = 80;
            objStructColumnInfo.Width = 100;
            objStructColumnInfo.MaxWidth = 200;
            // Resets Decimal, which had stayed true since the Unidades column.
            objStructColumnInfo.Decimal = false;
            objStructColumnInfo.ColHAlignment = ColHAlignment.ALCenter;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            // These options and CoreAccess are set before SetSource and Start, the same order
            // CargarGrid follows when it rebinds.
            this.objUltraGridManager.Autosave = false;
            this.objUltraGridManager.AvoidEditingKeys = true;
            this.objUltraGridManager.UseFixedAddRowFeature = false;
            this.objUltraGridManager.CoreAccess = this.GetCore();
            this.objUltraGridManager.SetSource(objConfCostoEstimadoObraUnitariosContainer);
            this.objUltraGridManager.Start();
        }

        /// <summary>
        /// Does not set Codigo, Descripcion or Version and does not call InitializeGrid. Codigo
        /// stays null and Version 0 unless they are set through the properties before Load, and the
        /// grid stays unbound until CargarGrid runs.
        /// </summary>
        public ConfiguracionVersionBoundForm()
        {
            InitializeComponent();

            Regionalizar.recorrerControles(this, "1200248", DatosUser.Idioma);

            objUltraGridManager = new ZalvovexUltraGridManager(this.objZalvovexWinGridCostos);
            this.setScreenId();
        }

        /// <summary>
        /// The caption becomes the designer title followed by the string form of a ScreenId built
        /// from "12" and "1200248".
        /// </summary>
        public void setScreenId()
        {
            ScreenId objScreenId = new ScreenId("12", "1200248");
            this.Text = this.Text + objScreenId;
        }

        /// <summary>
        /// Lazily creates the core on the first call and returns the same instance afterwards.
        /// </summary>
        private ICore GetCore()
        {
            if (this.objCore == null)
            {
                this.objCore = CoreFactory.createCore();
            }
            return this.objCore;
        }
        /// <summary>
        /// Called from Dispose(true). The field is not cleared, so the disposed instance stays
        /// referenced.
        /// </summary>
        private void DisposeCore()
        {
            if (this.objCore != null)
            {
                this.objCore.Dispose();
            }
        }

        /// <summary>
        /// Fills the fields first, then puts focus on the description, the first editable field.
        /// </summary>
        private void ConfiguracionVersionBoundForm_Load(object sender, EventArgs e)
        {
            this.CargarDatos();
            this.objZalvovexTextEditorDescripcion.Focus();
        }

        /// <summary>
        /// The obra code, description and version boxes always come from the properties. If no
        /// stored setup exists for this code and version, the other fields keep their designer
        /// values: a fixed date, an unchecked Activa and no combo selection, which Guardar then
        /// rejects. Each stored integer is used directly as a list position. For example, a stored
        /// CostoEstimado of 2 selects "Estimado &gt; Contratado &gt; Previsto &gt; Ultima Compra".
        /// The Previsto combo has positions 0 to 1 and the other three have 0 to 6.
        /// </summary>
        private void CargarDatos()
        {
            this.objZalvovexTextEditorCodigoObra.Text = this.Codigo;
            this.objZalvovexTextEditorDescripcionObra.Text = this.Descripcion;
            this.objZalvovexTextEditorVersion.Text = this.Version.ToString();

            ConfCostoEstimadoObra objConfCostoEstimadoObra = this.GetCore().readConfCostoEstimadoObra(this.Codigo,this.Version);

            if (objConfCostoEstimadoObra != null)
            {
                this.objZalvovexTextEditorCreada.Text = objConfCostoEstimadoObra.CreadaPor;
                this.objZalvovexDateTimeEditorFecha.Value = objConfCostoEstimadoObra.Fecha;
                this.objZalvovexTextEditorDescripcion.Text = objConfCostoEstimadoObra.Descripcion;
                // Only the exact string "S" checks the box. "N" and any other value leave it
                // unchecked.
                this.objZalvovexCheckEditorActiva.Checked = objConfCostoEstimadoObra.Activa.Equals("S") ? true : false;
                this.objZalvovexComboEditorCostoPrevisto.SelectedIndex = objConfCostoEstimadoObra.CostoPrevisto;
                this.objZalvovexComboEditorCostoContratado.SelectedIndex = objConfCostoEstimadoObra.CostoContratado;
                this.objZalvovexComboEditorCostoUltimaCompra.SelectedIndex = objConfCostoEstimadoObra.CostoUltimaCompra;
                this.objZalvovexComboEditorCostoEstimado.SelectedIndex = objConfCostoEstimadoObra.CostoEstimado;
            }
        }

        /// <summary>
        /// Only the tool keyed "Guardar" triggers an action; clicks on other tools are ignored.
        /// </summary>
        private void objultraToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            if (e.Tool.Key == "Guardar")
            {
                this.Guardar();
            }
        }

        /// <summary>
        /// The checks run in order. The first failure shows a message, focuses the offending
        /// control and returns before any database work. The description check compares only
        /// against the empty string, so text made only of spaces passes.
        /// </summary>
        private void Guardar()
        {
            //Validaciones
            if (this.objZalvovexTextEditorDescripcion.Text == string.Empty)
            {
                ZalvovexMessageBox.Show("Debe Ingresar Descripción", "Sistemas", ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Information);
                this.objZalvovexTextEditorDescripcion.Focus();
                return;
            }
            // A negative index means nothing is selected. Index 0, "No Calcular", counts as a
            // valid choice.
            if (this.objZalvovexComboEditorCostoPrevisto.SelectedIndex < 0)
            {
                ZalvovexMessageBox.Show("Debe Seleccionar Costo Previsto", "Sistemas", ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Information);
                this.objZalvovexComboEditorCostoPrevisto.Focus();
                return;
            }
            if (this.objZalvovexComboEditorCostoContratado.SelectedIndex < 0)
            {
                ZalvovexMessageBox.Show("Debe Seleccionar Costo Contratado", "Sistemas", ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Information);
                this.objZalvovexComboEditorCostoContratado.Focus();
                return;
            }
            if (this.objZalvovexComboEditorCostoUltimaCompra.SelectedIndex < 0)
            {
                ZalvovexMessageBox.Show("Debe Seleccionar Costo Ultima Compra", "Sistemas", ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Information);
                this.objZalvovexComboEditorCostoUltimaCompra.Focus();
                return;
            }
            if (this.objZalvovexComboEditorCostoEstimado.SelectedIndex < 0)
            {
                ZalvovexMessageBox.Show("Debe Seleccionar Costo Estimado", "Sistemas", ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Information);
                this.objZalvovexComboEditorCostoEstimado.Focus();
                return;
            }

            // Every setup that the read by code and "S" returns is set to "N" first. That includes
            // this version if it was active, so after commit this version is the only one the
            // checkbox can leave active. The current version is reread only after that loop, so
            // its write is based on the state the loop left.
            try
            {
                this.GetCore().beginTransaction();

                BusinessContainer<ConfCostoEstimadoObra> objConfCostoEstimadoObraActiva = this.GetCore().readConfCostoEstimadoObra(this.Codigo, "S");

                foreach (ConfCostoEstimadoObra objConfCostoEstimadoObra in objConfCostoEstimadoObraActiva)
                {
                    objConfCostoEstimadoObra.Activa = "N";
                    this.GetCore().updateConfCostoEstimadoObra(objConfCostoEstimadoObra);
                }
                // If this read returns null, the first property assignment throws, and the catch
                // rolls back every deactivation done above.
                ConfCostoEstimadoObra objNewConfCostoEstimadoObra = this.GetCore().readConfCostoEstimadoObra(this.Codigo,this.Version);

                //Datos principales
                objNewConfCostoEstimadoObra.ObrCod = this.Codigo;
                objNewConfCostoEstimadoObra.IdVersion = this.Version;
                objNewConfCostoEstimadoObra.Activa = this.objZalvovexCheckEditorActiva.Checked ? "S" : "N";
                objNewConfCostoEstimadoObra.Fecha = this.objZalvovexDateTimeEditorFecha.DateTime;
                objNewConfCostoEstimadoObra.Descripcion = this.objZalvovexTextEditorDescripcion.Text;
                // The combo positions are stored as integers, matching the mapping CargarDatos
                // uses when it loads them back.
                objNewConfCostoEstimadoObra.CostoPrevisto = this.objZalvovexComboEditorCostoPrevisto.SelectedIndex;
                objNewConfCostoEstimadoObra.CostoContratado = this.objZalvovexComboEditorCostoContratado.SelectedIndex;
                objNewConfCostoEstimadoObra.CostoUltimaCompra = this.objZalvovexComboEditorCostoUltimaCompra.SelectedIndex;
                objNewConfCostoEstimadoObra.CostoEstimado = this.objZalvovexComboEditorCostoEstimado.SelectedIndex;
                this.GetCore().updateConfCostoEstimadoObra(objNewConfCostoEstimadoObra);

                this.GetCore().commitTransaction();
            }
            catch
            {
                // Any exception lands here: the transaction is undone, a generic error is shown
                // and the form stays open with the user's entries intact.
                this.GetCore().rollbackTransaction();
                ZalvovexMessageBox.Show("Erroral procesar datos ", "Sistemas", ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Error);
            }
        }

        /// <summary>
        /// Requires at least one selected row, but takes the data object from the active row. A row
        /// whose IdUniPar is empty gets the same message as having no selection. The grid is not
        /// reloaded after this dialog closes.
        /// </summary>
        private void Configurar()
        {
            if (this.objUltraGridManager.Grid.Selected.Rows.Count == 0)
            {
                ZalvovexMessageBox.Show("Debe seleccionar una Fila", "Sistemas", ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Waiting);
                return;
            }

            // The cast assumes the grid is bound to ConfCostoEstimadoObraUnitarios items, as set
            // up by InitializeGrid and CargarGrid.
            ConfCostoEstimadoObraUnitarios objConfCostoEstimadoObraUnitarios= (ConfCostoEstimadoObraUnitarios)this.objZalvovexWinGridCostos.ActiveRow.ListObject;
            if (objConfCostoEstimadoObraUnitarios != null)
            {
                if (objConfCostoEstimadoObraUnitarios.IdUniPar.Equals(string.Empty))
                {
                    ZalvovexMessageBox.Show("Debe seleccionar una Fila", "Sistemas", ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Waiting);
                    return;
                }
                ConfiguracionCostoModificarCostoEstimadoBoundForm objConfiguracionCostoModificarCostoEstimadoBoundForm = new ConfiguracionCostoModificarCostoEstimadoBoundForm(objConfCostoEstimadoObraUnitarios);
                objConfiguracionCostoModificarCostoEstimadoBoundForm.ShowDialog();
                objConfiguracionCostoModificarCostoEstimadoBoundForm.MdiParent = (Form)ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal();
            }

        }

        /// <summary>
        /// The FormClosed handler is attached before ShowDialog, so the grid reloads as soon as the
        /// percentage dialog is closed.
        /// </summary>
        private void objZalvovexButtonPorcentaje_Click(object sender, EventArgs e)
        {
            ConfiguracionCostosModificacionCostosEstimadosBoundForm objConfiguracionCostosEstimadosForm =new ConfiguracionCostosModificacionCostosEstimadosBoundForm(Codigo,Descripcion,Version);
            objConfiguracionCostosEstimadosForm.FormClosed+=new FormClosedEventHandler(Modificacion_FormClosed);
            objConfiguracionCostosEstimadosForm.ShowDialog();
            objConfiguracionCostosEstimadosForm.MdiParent = (Form)ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal();
        }

        private void Modificacion_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.CargarGrid();
        }

        /// <summary>
        /// Rereads the unit rows for the current Version and Codigo and rebinds them in the same
        /// order as InitializeGrid: CoreAccess, then SetSource, then Start.
        /// </summary>
        private void CargarGrid()
        {
            this.objConfCostoEstimadoObraUnitariosContainer = this.GetCore().readConfCostoEstimadoObraUnitarios(Version,Codigo);
            this.objUltraGridManager.CoreAccess=this.GetCore();
            this.objUltraGridManager.SetSource(objConfCostoEstimadoObraUnitariosContainer);
            this.objUltraGridManager.Start();
        }

        private void objZalvovexButtonModificarCostos_Click(object sender, EventArgs e)
        {
            this.Configurar();
        }

        /// <summary>
        /// Shows a wait cursor and the main menu's animation while the unit rows are rebuilt. The
        /// obra's budget supplies TPreCod, which selects the summary read, and the rows written for
        /// this code and version come from that summary. No try block surrounds these calls, so if
        /// one throws, the cursor reset and DetenerAnimacion are skipped.
        /// </summary>
        private void objZalvovexButtonCargarCostos_Click(object sender, EventArgs e)
        {
            Zalvovex.Interfaces.Animacion objAnimacion = new Zalvovex.Interfaces.Animacion(((ORATHOR.MenuPrincipal.IFormMenuPrincipal)ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal()).GetObjetoAnimacionActivo());
            
            this.Cursor = Cursors.WaitCursor;
            objAnimacion.IniciarAnimacion();
            
            Presupuesto objPresupuesto=this.GetCore().readObraPres(Codigo);

            BusinessContainer<AcopiodeNecesidades> objAcopioNecesidadesResumenContainer = this.GetCore().readAcopioNecesidadesResumen(Codigo,objPresupuesto.TPreCod);
            // Writes the rebuilt rows first, so the CargarGrid call that follows reads what was
            // just written.
            this.GetCore().writeConfCostoEstimadoObraUnitarios(Codigo,Version,objPresupuesto.TPreCod,objAcopioNecesidadesResumenContainer);
            this.CargarGrid();
            
            this.Cursor = Cursors.Default;
            objAnimacion.DetenerAnimacion();
        }
    }
}
