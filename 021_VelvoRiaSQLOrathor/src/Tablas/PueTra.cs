/*
 * Reads and writes PUETRA rows, keyed by PueTraCod, that hold a description, two text codes and
 * thirteen numeric cost columns. Construir and Construir1 add columns to the table. CostoHoras,
 * Insert and Update share a fixed order for the thirteen costs: position 0 is PueImpNor and
 * position 12 is PueTraKil. A DataTable row from CostoHoras therefore lines up by position with
 * the dArrayCostos array the writers expect. The single-value readers Existe, Descripcion,
 * BaseDatos and CodUnitario each query one column for a category code.
 */
using System;
using System.Data;
using BrariTor;
using Zalvovex.BasesDatos;


namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Descripción breve de PueTra.
	/// </summary>
	public class PueTra
	{
		public PueTra()
		{
		}

		#region Construir tabla PUETRA
		public static void Construir(BBDD objBBDD)
		{
			try
			{
				string strNuevoCampo1 = "ALTER TABLE PUETRA ADD PUETRAIMPF NUMBER(17,2)";
				string strNuevoCampo2 = "ALTER TABLE PUETRA ADD PUETRIMPNO  NUMBER(17,2)";
				string strNuevoCampo3 = "ALTER TABLE PUETRA ADD PUETRAIMPE  NUMBER(17,2)";
				string strNuevoCampo4 = "ALTER TABLE PUETRA ADD PUETRAIMPN   NUMBER(17,2)";
				string strNuevoCampo5 = "ALTER TABLE PUETRA ADD PUETRAKIL NUMBER(17,2)";
				string strNuevoCampo6 = "ALTER TABLE PUETRA ADD PUETRAOG NUMBER(17,2)";
				string strNuevoCampo7 = "ALTER TABLE PUETRA ADD PUETRADIEE NUMBER(17,2)";
				string strNuevoCampo8 = "ALTER TABLE PUETRA ADD PUETRAMEDI NUMBER(17,2)";
				string strNuevoCampo9 = "ALTER TABLE PUETRA ADD PUETRADIE NUMBER(17,2)";
				string strNuevoCampo10 = "ALTER TABLE PUETRA ADD PUEIMPFES NUMBER(17,2)";
				string strNuevoCampo11 = "ALTER TABLE PUETRA ADD PUEIMPNOC NUMBER(17,2)";
				string strNuevoCampo12 = "ALTER TABLE PUETRA ADD PUEIMPEX NUMBER(17,2)";
				string strNuevoCampo13 = "ALTER TABLE PUETRA ADD PUEIMPNOR  NUMBER(17,2)";
				// The statements run in array order. If one fails, the loop stops: the columns
				// added before it stay added, and the later ones are not attempted.
				string[] sSql= new string[] {	strNuevoCampo1, 
													strNuevoCampo2,
													strNuevoCampo3,
													strNuevoCampo4,
													strNuevoCampo5,
													strNuevoCampo6,
													strNuevoCampo7,
													strNuevoCampo8,
													strNuevoCampo9,
													strNuevoCampo10,
													strNuevoCampo11,
													strNuevoCampo12,
													strNuevoCampo13};

				foreach(string s in sSql)
					objBBDD.ExecuteNonQuery(s);

			}
			catch(Exception oEx)
			{
				// The message already contains oEx.Message, and the exception is rethrown so the
				// caller sees the failure.
				Log.LogException (oEx, "Error al crear la tabla PUETRAIMPF: " + oEx.Message);
				throw oEx;
			}
		}
		#endregion

	
			/// <summary>
			/// Adds the PUETRAMON column, using the same run, log and rethrow pattern as Construir.
			/// </summary>
			public static void Construir1(BBDD objBBDD)
			{
				SQL sql = objBBDD.SQL;

				try
				{
					string[] sSql= new string[] {																				
													"ALTER TABLE PUETRA ADD PUETRAMON CHAR(5)"};

					foreach(string s in sSql)
						objBBDD.ExecuteNonQuery(s);

				}
				catch(Exception oEx)
				{
					Log.LogException (oEx,"Error al modificar la tabla PueTra");
					throw oEx;
				}
			}

	


		#region Existe
		/// <summary>
		/// Counts the matching rows rather than fetching one, so any count above zero, duplicates
		/// included, gives true, and zero gives false.
		/// </summary>
		public static bool Existe(string sCodigoCategoria, BBDD objBBDD)
		{
			string sSquery;
			sSquery = "SELECT COUNT(*) FROM PueTra WHERE";
			sSquery += objBBDD.SQL.TratarCadena("PueTraCod", sCodigoCategoria);
			if (objBBDD.ExecuteInt64(sSquery)>0)
				return true;

			return false;
		}
		#endregion


		#region Descripcion
		/// <summary>
		/// Returns PueTraCat for the code. What comes back when no row matches is decided by
		/// ExecuteString.
		/// </summary>
		public static string Descripcion(string sCodigoCategoria, BBDD objBBDD)
		{
			string sSquery;
			sSquery = "SELECT PueTraCat FROM PueTra WHERE";
			sSquery += objBBDD.SQL.TratarCadena("PueTraCod", sCodigoCategoria);
			
			return objBBDD.ExecuteString(sSquery);
		}
		#endregion

		#region BaseDatos
		/// <summary>
		/// Same lookup as Descripcion, but reading PueUniBDat.
		/// </summary>
		public static string BaseDatos(string sCodigoCategoria, BBDD objBBDD)
		{
			string sSquery;
			sSquery = "SELECT PueUniBDat FROM PueTra WHERE";
			sSquery += objBBDD.SQL.TratarCadena("PueTraCod", sCodigoCategoria);
			
			return objBBDD.ExecuteString(sSquery);
		}
		#endregion

		#region CodUnitario
		/// <summary>
		/// Same lookup as Descripcion, but reading PueUniCod.
		/// </summary>
		public static string CodUnitario(string sCodigoCategoria, BBDD objBBDD)
		{
			string sSquery;
			sSquery = "SELECT PueUniCod FROM PueTra WHERE";
			sSquery += objBBDD.SQL.TratarCadena("PueTraCod", sCodigoCategoria);
			
			return objBBDD.ExecuteString(sSquery);
		}
		#endregion

		#region CostoHoras
		public static DataTable CostoHoras(string sCodigoCategoria, BBDD objBBDD)
		{
			DataTable dt = new DataTable();

			// Each DECODE turns a NULL cost into 0 and keeps the column name as alias. Columns
			// never filled in, such as those added later by Construir, therefore read as 0. The
			// thirteen columns appear in the same order as dArrayCostos indexes 0 to 12 in Insert
			// and Update.
			string sQuery = "SELECT DECODE(PueImpNor,null,0,PueImpNor) PueImpNor,"+
												   "DECODE(PueImpEx,null,0,PueImpEx) PueImpEx,"+
												   "DECODE(PueImpFes,null,0,PueImpFes) PueImpFes,"+
												   "DECODE(PueImpNoc,null,0,PueImpNoc) PueImpNoc,"+
												   "DECODE(PueTrImpNo,null,0,PueTrImpNo) PueTrImpNo,"+
												   "DECODE(PueTraImpE,null,0,PueTraImpE) PueTraImpE,"+
												   "DECODE(PueTraImpF,null,0,PueTraImpF) PueTraImpF,"+
												   "DECODE(PueTraImpN,null,0,PueTraImpN) PueTraImpN,"+
												   "DECODE(PueTraDie,null,0,PueTraDie) PueTraDie,"+
												   "DECODE(PueTraMeDi,null,0,PueTraMeDi) PueTraMeDi,"+
												   "DECODE(PueTraDieE,null,0,PueTraDieE) PueTraDieE,"+
												   "DECODE(PueTraOG,null,0,PueTraOG) PueTraOG,"+
                                                   "DECODE(PueTraKil,null,0,PueTraKil) PueTraKil"+
                                                   " FROM PUETRA WHERE " +objBBDD.SQL.TratarCadena("PueTraCod", sCodigoCategoria);

			objBBDD.CargarDataTable(dt, sQuery);

			return dt;
		}
		#endregion

		#region Insert
		/// <summary>
		/// dArrayCostos must hold at least thirteen values, mapped by position: [0] PueImpNor, [1]
		/// PueImpEx, [2] PueImpFes, [3] PueImpNoc, [4] PueTrImpNo, and so on up to [12] PueTraKil.
		/// A shorter array throws IndexOutOfRangeException while the string is built, before any
		/// SQL runs. Values past index 12 are ignored.
		/// </summary>
		public static long Insert(string sCodigoCategoria, string sDescripcion,
			string sBaseDatos, string sUnitario, decimal[] dArrayCostos,
			BBDD objTransaccion)
		{
			string sSquery;
			sSquery    =  	"INSERT INTO PUETRA (puetracod, puetracat, pueunicod, pueunibdat, " +
										   "pueimpnor, pueimpex, pueimpfes, pueimpnoc, " +
										   "puetrimpno, puetraimpe, puetraimpf, puetraimpn, " +
										   "puetradie, puetramedi, puetradiee, puetraog, puetrakil ) " +
										   " VALUES (" + 
										   objTransaccion.SQL.TratarCadena(sCodigoCategoria) + "," +
										   objTransaccion.SQL.TratarCadena(sDescripcion) + "," +
										   objTransaccion.SQL.TratarCadena(sUnitario) + "," +
										   objTransaccion.SQL.TratarCadena(sBaseDatos) + "," +
										   objTransaccion.SQL.TratarCadena(dArrayCostos[0]) + "," +
										   objTransaccion.SQL.TratarCadena(dArrayCostos[1]) + "," +
										   objTransaccion.SQL.TratarCadena(dArrayCostos[2]) + "," +
										   objTransaccion.SQL.TratarCadena(dArrayCostos[3]) + "," +
										   objTransaccion.SQL.TratarCadena(dArrayCostos[4]) + "," +
										   objTransaccion.SQL.TratarCadena(dArrayCostos[5]) + "," +
										   objTransaccion.SQL.TratarCadena(dArrayCostos[6]) + "," +
										   objTransaccion.SQL.TratarCadena(dArrayCostos[7]) + "," +
										   objTransaccion.SQL.TratarCadena(dArrayCostos[8]) + "," +
										   objTransaccion.SQL.TratarCadena(dArrayCostos[9]) + "," +
										   objTransaccion.SQL.TratarCadena(dArrayCostos[10]) + "," +
										   objTransaccion.SQL.TratarCadena(dArrayCostos[11]) + "," +
										   objTransaccion.SQL.TratarCadena(dArrayCostos[12]) + ")";

			return objTransaccion.ExecuteNonQuery(sSquery);
		}
		#endregion

		#region Update
		/// <summary>
		/// Uses the same positional mapping of dArrayCostos as Insert, and overwrites every column
		/// except PueTraCod. A code with no matching row changes nothing, and no row is inserted in
		/// its place.
		/// </summary>
		public static long Update(string sCodigoCategoria, string sDescripcion,
			string sBaseDatos, string sUnitario, decimal[] dArrayCostos,
			BBDD objTransaccion)
		{
			string sSquery;
			sSquery =   "UPDATE PUETRA SET " +
						"PueUniBDat = " + objTransaccion.SQL.TratarCadena(sBaseDatos) + 
						" , PueTraCat = " + objTransaccion.SQL.TratarCadena(sDescripcion) +
						" , PueUniCod = " + objTransaccion.SQL.TratarCadena(sUnitario) +
						" , PueImpNor = " + objTransaccion.SQL.TratarNumeroNonQuery(dArrayCostos[0]) + 
						" , PueImpEx = " + objTransaccion.SQL.TratarNumeroNonQuery(dArrayCostos[1]) +
						" , PueImpFes = " + objTransaccion.SQL.TratarNumeroNonQuery(dArrayCostos[2]) +
						" , PueImpNoc = " + objTransaccion.SQL.TratarNumeroNonQuery(dArrayCostos[3]) +
						" , PueTrImpNo = " + objTransaccion.SQL.TratarNumeroNonQuery(dArrayCostos[4]) +
						" , PueTraImpE = " + objTransaccion.SQL.TratarNumeroNonQuery(dArrayCostos[5]) +
						" , PueTraImpF = " + objTransaccion.SQL.TratarNumeroNonQuery(dArrayCostos[6]) +
						" , PueTraImpN = " + objTransaccion.SQL.TratarNumeroNonQuery(dArrayCostos[7]) +
						" , PueTraDie = " + objTransaccion.SQL.TratarNumeroNonQuery(dArrayCostos[8]) +
						" , PueTraMeDi = " + objTransaccion.SQL.TratarNumeroNonQuery(dArrayCostos[9]) +
						" , PueTraDieE = " + objTransaccion.SQL.TratarNumeroNonQuery(dArrayCostos[10]) +
						" , PueTraOG = " + objTransaccion.SQL.TratarNumeroNonQuery(dArrayCostos[11])	+
						" , PueTraKil = " + objTransaccion.SQL.TratarNumeroNonQuery(dArrayCostos[12]) +
						" WHERE PueTraCod = " + objTransaccion.SQL.TratarCadena(sCodigoCategoria);


			// Returns the value ExecuteNonQuery reports for the UPDATE.
			return objTransaccion.ExecuteNonQuery(sSquery);
		}
		#endregion
	}
}
