/*
 * Builds SQL text for the purchasing data of a building work by joining fixed clauses with
 * fragments from objBBDD.SQL, and loads each result into a new DataTable through
 * objBBDD.CargarDataTable. Each need query runs in two passes into one table. One pass joins
 * ParUnit for unit types other than PAR, and the other joins ParDesco for type PAR.
 * NecesidadesDeUnitariosTodas stacks the results of all the states into one table.
 * GetEstadoAticulo tests the same states in a fixed order and returns the first that holds. The
 * supplier and contract methods either pair a parent and a child table in a DataSet joined by a
 * relation, or fill display names row by row after loading; no state is kept between calls.
 */
#region Using

using System;
using System.Data;

using VelvoRia.LogicaNegocio;
using static VelvoRia.LogicaNegocio.Enumerados;
using VelvoRia.SQLOrathor.Tablas;

using BrariTor;
using Zalvovex.BasesDatos;

#endregion

namespace VelvoRia.SQLOrathor.EstructuraLogica
{
    /// <summary>
    /// Clase que gestiona la funcionalidad de pedidos y compras.
    /// </summary>
    public class GestionCompras
    {
        #region public static DataTable NecesidadesDeUnitariosPendientesAsignar(string sCodigoObra,BBDD objBBDD)

        /// <summary>
        /// Método que obtiene las necesidades pendientes de asignar para una obra
        /// </summary>
        /// <param name="sCodigoObra">Código de la obra</param>
        /// <returns>DataTable con las necesidades pendientes de asignar</returns>
        public static DataTable NecesidadesDeUnitariosPendientesAsignar(string sCodigoObra, BBDD objBBDD)
        {
            // All four passes below load into this one table. They therefore keep the same column
            // list, with the aliases CodigoUnitario through CheckGenerarPeticion in the same
            // order. NecesidadesDeUnitariosTodas later copies rows from the other state methods
            // into the table returned here by position, so that order is shared across the whole
            // Necesidades family.
            DataTable objDataTable = new DataTable();
            string strSQL;

            //Se traen también aquellos unitarios que están en el presupuesto de 
            //producción pero que no están en el presupuesto de oferta (mediciones añadidas en producción).
            strSQL = "SELECT DISTINCT ANUniCod AS CodigoUnitario, ParUniDes AS DescripcionUnitario, " +
                     "ANTipUni AS TipoUnitario, ANUnidad AS Unidades, '' AS ANArtCod, '' AS DescripcionArticulo, " +
                     "'" + EstadoArticulo.PendienteAsignar.ToString() + "' AS EstadoArticulo, 0 AS CheckGenerarPeticion " +
                     "FROM AcopNece INNER JOIN ParUnit ON " +
                     "ParUnit.ObrCod = AcopNece.ObrCod AND ParUnit.ParUniCod = AcopNece.ANUniCod WHERE" +
                     objBBDD.SQL.TratarCadena("ParUnit.ObrCod", sCodigoObra) + "AND" 
                    /* Hay que filtrar por presupuesto activo */
                    + objBBDD.SQL.TratarCadena("ParUnit.TpreCod", VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND" 
                     + objBBDD.SQL.NuloCaracter("AcopNece.ANCapCod") + "AND" + objBBDD.SQL.NuloCaracter("AcopNece.ANDesCod") + "AND" 
                     + objBBDD.SQL.NuloCaracter("AcopNece.ANEmpCod") + "AND" + objBBDD.SQL.NuloCaracter("AcopNece.AnArtCod") +
                     "AND ANTipUni <> '" + Enumerados.TipoUnitario.PAR.ToString() + "' ORDER BY AcopNece.ANUniCod";

            // First pass. It takes needs whose ANCapCod, ANDesCod, ANEmpCod and AnArtCod are all
            // null, joined to the ParUnit rows of this work's production budget (the TpreCod from
            // ObraPres.PresuProduccion) and with any unit type but PAR. The article columns are
            // constant empty strings because these needs have no article yet. The clauses are
            // joined with "AND" and "WHERE" with no spaces around them, so the text is only valid
            // SQL if each helper fragment brings its own spacing.
            objBBDD.CargarDataTable(objDataTable, strSQL);

            //Aquí se añaden las partidas alzadas.

            strSQL = "SELECT DISTINCT ANUniCod AS CodigoUnitario, ParDesDes AS DescripcionUnitario, " +
                     "ANTipUni AS TipoUnitario, ANUnidad AS Unidades, '' AS ANArtCod, '' AS DescripcionArticulo, " +
                     "'" + EstadoArticulo.PendienteAsignar.ToString() + "' AS EstadoArticulo, 0 AS CheckGenerarPeticion " +
                     "FROM AcopNece INNER JOIN ParDesco ON AcopNece.ObrCod = ParDesco.ObrCod AND " +
                     "AcopNece.ANUniCod = ParDesco.ParDesCod WHERE" +

                     objBBDD.SQL.TratarCadena("ParDesco.ObrCod", sCodigoObra) + "AND" 
                    /* Hay que filtrar por presupuesto activo */
                    + objBBDD.SQL.TratarCadena("ParDesco.TpreCod", VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND" +

                     objBBDD.SQL.NuloCaracter("AcopNece.ANCapCod") + "AND" + objBBDD.SQL.NuloCaracter("AcopNece.ANDesCod") + "AND" + 
                     objBBDD.SQL.NuloCaracter("AcopNece.ANEmpCod") + "AND" + objBBDD.SQL.NuloCaracter("AcopNece.AnArtCod") + 
                     "AND ANTipUni = '" + Enumerados.TipoUnitario.PAR.ToString() + "' ORDER BY AcopNece.ANUniCod";

            // Second pass. It uses the same null conditions but joins ParDesco on ParDesCod and
            // keeps only type PAR, so the description comes from ParDesDes. One pass tests <> PAR
            // and the other = PAR, so a given need can match at most one of the two.
            objBBDD.CargarDataTable(objDataTable, strSQL);

            // Third pass. It takes needs that have an ANEmpCod and an AnArtCod but no G7ProCon row
            // at all for that work, empresa and article, which is what the NOT EXISTS checks.
            // These are still labelled PendienteAsignar. GArticul is LEFT joined, so an article
            // with no catalogue entry still gives a row, with a null DescripcionArticulo.
            strSQL = "SELECT DISTINCT ANUniCod AS CodigoUnitario, ParUniDes AS DescripcionUnitario, " +
                     "ANTipUni AS TipoUnitario, ANUnidad AS Unidades, ANArtCod AS ANArtCod, GArticul.ArtDes AS DescripcionArticulo, " +
                     "'PendienteAsignar' AS EstadoArticulo, 0 AS CheckGenerarPeticion FROM AcopNece INNER JOIN ParUnit ON (" + 
                     "ParUnit.ObrCod = AcopNece.ObrCod AND ParUnit.ParUniCod = AcopNece.ANUniCod) " +
                     "LEFT JOIN GArticul ON (AcopNece.AnEmpCod = GArticul.EmibCod AND AcopNece.AnArtCod = GArticul.ArtCod) WHERE " +

                     objBBDD.SQL.TratarCadena("ParUnit.ObrCod", sCodigoObra) + "AND" 
                    /* Hay que filtrar por presupuesto activo */
                    + objBBDD.SQL.TratarCadena("ParUnit.TpreCod", VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND" +

                     objBBDD.SQL.NuloCaracter("AcopNece.ANCapCod") + "AND" + objBBDD.SQL.NuloCaracter("AcopNece.ANDesCod") + "AND" + 
                     objBBDD.SQL.NoNuloCaracter("AcopNece.ANEmpCod") + "AND" + objBBDD.SQL.NoNuloCaracter("AcopNece.AnArtCod") + 
                     "AND ANTipUni <> '" + Enumerados.TipoUnitario.PAR.ToString() + 
                     "' AND NOT EXISTS (SELECT 'X' FROM G7Procon WHERE G7ProCon.ObrCod = AcopNece.ObrCod AND " +
                     "G7ProCon.EmibCod = AcopNece.AnEmpCod AND G7ProCon.ArtCod = AcopNece.AnArtCod ) ORDER BY AcopNece.ANUniCod";

            // Each pass has its own ORDER BY, so rows are sorted by unit code only within a pass.
            // In the final table, all rows of one pass come before the rows of the next.
            objBBDD.CargarDataTable(objDataTable, strSQL);
            
            //Aquí se añaden las partidas alzadas.

            strSQL = "SELECT DISTINCT ANUniCod AS CodigoUnitario, ParDesDes AS DescripcionUnitario, " +
                     "ANTipUni AS TipoUnitario, ANUnidad AS Unidades, ANArtCod AS ANArtCod, GArticul.ArtDes AS DescripcionArticulo, " +
                     "'PendienteAsignar' AS EstadoArticulo, 0 AS CheckGenerarPeticion FROM AcopNece INNER JOIN ParDesco ON (AcopNece.ObrCod = " +
                     "ParDesco.ObrCod AND AcopNece.ANUniCod = ParDesco.ParDesCod ) LEFT JOIN GArticul ON " +
                     "(AcopNece.AnEmpCod = GArticul.EmibCod AND AcopNece.AnArtCod = GArticul.ArtCod) WHERE " +

                     objBBDD.SQL.TratarCadena("ParDesco.ObrCod", sCodigoObra) + "AND" 
                    /* Hay que filtrar por presupuesto activo */
                    + objBBDD.SQL.TratarCadena("ParDesco.TpreCod", VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND" +

                     objBBDD.SQL.NuloCaracter("AcopNece.ANCapCod") + "AND" + objBBDD.SQL.NuloCaracter("AcopNece.ANDesCod") + "AND" + 
                     objBBDD.SQL.NoNuloCaracter("AcopNece.ANEmpCod") + "AND" + objBBDD.SQL.NoNuloCaracter("AcopNece.AnArtCod") + 
                     "AND ANTipUni = '" + Enumerados.TipoUnitario.PAR.ToString() + "' AND " +
                     "NOT EXISTS (SELECT 'X' FROM G7Procon WHERE G7ProCon.ObrCod = AcopNece.ObrCod AND " +
                     "G7ProCon.EmibCod = AcopNece.AnEmpCod AND G7ProCon.ArtCod = AcopNece.AnArtCod ) ORDER BY AcopNece.ANUniCod";

            // Fourth pass. It applies the third pass's conditions to PAR items, taking the
            // description from ParDesco.ParDesDes. PresuProduccion is called again here, once for
            // each of the four query strings.
            objBBDD.CargarDataTable(objDataTable, strSQL);

            // The result holds every row of the four passes, in the order they ran. If no need
            // matches, the table has no rows.
            return objDataTable;
        }
        #endregion

        #region NecesidadesDeUnitariosNoPedidoPrecio
        /// <summary>
        /// Devuelve las necesidades que aún no han sido pedidas a precio
        /// </summary>
        /// <param name="sCodigoObra">Código de la obra</param>
        /// <param name="articulo">Artículo por el que se filtran las necesidades</param>
        /// <param name="objBBDD">Base de datos de la que obtenemos los datos</param>
        /// <returns>DataTable con las necesidades seleccionadas</returns>
        public static DataTable NecesidadesDeUnitariosNoPedidoPrecio(string sCodigoObra, string articulo, BBDD objBBDD)
        {
            // Both passes go into this table. The column aliases and order match those of
            // NecesidadesDeUnitariosPendientesAsignar, because NecesidadesDeUnitariosTodas appends
            // these rows to that table by position.
            DataTable objDataTable = new DataTable();
            string strSQL;

            // G7ProCon is LEFT joined, so a need that has an article but no G7ProCon row still
            // appears, with null G7ProCon columns. In that case the correlated NOT EXISTS compares
            // against nulls, matches nothing, and is true, so the need counts as not yet
            // requested.
            strSQL = "SELECT DISTINCT ANUniCod AS CodigoUnitario, ParUniDes AS DescripcionUnitario, " +
                     "ANTipUni AS TipoUnitario, ANUnidad AS Unidades, AcopNece.ANArtCod, ArtDes AS DescripcionArticulo, " +
                     "'" + Enumerados.EstadoArticulo.NoPedidoPrecio.ToString() + "' AS EstadoArticulo, 0 AS CheckGenerarPeticion " +
                     "FROM ((AcopNece " +
                     "INNER JOIN ParUnit ON ParUnit.ObrCod = AcopNece.ObrCod AND ParUnit.ParUniCod = AcopNece.ANUniCod) " +
                     "LEFT JOIN G7ProCon ON G7ProCon.ObrCod = AcopNece.ObrCod AND G7ProCon.EmIBCod = AcopNece.ANEmpCod AND " +
                     "G7ProCon.ArtCod = AcopNece.ANArtCod) " +
                     "LEFT JOIN GArticul ON GArticul.EmIBCod = AcopNece.ANEmpCod AND GArticul.ArtCod = AcopNece.AnArtCod " +
                     "WHERE";

            // A null or empty articulo means no article filter. Otherwise the clause goes right
            // after WHERE and ends in AND so the work filter can follow. The column name has a
            // leading space because the text before it ends in WHERE with no space.
            if (!String.IsNullOrEmpty(articulo))
            {
                strSQL += objBBDD.SQL.TratarCadena(" AcopNece.AnArtCod", articulo) + "AND";
            }

            // The NOT EXISTS looks at every G7ProCon row of the same work, empresa and article,
            // whatever the supplier. Example: supplier A has FePetici set and supplier B does not;
            // the subquery finds A's row, so the need is dropped even on B's joined row. The
            // article leaves this state as soon as any supplier has been asked. The non-null
            // checks on ANEmpCod and AnArtCod keep out the needs that the first two
            // PendientesAsignar passes return.
            strSQL += objBBDD.SQL.TratarCadena("ParUnit.ObrCod", sCodigoObra) +
                     "AND" + objBBDD.SQL.TratarCadena("ParUnit.TpreCod", 
                     VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND" +
                     objBBDD.SQL.NuloCaracter("AcopNece.ANCapCod") + "AND" + objBBDD.SQL.NuloCaracter("AcopNece.ANDesCod") + "AND" +
                     objBBDD.SQL.NoNuloCaracter("AcopNece.ANEmpCod") + "AND" + objBBDD.SQL.NoNuloCaracter("AcopNece.AnArtCod") +
                     "AND ANTipUni <> '" + Enumerados.TipoUnitario.PAR.ToString() +
                     "' AND NOT EXISTS (SELECT ' ' FROM G7ProCon G7ProCon2 WHERE G7ProCon.ObrCod = G7ProCon2.ObrCod AND " +
                     "G7ProCon.EmIBCod = G7ProCon2.EmIBCod AND G7ProCon.ArtCod = G7ProCon2.ArtCod AND " +
                     objBBDD.SQL.NoNuloFecha("G7ProCon2.FePetici") + 
                     ") ORDER BY AcopNece.ANUniCod";
            
            // Loads the non-PAR pass. DISTINCT runs over the selected columns only, and no
            // supplier column is among them, so several G7ProCon rows of one need collapse into
            // one row.
            objBBDD.CargarDataTable(objDataTable, strSQL);

            // PAR pass. It has the same joins and conditions as the pass above, but uses ParDesco
            // on ParDesCod, takes its description from ParDesDes, and keeps only type PAR.
            strSQL = "SELECT DISTINCT ANUniCod AS CodigoUnitario, ParDesDes AS DescripcionUnitario, " +
                     "ANTipUni AS TipoUnitario, ANUnidad AS Unidades, AcopNece.ANArtCod, ArtDes AS DescripcionArticulo, " +
                     "'" + Enumerados.EstadoArticulo.NoPedidoPrecio.ToString() + "' AS EstadoArticulo, 0 AS CheckGenerarPeticion " +
                     "FROM ((AcopNece " +
                     "INNER JOIN ParDesco ON AcopNece.ObrCod = ParDesco.ObrCod AND AcopNece.ANUniCod = ParDesco.ParDesCod) " +
                     "LEFT JOIN G7ProCon ON G7ProCon.ObrCod = AcopNece.ObrCod AND G7ProCon.EmIBCod = AcopNece.ANEmpCod AND " +
                     "G7ProCon.ArtCod = AcopNece.ANArtCod) " +
                     "LEFT JOIN GArticul ON GArticul.EmIBCod = AcopNece.ANEmpCod " +
                     "AND GArticul.ArtCod = AcopNece.AnArtCod WHERE";

            // The article filter is handled as in the first pass: it is skipped for a null or
            // empty articulo, and otherwise prepended with a trailing AND.
            if (!String.IsNullOrEmpty(articulo))
            {
                strSQL += objBBDD.SQL.TratarCadena(" AcopNece.AnArtCod", articulo) + "AND";
            }
            
            // The work, budget, null and per-article NOT EXISTS conditions repeat those of the
            // first pass, here on the ParDesco columns.
            strSQL += objBBDD.SQL.TratarCadena("ParDesco.ObrCod", sCodigoObra) + "AND" +
                     objBBDD.SQL.TratarCadena("ParDesco.TpreCod", 
                     VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND" +
                     objBBDD.SQL.NuloCaracter("AcopNece.ANCapCod") + "AND" + objBBDD.SQL.NuloCaracter("AcopNece.ANDesCod") + "AND" +
                     objBBDD.SQL.NoNuloCaracter("AcopNece.ANEmpCod") + "AND" + objBBDD.SQL.NoNuloCaracter("AcopNece.AnArtCod") +
                     "AND ANTipUni = '" + Enumerados.TipoUnitario.PAR.ToString() +
                     "' AND NOT EXISTS (SELECT ' ' FROM G7ProCon G7ProCon2 WHERE G7ProCon.ObrCod = G7ProCon2.ObrCod AND " +
                     "G7ProCon.EmIBCod = G7ProCon2.EmIBCod AND G7ProCon.ArtCod = G7ProCon2.ArtCod AND " +
                     objBBDD.SQL.NoNuloFecha("G7ProCon2.FePetici") +
                     ") ORDER BY AcopNece.ANUniCod";

            // Appends the PAR rows after the non-PAR rows. Each block keeps its own ANUniCod
            // order.
            objBBDD.CargarDataTable(objDataTable, strSQL);
            return objDataTable;
        }
        #endregion

        #region articuloNecUnitariosNoPedidoPrecio
        /// <summary>
        /// Método que trae los unitarios relacionados con un artículo, que todavía no se han pedido a precio
        /// </summary>
        /// <param name="articulo">Artículo</param>
        /// <param name="sCodigoObra">Código de la obra</param>
        /// <param name="objBBDD">Base de datos de la que trae los datos</param>
        /// <returns>DataTable con el resultado de la consulta</returns>
        public static DataTable articuloNecUnitariosNoPedidoPrecio(string articulo, string sCodigoObra, BBDD objBBDD)
        {
            // This runs the same two passes as NecesidadesDeUnitariosNoPedidoPrecio, but the
            // article condition is always part of the query. There is no branch for a null or
            // empty articulo; it is always passed to TratarCadena as a value. The parameter order
            // also differs from the sibling method: articulo comes first here.
            DataTable objDataTable = new DataTable();
            string strSQL;

            //Unitarios del presupuesto de oferta.
            strSQL = "SELECT DISTINCT ANUniCod AS CodigoUnitario, ParUniDes AS DescripcionUnitario, ANTipUni AS TipoUnitario, " +
                     "ANUnidad AS Unidades, AcopNece.ANArtCod, ArtDes AS DescripcionArticulo, '" + EstadoArticulo.NoPedidoPrecio.ToString() +
                     "' AS EstadoArticulo, 0 AS CheckGenerarPeticion FROM ((AcopNece " +
                     "INNER JOIN ParUnit ON ParUnit.ObrCod = AcopNece.ObrCod AND ParUnit.ParUniCod = AcopNece.ANUniCod) " +
                     "LEFT JOIN G7ProCon ON G7ProCon.ObrCod = AcopNece.ObrCod AND G7ProCon.EmIBCod = AcopNece.ANEmpCod " +
                     "AND G7ProCon.ArtCod = AcopNece.ANArtCod) " +
                     "LEFT JOIN GArticul ON GArticul.EmIBCod = AcopNece.ANEmpCod AND GArticul.ArtCod = AcopNece.AnArtCod " +
                     "WHERE" + objBBDD.SQL.TratarCadena("AcopNece.AnArtCod", articulo) + "AND" +
                     objBBDD.SQL.TratarCadena("ParUnit.ObrCod", sCodigoObra) + "AND" +
                     objBBDD.SQL.TratarCadena("ParUnit.TpreCod", VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND" +
                     objBBDD.SQL.NuloCaracter("AcopNece.ANCapCod") + "AND" + objBBDD.SQL.NuloCaracter("AcopNece.ANDesCod") + "AND" +
                     objBBDD.SQL.NoNuloCaracter("AcopNece.ANEmpCod") + "AND" + objBBDD.SQL.NoNuloCaracter("AcopNece.AnArtCod") +
                     "AND ANTipUni <> '" + Enumerados.TipoUnitario.PAR.ToString() + "' AND NOT EXISTS " +
                     "(SELECT ' ' FROM G7ProCon G7ProCon2 WHERE G7ProCon.ObrCod = G7ProCon2.ObrCod AND " +
                     "G7ProCon.EmIBCod = G7ProCon2.EmIBCod AND G7ProCon.ArtCod = G7ProCon2.ArtCod AND " +
                     objBBDD.SQL.NoNuloFecha("G7ProCon2.FePetici") + ") ORDER BY AcopNece.ANUniCod";

            // Loads the non-PAR pass. The NOT EXISTS works per article: one supplier's FePetici
            // removes the article from this list for every supplier's row.
            objBBDD.CargarDataTable(objDataTable, strSQL);

            //Partidas alzadas.

            strSQL = "SELECT DISTINCT ANUniCod AS CodigoUnitario, ParDesDes AS DescripcionUnitario, " +
                     "ANTipUni AS TipoUnitario, ANUnidad AS Unidades, AcopNece.ANArtCod, ArtDes AS DescripcionArticulo, " +
                     "'" + EstadoArticulo.NoPedidoPrecio.ToString() + "' AS EstadoArticulo, 0 AS CheckGenerarPeticion " +
                     "FROM ((AcopNece INNER JOIN ParDesco ON AcopNece.ObrCod = " +
                     "ParDesco.ObrCod AND AcopNece.ANUniCod = ParDesco.ParDesCod) " +
                     "LEFT JOIN G7ProCon ON G7ProCon.ObrCod = AcopNece.ObrCod AND G7ProCon.EmIBCod = AcopNece.ANEmpCod " +
                     "AND G7ProCon.ArtCod = AcopNece.ANArtCod) " +
                     "LEFT JOIN GArticul ON GArticul.EmIBCod = AcopNece.ANEmpCod AND GArticul.ArtCod = AcopNece.AnArtCod " +
                     "WHERE" + objBBDD.SQL.TratarCadena("AcopNece.AnArtCod", articulo) + "AND" +
                     objBBDD.SQL.TratarCadena("ParDesco.ObrCod", sCodigoObra) + "AND" +
                     objBBDD.SQL.TratarCadena("ParDesco.TpreCod", VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND" +
                     objBBDD.SQL.NuloCaracter("AcopNece.ANCapCod") + "AND" + objBBDD.SQL.NuloCaracter("AcopNece.ANDesCod") + "AND" +
                     objBBDD.SQL.NoNuloCaracter("AcopNece.ANEmpCod") + "AND" + objBBDD.SQL.NoNuloCaracter("AcopNece.AnArtCod") + 
                     "AND ANTipUni = '" + Enumerados.TipoUnitario.PAR.ToString() + "' AND NOT EXISTS " +
                     "(SELECT ' ' FROM G7ProCon G7ProCon2 WHERE G7ProCon.ObrCod = G7ProCon2.ObrCod AND " +
                     "G7ProCon.EmIBCod = G7ProCon2.EmIBCod AND G7ProCon.ArtCod = G7ProCon2.ArtCod AND " +
                     objBBDD.SQL.NoNuloFecha("G7ProCon2.FePetici") + ") ORDER BY AcopNece.ANUniCod";

            // Appends the PAR pass. It has the same article, work, production budget and NOT
            // EXISTS conditions, with ParDesco as the source of the description.
            objBBDD.CargarDataTable(objDataTable, strSQL);
            
            // The rows are the same ones NecesidadesDeUnitariosNoPedidoPrecio returns for a
            // non-empty article, and they carry the same EstadoArticulo label.
            return objDataTable;
        }
        #endregion

        #region NecesidadesDeUnitariosPedidoPrecio

        /// <summary>
        /// Devuelve las necesidades que ya han sido pedidas a precio
        /// </summary>
        /// <param name="sCodigoObra">Código de la obra</param>
        /// <param name="articulo">Artículo por el que se filtran las necesidades</param>
        /// <param name="objBBDD">Base de datos de la que obtenemos los datos</param>
        /// <returns>DataTable con las necesidades seleccionadas</returns>
        public static DataTable NecesidadesDeUnitariosPedidoPrecio(string sCodigoObra, string articulo, BBDD objBBDD)
        {
            // From this state on, G7ProCon is INNER joined, so only needs with at least one
            // G7ProCon row for their work, empresa and article can appear. The join on ANEmpCod
            // and ANArtCod already rules out null codes, so there are no separate non-null checks
            // on them.
            DataTable objDataTable = new DataTable();
            string strSQL;

            strSQL = "SELECT DISTINCT ANUniCod AS CodigoUnitario, ParUniDes AS DescripcionUnitario, " +
                     "ANTipUni AS TipoUnitario, ANUnidad AS Unidades, AcopNece.ANArtCod, ArtDes AS DescripcionArticulo, " +
                     "'" + Enumerados.EstadoArticulo.PedidoPrecio.ToString() + "' AS EstadoArticulo, 0 AS CheckGenerarPeticion " +
                     "FROM ((AcopNece " +
                     "INNER JOIN ParUnit ON ParUnit.ObrCod = AcopNece.ObrCod AND ParUnit.ParUniCod = AcopNece.ANUniCod) " +
                     "INNER JOIN G7ProCon ON G7ProCon.ObrCod = AcopNece.ObrCod AND G7ProCon.EmIBCod = AcopNece.ANEmpCod AND " +
                     "G7ProCon.ArtCod = AcopNece.ANArtCod) " +
                     "LEFT JOIN GArticul ON GArticul.EmIBCod = AcopNece.ANEmpCod AND GArticul.ArtCod = AcopNece.AnArtCod " +
                     "WHERE ";

            // As in the other state methods, the optional article clause goes before the work
            // filter, and an empty articulo leaves every article in.
            if (!String.IsNullOrEmpty(articulo))
            {
                strSQL += objBBDD.SQL.TratarCadena(" AcopNece.AnArtCod", articulo) + "AND";
            }

            // Rule for this state: the joined G7ProCon row has FePetici set, and no row for the
            // same work, empresa and article has FeRecepc set. Example: suppliers A and B were
            // both asked and only B answered. B's FeRecepc makes the NOT EXISTS false for both
            // joined rows, so the need moves on to RecibidoPrecio.
            strSQL += objBBDD.SQL.TratarCadena("ParUnit.ObrCod", sCodigoObra) +
                     "AND" + objBBDD.SQL.TratarCadena("ParUnit.TpreCod",
                     VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND" +
                     objBBDD.SQL.NuloCaracter("AcopNece.ANCapCod") + "AND" + objBBDD.SQL.NuloCaracter("AcopNece.ANDesCod") + "AND" +
                     objBBDD.SQL.NoNuloFecha("G7ProCon.FePetici") + "AND ANTipUni <> '" + Enumerados.TipoUnitario.PAR.ToString() +
                     "' AND NOT EXISTS (SELECT ' ' FROM G7ProCon G7ProCon2 WHERE G7ProCon.ObrCod = G7ProCon2.ObrCod AND " +
                     "G7ProCon.EmIBCod = G7ProCon2.EmIBCod AND G7ProCon.ArtCod = G7ProCon2.ArtCod AND " +
                     objBBDD.SQL.NoNuloFecha("G7ProCon2.FeRecepc") + 
                     ") ORDER BY AcopNece.ANUniCod";

            // Loads the non-PAR pass. Rows of different suppliers for the same need merge under
            // DISTINCT, because no G7ProCon column is selected.
            objBBDD.CargarDataTable(objDataTable, strSQL);

            // PAR pass of the same rule, joined to ParDesco.
            strSQL = "SELECT DISTINCT ANUniCod AS CodigoUnitario, ParDesDes AS DescripcionUnitario, " +
                     "ANTipUni AS TipoUnitario, ANUnidad AS Unidades, AcopNece.ANArtCod, ArtDes AS DescripcionArticulo, " +
                     "'" + Enumerados.EstadoArticulo.PedidoPrecio.ToString() + "' AS EstadoArticulo, 0 AS CheckGenerarPeticion " +
                     "FROM ((AcopNece " +
                     "INNER JOIN ParDesco ON AcopNece.ObrCod = ParDesco.ObrCod AND AcopNece.ANUniCod = ParDesco.ParDesCod) " +
                     "INNER JOIN G7ProCon ON G7ProCon.ObrCod = AcopNece.ObrCod AND G7ProCon.EmIBCod = AcopNece.ANEmpCod AND " +
                     "G7ProCon.ArtCod = AcopNece.ANArtCod) " +
                     "LEFT JOIN GArticul ON GArticul.EmIBCod = AcopNece.ANEmpCod AND GArticul.ArtCod = AcopNece.AnArtCod " +
                     "WHERE ";

            if (!String.IsNullOrEmpty(articulo))
            {
                strSQL += objBBDD.SQL.TratarCadena(" AcopNece.AnArtCod", articulo) + "AND";
            }

            // The FePetici and FeRecepc conditions match the pass above. Only the item table and
            // the PAR test differ.
            strSQL += objBBDD.SQL.TratarCadena("ParDesco.ObrCod", sCodigoObra) + "AND" +
                     objBBDD.SQL.TratarCadena("ParDesco.TpreCod",
                     VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND" +
                     objBBDD.SQL.NuloCaracter("AcopNece.ANCapCod") + "AND" + objBBDD.SQL.NuloCaracter("AcopNece.ANDesCod") + "AND" +
                     objBBDD.SQL.NoNuloFecha("G7ProCon.FePetici") + "AND ANTipUni = '" + Enumerados.TipoUnitario.PAR.ToString() + 
                     "' AND NOT EXISTS (SELECT ' ' FROM G7ProCon G7ProCon2 WHERE G7ProCon.ObrCod = G7ProCon2.ObrCod AND " +
                     "G7ProCon.EmIBCod = G7ProCon2.EmIBCod AND G7ProCon.ArtCod = G7ProCon2.ArtCod AND " +
                     objBBDD.SQL.NoNuloFecha("G7ProCon2.FeRecepc") +
                     ") ORDER BY AcopNece.ANUniCod";

            // Appends the PAR rows after the non-PAR rows in the same table.
            objBBDD.CargarDataTable(objDataTable, strSQL);

            // An empty result means no need of this work is waiting for a price reply.
            return objDataTable;
        }
        #endregion

        #region NecesidadesDeUnitariosRecibidoPrecio
        /// <summary>
        /// Devuelve las necesidades de un artículo cuyo precio ya ha sido recibido
        /// </summary>
        /// <param name="sCodigoObra">Código de la obra</param>
        /// <param name="articulo">Artículo por el que se filtran las necesidades</param>
        /// <param name="objBBDD">Base de datos de la que obtenemos los datos</param>
        /// <returns>DataTable con las necesidades seleccionadas</returns>
        public static DataTable NecesidadesDeUnitariosRecibidoPrecio(string sCodigoObra, string articulo, BBDD objBBDD)
        {
            // Rule for this state: the joined row has FeRecepc set, and no row for the article has
            // Propuest non-null. Across the state methods, each one tests one field on the joined
            // row and the next field in the NOT EXISTS: FePetici then FeRecepc, FeRecepc then
            // Propuest, Propuest then Autoriza, Autoriza then ContrCod. A single value in the
            // later field moves the article on for every supplier.
            DataTable objDataTable = new DataTable();
            string strSQL;

            strSQL = "SELECT DISTINCT ANUniCod AS CodigoUnitario, ParUniDes AS DescripcionUnitario, " +
                     "ANTipUni AS TipoUnitario, ANUnidad AS Unidades, AcopNece.ANArtCod, ArtDes AS DescripcionArticulo, " +
                     "'" + Enumerados.EstadoArticulo.RecibidoPrecio.ToString() + "' AS EstadoArticulo, 0 AS CheckGenerarPeticion " +
                     "FROM ((AcopNece " +
                     "INNER JOIN ParUnit ON ParUnit.ObrCod = AcopNece.ObrCod AND ParUnit.ParUniCod = AcopNece.ANUniCod) " +
                     "INNER JOIN G7ProCon ON G7ProCon.ObrCod = AcopNece.ObrCod AND G7ProCon.EmIBCod = AcopNece.ANEmpCod AND " +
                     "G7ProCon.ArtCod = AcopNece.ANArtCod) " +
                     "LEFT JOIN GArticul ON GArticul.EmIBCod = AcopNece.ANEmpCod AND GArticul.ArtCod = AcopNece.AnArtCod " +
                     "WHERE ";

            // The optional article filter works the same way as in the other states.
            if (!String.IsNullOrEmpty(articulo))
            {
                strSQL += objBBDD.SQL.TratarCadena(" AcopNece.AnArtCod", articulo) + "AND";
            }

            // The test is NoNuloNumerico, which checks for any non-null Propuest value, not for
            // one particular value.
            strSQL += objBBDD.SQL.TratarCadena("ParUnit.ObrCod", sCodigoObra) +
                     "AND" + objBBDD.SQL.TratarCadena("ParUnit.TpreCod",
                     VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND" +
                     objBBDD.SQL.NuloCaracter("AcopNece.ANCapCod") + "AND" + objBBDD.SQL.NuloCaracter("AcopNece.ANDesCod") + "AND" +
                     objBBDD.SQL.NoNuloFecha("G7ProCon.FeRecepc") + "AND ANTipUni <> '" + Enumerados.TipoUnitario.PAR.ToString() +
                     "' AND NOT EXISTS (SELECT ' ' FROM G7ProCon G7ProCon2 WHERE G7ProCon.ObrCod = G7ProCon2.ObrCod AND " +
                     "G7ProCon.EmIBCod = G7ProCon2.EmIBCod AND G7ProCon.ArtCod = G7ProCon2.ArtCod AND " +
                     objBBDD.SQL.NoNuloNumerico("G7ProCon2.Propuest") +
                     ") ORDER BY AcopNece.ANUniCod";

            // Loads the non-PAR pass.
            objBBDD.CargarDataTable(objDataTable, strSQL);

            // PAR pass, with the same FeRecepc and Propuest conditions.
            strSQL = "SELECT DISTINCT ANUniCod AS CodigoUnitario, ParDesDes AS DescripcionUnitario, " +
                     "ANTipUni AS TipoUnitario, ANUnidad AS Unidades, AcopNece.ANArtCod, ArtDes AS DescripcionArticulo, " +
                     "'" + Enumerados.EstadoArticulo.RecibidoPrecio.ToString() + "' AS EstadoArticulo, 0 AS CheckGenerarPeticion " +
                     "FROM ((AcopNece " +
                     "INNER JOIN ParDesco ON AcopNece.ObrCod = ParDesco.ObrCod AND AcopNece.ANUniCod = ParDesco.ParDesCod) " +
                     "INNER JOIN G7ProCon ON G7ProCon.ObrCod = AcopNece.ObrCod AND G7ProCon.EmIBCod = AcopNece.ANEmpCod AND " +
                     "G7ProCon.ArtCod = AcopNece.ANArtCod) " +
                     "LEFT JOIN GArticul ON GArticul.EmIBCod = AcopNece.ANEmpCod AND GArticul.ArtCod = AcopNece.AnArtCod " +
                     "WHERE ";

            if (!String.IsNullOrEmpty(articulo))
            {
                strSQL += objBBDD.SQL.TratarCadena(" AcopNece.AnArtCod", articulo) + "AND";
            }

            strSQL += objBBDD.SQL.TratarCadena("ParDesco.ObrCod", sCodigoObra) + "AND" +
                     objBBDD.SQL.TratarCadena("ParDesco.TpreCod",
                     VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND" +
                     objBBDD.SQL.NuloCaracter("AcopNece.ANCapCod") + "AND" + objBBDD.SQL.NuloCaracter("AcopNece.ANDesCod") + "AND" +
                     objBBDD.SQL.NoNuloFecha("G7ProCon.FeRecepc") + "AND ANTipUni = '" + Enumerados.TipoUnitario.PAR.ToString() + 
                     "' AND NOT EXISTS (SELECT ' ' FROM G7ProCon G7ProCon2 WHERE G7ProCon.ObrCod = G7ProCon2.ObrCod AND " +
                     "G7ProCon.EmIBCod = G7ProCon2.EmIBCod AND G7ProCon.ArtCod = G7ProCon2.ArtCod AND " +
                     objBBDD.SQL.NoNuloNumerico("G7ProCon2.Propuest") +
                     ") ORDER BY AcopNece.ANUniCod";

            // Appends the PAR rows to the non-PAR rows.
            objBBDD.CargarDataTable(objDataTable, strSQL);

            // Returns both passes together, all labelled RecibidoPrecio.
            return objDataTable;
        }
        #endregion

        #region NecesidadesDeUnitariosPropuestos
        /// <summary>
        /// Devuelve las necesidades de un artículo propuesto por el adjudicador
        /// </summary>
        /// <param name="sCodigoObra">Código de la obra</param>
        /// <param name="articulo">Artículo por el que se filtran las necesidades</param>
        /// <param name="objBBDD">Base de datos de la que obtenemos los datos</param>
        /// <returns>DataTable con las necesidades seleccionadas</returns>
        public static DataTable NecesidadesDeUnitariosPropuestos(string sCodigoObra, string articulo, BBDD objBBDD)
        {
            // Rule for this state: the joined row has a non-null Propuest, and no row for the same
            // work, empresa and article has a non-null Autoriza.
            DataTable objDataTable = new DataTable();
            string strSQL;

            strSQL = "SELECT DISTINCT ANUniCod AS CodigoUnitario, ParUniDes AS DescripcionUnitario, ANTipUni AS TipoUnitario, " +
                     "ANUnidad AS Unidades, AcopNece.ANArtCod, ArtDes AS DescripcionArticulo, '" + 
                     Enumerados.EstadoArticulo.Propuesto.ToString() + "' AS EstadoArticulo, 0 AS CheckGenerarPeticion " +
                     "FROM ((AcopNece " +
                     "INNER JOIN ParUnit ON ParUnit.ObrCod = AcopNece.ObrCod AND ParUnit.ParUniCod = AcopNece.ANUniCod) " +
                     "INNER JOIN G7ProCon ON G7ProCon.ObrCod = AcopNece.ObrCod AND G7ProCon.EmIBCod = AcopNece.ANEmpCod AND " +
                     "G7ProCon.ArtCod = AcopNece.ANArtCod) " +
                     "LEFT JOIN GArticul ON GArticul.EmIBCod = AcopNece.ANEmpCod AND GArticul.ArtCod = AcopNece.AnArtCod " +
                     "WHERE ";

            if (!String.IsNullOrEmpty(articulo))
            {
                strSQL += objBBDD.SQL.TratarCadena(" AcopNece.AnArtCod", articulo) + "AND";
            }

            // Both Propuest and Autoriza are tested only for null, so any stored value, whatever
            // its number, counts as set.
            strSQL += objBBDD.SQL.TratarCadena("ParUnit.ObrCod", sCodigoObra) +
                     "AND" + objBBDD.SQL.TratarCadena("ParUnit.TpreCod",
                     VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND" +
                     objBBDD.SQL.NuloCaracter("AcopNece.ANCapCod") + "AND" + objBBDD.SQL.NuloCaracter("AcopNece.ANDesCod") + "AND" +
                     objBBDD.SQL.NoNuloNumerico("G7ProCon.Propuest") + "AND ANTipUni <> '" + Enumerados.TipoUnitario.PAR.ToString() +
                     "' AND NOT EXISTS (SELECT ' ' FROM G7ProCon G7ProCon2 WHERE G7ProCon.ObrCod = G7ProCon2.ObrCod AND " +
                     "G7ProCon.EmIBCod = G7ProCon2.EmIBCod AND G7ProCon.ArtCod = G7ProCon2.ArtCod AND " +
                     objBBDD.SQL.NoNuloNumerico("G7ProCon2.Autoriza") +
                     ") ORDER BY AcopNece.ANUniCod";

            // Loads the non-PAR pass.
            objBBDD.CargarDataTable(objDataTable, strSQL);

            // PAR pass, which takes its descriptions from ParDesco.
            strSQL = "SELECT DISTINCT ANUniCod AS CodigoUnitario, ParDesDes AS DescripcionUnitario, ANTipUni AS TipoUnitario, " +
                     "ANUnidad AS Unidades, AcopNece.ANArtCod, ArtDes AS DescripcionArticulo, '" + 
                     Enumerados.EstadoArticulo.Propuesto.ToString() + "' AS EstadoArticulo, 0 AS CheckGenerarPeticion " +
                     "FROM ((AcopNece " +
                     "INNER JOIN ParDesco ON AcopNece.ObrCod = ParDesco.ObrCod AND AcopNece.ANUniCod = ParDesco.ParDesCod) " +
                     "INNER JOIN G7ProCon ON G7ProCon.ObrCod = AcopNece.ObrCod AND G7ProCon.EmIBCod = AcopNece.ANEmpCod AND " +
                     "G7ProCon.ArtCod = AcopNece.ANArtCod) " +
                     "LEFT JOIN GArticul ON GArticul.EmIBCod = AcopNece.ANEmpCod AND GArticul.ArtCod = AcopNece.AnArtCod " +
                     "WHERE ";

            if (!String.IsNullOrEmpty(articulo))
            {
                strSQL += objBBDD.SQL.TratarCadena(" AcopNece.AnArtCod", articulo) + "AND";
            }

            // Same Propuest and Autoriza conditions as above, on ParDesco.
            strSQL += objBBDD.SQL.TratarCadena("ParDesco.ObrCod", sCodigoObra) + "AND" +
                     objBBDD.SQL.TratarCadena("ParDesco.TpreCod",
                     VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND" +
                     objBBDD.SQL.NuloCaracter("AcopNece.ANCapCod") + "AND" + objBBDD.SQL.NuloCaracter("AcopNece.ANDesCod") + "AND" +
                     objBBDD.SQL.NoNuloNumerico("G7ProCon.Propuest") + "AND ANTipUni = '" + Enumerados.TipoUnitario.PAR.ToString() +
                     "' AND NOT EXISTS (SELECT ' ' FROM G7ProCon G7ProCon2 WHERE G7ProCon.ObrCod = G7ProCon2.ObrCod AND " +
                     "G7ProCon.EmIBCod = G7ProCon2.EmIBCod AND G7ProCon.ArtCod = G7ProCon2.ArtCod AND " +
                     objBBDD.SQL.NoNuloNumerico("G7ProCon2.Autoriza") +
                     ") ORDER BY AcopNece.ANUniCod";

            // Appends the PAR rows.
            objBBDD.CargarDataTable(objDataTable, strSQL);

            // The result holds all needs labelled Propuesto for this work.
            return objDataTable;
        }
        #endregion

        #region NecesidadesDeUnitariosAutorizados
        /// <summary>
        /// Devuelve las necesidades de un artículo autorizado por la dirección de obra
        /// </summary>
        /// <param name="sCodigoObra">Código de la obra</param>
        /// <param name="articulo">Artículo por el que se filtran las necesidades</param>
        /// <param name="objBBDD">Base de datos de la que obtenemos los datos</param>
        /// <returns>DataTable con las necesidades seleccionadas</returns>
        public static DataTable NecesidadesDeUnitariosAutorizados(string sCodigoObra, string articulo, BBDD objBBDD)
        {
            // Rule for this state: the joined row has a non-null Autoriza, and no row for the
            // article has a ContrCod yet. Once any supplier's record gets a contract code, the
            // article moves to Contratado.
            DataTable objDataTable = new DataTable();
            string strSQL;

            strSQL = "SELECT DISTINCT ANUniCod AS CodigoUnitario, ParUniDes AS DescripcionUnitario, ANTipUni AS TipoUnitario, " +
                     "ANUnidad AS Unidades, AcopNece.ANArtCod, ArtDes AS DescripcionArticulo, '" + 
                     Enumerados.EstadoArticulo.Autorizado.ToString() + "' AS EstadoArticulo, 0 AS CheckGenerarPeticion " +
                     "FROM ((AcopNece " +
                     "INNER JOIN ParUnit ON ParUnit.ObrCod = AcopNece.ObrCod AND ParUnit.ParUniCod = AcopNece.ANUniCod) " +
                     "INNER JOIN G7ProCon ON G7ProCon.ObrCod = AcopNece.ObrCod AND G7ProCon.EmIBCod = AcopNece.ANEmpCod AND " +
                     "G7ProCon.ArtCod = AcopNece.ANArtCod) " +
                     "LEFT JOIN GArticul ON GArticul.EmIBCod = AcopNece.ANEmpCod AND GArticul.ArtCod = AcopNece.AnArtCod " +
                     "WHERE ";

            if (!String.IsNullOrEmpty(articulo))
            {
                strSQL += objBBDD.SQL.TratarCadena(" AcopNece.AnArtCod", articulo) + "AND";
            }

            // The ContrCod test uses NoNuloNumerico, so any contract code, whatever the contract's
            // state, ends this state.
            strSQL += objBBDD.SQL.TratarCadena("ParUnit.ObrCod", sCodigoObra) +
                     "AND" + objBBDD.SQL.TratarCadena("ParUnit.TpreCod",
                     VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND" +
                     objBBDD.SQL.NuloCaracter("AcopNece.ANCapCod") + "AND" + objBBDD.SQL.NuloCaracter("AcopNece.ANDesCod") + "AND" +
                     objBBDD.SQL.NoNuloNumerico("G7ProCon.Autoriza") + "AND ANTipUni <> '" + Enumerados.TipoUnitario.PAR.ToString() +
                     "' AND NOT EXISTS (SELECT ' ' FROM G7ProCon G7ProCon2 WHERE G7ProCon.ObrCod = G7ProCon2.ObrCod AND " +
                     "G7ProCon.EmIBCod = G7ProCon2.EmIBCod AND G7ProCon.ArtCod = G7ProCon2.ArtCod AND " +
                     objBBDD.SQL.NoNuloNumerico("G7ProCon2.ContrCod") +
                     ") ORDER BY AcopNece.ANUniCod";

            // Loads the non-PAR pass.
            objBBDD.CargarDataTable(objDataTable, strSQL);

            // PAR pass of the Autorizado rule.
            strSQL = "SELECT DISTINCT ANUniCod AS CodigoUnitario, ParDesDes AS DescripcionUnitario, ANTipUni AS TipoUnitario, " +
                     "ANUnidad AS Unidades, AcopNece.ANArtCod, ArtDes AS DescripcionArticulo, '" + 
                     Enumerados.EstadoArticulo.Autorizado.ToString() + "' AS EstadoArticulo, 0 AS CheckGenerarPeticion " +
                     "FROM ((AcopNece " +
                     "INNER JOIN ParDesco ON AcopNece.ObrCod = ParDesco.ObrCod AND AcopNece.ANUniCod = ParDesco.ParDesCod) " +
                     "INNER JOIN G7ProCon ON G7ProCon.ObrCod = AcopNece.ObrCod AND G7ProCon.EmIBCod = AcopNece.ANEmpCod AND " +
                     "G7ProCon.ArtCod = AcopNece.ANArtCod) " +
                     "LEFT JOIN GArticul ON GArticul.EmIBCod = AcopNece.ANEmpCod AND GArticul.ArtCod = AcopNece.AnArtCod " +
                     "WHERE ";

            if (!String.IsNullOrEmpty(articulo))
            {
                strSQL += objBBDD.SQL.TratarCadena(" AcopNece.AnArtCod", articulo) + "AND";
            }

            // Same Autoriza and ContrCod conditions as above.
            strSQL += objBBDD.SQL.TratarCadena("ParDesco.ObrCod", sCodigoObra) + "AND" +
                     objBBDD.SQL.TratarCadena("ParDesco.TpreCod",
                     VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND" +
                     objBBDD.SQL.NuloCaracter("AcopNece.ANCapCod") + "AND" + objBBDD.SQL.NuloCaracter("AcopNece.ANDesCod") + "AND" +
                     objBBDD.SQL.NoNuloNumerico("G7ProCon.Autoriza") + "AND ANTipUni = '" + Enumerados.TipoUnitario.PAR.ToString() +
                     "' AND NOT EXISTS (SELECT ' ' FROM G7ProCon G7ProCon2 WHERE G7ProCon.ObrCod = G7ProCon2.ObrCod AND " +
                     "G7ProCon.EmIBCod = G7ProCon2.EmIBCod AND G7ProCon.ArtCod = G7ProCon2.ArtCod AND " +
                     objBBDD.SQL.NoNuloNumerico("G7ProCon2.ContrCod") +
                     ") ORDER BY AcopNece.ANUniCod";

            // Appends the PAR rows.
            objBBDD.CargarDataTable(objDataTable, strSQL);

            // The result holds all needs labelled Autorizado.
            return objDataTable;
        }
        #endregion

        #region NecesidadesDeUnitariosContratados
        /// <summary>
        /// Devuelve las necesidades cuyos artículos ya han sido contratados
        /// </summary>
        /// <param name="sCodigoObra">Código de la obra</param>
        /// <param name="objBBDD">Base de datos de la que obtenemos los datos</param>
        /// <returns>DataTable con las necesidades seleccionadas</returns>
        public static DataTable NecesidadesDeUnitariosContratados(string sCodigoObra, BBDD objBBDD)
        {
            // This method takes no articulo parameter and has no NOT EXISTS. Any need whose
            // G7ProCon row has a ContrCod found in G7Contra is returned, whatever the contract's
            // Estado. The INNER JOIN to G7Contra drops rows whose ContrCod is null or names no
            // contract.
            DataTable objDataTable = new DataTable();
            string strSQL;

            strSQL = "SELECT DISTINCT ANUniCod AS CodigoUnitario, ParUniDes AS DescripcionUnitario, ANTipUni AS TipoUnitario, " +
                     "ANUnidad AS Unidades, AcopNece.ANArtCod, ArtDes AS DescripcionArticulo, '" +
                     Enumerados.EstadoArticulo.Contratado.ToString() + "' AS EstadoArticulo, 0 AS CheckGenerarPeticion " +
                     "FROM (((AcopNece INNER JOIN ParUnit ON ParUnit.ObrCod = AcopNece.ObrCod AND ParUnit.ParUniCod = AcopNece.ANUniCod) " +
                     "INNER JOIN G7ProCon ON G7ProCon.ObrCod = AcopNece.ObrCod AND G7ProCon.EmIBCod = AcopNece.ANEmpCod " +
                     "AND G7ProCon.ArtCod = AcopNece.ANArtCod) INNER JOIN G7Contra ON G7Contra.ContrCod = G7ProCon.ContrCod) " +
                     "LEFT JOIN GArticul ON GArticul.EmIBCod = AcopNece.ANEmpCod AND GArticul.ArtCod = AcopNece.AnArtCod " +
                     "WHERE" + objBBDD.SQL.TratarCadena("ParUnit.ObrCod", sCodigoObra) +
                     "AND" + objBBDD.SQL.TratarCadena("ParUnit.TpreCod", 
                     VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND" +
                     objBBDD.SQL.NuloCaracter("AcopNece.ANCapCod") + "AND" + objBBDD.SQL.NuloCaracter("AcopNece.ANDesCod") +
                     "AND ANTipUni <> '" + Enumerados.TipoUnitario.PAR.ToString() + "' ORDER BY AcopNece.ANUniCod";

            // Loads the non-PAR pass. If the same need's article has G7ProCon rows under several
            // contracts, DISTINCT still returns one row, because no contract column is selected.
            objBBDD.CargarDataTable(objDataTable, strSQL);


            // PAR pass, with the same three inner joins and ParDesco as the item table.
            strSQL = "SELECT DISTINCT ANUniCod AS CodigoUnitario, ParDesDes AS DescripcionUnitario, ANTipUni AS TipoUnitario, " +
                     "ANUnidad AS Unidades, AcopNece.ANArtCod, ArtDes AS DescripcionArticulo, '" +
                     Enumerados.EstadoArticulo.Contratado.ToString() + "' AS EstadoArticulo, 0 AS CheckGenerarPeticion " +
                     "FROM (((AcopNece INNER JOIN ParDesco ON AcopNece.ObrCod = ParDesco.ObrCod AND AcopNece.ANUniCod = ParDesco.ParDesCod) " +
                     "INNER JOIN G7ProCon ON G7ProCon.ObrCod = AcopNece.ObrCod AND G7ProCon.EmIBCod = AcopNece.ANEmpCod " +
                     "AND G7ProCon.ArtCod = AcopNece.ANArtCod) INNER JOIN G7Contra ON G7Contra.ContrCod = G7ProCon.ContrCod) " +
                     "LEFT JOIN GArticul ON GArticul.EmIBCod = AcopNece.ANEmpCod AND GArticul.ArtCod = AcopNece.AnArtCod " +
                     "WHERE" + objBBDD.SQL.TratarCadena("ParDesco.ObrCod", sCodigoObra) + "AND" +
                     objBBDD.SQL.TratarCadena("ParDesco.TpreCod", 
                     VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND" +
                     objBBDD.SQL.NuloCaracter("AcopNece.ANCapCod") + "AND" + objBBDD.SQL.NuloCaracter("AcopNece.ANDesCod") +
                     "AND ANTipUni = '" + Enumerados.TipoUnitario.PAR.ToString() + "' ORDER BY AcopNece.ANUniCod";

            // Appends the PAR rows.
            objBBDD.CargarDataTable(objDataTable, strSQL);

            // The result holds all needs labelled Contratado.
            return objDataTable;
        }
        #endregion

        #region public static DataTable NecesidadesDeUnitariosTodas(string sCodigoObra, BBDD objBBDD)
        /// <summary>
        /// Devuelve todas las necesidades de artículos que hay para una obra
        /// </summary>
        /// <param name="sCodigoObra">Código de la obra de la cual se quieren extraer las necesidades</param>
        /// <returns>DataTable con todas las necesidades de la obra</returns>
        public static DataTable NecesidadesDeUnitariosTodas(string sCodigoObra, BBDD objBBDD)
        {
            // The two tables are reassigned just below, so the content of the tables created here
            // is never used.
            DataTable objDataTable = new DataTable();
            DataTable objDataTableTemp = new DataTable();

            // The pending-assignment result supplies the column schema. The rows of the other five
            // states are appended to it in their pipeline order.
            objDataTable = NecesidadesDeUnitariosPendientesAsignar(sCodigoObra, objBBDD);
            
            // string.Empty turns off the article filter in each state method, so every article of
            // the work is included.
            objDataTableTemp = NecesidadesDeUnitariosNoPedidoPrecio(sCodigoObra, string.Empty, objBBDD);
            foreach (DataRow objDataRow in objDataTableTemp.Rows)
            {
                // Rows.Add with ItemArray copies values by position, not by column name. Every
                // state query must therefore keep the same column count, order and compatible
                // types. If a column is added or moved in only one of them, values land in the
                // wrong columns, or Add can throw.
                objDataTable.Rows.Add(objDataRow.ItemArray);
            }
            // Pedido a precio state, without an article filter.
            objDataTableTemp = NecesidadesDeUnitariosPedidoPrecio(sCodigoObra, string.Empty, objBBDD);
            foreach (DataRow objDataRow in objDataTableTemp.Rows)
            {
                objDataTable.Rows.Add(objDataRow.ItemArray);
            }
            // Recibido precio state, without an article filter.
            objDataTableTemp = NecesidadesDeUnitariosRecibidoPrecio(sCodigoObra, string.Empty, objBBDD);
            foreach (DataRow objDataRow in objDataTableTemp.Rows)
            {
                objDataTable.Rows.Add(objDataRow.ItemArray);
            }
            // Propuesto state, without an article filter.
            objDataTableTemp = NecesidadesDeUnitariosPropuestos(sCodigoObra, string.Empty, objBBDD);
            foreach (DataRow objDataRow in objDataTableTemp.Rows)
            {
                objDataTable.Rows.Add(objDataRow.ItemArray);
            }
            // Autorizado state, without an article filter.
            objDataTableTemp = NecesidadesDeUnitariosAutorizados(sCodigoObra, string.Empty, objBBDD);
            foreach (DataRow objDataRow in objDataTableTemp.Rows)
            {
                objDataTable.Rows.Add(objDataRow.ItemArray);
            }
            // The Contratados method has no article parameter, so it is called with only the work
            // and the database.
            objDataTableTemp = NecesidadesDeUnitariosContratados(sCodigoObra, objBBDD);
            foreach (DataRow objDataRow in objDataTableTemp.Rows)
            {
                objDataTable.Rows.Add(objDataRow.ItemArray);
            }
            
            // Nothing is removed across the sets. A need matching several queries appears once for
            // each query, each time with that query's EstadoArticulo. An example is a need with an
            // article but no G7ProCon row, which is returned by the last two PendientesAsignar
            // passes and also by NoPedidoPrecio.
            return objDataTable;
        }
        #endregion

        #region GetEstadoAticulo
        /// <summary>
        /// Función que devuelve el estado en el que se encuentra un artículo.
        /// </summary>
        /// <param name="sCodigoObra">Código de la obra.</param>
        /// <param name="sCodigoArticulo">Código del artículo del que se quiere saber el estado.</param>
        /// <param name="sCodigoEmpresa">Código de la empresa.</param>
        /// <param name="objBBDD">Base de datos contra la que realizar la operación</param>
        /// <returns>Estado del artículo</returns>
        public static Enumerados.EstadoArticulo GetEstadoAticulo(string sCodigoObra, string sCodigoEmpresa, 
                                                                 string sCodigoArticulo, BBDD objBBDD)
        {
            // The checks run from the earliest state to the latest, and the first that returns
            // true wins. If several could hold at once for the same article, the earlier state is
            // reported.
            if (AcopNece.IsPendienteDeAsignar(sCodigoObra, sCodigoEmpresa, sCodigoArticulo, objBBDD))
            {
                return EstadoArticulo.PendienteAsignar;
            }
            // The remaining checks are made through G7ProCon for the same work, empresa and
            // article. Their order matches the order of the Necesidades state methods.
            if (G7ProCon.IsNoPedidoPrecio(sCodigoObra, sCodigoEmpresa, sCodigoArticulo, objBBDD))
            {
                return EstadoArticulo.NoPedidoPrecio;
            }
            if (G7ProCon.IsPedidoPrecio(sCodigoObra, sCodigoEmpresa, sCodigoArticulo, objBBDD))
            {
                return EstadoArticulo.PedidoPrecio;
            }
            if (G7ProCon.IsRecibidoPrecio(sCodigoObra, sCodigoEmpresa, sCodigoArticulo, objBBDD))
            {
                return EstadoArticulo.RecibidoPrecio;
            }
            if (G7ProCon.IsPropuesto(sCodigoObra, sCodigoEmpresa, sCodigoArticulo, objBBDD))
            {
                return EstadoArticulo.Propuesto;
            }
            if (G7ProCon.IsAutorizado(sCodigoObra, sCodigoEmpresa, sCodigoArticulo, objBBDD))
            {
                return EstadoArticulo.Autorizado;
            }
            if (G7ProCon.IsContratado(sCodigoObra, sCodigoEmpresa, sCodigoArticulo, objBBDD))
            {
                return EstadoArticulo.Contratado;
            }
            // This is reached only when none of the seven checks is true. The caller gets a
            // VelvoRiaException built with code 4 instead of a default state.
            throw new VelvoRiaException(4);
        }
        #endregion

        #region GetEstadoAticulo
        /// <summary>
        /// Función que devuelve el estado en el que se encuentra un artículo.
        /// </summary>
        /// <param name="sCodigoObra">Código de la obra.</param>
        /// <param name="sCodigoArticulo">Código del artículo del que se quiere saber el estado.</param>
        /// <param name="sCodigoEmpresa">Código de la empresa.</param>
        /// <param name="iCodigoProveedor">Proveedor contra el que queremos buscar los artículos</param>
        /// <param name="objBBDD">Base de datos contra la que realizar la operación</param>
        /// <returns>Estado del artículo</returns>
        public static Enumerados.EstadoArticulo GetEstadoAticulo(string sCodigoObra, long iCodigoProveedor, string sCodigoEmpresa,
                                                                 string sCodigoArticulo, BBDD objBBDD)
        {
            // This overload passes iCodigoProveedor into each check as well and has no
            // PendienteAsignar test, so only six states can come back. They are tested in the same
            // first-match order as in the overload above.
            if (G7ProCon.IsNoPedidoPrecio(sCodigoObra, iCodigoProveedor, sCodigoEmpresa, sCodigoArticulo, objBBDD))
            {
                return EstadoArticulo.NoPedidoPrecio;
            }
            if (G7ProCon.IsPedidoPrecio(sCodigoObra, iCodigoProveedor, sCodigoEmpresa, sCodigoArticulo, objBBDD))
            {
                return EstadoArticulo.PedidoPrecio;
            }
            if (G7ProCon.IsRecibidoPrecio(sCodigoObra, iCodigoProveedor, sCodigoEmpresa, sCodigoArticulo, objBBDD))
            {
                return EstadoArticulo.RecibidoPrecio;
            }
            if (G7ProCon.IsPropuesto(sCodigoObra, iCodigoProveedor, sCodigoEmpresa, sCodigoArticulo, objBBDD))
            {
                return EstadoArticulo.Propuesto;
            }
            if (G7ProCon.IsAutorizado(sCodigoObra, iCodigoProveedor, sCodigoEmpresa, sCodigoArticulo, objBBDD))
            {
                return EstadoArticulo.Autorizado;
            }
            if (G7ProCon.IsContratado(sCodigoObra, iCodigoProveedor, sCodigoEmpresa, sCodigoArticulo, objBBDD))
            {
                return EstadoArticulo.Contratado;
            }
            // As in the other overload, failing every check ends in VelvoRiaException code 4.
            throw new VelvoRiaException(4);
        }
        #endregion

        #region GetDataTableArticulosCatalogo

        #region public static DataTable ProveedoresQueVendieronArticulo(string sCodigoArticulo,DateTime objDateTimeDesde,DateTime objDateTimeHasta)

        /// <summary>
        /// Returns every CosFaol invoice line for the article dated between the two bounds. BETWEEN
        /// includes both ends. There is no work or supplier filter. NombreProveedor is selected as
        /// an empty string and filled after the load.
        /// </summary>
        public static DataTable ProveedoresQueVendieronArticulo(string sCodigoArticulo, DateTime objDateTimeDesde, DateTime objDateTimeHasta, BBDD objBBDD)
        {
            DataTable objDataTable = new DataTable();
            String strSQL;

            strSQL = "SELECT PrRCod AS CodigoProveedor, '' AS NombreProveedor, FCGFec AS Fecha, " +
                     "FCGLObr AS CodigoObra, FCGLUni AS Unidades, FCGLPrec AS Precio, FCGLDto AS Descuento " +
                     "FROM CosFaol WHERE" + objBBDD.SQL.TratarCadena("FCGLCodArt", sCodigoArticulo) + 
                     "AND FCGFec BETWEEN " + 
                     objBBDD.SQL.TratarFecha(objDateTimeDesde) + 
                     "AND" + objBBDD.SQL.TratarFecha(objDateTimeHasta);

            // Loads the lines in whatever order the database returns, since the query has no ORDER
            // BY.
            objBBDD.CargarDataTable(objDataTable, strSQL);
            
            foreach (DataRow objDataRow in objDataTable.Rows)
            {
                // RePro.NombreCompleto is called once per row, so a supplier with N lines is
                // looked up N times. Convert.ToInt64 throws on a DBNull PrRCod, so every line
                // needs a supplier code.
                objDataRow["NombreProveedor"] = RePro.NombreCompleto(Convert.ToInt64(objDataRow["CodigoProveedor"]), objBBDD);
            }
            
            return objDataTable;
        }
        #endregion

        #region public static DataTable ProveedoresQueVendieronArticulo(string sCodigoObra, string sCodigoEmpresa, string sCodigoArticulo,BBDD objBBDD)

        /// <summary>
        /// Método que devuleve el proveedor que vendió el artículo cuyo código es el que se le indica.
        /// </summary>
        /// <param name="sCodigoObra">Código de la obra</param>
        /// <param name="sCodigoEmpresa">Código de la empresa</param>
        /// <param name="sCodigoArticulo">Código del artículo</param>
        /// <returns>DataTable con todas los datos necesarios del último proveedor</returns>
        public static DataTable ProveedoresQueVendieronArticulo(string sCodigoObra, string sCodigoEmpresa, string sCodigoArticulo, BBDD objBBDD)
        {
            DataTable objDataTableCompleta = new DataTable();
            DataTable objDataTableResultado = new DataTable();
            String strSQL;
            String strNombre;
            Int64 Cod;

            // The derived table CosFaol1 finds, for each supplier, the latest FCGFec on which it
            // invoiced this article. The outer join then brings back the invoice lines of that
            // date. Example: supplier 7 invoiced on two days, with two lines on the later day, so
            // it yields two rows, both carrying that day as UltimaFecha. The article filter sits
            // only in the subquery, and the outer rows match it through FCGLCodArt. sCodigoObra is
            // not part of this query.
            strSQL = "SELECT COSFAOL.PrRCod AS CodigoProveedor, '' AS NombreProveedor, COSFAOL.FCGFec AS UltimaFecha, " +
                     "COSFAOL.FCGLObr AS CodigoObra, COSFAOL.FCGLUni AS Unidades, COSFAOL.FCGLPrec AS Precio, " +
                     "COSFAOL.FCGLDto AS Descuento, 0 AS ExisteG7ProCon " +
                     "FROM CosFaol INNER JOIN (SELECT MAX(FCGFec) AS UltimaFecha, PrRCod AS CodigoProveedor, " + 
                     "FCGLCodArt AS CodigoArticulo FROM CosFaol WHERE  " +
                     objBBDD.SQL.TratarCadena("FCGLCodArt", sCodigoArticulo) + 
                     "GROUP BY PrRCod, FCGLCodArt) CosFaol1 " +
                     "ON CosFaol.FCGFec = CosFaol1.UltimaFecha AND CosFaol.PrRCod = CosFaol1.CodigoProveedor " +
                     "AND CosFaol.FCGLCodArt = CosFaol1.CodigoArticulo";
            
            // The full result goes into a working table first, because rows are filtered and
            // changed in C# before anything is returned.
            objBBDD.CargarDataTable(objDataTableCompleta, strSQL);
            
            // Clone copies the column schema but no rows. This gives a table of the same shape
            // that receives only the rows that are kept.
            objDataTableResultado = objDataTableCompleta.Clone();
            
            foreach (DataRow objDataRow in objDataTableCompleta.Rows)
            {
                Cod = Convert.ToInt64(objDataRow["CodigoProveedor"]);
                // Rows whose supplier code is not in RePro are left out of the result.
                if (RePro.Existe(Cod, objBBDD))
                {
                    // ExisteG7ProCon is set to 1 when this work already has a G7ProCon record for
                    // this supplier, empresa and article. Otherwise it keeps the 0 from the query.
                    // This is the only step that uses sCodigoObra.
                    if (G7ProCon.Existe(sCodigoObra, Cod, sCodigoEmpresa, sCodigoArticulo, objBBDD))
                    {
                        objDataRow["ExisteG7ProCon"] = 1;
                    }
                    strNombre = RePro.NombreCompleto(Cod, objBBDD);
                    objDataRow["NombreProveedor"] = strNombre;

                    // ItemArray is read after the flag and the name are set, so the copied row
                    // carries both values.
                    objDataTableResultado.Rows.Add(objDataRow.ItemArray);
                }
            }
            // Suppliers missing from RePro are not in the result, so it can have fewer rows than
            // the query returned.
            return objDataTableResultado;
        }
        #endregion
        #endregion
        #region ArticulosConfirmadosNoContratados
        /// <summary>
        /// Devuelve un listado con los artículos que proveedores han confirmado y que no han 
        /// sido aún contratados por el cliente
        /// </summary>
        /// <param name="sCodObra">Código de la obra por la que se filtra.</param>
        /// <param name="sCodEmpresa">Código de la empresa por la que se filtra.</param>
        /// <param name="iCodProveedor">Código del proveedor que tiene confirmado el artículo.</param>
        /// <param name="objBBDD">Base de datos contra la que queremos realizar las operaciones.</param>
        /// <returns>Devuelve un data table con la consulta</returns>
        public static DataTable ArticulosConfirmadosNoContratados(string sCodObra, string sCodEmpresa, int iCodProveedor, BBDD objBBDD)
        {
            string strSQL;
            DataTable objDataTableArticulosConfirmadosNoContratados;

            // PrRCod is a filter, not a selected column, so each row is an article of the given
            // supplier. Propuest and Autoriza must both equal the integer that GEnumerados.ToInt
            // gives for Booleano.True, and ContrCod must be null. This is narrower than
            // NecesidadesDeUnitariosAutorizados, which needs Autoriza only to be non-null.
            strSQL = "SELECT G7ProCon.ArtCod AS ArtCod,ArtDes,FePetici,Precio,Unidades,FeRecepc,DiasEntr " +
                     "FROM G7ProCon INNER JOIN GArticul " +
                     " ON G7ProCon.EmIBCod=GArticul.EmIBCod AND G7ProCon.ArtCod=GArticul.ArtCod " +
                     " WHERE " +
                     objBBDD.SQL.TratarCadena("ObrCod", sCodObra) + " AND " +
                     objBBDD.SQL.TratarNumero("PrRCod", iCodProveedor) + " AND " +
                     objBBDD.SQL.TratarCadena("G7ProCon.EmIBCod", sCodEmpresa) + " AND " +
                     objBBDD.SQL.TratarNumero("Propuest", Zalvovex.TiposDatos.GEnumerados.ToInt(Zalvovex.TiposDatos.GEnumerados.Booleano.True)) + " AND " +
                     objBBDD.SQL.TratarNumero("Autoriza", Zalvovex.TiposDatos.GEnumerados.ToInt(Zalvovex.TiposDatos.GEnumerados.Booleano.True)) + " AND " +
                     objBBDD.SQL.NuloNumerico("ContrCod");

            //Creamos un nuevo DataTable de articulos
            objDataTableArticulosConfirmadosNoContratados = new DataTable("Articulos");

            // Loads into a table named Articulos. With no ORDER BY, the rows come back in database
            // order.
            objBBDD.CargarDataTable(objDataTableArticulosConfirmadosNoContratados, strSQL);

            return objDataTableArticulosConfirmadosNoContratados;

        }
        #endregion

        #region ArticulosConfirmadosNoContratados
        /// <summary>
        /// Devuelve un listado con los artículos que proveedores han confirmado y que no han 
        /// sido aún contratados por el cliente
        /// </summary>
        /// <param name="sCodObra">Código de la obra por la que se filtra.</param>
        /// <param name="sCodEmpresa">Código de la empresa por la que se filtra.</param>
        /// <param name="articulo">Artículo que se quiere buscar.</param>
        /// <param name="objBBDD">Base de datos contra la que queremos realizar las operaciones.</param>
        /// <returns>Devuelve un data table con la consulta</returns>
        private static DataTable ArticulosConfirmadosNoContratados(string sCodObra, string sCodEmpresa, 
                                                                   string articulo, BBDD objBBDD)
        {
            string strSQL;
            DataTable objDataTableArticulosConfirmadosNoContratados;

            // This overload has no supplier filter, so confirmed, uncontracted articles of every
            // supplier of the work and empresa are returned. It adds the payment, discount,
            // retention and advance columns that the public overload leaves out.
            strSQL = "SELECT G7ProCon.PrRCod AS PrRCod,G7ProCon.ArtCod AS ArtCod,ArtDes,FePetici,Precio,Unidades,DiasEntr,FPCod,Descuent,Retencio,FeRecepc,Anticipo " +
                     "FROM G7ProCon INNER JOIN GArticul " +
                     " ON G7ProCon.EmIBCod=GArticul.EmIBCod AND G7ProCon.ArtCod=GArticul.ArtCod " +
                     " WHERE " +
                     objBBDD.SQL.TratarCadena("ObrCod", sCodObra) + " AND " + 
                     objBBDD.SQL.TratarCadena("G7ProCon.EmIBCod", sCodEmpresa) + " AND " +
                     objBBDD.SQL.TratarNumero("Propuest", Zalvovex.TiposDatos.GEnumerados.ToInt(Zalvovex.TiposDatos.GEnumerados.Booleano.True)) + " AND " +
                     objBBDD.SQL.TratarNumero("Autoriza", Zalvovex.TiposDatos.GEnumerados.ToInt(Zalvovex.TiposDatos.GEnumerados.Booleano.True)) + " AND " +
                     objBBDD.SQL.NuloNumerico("ContrCod");

            // articulo must not be null, because Equals is called on it. An empty string returns
            // all articles; otherwise the query is narrowed to that article code.
            if (!articulo.Equals(string.Empty))
            {
                strSQL += " AND " + objBBDD.SQL.TratarCadena("G7ProCon.ArtCod", articulo);
            }

            //Creamos un nuevo DataTable de articulos
            objDataTableArticulosConfirmadosNoContratados = new DataTable("Articulos");

            // The result is the child table that ProveedoresYArticulosConfirmadosNoContratados
            // joins to its supplier table.
            objBBDD.CargarDataTable(objDataTableArticulosConfirmadosNoContratados, strSQL);

            return objDataTableArticulosConfirmadosNoContratados;

        }
        #endregion

        #region ProveedoresYArticulosConfirmadosNoContratados
        /// <summary>
        /// Devuelve un listado con los artículos que proveedores han confirmado y que no han 
        /// sido aún contratados por el cliente. Además devuelve un listado con los proveedores
        /// a los que pertenecen los artículos del data set: de esta forma podrán firmarse los
        /// contratos atendiendo al proveedor.
        /// </summary>
        /// <param name="sCodObra">Código de la obra por la que se filtra.</param>
        /// <param name="sCodEmpresa">Código de la empresa por la que se filtra.</param>
        /// <param name="articulo">Artículo que buscamos</param>
        /// <param name="objBBDD">Base de datos contra la que queremos realizar las operaciones.</param>
        /// <returns>Devuelve un data set con la consulta</returns>
        public static DataSet ProveedoresYArticulosConfirmadosNoContratados(string sCodObra,
                                                                            string sCodEmpresa,
                                                                            string articulo, 
                                                                            BBDD objBBDD)
        {
            
            //Cargamos los artículos
            DataTable objDatTableArticulosConfirmadosNoContratados = ArticulosConfirmadosNoContratados(sCodObra, sCodEmpresa, 
                                                                                                   articulo, objBBDD);

            //Cargamos los proveedores
            DataTable objDataTableProveedores = new DataTable("Proveedores");

            string strSQL;

            // The supplier side uses the same Propuest, Autoriza and ContrCod conditions as the
            // article side, but no article filter. When articulo is given, a supplier can
            // therefore appear with no child rows. CheckContratar starts at 0 on every row.
            strSQL = "SELECT DISTINCT 0 AS CheckContratar, RePro.PrRCod AS PrRCod,PrREmpr,FPCod,Retencio,Anticipo,Aval " +
                     "FROM  RePro INNER JOIN G7ProCon " +
                     "ON RePro.PrRCod=G7ProCon.PrRCod WHERE " +
                     objBBDD.SQL.TratarCadena("G7ProCon.ObrCod", sCodObra) + " AND " +
                     objBBDD.SQL.TratarCadena("G7ProCon.EmIBCod", sCodEmpresa) + " AND " +
                     objBBDD.SQL.TratarNumero("Propuest", Zalvovex.TiposDatos.GEnumerados.ToInt(Zalvovex.TiposDatos.GEnumerados.Booleano.True)) +
                     " AND " + objBBDD.SQL.TratarNumero("Autoriza", Zalvovex.TiposDatos.GEnumerados.ToInt(Zalvovex.TiposDatos.GEnumerados.Booleano.True)) +
                     " AND " + objBBDD.SQL.NuloNumerico("ContrCod") + " ORDER BY RePro.PrRCod";

            // Suppliers come back ordered by PrRCod.
            objBBDD.CargarDataTable(objDataTableProveedores, strSQL);

            // DataSet.Tables.Add throws on a duplicate table name, so the child table must keep a
            // name other than Proveedores.
            objDatTableArticulosConfirmadosNoContratados.TableName = "Articulos";

            //Creamos el dataset y lo retornamos
            DataSet objDataSet = new DataSet();
            // Both tables must be in the same DataSet before Relations.Add can link their columns.
            // Proveedores is added first as the parent.
            objDataSet.Tables.Add(objDataTableProveedores);
            objDataSet.Tables.Add(objDatTableArticulosConfirmadosNoContratados);
            // The relation needs PrRCod in both tables. The article query selects G7ProCon.PrRCod
            // under that alias for this reason. A supplier whose articles differ in payment terms,
            // retention, advance or guarantee comes back once per combination, so PrRCod is not
            // unique; the relation is created without constraints, so adding it does not throw.
            objDataSet.Relations.Add(null, objDataTableProveedores.Columns["PrRCod"], objDatTableArticulosConfirmadosNoContratados.Columns["PrRCod"], false);

            // The caller gets both tables in one DataSet, linked by the unnamed relation on
            // PrRCod.
            return objDataSet;
        }
        #endregion

        #region GetInformacionArticulo
        /// <summary>
        /// Función que devuelve la información relativa a un artículo concreto
        /// </summary>
        /// <param name="sCodObra">Código de la obra del artículo.</param>
        /// <param name="iCodProveedor">Código del proveedor que vende el artículo.</param>
        /// <param name="sCodEmpresa">Código de la empresa.</param>
        /// <param name="sCodArticulo">Artículo</param>
        /// <param name="objBBDD">Base de datos contra la que queremos realizar las operaciones.</param>
        /// <returns>Información del artículo</returns>
        public static DataTable GetInformacionArticulo(string sCodObra, long iCodProveedor, string sCodEmpresa,
                                                       string sCodArticulo, BBDD objBBDD)
        {
            string strSQL;
            DataTable objDataTableArticulo;

            // The filter covers work, supplier, empresa and article, so it picks out G7ProCon
            // records for that combination whatever stage they have reached. Because GArticul is
            // INNER joined, an article with no catalogue entry returns no rows.
            strSQL = "SELECT G7ProCon.ObrCod AS ObrCod,G7ProCon.PrRCod AS PrRCod,G7ProCon.EmIBCod AS EmIBCod," +
                     "G7ProCon.ArtCod AS ArtCod,G7ProCon.ContrCod AS ContrCod,ArtDes,FePetici,FeRecepc," +
                     "DiasEntr,FPCod,Descuent,Retencio,Anticipo,Unidades,Precio " +
                     "FROM G7ProCon INNER JOIN GArticul  ON G7ProCon.EmIBCod=GArticul.EmIBCod AND G7ProCon.ArtCod=GArticul.ArtCod " +
                     " WHERE " +
                     objBBDD.SQL.TratarCadena("G7ProCon.ObrCod", sCodObra) + " AND " +
                     objBBDD.SQL.TratarNumero("G7ProCon.PrRCod", iCodProveedor) + " AND " + objBBDD.SQL.TratarCadena("G7ProCon.EmIBCod", sCodEmpresa) +
                     " AND " + objBBDD.SQL.TratarCadena("G7ProCon.ArtCod", sCodArticulo);

            //Creamos un nuevo DataTable de artículos
            objDataTableArticulo = new DataTable("Articulo");

            // Loads into a table named Articulo. When no record matches, the table has no rows.
            objBBDD.CargarDataTable(objDataTableArticulo, strSQL);

            return objDataTableArticulo;

        }
        #endregion

        #region dtArticulosPertenecientesAContratoNoValidado
        /// <summary>
        /// Devuelve un listado con los artículos pertenecientes a los contratos no firmados
        /// de una obra y una empresa.
        /// </summary>
        /// <param name="sCodObra">Código de la obra por la que se filtra.</param>
        /// <param name="sCodEmpresa">Código de la empresa por la que se filtra.</param>
        /// <param name="articulo">Artículo que buscamos</param>
        /// <param name="objTransaccion">Base de datos contra la que queremos realizar las operaciones.</param>
        private static DataTable dtArticulosPertenecientesAContratoNoValidado(string sCodObra, string sCodEmpresa,
                                                                              string articulo, BBDD objTransaccion)
        {
            string strSQL;
            DataTable objDataTableArticulosConfirmadosNoContratados;

            // Unlike the confirmed-not-contracted queries, this one starts from contracts. It
            // returns articles whose G7ProCon.ContrCod points to a G7Contra row of this work with
            // Estado equal to the name of EstadoContrato.NoFirmado. The work filter is on
            // G7Contra.ObrCod and the empresa filter on G7ProCon.EmIBCod.
            strSQL = "SELECT G7ProCon.ContrCod AS ContrCod,G7ProCon.ArtCod AS ArtCod,GArticul.ArtDes AS ArtDes," +
                     "FePetici,Precio,Unidades,DiasEntr,FPCod,Descuent,Retencio,FeRecepc,Anticipo " +
                     "FROM (G7ProCon INNER JOIN G7Contra  ON G7Contra.ContrCod=G7ProCon.ContrCod) " +
                     " INNER JOIN GArticul ON (G7ProCon.EmIBCod=GArticul.EmIBCod AND G7ProCon.ArtCod=GArticul.ArtCod) " +
                     " WHERE " + 
                     objTransaccion.SQL.TratarCadena("G7ProCon.EmIBCod", sCodEmpresa) + " AND " +
                     objTransaccion.SQL.TratarCadena("G7Contra.ObrCod",sCodObra) + " AND " +
                     objTransaccion.SQL.TratarCadena("G7Contra.Estado",VelvoRia.LogicaNegocio.Enumerados.EstadoContrato.NoFirmado.ToString());

            // articulo must not be null, since Equals is called on it. An empty string keeps every
            // article of the unsigned contracts.
            if (!articulo.Equals(string.Empty))
            {
                strSQL += " AND " + objTransaccion.SQL.TratarCadena("GArticul.ArtCod", articulo);
            }

            //Creamos un nuevo DataTable de articulos
            objDataTableArticulosConfirmadosNoContratados = new DataTable("Articulos");

            // The table is named Articulos and becomes the child table in dsContratosNoValidados.
            objTransaccion.CargarDataTable(objDataTableArticulosConfirmadosNoContratados, strSQL);

            return objDataTableArticulosConfirmadosNoContratados;
        }
        #endregion

        #region dsContratosNoValidados
        /// <summary>
        /// Devuelve los contratos no validados de la obra.
        /// </summary>
        /// <param name="sCodObra">Código de la obra por la que se filtra.</param>
        /// <param name="sCodEmpresa">Código de la empresa por la que se filtra.</param>
        /// <param name="articulo">Artículo que buscamos</param>
        /// <param name="proveedor">Proveedor al que pertenecen los contratos</param>
        /// <param name="objTransaccion">Base de datos contra la que queremos realizar las operaciones.</param>
        public static DataSet dsContratosNoValidados(string sCodObra, string sCodEmpresa, string articulo, string proveedor, 
                                                     BBDD objTransaccion)
        {
            string strSQL;
            DataTable objDataTableContratos = new DataTable("Contratos");

            // The supplier display text joins TRIM of PRREMPR, PRRNOM and the two PRRAPE fields
            // with the SQL || operator, with single spaces after the name and the first surname.
            // The empresa filter goes through Obras.ObrEmp, joined on the contract's work, and
            // only NoFirmado contracts are kept. CheckValidado starts at 0.
            strSQL = "SELECT ContrCod, TRIM(REPRO.PRREMPR) || TRIM(REPRO.PRRNOM) || ' ' || TRIM(REPRO.PRRAPE1) || " +
                     "' ' || TRIM(REPRO.PRRAPE2) AS PrREmpr, FeContra, 0 AS CheckValidado  FROM " +
                     "(G7Contra INNER JOIN Repro ON G7Contra.PrRCod=RePro.PrRCod)  INNER JOIN " + 
                     "Obras ON G7Contra.ObrCod=Obras.ObrCod  WHERE " +
                     objTransaccion.SQL.TratarCadena("Obras.ObrEmp", sCodEmpresa) + " AND " +
                     objTransaccion.SQL.TratarCadena("G7Contra.ObrCod", sCodObra) + " AND " +
                     objTransaccion.SQL.TratarCadena("G7Contra.Estado", VelvoRia.LogicaNegocio.Enumerados.EstadoContrato.NoFirmado.ToString());

            // proveedor is a string compared through TratarCadena against RePro.PrRCod, whereas
            // the other methods pass supplier codes as numbers through TratarNumero. It must not
            // be null, since Equals is called on it. An empty string means all suppliers.
            if (!proveedor.Equals(string.Empty))
            {
                strSQL += " AND " + objTransaccion.SQL.TratarCadena("RePro.PrRCod", proveedor);
            }

            //Cargamos los contratos
            objTransaccion.CargarDataTable(objDataTableContratos, strSQL);

            //Cargamos los artículos
            DataTable objDatTableArticulosConfirmadosNoContratados = dtArticulosPertenecientesAContratoNoValidado(sCodObra, sCodEmpresa, 
                                                                                                                    articulo, objTransaccion);

            // The contracts table is added first so that it acts as the parent in the relation
            // below.
            DataSet objDataSet = new DataSet();
            objDataSet.Tables.Add(objDataTableContratos);
            objDataSet.Tables.Add(objDatTableArticulosConfirmadosNoContratados);

            // Each article has to belong to a contract in the Contratos table. The article query
            // does not filter by supplier, so if a supplier filter is given, articles of other
            // suppliers' contracts have no parent; the relation is created without constraints.
            objDataSet.Relations.Add(null, objDataTableContratos.Columns["ContrCod"], objDatTableArticulosConfirmadosNoContratados.Columns["ContrCod"], false);

            // The caller gets the Contratos and Articulos tables together, linked by the unnamed
            // relation on ContrCod.
            return objDataSet;
            
        }
        #endregion

        #region ArticulosPedidoPrecio
        /// <summary>
        /// Método que trae los artículos que se han pedido a precio en una determinada obra.
        /// </summary>
        /// <param name="sCodigoObra">Código de la obra.</param>
        /// <param name="objDateTimePeticion">Fecha en la que se han pedido los artículos.</param>
        /// <param name="objBBDD">Base de datos de la que se traen los datos.</param>
        /// <returns>DataTable con los artículos pedidos a precio.</returns>
        public static DataTable ArticulosPedidoPrecio(string sCodigoObra, DateTime objDateTimePeticion, BBDD objBBDD)
        {
            DataTable objDataTable = new DataTable();
            // The time part is removed so that the range runs from midnight of the request day to
            // midnight of the next day. The upper end is exclusive, so requests dated exactly at
            // the next midnight are not returned.
            DateTime objDateTimePeticionTemp = new DateTime(objDateTimePeticion.Year, objDateTimePeticion.Month, 
                                                            objDateTimePeticion.Day);

            // CheckRegeneracion is 1 on every row. The empresa comes from
            // DatosUserGeneral.Empresa, not from a parameter. NombreProveedor and
            // DescripcionArticulo are selected empty and filled below. Rows are ordered by
            // supplier and then by article.
            string strSQL = "SELECT 1 AS CheckRegeneracion, PrRCod, '' AS NombreProveedor, ArtCod, '' AS DescripcionArticulo, " +
                            "Unidades, PreObser FROM G7ProCon WHERE" + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
                            objBBDD.SQL.TratarCadena("EmIBCod", DatosUserGeneral.Empresa) + "AND FePetici >= " + 
                            objBBDD.SQL.TratarFecha(objDateTimePeticionTemp) + " AND FePetici < " +
                            objBBDD.SQL.TratarFecha(objDateTimePeticionTemp.AddDays(1)) + " ORDER BY PrRCod, ArtCod";

            objBBDD.CargarDataTable(objDataTable, strSQL);

            // Two lookups are made per row after the load, one in RePro for the name and one in
            // GArticul for the description. Convert.ToInt64 throws if PrRCod is DBNull.
            foreach (DataRow objDataRow in objDataTable.Rows)
            {
                objDataRow["NombreProveedor"] = RePro.NombreCompleto(Convert.ToInt64(objDataRow["PrRCod"]), objBBDD);
                objDataRow["DescripcionArticulo"] = GArticul.DescripcionArticulo(Convert.ToString(objDataRow["ArtCod"]), objBBDD);
            }

            return objDataTable;
        }
        #endregion

        #region PedidosDeArticulos
        /// <summary>
        /// Devuelve los artículos que se pueden pedir para los contratos de la obra.
        /// </summary>
        /// <param name="sCodigoObra">Código de la obra</param>
        /// <param name="objBBDD">Base de datos de la que tenemos que extraer los datos</param>
        /// <returns>DataTable con los datos seleccionados</returns>
        public static DataTable PedidosDeArticulos(string sCodigoObra, BBDD objBBDD)
        {
            DataTable objDataTable = new DataTable();

            // Rows are G7ProCon records tied to a G7Contra contract in state Firmado, for this
            // work and for the empresa in DatosUserGeneral.Empresa, ordered by contract.
            // NumeroPedido is a constant 0 column.
            string strSQL = "SELECT G7ProCon.ContrCod, G7ProCon.Fepetici, G7ProCon.DiasEntr, G7ProCon.FPCod, G7ProCon.ArtCod, " +
                            "'' AS DescripcionArticulo, G7ProCon.PrRCod, '' AS NombreProveedor, G7ProCon.Precio, G7ProCon.Unidades AS UnidadesContratadas, " +
                            "0 AS NumeroPedido" +
                            " FROM G7ProCon INNER JOIN G7Contra ON G7ProCon.ContrCod = G7Contra.ContrCod WHERE" +
                            objBBDD.SQL.TratarCadena("G7ProCon.ObrCod", sCodigoObra) + "AND" +
                            objBBDD.SQL.TratarCadena("G7ProCon.EmIBCod", DatosUserGeneral.Empresa) + "AND" +
                            objBBDD.SQL.TratarCadena("G7Contra.Estado", VelvoRia.LogicaNegocio.Enumerados.EstadoContrato.Firmado.ToString()) + 
                            "ORDER BY G7ProCon.ContrCod";

            objBBDD.CargarDataTable(objDataTable, strSQL);

            // These four columns are added after the load because their values are computed in C#.
            // The loop below fills each of them on every row.
            objDataTable.Columns.Add("UnidadesPedidas", typeof(decimal));
            objDataTable.Columns.Add("UnidadesPendientes", typeof(decimal));
            objDataTable.Columns.Add("UnidadesApedir", typeof(decimal));
            objDataTable.Columns.Add("FechaEntrega", typeof(DateTime));


            foreach (DataRow objDataRow in objDataTable.Rows)
            {
                objDataRow["DescripcionArticulo"] = GArticul.DescripcionArticulo(Convert.ToString(objDataRow["ArtCod"]), objBBDD);
                objDataRow["NombreProveedor"] = RePro.NombreCompleto(Convert.ToInt64(objDataRow["PrRCod"]), objBBDD);
                // UnidadesPedidas comes from Pedidos.UnidadesPedidas. It receives the work's
                // empresa from Obra.Empresa, which is looked up again for each row, together with
                // the row's contract, supplier and article.
                objDataRow["UnidadesPedidas"] = Pedidos.UnidadesPedidas(Obra.Empresa(sCodigoObra, objBBDD), Convert.ToInt64(objDataRow["ContrCod"]),
                    
                                                                        Convert.ToInt64(objDataRow["PrRCod"]), 
                                                                        Convert.ToString(objDataRow["ArtCod"]), objBBDD);
                // Example: 100 units contracted and 30 already ordered gives 70 pending. The
                // result is not clamped, so ordering more than was contracted gives a negative
                // value.
                objDataRow["UnidadesPendientes"] = Convert.ToDecimal(objDataRow["UnidadesContratadas"]) - 
                                                   Convert.ToDecimal(objDataRow["UnidadesPedidas"]);
                // UnidadesApedir starts at 0 on every row.
                objDataRow["UnidadesApedir"] = 0;
                // FechaEntrega is Fepetici plus DiasEntr days; for example, DiasEntr 15 gives the
                // day fifteen days after the request. Convert.ToDateTime and Convert.ToInt64 throw
                // on DBNull, so both fields must be filled on every contracted row.
                objDataRow["FechaEntrega"] = Convert.ToDateTime(objDataRow["Fepetici"]).AddDays(Convert.ToInt64(objDataRow["DiasEntr"]));
            }

            return objDataTable;
        }

        #region dtGetUnitariosContrato
        /// <summary>
        /// Devuelve los códigos de unitario que pertenecen a un determinado contrato.
        /// </summary>
        /// <param name="iCodContrato">Contrato contra el que realizar la operación</param>
        /// <param name="objTransaccion">Base de datos en la que vamos a ejecutar la operación</param>
        /// <returns>DataTable con el listado de unitarios.</returns>
        public static DataTable dtGetUnitariosContrato(long iCodContrato, BBDD objTransaccion)
        {
            // This returns one row for each AcopNece need that matches a G7ProCon record of the
            // contract by work, empresa and article. There is no DISTINCT, so a unit code can
            // appear several times when more than one need or record matches. The contract number
            // goes through TratarNumero.
            string strSQL = "SELECT ANUniCod AS CodUnitario FROM G7ProCon INNER JOIN AcopNece ON G7ProCon.ObrCod=AcopNece.ObrCod " +
                            "AND G7ProCon.EmIBCod=AcopNece.AnEmpCod AND G7ProCon.ArtCod=AcopNece.AnArtCod WHERE " +
                            objTransaccion.SQL.TratarNumero("G7ProCon.ContrCod", iCodContrato);

            DataTable objDataTable = new DataTable();
            objTransaccion.CargarDataTable(objDataTable, strSQL);

            // A contract with no matching need returns a table with no rows.
            return objDataTable;
        }
        #endregion
        #endregion

    }
}
