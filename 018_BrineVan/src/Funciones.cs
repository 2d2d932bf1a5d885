/*
 * Turns report requests into DataSets. GenerarListado runs one SQL string into a new DataSet and
 * is the shared path for the simple listings of Seguridad and Terceros. GenerarDataSet takes an
 * ArrayList whose first element names a listing and whose later elements are that listing's
 * arguments by position. It converts them and forwards them to the matching static method of
 * Albaranes, AnalisisCostosGen, Comunes, Contabilidad, FacturacionAlbaranes, Facturas,
 * ImputacionCostos, Pagares, Seguridad or Terceros. Callers must build the list in the exact order
 * each branch reads it, and neither method keeps any state in the class.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using BrariTor;
using Zalvovex.BaseDatos;


namespace BrineVan
{
    public class Funciones
    {

        #region Métodos Públicos
        /// <summary>
        /// Devuelve un DataSet con la Query indicada
        /// </summary>
        public static System.Data.DataSet GenerarListado(string sQuery)
        {
            // A new DataSet is made on every call, so each listing gets its own result object.
            DataSet oDS = new DataSet();
                                        
            // The fixed name "Informe" is passed for every query, so every listing built through
            // this method is loaded under that same name; the SQL string is handed on unchanged.
            BBDD.CargarDataSet(oDS, sQuery, "Informe");
            return oDS;
        }
        #endregion

        #region Métodos No Públicos

        /// <summary>
        /// Dispatches on the key in element 0, compared in turn against each literal with
        /// case-sensitive ordinal string equality; the first match reads its own arguments from
        /// element 1 onward. For example "SeguridadLogins" needs [key, from date, to date], while
        /// "FacturasEmitidasCentroCostos" needs ten elements: key, from date, to date, third party,
        /// type, options flag, from centre, to centre and two ordering strings. An unknown key and
        /// any failure both end in null, so the return value cannot tell them apart.
        /// </summary>
        public static System.Data.DataSet GenerarDataSet(ArrayList objArrayListListado)
        {
            // Everything sits in one try block, so each of these lands in the catch below: an
            // empty list, a null key, too few elements, a value Convert cannot turn into the
            // wanted type, a wrong type at a cast, or an exception from the called method.
            try
            {
                DataSet objDataSet = new DataSet();

                // The key is read again with ToString in every test, so any object whose ToString
                // yields one of these literals also matches.
                if (objArrayListListado[0].ToString() == "AlbaranesDsAlbaranesFacturados")
                {
                    // Convert does not throw on null elements: a null becomes "" for ToString, 0
                    // for ToInt64, DateTime.MinValue for ToDateTime and false for ToBoolean.
                    // Strings are parsed, so "12" and 12 give the same Int64.
                    string sEmpresa = Convert.ToString(objArrayListListado[1]);
                    Int64 iTipoCpto = Convert.ToInt64(objArrayListListado[2]);
                    Int64 iNroCpto = Convert.ToInt64(objArrayListListado[3]);
                    objDataSet = Albaranes.dsAlbaranesFacturados(sEmpresa, iTipoCpto, iNroCpto);
                }
                else if (objArrayListListado[0].ToString() == "AlbaranesDsAlbaranesFacturadosYnoFacturados")
                {
                    // Date strings are parsed with the current culture's rules, so the same text
                    // can give different dates under different regional settings; passing DateTime
                    // values avoids any parsing.
                    DateTime dFecDesde = Convert.ToDateTime(objArrayListListado[1]);
                    DateTime dFecHasta = Convert.ToDateTime(objArrayListListado[2]);
                    string sOrdenarPor = Convert.ToString(objArrayListListado[3]);
                    Int64 iCodCltDesde = Convert.ToInt64(objArrayListListado[4]);
                    Int64 iCodCltHasta = Convert.ToInt64(objArrayListListado[5]);
                    objDataSet = Albaranes.dsAlbaranesFacturadosYnoFacturados(dFecDesde, dFecHasta, sOrdenarPor,
                                                                              iCodCltDesde, iCodCltHasta);
                }
                else if (objArrayListListado[0].ToString() == "AlbaranesDsAlbaranesNoFacturados")
                {
                    // MinValue counts as no date and an empty code as no filter, so every
                    // not-invoiced note of the current company is listed.
                    objDataSet = Albaranes.dsAlbaranesNoFacturados(DateTime.MinValue, DateTime.MinValue, "", "", "");
                }
                else if (objArrayListListado[0].ToString() == "AnalisisCostosGenDsDesviacionCapitulos")
                {
                    // Here the company comes first and the two dates last, after the work code and
                    // the ordering field.
                    string sEmpresa = Convert.ToString(objArrayListListado[1]);
                    Int64 iCodObra = Convert.ToInt64(objArrayListListado[2]);
                    string sOrdenarPor = Convert.ToString(objArrayListListado[3]);
                    DateTime dFecDesde = Convert.ToDateTime(objArrayListListado[4]);
                    DateTime dFecHasta = Convert.ToDateTime(objArrayListListado[5]);

                    objDataSet = AnalisisCostosGen.dsDesviacionCapitulos(sEmpresa, iCodObra, sOrdenarPor,
                                                                         dFecDesde, dFecHasta);
                }
                else if (objArrayListListado[0].ToString() == "AnalisisCostosGenDsDesviacionDescompuestos")
                {
                    // This is the chapter deviation layout with the chapter code inserted as
                    // element 2. That shifts every later argument one place: the work code moves
                    // to element 3 and the dates to elements 5 and 6.
                    string sEmpresa = Convert.ToString(objArrayListListado[1]);
                    string sCodCap = Convert.ToString(objArrayListListado[2]);
                    Int64 iCodObra = Convert.ToInt64(objArrayListListado[3]);
                    string sOrdenarPor = Convert.ToString(objArrayListListado[4]);
                    DateTime dFecDesde = Convert.ToDateTime(objArrayListListado[5]);
                    DateTime dFecHasta = Convert.ToDateTime(objArrayListListado[6]);

                    objDataSet = AnalisisCostosGen.dsDesviacionDescompuestos(sEmpresa, sCodCap, iCodObra, sOrdenarPor,
                                                                             dFecDesde, dFecHasta);
                }
                else if (objArrayListListado[0].ToString() == "AnalisisCostosGenDsDesviacionObras")
                {
                    // No company is read for this key. Element 1 is a starting work code, and
                    // element 5 must be a DataTable.
                    Int64 iCodObraDesde = Convert.ToInt64(objArrayListListado[1]);
                    string sOrdenarPor = Convert.ToString(objArrayListListado[2]);
                    DateTime dFecDesde = Convert.ToDateTime(objArrayListListado[3]);
                    DateTime dFecHasta = Convert.ToDateTime(objArrayListListado[4]);

                    // This is a plain cast, not Convert, so element 5 must be a DataTable or null;
                    // any other type throws InvalidCastException and the method returns null.
                    DataTable objDataTableObras = (DataTable)objArrayListListado[5];

                    objDataSet = AnalisisCostosGen.dsDesviacionObras(iCodObraDesde, sOrdenarPor, dFecDesde, dFecHasta, 
                                                                     objDataTableObras);
                }
                else if (objArrayListListado[0].ToString() == "ComunesAgenciasBancarias")
                    objDataSet = Comunes.AgenciasBancarias();
                else if (objArrayListListado[0].ToString() == "ComunesCodigosPostales")
                    objDataSet = Comunes.CodigosPostales();
                else if (objArrayListListado[0].ToString() == "ComunesDomiciliaciones")
                    objDataSet = Comunes.Domiciliaciones();
                else if (objArrayListListado[0].ToString() == "ComunesFormasDePago")
                    objDataSet = Comunes.FormasDePago();
                else if (objArrayListListado[0].ToString() == "ComunesProvincias")
                    objDataSet = Comunes.Provincias();
                else if (objArrayListListado[0].ToString() == "ComunesTimbres")
                    objDataSet = Comunes.Timbres();
                else if (objArrayListListado[0].ToString() == "ComunesTiposIVA")
                    objDataSet = Comunes.TiposIVA();
                else if (objArrayListListado[0].ToString() == "ContabilidadDsExtractoMovimientos")
                {
                    // Only the company and one date are read. As in every branch, any further
                    // elements in the list are ignored.
                    string sEmpresa = Convert.ToString(objArrayListListado[1]);
                    DateTime dFecAsto = Convert.ToDateTime(objArrayListListado[2]);
                    objDataSet = Contabilidad.dsExtractoMovimientos(sEmpresa, dFecAsto);
                }
                else if (objArrayListListado[0].ToString() == "ContabilidadDsListadoDiarioRM")
                    objDataSet = Contabilidad.dsListadoDiarioRM();
                else if (objArrayListListado[0].ToString() == "FacturacionAlbaranesDsEstructuraReport")
                    objDataSet = FacturacionAlbaranes.dsEstructuraReport();
                else if (objArrayListListado[0].ToString() == "FacturacionAlbaranesDsReimprimirFacturas")
                {
                    string sEmpresa = Convert.ToString(objArrayListListado[1]);
                    Int64 iCodCltDesde = Convert.ToInt64(objArrayListListado[2]);
                    Int64 iCodCltHasta = Convert.ToInt64(objArrayListListado[3]);
                    objDataSet = FacturacionAlbaranes.dsReimprimirFacturas(sEmpresa, iCodCltDesde, iCodCltHasta);
                }
                else if (objArrayListListado[0].ToString() == "FacturacionAlbaranesDsVistaPreviaFacturas")
                {
                    // Element 1 is cast to DataSet, so the caller must pass the input DataSet
                    // object itself, which is handed straight on to the preview method.
                    DataSet objDataSetEntrada = (DataSet)objArrayListListado[1];
                    string sEmpresa = Convert.ToString(objArrayListListado[2]);
                    DateTime dFecFac = Convert.ToDateTime(objArrayListListado[3]);
                    objDataSet = FacturacionAlbaranes.dsVistaPreviaFacturas(objDataSetEntrada, sEmpresa, dFecFac);
                }
                else if (objArrayListListado[0].ToString() == "FacturacionAlbaranesDsVistaPreviaRepetirFacturas")
                {
                    // Same layout as the plain invoice preview: input DataSet, then company, then
                    // invoice date.
                    DataSet objDataSetEntrada = (DataSet)objArrayListListado[1];
                    string sEmpresa = Convert.ToString(objArrayListListado[2]);
                    DateTime dFecFac = Convert.ToDateTime(objArrayListListado[3]);
                    objDataSet = FacturacionAlbaranes.dsVistaPreviaRepetirFacturas(objDataSetEntrada, sEmpresa,
                                                                                    dFecFac);
                }
                else if (objArrayListListado[0].ToString() == "FacturasEmitidas")
                {
                    // All five issued-invoice keys share elements 1 to 5 in this order: from date,
                    // to date, third party, type and options flag. The cost-centre, works and
                    // development variants append their own elements after these.
                    DateTime dDesde = Convert.ToDateTime(objArrayListListado[1]);
                    DateTime dHasta = Convert.ToDateTime(objArrayListListado[2]);
                    string sTercero = Convert.ToString(objArrayListListado[3]);
                    string sTipo = Convert.ToString(objArrayListListado[4]);
                    // Convert.ToBoolean accepts a bool or the text "true"/"false" in any letter
                    // case. Other text such as "1" throws, and the method then returns null.
                    bool bOpciones = Convert.ToBoolean(objArrayListListado[5]);
                    objDataSet = Facturas.Emitidas(dDesde, dHasta, sTercero, sTipo, bOpciones);
                }
                else if (objArrayListListado[0].ToString() == "FacturasEmitidasCentroCostos")
                {
                    DateTime dDesde = Convert.ToDateTime(objArrayListListado[1]);
                    DateTime dHasta = Convert.ToDateTime(objArrayListListado[2]);
                    string sTercero = Convert.ToString(objArrayListListado[3]);
                    string sTipo = Convert.ToString(objArrayListListado[4]);
                    bool bOpciones = Convert.ToBoolean(objArrayListListado[5]);
                    // Elements 6 to 9 add the cost-centre range and two ordering fields, so this
                    // key needs ten elements in all. With only nine, reading element 9 throws and
                    // null is returned.
                    string sCentroDesde = Convert.ToString(objArrayListListado[6]);
                    string sCentroHasta = Convert.ToString(objArrayListListado[7]);
                    string sOrden1 = Convert.ToString(objArrayListListado[8]);
                    string sOrden2 = Convert.ToString(objArrayListListado[9]);
                    objDataSet = Facturas.EmitidasCentroCostos(dDesde, dHasta, sTercero, sTipo, bOpciones, sCentroDesde,
                                                               sCentroHasta, sOrden1, sOrden2);
                }
                else if (objArrayListListado[0].ToString() == "FacturasEmitidasGestion")
                {
                    DateTime dDesde = Convert.ToDateTime(objArrayListListado[1]);
                    DateTime dHasta = Convert.ToDateTime(objArrayListListado[2]);
                    string sTercero = Convert.ToString(objArrayListListado[3]);
                    string sTipo = Convert.ToString(objArrayListListado[4]);
                    bool bOpciones = Convert.ToBoolean(objArrayListListado[5]);
                    objDataSet = Facturas.EmitidasGestion(dDesde, dHasta, sTercero, sTipo, bOpciones);
                }
                else if (objArrayListListado[0].ToString() == "FacturasEmitidasInmovilizado")
                {
                    DateTime dDesde = Convert.ToDateTime(objArrayListListado[1]);
                    DateTime dHasta = Convert.ToDateTime(objArrayListListado[2]);
                    string sTercero = Convert.ToString(objArrayListListado[3]);
                    string sTipo = Convert.ToString(objArrayListListado[4]);
                    bool bOpciones = Convert.ToBoolean(objArrayListListado[5]);
                    objDataSet = Facturas.EmitidasInmovilizado(dDesde, dHasta, sTercero, sTipo, bOpciones);
                }
                else if (objArrayListListado[0].ToString() == "FacturasEmitidasManuales")
                {
                    DateTime dDesde = Convert.ToDateTime(objArrayListListado[1]);
                    DateTime dHasta = Convert.ToDateTime(objArrayListListado[2]);
                    string sTercero = Convert.ToString(objArrayListListado[3]);
                    string sTipo = Convert.ToString(objArrayListListado[4]);
                    bool bOpciones = Convert.ToBoolean(objArrayListListado[5]);
                    objDataSet = Facturas.EmitidasManuales(dDesde, dHasta, sTercero, sTipo, bOpciones);
                }
                else if (objArrayListListado[0].ToString() == "FacturasEmitidasObra")
                {
                    DateTime dDesde = Convert.ToDateTime(objArrayListListado[1]);
                    DateTime dHasta = Convert.ToDateTime(objArrayListListado[2]);
                    string sTercero = Convert.ToString(objArrayListListado[3]);
                    string sTipo = Convert.ToString(objArrayListListado[4]);
                    bool bOpciones = Convert.ToBoolean(objArrayListListado[5]);
                    // Only one ordering field, element 6, follows the shared five.
                    string sOrden = Convert.ToString(objArrayListListado[6]);
                    objDataSet = Facturas.EmitidasObra(dDesde, dHasta, sTercero, sTipo, bOpciones, sOrden);
                }
                else if (objArrayListListado[0].ToString() == "FacturasEmitidasPromocion")
                {
                    DateTime dDesde = Convert.ToDateTime(objArrayListListado[1]);
                    DateTime dHasta = Convert.ToDateTime(objArrayListListado[2]);
                    string sTercero = Convert.ToString(objArrayListListado[3]);
                    string sTipo = Convert.ToString(objArrayListListado[4]);
                    bool bOpciones = Convert.ToBoolean(objArrayListListado[5]);
                    // Same ten-element layout as the cost-centre key.
                    string sCentroDesde = Convert.ToString(objArrayListListado[6]);
                    string sCentroHasta = Convert.ToString(objArrayListListado[7]);
                    string sOrden1 = Convert.ToString(objArrayListListado[8]);
                    string sOrden2 = Convert.ToString(objArrayListListado[9]);
                    objDataSet = Facturas.EmitidasPromocion(dDesde, dHasta, sTercero, sTipo, bOpciones, sCentroDesde,
                                                            sCentroHasta, sOrden1, sOrden2);
                }
                else if (objArrayListListado[0].ToString() == "ImputacionCostosTrabajadoresPorEmpresas")
                    objDataSet = ImputacionCostos.TrabajadoresPorEmpresas();
                else if (objArrayListListado[0].ToString() == "ImputacionCostosTrabajadorMedProduccion")
                {
                    string sEmpresa = Convert.ToString(objArrayListListado[1]);
                    // The two dates are read after the company and passed on in that order.
                    DateTime dFecDia01 = Convert.ToDateTime(objArrayListListado[2]);
                    DateTime dFecDia31 = Convert.ToDateTime(objArrayListListado[3]);
                    objDataSet = ImputacionCostos.TrabajadorMedProduccion(sEmpresa, dFecDia01, dFecDia31);
                }
                else if (objArrayListListado[0].ToString() == "PagaresDsPagaresPorDomiciliacion")
                    objDataSet = BrineVan.Pagares.dsPagaresPorDomiciliacion();
                else if (objArrayListListado[0].ToString() == "SeguridadLogins")
                {
                    // Only a date range is read; the query itself is built by Seguridad.Logins.
                    DateTime dDesde = Convert.ToDateTime(objArrayListListado[1]);
                    DateTime dHasta = Convert.ToDateTime(objArrayListListado[2]);
                    objDataSet = Seguridad.Logins(dDesde, dHasta);
                }
                else if (objArrayListListado[0].ToString() == "SeguridadGrupos")
                    objDataSet = Seguridad.Grupos();
                else if (objArrayListListado[0].ToString() == "SeguridadProgramas")
                    objDataSet = Seguridad.Programas();
                else if (objArrayListListado[0].ToString() == "SeguridadUsuarios")
                    objDataSet = Seguridad.Usuarios();
                else if (objArrayListListado[0].ToString() == "TercerosBancos")
                    objDataSet = Terceros.Bancos();
                else if (objArrayListListado[0].ToString() == "TercerosClientes")
                    objDataSet = Terceros.Clientes();
                else if (objArrayListListado[0].ToString() == "TercerosProveedores")
                    objDataSet = Terceros.Proveedores();

                else
                {
                    // For an unmatched key no method is called, and null is returned, the same
                    // value a failure gives.
                    objDataSet = null;
                }

                return objDataSet;
            }
            catch (Exception)
            {
                // The caught exception is not passed on, so the log entry holds only this fixed
                // text, without the cause or the requested key.
                Log.LogFormateado("Error en la llamada a la función GenerarDataSet");
                // Callers must check for null before using the result.
                return null;
            }
        }
        #endregion

    }
}
