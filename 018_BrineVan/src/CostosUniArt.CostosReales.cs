/*
 * Builds real-cost DataTables for one work (obra) and one unit code. Each table is filled from SQL
 * strings assembled by concatenation and loaded through BaseDatos.BBDD.CargarDataTable. Every
 * public method first passes its quoted codes through TextoSql. Where the syntax differs between
 * engines, it picks the dialect with BBDD.IsAccess, and it names the table before returning it.
 * dtDescomposicionUnitarios measures the quantity executed between two dates from MedProdu. The
 * MAO, MAQ and MAT methods gather labour timesheets, machine timesheets and material documents
 * dated inside the same range. Overloads differ only in how far they narrow the filter: unit
 * alone, chapter plus unit, or chapter, decomposed item and unit.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Zalvovex.BaseDatos;
using BaseDatos = Zalvovex.BaseDatos;

namespace BrineVan
{
	public partial class CostosUniArt
	{
		/// <summary>
		/// Duplica las comillas simples para que el valor pueda ir dentro de un literal SQL.
		/// </summary>
		private static string TextoSql(string sTexto)
		{
			// A null code stays null instead of throwing, and string concatenation then leaves
			// nothing between the quotes in the SQL. Example: the code A'B becomes A''B, which the
			// database reads back as A'B.
			return sTexto == null ? null : sTexto.Replace("'", "''");
		}

		/// <summary>
		/// Rellene el destajo a origen del presupuesto de venta o compra con los datos reales.
		/// </summary>
		/// <param name="sUnitario">Código del unitario</param>
		/// <param name="sObraIN">Código de la obra</param>
		/// <param name="sCapituloIN">Capítulo en que se encuentra el unitario principal</param>
		/// <param name="sDescompIN">Descopuesto en que se encuentra el unitario principal</param>
		/// <param name="objDateTimeInicio">Fecha de comienzo de obra</param>
		/// <param name="objDateTimeFin">Fecha fin de obra</param>
		/// <returns>DataTable con la query ejecutada de las unidades de obra</returns>
		public static DataTable dtDescomposicionUnitarios(string sUnitario, string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin)
		{
				
			//CONSTULA PARA CADA UNA DE LAS UNIDADES DE OBRA..............ARTIGON!!!
			DataTable dtCostoUnitarios = new DataTable();
			// Holds first the direct-unit query and then the auxiliary-unit query. Both are loaded
			// into dtCostoUnitarios.
			string sSqlUnitario;
			// The budget type is looked up with the raw work code, before the escaping below. It
			// then filters TPreCod on every joined table of both queries.
			string sTipoPres = Zalvovex.FuncionesOrathor.Tablas.ObraPres.PresuProduccion(sObraIN);
			// Every value placed between quotes in the SQL is escaped here. The two dates go
			// through TratarFecha or TratarFecha2 instead.
			sTipoPres = TextoSql(sTipoPres);
			sObraIN = TextoSql(sObraIN);
			sUnitario = TextoSql(sUnitario);
			sCapituloIN = TextoSql(sCapituloIN);
			sDescompIN = TextoSql(sDescompIN);
			
			// The engines need different conditional syntax, IIF in Access and DECODE otherwise;
			// the joins and filters are the same.
			if(Zalvovex.BaseDatos.BBDD.IsAccess())
			{
				// First path: units listed directly in the decomposed item (ParDesc3). Each
				// MedProdu row on either date adds MedMeter × ParDUniUni, positive on the end date
				// and negative otherwise. The sum is therefore the quantity executed between the
				// two measurements. Example: 120 measured at the end and 80 at the start, with 2
				// units each, give 240 − 160 = 80; with Precio 15 the Importe is 1200. Grouping by
				// Precio keeps different prices on separate rows.
				sSqlUnitario = "SELECT CodUnitario, Capitulo, Descompuesto, SUM(Numero) AS Numero, Precio, (SUM(Numero) * Precio) AS Importe " + 
					" FROM (" +
					"  SELECT MedProdu.MedCapCod AS Capitulo, MedProdu.MedDesCod AS Descompuesto, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, " +
					" IIF(MedProdu.MedFecha =" + BaseDatos.SQL.TratarFecha(objDateTimeFin) + ", (MedProdu.MedMeter * ParDesc3.ParDUniUni ), (MedProdu.MedMeter * ParDesc3.ParDUniUni * -1)) AS Numero, ParUnit.ParUniPc  AS Precio " + 
					" FROM ((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " + 
					" INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod) " + 
					" INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod " + 
					" WHERE MedProdu.ObrCod = '" + sObraIN + "' AND MedProdu.TPreCod = '" + sTipoPres + 
					"' AND (MedProdu.MedFecha = " + BaseDatos.SQL.TratarFecha(objDateTimeInicio) +
					" OR MedProdu.MedFecha = " + BaseDatos.SQL.TratarFecha(objDateTimeFin) + ") " +
					" AND ParDesc3.ParUniCod = '" + sUnitario + "' AND MedProdu.MedCapCod ='" + sCapituloIN + "' AND MedProdu.MedDesCod ='" + sDescompIN + "') GROUP BY CodUnitario, Capitulo, Descompuesto, Precio ";
				
			}
			else
			{
				// DECODE returns the positive product for the end date and the negative one for
				// the start date. The WHERE clause already limits rows to those two dates.
				sSqlUnitario = " SELECT CodUnitario, Capitulo, Descompuesto, SUM(Numero) AS Numero, Precio, (SUM(Numero) * Precio) AS Importe " + 
					" FROM (SELECT MedProdu.MedCapCod AS Capitulo, MedProdu.MedDesCod AS Descompuesto, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, " +
					" DECODE(MedProdu.MedFecha, " + BaseDatos.SQL.TratarFecha2(objDateTimeFin) + ", (MedProdu.MedMeter * ParDesc3.ParDUniUni )," +
					BaseDatos.SQL.TratarFecha2(objDateTimeInicio) + ", (MedProdu.MedMeter * ParDesc3.ParDUniUni * -1)) AS Numero, ParUnit.ParUniPc  AS Precio " + 
					" FROM ((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " + 
					" INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod) " + 
					" INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod " + 
					" WHERE MedProdu.ObrCod = '" + sObraIN + "' AND MedProdu.TPreCod = '" + sTipoPres + 
					"' AND (MedProdu.MedFecha = " + BaseDatos.SQL.TratarFecha(objDateTimeInicio) +
					" OR MedProdu.MedFecha = " + BaseDatos.SQL.TratarFecha(objDateTimeFin) + ") " +
					" AND ParDesc3.ParUniCod = '" + sUnitario + "' AND MedProdu.MedCapCod ='" + sCapituloIN + "' AND MedProdu.MedDesCod ='" + sDescompIN + "') GROUP BY CodUnitario, Capitulo, Descompuesto, Precio ";
			}
			// Loads the direct-unit rows. The auxiliary-unit rows built next are loaded into this
			// same table.
			BaseDatos.BBDD.CargarDataTable(dtCostoUnitarios, sSqlUnitario);
			
			// Second path: the unit is reached through an auxiliary item of the decomposed item
			// (ParDesc2 → ParAuxil → ParAuxi3).
			if(Zalvovex.BaseDatos.BBDD.IsAccess())
			{
				// The quantity chains three factors, MedMeter × ParDAuxUni × ParAuxUniU, and the
				// unit is matched on ParAuxi3.ParUniCod. Example: 10 measured, 3 auxiliaries per
				// item and 4 units per auxiliary give 120, negated when the row is from the start
				// date. Unlike the first path, this one excludes chapters starting with #.
				sSqlUnitario = "SELECT CodUnitario, Capitulo, Descompuesto, SUM(Numero) AS Numero, Precio, (SUM(Numero) * Precio) AS Importe " +
					" FROM (" +
					"  SELECT MedProdu.MedCapCod AS Capitulo, MedProdu.MedDesCod AS Descompuesto, ParUnit.ParUniCod AS CodUnitario, ParAuxil.ParAuxDes AS DesUnitario, IIF(MedProdu.MedFecha =" + BaseDatos.SQL.TratarFecha(objDateTimeFin) + ", (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU ), (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * -1)) AS Numero, ParUnit.ParUniPc  AS Precio " +
					" FROM ((((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
					" INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
					" INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) " +
					" INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) " +
					" INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod" +
					" WHERE MedProdu.ObrCod = '" + sObraIN + "' AND MedProdu.TPreCod = '" + sTipoPres + 
					"' AND  (MedProdu.MedFecha = " + BaseDatos.SQL.TratarFecha(objDateTimeInicio) +
					" OR MedProdu.MedFecha = " + BaseDatos.SQL.TratarFecha(objDateTimeFin) + ") " +
					"AND MedProdu.MedCapCod NOT LIKE '#%' " +
					" AND ParUnit.ParUniCod = '" + sUnitario + "' AND MedProdu.MedCapCod ='" + sCapituloIN + "' AND MedProdu.MedDesCod ='" + sDescompIN + "') GROUP BY CodUnitario, Capitulo, Descompuesto, Precio ";
			}
			else
			{
				// Same auxiliary query written for the other engine, with DECODE in place of IIF
				// and the same sign rule.
				sSqlUnitario = "SELECT CodUnitario, Capitulo, Descompuesto, SUM(Numero) AS Numero, Precio, (SUM(Numero) * Precio) AS Importe " +
					" FROM (" +
					"  SELECT MedProdu.MedCapCod AS Capitulo, MedProdu.MedDesCod AS Descompuesto, ParUnit.ParUniCod AS CodUnitario, ParAuxil.ParAuxDes AS DesUnitario, DECODE(MedProdu.MedFecha, " + BaseDatos.SQL.TratarFecha2(objDateTimeFin) + ", (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU )," +
					BaseDatos.SQL.TratarFecha2(objDateTimeInicio) + ", (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * -1)) AS Numero, ParUnit.ParUniPc  AS Precio " +
					" FROM ((((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
					" INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
					" INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) " +
					" INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) " +
					" INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod" +
					" WHERE MedProdu.ObrCod = '" + sObraIN + "' AND MedProdu.TPreCod = '" + sTipoPres + 
					"' AND  (MedProdu.MedFecha = " + BaseDatos.SQL.TratarFecha(objDateTimeInicio) +
					" OR MedProdu.MedFecha = " + BaseDatos.SQL.TratarFecha(objDateTimeFin) + ") " +
					"AND MedProdu.MedCapCod NOT LIKE '#%' " +
					" AND ParUnit.ParUniCod = '" + sUnitario + "' AND MedProdu.MedCapCod ='" + sCapituloIN + "' AND MedProdu.MedDesCod ='" + sDescompIN + "') GROUP BY CodUnitario, Capitulo, Descompuesto, Precio ";
			}
				
			// The select list matches the first query column for column, so both sets of rows fit
			// one schema in dtCostoUnitarios.
			BaseDatos.BBDD.CargarDataTable(dtCostoUnitarios, sSqlUnitario);
			// The returned table carries the name Unitarios; every real-cost method below uses
			// CostoReal instead.
			dtCostoUnitarios.TableName = "Unitarios";
			return dtCostoUnitarios;
		}

		/// <summary>
		/// DataTable que nos va a devolver los costos reales de lo que hemos imputado en el parte de trabajo
		/// </summary>
		/// <param name="sObraIN">Código de la obra</param>
		/// <param name="sUnitario">Código que queremos sacar</param>
		/// <param name="objDateTimeInicio">Fecha de comienzo de la obra</param>
		/// <param name="objDateTimeFin">Fecha fin de la obra</param>
		/// <returns>DataTable con el costo real de la mano de obra</returns>
		public static DataTable dtCostosRealesMAO(string sObraIN, string sUnitario, DateTime objDateTimeInicio, DateTime objDateTimeFin)
		{
			DataTable dtCostosReales = new DataTable();
			
			string sSql;
			// Only the work and unit codes are quoted in this query. The date range comes from
			// TratarFecha.
			sObraIN = TextoSql(sObraIN);
			sUnitario = TextoSql(sUnitario);

			// The two branches differ only in how the worker's full name is concatenated: + in
			// Access, || otherwise.
			if(Zalvovex.BaseDatos.BBDD.IsAccess())
			{
				// Selects timesheet lines of the work charged to cost centre OB, dated between the
				// two dates inclusive, for the given unit. TRIM lets padded OB values match, and
				// chapters starting with # are left out. Nombre joins the name and both surnames
				// with single spaces. Importe is hours × hourly price, e.g. 8 × 25 = 200.
				sSql = " SELECT Partra.Pfech, Partra.TraOrden, (TRIM(TraNom) + ' ' + TRIM(TraAp1) + ' ' + TRIM(TraAp2)) AS Nombre, Partra.Pcomen, Partra.PHoras, Partra.PHorPrec, (PHorPrec * PHoras) AS Importe, PContLin " +
					" FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden WHERE PObra = '" + sObraIN + "' " + 
					" AND TRIM(Partra.PCenCos) = 'OB' AND PCap NOT LIKE '#%' AND PFech BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" +
					Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) +
					" AND Partra.PUniCod = '" + sUnitario + "'";
			}
			else
			{
				// Same filters and columns as the Access branch, with || for the name.
				sSql = " SELECT Partra.Pfech, Partra.TraOrden, (TRIM(TraNom) || ' ' || TRIM(TraAp1) || ' ' || TRIM(TraAp2)) AS Nombre, Partra.Pcomen, Partra.PHoras, Partra.PHorPrec, (PHorPrec * PHoras) AS Importe, PContLin " +
					" FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden WHERE PObra = '" + sObraIN + "' " + 
					" AND TRIM(Partra.PCenCos) = 'OB' AND PCap NOT LIKE '#%' AND PFech BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" +
					Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) +
					" AND Partra.PUniCod = '" + sUnitario + "'";
			}
			// Runs the query into the new table, which is returned under the name shared by every
			// real-cost table here.
			BaseDatos.BBDD.CargarDataTable(dtCostosReales, sSql);
			dtCostosReales.TableName = "CostoReal";
			return dtCostosReales;
		}

		/// <summary>
		/// Narrows the labour query to one chapter. PCap must equal sCapituloIN, which replaces the
		/// exclusion of chapters starting with #, so a chapter code starting with # is still
		/// matched when passed.
		/// </summary>
		public static DataTable dtCostosRealesMAO(string sObraIN, string sCapituloIN, string sUnitario, DateTime objDateTimeInicio, DateTime objDateTimeFin)
		{
			DataTable dtCostosReales = new DataTable();
			
			string sSql;
			sObraIN = TextoSql(sObraIN);
			// The chapter code is quoted in the SQL, so it is escaped like the others.
			sCapituloIN = TextoSql(sCapituloIN);
			sUnitario = TextoSql(sUnitario);

			// The dialect split is the same as in the first overload: only the name concatenation
			// differs.
			if(Zalvovex.BaseDatos.BBDD.IsAccess())
			{
				sSql = " SELECT Partra.Pfech, Partra.TraOrden, (TRIM(TraNom) + ' ' + TRIM(TraAp1) + ' ' + TRIM(TraAp2)) AS Nombre, Partra.Pcomen, Partra.PHoras, Partra.PHorPrec, (PHorPrec * PHoras) AS Importe, PContLin " +
					" FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden WHERE PObra = '" + sObraIN + "'" +
					" AND TRIM(Partra.PCenCos) = 'OB' AND PCap = '" + sCapituloIN + "' AND PFech BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" +
					Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) +
					" AND Partra.PUniCod = '" + sUnitario + "'";
			}
			else
			{
				// Other-engine version with the chapter filter and || concatenation.
				sSql = " SELECT Partra.Pfech, Partra.TraOrden, (TRIM(TraNom) || ' ' || TRIM(TraAp1) || ' ' || TRIM(TraAp2)) AS Nombre, Partra.Pcomen, Partra.PHoras, Partra.PHorPrec, (PHorPrec * PHoras) AS Importe, PContLin " +
					" FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden WHERE PObra = '" + sObraIN + "'" +
					" AND TRIM(Partra.PCenCos) = 'OB' AND PCap = '" + sCapituloIN + "' AND PFech BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" +
					Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) +
					" AND Partra.PUniCod = '" + sUnitario + "'";
			}
			// Loads the rows and names the table CostoReal, matching the other overloads.
			BaseDatos.BBDD.CargarDataTable(dtCostosReales, sSql);
			dtCostosReales.TableName = "CostoReal";
			return dtCostosReales;
		}

		/// <summary>
		/// Narrows further to one decomposed item. Both PCap and PDes must match, along with work,
		/// cost centre OB, date range and unit.
		/// </summary>
		public static DataTable dtCostosRealesMAO(string sObraIN, string sCapituloIN, string sDescompIN, string sUnitario, DateTime objDateTimeInicio, DateTime objDateTimeFin)
		{
			DataTable dtCostosReales = new DataTable();
			
			string sSql;
			sObraIN = TextoSql(sObraIN);
			sCapituloIN = TextoSql(sCapituloIN);
			// The decomposed-item code is quoted too, so it is escaped before use.
			sDescompIN = TextoSql(sDescompIN);
			sUnitario = TextoSql(sUnitario);

			// Only the name concatenation differs between the two branches.
			if(Zalvovex.BaseDatos.BBDD.IsAccess())
			{
				sSql = " SELECT Partra.Pfech, Partra.TraOrden, (TRIM(TraNom) + ' ' + TRIM(TraAp1) + ' ' + TRIM(TraAp2)) AS Nombre, Partra.Pcomen, Partra.PHoras, Partra.PHorPrec, (PHorPrec * PHoras) AS Importe, PContLin " +
					" FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden WHERE PObra = '" + sObraIN + "'" +
					" AND TRIM(Partra.PCenCos) = 'OB' AND PCap = '" + sCapituloIN + "' AND PDes ='" + sDescompIN + "' AND PFech BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" +
					Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) +
					" AND Partra.PUniCod = '" + sUnitario + "'";
			}
			else
			{
				// Other-engine version with the PDes filter and || concatenation.
				sSql = " SELECT Partra.Pfech, Partra.TraOrden, (TRIM(TraNom) || ' ' || TRIM(TraAp1) || ' ' || TRIM(TraAp2)) AS Nombre, Partra.Pcomen, Partra.PHoras, Partra.PHorPrec, (PHorPrec * PHoras) AS Importe, PContLin " +
					" FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden WHERE PObra = '" + sObraIN + "'" +
					" AND TRIM(Partra.PCenCos) = 'OB' AND PCap = '" + sCapituloIN + "' AND PDes ='" + sDescompIN + "' AND PFech BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" +
					Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) +
					" AND Partra.PUniCod = '" + sUnitario + "'";
			}
			// Loads and names the table as in the other overloads.
			BaseDatos.BBDD.CargarDataTable(dtCostosReales, sSql);
			dtCostosReales.TableName = "CostoReal";
			return dtCostosReales;
		}

		/// <summary>
		/// Origen costo real de la máquina utilizada en el parte de trabajo
		/// </summary>
		/// <param name="sObraIN">Código de la obra</param>
		/// <param name="sUnitario">Código del unitario</param>
		/// <param name="objDateTimeInicio">Fecha de comienzo de la obra</param>
		/// <param name="objDateTimeFin">Fecha fin de la obra</param>
		/// <returns>DataTable con el importe de la maquinaria</returns>
		public static DataTable dtCostosRealesMAQ(string sObraIN, string sUnitario, DateTime objDateTimeInicio, DateTime objDateTimeFin)
		{
			DataTable dtCostosReales = new DataTable();
			
			string sSql;
			sObraIN = TextoSql(sObraIN);
			sUnitario = TextoSql(sUnitario);
			// Reads machine timesheets (PartesI1) joined with Inmovili for the machine
			// description. One SQL serves both engines because it uses no engine-specific
			// concatenation or conditional. Rows are cost centre OB, outside chapters starting
			// with #, with dates inclusive. Importe is hours × hourly price, e.g. 6 × 40 = 240.
			sSql = " SELECT PartesI1.PIfech, PartesI1.Inmcod, Inmovili.InmDes, PartesI1.PIComen, PIHorPrec, PIHoras, (PIHorPrec * PIHoras) AS Importe, PIConLin " +
				" FROM PartesI1 " + 
				" INNER JOIN Inmovili ON PartesI1.InmCod = Inmovili.InmCod WHERE PIObra = '" + sObraIN + "' " + 
				" AND TRIM(PartesI1.PICenCos) = 'OB' AND PICap NOT LIKE '#%' AND PIFech BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" +
				Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) +
				" AND PartesI1.PIUniCod = '" + sUnitario + "'";
			// Loads the machine rows and names the table CostoReal, like the labour tables.
			BaseDatos.BBDD.CargarDataTable(dtCostosReales, sSql);
			dtCostosReales.TableName = "CostoReal";
			return dtCostosReales;
		}
		
		/// <summary>
		/// Origen costo real de la máquina utilizada en el parte de trabajo
		/// </summary>
		/// <param name="sObraIN">Código de la obra</param>
		/// <param name="sUnitario">Código del unitario</param>
		/// <param name="objDateTimeInicio">Fecha de comienzo de la obra</param>
		/// <param name="objDateTimeFin">Fecha fin de la obra</param>
		/// <returns>DataTable con el importe de la maquinaria</returns>
		public static DataTable dtCostosRealesMAQ(string sObraIN, string sCapituloIN, string sUnitario, DateTime objDateTimeInicio, DateTime objDateTimeFin)
		{
			DataTable dtCostosReales = new DataTable();
			
			string sSql;
			sObraIN = TextoSql(sObraIN);
			sCapituloIN = TextoSql(sCapituloIN);
			sUnitario = TextoSql(sUnitario);
			// The chapter overload replaces the exclusion of chapters starting with # with an
			// exact match on PICap. The rest matches the first machine query.
			sSql = " SELECT PartesI1.PIfech, PartesI1.Inmcod, Inmovili.InmDes, PartesI1.PIComen, PIHorPrec, PIHoras, (PIHorPrec * PIHoras) AS Importe, PIConLin " +
				" FROM PartesI1 " + 
				" INNER JOIN Inmovili ON PartesI1.InmCod = Inmovili.InmCod WHERE PIObra = '" + sObraIN + "'" +
				" AND TRIM(PartesI1.PICenCos) = 'OB' AND PICap = '" + sCapituloIN + "' AND PIFech BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" +
				Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) +
				" AND PartesI1.PIUniCod = '" + sUnitario + "'";
			// Loads and names the table as in the other overloads.
			BaseDatos.BBDD.CargarDataTable(dtCostosReales, sSql);
			dtCostosReales.TableName = "CostoReal";
			return dtCostosReales;
		}
		
		/// <summary>
		/// Origen costo real de la máquina utilizada en el parte de trabajo
		/// </summary>
		/// <param name="sObraIN">Código de la obra</param>
		/// <param name="sUnitario">Código del unitario</param>
		/// <param name="objDateTimeInicio">Fecha de comienzo de la obra</param>
		/// <param name="objDateTimeFin">Fecha fin de la obra</param>
		/// <returns>DataTable con el importe de la maquinaria</returns>
		public static DataTable dtCostosRealesMAQ(string sObraIN, string sCapituloIN, string sDescompIN, string sUnitario, DateTime objDateTimeInicio, DateTime objDateTimeFin)
		{
			DataTable dtCostosReales = new DataTable();
			
			string sSql;
			sObraIN = TextoSql(sObraIN);
			sCapituloIN = TextoSql(sCapituloIN);
			sDescompIN = TextoSql(sDescompIN);
			sUnitario = TextoSql(sUnitario);
			// Adds an exact match on PIDes to the chapter filter, so only one decomposed item of
			// that chapter is read.
			sSql = " SELECT PartesI1.PIfech, PartesI1.Inmcod, Inmovili.InmDes, PartesI1.PIComen, PIHorPrec, PIHoras, (PIHorPrec * PIHoras) AS Importe, PIConLin " +
				" FROM PartesI1 " + 
				" INNER JOIN Inmovili ON PartesI1.InmCod = Inmovili.InmCod WHERE PIObra = '" + sObraIN + "'" +
				" AND TRIM(PartesI1.PICenCos) = 'OB' AND PICap = '" + sCapituloIN + "' AND PIDes = '" + sDescompIN + "' AND PIFech BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" +
				Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) +
				" AND PartesI1.PIUniCod = '" + sUnitario + "'";
			// Loads and names the table as in the other overloads.
			BaseDatos.BBDD.CargarDataTable(dtCostosReales, sSql);
			dtCostosReales.TableName = "CostoReal";
			return dtCostosReales;
		}
		
		/// <summary>
		/// Nos devuelve un DataTable con los costos reales de los materiales, consulat propia para destajo a origen
		/// </summary>
		/// <param name="sUnitario">Código unitario</param>
		/// <param name="sObraIN">Código obra</param>
		/// <param name="objDateTimeInicio">Fecha de comienzo de obra</param>
		/// <param name="objDateTimeFin">Fecha fin de obra</param>
		/// <returns>Datatable con el costo real de los materiales</returns>
		public static DataTable dtCostosRealesMAT(string sObraIN, string sUnitario, DateTime objDateTimeInicio, DateTime objDateTimeFin)
		{
			// Accumulates rows from six queries into this one table. Each query tags its source in
			// the Tipo column.
			DataTable dtCostosReales = new DataTable();
			// The six sources are invoice lines with an article, invoice lines without one,
			// expenses, income, transfers into this work and transfers out of it. Every select
			// uses the same aliases in the same order so the rows share columns. Non-invoice rows
			// put 0 as Proveedor and a blank Factura and FAR. Rows that reduce the cost (Ingreso,
			// InterOrigen) carry negated prices and amounts.
			string sSqlFac, sSqlFacG, sSqlGa, sSqlGi, sSqlIn, sSqlIo;
			// Work and unit codes are quoted in all six queries, so they are escaped once here.
			sObraIN = TextoSql(sObraIN);
			sUnitario = TextoSql(sUnitario);
			//Origen de materiales - Los que provienen de una factura
			sSqlFac = " SELECT 'Factura' as Tipo, PrRCod as Proveedor, FCGFec as Fecha, FCGLCodArt as Articulo, FCGLDesArt as Concepto, FCGNro as Factura, FCGLUni as NumArt, FCGLPrec as PrecioArt, " +
				Zalvovex.BaseDatos.SQL.BugDecimal("(FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)") +
				" as Importe, FCGAlbFac as FAR, FCGLCon as Contador, 0 as Lineas " + 
				" FROM CosFaol WHERE FCGLObr = '" + sObraIN + "' AND FCGFec BETWEEN "+
				Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) +
				"  AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLCosto = 'OB' AND FCGLCap NOT LIKE '#%'" +
				" AND FCGLCodUni = '" + sUnitario + "'";
			//Origen de facturas globales
			sSqlFacG = " SELECT 'F.Global' as Tipo, PrRCod as Proveedor, FCGFec as Fecha, ' ' as Articulo, FCGLConc as Concepto, FCGNro as Factura, 1 as NumArt, FCGLBasI as PrecioArt, FCGLBasI as Importe, FCGAlbFac as FAR, FCGLCon as Contador, 0 as Lineas " + 
				" FROM CosFaol WHERE FCGLObr = '" + sObraIN + "' AND FCGFec BETWEEN "+
				Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) +
				"  AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLCosto = 'OB' AND FCGLCap NOT LIKE '#%'" +
				" AND FCGLCodUni = '" + sUnitario + "'";

			//Origen de gastos
			sSqlGa = " SELECT 'Gasto' as Tipo, 0 as Proveedor, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, GILImp as PrecioArt, GILImp as Importe, ' ' as FAR, GICont as Contador, GILCont as Lineas " + 
				" FROM CosGiol WHERE GILObr = '" + sObraIN + "' AND GILFech BETWEEN "+
				Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) +
				" AND GILTip = 'G' AND GILCosto = 'OB' AND GILCap NOT LIKE '#%' AND GILUcod = '" + sUnitario + "'";
			//Origen de ingresos
			sSqlGi = " SELECT 'Ingreso' as Tipo, 0 as Proveedor, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, (GILImp * -1) as PrecioArt, (GILImp * -1) as Importe, ' ' as FAR, GICont as Contador, GILCont as Lineas " + 
				" FROM CosGiol WHERE GILObr = '" + sObraIN + "' AND GILFech BETWEEN "+
				Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) +
				" AND GILTip = 'I' AND GILCosto = 'OB' AND GILCap NOT LIKE '#%' AND GILUcod = '" + sUnitario + "'";

			//Origen de internos de destino
			sSqlIn = " SELECT 'InterDestino' as Tipo, 0 as Proveedor, LIIntFec as Fecha, LiArtCod as Articulo, LIIDDesC as Concepto, ' ' as Factura, LIArtUni as NumArt, LIArtPC as PrecioArt, (LIArtUni * LIArtPC) as Importe, ' ' as FAR, IntCod as Contador, 0 as Lineas, LIOEFIm, LIIntEmp " + 
				" FROM IntArt1 WHERE LIIDObr = '" + sObraIN + "' AND LIIntFec BETWEEN "+
				Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) +
				" AND LIIDCost = 'OB' AND LIIDCap NOT LIKE '#%' AND LIDUCod = '" + sUnitario + "'";
			//Origen de internos de origen
			sSqlIo = " SELECT 'InterOrigen' as Tipo, 0 as Proveedor, LIIntFec as Fecha, LiArtCod as Articulo, LIIODesC as Concepto, ' ' as Factura, LIArtUni as NumArt, (LIArtPC * -1) as PrecioArt, (LIArtUni * LIArtPC * -1) as Importe, ' ' as FAR, IntCod as Contador, 0 as Lineas, LIOEFIm, LIIntEmp " + 
				" FROM IntArt1 WHERE LIIOObr = '" + sObraIN + "' AND LIIntFec BETWEEN "+
				Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) +
				" AND LIIOCost = 'OB' AND LIIOCap NOT LIKE '#%' AND LIOUCod = '" + sUnitario + "'";
			// Invoice lines compute Importe as units × price minus the discount percentage.
			// Example: 10 × 5 with FCGLDto 20 gives 50 − 10 = 40; the expression is wrapped by
			// BugDecimal. Global invoice lines, with a blank or null article code, count as one
			// unit priced at their base FCGLBasI.
			BaseDatos.BBDD.CargarDataTable(dtCostosReales, sSqlFac);
			BaseDatos.BBDD.CargarDataTable(dtCostosReales, sSqlFacG);
			// Expenses (GILTip G) keep GILImp as positive, while income (GILTip I) is multiplied
			// by −1. Example: an income of 300 appears as −300.
			BaseDatos.BBDD.CargarDataTable(dtCostosReales, sSqlGa);
			BaseDatos.BBDD.CargarDataTable(dtCostosReales, sSqlGi);
			// The two transfer queries add LIOEFIm and LIIntEmp after the shared columns; only the
			// loop below reads them. A transfer counts positive for the destination work (LIIDObr)
			// and negative for the origin work (LIIOObr). Example: 5 units at 12 give +60 and −60.
			BaseDatos.BBDD.CargarDataTable(dtCostosReales, sSqlIn);
			BaseDatos.BBDD.CargarDataTable(dtCostosReales, sSqlIo);
			// Select returns an array of the matching rows, so Concepto can be rewritten while
			// looping. The company used for the lookup is LIOEFIm when it holds a value, otherwise
			// LIIntEmp.
			foreach(DataRow drFila in dtCostosReales.Select("Tipo = 'InterDestino' OR Tipo = 'InterOrigen'"))
			{
				//Corregimos la descripción del artículo según la empresa del interno
				if(!Zalvovex.BaseDatos.BBDD.IsNulo(drFila["LIOEFIm"], typeof(string)))
					drFila["Concepto"] = Zalvovex.FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(drFila["Articulo"]), Convert.ToString(drFila["LIOEFIm"]));
				else
					drFila["Concepto"] = Zalvovex.FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(drFila["Articulo"]), Convert.ToString(drFila["LIIntEmp"]));
			}
			// The combined rows are returned under the same CostoReal name as the labour and
			// machine tables.
			dtCostosReales.TableName = "CostoReal";
			return dtCostosReales;
		}
	}
}
