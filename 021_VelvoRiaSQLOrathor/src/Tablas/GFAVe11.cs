/*
 * Reads and maintains the GFAVE11 rows of an invoice, keyed by company, series and number.
 * Renumerar and BorrarFactura change rows under the caller's transaction. IVAFactura reads the
 * rows as a single sum of GIMPIIm, and ResumenPorCodigoIVA returns them as a DataTable.
 * GFACVen1.TotalFactura reads the same table as GFaVe11 and adds four amount columns per row.
 */
using System.Data;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class GFAVe11
    {
        #region Metodos

        /// <summary>
        /// Unlike the Renumerar methods of GFAVe1 and GFacVen2, this returns void, so the caller
        /// cannot tell whether any row was moved.
        /// </summary>
        public static void Renumerar(string sCodigoEmpresa, string sSerieDoc, string sNumDoc, string sNuevaSerie, string sNuevoNum, Zalvovex.BasesDatos.BBDD objTransaccion)
        {
            string sSQL = "UPDATE GFAVE11 "
                           + "SET GSERFIM = " + objTransaccion.SQL.TratarCadena(sNuevaSerie) + ", GNROFIM = " + objTransaccion.SQL.TratarCadena(sNuevoNum)
                           + " WHERE GEMPFIM = " + objTransaccion.SQL.TratarCadena(sCodigoEmpresa)
                           + " and GSERFIM = " + objTransaccion.SQL.TratarCadena(sSerieDoc)
                           + " and GNROFIM = " + objTransaccion.SQL.TratarCadena(sNumDoc);

            objTransaccion.ExecuteNonQuery(sSQL);
        }

        /// <summary>
        /// Metodo para borrar las lineas de IVA de una factura
        /// </summary>
        /// <param name="sCodigoEmpresa"></param>
        /// <param name="sSerieDoc"></param>
        /// <param name="sNumDoc"></param>
        /// <param name="objTransaccion"></param>
        /// <returns></returns>
        public static bool BorrarFactura(string sCodigoEmpresa, string sSerieDoc, string sNumDoc, Zalvovex.BasesDatos.BBDD objTransaccion)
        {
            // Returns true only when at least one row was deleted; an invoice without rows here
            // gives false.
            string sSQL = "DELETE FROM GFAVE11 WHERE GEMPFIM = " + objTransaccion.SQL.TratarCadena(sCodigoEmpresa)
                           + " and GSERFIM = " + objTransaccion.SQL.TratarCadena(sSerieDoc)
                           + " and GNROFIM = " + objTransaccion.SQL.TratarCadena(sNumDoc);

            if (objTransaccion.ExecuteNonQuery(sSQL) > 0)
                return true;

            return false;
        }

        /// <summary>
        /// Sumatorio de IVA's de la factura
        /// </summary>
        /// <param name="sCodEmpresa"></param>
        /// <param name="sSerie"></param>
        /// <param name="iNumeroFac"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static decimal IVAFactura(string sCodEmpresa, string sSerie, long iNumeroFac, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // Sums GIMPIIm over every row of the invoice, so rows of 21 and 10.5 give 31.5. With
            // no matching rows, SUM is NULL, and the result then depends on how ExecuteDecimal
            // treats a null value.
            string sSQL = "SELECT SUM(GFAVe11.GIMPIIm) FROM GFAVE11 WHERE GFAVe11.GEmpFIm = " + objBBDD.SQL.TratarCadena(sCodEmpresa)
                + " AND GFAVe11.GSerFIm = " + objBBDD.SQL.TratarCadena(sSerie) + " AND " + objBBDD.SQL.TratarNumero("GFAVe11.GNROFIM", iNumeroFac);
            return objBBDD.ExecuteDecimal(sSQL);
        }

        /// <summary>
        /// Datos resumidos de la parte inferior de la factura por código de IVA
        /// </summary>
        /// <param name="sCodEmpresa"></param>
        /// <param name="sSerie"></param>
        /// <param name="iNumeroFac"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static System.Data.DataTable ResumenPorCodigoIVA(string sCodEmpresa, string sSerie, long iNumeroFac, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // Returns one row per GFAVE11 row, carrying GIVAIIM and seven other columns. Nothing
            // is grouped in SQL, so two rows with the same GIVAIIM stay separate and any summing
            // is left to the caller.
            string sSQL = "SELECT GIVAIIM, GFAVE11.GBASIIM, GFAVE11.GPORIIM, GFAVE11.GIMPIIM, GFAVE11.GRECIIM, GFAVE11.GIMRIIM, GFAVE11.GIGIIIM, GFAVE11.GIMIIIM"
                            + " FROM GFAVE11 WHERE GFAVE11.GEMPFIM = " + objBBDD.SQL.TratarCadena(sCodEmpresa)
                            + " AND       GFAVE11.GSERFIM = " + objBBDD.SQL.TratarCadena(sSerie)
                            + " AND " + objBBDD.SQL.TratarNumero("GFAVE11.GNROFIM", iNumeroFac);
            System.Data.DataTable dt = new System.Data.DataTable();
            objBBDD.CargarDataTable(dt, sSQL);
            return dt;
        }

        #endregion
    }
}
