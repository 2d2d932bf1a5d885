/*
 * Handles the tax rows of an invoice in IMFRA11, one per tax code, holding the base and the VAT,
 * surcharge and IGIC percentages and amounts under the same company, series and number key as
 * IMFRA. Each method builds its SQL through the accessor's SQL helper and returns a table, a sum
 * or an affected-row count.
 */
using System.Data;
using BasesDatos = Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Define la tabla Imfra11 y sus operaciones
    /// </summary>
    public class ImFra11
    {
        #region Métodos Públicos
        #region Renumerar
        public static int Renumerar(string sCodigoEmpresa, string sSerieDoc, string sNumDoc, string sNuevaSerie, string sNuevoNum, BasesDatos.BBDD objTransaccion)
        {
            // Moves every tax row of the invoice to the new key and returns how many moved;
            // ImFra.RenumerarFactura and ImFra1.Renumerar do the same for the header and the
            // lines.
            var consulta = "UPDATE IMFRA11 SET SERFIM = " + objTransaccion.SQL.TratarCadena(sNuevaSerie) + ", NROFIM = " + objTransaccion.SQL.TratarCadena(sNuevoNum) + "WHERE EMIBCOD = " + objTransaccion.SQL.TratarCadena(sCodigoEmpresa) + " and SERFIM = " + objTransaccion.SQL.TratarCadena(sSerieDoc) + " and NROFIM = " + objTransaccion.SQL.TratarCadena(sNumDoc);

            return objTransaccion.ExecuteNonQuery(consulta);
        }
        #endregion

        #region dtIvaDeFactura
        /// <summary>
        /// Método para obtener las líneas de iva de factura.
        /// </summary>
        /// <param name="sCodigoEmpresa"></param>
        /// <param name="sSerie"></param>
        /// <param name="iNumero"></param>
        /// <returns></returns>
        public static DataTable dtIvaDeFactura(string sCodigoEmpresa, string sSerie, long iNumero, BasesDatos.BBDD objBBDD)
        {
            // The inner join with IVAS supplies DescIva, so a tax row whose ivaiim code has no
            // matching ivascod in IVAS does not appear in the result.
            string consulta = "SELECT emibcod as CodEmp, serfim as Serie, nrofim as NroFac, ivaiim as TipoIva, ivasdes as DescIva, basiim as BaseImp, poriim as PorcIva, impiim as ImpIva, reciim as PorcRec, imriim as ImpRec, igiiim as PorcIgic, imiiim as ImpIgic FROM IMFRA11 INNER JOIN IVAS ON ivaiim = ivascod WHERE " + objBBDD.SQL.TratarCadena("emibcod", sCodigoEmpresa) + " AND " + objBBDD.SQL.TratarCadena("serfim", sSerie) + " AND " + objBBDD.SQL.TratarNumero("nrofim", iNumero);

            DataTable ivasFactura = new DataTable("FacturaIva");
            objBBDD.CargarDataTable(ivasFactura, consulta);

            return ivasFactura;

        }
        #endregion

        #region TotalIva
        /// <summary>
        /// Obtiene el total de Iva de una factura
        /// </summary>
        /// <param name="sCodigoEmpresa"></param>
        /// <param name="sSerie"></param>
        /// <param name="iNumero"></param>
        /// <returns></returns>
        public static decimal TotalIva(string sCodigoEmpresa, string sSerie, long iNumero, BasesDatos.BBDD objBBDD)
        {
            // Sums only impiim, the VAT amount; surcharge (imriim) and IGIC (imiiim) are left out,
            // e.g. rows with VAT 21 and 10.50 give 31.50.
            var consulta = "SELECT SUM(impiim) as totaliva FROM IMFRA11 WHERE " + objBBDD.SQL.TratarCadena("emibcod", sCodigoEmpresa) + " AND " + objBBDD.SQL.TratarCadena("serfim", sSerie) + " AND " + objBBDD.SQL.TratarNumero("nrofim", iNumero);


            var totalIva = objBBDD.ExecuteDecimal(consulta);

            return totalIva;
        }
        #endregion

        #region BorrarFactura
        public static bool BorrarFactura(string sCodigoEmpresa, string sSerieDoc, string sNumDoc, BasesDatos.BBDD objTransaccion)
        {
            var consulta = "DELETE from IMFRA11 WHERE EMIBCOD = " + objTransaccion.SQL.TratarCadena(sCodigoEmpresa) + " AND SERFIM = " + objTransaccion.SQL.TratarCadena(sSerieDoc) + " and NROFIM = " + objTransaccion.SQL.TratarCadena(sNumDoc);

            // True when at least one tax row was deleted, false when the invoice had none.
            if (objTransaccion.ExecuteNonQuery(consulta) > 0)
                return true;

            return false;
        }
        #endregion

        #endregion
    }
}
