/*
 * Builds an article's stock movement listing for one company, and finds the first date the article
 * moved. dtStockArticulos reads invoice lines, delivery note lines and INTART1 exchange lines
 * dated before the end date inside one transaction. It maps each source into one common table with
 * either an Entrada or a Salida quantity, sorts the merged rows by Fecha and Codigo, and walks
 * them while keeping a running stock. Movements before the start date only feed the running total,
 * so the first listed row already carries the opening balance. FechaPrimerMovimiento takes the
 * earliest movement date across the same three tables.
 */
using System;
using System.Data;
using Zalvovex.BasesDatos;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.LogicaNegocio;
using BrariTor;
using General = BrariTor;


namespace VelvoRia.SQLOrathor.Listados.ImputacionCostos.ModuloImputacionCostos.ImputacionCostos.Consulta
{
    /// <summary>
    /// Holds only static methods and keeps no state between calls.
    /// </summary>
    public class MovimientosArticulos
    {
        /// <summary>
        /// Returns the movements of sCodArt in sCodEmpresa dated from objDateTimeDesdeUsuario up
        /// to, but not including, objDateTimeHasta, each with the stock balance after it. That
        /// balance also counts every movement before the start date. The result has the column
        /// layout built below, and it is empty when no movement falls in the range.
        /// </summary>
        public static DataTable dtStockArticulos(string sCodEmpresa, string sCodArt, DateTime objDateTimeDesdeUsuario , DateTime objDateTimeHasta, 
            Zalvovex.BasesDatos.BBDD objBBDD)
        {
            //Arrays de todos los movimientos de los artículos
            DataTable dtFacturas = new DataTable();
            DataTable dtFacturas2 = new DataTable();
            DataTable dtAlbaranes = new DataTable();
            DataTable dtIntercambios = new DataTable();
            DataTable dtIntercambios2 = new DataTable();

            //cargamos los arrays de los movimientos de artículos
            string strSQL, sNombreEmpresa;
            Transaccion objTransaccion = new Transaccion(objBBDD);
            try
            {
                // The five reads share one transaction. It is committed after the last load; if
                // any step fails it is rolled back, the exception is logged and then rethrown, so
                // the method never returns a partial result.
                objTransaccion.Begin(true);

                // The company name is read once here and reused as the counterpart name on every
                // exchange row.
                sNombreEmpresa = VelvoRia.SQLOrathor.Tablas.Empresa.Descripcion(sCodEmpresa, objTransaccion);

                // Every invoice line of the article before the end date, later added as entries.
                // There is no lower date bound because earlier movements are needed for the
                // opening balance.
                strSQL = "SELECT FCGAlbFac,PrRCod,FCGNro,FCGFec,FCGLCon,FCGLUni,FCGLBasi,FCGLCosto,FCGLDesCos FROM COSFAOL  WHERE " +
                    objBBDD.SQL.TratarCadena("EmIBCod", sCodEmpresa) + " AND " + objBBDD.SQL.TratarCadena("FCGLCodArt", sCodArt) +
                    " AND  FCGFec <" + objBBDD.SQL.TratarFecha(objDateTimeHasta) + " ORDER BY FCGFec,PrRCod,FCGNro";
                objTransaccion.CargarDataTable(dtFacturas, strSQL);

                // The same invoice lines, narrowed to those with FCGLCosto set and FCGLObAlm
                // empty. They are added again below as exits, so such a line counts once in and
                // once out: a line of 8 units adds 8 and then removes 8.
                strSQL = "SELECT FCGAlbFac,PrRCod,FCGNro,FCGFec,FCGLCon,FCGLUni,FCGLBasi,FCGLCosto,FCGLDesCos FROM COSFAOL  WHERE " +
                    objBBDD.SQL.TratarCadena("EmIBCod", sCodEmpresa) + " AND " + objBBDD.SQL.TratarCadena("FCGLCodArt", sCodArt) +
                    " AND " + objBBDD.SQL.NoNuloCaracter("FCGLCosto") + " AND " + objBBDD.SQL.NuloCaracter("FCGLObAlm") +
                    " AND  FCGFec <" + objBBDD.SQL.TratarFecha(objDateTimeHasta) + " ORDER BY FCGFec,PrRCod,FCGNro";
                objTransaccion.CargarDataTable(dtFacturas2, strSQL);

                // Delivery note lines from GALBVent, later added as exits.
                strSQL = "SELECT GLAVCli,GAVNro,GLAVNroL,GLAVFec,GLAVPCMo,GLAVUni FROM GALBVent WHERE " +
                    objBBDD.SQL.TratarCadena("GAVEmp", sCodEmpresa) + " AND " + objBBDD.SQL.TratarCadena("GLAVArtCod", sCodArt) +
                    " AND  GLAVFec < " + objBBDD.SQL.TratarFecha(objDateTimeHasta) + " ORDER BY GLAVFec,GLAVCli,GAVNro";
                objTransaccion.CargarDataTable(dtAlbaranes, strSQL);

                // INTART1 lines with LIIOCost set, later added as entries charged to that cost
                // centre.
                strSQL = "SELECT IntCod,LIArtUni,LIArtPc,LIIntFec,LIIOCost,LIIODesC FROM INTART1 WHERE " +
                    objBBDD.SQL.TratarCadena("LIIntEmp", sCodEmpresa) + " AND " + objBBDD.SQL.TratarCadena("LIArtCod", sCodArt) +
                    " AND " + objBBDD.SQL.NoNuloCaracter("LIIOCost") + " AND LIIntFec <" + objBBDD.SQL.TratarFecha(objDateTimeHasta) +
                    " ORDER BY LIIntFec,IntCod";
                objTransaccion.CargarDataTable(dtIntercambios, strSQL);

                // INTART1 lines with LIIDCost set, later added as exits. A line with both centres
                // set appears once as an entry and once as an exit.
                strSQL = "SELECT IntCod,LIArtUni,LIArtPc,LIIntFec,LIIDCost,LIIDDesC FROM INTART1 WHERE " +
                    objBBDD.SQL.TratarCadena("LIIntEmp", sCodEmpresa) + " AND " + objBBDD.SQL.TratarCadena("LIArtCod", sCodArt) +
                    " AND " + objBBDD.SQL.NoNuloCaracter("LIIDCost") + " AND  LIIntFec <" + objBBDD.SQL.TratarFecha(objDateTimeHasta) +
                    " ORDER BY LIIntFec,IntCod";
                objTransaccion.CargarDataTable(dtIntercambios2, strSQL);

                objTransaccion.Commit();
            }
            catch(Exception e)
            {
                objTransaccion.Rollback();
                Log.LogException(e);
                throw e;
            }

            //cargamos el DataTable de movimientos
            DataTable dtDatosArticulos = new DataTable();
            // One layout for all sources. Columns that a source does not supply stay DBNull:
            // FCGAlbFac, PrRCod and FCGLCon are only set for invoices, and GLAVNroL only for
            // delivery notes. Stock is filled later by the running balance loops.
            dtDatosArticulos.Columns.Add("FCGAlbFac", typeof(System.String));
            dtDatosArticulos.Columns.Add("PrRCod", typeof(System.Int64));
            dtDatosArticulos.Columns.Add("FCGLCon", typeof(System.String));
            dtDatosArticulos.Columns.Add("GLAVNroL", typeof(System.Int64));
            dtDatosArticulos.Columns.Add("Fecha", typeof(System.DateTime));
            dtDatosArticulos.Columns.Add("NombreClienteProveedor", typeof(System.String));
            dtDatosArticulos.Columns.Add("Codigo", typeof(System.String));
            dtDatosArticulos.Columns.Add("Tipo", typeof(System.String));
            dtDatosArticulos.Columns.Add("CentroNegocio", typeof(System.String));
            dtDatosArticulos.Columns.Add("DescripcionCentroNegocio", typeof(System.String));
            dtDatosArticulos.Columns.Add("Precio", typeof(System.Decimal));
            dtDatosArticulos.Columns.Add("Entrada", typeof(System.Decimal));
            dtDatosArticulos.Columns.Add("Salida", typeof(System.Decimal));
            dtDatosArticulos.Columns.Add("Stock", typeof(System.Decimal));

            //Facturas
            foreach (DataRow row in dtFacturas.Rows)
            {
                DataRow objRow = dtDatosArticulos.NewRow();
                objRow["FCGAlbFac"] = row["FCGAlbFac"];
                objRow["PrRCod"] = row["PrRCod"];
                objRow["FCGLCon"] = row["FCGLCon"];
                objRow["Fecha"] = row["FCGFec"];
                // The supplier name is looked up per row through objBBDD, outside the transaction,
                // so PrRCod must hold a numeric value for Convert.ToInt64.
                objRow["NombreClienteProveedor"] = Tablas.RePro.NombreCompleto(System.Convert.ToInt64(row["PrRCod"]), objBBDD);
                objRow["Codigo"] = row["FCGNro"];
                objRow["Tipo"] = Enumerados.ToString(Enumerados.MovimientoArticulo.Factura);
                objRow["CentroNegocio"] = row["FCGLCosto"];
                objRow["DescripcionCentroNegocio"] = row["FCGLDesCos"];
                objRow["Precio"] = row["FCGLBasI"];
                // Only Entrada is set and Salida stays DBNull; the stock loops use this to tell
                // the direction of the movement.
                objRow["Entrada"] = row["FCGLUni"];
                dtDatosArticulos.Rows.Add(objRow);
            }

            foreach (DataRow row in dtFacturas2.Rows)
            {
                DataRow objRow = dtDatosArticulos.NewRow();
                objRow["FCGAlbFac"] = row["FCGAlbFac"];
                objRow["PrRCod"] = row["PrRCod"];
                objRow["FCGLCon"] = row["FCGLCon"];
                objRow["Fecha"] = row["FCGFec"];
                objRow["NombreClienteProveedor"] = Tablas.RePro.NombreCompleto(System.Convert.ToInt64(row["PrRCod"]), objBBDD);
                objRow["Codigo"] = row["FCGNro"];
                objRow["Tipo"] = Enumerados.ToString(Enumerados.MovimientoArticulo.Factura);
                objRow["CentroNegocio"] = row["FCGLCosto"];
                objRow["DescripcionCentroNegocio"] = row["FCGLDesCos"];
                objRow["Precio"] = row["FCGLBasI"];
                objRow["Salida"] = row["FCGLUni"];
                dtDatosArticulos.Rows.Add(objRow);
            }


            //Albaranes
            foreach (DataRow row in dtAlbaranes.Rows)
            {
                DataRow objRow = dtDatosArticulos.NewRow();
                objRow["GLAVNroL"] = row["GLAVNroL"];
                objRow["Fecha"] = row["GLAVFec"];
                // For delivery notes the counterpart is the customer from GLAVCli, not a supplier.
                objRow["NombreClienteProveedor"] = VelvoRia.SQLOrathor.Tablas.TeCli.NombreCompleto( System.Convert.ToInt64(row["GLAVCli"]), objBBDD );
                objRow["Codigo"] = System.Convert.ToString(row["GAVNro"]);
                objRow["Tipo"] = Enumerados.ToString(Enumerados.MovimientoArticulo.Albaran);
                objRow["Precio"] = row["GLAVPCMo"];
                objRow["Salida"] = row["GLAVUni"];
                dtDatosArticulos.Rows.Add(objRow);
            }


            //Intercambios
            foreach (DataRow row in dtIntercambios.Rows)
            {
                DataRow objRow = dtDatosArticulos.NewRow();
                objRow["Fecha"] = row["LIIntFec"];
                // Exchanges are internal, so the company name stands in as the counterpart.
                objRow["NombreClienteProveedor"] = sNombreEmpresa;
                objRow["Codigo"] = System.Convert.ToString(row["IntCod"]);
                objRow["Tipo"] = Enumerados.ToString(Enumerados.MovimientoArticulo.Intercambio);
                objRow["CentroNegocio"] = row["LIIOCost"];
                objRow["DescripcionCentroNegocio"] = row["LIIODesC"];
                objRow["Precio"] = row["LIArtPc"];
                objRow["Entrada"] = row["LIArtUni"];
                dtDatosArticulos.Rows.Add(objRow);
            }



            foreach (DataRow row in dtIntercambios2.Rows)
            {
                DataRow objRow = dtDatosArticulos.NewRow();
                objRow["Fecha"] = row["LIIntFec"];
                objRow["NombreClienteProveedor"] = sNombreEmpresa;
                objRow["Codigo"] = System.Convert.ToString(row["IntCod"]);
                objRow["Tipo"] = Enumerados.ToString(Enumerados.MovimientoArticulo.Intercambio);
                objRow["CentroNegocio"] = row["LIIDCost"];
                objRow["DescripcionCentroNegocio"] = row["LIIDDesC"];
                objRow["Precio"] = row["LIArtPc"];
                objRow["Salida"] = row["LIArtUni"];
                dtDatosArticulos.Rows.Add(objRow);
            }

            //ordenamos el array por fecha y código
            DataRow[] aDataRow = dtDatosArticulos.Select("", "Fecha,Codigo");

            //calculamos los stocks iniciales y totales
            DataTable dtDatosMostrarListado = dtDatosArticulos.Clone();
            decimal dStockInicial = 0, dStockLinea;
            decimal dStockTotal = 0;

            DataRow objRowOrdenado;

            // i is declared outside the loop so the second loop resumes exactly where the first
            // one stopped.
            int i = 0;
            for (; i < aDataRow.Length; i++)
            {
                objRowOrdenado = aDataRow[i];
                // Entrada is tested first. A row with neither quantity leaves the balance
                // unchanged.
                if (objRowOrdenado["Entrada"] != DBNull.Value)
                {
                    dStockLinea = System.Convert.ToDecimal(objRowOrdenado["Entrada"]);
                    dStockTotal = dStockTotal + dStockLinea;
                }
                else if (objRowOrdenado["Salida"] != DBNull.Value)
                {
                    dStockLinea = System.Convert.ToDecimal(objRowOrdenado["Salida"]);
                    dStockTotal = dStockTotal - dStockLinea;
                }

                // This is the first row dated on or after the start date. Its stock includes all
                // earlier movements plus its own. Example: +10 in January, −3 in February, start
                // date 1 March, and +5 on 5 March gives a first listed row with Stock 12.
                if (System.Convert.ToDateTime(objRowOrdenado["Fecha"]).CompareTo(objDateTimeDesdeUsuario) >= 0)
                {
                    objRowOrdenado["Stock"] = dStockTotal;
                    dtDatosMostrarListado.Rows.Add(objRowOrdenado.ItemArray);
                    // break skips the loop's own increment, so i is advanced here to avoid listing
                    // this row twice. If no row reaches the start date, i equals the length and
                    // the second loop adds nothing.
                    i++;
                    break;
                }
            }

            for (; i < aDataRow.Length; i++)
            {
                objRowOrdenado = aDataRow[i];
                if (objRowOrdenado["Entrada"] != DBNull.Value)
                {
                    dStockLinea = System.Convert.ToDecimal(objRowOrdenado["Entrada"]);
                    dStockTotal = dStockTotal + dStockLinea;
                }
                else if (objRowOrdenado["Salida"] != DBNull.Value)
                {
                    dStockLinea = System.Convert.ToDecimal(objRowOrdenado["Salida"]);
                    dStockTotal = dStockTotal - dStockLinea;
                }
                // Stock is written on the source row. ItemArray then copies its values into the
                // output table, because a DataRow cannot belong to two tables.
                objRowOrdenado["Stock"] = dStockTotal;
                dtDatosMostrarListado.Rows.Add(objRowOrdenado.ItemArray);

            }

            return dtDatosMostrarListado;
        }




