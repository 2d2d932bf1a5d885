/*
 * Builds a report data set of the unit resources needed by each work and decomposed item of a
 * company over a requested date range. dsCrearDataSetInforme calls ObtenerObraDescFactor, which
 * joins the measured quantity per work and decomposed item from ObtenerUnidades with the share of
 * the requested range covered by the planning from ObtenerFactor, and multiplies the two into a
 * factor. For every resulting row, dsUnitariosNecesarios runs a query (written with NVL and
 * to_char) that scales direct and auxiliary unit consumption by that factor. It loads the result
 * into the shared DataSet under the table name UnitariosNecesarios. CalcularDiasInterseccionFechas
 * supplies the day overlap behind that share.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ORATHOR.Comunicacion ;

namespace ORATHOR.ModuloPresupuestosObra
{
    /// <summary>
    /// Holds no state; every method is static and reads through BBDDOrathor.GetConexionPrincipal().
    /// </summary>
    public class InformeUnitariosNecesarios
    {
        public InformeUnitariosNecesarios()
            : base()
        {
    
        }
        /// <summary>
        /// Returns one row per work and decomposed item found by ObtenerUnidades, with Factor =
        /// coverage fraction × measured units; for example, Dias 0.5 and Unidades 200 give 100.
        /// </summary>
        private static DataTable ObtenerObraDescFactor(string sEmpresa, DateTime objDateTimeFInicio, DateTime objDateTimeFFin)
        {
            DataTable objDataTableUnitarios = ObtenerUnidades(sEmpresa);
            DataTable objDataTableFactor = ObtenerFactor(sEmpresa, objDateTimeFInicio, objDateTimeFFin); 
            DataTable objDataTableResultado = new DataTable();
            objDataTableResultado.Columns.Add("Obra", typeof(string));
            objDataTableResultado.Columns.Add("Descompuesto", typeof(string));
            objDataTableResultado.Columns.Add("Factor", typeof(decimal));
            DataRow[] objDataRowFiltro;
            object[] ObjectLineaInsertar;

            foreach (DataRow objDataRow in objDataTableUnitarios.Rows)
            {
                ObjectLineaInsertar = new object[3];
                ObjectLineaInsertar[0] = objDataRow["Obra"];
                ObjectLineaInsertar[1] = objDataRow["Descompuesto"];
                //Obtenemos el factor para la obra y descompuesto en curso
                objDataRowFiltro = objDataTableFactor.Select("Obra = '" + Convert.ToString(objDataRow["Obra"]).Replace("'", "''") + "' and Descompuesto = '" + Convert.ToString(objDataRow["Descompuesto"]).Replace("'", "''") + "'");
                // The Select above doubles single quotes so a code containing an apostrophe
                // doesn't break the filter expression; several factor rows can match because
                // ObtenerFactor doesn't group, and only the first one is used.
                if (objDataRowFiltro.Length == 0)
                {
                    // A pair with no factor row still gets a row with factor 0, so it still
                    // reaches dsUnitariosNecesarios.
                    ObjectLineaInsertar[2] = 0;
                }
                else
                {
                    //calculamos el factor como los dias que se ejectuaran por la cantidad
                    ObjectLineaInsertar[2] = Convert.ToDecimal(objDataRowFiltro[0]["Dias"]) * Convert.ToDecimal(objDataRow["Unidades"]);
                }
                objDataTableResultado.Rows.Add(ObjectLineaInsertar);
            }
            return objDataTableResultado;
        }

        /// <summary>
        /// Dada una empresa, nos devuelve el total de la cantidad de mediciones por obra y descompuesto
        /// </summary>
        private static DataTable ObtenerUnidades(string sEmpresa)
        {
            DataTable objCargarDataTable = new DataTable();
            // Sums, per work code and decomposed code, the product of the four measurement fields
            // of each UNIDADES row; for example, MedUni 2, MedAlt 1, MedLat 1 and MedLon 5 add 10.
            // The joins keep only decomposed items tied to a planning entry of the work, and only
            // works of the given company whose ObrFecFO differs from the value TratarFecha(null)
            // produces.
            string sConsultaSql = " SELECT OBRAS.ObrCod AS Obra,DESCOMP.ParDesCod AS Descompuesto,SUM(UNIDADES.MedUni*UNIDADES.MedAlt*UNIDADES.MedLat*UNIDADES.MedLon) AS Unidades " +
                               " FROM ((OBRAS INNER JOIN MObrPla1 ON OBRAS.ObrCod=MObrPla1.POCod) " +
                               " INNER JOIN DESCOMP ON OBRAS.ObrCod=DESCOMP.ObrCod AND MObrPla1.PCCPla=DESCOMP.ParDesPla) " +
                               " INNER JOIN UNIDADES ON DESCOMP.ObrCod=UNIDADES.ObrCod AND DESCOMP.TPreCod=UNIDADES.TPreCod AND " +
                               " DESCOMP.CapCod=UNIDADES.CapCod AND DESCOMP.ParDesCon=UNIDADES.ParDesCon  AND DESCOMP.ParDesCod=UNIDADES.ParDesCod " +
                               " WHERE OBRAS.ObrEmp = " + BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(sEmpresa) + " AND OBRAS.ObrFecFO <> " + BBDDOrathor.GetConexionPrincipal().SQL.TratarFecha(null) +
                               " GROUP BY OBRAS.ObrCod,DESCOMP.ParDesCod";
            BBDDOrathor.GetConexionPrincipal().CargarDataTable(objCargarDataTable, sConsultaSql);
            return objCargarDataTable;
        }

        /// <summary>
        /// Dada una empresa, una fecha de inicio y una fecha fin, nos devuelve un litsado de obras y descompuestos con los factores de dias
        /// </summary>
        private static DataTable ObtenerFactor(string sEmpresa, DateTime objDateTimeFInicio, DateTime objDateTimeFFin)
        {
            //devolvemos la fecha de inicio y fecha fin pasadas por parametro para cada obra y descompuesto
            DataTable objCargarDataTable = new DataTable();
            // Unlike ObtenerUnidades, this query has no GROUP BY, so it returns one row per joined
            // UNIDADES row, each carrying the planned start and end of its planning entry. The
            // requested dates come back as constant columns, and Dias starts at 0 and is
            // overwritten in the loop below.
            string sConsultaSql = " select OBRAS.ObrCod as Obra,MObrPla1.PCCPla,MObrPla1.PFIni AS FInicioPlan,MObrPla1.PFFin AS FFinPlan, DESCOMP.ParDesCod As Descompuesto," + 
                            BBDDOrathor.GetConexionPrincipal().SQL.TratarFecha(objDateTimeFInicio) + " AS FInicio," + BBDDOrathor.GetConexionPrincipal().SQL.TratarFecha(objDateTimeFFin) + 
                            " AS FFin,0 AS Dias " +
                            " FROM ((OBRAS INNER JOIN MObrPla1 ON OBRAS.ObrCod=MObrPla1.POCod) " +
                            " inner JOIN DESCOMP ON OBRAS.ObrCod=DESCOMP.ObrCod AND MObrPla1.PCCPla=DESCOMP.ParDesPla) " +
                            " inner JOIN UNIDADES ON DESCOMP.ObrCod=UNIDADES.ObrCod AND DESCOMP.TPreCod=UNIDADES.TPreCod AND " +
                            " DESCOMP.CapCod=UNIDADES.CapCod AND DESCOMP.ParDesCon=UNIDADES.ParDesCon  AND DESCOMP.ParDesCod=UNIDADES.ParDesCod " +
                            " WHERE OBRAS.ObrEmp = " + BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(sEmpresa) + " AND OBRAS.ObrFecFO <> " + BBDDOrathor.GetConexionPrincipal().SQL.TratarFecha(null);
            BBDDOrathor.GetConexionPrincipal().CargarDataTable(objCargarDataTable, sConsultaSql);
            //calculamos el factor de dias que se realizara en las fechas pasadas como parametro
            DateTime objDateTimeFinicioPlan;
            DateTime objDateTimeFFinPlan;
            TimeSpan objTimeSpanTotalDias;
            int intDiasTemporal;
            foreach (DataRow objDataRow in objCargarDataTable.Rows)
            {
                objDateTimeFinicioPlan = Convert.ToDateTime(objDataRow["FInicioPlan"]);
                objDateTimeFFinPlan = Convert.ToDateTime(objDataRow["FFinPlan"]);
                // The requested range length is the same for every row; only its whole-day part is
                // used below.
                objTimeSpanTotalDias = objDateTimeFFin-objDateTimeFInicio;
                intDiasTemporal =  CalcularDiasInterseccionFechas(objDateTimeFInicio, objDateTimeFFin, objDateTimeFinicioPlan, objDateTimeFFinPlan);
                // -1 means the requested range and the plan don't overlap at all, so the row
                // contributes nothing.
                if (intDiasTemporal == -1)
                {
                    objDataRow["Dias"] = 0;
                }
                else
                {
                    // A requested range shorter than one whole day would divide by zero, so the
                    // fraction is forced to 0.
                    if (objTimeSpanTotalDias.Days == 0)
                    {
                        objDataRow["Dias"] = 0;
                    }
                    else
                    {
                        // Dias becomes the fraction of the requested range covered by the plan;
                        // with a 30-day range and 15 overlapping days it is 15 / 30 = 0.5.
                        objDataRow["Dias"] = Convert.ToDecimal(Convert.ToDecimal(intDiasTemporal) / Convert.ToDecimal(objTimeSpanTotalDias.Days));
                    }
                }
            }
            return objCargarDataTable;
        }
        /// <summary>
        /// Se calcula el numero de dias que hay en la interseccion de dos rangos de fecha
        /// </summary>
        public static int CalcularDiasInterseccionFechas(DateTime objDateTimeInicioPeriodo1, DateTime objDateTimeFinPeriodo1, DateTime objDateTimeInicioPeriodo2, DateTime objDateTimeFinPeriodo2)
        {
            // The overlap starts at the later of the two starts; on a tie both candidates are
            // equal.
            DateTime objDateTimeInicio;
            if (objDateTimeInicioPeriodo1.CompareTo(objDateTimeInicioPeriodo2)>0)
            {
                objDateTimeInicio = objDateTimeInicioPeriodo1;
            }
            else
            {
                objDateTimeInicio = objDateTimeInicioPeriodo2;
            }
            // The overlap ends at the earlier of the two ends.
            DateTime objDateTimeFin;
            if (objDateTimeFinPeriodo1.CompareTo(objDateTimeFinPeriodo2) < 0)
            {
                objDateTimeFin = objDateTimeFinPeriodo1;
            }
            else
            {
                objDateTimeFin = objDateTimeFinPeriodo2;
            }
            // A start after the end means the ranges are disjoint, which is signalled with -1
            // rather than 0 because ranges that only touch at the same instant still yield 0.
            if (objDateTimeInicio.CompareTo(objDateTimeFin)>0)
            {
                return -1;
            }
            // TimeSpan.Days keeps only whole days, so periods from day 1 to 10 and from day 5 to
            // 20 give start 5, end 10 and a result of 5; any partial day is dropped.
            return (objDateTimeFin-objDateTimeInicio).Days;
        }

        /// <summary>
        /// Dada un dataset que contegra la estructura de consulta de costes de una obra y descompuesto pasados por argumento y el factor aplicado, nos rellenara el dataset con los resultados de la obra y el descompuesto
        /// </summary>
        public static void dsUnitariosNecesarios(DataSet objDataSet, string sObra, string sDescomp,decimal decFactor)
        {

            // Two grouped subqueries for budget type '1' of the given work and decomposed item:
            // TablaDescomp sums units used directly (ParDesc3), and TablaAux sums units reached
            // through auxiliary items (ParDesc2 quantity × ParAuxi3 quantity). Each total and
            // amount is multiplied by the factor rounded to two decimals and written with a dot,
            // so a comma-decimal culture still yields a valid literal; for example, 0.4567 becomes
            // 0.46. The full outer join on unit code and work adds quantities and amounts from
            // both sides, treating a missing side as 0, and takes code, description, price and
            // type from whichever side exists.
            string sCons = " SELECT NVL(TablaDescomp.CodUnitario, TablaAux.CodUnitario) AS CodUnitario, " +
                            " NVL(TablaDescomp.DesUnitario, TablaAux.DesUnitario) AS DesUnitario, " +
                            " (NVL(TablaDescomp.NumUnitario, 0) + NVL(TablaAux.NumUnitario, 0)) As NumUnitario, " +
                            " NVL(TablaDescomp.PrecioUnitario, TablaAux.PrecioUnitario) AS PrecioUnitario, " +
                            " (NVL(TablaDescomp.Importe, 0) + NVL(TablaAux.Importe, 0)) As Importe, " +
                            " NVL(TablaDescomp.Obra, TablaAux.Obra) AS Obra, " +
                            " NVL(TablaDescomp.Tipo, TablaAux.Tipo) AS Tipo " +
                            " FROM " +
                            " (SELECT ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, " +
                            " to_char(SUM(ParDesc3.ParDUniUni) * " + Decimal.Round(decFactor, 2).ToString().Replace(",", ".") + " ) AS NumUnitario, ParUnit.ParUniPc " +
                            " AS PrecioUnitario, to_char(SUM(ParDesc3.ParDUniUni) * ParUnit.ParUniPc * " + Decimal.Round(decFactor, 2).ToString().Replace(",", ".") + ") as Importe, Descomp.ObrCod as Obra, " +
                            " ParUnit.ParUniTip AS Tipo " +
                            " FROM(Descomp " +
                            " INNER JOIN ParDesc3 ON Descomp.ObrCod = ParDesc3.ObrCod AND Descomp.TPreCod = ParDesc3.TPreCod AND Descomp.PardesCod = ParDesc3.ParDesCod) " +
                            " INNER JOIN ParUnit ON Descomp.ObrCod = ParUnit.ObrCod AND Descomp.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod " +
                            " WHERE Descomp.ObrCod = " + BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(sObra) + " AND Descomp.TPreCod = '1' AND Descomp.Pardescod = " + BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(sDescomp) + " " +
                            " GROUP BY ParUnit.ParUniCod, ParUnit.ParUniDes, ParUnit.ParUniPc, Descomp.ObrCod, ParUnit.ParUniTip) TablaDescomp " +
                            " FULL OUTER JOIN " +
                            " (SELECT ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, " +
                            " to_char(SUM(ParDesc2.ParDAuxUni  * ParAuxi3.ParAuxUniU) * " + Decimal.Round(decFactor, 2).ToString().Replace(",", ".") + ") AS NumUnitario, ParUnit.ParUniPc " +
                            " AS PrecioUnitario, to_char(SUM(ParDesc2.ParDAuxUni  * ParAuxi3.ParAuxUniU * ParUnit.ParUniPc) * " + Decimal.Round(decFactor, 2).ToString().Replace(",", ".") +") as Importe, Descomp.ObrCod as Obra, " +
                            " ParUnit.ParUniTip AS Tipo " +
                            " FROM (((Descomp " +
                            " INNER JOIN ParDesc2 ON Descomp.ObrCod = ParDesc2.ObrCod AND Descomp.TPreCod = ParDesc2.TPreCod AND Descomp.Pardescod = ParDesc2.ParDesCod) " +
                            " INNER JOIN ParAuxil ON Descomp.ObrCod = ParAuxil.ObrCod AND Descomp.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) " +
                            " INNER JOIN ParAuxi3 ON Descomp.ObrCod = ParAuxi3.ObrCod AND Descomp.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) " +
                            " INNER JOIN ParUnit ON Descomp.ObrCod = ParUnit.ObrCod AND Descomp.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod " +
                            " WHERE Descomp.ObrCod = " + BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(sObra) + " AND Descomp.TPreCod = '1' AND Descomp.Pardescod = " + BBDDOrathor.GetConexionPrincipal().SQL.TratarCadena(sDescomp) + " " +
                            " GROUP BY ParUnit.ParUniCod, ParUnit.ParUniDes, ParUnit.ParUniPc, Descomp.ObrCod, ParUnit.ParUniTip) TablaAux " +
                            " ON TablaDescomp.CodUnitario = TablaAux.CodUnitario AND TablaDescomp.Obra = TablaAux.Obra ";
            // Loads the result into the caller's DataSet under the table name UnitariosNecesarios;
            // dsCrearDataSetInforme calls this once per work and decomposed item with the same
            // DataSet.
            BBDDOrathor.GetConexionPrincipal().CargarDataSet(objDataSet, sCons, "UnitariosNecesarios");
        }

        /// <summary>
        /// Dada una empresa y un rango de fechas de ejecución ,nos devolvera un dataset
        /// </summary>
        public static DataSet dsCrearDataSetInforme(string sEmpresa, DateTime dtFechaInicio, DateTime dtFechaFin)
        {
            DataSet objDataSet = new DataSet();
            DataTable objDataTableObraDescompFactor = ObtenerObraDescFactor(sEmpresa, dtFechaInicio, dtFechaFin);
            // Issues one query per work and decomposed item; rows with factor 0 are still queried,
            // and their quantities and amounts come back multiplied by 0.
            foreach (DataRow objDataRow in objDataTableObraDescompFactor.Rows)
            {
                dsUnitariosNecesarios(objDataSet, Convert.ToString(objDataRow["Obra"]),
                                    Convert.ToString(objDataRow["Descompuesto"]), Convert.ToDecimal(objDataRow["Factor"]));

            }
            return objDataSet;
        }
    }
}
