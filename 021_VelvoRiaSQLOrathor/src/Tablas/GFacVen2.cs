/*
 * Reads and maintains GFacVen2, where each row ties an invoice key (company, series, number) to a
 * GAVNro value, and several rows can share one invoice. PrimerNumeroAlbaran and the ArrayList
 * overload of NumerosAlbaran use the current company from DatosUserGeneral.Empresa. The DataTable
 * overload, Renumerar and BorrarFactura take the company as a parameter. Renumerar and
 * BorrarFactura mirror the methods of the same names on GFACVen1, GFAVe1 and GFAVe11.
 */
using System;
using System.Collections;
using System.Data;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
	public class GFacVen2
	{

		#region Campos

		/// <summary>
		/// The query has no ORDER BY or MIN. When several rows match, which GAVNro comes back
		/// depends on ExecuteInt and the database's row order rather than on the numbers
		/// themselves.
		/// </summary>
		public static long PrimerNumeroAlbaran(string sSerie, long iNumeroFactura, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			string sSQL = "SELECT GAVNro FROM GFacVen2 WHERE GEmpFIm = " + objBBDD.SQL.TratarCadena(BrariTor.DatosUserGeneral.Empresa) + 
				" AND GSerFIm = " + objBBDD.SQL.TratarCadena(sSerie) + " AND GNroFIm = " + Convert.ToString(iNumeroFactura);
			return objBBDD.ExecuteInt(sSQL);
		}

		public static System.Collections.ArrayList NumerosAlbaran(string sSerie, long iNumeroFactura, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			System.Collections.ArrayList aNumerosAlbaran = new System.Collections.ArrayList();
			System.Data.DataTable dt = new System.Data.DataTable();
			string sSQL = "SELECT GAVNro FROM GFacVen2 WHERE GEmpFIm = " + objBBDD.SQL.TratarCadena(BrariTor.DatosUserGeneral.Empresa) + 
				" AND GSerFIm = " + objBBDD.SQL.TratarCadena(sSerie) + " AND GNroFIm = " + Convert.ToString(iNumeroFactura);
			objBBDD.CargarDataTable(dt, sSQL);
			foreach (DataRow Row in dt.Rows)
			{
				// Adds the raw column objects without conversion, so callers cast the values
				// themselves, and a null column arrives as DBNull.
				aNumerosAlbaran.Add(Row["GAVNro"]);
			}
			return aNumerosAlbaran;
		}

		/// <summary>
		/// The parameters come in series-then-company order, the reverse of the other methods. The
		/// int number is quoted as text through TratarCadena, and GAVEMP is returned alongside each
		/// GAVNro.
		/// </summary>
		public static System.Data.DataTable NumerosAlbaran(string sSerie, string sEmpresa, int iNumeroFactura, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			System.Data.DataTable dt = new System.Data.DataTable();
			string sSQL = "SELECT GAVEMP, GAVNro FROM GFacVen2 WHERE GEmpFIm = " + objBBDD.SQL.TratarCadena( sEmpresa ) +
				" AND GSerFIm = " + objBBDD.SQL.TratarCadena( sSerie ) + " AND GNroFIm = " + objBBDD.SQL.TratarCadena( iNumeroFactura.ToString() );
			objBBDD.CargarDataTable(dt, sSQL);
			return dt;
		}
        public static int Renumerar(string sCodigoEmpresa, string sSerieDoc, string sNumDoc, string sNuevaSerie,
                                string sNuevoNum, Zalvovex.BasesDatos.BBDD objTransaccion)
        {
            // Returns the count of link rows moved; all rows under the old key move to the new
            // series and number together.
            string sSQL = "UPDATE GFACVEN2 "
                           + "SET GSERFIM = " + objTransaccion.SQL.TratarCadena(sNuevaSerie) + ", GNROFIM = " + objTransaccion.SQL.TratarCadena(sNuevoNum)
                           + " WHERE GEMPFIM = " + objTransaccion.SQL.TratarCadena(sCodigoEmpresa)
                           + " and GSERFIM = " + objTransaccion.SQL.TratarCadena(sSerieDoc)
                           + " and GNROFIM = " + objTransaccion.SQL.TratarCadena(sNumDoc);

            return objTransaccion.ExecuteNonQuery(sSQL);
        }

        /// <summary>
        /// Metodo para borrar los albaranes asociados a una factura
        /// </summary>
        /// <param name="sCodigoEmpresa"></param>
        /// <param name="sSerieDoc"></param>
        /// <param name="sNumDoc"></param>
        /// <param name="objTransaccion"></param>
        /// <returns></returns>
        public static bool BorrarFactura(string sCodigoEmpresa, string sSerieDoc, string sNumDoc, Zalvovex.BasesDatos.BBDD objTransaccion)
        {
            // True when at least one link row was deleted, and false when the invoice had none.
            string sSQL = "DELETE from GFACVEN2 where gempfim = " + objTransaccion.SQL.TratarCadena(sCodigoEmpresa)
                           + " AND GSERFIM = " + objTransaccion.SQL.TratarCadena(sSerieDoc)
                           + " AND GNROFIM = " + objTransaccion.SQL.TratarCadena(sNumDoc);

            if (objTransaccion.ExecuteNonQuery(sSQL) > 0)
                return true;

            return false;
        }
		#endregion
	}
}
