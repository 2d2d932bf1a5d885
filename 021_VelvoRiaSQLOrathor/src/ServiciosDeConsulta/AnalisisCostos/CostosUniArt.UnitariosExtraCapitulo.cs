/*
 * Collects the distinct unit codes charged to one work and chapter within a date range, for one
 * element type, and appends a row to the caller's table for each code not already there. The type
 * picks a branch. "MAO" and "MAQ" each build five SELECTs: a parts table, invoice lines, expense
 * lines, and the destination and origin sides of IntArt1. "MAT" builds only four, with no parts
 * query. Every query of the chosen branch loads into one scratch table whose first column holds
 * the code. A final loop resolves each new code through Unitario for its description and price, or
 * writes a placeholder row when the code is not found.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Zalvovex.BasesDatos;
using BrariTor;
using VelvoRia.SQLOrathor.Tablas;

namespace VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos
{
    public partial class CostosUniArt
    {
        #region CargarUnitariosExtra

        /// <summary>
        /// Cargar los datos de unitarios de Imputaciones y Partes de
        /// Cliente, Personal, Maquinaria y Almacen.
        /// </summary>
        /// <param name="objDataTable">Tabla para almacenar los datos.</param>
        /// <param name="sObraIN">Cod. Obra.</param>
        /// <param name="sCapituloIN">Cod. Capítulo.</param>
        /// <param name="sTipo">Cod. Tipo Elemento.</param>
        /// <param name="objDateTimeInicio">Fecha Inicio</param>
        /// <param name="objDateTimeFin">Fecha Fin</param>
        /// <param name="objBBDD">Conexión a BD</param>
        public static void CargarUnitariosExtra(ref System.Data.DataTable objDataTable,string sObraIN, string sCapituloIN, string sTipo,
            DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD )
        {
            // Scratch table shared by every query of the chosen branch. Only its first column,
            // aliased CodUnit in each SELECT, is read later.
            System.Data.DataTable objDataTableUni = new System.Data.DataTable();
            // SQLCostos is assigned only in the MAO and MAQ branches; the MAT branch never builds
            // or runs it.
            string SQLCostos, SQLFacturas, SQLGastos, SQLIntDestino, SQLIntOrigen, sCodigo;
            // The production budget code is looked up before quotes are doubled below, so ObraPres
            // receives the work code exactly as passed in. The returned code is used in every
            // query, both directly and inside the Descomp subqueries.
            string sPresuProduccion = ObraPres.PresuProduccion(sObraIN, objBBDD);

            // Each value placed between single quotes has any ' doubled, so a code such as O'1
            // becomes O''1 and the database reads it as the literal O'1. Null values are left
            // untouched.
            if (sObraIN != null) sObraIN = sObraIN.Replace("'", "''");
            if (sCapituloIN != null) sCapituloIN = sCapituloIN.Replace("'", "''");
            if (sPresuProduccion != null) sPresuProduccion = sPresuProduccion.Replace("'", "''");

            // sTipo is trimmed before comparing, so "MAO " matches; a null sTipo makes Trim throw.
            // A value other than MAO, MAQ or MAT runs no query, which leaves the scratch table
            // empty, so nothing is added.
            if(sTipo.Trim() == "MAO")
            {
                // Labour parts from ParTra: rows of this work, chapter and production budget,
                // dated within the range, with cost centre OB and a non-blank unit code. The last
                // condition keeps a part whose breakdown code is null or blank, or is listed in
                // Descomp for the same work, the part's own chapter and the production budget.
                SQLCostos = ""
                    + " SELECT DISTINCT PUniCod AS CodUnit"
                    + " FROM ParTra"
                    + " WHERE PObra = '" + sObraIN + "'"
                    + " AND PUniCod <> ' '"
                    + " AND PUniCod IS NOT NULL"
                    + " AND TRIM(Partra.PCenCos) = 'OB' " //C. Coste obra
                    + " AND PCap = '" + sCapituloIN + "'"
                    + " AND PPres = '" + sPresuProduccion + "'"
                    + " AND PFech BETWEEN "+objBBDD.SQL.TratarFecha(objDateTimeInicio)+"AND"+objBBDD.SQL.TratarFecha(objDateTimeFin)
                    + " AND (PDES IS NULL OR PDES = ' ' "
                    + " OR PDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' "
                    + "AND Descomp.CapCod = Partra.PCap "
                    +" AND Descomp.TPreCod = '" + sPresuProduccion + "'))";

                // Invoice lines from CosFaol. Unlike the parts query, the type is enforced by
                // joining ParUnit on work and unit code and requiring ParUniTip 'MAO', and the
                // budget is checked on ParUnit.TPreCod. An invoice line whose unit code has no
                // matching ParUnit row is dropped by the inner join.
                SQLFacturas = ""
                    + " SELECT DISTINCT FCGLCodUni AS CodUnit"
                    + " FROM CosFaol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni)"
                    + " WHERE FCGLObr = '" + sObraIN + "'"
                    + " AND TRIM(FCGLCosto) = 'OB'"
                    + " AND FCGLCap = '" + sCapituloIN + "'"
                    + " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin)
                    + " AND ParUnit.ParUniTip = 'MAO'"
                    + " AND ParUnit.TPreCod = '" + sPresuProduccion + "'"
                    + " AND (FCGLDES IS NULL OR FCGLDES = ' ' "
                    + " OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' "
                    + "AND Descomp.CapCod = Cosfaol.FCGLCap "
                    +" AND Descomp.TPreCod = '" + sPresuProduccion + "'))";

                // Expense lines from CosGiol, filtered the same way as invoice lines: cost centre
                // OB, chapter, date in range, ParUnit type and budget, and a breakdown code that
                // is blank or present in Descomp.
                SQLGastos = ""
                    + " SELECT DISTINCT GILUcod AS CodUnit"
                    + " FROM CosGiol INNER JOIN ParUnit ON  (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod)"
                    + " WHERE GILObr = '" + sObraIN + "'"
                    + " AND TRIM(GILCosto) = 'OB'"
                    + " AND GILCap = '" + sCapituloIN + "'"
                    + " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin)
                    + " AND ParUnit.ParUniTip = 'MAO'"
                    + " AND ParUnit.TPreCod = '" + sPresuProduccion + "'"
                    + " AND (GILDES IS NULL OR GILDES = ' ' "
                    + " OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' "
                    + "AND Descomp.CapCod = Cosgiol.GILCap "
                    +" AND Descomp.TPreCod = '" + sPresuProduccion + "'))";

                // IntArt1 is read twice. This query uses its destination-side columns for work,
                // cost centre, chapter, unit and breakdown, and the next uses the origin-side
                // ones. Both share the LIIntFec date, so one row can contribute both its
                // destination and its origin unit code.
                SQLIntDestino = ""
                    + " SELECT DISTINCT LIDUCod AS CodUnit"
                    + " FROM IntArt1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod)"
                    + " WHERE LIIDObr = '" + sObraIN + "'"
                    + " AND TRIM(LIIDCost) = 'OB'"
                    + " AND LIIDCap = '" + sCapituloIN + "'"
                    + " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin)
                    + " AND ParUnit.ParUniTip = 'MAO'"
                    + " AND ParUnit.TPreCod = '" + sPresuProduccion + "'"
                    + " AND (LIIDDCod IS NULL OR LIIDDCod = ' ' "
                    + " OR LIIDDCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' "
                    + "AND Descomp.CapCod = Intart1.LIIDCap "
                    +" AND Descomp.TPreCod = '" + sPresuProduccion + "'))";

                // Origin side of the same IntArt1 rows, filtered on the origin work, cost centre
                // and chapter, with the origin unit joined to ParUnit.
                SQLIntOrigen = ""
                    + " SELECT DISTINCT LIOUCod AS CodUnit"
                    + " FROM IntArt1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod)"
                    + " WHERE LIIOObr = '" + sObraIN + "'"
                    + " AND TRIM(LIIOCost) = 'OB'"
                    + " AND LIIOCap = '" + sCapituloIN + "'"
                    + " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin)
                    + " AND ParUnit.ParUniTip = 'MAO'"
                    + " AND ParUnit.TPreCod = '" + sPresuProduccion + "'"
                    + " AND (LIIODCod IS NULL OR LIIODCod = ' ' "
                    + " OR LIIODCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' "
                    + "AND Descomp.CapCod = Intart1.LIIOCap "
                    +" AND Descomp.TPreCod = '" + sPresuProduccion + "'))";

                // All results go into the same scratch table. DISTINCT removes repeats only within
                // one query, so a code found by several sources can appear several times here and
                // is handled in the loop below.
                objBBDD.CargarDataTable(objDataTableUni, SQLFacturas);
                objBBDD.CargarDataTable(objDataTableUni, SQLGastos);
                objBBDD.CargarDataTable(objDataTableUni, SQLIntDestino);
                objBBDD.CargarDataTable(objDataTableUni, SQLIntOrigen);
                // The query order sets the order of rows in the scratch table, and therefore the
                // order in which new codes are appended to objDataTable: invoices, expenses,
                // destination, origin, then parts.
                objBBDD.CargarDataTable(objDataTableUni, SQLCostos);
            }

            else if(sTipo.Trim() == "MAQ")
            {
                // Machinery parts come from PartesI1, with the same filters as the ParTra query in
                // the MAO branch but on its PI-prefixed columns.
                SQLCostos = ""
                  + " SELECT DISTINCT PIUniCod AS CodUnit"
                    + " FROM PartesI1 WHERE PIObra = '" + sObraIN + "'"
                    + " AND PIUniCod <> ' '"
                    + " AND PIUniCod IS NOT NULL"
                    + " AND TRIM(PICenCos) = 'OB' " //C. Coste obra
                    + " AND PICap = '" + sCapituloIN + "'"
                    + " AND PIPres = '" + sPresuProduccion + "'"
                    + " AND PIFech BETWEEN "+objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin)
                    + " AND (PIDES IS NULL OR PIDES = ' ' "
                    + " OR PIDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' "
                    + "AND Descomp.CapCod = PartesI1.PICap "
                    +" AND Descomp.TPreCod = '" + sPresuProduccion + "'))";

                // From here on, the MAQ queries match the MAO ones except that ParUnit.ParUniTip
                // must be 'MAQ'.
                SQLFacturas = ""
                    + " SELECT DISTINCT FCGLCodUni AS CodUnit"
                    + " FROM CosFaol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni)"
                    + " WHERE FCGLObr = '" + sObraIN + "'"
                    + " AND TRIM(FCGLCosto) = 'OB'"
                    + " AND FCGLCap = '" + sCapituloIN + "'"
                    + " AND FCGFec BETWEEN "+objBBDD.SQL.TratarFecha(objDateTimeInicio)+"AND"+objBBDD.SQL.TratarFecha(objDateTimeFin)
                    + " AND ParUnit.ParUniTip = 'MAQ'"
                    + " AND ParUnit.TPreCod = '" + sPresuProduccion + "'"
                    + " AND (FCGLDES IS NULL OR FCGLDES = ' ' "
                    + " OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' "
                    + "AND Descomp.CapCod = Cosfaol.FCGLCap "
                    +" AND Descomp.TPreCod = '" + sPresuProduccion + "'))";

                SQLGastos = ""
                    + " SELECT DISTINCT GILUcod AS CodUnit"
                    + " FROM CosGiol INNER JOIN ParUnit ON  (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod)"
                    + " WHERE GILObr = '" + sObraIN + "'"
                    + " AND TRIM(GILCosto) = 'OB'"
                    + " AND GILCap = '" + sCapituloIN + "'"
                    + " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin)
                    + " AND ParUnit.ParUniTip = 'MAQ'"
                    + " AND ParUnit.TPreCod = '" + sPresuProduccion + "'"
                    + " AND (GILDES IS NULL OR GILDES = ' ' "
                    + " OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' "
                    + "AND Descomp.CapCod = Cosgiol.GILCap "
                    +" AND Descomp.TPreCod = '" + sPresuProduccion + "'))";

                SQLIntDestino = ""
                    + " SELECT DISTINCT LIDUCod AS CodUnit"
                    + " FROM IntArt1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod)"
                    + " WHERE LIIDObr = '" + sObraIN + "'"
                    + " AND TRIM(LIIDCost) = 'OB'"
                    + " AND LIIDCap = '" + sCapituloIN + "'"
                    + " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin)
                    + " AND ParUnit.ParUniTip = 'MAQ'"
                    + " AND ParUnit.TPreCod = '" + sPresuProduccion + "'"
                    + " AND (LIIDDCod IS NULL OR LIIDDCod = ' ' "
                    + " OR LIIDDCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' "
                    + "AND Descomp.CapCod = Intart1.LIIDCap "
                    +" AND Descomp.TPreCod = '" + sPresuProduccion + "'))";

                SQLIntOrigen = ""
                    + " SELECT DISTINCT LIOUCod AS CodUnit"
                    + " FROM IntArt1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod)"
                    + " WHERE LIIOObr = '" + sObraIN + "'"
                    + " AND TRIM(LIIOCost) = 'OB'"
                    + " AND LIIOCap = '" + sCapituloIN + "'"
                    + " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin)
                    + " AND ParUnit.ParUniTip = 'MAQ'"
                    + " AND ParUnit.TPreCod = '" + sPresuProduccion + "'"
                    + " AND (LIIODCod IS NULL OR LIIODCod = ' ' "
                    + " OR LIIODCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' "
                    + "AND Descomp.CapCod = Intart1.LIIOCap "
                    +" AND Descomp.TPreCod = '" + sPresuProduccion + "'))";

                // Same loading order as the MAO branch, with the parts query last.
                objBBDD.CargarDataTable(objDataTableUni, SQLFacturas);
                objBBDD.CargarDataTable(objDataTableUni, SQLGastos);
                objBBDD.CargarDataTable(objDataTableUni, SQLIntDestino);
                objBBDD.CargarDataTable(objDataTableUni, SQLIntOrigen);
                objBBDD.CargarDataTable(objDataTableUni, SQLCostos);
            }

            else if(sTipo.Trim() == "MAT")
            {
                // For MAT only the four joined queries are built, each requiring ParUnit.ParUniTip
                // 'MAT'; no parts table is queried.
                SQLFacturas = ""
                    + " SELECT DISTINCT FCGLCodUni AS CodUnit"
                    + " FROM CosFaol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni)"
                    + " WHERE FCGLObr = '" + sObraIN + "'"
                    + " AND TRIM(FCGLCosto) = 'OB'"
                    + " AND FCGLCap = '" + sCapituloIN + "'"
                    + " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin)
                    + " AND ParUnit.ParUniTip = 'MAT'"
                    + " AND ParUnit.TPreCod = '" + sPresuProduccion + "'"
                    + " AND (FCGLDES IS NULL OR FCGLDES = ' ' "
                    + " OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' "
                    + "AND Descomp.CapCod = Cosfaol.FCGLCap "
                    +" AND Descomp.TPreCod = '" + sPresuProduccion + "'))";

                SQLGastos = ""
                    + " SELECT DISTINCT GILUcod AS CodUnit"
                    + " FROM CosGiol INNER JOIN ParUnit ON  (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod)"
                    + " WHERE GILObr = '" + sObraIN + "'"
                    + " AND TRIM(GILCosto) = 'OB'"
                    + " AND GILCap = '" + sCapituloIN + "'"
                    + " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin)
                    + " AND ParUnit.ParUniTip = 'MAT'"
                    + " AND ParUnit.TPreCod = '" + sPresuProduccion + "'"
                    + " AND (GILDES IS NULL OR GILDES = ' ' "
                    + " OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' "
                    + "AND Descomp.CapCod = Cosgiol.GILCap "
                    +" AND Descomp.TPreCod = '" + sPresuProduccion + "'))";

                SQLIntDestino = ""
                    + " SELECT DISTINCT LIDUCod AS CodUnit"
                    + " FROM IntArt1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod)"
                    + " WHERE LIIDObr = '" + sObraIN + "'"
                    + " AND TRIM(LIIDCost) = 'OB'"
                    + " AND LIIDCap = '" + sCapituloIN + "'"
                    + " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin)
                    + " AND ParUnit.ParUniTip = 'MAT'"
                    + " AND ParUnit.TPreCod = '" + sPresuProduccion + "'"
                    + " AND (LIIDDCod IS NULL OR LIIDDCod = ' ' "
                    + " OR LIIDDCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' "
                    + "AND Descomp.CapCod = Intart1.LIIDCap "
                    +" AND Descomp.TPreCod = '" + sPresuProduccion + "'))";

                SQLIntOrigen = ""
                    + " SELECT DISTINCT LIOUCod AS CodUnit"
                    + " FROM IntArt1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod)"
                    + " WHERE LIIOObr = '" + sObraIN + "'"
                    + " AND TRIM(LIIOCost) = 'OB'"
                    + " AND LIIOCap = '" + sCapituloIN + "'"
                    + " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin)
                    + " AND ParUnit.ParUniTip = 'MAT'"
                    + " AND ParUnit.TPreCod = '" + sPresuProduccion + "'"
                    + " AND (LIIODCod IS NULL OR LIIODCod = ' ' "
                    + " OR LIIODCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' "
                    + "AND Descomp.CapCod = Intart1.LIIOCap "
                    +" AND Descomp.TPreCod = '" + sPresuProduccion + "'))";

                // With no parts query, material codes come only from invoices, expenses and both
                // sides of IntArt1.
                objBBDD.CargarDataTable(objDataTableUni, SQLFacturas);
                objBBDD.CargarDataTable(objDataTableUni, SQLGastos);
                objBBDD.CargarDataTable(objDataTableUni, SQLIntDestino);
                objBBDD.CargarDataTable(objDataTableUni, SQLIntOrigen);
            }

            // Scratch rows are processed in load order. Rows added to objDataTable inside this
            // loop are already in it when IsPrevisto is called for later rows, so repeats of a
            // code added earlier are checked against that row too.
            foreach(DataRow fila in objDataTableUni.Rows)
            {
                // Null and DBNull codes are skipped. A blank string is not skipped, so it goes on
                // to IsPrevisto and Unitario like any other code.
                if(fila[0] != DBNull.Value && fila[0] != null)
                {
                    sCodigo = Convert.ToString(fila[0]);
                    // Codes that IsPrevisto reports for objDataTable are left out, so rows already
                    // in the caller's table keep their values and are not rewritten.
                    if(!IsPrevisto(objDataTable,sCodigo))
                    {
                        // NewRow takes the caller's table schema. The code writes columns 0 to 3
                        // by position, so that table must have at least four columns able to hold
                        // the code, a text description and two numbers.
                        DataRow objFila = objDataTable.NewRow();	

                        // For a code that Unitario reports as existing, the row gets the code plus
                        // its description and price from Unitario, with column 2 set to 0. That
                        // makes two further Unitario calls after Existe for each new code, all
                        // using objBBDD.
                        if(Unitario.Existe(sCodigo,objBBDD))
                        {
                            objFila[0] = sCodigo;
                            objFila[1] = Unitario.Descripcion(sCodigo,objBBDD);
                            objFila[2] = 0;
                            objFila[3] = Unitario.Precio(sCodigo,objBBDD);	
                        }
                        else
                        {
                            // An unknown code is still added. It keeps the raw value from the
                            // scratch row, a fixed error description and 0 in both numeric
                            // columns, so it shows up in the result instead of being dropped.
                            objFila[0] = fila[0];
                            objFila[1] = "Unitario Erroneo. No existe en BD.";
                            objFila[2] = 0;
                            objFila[3] = 0;	
                        }

                        // Rows are appended to the caller's table. objDataTable itself is never
                        // reassigned, so the caller sees the additions in the same table it passed
                        // in.
                        objDataTable.Rows.Add(objFila);
                    }
                }
            }
        }

        #endregion
    }
}
