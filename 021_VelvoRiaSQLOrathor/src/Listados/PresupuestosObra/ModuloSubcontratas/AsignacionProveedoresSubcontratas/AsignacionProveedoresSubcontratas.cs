/*
 * Builds a two-table DataSet for the subcontractor assignment report of one work, chapter and
 * subcontract type. The nesting depends on sNivelSubc: "Capitulo" makes suppliers the parent table
 * and decomposed items the children, while "Descompuesto" reverses that. Any other value returns
 * an empty DataSet. Both levels keep only rows whose FePetici and FeRecepc pass the NoNuloFecha
 * fragment. In both cases the tables are linked by a relation named Nivel1conNivel2 on four
 * columns.
 */
using System;
using System.Data;
using BrariTor;
using Zalvovex.BasesDatos;
using VelvoRia.SQLOrathor.Tablas;

namespace VelvoRia.SQLOrathor.Listados.PresupuestosObra.ModuloSubcontratas.AsignacionProveedoresSubcontratas
{
    public class AsignacionProveedoresSubcontratas
    {
        /// <summary>
        /// All SQL is assembled as text from the arguments and from fragments returned by
        /// objBBDD.SQL. Each fragment is appended straight after WHERE or AND with no added space,
        /// so the helpers' own spacing keeps the statement valid.
        /// </summary>
        public static DataSet dsAsignacionProveedoresSubcontratas(string sCodigoObra, string sCodigoCapitulo, string sTipoSubc, string sNivelSubc, BBDD objBBDD)
        {
            DataSet dsReport = new DataSet();

            string strSQL;

            // This is an exact, case-sensitive comparison, so a different spelling falls through
            // both branches and yields the empty dataset.
            if (sNivelSubc == "Capitulo")
            {
                DataTable dtbProveedoresSubcontratas = new DataTable("Proveedores");

                // The supplier display name joins trimmed PrREmpr, PrRApe1, a space, PrRApe2, a
                // comma with a space, and PrRNom. Each column is first passed through
                // ConvertirNuloA with an empty replacement. With PrREmpr empty, PrRApe1 "A1",
                // PrRApe2 "A2" and PrRNom "N", the result is "A1 A2, N".
                string sConcatNombre = "RTRIM(" + objBBDD.SQL.ConvertirNuloA("RePro.PrREmpr", "") + ")" + objBBDD.SQL.SimboloConcat() + "RTRIM(" + objBBDD.SQL.ConvertirNuloA("RePro.PrRApe1", "") + ")" + objBBDD.SQL.SimboloConcat() +
                                        "' '" + objBBDD.SQL.SimboloConcat() + "RTRIM(" + objBBDD.SQL.ConvertirNuloA("RePro.PrRApe2", "") + ")" + objBBDD.SQL.SimboloConcat() + "', '" + objBBDD.SQL.SimboloConcat() +
                                        "RTRIM(" + objBBDD.SQL.ConvertirNuloA("RePro.PrRNom", "") + ")";

                // This gives one row per work, chapter, supplier, name and type. Importe is summed
                // and the other detail columns take their maximum. The name expression is repeated
                // in GROUP BY because a computed column must be grouped by its full expression.
                strSQL = "SELECT G12ProSu.ObrCod as ObrCod, G12ProSu.CapCod as CapCod,G12ProSu.PrRCod as PrRCod, (" + sConcatNombre + ") as PrRDes, G12ProSu.TipoSubc as TipoSubc, " +
                          "sum(G12ProSu.Importe) as Importe, " +
                          "max(G12ProSu.Propuest) as Propuest, max(G12ProSu.Autoriza) as Autoriza, max(G12ProSu.FPCod) as FPCod, max(G12ProSu.Anticipo) as Anticipo, " +
                          "max(G12ProSu.Retencio) as Retencio " +
                          "FROM (G12ProSu INNER JOIN REPRO ON G12ProSu.PrRCod = REPRO.PrRCod) " +
                          "WHERE" + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" + objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) +
                          "AND" + objBBDD.SQL.TratarCadena("TipoSubc", sTipoSubc) + "AND" + objBBDD.SQL.NoNuloFecha("FePetici") + "AND" + objBBDD.SQL.NoNuloFecha("FeRecepc") +
                          "GROUP BY " +
                          "G12ProSu.ObrCod,G12ProSu.CapCod,G12ProSu.PrRCod," + sConcatNombre + ",G12ProSu.TipoSubc";
                objBBDD.CargarDataTable(dtbProveedoresSubcontratas, strSQL);


                DataTable dtbDescompuestosSubcontratas = new DataTable("Descompuestos");

                // Child rows are not grouped: each row here is one assigned decomposed item.
                // TPreCod is also restricted to the production budget returned by
                // ObraPres.PresuProduccion for the work.
                strSQL = "SELECT G12ProSu.ObrCod as ObrCod,G12ProSu.CapCod as CapCod,G12ProSu.PrRCod as PrRCod,G12ProSu.ParDesCod as ParDesCod, ParDesCo.ParDesDes as ParDesDes, G12Prosu.TipoSubc as TipoSubc, " +
                        "G12ProSu.Unidades as Unidades, G12ProSu.Importe as Importe, G12ProSu.FPCod as FPCod, G12ProSu.Iva as Iva, G12ProSu.Anticipo as Anticipo, G12ProSu.Retencio as Retencio, G12ProSu.PosObser as PosObser " +
                        "FROM (G12ProSu INNER JOIN ParDesCo ON G12ProSu.ObrCod = ParDesCo.ObrCod and G12ProSu.ParDesCod = ParDesCo.ParDesCod) " +
                        "WHERE" + objBBDD.SQL.TratarCadena("G12ProSu.ObrCod", sCodigoObra) + "AND" + objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) +
                        "AND" + objBBDD.SQL.TratarCadena("TipoSubc", sTipoSubc) + "AND" + objBBDD.SQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) +
                        "AND" + objBBDD.SQL.NoNuloFecha("FePetici") + "AND" + objBBDD.SQL.NoNuloFecha("FeRecepc");
                objBBDD.CargarDataTable(dtbDescompuestosSubcontratas, strSQL);


