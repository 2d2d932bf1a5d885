/*
 * Collects the unit codes charged to a work (sObraIN) within a date range for one cost type, and
 * appends to the caller's table those that IsPrevisto does not already find there. Depending on
 * sTipo ("MAO", "MAQ" or "MAT"), it builds several SELECT DISTINCT queries over different cost
 * tables, each returning the single column CodUnit, and loads them all through
 * objBBDD.CargarDataTable into one temporary table. Every query is limited to the production
 * budget that ObraPres.PresuProduccion returns for the work, to the value 'OB' in the table's cost
 * column, and to chapters and decompositions that are blank or defined for that work and budget.
 * Each surviving code is then checked with Unitario.Existe: a known code gets its description and
 * price, and an unknown one gets a fixed error text and a zero price.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using VelvoRia.SQLOrathor.Tablas;
using System.Windows.Forms;


namespace VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos
{
    public partial class CostosUniArt
    {
        /// <summary>
        ///     Carga los costes dierctos, indirectos y vidas extra (según parte de línea) que no estén previstos en la obra.
        /// </summary>
        public static void CargarUnitariosExtra(ref System.Data.DataTable objDataTable,
                                                string sObraIN, string sTipo,
                                                DateTime objDateTimeInicio,
                                                DateTime objDateTimeFin,
                                                Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // Holds the code of the current temporary row as text; it is reused for the IsPrevisto
            // test, the three Unitario lookups and column 0 of the new row.
            string sCodUnit;

            // Receives the result of every query of the chosen branch through CargarDataTable; the
            // final loop reads only its first column, CodUnit. If sTipo matches no branch, no
            // query runs, this table has no rows and the method adds nothing.
            System.Data.DataTable objDATempo = new  DataTable();
            // Created with objDataTable.NewRow for each code that passes the IsPrevisto test, so
            // it carries the caller's column layout.
            DataRow objDataRowNueva;

            // The budget is fetched with the raw sObraIN, before the quote doubling below, so the
            // lookup receives the code exactly as the caller gave it. Its result filters
            // ParUnit.TPreCod, CAPITULO, Descomp and, in the line-table queries, PPres and PIPres.
            string sPresuProduccion = ObraPres.PresuProduccion(sObraIN, objBBDD);

            // Doubling each single quote keeps a quote inside the code from ending the SQL literal
            // it is placed in; for example A'1 becomes A''1, which the database reads back as A'1.
            if (sObraIN != null) sObraIN = sObraIN.Replace("'", "''");
            // The same doubling is applied to the budget code, which is also placed inside quotes
            // in every query.
            if (sPresuProduccion != null) sPresuProduccion = sPresuProduccion.Replace("'", "''");

            // These hold the query texts of the three branches; each is assigned and run only
            // inside its own branch of the if chain below, and those of the other branches are
            // left unassigned.
            string strMAO2;
            string strMAQ2;
            string strMAO;
            string strMAQ;
            string strMAT1;
            string strMAT2;
            string strMAT3;
            string strMAT4;
            string strMAT5;
            string strMAT6;
            string strMAT7;
            string strMAT8;
            //VIDAS EXTRA
            string strMAO3;
            string strMAO4;
            string strMAO5;
            string strMAQ3;
            string strMAQ4;
            string strMAQ5;


            // sTipo must not be null, because Trim is called on it. Surrounding blanks are
            // ignored, so " MAO " selects this branch, but case still matters, so "mao" selects
            // none. MAO and MAQ share one pattern: one query over a line table filtered by its own
            // budget column, plus four queries joined to ParUnit that keep only units whose
            // ParUniTip equals the branch type in the production budget.
            if (sTipo.Trim() == "MAO")
            {
                //Vidas MAO
                strMAO = " SELECT DISTINCT PUniCod AS CodUnit "
                + " FROM ParTra "
                + " WHERE PObra = '" + sObraIN + "'"
                + " AND PUniCod <> ' '"
                + " AND PUniCod IS NOT NULL "
                + " AND TRIM(Partra.PCenCos) = 'OB' "
                + " and PPres = '" + sPresuProduccion + "'"
                + " AND PCap NOT LIKE '#%'"
                + " AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin)
                + " AND (PCap IS NULL OR PCap = ' ' OR PCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sPresuProduccion + "'))"
                + " AND (PDES IS NULL OR PDES = ' ' OR PDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Partra.PCap AND Descomp.TPreCod = '" + sPresuProduccion + "'))";


                // Reads units from CosFaol. The inner join on work and unit code drops any line
                // whose code has no ParUnit row for the work, and ParUniTip and TPreCod narrow the
                // rest to 'MAO' units of the production budget. The last two conditions accept a
                // blank chapter or one listed in CAPITULO for the work and budget, and a blank
                // decomposition or one in Descomp for the same work, budget and the line's own
                // chapter.
                strMAO2 = " SELECT DISTINCT FCGLCodUni AS CodUnit "
                + " FROM CosFaol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni)"
                + " WHERE FCGLObr = '" + sObraIN + "'"
                + " AND TRIM(FCGLCosto) = 'OB'"
                + " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin)
                + " AND FCGLCodUni <> ' '"
                + " AND FCGLCodUni is not null"
                + " AND ParUnit.ParUniTip = 'MAO' "
                + " AND ParUnit.TPreCod = '" + sPresuProduccion + "'"
                + " AND FCGLCap NOT LIKE '#%' " 
                + " AND (FCGLCap IS NULL OR FCGLCap = ' ' OR FCGLCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sPresuProduccion + "'))"
                + " AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sPresuProduccion + "'))";
            
                // Applies the same filters to CosGiol, whose date column is GILFech and whose unit
                // code is GilUCod.
                strMAO3 = " SELECT DISTINCT GILUcod AS CodUnit "
                + " FROM CosGiol INNER JOIN ParUnit ON  (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod)"
                + " WHERE GILObr = '" + sObraIN + "'"
                + " AND TRIM(GILCosto) = 'OB'"
                + " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin)
                + " AND GilUCod <> ' '"
                + " AND GilUCod is not null"
                + " AND ParUnit.ParUniTip = 'MAO' "
                + " AND ParUnit.TPreCod = '" + sPresuProduccion + "'"
                + " AND GILCap NOT LIKE '#%' "
                + " AND (GILCap IS NULL OR GILCap = ' ' OR GILCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sPresuProduccion + "'))"
                + " AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sPresuProduccion + "'))";

                // IntArt1 is read twice, first here with the LIID column group (work LIIDObr, unit
                // LIDUCod, chapter LIIDCap, decomposition LIIDDCod); both readings filter on the
                // shared date column LIIntFec.
                strMAO4 = " SELECT DISTINCT LIDUCod AS CodUnit "
                + " FROM IntArt1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod)"
                + " WHERE LIIDObr = '" + sObraIN + "'"
                + " AND TRIM(LIIDCost) = 'OB'"
                + " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin)
                + " AND LIDUCod <> ' '"
                + " AND LIDUCod is not null"
                + " AND ParUnit.ParUniTip = 'MAO' "
                + " AND ParUnit.TPreCod = '" + sPresuProduccion + "'"
                + " AND LIIDCap NOT LIKE '#%' "
                + " AND (LIIDCap IS NULL OR LIIDCap = ' ' OR LIIDCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sPresuProduccion + "'))"
                + " AND (LIIDDCod IS NULL OR LIIDDCod = ' ' OR LIIDDCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Intart1.LIIDCap AND Descomp.TPreCod = '" + sPresuProduccion + "'))";

                // The second reading of IntArt1 uses the LIIO column group, so one row can
                // contribute one code from each group, and each code is joined to ParUnit on its
                // own work column.
                strMAO5 = " SELECT DISTINCT LIOUCod AS CodUnit "
                + " FROM IntArt1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod)"
                + " WHERE LIIOObr = '" + sObraIN + "'"
                + " AND TRIM(LIIOCost) = 'OB'"
                + " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin)
                + " AND LIOUCod <> ' '"
                + " AND LIOUCod is not null"
                + " AND ParUnit.ParUniTip = 'MAO' "
                + " AND ParUnit.TPreCod = '" + sPresuProduccion + "'"
                + " AND LIIOCap NOT LIKE '#%' "
                + " AND (LIIOCap IS NULL OR LIIOCap = ' ' OR LIIOCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sPresuProduccion + "'))"
                + " AND (LIIODCod IS NULL OR LIIODCod = ' ' OR LIIODCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Intart1.LIIOCap AND Descomp.TPreCod = '" + sPresuProduccion + "'))";

                // All five calls fill the same objDATempo, and the loop below reads it only after
                // the last of them.
                objBBDD.CargarDataTable(objDATempo, strMAO2);
                objBBDD.CargarDataTable(objDATempo, strMAO3);
                objBBDD.CargarDataTable(objDATempo, strMAO4);
                objBBDD.CargarDataTable(objDATempo, strMAO5);
                // The ParTra query does not join ParUnit; it relies on PPres and PCenCos instead
                // of ParUniTip, so its codes are not tested against the 'MAO' type.
                objBBDD.CargarDataTable(objDATempo, strMAO);
            }

            else if (sTipo.Trim() == "MAQ")
            {
                //Vidas MAQ
                strMAQ = " SELECT DISTINCT PIUniCod AS CodUnit "
                + " FROM PartesI1 "
                + " WHERE PIObra = '" + sObraIN + "'"
                + " AND PIUniCod <> ' '"
                + " AND PIUniCod IS NOT NULL "
                + " AND TRIM(PICenCos) = 'OB' "
                + " AND PIPres = '" + sPresuProduccion + "'"
                + " AND PICap NOT LIKE '#%'"
                + " AND PIFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin)
                + " AND (PICap IS NULL OR PICap = ' ' OR PICap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sPresuProduccion + "'))"
                + " AND (PIDES IS NULL OR PIDES = ' ' OR PIDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = PartesI1.PICap AND Descomp.TPreCod = '" + sPresuProduccion + "'))";

                // MAQ mirrors MAO: it uses the same CosFaol, CosGiol and two IntArt1 queries with
                // ParUniTip 'MAQ', plus a line query over PartesI1 filtered by PIPres, PICenCos
                // and PIFech.
                strMAQ2 = " SELECT DISTINCT FCGLCodUni AS CodUnit "
                + " FROM CosFaol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni)"
                + " WHERE FCGLObr = '" + sObraIN + "'"
                + " AND TRIM(FCGLCosto) = 'OB'"
                + " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin)
                + " AND FCGLCodUni <> ' '"
                + " AND FCGLCodUni is not null"
                + " AND ParUnit.ParUniTip = 'MAQ' "
                + " AND ParUnit.TPreCod = '" + sPresuProduccion + "'"
                + " AND FCGLCap NOT LIKE '#%' " 
                + " AND (FCGLCap IS NULL OR FCGLCap = ' ' OR FCGLCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sPresuProduccion + "'))"
                + " AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sPresuProduccion + "'))";

                // Runs the CosGiol query with the ParUnit join, restricted to 'MAQ' units of the
                // budget.
                strMAQ3 = " SELECT DISTINCT GILUcod AS CodUnit "
                + " FROM CosGiol INNER JOIN ParUnit ON  (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod)"
                + " WHERE GILObr = '" + sObraIN + "'"
                + " AND TRIM(GILCosto) = 'OB'"
                + " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin)
                + " AND GilUCod <> ' '"
                + " AND GilUCod is not null"
                + " AND ParUnit.ParUniTip = 'MAQ' "
                + " AND ParUnit.TPreCod = '" + sPresuProduccion + "'"
                + " AND GILCap NOT LIKE '#%' "
                + " AND (GILCap IS NULL OR GILCap = ' ' OR GILCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sPresuProduccion + "'))"
                + " AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sPresuProduccion + "'))";

                // Runs the IntArt1 LIID group with the ParUnit join, restricted to 'MAQ' units.
                strMAQ4 = " SELECT DISTINCT LIDUCod AS CodUnit "
                + " FROM IntArt1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod)"
                + " WHERE LIIDObr = '" + sObraIN + "'"
                + " AND TRIM(LIIDCost) = 'OB'"
                + " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin)
                + " AND LIDUCod <> ' '"
                + " AND LIDUCod is not null"
                + " AND ParUnit.ParUniTip = 'MAQ' "
                + " AND ParUnit.TPreCod = '" + sPresuProduccion + "'"
                + " AND LIIDCap NOT LIKE '#%' "
                + " AND (LIIDCap IS NULL OR LIIDCap = ' ' OR LIIDCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sPresuProduccion + "'))"
                + " AND (LIIDDCod IS NULL OR LIIDDCod = ' ' OR LIIDDCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Intart1.LIIDCap AND Descomp.TPreCod = '" + sPresuProduccion + "'))";

                // Runs the IntArt1 LIIO group with the ParUnit join, restricted to 'MAQ' units.
                strMAQ5 = " SELECT DISTINCT LIOUCod AS CodUnit "
                + " FROM IntArt1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod)"
                + " WHERE LIIOObr = '" + sObraIN + "'"
                + " AND TRIM(LIIOCost) = 'OB'"
                + " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin)
                + " AND LIOUCod <> ' '"
                + " AND LIOUCod is not null"
                + " AND ParUnit.ParUniTip = 'MAQ' "
                + " AND ParUnit.TPreCod = '" + sPresuProduccion + "'"
                + " AND LIIOCap NOT LIKE '#%' "
                + " AND (LIIOCap IS NULL OR LIIOCap = ' ' OR LIIOCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sPresuProduccion + "'))"
                + " AND (LIIODCod IS NULL OR LIIODCod = ' ' OR LIIODCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Intart1.LIIOCap AND Descomp.TPreCod = '" + sPresuProduccion + "'))";

                // Follows the same order as the MAO branch: the four ParUnit-joined queries first,
                // then the PartesI1 query.
                objBBDD.CargarDataTable(objDATempo, strMAQ2);
                objBBDD.CargarDataTable(objDATempo, strMAQ3);
                objBBDD.CargarDataTable(objDATempo, strMAQ4);
                objBBDD.CargarDataTable(objDATempo, strMAQ5);
                objBBDD.CargarDataTable(objDATempo, strMAQ);
            }

            else if (sTipo.Trim() == "MAT")
            {
                //MATERIALES
                strMAT1 = " SELECT DISTINCT FCGLCodUni AS CodUnit "
                + " FROM CosFaol "
                + " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni)"
                + " WHERE FCGLObr = '" + sObraIN + "'"
                + " AND TRIM(FCGLCosto) = 'OB'"
                + " AND FCGLCodUni <> ' '"
                + " AND FCGLCodUni is not null"
                + " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin)
                + " AND ParUnit.ParUniTip = 'MAT' "
                + " AND ParUnit.TPreCod = '" + sPresuProduccion + "'" 
                + " AND FCGLCap NOT LIKE '#%' "
                + " AND (FCGLCap IS NULL OR FCGLCap = ' ' OR FCGLCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sPresuProduccion + "'))"
                + " AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sPresuProduccion + "'))";

                // The MAT branch pairs every source with two queries. MAT1 joins ParUnit and keeps
                // 'MAT' units of the budget. This query keeps only CosFaol codes that have no
                // ParUnit row at all for the same work and budget, whatever their type, so codes
                // missing from ParUnit are still collected here.
                strMAT2 = " SELECT DISTINCT FCGLCodUni AS CodUnit "
                + " FROM CosFaol "
                + " WHERE FCGLObr = '" + sObraIN + "'"
                + " AND TRIM(FCGLCosto) = 'OB'"
                + " AND FCGLCodUni <> ' '"
                + " AND FCGLCodUni is not null"
                + " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin)
                + " AND FCGLCodUni NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.TPreCod = '" + sPresuProduccion + "')"
                + " AND FCGLCap NOT LIKE '#%' " 
                + " AND (FCGLCap IS NULL OR FCGLCap = ' ' OR FCGLCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sPresuProduccion + "'))"
                + " AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sPresuProduccion + "'))";

                // Runs the CosGiol query with the ParUnit join, restricted to type 'MAT'.
                strMAT3 = " SELECT DISTINCT GILUcod AS CodUnit "
                + " FROM CosGiol "
                + " INNER JOIN ParUnit ON  (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod)"
                + " WHERE GILObr = '" + sObraIN + "'"
                + " AND TRIM(GILCosto) = 'OB'"
                + " AND GilUCod <> ' '"
                + " AND GilUCod is not null"
                + " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin)
                + " AND ParUnit.ParUniTip = 'MAT' "
                + " AND ParUnit.TPreCod = '" + sPresuProduccion + "'"
                + " AND GILCap NOT LIKE '#%' "
                + " AND (GILCap IS NULL OR GILCap = ' ' OR GILCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sPresuProduccion + "'))"
                + " AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sPresuProduccion + "'))";

                // Selects CosGiol codes with no ParUnit row for the work and budget, the
                // complement of the previous query.
                strMAT4 = " SELECT DISTINCT GILUcod AS CodUnit "
                + " FROM CosGiol "
                + " WHERE GILObr = '" + sObraIN + "'"
                + " AND TRIM(GILCosto) = 'OB'"
                + " AND GilUCod <> ' '"
                + " AND GilUCod is not null"
                + " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin)
                + " AND GilUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosGiol.GILObr AND ParUnit.TPreCod = '" + sPresuProduccion + "')"
                + " AND GILCap NOT LIKE '#%'"
                + " AND (GILCap IS NULL OR GILCap = ' ' OR GILCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sPresuProduccion + "'))"
                + " AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sPresuProduccion + "'))";

                // Runs the IntArt1 LIID group, restricted to 'MAT' units of the budget.
                strMAT5 = " SELECT DISTINCT LIDUCod AS CodUnit "
                + " FROM IntArt1 "
                + " INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod)"
                + " WHERE LIIDObr = '" + sObraIN + "'"
                + " AND TRIM(LIIDCost) = 'OB'"
                + " AND LIDUCod <> ' '"
                + " AND LIDUCod is not null"
                + " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin)
                + " AND ParUnit.ParUniTip = 'MAT' "
                + " AND ParUnit.TPreCod = '" + sPresuProduccion + "'"
                + " AND LIIDCap NOT LIKE '#%' "
                + " AND (LIIDCap IS NULL OR LIIDCap = ' ' OR LIIDCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sPresuProduccion + "'))"
                + " AND (LIIDDCod IS NULL OR LIIDDCod = ' ' OR LIIDDCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Intart1.LIIDCap AND Descomp.TPreCod = '" + sPresuProduccion + "'))";

                // Selects IntArt1 LIID codes that have no ParUnit row for the work and budget.
                strMAT6 = " SELECT DISTINCT LIDUCod AS CodUnit "
                + " FROM IntArt1 "
                + " WHERE LIIDObr = '" + sObraIN + "'"
                + " AND TRIM(LIIDCost) = 'OB'"
                + " AND LIDUCod <> ' '"
                + " AND LIDUCod is not null"
                + " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin)
                + " AND LIDUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.TPreCod = '" + sPresuProduccion + "')"
                + " AND LIIDCap NOT LIKE '#%'"
                + " AND (LIIDCap IS NULL OR LIIDCap = ' ' OR LIIDCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sPresuProduccion + "'))"
                + " AND (LIIDDCod IS NULL OR LIIDDCod = ' ' OR LIIDDCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Intart1.LIIDCap AND Descomp.TPreCod = '" + sPresuProduccion + "'))";

                // Runs the IntArt1 LIIO group, restricted to 'MAT' units of the budget.
                strMAT7 = " SELECT DISTINCT LIOUCod AS CodUnit "
                + " FROM IntArt1 "
                + " INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod)"
                + " WHERE LIIOObr = '" + sObraIN + "'"
                + " AND TRIM(LIIOCost) = 'OB'"
                + " AND LIOUCod <> ' '"
                + " AND LIOUCod is not null"
                + " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin)
                + " AND ParUnit.ParUniTip = 'MAT' "
                + " AND ParUnit.TPreCod = '" + sPresuProduccion + "'"
                + " AND LIIOCap NOT LIKE '#%' "
                + " AND (LIIOCap IS NULL OR LIIOCap = ' ' OR LIIOCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sPresuProduccion + "'))"
                + " AND (LIIODCod IS NULL OR LIIODCod = ' ' OR LIIODCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Intart1.LIIOCap AND Descomp.TPreCod = '" + sPresuProduccion + "'))";

                // Selects IntArt1 LIIO codes that have no ParUnit row for the work and budget.
                strMAT8 = " SELECT DISTINCT LIOUCod AS CodUnit "
                + " FROM IntArt1 "
                + " WHERE LIIOObr = '" + sObraIN + "'"
                + " AND TRIM(LIIOCost) = 'OB'"
                + " AND LIOUCod <> ' '"
                + " AND LIOUCod is not null"
                + " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin)
                + " AND LIOUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.TPreCod = '" + sPresuProduccion + "')"
                + " AND LIIOCap NOT LIKE '#%'"
                + " AND (LIIOCap IS NULL OR LIIOCap = ' ' OR LIIOCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sPresuProduccion + "'))"
                + " AND (LIIODCod IS NULL OR LIIODCod = ' ' OR LIIODCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Intart1.LIIOCap AND Descomp.TPreCod = '" + sPresuProduccion + "'))";

                // This first group holds the queries that require a ParUnit row of type 'MAT' for
                // the work and budget. The second group forbids any ParUnit row for that work and
                // budget, so for each source the two groups return disjoint codes.
                objBBDD.CargarDataTable(objDATempo, strMAT1);
                objBBDD.CargarDataTable(objDATempo, strMAT3);
                objBBDD.CargarDataTable(objDATempo, strMAT5);
                objBBDD.CargarDataTable(objDATempo, strMAT7);

                // This second group collects codes with no ParUnit row for the work and budget.
                objBBDD.CargarDataTable(objDATempo, strMAT2);
                objBBDD.CargarDataTable(objDATempo, strMAT4);
                objBBDD.CargarDataTable(objDATempo, strMAT6);
                objBBDD.CargarDataTable(objDATempo, strMAT8);

            }

            // Runs for all three branches. DISTINCT removes repeats only within one query, so a
            // code returned by two queries (for example by both CosFaol and CosGiol) is left to
            // the IsPrevisto test below.
            foreach (DataRow dataRow in objDATempo.Rows)
            {
                // Rows whose first column is DBNull or null are skipped and get no new row; the
                // queries already exclude null codes, so this only guards the conversion that
                // follows.
                if (dataRow[0] != System.DBNull.Value && dataRow[0] != null)
                {
                    //Se comprueba que el codigo no este repetido.
                    sCodUnit = System.Convert.ToString(dataRow[0]);
                    // Rows are added to objDataTable inside this same loop, so IsPrevisto checks
                    // both the caller's rows and the rows added by earlier iterations; a code it
                    // reports as present gets no new row.
                    if (!IsPrevisto(objDataTable, sCodUnit))
                    {
                        //inserta fila del data
                        objDataRowNueva = objDataTable.NewRow();

                        //comprueba si el unitario existe
                        if (VelvoRia.SQLOrathor.Tablas.Unitario.Existe(sCodUnit, objBBDD))
                        {
                            // The row layout is column 0 the code, 1 the description, 2 a zero and
                            // 3 the price from Unitario.Precio. The caller's table must have at
                            // least four columns that accept these values.
                            objDataRowNueva[0] = sCodUnit;
                            //busca la descripcion en el unitario y lo pone en el DataTable.
                            objDataRowNueva[1] = VelvoRia.SQLOrathor.Tablas.Unitario.Descripcion(sCodUnit, objBBDD);
                            // Column 2 is set to zero for every added code, in both branches of
                            // the existence test.
                            objDataRowNueva[2] = 0;
                            //lo asigna precio por aqui.
                            objDataRowNueva[3] = VelvoRia.SQLOrathor.Tablas.Unitario.Precio(sCodUnit, objBBDD);
                        }
                        else
                        {
                            //Si no existe el unitario, este es erroneo por alguna causa y se pone como dato
                            objDataRowNueva[0] = dataRow[0];
                            // Unknown codes are still listed, with this fixed message as their
                            // description, so the caller sees them instead of losing them; column
                            // 0 here takes the raw query value rather than the converted string.
                            objDataRowNueva[1] = "Unitario Erroneo. No existe en BD.";
                            // Column 2 is zero, as in the branch for known codes.
                            objDataRowNueva[2] = 0;
                            // The price is zero because no unit exists to read one from.
                            objDataRowNueva[3] = 0;
                        }

                        // The new row becomes part of the table only here. objDataTable is passed
                        // by ref but never reassigned, so the rows are added to the caller's own
                        // table object.
                        objDataTable.Rows.Add(objDataRowNueva);
                    }
                }
            }

        } // CargarUnitariosExtra
    }
}
