/*
 * Shows the cost deviations of one work for one production measurement in a grid, with totals
 * below it, and prints them as a report. The user picks a work through the search dialog or by
 * typing its code; either path looks up the work's description and budget type and sets
 * CargaConsulta. The measurement date comes only from the measurement search dialog, which needs
 * the work code and budget type. Generar validates the controls, copies them into the filter
 * properties and reloads the grid and the totals, while Imprimir validates the same way and builds
 * a sorted DataSet for the report form. One lazily created core object serves every query, and the
 * filter properties and the CargaConsulta flag tie these steps together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinEditors;

using Zalvovex.WinForms.Util;
using VelvoRia.LogicaNegocio;
using VelvoRia.Core;
using VelvoRia.Core.PresupuestosObra;
using VelvoRia.Core.PresupuestosObra.Mediciones;
using VelvoRia.Core.PresupuestosObra.Obras;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.WinForms.MenuPrincipal.Loaders;
using ORATHOR.MenuPrincipal;
using ORATHOR.Comunicacion;
using Zalvovex.Interfaces;
using IxraRex;
using MenuPrincipalComunicacion = ORATHOR.Comunicacion.MenuPrincipal;


namespace ORATHOR.ModuloPresupuestosObra.ModuloInformesObra.Costos.DesviacionCostosObra
{
    /// <summary>
    /// Desviaciones de Costos de Obra
    /// </summary>
    public partial class DesviacionesCostosObraBoundForm : FormKey, Zalvovex.WinForms.Util.IScreenId
    {

        #region Miembros
        /// <summary>
        /// The single core object shared by every query in the form and handed to the grid manager
        /// as CoreAccess; GetCore creates it on first use.
        /// </summary>
        private ICore objCore;
        /// <summary>
        /// Wraps the grid: InitializeGrid declares its columns, then SetSource and Start bind the
        /// current container to it.
        /// </summary>
        private ZalvovexUltraGridManager objUltraGridManager;

        //Objetos
        private BusinessContainer<DesviacionesCostosObra> objDesviacionesCostosObraContainer;
        /// <summary>
        /// Header appearances, one per column group in AparienciaGrid; each instance is shared by
        /// every header in its group, so changing one restyles the whole group.
        /// </summary>
        private AppearanceBase objAppearance = new Infragistics.Win.Appearance();
        private AppearanceBase objAppearanceCostoPrevisto = new Infragistics.Win.Appearance();
        private AppearanceBase objAppearanceCostoReal = new Infragistics.Win.Appearance();
        private AppearanceBase objAppearanceDesviacion = new Infragistics.Win.Appearance();
        private AppearanceBase objAppearanceDesviacionPorcentaje = new Infragistics.Win.Appearance();
        /// <summary>
        /// Holds the last DataSet built for printing; getDataSets fills its own local DataSet, and
        /// Imprimir stores the result here.
        /// </summary>
        private DataSet objDataSet;        
        //Campos 
        private string codigoObra = string.Empty;
        /// <summary>
        /// Budget type code of the selected work, as returned by TipoPresupuesto; it is empty when
        /// the work has no budget.
        /// </summary>
        private string tipoPresupuestoCodigo = string.Empty;
        /// <summary>
        /// Stays DateTime.MinValue until Generar or Imprimir converts the date editor value, so the
        /// read in Load runs with this default unless a caller set the property first.
        /// </summary>
        private DateTime medicionProduccion =DateTime.MinValue;
        //
        private bool cargaConsulta;
        #endregion Miembros

        #region Propiedad(es)
        /// <summary>
        /// Variable para reconocer si se han realizado cambios en la consulta 
        /// </summary>
        public bool CargaConsulta
        {
            // True after any filter change made by the search buttons or the Leave handler;
            // Generar resets it to false after reloading, and Imprimir reads it to decide whether
            // the grid's container still matches the filters.
            get { return cargaConsulta; }
            set { cargaConsulta = value; }
        }
        /// <summary>
        /// These three properties are the filters passed to every core query in the form; the
        /// button handlers copy them from the controls before querying.
        /// </summary>
        public string CodigoObra
        {
            get { return codigoObra; }
            set { codigoObra = value; }
        }
        public string TipoPresupuestoCodigo
        {
            get { return tipoPresupuestoCodigo; }
            set { tipoPresupuestoCodigo = value; }
        }
        /// <summary>
        /// Filled only by Convert.ToDateTime in the Generar and Imprimir handlers, from the
        /// editor's value.
        /// </summary>
        public DateTime MedicionProduccion
        {
            get { return medicionProduccion; }
            set { medicionProduccion = value; }
        }
        #endregion Propiedad(es)

        #region Accesos al Core       

        /// <summary>
        /// Crea una fachada si fuera necesario y la retorna
        /// </summary>
        private ICore GetCore()
        {
            // Lazy creation: the first caller builds the core through CoreFactory, and every later
            // call, including the grid manager's, reuses it.
            if (objCore == null)
            {
                objCore = CoreFactory.createCore();
            }
            return objCore;
        }

        /// <summary>
        /// Destruye la fachada si es que existiera
        /// </summary>
        private void DisposeCore()
        {
            // Disposes the core only if GetCore ever created one.
            if (objCore != null)
            {
                objCore.Dispose();
            }
        }
        #endregion Accesos al Core

        #region Constructor(es)

        /// <summary>
        /// Constructor del formulario DesviacionesCostosObraBoundForm
        /// </summary>
        public DesviacionesCostosObraBoundForm()
        {
            // Must come first, because every later step touches the designer controls.
            InitializeComponent();
            
            //Mostrar los textos de los controles en Idioma seleccionado 
            Regionalizar.recorrerControles(this, "1200251", DatosUser.Idioma);

            // Clears the description, budget and date fields and disables the display-only
            // editors, so the form opens with no filter chosen.
            PropiedadesIniciales();

            // The manager is created here, before Load, where InitializeGrid adds its columns.
            objUltraGridManager = new ZalvovexUltraGridManager(objZalvovexWinGridDesvicionCostoObra);

            // establecemos el identificador de pantalla
            setScreenId();
        }

        #endregion Constructor(es)

        #region Manejadores para eventos sobre objetos

        /// <summary>
        /// Se produce al cargar el formulario DesviacionesCostosObraBoundForm
        /// </summary>
        private void DesviacionesCostosObraBoundForm_Load(object sender, EventArgs e)
        {
            // Reads with the current property values, which before any user input are two empty
            // codes and DateTime.MinValue; InitializeGrid binds this container, and
            // CargaInformacion then reads again with the same filters and rebinds.
            objDesviacionesCostosObraContainer = GetCore().readDesviacionesCostosObra(CodigoObra, TipoPresupuestoCodigo, MedicionProduccion);
            InitializeGrid();
            CargaInformacion();
        }

        /// <summary>
        /// Se produce al cerrarse el formulario DesviacionesCostosObraBoundForm
        /// </summary>
        private void DesviacionesCostosObraBoundForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, whatever triggered it.
            Loader.liberarForm(this);
        }

        /// <summary>
        /// Botón de busqueda de Obra
        /// </summary>
        private void objZalvovexButtonBuscarObra_Click(object sender, EventArgs e)
        {            
            // The using block disposes the search dialog once its result has been read.
            using (ObraSearchsBoundForm formBuscarObra = new ObraSearchsBoundForm())
            {
                // Only an OK result changes anything; cancelling leaves the filters and the date
                // as they were.
                if (formBuscarObra.ShowDialog().Equals(DialogResult.OK))
                {
                    // A null selection after OK keeps the current work but still clears the
                    // measurement date below.
                    if (formBuscarObra.getSelectedRow() != null)
                    {
                        ObraOrathor objObraOrathor = formBuscarObra.getSelectedRow();
                        objZalvovexTextEditorCodigo.Text = objObraOrathor.Codigo;
                        objZalvovexTextEditorDenominacion.Text = objObraOrathor.Descripcion;
                        CodigoObra = objObraOrathor.Codigo;
                        // The budget type is looked up from the new code; when the work has no
                        // budget this leaves the box empty, and the measurement search then
                        // returns without opening.
                        objZalvovexTextEditorCodigoPrespuesto.Text = TipoPresupuesto(objZalvovexTextEditorCodigo.Text);
                        TipoPresupuestoCodigo = objZalvovexTextEditorCodigoPrespuesto.Text;
                        errorProviderCodigoObra.SetError(objZalvovexTextEditorCodigo, "");
                        CargaConsulta = true;                                               
                    }
                    // A date picked for the previous work is cleared, since measurements are
                    // searched per work and budget type.
                    objZalvovexDateTimeEditorMedicionProduccion.Value = "";
                }
            }
        }

        /// <summary>
        /// Leave del TextBox de código de obra
        /// </summary>
        private void objZalvovexTextEditorCodigo_Leave(object sender, EventArgs e)
        {
            // A whitespace-only code counts as empty and only raises the error icon; the other
            // fields are left untouched in that case.
            if (objZalvovexTextEditorCodigo.Text.Trim().Equals(String.Empty) == false)
            {
                // The lookup uses the trimmed code.
                ObraOrathor objObraOrathor = GetCore().readObraOrathor(objZalvovexTextEditorCodigo.Text.Trim());
                if (objObraOrathor != null)//Existe obra
                {
                    // Only CodigoObra is set here; TipoPresupuestoCodigo is refreshed from the
                    // budget box when Generar or Imprimir runs.
                    CodigoObra = objZalvovexTextEditorCodigo.Text;
                    objZalvovexTextEditorDenominacion.Text = objObraOrathor.Descripcion;
                    objZalvovexTextEditorCodigoPrespuesto.Text = TipoPresupuesto(objZalvovexTextEditorCodigo.Text);
                    objZalvovexDateTimeEditorMedicionProduccion.Value = String.Empty;                    
                    errorProviderCodigoObra.SetError(objZalvovexTextEditorCodigo, "");
                    CargaConsulta = true;
                }
                else
                {
                    // An unknown code clears the dependent fields so that no description, budget
                    // or date from an earlier work stays beside it.
                    objZalvovexTextEditorCodigoPrespuesto.Text = string.Empty;
                    objZalvovexTextEditorDenominacion.Text = string.Empty;
                    objZalvovexDateTimeEditorMedicionProduccion.Value = String.Empty;
                    errorProviderCodigoObra.SetError(objZalvovexTextEditorCodigo, "El código de obra seleccionado no existe");
                }
            }
            else
            {
                errorProviderCodigoObra.SetError(objZalvovexTextEditorCodigo, "Debe ingresar codigo");        
            }        
        }

        /// <summary>
        /// Botón de busqueda de medición de produccion
        /// </summary>
        private void objZalvovexButtonBuscarMedicionProduccion_Click(object sender, EventArgs e)
        {
            // The measurement dialog needs a work code, so without one the handler only flags the
            // code box.
            if (objZalvovexTextEditorCodigo.Text.Trim().Equals(""))
            {
                errorProviderCodigoObra.SetError(objZalvovexTextEditorCodigo, "Debe ingresar codigo");                           
                return;
            }
            CodigoObra = objZalvovexTextEditorCodigo.Text.Trim();
            // The budget type is re-read from the code box, so it matches the current code even if
            // the Leave handler has not run.
            TipoPresupuestoCodigo = TipoPresupuesto(objZalvovexTextEditorCodigo.Text);

            // Without a budget type there is nothing to search, and the handler returns without a
            // message.
            if (TipoPresupuestoCodigo.Trim().Equals(""))
                return;

            // The dialog is given the work code and budget type that define which measurements it
            // offers.
            using (MedProduccionSearchsBoundForm formMedicionProduccion = new MedProduccionSearchsBoundForm(CodigoObra, TipoPresupuestoCodigo))
            {
                if (formMedicionProduccion.ShowDialog().Equals(DialogResult.OK))
                {
                    if (formMedicionProduccion.getSelectedRow() != null)
                    {
                        MedicionProduccion objMedicionProduccion = formMedicionProduccion.getSelectedRow();
                        // Only the measurement's date is kept; the date editor is disabled, so
                        // this dialog is how a date gets into it.
                        objZalvovexDateTimeEditorMedicionProduccion.Value = objMedicionProduccion.Fecha;
                        errorProviderMedicionProduccion.SetError(objZalvovexDateTimeEditorMedicionProduccion, "");
                        CargaConsulta = true;
                    }
                }
            }
        }

        /// <summary>
        /// Botón para mostrar los resultados según los filtros insertados
        /// </summary>
        private void objZalvovexButtonActualizar_Click(object sender, EventArgs e)
        {   
            try
            {
                // The check also refreshes the description and budget boxes, so the budget read on
                // the next lines belongs to the code just validated.
                if(ComprobacionesErrorProvider())
                {
                    CodigoObra = objZalvovexTextEditorCodigo.Text.Trim();
                    TipoPresupuestoCodigo = objZalvovexTextEditorCodigoPrespuesto.Text.Trim();

                    // The check above rejects a null value, so this conversion receives the
                    // editor's date.
                    MedicionProduccion = Convert.ToDateTime(objZalvovexDateTimeEditorMedicionProduccion.Value);

                    // The main menu's active animation runs while the data loads and is stopped
                    // after it.
                    Animacion animacion = new Animacion(((IFormMenuPrincipal)MenuPrincipalComunicacion.getFormMenuPrincipal()).GetObjetoAnimacionActivo());
                    animacion.IniciarAnimacion();

                    Cursor.Current = Cursors.WaitCursor;
                    // Reads the container again with the filters just copied, rebinds the grid and
                    // refreshes the totals.
                    CargaInformacion();
                    Cursor.Current = Cursors.Default;

                    animacion.DetenerAnimacion();

                    // The grid now matches the filters, so a following print can reuse its
                    // container.
                    CargaConsulta = false;
                }
            }
            catch (GarlaVan.BrariTorException ex)
            {
                // Library exceptions and any other exception end the same way: the error form is
                // shown modally and the handler returns.
                FormException formExcepcion = new FormException(ex);
                formExcepcion.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException formExcepcion = new FormException(ex);
                formExcepcion.ShowDialog();
            }
        }
        /// <summary>
        /// Botón para imprimir el informe según los filtros introducidos
        /// </summary>
        private void objZalvovexButtonImprimir_Click(object sender, EventArgs e)
        {
            try
            {
                // Same validation and filter copy as Generar, so the report uses the values in the
                // controls at print time.
                if(ComprobacionesErrorProvider())
                {
                    CodigoObra = objZalvovexTextEditorCodigo.Text.Trim();
                    TipoPresupuestoCodigo = objZalvovexTextEditorCodigoPrespuesto.Text.Trim();

                    MedicionProduccion = Convert.ToDateTime(objZalvovexDateTimeEditorMedicionProduccion.Value);

                    Animacion animacion = new Animacion(((IFormMenuPrincipal)MenuPrincipalComunicacion.getFormMenuPrincipal()).GetObjetoAnimacionActivo());
                    animacion.IniciarAnimacion();

                    Cursor.Current = Cursors.WaitCursor;
                    // With pending filter changes the container is read afresh; otherwise the one
                    // bound to the grid is reused. For example, after Generar for one work,
                    // choosing another work sets the flag, so printing reads the new work's data
                    // while the grid still shows the old one. The flag is not cleared here.
                    if(cargaConsulta)
                    {
                        objDataSet = getDataSets(getCargarContainer());
                    }
					else
					{
                        objDataSet = getDataSets(objDesviacionesCostosObraContainer);
                    }
                    // The report form opens only when there is at least one row; an empty result
                    // shows an information message instead.
                    if (objDataSet.Tables[0].Rows.Count > 0)
                    {
                        // The using block disposes the report form after its modal dialog closes.
                        using (FormReporteDesviacionesCostoObra objFormReporte = new FormReporteDesviacionesCostoObra(objDataSet, "Reporte Desviaciones de Costos de Obra"))
                        {
                            objFormReporte.ShowDialog();
                        }
                    }
                    else
                    {
                        Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("No existen datos para el informe seleccionado", "Información", Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Information);
                    }                    
                    Cursor.Current = Cursors.Default;
                    animacion.DetenerAnimacion();
                }
            }
            catch (GarlaVan.BrariTorException ex)
            {
                FormException formExcepcion = new FormException(ex);
                formExcepcion.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException formExcepcion = new FormException(ex);
                formExcepcion.ShowDialog();
            }
        }

        #endregion Manejadores para eventos sobre objetos

        #region Métodos

        /// <summary>
        /// Se encarga de establecer el identificador de pantalla
        /// </summary>
        public void setScreenId()
        {
            // Builds the screen identifier from the module and screen codes; concatenation appends
            // the ScreenId object's text to the title.
            VelvoRia.WinForms.Util.ScreenId sidInfo = new VelvoRia.WinForms.Util.ScreenId("12", "1200251");
            // Each call appends again, so it is called once, at the end of the constructor.
            this.Text = this.Text + sidInfo;
        }

        /// <summary>
        /// Asigna los colores y la apariencia de las columnas del ultragrid
        /// </summary>
        private void AparienciaGrid()
        {
            // The gradient colours repeat the legend swatches at the foot of the form: this one
            // sits beside Costo Previsto, then the ones for Costo Real, Desviación and Seguimiento
            // follow.
            objAppearanceCostoPrevisto.BackColor = Color.White;
            objAppearanceCostoPrevisto.BackColor2 = Color.FromArgb(201, 251, 83);
            objAppearanceCostoPrevisto.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            objAppearanceCostoPrevisto.TextHAlignAsString = "Center";

            objAppearanceCostoReal.BackColor = Color.White;
            objAppearanceCostoReal.BackColor2 = Color.FromArgb(67, 245, 192);
            objAppearanceCostoReal.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            objAppearanceCostoReal.TextHAlignAsString = "Center";

            objAppearanceDesviacion.BackColor = Color.White;
            objAppearanceDesviacion.BackColor2 = Color.FromArgb(243, 146, 73);
            objAppearanceDesviacion.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            objAppearanceDesviacion.TextHAlignAsString = "Center";

            objAppearanceDesviacionPorcentaje.BackColor = Color.White;
            objAppearanceDesviacionPorcentaje.BackColor2 = Color.FromArgb(253, 242, 111);
            objAppearanceDesviacionPorcentaje.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            objAppearanceDesviacionPorcentaje.TextHAlignAsString = "Center";

            // Style for the columns the switch does not list, such as CapDescCont, NumeroPartida,
            // EpigrafePartida and UM.
            objAppearance.BackColor = Color.DodgerBlue;
            objAppearance.BackColor2 = Color.AliceBlue;
            objAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.HorizontalBump;
            objAppearance.TextHAlignAsString = "Center";


            // Only the first band is styled; this runs after the grid has been started, so its
            // columns exist.
            foreach (UltraGridColumn objCol in objUltraGridManager.Grid.DisplayLayout.Bands[0].Columns)
            {
                switch (objCol.Key.ToString())
                {
                    case "MedicionProyecto":
                    case "CostoUnitarioPrevisto":
                    case "TotalCostoPrevisto":
                        objCol.Header.Appearance = objAppearanceCostoPrevisto;
                        break;

                    case "UnidadesEjecutadas":
                    case "CostoUnitarioReal":
                    case "TotalCostoReal":
                        objCol.Header.Appearance = objAppearanceCostoReal;
                        break;

                    case "Desviacion":
                    case "DesviacionPorcentaje":
                        // The DesviacionPorcentaje column takes objAppearanceDesviacion;
                        // objAppearanceDesviacionPorcentaje goes to the two unit-progress columns
                        // below, the Seguimiento colour.
                        objCol.Header.Appearance = objAppearanceDesviacion;
                        break;

                    case "UnidadesPendEjecutar":
                    case "UnidadEjecutadasPorcentaje":
                        objCol.Header.Appearance = objAppearanceDesviacionPorcentaje;
                        break;

                    default:
                        objCol.Header.Appearance = objAppearance;
                        break;
                }
            }
        }

        /// <summary>
        /// Carga la información en el grid
        /// </summary>
        private void CargaInformacion()
        {
            // Reads with the current filter properties and replaces the field, which Imprimir may
            // reuse later.
            objDesviacionesCostosObraContainer = getCargarContainer();
            objUltraGridManager.SetSource(objDesviacionesCostosObraContainer);
            objUltraGridManager.CoreAccess = GetCore();
            // Totales and AparienciaGrid follow the rebinding and use the same filter properties.
            objUltraGridManager.Start();
            // The totals come from separate core calls, not from summing the grid rows.
            Totales();
            AparienciaGrid();
            // Clears any error icon left on the grid.
            errorProviderDesvicionCostoObra.SetError(objZalvovexWinGridDesvicionCostoObra, "");
            objZalvovexWinGridDesvicionCostoObra.Refresh();
        }

        /// <summary>
        /// Comprueba si existen todos los campos necesarios
        /// </summary>
        private bool ComprobacionesErrorProvider()
        {
            // The checks run to the end instead of returning at the first failure, so the code and
            // date errors can show together.
            bool bComprube = true;

            // Unlike the Leave handler this test is not trimmed, so a code of spaces goes to
            // readObraOrathor and is flagged only if no work is found.
            if (objZalvovexTextEditorCodigo.Text.Equals(""))
            {
                errorProviderCodigoObra.SetError(objZalvovexTextEditorCodigo, "Debe ingresar codigo");
                bComprube = false;
            }
            else
            {
                ObraOrathor objObraOrathor = GetCore().readObraOrathor(objZalvovexTextEditorCodigo.Text);
                if (objObraOrathor == null)
                {
                    errorProviderCodigoObra.SetError(objZalvovexTextEditorCodigo, "El código de obra seleccionado no existe");
                    bComprube = false;
                }
                else
                {
                    // A valid code also refreshes the description and budget boxes, which the
                    // button handlers then copy into the properties.
                    objZalvovexTextEditorDenominacion.Text = objObraOrathor.Descripcion;
                    objZalvovexTextEditorCodigoPrespuesto.Text = TipoPresupuesto(objZalvovexTextEditorCodigo.Text);
                    errorProviderCodigoObra.SetError(objZalvovexTextEditorCodigo, "");
                }
            }
            // Only null counts as a missing date.
            if (objZalvovexDateTimeEditorMedicionProduccion.Value == null)
            {
                errorProviderMedicionProduccion.SetError(objZalvovexDateTimeEditorMedicionProduccion, "Debe indicar Medición de Producción");
                bComprube = false;
            }
            else
                errorProviderMedicionProduccion.SetError(objZalvovexDateTimeEditorMedicionProduccion, "");

            // True only when the work exists and a date is set.
            return bComprube;
        }

        /// <summary>
        /// Retorna el container del grid
        /// </summary>
        private BusinessContainer<DesviacionesCostosObra> getCargarContainer()
        {
            BusinessContainer<DesviacionesCostosObra> objContainer;
            // Each call goes to the core; nothing is cached here.
            objContainer = GetCore().readDesviacionesCostosObra(CodigoObra, TipoPresupuestoCodigo, MedicionProduccion);
            return objContainer;
        }

        /// <summary>
        /// Obtenemos el dataset según el contenido del BusinessContainer 
        /// </summary>
        private DataSet getDataSets(BusinessContainer<DesviacionesCostosObra> objBusinessContainer)
        {
            // A local DataSet, separate from the field of the same name; Imprimir assigns the
            // returned value to that field.
            DataSet objDataSet = new DataSet();

            DataTable objDataTable = new DataTable("DesviacionesCostosObra");
            // Read once and written on every row, so each printed row carries the same overall
            // percentage.
            decimal totalDesviacion = GetCore().getTotalDesviacionPorcentajeDesviacionesCostosObra(CodigoObra, TipoPresupuestoCodigo, MedicionProduccion, false);
            // Column order matters below: index 1 is NumeroPartida.
            objDataTable.Columns.Add("CapDescCont", typeof(string));
            objDataTable.Columns.Add("NumeroPartida", typeof(string));
            objDataTable.Columns.Add("EpigrafePartida", typeof(string));
            objDataTable.Columns.Add("UM", typeof(string));
            objDataTable.Columns.Add("Capitulo", typeof(string));
            objDataTable.Columns.Add("MedicionProyecto", typeof(decimal));
            objDataTable.Columns.Add("CostoUnitarioPrevisto", typeof(decimal));
            objDataTable.Columns.Add("TotalCostoPrevisto", typeof(decimal));
            objDataTable.Columns.Add("CostoUnitarioReal", typeof(decimal));
            objDataTable.Columns.Add("TotalCostoReal", typeof(decimal));
            objDataTable.Columns.Add("UnidadesEjecutadas", typeof(decimal));
            objDataTable.Columns.Add("Desviacion", typeof(decimal));
            objDataTable.Columns.Add("DesviacionPorcentaje", typeof(decimal));
            objDataTable.Columns.Add("UnidadEjecutadasPorcentaje", typeof(decimal));
            objDataTable.Columns.Add("UnidadesPendEjecutar", typeof(decimal));
            objDataTable.Columns.Add("DesviacionPorcentajeTotal", typeof(decimal));
            objDataTable.Columns.Add("Obra", typeof(string));
            objDataTable.Columns.Add("FechaMedicion", typeof(DateTime));
            
            // One row per item, in the container's order; sorting happens afterwards.
            foreach (DesviacionesCostosObra objDesviacionesCostosObra in objBusinessContainer)
            {
                //Crear la linea de de datatable
                DataRow objDataRow = objDataTable.NewRow();
                //Una vez dada de alta la tabla, guardar las partidas
                objDataTable.Rows.Add(objDataRow);
                //Rellenar campos... pasa Objeto.campo a datatable.campo...
                objDataRow["CapDescCont"] = objDesviacionesCostosObra.CapDescCont;

                objDataRow["NumeroPartida"] = objDesviacionesCostosObra.NumeroPartida;
                objDataRow["EpigrafePartida"] = objDesviacionesCostosObra.EpigrafePartida;
                objDataRow["UM"] = objDesviacionesCostosObra.UM;
                objDataRow["Capitulo"] = objDesviacionesCostosObra.Capitulo;
                // Numeric values are written as N2 text, rounded to two decimals, into the decimal
                // columns; for example 12.345 becomes "12.35" in a culture that uses a point.
                objDataRow["MedicionProyecto"] = objDesviacionesCostosObra.MedicionProyecto.ToString("N2");
                objDataRow["CostoUnitarioPrevisto"] = objDesviacionesCostosObra.CostoUnitarioPrevisto.ToString("N2");
                objDataRow["TotalCostoPrevisto"] = objDesviacionesCostosObra.TotalCostoPrevisto.ToString("N2");
                objDataRow["CostoUnitarioReal"] = objDesviacionesCostosObra.CostoUnitarioReal.ToString("N2");
                objDataRow["TotalCostoReal"] = objDesviacionesCostosObra.TotalCostoReal.ToString("N2");
                objDataRow["UnidadesEjecutadas"] = objDesviacionesCostosObra.UnidadesEjecutadas.ToString("N2");
                objDataRow["Desviacion"] = objDesviacionesCostosObra.Desviacion.ToString("N2");
                objDataRow["DesviacionPorcentaje"] = objDesviacionesCostosObra.DesviacionPorcentaje.ToString("N2");
                objDataRow["UnidadEjecutadasPorcentaje"] = objDesviacionesCostosObra.UnidadEjecutadasPorcentaje.ToString("N2");
                objDataRow["UnidadesPendEjecutar"] = objDesviacionesCostosObra.UnidadesPendEjecutar.ToString("N2");
                objDataRow["DesviacionPorcentajeTotal"] = totalDesviacion.ToString("N2");
                // Obra and FechaMedicion come from the form's controls, not from the item, so they
                // are the same on every row.
                objDataRow["Obra"] = this.objZalvovexTextEditorCodigo.Text + " - " + objZalvovexTextEditorDenominacion.Text;
                // The editor's value is turned into text and parsed back into a DateTime.
                objDataRow["FechaMedicion"] = Convert.ToDateTime(objZalvovexDateTimeEditorMedicionProduccion.Value.ToString());          
            }
            // Sorting the default view orders by NumeroPartida as text, so "1", "10", "2" is the
            // resulting order; the table itself keeps insertion order.
            DataView objDataDataViewOrdenado = objDataTable.DefaultView;
            objDataDataViewOrdenado.Sort = "NumeroPartida";
            // Clone copies the columns and table name without rows, giving an empty table to fill
            // in sorted order.
            DataTable objDataSetOrdenado = objDataTable.Clone();
            DataRow objDataRowBlank = null;
            List<DataRow> objDataRowsBlank = new List<DataRow>();
            foreach (DataRowView filaDatos in objDataDataViewOrdenado)
            {
                // A new row is made for every view row; for a blank number it is discarded and a
                // separate row is built for the held list.
                DataRow objDataRow = objDataSetOrdenado.NewRow();
                // Index 1 is the NumeroPartida column. Rows with an empty NumeroPartida are held
                // back rather than copied in place, and all of them are kept in their order.
                if (!filaDatos[1].ToString().Equals(string.Empty))
                {
                    // Values are copied by Caption, which equals the column name because no
                    // captions are set, so each value lands in the same-named column of the clone.
                    foreach (DataColumn objDataColumn in objDataTable.Columns)
                        objDataRow[objDataColumn.Caption.ToString()] = filaDatos[objDataColumn.Caption.ToString()];
                }
                else
                {
                    // A NumeroPartida of DBNull also turns into empty text, so such rows are held
                    // back too.
                    objDataRow = null;
                    objDataRowBlank = objDataSetOrdenado.NewRow();
                    foreach (DataColumn objDataColumn in objDataTable.Columns)
                        objDataRowBlank[objDataColumn.Caption.ToString()] = filaDatos[objDataColumn.Caption.ToString()];
                    objDataRowsBlank.Add(objDataRowBlank);
                }
                if (objDataRow != null)
                    objDataSetOrdenado.Rows.Add(objDataRow);
            }
            // The held-back rows are added after all numbered rows, so they always print last. For
            // example, with rows "", "01" and "02", the copy order is "01", "02", "".
            foreach (DataRow objDataRowPendiente in objDataRowsBlank)
                objDataSetOrdenado.Rows.Add(objDataRowPendiente);
            // The sorted table is the only one in the returned DataSet, which is why Imprimir
            // reads Tables[0].
            objDataSet.Tables.Add(objDataSetOrdenado);

            return objDataSet;
        }

        /// <summary>
        /// Inicializa el ultragrid con las columnas necesarias
        /// </summary>
        private void InitializeGrid()
        {
            //Establecer la posición del errorProvider en la esquina superior derecha,
            //y con una separación de dos pixel con respecto de esta
            errorProviderDesvicionCostoObra.SetIconAlignment(objZalvovexWinGridDesvicionCostoObra, ErrorIconAlignment.TopRight);
            errorProviderDesvicionCostoObra.SetIconPadding(objZalvovexWinGridDesvicionCostoObra, 2);

            // The same objColumnInfo is reused for every column, so settings not reassigned carry
            // forward: ReadOnly, filtering and grouping stay as first set, and Format = true and
            // right alignment, first set for MedicionProyecto, hold for every column after it.
            ZalvovexUltraGridManager.StructColumnInfo objColumnInfo = new ZalvovexUltraGridManager.StructColumnInfo();

            // Ponemos 3 lineas de cabecera
            objUltraGridManager.Grid.DisplayLayout.Bands[0].ColHeaderLines = 3;

            objColumnInfo.BandName = "DesviacionesCostosObra";

            objColumnInfo.ColHAlignment = ColHAlignment.Left;
            objColumnInfo.AllowFiltering = true;
            objColumnInfo.AllowGrouping = true;
            objColumnInfo.AllowSummary = AllowRowSummaries.False;
            objColumnInfo.ColumnName = "CapDescCont";
            objColumnInfo.ColumnCaption = "Cap.Desc.Cont.";
            objColumnInfo.ReadOnly = true;
            objColumnInfo.MinWidth = 30;
            objColumnInfo.Width = 180;
            objColumnInfo.MaxWidth = 200;            
            // Center replaces the Left set above, so CapDescCont and the columns up to UM are
            // centred.
            objColumnInfo.ColHAlignment = ColHAlignment.Center;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);

            // -----------------------------------  
            objColumnInfo.ColumnName = "NumeroPartida";
            // The "\n" splits captions over lines; the three header lines set above fit three-part
            // captions such as "Costo\nUnitario\nPrevisto".
            objColumnInfo.ColumnCaption = "Número\nPartida";
            objColumnInfo.ReadOnly = true;
            objColumnInfo.MinWidth = 30;
            objColumnInfo.Width = 150;
            objColumnInfo.MaxWidth = 200;
            objColumnInfo.ColHAlignment = ColHAlignment.Center;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);

            objColumnInfo.ColumnName = "EpigrafePartida";
            objColumnInfo.ColumnCaption = "Epígrafe de la Partida";
            objColumnInfo.MinWidth = 30;
            objColumnInfo.Width = 350;
            objColumnInfo.MaxWidth = 450;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);

            objColumnInfo.ColumnName = "UM";
            objColumnInfo.ColumnCaption = "U.M.";
            objColumnInfo.MinWidth = 30;
            objColumnInfo.Width = 60;
            objColumnInfo.MaxWidth = 200;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);
            
            objColumnInfo.ColumnName = "MedicionProyecto";
            objColumnInfo.ColumnCaption = "Medición\nProyecto";
            objColumnInfo.MinWidth = 30;
            objColumnInfo.Format = true;
            objColumnInfo.Width = 100;
            objColumnInfo.MaxWidth = 200;
            objColumnInfo.ColHAlignment = ColHAlignment.Right;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);

            objColumnInfo.ColumnName = "CostoUnitarioPrevisto";
            objColumnInfo.ColumnCaption = "Costo\nUnitario\nPrevisto";
            objColumnInfo.MinWidth = 30;
            objColumnInfo.Width = 100;
            objColumnInfo.MaxWidth = 200;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);

            objColumnInfo.ColumnName = "TotalCostoPrevisto";
            objColumnInfo.ColumnCaption = "Total\nCosto\nPrevisto";
            objColumnInfo.MinWidth = 30;
            objColumnInfo.Width = 100;
            objColumnInfo.MaxWidth = 200;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);

            objColumnInfo.ColumnName = "UnidadesEjecutadas";
            objColumnInfo.ColumnCaption = "Unidades\nEjecutadas";
            objColumnInfo.MinWidth = 30;
            objColumnInfo.Width = 100;
            objColumnInfo.MaxWidth = 200;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);

            objColumnInfo.ColumnName = "CostoUnitarioReal";
            objColumnInfo.ColumnCaption = "Costo\nUnitario\nReal";
            objColumnInfo.MinWidth = 30;
            objColumnInfo.Width = 100;
            objColumnInfo.MaxWidth = 200;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);

            objColumnInfo.ColumnName = "TotalCostoReal";
            objColumnInfo.ColumnCaption = "Total\nCosto\nReal";
            objColumnInfo.MinWidth = 30;
            objColumnInfo.Width = 100;
            objColumnInfo.MaxWidth = 200;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);

            objColumnInfo.ColumnName = "Desviacion";
            objColumnInfo.ColumnCaption = "Desviación";
            objColumnInfo.MinWidth = 30;
            objColumnInfo.Width = 100;
            objColumnInfo.MaxWidth = 200;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);

            objColumnInfo.ColumnName = "DesviacionPorcentaje";
            objColumnInfo.ColumnCaption = "%\nDesviación";
            objColumnInfo.MinWidth = 30;
            objColumnInfo.Width = 100;
            objColumnInfo.MaxWidth = 200;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);

            objColumnInfo.ColumnName = "UnidadesPendEjecutar";
            objColumnInfo.ColumnCaption = "Unidades\nPendientes\nEjecutar";
            objColumnInfo.MinWidth = 30;
            objColumnInfo.Width = 100;
            objColumnInfo.MaxWidth = 250;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);

            objColumnInfo.ColumnName = "UnidadEjecutadasPorcentaje";
            objColumnInfo.ColumnCaption = "%\nUnidades\nEjecutadas";
            objColumnInfo.MinWidth = 30;
            objColumnInfo.Width = 100;
            objColumnInfo.MaxWidth = 200;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);

            // Y arrancamos ....
            objUltraGridManager.Autosave = false;
            objUltraGridManager.AvoidEditingKeys = true;
            objUltraGridManager.UseFixedAddRowFeature = false;
            objUltraGridManager.CoreAccess = GetCore();
            // Binds the container read in Load; CargaInformacion binds again right after.
            objUltraGridManager.SetSource(objDesviacionesCostosObraContainer);
            objUltraGridManager.Start();

            // AutoFasteamos para adecuar a las filas deseadas ...
            objUltraGridManager.Grid.DisplayLayout.Override.RowSizing = RowSizing.AutoFree;

            // Multi-line cells together with AutoFree row sizing let long texts wrap and the row
            // grow to hold them.
            foreach (UltraGridColumn objCol in objUltraGridManager.Grid.DisplayLayout.Bands[0].Columns)
            {
                objCol.CellMultiLine = DefaultableBoolean.True;
            }
        } //end-of-method

        /// <summary>
        /// Define las configuraciones iniciales para el formulario
        /// </summary>
        private void PropiedadesIniciales()
        {
            //Establecimiento de imágenes  
            objZalvovexButtonBuscarMedicionProduccion.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBuscarObra.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonActualizar.Appearance.Image = Imagenes.GetBotonRefrescar();
            objZalvovexButtonImprimir.Appearance.Image = Imagenes.GetBotonImprimir();

            // The description and budget boxes are display-only; the work code handlers fill them.
            objZalvovexTextEditorDenominacion.Enabled = false; 
            objZalvovexTextEditorDenominacion.Text = String.Empty;
            objZalvovexTextEditorCodigoPrespuesto.Enabled = false;
            objZalvovexTextEditorCodigoPrespuesto.Text = String.Empty;
            objZalvovexDateTimeEditorMedicionProduccion.Value = null;

            objZalvovexCurrencyEditorCostoPrevisto.Enabled = false;
            objZalvovexCurrencyEditorCostoReal.Enabled = false;
            objZalvovexCurrencyEditorDesviacion.Enabled = false;
            objZalvovexCurrencyEditorDesviacionPorcentale.Enabled = false;

            objZalvovexDateTimeEditorMedicionProduccion.Value = null;
            // Disabled, so the date only changes through the measurement search or by being
            // cleared in the work handlers.
            objZalvovexDateTimeEditorMedicionProduccion.Enabled = false;
        }

        /// <summary>
        /// Devuelve el código de presupuesto de la obra seleccionada
        /// </summary>
        private string TipoPresupuesto(string sCodigoObra)
        {
            // A null budget gives an empty code, which the callers treat as a work without budget.
            Presupuesto objPresupuesto = GetCore().readObraPres(sCodigoObra);
            if (objPresupuesto != null)
                return objPresupuesto.TPreCod;
            else
                return string.Empty;
        }

        /// <summary>
        /// Asigna a los totales los valores correspondientes
        /// </summary>
        private void Totales()
        {
            // Each total is a separate core call with the same filters and the same false
            // argument; the percentage total is also written on every printed row by getDataSets.
            objZalvovexCurrencyEditorCostoPrevisto.Value = GetCore().getTotalCostoPrevistoDesviacionesCostosObra(CodigoObra, TipoPresupuestoCodigo, MedicionProduccion, false);
            objZalvovexCurrencyEditorCostoReal.Value = GetCore().getTotalCostoRealDesviacionesCostosObra(CodigoObra, TipoPresupuestoCodigo, MedicionProduccion, false);
            objZalvovexCurrencyEditorDesviacion.Value = GetCore().getTotalDesviacionDesviacionesCostosObra(CodigoObra, TipoPresupuestoCodigo, MedicionProduccion, false);
            objZalvovexCurrencyEditorDesviacionPorcentale.Value = GetCore().getTotalDesviacionPorcentajeDesviacionesCostosObra(CodigoObra, TipoPresupuestoCodigo, MedicionProduccion, false);
        }

        #endregion Métodos
    }//end-of-class
}//end-of-namespace