                DataTable dtbProveedoresSubcontratasShow = new DataTable("Proveedores");

                // Clone copies the schema and the table name "Proveedores" but no rows, so the
                // loop below decides which supplier rows reach the report.
                dtbProveedoresSubcontratasShow = dtbProveedoresSubcontratas.Clone();

                string strComparar = string.Empty;
                int i = 0;

                // A row is kept only when its PrRCod (column 2) differs from the row just before
                // it, so only consecutive repeats are dropped. For the sequence P1, P1, P2, P1,
                // rows 1, 3 and 4 are kept, so the result depends on the order the query returns.
                foreach (DataRow dr in dtbProveedoresSubcontratas.Rows)
                {
                    if (!dr[2].ToString().Equals(strComparar))
                        dtbProveedoresSubcontratasShow.ImportRow(dtbProveedoresSubcontratas.Rows[i]);

                    strComparar = dr[2].ToString();
                    // i tracks the position of dr so that ImportRow copies that same row from the
                    // source table.
                    i++;
                }

                // The tables are looked up by name below, so the names given at creation must stay
                // "Proveedores" and "Descompuestos".
                dsReport.Tables.Add(dtbProveedoresSubcontratasShow);
                dsReport.Tables.Add(dtbDescompuestosSubcontratas);

                DataColumn[] parentCol = new DataColumn[4];

                //columnaRelacion
                parentCol[0] = dsReport.Tables["Proveedores"].Columns["ObrCod"];
                parentCol[1] = dsReport.Tables["Proveedores"].Columns["CapCod"];
                parentCol[2] = dsReport.Tables["Proveedores"].Columns["PrRCod"];
                parentCol[3] = dsReport.Tables["Proveedores"].Columns["TipoSubc"];

                DataColumn[] childCol = new DataColumn[4];

                childCol[0] = dsReport.Tables["Descompuestos"].Columns["ObrCod"];
                childCol[1] = dsReport.Tables["Descompuestos"].Columns["CapCod"];
                childCol[2] = dsReport.Tables["Descompuestos"].Columns["PrRCod"];
                childCol[3] = dsReport.Tables["Descompuestos"].Columns["TipoSubc"];

                // This constructor creates constraints: a unique constraint on the four parent
                // columns and a foreign key on the child columns. Duplicate parent combinations,
                // or a child row with no matching parent, make Relations.Add throw, and this
                // method does not catch it.
                dsReport.Relations.Add(new DataRelation("Nivel1conNivel2", parentCol, childCol));
            }

