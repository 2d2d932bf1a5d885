/*
 * Picks and builds the DataSet behind a report from a key string. GenerarListado runs a caller's
 * SQL text through the BBDD object. GenerarDataSet reads element 0 of an ArrayList as the report
 * key and reads later elements as positional arguments whose meaning depends on that key. It then
 * forwards them to the matching listing routine and returns that routine's DataSet. Every failure
 * inside GenerarDataSet is logged and turned into a null result, the same value an unknown key
 * produces.
 */
using System;
using System.Collections;
using System.Data;
using BrariTor;
using Zalvovex.BasesDatos;
using VelvoRia.SQLOrathor.Tablas;


namespace VelvoRia.SQLOrathor.Listados
{
	/// <summary>
	/// Aquí se engloban todas las llamadas a módulos que sean de listados sobre BBBDD,
	/// y además que devuelvan un dataset ligado a un DataReport o tabla de objetos de negocio.(Sólo se permiten listados de una sola tabla)
	/// </summary>
    public class Genericas
	{
		/// <summary>
		/// Generación de un dataset para la creación de un listado genérico
		/// </summary>
        /// <param name="sQuery">Sentencia Sql que generará el informe</param>
        /// <param name="objBBDD">Clase base de datos sobre la que se está trabajando</param>
		public static DataSet GenerarListado( string sQuery, BBDD objBBDD )
		{
			// Creación del Dataset en el que se cargarán los datos para el listado

            DataSet dsListadoGenerico = new DataSet();

			// CArga del dataset 
            objBBDD.CargarDataSet( dsListadoGenerico, sQuery,"Informe" );            
            // The rows come back in a single table named Informe, the name passed to CargarDataSet
            // above. Nothing here catches exceptions, so whatever CargarDataSet raises for bad SQL
            // reaches the caller, unlike GenerarDataSet.
            return (dsListadoGenerico);
        }

