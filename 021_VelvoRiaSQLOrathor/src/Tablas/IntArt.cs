/*
 * Maps rows of the IntArt table to the public fields of one object and runs the SQL that adds,
 * changes, reads and removes those rows through a Zalvovex.BasesDatos.BBDD connection. Each
 * statement is built as text, with every value passed through the connection's SQL helper for its
 * type, then handed to one of the BBDD Execute methods. Rows are found by the numeric IntCod
 * column: Insert writes it, Update and Delete use it as their filter, and the lookups return a
 * count, the largest code, or the company or date of one row. Construir1 and Construir2 alter the
 * table's schema. Every method that has a catch block logs the error and rethrows it.
 */
namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// One instance holds the values of one row. The static methods take either an instance or a
	/// code, plus the caller's BBDD object, so the caller chooses which connection each statement
	/// runs on.
	/// </summary>
	public class IntArt
	{
	/// <summary>
	/// The key value. Insert writes it into IntCod, and Update uses it only in its WHERE condition,
	/// never as a column to change.
	/// </summary>
	public long iIntCod;
	/// <summary>
	/// Written to IntEmp, and read back on its own by Empresa for a given code.
	/// </summary>
	public string sIntEmp;
	/// <summary>
	/// Written through TratarFecha, and read back on its own by Fecha for a given code.
	/// </summary>
	public System.DateTime objDateTimeIntFec;
	public string sIOObrCod;
	public string sIOTPreCod;
	public string sIOCapCod;
	/// <summary>
	/// Like the other long fields, this is rendered with TratarNumeroNonQuery, while every string
	/// field goes through TratarCadena and the one DateTime field through TratarFecha.
	/// </summary>
	public long iIODesCon;
	public string sIODesCod;
	public string sIDObrCod;
	public string sIDTPreCod;
	public string sIDCapCod;
	public long iIDDesCon;
	public string sIDDesCod;
	public string sIntPmC;
	public string sIOAD1;
	public string sIOAD2;
	public string sIOAD3;
	public string sIOAD4;
	public string sIDAD1;
	public string sIDAD2;
	public string sIDAD3;
	public string sIDAD4;
	public string sIOCosto;
	public string sIDCosto;
	public string sIOZ1;
	public string sIDZ1;
	public string sIOCta1;
	public string sIDCta1;
	public string sIOInmo;
	public string sIDInmo;
	public string sIOReCon;
	public string sIDReCon;
	public string sIOProm;
	public string sIOPre;
	public string sIOPar;
	public string sIOSub;
	public string sIDProm;
	public string sIDPre;
	public string sIDPar;
	public string sIDSub;
	public string sIOAlqPro;
	public string sIDAlqPro;
	public string sIODesCos;
	public string sIDDesCos;
	public string sIOZ2;
	public string sIOZ3;
	public string sIOZ4;
	public string sIDZ2;
	public string sIDZ3;
	public string sIOInq;
	public string sIDInq;
	public string sIDZ4;
	public string sIntDen;
	public string sIOGE1;
	public string sIOGE2;
	public string sIOGE3;
	public string sIOGE4;
	public string sIOGE5;
	public string sIDGE1;
	public string sIDGE2;
	public string sIDGE3;
	public string sIDGE4;
	public string sIDGE5;
	public string sIOGP;
	public string sIDGP;
	public string sIOCodG;
	public string sIODesG;
	public string sIDCodG;
	public string sIDDesG;
	public string sIOUCod;
	public string sIDUCod;
	/// <summary>
	/// These two numeric fields are the last columns in both the INSERT column list and the UPDATE
	/// SET list. Any new field should be appended at the same place in both lists.
	/// </summary>
	public long iIOGPT;
	public long iIDGPT;

		//Método para añadir el campo Obra a la tabla
		public static void Construir1(Zalvovex.BasesDatos.BBDD objTransaccion)
		{
			// Both statements start empty and are filled only by the engine branch that matches
			// the connection.
			string stSql = "";
			string stSqlUpdate = "";
			// The connection's SQL helper, used here only to render the literal written for a null
			// string.
			Zalvovex.BasesDatos.SQL objSQL = objTransaccion.SQL;
			try
			{
				// All three branches build the same two statements. The engine checks only decide
				// whether any statement text is built at all.
				if (objTransaccion.IsAccess())
				{
					stSql = "ALTER TABLE INTART ADD IntObrCod CHAR(5)";
					// Sets the new column on every existing row to whatever literal TratarCadena
					// produces for null. There is no WHERE clause, so all rows are touched.
					stSqlUpdate = "UPDATE INTART SET IntObrCod=" + objSQL.TratarCadena(null);
				}
				else
					if (objTransaccion.IsOracle() || objTransaccion.IsOracleMS() || objTransaccion.IsOracleOleDB())
					{
					stSql = "ALTER TABLE INTART ADD IntObrCod CHAR(5)";
					stSqlUpdate = "UPDATE INTART SET IntObrCod=" + objSQL.TratarCadena(null);
					}
					else
						if (objTransaccion.IsSqlServer())
					{
						stSql = "ALTER TABLE INTART ADD IntObrCod CHAR(5)";
						stSqlUpdate = "UPDATE INTART SET IntObrCod=" + objSQL.TratarCadena(null);
					}
				// The ALTER must run before the UPDATE, because the UPDATE names the column that
				// the ALTER adds. If the column already exists, the ALTER raises an error, which
				// is logged and rethrown, and the UPDATE is then never sent.
				objTransaccion.ExecuteNonQuery(stSql);
				objTransaccion.ExecuteNonQuery(stSqlUpdate);
			}
			catch (System.Exception ex)
			{
				// Logs the exception under a fixed message and rethrows it, so the caller still
				// receives the failure.
				BrariTor.Log.LogException(ex, "Error al modificar la tabla INTART");
				throw ex;
			}
		}


		//Método para modificar el campo IntCod de la tabla a 10 digitos
		public static void Construir2(Zalvovex.BasesDatos.BBDD objBBDD)
		{
			Zalvovex.BasesDatos.SQL objSQL = objBBDD.SQL;
			// The array holds a single statement, which the loop executes. This MODIFY with
			// NUMBER(10) is sent whatever engine the connection uses, since this method makes no
			// engine check.
			string[] staSql={"ALTER TABLE INTART MODIFY IntCod NUMBER(10)"};
			try
			{
				foreach (string stSql in staSql)
				{
					objBBDD.ExecuteNonQuery(stSql);
				}

			}
			catch (System.Exception ex)
			{
				// Same handling as Construir1: log under a fixed message, then rethrow to the
				// caller.
				BrariTor.Log.LogException(ex, "Error al modificar la tabla INTART");
				throw ex;
			}
		}
		
		/// <summary>
		/// Writes every field as one new row and returns the value ExecuteNonQuery gives back.
		/// IntCod is taken from iIntCod as supplied and is not generated here.
		/// </summary>
		public static long Insert(IntArt objIntArt, Zalvovex.BasesDatos.BBDD objTransaccion)
		{
			string stSql = "";
			try
			{
				// The VALUES list is positional: each rendered value must sit at the same place as
				// its column in the list above. For example, iIODesCon is the seventh value
				// because IODesCon is the seventh column. Adding a field means adding it at
				// matching positions in both lists and also in Update.
				stSql = "INSERT INTO " +
						"IntArt " +
						"(IntCod, " +
						"IntEmp, " +
						"IntFec, " +
						"IOObrCod, " +
						"IOTPreCod, " +
						"IOCapCod, " +
						"IODesCon, " +
						"IODesCod, " +
						"IDObrCod, " +
						"IDTPreCod, " +
						"IDCapCod, " +
						"IDDesCon, " +
						"IDDesCod, " +
						"IntPmC, " +
						"IOAD1, " +
						"IOAD2, " +
						"IOAD3, " +
						"IOAD4, " +
						"IDAD1, " +
						"IDAD2, " +
						"IDAD3, " +
						"IDAD4, " +
						"IOCosto, " +
						"IDCosto, " +
						"IOZ1, " +
						"IDZ1, " +
						"IOCta1, " +
						"IDCta1, " +
						"IOInmo, " +
						"IDInmo, " +
						"IOReCon, " +
						"IDReCon, " +
						"IOProm, " +
						"IOPre, " +
						"IOPar, " +
						"IOSub, " +
						"IDProm, " +
						"IDPre, " +
						"IDPar, " +
						"IDSub, " +
						"IOAlqPro, " +
						"IDAlqPro, " +
						"IODesCos, " +
						"IDDesCos, " +
						"IOZ2, " +
						"IOZ3, " +
						"IOZ4, " +
						"IDZ2, " +
						"IDZ3, " +
						"IOInq, " +
						"IDInq, " +
						"IDZ4, " +
						"IntDen, " +
						"IOGE1, " +
						"IOGE2, " +
						"IOGE3, " +
						"IOGE4, " +
						"IOGE5, " +
						"IDGE1, " +
						"IDGE2, " +
						"IDGE3, " +
						"IDGE4, " +
						"IDGE5, " +
						"IOGP, " +
						"IDGP, " +
						"IOCodG, " +
						"IODesG, " +
						"IDCodG, " +
						"IDDesG, " +
						"IOUCod, " +
						"IDUCod, " +
						"IOGPT, " +
						"IDGPT) " +
						"VALUES (" + objTransaccion.SQL.TratarNumeroNonQuery(objIntArt.iIntCod) + 
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIntEmp) + 
						", " + objTransaccion.SQL.TratarFecha(objIntArt.objDateTimeIntFec) + 
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIOObrCod) +
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIOTPreCod) +
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIOCapCod) +
						", " + objTransaccion.SQL.TratarNumeroNonQuery(objIntArt.iIODesCon) +
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIODesCod) +
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIDObrCod) +
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIDTPreCod) +
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIDCapCod) +
						", " + objTransaccion.SQL.TratarNumeroNonQuery(objIntArt.iIDDesCon) +
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIDDesCod) +
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIntPmC) + 
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIOAD1) + 
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIOAD2) + 
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIOAD3) + 
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIOAD4) + 
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIDAD1) + 
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIDAD2) + 
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIDAD3) + 
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIDAD4) +
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIOCosto) +
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIDCosto) +
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIOZ1) +
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIDZ1) +
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIOCta1) +
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIDCta1) +
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIOInmo) +
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIDInmo) +
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIOReCon) +
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIDReCon) +
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIOProm) +
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIOPre) +
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIOPar) +
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIOSub) +
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIDProm) +
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIDPre) +
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIDPar) +
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIDSub) +
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIOAlqPro) +
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIDAlqPro) +
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIODesCos) +
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIDDesCos)+
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIOZ2) +
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIOZ3) +
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIOZ4) +
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIDZ2) +
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIDZ3) +
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIOInq) + 
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIDInq) + 
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIDZ4) + 
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIntDen) + 
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIOGE1) +
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIOGE2) +
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIOGE3) +    
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIOGE4) +   
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIOGE5) +
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIDGE1) + 
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIDGE2) +    
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIDGE3) +    
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIDGE4) +   
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIDGE5) +    
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIOGP) +   
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIDGP) +   
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIOCodG) +   
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIODesG) + 
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIDCodG) +    
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIDDesG) +    
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIOUCod) +    
						", " + objTransaccion.SQL.TratarCadena(objIntArt.sIDUCod) +    
						", " + objTransaccion.SQL.TratarNumeroNonQuery(objIntArt.iIOGPT) +
						", " + objTransaccion.SQL.TratarNumeroNonQuery(objIntArt.iIDGPT) +
						")";
				// If building the text or executing it throws, the return is skipped and control
				// moves to the catch below.
				return objTransaccion.ExecuteNonQuery(stSql);
			}
			catch (System.Exception ex)
			{
				// The whole statement text is logged, values included, so the row that failed can
				// be read from the log.
				BrariTor.Log.LogException(ex,"Parámetros extra: Query = " + stSql);
				throw ex;
			}		}
		
		
		/// <summary>
		/// Rewrites every column except IntCod for the row whose IntCod equals iIntCod, and returns
		/// ExecuteNonQuery's result. The key itself cannot be changed through this method.
		/// </summary>
		public static long Update(IntArt objIntArt, Zalvovex.BasesDatos.BBDD objTransaccion)
		{
			string stSql = "";
			try
			{
				// The SET list must name the same columns as Insert minus IntCod, each with the
				// helper for its type. TratarNumero builds the WHERE condition from the column
				// name and the key value, and its text is appended straight after the word WHERE.
				stSql = "UPDATE IntArt SET " +
						   "IntEmp = "		+ objTransaccion.SQL.TratarCadena(objIntArt.sIntEmp) +
						   ", IntFec = "	+ objTransaccion.SQL.TratarFecha(objIntArt.objDateTimeIntFec) +
						   ", IOObrCod = "	+ objTransaccion.SQL.TratarCadena(objIntArt.sIOObrCod) +
						   ", IOTPreCod = " + objTransaccion.SQL.TratarCadena(objIntArt.sIOTPreCod) +
						   ", IOCapCod = "	+ objTransaccion.SQL.TratarCadena(objIntArt.sIOCapCod) +
						   ", IODesCon = "	+ objTransaccion.SQL.TratarNumeroNonQuery(objIntArt.iIODesCon) +
						   ", IODesCod = "	+ objTransaccion.SQL.TratarCadena(objIntArt.sIODesCod) +
						   ", IDObrCod = "	+ objTransaccion.SQL.TratarCadena(objIntArt.sIDObrCod) +
						   ", IDTPreCod = " + objTransaccion.SQL.TratarCadena(objIntArt.sIDTPreCod) +
						   ", IDCapCod = "	+ objTransaccion.SQL.TratarCadena(objIntArt.sIDCapCod) +
						   ", IDDesCon = "	+ objTransaccion.SQL.TratarNumeroNonQuery(objIntArt.iIDDesCon) +
						   ", IDDesCod = "	+ objTransaccion.SQL.TratarCadena(objIntArt.sIDDesCod) +
						   ", IntPmC = "	+ objTransaccion.SQL.TratarCadena(objIntArt.sIntPmC) +
						   ", IOAD1 = "		+ objTransaccion.SQL.TratarCadena(objIntArt.sIOAD1) +
						   ", IOAD2 = "		+ objTransaccion.SQL.TratarCadena(objIntArt.sIOAD2) +
						   ", IOAD3 = "		+ objTransaccion.SQL.TratarCadena(objIntArt.sIOAD3) +
						   ", IOAD4 = "		+ objTransaccion.SQL.TratarCadena(objIntArt.sIOAD4) +
						   ", IDAD1 = "		+ objTransaccion.SQL.TratarCadena(objIntArt.sIDAD1) +
						   ", IDAD2 = "		+ objTransaccion.SQL.TratarCadena(objIntArt.sIDAD2) +
						   ", IDAD3 = "		+ objTransaccion.SQL.TratarCadena(objIntArt.sIDAD3) +
						   ", IDAD4 = "		+ objTransaccion.SQL.TratarCadena(objIntArt.sIDAD4) +
						   ", IOCosto = "	+ objTransaccion.SQL.TratarCadena(objIntArt.sIOCosto) +
						   ", IDCosto = "	+ objTransaccion.SQL.TratarCadena(objIntArt.sIDCosto) +
						   ", IOZ1 = "		+ objTransaccion.SQL.TratarCadena(objIntArt.sIOZ1) +
						   ", IDZ1 = "		+ objTransaccion.SQL.TratarCadena(objIntArt.sIDZ1) +
						   ", IOCta1 = "	+ objTransaccion.SQL.TratarCadena(objIntArt.sIOCta1) +
						   ", IDCta1 = "	+ objTransaccion.SQL.TratarCadena(objIntArt.sIDCta1) +
						   ", IOInmo = "	+ objTransaccion.SQL.TratarCadena(objIntArt.sIOInmo) +
						   ", IDInmo = "	+ objTransaccion.SQL.TratarCadena(objIntArt.sIDInmo) +
						   ", IOReCon = "	+ objTransaccion.SQL.TratarCadena(objIntArt.sIOReCon) +
						   ", IDReCon = "	+ objTransaccion.SQL.TratarCadena(objIntArt.sIDReCon) +
						   ", IOProm = "	+ objTransaccion.SQL.TratarCadena(objIntArt.sIOProm) +
						   ", IOPre = "		+ objTransaccion.SQL.TratarCadena(objIntArt.sIOPre) +
						   ", IOPar = "		+ objTransaccion.SQL.TratarCadena(objIntArt.sIOPar) +
						   ", IOSub = "		+ objTransaccion.SQL.TratarCadena(objIntArt.sIOSub) +
						   ", IDProm = "	+ objTransaccion.SQL.TratarCadena(objIntArt.sIDProm) +
						   ", IDPre = "		+ objTransaccion.SQL.TratarCadena(objIntArt.sIDPre) +
						   ", IDPar = "		+ objTransaccion.SQL.TratarCadena(objIntArt.sIDPar) +
						   ", IDSub = "		+ objTransaccion.SQL.TratarCadena(objIntArt.sIDSub) +
						   ", IOAlqPro = "	+ objTransaccion.SQL.TratarCadena(objIntArt.sIOAlqPro) +
						   ", IDAlqPro = "	+ objTransaccion.SQL.TratarCadena(objIntArt.sIDAlqPro) +
						   ", IODesCos = "	+ objTransaccion.SQL.TratarCadena(objIntArt.sIODesCos) +
						   ", IDDesCos = "	+ objTransaccion.SQL.TratarCadena(objIntArt.sIDDesCos) +
						   ", IOZ2 = "		+ objTransaccion.SQL.TratarCadena(objIntArt.sIOZ2) +
						   ", IOZ3 = "		+ objTransaccion.SQL.TratarCadena(objIntArt.sIOZ3) +
						   ", IOZ4 = "		+ objTransaccion.SQL.TratarCadena(objIntArt.sIOZ4) +
						   ", IDZ2 = "		+ objTransaccion.SQL.TratarCadena(objIntArt.sIDZ2) +
						   ", IDZ3 = "		+ objTransaccion.SQL.TratarCadena(objIntArt.sIDZ3) +
						   ", IOInq = "		+ objTransaccion.SQL.TratarCadena(objIntArt.sIOInq) +
						   ", IDInq = "		+ objTransaccion.SQL.TratarCadena(objIntArt.sIDInq) +
						   ", IDZ4 = "		+ objTransaccion.SQL.TratarCadena(objIntArt.sIDZ4) +
						   ", IntDen = "	+ objTransaccion.SQL.TratarCadena(objIntArt.sIntDen) +
						   ", IOGE1 = "		+ objTransaccion.SQL.TratarCadena(objIntArt.sIOGE1) +
						   ", IOGE2 = "		+ objTransaccion.SQL.TratarCadena(objIntArt.sIOGE2) +
						   ", IOGE3 = "		+ objTransaccion.SQL.TratarCadena(objIntArt.sIOGE3) +
						   ", IOGE4 = "		+ objTransaccion.SQL.TratarCadena(objIntArt.sIOGE4) +
						   ", IOGE5 = "		+ objTransaccion.SQL.TratarCadena(objIntArt.sIOGE5) +
						   ", IDGE1 = "		+ objTransaccion.SQL.TratarCadena(objIntArt.sIDGE1) +
						   ", IDGE2 = "		+ objTransaccion.SQL.TratarCadena(objIntArt.sIDGE2) +
						   ", IDGE3 = "		+ objTransaccion.SQL.TratarCadena(objIntArt.sIDGE3) +
						   ", IDGE4 = "		+ objTransaccion.SQL.TratarCadena(objIntArt.sIDGE4) +
						   ", IDGE5 = "		+ objTransaccion.SQL.TratarCadena(objIntArt.sIDGE5) +
						   ", IOGP = "		+ objTransaccion.SQL.TratarCadena(objIntArt.sIOGP) +
				   			", IDGP = "		+ objTransaccion.SQL.TratarCadena(objIntArt.sIDGP) +
   			   			    ", IOCodG = "	+ objTransaccion.SQL.TratarCadena(objIntArt.sIOCodG) +
							", IODesG = "	+ objTransaccion.SQL.TratarCadena(objIntArt.sIODesG) +
							", IDCodG = "	+ objTransaccion.SQL.TratarCadena(objIntArt.sIDCodG) +
							", IDDesG = "	+ objTransaccion.SQL.TratarCadena(objIntArt.sIDDesG) +
							", IOUCod = "	+ objTransaccion.SQL.TratarCadena(objIntArt.sIOUCod) +
							", IDUCod = "	+ objTransaccion.SQL.TratarCadena(objIntArt.sIDUCod) +
							", IOGPT = "	+ objTransaccion.SQL.TratarNumeroNonQuery(objIntArt.iIOGPT) +
							", IDGPT = "	+ objTransaccion.SQL.TratarNumeroNonQuery(objIntArt.iIDGPT) +
						" WHERE" + 
						objTransaccion.SQL.TratarNumero("IntCod", objIntArt.iIntCod);
				// The statement is sent as one string, so either all SET columns are written for
				// the matching row or the call throws.
				return (objTransaccion.ExecuteNonQuery(stSql));
			}
			catch (System.Exception ex)
			{
				// On failure the complete UPDATE text is logged before the exception is rethrown.
				BrariTor.Log.LogException(ex, "Parámetros extra: Query = " + stSql);
				throw ex;
			}
	}
		

		/// <summary>
		/// Removes the rows whose IntCod equals the given code and returns nothing. A code with no
		/// matching row removes nothing, and a DELETE that matches nothing does not raise an error
		/// in SQL.
		/// </summary>
		public static void Delete(long iCodigoIntercambio, Zalvovex.BasesDatos.BBDD objTransaccion)
		{
			string stSql = "";
			try
			{
				// The condition is built by TratarNumero, in the same way Update and the lookups
				// build theirs.
				stSql = "DELETE FROM IntArt WHERE" + 
					objTransaccion.SQL.TratarNumero("IntCod", iCodigoIntercambio);
				objTransaccion.ExecuteNonQuery(stSql);
			}
			catch (System.Exception ex)
			{
				// Logs the DELETE text before rethrowing, as Insert and Update do.
				BrariTor.Log.LogException(ex, "Parámetros extra: Query = " + stSql);
				throw ex;
			}
		}

		/// <summary>
		/// Counts the rows with the given code, so the result is true for one or more matches and
		/// false for none. For example, a count of 1 gives true and a count of 0 gives false.
		/// Unlike the writing methods, this has no catch, so errors reach the caller without being
		/// logged here.
		/// </summary>
		public static bool Existe( long iContador, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			string stSql = "SELECT COUNT(*) " +
							"FROM IntArt " +
							"WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
			return (objBBDD.ExecuteInt64(stSql) > 0);
		}

		/// <summary>
		/// Returns the highest IntCod in the table. Over an empty table, MAX yields SQL NULL, so
		/// the value returned then depends on how ExecuteInt64 treats a null.
		/// </summary>
		public static long UltimoCodigo(Zalvovex.BasesDatos.BBDD objTransaccion) 
		{
			string stSql = "SELECT MAX(IntCod) " +
				"FROM IntArt";
			return (objTransaccion.ExecuteInt64(stSql));
		}
		
		/// <summary>
		/// Reads IntEmp for the given code. When no row matches, what comes back is decided by
		/// ExecuteString.
		/// </summary>
		public static string  Empresa( long iContador, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			string stSql = "SELECT IntEmp " +
				"FROM IntArt " +
				"WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
			return (objBBDD.ExecuteString(stSql));
		}
		
		/// <summary>
		/// Reads IntFec for the given code through ExecuteDateTime, which also decides the result
		/// when no row matches. Like Existe and Empresa, it has no catch or logging of its own.
		/// </summary>
		public static System.DateTime  Fecha( long iContador, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			string stSql = "SELECT IntFec " +
				"FROM IntArt " +
				"WHERE" + objBBDD.SQL.TratarNumero("IntCod", iContador);
			return (objBBDD.ExecuteDateTime(stSql));
		}
	}
}
