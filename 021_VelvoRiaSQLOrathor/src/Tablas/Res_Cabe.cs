/*
 * Reads and writes reservation header rows in RES_CABE, keyed by company code (EMIBCOD) and
 * reservation number (RENRO). Each method builds its SQL text by joining literals with values
 * passed through the connection's TratarCadena and TratarNumero helpers, then runs it on the BBDD
 * object it is given. Construir1 is a schema step that adds the REOBSERV column, which
 * InsertRes_Cabe, UpdateRes_Cabe and Observaciones then use. Construir1 and InsertRes_Cabe log
 * failures and rethrow them, while the other methods let exceptions reach the caller unlogged.
 */
using System;
using BasesDatos = Zalvovex.BasesDatos;
using General = BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class Res_Cabe
    {
        /// <summary>
        /// Adds REOBSERV as a 255-character column. The statements sit in an array and run in
        /// order, so a later step can be appended to the list. Any failure is logged with a fixed
        /// message and rethrown, so the caller sees the error.
        /// </summary>
        public static void Construir1(BasesDatos.BBDD objTransaccion)
        {
            BasesDatos.SQL objBBDDCons = objTransaccion.SQL;
            try
            {
                string[] sQuerys = {
                                                    "ALTER TABLE RES_CABE ADD ReObserv Char(255)"
                                                 };
                foreach (string sQuery in sQuerys)
                {
                    objTransaccion.ExecuteNonQuery(sQuery);
                }
            }
            catch (Exception ex)
            {
                General.Log.LogException(ex, "Error al modificar Res_Cabe");
                throw ex;
            }
        }

        /// <summary>
        /// Only the company, reservation, renewal number and observations come from the caller.
        /// RECAAC is always written as "R", and the other columns get 0 or an empty string. Returns
        /// whatever ExecuteNonQuery reports for the insert.
        /// </summary>
        public static int InsertRes_Cabe(string sCodEmpresa, Int64 iCodReserva, Int64 iNumReservaRenovacion,
                                         string sObservaciones, BasesDatos.BBDD objTransaccion)
        {
            string sQuery = "";
            int iResult;
            try
            {
                // The column list and the value list must stay aligned position by position,
                // twelve of each. A new column needs its value added at the same index.
                sQuery = "INSERT INTO RES_CABE(EMIBCOD,RENRO,RERULT,RECAAC,RECAIMP,RECAFPA,RECADO1,REASTO,REANSER,REANNRO,REUOBS,REOBSERV) VALUES(" +
                                objTransaccion.SQL.TratarCadena(sCodEmpresa) + "," +
                                objTransaccion.SQL.TratarNumero(iCodReserva) + "," +
                                objTransaccion.SQL.TratarNumero(iNumReservaRenovacion) + "," +
                                objTransaccion.SQL.TratarCadena("R") + "," +
                                objTransaccion.SQL.TratarNumero(0) + "," +
                                objTransaccion.SQL.TratarCadena("") + "," +
                                objTransaccion.SQL.TratarCadena("") + "," +
                                objTransaccion.SQL.TratarNumero(0) + "," +
                                objTransaccion.SQL.TratarCadena("") + "," +
                                objTransaccion.SQL.TratarNumero(0) + "," +
                                objTransaccion.SQL.TratarNumero(0) + "," +
                                objTransaccion.SQL.TratarCadena(sObservaciones) + ")";
                iResult = objTransaccion.ExecuteNonQuery(sQuery);
            }
            catch (Exception ex)
            {
                // sQuery starts as "" so that this log line has a value even if building the
                // statement throws before it is assigned.
                General.Log.LogException(ex, "Parámetros extra: Query = " + sQuery);
                throw ex;
            }
            return iResult;
        }

        /// <summary>
        /// Returns RERULT for one header row, the same value InsertRes_Cabe stores from
        /// iNumReservaRenovacion. Here the two-argument helper calls each produce a whole column
        /// condition, joined with AND.
        /// </summary>
        public static Int64 ReservaRenovacion(string sCodEmpresa, Int64 iCodReserva, BasesDatos.BBDD objBBDD)
        {
            string sQuery;
            sQuery = "SELECT RERULT FROM RES_CABE WHERE " +
                            objBBDD.SQL.TratarCadena("EmibCod", sCodEmpresa) + " AND " +
                            objBBDD.SQL.TratarNumero("ReNro", iCodReserva);
            return objBBDD.ExecuteInt64(sQuery);
        }

        /// <summary>
        /// Overwrites REOBSERV on the header row that matches the company and reservation. There is
        /// no try block here, so errors propagate without being logged.
        /// </summary>
        public static int UpdateRes_Cabe(string sCodEmpresa, Int64 iCodReserva, string sObservacion,
                                         BasesDatos.BBDD objTransaccion)
        {
            string sQuery;
            sQuery = "UPDATE RES_CABE SET REOBSERV = " +
                            objTransaccion.SQL.TratarCadena(sObservacion) + "WHERE " +
                            objTransaccion.SQL.TratarCadena("EMIBCOD", sCodEmpresa) + " AND " +
                            objTransaccion.SQL.TratarCadena("RENRO", iCodReserva);
            return objTransaccion.ExecuteNonQuery(sQuery);
        }

        /// <summary>
        /// Reads back the REOBSERV text written by InsertRes_Cabe or UpdateRes_Cabe. It uses the
        /// same key conditions as ReservaRenovacion.
        /// </summary>
        public static string Observaciones(string sCodEmpresa, Int64 iCodReserva, BasesDatos.BBDD objBBDD)
        {
            string sQuery = "";
            sQuery = "SELECT REOBSERV FROM RES_CABE WHERE " + 
                            objBBDD.SQL.TratarCadena("EmibCod",sCodEmpresa) + " AND " +
                            objBBDD.SQL.TratarNumero("ReNro",iCodReserva);
            return objBBDD.ExecuteString(sQuery);
        }
    }
}
