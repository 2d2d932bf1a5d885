/*
 * Manages CALTRABCAB, which holds one header row per company, delegation, worker and year. It sits
 * between the company-delegation calendar CALEMPDELCAB and the worker's month rows in CALTRABMES.
 * Construir needs CALEMPDELCAB and TRABAJAD to exist for its foreign keys. InsertCabecera first
 * makes sure the company has a CalEmpParam row, inserting defaults if it is missing, and then
 * inserts the header. ExisteCalendario lets callers check beforehand, since a repeated insert
 * breaks the four-column primary key.
 */
using System;

using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Almacena el calendario del trabajador (cabecera)
	/// </summary>
	public class CalTrabCab
	{
		/// <summary>
		/// Crea tabla 
		/// </summary>
		/// <param name="objBBDD">Objeto de conexión a la base de datos</param>
		public static void Construir(global::Zalvovex.BasesDatos.BBDD objBBDD)
		{
			global::Zalvovex.BasesDatos.SQL objSql = (global::Zalvovex.BasesDatos.SQL) objBBDD.SQL;

			try
			{
				//Lista del SQLs a ejecutar
				string[] sSQLs = new string[]
				{
					"Create table CALTRABCAB " +
					"( CalTraCabEmp Char(10) not null, CalTraCabDel Number(3) not null, " +
					"CalTraCabOrden Number(5) not null, CalTraCabAnio Number(4) not null, " +
					"CONSTRAINT PK_CalTrabCab PRIMARY KEY (CalTraCabEmp,CalTraCabDel,CalTraCabOrden,CalTraCabAnio), " +
					"CONSTRAINT FK_CALTRABCAB_CALEMPDELCAB FOREIGN KEY (CalTraCabEmp,CalTraCabDel,CalTraCabAnio) " +
					"REFERENCES CALEMPDELCAB (CalEDCabEmp,CalEDCabDelCod,CalEDCabAnio), " +
					"CONSTRAINT FK_CALTRABCAB_TRABAJAD FOREIGN KEY (CalTraCabOrden) REFERENCES TRABAJAD (TraOrden) )"
				};
				//Ejecutamos cada uno de ellos
				foreach (string sSql in sSQLs)
					objBBDD.ExecuteNonQuery(sSql);
			}
			catch (Exception ex)
			{
				//Logeamos la excepcion
				Log.LogException(ex, new string[] { "Error al modificar la tabla CALTRABCAB" });
				//Relanzamos la excepción
				throw (ex);
			}
		}

		/// <summary>
		/// Filters on the whole primary key, so the count is 0 or 1. Note that iAnio comes before
		/// iTrabajador in the parameter list.
		/// </summary>
		public static bool ExisteCalendario(string sCodEmp, long iCodDeleg, long iAnio, long iTrabajador, global::Zalvovex.BasesDatos.BBDD objBBDD)
		{
			string sSQL = 
			"SELECT count(*) FROM CALTRABCAB WHERE " +
			objBBDD.SQL.TratarCadena("CALTRACABEMP", sCodEmp) +
			" AND " + objBBDD.SQL.TratarNumero("CALTRACABDEL", iCodDeleg) +
			" AND " + objBBDD.SQL.TratarNumero("CALTRACABORDEN", iTrabajador) +
			" AND " + objBBDD.SQL.TratarNumero("CALTRACABANIO", iAnio);

			if (objBBDD.ExecuteInt64(sSQL) > 0)
				return true;
			else
				return false;
		}
		/// <summary>
		/// Insert en la tabla de cabecera del calendario de trabajador
		/// </summary>
		public static bool InsertCabecera(string sCodEmp, long iCodDeleg, long iAnio, long iTrabajador, global::Zalvovex.BasesDatos.BBDD objTransaccion)
		{
			// The parameter row is created here, on the same transaction object as the header, so
			// after this call the company always has one.
			if (!CalEmpParam.Existe(sCodEmp, objTransaccion))
			{
				//Inicializamos el calendario Europeo
				double[] arrayDias = new double[]{0,8,8,8,8,8,0};
				// The defaults fill CalEParDia1 to CalEParDia7 in array order: 0, then 8 for the
				// next five columns, then 0. That totals 40 across the seven columns.
				CalEmpParam.Insert(sCodEmp, arrayDias, objTransaccion);
			}

			string sSql = 
			"INSERT INTO CALTRABCAB " +
			"(CALTRACABEMP, CALTRACABDEL, CALTRACABORDEN, CALTRACABANIO) " +
			"VALUES (" +
				objTransaccion.SQL.TratarCadena(sCodEmp) + "," +
				objTransaccion.SQL.TratarNumero(iCodDeleg) + "," +
				objTransaccion.SQL.TratarNumero(iTrabajador) + "," +
				objTransaccion.SQL.TratarNumero(iAnio) +
				")";

			if (objTransaccion.ExecuteNonQuery(sSql) > 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Deletes every header of the company across all delegations and years. CALTRABMES
		/// references these rows without cascade, so the company's months must be removed first (as
		/// CalTrabMes.EliminarMesesEmpresa does) or Oracle rejects the delete.
		/// </summary>
		public static void EliminarCalendarioEmpresa(string sCodEmp, global::Zalvovex.BasesDatos.BBDD objTransaccion)
		{
			string sSQL =
			"DELETE FROM CALTRABCAB WHERE " +
			objTransaccion.SQL.TratarCadena("CALTRACABEMP", sCodEmp);

			objTransaccion.ExecuteNonQuery(sSQL);
		}
	}
}