            else if (sNivelSubc == "Descompuesto")
            {
                DataTable dtbDescompuestosSubcontratas = new DataTable("Descompuestos");
                DataTable dtbProveedoresSubcontratas = new DataTable("Proveedores");


                // The GROUP BY makes one row per decomposed item and type within the chapter.
                // These rows become the parents at this level.
                strSQL = "SELECT G12ProSu.ObrCod as ObrCod,G12ProSu.CapCod as CapCod, G12ProSu.ParDesCod as ParDesCod, ParDesCo.ParDesDes as ParDesDes, G12ProSu.TipoSubc as TipoSubc " +
                            "FROM (G12ProSu INNER JOIN ParDesCo ON G12ProSu.ObrCod = ParDesCo.ObrCod and G12ProSu.ParDesCod = ParDesCo.ParDesCod)  " +
                            "WHERE" + objBBDD.SQL.TratarCadena("G12ProSu.ObrCod", sCodigoObra) + "AND" + objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) +
                            "AND" + objBBDD.SQL.TratarCadena("TipoSubc", sTipoSubc) + "AND" + objBBDD.SQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) +
                            "AND" + objBBDD.SQL.NoNuloFecha("FePetici") + "AND" + objBBDD.SQL.NoNuloFecha("FeRecepc") +
                            " GROUP BY G12ProSu.ObrCod,G12ProSu.CapCod,G12ProSu.ParDesCod,ParDesCo.ParDesDes,G12ProSu.TipoSubC";
                objBBDD.CargarDataTable(dtbDescompuestosSubcontratas, strSQL);

                

                string sConcatNombre = "RTRIM(" + objBBDD.SQL.ConvertirNuloA("RePro.PrREmpr", "") + ")" + objBBDD.SQL.SimboloConcat() + "RTRIM(" + objBBDD.SQL.ConvertirNuloA("RePro.PrRApe1", "") + ")" + objBBDD.SQL.SimboloConcat() +
                                        "' '" + objBBDD.SQL.SimboloConcat() + "RTRIM(" + objBBDD.SQL.ConvertirNuloA("RePro.PrRApe2", "") + ")" + objBBDD.SQL.SimboloConcat() + "', '" + objBBDD.SQL.SimboloConcat() +
                                        "RTRIM(" + objBBDD.SQL.ConvertirNuloA("RePro.PrRNom", "") + ")";

                // One ungrouped row per supplier assignment, carrying the composed name and the
                // full detail. It uses the same filters as the parent query, including the
                // production budget.
                strSQL = "SELECT G12ProSu.ObrCod as ObrCod, G12ProSu.CapCod as CapCod,G12ProSu.ParDesCod as ParDesCod,G12ProSu.TipoSubc,G12ProSu.PrRCod as PrRCod, (" + sConcatNombre + ") as PrRDes, G12ProSu.Unidades as Unidades, " +
                            "G12ProSu.Importe as Importe, G12ProSu.Propuest as Propuest, G12ProSu.Autoriza as Autoriza, G12ProSu.FPCod as FPCod, G12ProSu.Iva, G12ProSu.Retencio as Retencio, G12ProSu.Anticipo as Anticipo, " +
                            "G12ProSu.PosObser as PosObser " +
                            "FROM ((G12ProSu INNER JOIN REPRO ON G12ProSu.PrRCod = REPRO.PrRCod) INNER JOIN ParDesCo ON G12ProSu.ObrCod = ParDesCo.ObrCod and G12ProSu.ParDesCod = ParDesCo.ParDesCod) " +
                            "WHERE" + objBBDD.SQL.TratarCadena("G12ProSu.ObrCod", sCodigoObra) + "AND" + objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) +
                            "AND" + objBBDD.SQL.TratarCadena("TipoSubc", sTipoSubc) + "AND" + objBBDD.SQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) +
                            "AND" + objBBDD.SQL.NoNuloFecha("FePetici") + "AND" + objBBDD.SQL.NoNuloFecha("FeRecepc");
                objBBDD.CargarDataTable(dtbProveedoresSubcontratas, strSQL);   

                dsReport.Tables.Add(dtbDescompuestosSubcontratas);
                dsReport.Tables.Add(dtbProveedoresSubcontratas);

                DataColumn[] parentCol = new DataColumn[4];

                //columnaRelacion
                parentCol[0] = dsReport.Tables["Descompuestos"].Columns["ObrCod"];
                parentCol[1] = dsReport.Tables["Descompuestos"].Columns["CapCod"];
                parentCol[2] = dsReport.Tables["Descompuestos"].Columns["ParDesCod"];
                parentCol[3] = dsReport.Tables["Descompuestos"].Columns["TipoSubc"];

                DataColumn[] childCol = new DataColumn[4];

                childCol[0] = dsReport.Tables["Proveedores"].Columns["ObrCod"];
                childCol[1] = dsReport.Tables["Proveedores"].Columns["CapCod"];
                childCol[2] = dsReport.Tables["Proveedores"].Columns["ParDesCod"];
                childCol[3] = dsReport.Tables["Proveedores"].Columns["TipoSubc"];

                // At this level the parent is the decomposed item, keyed by ParDesCod instead of
                // PrRCod. The same constraint rules apply to these four columns.
                dsReport.Relations.Add(new DataRelation("Nivel1conNivel2", parentCol, childCol));
            }
            // When sNivelSubc matches neither level, this is an empty DataSet with no tables or
            // relations.
            return dsReport;
        }
        #region Constructor
        /// <summary>
        /// Every member that does work is static, so an instance of this class carries no state.
        /// </summary>
        public AsignacionProveedoresSubcontratas()
        {
        }
        #endregion
    }
}
