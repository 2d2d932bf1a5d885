/*
 * Maintains the RETSOP table: static methods create its schema, later add or widen columns, and
 * insert, update, delete and query rows keyed by company code, order number and date. Every
 * statement is built as SQL text, with values formatted by the TratarCadena, TratarNumero and
 * TratarFecha helpers on the BBDD object's SQL member, and run through that same BBDD. Construir
 * creates the table with a key that is also a foreign key to FACSOP, and Construir2 to Construir6
 * change it afterwards. Insert and Update write RCRentaCon and RCFechaImpresion, so Construir2 and
 * Construir3 must have run first. Schema, Insert, Delete and Update failures are logged and
 * rethrown, while the query and Set methods let exceptions pass unlogged.
 */
using System;
using System.Data;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Holds no state: every member is static and takes the BBDD to run against, so the caller
	/// picks the connection or transaction on each call.
	/// </summary>
	public class RetSop
	{
		/// <summary>
		/// Empty constructor; no member needs an instance.
		/// </summary>
		public RetSop()
		{
		}

		/// <summary>
		/// Creates RETSOP with one CREATE TABLE statement. The primary key (EMIBCOD, RCOrden,
		/// RCFec) is also a foreign key to FACSOP's (EMIBCOD, FSOrden, FSFec), so each row belongs
		/// to one FACSOP row and a FACSOP row can have at most one RETSOP row.
		/// </summary>
		public static void Construir(BBDD objTransaccion) 
		{
			object objSQL = objTransaccion.SQL;
			try 
			{
				// Uses Oracle-style types (Number, Date, Char); the tabs and spaces after each
				// name only align the text. RCRentaCon and RCFechaImpresion are not created here
				// because Construir2 and Construir3 add them, and RCIDPR, RCCVSec and the three
				// percentage code columns start narrower than Construir4 to Construir6 leave them.
				string[] sSQLTabla = new string[] {"Create Table RetSop " +
					"(EMIBCOD" + "\t    " + "Char(10) Not Null, " +
					"RCOrden" + "\t    " + "Number(10) Not Null, " +
					"RCFec" + "\t        " + "Date Not Null, " +
					"RCPro" + "\t        " + "Number(5), " +
					"RCNro" + "\t        " + "Char(15), " +
					"RCSusTrib" + "\t    " + "Char(2), " +
					"RCDevIva" + "\t    " + "Char(1), " +
					"RCTipoPR" + "\t    " + "Char(2), " +
					"RCIDPR" + "\t        " + "Char(10), " +
					"RCCodTC" + "\t    " + "Char(2), " +
					"RCFecReg" + "\t    " + "Date, " +
					"RCCVEstNro" + "\t    " + "Char(3), " +
					"RCCVPENro" + "\t    " + "Char(3), " +
					"RCCVSec" + "\t    " + "Char(7), " +
					"RCCVFec" + "\t    " + "Date, " +
					"RCCVAut" + "\t    " + "Char(10), " +
					"RCCVFCad" + "\t    " + "Char(7), " +
					"RCBICero" + "\t    " + "Number(11,2), " +
					"RCBIGIVA" + "\t    " + "Number(11,2), " +
					"RCCPorIVA" + "\t    " + "Number(1), " +
					"RCMontoIVa     " + "Number(11,2), " +
					"RCMonIVABC     " + "Number(11,2), " +
					"RCCRetIVABC    " + "Number(1), " +
					"RCMRetIVABC    " + "Number(11,2), " +
					"RCMonIVASer    " + "Number(11,2), " +
					"RCCRetIVASer   " + "Number(1), " +
					"RCRentaBI" + "\t    " + "Number(11,2), " +
					"RCRentaPor     " + "Number(5), " +
					"RCRentaMon     " + "Number(11,2), " +
					"RCRentaNroRet  " + "Char(3), " +
					"RCRentaSec" + "\t    " + "Char(7), " +
					"RCCompRetAut   " + "Char(10), " +
					"RCCompRetFE    " + "Date, " +
					"RCCompModTipo  " + "Char(2), " +
					"RCCompModNro   " + "Char(3), " +
					"RCCompModSec   " + "Char(7), " +
					"RCCompModAut   " + "Char(7), " +
					"RCFechaAnulac  " + "Date, " +
					"RCFechaEmision " + "Date, "+
					"RsEjeRIVA      " + "Char(2), "+
					"RsAsiRIVA      " +	"Number(10), "+
					"RsEjeRIRPF     " + "Char(2), "+
					"RsAsiRIRPF     " +	"Number(10), "+
                    "RCMRetIVASer   " + "Number(11,2), " +
                    "RCRentaEst     " + "Char(3), " +
                    "RCCompModEst   " + "Char(3), " + 
                    "RCInformarSRI  " + "Char(1), " + 
					"CONSTRAINT PK_RetSop PRIMARY KEY (EMIBCOD,RCOrden,RCFec), " +
					"CONSTRAINT FK_RetSop_FacSop FOREIGN KEY (EMIBCOD,RCOrden,RCFec) " + 
                    "REFERENCES FACSOP (EMIBCOD,FSOrden,FSFec))" };
                
                // Runs the statements in array order; a failure stops the loop and jumps to the
                // catch.
                foreach (string Sql in sSQLTabla)
                    objTransaccion.ExecuteNonQuery(Sql);
                 
			}
			catch (Exception err) {
                // Logs with a fixed message and rethrows, so the caller still sees the failure and
                // can stop its schema setup.
                Log.LogException(err, "Error al crear la tabla RETSOP");
				throw err;
			}
		}

        /// <summary>
        /// Adds RCRENTACON, the column Insert and Update fill from sCodPorcRetIRPF. Adding a column
        /// that already exists makes the ALTER fail, so this runs once per database, after
        /// Construir.
        /// </summary>
        public static void Construir2(BBDD objBBDD)
        {
            object objSQL = objBBDD.SQL;
            try
            {
                string[] sSQLCampos = new string[] { "ALTER TABLE RETSOP " + "ADD RCRENTACON CHAR(5)" };

                foreach (string Sql in sSQLCampos)
					objBBDD.ExecuteNonQuery(Sql);

           }
            catch (Exception err)
            {
                Log.LogException(err, "Error al modificar la tabla RETSOP");
                throw err;
            }
        }

        /// <summary>
        /// Adds RCFECHAIMPRESION, which Insert, Update and SetFechaImpresion write; like Construir2
        /// it can succeed only once per database.
        /// </summary>
        public static void Construir3(BBDD objBBDD)
        {
            object objSQL = objBBDD.SQL;
            try
            {
                // The double space before the column name has no effect on the statement.
                string[] sSQLCampos = new string[] { "ALTER TABLE RETSOP " + "ADD  RCFECHAIMPRESION DATE" };

                foreach (string Sql in sSQLCampos)
                    objBBDD.ExecuteNonQuery(Sql);

            }
            catch (Exception err)
            {
                Log.LogException(err, "Error al modificar la tabla RETSOP");
                throw err;
            }
        }

        /// <summary>
        /// Widens RCIDPR from Char(10) to Char(15), so provider identifiers of up to 15 characters
        /// fit once this has run.
        /// </summary>
        public static void Construir4(BBDD objBBDD)
        {
            object objSQL = objBBDD.SQL;
            try
            {
                string[] sSQLCampos = new string[] { "ALTER TABLE RETSOP " + "MODIFY RCIDPR CHAR(15)" };

                foreach (string Sql in sSQLCampos)
                    objBBDD.ExecuteNonQuery(Sql);

            }
            catch (Exception err)
            {
                Log.LogException(err, "Error al modificar la tabla RETSOP");
                throw err;
            }
        }

        /// <summary>
        /// Widens the three percentage code columns from Number(1), which holds one digit, to
        /// Number(5), so codes such as 10 or 725 fit. The loop stops at the first failing ALTER,
        /// leaving earlier ones already run.
        /// </summary>
        public static void Construir5(BBDD objBBDD)
        {
            object objSQL = objBBDD.SQL;
            try
            {
                string[] sSQLCampos = new string[] { "ALTER TABLE RETSOP " + "MODIFY RCCPORIVA NUMBER(5)",
                                                    "ALTER TABLE RETSOP " + "MODIFY RCCRETIVABC NUMBER(5)",
                                                    "ALTER TABLE RETSOP " + "MODIFY RCCRETIVASER NUMBER(5)"};

                foreach (string Sql in sSQLCampos)
					objBBDD.ExecuteNonQuery(Sql);

           }
            catch (Exception err)
            {
                Log.LogException(err, "Error al modificar la tabla RETSOP");
                throw err;
            }
        }

        /// <summary>
        /// Widens RCCVSec from Char(7) to Char(9), the column Insert and Update fill from
        /// sSecuencial.
        /// </summary>
        static public void Construir6(BBDD objBBDD)
        {
            object objSQL = objBBDD.SQL;
            try
            {
                string[] sSQLCampos = new string[] { "ALTER TABLE RETSOP " + "MODIFY RCCVSEC CHAR(9)" };

                foreach (string Sql in sSQLCampos)
					objBBDD.ExecuteNonQuery(Sql);

          }
            catch (Exception err)
            {
                Log.LogException(err, "Error al modificar la tabla RETSOP");
                throw err;
            }
        }

		#region Actualizar
		/// <summary>
		/// Inserts one row and returns ExecuteNonQuery's count, 1 on success. RsEjeRIVA, RsAsiRIVA,
		/// RsEjeRIRPF and RsAsiRIRPF are left out, so they stay NULL until SetEjeAsiIva and
		/// SetEjeAsiIRPF fill them. A matching FACSOP row must exist and the key must be new, or
		/// the database rejects the row.
		/// </summary>
		static public long Insert(
								  string sEmpresa,long iOrden, DateTime objFecha,
								  long iProveedor, string sNumero, string sSustentoTrib, string sDevolucionIva, string sTipoProveedor, string sIdProveedor, string sTipoComprobante,
								  DateTime objFechaRegistro, string sNroSerie, string sNroSerieVta, string sSecuencial, DateTime objFechaEmision, string sNroAutorizacion, string objFechaCaducidad,
								  decimal dBaseImpTarifa0, decimal dBaseImpGravadaIva, long iPorcIva, decimal dMontoIva, decimal dBaseImpBienes, long iPorcRetIvaBienes, decimal dMontoRetIvaBienes,
								  decimal dBaseImpServ, long iPorcRetIvaServ, decimal dMontoRetIvaServ,
								  decimal dBaseImpIRTF, string sCodPorcRetIRPF, decimal iPorcRetIRTF, decimal dMontoRetIRTF,
								  string sSerieEst, string sSeriePV, string sSecuencialPV, string sNroAutorizacionCR, DateTime objFechaEmisionCompRet,
								  string sCompRetNCND, string sSerieNCND, string sSeriePVNCND, string sSecuencialNCND, string sNroAutorizacionNCND, DateTime objFechaAnulacion, DateTime objFechaEmisionNCND,
								  string sInformarSri, DateTime objFechaImpresion,
								  BBDD objTransaccion) 
		{
			string sSQL = "";
			long iResult;
			try 
			{
				// Columns and values pair by position, not by name: the nth value goes to the nth
				// column, so a new column must be added to both lists at the same place. For
				// example, dBaseImpBienes lands in RCMonIVABC, dBaseImpServ in RCMonIVASer,
				// sSerieEst in RCRentaEst, sSeriePV in RCRentaNroRet, and sCompRetNCND, sSerieNCND
				// and sSeriePVNCND in RCCompModTipo, RCCompModEst and RCCompModNro.
				sSQL =  "INSERT INTO RETSOP ( " +
						"EMIBCOD, RCOrden, RCFec, RCPro, RCNro, RCSusTrib, RCDevIva, " +
						"RCTipoPR, RCIDPR, RCCodTC, RCFecReg, RCCVEstNro, RCCVPENro, " +
						"RCCVSec, RCCVFec, RCCVAut, RCCVFCad, RCBICero, RCBIGIVA, RCCPorIVA, " +
						"RCMontoIVa, RCMonIVABC, RCCRetIVABC, RCMRetIVABC, RCMonIVASer, "+
						"RCCRetIVASer, RCMRetIVASer, RCRentaBI, RCRentaCon, RCRentaPor, RCRentaMon, " +
						"RCRentaEst, RCRentaNroRet, RCRentaSec, RCCompRetAut, RCCompRetFE, RCCompModTipo, RCCompModEst, " +
						"RCCompModNro, RCCompModSec, RCCompModAut, RCFechaAnulac, RCFechaEmision, RCInformarSri, RCFechaImpresion ) " +
						"VALUES(" +	objTransaccion.SQL.TratarCadena(sEmpresa) + "," +
						objTransaccion.SQL.TratarNumero(iOrden) + "," + objTransaccion.SQL.TratarFecha(objFecha) + "," +  
						objTransaccion.SQL.TratarNumero(iProveedor) + "," +
						objTransaccion.SQL.TratarCadena(sNumero) + "," + objTransaccion.SQL.TratarCadena(sSustentoTrib) + "," +
						objTransaccion.SQL.TratarCadena(sDevolucionIva) + "," + objTransaccion.SQL.TratarCadena(sTipoProveedor) + "," +
						objTransaccion.SQL.TratarCadena(sIdProveedor) + "," + 
						objTransaccion.SQL.TratarCadena(sTipoComprobante) + "," + objTransaccion.SQL.TratarFecha(objFechaRegistro) + "," +
						objTransaccion.SQL.TratarCadena(sNroSerie) + "," + objTransaccion.SQL.TratarCadena(sNroSerieVta) + "," +
						objTransaccion.SQL.TratarCadena(sSecuencial) + "," + objTransaccion.SQL.TratarFecha(objFechaEmision) + "," +
						objTransaccion.SQL.TratarCadena(sNroAutorizacion) + "," + objTransaccion.SQL.TratarCadena(objFechaCaducidad) + "," +
						objTransaccion.SQL.TratarCadena(dBaseImpTarifa0) + "," + objTransaccion.SQL.TratarCadena(dBaseImpGravadaIva) + "," +
						objTransaccion.SQL.TratarNumero(iPorcIva) + "," + objTransaccion.SQL.TratarCadena(dMontoIva) + "," +
						objTransaccion.SQL.TratarCadena(dBaseImpBienes) + "," + objTransaccion.SQL.TratarNumero(iPorcRetIvaBienes) + "," +
						objTransaccion.SQL.TratarCadena(dMontoRetIvaBienes) + "," +
						objTransaccion.SQL.TratarCadena(dBaseImpServ) + "," + objTransaccion.SQL.TratarNumero(iPorcRetIvaServ) + "," +
						objTransaccion.SQL.TratarCadena(dMontoRetIvaServ) + "," +
						objTransaccion.SQL.TratarCadena(dBaseImpIRTF) + "," + objTransaccion.SQL.TratarCadena(sCodPorcRetIRPF) + "," +
						objTransaccion.SQL.TratarCadena(iPorcRetIRTF) + "," + objTransaccion.SQL.TratarCadena(dMontoRetIRTF) + "," +
						objTransaccion.SQL.TratarCadena(sSerieEst) + "," + objTransaccion.SQL.TratarCadena(sSeriePV) + "," +
						objTransaccion.SQL.TratarCadena(sSecuencialPV) + "," + objTransaccion.SQL.TratarCadena(sNroAutorizacionCR) + "," +
                        objTransaccion.SQL.TratarFecha(objFechaEmisionCompRet) + "," + objTransaccion.SQL.TratarCadena(sCompRetNCND) + "," + 
						objTransaccion.SQL.TratarCadena(sSerieNCND) + "," + objTransaccion.SQL.TratarCadena(sSeriePVNCND) + "," +
						objTransaccion.SQL.TratarCadena(sSecuencialNCND) + "," + objTransaccion.SQL.TratarCadena(sNroAutorizacionNCND) + "," + 
						objTransaccion.SQL.TratarFecha(objFechaAnulacion) + "," + objTransaccion.SQL.TratarFecha(objFechaEmisionNCND) + ", " +
						objTransaccion.SQL.TratarCadena(sInformarSri) + ", " +
						objTransaccion.SQL.TratarFecha(objFechaImpresion) + ")";
				// Runs within whatever transaction objTransaccion carries; nothing in this method
				// commits.
				iResult = objTransaccion.ExecuteNonQuery(sSQL);
			}
			catch(Exception err) 
			{
				// The log entry includes the whole statement, so the values that failed can be
				// read from the log.
				Log.LogException(err, "Parámetros extra: Query = " + sSQL);
				throw err;
			}
			return iResult;
		}

		/// <summary>
		/// Removes the row with this key and returns the affected count, 0 when nothing matched.
		/// The foreign key declares no cascade, so the FACSOP row it points to can only be deleted
		/// once this row is gone.
		/// </summary>
		static public long Delete(string sEmpresa, long iOrden, DateTime objFecha, BBDD objTransaccion)
		{
			string sSQL = "";
			long iResult;
			try 
			{
				sSQL = "DELETE FROM " +
					"RETSOP WHERE" +  objTransaccion.SQL.TratarCadena("EMIBCOD",sEmpresa) +
					"AND" + objTransaccion.SQL.TratarNumero("RCOrden",iOrden) + 
					"AND" + objTransaccion.SQL.TratarFecha("RCFec",objFecha);
                iResult = objTransaccion.ExecuteNonQuery(sSQL);
			}
			catch(Exception err) 
			{
				Log.LogException(err, "Parámetros extra: Query = " + sSQL);
				throw err;
			}
			return iResult;
		}

		/// <summary>
		/// Returns the three columns Insert fills from sSerieEst, sSeriePV and sSecuencialPV, as a
		/// table with one row when the key exists and none otherwise.
		/// </summary>
		static public DataTable GetSerie(string sEmpresa, long iOrden, DateTime dFechaFac, BBDD objBBDD)
		{	
			
			DataTable objTabla = new DataTable();
			string sSQL = "SELECT RCRentaEst, RCRentaNroRet, RCRentaSec FROM RetSop WHERE " +
				objBBDD.SQL.TratarCadena("EMIBCOD", sEmpresa) + " AND " +
				objBBDD.SQL.TratarNumero("RCORDEN", iOrden) + " AND " +
				objBBDD.SQL.TratarFecha("RCFEC", dFechaFac);
		
			objBBDD.CargarDataTable(objTabla, sSQL);
			return objTabla;

		}

		/// <summary>
		/// Adds the goods and services retention amounts in SQL, so 30.00 plus 70.00 returns
		/// 100.00. If either column is NULL the SQL sum is NULL as well.
		/// </summary>
		static public decimal GetMontoRetencionIva(string sEmpresa, long iOrden, DateTime dFechaFac, BBDD objBBDD)
		{	
			
			string sSQL = "SELECT RCMRetIVABC + RCMRetIVASer FROM RetSop WHERE " +
				objBBDD.SQL.TratarCadena("EMIBCOD", sEmpresa) + " AND " +
				objBBDD.SQL.TratarNumero("RCORDEN", iOrden) + " AND " +
				objBBDD.SQL.TratarFecha("RCFEC", dFechaFac);
		
			return objBBDD.ExecuteDecimal(sSQL);

		}


		/// <summary>
		/// Returns the RsEjeRIva and RsAsiRIva pair, which stays NULL until SetEjeAsiIva writes it,
		/// because Insert leaves both out.
		/// </summary>
		static public DataTable GetEjeAsiIva(string sEmpresa, long iOrden, DateTime dFechaFac, BBDD objBBDD)
		{	
			
			DataTable objTabla = new DataTable();
			string sSQL = "SELECT RsEjeRIva, RsAsiRIva FROM RetSop WHERE " +
				objBBDD.SQL.TratarCadena("EMIBCOD", sEmpresa) + " AND " +
				objBBDD.SQL.TratarNumero("RCORDEN", iOrden) + " AND " +
				objBBDD.SQL.TratarFecha("RCFEC", dFechaFac);
		
			objBBDD.CargarDataTable(objTabla, sSQL);
			return objTabla;

		}

		/// <summary>
		/// Same as GetEjeAsiIva for the IRPF pair, written by SetEjeAsiIRPF.
		/// </summary>
		static public DataTable GetEjeAsiIRPF(string sEmpresa, long iOrden, DateTime dFechaFac, BBDD objBBDD)
		{	
			
			DataTable objTabla = new DataTable();
			string sSQL = "SELECT RsEjeRIRPF, RsAsiRIRPF FROM RetSop WHERE " +
				objBBDD.SQL.TratarCadena("EMIBCOD", sEmpresa) + " AND " +
				objBBDD.SQL.TratarNumero("RCORDEN", iOrden) + " AND " +
				objBBDD.SQL.TratarFecha("RCFEC", dFechaFac);
		
			objBBDD.CargarDataTable(objTabla, sSQL);
			return objTabla;

		}

		/// <summary>
		/// Stores the ejercicio and asiento for the row with this key. Returns true when at least
		/// one row was updated and false when the key matched nothing; rewriting identical values
		/// still counts the row, so true does not mean anything changed.
		/// </summary>
		static public bool SetEjeAsiIva(string sEmpresa, long iOrden, DateTime dFechaFac, string sEjercicio, long iNroAsiento, BBDD objTransaccion)
		{
		   string sSQL = "UPDATE RETSOP SET RsEjeRIva = " + 
			objTransaccion.SQL.TratarCadena(sEjercicio) + ", RsAsiRIva = " + 
			objTransaccion.SQL.TratarNumero(iNroAsiento) + " WHERE " +
			objTransaccion.SQL.TratarCadena("EMIBCOD", sEmpresa) + " AND " +
			objTransaccion.SQL.TratarNumero("RCORDEN", iOrden) + " AND " +
			objTransaccion.SQL.TratarFecha("RCFEC", dFechaFac);
			
			if (objTransaccion.ExecuteNonQuery(sSQL) > 0)
				return true;
			else
				return false;

		}

		/// <summary>
		/// Same as SetEjeAsiIva but for RsEjeRIRPF and RsAsiRIRPF.
		/// </summary>
		static public bool SetEjeAsiIRPF(string sEmpresa, long iOrden, DateTime dFechaFac, string sEjercicio, long iNroAsiento, BBDD objTransaccion)
		{
			string sSQL = "UPDATE RETSOP SET RsEjeRIRPF  = " + 
			objTransaccion.SQL.TratarCadena(sEjercicio) + ", RsAsiRIRPF  = " + 
			objTransaccion.SQL.TratarNumero(iNroAsiento) + " WHERE " +
			objTransaccion.SQL.TratarCadena("EMIBCOD", sEmpresa) + " AND " +
			objTransaccion.SQL.TratarNumero("RCORDEN", iOrden) + " AND " +
			objTransaccion.SQL.TratarFecha("RCFEC", dFechaFac);
			
			if (objTransaccion.ExecuteNonQuery(sSQL) > 0)
				return true;
			else
				return false;

		}

		/// <summary>
		/// Overwrites RCCodTC with sTipoComp as well as setting RCFechaAnulac. The second Select
		/// filters on RCCodTC, so after this a search by the old type no longer finds the row.
		/// </summary>
		static public bool SetAnulacion(string sEmpresa, long iOrden, DateTime dFechaFac, string sTipoComp, DateTime dFechaAnulac, BBDD objTransaccion)
		{
			string sSQL = "UPDATE RETSOP SET RcCodTc  = " + 
			objTransaccion.SQL.TratarCadena(sTipoComp) + ", RcFechaAnulac  = " + 
			objTransaccion.SQL.TratarFecha(dFechaAnulac) + " WHERE " +
			objTransaccion.SQL.TratarCadena("EMIBCOD", sEmpresa) + " AND " +
			objTransaccion.SQL.TratarNumero("RCORDEN", iOrden) + " AND " +
			objTransaccion.SQL.TratarFecha("RCFEC", dFechaFac);
			
			if (objTransaccion.ExecuteNonQuery(sSQL) > 0)
				return true;
			else
				return false;
		}

		 /// <summary>
		 /// Sets only RCFechaImpresion, the column Construir3 adds; returns true when the key
		 /// matched a row.
		 /// </summary>
		 static public bool SetFechaImpresion(string sEmpresa, long iOrden, DateTime dFechaFac, DateTime dFechaImpresion, BBDD objTransaccion)
		 {
				string sSQL = "UPDATE RETSOP SET RcFechaImpresion = " + 
				objTransaccion.SQL.TratarFecha(dFechaImpresion) + " WHERE " +
				objTransaccion.SQL.TratarCadena("EMIBCOD", sEmpresa) + " AND " +
				objTransaccion.SQL.TratarNumero("RCORDEN", iOrden) + " AND " +
				objTransaccion.SQL.TratarFecha("RCFEC", dFechaFac);
				
				if (objTransaccion.ExecuteNonQuery(sSQL) > 0)
					return true;
				else
					return false;
		 }

		/// <summary>
		/// Returns the income-retention amount rather than a flag. A row is selected only when
		/// base, percentage and amount are all nonzero, and a NULL in any of them also excludes it,
		/// because NULL &lt;&gt; 0 is not true. For example, base 1000, percentage 2 and amount 20
		/// return 20, while percentage 0 returns no row.
		/// </summary>
		static public decimal TieneRetencionIRPF(string sEmpresa, long iOrden, DateTime dFechaFac, BBDD objBBDD)
		{

			string sSQL = "SELECT RCRentaMon FROM RetSop WHERE " +
				objBBDD.SQL.TratarCadena("EMIBCOD", sEmpresa) + " AND " +
				objBBDD.SQL.TratarNumero("RCORDEN", iOrden) + " AND " +
				objBBDD.SQL.TratarFecha("RCFEC", dFechaFac)
				+ " AND RCRentaBI <> 0 " 
				+ " AND RCRentaPor <> 0 " 
				+ " AND RCRentaMon <> 0";
		
			return objBBDD.ExecuteDecimal(sSQL);
		}

		/// <summary>
		/// Reads one row by key with a fixed column list that leaves out the key, RCPro, RCNro,
		/// RCRentaCon, the accounting columns, RCFechaAnulac, RCInformarSri and RCFechaImpresion.
		/// Callers that read columns by name depend on this list.
		/// </summary>
		static public DataTable Select(string sEmpresa, long iOrden, DateTime dFechaFac, BBDD objBBDD)
		{
			DataTable objTabla = new DataTable();
			string sSQL = "SELECT RCSUSTRIB,RCDEVIVA,RCTIPOPR,RCCODTC,RCCVESTNRO,RCCVPENRO, RCCVSEC,RCCVAUT,RCFECREG,RCCVFEC,RCCVFCAD,RCBICERO, RCBIGIVA,RCCPORIVA,RCMONTOIVA,RCMONIVABC,RCCRETIVABC, RCMRETIVABC,RCMONIVASER,RCCRETIVASER,RCRENTABI,RCRENTAPOR, RCRENTAMON,RCRENTAEST, RCRENTANRORET,RCRENTASEC,RCCOMPRETAUT, RCCOMPRETFE,RCCOMPMODTIPO,RCCOMPMODEST,RCCOMPMODNRO,RCCOMPMODSEC, RCCOMPMODAUT,RCFECHAEMISION,RCMRETIVASER,RCIDPR "
						 + "FROM RETSOP WHERE"
									+ objBBDD.SQL.TratarCadena("EMIBCOD", sEmpresa) 
						+ " AND " + objBBDD.SQL.TratarNumero("RCORDEN", iOrden) 
						+ " AND " + objBBDD.SQL.TratarFecha("RCFEC", dFechaFac);
		
			objBBDD.CargarDataTable(objTabla, sSQL);
			return objTabla;
		}
		/// <summary>
		/// Filters on provider, voucher type and sequential rather than the key, so the result can
		/// hold zero, one or several rows.
		/// </summary>
		static public DataTable Select(string sEmpresa, long iCodProveedor, string sTipoComprobante,string  sSecuencial, BBDD objBBDD)
		{
			DataTable objTabla = new DataTable();
			string sSQL = "SELECT RCCVEstNro,RCCVPENro,RCCVAut,RCCVFec FROM RETSOP WHERE"
						+ objBBDD.SQL.TratarCadena("EMIBCOD", sEmpresa) 
						+ " AND " + objBBDD.SQL.TratarNumero("RCPRO", iCodProveedor) 
						+ " AND " + objBBDD.SQL.TratarCadena("RCCodTC", sTipoComprobante)
						+ " AND " + objBBDD.SQL.TratarCadena("RCCVSec", sSecuencial);
		
			objBBDD.CargarDataTable(objTabla, sSQL);
			return objTabla;
		}

		/// <summary>
		/// Returns the tax amounts under alias names together with percentages recomputed from
		/// them. The order arrives as a string and goes through TratarCadena, unlike the long-based
		/// lookups.
		/// </summary>
		static public DataTable DatosRetenciones(string sEmpresa,string sOrden, DateTime objDateTimeFechaFactura, BBDD objBBDD)
		{
			DataTable dtDatosRetenciones = new DataTable();
			// Each percentage is amount divided by base times 100, rounded to 2 decimals: base 100
			// and IVA 12 give 12.00. DECODE switches the divisor to 1 when the base is 0, avoiding
			// a division by zero, so base 0 and amount 0 give 0.
			string sSQL = "SELECT RCBIGIVA as BaseImpIVATotal, RCCPORIVA as CodPorcIVATotal, Decode(RCBIGIVA,0,Round((RCMONTOIVA/1)*100,2),Round((RCMONTOIVA/RCBIGIVA)*100,2)) as PorcIVA, RCMONTOIVA as MontoIVATotal, RCMONIVABC as MontoIVABienes, " +
				"RCCRETIVABC as CodPorcRetIVABienes, Decode(RCMONIVABC,0,Round((RCMRETIVABC/1)*100,2),Round((RCMRETIVABC/RCMONIVABC)*100,2)) as PorcRetIvaBienes , RCMRETIVABC as MontoRetIVABienes, " +
				"RCMONIVASER as MontoIVAServicios, RCCRETIVASER as CodPorcRetIVAServicios, Decode(RCMONIVASER,0,Round((RCMRETIVASER/1)*100,2),Round((RCMRETIVASER/RCMONIVASER)*100,2)) as PorcRetIvaServ, "+  
				"RCMRETIVASER as MontoRetIVAServicios, RCRENTABI as BaseImpIRPF, RCRENTACON as CodRetIRPF, Decode(RCRENTABI,0,Round((RCRENTAMON/1)*100,2),Round((RCRENTAMON/RCRENTABI)*100,2)) as PorcRetIRPF, RCRENTAMON as MontoRetIRPF FROM RETSOP WHERE "
									+ objBBDD.SQL.TratarCadena("EMIBCOD", sEmpresa) 
									+ " AND " + objBBDD.SQL.TratarCadena("RCORDEN", sOrden) 
									+ " AND " + objBBDD.SQL.TratarFecha("RCFEC", objDateTimeFechaFactura);
		
			dtDatosRetenciones = new DataTable();
			objBBDD.CargarDataTable(dtDatosRetenciones, sSQL);
			return dtDatosRetenciones;
		}
		 
		/// <summary>
		/// Loads every column of the matching row only to count it and returns true when the key
		/// exists. Insert fails on an existing key and Update changes nothing on a missing one, so
		/// this tells which of the two applies.
		/// </summary>
		static public bool Existe(string sEmpresa, long iOrden, DateTime dFechaFac, BBDD objBBDD)
		{	
			DataTable objTabla = new DataTable();
			string sSQL = "SELECT * FROM RETSOP WHERE"
						+ objBBDD.SQL.TratarCadena("EMIBCOD", sEmpresa) 
						+ " AND " + objBBDD.SQL.TratarNumero("RCORDEN", iOrden) 
						+ " AND " + objBBDD.SQL.TratarFecha("RCFEC", dFechaFac);
			
			objBBDD.CargarDataTable(objTabla, sSQL);
			return (objTabla.Rows.Count>0);
		}
		

		/// <summary>
		/// Returns every column of the row with this key. Like DatosRetenciones, it takes the order
		/// as a string.
		/// </summary>
		static public DataTable Read(string sEmpresa,string sOrden,DateTime objDateTimeFechaFactura,BBDD objBBDD)
		{			
			DataTable objTabla = new DataTable();
			string sSQL = "SELECT * FROM RETSOP WHERE "
										+ objBBDD.SQL.TratarCadena("EMIBCOD", sEmpresa) 
										+ " AND " + objBBDD.SQL.TratarCadena("RCORDEN", sOrden) 
										+ " AND " + objBBDD.SQL.TratarFecha("RCFEC", objDateTimeFechaFactura);
		
			objTabla = new DataTable();
			objBBDD.CargarDataTable(objTabla, sSQL);
			return objTabla;
		}
		#endregion

		#region MetodosSQL

		/// <summary>
		/// Replaces all non-key columns except the four accounting columns, using the same
		/// parameter-to-column pairing as Insert. It does no partial update, so every argument is
		/// written. Returns the affected count, 0 when the key matches no row.
		/// </summary>
		static public long Update(
									string sEmpresa,long iOrden, DateTime objFecha,
									long iProveedor, string sNumero, string sSustentoTrib, string sDevolucionIva, string sTipoProveedor, string sIdProveedor, string sTipoComprobante,
									DateTime objFechaRegistro, string sNroSerie, string sNroSerieVta, string sSecuencial, DateTime objFechaEmision, string sNroAutorizacion, string objFechaCaducidad,
									decimal dBaseImpTarifa0, decimal dBaseImpGravadaIva, long iPorcIva, decimal dMontoIva, decimal dBaseImpBienes, long iPorcRetIvaBienes, decimal dMontoRetIvaBienes,
									decimal dBaseImpServ, long iPorcRetIvaServ, decimal dMontoRetIvaServ,
									decimal dBaseImpIRTF, string sCodPorcRetIRPF, decimal iPorcRetIRTF, decimal dMontoRetIRTF,
									string sSerieEst, string sSeriePV, string sSecuencialPV, string sNroAutorizacionCR, DateTime objFechaEmisionCompRet,
									string sCompRetNCND, string sSerieNCND, string sSeriePVNCND, string sSecuencialNCND, string sNroAutorizacionNCND, DateTime objFechaAnulacion, DateTime objFechaEmisionNCND,
									string sInformarSri, DateTime objFechaImpresion,
									BBDD objTransaccion) 
		{
			string sSQL = "";
			long iResult;
			try 
			{
				// The three key parameters appear only in the WHERE clause and are never assigned,
				// so a row's key cannot be changed through this method.
				sSQL = "UPDATE RETSOP SET RCPro=" + objTransaccion.SQL.TratarNumero(iProveedor) 
					+ ",RCNro=" + objTransaccion.SQL.TratarCadena(sNumero) 
					+ ",RCSusTrib=" + objTransaccion.SQL.TratarCadena(sSustentoTrib) 
					+ ",RCDevIva=" + objTransaccion.SQL.TratarCadena(sDevolucionIva)
					+ ",RCTipoPR=" + objTransaccion.SQL.TratarCadena(sTipoProveedor) 
					+ ",RCIDPR=" + objTransaccion.SQL.TratarCadena(sIdProveedor) 
					+ ",RCCodTC=" + objTransaccion.SQL.TratarCadena(sTipoComprobante)
					+ ",RCFecReg=" + objTransaccion.SQL.TratarFecha(objFechaRegistro)
					+ ",RCCVEstNro=" + objTransaccion.SQL.TratarCadena(sNroSerie) 
					+ ",RCCVPENro=" + objTransaccion.SQL.TratarCadena(sNroSerieVta) 
					+ ",RCCVSec=" + objTransaccion.SQL.TratarCadena(sSecuencial) 
					+ ",RCCVFec=" + objTransaccion.SQL.TratarFecha(objFechaEmision)
					+ ",RCCVAut=" + objTransaccion.SQL.TratarCadena(sNroAutorizacion) 
					+ ",RCCVFCad=" + objTransaccion.SQL.TratarCadena(objFechaCaducidad)
					+ ",RCBICero=" + objTransaccion.SQL.TratarCadena(dBaseImpTarifa0)
					+ ",RCBIGIVA=" + objTransaccion.SQL.TratarCadena(dBaseImpGravadaIva)
					+ ",RCCPorIVA=" + objTransaccion.SQL.TratarNumero(iPorcIva) 
					+ ",RCMontoIVa=" + objTransaccion.SQL.TratarCadena(dMontoIva)
					+ ",RCMonIVABC=" + objTransaccion.SQL.TratarCadena(dBaseImpBienes)
					+ ",RCCRetIVABC=" + objTransaccion.SQL.TratarNumero(iPorcRetIvaBienes)
					+ ",RCMRetIVABC=" + objTransaccion.SQL.TratarCadena(dMontoRetIvaBienes)
					+ ",RCMonIVASer=" + objTransaccion.SQL.TratarCadena(dBaseImpServ)
					+ ",RCCRetIVASer=" + objTransaccion.SQL.TratarNumero(iPorcRetIvaServ)
					+ ",RCMRetIVASer=" + objTransaccion.SQL.TratarCadena(dMontoRetIvaServ)
					+ ",RCRentaBI=" + objTransaccion.SQL.TratarCadena(dBaseImpIRTF)
					+ ",RCRentaCon=" + objTransaccion.SQL.TratarCadena(sCodPorcRetIRPF)
					+ ",RCRentaPor=" + objTransaccion.SQL.TratarCadena(iPorcRetIRTF)
					+ ",RCRentaMon=" + objTransaccion.SQL.TratarCadena(dMontoRetIRTF)
					+ ",RCRentaEst=" + objTransaccion.SQL.TratarCadena(sSerieEst) 
					+ ",RCRentaNroRet=" + objTransaccion.SQL.TratarCadena(sSeriePV) 
					+ ",RCRentaSec=" + objTransaccion.SQL.TratarCadena(sSecuencialPV) 
					+ ",RCCompRetAut=" + objTransaccion.SQL.TratarCadena(sNroAutorizacionCR)
					+ ",RCCompRetFE=" + objTransaccion.SQL.TratarFecha(objFechaEmisionCompRet)
					+ ",RCCompModTipo=" + objTransaccion.SQL.TratarCadena(sCompRetNCND) 
					+ ",RCCompModEst=" + objTransaccion.SQL.TratarCadena(sSerieNCND) 
					+ ",RCCompModNro=" + objTransaccion.SQL.TratarCadena(sSeriePVNCND) 
					+ ",RCCompModSec=" + objTransaccion.SQL.TratarCadena(sSecuencialNCND) 
					+ ",RCCompModAut=" + objTransaccion.SQL.TratarCadena(sNroAutorizacionNCND) 
					+ ",RCFechaAnulac=" + objTransaccion.SQL.TratarFecha(objFechaAnulacion)
					+ ",RCFechaEmision=" + objTransaccion.SQL.TratarFecha(objFechaEmisionNCND)
					+ ",RCInformarSri=" + objTransaccion.SQL.TratarCadena(sInformarSri) 
					+ ",RCFechaImpresion=" + objTransaccion.SQL.TratarFecha(objFechaImpresion)
					+ " WHERE " + objTransaccion.SQL.TratarCadena("EMIBCOD",sEmpresa)
					+ " AND " + objTransaccion.SQL.TratarNumero("RCORDEN",iOrden)
					+ " AND " + objTransaccion.SQL.TratarFecha("RCFEC", objFecha);
				iResult = objTransaccion.ExecuteNonQuery(sSQL);
			}
			catch(Exception err) 
			{
				// Logs the full statement before rethrowing, as Insert does.
				Log.LogException(err, "Parámetros extra: Query = " + sSQL);
				throw err;
			}
			return iResult;
		}

		#endregion
	}
}
