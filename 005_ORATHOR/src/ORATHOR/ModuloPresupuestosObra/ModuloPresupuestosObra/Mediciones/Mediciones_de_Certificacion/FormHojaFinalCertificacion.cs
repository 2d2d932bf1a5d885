using System;
using Zalvovex.WinForms.Util;
using VelvoRia.Core;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Searchs.Implementations.Comunes;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.PresupuestosObra.Mediciones;
using System.Collections.Generic;
using WelriTor;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using System.Windows.Forms;
using Zalvovex.Interfaces.Util;
using Zalvovex.BusinessUtils;

namespace Orathor.ModuloPresupuestosObra.ModuloPresupuestosObra.Mediciones.Mediciones_de_Certificacion
{

    /// <summary>
    /// Formulario de definición de la hoja final de la certificación.
    /// </summary>
    public class FormHojaFinalCertificacion : FormKey, IScreenId
    {
        #region Campos y Propiedades

        /// <summary>
        /// Column keys of the grid band; they are used both to build the columns and, in the edit
        /// handlers, to tell which cell was just left.
        /// </summary>
        private const string COL_LINEA = "Linea";
        private const string COL_LITERAL = "Literal";
        private const string COL_OPERACION = "Operacion";
        private const string COL_LINEA1 = "Linea1";
        private const string COL_PORCENTAJE = "Porcentaje";
        private const string COL_LINEA2 = "Linea2";
        private const string COL_TOTAL = "Total";

        /// <summary>
        /// Values stored in a row's Operacion and offered in its combo. The mano alzada symbol
        /// marks a row whose total is typed rather than computed from other lines, and every new
        /// line starts with it.
        /// </summary>
        private const string OPERACION_PORCENTAJE = "%";
        private const string OPERACION_RESTA = "-";
        private const string OPERACION_SUMA = "+";
        private const string OPERACION_PRODUCTO = "*";
        private const string OPERACION_COCIENTE = "/";
        private const string OPERACION_MANO_ALZADA = "|";

        //Constructor
        private string sObra;
        private string sPresupuesto;
        /// <summary>
        /// sObra, sPresupuesto and iCertificacion together key every read, delete and write of the
        /// sheet and its header. iPresicion is the number of decimals for computed totals, the
        /// Total column and the amount masks.
        /// </summary>
        private int iCertificacion;
        private int iPresicion;

        //Instanciación de clases del Core.
        private ICore core;
        /// <summary>
        /// Replaced by a new manager on every loadGrid call, which also happens after a deletion.
        /// </summary>
        private ZalvovexUltraGridManager objGrdMgr;
        /// <summary>
        /// Certification header read by loadTotales; saveTotales and the notes button write into
        /// this object, so both depend on loadTotales having found it.
        /// </summary>
        private MedicionCertificacion objMedCerti;
        /// <summary>
        /// Rows shown in the grid; saveTotales persists exactly this list after deleting the stored
        /// one.
        /// </summary>
        private BusinessContainer<HojaFinalCertificacion> objContainer;
        private Dictionary<int, decimal> diccTotales;

        //Controles del formulario.
        private System.ComponentModel.IContainer components;
        private ZalvovexGroupBox objZalvovexGroupBox_presupuesto;
        private ZalvovexNumericEditor objZalvovexNumericEditor_total;
        private ZalvovexNumericEditor objZalvovexNumericEditor_importe;
        private ZalvovexNumericEditor objZalvovexNumericEditor_base;
        private ZalvovexTextEditor objZalvovexTextEditor_descPorcentaje;
        private ZalvovexButton objZalvovexButton_searchPorcentaje;
        private ZalvovexLabel zalvovexLabel1;
        private ZalvovexNumericEditor objZalvovexNumericEditor_linea;
        private ZalvovexTextEditor objZalvovexTextEditor_literalIVA;
        private ZalvovexLabel objZalvovexLabel_porcentaje;
        private ZalvovexLabel objZalvovexLabel_importe;
        private ZalvovexLabel objZalvovexLabel_base;
        private ZalvovexLabel objZalvovexLabel_linea;
        private ZalvovexLabel objZalvovexLabel_literal;
        private ZalvovexGroupBox zalvovexGroupBox2;
        private ZalvovexButton objZalvovexButton_Cancelar;
        private ZalvovexButton objZalvovexButton_Aceptar;
        private ZalvovexGroupBox zalvovexGroupBox1;
        private ZalvovexButton objZalvovexButton_nuevaLinea;
        private ZalvovexWinGrid objZalvovexWinGrid_presupuesto;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private ZalvovexTextEditor objZalvovexNumericEditor_codIVA;
        private ZalvovexButton objZalvovexButton_Observaciones;
        private ZalvovexMaskedEdit objZalvovexNumericEditor_porcentaje;

        //Validar datos.
        private bool bIvaOK = true;
        /// <summary>
        /// Set by the VAT code checks and by recalcularTotalPresupuesto; while either flag is
        /// false, saveTotales writes nothing and shows no message.
        /// </summary>
        private bool bLineaOK = true;

        #endregion

        #region Inicialización

        //Constructor
        public FormHojaFinalCertificacion(string sObra, string sPresupuesto, int iCertificacion, int iPresicion)
        {
            InitializeComponent();

            // Walks the form's controls, so it has to run after InitializeComponent has created
            // them.
            Regionalizar.recorrerControles(this);

            this.sObra = sObra;
            this.sPresupuesto = sPresupuesto;
            this.iCertificacion = iCertificacion;
            this.iPresicion = iPresicion;
            // Filled later by loadTotales and nuevaLinea; it stays empty until the Load handler
            // runs.
            this.diccTotales = new Dictionary<int, decimal>();

        }

        /// <summary>
        /// Instancia del core.
        /// </summary>
        /// <returns></returns>
        private ICore getCore()
        {
            // Created on first use and reused by every later call, so all reads and writes of the
            // form go through one core instance.
            if (this.core == null)
            {
                core = CoreFactory.createCore();
            }
            return this.core;
        }

        /// <summary>
        /// Cargas los datos en la malla.
        /// </summary>
        private void loadGrid()
        {
            try
            {
                //Instanciamos la clase de gestión de grids.
                objGrdMgr = new ZalvovexUltraGridManager(this.objZalvovexWinGrid_presupuesto);
                // loadGrid runs again after a deletion, and the columns are cleared before being
                // defined once more.
                this.objGrdMgr.ClearColumns();
                this.objGrdMgr.CoreAccess = getCore();
                this.objGrdMgr.DeleteEnabled = false;
                // The same infoCol is reused for every column, and each field keeps its last value
                // until changed. Later columns therefore inherit alignment, filtering, width and
                // the rest unless they reset them, as is done below for ValueList and Decimal.
                ZalvovexUltraGridManager.StructColumnInfo infoCol = new ZalvovexUltraGridManager.StructColumnInfo();
                infoCol.BandName = "HojaFinalCertificacion";
                infoCol.ColumnName = COL_LINEA;
                infoCol.ColumnCaption = "Línea";
                infoCol.ColHAlignment = ColHAlignment.Center;
                infoCol.Width = 40;
                infoCol.Fixed = true;
                infoCol.AllowFiltering = true;
                infoCol.ReadOnly = true;
                // Line is the read-only key column; row numbers are assigned by nuevaLinea and
                // never typed.
                infoCol.IsKeyColumn = true;
                this.objGrdMgr.AddVisibleColumn(infoCol);

                // Key, fixed and read-only are switched off here so that no later column inherits
                // them.
                infoCol.ReadOnly = false;
                infoCol.IsKeyColumn = false;
                infoCol.Fixed = false;
                infoCol.ColumnName = COL_LITERAL;
                infoCol.ColumnCaption = COL_LITERAL;
                infoCol.ColHAlignment = ColHAlignment.Left;
                infoCol.Width = 200;
                infoCol.AllowFiltering = true;
                this.objGrdMgr.AddVisibleColumn(infoCol);

                infoCol.ColumnName = COL_OPERACION;
                infoCol.ColumnCaption = "Operación";
                infoCol.ColHAlignment = ColHAlignment.Left;
                infoCol.Width = 90;
                //SI ES COMBO
                Infragistics.Win.ValueList valList = new ValueList();
                valList.ValueListItems.Add(OPERACION_SUMA, OPERACION_SUMA);
                valList.ValueListItems.Add(OPERACION_RESTA, OPERACION_RESTA);
                valList.ValueListItems.Add(OPERACION_PRODUCTO, OPERACION_PRODUCTO);
                valList.ValueListItems.Add(OPERACION_COCIENTE, OPERACION_COCIENTE);
                valList.ValueListItems.Add(OPERACION_PORCENTAJE, OPERACION_PORCENTAJE);
                valList.ValueListItems.Add(OPERACION_MANO_ALZADA, OPERACION_MANO_ALZADA);
                infoCol.ValueList = valList;
                this.objGrdMgr.AddVisibleColumn(infoCol);

                infoCol.ColumnName = COL_LINEA1;
                infoCol.ColumnCaption = "Línea 1";
                infoCol.ColHAlignment = ColHAlignment.Center;
                infoCol.Width = 80;
                // Cleared so that Línea 1 and the columns after it do not inherit the operation
                // combo.
                infoCol.ValueList = null;
                this.objGrdMgr.AddVisibleColumn(infoCol);

                infoCol.ColumnName = COL_PORCENTAJE;
                infoCol.ColumnCaption = "%";
                infoCol.Decimal = true;
                // The percentage column shows six decimals, regardless of iPresicion.
                infoCol.Precision = 6;
                infoCol.Width = 70;
                this.objGrdMgr.AddVisibleColumn(infoCol);

                infoCol.ColumnName = COL_LINEA2;
                infoCol.ColumnCaption = "Línea 2";
                infoCol.ColHAlignment = ColHAlignment.Center;
                // The Decimal setting made for the percentage column is switched back off for
                // Línea 2.
                infoCol.Decimal = false;
                infoCol.Width = 80;
                this.objGrdMgr.AddVisibleColumn(infoCol);

                infoCol.ColumnName = COL_TOTAL;
                infoCol.ColumnCaption = COL_TOTAL;
                infoCol.ColHAlignment = ColHAlignment.Center;
                infoCol.Width = 120;
                infoCol.Decimal = true;
                // The Total column uses the same precision that recalcularTotales rounds to.
                infoCol.Precision = iPresicion;
                this.objGrdMgr.AddVisibleColumn(infoCol);


                this.objGrdMgr.CoreAccess = getCore();
                this.objGrdMgr.UseLocking = false;
                // Autosave is off; in this form the sheet reaches storage through saveTotales,
                // which calls deleteHojaFinalCertificacion and writeHojaFinalCertificacion.
                this.objGrdMgr.Autosave = false;
                this.objGrdMgr.UseFixedAddRowFeature = false;
                this.objGrdMgr.SupportDataErrorInfo = SupportDataErrorInfo.RowsOnly;
                // This container becomes the single source for the grid, for the line totals and
                // for the save.
                this.objContainer = getCore().readHojaFinalCertificacion(sObra, sPresupuesto, iCertificacion);
                this.objGrdMgr.SetSource(this.objContainer);
                this.objGrdMgr.Start();
            }
            catch (Exception e)
            {
                // Failures are shown in a FormException window, and the Load handler goes on with
                // its next step.
                new FormException(e).Show();
            }

        }

