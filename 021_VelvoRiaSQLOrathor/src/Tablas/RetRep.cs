/*
 * Stores and maintains retention records in table RETREP, each row addressed by company code,
 * number, series and date, which together form the primary key and also a foreign key to FACREP.
 * Every method builds its SQL text by joining values formatted through the SQL helpers of the BBDD
 * object the caller passes in, then runs it on that object. Insert and Update write the tax
 * amounts and leave the accounting exercise and entry columns as a blank or zero. SetEjeAsiIva and
 * SetEjeAsiIRPF fill those columns later, Contabilizado checks them, and GetSerie and SetSerie
 * read and write the three electronic-series columns. Because of the foreign key, FACREP must
 * exist before Construir runs, and the database will refuse an Insert whose key has no FACREP row.
 */
using System;
using System.Data ;
using BrariTor;
using Zalvovex.BasesDatos;
namespace VelvoRia.SQLOrathor.Tablas
{
	public class RetRep
	{
		/// <summary>
		/// Crea la tabla correspondiente RETREP
		/// </summary>
		/// <param name="objTransaccion"></param>
		public static void Construir(BBDD objTransaccion)
		{
			// A failure while creating the table is logged with the table name and then rethrown,
			// so the caller still sees the error.
			try
			{
				// This is an array with one statement, and the loop below runs its entries in
				// order, so more DDL can be appended after it. The primary key column order
				// (EMIBCOD, RRNro, RRSer, RRFec) matches the four conditions used by every WHERE
				// clause in this class. Each Number(11,2) amount holds at most 999,999,999.99, and
				// RRCPorIVA, RRCRetIVABC and RRCRetIVASer each hold a single digit.
				string[] sSQL = {"Create table RetRep " +
									"(EMIBCOD	        Char(10) not null, " +
									"RRNro		        Char(15) not null, " +
									"RRSer 		        Char(5) not null, " +
									"RRFec		        Date not null, " +
									"	RRTIp		        Char(1), " +
									"RRCli		        Number(5), " +
									"RRNom		        Char(50), " +
									"RRNIf		        Char(15), " +
									"RRSusTrib 	        Char(2), " +
									"RRDevIva 	        Char(1), " +
									"RRTipoCl 	        Char(2), " +
									"RRCodTC 	        Char(2), " +
									"RRFecReg 	        Date, " +
									"RRNroComp 	        Number(10), " +
									"RRCVEstNro	        Char(3), " +
									"RRCVPENro 	        Char(3), " +
									"RRCVSec	        Char(7), " +
									"RRBICero 	        Number(11,2), " +
									"RRIVAPres 	        Char(1), " +
									"RRBIGIVA	        Number(11,2), " +
									"RRCPorIVA	        Number(1), " +
									"RRMontoIVa	        Number(11,2), " +
									"RRMonIVABC	        Number(11,2), " +
									"RRCRetIVABC        Number(1), " +
									"RRMRetIVABC        Number(11,2), " +
									"RRMonIVASer        Number(11,2), " +
									"RRCRetIVASer       Number(1), " +
									"RRMRetIVASer       Number(11,2), " +
									"RRRetPres          Char(1), " +
									"RRConcRetIR        Char(3), " +
									"RRRentaBI          Number(11,2), " +
									"RRRentaPor	        Number(5), " +
									"RRRentaMon	        Number(11,2), " +
									"RRFechaImpresion   Date, " +
									"RREjeRIVA	        Char(2), " +
									"RRAsiRIVA	        Number(10), " +
									"RREjeRIRPF	        Char(2), " +
									"RRAsiRIRPF	        Number(10), " +
									"RRRentaEst         Char(3), " +
									"RRCompModEst       Char(3), " +
									"RRInformarSRI	    Char(1), " +
									"CONSTRAINT PK_RetRep PRIMARY KEY (EMIBCOD,RRNro,RRSer,RRFec), " +
									"CONSTRAINT FK_RetRep_FacRep FOREIGN KEY (EMIBCOD,RRNro,RRser,RRFec) REFERENCES FACREP (EMIBCOD,FRNro,FRSer,FRFec))" };
				foreach(string strSQL in sSQL)
				{
					objTransaccion.ExecuteNonQuery(strSQL);
				}
			}
			catch(Exception objException)
			{
				// The message names the table so the log shows which creation step failed.
				Log.LogException(objException, new string[]{"Error al crear la tabla RETREP"});
				throw objException;
			}
		}
		/// <summary>
		/// Inserta el registro en la tabla
		/// </summary>
		public static long Insert(long iCliente, string sNombre, string sNumero, DateTime objFecha, string sNif, string sTipoCliente, string sIdTipoCliente, DateTime objFechaRegistro, long iNumCompEmitidos, decimal dBaseImpTarifa0, decimal dBaseImpGravadaIva, long iPorcIva, decimal dMontoIva, decimal dBaseImpBienes, long iPorcRetIvaBienes, decimal dMontoRetIvaBienes, decimal dBaseImpServ, long iPorcRetIvaServ, decimal dMontoRetIvaServ, decimal dBaseImpIRTF, long iPorcRetIRTF, decimal dMontoRetIRTF, string sEmpresa, DateTime objFechaImpresion, string sSerie, string informarSRI, BBDD objTransaccion)
		{
			// Starting as an empty string lets the catch block log something even when building
			// the query throws before sSQL is assigned.
			string sSQL = "";
			long lNroReg;
			try
			{
				// The column list and the VALUES list are matched by position, with 32 entries
				// each, so a column added on one side must be added at the same place on the
				// other. Columns left out of this list, such as RRTIp, RRSusTrib, RRConcRetIR,
				// RRCVEstNro, RRCVPENro and RRCVSec, get whatever the database supplies. SetSerie
				// and SetEjeAsiIva set the CV columns later.
				sSQL = "INSERT " +
					"INTO RETREP " +
					"( RRCli, RRNom, RRNro, RRFec, RRNif, RRTipoCl, RRCodTC, RRFecREg, RRNroComp, RRIVAPres, RRBICero, RRBIGIVA, RRCPorIVA, RRMontoIVA, RRMonIVABC, RRCretIVABC, RRMRetIVABC, RRMonIVASer, RRCRetIVASer, RRMRetIVASer, RRRetPres, RRRentaBI, RRRentaPor, RRRentaMon, " +
					" EMIBCOD, RRFechaImpresion, RRSer, RREjeRIVA, RRAsiRIVA, RREjeRIRPF, RRAsiRIRPF, RRINFORMARSRI)" +
					" VALUES(" +
						                   objTransaccion.SQL.TratarNumero(iCliente) + ","
						                 + objTransaccion.SQL.TratarCadena(sNombre) + ","
						                 + objTransaccion.SQL.TratarCadena(sNumero) + ","
						                 + objTransaccion.SQL.TratarFecha(objFecha) + ","
						                 + objTransaccion.SQL.TratarCadena(sNif) + ","
						                 + objTransaccion.SQL.TratarCadena(sTipoCliente) + ","
						                 + objTransaccion.SQL.TratarCadena(sIdTipoCliente) + ","
						                 + objTransaccion.SQL.TratarFecha(objFechaRegistro) + ","
						                 + objTransaccion.SQL.TratarNumero(iNumCompEmitidos) + ","
						                 + objTransaccion.SQL.TratarCadena(" ") + ","
						                 + objTransaccion.SQL.TratarCadena(dBaseImpTarifa0) + ","
						                 + objTransaccion.SQL.TratarCadena(dBaseImpGravadaIva) + ","
						                 + objTransaccion.SQL.TratarNumero(iPorcIva) + ","
						                 + objTransaccion.SQL.TratarCadena(dMontoIva) + ","
						                 + objTransaccion.SQL.TratarCadena(dBaseImpBienes) + ","
						                 + objTransaccion.SQL.TratarNumero(iPorcRetIvaBienes) + ","
						                 + objTransaccion.SQL.TratarCadena(dMontoRetIvaBienes) + ","
						                 + objTransaccion.SQL.TratarCadena(dBaseImpServ) + ","
						                 + objTransaccion.SQL.TratarNumero(iPorcRetIvaServ) + ","
						                 + objTransaccion.SQL.TratarCadena(dMontoRetIvaServ) + ","
						                 + objTransaccion.SQL.TratarCadena(" ") + ","
						                 + objTransaccion.SQL.TratarCadena(dBaseImpIRTF) + ","
						                 + objTransaccion.SQL.TratarNumero(iPorcRetIRTF) + ","
						                 + objTransaccion.SQL.TratarCadena(dMontoRetIRTF) + ","
						                 + objTransaccion.SQL.TratarCadena(sEmpresa) + ","
						                 + objTransaccion.SQL.TratarFecha(objFechaImpresion) + ","
						                 + objTransaccion.SQL.TratarCadena(sSerie) + ","
					                     + objTransaccion.SQL.TratarCadena(" ") + "," // ejercicio de retencion de iva
					                     + objTransaccion.SQL.TratarNumero(0) + ","//asiento de retencion de iva
					                     + objTransaccion.SQL.TratarCadena(" ") + "," //ejercicio de retencion de rpf
					                     + objTransaccion.SQL.TratarNumero(0) + ", " + //asiento de retencion de rpf
					                     objTransaccion.SQL.TratarCadena(informarSRI) + 
						                 ")";
				// The value returned by ExecuteNonQuery is passed back unchanged to the caller.
				lNroReg = objTransaccion.ExecuteNonQuery(sSQL);
			}
			catch(Exception objException)
			{
				// The full query text goes into the log, so a failed statement can be rebuilt from
				// the log entry alone.
				Log.LogException(objException, new string[]{"Parámetros extra: Query = "+ sSQL});
				throw objException;
			}
			return (lNroReg);
		}
		/// <summary>
		/// Actualiza el registro de la tabla
		/// </summary>
		public static long Update(long iCliente, string sNombre, string sNumero, DateTime objFecha, string sNif, string sTipoCliente, string sIdTipoCliente, DateTime objFechaRegistro, long iNumCompEmitidos, decimal dBaseImpTarifa0, decimal dBaseImpGravadaIva, long iPorcIva, decimal dMontoIva, decimal dBaseImpBienes, long iPorcRetIvaBienes, decimal dMontoRetIvaBienes, decimal dBaseImpServ, long iPorcRetIvaServ, decimal dMontoRetIvaServ, decimal dBaseImpIRTF, long iPorcRetIRTF, decimal dMontoRetIRTF, string sEmpresa, DateTime objFechaImpresion, string sSerie, string informarSRI, BBDD objTransaccion)
		{
			string sSQL = "";
			long lNroReg;
			try
			{
				// The four key values appear only in the WHERE clause, so this method cannot move
				// a row to a new key; that needs Delete followed by Insert. The SET list also puts
				// RREjeRIVA, RRAsiRIVA, RREjeRIRPF and RRAsiRIRPF back to blank and zero. Calling
				// Update after SetEjeAsiIva or SetEjeAsiIRPF therefore erases the posted exercise
				// and entry. The CV series columns are not in the list, so values stored by
				// SetSerie survive an update.
				sSQL = "UPDATE RETREP " +
					   "SET RRCli" 	 + " = " + objTransaccion.SQL.TratarNumero(iCliente) + ", " +
						   "RRNom" 	 + " = " + objTransaccion.SQL.TratarCadena(sNombre) + ", " +
						   "RRNif" 	 + " = " + objTransaccion.SQL.TratarCadena(sNif) + ", " +
						   "RRTipoCl" 	 + " = " + objTransaccion.SQL.TratarCadena(sTipoCliente) + ", " +
						   "RRCodTC" 	 + " = " + objTransaccion.SQL.TratarCadena(sIdTipoCliente) + ", " +
						   "RRFecREg" 	 + " = " + objTransaccion.SQL.TratarFecha(objFechaRegistro) + ", " +
						   "RRNroComp" 	 + " = " + objTransaccion.SQL.TratarNumero(iNumCompEmitidos) + ", " +
						   "RRIVAPres" 	 + " = " + objTransaccion.SQL.TratarCadena(" ") + ", " +
						   "RRBICero" 	 + " = " + objTransaccion.SQL.TratarCadena(dBaseImpTarifa0) + ", " +
						   "RRBIGIVA" 	 + " = " + objTransaccion.SQL.TratarCadena(dBaseImpGravadaIva) + ", " +
						   "RRCPorIVA" 	 + " = " + objTransaccion.SQL.TratarNumero(iPorcIva) + ", " +
						   "RRMontoIVA" 	 + " = " + objTransaccion.SQL.TratarCadena(dMontoIva) + ", " +
						   "RRMonIVABC" 	 + " = " + objTransaccion.SQL.TratarCadena(dBaseImpBienes) + ", " +
						   "RRCretIVABC" 	 + " = " + objTransaccion.SQL.TratarNumero(iPorcRetIvaBienes) + ", " +
						   "RRMRetIVABC" 	 + " = " + objTransaccion.SQL.TratarCadena(dMontoRetIvaBienes) + ", " +
						   "RRMonIVASer" 	 + " = " + objTransaccion.SQL.TratarCadena(dBaseImpServ) + ", " +
						   "RRCRetIVASer" 	 + " = " + objTransaccion.SQL.TratarNumero(iPorcRetIvaServ) + ", " +
						   "RRMRetIVASer" 	 + " = " + objTransaccion.SQL.TratarCadena(dMontoRetIvaServ) + ", " +
						   "RRRetPres" 	 + " = " + objTransaccion.SQL.TratarCadena(" ") + ", " +
						   "RRRentaBI" 	 + " = " + objTransaccion.SQL.TratarCadena(dBaseImpIRTF) + ", " +
						   "RRRentaPor" 	 + " = " + objTransaccion.SQL.TratarNumero(iPorcRetIRTF) + ", " +
						   "RRRentaMon" 	 + " = " + objTransaccion.SQL.TratarCadena(dMontoRetIRTF) + ", " +
						   "RRFechaImpresion" + " = " + objTransaccion.SQL.TratarFecha(objFechaImpresion) + ", " +
						   "RREjeRIVA" 	 + " = " + objTransaccion.SQL.TratarCadena(" ") + ",  " +
						   "RRAsiRIVA" 	 + " = " + objTransaccion.SQL.TratarNumero(0) + ", " +
						   "RREjeRIRPF" 	 + " = " + objTransaccion.SQL.TratarCadena(" ") + ", " +
						   "RRAsiRIRPF" 	 + " = " + objTransaccion.SQL.TratarNumero(0) + ", " +
						   "RRINFORMARSRI" + " = " + objTransaccion.SQL.TratarCadena(informarSRI) +
					       " WHERE " + objTransaccion.SQL.TratarCadena("EMIBCOD", sEmpresa) + " AND " +
						               objTransaccion.SQL.TratarCadena("RRNRO", sNumero) + " AND " +
						               objTransaccion.SQL.TratarCadena("RRSER", sSerie) + " AND " +
								       objTransaccion.SQL.TratarFecha("RRFEC", objFecha);
				// If no row matches the four key values, nothing is updated and no exception comes
				// from the WHERE clause itself. The count from ExecuteNonQuery is what tells the
				// caller this happened.
				lNroReg = objTransaccion.ExecuteNonQuery(sSQL);
			}
			catch(Exception objException)
			{
				Log.LogException(objException, new string[]{"Parámetros extra: Query = "+ sSQL});
				throw objException;
			}
			return (lNroReg);
		}		

