/*
 * Reads and writes supplier-invoice rows in FACSOP using SQL text built by concatenation and run
 * on the BBDD object the caller passes, which may be a transaction. InsertFromSelect copies the
 * rows of one accounting entry to another, and AjusteIRPF overwrites the retention fields of one
 * invoice. ExisteFacturaSop counts matching rows, and the remaining methods load query results
 * into DataTables. dsFacturasIva chooses one of three report queries from a state flag, adds the
 * same optional filters to each and returns the table inside a DataSet. Every method is static and
 * keeps only local variables, so calls need no order between them.
 */
using System;
using System.Data;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{

    public class FacSop
    {
        #region Métodos

        /// <summary>
        /// Inserta un registro en la tabla FacSop a partir de uno ya existente.
        /// </summary>
        /// <param name="sEmpDest"></param>
        /// <param name="sEjeDest"></param>
        /// <param name="iNroAsiDest"></param>
        /// <param name="sEmpOrig"></param>
        /// <param name="sEjeOrig"></param>
        /// <param name="iNroAsiOrig"></param>
        /// <param name="objTransaccion"></param>
        /// <returns></returns>
        public static Boolean InsertFromSelect(String sEmpDest, String sEjeDest, Int64 iNroAsiDest, String sEmpOrig,
            String sEjeOrig, Int64 iNroAsiOrig, BBDD objTransaccion)
        {
            // The copy keeps each source column except six. EmibCod, FSEje and FSAsi take the
            // destination company, year and entry number, and FSDIPer, FSDITip and FSDIEje get a
            // single blank. Both lists have 25 columns in matching order, so a column added to one
            // must be added at the same position in the other. Every FACSOP row of the source
            // entry is copied, so an entry with three invoices yields three new rows.
            String sInstruccion =
                "INSERT INTO FACSOP (EmibCod, FSOrden, FSFec, FSAlInm, FSTip, FSPro, FSNom, FSDir, " +
                "FSPob, FSNif, FSNro, FSBasR, FSEje, FSAsi, FSMov, FSDes, FSReteCod, FSReteProv, " +
                "FSCuoR, FSPorR, FSForPag, FSDIPer, FSDITip, FSDIEje, FSFecAst) " +
                "SELECT " + objTransaccion.SQL.TratarCadena(sEmpDest) + ", FSOrden, FSFec, FSAlInm, FSTip, FSPro, " +
                "FSNom, FSDir, FSPob, FSNif, FSNro, FSBasR, " +
                objTransaccion.SQL.TratarCadena(sEjeDest) + ", " + objTransaccion.SQL.TratarNumero(iNroAsiDest) + ", " +
                "FSMov, FSDes, FSReteCod, FSReteProv, FSCuoR, FSPorR, FSForPag, " + "' ', ' ', ' ', FSFecAst " +
                "FROM FACSOP " + "WHERE " +
                objTransaccion.SQL.TratarCadena("EmibCod", sEmpOrig) + " AND " +
                objTransaccion.SQL.TratarCadena("FSEje", sEjeOrig) + " AND " +
                objTransaccion.SQL.TratarNumero("FSAsi", iNroAsiOrig);

            // Returns true when at least one row was copied; a source entry with no FACSOP rows
            // inserts nothing and gives false.
            if (objTransaccion.ExecuteNonQuery(sInstruccion) > 0)
                return true;

            return false;
        }

        /// <summary>
        /// Dado un asiento contable obtiene los proveedores al que pertenece las facturas asociadas al mismo
        /// </summary>
        /// <param name="sEmpresa">Empresa del asiento</param>
        /// <param name="sEjercicio">Ejercicio del asiento</param>
        /// <param name="iAsiNro">Número del asiento</param>
        /// <param name="objTransaccion">BBDD</param>
        /// <returns>DataTable con los resultados</returns>
        public static DataTable FacturasSopDeAsiento(String sEmpresa, String sEjercicio, Int64 iAsiNro,
            BBDD objTransaccion)
        {
            // The inner join keeps only movements that have an invoice row, matched on company,
            // year, entry number and movement number. The MovTip list then restricts the result to
            // the four listed movement types. Each matching movement gives one row with supplier,
            // invoice number and invoice date.
            String sInstruccion = "SELECT FACSOP.FSPRO, FACSOP.FSNRO, FACSOP.FSFEC " +
                "FROM MOVIMIEN INNER JOIN FACSOP ON "
                + "(MOVIMIEN.ASIEMP = FACSOP.EMIBCOD AND MOVIMIEN.ASIEJE = FACSOP.FSEJE AND "
                + "MOVIMIEN.ASINRO = FACSOP.FSASI AND MOVIMIEN.MOVNRO = FACSOP.FSMOV) WHERE "
                + objTransaccion.SQL.TratarCadena("Movimien.AsiEmp", sEmpresa) + "AND"
                + objTransaccion.SQL.TratarCadena("Movimien.AsiEje", sEjercicio) + "AND "
                + objTransaccion.SQL.TratarNumero("Movimien.AsiNro", iAsiNro) + "AND " +
                "Movimien.MovTip IN ('S','PS','RV','XV')";
            DataTable oDataTableResultados = new DataTable();

            objTransaccion.CargarDataTable(oDataTableResultados, sInstruccion);

            return oDataTableResultados;
        }

        /// <summary>
        /// Obtiene los datos de la retención por IRPF asociada a la factura
        /// </summary>
        /// <param name="sEmpresa">Empresa a la que afecta la factura</param>
        /// <param name="sOrden">Orden interno de la factura</param>
        /// <param name="objDateTimeFechaFactura">Fecha de la factura</param>
        /// <param name="objBBDD">BBDD</param>
        /// <returns>DataTable con los datos de la retención en orden a base imponible, porcentaje aplicado y cuota retenida</returns>
        public static DataTable dtGetDatosRetencionIRPF(String sEmpresa, String sOrden,
            DateTime objDateTimeFechaFactura, BBDD objBBDD)
        {
            // The aliases give callers fixed column names for base, percentage and amount. The
            // rows are keyed by company, internal order and invoice date, the same key AjusteIRPF
            // uses to write FSCUOR and FSPORR.
            String sQuery = "SELECT FSBASR as BASEIMPONIRPF, FSPORR as PORCENTAJEIRPF, FSCUOR as RETENCIONIRPF " +
                "FROM FACSOP WHERE " + objBBDD.SQL.TratarCadena("EMIBCOD", sEmpresa) + "AND" +
                objBBDD.SQL.TratarCadena("FSORDEN", sOrden) + "AND " + objBBDD.SQL.TratarFecha("FSFEC",
                    objDateTimeFechaFactura);

            DataTable objDataTable = new DataTable();

            objBBDD.CargarDataTable(objDataTable, sQuery);

            return objDataTable;
        }

        /// <summary>
        /// Obtiene el ejercicio, asiento, movimiento y fecha de asiento de una factura
        /// </summary>
        /// <param name="sEmpresa">Codigo de la empresa a la que pertenece la factura</param>
        /// <param name="iCodProv">Codigo del proveedor de la factura</param>
        /// <param name="iNroOrden">Nro de orden de la factura</param>
        /// <param name="sNroFac">Número de la factura</param>
        /// <param name="sTipo">Tipo de la factura</param>
        /// <param name="dDateTimeFechaFac">Fecha actual de la factura</param>
        /// <param name="objBBDD">BBDD</param>
        /// <returns>DataTable con los datos del movimiento de la factura</returns>
        public static DataTable GetDatosMovFactura(String sEmpresa, Int64 iCodProv, Int64 iNroOrden, String sNroFac,
            String sTipo, DateTime dDateTimeFechaFac, BBDD objBBDD)
        {
            DataTable dtMovFactura = new DataTable();
            // The condition uses all six values: company, supplier, order, number, type and
            // invoice date. The returned year, entry and movement are the same FACSOP columns that
            // FacturasSopDeAsiento joins to MOVIMIEN, so they locate the invoice's accounting
            // movement.
            String sQuery = "SELECT fseje, fsasi, fsmov, fsfecast FROM FACSOP" + " WHERE " +
                objBBDD.SQL.TratarCadena("EMIBCOD", sEmpresa) + " AND" + objBBDD.SQL.TratarNumero("FSPRO", iCodProv) +
                " AND " + objBBDD.SQL.TratarNumero("FSORDEN", iNroOrden) + " AND " +
                objBBDD.SQL.TratarCadena("FSNRO", sNroFac) + " AND " + objBBDD.SQL.TratarCadena("FSTIP", sTipo) +
                " AND " + objBBDD.SQL.TratarFecha("FSFEC", dDateTimeFechaFac);

            objBBDD.CargarDataTable(dtMovFactura, sQuery);

            return dtMovFactura;
        }

        /// <summary>
        /// Realiza el ajuste por IRPF sobre una factura
        /// </summary>
        /// <param name="sEmpresa">Empresa a la que afecta la factura</param>
        /// <param name="iNroOrden">Número de orden de la factura</param>
        /// <param name="dFechaFac">Fecha de la factura</param>
        /// <param name="objTransaccion">BBDD</param>
        /// <returns>Si se realiza correctamente el ajuste</returns>
        public static Boolean AjusteIRPF(String sEmpresa, Int64 iNroOrden, DateTime dFechaFac, String sReteCod,
            Int64 iReteProv, Decimal dCuoR, Decimal dPorR, BBDD objTransaccion)
        {
            // Overwrites FSReteCod, FSReteProv, FSCuoR and FSPorR on every row with this company,
            // order and invoice date. The new values are what dtGetDatosRetencionIRPF later reads
            // for the same key.
            String sQuery = "UPDATE FACSOP SET FSReteCod = " + objTransaccion.SQL.TratarCadena(sReteCod) +
                            ", " + "FSReteProv = " + objTransaccion.SQL.TratarNumero(iReteProv) +
                            ", " + "FSCuoR = '" + objTransaccion.SQL.TratarNumero(dCuoR) + "', " +
                            "FSPorR = '" + objTransaccion.SQL.TratarNumero(dPorR) + "' " + "WHERE " +
                            objTransaccion.SQL.TratarCadena("EMIBCOD", sEmpresa) + "AND" +
                            objTransaccion.SQL.TratarNumero("FSORDEN", iNroOrden) + " AND " +
                            objTransaccion.SQL.TratarFecha("FSFEC", dFechaFac);

            // True when at least one row was updated; if no invoice has this key, nothing changes
            // and the result is false.
            if (objTransaccion.ExecuteNonQuery(sQuery) > 0)
                return true;

            return false;
        }

        /// <summary>
        /// Counts FACSOP rows by company, supplier, invoice number and date and reports true for
        /// any count above zero, so two rows with the same values also count as existing.
        /// </summary>
        public static bool ExisteFacturaSop(String sProveedor, String sNroFac, DateTime objDateTimeFechaFac,
            String sEmpresa, BBDD objTransaccion)
        {
            String sQuery = "SELECT Count(*) FROM FACSOP WHERE " +
                objTransaccion.SQL.TratarCadena("EmibCod", sEmpresa) + "AND" +
                objTransaccion.SQL.TratarCadena("FsPro", sProveedor) + "AND " +
                objTransaccion.SQL.TratarCadena("FsNro", sNroFac) + "AND" +
                objTransaccion.SQL.TratarFecha("FsFec", objDateTimeFechaFac);

            if (objTransaccion.ExecuteInt64(sQuery) > 0)
                return true;

            return false;
        }

        /// <summary>
        /// Obtiene el dataset de facturas de un proveedor que possen iva
        /// </summary>
        /// <param name="sProveedor">Proveedor que emitió la factura</param>
        /// <param name="sEstado">Eliminadas o no</param>
        /// <param name="objBBDD"></param>
        /// <returns>DataSet con los datos del informe</returns>
        public static DataSet dsFacturasIva(String sEmpresa, String sProveedor, String sNumero, String sEstado,
            System.DateTime dDesde, System.DateTime dHasta, BBDD objBBDD)
        {
            DataSet ds = new DataSet();
            String sInstruccion = String.Empty;
            // This 1/1/0001 date is the comparison point for RETSOP.RCFechaAnulac: state S keeps
            // retentions whose annulment date equals it, and state A keeps those with a later
            // date.
            System.DateTime dRetSopNoAnulada = new DateTime(1, 1, 1);
            DataTable dt = new DataTable("FacturasIva");

            // sInstruccion is set only for the states N, S and A. State N joins two queries with
            // UNION ALL. The first covers invoices that have no RETSOP row. The second covers
            // invoices with a RETSOP row that passes the NuloFecha condition on its print date.
            if (sEstado.Equals("N"))
            {
                // Total adds the IVASOP bases and VAT amounts of the invoice. For example, lines
                // with bases 100 and 50 and VAT 21 and 10.5 give 181.5. Decode turns a null sum
                // into 0, so an invoice whose ISRET values are all null shows Retencion 0.
                sInstruccion =
                    "SELECT FACSOP.EmibCod as Empresa, FACSOP.FSPRO as Proveedor, " +
                    "TRIM(REPRO.PRREMPR) || TRIM(REPRO.PRRAPE1) || ' ' || TRIM(REPRO.PRRAPE2) || ' ' || " +
                    "TRIM(REPRO.PRRNOM) as Nombre, FACSOP.FSNRO as Numero, FACSOP.FSFEC as Fecha, " +
                    "FACSOP.FSORDEN as Orden, SUM(IVASOP.ISBASE) + SUM(IVASOP.ISIVA) as Total, " +
                    "Decode(SUM(IVASOP.ISRET),null,0,SUM(IVASOP.ISRET)) as Retencion, " +
                    "Decode(SUM(FACSOP.FSCUOR),null,0,SUM(FACSOP.FSCUOR)) as RetencionIRPF FROM FACSOP " +
                    "INNER JOIN IVASOP ON (FACSOP.EMIBCOD = IVASOP.EMIBCOD AND FACSOP.FSORDEN = IVASOP.FSORDEN AND " +
                    "FACSOP.FSFEC = IVASOP.FSFEC) " + "INNER JOIN REPRO ON (FACSOP.FSPRO = REPRO.PRRCOD) " +
                    "WHERE FACSOP.EMIBCOD = " + objBBDD.SQL.TratarCadena(sEmpresa) + " AND NOT " +
                    "EXISTS (SELECT 'X' FROM RETSOP WHERE RETSOP.EMIBCOD = FACSOP.EMIBCOD AND " +
                    "RETSOP.RCORDEN = FACSOP.FSORDEN AND RETSOP.RCFEC = FACSOP.FSFEC)";
                // An empty supplier or number skips that filter. These filters belong to the first
                // query and must come before its GROUP BY clause.
                if (!sProveedor.Equals(""))
                {
                    sInstruccion += " AND" + objBBDD.SQL.TratarCadena("FACSOP.FSPRO", sProveedor);
                }
                if (!sNumero.Equals(""))
                {
                    sInstruccion += " AND" + objBBDD.SQL.TratarCadena("FACSOP.FSNRO", sNumero);
                }
                // IsNulo decides whether each date bound applies, and both bounds are inclusive.
                // With only dDesde set to 1 March, the query keeps invoices dated 1 March and
                // later.
                if (!objBBDD.IsNulo(dDesde, typeof (DateTime)))
                    sInstruccion += " AND FacSop.FsFec >= " + objBBDD.SQL.TratarFecha(dDesde);

                if (!objBBDD.IsNulo(dHasta, typeof (DateTime)))
                    sInstruccion += " AND FacSop.FsFec <= " + objBBDD.SQL.TratarFecha(dHasta);

                // Nombre is a computed column, so its whole concatenation is repeated in GROUP BY.
                // The second SELECT after UNION ALL must list the same nine columns in the same
                // order as the first. Its totals come from one RETSOP row and are not summed.
                sInstruccion += " GROUP BY FACSOP.EMIBCOD, FACSOP.FSPRO, " +
                                "TRIM(REPRO.PRREMPR) || TRIM(REPRO.PRRAPE1) || ' ' || TRIM(REPRO.PRRAPE2) " +
                                "|| ' ' || TRIM(REPRO.PRRNOM), FACSOP.FSNRO, FACSOP.FSFEC, FACSOP.FSORDEN, 'F' " +
                                "UNION ALL SELECT FACSOP.EmibCod as Empresa,FACSOP.FSPRO as Proveedor," +
                                "TRIM(REPRO.PRREMPR) || TRIM(REPRO.PRRAPE1) || ' ' || TRIM(REPRO.PRRAPE2) || ' ' || " +
                                "TRIM(REPRO.PRRNOM) as Nombre,FACSOP.FSNRO as Numero,FACSOP.FSFEC as Fecha," +
                                "FACSOP.FSORDEN as Orden,(RETSOP.RCBIGIVA + RETSOP.RCMONTOIVA) as Total," +
                                "(RETSOP.RCMRETIVABC + RETSOP.RCMONIVASER) as Retencion," +
                                "RETSOP.RCRENTAMON as RetencionIRPF FROM FACSOP INNER JOIN RETSOP ON " +
                                "(FACSOP.EMIBCOD = RETSOP.EMIBCOD AND FACSOP.FSORDEN = RETSOP.RCORDEN AND " +
                                "FACSOP.FSFEC = RETSOP.RCFEC) INNER JOIN REPRO ON (FACSOP.FSPRO = REPRO.PRRCOD) " +
                                "WHERE " + "FACSOP.EMIBCOD = " + objBBDD.SQL.TratarCadena(sEmpresa) + " AND " +
                                objBBDD.SQL.NuloFecha("RETSOP.RCFECHAIMPRESION");
                // The second query has its own WHERE clause, so the supplier, number and date
                // filters are added again. Without them, the union would return unfiltered
                // retention rows.
                if (!sProveedor.Equals(""))
                {
                    sInstruccion += " AND" + objBBDD.SQL.TratarCadena("FACSOP.FSPRO", sProveedor);
                }
                if (!sNumero.Equals(""))
                {
                    sInstruccion += " AND" + objBBDD.SQL.TratarCadena("FACSOP.FSNRO", sNumero);
                }
                if (!objBBDD.IsNulo(dDesde, typeof (DateTime)))
                    sInstruccion += " AND FacSop.FsFec >= " + objBBDD.SQL.TratarFecha(dDesde);

                if (!objBBDD.IsNulo(dHasta, typeof (DateTime)))
                    sInstruccion += " AND FacSop.FsFec <= " + objBBDD.SQL.TratarFecha(dHasta);
            }
            else if (sEstado.Equals("S"))
            {
                // State S requires a RETSOP row whose annulment date equals the minimum date,
                // while the totals are still summed from IVASOP lines.
                sInstruccion =
                    "SELECT FACSOP.EmibCod as Empresa, FACSOP.FSPRO as Proveedor, " +
                    "TRIM(REPRO.PRREMPR) || TRIM(REPRO.PRRAPE1) || ' ' || TRIM(REPRO.PRRAPE2) || ' ' || " +
                    "TRIM(REPRO.PRRNOM) as Nombre, FACSOP.FSNRO as Numero, FACSOP.FSFEC as Fecha, " +
                    "FACSOP.FSORDEN as Orden, SUM(IVASOP.ISBASE) + SUM(IVASOP.ISIVA) as Total, " +
                    "Decode(SUM(IVASOP.ISRET),null,0,SUM(IVASOP.ISRET)) as Retencion, " +
                    "Decode(SUM(FACSOP.FSCUOR),null,0,SUM(FACSOP.FSCUOR)) as RetencionIRPF FROM FACSOP " +
                    "INNER JOIN IVASOP ON (FACSOP.EMIBCOD = IVASOP.EMIBCOD AND FACSOP.FSORDEN = IVASOP.FSORDEN AND " +
                    "FACSOP.FSFEC = IVASOP.FSFEC) " + "INNER JOIN REPRO ON (FACSOP.FSPRO = REPRO.PRRCOD) " +
                    "INNER JOIN RETSOP ON (FACSOP.EMIBCOD = RETSOP.EMIBCOD AND FACSOP.FSORDEN = RETSOP.RCORDEN " +
                    "AND FACSOP.FSFEC = RETSOP.RCFEC) " + "WHERE FACSOP.EMIBCOD = " +
                    objBBDD.SQL.TratarCadena(sEmpresa) + " AND RETSOP.RCFechaAnulac = " +
                    objBBDD.SQL.TratarFecha(dRetSopNoAnulada);

                if (!sProveedor.Equals(""))
                {
                    sInstruccion += " AND" + objBBDD.SQL.TratarCadena("FACSOP.FSPRO", sProveedor);
                }
                if (!sNumero.Equals(""))
                {
                    sInstruccion += " AND" + objBBDD.SQL.TratarCadena("FACSOP.FSNRO", sNumero);
                }
                if (!objBBDD.IsNulo(dDesde, typeof (DateTime)))
                    sInstruccion += " AND FacSop.FsFec >= " + objBBDD.SQL.TratarFecha(dDesde);

                if (!objBBDD.IsNulo(dHasta, typeof (DateTime)))
                    sInstruccion += " AND FacSop.FsFec <= " + objBBDD.SQL.TratarFecha(dHasta);

                // The optional filters are already appended, so the GROUP BY comes last, as the
                // SQL order requires.
                sInstruccion += " GROUP BY FACSOP.EMIBCOD, FACSOP.FSPRO, TRIM(REPRO.PRREMPR) || TRIM(REPRO.PRRAPE1) " +
                                "|| ' ' || TRIM(REPRO.PRRAPE2) || ' ' || TRIM(REPRO.PRRNOM), FACSOP.FSNRO, " +
                                "FACSOP.FSFEC, FACSOP.FSORDEN, 'F' ";
            }
            else if (sEstado.Equals("A"))
            {
                // State A is the same query as S except that it requires the RETSOP annulment date
                // to be later than the minimum date.
                sInstruccion =
                    "SELECT FACSOP.EmibCod as Empresa, FACSOP.FSPRO as Proveedor, " +
                    "TRIM(REPRO.PRREMPR) || TRIM(REPRO.PRRAPE1) || ' ' || TRIM(REPRO.PRRAPE2) || ' ' || " +
                    "TRIM(REPRO.PRRNOM) as Nombre, FACSOP.FSNRO as Numero, FACSOP.FSFEC as Fecha, " +
                    "FACSOP.FSORDEN as Orden, SUM(IVASOP.ISBASE) + SUM(IVASOP.ISIVA) as Total, " +
                    "Decode(SUM(IVASOP.ISRET),null,0,SUM(IVASOP.ISRET)) as Retencion, " +
                    "Decode(SUM(FACSOP.FSCUOR),null,0,SUM(FACSOP.FSCUOR)) as RetencionIRPF FROM FACSOP " +
                    "INNER JOIN IVASOP ON (FACSOP.EMIBCOD = IVASOP.EMIBCOD AND FACSOP.FSORDEN = IVASOP.FSORDEN AND " +
                    "FACSOP.FSFEC = IVASOP.FSFEC) " + "INNER JOIN REPRO ON (FACSOP.FSPRO = REPRO.PRRCOD) " +
                    "INNER JOIN RETSOP ON (FACSOP.EMIBCOD = RETSOP.EMIBCOD AND FACSOP.FSORDEN = RETSOP.RCORDEN " +
                    "AND FACSOP.FSFEC = RETSOP.RCFEC) " + "WHERE FACSOP.EMIBCOD = " +
                    objBBDD.SQL.TratarCadena(sEmpresa) + " AND RETSOP.RCFechaAnulac > " +
                    objBBDD.SQL.TratarFecha(dRetSopNoAnulada);

                if (!sProveedor.Equals(""))
                {
                    sInstruccion += " AND" + objBBDD.SQL.TratarCadena("FACSOP.FSPRO", sProveedor);
                }
                if (!sNumero.Equals(""))
                {
                    sInstruccion += " AND" + objBBDD.SQL.TratarCadena("FACSOP.FSNRO", sNumero);
                }
                if (!objBBDD.IsNulo(dDesde, typeof (DateTime)))
                    sInstruccion += " AND FacSop.FsFec >= " + objBBDD.SQL.TratarFecha(dDesde);

                if (!objBBDD.IsNulo(dHasta, typeof (DateTime)))
                    sInstruccion += " AND FacSop.FsFec <= " + objBBDD.SQL.TratarFecha(dHasta);

                sInstruccion += " GROUP BY FACSOP.EMIBCOD, FACSOP.FSPRO, TRIM(REPRO.PRREMPR) || TRIM(REPRO.PRRAPE1) " +
                                "|| ' ' || TRIM(REPRO.PRRAPE2) || ' ' || TRIM(REPRO.PRRNOM), FACSOP.FSNRO, " +
                                "FACSOP.FSFEC, FACSOP.FSORDEN, 'F' ";
            }

            // The one table, named FacturasIva, is filled and added to the DataSet that is
            // returned.
            objBBDD.CargarDataTable(dt, sInstruccion);

            ds.Tables.Add(dt);
            return ds;
        }

        #endregion
    }
}
