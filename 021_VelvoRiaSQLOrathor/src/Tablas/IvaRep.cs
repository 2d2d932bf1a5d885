/*
 * Reads and maintains the tax lines in IVAREP, each keyed by company, invoice number, series and
 * date and tied to its FACREP invoice header. The amount queries join IVAREP to IVAS on the tax
 * code, which lets them split bases by the IVASPOR rate. InsertFromSelect and IvasDeAsiento go
 * through FACREP instead, to select lines by exercise and entry number. No state is kept: each
 * method builds its SQL with the helper of the BBDD passed in and runs it there. Construir1 adds
 * the IRRet column that AjusteIVA later fills.
 */
using System;
using System.Data;
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
	public class IvaRep
	{
		/// <summary>
		/// Adds IRRet without initialising existing rows; any failure is logged and rethrown to the
		/// caller.
		/// </summary>
		public static void Construir1(BBDD objTransaccion)
		{
			SQL sql = objTransaccion.SQL;
			try
			{
				string[] asSQL = { "ALTER TABLE IVAREP ADD IRRet NUMERIC(17,2)" };
				foreach (string sSQL in asSQL)
				{
					objTransaccion.ExecuteNonQuery(sSQL);
				}
			}
			catch (Exception e)
			{
				Log.LogException(e, "Error al modificar la tabla IvaRep");
				throw e;
			}
		}
		/// <summary>
		/// Copies the tax lines of every invoice posted under the origin company, exercise and
		/// entry number to the destination company, blanking the three IRDI columns with a single
		/// space; true means at least one row was inserted.
		/// </summary>
		public static bool InsertFromSelect(string sEmpDest, string sEmpOrig, string sEjeOrig,
			long iNroAsiOrig, BBDD objTransaccion)
		{
			string sSQL;
			sSQL = "INSERT INTO IVAREP (EmibCod, FRNro, FRSer, FRFec, IRTip, IRBase, IRIVA, IRRec, IRIgic, IRDIPer, IRDITip, IRDIEjI, IRRFecAs) ";
			// The destination company is a literal in the select list, so every copied row takes
			// it in place of its own EmibCod.
			sSQL = sSQL + "SELECT " + objTransaccion.SQL.TratarCadena(sEmpDest) + ", IVAREP.FRNro, IVAREP.FRSer, IVAREP.FRFec, IVAREP.IRTip, IVAREP.IRBase, IVAREP.IRIVA, ";
			sSQL = sSQL +	"IVAREP.IRRec, IVAREP.IRIgic, ' ', ' ', ' ', IVAREP.IRRFecAs ";
			// The inner join keeps only lines with a FACREP header on the same four keys, because
			// the exercise and entry filters apply to the header.
			sSQL = sSQL + "FROM IVAREP INNER JOIN FACREP ON (IVAREP.EmibCod = FACREP.EmibCod AND ";
			sSQL = sSQL +	"IVAREP.FRNro = FACREP.FRNro AND IVAREP.FRSer = FACREP.FRSer AND IVAREP.FRFec = FACREP.FRFec) ";
			sSQL = sSQL + "WHERE " + objTransaccion.SQL.TratarCadena("FACREP.EmibCod", sEmpOrig);
			sSQL = sSQL + " AND " + objTransaccion.SQL.TratarCadena("FACREP.FREje", sEjeOrig);
			sSQL =  sSQL + " AND " + objTransaccion.SQL.TratarNumero("FACREP.FRAsi", iNroAsiOrig);
			if (objTransaccion.ExecuteNonQuery(sSQL) > 0){
				return true;
			}
			return false;
		}
		/// <summary>
		/// Takes the base of a line whose code has a zero rate, without summing; Decode turns a
		/// zero base into NULL.
		/// </summary>
		public static decimal BaseImpTar0(string sEmpresa, string sNumero,
			string sOrden, DateTime objDateTimeFechaFactura, BBDD objBBDD)
		{
			string sSql;
			sSql = "SELECT Decode(IVAREP.IRBase,0,null,IVAREP.IRBase) as IRBase FROM IVAREP INNER JOIN IVAS " +
				"ON (IVAREP.IRTIP = IVAS.IVASCOD) AND IVAS.IVASPOR = 0 " +
				"WHERE " + objBBDD.SQL.TratarCadena("IVAREP.EMIBCOD", sEmpresa) +
				"AND" + objBBDD.SQL.TratarCadena("IVAREP.FRNRO",sNumero) +
				"AND " + objBBDD.SQL.TratarCadena("IVAREP.FRSER", sOrden) +
				"AND " + objBBDD.SQL.TratarFecha("IVAREP.FRFEC", objDateTimeFechaFactura);
			return objBBDD.ExecuteDecimal(sSql);
		}

		/// <summary>
		/// Like BaseImpTar0, but limited to codes with a rate above zero and summed over them.
		/// </summary>
		public static decimal BaseImpGravIva(string sEmpresa, string sNumero, string sOrden,
			DateTime objDateTimeFechaFactura, BBDD objBBDD)
		{
			string sSql;
			// Example: bases of 100 at rate 0, 200 at rate 21 and 50 at rate 10 give 250 here and
			// 100 in BaseImpTar0; a zero total and no rows both yield NULL.
			sSql = "SELECT Decode(SUM(IVAREP.IRBase),0,null,SUM(IVAREP.IRBase)) as IRBase FROM IVAREP INNER JOIN IVAS " +
				"ON (IVAREP.IRTIP = IVAS.IVASCOD) AND IVAS.IVASPOR > 0 " +
				"WHERE " + objBBDD.SQL.TratarCadena("IVAREP.EMIBCOD", sEmpresa) +
				"AND" + objBBDD.SQL.TratarCadena("IVAREP.FRNRO",sNumero) +
				"AND " + objBBDD.SQL.TratarCadena("IVAREP.FRSER", sOrden) +
				"AND " + objBBDD.SQL.TratarFecha("IVAREP.FRFEC", objDateTimeFechaFactura);
			return objBBDD.ExecuteDecimal(sSql);
		}

		/// <summary>
		/// La siguiente funcion calcula el monto de IVA sin discriminar tarifas de facturacion
		/// </summary>
		/// <param name="sEmpresa"></param>
		/// <param name="sNumero"></param>
		/// <param name="sOrden"></param>
		/// <param name="objDateTimeFechaFactura"></param>
		/// <param name="objBBDD"></param>
		/// <returns></returns>
		public static decimal MontoIva(string sEmpresa, string sNumero, string sOrden,
			DateTime objDateTimeFechaFactura, BBDD objBBDD)
		{
			string sSql;
			// There is no rate filter, so with the example above the IVA amounts 0, 42 and 5 sum
			// to 47.
			sSql = "SELECT Decode(SUM(IVAREP.IRIVA),0,null,SUM(IVAREP.IRIVA)) as Monto FROM IVAREP INNER JOIN IVAS " +
				"ON (IVAREP.IRTIP = IVAS.IVASCOD) " +
				"WHERE " + objBBDD.SQL.TratarCadena("IVAREP.EMIBCOD", sEmpresa) +
				"AND" + objBBDD.SQL.TratarCadena("IVAREP.FRNRO",sNumero) +
				"AND " + objBBDD.SQL.TratarCadena("IVAREP.FRSER", sOrden) +
				"AND " + objBBDD.SQL.TratarFecha("IVAREP.FRFEC", objDateTimeFechaFactura);
			return objBBDD.ExecuteDecimal(sSql);
		}
		/// <summary>
		/// La siguiente funcion mueve los datos a los campos correspondiente para despues calcular las retencines
		/// </summary>
		/// <param name="sEmpresa"></param>
		/// <param name="sSerie"></param>
		/// <param name="sNroFac"></param>
		/// <param name="dFechaFac"></param>
		/// <param name="dRetencion"></param>
		/// <param name="objTransaccion"></param>
		/// <returns></returns>
		public static bool AjusteIVA(string sEmpresa, string sSerie, string sNroFac, DateTime dFechaFac,
			decimal dRetencion, BBDD objTransaccion)
		{
			string sSQL;
			// Every line of the invoice gets the same retention value, not a share of it; true
			// when any row was updated.
			sSQL = "UPDATE IVAREP SET IrRet = '" + objTransaccion.SQL.TratarNumero(dRetencion) + "' WHERE " + objTransaccion.SQL.TratarCadena("EMIBCOD", sEmpresa);
			sSQL = sSQL + "AND" + objTransaccion.SQL.TratarCadena("FRNRO", sNroFac) + "AND" + objTransaccion.SQL.TratarCadena("FRSER", sSerie) + "AND"
				+ objTransaccion.SQL.TratarFecha("FRFEC", dFechaFac);
			if (objTransaccion.ExecuteNonQuery(sSQL) > 0) 
			{
			return true;
			}
			return false;
		}
		/// <summary>
		/// Esta funcion carga en un DataTable los IVA del movimiento de asiento indicado.
		/// </summary>
		/// <param name="sEmpresa"></param>
		/// <param name="sEjercicio"></param>
		/// <param name="iNroAsi"></param>
		/// <param name="iNroMov"></param>
		/// <param name="objBBDD"></param>
		/// <returns>DataTable con los registros encontrados</returns>
		public static DataTable IvasDeAsiento(string sEmpresa, string sEjercicio, long iNroAsi, long iNroMov, BBDD objBBDD)
		{
			string sSQL;
			// The number is trimmed and cut to eight characters, so "000012345678" comes back as
			// "00001234".
			sSQL = "SELECT SubStr(Trim(FRNRO),1,8) FRNRO, IVASPOR, IRBASE, IRIVA FROM IVAREP " + 
				"INNER JOIN IVAS ON (IVAREP.IRTIP = IVAS.IVASCOD) " +
				"INNER JOIN FACREP ON ( IVAREP.EMIBCOD = FACREP.EMIBCOD AND IVAREP.FRNRO = FACREP.FRNRO AND " +
				"IVAREP.FRSER = FACREP.FRSER AND IVAREP.FRFEC = FACREP.FRFEC ) " +
				"WHERE " + objBBDD.SQL.TratarCadena("FACREP.EMIBCOD", sEmpresa) +
				"AND" + objBBDD.SQL.TratarCadena("FACREP.FREJE", sEjercicio) + 
				"AND " + objBBDD.SQL.TratarNumero("FACREP.FRASI", iNroAsi) +
				"AND " + objBBDD.SQL.TratarNumero("FACREP.FRMOV", iNroMov);

			// The table is created here, so callers always get a table object rather than null.
			DataTable dtDatos = new DataTable();
			objBBDD.CargarDataTable(dtDatos, sSQL);
			return dtDatos;
		}
	}
}
