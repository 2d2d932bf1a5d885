/*
 * Maintains the GFAVE1 rows of an invoice, keyed like the header by company, series and number,
 * with GNLINRIM distinguishing the rows. Renumerar and BorrarFactura run on the caller's
 * objTransaccion and report whether rows changed. Vencimientos loads the rows into a DataTable for
 * reading.
 */
using System.Data;
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class GFAVe1
    {
        #region Metodos

        /// <summary>
        /// Returns how many rows were moved to the new series and number; every row under the old
        /// key moves together, and the result is 0 when the old key has none.
        /// </summary>
        public static int Renumerar(string sCodigoEmpresa, string sSerieDoc, string sNumDoc, string sNuevaSerie,
                                    string sNuevoNum, Zalvovex.BasesDatos.BBDD objTransaccion)
        {
            string sSQL = "UPDATE GFAVE1 "
                           + "SET GSERFIM = " + objTransaccion.SQL.TratarCadena(sNuevaSerie) + ", GNROFIM = " + objTransaccion.SQL.TratarCadena(sNuevoNum)
                           + "WHERE GEMPFIM = " + objTransaccion.SQL.TratarCadena(sCodigoEmpresa)
                           + " and GSERFIM = " + objTransaccion.SQL.TratarCadena(sSerieDoc)
                           + " and GNROFIM = " + objTransaccion.SQL.TratarCadena(sNumDoc);

            return objTransaccion.ExecuteNonQuery(sSQL);
        }

        /// <summary>
        /// Metodo para borrar los vencimientos de una factura
        /// </summary>
        /// <param name="sCodigoEmpresa"></param>
        /// <param name="sSerieDoc"></param>
        /// <param name="sNumDoc"></param>
        /// <param name="objTransaccion"></param>
        /// <returns></returns>
        public static bool BorrarFactura(string sCodigoEmpresa, string sSerieDoc, string sNumDoc, Zalvovex.BasesDatos.BBDD objTransaccion)
        {
            // True when at least one row was removed. An invoice with no rows in this table gives
            // false, which is not an error.
            string sSQL = "DELETE FROM GFAVE1 WHERE GEMPFIM = " + objTransaccion.SQL.TratarCadena(sCodigoEmpresa)
                           + " and GSERFIM = " + objTransaccion.SQL.TratarCadena(sSerieDoc)
                           + " and GNROFIM = " + objTransaccion.SQL.TratarCadena(sNumDoc);

            if (objTransaccion.ExecuteNonQuery(sSQL) > 0)
                return true;

            return false;
        }

        /// <summary>
        /// Obtiene los vencimientos de una factura
        /// </summary>
        /// <param name="sCodigoEmpresa"></param>
        /// <param name="sSerieDoc"></param>
        /// <param name="sNumDoc"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static System.Data.DataTable Vencimientos(string sCodigoEmpresa, string sSerieDoc, long sNumDoc, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // The columns are aliased NROLINEA, FECHAVTO and IMPORTE, so callers read the table by
            // those names. Here sNumDoc is a long and goes through TratarNumero as a full column
            // condition, while series and company are compared through TratarCadena. There is no
            // ORDER BY, so row order is whatever the database returns.
            string sSQL = "SELECT GFAVE1.GNLINRIM AS NROLINEA,        GFAVE1.GFVTORIM AS FECHAVTO, \t\tGFAVE1.GIMPRIM AS IMPORTE FROM GFAVE1 WHERE GFAVE1.GSERFIM = "
                            + objBBDD.SQL.TratarCadena(sSerieDoc) + " AND " + objBBDD.SQL.TratarNumero("GFAVE1.GNROFIM", sNumDoc) + " AND GFAVE1.GEMPFIM = "
                            + objBBDD.SQL.TratarCadena(sCodigoEmpresa);
            System.Data.DataTable dt = new System.Data.DataTable();
            objBBDD.CargarDataTable(dt, sSQL);
            return dt;
        }

        #endregion
    }
}
