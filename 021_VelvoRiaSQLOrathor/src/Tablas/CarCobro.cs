/*
 * Reads and updates receivable maturities in CarCobro for one invoice, identified by company,
 * series, number and date, and adds banking columns to the table. MontoTotalVencimientos and
 * Vencimientos use the same set of null-column conditions, so the total equals the sum of ccimp
 * over the returned rows. UpdateImporteVenc changes one maturity chosen by the same invoice key
 * plus ccrec. Construir1 applies a one-off schema change through the given connection.
 */
using System;
namespace VelvoRia.SQLOrathor.Tablas
{
	public class CarCobro
	{
        /// <summary>
        /// Sums CCImp over the invoice's maturities that are still open by every listed marker. An
        /// open row has no payment date, no grouping receipt or series, no retention, no pledge
        /// remittance and no print date. It is also not locked, not cancelled and has no linked
        /// document company or number. Any one of these columns being set excludes the row.
        /// </summary>
        public static decimal MontoTotalVencimientos(string sEmpresa, string sSerie, string sNroFactura, DateTime dtFechaFac, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            string sSql = "SELECT SUM(CCImp) FROM CarCobro WHERE emibcod = " + objBBDD.SQL.TratarCadena(sEmpresa) + 
                " AND ccfacser = " + objBBDD.SQL.TratarCadena(sSerie) + " AND ccfacnro = "  + objBBDD.SQL.TratarCadena(sNroFactura) + 
                " AND ccfacfec = " + objBBDD.SQL.TratarFecha(dtFechaFac) + " AND " + objBBDD.SQL.NuloFecha("CCFPag") + "AND" + objBBDD.SQL.NuloNumerico("CCRecAgru") + "AND" + objBBDD.SQL.NuloCaracter("CCReten")
                + "AND" + objBBDD.SQL.NuloCaracter("CCSerAgru") + "AND" + objBBDD.SQL.NuloNumerico("CCNRemPig") + "AND" + objBBDD.SQL.NuloFecha("CCFecImp") 
                + "AND" + objBBDD.SQL.NuloCaracter("CCBloqueo") + "AND" + objBBDD.SQL.NuloCaracter("CCAnuSN") + "AND" + objBBDD.SQL.NuloNumerico("CCNroDCC") + "AND" + objBBDD.SQL.NuloCaracter("CCEmpDCC");
            return objBBDD.ExecuteDecimal(sSql);
        }

        /// <summary>
        /// Returns the same rows that MontoTotalVencimientos adds up, including ccrec and ccimp,
        /// ordered by ccrec.
        /// </summary>
        public static System.Data.DataTable Vencimientos(string sEmpresa, string sSerie, string sNroFactura, DateTime dtFechaFac, Zalvovex.BasesDatos.BBDD objTransaccion)
        {
            System.Data.DataTable dtDatos = new System.Data.DataTable();

            string sSql = "SELECT emibcod, ccfacser, ccfacnro, ccfacfec, ccrec, ccimp FROM CarCobro WHERE emibcod = " + objTransaccion.SQL.TratarCadena(sEmpresa) + 
                          " AND ccfacser = " + objTransaccion.SQL.TratarCadena(sSerie) + " AND ccfacnro = "  + objTransaccion.SQL.TratarCadena(sNroFactura) + 
                          " AND ccfacfec = " + objTransaccion.SQL.TratarFecha(dtFechaFac) + " AND " +  objTransaccion.SQL.NuloFecha("CcFPag") +
                          "AND" + objTransaccion.SQL.NuloNumerico("CcRecAgru") + "AND" + objTransaccion.SQL.NuloCaracter("CcReten") + "AND" + objTransaccion.SQL.NuloNumerico("CcNRemPig") +
                          "AND" + objTransaccion.SQL.NuloCaracter("CcSerAgru") +
                          "AND" + objTransaccion.SQL.NuloFecha("CcFecImp") + "AND" + objTransaccion.SQL.NuloCaracter("CcBloqueo") + "AND" + objTransaccion.SQL.NuloCaracter("CCAnuSN") +
                          "AND" + objTransaccion.SQL.NuloNumerico("CCNroDCC") + "AND" + objTransaccion.SQL.NuloCaracter("CCEmpDCC") + " ORDER BY ccrec" ;
            objTransaccion.CargarDataTable(dtDatos, sSql);
            return dtDatos;
        }

        /// <summary>
        /// Sets ccimp on one maturity matched by the invoice key and ccrec, without the open-state
        /// conditions the readers use. It returns true when at least one row changed and false when
        /// none matched. The new amount is concatenated as the decimal's default text inside
        /// quotes, not passed through TratarNumero.
        /// </summary>
        public static bool UpdateImporteVenc(string sEmpresa, string sSerie, string sNroFactura, DateTime dtFechaFac, Int64 iCcRec, Decimal dNuevoImp, Zalvovex.BasesDatos.BBDD objTransaccion)
        {
            string sSql = "UPDATE CarCobro SET  ccimp = '" + dNuevoImp + "' WHERE emibcod = " + objTransaccion.SQL.TratarCadena(sEmpresa) +
                          " AND ccfacser = " + objTransaccion.SQL.TratarCadena(sSerie) + " AND ccfacnro = " + objTransaccion.SQL.TratarCadena(sNroFactura) +
                          " AND ccfacfec = " + objTransaccion.SQL.TratarFecha(dtFechaFac) + " AND ccrec = " + objTransaccion.SQL.TratarNumero(iCcRec);

            int iNroRegAfectados = objTransaccion.ExecuteNonQuery(sSql);
            // Y comprobamos que haya existido...
            if (iNroRegAfectados > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Widens CCCTACLI to CHAR(20), adds CCIBPA, CCIBDC and CCBIC, and fills each new column
        /// with a single space in existing rows, so the UPDATEs must come after the ADDs. The
        /// statements run in array order, and the first failure stops the rest. That failure is
        /// logged with the table name and rethrown. A second run fails at the first ADD, because
        /// the column already exists.
        /// </summary>
        public static void Construir1(Zalvovex.BasesDatos.BBDD objBBDD)
        {
            Zalvovex.BasesDatos.SQL objSql = objBBDD.SQL;
            try
            {
                // Creamos colección de consultas SQL 1-misma consulta-1
                string[] asConsultasSQL ={"ALTER TABLE CARCOBRO MODIFY CCCTACLI CHAR(20)",
                                             "ALTER TABLE CARCOBRO ADD CCIBPA CHAR(2)",
                                             "ALTER TABLE CARCOBRO ADD CCIBDC CHAR(2)",
                                             "ALTER TABLE CARCOBRO ADD CCBIC CHAR(11)",
                                             "UPDATE CARCOBRO SET CCIBPA = ' '",
                                             "UPDATE CARCOBRO SET CCIBDC = ' '",
                                             "UPDATE CARCOBRO SET CCBIC = ' '"
                                         };

                // Ejecutamos consulta
                foreach (string sConsultaSQL in asConsultasSQL)
                {
                    objBBDD.ExecuteNonQuery(sConsultaSQL);
                }
            }
            catch (Exception objEx)
            {
                BrariTor.Log.LogException(objEx, new string[] { "Error al modificar la Tabla CARCOBRO" });
                throw objEx;
            }
        }
	}
}