		/// <summary>
		/// Borra el registro en la tabla
		/// </summary>
		public static long Delete(string sEmpresa, string sNumero, string sOrden, DateTime objFecha, BBDD objTransaccion)
		{
			string sSQL = "";
			long lNroReg;
			try
			{
				// sOrden fills the series column RRSER. The foreign key points from RETREP to
				// FACREP, so a retention row has to be deleted before its FACREP row can go.
				sSQL = "DELETE " +  "FROM RETREP " +
					"WHERE " + objTransaccion.SQL.TratarCadena("EMIBCOD", sEmpresa) + " AND " +
							   objTransaccion.SQL.TratarCadena("RRNRO", sNumero) + " AND " +
							   objTransaccion.SQL.TratarCadena("RRSER", sOrden) + " AND " +
							   objTransaccion.SQL.TratarFecha("RRFEC", objFecha);
				lNroReg = objTransaccion.ExecuteNonQuery(sSQL);
			}
			catch(Exception objException)
			{
				Log.LogException(objException, new string[]{"Parámetros extra: Query = "+ sSQL});
				throw objException;
			}
			return (lNroReg);
		}
		/// <summary>
		/// Comprueba si existe el registro en la tabla
		/// </summary>
		public static bool Existe(string sEmpresa, string sNumero, string sOrden,  DateTime objFecha, BBDD objTransaccion)
		{
			// Here the argument order is number and then series (sNumero, sOrden), the same as
			// Delete and Contabilizado. GetSerie, SetSerie and the other series methods take
			// series first, so callers must not swap the two strings.
			string sSQL =   "SELECT COUNT(*) " +
							"FROM RetRep " + 
							"WHERE " +  objTransaccion.SQL.TratarCadena("EMIBCOD", sEmpresa) + " AND " +
										objTransaccion.SQL.TratarCadena("RRNRO", sNumero) + " AND " +
										objTransaccion.SQL.TratarCadena("RRSER", sOrden) + " AND " +
										objTransaccion.SQL.TratarFecha("RRFEC", objFecha);
			// There is no try/catch here, so a database error reaches the caller without the
			// logging the write methods add. Any count above zero means the keyed row exists, and
			// since the key is the primary key the count is at most 1.
			if(objTransaccion.ExecuteInt64(sSQL)>0)
				return true;
			return false;
		}
		/// <summary>
		/// Consulta los valores de la serie electrónica
		/// </summary>
		public static DataTable GetSerie(string sEmpresa, string sSerie, string sNroFac, DateTime dFechaFac, BBDD objBBDD)
		{
			// When no row matches, the returned table has the four columns and zero rows, so
			// callers must check its row count before reading values.
			DataTable dt = new DataTable();
			string sSQL = "SELECT RRCodTC, RRCVEstNro, RRCVPENro, RRCVSec " +
						  "FROM RetRep " +
						  "WHERE " + objBBDD.SQL.TratarCadena("EMIBCOD", sEmpresa) + " AND " +
						  objBBDD.SQL.TratarCadena("RRSER", sSerie) + " AND " +
						  objBBDD.SQL.TratarCadena("RRNRO", sNroFac) + " AND " +
						  objBBDD.SQL.TratarFecha("RRFEC", dFechaFac);
			objBBDD.CargarDataTable(dt, sSQL);
			return (dt);
		}
		/// <summary>
		/// Establece los valores de la serie electrónica
		/// </summary>
		public static bool SetSerie(string sEmpresa, string sSerie, string sNroFac, DateTime dFechaFac, string nuevaSerie, string nuevoNro, string nuevaSec, BBDD objBBDD)
		{
			// This is the only method that writes RRCVEstNro and RRCVSec. It also writes
			// RRCVPENro, which SetEjeAsiIva overwrites as well, so whichever of the two runs last
			// decides that column.
			string sSQL = "UPDATE RETREP SET " + 
						"RRCVEstNro = "	+ objBBDD.SQL.TratarCadena(nuevaSerie)	+ ", " +
						"RRCVPENro = "	+ objBBDD.SQL.TratarCadena(nuevoNro)	+ ", " +
						"RRCVSec = "	+ objBBDD.SQL.TratarCadena(nuevaSec)	+ " " +
						"WHERE " + objBBDD.SQL.TratarCadena("EMIBCOD", sEmpresa) + " AND " +
						objBBDD.SQL.TratarCadena("RRSER", sSerie) + " AND " +
						objBBDD.SQL.TratarCadena("RRNRO", sNroFac) + " AND " +
						objBBDD.SQL.TratarFecha("RRFEC", dFechaFac);
			// The method returns true only when at least one row was updated, which means false
			// signals that no row has this key.
			if (objBBDD.ExecuteNonQuery(sSQL) > 0)
				return (true);
			else
				return (false);
		}
		/// <summary>
		/// Adds the retention on goods and the retention on services for one row; for example 12.00
		/// and 30.00 give 42.00. Under standard SQL arithmetic, a NULL in either column makes the
		/// whole sum NULL.
		/// </summary>
		public static decimal GetMontoRetencionIva(string sEmpresa, string sSerie, string sNroFac, DateTime dFechaFac, BBDD objBBDD)
		{
			string sSQL = "SELECT RRMRetIVABC + RRMRetIVASer FROM RetRep " +
				"WHERE " + objBBDD.SQL.TratarCadena("EMIBCOD", sEmpresa) + " AND " +
				objBBDD.SQL.TratarCadena("RRSER", sSerie) + " AND " +
				objBBDD.SQL.TratarCadena("RRNRO", sNroFac) + " AND " +
				objBBDD.SQL.TratarFecha("RRFEC", dFechaFac);
			return (objBBDD.ExecuteDecimal(sSQL));			
		}
		/// <summary>
		/// The row only qualifies when the base, the percentage and the amount are all non-zero.
		/// Otherwise the query returns no row, and the result depends on how ExecuteDecimal treats
		/// an empty result.
		/// </summary>
		public static decimal GetMontoRetencionIRPF(string sEmpresa, string sSerie, string sNroFac, DateTime dFechaFac, BBDD objBBDD)
		{
			string sSQL = "SELECT RRRentaMon FROM RetRep " +
				"WHERE " + objBBDD.SQL.TratarCadena("EMIBCOD", sEmpresa) + " AND " +
				objBBDD.SQL.TratarCadena("RRSER", sSerie) + " AND " +
				objBBDD.SQL.TratarCadena("RRNRO", sNroFac) + " AND " +
				objBBDD.SQL.TratarFecha("RRFEC", dFechaFac) + " AND RRRentaBI <> 0 " +
				" AND RRRentaPor <> 0 " + " AND RRRentaMon <> 0";
			return (objBBDD.ExecuteDecimal(sSQL));			
		}