        /// <summary>
        /// Cargar los totales por lineas que se van a certificar
        /// </summary>
        private void loadTotales()
        {
            VelvoRia.Core.Comunes.TipoIva tipIva;
            try
            {
                

                this.formatoTotales();

                this.diccTotales.Add(1, this.objContainer[0].Total);
                // If no header is found, the VAT editors keep their designer values and
                // objMedCerti stays null.
                if ((this.objMedCerti = getCore().readMedicionCertificacionCabecera(sObra, sPresupuesto, iCertificacion)) != null)
                {
                    this.objZalvovexTextEditor_literalIVA.Text = this.objMedCerti.IVA;
                   
                    this.objZalvovexNumericEditor_codIVA.Text = this.objMedCerti.IvaCodigo;
                    this.objZalvovexNumericEditor_porcentaje.Value = this.objMedCerti.PorcentajeIVA;
                  
                    // LineaIVA is the sheet line whose total becomes the VAT base in
                    // recalcularTotalPresupuesto.
                    this.objZalvovexNumericEditor_linea.Value = this.objMedCerti.LineaIVA;
                    this.objZalvovexNumericEditor_base.Value = this.objMedCerti.ImporteIVABase;
                    this.objZalvovexNumericEditor_importe.Value = this.objMedCerti.IVATotal;

                    tipIva = getCore().createTipoIva();
                    // The object from createTipoIva is replaced at once by the read; the
                    // description comes from the IVA type stored in the header, if it has one.
                    tipIva = getCore().readTipoIva(objMedCerti.IvaCodigo);
                    if (tipIva != null)
                        this.objZalvovexTextEditor_descPorcentaje.Text = tipIva.Descripcion;
                }
            }
            catch (System.Exception ex)
            {
                // Errors are shown rather than rethrown, so the Load handler carries on with the
                // recalculation.
                FormException formExc = new FormException(ex);
                formExc.Show();
            }
        }

        /// <summary>
        /// Asigna el formato de los editores relacionados con el importe.
        /// </summary>
        private void formatoTotales()
        {
            // Builds each mask from iPresicion and replaces the designer's two-decimal masks; with
            // iPresicion 3 each mask becomes {double:-9.3:c}.
            this.objZalvovexNumericEditor_base.MaskInput = "{double:-9." + iPresicion + ":c}";
            this.objZalvovexNumericEditor_importe.MaskInput = "{double:-9." + iPresicion + ":c}";
            this.objZalvovexNumericEditor_total.MaskInput = "{double:-9." + iPresicion + ":c}";
           
        }

        /// <summary>
        /// Guardamos los totales por lineas en la certificación.
        /// </summary>
        private void saveTotales()
        {
            try
            {
                // Both flags must be true; otherwise the method returns without writing the header
                // or the lines.
                if (this.bIvaOK && this.bLineaOK)
                {
                    // Stores the highest line number among all rows in the container.
                    this.objMedCerti.UltimaLineaSubfile = this.getMaximoNumLinea();
                    this.objMedCerti.IVA = objZalvovexTextEditor_literalIVA.Text.Trim();
                    this.objMedCerti.PorcentajeIVA = Convert.ToDecimal(this.objZalvovexNumericEditor_porcentaje.Value);
                    this.objMedCerti.IvaCodigo = objZalvovexNumericEditor_codIVA.Text;
                    this.objMedCerti.LineaIVA = Convert.ToInt32(this.objZalvovexNumericEditor_linea.Value);
                    // Base and VAT amount are stored rounded to two decimals, halves away from
                    // zero, whatever iPresicion is: 231.125 becomes 231.13 and -0.005 becomes
                    // -0.01.
                    this.objMedCerti.ImporteIVABase = Math.Round(Convert.ToDecimal(this.objZalvovexNumericEditor_base.Value), 2, MidpointRounding.AwayFromZero);
                    this.objMedCerti.IVATotal = Math.Round(Convert.ToDecimal(this.objZalvovexNumericEditor_importe.Value), 2, MidpointRounding.AwayFromZero);

                    getCore().updateMedicionCertificacionCabecera(objMedCerti);

                    //Guardamos los datos.
                    getCore().deleteHojaFinalCertificacion(sObra, sPresupuesto, iCertificacion);
                    // Together with the delete above, this replaces the stored sheet with exactly
                    // the rows now in objContainer, so rows removed from the container vanish from
                    // storage here.
                    getCore().writeHojaFinalCertificacion(this.objContainer);
                }
            }
            catch (Exception ex)
            {
                FormException formExc = new FormException(ex);
                formExc.Show();
            }
        }

        /// <summary>
        /// Metodo que nos añade una nueva linea al grit en el que el usuario puede rellenar la formula.
        /// </summary>
        private void nuevaLinea()
        {
            try
            {
                // The new line number is one above the highest line, including lines still being added.
                int interlinea = this.getMaximoNumLinea();
                HojaFinalCertificacion objHojaFinal = getCore().createHojaFinalCertificacion();
                objHojaFinal.Obra = this.sObra;
                objHojaFinal.Presupuesto = this.sPresupuesto;
                objHojaFinal.Certificacion = this.iCertificacion;

                objHojaFinal.Linea = interlinea + 1;
                objHojaFinal.Total = 0;
                // The ContainsKey check guards the Add, which would throw on a duplicate key.
                if (!this.diccTotales.ContainsKey(objHojaFinal.Linea))
                {
                    this.diccTotales.Add(objHojaFinal.Linea, 0);
                }

                objHojaFinal.Linea1 = 0;
                objHojaFinal.Linea2 = 0;
                // A new row starts typed, with both references at 0, so until the user picks an
                // operation it refers to no line and blocks no deletion.
                objHojaFinal.Operacion = OPERACION_MANO_ALZADA;
                
                // Adding the row to the container is what puts it in the grid; the next lines
                // expect the grid to have made it the active row.
                objContainer.Add(objHojaFinal);

                this.objGrdMgr.Grid.ActiveRow.Cells[COL_LITERAL].Activate();
                // Opens the Literal cell for typing straight away.
                this.objGrdMgr.Grid.PerformAction(UltraGridAction.EnterEditMode);
            }
            catch (Exception e)
            {
                new FormException(e).Show();
            }
        }

