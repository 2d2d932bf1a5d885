using System;
using BrariTor;
using Zalvovex.BasesDatos;
using System.Data;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Funciones auxiliares sobre la tabla ImFra2 de la BBDD
	/// @version: 1.3 10/03/2000
	///	</summary>
	///	@see SQLOrathor.SQLOrathorProcedures
	///	Histórico versión
	///	ver. 1.1 11-01-2000 Versión inicial
	///	ver. 1.2 23-02-2000 Actualizaciones varias
	///	ver. 1.3 10-03-2000 Actualizaciones en el documento SQLs Sist.Inmovil
	///	
	public class ImFra2
	{
		/// <summary>
		/// Construcción de la estructura de la tabla a partir del script.
		/// </summary>
		/// <param name="objBBDD">Instancia de la BBDD k contione la transacción</param>
		public static void Construir (BBDD objBBDD)
		{
			string sQuery;
            // Each statement adds one column and runs on its own, so a failure on the second
            // leaves the first already applied; running this twice fails because the columns
            // already exist.
            string[] asQuery = {"ALTER TABLE IMFRA2 ADD IDTIPODOCUMENTO NUMBER(10)", "ALTER TABLE IMFRA2 ADD FECCOBRO DATE"};

            try
			{
				foreach (string s in asQuery)
				{
					sQuery = s;
					objBBDD.ExecuteNonQuery( sQuery );
				}
			}
			catch (Exception ex)
			{
				// The error is logged and then rethrown, so the caller still sees the failure and
				// can abandon the transaction.
				Log.LogException( ex, "Error al modificar la tabla ImFra2" );
				throw ex;
			}
		}

        /// <summary>
        /// Adds IMPMCONVERTIDA as a number with 17 digits, 2 of them decimals. Like Construir, it
        /// fails if the column is already there.
        /// </summary>
        public static void Construir1(Zalvovex.BasesDatos.BBDD objBBDD)
        {
            string sQuery =
                "ALTER TABLE IMFRA2 ADD IMPMCONVERTIDA Number(17,2)";

            try
            {
                foreach (string s in new string[] { sQuery })
                {
                    sQuery = s;
                    objBBDD.ExecuteNonQuery(sQuery);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al modificar la tabla IMFRA2");
                throw ex;
            }
        }

		/// <summary>
		/// Moves every due-date line of one document to a new series and number. Returns the number
		/// of rows changed, which is zero when the document has no due dates.
		/// </summary>
		public static int Renumerar(string sCodigoEmpresa, string sSerieDoc, string sNumDoc, string sNuevaSerie, 
									string sNuevoNum, BBDD objTransaccion)
		{
			string sQuery = "UPDATE IMFRA2 SET SERFIM = " + objTransaccion.SQL.TratarCadena(sNuevaSerie) + 
									", NROFIM = " + objTransaccion.SQL.TratarCadena(sNuevoNum) + 
									" WHERE EMIBCOD = " + objTransaccion.SQL.TratarCadena(sCodigoEmpresa) + " and SERFIM = " +
									objTransaccion.SQL.TratarCadena(sSerieDoc) + " and NROFIM = " + 
									objTransaccion.SQL.TratarCadena(sNumDoc);
			
			// This runs on the caller's transaction, so nothing here commits; the renumbering
			// lands together with whatever else that transaction holds.
			return objTransaccion.ExecuteNonQuery(sQuery);

		}

        /// <summary>
        /// Column aliases such as CodEmp, FechaVto and ReciboRet are the names callers read from
        /// the returned table, so renaming them affects every consumer. The number is compared as a
        /// numeric value, while Renumerar and BorrarFactura pass it as text.
        /// </summary>
        public static DataTable dtVencimientosDeFactura(string sCodigoEmpresa, string sSerie, long iNumero, BBDD objBBDD)
        {
            string sQuery = "SELECT emibcod as CodEmp, serfim as Serie, nrofim as NroFac, nlinrim as NroLinea, fvtorim as FechaVto, " +
                "imprim as Importe, tiprim as TipoRecibo, retsn as ReciboRet " +
                "FROM IMFRA2 WHERE " + objBBDD.SQL.TratarCadena("emibcod", sCodigoEmpresa) + " AND " +
                objBBDD.SQL.TratarCadena("serfim", sSerie) + " AND " + objBBDD.SQL.TratarNumero("nrofim", iNumero);
            
            // An invoice with no due dates yields an empty table named FacturaVenc rather than
            // null.
            DataTable dtVenc = new DataTable("FacturaVenc");
            objBBDD.CargarDataTable(dtVenc, sQuery);

            return dtVenc;
        }

        /// <summary>
        /// Eliminación de un documento en los vencimientos
        /// </summary>
        /// <param name="sCodigoEmpresa">Código de la empresa</param>
        /// <param name="sSerieDoc">Serie del documento a borrar</param>
        /// <param name="sNumDoc">Número del documento a borrar</param>
        /// <param name="objTransaccion">Instancia de la transacción sobre el que actuar.</param>
        public static bool BorrarFactura(string sCodigoEmpresa, string sSerieDoc, string sNumDoc, BBDD objTransaccion)
        {
            string sQuery = "DELETE from IMFRA2 WHERE EMIBCOD = " + objTransaccion.SQL.TratarCadena(sCodigoEmpresa) +
                                        " AND SERFIM = " + objTransaccion.SQL.TratarCadena(sSerieDoc) + " and NROFIM = " +
                                        objTransaccion.SQL.TratarCadena(sNumDoc);

            // Returns true when at least one due-date line was deleted, and false when the
            // document had none.
            if (objTransaccion.ExecuteNonQuery(sQuery) > 0)
                return true;
            else
                return false;
        }
	}

}