        /// <summary>
        /// Returns the earliest movement date of the article across invoice lines, delivery notes
        /// and exchanges, with no date bounds. The queries run directly on objBBDD, with no
        /// transaction.
        /// </summary>
        public static DateTime FechaPrimerMovimiento(string sCodEmpresa, string sCodArt, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // Starting from Now caps the result at the time of the call. Now is also what comes
            // back when no table has a dated movement, or when all movements are later.
            DateTime objFecha = System.DateTime.Now;
            DateTime objFechaSize = System.DateTime.Now;
            string strSQL;

            strSQL = "SELECT MIN(FCGFec) FROM COSFAOL WHERE " + objBBDD.SQL.TratarCadena("FCGLCodArt", sCodArt) + " AND " +
                objBBDD.SQL.TratarCadena("EmIBCod", sCodEmpresa) + " AND " + objBBDD.SQL.NoNuloFecha("FCGFec");
            objFechaSize = objBBDD.ExecuteDateTime(strSQL);
            // Dates that EsFechaNula treats as null are skipped; otherwise the earlier of the two
            // dates wins. The same check repeats for each table.
            if (!General.General.EsFechaNula(objFechaSize))
                if (objFechaSize.CompareTo(objFecha) < 0) objFecha = objFechaSize;

            strSQL = "SELECT MIN(GLAVFec) FROM GALBVent WHERE " + objBBDD.SQL.TratarCadena("GLAVArtCod", sCodArt) + " AND " +
                objBBDD.SQL.TratarCadena("GAVEmp", sCodEmpresa) + " AND " + objBBDD.SQL.NoNuloFecha("GLAVFec");
            objFechaSize = objBBDD.ExecuteDateTime(strSQL);
            if (!General.General.EsFechaNula(objFechaSize))
                if (objFechaSize.CompareTo(objFecha) < 0) objFecha = objFechaSize;

            strSQL = "SELECT MIN(LIIntFec) FROM INTART1 WHERE " + objBBDD.SQL.TratarCadena("LIArtCod", sCodArt) + " AND " +
                objBBDD.SQL.TratarCadena("LIIntEmp", sCodEmpresa) + " AND " + objBBDD.SQL.NoNuloFecha("LIIntFec");
            objFechaSize = objBBDD.ExecuteDateTime(strSQL);
            if (!General.General.EsFechaNula(objFechaSize))
                if (objFechaSize.CompareTo(objFecha) < 0) objFecha = objFechaSize;

            return objFecha;
        }

    }
}
