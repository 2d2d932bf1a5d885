/*
 * Reads per-chapter subcontracting data for a work, and every query is limited to the chapter rows
 * of the work's production budget. Each query gets that budget code by calling
 * ObraPres.PresuProduccion, then filters Capitulo by ObrCod, TPreCod and CapCod. The
 * ImporteMarcado* methods return stored amounts as decimal, and the Marcado* methods return
 * numeric flags that Marcado folds into one yes/no answer. CapitulosSubcontrata and
 * CapitulosContratados return DataTables of chapters: the first for one provider and subcontract
 * state, the second for chapters with any flag set in Capitulo or descomp. Each method runs its
 * own queries on the BBDD it is given, so none depends on an earlier call.
 */
using System;
namespace VelvoRia.SQLOrathor.Tablas
{
	public partial class Capitulo
	{
		/// <summary>
		/// Returns the stored CSSImpPA amount. The chapter is found by work and chapter code, and
		/// TPreCod is fixed to the production budget, so rows of other budgets of the same work are
		/// never read.
		/// </summary>
		public static decimal ImporteMarcadoPartidas(string sCodigoObra, string sCodigoCapitulo, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			string sSql = "SELECT CSSImpPA FROM Capitulo WHERE" + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) 
				+ "AND" + objBBDD.SQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) 
				+ "AND" + objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo);
			return  objBBDD.ExecuteDecimal(sSql); 
		}
		/// <summary>
		/// Same lookup as ImporteMarcadoPartidas, reading CSSImpMT instead.
		/// </summary>
		public static decimal ImporteMarcadoMaterial(string sCodigoObra, string sCodigoCapitulo, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			string sSql = "SELECT CSSImpMT FROM Capitulo WHERE" + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) 
				+ "AND" + objBBDD.SQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) 
				+ "AND" + objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo);
			return  objBBDD.ExecuteDecimal(sSql); 
		}
		/// <summary>
		/// Same lookup as ImporteMarcadoPartidas, reading CSSImpMO.
		/// </summary>
		public static decimal ImporteMarcadoManoObra(string sCodigoObra, string sCodigoCapitulo, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			string sSql = "SELECT CSSImpMO FROM Capitulo WHERE" + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) 
				+ "AND" + objBBDD.SQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) 
				+ "AND" + objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo);
			return  objBBDD.ExecuteDecimal(sSql); 
		}
		/// <summary>
		/// Same lookup as ImporteMarcadoPartidas, reading CSSImpTot.
		/// </summary>
		public static decimal ImporteMarcadoTotal(string sCodigoObra, string sCodigoCapitulo, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			string sSql = "SELECT CSSImpTot FROM Capitulo WHERE" + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) 
				+ "AND" + objBBDD.SQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) 
				+ "AND" + objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo);
			return  objBBDD.ExecuteDecimal(sSql); 
		}
		/// <summary>
		/// Returns the CSSubtMO column as Int64. Marcado treats only the value 1 as set, so a
		/// stored 2 counts as not marked there.
		/// </summary>
		public static Int64 MarcadoManoObra(string sCodigoObra, string sCodigoCapitulo, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			Zalvovex.BasesDatos.SQL objSql = objBBDD.SQL;

			string sSql = "SELECT CSSubtMO FROM Capitulo WHERE" + objSql.TratarCadena("ObrCod", sCodigoObra) 
						  + "AND" + objSql.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) 
						  + "AND" + objSql.TratarCadena("CapCod", sCodigoCapitulo);
			return  objBBDD.ExecuteInt64(sSql); 
		}
		public static Int64 MarcadoMaterial(string sCodigoObra, string sCodigoCapitulo, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			Zalvovex.BasesDatos.SQL objSql = objBBDD.SQL;

			string sSql = "SELECT CSSubtMT FROM Capitulo WHERE" + objSql.TratarCadena("ObrCod", sCodigoObra) 
				+ "AND" + objSql.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) 
				+ "AND" + objSql.TratarCadena("CapCod", sCodigoCapitulo);
			return  objBBDD.ExecuteInt64(sSql); 
		}
		/// <summary>
		/// Same lookup pattern as MarcadoManoObra, reading CSSubtMQ.
		/// </summary>
		public static Int64 MarcadoMaquinaria(string sCodigoObra, string sCodigoCapitulo, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			Zalvovex.BasesDatos.SQL objSql = objBBDD.SQL;

			string sSql = "SELECT CSSubtMQ FROM Capitulo WHERE" + objSql.TratarCadena("ObrCod", sCodigoObra) 
							+ "AND" + objSql.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) 
							+ "AND" + objSql.TratarCadena("CapCod", sCodigoCapitulo);
			return  objBBDD.ExecuteInt64(sSql); 
		}
		public static Int64 MarcadoPartida(string sCodigoObra, string sCodigoCapitulo, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			Zalvovex.BasesDatos.SQL objSql = objBBDD.SQL;

			string sSql = "SELECT CSSubtPA FROM Capitulo WHERE" + objSql.TratarCadena("ObrCod", sCodigoObra) 
						  + "AND" + objSql.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) 
						  + "AND" + objSql.TratarCadena("CapCod", sCodigoCapitulo);
			return  objBBDD.ExecuteInt64(sSql); 
		}
		public static Int64 MarcadoTotal(string sCodigoObra, string sCodigoCapitulo, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			Zalvovex.BasesDatos.SQL objSql = objBBDD.SQL;

			string sSql = "SELECT CSSubtTot FROM Capitulo WHERE" + objSql.TratarCadena("ObrCod", sCodigoObra) 
				+ "AND" + objSql.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) 
				+ "AND" + objSql.TratarCadena("CapCod", sCodigoCapitulo);
			return  objBBDD.ExecuteInt64(sSql); 
		}

		/// <summary>
		/// Checks the flags in the order mano de obra, maquinaria, material, partida and total, and
		/// returns true at the first one equal to 1, so the later queries are skipped. It returns
		/// false only after all five checks find a value other than 1. An unmarked chapter
		/// therefore costs five separate lookups, each repeating the budget call and its own
		/// SELECT.
		/// </summary>
		public static bool Marcado(string sCodigoObra, string sCodigoCapitulo, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			// Comprueba si el capitulo indicado por sCodigoObra / sCodigoCapitulo está marcado
			if(MarcadoManoObra(sCodigoObra, sCodigoCapitulo, objBBDD) == 1)
				return true;
			if(MarcadoMaquinaria(sCodigoObra, sCodigoCapitulo, objBBDD) == 1)
				return true;
			if(MarcadoMaterial(sCodigoObra, sCodigoCapitulo, objBBDD) == 1)
				return true;
			if(MarcadoPartida(sCodigoObra, sCodigoCapitulo, objBBDD) == 1)
				return true;
			if(MarcadoTotal(sCodigoObra, sCodigoCapitulo, objBBDD) == 1)
				return true;

			return false;
		}

		/// <summary>
		/// Returns CAPDES from the production-budget row of the chapter.
		/// </summary>
		public static string DescripcionLarga(string sCodigoObra, string sCodigoCapitulo, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			string sSql = "SELECT CAPDES FROM Capitulo WHERE" + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) 
							+ "AND" + objBBDD.SQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) 
							+ "AND" + objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo);
			return  objBBDD.ExecuteString(sSql); 
		}
		/// <summary>
		/// Lists the chapters of the work, within the production budget, that provider iProveedor
		/// has authorised rows for in G12ProSu. The unit and amount columns come back under the
		/// aliases given in the SELECT.
		/// </summary>
		public static System.Data.DataTable CapitulosSubcontrata(string sCodigoObra, Int64 iProveedor, 
			VelvoRia.LogicaNegocio.Enumerados.EstadoSubcontrata eEstadoSubcontrata, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			Zalvovex.BasesDatos.SQL objSql = objBBDD.SQL;
			string sPresuProduccion = ObraPres.PresuProduccion(sCodigoObra, objBBDD);
			System.Data.DataTable dt = new System.Data.DataTable("Capitulos");

			// The inner query keeps this work's G12ProSu rows whose Autoriza equals the integer
			// form of Booleano.True. It left joins G12SubPr on five shared columns, so rows
			// without a match still appear with a null SubcoCod. The outer filter accepts a row
			// when no G12Subco row matches, or when that row's Estado equals the enum member name
			// produced by ToString. DISTINCT merges the several rows of one chapter into a single
			// line.
			string sSql = "SELECT DISTINCT CAPITULO.CapCod AS CodCapitulo, " 
						+ "CAPITULO.CapDes AS DescCapitulo, "
						+ "CAPITULO.CSUniCon AS UnidContratadasCap,"
						+ "CAPITULO.CSSUniMaq AS UnidSubtMaq, "
						+ "CAPITULO.CSSUniMO AS UnidSubtManoObr, "
						+ "CAPITULO.CSSUniMT AS UnidSubtMat,"
						+ "CAPITULO.CSSUniTot AS UnidTotSubt, " 
						+ "CAPITULO.CSSImpMaq AS ImpSubtMaq, "
						+ "CAPITULO.CSSImpMT AS ImpSubtMateriales,"
						+ "CAPITULO.CSSImpMO AS ImpSubtManoObra, "
						+ "CAPITULO.CSSImpTot AS ImpSubtImpTotal "
						+ " FROM "
						+ " (SELECT "
						+ "G12ProSu.ObrCod AS ObrCod, "
						+ "G12Subpr.SubcoCod AS SubcoCod,"
						+ "G12ProSu.PrRCod AS PrRCod,"
						+ "G12ProSu.CapCod AS CapCod,"
						+ "G12ProSu.Autoriza AS Autoriza "
						+ "FROM G12ProSu LEFT JOIN G12SubPr ON G12ProSu.ObrCod=G12SubPr.ObrCod " 
						+ " AND G12ProSu.PrRCod=G12SubPr.PrRCod AND G12ProSu.CapCod=G12SubPr.CapCod"
						+ " AND G12ProSu.ParDesCod=G12SubPr.ParDesCod AND G12ProSu.TipoSubc=G12SubPr.TipoSubc"
						+ " WHERE "
						+ objSql.TratarCadena("G12ProSu.ObrCod", sCodigoObra)
						+ " AND "
						+ objSql.TratarNumero("G12ProSu.Autoriza", Zalvovex.TiposDatos.GEnumerados.ToInt(Zalvovex.TiposDatos.GEnumerados.Booleano.True))
						+ " ) TablaTemp"
						+ " INNER JOIN Capitulo ON Capitulo.ObrCod = TablaTemp.ObrCod"
						+ " AND Capitulo.CapCod=TablaTemp.CapCod"
						+ " LEFT JOIN G12Subco ON TablaTemp.SubcoCod=G12Subco.SubcoCod"
						+ " WHERE " + objSql.TratarCadena("Capitulo.TPreCod", sPresuProduccion) 
						+ " AND " + objSql.TratarNumero("TablaTemp.PrRCod", iProveedor)
						+ " AND ("  + objSql.NuloNumerico("G12Subco.SubcoCod") 
						+ " OR " + objSql.TratarCadena("G12Subco.Estado", eEstadoSubcontrata.ToString()) + ") "
						+ "ORDER BY Capitulo.CapCod";
			// Rows are loaded ordered by CapCod into the table named Capitulos.
			objBBDD.CargarDataTable(dt, sSql);

			return dt;
		}
		/// <summary>
		/// Returns capcod and capdes for every chapter with at least one of its five flag columns
		/// equal to 1, either on its own Capitulo row or on any descomp row of the work.
		/// </summary>
		public static System.Data.DataTable CapitulosContratados(string sCodigoObra, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			string sPresuProduccion = ObraPres.PresuProduccion(sCodigoObra, objBBDD);
						
			System.Data.DataTable dt = new System.Data.DataTable("Capitulos");

			// The UNION merges chapter codes flagged in Capitulo for the production budget with
			// codes flagged in descomp for the whole work, and drops duplicates. Joining back to
			// Capitulo under the production budget then supplies capdes, so a descomp code with no
			// Capitulo row in that budget is left out. For example, chapter 01 flagged only in
			// descomp and chapter 02 flagged in both tables give one row each.
			string sSql = "select distinct capitulo.capcod, capdes from (SELECT CapCod FROM Capitulo WHERE "+ objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) 
				+ "AND" + objBBDD.SQL.TratarCadena("TPreCod", sPresuProduccion) 
				+ " AND ( capitulo.cssubtmo = 1 or capitulo.cssubtmt = 1 or capitulo.cssubtmq = 1 or capitulo.cssubttot = 1 or capitulo.cssubtpa = 1 ) "+
				" union SELECT CapCod FROM descomp where " + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) 
				+ " AND ( descomp.dssubtmo = 1 or descomp.dssubtmt = 1 or descomp.dssubtmq = 1 or descomp.dssubttot = 1 or descomp.dssubtpa = 1)) cap, capitulo "+
				" where cap.capcod = capitulo.capcod and  " + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) 
				+ "AND" + objBBDD.SQL.TratarCadena("TPreCod", sPresuProduccion) ;
			
			objBBDD.CargarDataTable(dt, sSql);

			return dt;
		}


		public Capitulo()
		{
		}
	}
}
