/*
 * Manages CALTRABMES, one row per company, delegation, worker, year and month holding that month's
 * hour total. It sits below the CALTRABCAB header and above the CALTRABDIAS day rows. A header
 * must therefore exist before a month is saved, and a month before its days. GuardarMes saves a
 * total, with the private Existe choosing between UpdateHorasMes and InsertMes, and TotalHorasMes
 * reads it back.
 */
using System;

using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Almacena el calendario del trabajador por més
	/// </summary>
	public class CalTrabMes
	{
		/// <summary>
		/// Crea tabla 
		/// </summary>
		/// <param name="objBBDD">Objeto de conexión a la base de datos</param>
		public static void Construir(global::Zalvovex.BasesDatos.BBDD objBBDD)
		{
			global::Zalvovex.BasesDatos.SQL objSql = (global::Zalvovex.BasesDatos.SQL) objBBDD.SQL;

			// The CHECK rejects a month above 12, such as 13. A creation failure is logged and
			// rethrown.
			try
			{
				//Lista del SQLs a ejecutar
				string[] sSQLs = new string[]
				{
					"Create table CALTRABMES " +
					"( CalTraMEmp   Char(10) not null, CalTraMDel   Number(3) not null, CalTraMOrden Number(5) not null, " +
					"CalTraMAnio  Number(4) not null, CalTraMMes   Number(2) not null, CalTraMCantHL Number(3), " +
					"CONSTRAINT PK_CalTrabMes PRIMARY KEY (CalTraMEmp,CalTraMDel,CalTraMOrden,CalTraMAnio,CalTraMMes), " +
					"CONSTRAINT FK_CALTRABMES_CALTRABCAB FOREIGN KEY (CalTraMEmp,CalTraMDel,CalTraMOrden,CalTraMAnio) " +
					"REFERENCES CALTRABCAB  (CalTraCabEmp,CalTraCabDel,CalTraCabOrden,CalTraCabAnio), " +
					"CONSTRAINT FK_CALTRABMES_CALEMPDELMES FOREIGN KEY (CalTraMEmp,CalTraMDel,CalTraMAnio,CalTraMMes) " +
					"REFERENCES CALEMPDELMES (CalEDMEmp,CalEDMDelCod,CalEDMAnio,CalEDMMes), " +
					"CONSTRAINT CK_CALTRABMES_CALTRAMMES CHECK (CalTraMMes <= 12) )"					
				};
				//Ejecutamos cada uno de ellos
				foreach (string sSql in sSQLs)
					objBBDD.ExecuteNonQuery(sSql);
			}
			catch (Exception ex)
			{
				//Logeamos la excepcion
				Log.LogException(ex, new string[] { "Error al modificar la tabla CALTRABMES" });
				//Relanzamos la excepción
				throw (ex);
			}
		}

		/// <summary>
		/// Note that iMes comes before iTrabajador here. The key filter selects at most one row,
		/// and the decimal result is converted to double.
		/// </summary>
		public static double TotalHorasMes(string sCodigoEmpresa,  long iDelegacion, long iAnio, long iMes, long iTrabajador, global::Zalvovex.BasesDatos.BBDD objBBDD)
		{
			string sSQL =
			"SELECT CALTRAMCANTHL FROM CALTRABMES WHERE" +
			objBBDD.SQL.TratarCadena("CALTRAMEMP", sCodigoEmpresa) +
			"AND" + objBBDD.SQL.TratarNumero("CALTRAMORDEN", iTrabajador) +
			"AND" + objBBDD.SQL.TratarNumero("CALTRAMDEL", iDelegacion) +
			"AND" + objBBDD.SQL.TratarNumero("CALTRAMANIO", iAnio) +
			"AND" + objBBDD.SQL.TratarNumero("CALTRAMMES", iMes);
			return System.Convert.ToDouble(objBBDD.ExecuteDecimal(sSQL));
		}

		/// <summary>
		/// Devuelve true o false
		/// </summary>
		
		public static bool GuardarMes(string sCodEmpresa, long iDeleg, long iAnio, long iMes, double iHoras, long iTrabajador, global::Zalvovex.BasesDatos.BBDD objTransaccion)
		{
			// Existe checks the full key, then one write runs on the same transaction object. The
			// result is true when that write affected a row.
			if (Existe(sCodEmpresa, iDeleg, iAnio, iMes, iTrabajador, objTransaccion))
				return UpdateHorasMes(sCodEmpresa, iDeleg, iAnio, iMes, iHoras, iTrabajador, objTransaccion);
			else
				return InsertMes(sCodEmpresa, iDeleg, iAnio, iMes, iHoras, iTrabajador, objTransaccion);

		}

		public static void EliminarMesesEmpresa(string sCodEmp, global::Zalvovex.BasesDatos.BBDD objTransaccion)
		{
			// Days are deleted first because CALTRABDIAS references CALTRABMES without cascade.
			// Oracle rejects deleting a month while its day rows remain.
			CalTrabDias.EliminarDiasEmpresa(sCodEmp, objTransaccion);
			string sSQL =
			"DELETE FROM CALTRABMES WHERE" +
			objTransaccion.SQL.TratarCadena("CALTRAMEMP", sCodEmp);
			objTransaccion.ExecuteNonQuery(sSQL);
		}

		private static bool Existe(string sCodEmp, long iDeleg, long iAnio, long iMes, long iTrabajador, global::Zalvovex.BasesDatos.BBDD objBBDD)
		{
			string sSql =
			"SELECT COUNT(*) FROM CALTRABMES WHERE" +
			objBBDD.SQL.TratarCadena("CALTRAMEMP", sCodEmp) + 
			"AND" + objBBDD.SQL.TratarNumero("CALTRAMDEL", iDeleg) +
			"AND" + objBBDD.SQL.TratarNumero("CALTRAMORDEN", iTrabajador) + 
			"AND" + objBBDD.SQL.TratarNumero("CALTRAMANIO", iAnio) + 
			"AND" + objBBDD.SQL.TratarNumero("CALTRAMMES", iMes);
			if (objBBDD.ExecuteInt64(sSql) > 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// CALTRAMCANTHL is Number(3), so iHoras is stored as a whole number up to 999; for
		/// example, 160.5 becomes 161.
		/// </summary>
		private static bool InsertMes(string sCodEmpresa, long iDeleg, long iAnio, long iMes, double iHoras, long iTrabajador, global::Zalvovex.BasesDatos.BBDD objTransaccion)
		{
			string sSql =
			"INSERT INTO CALTRABMES " +
			"(CALTRAMEMP, CALTRAMDEL, CALTRAMANIO, CALTRAMMES, CALTRAMCANTHL, CALTRAMORDEN)  " + 
			"VALUES (" +
			objTransaccion.SQL.TratarCadena(sCodEmpresa) + "," +
			objTransaccion.SQL.TratarNumero(iDeleg) + "," +
			objTransaccion.SQL.TratarNumero(iAnio) + "," +
			objTransaccion.SQL.TratarNumero(iMes) + "," +
			objTransaccion.SQL.TratarNumero(iHoras) + "," +
			objTransaccion.SQL.TratarNumero(iTrabajador) + ")";

			if (objTransaccion.ExecuteNonQuery(sSql) > 0)
				return true;
			else
				return false;

		}

		/// <summary>
		/// Changes only the hour total. A month that was never saved matches no row and returns
		/// false, which GuardarMes avoids by checking Existe first.
		/// </summary>
		private static bool  UpdateHorasMes(string sCodEmp, long iDeleg, long iAnio, long iMes, double iHoras, long iTrabajador, global::Zalvovex.BasesDatos.BBDD objTransaccion)
		{
			string sSQL =
			"UPDATE CALTRABMES SET CALTRAMCANTHL = " + objTransaccion.SQL.TratarNumero(iHoras) +
			" WHERE " + objTransaccion.SQL.TratarCadena("CALTRAMEMP", sCodEmp) +
			"AND" + objTransaccion.SQL.TratarNumero("CALTRAMDEL", iDeleg) +
			"AND" + objTransaccion.SQL.TratarNumero("CALTRAMANIO", iAnio)+
			"AND" + objTransaccion.SQL.TratarNumero("CALTRAMORDEN", iTrabajador) + 
			"AND" + objTransaccion.SQL.TratarNumero("CALTRAMMES", iMes);
			if (objTransaccion.ExecuteNonQuery(sSQL) > 0)
				return true;
			else
				return false;
		}
	}
}