		/// <summary>
		/// Establece el ejercicio y el asiento de la retención de IVA
		/// </summary>
		public static bool SetEjeAsiIva(string sEmpresa, string sSerie, string sNroFac, DateTime dFechaFac, string sEjercicio, long iNroAsiento, string sPtoEmision, BBDD objTransaccion)
		{
			// Records the exercise and entry number of the IVA retention posting. It also stores
			// sPtoEmision in RRCVPENro, replacing any value SetSerie put there.
			string sSQL = "UPDATE RETREP SET " + 
				"RrEjeRIva = "	+ objTransaccion.SQL.TratarCadena(sEjercicio)	+ ", " +
				"RrAsiRIva = "	+ objTransaccion.SQL.TratarNumero(iNroAsiento)	+ ", " +
				"RrCVPENro = "	+ objTransaccion.SQL.TratarCadena(sPtoEmision)	+ " " +
				"WHERE " + objTransaccion.SQL.TratarCadena("EMIBCOD", sEmpresa) + " AND " +
				objTransaccion.SQL.TratarCadena("RRSER", sSerie) + " AND " +
				objTransaccion.SQL.TratarCadena("RRNRO", sNroFac) + " AND " +
				objTransaccion.SQL.TratarFecha("RRFEC", dFechaFac);
			// A return of false means no row matched the key, so nothing was recorded.
			if (objTransaccion.ExecuteNonQuery(sSQL) > 0)
				return (true);
			else
				return (false);
		}

