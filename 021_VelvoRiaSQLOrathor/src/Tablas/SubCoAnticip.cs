/*
 * Keeps the advance payments (anticipos) of a contract in SUBCOANTICIP, where each row is keyed by
 * contract (SubCoCod) and advance number (SbaAnt). Construir creates the table, Secuencial
 * proposes the next advance number, and GrabarAnticipo saves a row by calling Existe and then
 * either UpdateAnticipo or InsertAnticipo. SbaFecC marks a posted advance: Contabilizar sets it,
 * Contabilizada tests it, and EliminarAnticipo deletes only rows where it is still null.
 * dtAnticipos lists the advances of a contract and dtTotalAnticipos sums them. Each method builds
 * its SQL by concatenation through the Tratar helpers of the passed database object.
 */
using System;
using System.Data;
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Descripción breve de SubCoAnticip.
	/// </summary>
	public class SubCoAnticip
	{
		public SubCoAnticip()
		{
		}

		/// <summary>
		/// Creates the table with primary key (SUBCOCOD, SBAAnt) and a foreign key to G12SUBCO, so
		/// a contract must exist there before its advances are inserted; when the table already
		/// exists the error is logged and rethrown.
		/// </summary>
		public static void Construir(BBDD objBBDD)
		{
			try
			{
				string [] arSQL ={
									 "Create Table SubCoAnticip ( " +
									 "SUBCOCOD	   Number(10), " +
									 "SBAAnt		  Number(10), " +
									 "SBANTNro	   Char(15), " +
									 "SBAFecha	   Date, " +
									 "SBADir		 Char(30), " +
									 "SBACP         Number(10), " +
									 "SBAPorcAnt    Number(6,2), " +
									 "SBAPorcRet    Number(6,2), " +
									 "SBAConcepto   Char(50), " +
									 "SBATipIVA     Char(2), " +
									 "SBAImpI       Number(18,2), " +
									 "SBAFecC       Date, " +
									 "SBATotIVA     Number(18,2), " +
									 "CONSTRAINT PK_SubCoAnticip PRIMARY KEY (SUBCOCOD,SBAAnt), " +
									 "CONSTRAINT FK_SubCoAnticip_G12SUBCO FOREIGN KEY (SUBCOCOD) REFERENCES G12SUBCO (SUBCOCOD) )"
								 };
				foreach(string sSQL in arSQL)
				{
					objBBDD.ExecuteNonQuery(sSQL);
				}

			}
			catch(Exception ex)
			{
				Log.LogException(ex, "Error al modificar la tabla SUBCOANTICIP");
				throw ex;
			}
		}

		/// <summary>
		/// Returns the highest advance number of the contract plus one, or 1 when it has none; with
		/// 1, 2 and 5 stored it returns 6.
		/// </summary>
		public static long Secuencial (long iNroContrato, BBDD objBBDD)
		{
			// The number is only read, not reserved, so two callers can get the same value and the
			// primary key then rejects the second insert.
			string sSQL = "SELECT decode(MAX(SbaAnt)+1,null,1,MAX(SbaAnt)+1) " +
				"FROM SUBCOANTICIP WHERE " +
				objBBDD.SQL.TratarNumero("SubCoCod", iNroContrato);

			return objBBDD.ExecuteInt64 (sSQL);
		} // Secuencial

		/// <summary>
		/// Lists every advance of the contract, ordered by advance number; the query adds no space
		/// before ORDER BY and relies on the helper's output for it.
		/// </summary>
		public static DataTable dtAnticipos (long iNroContrato, BBDD objBBDD)
		{
			DataTable dtTablaTemp = new DataTable();

			string sSQL = "SELECT SbaFecha, SbaAnt, " +
						"SbantNro, SbaDir, SbaCP, " +
						"SbaConcepto, SbaImpi, " +
						"SbaTipIva, SbaPorcAnt, " +
						"SbaPorcRet, SbaTotIva " +
				"FROM SubCoAnticip " +
				"WHERE " + objBBDD.SQL.TratarNumero("SubCoCod", iNroContrato) +
				"ORDER BY SbaAnt";
			objBBDD.CargarDataTable (dtTablaTemp, sSQL);
			
			return dtTablaTemp;
		} // dtAnticipos

		/// <summary>
		/// Returns one row of totals for the contract, or an empty table with no columns when it
		/// has no advances.
		/// </summary>
		public static DataTable dtTotalAnticipos (long iNroContrato, BBDD objBBDD)
		{
			DataTable dtTablaTemp = new DataTable();
			string sSQLAux = String.Empty;
			string sSQL = String.Empty;

			sSQLAux = "Select count(*) from subcoanticip " +
					"where " + objBBDD.SQL.TratarNumero("SubCoCod", iNroContrato);
			// SUM over no rows would still give one row of nulls, so this count lets callers test
			// for no advances by an empty table instead.
			if (objBBDD.ExecuteInt (sSQLAux) > 0)
			{
				// BI is amount minus VAT, and RET applies the retention percent to that base; for
				// an amount of 121 with 21 VAT and 15 percent retention, BI is 100, RET 15, IVA 21
				// and ANTICIP 121.
				sSQL = "SELECT sum(sbaimpi-sbatotiva) as BI, " +
						   "sum((sbaimpi-sbatotiva)*sbaporcret/100) as RET, " +
						   "sum(sbatotiva) as IVA, " +
						   "sum(sbaimpi) as ANTICIP " +
						   "from subcoanticip " +
						   "WHERE " + objBBDD.SQL.TratarNumero("SubCoCod", iNroContrato);
				objBBDD.CargarDataTable (dtTablaTemp, sSQL);
			}
			return dtTablaTemp;
		} // dtTotalAnticipos

		/// <summary>
		/// Stores the posting date of one advance; the affected count is not checked, so a missing
		/// advance is silently ignored.
		/// </summary>
		public static void Contabilizar (long iNroContrato, long iNroAnticipo, DateTime dtFechaC, BBDD objTransaccion)
		{
			string sSQL ="UPDATE SUBCOANTICIP " +
							"SET SbaFecC = " + objTransaccion.SQL.TratarFecha(dtFechaC) +
							" WHERE " + objTransaccion.SQL.TratarNumero("SubCoCod", iNroContrato) +
							" AND " + objTransaccion.SQL.TratarNumero("SbaAnt", iNroAnticipo);
			objTransaccion.ExecuteNonQuery (sSQL);
		} // Contabilizar

		/// <summary>
		/// True when the advance exists and its SbaFecC passes the NoNuloFecha test.
		/// </summary>
		public static bool Contabilizada (long iNroContrato, long iNroAnticipo, BBDD objBBDD)
		{
			string sSQL = "SELECT count(*) FROM SUBCOANTICIP " +
				"WHERE " + objBBDD.SQL.TratarNumero("SubCoCod", iNroContrato) +
				" AND " +  objBBDD.SQL.TratarNumero("SbaAnt", iNroAnticipo) +
				" AND " + objBBDD.SQL.NoNuloFecha("SbaFecC");

			if  (objBBDD.ExecuteInt64 (sSQL) > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		} // Contabilizada

		/// <summary>
		/// True when a row with this contract and advance number exists, posted or not.
		/// </summary>
		public static bool Existe (long iNroContrato, long iNroAnticipo, BBDD objBBDD)
		{
			string sSQL = "SELECT count(*) FROM SUBCOANTICIP " +
				"WHERE " + objBBDD.SQL.TratarNumero("SubCoCod", iNroContrato) +
				" AND " +  objBBDD.SQL.TratarNumero("SbaAnt", iNroAnticipo);

			if  (objBBDD.ExecuteInt64 (sSQL) > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		} // Existe

		/// <summary>
		/// Deletes the advance only while SbaFecC is null, so posted advances are kept; false means
		/// the advance is missing or already posted.
		/// </summary>
		public static bool EliminarAnticipo (long iNroContrato, long iNroAnticipo, BBDD objTransaccion)
		{
			string sSQL = "DELETE FROM SUBCOANTICIP WHERE " +
				objTransaccion.SQL.TratarNumero("SubCoCod", iNroContrato) +
				" AND " +  objTransaccion.SQL.TratarNumero("SbaAnt", iNroAnticipo) +
				" AND " + objTransaccion.SQL.NuloFecha("SbaFecC");

			if  (objTransaccion.ExecuteNonQuery (sSQL) > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		} // EliminarAnticipo

		/// <summary>
		/// Updates the row when the key already exists, otherwise inserts it, and returns whether
		/// one or more rows were written; SbaFecC is overwritten with dtContab either way.
		/// </summary>
		public static bool GrabarAnticipo (long iNroContrato,
										long iNroAnticipo,
										string sNroFactura,
										DateTime dtFechaFac,
										string sDireccion,
										long iCodPostal,
										decimal dAnticipo,
										decimal dRetencion,
										string sConcepto,
										string sTipoIva,
										decimal dImporte,
										DateTime dtContab,
										decimal dTotalIva,
										BBDD objTransaccion)
		{
			if (Existe(iNroContrato, iNroAnticipo, objTransaccion))
				return UpdateAnticipo(iNroContrato, iNroAnticipo,
					sNroFactura, dtFechaFac, sDireccion, iCodPostal, dAnticipo, dRetencion,
					sConcepto, sTipoIva, dImporte, dtContab, dTotalIva, 
					objTransaccion);
			else
				return InsertAnticipo(iNroContrato, iNroAnticipo,
					sNroFactura, dtFechaFac, sDireccion, iCodPostal, dAnticipo, dRetencion,
					sConcepto, sTipoIva, dImporte, dtContab, dTotalIva, 
					objTransaccion);
		}

		/// <summary>
		/// Overwrites every column except the key; decimal values are passed as ToString() text
		/// through TratarCadena, so their form follows the current culture, e.g. 21.5 becomes 21,5
		/// under a comma-decimal culture.
		/// </summary>
		private static bool UpdateAnticipo (long iNroContrato,
										long iNroAnticipo,
										string sNroFactura,
										DateTime dtFechaFac,
										string sDireccion,
										long iCodPostal,
										decimal dAnticipo,
										decimal dRetencion,
										string sConcepto,
										string sTipoIva,
										decimal dImporte,
										DateTime dtContab,
										decimal dTotalIva,
										BBDD objTransaccion)
		{
			string sSQL ="UPDATE SUBCOANTICIP SET " +
						" SbantNro = " + objTransaccion.SQL.TratarCadena(sNroFactura) +
						", SbaFecha = " + objTransaccion.SQL.TratarFecha(dtFechaFac) +
						", SbaDir = " + objTransaccion.SQL.TratarCadena(sDireccion) +
						"," + objTransaccion.SQL.TratarNumero("SbaCP", iCodPostal) +
						", SbaPorcAnt = " + 
							objTransaccion.SQL.TratarCadena(dAnticipo.ToString()) +
						", SbaPorcRet = " + 
							objTransaccion.SQL.TratarCadena(dRetencion.ToString()) +
						", SbaConcepto = " + objTransaccion.SQL.TratarCadena(sConcepto) +
						", SbaTipIva = " + objTransaccion.SQL.TratarCadena(sTipoIva) +
						", SbaImpi = " + 
							objTransaccion.SQL.TratarCadena(dImporte.ToString()) +
						", SbaFecC = " + objTransaccion.SQL.TratarFecha(dtContab) +
						", SbaTotIva = " +
							objTransaccion.SQL.TratarCadena(dTotalIva.ToString()) +
						" WHERE " + objTransaccion.SQL.TratarNumero("SubCoCod", iNroContrato) +
						" AND " + objTransaccion.SQL.TratarNumero("SbaAnt", iNroAnticipo);

			// Zero affected rows, such as a row deleted since the Existe check, yields false.
			if  (objTransaccion.ExecuteNonQuery (sSQL) > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Inserts a full row with the caller's advance number, which usually comes from
		/// Secuencial; decimals are written as culture-formatted text, as in UpdateAnticipo.
		/// </summary>
		private static bool InsertAnticipo (long iNroContrato,
										long iNroAnticipo,
										string sNroFactura,
										DateTime dtFechaFac,
										string sDireccion,
										long iCodPostal,
										decimal dAnticipo,
										decimal dRetencion,
										string sConcepto,
										string sTipoIva,
										decimal dImporte,
										DateTime dtContab,
										decimal dTotalIva,
										BBDD objTransaccion)
		{
			string sSQL ="INSERT INTO SUBCOANTICIP " +
						"(SubCoCod, SbaAnt, SbantNro, SbaFecha, SbaDir, SbaCP, " +
						"SbaPorcAnt, SbaPorcRet, SbaConcepto, SbaTipIva, SbaImpi, " +
						"SbaFecC, SbaTotIva) " +
						" VALUES (" +
						objTransaccion.SQL.TratarNumero(iNroContrato) +
						"," + objTransaccion.SQL.TratarNumero(iNroAnticipo) +
						"," + objTransaccion.SQL.TratarCadena(sNroFactura) +
						"," + objTransaccion.SQL.TratarFecha(dtFechaFac) +
						"," + objTransaccion.SQL.TratarCadena(sDireccion) +
						"," + objTransaccion.SQL.TratarNumero(iCodPostal) +
						"," + objTransaccion.SQL.TratarCadena(dAnticipo.ToString()) +
						"," + objTransaccion.SQL.TratarCadena(dRetencion.ToString()) +
						"," + objTransaccion.SQL.TratarCadena(sConcepto) +
						"," + objTransaccion.SQL.TratarCadena(sTipoIva) +
						"," + objTransaccion.SQL.TratarCadena(dImporte.ToString()) +
						"," + objTransaccion.SQL.TratarFecha(dtContab) +
						"," + objTransaccion.SQL.TratarCadena(dTotalIva.ToString()) + ")";
			// True when the insert reports at least one row written.
			if  (objTransaccion.ExecuteNonQuery (sSQL) > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
	}
}
