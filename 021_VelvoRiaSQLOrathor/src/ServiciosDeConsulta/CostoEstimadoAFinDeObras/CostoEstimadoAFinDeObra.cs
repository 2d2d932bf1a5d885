/*
 * Builds a cost-at-completion report for each project in the input table and holds it in a
 * two-table DataSet. Each project gets one summary row in "Obras", one row in "Lineas" for each
 * chapter decomposition item, and a closing "Sin Descompuesto" row. dsCostoObras first calls
 * CrearDataSetObras, which creates the tables, their columns and the drObraLineas relation, and
 * stores the tables in static fields that the loop then fills. For each project, the last
 * measurement date is the upper bound of every cost and units query. Each item gets its planned
 * cost, executed units, real cost and four alternative remaining-cost figures, and each figure is
 * added to the real cost to give CostoAB to CostoAE. The static DataSet is replaced on every call
 * and is the object returned, so a second call drops the tables of the first.
 */
#region Using

using System;
using System.Data;
using Zalvovex.BasesDatos;
using VelvoRia.SQLOrathor.Tablas;
using _Log = BrariTor.Log;
#endregion

namespace VelvoRia.SQLOrathor.ServiciosDeConsulta.CostoEstimadoAFinDeObras
{
    /// <summary>
    /// Clase que se encarga de determinar el costo esitmado a fin de obras de Orathor
    /// </summary>
    public class CostoEstimadoAFinDeObra
    {

        #region Variables De Clase
        /// <summary>
        /// Holds the DataSet built by the last dsCostoObras call, which is also what that call
        /// returns. CrearTablaObra and the other builders take a ref parameter with the same name,
        /// which hides this field inside them.
        /// </summary>
        static DataSet objDataSetObras;
        /// <summary>
        /// Set by CrearDataSetObras to the "Obras" table. dsCostoObras creates summary rows from
        /// it, and CrearDataRelacionObr reads it, so it must be assigned before the relation is
        /// created.
        /// </summary>
        static DataTable objDataTableObras;
        /// <summary>
        /// Set by CrearDataSetObras to the "Lineas" table, which receives the per-item rows and
        /// each project's "Sin Descompuesto" row.
        /// </summary>
        static DataTable objDataTableLineas;
        /// <summary>
        /// Adds both tables to the DataSet before the column builders run, because those builders
        /// look the tables up by name. The relation is created last because it needs the "Obra"
        /// column of both tables to exist.
        /// </summary>
        private static DataSet CrearDataSetObras()
        {
            DataSet objDataSet = new DataSet("Obras");
            objDataTableObras = new DataTable("Obras");
            objDataTableLineas = new DataTable("Lineas");
            objDataSet.Tables.Add(objDataTableObras);
            objDataSet.Tables.Add(objDataTableLineas);
            CrearTablaObra(ref objDataSet);
            CrearTablaLineasOb(ref objDataSet);
            CrearDataRelacionObr(ref objDataSet);
            return objDataSet;
        }

