/*
 * Does for the tax lines in IVASOP what IvaRep does for IVAREP. Here the lines are keyed by
 * company, order number and date and tied to their FACSOP header. Lookups join IVASOP to IVAS on
 * the tax code, either to filter by rate or to read the retention percent. The retention amount
 * itself is kept in ISRet, which Construir1 adds and AjusteIVA writes. dtGetDatosIVA reads both
 * IVASRET and ISRET, so this class's Construir1 and the one in Ivas must have run before it is
 * called.
 */
using System;
using System.Data;
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
	public class IvaSop
	{
		/// <summary>
		/// Picks the column type by database kind, then sets ISRet to 0 on all existing rows; the
		/// UPDATE has to follow the ALTER because it names the new column.
		/// </summary>
		public static void Construir1(BBDD objBBDD)
		{
			string sSQL = "";
			string sSQLAdicional = "";
			try
			{
				if (objBBDD.IsAccess())
				{
					// Access gets a DOUBLE, while the Oracle and SQL Server branches both declare
					// NUMBER(17,2), which allows up to 15 digits before the decimal point.
					sSQL = "ALTER TABLE IVASOP ADD ISRet DOUBLE";
					sSQLAdicional = "UPDATE IVASOP SET ISRet = 0";
				}
				else if (objBBDD.IsOracle() || objBBDD.IsOracleMS() || objBBDD.IsOracleOleDB())
				{
					sSQL = "ALTER TABLE IVASOP ADD ISRet NUMBER(17,2)";
					sSQLAdicional = "UPDATE IVASOP SET ISRet = 0";
				}
				else if (objBBDD.IsSqlServer())
				{
					sSQL = "ALTER TABLE IVASOP ADD ISRet NUMBER(17,2)";
					sSQLAdicional = "UPDATE IVASOP SET ISRet = 0";
				}
				objBBDD.ExecuteNonQuery(sSQL);
				objBBDD.ExecuteNonQuery(sSQLAdicional);
			}
			catch (Exception e)
			{
				Log.LogException(e, "Error al modificar la tabla IVASOP");
				throw e;
			}
		}
		/// <summary>
		/// Copies the lines of every order posted under the origin company, exercise and entry
		/// number to the destination company. ISRet is carried over, and the three ISDI columns get
		/// a single space. Returns true when at least one row was inserted.
		/// </summary>
		public static bool InsertFromSelect(string sEmpDest, string sEmpOrig, string sEjeOrig,
			long iNroAsiOrig, BBDD objBBDD)
		{
			string sSQL;
			sSQL = "INSERT INTO IVASOP (EmibCod, FSOrden, FSFec, ISTip, ISBase, ISIVA, ISRec, ISIgic, ISDIPer, ISDITip, ISDIEjI, "+
				"ISRFecAs, ISRet) ";
			sSQL = sSQL+ "SELECT " + objBBDD.SQL.TratarCadena(sEmpDest);
			sSQL = sSQL + ", IVASOP.FSOrden, IVASOP.FSFec, IVASOP.ISTip, IVASOP.ISBase, IVASOP.ISIVA, IVASOP.ISRec, ";
			sSQL = sSQL +	"IVASOP.ISIgic, ' ', ' ', ' ', IVASOP.ISRFecAs, IVASOP.ISRet FROM IVASOP INNER JOIN FACSOP ON (IVASOP.EmibCod = FACSOP.EmibCod AND ";
			// The header is matched on company, order and date, the three keys this join uses
			// between IVASOP and FACSOP.
			sSQL = sSQL +	"IVASOP.FSOrden = FACSOP.FSOrden AND IVASOP.FSFec = FACSOP.FSFec) ";
			sSQL = sSQL + "WHERE " + objBBDD.SQL.TratarCadena("FACSOP.EmibCod",sEmpOrig);
			sSQL = sSQL + " AND " + objBBDD.SQL.TratarCadena("FACSOP.FSEje", sEjeOrig);
			sSQL = sSQL + " AND " + objBBDD.SQL.TratarNumero("FACSOP.FSAsi", iNroAsiOrig);
			if (objBBDD.ExecuteNonQuery(sSQL) > 0)
			{
				return true;
			}
			return false;
		}

		public static DataTable dtGetDatosIVA(string sEmpresa, string sOrden, 
			DateTime objDateTimeFechaFactura, BBDD objBBDD)
		{ 
			string sSql;
			// Each row gives the ISIVA amount under the name BASEIMPON, the code's IVASRET percent
			// as PORCENTAJE and the stored ISRET amount as RETENCION.
			sSql = "SELECT ISIVA as BASEIMPON, IVASRET as PORCENTAJE, ISRET as RETENCION "+
				" FROM IVASOP INNER JOIN IVAS ON (IVASOP.ISTIP = IVAS.IVASCOD) " + 
				"WHERE " + objBBDD.SQL.TratarCadena("EMIBCOD", sEmpresa) + 
				"AND" + objBBDD.SQL.TratarCadena("FSORDEN", sOrden) + 
				"AND " + objBBDD.SQL.TratarFecha("FSFEC", objDateTimeFechaFactura);
			DataTable dtDatos = new DataTable();
			objBBDD.CargarDataTable(dtDatos, sSql); 
			return dtDatos;
		}
		public static decimal BaseImpTar0(string sEmpresa, string sOrden,
			DateTime objDateTimeFechaFactura, BBDD objBBDD)
		{
			string sSql;
			// Returns the zero-rate base of one matching line without summing; Decode turns a zero
			// base into NULL.
			sSql = "SELECT Decode(IVASOP.ISBase,0,null,IVASOP.ISBase) as ISBase FROM IVASOP INNER JOIN IVAS " +
				"ON (IVASOP.ISTIP = IVAS.IVASCOD) AND IVAS.IVASPOR = 0 " +
				"WHERE " + objBBDD.SQL.TratarCadena("IVASOP.EMIBCOD", sEmpresa) +
				"AND" + objBBDD.SQL.TratarCadena("IVASOP.FSORDEN",sOrden) +
				"AND " + objBBDD.SQL.TratarFecha("IVASOP.FSFEC", objDateTimeFechaFactura);
			return objBBDD.ExecuteDecimal(sSql);
		}

		public static decimal BaseImpGravIva(string sEmpresa, string sOrden,
			DateTime objDateTimeFechaFactura, BBDD objBBDD)
		{
			string sSql;
			// Example: a line of 300 at rate 0 plus lines of 80 and 20 at rate 21 give 100 here; a
			// zero total or no rows gives NULL.
			sSql = "SELECT Decode(Sum(IVASOP.ISBase),0,null,Sum(IVASOP.ISBase)) as ISBase FROM IVASOP INNER JOIN IVAS " +
				"ON (IVASOP.ISTIP = IVAS.IVASCOD) AND IVAS.IVASPOR > 0 " +
				"WHERE " + objBBDD.SQL.TratarCadena("IVASOP.EMIBCOD", sEmpresa) +
				"AND" + objBBDD.SQL.TratarNumero("IVASOP.FSORDEN", sOrden) +
				"AND " + objBBDD.SQL.TratarFecha("IVASOP.FSFEC", objDateTimeFechaFactura);
			return objBBDD.ExecuteDecimal(sSql);
		}

		/// <summary>
		/// La siguiente funcion calcula el monto de IVA sin discriminar tarifas de facturacion
		/// </summary>
		/// <param name="sEmpresa"></param>
		/// <param name="sOrden"></param>
		/// <param name="objDateTimeFechaFactura"></param>
		/// <param name="objBBDD"></param>
		/// <returns></returns>
		public static decimal MontoIva(string sEmpresa, string sOrden,
			DateTime objDateTimeFechaFactura, BBDD objBBDD)
		{
			string sSql;
			// Lines count whatever their rate, so IVA amounts of 0, 16.8 and 4.2 give a total of
			// 21.
			sSql = "SELECT Decode(Sum(IVASOP.ISIVA),0,null,Sum(IVASOP.ISIVA)) as Monto FROM IVASOP INNER JOIN IVAS " +
				"ON (IVASOP.ISTIP = IVAS.IVASCOD) " +
				"WHERE " + objBBDD.SQL.TratarCadena("IVASOP.EMIBCOD", sEmpresa) +
				"AND" + objBBDD.SQL.TratarCadena("IVASOP.FSORDEN",sOrden) +
				"AND " + objBBDD.SQL.TratarFecha("IVASOP.FSFEC", objDateTimeFechaFactura);
			return objBBDD.ExecuteDecimal(sSql);
		}
		/// <summary>
		/// Reads the ISRet stored for the order; after AjusteIVA every line of the order holds the
		/// same value, so whichever matching row is read gives that amount.
		/// </summary>
		public static decimal MontoRetencion(string sEmpresa, long iOrden,
			DateTime objDateTimeFechaFactura, BBDD objBBDD)
		{
			string sSql;
			sSql = "SELECT IsRet FROM IVASOP WHERE " + objBBDD.SQL.TratarCadena("IVASOP.EMIBCOD", sEmpresa) +
				"AND" + objBBDD.SQL.TratarNumero("IVASOP.FSORDEN",iOrden) +
				"AND " + objBBDD.SQL.TratarFecha("IVASOP.FSFEC", objDateTimeFechaFactura);
			return objBBDD.ExecuteDecimal(sSql);
		}
		public static bool AjusteIVA(string sEmpresa, long iNroOrden, DateTime dFechaFac, decimal dRetencion, BBDD objBBDD)
		{
			string sSQL;
			// Writes one retention amount into ISRet on every line of the order and date; returns
			// true when any row changed.
			sSQL = "UPDATE IVASOP SET IsRet = '" + objBBDD.SQL.TratarNumero(dRetencion) + "' WHERE "+ objBBDD.SQL.TratarCadena("EMIBCOD", sEmpresa);
			sSQL = sSQL + "AND" + objBBDD.SQL.TratarNumero("FSORDEN", iNroOrden) + " AND " + objBBDD.SQL.TratarFecha("FSFEC", dFechaFac);
			if (objBBDD.ExecuteNonQuery(sSQL) > 0) 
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
			// Trims FSNRO and keeps its first eight characters, returning that value with the
			// rate, base and IVA of each line in the given movement.
			sSQL = "SELECT SubStr(Trim(FSNRO),1,8) FSNRO, IVASPOR, ISBASE, ISIVA FROM IVASOP " +
				"INNER JOIN IVAS ON (IVASOP.ISTIP = IVAS.IVASCOD) " + 
				"INNER JOIN FACSOP ON (IVASOP.EMIBCOD = FACSOP.EMIBCOD AND IVASOP.FSORDEN = FACSOP.FSORDEN AND " +
				"IVASOP.FSFEC  = FACSOP.FSFEC )" +"WHERE " + 
				objBBDD.SQL.TratarCadena("FACSOP.EMIBCOD", sEmpresa) + 
				"AND" + objBBDD.SQL.TratarCadena("FACSOP.FSEJE", sEjercicio) + 
				"AND " + objBBDD.SQL.TratarNumero("FACSOP.FSASI", iNroAsi) + 
				"AND " + objBBDD.SQL.TratarNumero("FACSOP.FSMOV", iNroMov);

			DataTable dtDatos = new DataTable();
			objBBDD.CargarDataTable(dtDatos, sSQL);
			return dtDatos;
		}

	}
}
