/*
 * Fills Infragistics toolbar combo tools, combo editors and ValueList objects with the code and
 * description pairs that screens offer for selection. Each method either appends items to the
 * editor it receives or builds and returns a new ValueList. The items come from hard-coded pairs,
 * from enum lists returned by Enumerados, or from DataTables read through the BBDD connection,
 * either by table classes or by SQL written here. Most methods wrap their work in a try block that
 * logs the exception with Log.LogException and rethrows it, so a loading failure still reaches the
 * calling screen. The company combos share one static DataTable: a cargarComboEmpresas overload
 * must load it before refrescarComboEmpresas can look up the chosen company's color, and the two
 * pass the chosen company through DatosUserGeneral.Empresa.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;

using Infragistics.Win;

using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinChart;

using BrariTor;
using Zalvovex.BasesDatos;
using WelriTor;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.Utils;


using System.Data;
using Infragistics.Win.UltraWinEditors;

namespace VelvoRia.LogicaNegocio
{
    /// <summary>
    /// Stateless static helpers apart from the company table below; every public method is called
    /// per editor or per grid column, and the editor fillers append to whatever items the editor
    /// already holds unless they call Items.Clear first.
    /// </summary>
    public class Combos
    {
        /// <summary>
        /// Company rows (Empresa, Descripcion, Red, Green, Blue) from the last cargarComboEmpresas
        /// call, whichever overload ran; getColor reads it later, so it stays null until one of
        /// those loads has run.
        /// </summary>
        private static DataTable objDataTableInfoEmpresas;


        /// <summary>
        /// Builds one gradient-styled item per company for a toolbar combo tool and then selects
        /// the company held in DatosUserGeneral.Empresa; it also stores the company table for later
        /// color lookups.
        /// </summary>
        public static void cargarComboEmpresas(ComboBoxTool objComboBoxToolEmpresas, BBDD objBBDD)
        {
            try
            {
                // Overwrites the shared static table, so a later call from either overload
                // replaces the rows that getColor searches.
                objDataTableInfoEmpresas = SQLOrathor.Tablas.Empresa.CodigoDesColor(objBBDD);
                ValueListItem objValueListItem;

                //Añadimos las empresas al comboBoxtool para crear Empresa.
                foreach (DataRow dataRow in objDataTableInfoEmpresas.Rows)
                {
                    objValueListItem = new ValueListItem();
                    objValueListItem.Appearance.BackColor = System.Drawing.Color.White;
                    // Each item fades from white to the company's own RGB color; Color.FromArgb
                    // throws if any component is outside 0–255, and that exception is logged and
                    // rethrown by the catch below.
                    objValueListItem.Appearance.BackColor2 = System.Drawing.Color.FromArgb(Convert.ToInt32(dataRow["Red"]), Convert.ToInt32(dataRow["Green"]), Convert.ToInt32(dataRow["Blue"]));
                    objValueListItem.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Circular;
                    // The company code becomes the stored value and the description becomes the
                    // visible text, so Value on the tool returns the code string.
                    objValueListItem.DataValue = Convert.ToString(dataRow["Empresa"]);
                    objValueListItem.DisplayText = Convert.ToString(dataRow["Descripcion"]);
                    objComboBoxToolEmpresas.ValueList.ValueListItems.Add(objValueListItem);
                }
                // Selection happens only after every item is added, because the tool can only
                // match the stored company code against items that already exist.
                objComboBoxToolEmpresas.Value = DatosUserGeneral.Empresa;
            }
            catch (Exception ex)
            {
                // The exception is written to the log first and then rethrown, so the caller still
                // has to handle a failed load; the same log-and-rethrow block closes most methods
                // below.
                Log.LogException(ex);
                throw ex;
            }

        }


        /// <summary>
        /// Fills a postal-code editor with a DBNull placeholder followed by one item per row of
        /// CPostale.dtPostal.
        /// </summary>
        public static void cargarComboPostal(ref ZalvovexComboEditor objZalvovexComboEditor_CodigoPostal, BBDD objBBDD)
        {
            try
            {
                // The placeholder is added and selected before the database read, so even if the
                // read throws the editor already shows "no seleccionado" with a DBNull value.
                objZalvovexComboEditor_CodigoPostal.Items.Add(DBNull.Value, "no seleccionado");
                objZalvovexComboEditor_CodigoPostal.SelectedIndex = 0;
                // Rows are added in the order the table returns them; no sorting is done here.
                DataTable dtPostal = CPostale.dtPostal(objBBDD);
                foreach (DataRow dataRow in dtPostal.Rows)
                {
                    // The stored value is the trimmed CPosPob column and the visible text is the
                    // trimmed CPosCod column, so code reading Value gets the CPosPob text.
                    objZalvovexComboEditor_CodigoPostal.Items.Add(Convert.ToString(dataRow["CPosPob"]).Trim(), Convert.ToString(dataRow["CPosCod"]).Trim());
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }

        }

        /// <summary>
        /// Same pattern as the postal combo: DBNull placeholder selected first, then one item per
        /// payment method from FPago.dtFPago.
        /// </summary>
        public static void cargarComboFormaPago(ref ZalvovexComboEditor objZalvovexComboEditorFormaPago, BBDD objBBDD)
        {
            try
            {
                objZalvovexComboEditorFormaPago.Items.Add(DBNull.Value, "no seleccionado");
                objZalvovexComboEditorFormaPago.SelectedIndex = 0;
                DataTable dtFormaPago = FPago.dtFPago(objBBDD);
                foreach (DataRow dataRow in dtFormaPago.Rows)
                {
                    // Value is the trimmed FPCOD column and the shown text is the trimmed FPDES
                    // column.
                    objZalvovexComboEditorFormaPago.Items.Add(Convert.ToString(dataRow["FPCOD"]).Trim(), Convert.ToString(dataRow["FPDES"]).Trim());
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }

        }

        /// <summary>
        /// Same placeholder-then-rows pattern for zones read by Zonas.dtZonas.
        /// </summary>
        public static void cargarComboZonas(ref ZalvovexComboEditor objZalvovexComboEditorCodigoZona, BBDD objBBDD)
        {
            try
            {
                objZalvovexComboEditorCodigoZona.Items.Add(DBNull.Value, "no seleccionado");
                objZalvovexComboEditorCodigoZona.SelectedIndex = 0;
                DataTable dtZona = Zonas.dtZonas(objBBDD);
                foreach (DataRow dataRow in dtZona.Rows)
                {
                    // Value is the trimmed ZONDEN column and the visible text is the trimmed
                    // ZONCOD column.
                    objZalvovexComboEditorCodigoZona.Items.Add(Convert.ToString(dataRow["ZONDEN"]).Trim(), Convert.ToString(dataRow["ZONCOD"]).Trim());

                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }

        }

        /// <summary>
        /// Same placeholder-then-rows pattern for currencies from GMonedas.dtMoneda.
        /// </summary>
        public static void cargarComboMoneda(ref ZalvovexComboEditor objZalvovexComboEditorCodigoMoneda, BBDD objBBDD)
        {
            try
            {
                objZalvovexComboEditorCodigoMoneda.Items.Add(DBNull.Value, "no seleccionado");
                objZalvovexComboEditorCodigoMoneda.SelectedIndex = 0;
                DataTable dtMonedas = GMonedas.dtMoneda(objBBDD);
                foreach (DataRow dataRow in dtMonedas.Rows)
                {
                    // Value is the trimmed MONDES column and the visible text is the trimmed
                    // MONCOD column.
                    objZalvovexComboEditorCodigoMoneda.Items.Add(Convert.ToString(dataRow["MONDES"]).Trim(), Convert.ToString(dataRow["MONCOD"]).Trim());
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Same placeholder-then-rows pattern for the rows returned by Ivas.dtIvas.
        /// </summary>
        public static void cargarComboIva(ref ZalvovexComboEditor objZalvovexComboEditor_TipoIva, BBDD objBBDD)
        {
            try
            {
                objZalvovexComboEditor_TipoIva.Items.Add(DBNull.Value, "no seleccionado");
                objZalvovexComboEditor_TipoIva.SelectedIndex = 0;
                DataTable dtIvas = Ivas.dtIvas(objBBDD);
                foreach (DataRow dataRow in dtIvas.Rows)
                {
                    // Value is the trimmed IVASDES column and the visible text is the trimmed
                    // IVASCOD column.
                    objZalvovexComboEditor_TipoIva.Items.Add(Convert.ToString(dataRow["IVASDES"]).Trim(), Convert.ToString(dataRow["IVASCOD"]).Trim());
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }

        }

        /// <summary>
        /// Same placeholder-then-rows pattern for the qualification types from TipCual.dtTipos.
        /// </summary>
        public static void cargarComboTipoCualificacion(ref ZalvovexComboEditor objZalvovexComboEditor, BBDD objBBDD)
        {
            try
            {
                objZalvovexComboEditor.Items.Add(DBNull.Value, "no seleccionado");
                objZalvovexComboEditor.SelectedIndex = 0;
                DataTable dtTipCual = TipCual.dtTipos(objBBDD);
                foreach (DataRow dataRow in dtTipCual.Rows)
                {
                    // Unlike the combos above, neither PRRCUACOD (value) nor PRRCUADES (text) is
                    // trimmed, so any padding from the database stays in the stored value.
                    objZalvovexComboEditor.Items.Add(Convert.ToString(dataRow["PRRCUACOD"]), Convert.ToString(dataRow["PRRCUADES"]));
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Adds four fixed VAT application codes, R, PR, RV and XV, with no placeholder.
        /// </summary>
        public static void cargarComboTipoIva(ref ZalvovexComboEditor objZalvovexComboEditor_TipoIvaAplicar)
        {
            try
            {
                // Selection is set right after the first item, so "R" is the initial choice; the
                // three later additions do not change it.
                objZalvovexComboEditor_TipoIvaAplicar.Items.Add("R", "Repercutido");
                objZalvovexComboEditor_TipoIvaAplicar.SelectedIndex = 0;
                objZalvovexComboEditor_TipoIvaAplicar.Items.Add("PR", "Profesional Repercutido");
                objZalvovexComboEditor_TipoIvaAplicar.Items.Add("RV", "Devengado Repercutido");
                objZalvovexComboEditor_TipoIvaAplicar.Items.Add("XV", "Profesional Devengado Repercutido");
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Adds six fixed identifier types whose values are the strings "1" to "6".
        /// </summary>
        public static void cargarComboTipoIdentificador(ref ZalvovexComboEditor objZalvovexComboEditorTipoIdentificador)
        {
            try
            {
                objZalvovexComboEditorTipoIdentificador.Items.Add("1", "NIF");
                // Selecting right after the first add makes "1" the initial choice; the later
                // items are appended after it.
                objZalvovexComboEditorTipoIdentificador.SelectedIndex = 0;

                objZalvovexComboEditorTipoIdentificador.Items.Add("2", "NIF operador comunitario");
                objZalvovexComboEditorTipoIdentificador.Items.Add("3", "Pasaporte");
                objZalvovexComboEditorTipoIdentificador.Items.Add("4", "Documento oficial no Español");
                objZalvovexComboEditorTipoIdentificador.Items.Add("5", "Certificado residencial fiscal");
                objZalvovexComboEditorTipoIdentificador.Items.Add("6", "Otro documento probatorio");
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Fills a year editor with long values and their string text, with no placeholder and no
        /// selection.
        /// </summary>
        public static void CargarComboAno(ZalvovexComboEditor objZalvovexComboEditorAno)
        {
            try
            {
                // The bound is exclusive, so the years run from 2005 through 2024, which is 20
                // items; the values are boxed longs, so a caller setting Value with an int may not
                // match them.
                for (long i = 2005; i < 2025; i++)
                {
                    objZalvovexComboEditorAno.Items.Add(i, Convert.ToString(i));                    
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Adds one item per month enum member from Enumerados.ObtenerArrayListMes, in the order
        /// that list returns.
        /// </summary>
        public static void CargarComboMesPromo(ZalvovexComboEditor zalvovexComboEditorAño)
        {
            try
            {
                System.Collections.ArrayList arrayListMes;
                arrayListMes = Enumerados.ObtenerArrayListMes();
                foreach (Enumerados.Mes mes in arrayListMes)
                {
                    // The stored value is what Enumerados.ToMes returns for the member's name, and
                    // the visible text is Enumerados.ToString of the member.
                    zalvovexComboEditorAño.Items.Add(Enumerados.ToMes(Convert.ToString(mes)), Enumerados.ToString(mes));
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Three fixed promotion filters in capitals, TODAS, VENTAS and ALQUILER; no item is
        /// selected here.
        /// </summary>
        public static void cargarComboTiposPromociones(ZalvovexComboEditor objZalvovexComboEditorTipos)
        {
            try
            {
                objZalvovexComboEditorTipos.Items.Add("TODAS", "Todas");
                objZalvovexComboEditorTipos.Items.Add("VENTAS", "Venta");
                objZalvovexComboEditorTipos.Items.Add("ALQUILER", "Alquiler");
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Fixed VAT percentage list; the values are short numeric strings and the display texts
        /// carry the rate with its validity range, and the first item is selected only after all
        /// four are added.
        /// </summary>
        public static void cargarComboPorcentajeIva(ref ZalvovexComboEditor objZalvovexComboEditor_PorcentIva)
        {
            try
            {
                objZalvovexComboEditor_PorcentIva.Items.Add("1", "10% 01/01/1990 - 31/12/1999");
                objZalvovexComboEditor_PorcentIva.Items.Add("2", "12% 01/01/2000	- 31/05/2001");
                objZalvovexComboEditor_PorcentIva.Items.Add("2", "12% 01/09/2001	- vacio");
                objZalvovexComboEditor_PorcentIva.Items.Add("3", "14% 01/06/2001	- 31/08/2001");
                
                objZalvovexComboEditor_PorcentIva.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Fixed service VAT list with codes 0, 2, 3 and 4; each text repeats its code before the
        /// percentage, and "0" is selected after the adds. The overload taking a date reads the
        /// same kind of list from the database instead.
        /// </summary>
        public static void cargarComboIvaServicios(ref ZalvovexComboEditor objZalvovexComboEditor_IvaServicios)
        {
            try
            {
                objZalvovexComboEditor_IvaServicios.Items.Add("0", "0 - 0%");
                objZalvovexComboEditor_IvaServicios.Items.Add("2", "2 - 70%");
                objZalvovexComboEditor_IvaServicios.Items.Add("3", "3 - 100%");
                objZalvovexComboEditor_IvaServicios.Items.Add("4", "4 - 70/100%");

                objZalvovexComboEditor_IvaServicios.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Fixed goods VAT list with codes 0, 1 and 3, "0" selected last; the overload with a date
        /// reads the list from RetIvarSRI instead.
        /// </summary>
        public static void cargarComboIvaBienes(ref ZalvovexComboEditor objZalvovexComboEditor_IvaBienes)
        {

            try
            {
                objZalvovexComboEditor_IvaBienes.Items.Add("0", "0 - 0%");
                objZalvovexComboEditor_IvaBienes.Items.Add("1", "1 - 30%");
                objZalvovexComboEditor_IvaBienes.Items.Add("3", "3 - 100%");

                objZalvovexComboEditor_IvaBienes.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Loads VAT percentages valid for the given date from RetIvaSRI.DatosComboTipoIvaSRI;
        /// unlike the fixed overload, each item's value carries both the code and the rate.
        /// </summary>
        public static void cargarComboPorcentajeIva(ref ZalvovexComboEditor objZalvovexComboEditor_PorcentIva, DateTime objDateTime, BBDD objBBDD)
        {
            try
            {
                // The date is passed through to the query, so the rows offered depend on the date
                // the caller supplies.
                DataTable dtComboTipoIva = RetIvaSRI.DatosComboTipoIvaSRI(objDateTime, objBBDD);

                ArrayList arrayList;
                foreach (DataRow datarow in dtComboTipoIva.Rows)
                {
                    // A fresh two-element ArrayList per row holds CODIGO at index 0 and VALOR at
                    // index 1, both as strings; callers must cast Value to ArrayList and read
                    // those two indexes.
                    arrayList = new ArrayList();
                    arrayList.Add(Convert.ToString(datarow["CODIGO"]));
                    arrayList.Add(Convert.ToString(datarow["VALOR"]));
                    objZalvovexComboEditor_PorcentIva.Items.Add(arrayList, Convert.ToString(datarow["DESCRIPCION"]).Trim());
                }
                // The guard keeps SelectedIndex from being set when nothing was loaded; it counts
                // items already in the editor too, since the editor is not cleared first.
                if (objZalvovexComboEditor_PorcentIva.Items.Count > 0)
                {
                    objZalvovexComboEditor_PorcentIva.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Same two-element value pattern as the date-based percentage combo, filtered to services
        /// by passing "S" to the RetIvarSRI query.
        /// </summary>
        public static void cargarComboIvaServicios(ref ZalvovexComboEditor objZalvovexComboEditor_IvaServicios, DateTime objDateTime, BBDD objBBDD)
        {
            try
            {
                // "S" selects service rows; the goods overload below passes "B" to the same query,
                // which is the only difference between the two.
                DataTable dtComboTipoIvaR = RetIvarSRI.DatosComboTipoIvaRSRI(objDateTime, "S", objBBDD);

                ArrayList arrayList;
                foreach (DataRow datarow in dtComboTipoIvaR.Rows)
                {
                    arrayList = new ArrayList();
                    arrayList.Add(Convert.ToString(datarow["CODIGO"]));
                    arrayList.Add(Convert.ToString(datarow["VALOR"]));
                    objZalvovexComboEditor_IvaServicios.Items.Add(arrayList, Convert.ToString(datarow["DESCRIPCION"]).Trim());
                }
                if (objZalvovexComboEditor_IvaServicios.Items.Count > 0)
                {
                    objZalvovexComboEditor_IvaServicios.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }
        /// <summary>
        /// Same as the services overload but passes "B", so only goods rows for the given date are
        /// loaded.
        /// </summary>
        public static void cargarComboIvaBienes(ref ZalvovexComboEditor objZalvovexComboEditor_IvaBienes, DateTime objDateTime, BBDD objBBDD)
        {
            try
            {
                DataTable dtComboTipoIvaR = RetIvarSRI.DatosComboTipoIvaRSRI(objDateTime, "B", objBBDD);

                ArrayList arrayList;
                foreach (DataRow datarow in dtComboTipoIvaR.Rows)
                {
                    arrayList = new ArrayList();
                    arrayList.Add(Convert.ToString(datarow["CODIGO"]));
                    arrayList.Add(Convert.ToString(datarow["VALOR"]));
                    objZalvovexComboEditor_IvaBienes.Items.Add(arrayList, Convert.ToString(datarow["DESCRIPCION"]).Trim());
                }
                if (objZalvovexComboEditor_IvaBienes.Items.Count > 0)
                {
                    objZalvovexComboEditor_IvaBienes.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Long fixed list of withholding codes; each value is the code and each display text
        /// starts with that code followed by a rate.
        /// </summary>
        public static void cargarComboPorcentajeIRTF(ref ZalvovexComboEditor objZalvovexComboEditor_PorcentIRTF)
        {

            try
            {
                // Items appear in insertion order and several share the same leading digits, so
                // callers reading Value get only the code string, not the rate shown in the text.
                objZalvovexComboEditor_PorcentIRTF.Items.Add("303", "303 8% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("303", "303 5% 01/02/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("304", "304 1% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("305", "305 25% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("306", "306 1% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("307", "307 1% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("308", "308 -% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("309", "309 1% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("310", "310 1% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("311", "311 1% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("312", "312 1% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("313", "313 1% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("314", "314 8% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("314", "314 1% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("315", "315 5% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("316", "316 8% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("317", "317 1% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("318", "318 1%01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("319", "319 1% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("320", "320 8% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("321", "321 5% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("322", "322 1% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("323", "323 5% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("323A", "323A 5% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("323B1", "323B1 5% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("323B2", "323B2 -% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("323C", "323C -% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("323D", "323D 5% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("323E", "323E 5% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("323F", "323F 5% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("323G", "323G 5% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("323H", "323H 5% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("323I", "323I 5% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("323J", "323J 5% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("323K", "323K 5% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("324", "324 1%  01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("325", "325 15% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("326", "326 1% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("327", "327 0,20% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("328", "328 0,30% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("329", "329 1% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("330", "330 25% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("331", "331 1% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("332", "332 -% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("333", "333 -% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("334", "334 -% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("401", "401 -% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("403", "403 25% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("405", "405 25% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("407", "407 25% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("409", "409 25% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("411", "411 25% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("413", "413 25% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("415", "415 25% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("417", "417 25% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("419", "419 25% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("421", "421 25% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("423", "423 25% 01/04/2003");
                objZalvovexComboEditor_PorcentIRTF.Items.Add("425", "425 25% 01/04/2003");
                // The first code is selected after all items are added.
                objZalvovexComboEditor_PorcentIRTF.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Date-based withholding list from RetIrpfSRI.DatosComboIrpfSRI, using the same ArrayList
        /// value of code and rate as the VAT combos.
        /// </summary>
        public static void cargarComboPorcentajeIRPF(ref ZalvovexComboEditor objZalvovexComboEditor_PorcentIRTF, DateTime objDateTime, BBDD objBBDD)
        {
            try
            {
                DataTable dtComboIrpfSRI = RetIrpfSRI.DatosComboIrpfSRI(objDateTime, objBBDD);

                ArrayList arrayList;
                foreach (DataRow datarow in dtComboIrpfSRI.Rows)
                {
                    arrayList = new ArrayList();
                    arrayList.Add(Convert.ToString(datarow["CODIGO"]));
                    arrayList.Add(Convert.ToString(datarow["VALOR"]));
                    // The visible text comes from the TEXTO column here, where the VAT loaders use
                    // DESCRIPCION.
                    objZalvovexComboEditor_PorcentIRTF.Items.Add(arrayList, Convert.ToString(datarow["TEXTO"]).Trim());
                }
                // Same guard as the VAT loaders: select the first item only when the editor holds
                // at least one item.
                if (objZalvovexComboEditor_PorcentIRTF.Items.Count > 0)
                {
                    objZalvovexComboEditor_PorcentIRTF.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Five fixed supplier identification types keyed by one letter, R, C, P, F and O; "R" is
        /// selected once all are added.
        /// </summary>
        public static void cargarComboTipoIdProveedor(ref ZalvovexComboEditor objZalvovexComboEditor_TipoIdProveedor)
        {
            try
            {
                objZalvovexComboEditor_TipoIdProveedor.Items.Add("R", "Registro Unico Contribuyente");
                objZalvovexComboEditor_TipoIdProveedor.Items.Add("C", "Cédula de Identidad");
                objZalvovexComboEditor_TipoIdProveedor.Items.Add("P", "Pasaporte");
                objZalvovexComboEditor_TipoIdProveedor.Items.Add("F", "Consumidor Final");
                objZalvovexComboEditor_TipoIdProveedor.Items.Add("O", "No Aplica");
                objZalvovexComboEditor_TipoIdProveedor.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Seventeen fixed client identification entries with two-digit values "01" to "17"; each
        /// text is a digit, a dash and one of the letters also used as supplier identification
        /// types above. "01" is selected last.
        /// </summary>
        public static void cargarComboTipoIdCliente(ref ZalvovexComboEditor objZalvovexComboEditor_TipoIdCliente)
        {
            try
            {
                objZalvovexComboEditor_TipoIdCliente.Items.Add("01", "1 - R");
                objZalvovexComboEditor_TipoIdCliente.Items.Add("02", "1 - C");
                objZalvovexComboEditor_TipoIdCliente.Items.Add("03", "1 - P");
                objZalvovexComboEditor_TipoIdCliente.Items.Add("04", "2 - R");
                objZalvovexComboEditor_TipoIdCliente.Items.Add("05", "2 - C");
                objZalvovexComboEditor_TipoIdCliente.Items.Add("06", "2 - P");
                objZalvovexComboEditor_TipoIdCliente.Items.Add("07", "2 - F");
                objZalvovexComboEditor_TipoIdCliente.Items.Add("08", "3 - O");
                objZalvovexComboEditor_TipoIdCliente.Items.Add("09", "4 - O");
                objZalvovexComboEditor_TipoIdCliente.Items.Add("10", "5 - R");
                objZalvovexComboEditor_TipoIdCliente.Items.Add("11", "5 - P");
                objZalvovexComboEditor_TipoIdCliente.Items.Add("12", "6 - R");
                objZalvovexComboEditor_TipoIdCliente.Items.Add("13", "6 - C");
                objZalvovexComboEditor_TipoIdCliente.Items.Add("14", "6 - P");
                objZalvovexComboEditor_TipoIdCliente.Items.Add("15", "7 - R");
                objZalvovexComboEditor_TipoIdCliente.Items.Add("16", "7 - C");
                objZalvovexComboEditor_TipoIdCliente.Items.Add("17", "7 - P");
                objZalvovexComboEditor_TipoIdCliente.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }


        /// <summary>
        /// Fixed receipt-type list with numeric string values; "6" is not among them and items show
        /// in insertion order, with "1" selected after all adds.
        /// </summary>
        public static void cargarComboTipoComprobante(ref ZalvovexComboEditor objZalvovexComboEditor_TipoComprobante)
        {
            try
            {
                objZalvovexComboEditor_TipoComprobante.Items.Add("1", "Factura");
                objZalvovexComboEditor_TipoComprobante.Items.Add("2", "Nota o boleta de venta");
                objZalvovexComboEditor_TipoComprobante.Items.Add("3", "Liquidación de compra de Bienes o Prestación de servicios");
                objZalvovexComboEditor_TipoComprobante.Items.Add("4", "Nota de crédito");
                objZalvovexComboEditor_TipoComprobante.Items.Add("5", "Nota de débito");
                objZalvovexComboEditor_TipoComprobante.Items.Add("7", "Comprobante de Retención");
                objZalvovexComboEditor_TipoComprobante.Items.Add("8", "Boletos o entradas a espectáculos públicos");
                objZalvovexComboEditor_TipoComprobante.Items.Add("9", "Tiquetes o vales emitidos por máquinas registradoras");
                objZalvovexComboEditor_TipoComprobante.Items.Add("10", "Comprobante de Venta autorizados en el Art. 13");
                objZalvovexComboEditor_TipoComprobante.Items.Add("11", "Pasajes expedidos por empresas de aviación");
                objZalvovexComboEditor_TipoComprobante.Items.Add("12", "Documentos emitidos por instituciones financieras");
                objZalvovexComboEditor_TipoComprobante.Items.Add("13", "Documentos emitidos por compañías de seguros");
                objZalvovexComboEditor_TipoComprobante.Items.Add("14", "Comprobantes emitidos por empresas de telecomunicaciones");
                objZalvovexComboEditor_TipoComprobante.Items.Add("15", "Comprobante de Venta emitido en el exterior");
                objZalvovexComboEditor_TipoComprobante.Items.Add("16", "Formulario Único de Exportación (FUE) o Declaración Aduanera Única (DAU)");
                objZalvovexComboEditor_TipoComprobante.Items.Add("17", "Documento Único de Importación (DUI) , Declaración Aduanera Simplificada (DAS) o Declaración Aduanera Única (DAU)");
                objZalvovexComboEditor_TipoComprobante.Items.Add("18", "Documentos autorizados utilizados en ventas excepto N/C N/D");
                objZalvovexComboEditor_TipoComprobante.Items.Add("19", "Comprobantes de Pago de Cuotas o Aportes");
                objZalvovexComboEditor_TipoComprobante.Items.Add("21", "Carta de Porte Aéreo");
                objZalvovexComboEditor_TipoComprobante.Items.Add("20", "Documentos por Servicios Administrativos emitidos por Inst. del Estado");
                objZalvovexComboEditor_TipoComprobante.Items.Add("22", "RECAP");
                objZalvovexComboEditor_TipoComprobante.Items.Add("23", "Nota de Crédito TC");
                objZalvovexComboEditor_TipoComprobante.Items.Add("24", "Nota de Débito TC");
                objZalvovexComboEditor_TipoComprobante.Items.Add("40", "Comprobante sustento de rendimientos financieros");
                objZalvovexComboEditor_TipoComprobante.Items.Add("41", "Comprobante de venta emitido por reembolso");
                objZalvovexComboEditor_TipoComprobante.Items.Add("42", "Documento agente de retención Combustibles");
                objZalvovexComboEditor_TipoComprobante.Items.Add("43", "Liquidacion para Explotacion y Exploracion de Hidrocarburos");
                objZalvovexComboEditor_TipoComprobante.Items.Add("44", "Comprobante de Contribuciones y Aportes");
                objZalvovexComboEditor_TipoComprobante.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }

        }

        /// <summary>
        /// Ten fixed tax-support codes "00" to "09", each text starting with its own code; "00" is
        /// selected once the list is complete.
        /// </summary>
        public static void cargarComboSustentoTribu(ref ZalvovexComboEditor objZalvovexComboEditor_SustentoTribu)
        {
            try
            {
                objZalvovexComboEditor_SustentoTribu.Items.Add("00", "00 - No aplica");
                objZalvovexComboEditor_SustentoTribu.Items.Add("01", "01 - Compras netas de servicios y bienes distintos de inventarios y activos fijos que sustentan crédito tributario");
                objZalvovexComboEditor_SustentoTribu.Items.Add("02", "02 - Compras netas de servicios y bienes distintos de inventarios y activos fijos que NO sustentan crédito tributario");
                objZalvovexComboEditor_SustentoTribu.Items.Add("03", "03 - Compras netas de activos fijos que sustentan crédito tributario");
                objZalvovexComboEditor_SustentoTribu.Items.Add("04", "04 - Compras netas de activos fijos que NO sustentan crédito tributario");
                objZalvovexComboEditor_SustentoTribu.Items.Add("05", "05 - Liquidación de gastos de viaje a nombre de empleados y no de la empresa");
                objZalvovexComboEditor_SustentoTribu.Items.Add("06", "06 - Compras netas de inventarios que sustentan crédito tributario");
                objZalvovexComboEditor_SustentoTribu.Items.Add("07", "07 - Compras netas de inventarios que NO sustentan crédito tributario");
                objZalvovexComboEditor_SustentoTribu.Items.Add("08", "08 - Valor pagado o recibido por Reembolso de gasto");
                objZalvovexComboEditor_SustentoTribu.Items.Add("09", "09 - Reembolso por gastos médicos y medicina prepagada");
                objZalvovexComboEditor_SustentoTribu.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Four fixed invoice VAT codes S, PS, SV and ZV, with "S" selected right after it is
        /// added.
        /// </summary>
        public static void cargarComboIvaFactura(ref ZalvovexComboEditor objZalvovexComboEditor_TipoIvaAplicar)
        {
            try
            {
                objZalvovexComboEditor_TipoIvaAplicar.Items.Add("S", "Soportado");
                objZalvovexComboEditor_TipoIvaAplicar.SelectedIndex = 0;
                objZalvovexComboEditor_TipoIvaAplicar.Items.Add("PS", "Profesional Soportado");
                objZalvovexComboEditor_TipoIvaAplicar.Items.Add("SV", "Devengado Soportado");
                objZalvovexComboEditor_TipoIvaAplicar.Items.Add("ZV", "Profesional Devengado Soportado");
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Same four codes as cargarComboIvaFactura except that the first value is "S " with a
        /// trailing space, and no item is selected here, so a comparison against this editor must
        /// use the two-character form.
        /// </summary>
        public static void cargarComboIvaFacturaModificado(ref ZalvovexComboEditor objZalvovexComboEditor_TipoIvaAplicar)
        {
            try
            {
                objZalvovexComboEditor_TipoIvaAplicar.Items.Add("S ", "Soportado");
                objZalvovexComboEditor_TipoIvaAplicar.Items.Add("PS", "Profesional Soportado");
                objZalvovexComboEditor_TipoIvaAplicar.Items.Add("SV", "Devengado Soportado");
                objZalvovexComboEditor_TipoIvaAplicar.Items.Add("ZV", "Profesional Devengado Soportado");
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// A DBNull placeholder, selected at once, followed by the single real option "B".
        /// </summary>
        public static void cargarComboRetencionSobre(ref ZalvovexComboEditor objZalvovexComboEditorRetencionSobre)
        {
            try
            {
                objZalvovexComboEditorRetencionSobre.Items.Add(DBNull.Value, "no seleccionado");
                objZalvovexComboEditorRetencionSobre.SelectedIndex = 0;

                objZalvovexComboEditorRetencionSobre.Items.Add("B", "Base Imponible");
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Returns a new two-item ValueList where "D" is the head office and a single space stands
        /// for the other branches; a stored value must be exactly " " to show the second text.
        /// </summary>
        public static ValueList CargarComboTipoDelegacion()
        {
            try
            {
                ValueList valueListTipoDelegacion = new ValueList();
                valueListTipoDelegacion.ValueListItems.Add("D", "Oficina Principal");
                valueListTipoDelegacion.ValueListItems.Add(" ", "Delegaciones");
                return valueListTipoDelegacion;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Returns a new ValueList of four mandate sequence codes, starting with "NA".
        /// </summary>
        public static ValueList CargarComboMandatoSecuencia()
        {
            try
            {
                ValueList valueListSecuencia = new ValueList();
                valueListSecuencia.ValueListItems.Add("NA", "N/A");
                valueListSecuencia.ValueListItems.Add("FRST", "Primer pago");
                valueListSecuencia.ValueListItems.Add("RCUR", "En curso");
                valueListSecuencia.ValueListItems.Add("FNAL", "Pago final");
                return valueListSecuencia;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Same shape as the delegation list: "A" for warehouse in branch and a single space for
        /// the opposite.
        /// </summary>
        public static ValueList CargarComboAlmacen()
        {
            try
            {
                ValueList valueListAlmacen = new ValueList();
                valueListAlmacen.ValueListItems.Add("A", "Almacen en Delegación");
                valueListAlmacen.ValueListItems.Add(" ", "No Almacen en Delegación");
                return valueListAlmacen;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Colors the toolbar tool's edit area with the selected company's gradient and records the
        /// selected code as the user's current company.
        /// </summary>
        public static void refrescarComboEmpresas(ComboBoxTool objComboBoxToolEmpresas)
        {
            try
            {
                objComboBoxToolEmpresas.EditAppearance.BackColor = System.Drawing.Color.White;
                // Convert.ToString turns a null Value into an empty string, which matches no
                // company row, so getColor returns white.
                objComboBoxToolEmpresas.EditAppearance.BackColor2 = getColor(Convert.ToString(objComboBoxToolEmpresas.Value));
                objComboBoxToolEmpresas.EditAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.Circular;
                // This write is what cargarComboEmpresas reads back to preselect the company the
                // next time a combo is loaded.
                DatosUserGeneral.Empresa = Convert.ToString(objComboBoxToolEmpresas.Value);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Editor counterpart of the toolbar company loader: same query, same gradient items, same
        /// preselection from DatosUserGeneral.Empresa, and it also replaces the shared company
        /// table.
        /// </summary>
        public static void cargarComboEmpresas(ZalvovexComboEditor objZalvovexComboEditorEmpresa, BBDD objBBDD)
        {
            try
            {
                objDataTableInfoEmpresas = SQLOrathor.Tablas.Empresa.CodigoDesColor(objBBDD);
                ValueListItem objValueListItem;

                //Añadimos las empresas al comboBoxtool para crear Empresa.
                foreach (DataRow dataRow in objDataTableInfoEmpresas.Rows)
                {
                    objValueListItem = new ValueListItem();
                    objValueListItem.Appearance.BackColor =System.Drawing.Color.White;
                    objValueListItem.Appearance.BackColor2 = System.Drawing.Color.FromArgb(Convert.ToInt32(dataRow["Red"]), Convert.ToInt32(dataRow["Green"]), Convert.ToInt32(dataRow["Blue"]));
                    objValueListItem.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Circular;
                    objValueListItem.DataValue = Convert.ToString(dataRow["Empresa"]);
                    objValueListItem.DisplayText = Convert.ToString(dataRow["Descripcion"]);
                    // The prepared ValueListItem is added as a whole, so its appearance, value and
                    // text travel with it into the editor.
                    objZalvovexComboEditorEmpresa.Items.Add(objValueListItem);
                }
                // Runs after all items exist so that the stored company code can match one of
                // them.
                objZalvovexComboEditorEmpresa.Value = DatosUserGeneral.Empresa;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }

        }

        /// <summary>
        /// Editor counterpart of the toolbar refresh: sets the editor's own appearance gradient
        /// from getColor and stores the selected code in DatosUserGeneral.Empresa.
        /// </summary>
        public static void refrescarComboEmpresas(ZalvovexComboEditor objZalvovexComboEditorEmpresa)
        {
            try
            {
                objZalvovexComboEditorEmpresa.Appearance.BackColor = System.Drawing.Color.White;
                // Depends on objDataTableInfoEmpresas having been filled by a cargarComboEmpresas
                // call; the lookup reads whatever table that call left.
                objZalvovexComboEditorEmpresa.Appearance.BackColor2 = getColor(Convert.ToString(objZalvovexComboEditorEmpresa.Value));
                objZalvovexComboEditorEmpresa.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Circular;
                DatosUserGeneral.Empresa = Convert.ToString(objZalvovexComboEditorEmpresa.Value);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Looks up the RGB color stored for a company code in the shared table and returns white
        /// when no row matches.
        /// </summary>
        private static System.Drawing.Color getColor(String sCodigoEmpresa)
        {
            System.Drawing.Color objColor = System.Drawing.Color.White;
            try
            {
                // Linear scan in table order; the break stops at the first row whose Empresa
                // equals the code exactly, case and padding included. Example: rows "01" and "02"
                // and code "02" give white after the first row, then the second row's RGB.
                foreach (DataRow dataRow in objDataTableInfoEmpresas.Rows)
                {
                    if (sCodigoEmpresa.Equals(Convert.ToString(dataRow["Empresa"])))
                    {
                        objColor = System.Drawing.Color.FromArgb(Convert.ToInt32(dataRow["Red"]), Convert.ToInt32(dataRow["Green"]), Convert.ToInt32(dataRow["Blue"]));
                        break;
                    }
                    else
                    {
                        // Every non-matching row resets the result to white, so if the loop ends
                        // without a break, including on an empty table, the method returns white.
                        objColor = System.Drawing.Color.White;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
            // The color is returned outside the try, so callers get either the match or white
            // unless the lookup threw.
            return objColor;
        }

        /// <summary>
        /// Two fixed document types for an editor, "C" and "P"; the ValueList overload of the same
        /// name returns the same pair.
        /// </summary>
        public static void cargarComboTiposDocumentos(ZalvovexComboEditor objZalvovexComboEditorTiposRecibo)
        {
            try
            {
                objZalvovexComboEditorTiposRecibo.Items.Add("C", "Cheque");
                objZalvovexComboEditorTiposRecibo.Items.Add("P", "Pagaré");
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }
        /// <summary>
        /// Two fixed billing units, "K" and "U", with no selection.
        /// </summary>
        public static void cargarComboTipoFacturaArticulo(ZalvovexComboEditor objZalvovexComboEditorTipoFactura)
        {
            try
            {
                objZalvovexComboEditorTipoFactura.Items.Add("K", "Kilos");
                objZalvovexComboEditorTipoFactura.Items.Add("U", "Unidades");
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Four fixed levels whose values are the strings "1" to "4".
        /// </summary>
        public static void cargarComboNivel(ZalvovexComboEditor objZalvovexComboEditor)
        {
            try
            {
                objZalvovexComboEditor.Items.Add("1", "Nivel 1");
                objZalvovexComboEditor.Items.Add("2", "Nivel 2");
                objZalvovexComboEditor.Items.Add("3", "Nivel 3");
                objZalvovexComboEditor.Items.Add("4", "Nivel 4");
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Adds one item per EstadoGlobalArticulo from Enumerados, storing the enum member itself
        /// as the value and its Enumerados text as the label.
        /// </summary>
        public static void CargarCombEstadoArticulo(ZalvovexComboEditor objZalvovexComboEditorEstado)
        {
            try
            {
                System.Collections.ArrayList arrayListEstados;
                arrayListEstados = Enumerados.ObtenerEstadoGlobalArticulo();
                foreach (Enumerados.EstadoGlobalArticulo estado in arrayListEstados)
                {
                    objZalvovexComboEditorEstado.Items.Add(estado, Enumerados.ToString(estado));
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Same enum-to-item pattern for the EstadoSubcontrata list.
        /// </summary>
        public static void CargarCombEstadoSubcontrata(ZalvovexComboEditor objZalvovexComboEditorEstado)
        {
            try
            {
                System.Collections.ArrayList arrayListEstados;
                arrayListEstados = Enumerados.ObtenerArrayListEstadosSubcontrata();
                foreach (Enumerados.EstadoSubcontrata estado in arrayListEstados)
                {
                    objZalvovexComboEditorEstado.Items.Add(estado, Enumerados.ToString(estado));
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Three fixed work-status items whose values are members of Utils.Enums.EstadoDeObra, so
        /// callers compare Value against that enum, not against strings.
        /// </summary>
        public static void CargarComboEstadoObras(ZalvovexComboEditor objZalvovexComboEditorEstado)
        {
            try
            {

                //Todas las obras
                objZalvovexComboEditorEstado.Items.Add(Utils.Enums.EstadoDeObra.Todos, "Obras Abiertas");

                //Obras activas (sin cerrar)
                objZalvovexComboEditorEstado.Items.Add(Utils.Enums.EstadoDeObra.Activo, "Obras Activas");

                //Obras cerradas
                objZalvovexComboEditorEstado.Items.Add(Utils.Enums.EstadoDeObra.Inactivo, "Obras Cerradas");
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Seven fixed receipt types; the ValueList overload below carries only the first five, so
        /// "D" and "G" chosen here have no matching text there.
        /// </summary>
        public static void cargarComboTiposRecibo(ref ZalvovexComboEditor objZalvovexComboEditorTiposRecibo)
        {
            try
            {
                objZalvovexComboEditorTiposRecibo.Items.Add("E", "Efectivo");
                objZalvovexComboEditorTiposRecibo.Items.Add("C", "Cheque/Talón");
                objZalvovexComboEditorTiposRecibo.Items.Add("T", "Transferencia");
                objZalvovexComboEditorTiposRecibo.Items.Add("P", "Pagaré");
                objZalvovexComboEditorTiposRecibo.Items.Add("R", "Letra/Recibo");
                objZalvovexComboEditorTiposRecibo.Items.Add("D", "Cuaderno68");
                objZalvovexComboEditorTiposRecibo.Items.Add("G", "Confirming");
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }

        }

        /// <summary>
        /// Returns a new ValueList with the receipt types E, C, T, P and R, a subset of the editor
        /// overload above.
        /// </summary>
        public static ValueList cargarComboTiposRecibo()
        {
            try
            {

                ValueList valueListTiposRecibos = new ValueList();
                valueListTiposRecibos.ValueListItems.Add("E", "Efectivo");
                valueListTiposRecibos.ValueListItems.Add("C", "Cheque/Talón");
                valueListTiposRecibos.ValueListItems.Add("T", "Transferencia");
                valueListTiposRecibos.ValueListItems.Add("P", "Pagaré");
                valueListTiposRecibos.ValueListItems.Add("R", "Letra/Recibo");
                return valueListTiposRecibos;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Returns a new ValueList of four unit-of-measure codes, MT, M2, M3 and UD.
        /// </summary>
        public static ValueList CargarComboUnidadesMedida()
        {
            try
            {                                
                ValueList valueListUnidadesMedida = new ValueList();
                valueListUnidadesMedida.ValueListItems.Add("MT", "Metros lineales");
                valueListUnidadesMedida.ValueListItems.Add("M2", "Metros cuadrados");
                valueListUnidadesMedida.ValueListItems.Add("M3", "Metros cúbicos");
                valueListUnidadesMedida.ValueListItems.Add("UD", "Unidades");
                return valueListUnidadesMedida;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }


        /// <summary>
        /// Returns a new ValueList with the same "C" and "P" document types as the editor overload.
        /// </summary>
        public static ValueList cargarComboTiposDocumentos()
        {
            try
            {

                ValueList valueListUnidadesMedida = new ValueList();
                valueListUnidadesMedida.ValueListItems.Add("C", "Cheque");
                valueListUnidadesMedida.ValueListItems.Add("P", "Pagaré");
                return valueListUnidadesMedida;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Returns a new ValueList of six calculation-basis codes; "ImporteFijo" and "Ninguno" are
        /// stored as those exact words.
        /// </summary>
        public static ValueList CargarComboTiposCalculos()
        {
            try
            {
                ValueList valueListTipos = new ValueList();
                valueListTipos.ValueListItems.Add("sCosto", "% s/Costo");
                valueListTipos.ValueListItems.Add("sVenta", "% s/Venta");
                valueListTipos.ValueListItems.Add("sConstruccion", "% s/Costo Construcción");
                valueListTipos.ValueListItems.Add("sTerreno", "% s/Costo Terreno");
                valueListTipos.ValueListItems.Add("ImporteFijo", "Importe Fijo");
                valueListTipos.ValueListItems.Add("Ninguno", "Ningún Valor");
                return valueListTipos;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }


        /// <summary>
        /// Returns a new ValueList of three calculation types where "$" and "%" store the symbol
        /// itself and "sFormula" stands for a formula.
        /// </summary>
        public static ValueList CargarComboTiposCalculosReglasCRM()
        {
            try
            {
                ValueList valueListTipos = new ValueList();
                valueListTipos.ValueListItems.Add("$", "$");
                valueListTipos.ValueListItems.Add("%", "%");
                valueListTipos.ValueListItems.Add("sFormula", "Fórmula");
                return valueListTipos;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }


        /// <summary>
        /// Returns a new ValueList of five arithmetic operator symbols, each stored and shown as
        /// the same character.
        /// </summary>
        public static ValueList CargarComboTiposOperaciones()
        {
            try
            {
                ValueList valueListTipos = new ValueList();
                valueListTipos.ValueListItems.Add("+", "+");
                valueListTipos.ValueListItems.Add("-", "-");
                valueListTipos.ValueListItems.Add("*", "*");
                valueListTipos.ValueListItems.Add("/", "/");
                valueListTipos.ValueListItems.Add("%", "%");
                return valueListTipos;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }


        /// <summary>
        /// Seven invoice-type filters with upper-case code values such as "TODAS" and "CCOSTOS"; no
        /// item is selected.
        /// </summary>
        public static void CargarComboTiposFacturasEmitidasNuevo(ZalvovexComboEditor objZalvovexComboEditorTiposFacturasEmitidas)
        {
            try
            {
                objZalvovexComboEditorTiposFacturasEmitidas.Items.Add("TODAS", "Todas");
                objZalvovexComboEditorTiposFacturasEmitidas.Items.Add("MANUAL", "Manual");
                objZalvovexComboEditorTiposFacturasEmitidas.Items.Add("INMOVILIZADO", "Inmovilizado");
                objZalvovexComboEditorTiposFacturasEmitidas.Items.Add("PROMOCION", "Promoción");
                objZalvovexComboEditorTiposFacturasEmitidas.Items.Add("OBRA", "Obra");
                objZalvovexComboEditorTiposFacturasEmitidas.Items.Add("CCOSTOS", "Centro de Costos");
                objZalvovexComboEditorTiposFacturasEmitidas.Items.Add("GESTION", "Gestión");

            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Seven invoice-type filters whose stored values equal their display texts, so Value
        /// returns phrases like "Emitidas Obra" rather than the short codes of the "Nuevo" variant.
        /// </summary>
        public static void CargarComboTiposFacturasEmitidas(ZalvovexComboEditor objZalvovexComboEditorTiposFacturasEmitidas)
        {
            try
            {
                objZalvovexComboEditorTiposFacturasEmitidas.Items.Add("Todas", "Todas");
                objZalvovexComboEditorTiposFacturasEmitidas.Items.Add("Emitidas Promocion", "Emitidas Promocion");
                objZalvovexComboEditorTiposFacturasEmitidas.Items.Add("Emitidas Inmovilizado", "Emitidas Inmovilizado");
                objZalvovexComboEditorTiposFacturasEmitidas.Items.Add("Emitidas Centro Costos", "Emitidas Centro Costos");
                objZalvovexComboEditorTiposFacturasEmitidas.Items.Add("Emitidas Obra", "Emitidas Obra");
                objZalvovexComboEditorTiposFacturasEmitidas.Items.Add("Emitidas Gestion", "Emitidas Gestion");
                objZalvovexComboEditorTiposFacturasEmitidas.Items.Add("Emitidas Manuales", "Emitidas Manuales");

            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }


        /// <summary>
        /// Four invoice states whose values are members of
        /// Zalvovex.TiposDatos.GEnumerados.EstadosFacturas, so callers compare against that enum.
        /// </summary>
        public static void CargarComboEstadosFacturas(ZalvovexComboEditor objZalvovexComboEditorEstadosFacturas)
        {
            try
            {
                objZalvovexComboEditorEstadosFacturas.Items.Add(Zalvovex.TiposDatos.GEnumerados.EstadosFacturas.PendienteDeReimprimir, "Pendiente de reimprimir");
                objZalvovexComboEditorEstadosFacturas.Items.Add(Zalvovex.TiposDatos.GEnumerados.EstadosFacturas.ReImpresa, "Reimpresas sin contabilizar");
                objZalvovexComboEditorEstadosFacturas.Items.Add(Zalvovex.TiposDatos.GEnumerados.EstadosFacturas.ReImpresaContabilizada, "Reimpresas contabilizadas");
                objZalvovexComboEditorEstadosFacturas.Items.Add(Zalvovex.TiposDatos.GEnumerados.EstadosFacturas.NoDeseaReImprimir, "No desea reimprimir");
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// ValueList twin of CargarComboTiposFacturasEmitidas with the same seven phrase values.
        /// </summary>
        public static ValueList CargarComboTiposFacturasEmitidas()
        {
            try
            {
                ValueList valueListTiposFacturasEmitidas = new ValueList();
                valueListTiposFacturasEmitidas.ValueListItems.Add("Todas", "Todas");
                valueListTiposFacturasEmitidas.ValueListItems.Add("Emitidas Promocion", "Emitidas Promocion");
                valueListTiposFacturasEmitidas.ValueListItems.Add("Emitidas Inmovilizado", "Emitidas Inmovilizado");
                valueListTiposFacturasEmitidas.ValueListItems.Add("Emitidas Centro Costos", "Emitidas Centro Costos");
                valueListTiposFacturasEmitidas.ValueListItems.Add("Emitidas Obra", "Emitidas Obra");
                valueListTiposFacturasEmitidas.ValueListItems.Add("Emitidas Gestion", "Emitidas Gestion");
                valueListTiposFacturasEmitidas.ValueListItems.Add("Emitidas Manuales", "Emitidas Manuales");

                
                return valueListTiposFacturasEmitidas;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }


        /// <summary>
        /// Returns a new ValueList of six two-letter cost-center codes, each shown as the code
        /// itself.
        /// </summary>
        public static ValueList CargarComboCentroCosto()
        {
            try
            {
                ValueList valueListCentroCoste = new ValueList();

                valueListCentroCoste.ValueListItems.Add("OB", "OB");
                valueListCentroCoste.ValueListItems.Add("PR", "PR");
                valueListCentroCoste.ValueListItems.Add("CC", "CC");
                valueListCentroCoste.ValueListItems.Add("GI", "GI");
                valueListCentroCoste.ValueListItems.Add("GE", "GE");
                valueListCentroCoste.ValueListItems.Add("GP", "GP");

                return valueListCentroCoste;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Builds a ValueList from a comma-separated list of rate codes, each used as both value
        /// and text.
        /// </summary>
        public static ValueList CargarComboTarifa()
        {
            try
            {
                ValueList valueListTarifa = new ValueList();
                String[] sTarifa;

                string sTarif = "HO,UD,TK,GO,DI,ME,RI,R2,R3,R4,R5,R6,R7,R8,R9,R10,R11,R12,R13,R14,R15,R16,R17,R18,R19,R20,R21,R22,R23,R24,R25,R26,R27,R28,R29,R30";
                // Split gives 36 codes: seven two-letter codes, then R2 through R30; the order of
                // the string is the order of the list.
                sTarifa = sTarif.Split(',');

                // One item per split entry, so adding a code only needs it appended to the string
                // above with a comma.
                for (int iIndice = 0; iIndice < sTarifa.Length; iIndice++)
                {
                    valueListTarifa.ValueListItems.Add(sTarifa[iIndice], sTarifa[iIndice]);
                }

                return valueListTarifa;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }
        /// <summary>
        /// Non-ref overload: stores "Si" and "No" as values. The ref overload below stores "S" and
        /// "N", so which one a caller gets depends on whether it writes ref.
        /// </summary>
        public static void CargarComboSiNo(ZalvovexComboEditor objZalvovexComboEditorSiNo)
        {
            try
            {
                objZalvovexComboEditorSiNo.Items.Add("Si", "Si");
                objZalvovexComboEditorSiNo.Items.Add("No", "No");
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }
        /// <summary>
        /// Returns a new ValueList with "P" for the main holder and "S" for the secondary one.
        /// </summary>
        public static ValueList CargarComboTipoTitular()
        {
            try
            {
                ValueList valueListTipoTitular = new ValueList();
                valueListTipoTitular.ValueListItems.Add("P", "Principal");
                valueListTipoTitular.ValueListItems.Add("S", "Secundario");
                return valueListTipoTitular;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }
        /// <summary>
        /// Returns a new ValueList of four payment forms using the same letters as the receipt
        /// types E, C, T and P.
        /// </summary>
        public static ValueList CargarComboTipoSeñal()
        {
            try
            {
                ValueList valueListTipoSeñal = new ValueList();
                valueListTipoSeñal.ValueListItems.Add("E", "Efectivo");
                valueListTipoSeñal.ValueListItems.Add("C", "Cheque");
                valueListTipoSeñal.ValueListItems.Add("T", "Transferencia");
                valueListTipoSeñal.ValueListItems.Add("P", "Pagaré");
                return valueListTipoSeñal;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Ref overload that stores "S" and "N", unlike the non-ref editor overload and the
        /// parameterless ValueList overload, which store "Si" and "No".
        /// </summary>
        public static void CargarComboSiNo(ref ZalvovexComboEditor objZalvovexComboEditorSiNo)
        {
            try
            {
                objZalvovexComboEditorSiNo.Items.Add("S", "Si");
                objZalvovexComboEditorSiNo.Items.Add("N", "No");
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// ValueList form of Si/No storing the full words "Si" and "No".
        /// </summary>
        public static ValueList CargarComboSiNo()
        {
            try
            {
                ValueList valueListSiNo = new ValueList();
                valueListSiNo.ValueListItems.Add("Si", "Si");
                valueListSiNo.ValueListItems.Add("No", "No");
                return valueListSiNo;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Yes/no list where "S" is yes and a single space is no; a stored empty string or "N"
        /// matches neither item.
        /// </summary>
        public static ValueList CargarComboSiNoGenexus()
        {
            try
            {
                ValueList valueListSiNo = new ValueList();
                valueListSiNo.ValueListItems.Add("S", "Si");
                valueListSiNo.ValueListItems.Add(" ", "No");
                return valueListSiNo;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }


        /// <summary>
        /// Returns a new ValueList storing "S" and "N", the same pairs as CargarComboActivada.
        /// </summary>
        public static ValueList CargarComboSiNoSeñal()
        {
            try
            {
                ValueList valueListSiNo = new ValueList();
                valueListSiNo.ValueListItems.Add("S", "Si");
                valueListSiNo.ValueListItems.Add("N", "No");
                return valueListSiNo;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Two fixed states, "A" for active and "I" for inactive, with no selection;
        /// CargarComboEstadoUser returns the same pair as a ValueList.
        /// </summary>
        public static void CargarComboEstadoActivo(ref ZalvovexComboEditor objZalvovexComboEditor)
        {
            try
            {
                objZalvovexComboEditor.Items.Add("A", "Activo");
                objZalvovexComboEditor.Items.Add("I", "Inactivo");
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// ValueList form of the active/inactive pair "A" and "I".
        /// </summary>
        public static ValueList CargarComboEstadoUser()
        {
            try
            {
                ValueList valueListEstadoUser = new ValueList();
                valueListEstadoUser.ValueListItems.Add("A", "Activo");
                valueListEstadoUser.ValueListItems.Add("I", "Inactivo");
                return valueListEstadoUser;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Returns a new ValueList with "N" listed before "S" and the texts in capitals.
        /// </summary>
        public static ValueList CargarComboYesNo()
        {
            try
            {
                ValueList valueListYesNo = new ValueList();
                valueListYesNo.ValueListItems.Add("N", "NO");
                valueListYesNo.ValueListItems.Add("S", "SI");
                return valueListYesNo;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }
        /// <summary>
        /// Returns a new ValueList choosing between amount, stored as "#", and percentage, stored
        /// as "%".
        /// </summary>
        public static ValueList CargarComboImportePorcentaje()
        {
            try
            {
                ValueList valueListImportePorcentaje = new ValueList();
                valueListImportePorcentaje.ValueListItems.Add("#", "#");
                valueListImportePorcentaje.ValueListItems.Add("%", "%");
                return valueListImportePorcentaje;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Adds one item per CentroDeNegocio enum member, keeping the member as the value and
        /// Enumerados text as the label.
        /// </summary>
        public static void CargarComboCentrosDeNegocio(ZalvovexComboEditor objZalvovexComboEditorCentrosDeNegocio)
        {
            try
            {
                ArrayList arrayListCentroDeNegocio;
                arrayListCentroDeNegocio = Enumerados.ObtenerArrayListCentroDeNegocio();
                foreach (Enumerados.CentroDeNegocio centroDeNegocio in arrayListCentroDeNegocio)
                {
                    objZalvovexComboEditorCentrosDeNegocio.Items.Add(centroDeNegocio, Enumerados.ToString(centroDeNegocio));
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// ValueList form of the business-center list built from the same Enumerados call.
        /// </summary>
        public static ValueList CargarComboCentrosDeNegocio()
        {
            try
            {
                ValueList valueListCentroDeNegocio = new ValueList();
                ArrayList arrayListCentroDeNegocio;
                arrayListCentroDeNegocio = Enumerados.ObtenerArrayListCentroDeNegocio();
                foreach (Enumerados.CentroDeNegocio centroDeNegocio in arrayListCentroDeNegocio)
                {
                    valueListCentroDeNegocio.ValueListItems.Add(centroDeNegocio, Enumerados.ToString(centroDeNegocio));
                }
                return valueListCentroDeNegocio;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Year editor running from 1985 through 2099, 115 items, with no selection.
        /// </summary>
        public static void CargarComboAnoTrabajador(ZalvovexComboEditor objZalvovexComboEditorAno)
        {
            try
            {
                for (long i = 1985; i < 2100; i++)
                {
                    // Only the value is passed, a boxed long, so the editor decides how it is
                    // shown.
                    objZalvovexComboEditorAno.Items.Add(i);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }


        /// <summary>
        /// Adds one item per TipoInmovilizado member with the enum as value.
        /// </summary>
        public static void CargarComboTiposDeInmovilizado(ZalvovexComboEditor objZalvovexComboEditorTiposDeInmovilizado)
        {
            try
            {
                ArrayList arrayListTiposDeInmovilizado;
                arrayListTiposDeInmovilizado = Enumerados.ObtenerArrayListTipoInmovilizado();
                foreach (Enumerados.TipoInmovilizado tipoInmovilizado in arrayListTiposDeInmovilizado)
                {
                    objZalvovexComboEditorTiposDeInmovilizado.Items.Add(tipoInmovilizado, Enumerados.ToString(tipoInmovilizado));
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// ValueList form of the fixed-asset types, built from the same Enumerados list.
        /// </summary>
        public static ValueList CargarComboTiposDeInmovilizado()
        {
            try
            {
                ValueList valueListTipoInmovilizado = new ValueList();
                ArrayList arrayListTiposDeInmovilizado;
                arrayListTiposDeInmovilizado = Enumerados.ObtenerArrayListTipoInmovilizado();
                foreach (Enumerados.TipoInmovilizado tipoInmovilizado in arrayListTiposDeInmovilizado)
                {
                    valueListTipoInmovilizado.ValueListItems.Add(tipoInmovilizado, Enumerados.ToString(tipoInmovilizado));
                }
                return valueListTipoInmovilizado;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Adds one item per EstadoDescompSubcontrata member with the enum as value.
        /// </summary>
        public static void CargarComboEstadosDescompSubcontrata(ZalvovexComboEditor objZalvovexComboEditorEstadosSubcontrata)
        {
            try
            {
                ArrayList arrayListEstadosSubontrata;
                arrayListEstadosSubontrata = Enumerados.ObtenerArrayListEstadosDescompSubcontrata();
                foreach (Enumerados.EstadoDescompSubcontrata estadoSubcontrata in arrayListEstadosSubontrata)
                {
                    objZalvovexComboEditorEstadosSubcontrata.Items.Add(estadoSubcontrata, Enumerados.ToString(estadoSubcontrata));
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// ValueList form of the same subcontract breakdown states.
        /// </summary>
        public static ValueList CargarComboEstadosDescompSubcontrata()
        {
            try
            {
                ValueList valueListEstadosDescopmSubcontrata = new ValueList();
                ArrayList arrayListEEstadosDescompSubcontrata;
                arrayListEEstadosDescompSubcontrata = Enumerados.ObtenerArrayListEstadosDescompSubcontrata();
                foreach (Enumerados.EstadoDescompSubcontrata estadoDescompSubcontrata in arrayListEEstadosDescompSubcontrata)
                {
                    valueListEstadosDescopmSubcontrata.ValueListItems.Add(estadoDescompSubcontrata, Enumerados.ToString(estadoDescompSubcontrata));
                }
                return valueListEstadosDescopmSubcontrata;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        public static void CargarComboEstadosArticulo(ZalvovexComboEditor objZalvovexComboEditorEstadosArticulo)
        {
            try
            {
                ArrayList arrayListEstadosArticulo;
                arrayListEstadosArticulo = Enumerados.ObtenerArrayListEstadosArticulo();
                foreach (Enumerados.EstadoArticulo estadoArticulo in arrayListEstadosArticulo)
                {
                    objZalvovexComboEditorEstadosArticulo.Items.Add(estadoArticulo, Enumerados.ToString(estadoArticulo));
                }
                // This last value is a string while the others are enum members, so code reading
                // Value must handle both types.
                objZalvovexComboEditorEstadosArticulo.Items.Add("Todos","Todos");
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        public static ValueList CargarComboEstadosArticulo()
        {
            try
            {
                ValueList valueListEstadosArticulo = new ValueList();
                ArrayList arrayListEstadosArticulo;
                arrayListEstadosArticulo = Enumerados.ObtenerArrayListEstadosArticulo();
                foreach (Enumerados.EstadoArticulo estadoArticulo in arrayListEstadosArticulo)
                {
                    valueListEstadosArticulo.ValueListItems.Add(estadoArticulo, Enumerados.ToString(estadoArticulo));
                }
                valueListEstadosArticulo.ValueListItems.Add("Todos", "Todos");
                return valueListEstadosArticulo;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Adds one item per TipoUnitario member with the enum as value.
        /// </summary>
        public static void CargarComboTiposUnitario(ZalvovexComboEditor objZalvovexComboEditorTiposUnitario)
        {
            try
            {
                ArrayList arrayListTiposUnitario;
                arrayListTiposUnitario = Enumerados.ObtenerArrayListTiposUnitario();
                foreach (Enumerados.TipoUnitario tipoUnitario in arrayListTiposUnitario)
                {
                    objZalvovexComboEditorTiposUnitario.Items.Add(tipoUnitario, Enumerados.ToString(tipoUnitario));
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// ValueList form of the same unit types.
        /// </summary>
        public static ValueList CargarComboTiposUnitario()
        {
            try
            {
                ValueList valueListTipoUnitario = new ValueList();
                ArrayList arrayListTiposUnitario;
                arrayListTiposUnitario = Enumerados.ObtenerArrayListTiposUnitario();
                foreach (Enumerados.TipoUnitario tipoUnitario in arrayListTiposUnitario)
                {
                    valueListTipoUnitario.ValueListItems.Add(tipoUnitario, Enumerados.ToString(tipoUnitario));
                }
                return valueListTipoUnitario;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Adds one item per TipoCosto member with the enum as value; there is no ValueList form
        /// here.
        /// </summary>
        public static void CargarComboTipoCosto(ZalvovexComboEditor objZalvovexComboEditorTipoCosto)
        {
            try
            {
                ArrayList arrayListTiposCosto;
                arrayListTiposCosto = Enumerados.ObtenerArrayListTiposCosto();
                foreach (Enumerados.TipoCosto tipoCosto in arrayListTiposCosto)
                {
                    objZalvovexComboEditorTipoCosto.Items.Add(tipoCosto, Enumerados.ToString(tipoCosto));
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Non-ref overload: adds one item per month whose value and text are both the month text,
        /// a space and the current year; the ref overload of the same name loads period codes
        /// instead.
        /// </summary>
        public static void CargarComboPeriodo(ZalvovexComboEditor objZalvovexComboEditorPeriodo)
        {
            try
            {
                ArrayList arrayListMes;
                arrayListMes = Enumerados.ObtenerArrayListMes();
                foreach (Enumerados.Mes mes in arrayListMes)
                {
                    // DateTime.Now.Year is read when the editor is filled, so the year in every
                    // item is the year at load time.
                    objZalvovexComboEditorPeriodo.Items.Add(Enumerados.ToString(mes) + ' ' + DateTime.Now.Year.ToString(), Enumerados.ToString(mes) + ' ' + DateTime.Now.Year.ToString());
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Adds one item per month with the Enumerados text used as both value and label, without a
        /// year.
        /// </summary>
        public static void CargarComboMes(ZalvovexComboEditor zalvovexComboEditorAño)
        {
            try
            {
                System.Collections.ArrayList arrayListMes;
                arrayListMes = Enumerados.ObtenerArrayListMes();
                foreach (Enumerados.Mes mes in arrayListMes)
                {
                    zalvovexComboEditorAño.Items.Add(Enumerados.ToString(mes), Enumerados.ToString(mes));
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Two fixed options whose stored values "Anonimo" and "Banco" are plain words, while the
        /// first text carries an accent.
        /// </summary>
        public static void CargarComboAnonimoBanco(ZalvovexComboEditor objZalvovexComboEditorAnonimoBanco)
        {
            try
            {
                objZalvovexComboEditorAnonimoBanco.Items.Add("Anonimo", "Anónimo");
                objZalvovexComboEditorAnonimoBanco.Items.Add("Banco", "Banco");
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// ValueList form of the same two options and values.
        /// </summary>
        public static ValueList CargarComboAnonimoBanco()
        {
            try
            {
                ValueList valueListAnonimoBanco = new ValueList();
                valueListAnonimoBanco.ValueListItems.Add("Anonimo", "Anónimo");
                valueListAnonimoBanco.ValueListItems.Add("Banco", "Banco");
                return valueListAnonimoBanco;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Returns a new ValueList of five collection periods; here "S" is weekly, while
        /// CargarComboPeriodicidad and the ref CargarComboPeriodo use "S" for half-yearly.
        /// </summary>
        public static ValueList CargarComboPeriodoCobro()
        {
            // Created before the try, but only returned from inside it.
            ValueList valueListMandatoPeriodo = new ValueList();
            try
            {
                valueListMandatoPeriodo.ValueListItems.Add("M", "Mensual");
                valueListMandatoPeriodo.ValueListItems.Add("B", "Bimensual");
                valueListMandatoPeriodo.ValueListItems.Add("T", "Trimestral");
                valueListMandatoPeriodo.ValueListItems.Add("S", "Semanal");
                valueListMandatoPeriodo.ValueListItems.Add("A", "Anual");
                return valueListMandatoPeriodo;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Eight frequency codes from yearly to daily, with "W" for weekly and "S" for half-yearly;
        /// no item is selected.
        /// </summary>
        public static void CargarComboPeriodicidad(ref ZalvovexComboEditor objZalvovexComboEditorPeriodicidad)
        {
            try
            {
                objZalvovexComboEditorPeriodicidad.Items.Add("A", "Anual");
                objZalvovexComboEditorPeriodicidad.Items.Add("S", "Semestral");
                objZalvovexComboEditorPeriodicidad.Items.Add("T", "Trimestral");
                objZalvovexComboEditorPeriodicidad.Items.Add("B", "Bimensual");
                objZalvovexComboEditorPeriodicidad.Items.Add("M", "Mensual");
                objZalvovexComboEditorPeriodicidad.Items.Add("Q", "Quincenal");
                objZalvovexComboEditorPeriodicidad.Items.Add("W", "Semanal");
                objZalvovexComboEditorPeriodicidad.Items.Add("D", "Diario");
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Returns a new ValueList of countries from Pais.dtPais, with both code and name trimmed.
        /// </summary>
        public static ValueList CargarComboPaises(BBDD objBBDD)
        {
            DataTable dtdata;
            ValueList objValueList = new ValueList();
            try
            {
                dtdata = Pais.dtPais(objBBDD);
                foreach (DataRow dataRow in dtdata.Rows)
                {
                    objValueList.ValueListItems.Add(Convert.ToString(dataRow["PaisCod"]).Trim(), Convert.ToString(dataRow["PaisNom"]).Trim());
                }
                return objValueList;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Returns a new ValueList of languages from SisIdioma.dtIdioma; SI_IDIOMA is stored
        /// untrimmed and only the name is trimmed.
        /// </summary>
        public static ValueList CargarComboIdioma(BBDD objBBDD)
        {
            DataTable dtdata;
            ValueList objValueList = new ValueList();
            try
            {
                dtdata = SisIdioma.dtIdioma(objBBDD);
                foreach (DataRow dataRow in dtdata.Rows)
                {
                    objValueList.ValueListItems.Add(Convert.ToString(dataRow["SI_IDIOMA"]), Convert.ToString(dataRow["SI_NOMBRE"]).Trim());
                }
                return objValueList;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        public static void CargarComboIdioma(BBDD objBBDD,ZalvovexComboEditor objCombo)
        {
            // These three steps run outside the try, so a failure here is not logged by this
            // method; clearing first keeps repeat calls from duplicating items.
            objCombo.Items.Clear();
            objCombo.Items.Add("Todos","Todos");
            objCombo.SelectedIndex = 0;
            try
            {
                DataTable dtIdioma = SisIdioma.dtIdioma(objBBDD);
                foreach (DataRow dataRow in dtIdioma.Rows)
                {
                    objCombo.Items.Add(Convert.ToString(dataRow["SI_IDIOMA"]), Convert.ToString(dataRow["SI_NOMBRE"]).Trim());
                }                
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Returns a new ValueList of provinces; the RegiCod value is untrimmed and the RegiDen
        /// text is trimmed.
        /// </summary>
        public static ValueList CargarComboProvincias(BBDD objBBDD)
        {
            DataTable dtdata;
            ValueList objValueList = new ValueList();
            try
            {
                dtdata = Provinci.dtProvincias(objBBDD);
                foreach (DataRow dataRow in dtdata.Rows)
                {
                    objValueList.ValueListItems.Add(Convert.ToString(dataRow["RegiCod"]), Convert.ToString(dataRow["RegiDen"]).Trim());
                }
                return objValueList;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Returns a new ValueList from NatPromocio.dtNaturaleza with an untrimmed CarNatCod value
        /// and a trimmed CarNatDsc text.
        /// </summary>
        public static ValueList CargarComboNaturaleza(BBDD objBBDD)
        {
            DataTable dtdata;
            ValueList objValueList = new ValueList();
            try
            {
                dtdata = NatPromocio.dtNaturaleza(objBBDD);
                foreach (DataRow dataRow in dtdata.Rows)
                {
                    objValueList.ValueListItems.Add(Convert.ToString(dataRow["CarNatCod"]), Convert.ToString(dataRow["CarNatDsc"]).Trim());
                }
                return objValueList;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Four fixed document types D, C, P and T with no selection; the parameterless overload
        /// returns the same four as a ValueList.
        /// </summary>
        public static void CargarComboTipoDocDNI(ref ZalvovexComboEditor objZalvovexComboEditorTipoDocDNI)
        {
            try
            {
                objZalvovexComboEditorTipoDocDNI.Items.Add("D", "D.N.I");
                objZalvovexComboEditorTipoDocDNI.Items.Add("C", "C.I.F");
                objZalvovexComboEditorTipoDocDNI.Items.Add("P", "Pasaporte");
                objZalvovexComboEditorTipoDocDNI.Items.Add("T", "Tarjeta de Residencia");
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Six fixed civil-status codes; "E" is separated and "F" divorced, so the letters do not
        /// all match the first letter of the text.
        /// </summary>
        public static void CargarComboEstadoCivil(ref ZalvovexComboEditor objZalvovexComboEditorEstadoCivil)
        {
            try
            {
                objZalvovexComboEditorEstadoCivil.Items.Add("S", "Soltero");
                objZalvovexComboEditorEstadoCivil.Items.Add("C", "Casado");
                objZalvovexComboEditorEstadoCivil.Items.Add("U", "Unión civil");
                objZalvovexComboEditorEstadoCivil.Items.Add("E", "Separado");
                objZalvovexComboEditorEstadoCivil.Items.Add("F", "Divorciado");
                objZalvovexComboEditorEstadoCivil.Items.Add("V", "Viudo");
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Returns a new ValueList of seven phone types whose values are ints 1 to 7, not strings.
        /// </summary>
        public static ValueList CargarComboTipoTelefono()
        {
            try
            {
                ValueList valueListTipoTelefono = new ValueList();
                valueListTipoTelefono.ValueListItems.Add(1,"Domicilio");
                valueListTipoTelefono.ValueListItems.Add(2,"Laboral");
                valueListTipoTelefono.ValueListItems.Add(3, "Móvil 1");
                valueListTipoTelefono.ValueListItems.Add(4, "Móvil 2");
                valueListTipoTelefono.ValueListItems.Add(5, "Móvil 3");
                valueListTipoTelefono.ValueListItems.Add(6, "Fax");
                valueListTipoTelefono.ValueListItems.Add(7, "Otro");
                return valueListTipoTelefono;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// ValueList form of the same four document types as the editor overload.
        /// </summary>
        public static ValueList CargarComboTipoDocDNI()
        {
            try
            {
                ValueList valueListTipoDocDNI = new ValueList();
                valueListTipoDocDNI.ValueListItems.Add("D", "D.N.I");
                valueListTipoDocDNI.ValueListItems.Add("C", "C.I.F");
                valueListTipoDocDNI.ValueListItems.Add("P", "Pasaporte");
                valueListTipoDocDNI.ValueListItems.Add("T", "Tarjeta de Residencia");
                return valueListTipoDocDNI;

            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// DBNull placeholder selected first, then product types from Net08ComboTiposProducto with
        /// untrimmed Codigo and Descripcion.
        /// </summary>
        public static void CargarComboProducto(ref ZalvovexComboEditor objZalvovexComboEditorProducto, BBDD objBBDD)
        {
            try
            {
                objZalvovexComboEditorProducto.Items.Add(DBNull.Value, "no seleccionado");
                objZalvovexComboEditorProducto.SelectedIndex = 0;
                DataTable dtdata = Net08ComboTiposProducto.dtTiposProducto(objBBDD);
                foreach (DataRow dataRow in dtdata.Rows)
                {
                    objZalvovexComboEditorProducto.Items.Add(Convert.ToString(dataRow["Codigo"]), Convert.ToString(dataRow["Descripcion"]));
                }

            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Clears the editor, adds three fixed categories and selects "LIB"; clearing makes repeat
        /// calls leave exactly three items.
        /// </summary>
        public static void CargarComboCategoriasProducto(ref ZalvovexComboEditor objZalvovexComboEditorCategoriasProducto)
        {
            try
            {
                objZalvovexComboEditorCategoriasProducto.Items.Clear();           
                objZalvovexComboEditorCategoriasProducto.Items.Add("LIB", "Libre");
                objZalvovexComboEditorCategoriasProducto.Items.Add("VPO", "VPO");
                objZalvovexComboEditorCategoriasProducto.Items.Add("OTR", "Otros");
                objZalvovexComboEditorCategoriasProducto.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Loads the drivers linked to a vehicle code, or a single DBNull item saying no driver is
        /// linked when the query returns no rows.
        /// </summary>
        public static void CargarComboConductores(ref ZalvovexComboEditor objZalvovexComboEditorConductores, long iCodMatricula, BBDD objBBDD)
        {
            try
            {
                DataTable dtdata = Net11MatriculasConductores.dtConductoresAsociados(iCodMatricula, objBBDD);
                // The branch chosen depends only on the row count, so the editor always gains at
                // least one item from this call.
                if (dtdata.Rows.Count > 0)
                {
                    foreach (DataRow dataRow in dtdata.Rows)
                    {
                        objZalvovexComboEditorConductores.Items.Add(Convert.ToString(dataRow["Codigo"]), Convert.ToString(dataRow["Nombre"]));
                    }                    
                }
                else
                {
                    // The DBNull value lets a caller tell the "no driver" case apart from a real
                    // driver code.
                    objZalvovexComboEditorConductores.Items.Add(DBNull.Value, "Sin conductor asociado");
                }
                // Selecting index 0 is valid in both branches since at least one item was just
                // added; it picks the first item the editor holds, which could be an older one
                // because nothing is cleared.
                objZalvovexComboEditorConductores.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// DBNull placeholder selected first, then "V" variable and "F" fixed.
        /// </summary>
        public static void CargarComboTipoAmortizacion(ref ZalvovexComboEditor objZalvovexComboEditorTipoAmortizacion)
        {
            try
            {
                objZalvovexComboEditorTipoAmortizacion.Items.Add(DBNull.Value, "no seleccionado");
                objZalvovexComboEditorTipoAmortizacion.SelectedIndex = 0;

                objZalvovexComboEditorTipoAmortizacion.Items.Add("V", "Variable");
                objZalvovexComboEditorTipoAmortizacion.Items.Add("F", "Fija");
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Ref overload: DBNull placeholder selected first, then five period codes M, B, T, S and
        /// A; the non-ref overload of this name loads month and year texts instead.
        /// </summary>
        public static void CargarComboPeriodo(ref ZalvovexComboEditor objZalvovexComboEditorPeriodo)
        {
            try
            {
                objZalvovexComboEditorPeriodo.Items.Add(DBNull.Value, "no seleccionado");
                objZalvovexComboEditorPeriodo.SelectedIndex = 0;
                objZalvovexComboEditorPeriodo.Items.Add("M", "Mensual");
                objZalvovexComboEditorPeriodo.Items.Add("B", "Bimensual");
                objZalvovexComboEditorPeriodo.Items.Add("T", "Trimestral");
                objZalvovexComboEditorPeriodo.Items.Add("S", "Semestral");
                objZalvovexComboEditorPeriodo.Items.Add("A", "Anual");
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Placeholder then trimmed Codigo/Descripcion rows from Net08ComboTiposChalet; the next
        /// five loaders repeat this pattern with their own tables.
        /// </summary>
        public static void CargarComboTipoChalet(ref ZalvovexComboEditor objZalvovexComboEditor, BBDD objBBDD)
        {
            try
            {
                objZalvovexComboEditor.Items.Add(DBNull.Value, "no seleccionado");
                objZalvovexComboEditor.SelectedIndex = 0;
                DataTable dtTiposChalet = Net08ComboTiposChalet.dtTiposChalet(objBBDD);
                foreach (DataRow dataRow in dtTiposChalet.Rows)
                {
                    objZalvovexComboEditor.Items.Add(Convert.ToString(dataRow["Codigo"]).Trim(), Convert.ToString(dataRow["Descripcion"]).Trim());
                }

            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Same placeholder-then-trimmed-rows pattern for the landscapes table.
        /// </summary>
        public static void CargarComboPaisaje(ref ZalvovexComboEditor objZalvovexComboEditor, BBDD objBBDD)
        {
            try
            {
                objZalvovexComboEditor.Items.Add(DBNull.Value, "no seleccionado");
                objZalvovexComboEditor.SelectedIndex = 0;
                DataTable dtPaisajes = Net08ComboPaisajes.dtPaisajes(objBBDD);
                foreach (DataRow dataRow in dtPaisajes.Rows)
                {
                    objZalvovexComboEditor.Items.Add(Convert.ToString(dataRow["Codigo"]).Trim(), Convert.ToString(dataRow["Descripcion"]).Trim());
                }

            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Same placeholder-then-trimmed-rows pattern for the soil types table.
        /// </summary>
        public static void CargarComboTipoSuelo(ref ZalvovexComboEditor objZalvovexComboEditorTipoSuelo, BBDD objBBDD)
        {
            try
            {
                objZalvovexComboEditorTipoSuelo.Items.Add(DBNull.Value, "no seleccionado");
                objZalvovexComboEditorTipoSuelo.SelectedIndex = 0;
                DataTable dtTiposSuelo = Net08ComboTiposSuelo.dtTiposSuelo(objBBDD);
                foreach (DataRow dataRow in dtTiposSuelo.Rows)
                {
                    objZalvovexComboEditorTipoSuelo.Items.Add(Convert.ToString(dataRow["Codigo"]).Trim(), Convert.ToString(dataRow["Descripcion"]).Trim());
                }

            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Same placeholder-then-trimmed-rows pattern for the pool types table.
        /// </summary>
        public static void CargarComboPiscina(ref ZalvovexComboEditor objZalvovexComboEditor, BBDD objBBDD)
        {
            try
            {
                objZalvovexComboEditor.Items.Add(DBNull.Value, "no seleccionado");
                objZalvovexComboEditor.SelectedIndex = 0;
                DataTable dtTiposPiscina = Net08ComboTiposPiscina.dtTiposPiscina(objBBDD);
                foreach (DataRow dataRow in dtTiposPiscina.Rows)
                {
                    objZalvovexComboEditor.Items.Add(Convert.ToString(dataRow["Codigo"]).Trim(), Convert.ToString(dataRow["Descripcion"]).Trim());
                }

            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Same placeholder-then-trimmed-rows pattern for the garden types table.
        /// </summary>
        public static void CargarComboJardin(ref ZalvovexComboEditor objZalvovexComboEditor, BBDD objBBDD)
        {
            try
            {
                objZalvovexComboEditor.Items.Add(DBNull.Value, "no seleccionado");
                objZalvovexComboEditor.SelectedIndex = 0;
                DataTable dtTiposJardin = Net08ComboTiposJardin.dtTiposJardin(objBBDD);
                foreach (DataRow dataRow in dtTiposJardin.Rows)
                {
                    objZalvovexComboEditor.Items.Add(Convert.ToString(dataRow["Codigo"]).Trim(), Convert.ToString(dataRow["Descripcion"]).Trim());
                }

            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Same placeholder pattern, but the code column read here is ComboEstadoBienCodigo rather
        /// than Codigo.
        /// </summary>
        public static void CargarComboEstadoBien(ref ZalvovexComboEditor objZalvovexComboEditor, BBDD objBBDD)
        {
            try
            {
                objZalvovexComboEditor.Items.Add(DBNull.Value, "no seleccionado");
                objZalvovexComboEditor.SelectedIndex = 0;
                DataTable dtEstadoBien = Net08ComboEstadoBien.dtEstadoBien(objBBDD);
                foreach (DataRow dataRow in dtEstadoBien.Rows)
                {
                    objZalvovexComboEditor.Items.Add(Convert.ToString(dataRow["ComboEstadoBienCodigo"]).Trim(), Convert.ToString(dataRow["Descripcion"]).Trim());
                }

            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// DBNull placeholder selected first, then the two fixed codes "IBI" and "COM".
        /// </summary>
        public static void CargarComboIbis(ref ZalvovexComboEditor objZalvovexComboEditor)
        {
            try
            {
                objZalvovexComboEditor.Items.Add(DBNull.Value, "no seleccionado");
                objZalvovexComboEditor.SelectedIndex = 0;
                objZalvovexComboEditor.Items.Add("IBI", "IBI");
                objZalvovexComboEditor.Items.Add("COM", "COMUNIDAD");
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }
        /// <summary>
        /// DBNull placeholder selected first, then nine promotion types whose values are padded
        /// with spaces to three characters.
        /// </summary>
        public static void CargarComboTipoPromociones(ref ZalvovexComboEditor objZalvovexComboEditor)
        {
            try
            {
                objZalvovexComboEditor.Items.Add(DBNull.Value, "no seleccionado");
                objZalvovexComboEditor.SelectedIndex = 0;
                // The padding means a stored "V" without spaces will not match "V  ";
                // CargarComboTipoProyecto holds the same codes without padding.
                objZalvovexComboEditor.Items.Add("V  ", "Vigente");
                objZalvovexComboEditor.Items.Add("R  ", "Residual");
                objZalvovexComboEditor.Items.Add("FE ", "P. de Escritura");
                objZalvovexComboEditor.Items.Add("FA ", "F. con Alquileres");
                objZalvovexComboEditor.Items.Add("FT ", "F. con Tasaciones");
                objZalvovexComboEditor.Items.Add("FLL", "F. Pte. Entrega");
                objZalvovexComboEditor.Items.Add("F  ", "Vendida");
                objZalvovexComboEditor.Items.Add("GU ", "Gestion Urbanistica");
                objZalvovexComboEditor.Items.Add("FU ", "Fase de Urbanizacion");
            }

            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Two fixed states, "A" and "B", with no placeholder and no selection.
        /// </summary>
        public static void CargarComboSituacionTra(ref ZalvovexComboEditor objZalvovexComboEditor)
        {
            try
            {
                objZalvovexComboEditor.Items.Add("A","Alta");
                objZalvovexComboEditor.Items.Add("B", "Baja");             
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }


        /// <summary>
        /// Loads family situations with raw SQL through objBBDD.CargarDataTable, after a DBNull
        /// placeholder that is added but not selected.
        /// </summary>
        public static void CargarComboSituacionFam(ref ZalvovexComboEditor objZalvovexComboEditor, BBDD objBBDD)
        {
            DataTable dataTable = new DataTable();
            string sSQL = "SELECT CODIGO, DESCRIPCION FROM NET07COMBOSITFAMILIAR";
            try
            {
                objZalvovexComboEditor.Items.Add(DBNull.Value, "no seleccionado");
                // The fixed query has no parameters; CargarDataTable fills the local table created
                // above, and the trimmed CODIGO and DESCRIPCION columns become value and text.
                objBBDD.CargarDataTable(dataTable, sSQL);
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    objZalvovexComboEditor.Items.Add(Convert.ToString(dataRow["CODIGO"]).Trim(), Convert.ToString(dataRow["DESCRIPCION"]).Trim());
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Same raw-SQL pattern as the family-situation combo, reading NET07COMBOFORMACION; the
        /// placeholder is added but not selected.
        /// </summary>
        public static void CargarComboFormacion(ref ZalvovexComboEditor objZalvovexComboEditor, BBDD objBBDD)
        {
            DataTable dataTable = new DataTable();
            string sSQL = "SELECT CODIGO, DESCRIPCION FROM NET07COMBOFORMACION";
            try
            {
                objZalvovexComboEditor.Items.Add(DBNull.Value, "no seleccionado");
                objBBDD.CargarDataTable(dataTable, sSQL);
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    objZalvovexComboEditor.Items.Add(Convert.ToString(dataRow["CODIGO"]).Trim(), Convert.ToString(dataRow["DESCRIPCION"]).Trim());
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// DBNull placeholder selected first, then three words used as both code and meaning:
        /// "Venta", "Alquiler" and "VentaOAlquiler".
        /// </summary>
        public static void CargarComboVentaOAlquiler(ref ZalvovexComboEditor objZalvovexComboEditor)
        {
            try
            {
                objZalvovexComboEditor.Items.Add(DBNull.Value, "no seleccionado");
                objZalvovexComboEditor.SelectedIndex = 0;

                objZalvovexComboEditor.Items.Add("Venta", "Venta");
                objZalvovexComboEditor.Items.Add("Alquiler", "Alquiler");
                objZalvovexComboEditor.Items.Add("VentaOAlquiler", "Venta o Alquiler");
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Three fixed receipt states "N", "S" and "A"; "N" is selected after all three exist.
        /// </summary>
        public static void CargarComboComprobanteFactura(ref ZalvovexComboEditor objZalvovexComboEditor)
        {
            try
            {
                objZalvovexComboEditor.Items.Add("N", "Pendientes de Imprimir");
                objZalvovexComboEditor.Items.Add("S", "Impresos");
                objZalvovexComboEditor.Items.Add("A", "Anulados");
                objZalvovexComboEditor.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// DBNull placeholder selected first, then "Si", "No" and "AgenciaColaboradora" as stored
        /// values.
        /// </summary>
        public static void CargarComboExclusiva(ref ZalvovexComboEditor objZalvovexComboEditor)
        {
            try
            {
                objZalvovexComboEditor.Items.Add(DBNull.Value, "no seleccionado");
                objZalvovexComboEditor.SelectedIndex = 0;

                objZalvovexComboEditor.Items.Add("Si", "Si");
                objZalvovexComboEditor.Items.Add("No", "No");
                objZalvovexComboEditor.Items.Add("AgenciaColaboradora", "Agencia Colaboradora");
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// DBNull placeholder selected first, then four state words written without spaces as
        /// values, such as "EnVenta".
        /// </summary>
        public static void CargarComboEstado(ref ZalvovexComboEditor objZalvovexComboEditor)
        {
            try
            {
                objZalvovexComboEditor.Items.Add(DBNull.Value, "no seleccionado");
                objZalvovexComboEditor.SelectedIndex = 0;

                objZalvovexComboEditor.Items.Add("EnVenta", "En Venta");
                objZalvovexComboEditor.Items.Add("Reservado", "Reservado");
                objZalvovexComboEditor.Items.Add("Vendido", "Vendido");
                objZalvovexComboEditor.Items.Add("FueraDeMercado", "Fuera de Mercado");
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Appends the element types for a work and chapter read through G12ProSu.dsTiposElementos;
        /// the editor is not cleared, so callers wanting a fresh list must clear it beforehand.
        /// </summary>
        public static void CargarComboElementos(ZalvovexComboEditor objZalvovexComboEditor, String sCodigoObra, String sCodigoCapitulo, BBDD objBBDD)
        {
            try
            {
                // The first existing item is selected before the new ones are added, and only when
                // the editor already has items, so on an empty editor nothing gets selected.
                if (objZalvovexComboEditor.Items.Count > 0)
                {
                    objZalvovexComboEditor.SelectedIndex = 0;
                }
                DataTable dtTiposElementos = G12ProSu.dsTiposElementos(sCodigoObra, sCodigoCapitulo, objBBDD);
                foreach (DataRow dataRow in dtTiposElementos.Rows)
                {
                    // TipoSubc, trimmed, serves as both value and text.
                    objZalvovexComboEditor.Items.Add(Convert.ToString(dataRow["TipoSubc"]).Trim(), Convert.ToString(dataRow["TipoSubc"]).Trim());
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Adds one item per FormaFacturacion member with the enum as value.
        /// </summary>
        public static void CargarComboFormasFacturacion(ZalvovexComboEditor objZalvovexComboEditorFormasFacturacion)
        {
            try
            {
                ArrayList arrayListFormaFacturacion;
                arrayListFormaFacturacion = Enumerados.ObtenerArrayListFormasFacturacion();
                foreach (Enumerados.FormaFacturacion formaFacturacion in arrayListFormaFacturacion)
                {
                    objZalvovexComboEditorFormasFacturacion.Items.Add(formaFacturacion, Enumerados.ToString(formaFacturacion));
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// ValueList form of the same billing forms.
        /// </summary>
        public static ValueList CargarComboFormasFacturacion()
        {
            try
            {
                ValueList valueListFormasFacturacion = new ValueList();
                ArrayList arrayListFormaFacturacion;
                arrayListFormaFacturacion = Enumerados.ObtenerArrayListFormasFacturacion();
                foreach (Enumerados.FormaFacturacion formaFacturacion in arrayListFormaFacturacion)
                {
                    valueListFormasFacturacion.ValueListItems.Add(formaFacturacion, Enumerados.ToString(formaFacturacion));
                }
                return valueListFormasFacturacion;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Editor form of the measuring methods; it includes every member, PESOS too.
        /// </summary>
        public static void CargarComboFormasDeMedir(ZalvovexComboEditor objZalvovexComboEditorFormasDeMedir)
        {
            try
            {
                ArrayList arrayListFormasDeMedir;
                arrayListFormasDeMedir = Enumerados.ObtenerArrayListFormasDeMedir();
                foreach (Enumerados.FormaDeMedir formaDeMedir in arrayListFormasDeMedir)
                {
                    objZalvovexComboEditorFormasDeMedir.Items.Add(formaDeMedir, Enumerados.ToString(formaDeMedir));
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// ValueList form that leaves out the PESOS member, so a grid column using it cannot show
        /// that choice while the editor form can.
        /// </summary>
        public static ValueList CargarComboFormasDeMedir()
        {
            try
            {
                ValueList valueListFormasDeMedir = new ValueList();
                ArrayList arrayListFormasDeMedir;
                arrayListFormasDeMedir = Enumerados.ObtenerArrayListFormasDeMedir();
                foreach (Enumerados.FormaDeMedir formaDeMedir in arrayListFormasDeMedir)
                {
                    // The test compares enum names as strings; any member whose name equals PESOS
                    // is skipped.
                    if (!formaDeMedir.ToString().Equals(Enumerados.FormaDeMedir.PESOS.ToString()))
                    {
                        valueListFormasDeMedir.ValueListItems.Add(formaDeMedir, Enumerados.ToString(formaDeMedir));
                    }
                }
                return valueListFormasDeMedir;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Three fixed entries with int values 1 to 3 and no try block, so exceptions reach the
        /// caller unlogged.
        /// </summary>
        public static void CargarComboAplicaciones(ref ZalvovexComboEditor objZalvovexComboAplicaciones)
        {
            objZalvovexComboAplicaciones.Items.Add(1, "Athor");
            objZalvovexComboAplicaciones.Items.Add(2, "Orathor");
            objZalvovexComboAplicaciones.Items.Add(3, "Olimpo");
        }

        /// <summary>
        /// Placeholder then trimmed Codigo/Descripcion rows from Net08ComboDistritos, same pattern
        /// as the chalet loaders.
        /// </summary>
        public static void CargarComboDistritos(ref ZalvovexComboEditor objZalvovexComboEditor, BBDD objBBDD)
        {
            try
            {
                objZalvovexComboEditor.Items.Add(DBNull.Value, "no seleccionado");
                objZalvovexComboEditor.SelectedIndex = 0;
                DataTable dtDistritos = Net08ComboDistritos.dtDistritos(objBBDD);
                foreach (DataRow dataRow in dtDistritos.Rows)
                {
                    objZalvovexComboEditor.Items.Add(Convert.ToString(dataRow["Codigo"]).Trim(), Convert.ToString(dataRow["Descripcion"]).Trim());
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Same placeholder-then-trimmed-rows pattern for neighbourhoods from Net08ComboBarrios.
        /// </summary>
        public static void CargarComboBarrios(ref ZalvovexComboEditor objZalvovexComboEditor, BBDD objBBDD)
        {
            try
            {
                objZalvovexComboEditor.Items.Add(DBNull.Value, "no seleccionado");
                objZalvovexComboEditor.SelectedIndex = 0;
                DataTable dtBarrios = Net08ComboBarrios.dtBarrios(objBBDD);
                foreach (DataRow dataRow in dtBarrios.Rows)
                {
                    objZalvovexComboEditor.Items.Add(Convert.ToString(dataRow["Codigo"]).Trim(), Convert.ToString(dataRow["Descripcion"]).Trim());
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Same placeholder-then-trimmed-rows pattern for Net08ComboPlusvalias.
        /// </summary>
        public static void CargarComboPlusvalias(ref ZalvovexComboEditor objZalvovexComboEditor, BBDD objBBDD)
        {
            try
            {
                objZalvovexComboEditor.Items.Add(DBNull.Value, "no seleccionado");
                objZalvovexComboEditor.SelectedIndex = 0;
                DataTable dtPlusvalias = Net08ComboPlusvalias.dtPlusvalias(objBBDD);
                foreach (DataRow dataRow in dtPlusvalias.Rows)
                {
                    objZalvovexComboEditor.Items.Add(Convert.ToString(dataRow["Codigo"]).Trim(), Convert.ToString(dataRow["Descripcion"]).Trim());
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Clears the editor, then adds a DBNull placeholder, selects it and appends the same
        /// project codes as CargarComboTipoPromociones without space padding.
        /// </summary>
        public static void CargarComboTipoProyecto(ref ZalvovexComboEditor objZalvovexComboEditorTipoProyecto)
        {
            try
            {
                objZalvovexComboEditorTipoProyecto.Items.Clear();
                objZalvovexComboEditorTipoProyecto.Items.Add(DBNull.Value, "no seleccionado");
                objZalvovexComboEditorTipoProyecto.SelectedIndex = 0;
                objZalvovexComboEditorTipoProyecto.Items.Add("V", "Vigente");
                objZalvovexComboEditorTipoProyecto.Items.Add("R", "Residual");
                objZalvovexComboEditorTipoProyecto.Items.Add("FE", "P. de escritura");
                objZalvovexComboEditorTipoProyecto.Items.Add("FA", "F. con alquileres");
                objZalvovexComboEditorTipoProyecto.Items.Add("FT", "F. con tasaciones");
                objZalvovexComboEditorTipoProyecto.Items.Add("FLL", "F. pte. Entrega");
                objZalvovexComboEditorTipoProyecto.Items.Add("F", "Vendida");
                objZalvovexComboEditorTipoProyecto.Items.Add("GU", "Gestión Urbanística");
                objZalvovexComboEditorTipoProyecto.Items.Add("FU", "Fase de Urbanización");                
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// DBNull placeholder selected first, then holiday concepts with trimmed CalEDConCod values
        /// and CalEDConDescr texts.
        /// </summary>
        public static void CargarComboFestivos(ref ZalvovexComboEditor objZalvovexComboEditorFestivos, BBDD objBBDD)
        {
            try
            {
                objZalvovexComboEditorFestivos.Items.Add(DBNull.Value, "no seleccionado");
                objZalvovexComboEditorFestivos.SelectedIndex = 0;
                DataTable dtFestivos = CalConcFest.dtFestivos(objBBDD);
                foreach (DataRow dataRow in dtFestivos.Rows)
                {
                    objZalvovexComboEditorFestivos.Items.Add(Convert.ToString(dataRow["CalEDConCod"]).Trim(), Convert.ToString(dataRow["CalEDConDescr"]).Trim());
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Clears the editor and adds seven file formats whose value and text are the same
        /// upper-case name; nothing is selected.
        /// </summary>
        public static void CargarComboTipoArchivo(ref ZalvovexComboEditor objZalvovexComboEditorTipoArchivo)
        {
            try
            {
                objZalvovexComboEditorTipoArchivo.Items.Clear();
                objZalvovexComboEditorTipoArchivo.Items.Add("DOC", "DOC");
                objZalvovexComboEditorTipoArchivo.Items.Add("DOCX", "DOCX");
                objZalvovexComboEditorTipoArchivo.Items.Add("RTF", "RTF");
                objZalvovexComboEditorTipoArchivo.Items.Add("PDF", "PDF");
                objZalvovexComboEditorTipoArchivo.Items.Add("HTML", "HTML");
                objZalvovexComboEditorTipoArchivo.Items.Add("XPS", "XPS");
                objZalvovexComboEditorTipoArchivo.Items.Add("TIFF", "TIFF");
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Clears the editor and loads the campaigns whose Estado equals the Abierta member name,
        /// ordered by code; there is no try block, so failures propagate unlogged.
        /// </summary>
        public static void CargarComboCampanyas(ref ZalvovexComboEditor objZalvovexComboEditor, BBDD objBBDD)
        {
            objZalvovexComboEditor.Items.Clear();
            // The condition on Estado comes from objBBDD.SQL.TratarCadena with the enum name
            // Abierta, so campaigns in any other state are left out.
            String sSQL = "SELECT CodCampanya,Descripcion" +
                          " FROM Net14Campanya " +
                          " WHERE " + objBBDD.SQL.TratarCadena("Estado", Enumerados.EstadoClienteCampanya.Abierta.ToString()) +
                          " ORDER BY CodCampanya";
            DataTable dtTiposFacturas = new DataTable();
            objBBDD.CargarDataTable(dtTiposFacturas, sSQL);
            foreach (DataRow dataRow in dtTiposFacturas.Rows)
            {
                // The raw column object is stored as the value, not a string, so its type is
                // whatever the data provider returns for CodCampanya.
                objZalvovexComboEditor.Items.Add(dataRow["CodCampanya"], Convert.ToString(dataRow["Descripcion"]));
            }
        }

        /// <summary>
        /// Clears the editor and loads every activity ordered by description; no try block, so
        /// exceptions reach the caller directly.
        /// </summary>
        public static void CargarComboActividades(ref ZalvovexComboEditor objZalvovexComboEditor, BBDD objBBDD)
        {
            objZalvovexComboEditor.Items.Clear();
            String sSQL = "SELECT CodActividad,Descripcion" +
                            " FROM Net14Actividades" +
                            " ORDER BY Descripcion";
            DataTable dtTiposFacturas = new DataTable();
            objBBDD.CargarDataTable(dtTiposFacturas, sSQL);
            foreach (DataRow dataRow in dtTiposFacturas.Rows)
            {
                objZalvovexComboEditor.Items.Add(dataRow["CodActividad"], Convert.ToString(dataRow["Descripcion"]));
            }
        }

        /// <summary>
        /// ValueList form of the activity query, with the same ordering and the raw CodActividad
        /// object as value.
        /// </summary>
        public static ValueList ValueListActividades(BBDD objBBDD)
        {
            Infragistics.Win.ValueList valueListActividad = new ValueList();
            String sSQL = "SELECT CodActividad,Descripcion" +
                            " FROM Net14Actividades" +
                            " ORDER BY Descripcion";
            DataTable dtTiposFacturas = new DataTable();
            objBBDD.CargarDataTable(dtTiposFacturas, sSQL);
            foreach (DataRow dataRow in dtTiposFacturas.Rows)
            {
                valueListActividad.ValueListItems.Add(dataRow["CodActividad"], Convert.ToString(dataRow["Descripcion"]));
            }
            return valueListActividad;
        }

        /// <summary>
        /// Clears the editor, adds an unselected DBNull entry, then one item per ERP enum member.
        /// </summary>
        public static void CargarComboERP(ref ZalvovexComboEditor objZalvovexComboEditor)
        {
            objZalvovexComboEditor.Items.Clear();
            objZalvovexComboEditor.Items.Add(DBNull.Value, "No seleccionado");
            ArrayList arrayListERP;
            arrayListERP = Enumerados.ObtenerArrayListERP();
            foreach (Enumerados.ERP erp in arrayListERP)
            {
                objZalvovexComboEditor.Items.Add(erp, Enumerados.ToString(erp));
            }
        }

        public static ValueList CargarComboUserSegCRM()
        {

            ValueList valueListUserSegCRM = new ValueList();
            valueListUserSegCRM.ValueListItems.Add("C", "Configurable");
            valueListUserSegCRM.ValueListItems.Add("I", "Individual");
            valueListUserSegCRM.ValueListItems.Add("T", "Todos");            
            return valueListUserSegCRM;
        }

        /// <summary>
        /// Second cost-center list with eight entries and its own order; its codes differ from
        /// CargarComboCentroCosto, so a column must use the list whose codes its data holds.
        /// </summary>
        public static ValueList CargarComboCentroCosto2()
        {

            ValueList valueListCentroCoste = new ValueList();
            valueListCentroCoste.ValueListItems.Add("PR", "PR");
            valueListCentroCoste.ValueListItems.Add("OB", "OB");
            valueListCentroCoste.ValueListItems.Add("GI", "GI");
            valueListCentroCoste.ValueListItems.Add("CC", "CC");
            valueListCentroCoste.ValueListItems.Add("AL", "AI");
            valueListCentroCoste.ValueListItems.Add("GE", "GE");
            valueListCentroCoste.ValueListItems.Add("GP", "GP");
            valueListCentroCoste.ValueListItems.Add("CI", "CI");
            return valueListCentroCoste;
        }

        /// <summary>
        /// Returns a new ValueList of four one-letter retention types, each shown as the letter
        /// itself.
        /// </summary>
        public static ValueList CargarCombotTipoRetencion()
        {
            ValueList valueListTipoRetencion = new ValueList();
            valueListTipoRetencion.ValueListItems.Add("I", "I");
            valueListTipoRetencion.ValueListItems.Add("F", "F");
            valueListTipoRetencion.ValueListItems.Add("S", "S");
            valueListTipoRetencion.ValueListItems.Add("N", "N");
            return valueListTipoRetencion;
        }

        /// <summary>
        /// The single-digit codes here carry a trailing space, for example "1 ", so every value is
        /// two characters, while CargarComboProveedorTiposComprobanesSRI stores them without it.
        /// </summary>
        public static ValueList CargarCombotTiposComprobanesSRI()
        {
            ValueList valueListTipoRetencion = new ValueList();
            // Stored data must match the two-character form, such as "1 ", for its text to show.
            valueListTipoRetencion.ValueListItems.Add("1 ", "Factura");
            valueListTipoRetencion.ValueListItems.Add("2 ", "Nota o Boleta de venta");
            valueListTipoRetencion.ValueListItems.Add("3 ", "Liquidación de compra de Bienes o Prestación de servicios");
            valueListTipoRetencion.ValueListItems.Add("4 ", "Nota de crédito");
            valueListTipoRetencion.ValueListItems.Add("5 ", "Nota de débito");
            valueListTipoRetencion.ValueListItems.Add("7 ", "Comprobante de Retención");
            valueListTipoRetencion.ValueListItems.Add("8 ", "Boletos o entradas a espectáculos públicos");
            valueListTipoRetencion.ValueListItems.Add("9 ", "Tiquetes o vales emitidos por máquinas registradoras");
            valueListTipoRetencion.ValueListItems.Add("10", "Comprobante de Venta autorizados en el Art. 13");
            valueListTipoRetencion.ValueListItems.Add("11", "Pasajes expedidos por empresas de aviación");
            valueListTipoRetencion.ValueListItems.Add("12", "Documentos emitidos por instituciones financieras");
            valueListTipoRetencion.ValueListItems.Add("13", "Documentos emitidos por compañías de seguros");
            valueListTipoRetencion.ValueListItems.Add("14", "Comprobantes emitidos por empresas de telecomunicaciones");
            valueListTipoRetencion.ValueListItems.Add("15", "Comprobante de Venta emitido en el exterior");
            valueListTipoRetencion.ValueListItems.Add("16", "Formulario Único de Exportación (FUE) o Declaración Aduanera Única (DAU)");
            valueListTipoRetencion.ValueListItems.Add("17", "Documento Único de Importación (DUI) , Declaración Aduanera Simplificada (DAS) o Declaración Aduanera Única (DAU)");
            valueListTipoRetencion.ValueListItems.Add("18", "Documentos autorizados utilizados en ventas excepto N/C N/D ");
            valueListTipoRetencion.ValueListItems.Add("19", "Comprobantes de Pago de Cuotas o Aportes");
            valueListTipoRetencion.ValueListItems.Add("20", "Documentos por Servicios Administrativos emitidos por Inst. del Estado");
            valueListTipoRetencion.ValueListItems.Add("21", "Carta de Porte Aéreo");
            valueListTipoRetencion.ValueListItems.Add("22", "RECAP");
            valueListTipoRetencion.ValueListItems.Add("23", "Nota de Crédito TC");
            valueListTipoRetencion.ValueListItems.Add("24", "Nota de Débito TC");
            valueListTipoRetencion.ValueListItems.Add("40", "Comprobante sustento de rendimientos financieros");
            valueListTipoRetencion.ValueListItems.Add("41", "Comprobante de venta emitido por reembolso");
            valueListTipoRetencion.ValueListItems.Add("42", "Documento agente de retención Combustibles");
            valueListTipoRetencion.ValueListItems.Add("43", "Liquidacion para Explotacion y Exploracion de Hidrocarburos");
            valueListTipoRetencion.ValueListItems.Add("44", "Comprobante de Contribuciones y Aportes");
            return valueListTipoRetencion;
        }

        /// <summary>
        /// Same receipt types as the list above, but single-digit codes are stored without padding,
        /// matching the strings used by cargarComboTipoComprobante.
        /// </summary>
        public static ValueList CargarComboProveedorTiposComprobanesSRI()
        {
            ValueList valueListTipoRetencion = new ValueList();
            valueListTipoRetencion.ValueListItems.Add("1", "Factura");
            valueListTipoRetencion.ValueListItems.Add("2", "Nota o Boleta de venta");
            valueListTipoRetencion.ValueListItems.Add("3", "Liquidación de compra de Bienes o Prestación de servicios");
            valueListTipoRetencion.ValueListItems.Add("4", "Nota de crédito");
            valueListTipoRetencion.ValueListItems.Add("5", "Nota de débito");
            valueListTipoRetencion.ValueListItems.Add("7", "Comprobante de Retención");
            valueListTipoRetencion.ValueListItems.Add("8", "Boletos o entradas a espectáculos públicos");
            valueListTipoRetencion.ValueListItems.Add("9", "Tiquetes o vales emitidos por máquinas registradoras");
            valueListTipoRetencion.ValueListItems.Add("10", "Comprobante de Venta autorizados en el Art. 13");
            valueListTipoRetencion.ValueListItems.Add("11", "Pasajes expedidos por empresas de aviación");
            valueListTipoRetencion.ValueListItems.Add("12", "Documentos emitidos por instituciones financieras");
            valueListTipoRetencion.ValueListItems.Add("13", "Documentos emitidos por compañías de seguros");
            valueListTipoRetencion.ValueListItems.Add("14", "Comprobantes emitidos por empresas de telecomunicaciones");
            valueListTipoRetencion.ValueListItems.Add("15", "Comprobante de Venta emitido en el exterior");
            valueListTipoRetencion.ValueListItems.Add("16", "Formulario Único de Exportación (FUE) o Declaración Aduanera Única (DAU)");
            valueListTipoRetencion.ValueListItems.Add("17", "Documento Único de Importación (DUI) , Declaración Aduanera Simplificada (DAS) o Declaración Aduanera Única (DAU)");
            valueListTipoRetencion.ValueListItems.Add("18", "Documentos autorizados utilizados en ventas excepto N/C N/D ");
            valueListTipoRetencion.ValueListItems.Add("19", "Comprobantes de Pago de Cuotas o Aportes");
            valueListTipoRetencion.ValueListItems.Add("20", "Documentos por Servicios Administrativos emitidos por Inst. del Estado");
            valueListTipoRetencion.ValueListItems.Add("21", "Carta de Porte Aéreo");
            valueListTipoRetencion.ValueListItems.Add("22", "RECAP");
            valueListTipoRetencion.ValueListItems.Add("23", "Nota de Crédito TC");
            valueListTipoRetencion.ValueListItems.Add("24", "Nota de Débito TC");
            valueListTipoRetencion.ValueListItems.Add("40", "Comprobante sustento de rendimientos financieros");
            valueListTipoRetencion.ValueListItems.Add("41", "Comprobante de venta emitido por reembolso");
            valueListTipoRetencion.ValueListItems.Add("42", "Documento agente de retención Combustibles");
            valueListTipoRetencion.ValueListItems.Add("43", "Liquidacion para Explotacion y Exploracion de Hidrocarburos");
            valueListTipoRetencion.ValueListItems.Add("44", "Comprobante de Contribuciones y Aportes");
            return valueListTipoRetencion;
        }

        /// <summary>
        /// Clears the editor and adds the months "1" to "12" as strings, selecting "1".
        /// </summary>
        public static void CargarComboMesInformesSRI(ref ZalvovexComboEditor objCombo)
        {
            try
            {
                objCombo.Items.Clear();
                string sValor = string.Empty;
                for (int i = 1; i < 13; i++)
                {
                    sValor = Convert.ToString(i);
                    objCombo.Items.Add(sValor, sValor);
                }
                objCombo.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }
        /// <summary>
        /// Clears the editor and adds every year from 1970 through the current year as a string.
        /// </summary>
        public static void CargarComboAnioInformesSRI(ref ZalvovexComboEditor objCombo)
        {
            try
            {
                objCombo.Items.Clear();
                string sValor = string.Empty;
                for (int i = 1970; i <= DateTime.Now.Year; i++)
                {
                    sValor = Convert.ToString(i);
                    objCombo.Items.Add(sValor, sValor);
                }
                // Count - 1 is the last item, so the current year is selected; the list holds
                // DateTime.Now.Year - 1969 items.
                objCombo.SelectedIndex = objCombo.Items.Count - 1;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Returns a new ValueList of seven two-letter unit codes shown as themselves, built
        /// without a try block.
        /// </summary>
        public static ValueList CargarComboTipoUnidad()
        {
            ValueList valueListTipoUnidad = new ValueList();
            valueListTipoUnidad.ValueListItems.Add("HO", "HO");
            valueListTipoUnidad.ValueListItems.Add("UD", "UD");
            valueListTipoUnidad.ValueListItems.Add("DI", "DI");
            valueListTipoUnidad.ValueListItems.Add("MD", "MD");
            valueListTipoUnidad.ValueListItems.Add("OG", "OG");
            valueListTipoUnidad.ValueListItems.Add("KI", "KI");
            valueListTipoUnidad.ValueListItems.Add("DE", "DE");
            return valueListTipoUnidad;
        }

        /// <summary>
        /// Returns a new ValueList of four one-letter schedule types N, E, O and F, each shown as
        /// its own letter.
        /// </summary>
        public static ValueList CargarComboTipoHorario()
        {
            ValueList valueListTipoHorario = new ValueList();
            valueListTipoHorario.ValueListItems.Add("N", "N");
            valueListTipoHorario.ValueListItems.Add("E", "E");
            valueListTipoHorario.ValueListItems.Add("O", "O");
            valueListTipoHorario.ValueListItems.Add("F", "F");
            return valueListTipoHorario;
        }

        /// <summary>
        /// Returns a new ValueList storing "S" and "N" for yes and no.
        /// </summary>
        public static ValueList CargarComboActivada()
        {
            try
            {
                ValueList valueListSiNo = new ValueList();
                valueListSiNo.ValueListItems.Add("S","Si");
                valueListSiNo.ValueListItems.Add("N","No");
                return valueListSiNo;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Returns a new ValueList that separates goods, "B", from services, "S", the same letters
        /// the date-based VAT loaders pass to RetIvarSRI.
        /// </summary>
        public static ValueList CargarComboTipoIvaSobre()
        {
            try
            {
                ValueList valueListIvaSobre = new ValueList();
                valueListIvaSobre.ValueListItems.Add("B", "Bienes");
                valueListIvaSobre.ValueListItems.Add("S", "Servicios");
                return valueListIvaSobre;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }            
        }

        /// <summary>
        /// Returns a new ValueList of int values 1 to 30, each shown as its number; the loop bound
        /// 31 is exclusive.
        /// </summary>
        public static ValueList CargarComboIntervaloCotizacion()
        {
            try
            {
                ValueList valueListIntervaloCotizacion = new ValueList();
                for (int i = 1; i < 31; i++)
                {
                    valueListIntervaloCotizacion.ValueListItems.Add(i,i.ToString());
                }
                return valueListIntervaloCotizacion;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                throw ex;
            }
        }
        
    }
}
