/*
 * Loads sets of vl_inmovilizados rows into the container, one Vl_InmovilizadosDataBase per result
 * row, and also builds a grouped report query over the same table. read takes every row, the first
 * readByDesc searches the text columns for a substring while ignoring case and accents, and the
 * second readByDesc filters by company and date. All of them hand their SQL text to the inherited
 * read, and load turns each row of the reader into a new element added to the container.
 * getDataInmovilizados only returns SQL text that joins AMORTIZA and a grouped VENTAIN1 to total
 * amortization and sales per component. truncate empties the table.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Inmovilizados
{
    /// <summary>
    /// Container of Vl_InmovilizadosDataBase elements; each element it creates gets the same
    /// DataBaseAccess, so it can later read, check or lock its own row.
    /// </summary>
    public class Vl_InmovilizadosDataBaseContainer : GenericDataBaseContainer
    {
        /// <summary>
        /// Only passes dataBaseAccess to the base constructor.
        /// </summary>
        public Vl_InmovilizadosDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }
        /// <summary>
        /// No where or order clause, so every row is read in whatever order the database returns
        /// it.
        /// </summary>
        public override void read()
        {
            string queryString = "select * from vl_inmovilizados";
            read(queryString);
        }
        /// <summary>
        /// searchText must not be null, since its Length is read; an empty string skips the filter
        /// and returns every row, subject to the row limit.
        /// </summary>
        public void readByDesc(string searchText, int rows)
        {
            string queryString = "select * from vl_inmovilizados";
            // Each condition wraps the text in % on both sides, so it matches anywhere inside the
            // column, and the conditions are joined by OR, so one matching column is enough.
            if (searchText.Length > 0)
            {
                // translate(upper(...)) on both sides makes the match ignore case and these
                // accents: the search "camión" becomes "%CAMION%" and the column value "Camión"
                // becomes "CAMION", so LIKE matches.
                queryString += " where translate(upper(INMOVILIZADO_CODIGO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
queryString += " or translate(upper(INMOVILIZADO_DESCRIPCION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
queryString += " or translate(upper(INMOVILIZADO_EMPRESA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
queryString += " or translate(upper(FAMILIA_CODIGO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
queryString += " or translate(upper(FAMILIA_DESCRIPCION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
queryString += " or translate(upper(SUBFAMILIA_CODIGO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
queryString += " or translate(upper(SUBFAMILIA_DESCRIPCION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
// Every column held as a string in Vl_InmovilizadosDataBase is searched; numeric and date columns
// such as COMPONENTE_NUMERO or the invoice date are not.
queryString += " or translate(upper(TIPO_AMORTIZACION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
queryString += " or translate(upper(COMPONENTE_DESCRIPCION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
queryString += " or translate(upper(COMPONENTE_MATRICULA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
queryString += " or translate(upper(COMPONENTE_FACTURA_NUMERO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
queryString += " or translate(upper(COMPONENTE_TIPO_IVA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
// The account columns are searched as text too, so a search made only of digits can match part of
// an account code.
queryString += " or translate(upper(CUENTA_INMOVILIZADO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
queryString += " or translate(upper(CUENTA_AMORTIZACION_ACUMULADA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
queryString += " or translate(upper(CUENTA_DOTACION_AMORTIZACION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
queryString += " or translate(upper(CUENTA_SALIDA_PERDIDAS),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
queryString += " or translate(upper(CUENTA_RESULTADOS_DEBE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
queryString += " or translate(upper(CUENTA_RESULTADOS_HABER),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
queryString += " or translate(upper(CUENTA_REPARACIONES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
queryString += " or translate(upper(CUENTA_CONSUMOS),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // A rows value of zero or less means no limit; otherwise DBFormatter.selectTopRows
            // rewrites the finished query, where clause included, to cap the number of rows.
            if (rows > 0)
            {
                queryString = DBFormatter.selectTopRows(queryString, rows);
            }
            read(queryString);
        }
        /// <summary>
        /// Walks the reader to its end and adds one element per row; an empty result adds nothing,
        /// and this method itself removes no elements already in the container.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                // A new element is needed on each pass because load overwrites every field of the
                // object it is called on.
                Vl_InmovilizadosDataBase vl_inmovilizados = new Vl_InmovilizadosDataBase(dataBaseAccess);
                // The element reads the row the reader is on now, which is why reader.Read must
                // come first in the loop condition.
                vl_inmovilizados.load(reader);
                Add(vl_inmovilizados);
            }
        }
        /// <summary>
        /// Removes every row of vl_inmovilizados at once, with no filter.
        /// </summary>
        public override void truncate()
        {
            string queryString = "truncate table vl_inmovilizados";
            truncate(queryString);
        }
        /// <summary>
        /// Returns the text of a report query and does not run it; the container's contents are
        /// untouched. empresa must not be null, because Equals is called on it.
        /// </summary>
        public string getDataInmovilizados(string empresa, bool bretroactivo, DateTime dfecha)
        {
            // AMORTIZA rows join on asset code and component number. SUM of INMCAIMP gives the
            // amortized total, and VAC is the acquisition value minus that sum: a value of 1000
            // with entries of 200 and 300 gives 500 and 500. A component with no entries gets NULL
            // for both. VENTAIN1 is grouped first into units times unit price per code, component
            // and sale date. Its total repeats on every AMORTIZA row, so MAX is used: 2 units at
            // 150 with three entries gives 300, where SUM would give 900.
            string queryString = "SELECT " +
                                    " INMOVILIZADO_CODIGO," +
                                    " INMOVILIZADO_DESCRIPCION," +
                                    " INMOVILIZADO_EMPRESA," +
                                    " FAMILIA_CODIGO," +
                                    " FAMILIA_DESCRIPCION," +
                                    " SUBFAMILIA_CODIGO," +
                                    " SUBFAMILIA_DESCRIPCION," +
                                    " TIPO_AMORTIZACION," +
                                    " COMPONENTE_NUMERO," +
                                    " COMPONENTE_DESCRIPCION," +
                                    " COMPONENTE_MATRICULA," +
                                    " COMPONENTE_VALORADQUISICION," +
                                    " COMPONENTE_FACTURA_NUMERO," +
                                    " COMPONENTE_FACTURA_FECHA," +
                                    " COMPONENTE_TIPO_IVA," +
                                    " COMPONENTE_ANIOS_AMORTIZACION," +
                                    " COMPONENTE_PORC_AMORTIZACION," +
                                    " COMPONENTE_FECHA_VENTA," +
                                    " CUENTA_INMOVILIZADO," +
                                    " CUENTA_AMORTIZACION_ACUMULADA," +
                                    " CUENTA_DOTACION_AMORTIZACION," +
                                    " CUENTA_SALIDA_PERDIDAS," +
                                    " CUENTA_RESULTADOS_DEBE," +
                                    " CUENTA_RESULTADOS_HABER," +
                                    " CUENTA_REPARACIONES," +
                                    " CUENTA_CONSUMOS," +
                                    " MAX(VENTAIN1.VENIMOTOTAL) COMPONENTE_TOTAL_VENTA," +
                                    " SUM(AMORTIZA.INMCAIMP) COMPONENTE_TOTAL_AMORTIZACION," +
                                    " COMPONENTE_VALORADQUISICION - SUM(AMORTIZA.INMCAIMP) COMPONENTE_VAC" +
                                " FROM" +
                                    " VL_INMOVILIZADOS LEFT JOIN AMORTIZA ON" +
                                    "   (INMOVILIZADO_CODIGO = AMORTIZA.INMCOD AND " +
                                    "    COMPONENTE_NUMERO = AMORTIZA.INMCOML) " +
                                    " LEFT JOIN (SELECT VENIMOCOD, VENIMOCOM, VENIMOFVEN, SUM(VENIMOUNID * VENIMOPUNI) VENIMOTOTAL" +
                                    "   FROM VENTAIN1 GROUP BY VENIMOCOD, VENIMOCOM, VENIMOFVEN) VENTAIN1 ON " +
                                    "   (INMOVILIZADO_CODIGO = VENTAIN1.VENIMOCOD AND " +
                                    "    COMPONENTE_NUMERO = VENTAIN1.VENIMOCOM AND " +
                                    "    COMPONENTE_FECHA_VENTA = VENTAIN1.VENIMOFVEN) ";

            // With a company and no retroactive flag, only the company filter applies; with an
            // empty company and no flag, no where clause is added at all.
            if (!empresa.Equals(string.Empty) && !bretroactivo)
            {
                queryString += "WHERE INMOVILIZADO_EMPRESA = '" + VelvoRia.Persistence.Util.Converter.fixString(empresa) + "'";
            }
            else if (!empresa.Equals(string.Empty) && bretroactivo != false)
            {
                // The retroactive branches compare AMORTIZA.INMCADFEC with the date, so components
                // with no AMORTIZA match have a NULL date, fail the comparison and drop out.
                // ToShortDateString follows the current culture, and the text only fits the
                // 'DD/MM/YYYY' mask when that culture writes dates day first.
                queryString += "WHERE INMOVILIZADO_EMPRESA = '" + VelvoRia.Persistence.Util.Converter.fixString(empresa) + "' AND AMORTIZA.INMCADFEC <= TO_DATE('" + dfecha.ToShortDateString() + "','DD/MM/YYYY') ";
            }
            else if (empresa.Equals(string.Empty))
            {
                if (bretroactivo)
                {
                    // Without a company, the retroactive filter keeps components invoiced on or
                    // before the date and counts only amortization entries dated on or before it.
                    queryString += "WHERE COMPONENTE_FACTURA_FECHA <= TO_DATE('" + dfecha.ToShortDateString() + "','DD/MM/YYYY') AND AMORTIZA.INMCADFEC <= TO_DATE('" + dfecha.ToShortDateString() + "','DD/MM/YYYY') ";
                }
            }

            // The GROUP BY lists every selected column that is not an aggregate, so there is one result
            // row per component. Any column added to the SELECT must also be added here. The ORDER
            // BY gives company, then asset, then component.
            queryString +=  " GROUP BY" +
                                " INMOVILIZADO_CODIGO," +
                                " INMOVILIZADO_DESCRIPCION," +
                                " INMOVILIZADO_EMPRESA," +
                                " FAMILIA_CODIGO," +
                                " FAMILIA_DESCRIPCION," +
                                " SUBFAMILIA_CODIGO," +
                                " SUBFAMILIA_DESCRIPCION," +
                                " TIPO_AMORTIZACION," +
                                " COMPONENTE_NUMERO," +
                                " COMPONENTE_DESCRIPCION," +
                                " COMPONENTE_MATRICULA," +
                                " COMPONENTE_VALORADQUISICION," +
                                " COMPONENTE_FACTURA_NUMERO," +
                                " COMPONENTE_FACTURA_FECHA," +
                                " COMPONENTE_TIPO_IVA," +
                                " COMPONENTE_ANIOS_AMORTIZACION," +
                                " COMPONENTE_PORC_AMORTIZACION," +
                                " COMPONENTE_FECHA_VENTA," +
                                " CUENTA_INMOVILIZADO," +
                                " CUENTA_AMORTIZACION_ACUMULADA," +
                                " CUENTA_DOTACION_AMORTIZACION," +
                                " CUENTA_SALIDA_PERDIDAS," +
                                " CUENTA_RESULTADOS_DEBE," +
                                " CUENTA_RESULTADOS_HABER," +
                                " CUENTA_REPARACIONES," +
                                " CUENTA_CONSUMOS " +
                            "ORDER BY" +
                                " INMOVILIZADO_EMPRESA," +
                                " INMOVILIZADO_CODIGO," +
                                " COMPONENTE_NUMERO";
            // The query ends after ORDER BY, so any further clause would have to come after the
            // column list.
            return queryString;
        }

        /// <summary>
        /// Same company and date inputs as getDataInmovilizados, but it reads whole table rows and
        /// runs the query itself. empresa must not be null, because it is compared with
        /// string.Empty.
        /// </summary>
        public void readByDesc(string empresa, bool bretroactivo, DateTime dfecha)
        {
            string queryString = "SELECT * FROM VL_INMOVILIZADOS ";
            // WHERE is added only when at least one filter follows; with an empty company and no
            // retroactive flag the query reads every row.
            if (empresa != string.Empty || bretroactivo)
            {
                queryString += "WHERE ";
            }
            if (empresa != string.Empty && bretroactivo != false)
            {
                queryString += "INMOVILIZADO_EMPRESA = '" + VelvoRia.Persistence.Util.Converter.fixString(empresa) + "' AND ";
            }
            else if (empresa != string.Empty && !bretroactivo)
            {
                // A company without the retroactive flag filters on the company alone, ignoring
                // the date.
                queryString += "INMOVILIZADO_EMPRESA = '" + VelvoRia.Persistence.Util.Converter.fixString(empresa) + "'";
            }
            else if (empresa == string.Empty)
            {
                if (bretroactivo)
                {
                    // Keeps components invoiced on or before the date and not yet sold by then. A
                    // sale date after it passes, as does 01/01/0001 (the date part of
                    // DateTime.MinValue) or NULL. Last amortization must be on or before the date.
                    queryString += "COMPONENTE_FACTURA_FECHA <= TO_DATE('" + dfecha.ToShortDateString() + "','DD/MM/YYYY') AND (COMPONENTE_FECHA_VENTA > TO_DATE('" + dfecha.ToShortDateString() + "','DD/MM/YYYY') OR  COMPONENTE_FECHA_VENTA = TO_DATE('01/01/0001','DD/MM/YYYY') OR COMPONENTE_FECHA_VENTA IS NULL) AND COMPONENTE_ULTIMA_AMORTIZACION <= TO_DATE('" + dfecha.ToShortDateString() + "','DD/MM/YYYY') ";
                }
            }
            // The built text goes to the inherited read(string); the date format rule from
            // getDataInmovilizados applies here too.
            read(queryString);
        }
    }
}
