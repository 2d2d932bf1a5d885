 /*
  * Builds SQL over the TRASPASOSMATERIALES table, where each row records material moved between an
  * origin and a destination, with a quantity and prices for each side. It hands the SQL either to
  * the base read methods or to dataBaseAccess.executeQuery. The read methods fill the container
  * through load, which adds one TraspasosMaterialesDataBase per row. countByFilter and
  * readByFilterAndPagination share getSqlFromFilters, so a count and the pages it describes apply
  * the same conditions. Two methods return decimals instead of filling the container.
  * getPrecioPromedioPonderadoCompra divides the summed amounts by the summed units from purchase
  * lines and incoming transfers. readCostoTraspasosMaterialesProyecto nets a project's outgoing
  * against its incoming transfer cost.
  */
 using VelvoRia.Persistence.Access;
using System;
using System.Collections.Generic;
using System.Linq;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Almacenes
{
    public class TraspasosMaterialesDataBaseContainer : GenericDataBaseContainer
    {
        /// <summary>
        /// Compared against tipoCosto in the project cost and project read methods. "GGE" restricts
        /// chapters to codes starting with '#'. Any other value excludes those chapters and adds a
        /// unit filter keyed on PARUNIT, in which "MAT" is the one value that also admits units
        /// absent from PARUNIT.
        /// </summary>
        private const string TIPO_GASTOS = "GGE";
        private const string TIPO_MATERIAL = "MAT";

        public TraspasosMaterialesDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {

        }

        public override void read()
        {
            string sql = "select * from traspasosmateriales";
            read(sql);
        }

        /// <summary>
        /// A zero or negative id and a date not later than DateUtil.NullValueGenexus each mean "no
        /// condition on that field". An origin or destination whose Key is null or empty is also
        /// skipped.
        /// </summary>
        public int countByFilter(long idArticulo, long idArticuloFamilia, long idArticuloFamiliaSub, DateTime fromDate, DateTime toDate, 
            KeyValuePair<string, string[]> origen, KeyValuePair<string, string[]> destino)
        {
            string sql = "select count(*) as cantidad from TRASPASOSMATERIALES" + getSqlFromFilters(idArticulo, idArticuloFamilia, idArticuloFamiliaSub, fromDate, toDate, origen, destino);
            return readInt(sql, "cantidad", false);
        }

        public void readByFilterAndPagination(long idArticulo, long idArticuloFamilia, long idArticuloFamiliaSub, DateTime fromDate, DateTime toDate, 
            KeyValuePair<string, string[]> origen, KeyValuePair<string, string[]> destino, int begin, int end)
        {
            // Rows come newest id first. begin and end are passed unchanged to readPagination
            // together with the same filter suffix countByFilter uses.
            string sql = "select * from TRASPASOSMATERIALES" + getSqlFromFilters(idArticulo, idArticuloFamilia, idArticuloFamiliaSub, fromDate, toDate, origen, destino) + " order by IdTraspaso desc";
            readPagination(sql, begin, end, false);
        }

        /// <summary>
        /// A value that parses as a long is inserted bare. Anything else is quoted after
        /// Converter.fixString. For example, "12" becomes 12, while "A1" becomes 'A1'.
        /// </summary>
        private static string toSqlNumber(string value)
        {
            long number;
            return long.TryParse(value, out number) ? value : "'" + Converter.fixString(value) + "'";
        }

        /// <summary>
        /// Returns a suffix to append right after the table name: any joins first, then the
        /// conditions. It returns an empty string when no filter applies, which leaves the caller's
        /// select unfiltered. Each condition is prefixed with " where" if that word is not yet in
        /// the text, and with " and" otherwise.
        /// </summary>
        private string getSqlFromFilters(long idArticulo, long idArticuloFamilia, long idArticuloFamiliaSub, DateTime fromDate, DateTime toDate, 
            KeyValuePair<string, string[]> origen, KeyValuePair<string, string[]> destino)
        {
            string sql = string.Empty;
            // ARTICULOS is joined only when a family or subfamily filter needs its columns. This
            // keeps the unfiltered and article-only queries on the transfers table alone.
            if (idArticuloFamilia > 0 || idArticuloFamiliaSub > 0)
            {
                sql += " inner join ARTICULOS on (TRASPASOSMATERIALES.IdArticulo = ARTICULOS.IdArticulo)";
                if (idArticuloFamilia > 0)
                {
                    sql += " inner join ARTICULOSFAMILIAS on (ARTICULOS.IdArticuloFamilia = ARTICULOSFAMILIAS.IdArticuloFamilia)";
                }
                if (idArticuloFamiliaSub > 0)
                {
                    // The subfamily join is added whenever a subfamily id is given, with or
                    // without a family.
                    sql += " inner join ARTICULOSFAMILIASSUB on (ARTICULOS.IdArticuloFamilia = ARTICULOSFAMILIASSUB.IdArticuloFamilia and ARTICULOS.IdArticuloFamiliaSub = ARTICULOSFAMILIASSUB.IdArticuloFamiliaSub)";
                }
            }
            // The article condition is checked first, so when present it always opens the where
            // clause.
            if (idArticulo > 0)
            {
                sql += " where TRASPASOSMATERIALES.IdArticulo = " + NumberUtil.toString(idArticulo);
            }
            if (idArticuloFamilia > 0)
            {
                sql += !sql.Contains("where") ? " where" : " and";
                sql += " ARTICULOSFAMILIAS.IdArticuloFamilia = " + NumberUtil.toString(idArticuloFamilia);
            }
            if (idArticuloFamiliaSub > 0)
            {
                sql += !sql.Contains("where") ? " where" : " and";
                sql += " ARTICULOSFAMILIASSUB.IdArticuloFamiliaSub = " + NumberUtil.toString(idArticuloFamiliaSub);
            }
            // Both bounds are inclusive. With only fromDate set, the single condition becomes "
            // where Fecha >= …".
            if (fromDate > DateUtil.NullValueGenexus)
            {
                sql += !sql.Contains("where") ? " where" : " and";
                sql += " Fecha >= " + DateUtil.getCompleteDateRepresentation(fromDate);
            }
            if (toDate > DateUtil.NullValueGenexus)
            {
                sql += !sql.Contains("where") ? " where" : " and";
                sql += " Fecha <= " + DateUtil.getCompleteDateRepresentation(toDate);
            }
            // The Key chooses which origin columns are compared, and Value supplies them by
            // position. "proyecto" reads indexes 0 to 4, so its array needs at least five entries.
            // "almacen_de_delegacion" reads index 1, and the remaining keys read only index 0.
            if (!string.IsNullOrEmpty(origen.Key))
            {
                sql += !sql.Contains("where") ? " where" : " and";
                switch (origen.Key)
                {
                    case "almacen_de_empresa":
                        sql += " AlmacenEmpresaOrigen = '" + Converter.fixString(origen.Value[0]) + "'";
                        break;
                    // The delegation case compares the same company column as "almacen_de_empresa"
                    // and only narrows it by delegation number when index 1 is non-empty.
                    case "almacen_de_delegacion":
                        sql += " AlmacenEmpresaOrigen = '" + Converter.fixString(origen.Value[0]) + "'";
                        if (!string.IsNullOrEmpty(origen.Value[1]))
                        {
                            sql += " and AlmacenDelegacionOrigen = " + toSqlNumber(origen.Value[1]);
                        }
                        break;
                    case "almacen_de_proyecto":
                        sql += " AlmacenProyectoOrigen = '" + Converter.fixString(origen.Value[0]) + "'";
                        break;
                    case "proyecto":
                        sql += " ProyectoCodigoOrigen = '" + Converter.fixString(origen.Value[0]) + "'";
                        if (!string.IsNullOrEmpty(origen.Value[1]))
                        {
                            sql += " and ProyectoCapituloOrigen = '" + Converter.fixString(origen.Value[1]) + "'";
                        }
                        if (!string.IsNullOrEmpty(origen.Value[2]))
                        {
                            sql += " and ProyectoUnidadObraOrigen = '" + Converter.fixString(origen.Value[2]) + "'";
                        }
                        // The contract is added only when the text parses as an int greater than
                        // zero, and the original text is appended unquoted. "7" gives " and
                        // ProyectoContratoOrigen = 7", while "0" or "abc" adds nothing.
                        if (!string.IsNullOrEmpty(origen.Value[3]))
                        {
                            int contrato;
                            int.TryParse(origen.Value[3], out contrato);
                            if (contrato > 0)
                            {
                                sql += " and ProyectoContratoOrigen = " + origen.Value[3];
                            }
                        }
                        if (!string.IsNullOrEmpty(origen.Value[4]))
                        {
                            sql += " and ProyectoUnitarioOrigen = '" + Converter.fixString(origen.Value[4]) + "'";
                        }
                        break;
                    case "personal":
                        sql += " TrabajadorOrigen = " + toSqlNumber(origen.Value[0]);
                        break;
                }
            }
            // Mirrors the origin block on the destination columns, with the same Key values and
            // Value positions.
            if (!string.IsNullOrEmpty(destino.Key))
            {
                sql += !sql.Contains("where") ? " where" : " and";
                switch (destino.Key)
                {
                    case "almacen_de_empresa":
                        sql += " AlmacenEmpresaDestino = '" + Converter.fixString(destino.Value[0]) + "'";
                        break;
                    case "almacen_de_delegacion":
                        sql += " AlmacenEmpresaDestino = '" + Converter.fixString(destino.Value[0]) + "'";
                        if (!string.IsNullOrEmpty(destino.Value[1]))
                        {
                            sql += " and AlmacenDelegacionDestino = " + toSqlNumber(destino.Value[1]);
                        }
                        break;
                    case "almacen_de_proyecto":
                        sql += " AlmacenProyectoDestino = '" + Converter.fixString(destino.Value[0]) + "'";
                        break;
                    case "proyecto":
                        sql += " ProyectoCodigoDestino = '" + Converter.fixString(destino.Value[0]) + "'";
                        if (!string.IsNullOrEmpty(destino.Value[1]))
                        {
                            sql += " and ProyectoCapituloDestino = '" + Converter.fixString(destino.Value[1]) + "'";
                        }
                        if (!string.IsNullOrEmpty(destino.Value[2]))
                        {
                            sql += " and ProyectoUnidadObraDestino = '" + Converter.fixString(destino.Value[2]) + "'";
                        }
                        if (!string.IsNullOrEmpty(destino.Value[3]))
                        {
                            int contrato;
                            int.TryParse(destino.Value[3], out contrato);
                            if (contrato > 0)
                            {
                                sql += " and ProyectoContratoDestino = " + destino.Value[3];
                            }
                        }
                        if (!string.IsNullOrEmpty(destino.Value[4]))
                        {
                            sql += " and ProyectoUnitarioDestino = '" + Converter.fixString(destino.Value[4]) + "'";
                        }
                        break;
                    case "personal":
                        sql += " TrabajadorDestino = " + toSqlNumber(destino.Value[0]);
                        break;
                }
            }
            return sql;
        }


        /// <summary>
        /// countByUsuario and readByUsuario filter on the same UsuarioCambio condition. The paged
        /// read orders by FechaCambio, most recent first.
        /// </summary>
        public int countByUsuario(string usuario)
        {
            string sql = "select count(*) as cantidad from TRASPASOSMATERIALES where UsuarioCambio = '" + Converter.fixString(usuario) + "'";
            return readInt(sql, "cantidad", false);
        }

        public void readByUsuario(string usuario, int begin, int end)
        {
            string sql = "select * from TRASPASOSMATERIALES where UsuarioCambio = '" + Converter.fixString(usuario) + "' order by FechaCambio desc";
            readPagination(sql, begin, end, false);
        }

        /// <summary>
        /// Consumes every remaining row. Each new element receives this container's dataBaseAccess
        /// and loads from the reader's current row before being added.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                TraspasosMaterialesDataBase datBase = new TraspasosMaterialesDataBase(dataBaseAccess);
                datBase.load(reader);
                Add(datBase);
            }
        }

        public override void truncate()
        {
            string sql = "truncate table traspasosmateriales";
            truncate(sql);
        }

        /// <summary>
        /// Computes a weighted average price up to fechaHasta for one article and cost centre.
        /// Purchase lines from COSFAOL and transfers into that centre are combined with a union,
        /// and each part contributes its units and amounts. Example: purchases of 10 units for 50
        /// and transfers of 5 units at 8 give (50 + 40) / (10 + 5) = 6.
        /// </summary>
        internal decimal getPrecioPromedioPonderadoCompra(long idArticulo, string tipoCentroCosto, string codCentroCosto, DateTime fechaHasta)
        {
            NotNullDataReader dr = null;
            string sql;
            decimal unidadesComprado;
            decimal importesComprado;
            decimal precio;
            try
            {
                sql = "select sum(COSFAOL.FCGLUNI) as Unidades, sum(COSFAOL.FCGLBASI) as Importes from COSFAOL where COSFAOL.IDARTICULO = "
                    + idArticulo
                    + " and COSFAOL.FCGLCOSTO = '"
                    + Converter.fixString(tipoCentroCosto)
                    + "' and COSFAOL.FCGFEC <= " + DateUtil.getCompleteDateRepresentation(fechaHasta)
                    + " and (COSFAOL.FCGLOBALM is null or COSFAOL.FCGLOBALM = '' or COSFAOL.FCGLOBALM = ' ') and ";
                // For type "OB" the centre code is compared as text against the project column.
                // Any other type compares the FCGLGPT column through toSqlNumber.
                sql += tipoCentroCosto == "OB"
                       ? "COSFAOL.FCGLOBR = '" + Converter.fixString(codCentroCosto) + "' "
                       : "COSFAOL.FCGLGPT = " + toSqlNumber(codCentroCosto) + " ";
                sql += "union ";
                // Transfers count only when their destination is this centre and their destination
                // project warehouse is null, empty or a single space. Their amount is quantity
                // times the destination price.
                sql += "select sum(TRASPASOSMATERIALES.CANTIDAD) as Unidades, sum(TRASPASOSMATERIALES.CANTIDAD * TRASPASOSMATERIALES.PRECIODESTINOMB) as Importes from TRASPASOSMATERIALES where TRASPASOSMATERIALES.IDARTICULO = "
                    + idArticulo + " and TRASPASOSMATERIALES.TIPOASIGNACIONDESTINO = '" + Converter.fixString(tipoCentroCosto) + "' and TRASPASOSMATERIALES.FECHA <= "
                    + DateUtil.getCompleteDateRepresentation(fechaHasta) + " and (TRASPASOSMATERIALES.ALMACENPROYECTODESTINO is null or TRASPASOSMATERIALES.ALMACENPROYECTODESTINO = '' or TRASPASOSMATERIALES.ALMACENPROYECTODESTINO = ' ') and ";
                sql += tipoCentroCosto == "OB"
                      ? "TRASPASOSMATERIALES.PROYECTOCODIGODESTINO = '" + Converter.fixString(codCentroCosto) + "'"
                      : "TRASPASOSMATERIALES.TRABAJADORDESTINO = " + toSqlNumber(codCentroCosto) + " ";
                unidadesComprado = 0;
                importesComprado = 0;
                precio = 0;
                dr = dataBaseAccess.executeQuery(sql, false);
                // The union may return more than one row, so units and amounts are accumulated
                // across all of them before dividing.
                while (dr.Read())
                {
                    unidadesComprado += dr.GetDecimal("Unidades");
                    importesComprado += dr.GetDecimal("Importes");
                }
                // With no units the method returns 0 instead of dividing by zero.
                if (unidadesComprado != 0)
                {
                    precio = importesComprado / unidadesComprado;
                }
                return precio;
            }
            catch (Exception exception)
            {
                // Any failure while building or running the query is rethrown as a
                // PersistenceException carrying the class name and the original exception. The
                // finally block closes the reader whether or not this happens.
                throw new PersistenceException("Error in class " + GetType().Name + "<read> : " + exception.Message, exception);
            }
            finally
            {
                if (dr != null) dr.Close();
            }
        }

        /// <summary>
        /// Runs two sums over transfers dated from fechaIni to fechaFin inclusive, counting only
        /// rows with a non-zero quantity and price. The origin sum is negated and the destination
        /// sum is kept positive, and their total is returned. Example: 3 units sent out at 10 and 5
        /// received at 8 give -30 + 40 = 10. tipoCosto must not be null because it is compared with
        /// Equals.
        /// </summary>
        public decimal readCostoTraspasosMaterialesProyecto(String sObrCod, string TPreCod, DateTime fechaIni, DateTime fechaFin, string tipoCosto)
        {
            NotNullDataReader dr = null;



            decimal CostoO = 0;
            decimal CostoD = 0;
            string sql = "SELECT SUM(CANTIDAD * PRECIOORIGENMB) * (-1) AS COSTOO" +
                          " FROM TRASPASOSMATERIALES WHERE TIPOASIGNACIONORIGEN = 'OB' AND PROYECTOCODIGOORIGEN = '" +
                           Converter.fixString(sObrCod) + "'" +
                          "AND (CANTIDAD IS NOT NULL AND CANTIDAD <> 0 ) AND (PRECIOORIGENMB IS NOT NULL AND PRECIOORIGENMB <> 0)" +
                          " AND FECHA BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin);
            // "GGE" keeps only chapters whose code starts with '#'. Other types keep chapters that
            // do not start with '#', are null or blank, or appear in CAPITULO for the same project
            // and TPreCod.
            if (tipoCosto.Equals(TIPO_GASTOS))
            {
                sql += " AND PROYECTOCAPITULOORIGEN LIKE '#%'"; 
            }
            else
            {
                sql += " AND (PROYECTOCAPITULOORIGEN NOT LIKE '#%' OR PROYECTOCAPITULOORIGEN IS NULL OR PROYECTOCAPITULOORIGEN = ' '" +
                         " OR PROYECTOCAPITULOORIGEN in (Select distinct CAPCOD FROM CAPITULO WHERE CAPITULO.OBRCOD = TRASPASOSMATERIALES.PROYECTOCODIGOORIGEN " +
                         " AND CAPITULO.TPRECOD = '" + Converter.fixString(TPreCod) + "' AND CAPCOD NOT LIKE '#%'))";
                // For "MAT" a unit may be null or blank, absent from PARUNIT for the project, or
                // present in PARUNIT with PARUNITIP equal to tipoCosto. Every other type requires
                // the unit to be present in PARUNIT with that PARUNITIP.
                if (tipoCosto.Equals(TIPO_MATERIAL))
                {
                    sql += " AND ( PROYECTOUNITARIOORIGEN IS NULL OR PROYECTOUNITARIOORIGEN = ' ' OR " +
                               "(PROYECTOUNITARIOORIGEN IS NOT NULL AND PROYECTOUNITARIOORIGEN NOT IN (SELECT PARUNICOD FROM PARUNIT WHERE PARUNIT.OBRCOD = TRASPASOSMATERIALES.PROYECTOCODIGOORIGEN AND PARUNIT.TPRECOD = '" +
                              Converter.fixString(TPreCod) + "' AND PARUNIT.PARUNICOD = TRASPASOSMATERIALES.PROYECTOUNITARIOORIGEN ))" +
                               " OR (PROYECTOUNITARIOORIGEN IS NOT NULL AND PROYECTOUNITARIOORIGEN in (SELECT PARUNICOD FROM PARUNIT WHERE PARUNIT.OBRCOD = TRASPASOSMATERIALES.PROYECTOCODIGOORIGEN AND PARUNIT.TPRECOD = '" +
                              Converter.fixString(TPreCod) + "' AND PARUNIT.PARUNICOD = TRASPASOSMATERIALES.PROYECTOUNITARIOORIGEN AND PARUNIT.PARUNITIP = '" + Converter.fixString(tipoCosto) + "' ))) ";

                }
                else
                {
                    sql += " AND (PROYECTOUNITARIOORIGEN IS NOT NULL AND PROYECTOUNITARIOORIGEN in (SELECT PARUNICOD FROM PARUNIT WHERE PARUNIT.OBRCOD = TRASPASOSMATERIALES.PROYECTOCODIGOORIGEN AND PARUNIT.TPRECOD = '" +
                              Converter.fixString(TPreCod) + "' AND PARUNIT.PARUNICOD = TRASPASOSMATERIALES.PROYECTOUNITARIOORIGEN AND PARUNIT.PARUNITIP = '" + Converter.fixString(tipoCosto) + "' ))";

                }
            }
            // Applied for every cost type: the unit of work must be null or blank, or be listed in
            // DESCOMP for the same project, chapter and TPreCod.
            sql += " AND (PROYECTOUNIDADOBRAORIGEN IS NULL OR PROYECTOUNIDADOBRAORIGEN = ' ' OR PROYECTOUNIDADOBRAORIGEN" +
             " in (Select distinct PARDESCOD FROM DESCOMP WHERE DESCOMP.OBRCOD = TRASPASOSMATERIALES.PROYECTOCODIGOORIGEN" +
             " AND DESCOMP.CAPCOD = TRASPASOSMATERIALES.PROYECTOCAPITULOORIGEN AND DESCOMP.TPRECOD = '" + Converter.fixString(TPreCod) + "'))";
            dr = dataBaseAccess.executeQuery(sql, false);
            // Only the first row is read. An aggregate without group by returns one row, and
            // CostoO stays 0 if none is read.
            if (dr.Read())
            {
                CostoO = dr.GetDecimal("COSTOO");                
            }
            if (dr != null) dr.Close();

            // Mirrors the origin query on the destination columns. Here the sum is not negated,
            // since cost received into the project adds to it.
            sql = "SELECT SUM(CANTIDAD * PRECIODESTINOMB) AS COSTOD" +
                          " FROM TRASPASOSMATERIALES WHERE TIPOASIGNACIONDESTINO = 'OB' AND PROYECTOCODIGODESTINO = '" + Converter.fixString(sObrCod) + "'" +
                          "AND (CANTIDAD IS NOT NULL AND CANTIDAD <> 0 ) AND (PRECIODESTINOMB IS NOT NULL AND PRECIODESTINOMB <> 0)" +
                          " AND FECHA BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin);
            if (tipoCosto.Equals(TIPO_GASTOS))
            {
                sql += " AND PROYECTOCAPITULODESTINO LIKE '#%'";
            }
            else
            {
                sql += " AND (PROYECTOCAPITULODESTINO NOT LIKE '#%' OR PROYECTOCAPITULODESTINO IS NULL OR PROYECTOCAPITULODESTINO = ' '" +
                " OR PROYECTOCAPITULODESTINO in (Select distinct CAPCOD FROM CAPITULO WHERE CAPITULO.OBRCOD = TRASPASOSMATERIALES.PROYECTOCODIGODESTINO" +
                " AND CAPITULO.TPRECOD = '" + Converter.fixString(TPreCod) + "' AND CAPCOD NOT LIKE '#%'))";
                if (tipoCosto.Equals(TIPO_MATERIAL))
                {
                    sql += " AND (PROYECTOUNITARIODESTINO IS NULL OR PROYECTOUNITARIODESTINO = ' ' OR " +
                     "(PROYECTOUNITARIODESTINO IS NOT NULL AND PROYECTOUNITARIODESTINO NOT IN (SELECT PARUNICOD FROM PARUNIT WHERE PARUNIT.OBRCOD = TRASPASOSMATERIALES.PROYECTOCODIGODESTINO AND PARUNIT.TPRECOD = '" +
                     Converter.fixString(TPreCod) + "' AND PARUNIT.PARUNICOD = TRASPASOSMATERIALES.PROYECTOUNITARIODESTINO ))" +
                     " OR (PROYECTOUNITARIODESTINO IS NOT NULL AND PROYECTOUNITARIODESTINO in (SELECT PARUNICOD FROM PARUNIT WHERE PARUNIT.OBRCOD = TRASPASOSMATERIALES.PROYECTOCODIGODESTINO AND PARUNIT.TPRECOD = '" +
                     Converter.fixString(TPreCod) + "' AND PARUNIT.PARUNICOD = TRASPASOSMATERIALES.PROYECTOUNITARIODESTINO AND PARUNIT.PARUNITIP = '" + Converter.fixString(tipoCosto) + "' )))";
                }
                else
                {
                    sql += " AND (PROYECTOUNITARIODESTINO IS NOT NULL AND PROYECTOUNITARIODESTINO in (SELECT PARUNICOD FROM PARUNIT WHERE PARUNIT.OBRCOD = TRASPASOSMATERIALES.PROYECTOCODIGODESTINO AND PARUNIT.TPRECOD = '" +
                     Converter.fixString(TPreCod) + "' AND PARUNIT.PARUNICOD = TRASPASOSMATERIALES.PROYECTOUNITARIODESTINO AND PARUNIT.PARUNITIP = '" + Converter.fixString(tipoCosto) + "' ))";

                }
            }
            sql += " AND (PROYECTOUNIDADOBRADESTINO IS NULL OR PROYECTOUNIDADOBRADESTINO = ' ' OR PROYECTOUNIDADOBRADESTINO" +
             " in (Select distinct PARDESCOD FROM DESCOMP WHERE DESCOMP.OBRCOD = TRASPASOSMATERIALES.PROYECTOCODIGODESTINO" +
             " AND DESCOMP.CAPCOD = TRASPASOSMATERIALES.PROYECTOCAPITULODESTINO AND DESCOMP.TPRECOD = '" + Converter.fixString(TPreCod) + "' )" +
             ")";
            dr = dataBaseAccess.executeQuery(sql, false);
            if (dr.Read())
            {
                CostoD = dr.GetDecimal("COSTOD");                
            }
            if (dr != null) dr.Close();
            return CostoO+CostoD;
        }

        /// <summary>
        /// Fills the container with transfers leaving project sObrCod within the inclusive date
        /// range. sCapCod and sDesCod each use three cases: empty means no explicit value, a single
        /// space means "blank", and any other text is a code. Neither may be null, since Equals is
        /// called on them. tipoCosto is consulted only when sCapCod is empty.
        /// </summary>
        public void readTraspasosMaterialesProyectoOrigen(string sObrCod, string TPreCod, string sCapCod, string sDesCod, DateTime fechaIni, DateTime fechaFin, string tipoCosto)
        {

            String sql = "SELECT * FROM TRASPASOSMATERIALES " +
            " WHERE TIPOASIGNACIONORIGEN = 'OB' AND PROYECTOCODIGOORIGEN ='" + Converter.fixString(sObrCod) + "'" +
            " AND CANTIDAD IS NOT NULL AND CANTIDAD != 0 AND PRECIOORIGENMB IS NOT NULL AND PRECIOORIGENMB != 0" +
            " AND FECHA BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin);

            if (sCapCod != String.Empty)
            {
                // A single space selects transfers with a blank or null chapter.
                if (sCapCod.Equals(" "))
                {
                    sql += " AND (PROYECTOCAPITULOORIGEN = ' ' OR PROYECTOCAPITULOORIGEN IS NULL)";
                }
                else
                {
                    // With sCapCod "01" and sDesCod " ", the chapter must equal '01'. With any
                    // other sDesCod, chapters starting with "01" match through LIKE.
                    if (sDesCod == " ")
                    {
                        sql += " AND PROYECTOCAPITULOORIGEN = '" + Converter.fixString(sCapCod) + "'";
                    }
                    else
                    {
                        sql += " AND PROYECTOCAPITULOORIGEN LIKE '" + Converter.fixString(sCapCod) + "%'"; ;
                    }
                }
            }
            else
            {
            // With no chapter given, the chapter filter is the same one
            // readCostoTraspasosMaterialesProyecto applies on the origin side, chosen by
            // tipoCosto.
            if (tipoCosto.Equals(TIPO_GASTOS))
            {
                sql += " AND PROYECTOCAPITULOORIGEN LIKE '#%'";
            }
            else
            {
                sql += " AND (PROYECTOCAPITULOORIGEN NOT LIKE '#%' OR PROYECTOCAPITULOORIGEN IS NULL OR PROYECTOCAPITULOORIGEN = ' '" +
                         " OR PROYECTOCAPITULOORIGEN in (Select distinct CAPCOD FROM CAPITULO WHERE CAPITULO.OBRCOD = TRASPASOSMATERIALES.PROYECTOCODIGOORIGEN " +
                         " AND CAPITULO.TPRECOD = '" + Converter.fixString(TPreCod) + "' AND CAPCOD NOT LIKE '#%'))";

            }
            }
            // An empty sDesCod falls back to the DESCOMP check used in the cost query, a single
            // space selects blank or null units of work, and any other value must match exactly.
            if (sDesCod != String.Empty)
            {
                if (sDesCod.Equals(" "))
                {
                    sql += " AND (PROYECTOUNIDADOBRAORIGEN = ' ' OR PROYECTOUNIDADOBRAORIGEN IS NULL)";
                }
                else
                {
                    sql += " AND PROYECTOUNIDADOBRAORIGEN ='" + Converter.fixString(sDesCod) + "'";
                }
            }
            else
            {
                sql += " AND (PROYECTOUNIDADOBRAORIGEN IS NULL OR PROYECTOUNIDADOBRAORIGEN = ' ' OR PROYECTOUNIDADOBRAORIGEN" +
                      " in (Select distinct PARDESCOD FROM DESCOMP WHERE DESCOMP.OBRCOD = TRASPASOSMATERIALES.PROYECTOCODIGOORIGEN" +
                      " AND DESCOMP.CAPCOD = TRASPASOSMATERIALES.PROYECTOCAPITULOORIGEN AND DESCOMP.TPRECOD = '" + Converter.fixString(TPreCod) + "'))"; 
            }            
            read(sql, false);

        }

        /// <summary>
        /// Mirrors readTraspasosMaterialesProyectoOrigen on the destination columns. The same three
        /// cases apply to sCapCod and sDesCod, and tipoCosto chooses the chapter filter only when
        /// sCapCod is empty.
        /// </summary>
        public void readTraspasosMaterialesProyectoDestino(string sObrCod, string TPreCod, string sCapCod, string sDesCod, DateTime fechaIni, DateTime fechaFin, string tipoCosto)
        {

            String sql = "SELECT * FROM TRASPASOSMATERIALES " +
            " WHERE TIPOASIGNACIONDESTINO = 'OB' AND PROYECTOCODIGODESTINO ='" + Converter.fixString(sObrCod) + "'" +
            " AND CANTIDAD IS NOT NULL AND CANTIDAD != 0 AND PRECIODESTINOMB IS NOT NULL AND PRECIODESTINOMB != 0" +
            " AND FECHA BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin);

            if (sCapCod != String.Empty)
            {
                if (sCapCod.Equals(" "))
                {
                    sql += " AND (PROYECTOCAPITULODESTINO = ' ' OR PROYECTOCAPITULODESTINO IS NULL)";
                }
                else
                {
                    // As on the origin side, a blank unit of work makes the chapter match exact,
                    // and otherwise the chapter code is used as a prefix.
                    if (sDesCod == " ")
                    {
                        sql += " AND PROYECTOCAPITULODESTINO = '" + Converter.fixString(sCapCod) + "'";
                    }
                    else
                    {
                        sql += " AND PROYECTOCAPITULODESTINO LIKE '" + Converter.fixString(sCapCod) + "%'";
                    }
                }
            }
            else
            {
            if (tipoCosto.Equals(TIPO_GASTOS))
            {
                sql += " AND PROYECTOCAPITULODESTINO LIKE '#%'";
            }
            else
            {
                sql += " AND (PROYECTOCAPITULODESTINO NOT LIKE '#%' OR PROYECTOCAPITULODESTINO IS NULL OR PROYECTOCAPITULODESTINO = ' '" +
                         " OR PROYECTOCAPITULODESTINO in (Select distinct CAPCOD FROM CAPITULO WHERE CAPITULO.OBRCOD = TRASPASOSMATERIALES.PROYECTOCODIGODESTINO " +
                         " AND CAPITULO.TPRECOD = '" + Converter.fixString(TPreCod) + "' AND CAPCOD NOT LIKE '#%'))";
            }
            }
            if (sDesCod != String.Empty)
            {
                if (sDesCod.Equals(" "))
                {
                    sql += " AND (PROYECTOUNIDADOBRADESTINO = ' ' OR PROYECTOUNIDADOBRADESTINO IS NULL)";
                }
                else
                {
                    sql += " AND PROYECTOUNIDADOBRADESTINO = '" + Converter.fixString(sDesCod) + "'";
                }
            }
            else
            {
                // Without a unit of work, destination rows are kept only if the unit is blank or
                // null, or is listed in DESCOMP for the destination project, its chapter and
                // TPreCod.
                sql += " AND (PROYECTOUNIDADOBRADESTINO IS NULL OR PROYECTOUNIDADOBRADESTINO = ' ' OR PROYECTOUNIDADOBRADESTINO" +
                      " in (Select distinct PARDESCOD FROM DESCOMP WHERE DESCOMP.OBRCOD = TRASPASOSMATERIALES.PROYECTOCODIGODESTINO" +
                      " AND DESCOMP.CAPCOD = TRASPASOSMATERIALES.PROYECTOCAPITULODESTINO AND DESCOMP.TPRECOD = '" + Converter.fixString(TPreCod) + "' )" +
                      ")";
            }
            read(sql, false);

        }
    }
}
