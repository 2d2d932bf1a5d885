/*
 * Reads and copies entries of the chart of accounts in PLANCTAS, scoped by company (EmIBCod) and
 * exercise (EjCod). Single lookups return a count test or one string. CopiaPlanCuentas copies into
 * another company and exercise the accounts used by one entry's movements. The three Cuentas
 * methods list leaf accounts, split by whether they point to a client, a supplier or neither. They
 * use NivelCta's longest level length to decide what a leaf is, and rely on Oracle functions such
 * as Decode and SubStr.
 */
using System;
using System.Data;

using Zalvovex.BasesDatos;

using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Tratamiento de ficheros de base de datos - Tabla PlanCtas -
	/// </summary>
	public class PlanCtas
	{
		public static string UltimaCuentaProveedor(int iProveedor, BBDD objBBDD)
		{
			// Buscamos la última cuenta del proveedor
			string sql = " SELECT " +
				objBBDD.SQL.LeftString("CtaCod", 6) +
				" FROM planctas WHERE ctatPro = " + Convert.ToString(iProveedor) +
				" AND " + objBBDD.SQL.TratarCadena("EmIBCod", DatosUserGeneral.Empresa) +
				" ORDER BY  ejcod DESC";

			return objBBDD.ExecuteString(sql);
			
		}

		/// <summary>
		/// Same query as the overload above, but the company comes from the caller instead of
		/// DatosUserGeneral.Empresa.
		/// </summary>
		public static string UltimaCuentaProveedor(string sEmpresa, int iProveedor, BBDD objBBDD)
		{
			// Buscamos la última cuenta del proveedor
			string sql = " SELECT " +
				objBBDD.SQL.LeftString("CtaCod", 6) +
				" FROM planctas WHERE ctatPro = " + Convert.ToString(iProveedor) +
				" AND " + objBBDD.SQL.TratarCadena("EmIBCod", sEmpresa) +
				" ORDER BY  ejcod DESC";

			return objBBDD.ExecuteString(sql);
			
		}

		public static bool ExisteCuenta(string sCodigoCuenta, BBDD objBBDD)
		{
			// Only the account code is matched, so the account existing in any company or exercise
			// counts.
			string sql = "SELECT COUNT(*) FROM PlanCtas WHERE"+
				objBBDD.SQL.TratarCadena("CTACOD", sCodigoCuenta);

			if (objBBDD.ExecuteInt64(sql) > 0)
				return true;
			return false;
		}

		public static string DescripcionCuenta(string sCodigoEmpresa, string sCodigoCuenta, BBDD objBBDD)
		{
			// Filters by company and code but not exercise, so an account present in several
			// exercises matches several rows.
			string sql = "SELECT CtaDes FROM PlanCtas WHERE"+
				objBBDD.SQL.TratarCadena("EmIBCod", sCodigoEmpresa)+
				"AND"+
				objBBDD.SQL.TratarCadena("CtaCod", sCodigoCuenta);

			return objBBDD.ExecuteString(sql);
		}

		public static long CopiaPlanCuentas(string sEmpOrig, string sEjOrig, long iAsiOrig
			, string sEmpDest, string sEjDest, BBDD objTransaccion)
		{
			string sql;
			long iCodigo;
			
			// Copies into the destination company and exercise each distinct account moved by the
			// source entry, taking its description and flags from the source plan. Accounts
			// already in the destination are skipped: if the entry moves A, B and B and A already
			// exists there, DISTINCT leaves A and B, NOT IN removes A, and one row is inserted.
			sql = "INSERT INTO PLANCTAS (EmIBCod, EjCod, CtaCod, CtaDes, CtaAna, CtaPre, CtaCos, CtaITip, CtaTCli, CtaTPro, CtaTBan) "
				+"SELECT distinct "
				+objTransaccion.SQL.TratarCadena(sEmpDest)+", "
				+objTransaccion.SQL.TratarCadena(sEjDest)+", "
				+"MOVIMIEN.MOVCTAC, PLANCTAS.CTADES, PLANCTAS.CTAANA, PLANCTAS.CTAPRE, PLANCTAS.CTACOS, PLANCTAS.CTAITIP, PLANCTAS.CTATCLI, PLANCTAS.CTATPRO, PLANCTAS.CTAtBAN "
				+"FROM MOVIMIEN INNER JOIN PLANCTAS ON (MOVIMIEN.ASIEMP = PLANCTAS.EMIBCOD AND MOVIMIEN.ASIEJE = PLANCTAS.EJCOD AND MOVIMIEN.MOVCTAC = PLANCTAS.CTACOD) "
				+"WHERE "
				+objTransaccion.SQL.TratarCadena("AsiEmp", sEmpOrig)
				+" AND "
				+objTransaccion.SQL.TratarCadena("AsiEje", sEjOrig)
				+" AND "
				+objTransaccion.SQL.TratarNumero("AsiNro", iAsiOrig)
				+" AND "
				+"MOVCTAC NOT IN (SELECT CTACOD FROM PLANCTAS WHERE "
				+objTransaccion.SQL.TratarCadena("EmibCod", sEmpDest)
				+" AND "
				+objTransaccion.SQL.TratarCadena("EjCod", sEjDest)
				+")";
				
			try
			{
				iCodigo = objTransaccion.ExecuteNonQuery(sql);
			}
			catch(Exception ex)
			{
				Log.LogException(ex, "Parámetros extra: Query = "+sql);
				// The new exception adds the SQL text to the message and keeps the original as its
				// inner exception.
				throw(new Exception(ex.Message+"\n\n"+sql, ex));
			}
			return iCodigo;
		}

		public static long TamanioCuenta(string sEmpresa, string sEjercicio, BBDD objBBDD)
		{
			// Returns the largest EjNlon for the company and exercise, the longest account length
			// defined in NivelCta.
			string sql = "SELECT Max(EjNlon) FROM NivelCta WHERE "
				+ objBBDD.SQL.TratarCadena("EMIBCOD", sEmpresa)
				+ " AND "
				+ objBBDD.SQL.TratarCadena("EJCOD", sEjercicio);
			return objBBDD.ExecuteInt64(sql);
		}

		public static DataTable CuentasSinTercero(string sEmpresa, string sEjercicio, BBDD objBBDD)
		{
			// Keeps only leaf accounts, whose trimmed code length equals NivelCta's maximum: with
			// a maximum of 9, 430000001 passes and 430 does not. Values are cut with SubStr to
			// fixed widths, and TipoIVA maps a 477 prefix to G, 472 to O and anything else to
			// empty.
			string sql = 
				"SELECT "
				+ "SubStr(Trim(CtaCod),1,12) Cod, "
				+ "SubStr(Trim(CtaDes),1,40) Titulo, '' Nif, '' Domicilio, '' Poblacion, '' Provincia, '' CodPostal, "
				+ "'F' Divisa, '' CodDivisa, 'F' Documento, 'F' Ajustame, "
				+ "Decode(SubStr((CtACod),1,3),'477','G','472','O','') TipoIVA, "
				+ "'' Proye, '' SubEquiv, '' SubCierre, 'F' LInterrump, '' Segmento "

				+ "FROM PLANCTAS "
				+ "WHERE " 
				+ objBBDD.SQL.TratarCadena("EMIBCOD", sEmpresa)
				+ " AND "
				+ objBBDD.SQL.TratarCadena("EJCOD", sEjercicio)
				+ " AND LENGTH(TRIM(CtaCod)) = (SELECT Max(EjNlon) FROM NivelCta WHERE "
				+ objBBDD.SQL.TratarCadena("EMIBCOD", sEmpresa)
				+ " AND "
				+ objBBDD.SQL.TratarCadena("EJCOD", sEjercicio)
				+ ") "
				+ "AND CtaTCli = 0 AND CtaTPro = 0";

			DataTable dtDatos = new DataTable();
			objBBDD.CargarDataTable(dtDatos, sql);
			return dtDatos;
		}

		public static DataTable CuentasConCliente(string sEmpresa, string sEjercicio, BBDD objBBDD)
		{
			// LEFT JOINs keep an account whose client, postal code or province row is missing,
			// with those fields empty. An account with both CtaTCli and CtaTPro non-zero appears
			// in none of the three lists.
			string sql = 
				"SELECT "
				+ "SubStr(Trim(CtaCod),1,12) Cod, "
				+ "SubStr(Trim(CtaDes),1,40) Titulo, SubStr(Trim(CltDNI),1,15) Nif, SubStr(Trim(CltDir),1,35) Domicilio, SubStr(Trim(CPosPob),1,25) Poblacion, "
				+ "SubStr(Trim(RegiDen),1,20) Provincia, SubStr(Trim(CPosACod),1,5) CodPostal, "
				+ "'F' Divisa, '' CodDivisa, 'F' Documento, 'F' Ajustame, "
				+ "Decode(SubStr((CtACod),1,3),'477','G','472','O','') TipoIVA, "
				+ "'' Proye, '' SubEquiv, '' SubCierre, 'F' LInterrump, '' Segmento "

				+ "FROM PLANCTAS LEFT JOIN TECLI ON (PLANCTAS.CtaTCli = TECLI.CltCod) LEFT JOIN CPOSTALE ON (TECLI.CltCP = CPOSTALE.CPosCod) LEFT JOIN PROVINCI ON (CPOSTALE.RegiCod = PROVINCI.RegiCod) "
				+ "WHERE " 
				+ objBBDD.SQL.TratarCadena("EMIBCOD", sEmpresa)
				+ " AND "
				+ objBBDD.SQL.TratarCadena("EJCOD", sEjercicio)
				+ " AND LENGTH(TRIM(CtaCod)) = (SELECT Max(EjNlon) FROM NivelCta WHERE "
				+ objBBDD.SQL.TratarCadena("EMIBCOD", sEmpresa)
				+ " AND "
				+ objBBDD.SQL.TratarCadena("EJCOD", sEjercicio)
				+ ") "
				+ "AND CtaTCli <> 0 AND CtaTPro = 0";

			DataTable dtDatos = new DataTable();
			objBBDD.CargarDataTable(dtDatos, sql);
			return dtDatos;
		}

		public static DataTable CuentasConProveedor(string sEmpresa, string sEjercicio, BBDD objBBDD)
		{
			// Mirrors CuentasConCliente, but joins the supplier in REPRO through CtaTPro and keeps
			// accounts with a supplier and no client.
			string sql = 
				"SELECT "
				+ "SubStr(Trim(CtaCod),1,12) Cod, "
				+ "SubStr(Trim(CtaDes),1,40) Titulo, SubStr(Trim(PRrDNI),1,15) Nif, SubStr(Trim(PRrDir),1,35) Domicilio, SubStr(Trim(CPosPob),1,25) Poblacion, "
				+ "SubStr(Trim(RegiDen),1,20) Provincia, SubStr(Trim(CPosACod),1,5) CodPostal, "
				+ "'F' Divisa, '' CodDivisa, 'F' Documento, 'F' Ajustame, "
				+ "Decode(SubStr((CtACod),1,3),'477','G','472','O','') TipoIVA, "
				+ "'' Proye, '' SubEquiv, '' SubCierre, 'F' LInterrump, '' Segmento "

				+ "FROM PLANCTAS LEFT JOIN REPRO ON (PLANCTAS.CtaTPro = REPRO.PRrCod) LEFT JOIN CPOSTALE ON (REPRO.PRrCP = CPOSTALE.CPosCod) LEFT JOIN PROVINCI ON (CPOSTALE.RegiCod = PROVINCI.RegiCod) "
				+ "WHERE " 
				+ objBBDD.SQL.TratarCadena("EMIBCOD", sEmpresa)
				+ " AND "
				+ objBBDD.SQL.TratarCadena("EJCOD", sEjercicio)
				+ " AND LENGTH(TRIM(CtaCod)) = (SELECT Max(EjNlon) FROM NivelCta WHERE "
				+ objBBDD.SQL.TratarCadena("EMIBCOD", sEmpresa)
				+ " AND "
				+ objBBDD.SQL.TratarCadena("EJCOD", sEjercicio)
				+ ") AND CtaTCli = 0 AND CtaTPro <> 0";

			DataTable dtDatos = new DataTable();
			objBBDD.CargarDataTable(dtDatos, sql);
			return dtDatos;
		}
	}
}