		/// <summary>
		/// Records the exercise and entry number of the IRPF posting, following the same pattern as
		/// SetEjeAsiIva but without touching any series column.
		/// </summary>
		public static bool SetEjeAsiIRPF(string sEmpresa, string sSerie, string sNroFac, DateTime dFechaFac, string sEjercicio, long iNroAsiento, BBDD objTransaccion)
		{
			string sSQL = "UPDATE RETREP SET " + 
				"RrEjeRIRPF  = "	+ objTransaccion.SQL.TratarCadena(sEjercicio)	+ ", " +
				"RrAsiRIRPF  = "	+ objTransaccion.SQL.TratarNumero(iNroAsiento)	+ " " +
				"WHERE " + objTransaccion.SQL.TratarCadena("EMIBCOD", sEmpresa) + " AND " +
				objTransaccion.SQL.TratarCadena("RRSER", sSerie) + " AND " +
				objTransaccion.SQL.TratarCadena("RRNRO", sNroFac) + " AND " +
				objTransaccion.SQL.TratarFecha("RRFEC", dFechaFac);
			if (objTransaccion.ExecuteNonQuery(sSQL) > 0)
				return (true);
			else
				return (false);
		}

		/// <summary>
		/// Comprueba si la retención ya ha sido contabilizada
		/// </summary>
		public static bool Contabilizado(string sEmpresa, string sNroFac, string sSerie, DateTime objFecha, BBDD objTransaccion)
		{
			// Counts the keyed row only when the conditions built by NoNuloCaracter on RREJERIVA
			// and NoNuloNumerico on RRASIRIRPF hold as well. So the answer depends on the IVA
			// exercise column and the IRPF entry column, the values written by SetEjeAsiIva and
			// SetEjeAsiIRPF respectively.
			string sSQL =   "SELECT COUNT(*) " +
				"FROM RetRep " + 
				"WHERE " +  objTransaccion.SQL.TratarCadena("EMIBCOD", sEmpresa) + " AND " +
				objTransaccion.SQL.TratarCadena("RRNRO", sNroFac) + " AND " +
				objTransaccion.SQL.TratarCadena("RRSER", sSerie) + " AND " +
				objTransaccion.SQL.TratarFecha("RRFEC", objFecha)  + " AND " +
				objTransaccion.SQL.NoNuloCaracter("RREJERIVA") + " AND " +
				objTransaccion.SQL.NoNuloNumerico("RRASIRIRPF");
			// Any matching count returns true; a missing row and a row whose two checked columns
			// fail both return false.
			if(objTransaccion.ExecuteInt64(sSQL) > 0)
				return true;
			return false;
		}
	}
}
