using System;
using System.Data;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
	public class FacRep
	{
		public static void Construir(BBDD objBBDD)
		{

			SQL objSQL = objBBDD.SQL;
			try
			{
				//Parametros
				string sQuery =  "ALTER TABLE FACREP ADD FREJ347 CHAR(2)";
				// Gives the new column a single space in every existing row instead of null.
				string sQuery1=  "UPDATE FACREP SET FREJ347 = ' '";
			
				//acciones
				string[] asQueries = {sQuery,sQuery1};
				foreach (string query in asQueries)
				{
					objBBDD.ExecuteNonQuery(query);
				}

			}
			catch (Exception objException)
			{
				//Manejo de excepcion
				string[] asParametros = {"Error al modificar o actualizar la tabla Movimien"};
				Log.LogException(objException, asParametros);
				throw objException;
			}
		}

		#region Inserción de Registros de FacRep
		/// <summary>
		/// Inserta un registro en la tabla FacRep a través de una selección de registros
		/// </summary>
		/// <param name="sEmpDest">Empresa del registro insertado</param>
		/// <param name="sEjeDest">Ejercicio del registro insertado</param>
		/// <param name="iNroAsiDest">Asiento del registro insertado</param>
		/// <param name="sEmpOrig">Empresa base de la selección de registros</param>
		/// <param name="sEjeOrig">Ejercicio base de la selección de registros</param>
		/// <param name="iNroAsiOrig">Asiento base de la selección de registros</param>
		/// <param name="objTransaccion">BBDD de escritura</param>
		/// <returns>Devuelve true si se ha insertado algún registro - false en caso contrario</returns>
		public static bool InsertFromSelect(string sEmpDest, string sEjeDest, Int64 iNroAsiDest, string sEmpOrig, string sEjeOrig, Int64 iNroAsiOrig, BBDD objTransaccion)
		{
			//Inserta un registro en FacRep seleccionando los datos necesarios
			string sSQL = "INSERT INTO FACREP (EmibCod, FRNro, FRSer, FRFec, FRTip, FRCli, FRNom, FRDir, FRPob, FRNif, FRDes, FREje, FRAsi, FRMov, FRDel, FRPorR, FRBasR, FRCuoR, FRReteCod, FRReteProv, FRForPag, FRDIPer, FRDITip, FRDIEjI, FRFecAst, FRAlInm) SELECT " + objTransaccion.SQL.TratarCadena(sEmpDest) + ", FRNro, FRSer, FRFec, FRTip, FRCli, FRNom, FRDir, FRPob, FRNif, FRDes, " + objTransaccion.SQL.TratarCadena(sEjeDest) + ", " + objTransaccion.SQL.TratarNumero(iNroAsiDest) + ", FRMov, FRDel, FRPorR, FRBasR, FRCuoR, FRReteCod, FRReteProv, FRForPag, ' ', ' ', ' ', FRFecAst, FRAlInm FROM FACREP WHERE " + objTransaccion.SQL.TratarCadena("EmibCod", sEmpOrig) + " AND " + objTransaccion.SQL.TratarCadena("FREje", sEjeOrig) + " AND " + objTransaccion.SQL.TratarNumero("FRAsi", iNroAsiOrig);

			// More than one row may be copied; true only means at least one was.
			if (objTransaccion.ExecuteNonQuery(sSQL) > 0)
				return true;

			return false;
		}
		#endregion

		#region Consultas

		/// <summary>
		/// Carga un DataTable con las facturas repercutidas asociadas a un asiento determinado por la clave
		/// </summary>
		/// <param name="sEmpresa">Empresa del asiento</param>
		/// <param name="sEjercicio">Ejercicio de la empresa</param>
		/// <param name="iAsiNro">Numero de asiento</param>
		/// <param name="objTransaccion">Conexión de escritura</param>
		/// <returns>Devuelve un DataTable con los datos de las facturas repercutidas deseadas</returns>
		public static DataTable FacturasRepDeAsiento(string sEmpresa, string sEjercicio, long iAsiNro, BBDD objTransaccion)
		{
			// Only movements of types R, PR, SV and ZV yield rows; an entry with none of them
			// gives an empty table.
			string sSQL = "SELECT FACREP.FRNRO, FACREP.FRSER, FACREP.FRFEC FROM MOVIMIEN INNER JOIN FACREP ON (MOVIMIEN.ASIEMP = FACREP.EMIBCOD AND MOVIMIEN.ASIEJE = FACREP.FREJE AND MOVIMIEN.ASINRO = FACREP.FRASI AND MOVIMIEN.MOVNRO = FACREP.FRMOV) WHERE " + objTransaccion.SQL.TratarCadena("Movimien.AsiEmp", sEmpresa) + "AND" + objTransaccion.SQL.TratarCadena("Movimien.AsiEje", sEjercicio) + "AND " + objTransaccion.SQL.TratarNumero("Movimien.AsiNro", iAsiNro) + "AND Movimien.MovTip IN ('R','PR','SV','ZV')";

			DataTable objDataTableResultado = new DataTable();
			objTransaccion.CargarDataTable(objDataTableResultado,sSQL);
         
			return objDataTableResultado;
		}

		/// <summary>
		/// Comprueba si existe una Fatura Repercutida con los datos indicados
		/// </summary>
		/// <param name="sNroFac">Numero de factura</param>
		/// <param name="sSerie">Serie de la factura</param>
		/// <param name="objDateTimeFechaFac">Fecha de la factura</param>
		/// <param name="sEmpresa">Empresa de la factura</param>
		/// <param name="objTransaccion">Base de datos que debe ser de escritura</param>
		/// <returns>Devuelve True si hemos hallado la factura y False en caso contrario</returns>
		public static bool ExisteFacturaRep(string sNroFac, string sSerie, DateTime objDateTimeFechaFac, string sEmpresa, BBDD objTransaccion)
		{
			// Counts any match, so duplicate invoices still give true.
			string sSQLFacturaRep = "SELECT Count(*) FROM FACREP WHERE " + objTransaccion.SQL.TratarCadena("EmibCod",sEmpresa) + "AND" + objTransaccion.SQL.TratarCadena("FrNro", sNroFac) + "AND " + objTransaccion.SQL.TratarCadena("FrSer", sSerie) + "AND" + objTransaccion.SQL.TratarFecha("FrFec",objDateTimeFechaFac);

			if (objTransaccion.ExecuteInt64(sSQLFacturaRep) > 0)
				return true;

			return false;
		}
		
		/// <summary>
		/// Comprueba que existan la factura y el registro de facrep con los datos indicados en los parámetros, con ejercicio informado, y que además el nro de asiento de facrep y el movimiento en facrep sean mayor que 0, y que por lo tanto se haya construido el asiento, y que además la factura tenga el estado ReImpresa. Ésta función se creó con el fin de comprobar que se puede modificar una factura (Desde la ventana de facturas repercutidas).
		/// </summary>
		/// <param name="sNroFac">Nro de la factura</param>
		/// <param name="sSerie">Serie de la factura</param>
		/// <param name="sEmpresa">Emrpesa de la factura</param>
		/// <param name="objDateTimeFechaFac">Fecha de la factura</param>
		/// <param name="objBBDD">Base de datos donde buscar</param>
		/// <returns></returns>
		public static bool Modificar(string sNroFac, string sSerie, string sEmpresa, DateTime objDateTimeFechaFac, BBDD objBBDD)
		{
			//Parámetros
			bool bExiste = false;

			//busquedas
			string sQuery1 = "SELECT Count(*) FROM FACREP WHERE " + objBBDD.SQL.TratarCadena("EmibCod",sEmpresa) + " AND " + objBBDD.SQL.TratarCadena("FrNro", sNroFac) + " AND " + objBBDD.SQL.TratarCadena("FrSer", sSerie) + " AND " + objBBDD.SQL.TratarFecha("FrFec",objDateTimeFechaFac) + " AND " + objBBDD.SQL.NoNuloCaracter("FREje") + " AND FACREP.FRAsi > 0 " + " AND FACREP.FRMov > 0 ";
			string sQuery2 = "SELECT Count(*) FROM Imfra WHERE " + objBBDD.SQL.TratarCadena("EmibCod",sEmpresa) + " AND " + objBBDD.SQL.TratarCadena("SerFIm", sSerie) + " AND " + objBBDD.SQL.TratarCadena("NroFIm", sNroFac) + " AND " + objBBDD.SQL.TratarCadena("EstadoFim", "ReImpresa");
			string sQuery3 = "SELECT Count(*) FROM GFacVen1 WHERE " + objBBDD.SQL.TratarCadena("GEmpFIm",sEmpresa) + " AND " + objBBDD.SQL.TratarCadena("GSerFIm", sSerie) + " AND " + objBBDD.SQL.TratarCadena("GNroFIm", sNroFac) + " AND " + objBBDD.SQL.TratarCadena("GEstadoFim", "ReImpresa");
		
			//acciones
			if (objBBDD.ExecuteInt64(sQuery1) > 0)
				if (objBBDD.ExecuteInt64(sQuery2) > 0)
					bExiste = true;
				else if (objBBDD.ExecuteInt64(sQuery3) > 0)
					bExiste = true;

			return bExiste;
		}
		/// <summary>
		/// Comprueba que exista la factura con los datos indicados en los parámetros, que además no esté anulada la factura, y que tenga el estado ReImpresa. Ésta función se creó con el fin de comprobar que se puede anular la factura (Desde la ventana de facturas repercutidas).
		/// </summary>
		/// <param name="sNroFac">Nro de la factura</param>
		/// <param name="sSerie">Serie de la factura</param>
		/// <param name="sEmpresa">Emrpesa de la factura</param>
		/// <param name="objDateTimeFechaFac">Fecha de la factura</param>
		/// <param name="objBBDD">Base de datos donde buscar</param>
		/// <returns>Devuelve el resultado de realizar las comprobaciones explicadas.</returns>
		public static bool Anular(string sNroFac, string sSerie, string sEmpresa, DateTime objDateTimeFechaFac, BBDD objBBDD)
		{
			//Parámetros
			bool bResultado = false;
			
			//busquedas
			string sSqlFacturaImfra = "SELECT Count(*) FROM Imfra WHERE " + objBBDD.SQL.TratarCadena("EmibCod",sEmpresa) + " AND " + objBBDD.SQL.TratarCadena("SerFIm", sSerie) + " AND " + objBBDD.SQL.TratarCadena("NroFIm", sNroFac) + " AND EstFIm <> 'S' " + " AND " + objBBDD.SQL.TratarCadena("EstadoFim", "ReImpresa");
			string sSqlFacturaGFacVen1 = "SELECT Count(*) FROM GFacVen1 WHERE " + objBBDD.SQL.TratarCadena("GEmpFIm",sEmpresa) + " AND " + objBBDD.SQL.TratarCadena("GSerFIm", sSerie) + " AND " + objBBDD.SQL.TratarCadena("GNroFIm", sNroFac) + " AND GEstFIm <> 'S' " + " AND " + objBBDD.SQL.TratarCadena("GEstadoFim", "ReImpresa");

			// GFacVen1 is queried only when no matching row is found in Imfra.
			if (objBBDD.ExecuteInt64(sSqlFacturaImfra) > 0)
				bResultado = true;
			else if (objBBDD.ExecuteInt64(sSqlFacturaGFacVen1) > 0)
				bResultado = true;

			return bResultado;
		}

        /// <summary>
        /// Obtiene los datos del movimiento de una determinada factura
        /// </summary>
        /// <param name="sEmpresa">Empresa de la factura</param>
        /// <param name="sNroFac">Numero de la factura</param>
        /// <param name="sSerie">Serie de la factura</param>
        /// <param name="dtFechaFac">Fecha de la factura</param>
        /// <param name="objBBDD">Base de datos de escritura</param>
        /// <returns>Devuelve un DataTable con los datos de los movimientos asociados a una factura determinada</returns>
        public static DataTable GetDatosMovFactura(string sEmpresa, string sNroFac, string sSerie, DateTime dtFechaFac, BBDD objBBDD)
		{
			DataTable objDataTableResultado = new DataTable();
            // Can return several rows if FACREP holds more than one movement for the same invoice.
            string sSQL = "SELECT freje, frasi, frmov, frfecast FROM FACREP WHERE " + objBBDD.SQL.TratarCadena("EMIBCOD", sEmpresa) + " AND" + objBBDD.SQL.TratarCadena("FRNRO", sNroFac) + " AND " + objBBDD.SQL.TratarCadena("FRSER", sSerie) + " AND " + objBBDD.SQL.TratarFecha("FRFEC", dtFechaFac);

			objBBDD.CargarDataTable(objDataTableResultado,sSQL);

			return(objDataTableResultado);
		}

		/// <summary>
		/// Modifica la retención de una factura repercutida
		/// </summary>
		/// <param name="sEmpresa">Empresa</param>
		/// <param name="sSerie">Serie</param>
		/// <param name="sNroFac">Número de factura</param>
		/// <param name="dFechaFac">Fecha de la factura</param>
		/// <param name="sReteCod">Código de retención del proveedor</param>
		/// <param name="iReteProv">Código de retención propia</param>
		/// <param name="dCuoR">Cuota</param>
		/// <param name="dPorR">Porcentaje</param>
		/// <param name="objTransaccion">Transacción</param>
		/// <returns>True si se ha modificado, false eoc</returns>
		public static bool AjusteIRPF(string sEmpresa, string sSerie, string sNroFac, DateTime dFechaFac, string sReteCod, Int64 iReteProv, decimal dCuoR, decimal dPorR, BBDD objTransaccion)
		{
			// The quota and percentage are wrapped in quotes, so they are sent as text and the
			// engine has to convert them to numbers.
			string sSQL = "UPDATE FACREP SET FRReteCod = " + objTransaccion.SQL.TratarCadena(sReteCod) + ", FRReteProv = " + objTransaccion.SQL.TratarNumero(iReteProv) + ", FRCuoR = '" + objTransaccion.SQL.TratarNumero(dCuoR) + "', FRPorR = '" + objTransaccion.SQL.TratarNumero(dPorR) + "' WHERE " + objTransaccion.SQL.TratarCadena("EMIBCOD", sEmpresa) + "AND" + objTransaccion.SQL.TratarCadena("FRSER", sSerie) + " AND " + objTransaccion.SQL.TratarCadena("FRNRO", sNroFac) + " AND " + objTransaccion.SQL.TratarFecha("FRFEC", dFechaFac);

			// True if any row was updated; every FACREP row with this company, series, number and
			// date gets the same values.
			if (objTransaccion.ExecuteNonQuery(sSQL) > 0)
				return true;

			return false;
		}
		#endregion
	}	
}