        /// <summary>
        /// Verificar si la linea que vamos a borrar está referenciada por otra
        /// </summary>
        /// <param name="hfc">Hoja final de certificación que deseamos eliminar</param>
        /// <returns>True si no está referenciada, false en caso contrario</returns>
        private bool puedoBorrarLinea(HojaFinalCertificacion hfc)
        {
            bool puedoBorrar = true;
            int iLinea = 0;
            //Leemos la línea actual de la certificación.
            if (this.objZalvovexNumericEditor_linea.Text != "")
            {
                // Skipped when the editor is empty, which leaves iLinea at 0, a value no real line
                // has.
                iLinea = (int)this.objZalvovexNumericEditor_linea.Value;
            }
            //El valor de la línea actual de la certificación no puede ser identico a la linea que queremos borrar.
            foreach (HojaFinalCertificacion linea in objContainer)
            {
                puedoBorrar = puedoBorrar && hfc.Linea != 1 && linea.Linea1 != hfc.Linea && linea.Linea2 != hfc.Linea && hfc.Linea != iLinea;
            }
            return puedoBorrar;
        }

        /// <summary>
        /// Obtiene el mayor numero de linea
        /// </summary>
        /// <returns>El número máximo de lineas</returns>
        private int getMaximoNumLinea()
        {
            // An empty container gives 0, so the next new line would be 1.
            int max = 0;
            foreach (HojaFinalCertificacion hoja in this.objContainer)
            {
                // Every row counts, including rows still being added, so each new line gets a
                // number of its own.
                max = hoja.Linea > max ? hoja.Linea : max;
            }
            return max;
        }

