/*
 * Shows, for one construction work, how each item stands across the certification stages
 * (contract, earlier measurements, current measurement, to origin and pending) in a grid with
 * colour-coded header groups and five totals, and prints the same rows as a report. The user picks
 * a work by typing its code or through the search dialog, and IniciarFiltrosInternos then fills
 * the budget type, the latest certification measurement and its date. Generar validates the code,
 * reads the rows through the shared, lazily created ICore, rebinds the grid and refreshes the
 * totals. The CargaConsulta flag records whether the filters changed since the last Generar, and
 * Imprimir uses it to choose between a fresh read and the container already shown in the grid.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ORATHOR.MenuPrincipal;
using GarlaVan;
using IxraRex;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core;
using VelvoRia.LogicaNegocio;
using VelvoRia.Utils;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;
using VelvoRia.Core.PresupuestosObra;
using VelvoRia.Core.PresupuestosObra.Obras;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using ORATHOR.ModuloPresupuestosObra.ModuloInformesObra.Costos.DesviacionCostosObra;

using WelriTor;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

namespace ORATHOR.ModuloPresupuestosObra.ModuloInformesObra.EvolucionCertificacion
{
    public partial class EvolucionCertificacionesBoundForm : Zalvovex.WinForms.Util.FormKey, Zalvovex.WinForms.Util.IScreenId
    {
        #region Atributos

        /// <summary>
        /// Core access shared by every data call in the form; GetCore creates it on first use and
        /// returns the same instance afterwards.
        /// </summary>
        private ICore objCore;
        /// <summary>
        /// Wraps the grid for column setup and binding; it is built in the constructor, after
        /// InitializeComponent has created the grid it needs.
        /// </summary>
        private ZalvovexUltraGridManager objUltraGridManager;
        /// <summary>
        /// Rows currently bound to the grid; replaced by Load, by the Generar click and again
        /// inside CargaInformacion.
        /// </summary>
        private BusinessContainer<EvolucionCertificaciones> objEvolucionCertificacionesContainer;
        /// <summary>
        /// Report data that Imprimir builds either from the grid's container or from a fresh read.
        /// </summary>
        private DataSet objDataSet;
        /// <summary>
        /// True after a work is chosen (search dialog, or leaving the code box with a known code)
        /// and false after Generar, so it marks filters the grid does not yet show.
        /// </summary>
        private Boolean cargaConsulta;

        /// <summary>
        /// These three filters feed every read of rows and totals; they start empty and zero, so a
        /// Load without preset values reads with an empty code and measurement 0.
        /// </summary>
        private string codigoObra = string.Empty;
        private string tipoPresupuestoCodigo = string.Empty;
        private decimal medicionCertifiacion = 0;

        #region Atributos para apariencias de Grid 
        
        /// <summary>
        /// Header appearance for columns outside the five stage groups; each of the other five
        /// colours one group, and AparienciaGrid fills them all in.
        /// </summary>
        private Infragistics.Win.Appearance objAppearance = new Infragistics.Win.Appearance();
        private Infragistics.Win.Appearance objAppearanceTotalContrato = new Infragistics.Win.Appearance();
        private Infragistics.Win.Appearance objAppearanceMedicionesAnteriores = new Infragistics.Win.Appearance();
        private Infragistics.Win.Appearance objAppearanceMedicionActual = new Infragistics.Win.Appearance();
        private Infragistics.Win.Appearance objAppearanceAOrigen = new Infragistics.Win.Appearance();
        private Infragistics.Win.Appearance objAppearanceEjecutar = new Infragistics.Win.Appearance();



        #endregion

        #endregion

        #region Propiedades

        /// <summary>
        /// Public so the opener can set it; while it is true Imprimir re-reads data instead of
        /// printing the grid's rows.
        /// </summary>
        public bool CargaConsulta
        {
            get { return cargaConsulta; }
            set { cargaConsulta = value; }
        }
        
        /// <summary>
        /// Setting this before the form loads makes the Load read use it; Generar and
        /// CargarContainer later overwrite it from the code box.
        /// </summary>
        public string CodigoObra
        {
            get { return codigoObra; }
            set { codigoObra = value; }
        }

        /// <summary>
        /// Filled from the work's certification budget by IniciarFiltrosInternos, and from the
        /// budget box by CargarContainer.
        /// </summary>
        public string TipoPresupuestoCodigo
        {
            get { return tipoPresupuestoCodigo; }
            set { tipoPresupuestoCodigo = value; }
        }

        /// <summary>
        /// Third filter of every read; IniciarFiltrosInternos sets it to the latest measurement
        /// code, or 0 when the work has none.
        /// </summary>
        public decimal MedicionCertifiacion
        {
            get { return medicionCertifiacion; }
            set { medicionCertifiacion = value; }
        }


        #endregion

        #region Core

        /// <summary>
        /// Creates the core only when the field is still null, so every caller in this form shares
        /// one instance.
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
        /// Disposes the core if one was created; the field itself is left set.
        /// </summary>
        private void DisposeCore()
        {
            if (objCore != null)
            {
                objCore.Dispose();
            }
        }

        #endregion

        #region Constructores y destructores

        public EvolucionCertificacionesBoundForm()
        {
            // Controls must exist before the regional text pass and PropiedadesIniciales touch
            // them, and the grid manager below needs the grid created here.
            InitializeComponent();
            // Applies the language texts to the controls for the same screen id that setScreenId
            // uses.
            Regionalizar.recorrerControles(this, "1200252", DatosUser.Idioma);

            // Propiedades iniciales de los controles y del formulario
            PropiedadesIniciales();


            // Crear objeto para el tratamiento básico de los métodos del control UltraGridWin para añadir Columnas y asignar propiedades.
            objUltraGridManager = new ZalvovexUltraGridManager(objZalvovexWinGridEvolucionCertificaciones);

            // Runs last, so the screen id suffix is appended to the title left by the regional
            // pass.
            setScreenId();
        }

        #endregion

        #region Metodos eventos

        /// <summary>
        /// Reads with the filter values as they are when the form opens (empty unless the opener
        /// set the properties), builds the columns and binds that container, then colours the
        /// headers; AparienciaGrid must follow InitializeGrid because it walks the columns the grid
        /// has by then.
        /// </summary>
        private void EvolucionCertificacionesBoundForm_Load(object sender, EventArgs e)
        {
                // 1.-  Leemos los datos de la evolución de certificaciones
                objEvolucionCertificacionesContainer = GetCore().readEvolucionCertificaciones(CodigoObra, TipoPresupuestoCodigo, medicionCertifiacion);

                // 2.- Formato de presentación de campos del Ultragrid
                InitializeGrid();

                // 3.- La cabecera la pintamos con los colores correspondientes
                AparienciaGrid();
        }
        private void EvolucionCertificacionesBoundForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Passes this form to Loader.liberarForm as it closes; the close itself is not
            // cancelled here.
            VelvoRia.WinForms.MenuPrincipal.Loaders.Loader.liberarForm(this);
        }

        private void objZalvovexButtonBuscarObra_Click(object sender, EventArgs e)
        {
            // The using block disposes the search dialog when it closes, whatever the result.
            using (ObraSearchsBoundForm objFormObraSearchsBoundForm = new ObraSearchsBoundForm())
            {
                // Only an OK with a selected row changes the filters; a cancel leaves the code,
                // description and flag as they were.
                if (objFormObraSearchsBoundForm.ShowDialog() == DialogResult.OK && objFormObraSearchsBoundForm.getSelectedRow() != null)
                {
                    ObraOrathor selectedRowObraOrathor = objFormObraSearchsBoundForm.getSelectedRow();
                    objZalvovexTextEditorCodigo.Text = selectedRowObraOrathor.Codigo;
                    objZalvovexTextEditorDenominacion.Text = selectedRowObraOrathor.Descripcion;
                    // Must follow the code assignment, because it reads the code box to find the
                    // budget type, the latest measurement and its date.
                    IniciarFiltrosInternos();

                    errorProviderCodigoObra.SetError(objZalvovexTextEditorCodigo, "");
                    // Marks the grid as out of date with the new work, so Imprimir reads fresh
                    // data until Generar runs.
                    CargaConsulta = true;
                }
                
            } 
        }
        

        private void objZalvovexButtonActualizar_Click(object sender, EventArgs e)
        {
            try
            {
                bool bComprobar;
                // Validates the code box and, on success, also refreshes the description and
                // budget boxes from the work.
                bComprobar = ComprobacionesErrorProvider();

                if (bComprobar == true)
                {
                    // Trimmed copy of the code; CargaInformacion reads the box again through
                    // CargarContainer.
                    CodigoObra = objZalvovexTextEditorCodigo.Text.Trim();

                    // Starts the main menu's busy animation; it is stopped after the load below.
                    Animacion objForm = new Animacion(((IFormMenuPrincipal)ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal()).GetObjetoAnimacionActivo());
                    objForm.IniciarAnimacion();

                    Cursor.Current = Cursors.WaitCursor;

                    // This read uses the current fields; CargaInformacion then replaces the
                    // container with a read built from the text boxes.
                    objEvolucionCertificacionesContainer = GetCore().readEvolucionCertificaciones(CodigoObra, TipoPresupuestoCodigo, medicionCertifiacion);

                    //Carga los datos
                    CargaInformacion();

                    Cursor.Current = Cursors.Default;
                    objForm.DetenerAnimacion();
                    // The grid now matches the filters, so Imprimir can print the container it
                    // shows.
                    CargaConsulta = false;

                }
            }
            catch (BrariTorException exc)
            {
                // Errors from validation, reading or binding end here and are shown in the
                // exception form; both catch branches do the same.
                FormException formException = new FormException(exc);
                formException.ShowDialog();
            }
            catch (Exception exc)
            {
                FormException formException = new FormException(exc);
                formException.ShowDialog();
            }
        }

        private void objZalvovexButtonImprimir_Click(object sender, EventArgs e)
        {
            try
            {
                bool bComprobar;
                // Same validation as Generar, so printing also refreshes the description and
                // budget boxes.
                bComprobar = ComprobacionesErrorProvider();

                if (bComprobar == true)
                {
                    Animacion objForm = new Animacion(((IFormMenuPrincipal)ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal()).GetObjetoAnimacionActivo());
                    objForm.IniciarAnimacion();

                    Cursor.Current = Cursors.WaitCursor;

                    // With changed filters, CargarContainer reads rows for the values in the
                    // boxes; otherwise the report uses the rows already bound. For example, after
                    // picking a new work without pressing Generar, the report shows the new work
                    // while the grid still shows the old one.
                    if (CargaConsulta)
                    {
                        objDataSet = getDataSets(CargarContainer());
                    }
                    else
                    {
                        objDataSet = getDataSets(objEvolucionCertificacionesContainer);
                    }
                    

                    // getDataSets always adds exactly one table, so Tables[0] exists; an empty
                    // read gives zero rows and the message below.
                    if (objDataSet.Tables[0].Rows.Count > 0)
                    {
                        // The report dialog is modal and disposed by the using block when closed.
                        using (FormReporteEvolucionCertificaciones objFormReporteEvolucionCertificaciones = new FormReporteEvolucionCertificaciones(objDataSet, "Reporte Desviaciones de Costos de Obra"))
                        {
                            objFormReporteEvolucionCertificaciones.ShowDialog();
                        }
                    }
                    else
                    {
                        ZalvovexMessageBox.Show("No existen datos para el informe seleccionado", "Información", ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Info);
                    }

                    Cursor.Current = Cursors.Default;
                    objForm.DetenerAnimacion();
                }
            }
            catch (BrariTorException exc)
            {
                FormException formException = new FormException(exc);
                formException.ShowDialog();
            }
            catch (Exception exc)
            {
                FormException formException = new FormException(exc);
                formException.ShowDialog();
            }
        }

        
        private void objZalvovexTextEditorCodigo_Leave(object sender, EventArgs e)
        {
            // The empty check trims, so a code of only spaces counts as missing; the lookup below
            // uses the untrimmed text.
            if (!((string)objZalvovexTextEditorCodigo.Text.Trim()).Equals(string.Empty))
            {
                ObraOrathor selectedRowObrasRelacionadas2 = GetCore().readObraOrathor(objZalvovexTextEditorCodigo.Text);
                // A null result means no work has that code.
                if (selectedRowObrasRelacionadas2 != null)
                {
                    objZalvovexTextEditorDenominacion.Text = selectedRowObrasRelacionadas2.Descripcion;
                    // Refreshes budget type, latest measurement and date for the work just found.
                    IniciarFiltrosInternos();
                    // Marks the grid as stale, as the search button does.
                    CargaConsulta = true;
                }
                else
                {
                    // Clears every box derived from the previous work so no budget, measurement or
                    // date stays beside an unknown code; the filter fields and the flag keep their
                    // values.
                    objZalvovexTextEditorCodigoPrespuesto.Text = string.Empty;
                    objZalvovexTextEditorDenominacion.Text = string.Empty;
                    objZalvovexTextEditorCodigoPrespuesto.Text = string.Empty;
                    objZalvovexTextEditorMedicionCertificacion.Text = string.Empty;
                    objZalvovexDateTimeEditorFecha.Text = string.Empty;

                    errorProviderCodigoObra.SetError(objZalvovexTextEditorCodigo, "El código de obra seleccionado no existe");
                }
            }
            else
            {
                // An empty box only sets the error; the other boxes keep what they showed.
                errorProviderCodigoObra.SetError(objZalvovexTextEditorCodigo, "Debe ingresar codigo");
            }
        }

        #endregion

        #region Metodos privados

        /// <summary> 
        /// Asigna a las cabeceras de las columnas del grid la apariencia del grupo al que pertenecen
        /// (contrato, mediciones anteriores, medición actual, a origen y pendiente de ejecutar).
        /// </summary> 
        /// <date>Ceación: 03-06-2010</date>
        private void AparienciaGrid()
        {

            // Each group appearance blends from white to one colour; these colours equal the
            // legend swatches at the bottom of the form (201,251,83 is the first swatch, beside
            // "Total Contrato"), so changing one means changing the other to keep the legend true.
            objAppearanceTotalContrato.BackColor = System.Drawing.Color.White;
            objAppearanceTotalContrato.BackColor2 = System.Drawing.Color.FromArgb(201, 251, 83);
            objAppearanceTotalContrato.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            objAppearanceTotalContrato.TextHAlign = Infragistics.Win.HAlign.Center;

            objAppearanceMedicionesAnteriores.BackColor = System.Drawing.Color.White;
            objAppearanceMedicionesAnteriores.BackColor2 = System.Drawing.Color.FromArgb(67, 245, 192);
            objAppearanceMedicionesAnteriores.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            objAppearanceMedicionesAnteriores.TextHAlign = Infragistics.Win.HAlign.Center;

            objAppearanceMedicionActual.BackColor = System.Drawing.Color.White;
            objAppearanceMedicionActual.BackColor2 = System.Drawing.Color.FromArgb(243,146, 73);
            objAppearanceMedicionActual.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            objAppearanceMedicionActual.TextHAlign = Infragistics.Win.HAlign.Center;

            objAppearanceAOrigen.BackColor = System.Drawing.Color.White;
            objAppearanceAOrigen.BackColor2 = System.Drawing.Color.FromArgb(192, 0, 0);
            objAppearanceAOrigen.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            objAppearanceAOrigen.TextHAlign = Infragistics.Win.HAlign.Center;

            objAppearanceEjecutar.BackColor = System.Drawing.Color.White;
            objAppearanceEjecutar.BackColor2 = System.Drawing.Color.FromArgb(253, 242, 111);
            objAppearanceEjecutar.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            objAppearanceEjecutar.TextHAlign = Infragistics.Win.HAlign.Center;

            objAppearance.BackColor = System.Drawing.Color.DodgerBlue;
            objAppearance.BackColor2 = System.Drawing.Color.AliceBlue;
            objAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.HorizontalBump;
            objAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            
            // Only band 0 is walked; each column gets exactly one appearance, chosen by its key.
            foreach (UltraGridColumn ugcCol in objUltraGridManager.Grid.DisplayLayout.Bands[0].Columns)
            {
                // Keys must match the column names added in InitializeGrid and used in
                // getDataSets; a key not listed, such as Descripcion, gets the default blue
                // appearance.
                switch (ugcCol.Key.ToString())
                {
                    case "Cantidad":
                    case "PrecioVentaContrato":
                    case "ImporteVentaContrato":
                        ugcCol.Header.Appearance = objAppearanceTotalContrato;
                        break;

                    case "PorcentajeAnterior":
                    case "CantidadAnterior":
                    case "ImporteVentaAnterior":
                        ugcCol.Header.Appearance = objAppearanceMedicionesAnteriores;
                        break;

                    case "PorcentajeActual":
                    case "CantidadActual":
                    case "ImporteVentaActual":
                        ugcCol.Header.Appearance = objAppearanceMedicionActual;
                        break;

                    case "PorcentajeOrigen":
                    case "CantidadOrigen":
                    case "ImporteVentaOrigen":
                        ugcCol.Header.Appearance = objAppearanceAOrigen;
                        break;

                    case "PorcentajeEjecutar":
                    case "CantidadEjecutar":
                    case "ImporteVentaEjecutar":
                        ugcCol.Header.Appearance = objAppearanceEjecutar;
                        break;
                    default:
                        ugcCol.Header.Appearance = objAppearance;
                        break;
                }
                
                
            }
        }
        /// <summary>
        /// Inicia la carga de datos al container
        /// </summary>
        /// <date>Cración: 26/07/2012</date>
        private BusinessContainer<EvolucionCertificaciones> CargarContainer()
        {

            // The three filter fields are rewritten from the text boxes here, so Totales and later
            // reads use whatever the boxes show.
            CodigoObra = objZalvovexTextEditorCodigo.Text.Trim();
            TipoPresupuestoCodigo = objZalvovexTextEditorCodigoPrespuesto.Text.Trim();
            // The measurement box must hold a number: an empty box makes Convert.ToDecimal throw a
            // FormatException, which the click handlers catch and display.
            MedicionCertifiacion = Convert.ToDecimal(objZalvovexTextEditorMedicionCertificacion.Text.Trim());

            // Returns the container without binding it; CargaInformacion binds it, Imprimir only
            // prints it.
            BusinessContainer<EvolucionCertificaciones> objEvolucionCertificacionesContainerCarga = GetCore().readEvolucionCertificaciones(CodigoObra, TipoPresupuestoCodigo, MedicionCertifiacion);

            return objEvolucionCertificacionesContainerCarga;

        }
        


        /// <summary>
        /// Carga inicial de información en el Ultragrid
        /// Uso del delegado para la obtención de los datos necesarios en la carga del Ultragrid
        /// </summary>
        /// <date>Cración: 26/07/2012</date>
        private void CargaInformacion()
        {
            // Set on the manager before Start rebinds; InitializeGrid sets ColHeaderLines to 2 on
            // the band itself.
            objUltraGridManager.HeaderLines = 3;

            // Reading through CargarContainer keeps the bound rows and the totals on the same
            // filter values, since it updates the fields that Totales queries.
            objEvolucionCertificacionesContainer = CargarContainer();
            
            objUltraGridManager.SetSource(objEvolucionCertificacionesContainer);
            objUltraGridManager.CoreAccess = GetCore();
            // Start binds the new source; AparienciaGrid runs after it so it colours the columns
            // present once rebinding is done.
            objUltraGridManager.Start();
            
            // Must follow CargarContainer, which sets the fields these totals are read with.
            Totales();
            AparienciaGrid();
            // Clears any error icon left on the grid by an earlier run.
            errorProviderEvolucionCertificaciones.SetError(objZalvovexWinGridEvolucionCertificaciones, "");
            objZalvovexWinGridEvolucionCertificaciones.Refresh();

            objZalvovexWinGridEvolucionCertificaciones.DisplayLayout.Bands[0].Header.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;
        }
        /// <summary>
        /// Comprueba que esten bien asignados los datos del error Provider
        /// </summary>
        /// <date>Cración: 26/07/2012</date>
        private bool ComprobacionesErrorProvider()
        {
            // Starts valid and turns false on either failure below.
            bool bComprobar = true;
            // Exact comparison without trimming, so a code of spaces passes here and goes to the
            // lookup.
            if (objZalvovexTextEditorCodigo.Text.Equals(""))
            {
                errorProviderCodigoObra.SetError(objZalvovexTextEditorCodigo, "Debe ingresar codigo empresa");
                bComprobar = false;
            }
            else
            {
                // On success the description and budget type boxes are rewritten, but the
                // measurement and date boxes keep their last values.
                ObraOrathor readObraOrathor = GetCore().readObraOrathor(objZalvovexTextEditorCodigo.Text);
                if (readObraOrathor != null)
                {
                    objZalvovexTextEditorDenominacion.Text = readObraOrathor.Descripcion;
                    objZalvovexTextEditorCodigoPrespuesto.Text = TipoPresupuesto(objZalvovexTextEditorCodigo.Text);
                    errorProviderCodigoObra.SetError(objZalvovexTextEditorCodigo, "");
                }
                else
                {
                    errorProviderCodigoObra.SetError(objZalvovexTextEditorCodigo, "El código de obra seleccionado no existe");
                    bComprobar = false;
                }
            }
            return bComprobar;
        }

        /// <summary>
        /// Crea el dataSet correspondiente a la información contenida en el container pasado como parámetro.
        /// </summary>
        private DataSet getDataSets(BusinessContainer<EvolucionCertificaciones> objBusinessContainer)
        {

            // Receives the single sorted table built below.
            DataSet objDataSet = new DataSet();

            // The decimal columns use the same keys as the grid columns, so grid and report
            // describe the same fields.
            DataTable dtEvolucionCertificaciones = new DataTable("EvolucionCertificaciones");

            dtEvolucionCertificaciones.Columns.Add("Capitulo", typeof(string));
            dtEvolucionCertificaciones.Columns.Add("CapDescCont", typeof(string));
            dtEvolucionCertificaciones.Columns.Add("Item", typeof(string));
            dtEvolucionCertificaciones.Columns.Add("Descripcion", typeof(string));
            dtEvolucionCertificaciones.Columns.Add("UM", typeof(string));
            dtEvolucionCertificaciones.Columns.Add("Cantidad", typeof(decimal));
            dtEvolucionCertificaciones.Columns.Add("PrecioVentaContrato", typeof(decimal));
            dtEvolucionCertificaciones.Columns.Add("ImporteVentaContrato", typeof(decimal));

            dtEvolucionCertificaciones.Columns.Add("PorcentajeAnterior", typeof(decimal));
            dtEvolucionCertificaciones.Columns.Add("CantidadAnterior", typeof(decimal));
            dtEvolucionCertificaciones.Columns.Add("ImporteVentaAnterior", typeof(decimal));

            dtEvolucionCertificaciones.Columns.Add("PorcentajeActual", typeof(decimal));
            dtEvolucionCertificaciones.Columns.Add("CantidadActual", typeof(decimal));
            dtEvolucionCertificaciones.Columns.Add("ImporteVentaActual", typeof(decimal));

            dtEvolucionCertificaciones.Columns.Add("PorcentajeOrigen", typeof(decimal));
            dtEvolucionCertificaciones.Columns.Add("CantidadOrigen", typeof(decimal));
            dtEvolucionCertificaciones.Columns.Add("ImporteVentaOrigen", typeof(decimal));

            dtEvolucionCertificaciones.Columns.Add("PorcentajeEjecutar", typeof(decimal));
            dtEvolucionCertificaciones.Columns.Add("CantidadEjecutar", typeof(decimal));
            dtEvolucionCertificaciones.Columns.Add("ImporteVentaEjecutar", typeof(decimal));

            dtEvolucionCertificaciones.Columns.Add("Obra", typeof(string));
            dtEvolucionCertificaciones.Columns.Add("CodigoPrespuesto", typeof(string));
            dtEvolucionCertificaciones.Columns.Add("MedicionCertificacion", typeof(string));
            dtEvolucionCertificaciones.Columns.Add("Fecha", typeof(DateTime));


            DataRow newRow;

            // Each container item becomes one row; an empty container gives a table with all
            // columns and no rows.
            foreach (EvolucionCertificaciones objEvolucionCertificaciones in objBusinessContainer)
            {

                newRow = dtEvolucionCertificaciones.NewRow();

                // Columns allow DBNull by default, so adding the row before its values are set is
                // accepted.
                dtEvolucionCertificaciones.Rows.Add(newRow);


                newRow["Capitulo"] = objEvolucionCertificaciones.Capitulo;

                newRow["CapDescCont"] = objEvolucionCertificaciones.CapDescCont;

                newRow["Item"] = objEvolucionCertificaciones.Item;

                newRow["Descripcion"] = objEvolucionCertificaciones.Descripcion;

                newRow["UM"] = objEvolucionCertificaciones.UM;

                newRow["Cantidad"] = objEvolucionCertificaciones.Cantidad.ToString("N");

                newRow["PrecioVentaContrato"] = objEvolucionCertificaciones.PrecioVentaContrato.ToString("N2");

                newRow["ImporteVentaContrato"] = objEvolucionCertificaciones.ImporteVentaContrato.ToString("N");

                newRow["PorcentajeAnterior"] = objEvolucionCertificaciones.PorcentajeAnterior.ToString("N2");

                newRow["CantidadAnterior"] = objEvolucionCertificaciones.CantidadAnterior.ToString("N");

                newRow["ImporteVentaAnterior"] = objEvolucionCertificaciones.ImporteVentaAnterior.ToString("N2");

                newRow["PorcentajeActual"] = objEvolucionCertificaciones.PorcentajeActual.ToString("N2");

                newRow["CantidadActual"] = objEvolucionCertificaciones.CantidadActual.ToString("N");

                newRow["ImporteVentaActual"] = objEvolucionCertificaciones.ImporteVentaActual.ToString("N2");

                newRow["PorcentajeOrigen"] = objEvolucionCertificaciones.PorcentajeOrigen.ToString("N2");

                newRow["CantidadOrigen"] = objEvolucionCertificaciones.CantidadOrigen.ToString("N");

                newRow["ImporteVentaOrigen"] = objEvolucionCertificaciones.ImporteVentaOrigen.ToString("N2");

                newRow["PorcentajeEjecutar"] = objEvolucionCertificaciones.PorcentajeEjecutar.ToString("N2");

                newRow["CantidadEjecutar"] = objEvolucionCertificaciones.CantidadEjecutar.ToString("N");

                newRow["ImporteVentaEjecutar"] = objEvolucionCertificaciones.ImporteVentaEjecutar.ToString("N2");

                // Header fields come from the filter boxes and repeat on every row; code 00012
                // with name Puente gives "00012 - Puente".
                newRow["Obra"] = objZalvovexTextEditorCodigo.Text + " - " + objZalvovexTextEditorDenominacion.Text;

                newRow["CodigoPrespuesto"] = objZalvovexTextEditorCodigoPrespuesto.Text;

                newRow["MedicionCertificacion"] = objZalvovexTextEditorMedicionCertificacion.Text;

                // The date is taken from the date editor for each row, the same value every time.
                newRow["Fecha"] = Convert.ToDateTime(objZalvovexDateTimeEditorFecha.Value.ToString());

           }

            // Item is a string column, so the sort is textual: "10" comes before "9".
            DataView dataView = dtEvolucionCertificaciones.DefaultView;
            dataView.Sort = "Item";

            // Clone copies only the schema; rows are then copied in view order so the report table
            // comes out sorted.
            DataTable newTable = dtEvolucionCertificaciones.Clone();
            foreach (DataRowView rowView in dataView)
            {

                DataRow row = newTable.NewRow();

                newTable.Rows.Add(row);

                foreach (DataColumn column in dtEvolucionCertificaciones.Columns)
                {

                    // No caption was set, so each caption equals its column name and works as the
                    // key in both tables.
                    row[column.Caption.ToString()] = rowView[column.Caption.ToString()];

                }
            }

            objDataSet.Tables.Add(newTable);

            return objDataSet;
        } 
        /// <summary>
        /// Iniciamos los parámetros de Tipo de presupuesto y Medición de certificación
        /// </summary>
        /// <date>Cración: 26/07/2012</date>
        private void IniciarFiltrosInternos()
        {
            // Order matters: the budget box must be filled before the two reads below, which take
            // it as their second argument.
            TipoPresupuestoCodigo = TipoPresupuesto(objZalvovexTextEditorCodigo.Text);

            objZalvovexTextEditorCodigoPrespuesto.Text = TipoPresupuestoCodigo;

            //Buscamos la última medición de certificación
            VelvoRia.Core.PresupuestosObra.Mediciones.MedicionCertificacion objUltimaMedicion = GetCore().getUltimaMedicionCertificacionCabecera(objZalvovexTextEditorCodigo.Text, objZalvovexTextEditorCodigoPrespuesto.Text);
            // A work without a previous measurement gives code 0, which the date read below also
            // receives.
            MedicionCertifiacion = (objUltimaMedicion != null) ? objUltimaMedicion.Codigo : 0;
            objZalvovexTextEditorMedicionCertificacion.Text = MedicionCertifiacion.ToString();

            //Buscamos la fecha correspondiente a esa medición
            DateTime readMedicionCertificacionCabecera = GetCore().readMedicionCertificacionCabecera(objZalvovexTextEditorCodigo.Text, objZalvovexTextEditorCodigoPrespuesto.Text, Convert.ToInt32(MedicionCertifiacion)).Fecha;
            // A date not after DateUtil.MinValue counts as no date; the editor then shows
            // 01/01/1753, which parses the same whether the culture puts the day or the month
            // first.
            if (readMedicionCertificacionCabecera > DateUtil.MinValue)
            {
                objZalvovexDateTimeEditorFecha.Value = readMedicionCertificacionCabecera;
            }
            else
                objZalvovexDateTimeEditorFecha.Value = Convert.ToDateTime("01/01/1753");
        }
        /// <summary>
        /// Método que nos permite iniciar los parámetros necesarios en el error provider del formulario
        /// y las columnas del grid
        /// </summary>
        /// <date>Cración: 26/07/2012</date>
        private void InitializeGrid()
        {

            // Places the grid's error icon at its top right with two pixels of padding.
            errorProviderEvolucionCertificaciones.SetIconAlignment(objZalvovexWinGridEvolucionCertificaciones, ErrorIconAlignment.TopRight);
            errorProviderEvolucionCertificaciones.SetIconPadding(objZalvovexWinGridEvolucionCertificaciones, 2);

            ZalvovexUltraGridManager.StructColumnInfo objStructColumnInfo;
            // One column description is reused for every column, so settings not reassigned carry
            // over: ReadOnly stays true after the first three columns, Center alignment from
            // Capitulo also applies to Descripcion and UM, and Currency with Right alignment set
            // at Cantidad applies to every numeric column after it.
            objStructColumnInfo = new ZalvovexUltraGridManager.StructColumnInfo();
            
            // Two header lines let captions with "\n", such as "Importe\nVenta", show on two rows.
            objUltraGridManager.Grid.DisplayLayout.Bands[0].ColHeaderLines = 2;
            
            // Every column below is added to the band with this name.
            objStructColumnInfo.BandName = "EvolucionCertificaciones";

            objStructColumnInfo.ColHAlignment = ColHAlignment.Left;
            objStructColumnInfo.AllowFiltering = true;
            objStructColumnInfo.AllowGrouping = true;
            objStructColumnInfo.AllowSummary = AllowRowSummaries.True;

            objStructColumnInfo.ColumnName = "Capitulo";
            objStructColumnInfo.ColumnCaption = "Capítulo";
            objStructColumnInfo.ReadOnly = true;
            objStructColumnInfo.MinWidth = 30;
            objStructColumnInfo.Width = 100;
            objStructColumnInfo.MaxWidth = 200; 
            objStructColumnInfo.ColHAlignment = ColHAlignment.Center;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);
            
            objStructColumnInfo.ColumnName = "CapDescCont";
            objStructColumnInfo.ColumnCaption = "Cap.Desc.Cont.";
            objStructColumnInfo.ReadOnly = true;
            objStructColumnInfo.MinWidth = 30;
            objStructColumnInfo.Width = 180;
            objStructColumnInfo.MaxWidth = 200; 
            objStructColumnInfo.ColHAlignment = ColHAlignment.Center;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "Item";
            objStructColumnInfo.ColumnCaption = "Item";
            objStructColumnInfo.ReadOnly = true;
            objStructColumnInfo.MinWidth = 30;
            objStructColumnInfo.Width = 120;
            objStructColumnInfo.MaxWidth = 200;
            objStructColumnInfo.ColHAlignment = ColHAlignment.Center;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "Descripcion";
            objStructColumnInfo.ColumnCaption = "Descripción";
            objStructColumnInfo.MinWidth = 30; 
            objStructColumnInfo.Width = 350;
            objStructColumnInfo.MaxWidth = 450;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "UM";
            objStructColumnInfo.ColumnCaption = "U.M.";
            objStructColumnInfo.MinWidth = 30;
            objStructColumnInfo.Width = 60; 
            objStructColumnInfo.MaxWidth = 200; 
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "Cantidad";
            objStructColumnInfo.ColumnCaption = "Cantidad";
            objStructColumnInfo.MinWidth = 30;
            objStructColumnInfo.Width = 100;
            objStructColumnInfo.MaxWidth = 200;
            objStructColumnInfo.Currency = true;
            objStructColumnInfo.ColHAlignment = ColHAlignment.Right;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "PrecioVentaContrato";
            objStructColumnInfo.ColumnCaption = "Precio\nVenta";
            objStructColumnInfo.MinWidth = 30;
            objStructColumnInfo.Width = 100;
            objStructColumnInfo.MaxWidth = 200;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "ImporteVentaContrato";
            objStructColumnInfo.ColumnCaption = "Importe\nVenta";
            objStructColumnInfo.MinWidth = 30;
            objStructColumnInfo.Width = 100;
            objStructColumnInfo.MaxWidth = 200;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            // Captions repeat across the groups ("%", "Cantidad", "Importe\nVenta"); only the
            // header colour from AparienciaGrid tells the groups apart.
            objStructColumnInfo.ColumnName = "PorcentajeAnterior";
            objStructColumnInfo.ColumnCaption = "%";
            objStructColumnInfo.MinWidth = 30;
            objStructColumnInfo.Width = 100;
            objStructColumnInfo.MaxWidth = 200;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "CantidadAnterior";
            objStructColumnInfo.ColumnCaption = "Cantidad";
            objStructColumnInfo.MinWidth = 30;
            objStructColumnInfo.Width = 100;
            objStructColumnInfo.MaxWidth = 200;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "ImporteVentaAnterior";
            objStructColumnInfo.ColumnCaption = "Importe\nVenta";
            objStructColumnInfo.MinWidth = 30;
            objStructColumnInfo.Width = 100;
            objStructColumnInfo.MaxWidth = 200;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "PorcentajeActual";
            objStructColumnInfo.ColumnCaption = "%";
            objStructColumnInfo.MinWidth = 30;
            objStructColumnInfo.Width = 100;
            objStructColumnInfo.MaxWidth = 200;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "CantidadActual";
            objStructColumnInfo.ColumnCaption = "Cantidad";
            objStructColumnInfo.MinWidth = 30;
            objStructColumnInfo.Width = 100;
            objStructColumnInfo.MaxWidth = 200;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "ImporteVentaActual";
            objStructColumnInfo.ColumnCaption = "Importe\nVenta";
            objStructColumnInfo.MinWidth = 30;
            objStructColumnInfo.Width = 100;
            objStructColumnInfo.MaxWidth = 200;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "PorcentajeOrigen";
            objStructColumnInfo.ColumnCaption = "%";
            objStructColumnInfo.MinWidth = 30;
            objStructColumnInfo.Width = 100;
            objStructColumnInfo.MaxWidth = 200;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "CantidadOrigen";
            objStructColumnInfo.ColumnCaption = "Cantidad";
            objStructColumnInfo.MinWidth = 30;
            objStructColumnInfo.Width = 100;
            objStructColumnInfo.MaxWidth = 200;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "ImporteVentaOrigen";
            objStructColumnInfo.ColumnCaption = "Importe\nVenta";
            objStructColumnInfo.MinWidth = 30;
            objStructColumnInfo.Width = 100;
            objStructColumnInfo.MaxWidth = 200;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "PorcentajeEjecutar";
            objStructColumnInfo.ColumnCaption = "% ";
            objStructColumnInfo.MinWidth = 30;
            objStructColumnInfo.Width = 100;
            objStructColumnInfo.MaxWidth = 200;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "CantidadEjecutar";
            objStructColumnInfo.ColumnCaption = "Cantidad";
            objStructColumnInfo.MinWidth = 30;
            objStructColumnInfo.Width = 100;
            objStructColumnInfo.MaxWidth = 200;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "ImporteVentaEjecutar";
            objStructColumnInfo.ColumnCaption = "Importe\nVenta";
            objStructColumnInfo.MinWidth = 30;
            objStructColumnInfo.Width = 100;
            objStructColumnInfo.MaxWidth = 200;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            // These options are set before SetSource and Start so the binding begins with them in
            // place.
            objUltraGridManager.Autosave = false;

            objUltraGridManager.AvoidEditingKeys = true;

            objUltraGridManager.UseFixedAddRowFeature = false;

            objUltraGridManager.CoreAccess = GetCore();
            // Binds the container read by Load; Generar later rebinds through CargaInformacion.
            objUltraGridManager.SetSource(objEvolucionCertificacionesContainer);
            objUltraGridManager.Start();

            
        }
        /// <summary>
        /// EL Mtodo asigna imagenes a los controles y limpia los datos.
        /// </summary>
        /// <date>Cración: 04/06/2010</date>
        private void PropiedadesIniciales()
        {
            // Button images are set in code, not in the designer.
            objZalvovexButtonBuscarObra.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonActualizar.Appearance.Image = Imagenes.GetBotonRefrescar();
            objZalvovexButtonImprimir.Appearance.Image = Imagenes.GetBotonImprimir();

            // Derived boxes are disabled so the user only types the work code;
            // IniciarFiltrosInternos and ComprobacionesErrorProvider fill them.
            objZalvovexTextEditorDenominacion.Enabled = false;
            objZalvovexTextEditorDenominacion.Text = string.Empty;

            objZalvovexTextEditorCodigoPrespuesto.Enabled = false;

            objZalvovexTextEditorMedicionCertificacion.Text = string.Empty;
            objZalvovexTextEditorMedicionCertificacion.Enabled = false;

            objZalvovexTextEditorCodigoPrespuesto.Text = string.Empty;
            // No date until a work is chosen.
            objZalvovexDateTimeEditorFecha.Value = null;
            objZalvovexDateTimeEditorFecha.Enabled = false;

            // The five totals are output only, filled by Totales.
            objZalvovexCurrencyTotalContrato.Enabled = false;
            objZalvovexCurrencyEditorMedAnteriores.Enabled = false;
            objZalvovexCurrencyEditorMedActual.Enabled = false;
            objZalvovexCurrencyEditorMedOrigen.Enabled = false;
            objZalvovexCurrencyEditorMedEjecutar.Enabled = false;


            objZalvovexDateTimeEditorFecha.Enabled = false;

        }

        /// <summary>
        /// Los totales se rellenan con los métodos del core que llaman al delegado.
        /// </summary>
        /// <date>Cración: 04/06/2010</date>
        private void Totales()
        {
            // Each total is read with the same three filters and false as the last argument, so
            // this must run after the fields are set from the boxes.
            objZalvovexCurrencyTotalContrato.Value = GetCore().getImporteVentaTotalContrato(CodigoObra, TipoPresupuestoCodigo, medicionCertifiacion, false);
            objZalvovexCurrencyEditorMedAnteriores.Value = GetCore().getImporteVentaMedicionesAnteriores(CodigoObra, TipoPresupuestoCodigo, medicionCertifiacion, false);
            objZalvovexCurrencyEditorMedActual.Value = GetCore().getImporteVentaMedicionActual(CodigoObra, TipoPresupuestoCodigo, medicionCertifiacion, false);
            objZalvovexCurrencyEditorMedOrigen.Value = GetCore().getImporteVentaAOrigen(CodigoObra, TipoPresupuestoCodigo, medicionCertifiacion, false);
            objZalvovexCurrencyEditorMedEjecutar.Value = GetCore().getImporteVentaPorejecutar(CodigoObra, TipoPresupuestoCodigo, medicionCertifiacion, false);
       }

        /// <summary>
        /// El método lee el Presupuesto de certificación de la obra
        /// y devuelve el tipo de Presupuesto que contiene el objeto.
        /// </summary>
        private string TipoPresupuesto(string sCodigoObra)
        {
            // A null result means the work has no certification budget, and the budget type
            // becomes empty.
            Presupuesto objSSPRElemenTipado = GetCore().readObraPresCertificacion(sCodigoObra);
            if (objSSPRElemenTipado != null)
            {
                return objSSPRElemenTipado.TPreCod;
            }
            else
                return string.Empty;
        }
                
        #endregion

        #region IScreenId Members

        public void setScreenId()
        {
            //Identificador de pantalla para Gestión de Usuarios
            ScreenId objScreenId = new ScreenId("12", "1200252");
            // Appends the screen id's text to the current title.
            this.Text = this.Text + objScreenId;
        }

        #endregion
    }
}
