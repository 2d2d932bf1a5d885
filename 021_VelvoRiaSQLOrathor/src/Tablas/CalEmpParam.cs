/*
 * Keeps one row of seven numeric day values per company in CALEMPPARAM, keyed by company code and
 * linked to EMPRESAS by a foreign key. Every method builds SQL text through the connection's SQL
 * helper and runs it on the BBDD object it is given. Callers such as CalTrabCab.InsertCabecera
 * call Existe first and call Insert only when it returns false, because a second Insert for the
 * same company breaks the primary key. Delete runs two other tables' cleanup calls on the same
 * object before it removes the row.
 */
using System;
using System.Data;

using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
	public class CalEmpParam
	{
		/// <summary>
		/// Crea tabla 
		/// </summary>
		/// <param name="objBBDD">Objeto de conexión a la base de datos</param>
		public static void Construir(global::Zalvovex.BasesDatos.BBDD objBBDD)
		{
			global::Zalvovex.BasesDatos.SQL objSql = (global::Zalvovex.BasesDatos.SQL) objBBDD.SQL;

			// Any failure while creating the table is logged with the table name and then
			// rethrown, so the caller still sees it. Typical failures are a table that already
			// exists or a missing EMPRESAS table for the foreign key.
			try
			{
				//Lista del SQLs a ejecutar
				string[] sSQLs = new string[]
				{
					"Create table CALEMPPARAM ( CalEParEmp   Char(10) not null, CalEParDia1  Number(2), CalEParDia2  Number(2), CalEParDia3  Number(2), CalEParDia4  Number(2), CalEParDia5  Number(2), CalEParDia6  Number(2), CalEParDia7  Number(2), CONSTRAINT PK_CalEParEmp PRIMARY KEY (CalEParEmp), CONSTRAINT FK_CalEParEmp_Empresas FOREIGN KEY (CalEParEmp) REFERENCES EMPRESAS (EmibCod) )"
				};
				//Ejecutamos cada uno de ellos
				foreach (string sSql in sSQLs)
					objBBDD.ExecuteNonQuery(sSql);
			}
			catch (Exception ex)
			{
				//Logeamos la excepcion
				Log.LogException(ex, new string[] { "Error al modificar la tabla CALEMPPARAM" });
				//Relanzamos la excepción
				throw (ex);
			}
		}

		/// <summary>
		/// CalEParEmp is the primary key, so the count is always 0 or 1.
		/// </summary>
		public static bool Existe(string sCodigoEmpresa, global::Zalvovex.BasesDatos.BBDD objBBDD)
		{
			//SQL oracle
			string sSQL =
			"SELECT COUNT(*) FROM CALEMPPARAM WHERE" +
			objBBDD.SQL.TratarCadena("CalEParEmp", sCodigoEmpresa);
			if (objBBDD.ExecuteInt64(sSQL) > 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// There is no column list, so values land by table position: the company code, then
		/// iArrayDias[0] into CalEParDia1 through iArrayDias[6] into CalEParDia7. Fewer than seven
		/// entries throws IndexOutOfRangeException before any SQL runs, and extra entries are
		/// ignored. Each value must fit the two-digit Number(2) columns.
		/// </summary>
		public static long Insert(string sCodigoEmpresa, double[] iArrayDias, global::Zalvovex.BasesDatos.BBDD objTransaccion)
		{
			//SQL oracle
			string sSQL =
			"INSERT INTO CALEMPPARAM VALUES (" +
			objTransaccion.SQL.TratarCadena(sCodigoEmpresa) + "," +
			objTransaccion.SQL.TratarNumeroNonQuery(iArrayDias[0]) + "," +
			objTransaccion.SQL.TratarNumeroNonQuery(iArrayDias[1]) + "," +
			objTransaccion.SQL.TratarNumeroNonQuery(iArrayDias[2]) + "," +
			objTransaccion.SQL.TratarNumeroNonQuery(iArrayDias[3]) + "," +
			objTransaccion.SQL.TratarNumeroNonQuery(iArrayDias[4]) + "," +
			objTransaccion.SQL.TratarNumeroNonQuery(iArrayDias[5]) + "," +
			objTransaccion.SQL.TratarNumeroNonQuery(iArrayDias[6]) +
			")";

			return objTransaccion.ExecuteNonQuery(sSQL);
		}

		/// <summary>
		/// Overwrites all seven day columns using the same index-to-column mapping as Insert. A
		/// company with no row matches nothing, and no row is created.
		/// </summary>
		public static long Update(string sCodigoEmpresa, double[] iArrayDias, global::Zalvovex.BasesDatos.BBDD objTransaccion)
		{
			//SQL oracle
			string sSQL =
			"UPDATE CALEMPPARAM SET " +
			"CalEParDia1 = " + objTransaccion.SQL.TratarNumeroNonQuery(iArrayDias[0]) +
			" , CalEParDia2 = " + objTransaccion.SQL.TratarNumeroNonQuery(iArrayDias[1]) +
			" , CalEParDia3 = " + objTransaccion.SQL.TratarNumeroNonQuery(iArrayDias[2]) +
			" , CalEParDia4 = " + objTransaccion.SQL.TratarNumeroNonQuery(iArrayDias[3]) +
			" , CalEParDia5 = " + objTransaccion.SQL.TratarNumeroNonQuery(iArrayDias[4])+
			" , CalEParDia6 = " + objTransaccion.SQL.TratarNumeroNonQuery(iArrayDias[5]) +
			" , CalEParDia7 = " + objTransaccion.SQL.TratarNumeroNonQuery(iArrayDias[6]) +
			" WHERE CalEParEmp = " + objTransaccion.SQL.TratarCadena(sCodigoEmpresa);

			return objTransaccion.ExecuteNonQuery(sSQL);
		}

		public static void  Delete(string sCodigoEmpresa, global::Zalvovex.BasesDatos.BBDD objTransaccion)
		{
			// Both helper calls share objTransaccion with the DELETE below and run before it.
			CalEmpFestivos.EliminarFestivosEmpresa(sCodigoEmpresa, objTransaccion);
			CalEmpDelCab.EliminarCalendarioEmpresa(sCodigoEmpresa, objTransaccion);
			//SQL oracle
			string sSQL =
			"DELETE FROM CALEMPPARAM WHERE CalEParEmp = " +
			objTransaccion.SQL.TratarCadena(sCodigoEmpresa);			
			objTransaccion.ExecuteNonQuery(sSQL);
		}

		/// <summary>
		/// Returns the seven day columns for the company: one row, or zero rows when the company
		/// has no parameters yet.
		/// </summary>
		public static DataTable HorasEstandar(string sCodigoEmpresa, global::Zalvovex.BasesDatos.BBDD objBBDD)
		{
			DataTable dtResultado = new DataTable();
			//SQL oracle
			string sSQL =
			"SELECT CALEPARDIA1, CALEPARDIA2, CALEPARDIA3, CALEPARDIA4, CALEPARDIA5, CALEPARDIA6, CALEPARDIA7 " +
			"FROM CALEMPPARAM" +
			" WHERE" +
			objBBDD.SQL.TratarCadena("CalEParEmp", sCodigoEmpresa);

			objBBDD.CargarDataTable(dtResultado, sSQL); 
			return dtResultado;
		}
	}
}
