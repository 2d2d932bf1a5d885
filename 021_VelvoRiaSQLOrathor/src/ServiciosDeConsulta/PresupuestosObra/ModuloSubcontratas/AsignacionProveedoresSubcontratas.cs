/*
 * Builds a two-table DataSet for assigning suppliers to subcontract lines of one work, chapter and
 * subcontract type. Every query is filtered through TratarCadena on ObrCod, CapCod and TipoSubc,
 * and through NoNuloFecha on FePetici and FeRecepc. With level "Capitulo", the parent table holds
 * one net total per supplier and the child table holds each breakdown line. With "Descompuesto"
 * the roles swap: parents are breakdown items and children are per-supplier lines. Each branch
 * loads both tables through CargarDataTable and links them with a four-column relation named
 * Nivel1conNivel2. Any other level value returns an empty DataSet.
 */
using System;
using System.Data;

using BrariTor;
using Zalvovex.BasesDatos;
using VelvoRia.SQLOrathor.Tablas;

namespace VelvoRia.SQLOrathor.ServiciosDeConsulta.PresupuestosObra.ModuloSubcontratas
{
    /// <summary>
    /// Servicios de consulta sobre la asignación de proveedores en subcontratas
    /// </summary>
    public class AsignacionProveedoresSubcontratas
    {
        #region dsAsignacionProveedoresSubcontratas