        /// <summary>
        /// Defines the 13 summary columns; the money columns are Decimal, and FechaMedicion
        /// receives the project's last measurement date.
        /// </summary>
        private static void CrearTablaObra(ref DataSet objDataSetObras)
        {
            DataColumn objDataColumn = new DataColumn("Obra", System.Type.GetType("System.String"));
            objDataSetObras.Tables["Obras"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("Descripcion", System.Type.GetType("System.String"));
            objDataSetObras.Tables["Obras"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("FechaMedicion", System.Type.GetType("System.DateTime"));
            objDataSetObras.Tables["Obras"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("CostoPrevisto", System.Type.GetType("System.Decimal"));
            objDataSetObras.Tables["Obras"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("CostoReal", System.Type.GetType("System.Decimal"));
            objDataSetObras.Tables["Obras"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("Pendiente", System.Type.GetType("System.Decimal"));
            objDataSetObras.Tables["Obras"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("Contratado", System.Type.GetType("System.Decimal"));
            objDataSetObras.Tables["Obras"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("UltimaCompra", System.Type.GetType("System.Decimal"));
            objDataSetObras.Tables["Obras"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("Estimado", System.Type.GetType("System.Decimal"));
            objDataSetObras.Tables["Obras"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("CostoAB", System.Type.GetType("System.Decimal"));
            objDataSetObras.Tables["Obras"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("CostoAC", System.Type.GetType("System.Decimal"));
            objDataSetObras.Tables["Obras"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("CostoAD", System.Type.GetType("System.Decimal"));
            objDataSetObras.Tables["Obras"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("CostoAE", System.Type.GetType("System.Decimal"));
            objDataSetObras.Tables["Obras"].Columns.Add(objDataColumn);
        }


        /// <summary>
        /// Defines the 21 item columns. Previstas, UnidadesEjecutadas and UnidadesPorEjecutar are
        /// String columns, so the decimal unit counts stored in them become text. The last-purchase
        /// column is named UltiCompra here but UltimaCompra in the summary table.
        /// </summary>
        private static void CrearTablaLineasOb(ref DataSet objDataSetObras)
        {
            DataColumn objDataColumn;
            objDataColumn = new DataColumn("Obra", System.Type.GetType("System.String"));
            objDataSetObras.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("Capitulo", System.Type.GetType("System.String"));
            objDataSetObras.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("Descripcion", System.Type.GetType("System.String"));
            objDataSetObras.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("Descomp", System.Type.GetType("System.String"));
            objDataSetObras.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("DescripcionDescomp", System.Type.GetType("System.String"));
            objDataSetObras.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("Cont", System.Type.GetType("System.String"));
            objDataSetObras.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("Fecha", System.Type.GetType("System.DateTime"));
            objDataSetObras.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("UM", System.Type.GetType("System.String"));
            objDataSetObras.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("Previstas", System.Type.GetType("System.String"));
            objDataSetObras.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("CostoPrevisto", System.Type.GetType("System.Decimal"));
            objDataSetObras.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("UnidadesEjecutadas", System.Type.GetType("System.String"));
            objDataSetObras.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("CostoReal", System.Type.GetType("System.Decimal"));
            objDataSetObras.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("UnidadesPorEjecutar", System.Type.GetType("System.String"));
            objDataSetObras.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("Previsto", System.Type.GetType("System.Decimal"));
            objDataSetObras.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("Contratado", System.Type.GetType("System.Decimal"));
            objDataSetObras.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("UltiCompra", System.Type.GetType("System.Decimal"));
            objDataSetObras.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("Estimado", System.Type.GetType("System.Decimal"));
            objDataSetObras.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("CostoAB", System.Type.GetType("System.Decimal"));
            objDataSetObras.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("CostoAC", System.Type.GetType("System.Decimal"));
            objDataSetObras.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("CostoAD", System.Type.GetType("System.Decimal"));
            objDataSetObras.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("CostoAE", System.Type.GetType("System.Decimal"));
            objDataSetObras.Tables["Lineas"].Columns.Add(objDataColumn);
        }

        private static void CrearDataRelacionObr(ref DataSet objDataSetObras)
        {
            // The final argument false creates the relation without a foreign key constraint,
            // which lets dsCostoObras add a project's item rows before its summary row.
            objDataSetObras.Relations.Add("drObraLineas", objDataTableObras.Columns["Obra"], objDataTableLineas.Columns["Obra"], false);
        }
#endregion 

        /// <summary>
        /// Expects an ObrCod column in the input table and returns the static DataSet filled for
        /// every input row. The lookups run per project and per item, so the number of database
        /// calls grows with the number of decomposition items.
        /// </summary>
        public static DataSet dsCostoObras(DataTable objDataTableObrasIN, BBDD objBBDD)
        {
            decimal decCostoRealPro = 0;
            decimal decTotalCostoPro = 0;
            decimal decTotalCostoReal = 0;
            decimal decPendiente = 0, decTotalPendiente = 0, decTotalContratado = 0, decTotalUltimaCompra = 0, decTotalEstimado = 0;
            string sCodDescomp = string.Empty;
            objDataSetObras = CrearDataSetObras();

            DateTime dtFechaFinal;
            DataTable objDataTableObras1 = new DataTable();

            // The loop reads project codes from a copy of the input table.
            objDataTableObras1 = objDataTableObrasIN.Copy();
            foreach (DataRow objDataRowObras in objDataTableObras1.Rows)
            {
                // This date is the upper bound of every executed-units and real-cost query below,
                // and it is also written to each row's date column.
                dtFechaFinal = MedProdu.UltimaMedicion(Convert.ToString(objDataRowObras["ObrCod"]), objBBDD);

                DataRow drFilaTablaSuma = objDataTableObras.NewRow();
                // These totals are declared outside the loop, so they are reset here to keep one
                // project's sums out of the next.
                decTotalCostoPro = 0;
                decTotalCostoReal = 0;
                decimal decUnidadesHoy = 0;
                drFilaTablaSuma["Obra"] = objDataRowObras["ObrCod"];
                drFilaTablaSuma["Descripcion"] = Obra.Descripcion(Convert.ToString(objDataRowObras["ObrCod"]), objBBDD);
                drFilaTablaSuma["FechaMedicion"] = dtFechaFinal;
                // The zeros are placeholders until the totals are written after the item loop; the
                // double literals are stored through the Decimal column type.
                drFilaTablaSuma["CostoPrevisto"] = 0.0;
                drFilaTablaSuma["CostoReal"] = 0.0;
                drFilaTablaSuma["Pendiente"] = 0.0;
                drFilaTablaSuma["Contratado"] = 0.0;
                drFilaTablaSuma["UltimaCompra"] = 0.0;
                drFilaTablaSuma["Estimado"] = 0.0;
                drFilaTablaSuma["CostoAB"] = 0.0;
                drFilaTablaSuma["CostoAC"] = 0.0;
                drFilaTablaSuma["CostoAD"] = 0.0;
                drFilaTablaSuma["CostoAE"] = 0.0;
                // Unassigned costs for the project are gathered once per chapter and only
                // written to the "Sin Descompuesto" row; the equipment total stays zero.
                decimal decCostoRealBasuraMOObra = 0;
                decimal decCostoRealBasuraMAQObra = 0;
                decimal decCostoRealBasuraMATObra = 0;
                decimal decCostoRealBasuraEQUIPOSObra = 0;
                // Rebuilt for each project, so a chapter code that appears in two projects is
                // counted for both.
                System.Collections.Generic.HashSet<string> objCapitulosBasura = new System.Collections.Generic.HashSet<string>();

                string sCodigoObra = objDataRowObras["ObrCod"].ToString();
                // Returns one row per chapter and decomposition item, supplying the CapCod,
                // CapDes, ParDesCod, ParDesDes, ParDesCon, ParDesTipU and ParDesUni values read
                // below.
                DataTable objDataTableDescomp = Descomp.DescompCapitulo(sCodigoObra, objBBDD);
                DataTable dtAcopNecesidades = new DataTable();
                // The budget type and the table loaded for it are fetched once per project and
                // passed to all four ConfCostoEstimadoObra calls for every item.
                string sTipoPresupuesto = ObraPres.PresuProduccion(sCodigoObra, objBBDD);
                Descomp.CargarAcopioNecesidades(ref dtAcopNecesidades, sCodigoObra, sTipoPresupuesto, objBBDD);
                foreach (DataRow objDataRowDescomp in objDataTableDescomp.Rows)
                {
                    DataRow drFilaDescompo = objDataTableLineas.NewRow();
                    drFilaDescompo["Obra"] = objDataRowObras["ObrCod"];
                    drFilaDescompo["Capitulo"] = objDataRowDescomp["CapCod"];
                    drFilaDescompo["Descripcion"] = objDataRowDescomp["CapDes"];
                    drFilaDescompo["Descomp"] = objDataRowDescomp["ParDesCod"];
                    drFilaDescompo["DescripcionDescomp"] = objDataRowDescomp["ParDesDes"];
                    drFilaDescompo["Cont"] = objDataRowDescomp["ParDesCon"];
                    drFilaDescompo["Fecha"] = dtFechaFinal;
                    drFilaDescompo["UM"] = objDataRowDescomp["ParDesTipU"];
                    drFilaDescompo["Previstas"] = objDataRowDescomp["ParDesUni"];
                    drFilaDescompo["CostoPrevisto"] = 0.0;
                    drFilaDescompo["UnidadesEjecutadas"] = string.Empty;
                    drFilaDescompo["CostoReal"] = 0.0;
                    drFilaDescompo["UnidadesPorEjecutar"] = string.Empty;
                    drFilaDescompo["Previsto"] = 0.0;
                    drFilaDescompo["Contratado"] = 0.0;
                    drFilaDescompo["UltiCompra"] = 0.0;
                    drFilaDescompo["Estimado"] = 0.0;
                    drFilaDescompo["CostoAB"] = 0.0;
                    drFilaDescompo["CostoAC"] = 0.0;
                    drFilaDescompo["CostoAD"] = 0.0;
                    drFilaDescompo["CostoAE"] = 0.0;

                    // Planned cost is the unit cost times the planned units. For example, a unit
                    // cost of 12.50 and a ParDesUni of 40 give a CostoPrevisto of 500, which is
                    // also added to the project's planned total. ParDesUni must be numeric text,
                    // because Convert.ToDecimal parses the string column.
                    sCodDescomp = Convert.ToString(drFilaDescompo["Descomp"]);
                    decCostoRealPro = Descomp.DescompCapituloCosto(sCodigoObra, sCodDescomp, objBBDD);
                    decPendiente = Convert.ToDecimal(drFilaDescompo["Previstas"]);
                    decUnidadesHoy = decCostoRealPro * decPendiente;
                    drFilaDescompo["CostoPrevisto"] = decUnidadesHoy;
                    decTotalCostoPro += decUnidadesHoy;

                    // decUnidadesHoy is reused here for the units executed up to the last
                    // measurement, and that value also feeds UnidadesPorEjecutar below.
                    decUnidadesHoy = MedProdu.UnidadesEjecutadas(sCodigoObra, dtFechaFinal, Convert.ToString(objDataRowDescomp["CapCod"]), Convert.ToString(objDataRowDescomp["ParDesCon"]), Convert.ToString(objDataRowDescomp["ParDesCod"]), objBBDD);
                    drFilaDescompo["UnidadesEjecutadas"] = decUnidadesHoy;

                    // HashSet.Add returns false for a code already present, so a chapter with
                    // several items adds its chapter-level amounts only on its first item.
                    if (objCapitulosBasura.Add(objDataRowDescomp["CapCod"].ToString()))
                    {
                        // The range starts at 01/01/0001, the earliest DateTime, so each sum
                        // covers everything up to the last measurement.
                        decCostoRealBasuraMOObra += Descomp.CostoRealBasuraMO(objDataRowObras["ObrCod"].ToString(), objDataRowDescomp["CapCod"].ToString(), Convert.ToDateTime("01/01/0001"), dtFechaFinal, objBBDD);
                        decCostoRealBasuraMAQObra += Descomp.CostoRealBasuraMAQ(objDataRowObras["ObrCod"].ToString(), objDataRowDescomp["CapCod"].ToString(), Convert.ToDateTime("01/01/0001"), dtFechaFinal, objBBDD);
                        decCostoRealBasuraMATObra += Descomp.CostoRealBasuraMAT(objDataRowObras["ObrCod"].ToString(), objDataRowDescomp["CapCod"].ToString(), Convert.ToDateTime("01/01/0001"), dtFechaFinal, objBBDD);
                    }

                    // An item's real cost is the sum of four queries over the same date range.
                    // decCostoRealPro is overwritten with that sum and then used by the four
                    // cost-at-completion columns below.
                    decimal CostoRealBasuraMO = Descomp.CostoRealMO(objDataRowObras["ObrCod"].ToString(), objDataRowDescomp["CapCod"].ToString(), objDataRowDescomp["ParDesCod"].ToString(), Convert.ToDateTime("01/01/0001"), dtFechaFinal, objBBDD);
                    decimal CostoRealBasuraMAQ = Descomp.CostoRealMAQ(objDataRowObras["ObrCod"].ToString(), objDataRowDescomp["CapCod"].ToString(), objDataRowDescomp["ParDesCod"].ToString(), Convert.ToDateTime("01/01/0001"), dtFechaFinal, objBBDD);
                    decimal CostoRealBasuraMAT = Descomp.CostoRealMAT(objDataRowObras["ObrCod"].ToString(), objDataRowDescomp["CapCod"].ToString(), objDataRowDescomp["ParDesCod"].ToString(), Convert.ToDateTime("01/01/0001"), dtFechaFinal, objBBDD);
                    decimal CostoRealBasuraSUB = Descomp.CostoRealSUB(objDataRowObras["ObrCod"].ToString(), objDataRowDescomp["CapCod"].ToString(), objDataRowDescomp["ParDesCod"].ToString(), Convert.ToDateTime("01/01/0001"), dtFechaFinal, objBBDD);

                    decCostoRealPro = CostoRealBasuraMO + CostoRealBasuraMAQ + CostoRealBasuraMAT + CostoRealBasuraSUB;
                    drFilaDescompo["CostoReal"] = decCostoRealPro;
                    decTotalCostoReal += decCostoRealPro;


                    // Remaining units are planned minus executed, floored at zero. For example, 40
                    // planned and 45 executed gives -5, which is stored as 0, while 40 and 25
                    // gives 15.
                    decimal decUnidadesPorEjecutar = decimal.Parse(objDataRowDescomp["ParDesUni"].ToString()) - decUnidadesHoy;
                    if (decUnidadesPorEjecutar >= 0)
                    {
                        drFilaDescompo["UnidadesPorEjecutar"] = decUnidadesPorEjecutar;
                    }
                    else
                    {
                        drFilaDescompo["UnidadesPorEjecutar"] = 0;
                    }


                    // Each of the four figures is stored in its own column and added to the item's
                    // real cost. For example, a real cost of 800 and a Previsto of 200 give a
                    // CostoAB of 1000. CostoAC, CostoAD and CostoAE follow the same pattern with
                    // the contracted, last-purchase and estimated amounts.
                    decimal decCostoPrevisto = ConfCostoEstimadoObra.ObtenerCostoPrevisto(dtAcopNecesidades, sCodigoObra, sTipoPresupuesto, objDataRowDescomp["CapCod"].ToString(), objDataRowDescomp["ParDesCod"].ToString(), objDataRowDescomp["ParDesCon"].ToString(), objBBDD);
                    drFilaDescompo["Previsto"] = decCostoPrevisto;
                    drFilaDescompo["CostoAB"] = decCostoRealPro + decCostoPrevisto;

                    decimal decCostoContratado = ConfCostoEstimadoObra.ObtenerCostoContratado(dtAcopNecesidades, sCodigoObra, sTipoPresupuesto, objDataRowDescomp["CapCod"].ToString(), objDataRowDescomp["ParDesCod"].ToString(), objDataRowDescomp["ParDesCon"].ToString(), objBBDD);
                    drFilaDescompo["Contratado"] = decCostoContratado;
                    drFilaDescompo["CostoAC"] = decCostoRealPro + decCostoContratado;
                    decimal decCostoUltimaCompra = ConfCostoEstimadoObra.ObtenerCostoUltCompra(dtAcopNecesidades, sCodigoObra, sTipoPresupuesto, objDataRowDescomp["CapCod"].ToString(), objDataRowDescomp["ParDesCod"].ToString(), objDataRowDescomp["ParDesCon"].ToString(), objBBDD);
                    drFilaDescompo["UltiCompra"] = decCostoUltimaCompra;
                    drFilaDescompo["CostoAD"] = decCostoRealPro + decCostoUltimaCompra;

                    decimal decCostoEstimado = ConfCostoEstimadoObra.ObtenerCostoEstimado(dtAcopNecesidades, sCodigoObra, sTipoPresupuesto, objDataRowDescomp["CapCod"].ToString(), objDataRowDescomp["ParDesCod"].ToString(), objDataRowDescomp["ParDesCon"].ToString(), objBBDD);
                    drFilaDescompo["Estimado"] = decCostoEstimado;
                    drFilaDescompo["CostoAE"] = decCostoRealPro + decCostoEstimado;

                    // Item rows are added as they are built, before the project's summary row is
                    // in the table.
                    objDataSetObras.Tables["Lineas"].Rows.Add(drFilaDescompo);
                }//fin El For Each


                // Summary values are written only after all of the project's items have been
                // processed, and CostoAB to CostoAE repeat the item formula on the project totals.
                drFilaTablaSuma["CostoPrevisto"] = decTotalCostoPro;
                drFilaTablaSuma["CostoReal"] = decTotalCostoReal;
                drFilaTablaSuma["Pendiente"] = decTotalPendiente;
                drFilaTablaSuma["Contratado"] = decTotalContratado;
                drFilaTablaSuma["UltimaCompra"] = decTotalUltimaCompra;
                drFilaTablaSuma["Estimado"] = decTotalEstimado;
                drFilaTablaSuma["CostoAB"] = decTotalCostoReal + decTotalPendiente;
                drFilaTablaSuma["CostoAC"] = decTotalCostoReal + decTotalContratado;
                drFilaTablaSuma["CostoAD"] = decTotalCostoReal + decTotalUltimaCompra;
                drFilaTablaSuma["CostoAE"] = decTotalCostoReal + decTotalEstimado;



                // One extra item row per project sets only Obra, the label and CostoReal, and its
                // other columns stay DBNull. Its real cost is computed after the summary row is
                // filled, so it is not part of the summary's CostoReal.
                DataRow drFilaDescompoSinD = objDataTableLineas.NewRow();
                drFilaDescompoSinD["Obra"] = objDataRowObras["ObrCod"];
                drFilaDescompoSinD["DescripcionDescomp"] = "Sin Descompuesto";
                // These three project-wide queries take no chapter code and use the same date
                // range as the item queries.
                decimal decCostoRealBasuraMOSin = Capitulo.CostoRealBasuraMO(objDataRowObras["ObrCod"].ToString(), Convert.ToDateTime("01/01/0001"), dtFechaFinal, objBBDD);
                decimal decCostoRealBasuraMAQSin = Capitulo.CostoRealBasuraMAQ(objDataRowObras["ObrCod"].ToString(), Convert.ToDateTime("01/01/0001"), dtFechaFinal, objBBDD);
                decimal decCostoRealBasuraMATSin = Capitulo.CostoRealBasuraMAT(objDataRowObras["ObrCod"].ToString(), Convert.ToDateTime("01/01/0001"), dtFechaFinal, objBBDD);
                decimal decCostoRealBasuraEQUIPOSSin = 0;

                // Adds the per-chapter amounts gathered during the item loop to the three
                // project-wide amounts.
                drFilaDescompoSinD["CostoReal"] = decCostoRealBasuraMOObra + decCostoRealBasuraMAQObra + decCostoRealBasuraMATObra + decCostoRealBasuraEQUIPOSObra + decCostoRealBasuraMOSin + decCostoRealBasuraMAQSin + decCostoRealBasuraMATSin + decCostoRealBasuraEQUIPOSSin;

                objDataSetObras.Tables["Lineas"].Rows.Add(drFilaDescompoSinD);
                // The summary row goes in after its items and after the Sin Descompuesto row,
                // which the unconstrained relation allows.
                objDataSetObras.Tables["Obras"].Rows.Add(drFilaTablaSuma); //Aquí se escribe la fila en la tabla sumario
            }
            return objDataSetObras;
        }
    }
}