        /// <summary>
        /// Recalcular los totales de cada línea de la certificación
        /// </summary>
        private void recalcularTotales()
        {
            try
            {
                for (int i = 2; i <= objContainer.Count; i++)
                {
                    HojaFinalCertificacion hoja = objContainer[i - 1];
                    // Rows still in the Adding state are left out here, so a line being typed
                    // is not calculated.
                    if (hoja.PersistenceState != PersistenceStateEnum.Adding)
                    {
                        // A row is computed only if its Linea1 already has a total or its total is
                        // typed. Otherwise it is skipped, and its own entry keeps its old value or
                        // stays missing.
                        if (this.diccTotales.ContainsKey(Convert.ToInt32(hoja.Linea1)) || hoja.Operacion == OPERACION_MANO_ALZADA)
                        {
                            switch (hoja.Operacion)
                            {
                                case OPERACION_PORCENTAJE:
                                    // Porcentaje is a percent, so 10 means a tenth: 1000 * (10 /
                                    // 100) = 100, rounded to iPresicion decimals.
                                    hoja.Total = Math.Round(this.diccTotales[Convert.ToInt32(hoja.Linea1)] * (hoja.Porcentaje / 100), iPresicion);
                                    break;
                                case OPERACION_SUMA:
                                    // Binary operations also need Linea2 to have a total; without
                                    // one the row's total is set to 0, not left unchanged.
                                    if (this.diccTotales.ContainsKey(Convert.ToInt32(hoja.Linea2)))
                                        hoja.Total = Math.Round(this.diccTotales[Convert.ToInt32(hoja.Linea1)] + this.diccTotales[Convert.ToInt32(hoja.Linea2)], iPresicion);
                                    else
                                        hoja.Total = 0;
                                    break;
                                case OPERACION_RESTA:
                                    if (this.diccTotales.ContainsKey(Convert.ToInt32(hoja.Linea2)))
                                        hoja.Total = Math.Round(this.diccTotales[Convert.ToInt32(hoja.Linea1)] - this.diccTotales[Convert.ToInt32(hoja.Linea2)], iPresicion);
                                    else
                                        hoja.Total = 0;
                                    break;
                                case OPERACION_PRODUCTO:
                                    if (this.diccTotales.ContainsKey(Convert.ToInt32(hoja.Linea2)))
                                        hoja.Total = Math.Round(this.diccTotales[Convert.ToInt32(hoja.Linea1)] * this.diccTotales[Convert.ToInt32(hoja.Linea2)], iPresicion);
                                    else
                                        hoja.Total = 0;
                                    break;
                                case OPERACION_COCIENTE:
                                    // A divisor of 0 gives a total of 0 instead of a
                                    // DivideByZeroException.
                                    if (this.diccTotales.ContainsKey(Convert.ToInt32(hoja.Linea2)) && this.diccTotales[Convert.ToInt32(hoja.Linea2)] != 0)
                                        hoja.Total = Math.Round(this.diccTotales[Convert.ToInt32(hoja.Linea1)] / this.diccTotales[Convert.ToInt32(hoja.Linea2)], iPresicion);
                                    else
                                        hoja.Total = 0;
                                    break;
                                case OPERACION_MANO_ALZADA:
                                    // Typed totals are only rounded. Math.Round here uses the
                                    // default round-half-to-even rule, so 12.345 with iPresicion 2
                                    // gives 12.34, unlike the away-from-zero rounding in
                                    // saveTotales.
                                    hoja.Total = Math.Round(hoja.Total, iPresicion);
                                    break;
                                // Any other operation symbol sets the total to 0.
                                default:
                                    hoja.Total = 0;
                                    break;
                            }

                            // Writing the result back lets later rows in this same pass use it;
                            // the indexer adds the key when it is missing.
                            this.diccTotales[hoja.Linea] = hoja.Total;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Errors here are shown modally, while the load helpers use Show.
                new FormException(exc).ShowDialog();
            }
        }


        private void recalcularTotalPresupuesto()
        {

            try
            {
                // While the percent or the line editor is empty, nothing is recomputed and
                // bLineaOK keeps its previous value.
                if (this.objZalvovexNumericEditor_porcentaje.Value != DBNull.Value && this.objZalvovexNumericEditor_linea.Value != DBNull.Value)
                {
                    int linea = System.Convert.ToInt32(this.objZalvovexNumericEditor_linea.Value);

                    // The base line has to be between 1 and the highest line number, new lines included.
                    // diccTotales[linea] still throws KeyNotFoundException for a number in that
                    // range that has no entry, for example a line skipped by recalcularTotales;
                    // the catch then reports it.
                    if (linea >= 1 && linea <= this.getMaximoNumLinea())
                    {
                        this.objZalvovexNumericEditor_base.Value = this.diccTotales[linea];
                        // The VAT amount is not rounded here; saveTotales rounds it to two
                        // decimals when storing it.
                        this.objZalvovexNumericEditor_importe.Value = Convert.ToDecimal(this.objZalvovexNumericEditor_base.Value) * (Convert.ToDecimal(this.objZalvovexNumericEditor_porcentaje.Value) / 100);
                        this.objZalvovexNumericEditor_total.Value = Convert.ToDecimal(this.objZalvovexNumericEditor_base.Value) + Convert.ToDecimal(this.objZalvovexNumericEditor_importe.Value);

                        // Clears the error mark once the line is in range.
                        this.errorProvider.SetError(this.objZalvovexNumericEditor_linea, string.Empty);
                        this.bLineaOK = true;
                    }
                    else
                    {
                        this.errorProvider.SetError(this.objZalvovexNumericEditor_linea, "Línea inexistente.");
                        // Line 0 is a sheet with no base line yet (a new certification), which
                        // still saves; any other missing line blocks saving.
                        this.bLineaOK = linea == 0;
                    }
                }
            }
            catch (Exception exc)
            {
                new FormException(exc).ShowDialog();
            }
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Saves the sheet; the confirm button also calls this.
        /// </summary>
        protected override bool F2()
        {
            saveTotales();
            return true;
        }

        /// <summary>
        /// Adds a new line, the same as the new-line button.
        /// </summary>
        protected override bool F3()
        {
            nuevaLinea();
            return true;
        }

        /// <summary>
        /// Appends the screen identifier to the window caption; += on a string uses the
        /// identifier's string form.
        /// </summary>
        public void setScreenId()
        {
            ScreenId id = new ScreenId("12", "1200266");
            this.Text += id;
        }

        private void FormHojaFinalCertificacion_Load(object sender, EventArgs e)
        {
            this.Icon = IxraRex.Imagenes.GetIconoEjecutable();
            this.objZalvovexButton_Aceptar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
            this.objZalvovexButton_Cancelar.Appearance.Image = IxraRex.Imagenes.GetBotonSalir();
            this.objZalvovexButton_nuevaLinea.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarLinea();
            this.objZalvovexButton_searchPorcentaje.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarGenerico();

            this.loadGrid();
            this.loadTotales();
            this.recalcularTotales();
            this.recalcularTotalPresupuesto();
            this.saveTotales();
            this.objZalvovexTextEditor_literalIVA.Focus();

            // From here on, leaving the base-line editor recomputes the VAT block.
            this.objZalvovexNumericEditor_linea.AfterExitEditMode += new EventHandler(objZalvovexNumericEditorLinea_AfterExitEditMode);
            this.objZalvovexNumericEditor_codIVA.AfterExitEditMode += new EventHandler(this.objZalvovexNumericEditor_codIVA_AfterExitEditMode);
            
            // Attached only after loadTotales has filled the VAT code, so filling it during the
            // load does not trigger this check.
            this.objZalvovexNumericEditor_codIVA.ValueChanged += new EventHandler(this.objZalvovexNumericEditor_codIVA_ValueChanged);
        }

        private void objZalvovexNumericEditorLinea_AfterExitEditMode(object sender, EventArgs e)
        {
            this.recalcularTotalPresupuesto();
        }
        
        private void objZalvovexButton_searchPorcentaje_Click(object sender, EventArgs e)
        {
            using (TipoIvaSearchForm tipoIva = new TipoIvaSearchForm())
            {
                if (tipoIva.ShowDialog() == DialogResult.OK)
                {
                    // The selected row is read as code at position 0, description at 1 and percent
                    // at 2.
                    this.objZalvovexNumericEditor_codIVA.Text = tipoIva.getSelectedRow()[0];
                    this.objZalvovexNumericEditor_porcentaje.Text = tipoIva.getSelectedRow()[2];
                    this.objZalvovexTextEditor_descPorcentaje.Text = tipoIva.getSelectedRow()[1];

                    this.errorProvider.SetError(this.objZalvovexTextEditor_descPorcentaje, string.Empty);
                    // A code picked from the list is taken as valid without asking the core again.
                    this.bIvaOK = true;
                }
            }
        }

        private void objZalvovexButton_Aceptar_Click(object sender, EventArgs e)
        {
            F2();
        }

        private void objZalvovexButton_Cancelar_Click(object sender, EventArgs e)
        {
            Escape();
        }

        private void objZalvovexButton_nuevaLinea_Click(object sender, EventArgs e)
        {
            nuevaLinea();
        }

        /// <summary>
        /// Evento que sucede al cambiar de editar la grid del presupuesto
        /// </summary>
        private void objZalvovexWinGrid_presupuesto_AfterExitEditMode(object sender, System.EventArgs e)
        {
            // Works on the grid's active row and cell whenever a cell edit ends.
            ZalvovexWinGrid grid = (ZalvovexWinGrid)sender;
            UltraGridRow fila = grid.ActiveRow;
            if (fila != null)
            {
                //Obtenemos la columna
                UltraGridCell celda = grid.ActiveCell;
                if (celda != null) {
                    HojaFinalCertificacion fC = (HojaFinalCertificacion)celda.Row.ListObject;
                    // First, a change of operation enables only the cells that operation uses and
                    // sets the unused operands to 0, so stale values do not feed the next
                    // calculation.
                    switch (celda.Column.Key)
                    {
                        case COL_OPERACION:
                            switch (fC.Operacion)
                            {
                                // Percent uses Linea1 and the percentage; Línea 2 is locked and
                                // reset to 0.
                                case OPERACION_PORCENTAJE:
                                    fila.Cells[COL_PORCENTAJE].Activation = Activation.AllowEdit;
                                    fila.Cells[COL_LINEA2].Activation = Activation.Disabled;
                                    fila.Cells[COL_LINEA2].Value = 0;
                                    break;
                                // A typed total needs no operands, so all three are locked and
                                // zeroed, and the Total cell is opened for input.
                                case OPERACION_MANO_ALZADA:
                                    fila.Cells[COL_PORCENTAJE].Activation = Activation.Disabled;
                                    fila.Cells[COL_LINEA1].Activation = Activation.Disabled;
                                    fila.Cells[COL_LINEA2].Activation = Activation.Disabled;
                                    fila.Cells[COL_PORCENTAJE].Value = 0;
                                    fila.Cells[COL_LINEA1].Value = 0;
                                    fila.Cells[COL_LINEA2].Value = 0;
                                    fila.Cells[COL_TOTAL].Activation = Activation.AllowEdit;
                                    break;
                                case OPERACION_PRODUCTO:
                                case OPERACION_RESTA:
                                case OPERACION_SUMA:
                                case OPERACION_COCIENTE:
                                    // Two-line operations clear the percentage and open both line
                                    // cells.
                                    fila.Cells[COL_PORCENTAJE].Activation = Activation.Disabled;
                                    fila.Cells[COL_PORCENTAJE].Value = 0;
                                    fila.Cells[COL_LINEA1].Activation = Activation.AllowEdit;
                                    fila.Cells[COL_LINEA2].Activation = Activation.AllowEdit;
                                    break;
                            }
                            break;
                    }

                    //Recalcular los totales de las lineas y los totales de los costes
                    switch (celda.Column.Key)
                    {
                        // Only edits that can change a formula rerun both calculations; leaving
                        // the Literal or Total cell does not.
                        case COL_OPERACION:
                        case COL_LINEA1:
                        case COL_PORCENTAJE:
                        case COL_LINEA2:
                            this.recalcularTotales();
                            this.recalcularTotalPresupuesto();
                            break;
                    }
                }
            }
        }

     
          /// <summary>
          /// Leaving the VAT literal also recomputes the VAT block.
          /// </summary>
          private void objZalvovexTextEditor_literalIVA_AfterExitEditMode(object sender, EventArgs e)
        {
            this.recalcularTotalPresupuesto();
        }

        private void objZalvovexWinGrid_presupuesto_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            //Convertimos la fila a hoja final certificación para gestionar la habilitación de las celdas.
            if (e.Row.ListObject != null)
            {
                HojaFinalCertificacion hojafinal = (HojaFinalCertificacion)e.Row.ListObject;
                e.Row.Cells[COL_LINEA].Activation = Activation.Disabled;
                e.Row.Cells[COL_TOTAL].Activation = Activation.Disabled;

                //linea numero 1
                if (hojafinal.Linea == 1)
                {
                    e.Row.Cells[COL_LINEA1].Activation = Activation.Disabled;
                    e.Row.Cells[COL_OPERACION].Activation = Activation.Disabled;
                    e.Row.Cells[COL_LINEA2].Activation = Activation.Disabled;
                    e.Row.Cells[COL_PORCENTAJE].Activation = Activation.Disabled;
                }
            }
        }

        /// <summary>
        /// Checks every row being deleted and cancels the whole deletion if any one is referenced.
        /// Otherwise, after confirmation, it removes the selected rows from the container itself,
        /// saves, and rebuilds the grid.
        /// </summary>
        private void objZalvovexWinGrid_presupuesto_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            bool puedoBorrar = true;
            HojaFinalCertificacion hoja;
            foreach (UltraGridRow fila in e.Rows)
            {
                hoja = (HojaFinalCertificacion)fila.ListObject;
                puedoBorrar = puedoBorrar && this.puedoBorrarLinea(hoja);
            }
            if (!puedoBorrar)
            {
                ZalvovexMessageBox.Show(Regionalizar.traducirTexto("No es posible borrar una linea referenciada por otra."), Regionalizar.traducirTexto("Información"), ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
                e.Cancel = true;
                return;
            }
            if (ZalvovexMessageBox.Show("¿Desea eliminar las filas seleccionadas?", "Eliminar filas", ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question) == DialogResult.Yes)
            {
                if (this.objZalvovexWinGrid_presupuesto.Selected.Rows.Count == this.objContainer.Count)
                {
                    this.objContainer.Clear();
                    HojaFinalCertificacion hFC = getCore().createHojaFinalCertificacion();
                    hFC.Obra = this.objMedCerti.Obra;
                    hFC.Presupuesto = this.objMedCerti.Presupuesto;
                    hFC.Linea = 1;
                    hFC.Certificacion = this.objMedCerti.Codigo;
                    this.objContainer.Add(hFC);
                }
                else
                {
                    // The selected objects are copied into a list first and then removed from
                    // objContainer one by one.
                    List<HojaFinalCertificacion> rows = new List<HojaFinalCertificacion>();

                    foreach (UltraGridRow fila in this.objZalvovexWinGrid_presupuesto.Selected.Rows)
                    {
                        rows.Add((HojaFinalCertificacion)(fila.ListObject));
                    }

                    foreach (HojaFinalCertificacion linea in rows)
                    {
                        this.objContainer.Remove(linea);
                    }
                }
                // Saving deletes and rewrites the stored lines from the trimmed container, and
                // loadGrid then reads them back and redefines the columns.
                this.saveTotales();
                loadGrid();
                this.objGrdMgr.Grid.Refresh();
            }


        }
        #endregion

        #region Added Methods

        /// <summary>
        /// Checks the VAT code when the user leaves the editor. A known code fills the percent and
        /// description from the core and recomputes the VAT block; an unknown one clears both and
        /// sets bIvaOK to false, which blocks saving. An empty editor is ignored.
        /// </summary>
        private void objZalvovexNumericEditor_codIVA_AfterExitEditMode(object sender, EventArgs e)
        {
            if (this.objZalvovexNumericEditor_codIVA.Value != null && this.objZalvovexNumericEditor_codIVA.Value != DBNull.Value)
            {
                string codIVA = (string)this.objZalvovexNumericEditor_codIVA.Value;
                if (!getCore().existsTipoIva(codIVA))
                {
                    this.errorProvider.SetError(this.objZalvovexButton_searchPorcentaje, Zalvovex.WinForms.Util.Regionalizar.traducirTexto("IVA inexistente."));
                    this.objZalvovexTextEditor_descPorcentaje.Text = "";
                    this.objZalvovexNumericEditor_porcentaje.Text = "";
                    this.bIvaOK = false;
                }
                else
                {
                    this.errorProvider.SetError(this.objZalvovexButton_searchPorcentaje, string.Empty);
                    VelvoRia.Core.Comunes.TipoIva iva = getCore().createTipoIva();
                    iva = getCore().readTipoIva(codIVA);
                    // readTipoIva is only reached after existsTipoIva has confirmed the code, and
                    // its result is used without a null check.
                    this.objZalvovexNumericEditor_porcentaje.Value = iva.Porcentaje;
                    this.objZalvovexTextEditor_descPorcentaje.Value = iva.Descripcion;
                    this.recalcularTotalPresupuesto();
                    bIvaOK = true;
                }
            }
        }

        /// <summary>
        /// Runs the same check as leaving the editor, but on every value change, once the Load
        /// handler has attached it.
        /// </summary>
        private void objZalvovexNumericEditor_codIVA_ValueChanged(object sender, EventArgs e)
        {
            if (this.objZalvovexNumericEditor_codIVA.Value != null && this.objZalvovexNumericEditor_codIVA.Value != DBNull.Value)
            {
                string codIVA = (string)this.objZalvovexNumericEditor_codIVA.Value;
                if (!getCore().existsTipoIva(codIVA))
                {
                    this.errorProvider.SetError(this.objZalvovexButton_searchPorcentaje, Zalvovex.WinForms.Util.Regionalizar.traducirTexto("IVA inexistente."));
                    this.objZalvovexTextEditor_descPorcentaje.Text = "";
                    this.objZalvovexNumericEditor_porcentaje.Text = "";
                    this.bIvaOK = false;
                }
                else
                {
                    this.errorProvider.SetError(this.objZalvovexButton_searchPorcentaje, string.Empty);
                    VelvoRia.Core.Comunes.TipoIva iva = getCore().createTipoIva();
                    // As above, the read follows a successful existsTipoIva check for the same
                    // code.
                    iva = getCore().readTipoIva(codIVA);
                    this.objZalvovexNumericEditor_porcentaje.Value = iva.Porcentaje;
                    this.objZalvovexTextEditor_descPorcentaje.Value = iva.Descripcion;
                    this.recalcularTotalPresupuesto();
                    bIvaOK = true;
                }
            }
        }

        /// <summary>
        /// Edits the header's notes in a rich-text dialog; on OK they are written to the header
        /// immediately, independently of the save done by F2.
        /// </summary>
        private void objZalvovexButton_Observaciones_Click(object sender, EventArgs e)
        {
            TextObject textObject = new TextObject();
            // The dialog opens with the notes already stored in the header.
            textObject.FormattedText = objMedCerti.Observacion;
            using (FormRichTextAndRibbon frmRibboon = new FormRichTextAndRibbon("Descripción enriquecida de un Descompuesto", textObject))
            {
                if (frmRibboon.ShowDialog() == DialogResult.OK)
                {
                    TextObject textoResult = frmRibboon.getTexto();
                    objMedCerti.Observacion = textoResult.FormattedText;                    
                    getCore().updateMedicionCertificacionCabecera(objMedCerti);
                }
            }
        }

        #endregion

        #region Diseño

        /// <summary>
        /// Disposes the designer's components container together with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls, and sets these limits: the VAT percent editor is
        /// read-only with a range of -100 to 100, the VAT code takes at most 2 characters, the
        /// base-line editor accepts 0 to 999, and the base, VAT amount and total editors are
        /// disabled with a minimum of 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.objZalvovexGroupBox_presupuesto = new ZalvovexGroupBox();
            this.objZalvovexNumericEditor_porcentaje = new ZalvovexMaskedEdit();
            this.objZalvovexTextEditor_descPorcentaje = new ZalvovexTextEditor();
            this.objZalvovexNumericEditor_codIVA = new ZalvovexTextEditor();
            this.objZalvovexNumericEditor_total = new ZalvovexNumericEditor();
            this.objZalvovexNumericEditor_importe = new ZalvovexNumericEditor();
            this.objZalvovexNumericEditor_base = new ZalvovexNumericEditor();
            this.objZalvovexButton_searchPorcentaje = new ZalvovexButton();
            this.zalvovexLabel1 = new ZalvovexLabel();
            this.objZalvovexNumericEditor_linea = new ZalvovexNumericEditor();
            this.objZalvovexTextEditor_literalIVA = new ZalvovexTextEditor();
            this.objZalvovexLabel_porcentaje = new ZalvovexLabel();
            this.objZalvovexLabel_importe = new ZalvovexLabel();
            this.objZalvovexLabel_base = new ZalvovexLabel();
            this.objZalvovexLabel_linea = new ZalvovexLabel();
            this.objZalvovexLabel_literal = new ZalvovexLabel();
            this.zalvovexGroupBox2 = new ZalvovexGroupBox();
            this.objZalvovexButton_Observaciones = new ZalvovexButton();
            this.objZalvovexButton_Cancelar = new ZalvovexButton();
            this.objZalvovexButton_Aceptar = new ZalvovexButton();
            this.zalvovexGroupBox1 = new ZalvovexGroupBox();
            this.objZalvovexButton_nuevaLinea = new ZalvovexButton();
            this.objZalvovexWinGrid_presupuesto = new ZalvovexWinGrid();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexGroupBox_presupuesto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_descPorcentaje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_codIVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_total)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_importe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_base)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_linea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_literalIVA)).BeginInit();
            this.zalvovexGroupBox2.SuspendLayout();
            this.zalvovexGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_presupuesto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexGroupBox_presupuesto
            // 
            this.objZalvovexGroupBox_presupuesto.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.objZalvovexGroupBox_presupuesto.Clave = false;
            this.objZalvovexGroupBox_presupuesto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBox_presupuesto.Controls.Add(this.objZalvovexNumericEditor_porcentaje);
            this.objZalvovexGroupBox_presupuesto.Controls.Add(this.objZalvovexTextEditor_descPorcentaje);
            this.objZalvovexGroupBox_presupuesto.Controls.Add(this.objZalvovexNumericEditor_codIVA);
            this.objZalvovexGroupBox_presupuesto.Controls.Add(this.objZalvovexNumericEditor_total);
            this.objZalvovexGroupBox_presupuesto.Controls.Add(this.objZalvovexNumericEditor_importe);
            this.objZalvovexGroupBox_presupuesto.Controls.Add(this.objZalvovexNumericEditor_base);
            this.objZalvovexGroupBox_presupuesto.Controls.Add(this.objZalvovexButton_searchPorcentaje);
            this.objZalvovexGroupBox_presupuesto.Controls.Add(this.zalvovexLabel1);
            this.objZalvovexGroupBox_presupuesto.Controls.Add(this.objZalvovexNumericEditor_linea);
            this.objZalvovexGroupBox_presupuesto.Controls.Add(this.objZalvovexTextEditor_literalIVA);
            this.objZalvovexGroupBox_presupuesto.Controls.Add(this.objZalvovexLabel_porcentaje);
            this.objZalvovexGroupBox_presupuesto.Controls.Add(this.objZalvovexLabel_importe);
            this.objZalvovexGroupBox_presupuesto.Controls.Add(this.objZalvovexLabel_base);
            this.objZalvovexGroupBox_presupuesto.Controls.Add(this.objZalvovexLabel_linea);
            this.objZalvovexGroupBox_presupuesto.Controls.Add(this.objZalvovexLabel_literal);
            this.objZalvovexGroupBox_presupuesto.Location = new System.Drawing.Point(3, 333);
            this.objZalvovexGroupBox_presupuesto.ModificableDiseño = true;
            this.objZalvovexGroupBox_presupuesto.ModificableHabilitado = true;
            this.objZalvovexGroupBox_presupuesto.ModificableVisible = true;
            this.objZalvovexGroupBox_presupuesto.Name = "objZalvovexGroupBox_presupuesto";
            this.objZalvovexGroupBox_presupuesto.ZalvovexVisible = true;
            this.objZalvovexGroupBox_presupuesto.Size = new System.Drawing.Size(767, 119);
            this.objZalvovexGroupBox_presupuesto.SoloLectura = false;
            this.objZalvovexGroupBox_presupuesto.TabIndex = 4;
            this.objZalvovexGroupBox_presupuesto.TabStop = false;
            this.objZalvovexGroupBox_presupuesto.Text = "Total Certificación";
            // 
            // objZalvovexNumericEditor_porcentaje
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.TextHAlignAsString = "Right";
            this.objZalvovexNumericEditor_porcentaje.Appearance = appearance1;
            this.objZalvovexNumericEditor_porcentaje.Clave = false;
            this.objZalvovexNumericEditor_porcentaje.ColorDeFondo = System.Drawing.Color.White;
            this.objZalvovexNumericEditor_porcentaje.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexNumericEditor_porcentaje.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
            this.objZalvovexNumericEditor_porcentaje.InputMask = "{double:3.2}";
            this.objZalvovexNumericEditor_porcentaje.Location = new System.Drawing.Point(427, 77);
            this.objZalvovexNumericEditor_porcentaje.MaxValue = 100;
            this.objZalvovexNumericEditor_porcentaje.MinValue = -100;
            this.objZalvovexNumericEditor_porcentaje.ModificableDiseño = true;
            this.objZalvovexNumericEditor_porcentaje.ModificableHabilitado = true;
            this.objZalvovexNumericEditor_porcentaje.ModificableVisible = true;
            this.objZalvovexNumericEditor_porcentaje.Name = "objZalvovexNumericEditor_porcentaje";
            this.objZalvovexNumericEditor_porcentaje.PromptChar = ' ';
            this.objZalvovexNumericEditor_porcentaje.ReadOnly = true;
            this.objZalvovexNumericEditor_porcentaje.ZalvovexVisible = true;
            this.objZalvovexNumericEditor_porcentaje.Size = new System.Drawing.Size(51, 20);
            this.objZalvovexNumericEditor_porcentaje.SoloLectura = true;
            this.objZalvovexNumericEditor_porcentaje.TabIndex = 38;
            // 
            // objZalvovexTextEditor_descPorcentaje
            // 
            this.objZalvovexTextEditor_descPorcentaje.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BackColorDisabled = System.Drawing.Color.White;
            this.objZalvovexTextEditor_descPorcentaje.Appearance = appearance2;
            this.objZalvovexTextEditor_descPorcentaje.BackColor = System.Drawing.Color.White;
            this.objZalvovexTextEditor_descPorcentaje.Clave = false;
            this.objZalvovexTextEditor_descPorcentaje.ColorDeFondo = System.Drawing.Color.White;
            this.objZalvovexTextEditor_descPorcentaje.Location = new System.Drawing.Point(250, 77);
            this.objZalvovexTextEditor_descPorcentaje.ModificableDiseño = true;
            this.objZalvovexTextEditor_descPorcentaje.ModificableHabilitado = true;
            this.objZalvovexTextEditor_descPorcentaje.ModificableVisible = false;
            this.objZalvovexTextEditor_descPorcentaje.Name = "objZalvovexTextEditor_descPorcentaje";
            this.objZalvovexTextEditor_descPorcentaje.ReadOnly = true;
            this.objZalvovexTextEditor_descPorcentaje.ZalvovexVisible = true;
            this.objZalvovexTextEditor_descPorcentaje.Size = new System.Drawing.Size(171, 21);
            this.objZalvovexTextEditor_descPorcentaje.SoloLectura = true;
            this.objZalvovexTextEditor_descPorcentaje.TabIndex = 5;
            this.objZalvovexTextEditor_descPorcentaje.TabStop = false;
            // 
            // objZalvovexNumericEditor_codIVA
            // 
            this.objZalvovexNumericEditor_codIVA.Clave = false;
            this.objZalvovexNumericEditor_codIVA.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditor_codIVA.Location = new System.Drawing.Point(162, 77);
            this.objZalvovexNumericEditor_codIVA.MaxLength = 2;
            this.objZalvovexNumericEditor_codIVA.ModificableDiseño = true;
            this.objZalvovexNumericEditor_codIVA.ModificableHabilitado = true;
            this.objZalvovexNumericEditor_codIVA.ModificableVisible = true;
            this.objZalvovexNumericEditor_codIVA.Name = "objZalvovexNumericEditor_codIVA";
            this.objZalvovexNumericEditor_codIVA.ZalvovexVisible = true;
            this.objZalvovexNumericEditor_codIVA.Size = new System.Drawing.Size(40, 21);
            this.objZalvovexNumericEditor_codIVA.SoloLectura = false;
            this.objZalvovexNumericEditor_codIVA.TabIndex = 3;
            this.objZalvovexNumericEditor_codIVA.AfterExitEditMode += new System.EventHandler(this.objZalvovexNumericEditor_codIVA_AfterExitEditMode);
            // 
            // objZalvovexNumericEditor_total
            // 
            this.objZalvovexNumericEditor_total.BorderStyle = Infragistics.Win.UIElementBorderStyle.Inset;
            this.objZalvovexNumericEditor_total.Clave = false;
            this.objZalvovexNumericEditor_total.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditor_total.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexNumericEditor_total.Enabled = false;
            this.objZalvovexNumericEditor_total.Location = new System.Drawing.Point(587, 77);
            this.objZalvovexNumericEditor_total.MaskInput = "nnn,nnn,nnn.nn";
            this.objZalvovexNumericEditor_total.MaxValue = 9999999999999m;
            this.objZalvovexNumericEditor_total.MinValue = 0;
            this.objZalvovexNumericEditor_total.ModificableDiseño = true;
            this.objZalvovexNumericEditor_total.ModificableHabilitado = true;
            this.objZalvovexNumericEditor_total.ModificableVisible = true;
            this.objZalvovexNumericEditor_total.Name = "objZalvovexNumericEditor_total";
            this.objZalvovexNumericEditor_total.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.objZalvovexNumericEditor_total.PromptChar = ' ';
            this.objZalvovexNumericEditor_total.ReadOnly = true;
            this.objZalvovexNumericEditor_total.ZalvovexVisible = true;
            this.objZalvovexNumericEditor_total.Size = new System.Drawing.Size(164, 21);
            this.objZalvovexNumericEditor_total.SoloLectura = true;
            this.objZalvovexNumericEditor_total.TabIndex = 16;
            this.objZalvovexNumericEditor_total.TabStop = false;
            // 
            // objZalvovexNumericEditor_importe
            // 
            this.objZalvovexNumericEditor_importe.BorderStyle = Infragistics.Win.UIElementBorderStyle.Inset;
            this.objZalvovexNumericEditor_importe.Clave = false;
            this.objZalvovexNumericEditor_importe.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditor_importe.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexNumericEditor_importe.Enabled = false;
            this.objZalvovexNumericEditor_importe.Location = new System.Drawing.Point(587, 52);
            this.objZalvovexNumericEditor_importe.MaskInput = "nnn,nnn,nnn.nn";
            this.objZalvovexNumericEditor_importe.MaxValue = 9999999999999m;
            this.objZalvovexNumericEditor_importe.MinValue = 0;
            this.objZalvovexNumericEditor_importe.ModificableDiseño = true;
            this.objZalvovexNumericEditor_importe.ModificableHabilitado = true;
            this.objZalvovexNumericEditor_importe.ModificableVisible = true;
            this.objZalvovexNumericEditor_importe.Name = "objZalvovexNumericEditor_importe";
            this.objZalvovexNumericEditor_importe.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.objZalvovexNumericEditor_importe.PromptChar = ' ';
            this.objZalvovexNumericEditor_importe.ReadOnly = true;
            this.objZalvovexNumericEditor_importe.ZalvovexVisible = true;
            this.objZalvovexNumericEditor_importe.Size = new System.Drawing.Size(164, 21);
            this.objZalvovexNumericEditor_importe.SoloLectura = true;
            this.objZalvovexNumericEditor_importe.TabIndex = 15;
            this.objZalvovexNumericEditor_importe.TabStop = false;
            // 
            // objZalvovexNumericEditor_base
            // 
            this.objZalvovexNumericEditor_base.BorderStyle = Infragistics.Win.UIElementBorderStyle.Inset;
            this.objZalvovexNumericEditor_base.Clave = false;
            this.objZalvovexNumericEditor_base.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditor_base.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexNumericEditor_base.Enabled = false;
            this.objZalvovexNumericEditor_base.Location = new System.Drawing.Point(587, 28);
            this.objZalvovexNumericEditor_base.MaskInput = "nnn,nnn,nnn.nn";
            this.objZalvovexNumericEditor_base.MaxValue = 9999999999999m;
            this.objZalvovexNumericEditor_base.MinValue = 0;
            this.objZalvovexNumericEditor_base.ModificableDiseño = true;
            this.objZalvovexNumericEditor_base.ModificableHabilitado = true;
            this.objZalvovexNumericEditor_base.ModificableVisible = true;
            this.objZalvovexNumericEditor_base.Name = "objZalvovexNumericEditor_base";
            this.objZalvovexNumericEditor_base.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.objZalvovexNumericEditor_base.PromptChar = ' ';
            this.objZalvovexNumericEditor_base.ReadOnly = true;
            this.objZalvovexNumericEditor_base.ZalvovexVisible = true;
            this.objZalvovexNumericEditor_base.Size = new System.Drawing.Size(164, 21);
            this.objZalvovexNumericEditor_base.SoloLectura = true;
            this.objZalvovexNumericEditor_base.TabIndex = 14;
            this.objZalvovexNumericEditor_base.TabStop = false;
            // 
            // objZalvovexButton_searchPorcentaje
            // 
            this.objZalvovexButton_searchPorcentaje.Clave = false;
            this.objZalvovexButton_searchPorcentaje.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_searchPorcentaje.ImageSize = new System.Drawing.Size(18, 18);
            this.objZalvovexButton_searchPorcentaje.Location = new System.Drawing.Point(206, 76);
            this.objZalvovexButton_searchPorcentaje.ModificableDiseño = true;
            this.objZalvovexButton_searchPorcentaje.ModificableHabilitado = true;
            this.objZalvovexButton_searchPorcentaje.ModificableVisible = true;
            this.objZalvovexButton_searchPorcentaje.Name = "objZalvovexButton_searchPorcentaje";
            this.objZalvovexButton_searchPorcentaje.ZalvovexVisible = true;
            this.objZalvovexButton_searchPorcentaje.Size = new System.Drawing.Size(27, 24);
            this.objZalvovexButton_searchPorcentaje.SoloLectura = false;
            this.objZalvovexButton_searchPorcentaje.TabIndex = 4;
            this.objZalvovexButton_searchPorcentaje.Click += new System.EventHandler(this.objZalvovexButton_searchPorcentaje_Click);
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(491, 83);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(100, 16);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 12;
            this.zalvovexLabel1.Text = "Total Certificación";
            // 
            // objZalvovexNumericEditor_linea
            // 
            this.objZalvovexNumericEditor_linea.BorderStyle = Infragistics.Win.UIElementBorderStyle.Inset;
            this.objZalvovexNumericEditor_linea.Clave = false;
            this.objZalvovexNumericEditor_linea.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditor_linea.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexNumericEditor_linea.Location = new System.Drawing.Point(85, 77);
            this.objZalvovexNumericEditor_linea.MaskInput = "nnn";
            this.objZalvovexNumericEditor_linea.MaxValue = 999;
            this.objZalvovexNumericEditor_linea.MinValue = 0;
            this.objZalvovexNumericEditor_linea.ModificableDiseño = true;
            this.objZalvovexNumericEditor_linea.ModificableHabilitado = true;
            this.objZalvovexNumericEditor_linea.ModificableVisible = true;
            this.objZalvovexNumericEditor_linea.Name = "objZalvovexNumericEditor_linea";
            this.objZalvovexNumericEditor_linea.PromptChar = ' ';
            this.objZalvovexNumericEditor_linea.ZalvovexVisible = true;
            this.objZalvovexNumericEditor_linea.Size = new System.Drawing.Size(48, 21);
            this.objZalvovexNumericEditor_linea.SoloLectura = false;
            this.objZalvovexNumericEditor_linea.TabIndex = 2;
            // 
            // objZalvovexTextEditor_literalIVA
            // 
            this.objZalvovexTextEditor_literalIVA.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.objZalvovexTextEditor_literalIVA.BorderStyle = Infragistics.Win.UIElementBorderStyle.Inset;
            this.objZalvovexTextEditor_literalIVA.Clave = false;
            this.objZalvovexTextEditor_literalIVA.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_literalIVA.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditor_literalIVA.Location = new System.Drawing.Point(85, 31);
            this.objZalvovexTextEditor_literalIVA.MaxLength = 40;
            this.objZalvovexTextEditor_literalIVA.ModificableDiseño = true;
            this.objZalvovexTextEditor_literalIVA.ModificableHabilitado = true;
            this.objZalvovexTextEditor_literalIVA.ModificableVisible = true;
            this.objZalvovexTextEditor_literalIVA.Name = "objZalvovexTextEditor_literalIVA";
            this.objZalvovexTextEditor_literalIVA.ZalvovexVisible = true;
            this.objZalvovexTextEditor_literalIVA.Size = new System.Drawing.Size(393, 21);
            this.objZalvovexTextEditor_literalIVA.SoloLectura = false;
            this.objZalvovexTextEditor_literalIVA.TabIndex = 1;
            this.objZalvovexTextEditor_literalIVA.AfterExitEditMode += new System.EventHandler(this.objZalvovexTextEditor_literalIVA_AfterExitEditMode);
            // 
            // objZalvovexLabel_porcentaje
            // 
            this.objZalvovexLabel_porcentaje.Clave = false;
            this.objZalvovexLabel_porcentaje.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel_porcentaje.Location = new System.Drawing.Point(146, 80);
            this.objZalvovexLabel_porcentaje.ModificableDiseño = true;
            this.objZalvovexLabel_porcentaje.ModificableHabilitado = true;
            this.objZalvovexLabel_porcentaje.ModificableVisible = true;
            this.objZalvovexLabel_porcentaje.Name = "objZalvovexLabel_porcentaje";
            this.objZalvovexLabel_porcentaje.ZalvovexVisible = true;
            this.objZalvovexLabel_porcentaje.Size = new System.Drawing.Size(19, 18);
            this.objZalvovexLabel_porcentaje.SoloLectura = false;
            this.objZalvovexLabel_porcentaje.TabIndex = 4;
            this.objZalvovexLabel_porcentaje.Text = "%";
            // 
            // objZalvovexLabel_importe
            // 
            this.objZalvovexLabel_importe.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.objZalvovexLabel_importe.Clave = false;
            this.objZalvovexLabel_importe.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel_importe.Location = new System.Drawing.Point(491, 56);
            this.objZalvovexLabel_importe.ModificableDiseño = true;
            this.objZalvovexLabel_importe.ModificableHabilitado = true;
            this.objZalvovexLabel_importe.ModificableVisible = true;
            this.objZalvovexLabel_importe.Name = "objZalvovexLabel_importe";
            this.objZalvovexLabel_importe.ZalvovexVisible = true;
            this.objZalvovexLabel_importe.Size = new System.Drawing.Size(84, 16);
            this.objZalvovexLabel_importe.SoloLectura = false;
            this.objZalvovexLabel_importe.TabIndex = 10;
            this.objZalvovexLabel_importe.Text = "Importe I.V.A.";
            // 
            // objZalvovexLabel_base
            // 
            this.objZalvovexLabel_base.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.objZalvovexLabel_base.Clave = false;
            this.objZalvovexLabel_base.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel_base.Location = new System.Drawing.Point(491, 31);
            this.objZalvovexLabel_base.ModificableDiseño = true;
            this.objZalvovexLabel_base.ModificableHabilitado = true;
            this.objZalvovexLabel_base.ModificableVisible = true;
            this.objZalvovexLabel_base.Name = "objZalvovexLabel_base";
            this.objZalvovexLabel_base.ZalvovexVisible = true;
            this.objZalvovexLabel_base.Size = new System.Drawing.Size(100, 16);
            this.objZalvovexLabel_base.SoloLectura = false;
            this.objZalvovexLabel_base.TabIndex = 8;
            this.objZalvovexLabel_base.Text = "Base imponible";
            // 
            // objZalvovexLabel_linea
            // 
            this.objZalvovexLabel_linea.Clave = false;
            this.objZalvovexLabel_linea.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel_linea.Location = new System.Drawing.Point(11, 81);
            this.objZalvovexLabel_linea.ModificableDiseño = true;
            this.objZalvovexLabel_linea.ModificableHabilitado = true;
            this.objZalvovexLabel_linea.ModificableVisible = true;
            this.objZalvovexLabel_linea.Name = "objZalvovexLabel_linea";
            this.objZalvovexLabel_linea.ZalvovexVisible = true;
            this.objZalvovexLabel_linea.Size = new System.Drawing.Size(76, 19);
            this.objZalvovexLabel_linea.SoloLectura = false;
            this.objZalvovexLabel_linea.TabIndex = 2;
            this.objZalvovexLabel_linea.Text = "Línea número";
            // 
            // objZalvovexLabel_literal
            // 
            this.objZalvovexLabel_literal.Clave = false;
            this.objZalvovexLabel_literal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel_literal.Location = new System.Drawing.Point(11, 32);
            this.objZalvovexLabel_literal.ModificableDiseño = true;
            this.objZalvovexLabel_literal.ModificableHabilitado = true;
            this.objZalvovexLabel_literal.ModificableVisible = true;
            this.objZalvovexLabel_literal.Name = "objZalvovexLabel_literal";
            this.objZalvovexLabel_literal.ZalvovexVisible = true;
            this.objZalvovexLabel_literal.Size = new System.Drawing.Size(76, 16);
            this.objZalvovexLabel_literal.SoloLectura = false;
            this.objZalvovexLabel_literal.TabIndex = 0;
            this.objZalvovexLabel_literal.Text = "Literal I.V.A.";
            // 
            // zalvovexGroupBox2
            // 
            this.zalvovexGroupBox2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.zalvovexGroupBox2.Clave = false;
            this.zalvovexGroupBox2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexButton_Observaciones);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexButton_Cancelar);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexButton_Aceptar);
            this.zalvovexGroupBox2.Location = new System.Drawing.Point(3, 451);
            this.zalvovexGroupBox2.ModificableDiseño = true;
            this.zalvovexGroupBox2.ModificableHabilitado = true;
            this.zalvovexGroupBox2.ModificableVisible = true;
            this.zalvovexGroupBox2.Name = "zalvovexGroupBox2";
            this.zalvovexGroupBox2.ZalvovexVisible = true;
            this.zalvovexGroupBox2.Size = new System.Drawing.Size(767, 49);
            this.zalvovexGroupBox2.SoloLectura = false;
            this.zalvovexGroupBox2.TabIndex = 5;
            this.zalvovexGroupBox2.TabStop = false;
            // 
            // objZalvovexButton_Observaciones
            // 
            this.objZalvovexButton_Observaciones.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.objZalvovexButton_Observaciones.Clave = false;
            this.objZalvovexButton_Observaciones.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Observaciones.Location = new System.Drawing.Point(401, 16);
            this.objZalvovexButton_Observaciones.ModificableDiseño = true;
            this.objZalvovexButton_Observaciones.ModificableHabilitado = true;
            this.objZalvovexButton_Observaciones.ModificableVisible = true;
            this.objZalvovexButton_Observaciones.Name = "objZalvovexButton_Observaciones";
            this.objZalvovexButton_Observaciones.ZalvovexVisible = true;
            this.objZalvovexButton_Observaciones.Size = new System.Drawing.Size(115, 23);
            this.objZalvovexButton_Observaciones.SoloLectura = false;
            this.objZalvovexButton_Observaciones.TabIndex = 7;
            this.objZalvovexButton_Observaciones.Text = "Observaciones";
            this.objZalvovexButton_Observaciones.Click += new System.EventHandler(this.objZalvovexButton_Observaciones_Click);
            // 
            // objZalvovexButton_Cancelar
            // 
            this.objZalvovexButton_Cancelar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.objZalvovexButton_Cancelar.Clave = false;
            this.objZalvovexButton_Cancelar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Cancelar.Location = new System.Drawing.Point(643, 16);
            this.objZalvovexButton_Cancelar.ModificableDiseño = true;
            this.objZalvovexButton_Cancelar.ModificableHabilitado = true;
            this.objZalvovexButton_Cancelar.ModificableVisible = true;
            this.objZalvovexButton_Cancelar.Name = "objZalvovexButton_Cancelar";
            this.objZalvovexButton_Cancelar.ZalvovexVisible = true;
            this.objZalvovexButton_Cancelar.Size = new System.Drawing.Size(115, 23);
            this.objZalvovexButton_Cancelar.SoloLectura = false;
            this.objZalvovexButton_Cancelar.TabIndex = 9;
            this.objZalvovexButton_Cancelar.Text = "Salir[Esc]";
            this.objZalvovexButton_Cancelar.Click += new System.EventHandler(this.objZalvovexButton_Cancelar_Click);
            // 
            // objZalvovexButton_Aceptar
            // 
            this.objZalvovexButton_Aceptar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.objZalvovexButton_Aceptar.Clave = false;
            this.objZalvovexButton_Aceptar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Aceptar.Location = new System.Drawing.Point(522, 16);
            this.objZalvovexButton_Aceptar.ModificableDiseño = true;
            this.objZalvovexButton_Aceptar.ModificableHabilitado = true;
            this.objZalvovexButton_Aceptar.ModificableVisible = true;
            this.objZalvovexButton_Aceptar.Name = "objZalvovexButton_Aceptar";
            this.objZalvovexButton_Aceptar.ZalvovexVisible = true;
            this.objZalvovexButton_Aceptar.Size = new System.Drawing.Size(115, 23);
            this.objZalvovexButton_Aceptar.SoloLectura = false;
            this.objZalvovexButton_Aceptar.TabIndex = 8;
            this.objZalvovexButton_Aceptar.Text = "Confirmar[F2]";
            this.objZalvovexButton_Aceptar.Click += new System.EventHandler(this.objZalvovexButton_Aceptar_Click);
            // 
            // zalvovexGroupBox1
            // 
            this.zalvovexGroupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.zalvovexGroupBox1.Clave = false;
            this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexButton_nuevaLinea);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexWinGrid_presupuesto);
            this.zalvovexGroupBox1.Location = new System.Drawing.Point(3, 3);
            this.zalvovexGroupBox1.ModificableDiseño = true;
            this.zalvovexGroupBox1.ModificableHabilitado = true;
            this.zalvovexGroupBox1.ModificableVisible = true;
            this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
            this.zalvovexGroupBox1.ZalvovexVisible = true;
            this.zalvovexGroupBox1.Size = new System.Drawing.Size(767, 330);
            this.zalvovexGroupBox1.SoloLectura = false;
            this.zalvovexGroupBox1.TabIndex = 3;
            this.zalvovexGroupBox1.TabStop = false;
            // 
            // objZalvovexButton_nuevaLinea
            // 
            this.objZalvovexButton_nuevaLinea.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.objZalvovexButton_nuevaLinea.Clave = false;
            this.objZalvovexButton_nuevaLinea.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_nuevaLinea.Location = new System.Drawing.Point(625, 301);
            this.objZalvovexButton_nuevaLinea.ModificableDiseño = true;
            this.objZalvovexButton_nuevaLinea.ModificableHabilitado = true;
            this.objZalvovexButton_nuevaLinea.ModificableVisible = true;
            this.objZalvovexButton_nuevaLinea.Name = "objZalvovexButton_nuevaLinea";
            this.objZalvovexButton_nuevaLinea.ZalvovexVisible = true;
            this.objZalvovexButton_nuevaLinea.Size = new System.Drawing.Size(126, 23);
            this.objZalvovexButton_nuevaLinea.SoloLectura = false;
            this.objZalvovexButton_nuevaLinea.TabIndex = 1;
            this.objZalvovexButton_nuevaLinea.Text = "[F3] Nueva Linea";
            this.objZalvovexButton_nuevaLinea.Click += new System.EventHandler(this.objZalvovexButton_nuevaLinea_Click);
            // 
            // objZalvovexWinGrid_presupuesto
            // 
            this.objZalvovexWinGrid_presupuesto.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.objZalvovexWinGrid_presupuesto.Clave = false;
            this.objZalvovexWinGrid_presupuesto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGrid_presupuesto.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.objZalvovexWinGrid_presupuesto.EventCounter = 0;
            this.objZalvovexWinGrid_presupuesto.Location = new System.Drawing.Point(3, 16);
            this.objZalvovexWinGrid_presupuesto.ModificableDiseño = true;
            this.objZalvovexWinGrid_presupuesto.ModificableHabilitado = true;
            this.objZalvovexWinGrid_presupuesto.ModificableVisible = false;
            this.objZalvovexWinGrid_presupuesto.Name = "objZalvovexWinGrid_presupuesto";
            this.objZalvovexWinGrid_presupuesto.ZalvovexVisible = true;
            this.objZalvovexWinGrid_presupuesto.Size = new System.Drawing.Size(761, 280);
            this.objZalvovexWinGrid_presupuesto.SoloLectura = false;
            this.objZalvovexWinGrid_presupuesto.TabIndex = 0;
            this.objZalvovexWinGrid_presupuesto.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.objZalvovexWinGrid_presupuesto.AfterExitEditMode += new System.EventHandler(this.objZalvovexWinGrid_presupuesto_AfterExitEditMode);
            this.objZalvovexWinGrid_presupuesto.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.objZalvovexWinGrid_presupuesto_BeforeRowsDeleted);
            this.objZalvovexWinGrid_presupuesto.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.objZalvovexWinGrid_presupuesto_InitializeRow);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // FormHojaFinalCertificacion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(772, 503);
            this.Controls.Add(this.objZalvovexGroupBox_presupuesto);
            this.Controls.Add(this.zalvovexGroupBox2);
            this.Controls.Add(this.zalvovexGroupBox1);
            this.Name = "FormHojaFinalCertificacion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Hoja Final de Certificación";
            this.Load += new System.EventHandler(this.FormHojaFinalCertificacion_Load);
            this.objZalvovexGroupBox_presupuesto.ResumeLayout(false);
            this.objZalvovexGroupBox_presupuesto.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_descPorcentaje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_codIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_total)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_importe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_base)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_linea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_literalIVA)).EndInit();
            this.zalvovexGroupBox2.ResumeLayout(false);
            this.zalvovexGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_presupuesto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }

}