        /// <summary>
        /// Element 0 selects the report. Its ToString() is compared with each key below in order
        /// using case-sensitive ordinal equality, and the first match wins. The remaining elements
        /// must match the positions and types that branch reads; elements a branch does not read
        /// are ignored. A DataSet is returned on a match, and null is returned for an unknown key
        /// or any exception.
        /// </summary>
        public static DataSet GenerarDataSet(ArrayList objArrayListListado, BBDD objBBDD)
        {
            // The whole dispatch sits inside the try, including element access and the Convert
            // calls. An empty list (index 0 out of range), a null list, a null element 0 or an
            // unconvertible argument are therefore all logged and end as null.
            try
            {
                // Most branches replace this instance with the routine's own DataSet. Only the
                // accounting extract branch adds a table to it, and that branch depends on this
                // being a fresh, empty DataSet.
                DataSet dsListado = new DataSet();
                // This listing reads nothing past element 0. The code, company and client values
                // below are fixed and are passed as they stand.
                if (objArrayListListado[0].ToString() == "AlbaranesDsAlbaranesFacturados")
                {
                    string sCodigoAlbaran = "*";
                    long lCodigoEmpresa = 0;
                    long lCodigoCliente = 999999999999999;

                    dsListado = Listados.Albaranes.Albaranes.dsAlbaranesFacturados(sCodigoAlbaran, lCodigoEmpresa, lCodigoCliente, objBBDD);
                }
                else if (objArrayListListado[0].ToString() == "AlbaranesDsAlbaranesFacturadosYnoFacturados")
                {
                    // MinValue to MaxValue spans the whole DateTime range, so the dates never
                    // narrow this listing. The other arguments are the same fixed values as the
                    // previous branch.
                    System.DateTime dFechaDesde = System.DateTime.MinValue;
                    System.DateTime dFechaHasta = System.DateTime.MaxValue;
                    string sCodigoAlbaran = "*";
                    long lCodigoEmpresa = 0;
                    long lCodigoCliente = 999999999999999;

                    dsListado = Listados.Albaranes.Albaranes.dsAlbaranesFacturadosYnoFacturados(dFechaDesde, dFechaHasta, sCodigoAlbaran, lCodigoEmpresa, lCodigoCliente, objBBDD);
                }
                else if (objArrayListListado[0].ToString() == "AlbaranesDsAlbaranesNoFacturados")
                {
                    // MinValue counts as no date and an empty code as no filter, so every
                    // not-invoiced note of the current company is listed.
                    System.DateTime dFechaSinLimite = System.DateTime.MinValue;
                    string sCodigoSinFiltro = string.Empty;

                    dsListado = VelvoRia.SQLOrathor.ServiciosDeConsulta.Albaranes.Albaranes.dsAlbaranesNoFacturados(dFechaSinLimite, dFechaSinLimite, sCodigoSinFiltro, sCodigoSinFiltro, sCodigoSinFiltro, objBBDD);
                }
                else if (objArrayListListado[0].ToString() == "AnalisisCostosGenDsDesviacionCapitulos")
                {
                    // Expected list: [0] key, [1] work code, [2] budget, [3] company code, [4]
                    // from date, [5] to date, so at least six elements. For example, {key, "O1",
                    // "3", "E1", d1, d2} gives lPresupuesto 3, because Convert.ToInt64 parses the
                    // string.
                    string sCodigoObra = Convert.ToString(objArrayListListado[1]);
                    long lPresupuesto = Convert.ToInt64(objArrayListListado[2]);
                    string sCodigoEmpresa = Convert.ToString(objArrayListListado[3]);
                    System.DateTime dFecha_Desde = Convert.ToDateTime(objArrayListListado[4]);
                    System.DateTime dFecha_Hasta = Convert.ToDateTime(objArrayListListado[5]);
                    // The sixth argument is always false from this dispatcher, so callers cannot
                    // change it through the list.
                    dsListado = Listados.AnalisisCostos.AnalisisCostosGen.dsDesviacionCapitulos(sCodigoObra, lPresupuesto, sCodigoEmpresa, dFecha_Desde, dFecha_Hasta, false, objBBDD);
                }
                else if (objArrayListListado[0].ToString() == "AnalisisCostosGenDsDesviacionDescompuestos")
                {
                    // Same layout as the chapter deviation branch, with the chapter code inserted
                    // at [2]. Budget, company and both dates each move one place later, so at
                    // least seven elements are needed.
                    string sCodigoObra = Convert.ToString(objArrayListListado[1]);
                    string sCodigoCapitulo = Convert.ToString(objArrayListListado[2]);
                    long lPresupuesto = Convert.ToInt64(objArrayListListado[3]);
                    string sCodigoEmpresa = Convert.ToString(objArrayListListado[4]);
                    System.DateTime dFecha_Desde = Convert.ToDateTime(objArrayListListado[5]);
                    System.DateTime dFecha_Hasta = Convert.ToDateTime(objArrayListListado[6]);
                    dsListado = Listados.AnalisisCostos.AnalisisCostosGen.dsDesviacionDescompuestos(sCodigoObra, sCodigoCapitulo, lPresupuesto, sCodigoEmpresa, dFecha_Desde, dFecha_Hasta, objBBDD);
                }
                else if (objArrayListListado[0].ToString() == "AnalisisCostosGenDsDesviacionObras")
                {
                    // No work code here: [1] budget, [2] company, [3] and [4] dates, [5] a
                    // DataTable of works to filter by.
                    long lPresupuesto = Convert.ToInt64(objArrayListListado[1]);
                    string sCodigoEmpresa = Convert.ToString(objArrayListListado[2]);
                    System.DateTime dFecha_Desde = Convert.ToDateTime(objArrayListListado[3]);
                    System.DateTime dFecha_Hasta = Convert.ToDateTime(objArrayListListado[4]);
                    // This is a direct cast, not a Convert call. Element 5 must be a DataTable or
                    // null; any other type throws InvalidCastException, which the catch turns into
                    // null.
                    System.Data.DataTable dtbObrasFiltro = (System.Data.DataTable)objArrayListListado[5];
                    dsListado = Listados.AnalisisCostos.AnalisisCostosGen.dsDesviacionObras(lPresupuesto, sCodigoEmpresa, dFecha_Desde, dFecha_Hasta, dtbObrasFiltro, objBBDD);
                }
                else if (objArrayListListado[0].ToString() == "ComunesAgenciasBancarias")
                    dsListado = Listados.Comunes.Comunes.AgenciasBancarias(objBBDD);
                else if (objArrayListListado[0].ToString() == "ComunesCodigosPostales")
                    dsListado = Listados.Comunes.Comunes.CodigosPostales(objBBDD);
                else if (objArrayListListado[0].ToString() == "ComunesDomiciliaciones")
                    dsListado = Listados.Comunes.Comunes.Domiciliaciones(objBBDD);
                else if (objArrayListListado[0].ToString() == "ComunesFormasDePago")
                    dsListado = Listados.Comunes.Comunes.FormasDePago(objBBDD);
                else if (objArrayListListado[0].ToString() == "ComunesProvincias")
                    dsListado = Listados.Comunes.Comunes.Provincias(objBBDD);
                else if (objArrayListListado[0].ToString() == "ComunesTimbres")
                    dsListado = Listados.Comunes.Comunes.Timbres(objBBDD);
                else if (objArrayListListado[0].ToString() == "ComunesTiposIVA")
                    dsListado = Listados.Comunes.Comunes.TiposIVA(objBBDD);
                else if (objArrayListListado[0].ToString() == "ContabilidadDsExtractoMovimientos")
                {
                    // No list arguments are read. The user code and start date are fixed, so the
                    // extract covers every user from the earliest possible date.
                    string sCodigoUsuario = "*";
                    System.DateTime dFechaDesde = System.DateTime.MinValue;


                    // The extract result goes into the Tables collection of the empty DataSet
                    // created at the start of the method instead of replacing it. It becomes that
                    // DataSet's only table.
                    dsListado.Tables.Add(Movimien.ExtractoDesde(sCodigoUsuario, dFechaDesde, objBBDD));
                }

                else if (objArrayListListado[0].ToString() == "ContabilidadDsListadoDiarioRM")
                    dsListado = Listados.Contabilidad.Contabilidad.dsListadoDiarioRM(string.Empty, string.Empty, string.Empty, objBBDD);
                else if (objArrayListListado[0].ToString() == "FacturacionAlbaranesDsEstructuraReport")
                    dsListado = Listados.Facturacion.FacturacionAlbaranes.dsEstructuraReport();
                else if (objArrayListListado[0].ToString() == "FacturacionAlbaranesDsReimprimirFacturas")
                {
                    // Expected list: [1] certification level, [2] first invoice number, [3] last
                    // invoice number. Both numbers go through Convert.ToInt64, so numeric strings
                    // are accepted.
                    string sNivelCertificacion = Convert.ToString(objArrayListListado[1]);
                    long lNumeroFacturaDesde = Convert.ToInt64(objArrayListListado[2]);
                    long lNumeroFacturaHasta = Convert.ToInt64(objArrayListListado[3]);
                    dsListado = Listados.Facturacion.FacturacionAlbaranes.dsReimprimirFacturas(sNivelCertificacion, lNumeroFacturaDesde, lNumeroFacturaHasta, objBBDD);
                }
                else if (objArrayListListado[0].ToString() == "FacturacionAlbaranesDsVistaPreviaFacturas")
                {
                    // [1] must already be a DataSet, because of the direct cast, and is passed on
                    // unchanged. [2] is the level and [3] the certification date.
                    System.Data.DataSet dsFacturacionCertificacion = (System.Data.DataSet)objArrayListListado[1];
                    string sNivelCertificacion = Convert.ToString(objArrayListListado[2]);
                    System.DateTime dFechaCertificacion = Convert.ToDateTime(objArrayListListado[3]);
                    dsListado = Listados.Facturacion.FacturacionAlbaranes.dsVistaPreviaFacturas(dsFacturacionCertificacion, sNivelCertificacion, dFechaCertificacion, objBBDD);
                }
                else if (objArrayListListado[0].ToString() == "FacturacionAlbaranesDsVistaPreviaRepetirFacturas")
                {
                    // Same three-argument layout and casts as the invoice preview branch. Only the
                    // called routine differs.
                    System.Data.DataSet dsFacturacionCertificacion = (System.Data.DataSet)objArrayListListado[1];
                    string sNivelCertificacion = Convert.ToString(objArrayListListado[2]);
                    System.DateTime dFechaCertificacion = Convert.ToDateTime(objArrayListListado[3]);
                    dsListado = Listados.Facturacion.FacturacionAlbaranes.dsVistaPreviaRepetirFacturas(dsFacturacionCertificacion, sNivelCertificacion, dFechaCertificacion, objBBDD);
                }
                else if (objArrayListListado[0].ToString() == "FacturacionAlbaranesDsAlbaranesNoFacturadosCompra")
                    dsListado = Listados.Albaranes.Albaranes.DsAlbaranesNoFacturadosCompra(Convert.ToString(objArrayListListado[1]), objBBDD);
                else if (objArrayListListado[0].ToString() == "FacturasEmitidas")
                {
                    // Dates, client and level are fixed here, but the stamp flag is still read
                    // from [5]. The list therefore needs at least six elements even though [1] to
                    // [4] are never read.
                    System.DateTime dFechaDesde = System.DateTime.MinValue;
                    System.DateTime dFechaHasta = System.DateTime.MaxValue;
                    string sCliente = "*";
                    string sNivelFactura = "*";
                    // Convert.ToBoolean accepts a bool or a string such as "True" or "false". A
                    // null element gives false, and any other string throws and yields null.
                    bool bVerTimbre = Convert.ToBoolean(objArrayListListado[5]);
                    dsListado = VelvoRia.SQLOrathor.Listados.Facturacion.Facturas.Emitidas(dFechaDesde, dFechaHasta, sCliente, sNivelFactura, bVerTimbre, objBBDD);
                }
                else if (objArrayListListado[0].ToString() == "FacturasEmitidasCentroCostos")
                {
                    // The FacturasEmitidas variants from here on share [1] from date, [2] to date,
                    // [3] client, [4] invoice type and [5] stamp flag. This one adds cost centre
                    // bounds at [6] and [7] and sub-centre bounds at [8] and [9], so ten elements
                    // in all.
                    System.DateTime dFechaDesde = Convert.ToDateTime(objArrayListListado[1]);
                    System.DateTime dFechaHasta = Convert.ToDateTime(objArrayListListado[2]);
                    string sCliente = Convert.ToString(objArrayListListado[3]);
                    string sTipoFactura = Convert.ToString(objArrayListListado[4]);
                    bool bVerTimbre = Convert.ToBoolean(objArrayListListado[5]);
                    string sCentroCostoDesde = Convert.ToString(objArrayListListado[6]);
                    string sCentroCostoHasta = Convert.ToString(objArrayListListado[7]);
                    string sSubCentroCostoDesde = Convert.ToString(objArrayListListado[8]);
                    string sSubCentroCostoHasta = Convert.ToString(objArrayListListado[9]);
                    dsListado = VelvoRia.SQLOrathor.Listados.Facturacion.Facturas.EmitidasCentroCostos(dFechaDesde, dFechaHasta, sCliente, sTipoFactura, bVerTimbre, sCentroCostoDesde, sCentroCostoHasta, sSubCentroCostoDesde, sSubCentroCostoHasta, objBBDD);
                }
                else if (objArrayListListado[0].ToString() == "FacturasEmitidasGestion")
                {
                    // Uses only the shared five-argument layout, [1] to [5]. The Inmovilizado and
                    // Manuales branches below read exactly the same positions.
                    System.DateTime dFechaDesde = Convert.ToDateTime(objArrayListListado[1]);
                    System.DateTime dFechaHasta = Convert.ToDateTime(objArrayListListado[2]);
                    string sCliente = Convert.ToString(objArrayListListado[3]);
                    string sTipoFactura = Convert.ToString(objArrayListListado[4]);
                    bool bVerTimbre = Convert.ToBoolean(objArrayListListado[5]);
                    dsListado = VelvoRia.SQLOrathor.Listados.Facturacion.Facturas.EmitidasGestion(dFechaDesde, dFechaHasta, sCliente, sTipoFactura, bVerTimbre, objBBDD);
                }
                else if (objArrayListListado[0].ToString() == "FacturasEmitidasInmovilizado")
                {
                    System.DateTime dFechaDesde = Convert.ToDateTime(objArrayListListado[1]);
                    System.DateTime dFechaHasta = Convert.ToDateTime(objArrayListListado[2]);
                    string sCliente = Convert.ToString(objArrayListListado[3]);
                    string sTipoFactura = Convert.ToString(objArrayListListado[4]);
                    bool bVerTimbre = Convert.ToBoolean(objArrayListListado[5]);
                    dsListado = VelvoRia.SQLOrathor.Listados.Facturacion.Facturas.EmitidasInmovilizado(dFechaDesde, dFechaHasta, sCliente, sTipoFactura, bVerTimbre, objBBDD);
                }
                else if (objArrayListListado[0].ToString() == "FacturasEmitidasManuales")
                {
                    System.DateTime dFechaDesde = Convert.ToDateTime(objArrayListListado[1]);
                    System.DateTime dFechaHasta = Convert.ToDateTime(objArrayListListado[2]);
                    string sCliente = Convert.ToString(objArrayListListado[3]);
                    string sTipoFactura = Convert.ToString(objArrayListListado[4]);
                    bool bVerTimbre = Convert.ToBoolean(objArrayListListado[5]);
                    dsListado = VelvoRia.SQLOrathor.Listados.Facturacion.Facturas.EmitidasManuales(dFechaDesde, dFechaHasta, sCliente, sTipoFactura, bVerTimbre, objBBDD);
                }
                else if (objArrayListListado[0].ToString() == "FacturasEmitidasObra")
                {
                    System.DateTime dFechaDesde = Convert.ToDateTime(objArrayListListado[1]);
                    System.DateTime dFechaHasta = Convert.ToDateTime(objArrayListListado[2]);
                    string sCliente = Convert.ToString(objArrayListListado[3]);
                    string sTipoFactura = Convert.ToString(objArrayListListado[4]);
                    bool bVerTimbre = Convert.ToBoolean(objArrayListListado[5]);
                    // The work code is read from [6], after the shared five arguments, so seven
                    // elements are needed.
                    string sCodigoObra = Convert.ToString(objArrayListListado[6]);
                    dsListado = VelvoRia.SQLOrathor.Listados.Facturacion.Facturas.EmitidasObra(dFechaDesde, dFechaHasta, sCliente, sTipoFactura, bVerTimbre, sCodigoObra, objBBDD);
                }
                else if (objArrayListListado[0].ToString() == "FacturasEmitidasPromocion")
                {
                    System.DateTime dFechaDesde = Convert.ToDateTime(objArrayListListado[1]);
                    System.DateTime dFechaHasta = Convert.ToDateTime(objArrayListListado[2]);
                    string sCliente = Convert.ToString(objArrayListListado[3]);
                    string sTipoFactura = Convert.ToString(objArrayListListado[4]);
                    bool bVerTimbre = Convert.ToBoolean(objArrayListListado[5]);
                    // [6] and [7] are the code range and [8] and [9] the phase range, read as
                    // strings and passed on without checks, so ten elements are needed.
                    string sCodigoDesde = Convert.ToString(objArrayListListado[6]);
                    string sCodigoHasta = Convert.ToString(objArrayListListado[7]);
                    string sFaseDesde = Convert.ToString(objArrayListListado[8]);
                    string sFaseHasta = Convert.ToString(objArrayListListado[9]);
                    dsListado = VelvoRia.SQLOrathor.Listados.Facturacion.Facturas.EmitidasPromocion(dFechaDesde, dFechaHasta, sCliente, sTipoFactura, bVerTimbre, sCodigoDesde, sCodigoHasta, sFaseDesde, sFaseHasta, objBBDD);
                }
                else if (objArrayListListado[0].ToString() == "ImputacionCostosTrabajadoresPorEmpresas")
                    dsListado = VelvoRia.SQLOrathor.Listados.ImputacionCostos.Generales.TrabajadoresPorEmpresas(objBBDD);
                else if (objArrayListListado[0].ToString() == "ImputacionCostosPartesTrabajadores")
                    dsListado = VelvoRia.SQLOrathor.Listados.ImputacionCostos.ModuloImputacionCostos.Trabajador.InformePartesTrabajor.InformePartesTrabajador.dsInformePartesTrabajador(objBBDD, System.DateTime.MinValue, System.DateTime.MaxValue);
                else if (objArrayListListado[0].ToString() == "PagaresDsPagaresPorDomiciliacion")
                    dsListado = Listados.Pagares.Pagares.dsPagaresPorDomiciliacion(objBBDD);
                else if (objArrayListListado[0].ToString() == "SeguridadLogins")
                {
                    // The full DateTime range again, so every recorded login is listed. No list
                    // elements beyond the key are read.
                    System.DateTime dFechaHoraDesde = System.DateTime.MinValue;
                    System.DateTime dFechaHoraHasta = System.DateTime.MaxValue;
                    dsListado = VelvoRia.SQLOrathor.Listados.Seguridad.Seguridad.Logins(dFechaHoraDesde, dFechaHoraHasta, objBBDD);
                }
                else if (objArrayListListado[0].ToString() == "SeguridadGrupos")
                    dsListado = VelvoRia.SQLOrathor.Listados.Seguridad.Seguridad.Grupos(objBBDD);
                else if (objArrayListListado[0].ToString() == "SeguridadProgramas")
                    dsListado = VelvoRia.SQLOrathor.Listados.Seguridad.Seguridad.Programas(objBBDD);
                else if (objArrayListListado[0].ToString() == "SeguridadUsuarios")
                    dsListado = VelvoRia.SQLOrathor.Listados.Seguridad.Seguridad.Usuarios(objBBDD);
                else if (objArrayListListado[0].ToString() == "PresupuestosObras")
                    dsListado = VelvoRia.SQLOrathor.Listados.PresupuestosObra.InformesObra.InformesObra.Obras(objBBDD);
                else if (objArrayListListado[0].ToString() == "ListadoEmpresas")
                    dsListado = VelvoRia.SQLOrathor.Listados.PresupuestosObra.InformesObra.InformesObra.Empresas(objBBDD);
                else if (objArrayListListado[0].ToString() == "TercerosBancos")
                    dsListado = Listados.Terceros.Terceros.Bancos(objBBDD);
                else if (objArrayListListado[0].ToString() == "TercerosClientes")
                    dsListado = Listados.Terceros.Terceros.Clientes(objBBDD, string.Empty);
                else if (objArrayListListado[0].ToString() == "TercerosProveedores")
                    dsListado = Listados.Terceros.Terceros.Proveedores(objBBDD, string.Empty);

                else
                    return null;
                // Reached only when a branch matched. A routine that itself returns null passes
                // that null through unchanged.
                return dsListado;
            }
            catch (Exception objException)
            {
                // The log entry carries the exception plus a fixed message. Callers only ever see
                // null, so they cannot tell a failure from an unknown key.
                Log.LogException(objException, new string[] { "Error en la llamada a la función GenerarDataSet" });
                return null;
            }
        }
    }
}