        /// <summary>
        /// Devuelve un dataset con 2 datatables:
        /// * P: información del proveedor de la pregunta
        /// * D: información de los descompuestos de la pregunta
        /// Estos dos datatables están relacionados:
        /// P -> D
        /// </summary>
        /// <param name="sCodigoObra">Código de la obra</param>
        /// <param name="sCodigoCapitulo">Código del capítulo</param>
        /// <param name="sTipoSubc">Código Tipo de subcontrata</param>
        /// <param name="sNivelSubc">Nivel de subcontrata: 'Capitulo', 'Descompuesto'</param>
        /// <param name="objBBDD">BBDD</param>
        /// <returns>Dataset con la información para realizar la asignación de proveedores en subcontratas de mano de obra</returns>
        public static DataSet dsAsignacionProveedoresSubcontratas(string sCodigoObra, string sCodigoCapitulo, string sTipoSubc, string sNivelSubc, BBDD objBBDD)
        {
            //Variables locales
            DataSet dsResultado = new DataSet();

            string sSQL;
            DataTable dtsProveedores;
            string sProveedor;
            DataTable dtsDescompuestos, dtsProveedorAux;
            string sCapituloAnterior;
            int i;
            DataColumn[] keyPadre, keyHija;
            // These doubled-letter variables serve only the Descompuesto branch and those above
            // serve only the Capitulo branch, so the two branches share no table or key arrays.
            DataTable dtsDescompuestoss, dtsProveedoress;
            string sProveedorr;
            DataColumn[] keyPadrde, keyHijde;

            /*************/
            //NIVEL 1
            /*************/
            if (sNivelSubc == "Capitulo")
            {
                //Query1lvl. Obtiene la cabecera de proveedores de la subcontrata
                dtsProveedores = new DataTable("Proveedores");

                // The supplier display name joins PrREmpr, PrRApe1, a space, PrRApe2, a comma and
                // space, then PrRNom. Each field goes through ConvertirNuloA with an empty default
                // and is right-trimmed. With values X, A, B and C the result is "XA B, C", because
                // PrREmpr and PrRApe1 are joined with no separator.
                sProveedor = "RTRIM(" + objBBDD.SQL.ConvertirNuloA("RePro.PrREmpr", "") + ")" + objBBDD.SQL.SimboloConcat() +
                    "RTRIM(" + objBBDD.SQL.ConvertirNuloA("RePro.PrRApe1", "") + ")" + objBBDD.SQL.SimboloConcat() + "' '" + objBBDD.SQL.SimboloConcat() +
                    "RTRIM(" + objBBDD.SQL.ConvertirNuloA("RePro.PrRApe2", "") + ")" + objBBDD.SQL.SimboloConcat() +
                    "', '" + objBBDD.SQL.SimboloConcat() +
                    "RTRIM(" + objBBDD.SQL.ConvertirNuloA("RePro.PrRNom", "") + ")";
                // The same name expression must repeat in GROUP BY because it is selected without
                // an aggregate. Importe is the gross sum minus the discount sum, with a null
                // discount counting as 0. For example, 10 units at 20 with 5 and 2 units at 50
                // with no discount give 300 - 10 = 290. Propuest, Autoriza, FPCod, Anticipo and
                // Retencio take the group maximum, so one value stands for all of the supplier's
                // lines.
                sSQL =
                    "SELECT G12ProSu.ObrCod as ObrCod, G12ProSu.CapCod as CapCod,G12ProSu.PrRCod as PrRCod, (" + sProveedor + ") as PrRDes, G12ProSu.TipoSubc as TipoSubc, " +
                            "sum(g12prosu.unidades * g12prosu.importe) - sum(g12prosu.unidades * g12prosu.importe * decode(g12prosu.descuento,null,0,g12prosu.descuento)/100) as Importe, max(G12ProSu.Propuest) as Propuest, max(G12ProSu.Autoriza) as Autoriza, " +
                            "max(G12ProSu.FPCod) as FPCod, max(G12ProSu.Anticipo) as Anticipo, max(G12ProSu.Retencio) as Retencio " +
                    "FROM (G12ProSu INNER JOIN REPRO ON G12ProSu.PrRCod = REPRO.PrRCod) " +
                    "WHERE" + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" + objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
                        objBBDD.SQL.TratarCadena("TipoSubc", sTipoSubc) + "AND" + objBBDD.SQL.NoNuloFecha("FePetici") + "AND" + objBBDD.SQL.NoNuloFecha("FeRecepc") +
                    "GROUP BY G12ProSu.ObrCod,G12ProSu.CapCod,G12ProSu.PrRCod," + sProveedor + ",G12ProSu.TipoSubc";
                //Cargar la consulta
                objBBDD.CargarDataTable(dtsProveedores, sSQL);

                //QUERY2LVL. Obtiene la cabecera de descompuest de la subcontrata
                dtsDescompuestos = new DataTable("Descompuestos");

                // Child rows are one per G12ProSu line, limited to the production budget returned
                // by ObraPres.PresuProduccion. ObrCod is qualified because the joined ParDesCo
                // also has that column. Importe here is the per-line net: 10 units at 20 with
                // discount 5 gives 200 × 0.95 = 190.
                sSQL =
                    "SELECT G12ProSu.ObrCod as ObrCod,G12ProSu.CapCod as CapCod,G12ProSu.PrRCod as PrRCod,G12ProSu.ParDesCod as ParDesCod, ParDesCo.ParDesDes as ParDesDes, " +
                            "G12Prosu.TipoSubc as TipoSubc, G12ProSu.Unidades as Unidades, G12ProSu.Importe as Precio, decode(G12ProSu.Descuento,null,0,G12ProSu.Descuento) as Descuento, " +
                            "(G12ProSu.Unidades *  G12ProSu.Importe ) * (1 - decode(G12ProSu.Descuento,null,0,G12ProSu.Descuento) / 100) as Importe,  " +
                            "G12ProSu.FPCod as FPCod, G12ProSu.Iva as Iva, G12ProSu.Anticipo as Anticipo, G12ProSu.Retencio as Retencio, G12ProSu.PosObser as PosObser " +
                    "FROM (G12ProSu INNER JOIN ParDesCo ON G12ProSu.ObrCod = ParDesCo.ObrCod and G12ProSu.ParDesCod = ParDesCo.ParDesCod) " +
                    "WHERE" + objBBDD.SQL.TratarCadena("G12ProSu.ObrCod", sCodigoObra) + "AND" + objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
                        objBBDD.SQL.TratarCadena("TipoSubc", sTipoSubc) + "AND" + objBBDD.SQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND" +
                        objBBDD.SQL.NoNuloFecha("FePetici") + "AND" + objBBDD.SQL.NoNuloFecha("FeRecepc");
                objBBDD.CargarDataTable(dtsDescompuestos, sSQL);


                //Consolidar Proveedores
                dtsProveedorAux = new DataTable("Proveedores");
                // Clone copies the columns and table name but no rows, so it replaces the table
                // created just above, and later lookups by the name "Proveedores" find this copy.
                dtsProveedorAux = dtsProveedores.Clone();

                sCapituloAnterior = string.Empty;
                i = 0;

                // Column 2 is PrRCod, and a row is copied only when its code differs from the row
                // just before it, so codes A, A, B keep A, B. The relation added below makes the
                // parent key unique by default, and Relations.Add throws if that key repeats.
                foreach (DataRow drow in dtsProveedores.Rows)
                {
                    if (!drow[2].ToString().Equals(sCapituloAnterior))
                    {
                        // i counts the rows already visited, so Rows[i] is the same row as drow,
                        // and ImportRow copies its values into the clone.
                        dtsProveedorAux.ImportRow(dtsProveedores.Rows[i]);
                    }

                    // The compared value is updated on every row, copied or not, so each row is
                    // checked against its immediate predecessor.
                    sCapituloAnterior = drow[2].ToString();
                    i++;
                }


                //Añadir las tablas al dataset
                dsResultado.Tables.Add(dtsProveedorAux);
                // Both tables are later found by the names given at construction, so renaming
                // either table breaks the key lookups below.
                dsResultado.Tables.Add(dtsDescompuestos);

                // Parent and child key columns are paired by position, and each pair must have
                // compatible types for the relation to be created.
                keyPadre = new DataColumn[4];
                keyPadre[0] = dsResultado.Tables["Proveedores"].Columns["ObrCod"];
                keyPadre[1] = dsResultado.Tables["Proveedores"].Columns["CapCod"];
                keyPadre[2] = dsResultado.Tables["Proveedores"].Columns["PrRCod"];
                keyPadre[3] = dsResultado.Tables["Proveedores"].Columns["TipoSubc"];

                // The Descompuestos query exposes these four names through its aliases. Each
                // breakdown line therefore links to the supplier row with the same work, chapter,
                // supplier and type.
                keyHija = new DataColumn[4];
                keyHija[0] = dsResultado.Tables["Descompuestos"].Columns["ObrCod"];
                keyHija[1] = dsResultado.Tables["Descompuestos"].Columns["CapCod"];
                keyHija[2] = dsResultado.Tables["Descompuestos"].Columns["PrRCod"];
                keyHija[3] = dsResultado.Tables["Descompuestos"].Columns["TipoSubc"];

                //Añadir la relación (si existe)
                dsResultado.Relations.Add(new DataRelation("Nivel1conNivel2", keyPadre, keyHija));
            }
                /*************/
                //NIVEL 2
                /*************/
            else if (sNivelSubc == "Descompuesto")
            {
                //QUERY2LVL. Obtiene la cabecera de descompuest de la subcontrata
                dtsDescompuestoss = new DataTable("Descompuestos");

                // Parent rows for this level group by work, chapter, breakdown code, description
                // and type. This gives one row per breakdown item rather than one per supplier
                // line, and selects no amounts.
                sSQL =
                    "SELECT G12ProSu.ObrCod as ObrCod,G12ProSu.CapCod as CapCod, G12ProSu.ParDesCod as ParDesCod, ParDesCo.ParDesDes as ParDesDes, G12ProSu.TipoSubc as TipoSubc " +
                    "FROM (G12ProSu INNER JOIN ParDesCo ON G12ProSu.ObrCod = ParDesCo.ObrCod and G12ProSu.ParDesCod = ParDesCo.ParDesCod)  " +
                    "WHERE" + objBBDD.SQL.TratarCadena("G12ProSu.ObrCod", sCodigoObra) + "AND" + objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
                        objBBDD.SQL.TratarCadena("TipoSubc", sTipoSubc) + "AND" +
                        objBBDD.SQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND" +
                        objBBDD.SQL.NoNuloFecha("FePetici") + "AND" + objBBDD.SQL.NoNuloFecha("FeRecepc") +
                    " GROUP BY G12ProSu.ObrCod,G12ProSu.CapCod,G12ProSu.ParDesCod,ParDesCo.ParDesDes,G12ProSu.TipoSubC";
                objBBDD.CargarDataTable(dtsDescompuestoss, sSQL);


                //Query1lvl. Obtiene la cabecera de proveedores de la subcontrata
                dtsProveedoress = new DataTable("Proveedores");

                // This is the same supplier name expression as in the Capitulo branch, built again
                // for this branch's child query.
                sProveedorr = "RTRIM(" + objBBDD.SQL.ConvertirNuloA("RePro.PrREmpr", "") + ")" + objBBDD.SQL.SimboloConcat() +
                    "RTRIM(" + objBBDD.SQL.ConvertirNuloA("RePro.PrRApe1", "") + ")" + objBBDD.SQL.SimboloConcat() + "' '" + objBBDD.SQL.SimboloConcat() +
                    "RTRIM(" + objBBDD.SQL.ConvertirNuloA("RePro.PrRApe2", "") + ")" + objBBDD.SQL.SimboloConcat() +
                    "', '" + objBBDD.SQL.SimboloConcat() +
                    "RTRIM(" + objBBDD.SQL.ConvertirNuloA("RePro.PrRNom", "") + ")";
                // Supplier rows per breakdown item, with no grouping, limited to the production
                // budget like the parent query, so each row finds its parent.
                sSQL =
                    "SELECT G12ProSu.ObrCod as ObrCod, G12ProSu.CapCod as CapCod,G12ProSu.ParDesCod as ParDesCod,G12ProSu.TipoSubc,G12ProSu.PrRCod as PrRCod, (" + sProveedorr + ") as PrRDes, " +
                        "G12ProSu.Unidades as Unidades, G12ProSu.Importe as Precio, decode(G12ProSu.Descuento,null,0,G12ProSu.Descuento) as Descuento, " +
                        "(G12ProSu.Unidades *  G12ProSu.Importe ) * (1 - decode(G12ProSu.Descuento,null,0,G12ProSu.Descuento) / 100) as Importe,  G12ProSu.Propuest as Propuest, " +
                        "G12ProSu.Autoriza as Autoriza, G12ProSu.FPCod as FPCod, G12ProSu.Iva, " +
                        "G12ProSu.Retencio as Retencio, G12ProSu.Anticipo as Anticipo, G12ProSu.PosObser as PosObser " +
                        "FROM ((G12ProSu INNER JOIN REPRO ON G12ProSu.PrRCod = REPRO.PrRCod) INNER JOIN ParDesCo ON G12ProSu.ObrCod = ParDesCo.ObrCod and G12ProSu.ParDesCod = ParDesCo.ParDesCod) " +
                    "WHERE" + objBBDD.SQL.TratarCadena("G12ProSu.ObrCod", sCodigoObra) + "AND" + objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
                        objBBDD.SQL.TratarCadena("TipoSubc", sTipoSubc) + "AND" + objBBDD.SQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND" +
                        objBBDD.SQL.NoNuloFecha("FePetici") + "AND" + objBBDD.SQL.NoNuloFecha("FeRecepc");
                // Each child row carries ParDesCod and TipoSubc so it can be matched to its
                // breakdown parent. With the constraints the relation creates, a child whose key
                // has no parent row makes Relations.Add throw.
                objBBDD.CargarDataTable(dtsProveedoress, sSQL);


                //Añadir las tablas al dataset
                dsResultado.Tables.Add(dtsDescompuestoss);
                // Here Descompuestos acts as parent. The relation can keep the same name as in the
                // Capitulo branch because only one branch runs.
                dsResultado.Tables.Add(dtsProveedoress);

                // The child query selects G12ProSu.TipoSubc without an alias, so the lookup by
                // "TipoSubc" below relies on the column name the provider reports.
                // DataColumnCollection matches that name case-insensitively when no exact match
                // exists.
                keyPadrde = new DataColumn[4];
                keyPadrde[0] = dsResultado.Tables["Descompuestos"].Columns["ObrCod"];
                keyPadrde[1] = dsResultado.Tables["Descompuestos"].Columns["CapCod"];
                keyPadrde[2] = dsResultado.Tables["Descompuestos"].Columns["ParDesCod"];
                keyPadrde[3] = dsResultado.Tables["Descompuestos"].Columns["TipoSubc"];

                keyHijde = new DataColumn[4];
                keyHijde[0] = dsResultado.Tables["Proveedores"].Columns["ObrCod"];
                keyHijde[1] = dsResultado.Tables["Proveedores"].Columns["CapCod"];
                keyHijde[2] = dsResultado.Tables["Proveedores"].Columns["ParDesCod"];
                keyHijde[3] = dsResultado.Tables["Proveedores"].Columns["TipoSubc"];

                //Añadir la relación (si existe)
                dsResultado.Relations.Add(new DataRelation("Nivel1conNivel2", keyPadrde, keyHijde));
            }

            //Retorno el dataset
            return dsResultado;
        }
        #endregion
    }
}
