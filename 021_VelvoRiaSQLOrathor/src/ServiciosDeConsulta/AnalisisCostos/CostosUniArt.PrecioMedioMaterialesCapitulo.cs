/*
 * Computes, for one unit code within a work, a chapter and a date range, the net quantity and the
 * rounded average price of its materials, and returns them as a DataTable with at most one row.
 * The work's budget code is looked up first. Every text value is then quote-doubled by TextoSQL
 * and spliced into one SQL statement made of twelve UNION ALL subqueries over CosFaol, CosGiol and
 * IntArt1. The outer query adds up their Numero and Precio columns and divides the totals. All the
 * subqueries repeat the same work, chapter, unit, cost type 'OB', date range and Descomp filter,
 * so a change to one condition usually has to be made in each of them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Zalvovex.BasesDatos;
using GarlaVan;
using VelvoRia.SQLOrathor.Tablas;

namespace VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos
{
    public partial class CostosUniArt
    {
        // Duplica las comillas simples para poder usar el valor dentro de un literal SQL.
        private static string TextoSQL(string sValor)
        {
            // A null value stays null and each single quote becomes two, so a'b turns into a''b.
            // The result adds no quotes of its own and is only meant to sit between the quotes
            // that the query text already places around it.
            return sValor == null ? null : sValor.Replace("'", "''");
        }

        // Obtiene los datos unidades y precio medio de los materiales de una unidad
        public static DataTable dtUnidadesPrecioMedioMAT(string sUnitario, string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin,
            BBDD objBBDD)
        {
            // Starts empty and gets its columns, and at most one row, only when the query below is
            // loaded into it.
            DataTable objMateriales = new DataTable();
            // Budget code of the work, looked up with the raw work code before that code is
            // escaped below. Every ParUnit join, every ParUnit lookup, every Descomp subquery and
            // both IntArt1 budget filters compare against it, so rows tied to other budgets of the
            // same work are left out.
            string dtPresu = ObraPres.PresuProduccion(sObraIN,objBBDD);
            // Escaped because it is placed inside quoted literals in the query, like the three
            // parameters that follow.
            dtPresu = TextoSQL(dtPresu);
            // The parameters are overwritten with their escaped form, so from here on they hold
            // SQL literal text rather than the caller's raw codes.
            sUnitario = TextoSQL(sUnitario);
            sObraIN = TextoSQL(sObraIN);
            // The chapter filter appears in every branch, while the Descomp subqueries match on
            // the chapter column of each row. The date range includes both ends because each
            // branch uses BETWEEN.
            sCapituloIN = TextoSQL(sCapituloIN);
            // Every source appears in pairs: one subquery joins ParUnit rows of type 'MAT' for the
            // unit and budget, and the other keeps units with no ParUnit row for that work and
            // budget. CosFaol lines with an article add FCGLUni as quantity and FCGLUni*FCGLPrec
            // less FCGLDto percent as amount, e.g. 10 at 5 with 20 gives 50-10=40. CosFaol lines
            // without an article, and each CosGiol branch, count as 1 with their summed amount.
            // CosGiol type 'G' adds GILImp and type 'I' subtracts it. IntArt1 adds its LIID-side
            // rows and negates both quantity and amount of its LIIO-side rows.
            string sSQL = " SELECT SUM(Numero) as NumArticulos, round(SUM(Precio)/SUM(Numero),2) as PrecioArticulo FROM("
                + " (SELECT SUM(FCGLUni) AS Numero, SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) AS Precio "
                + " FROM CosFaol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni " + " AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + dtPresu + "') WHERE FCGLObr = '" + sObraIN + "'" + " AND FCGLCap = '" + sCapituloIN + "' AND FCGLCodUni = '" + sUnitario + "' AND FCGLCosto = 'OB' AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND"
                + objBBDD.SQL.TratarFecha(objDateTimeFin)
                + " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLUni IS NOT NULL "
                + " AND (FCGLDES IS NULL OR FCGLDES = ' ' " + " OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + dtPresu + "')) HAVING SUM(FCGLUni) <> 0) " + " UNION ALL " + "(SELECT SUM(FCGLUni) AS Numero, SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) AS Precio " + " FROM CosFaol " + " WHERE FCGLObr = '" + sObraIN + "' AND FCGLCodUni = '" + sUnitario + "' AND FCGLCosto = 'OB' AND FCGLCap = '" + sCapituloIN + "' AND FCGFec BETWEEN "
                + objBBDD.SQL.TratarFecha(objDateTimeInicio)
                + "AND"
                + objBBDD.SQL.TratarFecha(objDateTimeFin)
                + " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLUni IS NOT NULL "
                + " AND FCGLCodUni NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosFaol.FCGLObr and ParUnit.TPreCod = '" + dtPresu + "') AND (FCGLDES IS NULL OR FCGLDES = ' ' "
                + " OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + dtPresu + "')) HAVING SUM(FCGLUni) <> 0 )"
                + " UNION ALL "
                + "(SELECT 1 AS Numero, SUM(FCGLBasI) AS Precio "
                + " FROM CosFaol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni " + " AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + dtPresu + "') WHERE FCGLObr = '" + sObraIN + "' AND FCGLCap = '" + sCapituloIN + "' AND FCGLCodUni = '" + sUnitario + "' AND FCGFec BETWEEN "
                + objBBDD.SQL.TratarFecha(objDateTimeInicio)
                + "AND"
                + objBBDD.SQL.TratarFecha(objDateTimeFin)
                + " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) " + " AND FCGLCosto = 'OB' AND FCGLPrec IS NOT NULL AND FCGLUni IS NOT NULL "
                + " AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + dtPresu + "')) HAVING SUM(FCGLBasI) <> 0) "
                + " UNION ALL "
                + "(SELECT 1 AS Numero, SUM(FCGLBasI) AS Precio "
                + " FROM CosFaol " + " WHERE FCGLObr = '" + sObraIN + "' AND FCGLCosto = 'OB' AND FCGLPrec IS NOT NULL AND FCGLUni IS NOT NULL "
                + " AND FCGLCap = '" + sCapituloIN + "' AND FCGLCodUni = '" + sUnitario + "' AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL)" + " AND FCGFec BETWEEN "
                + objBBDD.SQL.TratarFecha(objDateTimeInicio)
                + "AND"
                + objBBDD.SQL.TratarFecha(objDateTimeFin)
                + " AND FCGLCodUni NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosFaol.FCGLObr and ParUnit.TPreCod = '" + dtPresu + "') AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + dtPresu + "')) HAVING SUM(FCGLBasI) <> 0) "
                + "UNION ALL"
                + "(SELECT 1 AS Numero, SUM(GILImp) AS Precio "
                + " FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod " + " AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + dtPresu + "') WHERE GILObr = '" + sObraIN + "' AND GILTip = 'G' AND GILCosto = 'OB' AND GILCap = '" + sCapituloIN + "' AND GILFech BETWEEN "
                + objBBDD.SQL.TratarFecha(objDateTimeInicio)
                + "AND"
                + objBBDD.SQL.TratarFecha(objDateTimeFin)
                + " AND GILUCod = '" + sUnitario + "' AND GILImp IS NOT NULL AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + dtPresu + "')) HAVING SUM(GILImp) <> 0)"
                + " UNION ALL "
                + "(SELECT 1 AS Numero, SUM(GILImp) AS Precio "
                + " FROM CosGiol " + " WHERE GILObr = '" + sObraIN + "' AND GILCap = '" + sCapituloIN + "' AND GILTip = 'G' AND GILCosto = 'OB' AND GILFech BETWEEN "
                + objBBDD.SQL.TratarFecha(objDateTimeInicio)
                + "AND"
                + objBBDD.SQL.TratarFecha(objDateTimeFin)
                + " AND GILImp IS NOT NULL" + " AND GILUCod = '" + sUnitario + "' AND GILUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosGiol.GilObr and ParUnit.TPreCod = '" + dtPresu + "') AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + dtPresu + "')) HAVING SUM(GILImp) <> 0) "
                + " UNION ALL" + "("
                + "SELECT 1 AS Numero, SUM(GILImp * -1) AS Precio "
                + " FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod " + " AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + dtPresu + "') WHERE GILObr = '" + sObraIN + "' AND GILCap = '" + sCapituloIN + "' AND GILTip = 'I' AND GILCosto = 'OB' AND GILFech BETWEEN "
                + objBBDD.SQL.TratarFecha(objDateTimeInicio)
                + "AND"
                + objBBDD.SQL.TratarFecha(objDateTimeFin)
                + " AND GILUCod = '" + sUnitario + "' AND GILImp IS NOT NULL "
                + " AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + dtPresu + "')) HAVING SUM(GILImp) <> 0)"
                + " UNION ALL "
                + "(SELECT 1 AS Numero, SUM(GILImp * -1) AS Precio "
                + " FROM CosGiol " + " WHERE GILObr = '" + sObraIN + "' AND GILCap = '" + sCapituloIN + "' AND GILTip = 'I' AND GILCosto = 'OB' AND GILFech BETWEEN "
                + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND"
                + objBBDD.SQL.TratarFecha(objDateTimeFin)
                + " AND GILUCod = '" + sUnitario + "' AND GILImp IS NOT NULL "
                + " AND GILUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosGiol.GilObr and ParUnit.TPreCod = '" + dtPresu + "') AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + dtPresu + "')) HAVING SUM(GILImp) <> 0) "
                + "UNION ALL" + "("
                + "SELECT SUM(LIArtUni) AS Numero, SUM(LIArtUni * LIArtPC)  AS Precio "
                + " FROM IntArt1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod " + " AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + dtPresu + "') WHERE LIIDObr = '" + sObraIN + "' AND LIIDTPre = '" + dtPresu + "' AND LIIDCap = '" + sCapituloIN + "' AND LIIntFec BETWEEN "
                + objBBDD.SQL.TratarFecha(objDateTimeInicio)
                + "AND"
                + objBBDD.SQL.TratarFecha(objDateTimeFin)
                + " AND LIDUCod = '" + sUnitario + "' AND LIArtPc IS NOT NULL "
                + " AND LIArtUni IS NOT NULL AND LIIDCost = 'OB' AND (LIIDDCod IS NULL OR LIIDDCod = ' ' OR LIIDDCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Intart1.LIIDCap AND Descomp.TPreCod = '" + dtPresu + "')) HAVING SUM(LIArtUni) <> 0) UNION ALL"
                + "("
                + " SELECT SUM(LIArtUni) AS Numero, SUM(LIArtUni * LIArtPC) AS Precio "
                + " FROM IntArt1 WHERE LIIDObr = '" + sObraIN + "' AND LIIDTPre = '" + dtPresu + "' AND LIIDCap = '" + sCapituloIN + "' AND LIIntFec BETWEEN "
                + objBBDD.SQL.TratarFecha(objDateTimeInicio)
                + "AND"
                + objBBDD.SQL.TratarFecha(objDateTimeFin)
                + " AND LIDUCod = '" + sUnitario + "' AND LIIDCost = 'OB'"
                + " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL" + " AND LIDUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = Intart1.LIIDObr and ParUnit.TPreCod = '" + dtPresu + "') AND (LIIDDCod IS NULL OR LIIDDCod = ' ' OR LIIDDCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Intart1.LIIDCap AND Descomp.TPreCod = '" + dtPresu + "')) HAVING SUM(LIArtUni) <> 0) "
                + " UNION ALL "
                + "(SELECT SUM(LIArtUni * -1) AS Numero, SUM(LIArtUni * LIArtPC * (-1)) AS Precio "
                + " FROM IntArt1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod " + " AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + dtPresu + "') WHERE LIIOObr = '" + sObraIN + "' AND LIIOTPre = '" + dtPresu + "' AND LIIOCap = '" + sCapituloIN + "' AND LIIntFec BETWEEN "
                + objBBDD.SQL.TratarFecha(objDateTimeInicio)
                + "AND"
                + objBBDD.SQL.TratarFecha(objDateTimeFin)
                + " AND LIOUCod = '" + sUnitario + "' AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIOCost = 'OB' "
                + " AND (LIIODCod IS NULL OR LIIODCod = ' ' OR LIIODCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Intart1.LIIOCap AND Descomp.TPreCod = '" + dtPresu + "')) HAVING SUM(LIArtUni) <> 0) " + " UNION ALL" + "( " + "SELECT SUM(LIArtUni * -1) AS Numero, SUM(LIArtUni * LIArtPC * (-1)) AS Precio "
                + " FROM IntArt1 " + " WHERE LIIOObr = '" + sObraIN + "'" + " AND LIIOTPre = '" + dtPresu + "' AND LIIOCap = '" + sCapituloIN + "' AND LIIntFec BETWEEN "
                + objBBDD.SQL.TratarFecha(objDateTimeInicio)
                + "AND"
                + objBBDD.SQL.TratarFecha(objDateTimeFin)
                + " AND LIOUCod = '" + sUnitario + "'"
                + " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL" + " AND LIIOCost = 'OB' AND LIOUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = Intart1.LIIOObr and ParUnit.TPreCod = '" + dtPresu + "') AND (LIIODCod IS NULL OR LIIODCod = ' ' OR LIIODCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Intart1.LIIOCap AND Descomp.TPreCod = '" + dtPresu + "')) HAVING SUM(LIArtUni) <> 0)" + ") " + " HAVING SUM(Numero) <> 0 ";

            // Each inner subquery has no GROUP BY, so it yields one row, and its HAVING drops that
            // row when the sum is zero or null; without it, an empty branch that selects 1 AS
            // Numero would still add 1 to the divisor. The outer query divides total amount by
            // total quantity: 10 units for 40 plus one 'G' amount of 12 gives 52/11, rounded to
            // 4.73. The outer HAVING leaves the table with no rows when nothing matched or the
            // quantities cancel out.
            objBBDD.CargarDataTable(objMateriales, sSQL);
            // Names the table so that it can be found as Materiales, for example inside a DataSet.
            // The name has no effect on the NumArticulos and PrecioArticulo columns that the query
            // defines.
            objMateriales.TableName = "Materiales";

            // Each call builds and returns a new table, so no state is shared between calls.
            return objMateriales;

        }
    }
}
