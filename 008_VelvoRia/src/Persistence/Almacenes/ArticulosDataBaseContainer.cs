/*
 * Builds SQL text for the articulos table and related purchase and transfer tables, then either
 * hands it to the inherited read, readPagination, readInt and truncate helpers or runs it directly
 * through dataBaseAccess. Filter parameters become optional clauses: an id filter applies only
 * when it is greater than zero, and a text search matches a substring of Codigo, Nombre or
 * Descripcion after upper-casing and folding the listed accented capitals. Each count method
 * builds the same clauses as its paged read, so totals agree with pages. Three price methods use
 * nested grouped subqueries over COSFAOL lines and COSFAOC headers to pick one latest purchase
 * line per provider, company or currency, returned as arrays of eleven strings. load turns reader
 * rows into ArticulosDataBase entries held by the container.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Almacenes
{
	/// <summary>
	/// Container of ArticulosDataBase rows. It inherits the query helpers and the dataBaseAccess
	/// field, which it uses both to build entries and to run the price queries directly.
	/// </summary>
	public class ArticulosDataBaseContainer : GenericDataBaseContainer 
	{
		/// <summary>
		/// Only forwards the connection wrapper to the base. The same instance is later passed to
		/// each ArticulosDataBase created in load, and the price methods use it to run their
		/// queries.
		/// </summary>
		public ArticulosDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) {

		}

		/// <summary>
		/// Unfiltered read of every row in articulos, passed to the inherited read(string) helper.
		/// </summary>
		public override void read()
		{
			String zalvovexQuery = "select * from articulos";
			read(zalvovexQuery);
		}

		/// <summary>
		/// Searches articles by a substring of code, name or description and can cap the result
		/// size. searchText must not be null, because its Length is read. An empty string skips the
		/// WHERE clause entirely, and rows of zero or less means no cap.
		/// </summary>
		public void readByDesc(String searchText, int rows)
		{
			String zalvovexQuery = "select * from articulos";
            if (searchText.Length > 0)
            {
                // The match ignores case and the listed accents: both sides are upper-cased, then
                // translate maps each accented capital to the plain letter at the same position.
                // Example: searchText "canon" becomes '%CANON%', and Nombre "Cañón" becomes
                // "CAÑÓN" and then "CANON", so the row matches.
                zalvovexQuery += " where translate(upper(Codigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                // These three OR terms need no parentheses only because nothing else is in the
                // WHERE clause. Adding an AND condition here would require grouping them, as the
                // filter methods below do.
                zalvovexQuery += " or translate(upper(Nombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                zalvovexQuery += " or translate(upper(Descripcion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            if (rows > 0)
            {
                // selectTopRows is called after the WHERE text is complete, so the cap applies to
                // the filtered statement. Anything appended after this call would fall outside the
                // rewritten statement.
                zalvovexQuery = DBFormatter.selectTopRows(zalvovexQuery, rows);
            }
            read(zalvovexQuery);
		}

        /// <summary>
        /// Returns the number of rows readByFilterAndPagination pages through for the same
        /// arguments. Both methods build the same WHERE clause and must be changed together, or the
        /// total shown to callers will not match the rows returned. onlyActive selects either
        /// Activo = 'S' or Activo = 'N', so both states cannot be counted at once. searchText must
        /// not be null.
        /// </summary>
        public int countByFilter(string searchText, Int64 idFamilia, Int64 idSubFamilia, Int64 idClaseGeneral, Int64 idSubClaseGeneral, Boolean onlyActive, string tipoArticulo)
        {
            String zalvovexQuery = "select count(*) as cantidad from articulos";
            // The Activo condition is always present, which is why every later filter can begin
            // with " and ".
            if (onlyActive)
            {
                zalvovexQuery += " where Activo = 'S'";
            }
            else
            {
                zalvovexQuery += " where Activo = 'N'";
            }
            // Ids of zero or less mean no filter. The sub-family is nested, so it applies only
            // when a family is also given. Example: idFamilia = 0 with idSubFamilia = 5 filters
            // nothing here, while countAlmacenStockByFilter would add IdArticuloFamiliaSub = 5.
            if (idFamilia > 0)
            {
                zalvovexQuery += (" and IdArticuloFamilia = " + NumberUtil.toString(idFamilia));
                if (idSubFamilia > 0)
                {
                    zalvovexQuery += (" and IdArticuloFamiliaSub = " + NumberUtil.toString(idSubFamilia));
                }
            }
            // The general class and its sub-class follow the same nesting rule as family and
            // sub-family.
            if (idClaseGeneral > 0)
            {
                zalvovexQuery += (" and IdClaseGeneral = " + NumberUtil.toString(idClaseGeneral));
                if (idSubClaseGeneral > 0)
                {
                    zalvovexQuery += (" and IdClaseGeneralSub = " + NumberUtil.toString(idSubClaseGeneral));
                }
            }
            // Only "S" or "N" restrict Stockeable. Null, an empty string or any other value
            // includes both stockable and non-stockable rows. Because of this check, the value
            // placed between quotes can only be one of those two letters.
            if ((tipoArticulo == "S") || (tipoArticulo == "N"))
                zalvovexQuery += (" and Stockeable = '" + tipoArticulo + "'");
            if (searchText.Length > 0)
            {
                // The OR group is wrapped in parentheses because AND binds tighter than OR.
                // Without them, a row matching only on Nombre or Descripcion would escape the
                // Activo, id and Stockeable conditions.
                zalvovexQuery += " and (translate(upper(Codigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                zalvovexQuery += " or translate(upper(Nombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                zalvovexQuery += " or translate(upper(Descripcion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
            }
            // readInt takes the result from the cantidad alias given to count(*) above. The alias
            // in the SQL and the name passed here must stay identical.
            return (readInt(zalvovexQuery, "cantidad"));
        }

        /// <summary>
        /// Uses the same filters as countByFilter, appended in the same order, and limits the rows
        /// to the begin/end window through the inherited readPagination helper.
        /// </summary>
        public void readByFilterAndPagination(String searchText, Int64 idFamilia, Int64 idSubFamilia, Int64 idClaseGeneral, Int64 idSubClaseGeneral, int begin, int end, Boolean onlyActive, string tipoArticulo)
        {
            String zalvovexQuery = "select * from articulos";
            if (onlyActive)
            {
                zalvovexQuery += " where Activo = 'S'";
            }
            else
            {
                zalvovexQuery += " where Activo = 'N'";
            }
            if (idFamilia > 0)
            {
                zalvovexQuery += (" and IdArticuloFamilia = " + NumberUtil.toString(idFamilia));
                if (idSubFamilia > 0)
                {
                    zalvovexQuery += (" and IdArticuloFamiliaSub = " + NumberUtil.toString(idSubFamilia));
                }
            }
            if (idClaseGeneral > 0)
            {
                zalvovexQuery += (" and IdClaseGeneral = " + NumberUtil.toString(idClaseGeneral));
                if (idSubClaseGeneral > 0)
                {
                    zalvovexQuery += (" and IdClaseGeneralSub = " + NumberUtil.toString(idSubClaseGeneral));
                }
            }
            if ((tipoArticulo == "S") || (tipoArticulo == "N"))
                zalvovexQuery += (" and Stockeable = '" + tipoArticulo + "'");
            if (searchText.Length > 0)
            {
                zalvovexQuery += " and (translate(upper(Codigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                zalvovexQuery += " or translate(upper(Nombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                zalvovexQuery += " or translate(upper(Descripcion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
            }
            // Unlike the stock methods below, this method makes no begin <= end check, so the
            // window is always passed through.
            readPagination(zalvovexQuery, begin, end);
        }

        /// <summary>
        /// Returns one purchase line for each provider that has bought the article, chosen by a
        /// chain of grouped subqueries. Each level keeps the keys already chosen and takes MAX of
        /// one more column. The narrowing order is: latest FCGFEC per PRRCOD among F or A lines
        /// whose header has FCGCOSTO = 'AO', then highest FCGNRO on that date, highest FCGALBFAC,
        /// highest EMIBCOD, and finally highest FCGLCON. An empty list means no line qualified.
        /// </summary>
        public List<string[]> readPreciosProveedoresByArticulo(Int64 idArticulo)
        {
            // Declared outside try so that finally can close it whether the query succeeds or the
            // query or the loop throws.
            NotNullDataReader reader = null;
            try
            {
                String zalvovexQuery = "SELECT LISTACOMPLETA.PROVEEDOR PROVEEDOR, LISTACOMPLETA.FECHA FECHA, LISTACOMPLETA.NUMERO NUMERO, LISTACOMPLETA.TIPO TIPO, LISTACOMPLETA.EMPRESA EMPRESA, LISTACOMPLETA.LINEA LINEA, COSFAOL5.FCGLUNI UNIDADES, COSFAOL5.FCGLPRECO PRECIO, COSFAOL5.FCGLDTO DESCUENTO, COSFAOL5.FCGLBASIO IMPORTE, COSFAOC2.FCGMONCOD MONEDA " +
                                  "FROM " +
                                  "(SELECT COSFAOL4.PRRCOD PROVEEDOR, COSFAOL4.FCGFEC FECHA, COSFAOL4.FCGNRO NUMERO, COSFAOL4.FCGALBFAC TIPO, COSFAOL4.EMIBCOD EMPRESA, MAX(COSFAOL4.FCGLCON) LINEA FROM COSFAOL AS COSFAOL4  WHERE EXISTS " +
                                  " " +
                                  "(SELECT PROVEEDOR, FECHA, NUMERO, TIPO, EMPRESA " +
                                  "FROM " +
                                  "(SELECT COSFAOL3.PRRCOD PROVEEDOR, COSFAOL3.FCGFEC FECHA, COSFAOL3.FCGNRO NUMERO, COSFAOL3.FCGALBFAC TIPO, MAX(COSFAOL3.EMIBCOD) EMPRESA FROM COSFAOL AS COSFAOL3 WHERE EXISTS " +
                                  " " +
                                  "(SELECT PROVEEDOR, FECHA, NUMERO, TIPO " +
                                  "FROM " +
                                  "(SELECT COSFAOL2.PRRCOD PROVEEDOR, COSFAOL2.FCGFEC FECHA, COSFAOL2.FCGNRO NUMERO, MAX(COSFAOL2.FCGALBFAC) TIPO " +
                                  " FROM COSFAOL AS COSFAOL2 WHERE EXISTS " +
                                  "(SELECT PROVEEDOR, FECHA, NUMERO " +
                                  "FROM " +
                                  "(SELECT COSFAOL1.PRRCOD PROVEEDOR, COSFAOL1.FCGFEC FECHA, MAX(COSFAOL1.FCGNRO) NUMERO " +
                                  " FROM COSFAOL AS COSFAOL1 WHERE EXISTS " +
                                  "	(SELECT PROVEEDOR, FECHA " +
                                  "FROM " +
                                  "(SELECT COSFAOL.PRRCOD PROVEEDOR, MAX(COSFAOL.FCGFEC) FECHA " +
                                  "FROM COSFAOL INNER JOIN COSFAOC ON (COSFAOL.EMIBCOD = COSFAOC.EMIBCOD AND COSFAOL.FCGALBFAC = COSFAOC.FCGALBFAC AND COSFAOL.PRRCOD = COSFAOC.PRRCOD AND COSFAOL.FCGNRO = COSFAOC.FCGNRO AND COSFAOL.FCGFEC = COSFAOC.FCGFEC) " +
                                  " WHERE COSFAOC.FCGCOSTO = 'AO' AND COSFAOL.FCGALBFAC IN ('F','A') AND COSFAOL.IDARTICULO = " + NumberUtil.toString(idArticulo) + " GROUP BY COSFAOL.PRRCOD ) AS LISTAFECHAS WHERE LISTAFECHAS.PROVEEDOR = COSFAOL1.PRRCOD AND " +
                                  " LISTAFECHAS.FECHA = COSFAOL1.FCGFEC AND COSFAOL1.FCGALBFAC IN ('F','A') AND COSFAOL1.IDARTICULO = " + NumberUtil.toString(idArticulo) + " ) GROUP BY COSFAOL1.PRRCOD, COSFAOL1.FCGFEC )AS LISTANUMERO WHERE LISTANUMERO.PROVEEDOR = COSFAOL2.PRRCOD AND " +
                                  " LISTANUMERO.FECHA = COSFAOL2.FCGFEC AND LISTANUMERO.NUMERO = COSFAOL2.FCGNRO AND COSFAOL2.FCGALBFAC IN ('F','A') AND COSFAOL2.IDARTICULO = " + NumberUtil.toString(idArticulo) + " ) GROUP BY COSFAOL2.PRRCOD, COSFAOL2.FCGFEC, COSFAOL2.FCGNRO ) AS LISTATIPO WHERE LISTATIPO.PROVEEDOR = COSFAOL3.PRRCOD AND " +
                                  " LISTATIPO.FECHA = COSFAOL3.FCGFEC AND LISTATIPO.NUMERO = COSFAOL3.FCGNRO AND LISTATIPO.TIPO = COSFAOL3.FCGALBFAC AND COSFAOL3.FCGALBFAC IN ('F','A') AND COSFAOL3.IDARTICULO = " + NumberUtil.toString(idArticulo) + " ) GROUP BY COSFAOL3.PRRCOD, COSFAOL3.FCGFEC, COSFAOL3.FCGNRO, COSFAOL3.FCGALBFAC ) AS LISTAEMPRESA WHERE LISTAEMPRESA.PROVEEDOR = COSFAOL4.PRRCOD AND " +
                                  " LISTAEMPRESA.FECHA = COSFAOL4.FCGFEC AND LISTAEMPRESA.NUMERO = COSFAOL4.FCGNRO AND " +
                                  " LISTAEMPRESA.TIPO = COSFAOL4.FCGALBFAC AND LISTAEMPRESA.EMPRESA = COSFAOL4.EMIBCOD AND COSFAOL4.FCGALBFAC IN ('F','A') AND COSFAOL4.IDARTICULO = " + NumberUtil.toString(idArticulo) + " ) GROUP BY COSFAOL4.PRRCOD, COSFAOL4.FCGFEC, COSFAOL4.FCGNRO, COSFAOL4.FCGALBFAC, COSFAOL4.EMIBCOD ) AS LISTACOMPLETA INNER JOIN " +
                                  "COSFAOL AS COSFAOL5 ON (LISTACOMPLETA.EMPRESA = COSFAOL5.EMIBCOD AND LISTACOMPLETA.TIPO = COSFAOL5.FCGALBFAC AND " +
                                    "LISTACOMPLETA.PROVEEDOR = COSFAOL5.PRRCOD AND LISTACOMPLETA.NUMERO = COSFAOL5.FCGNRO AND LISTACOMPLETA.FECHA = COSFAOL5.FCGFEC AND LISTACOMPLETA.LINEA = COSFAOL5.FCGLCON) INNER JOIN COSFAOC AS COSFAOC2 ON " +
                                    "(LISTACOMPLETA.EMPRESA = COSFAOC2.EMIBCOD AND LISTACOMPLETA.TIPO = COSFAOC2.FCGALBFAC AND " +
                                    "LISTACOMPLETA.PROVEEDOR = COSFAOC2.PRRCOD AND LISTACOMPLETA.NUMERO = COSFAOC2.FCGNRO AND LISTACOMPLETA.FECHA = COSFAOC2.FCGFEC)";

                // Each value is copied into a string as it is read, so nothing in the returned
                // list depends on the reader after finally closes it.
                reader = dataBaseAccess.executeQuery(zalvovexQuery, false);
                List<String[]> lista = new List<string[]>();
                while (reader.Read())
                {
                    // Each row becomes an array of eleven strings: provider, date, number, type,
                    // company, line, units, price, discount, amount, currency. Callers index by
                    // position, so reordering these assignments changes what every column means to
                    // them.
                    lista.Add(new String[11]);
                    lista[lista.Count - 1][0] = reader.GetInt64("PROVEEDOR").ToString();
                    // ToShortDateString and the decimal ToString calls use the current culture, so
                    // the same row yields different text under different regional settings.
                    lista[lista.Count - 1][1] = reader.GetDateTime("FECHA").ToShortDateString();
                    lista[lista.Count - 1][2] = reader.GetString("NUMERO");
                    lista[lista.Count - 1][3] = reader.GetString("TIPO");
                    lista[lista.Count - 1][4] = reader.GetString("EMPRESA");
                    lista[lista.Count - 1][5] = reader.GetInt64("LINEA").ToString();
                    lista[lista.Count - 1][6] = reader.GetDecimal("UNIDADES").ToString();
                    lista[lista.Count - 1][7] = reader.GetDecimal("PRECIO").ToString();
                    lista[lista.Count - 1][8] = reader.GetDecimal("DESCUENTO").ToString();
                    lista[lista.Count - 1][9] = reader.GetDecimal("IMPORTE").ToString();
                    lista[lista.Count - 1][10] = reader.GetString("MONEDA");
                }

                return lista;
            }
            catch (Exception ex)
            {
                // Any failure, including a column missing from the reader, is rethrown as
                // PersistenceException. The message carries the class name and the method tag, and
                // the original exception is kept as the inner exception.
                throw new PersistenceException("Error in class " + this.GetType().Name + "<readPreciosProveedoresByArticulo> : " + ex.Message, ex);
            }
            finally
            {
                // The reader is null when executeQuery itself threw, in which case there is
                // nothing to close.
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Same selection as readPreciosProveedoresByArticulo, but keyed by company. It takes the
        /// latest FCGFEC per EMIBCOD among 'AO' headers with F or A lines for the article, then the
        /// highest FCGNRO, FCGALBFAC, PRRCOD and FCGLCON, giving one line per company.
        /// </summary>
        public List<string[]> readPreciosEmpresasByArticulo(Int64 idArticulo)
        {
            NotNullDataReader reader = null;
            try
            {
                // The provider is chosen with MAX(PRRCOD) only after date, number and type are
                // fixed. So when two providers share a company's latest document keys, the higher
                // code wins. Example: providers 12 and 30 with the same date, number and type for
                // that company give provider 30.
                String zalvovexQuery = "SELECT LISTACOMPLETA.EMPRESA EMPRESA, LISTACOMPLETA.PROVEEDOR PROVEEDOR, LISTACOMPLETA.FECHA FECHA, LISTACOMPLETA.NUMERO NUMERO, LISTACOMPLETA.TIPO TIPO, LISTACOMPLETA.LINEA LINEA, COSFAOL5.FCGLUNI UNIDADES, COSFAOL5.FCGLPRECO PRECIO, COSFAOL5.FCGLDTO DESCUENTO, COSFAOL5.FCGLBASIO IMPORTE, COSFAOC2.FCGMONCOD MONEDA " +
                                  "FROM " +
                                  "(SELECT COSFAOL4.EMIBCOD EMPRESA, COSFAOL4.FCGFEC FECHA, COSFAOL4.FCGNRO NUMERO, COSFAOL4.FCGALBFAC TIPO, COSFAOL4.PRRCOD PROVEEDOR, MAX(COSFAOL4.FCGLCON) LINEA FROM COSFAOL AS COSFAOL4 " +
                                  "WHERE EXISTS " +
                                  "(SELECT EMPRESA, FECHA, NUMERO, TIPO, PROVEEDOR " +
                                  "FROM " +
                                  "(SELECT COSFAOL3.EMIBCOD EMPRESA, COSFAOL3.FCGFEC FECHA, COSFAOL3.FCGNRO NUMERO, COSFAOL3.FCGALBFAC TIPO, MAX(COSFAOL3.PRRCOD) PROVEEDOR FROM COSFAOL AS COSFAOL3 WHERE EXISTS " +
                                  "(SELECT EMPRESA, FECHA, NUMERO, TIPO " +
                                  "FROM " +
                                  "(SELECT COSFAOL2.EMIBCOD EMPRESA, COSFAOL2.FCGFEC FECHA, COSFAOL2.FCGNRO NUMERO, MAX(COSFAOL2.FCGALBFAC) TIPO " +
                                  " FROM COSFAOL AS COSFAOL2 WHERE EXISTS " +
                                  "(SELECT EMPRESA, FECHA, NUMERO " +
                                  "FROM " +
                                  "(SELECT COSFAOL1.EMIBCOD EMPRESA, COSFAOL1.FCGFEC FECHA, MAX(COSFAOL1.FCGNRO) NUMERO " +
                                  " FROM COSFAOL AS COSFAOL1 WHERE EXISTS (SELECT EMPRESA, FECHA " +
                                  "FROM " +
                                  "(SELECT COSFAOL.EMIBCOD EMPRESA, MAX(COSFAOL.FCGFEC) FECHA " +
                                  "FROM COSFAOL INNER JOIN COSFAOC ON (COSFAOL.EMIBCOD = COSFAOC.EMIBCOD AND COSFAOL.FCGALBFAC = COSFAOC.FCGALBFAC AND COSFAOL.PRRCOD = COSFAOC.PRRCOD AND COSFAOL.FCGNRO = COSFAOC.FCGNRO AND COSFAOL.FCGFEC = COSFAOC.FCGFEC) " +
                                  "WHERE COSFAOC.FCGCOSTO = 'AO' AND COSFAOL.FCGALBFAC IN ('F','A') AND COSFAOL.IDARTICULO = " + NumberUtil.toString(idArticulo) + " GROUP BY COSFAOL.EMIBCOD ) AS LISTAFECHAS WHERE LISTAFECHAS.EMPRESA = COSFAOL1.EMIBCOD AND " +
                                  "LISTAFECHAS.FECHA = COSFAOL1.FCGFEC AND COSFAOL1.FCGALBFAC IN ('F','A') AND COSFAOL1.IDARTICULO = " + NumberUtil.toString(idArticulo) + " ) GROUP BY COSFAOL1.EMIBCOD, COSFAOL1.FCGFEC )AS LISTANUMERO WHERE LISTANUMERO.EMPRESA = COSFAOL2.EMIBCOD AND " +
                                  "LISTANUMERO.FECHA = COSFAOL2.FCGFEC AND LISTANUMERO.NUMERO = COSFAOL2.FCGNRO AND COSFAOL2.FCGALBFAC IN ('F','A') AND COSFAOL2.IDARTICULO = " + NumberUtil.toString(idArticulo) + " ) GROUP BY COSFAOL2.EMIBCOD, COSFAOL2.FCGFEC, COSFAOL2.FCGNRO ) AS LISTATIPO WHERE LISTATIPO.EMPRESA = COSFAOL3.EMIBCOD AND " +
                                  "LISTATIPO.FECHA = COSFAOL3.FCGFEC AND LISTATIPO.NUMERO = COSFAOL3.FCGNRO AND LISTATIPO.TIPO = COSFAOL3.FCGALBFAC AND COSFAOL3.FCGALBFAC IN ('F','A') AND COSFAOL3.IDARTICULO = " + NumberUtil.toString(idArticulo) + " ) GROUP BY COSFAOL3.EMIBCOD, COSFAOL3.FCGFEC, COSFAOL3.FCGNRO, COSFAOL3.FCGALBFAC ) AS LISTAPROVEEDOR " +
                                  "WHERE LISTAPROVEEDOR.EMPRESA = COSFAOL4.EMIBCOD AND " +
                                  "LISTAPROVEEDOR.FECHA = COSFAOL4.FCGFEC AND LISTAPROVEEDOR.NUMERO = COSFAOL4.FCGNRO AND LISTAPROVEEDOR.TIPO = COSFAOL4.FCGALBFAC AND " +
                                  "LISTAPROVEEDOR.PROVEEDOR = COSFAOL4.PRRCOD AND COSFAOL4.FCGALBFAC IN ('F','A') AND COSFAOL4.IDARTICULO = " + NumberUtil.toString(idArticulo) + " ) GROUP BY COSFAOL4.EMIBCOD, COSFAOL4.FCGFEC, COSFAOL4.FCGNRO, COSFAOL4.FCGALBFAC, COSFAOL4.PRRCOD ) AS LISTACOMPLETA " +
                                  "INNER JOIN COSFAOL AS COSFAOL5 ON (LISTACOMPLETA.EMPRESA = COSFAOL5.EMIBCOD AND LISTACOMPLETA.TIPO = COSFAOL5.FCGALBFAC AND " +
                                  "LISTACOMPLETA.PROVEEDOR = COSFAOL5.PRRCOD AND LISTACOMPLETA.NUMERO = COSFAOL5.FCGNRO AND LISTACOMPLETA.FECHA = COSFAOL5.FCGFEC AND LISTACOMPLETA.LINEA = COSFAOL5.FCGLCON) INNER JOIN COSFAOC AS COSFAOC2 ON " +
                                  "(LISTACOMPLETA.EMPRESA = COSFAOC2.EMIBCOD AND LISTACOMPLETA.TIPO = COSFAOC2.FCGALBFAC AND LISTACOMPLETA.PROVEEDOR = COSFAOC2.PRRCOD AND LISTACOMPLETA.NUMERO = COSFAOC2.FCGNRO " +
                                  "AND LISTACOMPLETA.FECHA = COSFAOC2.FCGFEC)";
                reader = dataBaseAccess.executeQuery(zalvovexQuery, false);
                List<String[]> lista = new List<string[]>();
                while (reader.Read())
                {
                    // The array order here starts with company, then provider, date, number, type,
                    // line, units, price, discount, amount and currency. Only the first two
                    // positions differ from the provider method.
                    lista.Add(new String[11]);
                    lista[lista.Count - 1][0] = reader.GetString("EMPRESA");
                    lista[lista.Count - 1][1] = reader.GetInt64("PROVEEDOR").ToString();
                    lista[lista.Count - 1][2] = reader.GetDateTime("FECHA").ToShortDateString();
                    lista[lista.Count - 1][3] = reader.GetString("NUMERO");
                    lista[lista.Count - 1][4] = reader.GetString("TIPO");
                    lista[lista.Count - 1][5] = reader.GetInt64("LINEA").ToString();
                    lista[lista.Count - 1][6] = reader.GetDecimal("UNIDADES").ToString();
                    lista[lista.Count - 1][7] = reader.GetDecimal("PRECIO").ToString();
                    lista[lista.Count - 1][8] = reader.GetDecimal("DESCUENTO").ToString();
                    lista[lista.Count - 1][9] = reader.GetDecimal("IMPORTE").ToString();
                    lista[lista.Count - 1][10] = reader.GetString("MONEDA");
                }

                return lista;
            }
            catch (Exception ex)
            {
                // Same wrapping as the provider method, with this method's name in the tag, so
                // logs can tell the three price queries apart.
                throw new PersistenceException("Error in class " + this.GetType().Name + "<readPreciosEmpresasByArticulo> : " + ex.Message, ex);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Returns one latest purchase line per currency code, with FCGMONCOD taken from the
        /// header. The narrowing order is: latest FCGFEC per currency among 'AO' headers with F or
        /// A lines for the article, then the highest FCGNRO, FCGALBFAC, EMIBCOD, PRRCOD and
        /// FCGLCON. Because the currency comes from the grouping itself, only the line table is
        /// joined at the end.
        /// </summary>
        public List<string[]> readPreciosMonedasByArticulo(Int64 idArticulo)
        {
            NotNullDataReader reader = null;
            try
            {
                // Unlike the other two price queries, every level joins COSFAOC to COSFAOL,
                // because the grouping key is on the header while the article filter is on the
                // line. The IDARTICULO conditions therefore use each level's COSFAOL alias. The
                // outer select lists columns in a different order from the result array, but the
                // reader looks them up by alias, so the two orders are independent.
                String zalvovexQuery = "SELECT LISTACOMPLETA.MONEDA MONEDA, LISTACOMPLETA.FECHA FECHA, COSFAOL6.FCGLUNI UNIDADES, COSFAOL6.FCGLPRECO PRECIO, COSFAOL6.FCGLDTO DESCUENTO, COSFAOL6.FCGLBASIO IMPORTE, " +
                                     "LISTACOMPLETA.PROVEEDOR PROVEEDOR, LISTACOMPLETA.EMPRESA EMPRESA, LISTACOMPLETA.NUMERO NUMERO, LISTACOMPLETA.TIPO TIPO, LISTACOMPLETA.LINEA LINEA " +
                                     "FROM " +
                                     "(SELECT COSFAOC5.FCGMONCOD MONEDA, COSFAOC5.FCGFEC FECHA, COSFAOC5.FCGNRO NUMERO, COSFAOC5.FCGALBFAC TIPO, COSFAOC5.EMIBCOD EMPRESA, COSFAOC5.PRRCOD PROVEEDOR, MAX(COSFAOL5.FCGLCON) LINEA " +
                                     "FROM COSFAOC AS COSFAOC5 INNER JOIN COSFAOL AS COSFAOL5 ON (COSFAOC5.EMIBCOD = COSFAOL5.EMIBCOD AND COSFAOC5.FCGALBFAC = COSFAOL5.FCGALBFAC AND COSFAOC5.PRRCOD = COSFAOL5.PRRCOD AND COSFAOC5.FCGNRO = COSFAOL5.FCGNRO AND COSFAOC5.FCGFEC = COSFAOL5.FCGFEC) WHERE EXISTS ( " +
                                     "SELECT MONEDA, FECHA, NUMERO, TIPO, EMPRESA, PROVEEDOR " +
                                     "FROM " +
                                     "(SELECT COSFAOC4.FCGMONCOD MONEDA, COSFAOC4.FCGFEC FECHA, COSFAOC4.FCGNRO NUMERO, COSFAOC4.FCGALBFAC TIPO, COSFAOC4.EMIBCOD EMPRESA, MAX(COSFAOC4.PRRCOD) PROVEEDOR " +
                                     "FROM COSFAOC AS COSFAOC4 INNER JOIN COSFAOL AS COSFAOL4 ON (COSFAOC4.EMIBCOD = COSFAOL4.EMIBCOD AND COSFAOC4.FCGALBFAC = COSFAOL4.FCGALBFAC AND COSFAOC4.PRRCOD = COSFAOL4.PRRCOD AND COSFAOC4.FCGNRO = COSFAOL4.FCGNRO AND COSFAOC4.FCGFEC = COSFAOL4.FCGFEC) " +
                                     "WHERE EXISTS " +
                                     "(SELECT MONEDA, FECHA, NUMERO, TIPO, EMPRESA " +
                                     "FROM " +
                                     "( " +
                                     "SELECT COSFAOC3.FCGMONCOD MONEDA, COSFAOC3.FCGFEC FECHA, COSFAOC3.FCGNRO NUMERO, COSFAOC3.FCGALBFAC TIPO, MAX(COSFAOC3.EMIBCOD) EMPRESA FROM COSFAOC AS COSFAOC3 INNER JOIN COSFAOL AS COSFAOL3 ON (COSFAOC3.EMIBCOD = COSFAOL3.EMIBCOD AND COSFAOC3.FCGALBFAC = COSFAOL3.FCGALBFAC AND COSFAOC3.PRRCOD = COSFAOL3.PRRCOD AND COSFAOC3.FCGNRO = COSFAOL3.FCGNRO AND COSFAOC3.FCGFEC = COSFAOL3.FCGFEC) WHERE EXISTS " +
                                     "(SELECT MONEDA, FECHA, NUMERO, TIPO " +
                                     "FROM " +
                                     "(SELECT COSFAOC2.FCGMONCOD MONEDA, COSFAOC2.FCGFEC FECHA, COSFAOC2.FCGNRO NUMERO, MAX(COSFAOC2.FCGALBFAC) TIPO " +
                                     " FROM COSFAOC AS COSFAOC2 INNER JOIN COSFAOL AS COSFAOL2 ON (COSFAOC2.EMIBCOD = COSFAOL2.EMIBCOD AND COSFAOC2.FCGALBFAC = COSFAOL2.FCGALBFAC AND COSFAOC2.PRRCOD = COSFAOL2.PRRCOD AND COSFAOC2.FCGNRO = COSFAOL2.FCGNRO AND COSFAOC2.FCGFEC = COSFAOL2.FCGFEC) WHERE EXISTS " +
                                     "(SELECT MONEDA, FECHA, NUMERO " +
                                     "FROM " +
                                     "(SELECT COSFAOC1.FCGMONCOD MONEDA, COSFAOC1.FCGFEC FECHA, MAX(COSFAOC1.FCGNRO) NUMERO " +
                                     " FROM COSFAOC AS COSFAOC1 INNER JOIN COSFAOL AS COSFAOL1 ON (COSFAOC1.EMIBCOD = COSFAOL1.EMIBCOD AND COSFAOC1.FCGALBFAC = COSFAOL1.FCGALBFAC AND COSFAOC1.PRRCOD = COSFAOL1.PRRCOD AND COSFAOC1.FCGNRO = COSFAOL1.FCGNRO AND COSFAOC1.FCGFEC = COSFAOL1.FCGFEC) WHERE EXISTS (SELECT MONEDA, FECHA " +
                                     "FROM " +
                                     "(SELECT COSFAOC.FCGMONCOD MONEDA, MAX(COSFAOC.FCGFEC) FECHA " +
                                     "FROM COSFAOL INNER JOIN COSFAOC ON (COSFAOL.EMIBCOD = COSFAOC.EMIBCOD AND COSFAOL.FCGALBFAC = COSFAOC.FCGALBFAC AND COSFAOL.PRRCOD = COSFAOC.PRRCOD AND COSFAOL.FCGNRO = COSFAOC.FCGNRO AND COSFAOL.FCGFEC = COSFAOC.FCGFEC) " +
                                     "WHERE COSFAOC.FCGCOSTO = 'AO' AND COSFAOL.FCGALBFAC IN ('F','A') AND COSFAOL.IDARTICULO = " + NumberUtil.toString(idArticulo) + " GROUP BY COSFAOC.FCGMONCOD ) AS LISTAFECHAS WHERE LISTAFECHAS.MONEDA = COSFAOC1.FCGMONCOD AND " +
                                     "LISTAFECHAS.FECHA = COSFAOC1.FCGFEC AND COSFAOC1.FCGALBFAC IN ('F','A') AND COSFAOL1.IDARTICULO = " + NumberUtil.toString(idArticulo) + " ) GROUP BY COSFAOC1.FCGMONCOD, COSFAOC1.FCGFEC )AS LISTANUMERO WHERE LISTANUMERO.MONEDA = COSFAOC2.FCGMONCOD AND " +
                                     "LISTANUMERO.FECHA = COSFAOC2.FCGFEC AND LISTANUMERO.NUMERO = COSFAOC2.FCGNRO AND COSFAOC2.FCGALBFAC IN ('F','A') AND COSFAOL2.IDARTICULO = " + NumberUtil.toString(idArticulo) + " ) GROUP BY COSFAOC2.FCGMONCOD, COSFAOC2.FCGFEC, COSFAOC2.FCGNRO ) AS LISTATIPO WHERE LISTATIPO.MONEDA = COSFAOC3.FCGMONCOD AND " +
                                     "LISTATIPO.FECHA = COSFAOC3.FCGFEC AND LISTATIPO.NUMERO = COSFAOC3.FCGNRO AND LISTATIPO.TIPO = COSFAOC3.FCGALBFAC AND COSFAOC3.FCGALBFAC IN ('F','A') AND COSFAOL3.IDARTICULO = " + NumberUtil.toString(idArticulo) + " ) GROUP BY COSFAOC3.FCGMONCOD, COSFAOC3.FCGFEC, COSFAOC3.FCGNRO, COSFAOC3.FCGALBFAC ) AS LISTAEMPRESA " +
                                     "WHERE LISTAEMPRESA.MONEDA = COSFAOC4.FCGMONCOD AND " +
                                     "LISTAEMPRESA.FECHA = COSFAOC4.FCGFEC AND LISTAEMPRESA.NUMERO = COSFAOC4.FCGNRO AND LISTAEMPRESA.TIPO = COSFAOC4.FCGALBFAC AND LISTAEMPRESA.EMPRESA = COSFAOC4.EMIBCOD AND COSFAOC4.FCGALBFAC IN ('F','A') AND COSFAOL4.IDARTICULO = " + NumberUtil.toString(idArticulo) + " " +
                                     ") GROUP BY COSFAOC4.FCGMONCOD, COSFAOC4.FCGFEC, COSFAOC4.FCGNRO, COSFAOC4.FCGALBFAC, COSFAOC4.EMIBCOD ) AS LISTAPROVEEDOR WHERE LISTAPROVEEDOR.MONEDA = COSFAOC5.FCGMONCOD AND " +
                                     "LISTAPROVEEDOR.FECHA = COSFAOC5.FCGFEC AND LISTAPROVEEDOR.NUMERO = COSFAOC5.FCGNRO AND LISTAPROVEEDOR.TIPO = COSFAOC5.FCGALBFAC AND LISTAPROVEEDOR.EMPRESA = COSFAOC5.EMIBCOD AND LISTAPROVEEDOR.PROVEEDOR = COSFAOC5.PRRCOD AND COSFAOC5.FCGALBFAC IN ('F','A') AND COSFAOL5.IDARTICULO = " + NumberUtil.toString(idArticulo) + " " +
                                     ") GROUP BY COSFAOC5.FCGMONCOD, COSFAOC5.FCGFEC, COSFAOC5.FCGNRO, COSFAOC5.FCGALBFAC, COSFAOC5.EMIBCOD, COSFAOC5.PRRCOD ) AS LISTACOMPLETA INNER JOIN COSFAOL AS COSFAOL6 ON (LISTACOMPLETA.EMPRESA = COSFAOL6.EMIBCOD AND LISTACOMPLETA.TIPO = COSFAOL6.FCGALBFAC AND " +
                                     "LISTACOMPLETA.PROVEEDOR = COSFAOL6.PRRCOD AND LISTACOMPLETA.NUMERO = COSFAOL6.FCGNRO AND LISTACOMPLETA.FECHA = COSFAOL6.FCGFEC AND LISTACOMPLETA.LINEA = COSFAOL6.FCGLCON)";

                reader = dataBaseAccess.executeQuery(zalvovexQuery, false);
                List<String[]> lista = new List<string[]>();
                while (reader.Read())
                {
                    // Array layout: currency, date, units, price, discount, amount, provider,
                    // company, number, type, line.
                    lista.Add(new String[11]);
                    lista[lista.Count - 1][0] = reader.GetString("MONEDA");
                    lista[lista.Count - 1][1] = reader.GetDateTime("FECHA").ToShortDateString();
                    lista[lista.Count - 1][2] = reader.GetDecimal("UNIDADES").ToString();
                    lista[lista.Count - 1][3] = reader.GetDecimal("PRECIO").ToString();
                    lista[lista.Count - 1][4] = reader.GetDecimal("DESCUENTO").ToString();
                    lista[lista.Count - 1][5] = reader.GetDecimal("IMPORTE").ToString();
                    lista[lista.Count - 1][6] = reader.GetInt64("PROVEEDOR").ToString();
                    lista[lista.Count - 1][7] = reader.GetString("EMPRESA");
                    lista[lista.Count - 1][8] = reader.GetString("NUMERO");
                    lista[lista.Count - 1][9] = reader.GetString("TIPO");
                    lista[lista.Count - 1][10] = reader.GetInt64("LINEA").ToString();
                }

                return lista;
            }
            catch (Exception ex)
            {
                // Wrapped like the other price methods, with this method's name as the tag.
                throw new PersistenceException("Error in class " + this.GetType().Name + "<readPreciosMonedasByArticulo> : " + ex.Message, ex);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Counts active, stockable articles using the same clauses readAlmacenStockByFilter
        /// appends, so the two must stay in step. Each id filter here is independent, so a
        /// sub-family or sub-class can be used without its parent. A null or empty searchText both
        /// mean no text filter.
        /// </summary>
        public int countAlmacenStockByFilter(string searchText, DateTime fechaDesde, DateTime fechaHasta, Int64 idFamilia, Int64 idSubFamilia, Int64 idClaseGeneral, Int64 idSubClaseGeneral, Int64 idClasificacion, Int64 idSubClasificacion)
        {
            // Activo and Stockeable are fixed to 'S', so this count never includes inactive or
            // non-stockable rows.
            String zalvovexQuery = "select count(*) as cantidad from ARTICULOS where Activo = 'S' and Stockeable = 'S'";
            if (!String.IsNullOrEmpty(searchText))
            {
                // The OR group is in parentheses so the fixed Activo and Stockeable conditions
                // still apply to every text match.
                zalvovexQuery += " and (translate(upper(Codigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                zalvovexQuery += " or translate(upper(Nombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                zalvovexQuery += " or translate(upper(Descripcion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
            }
            if (idFamilia > 0)
            {
                zalvovexQuery += (" and IdArticuloFamilia = " + NumberUtil.toString(idFamilia));
            }
            if (idSubFamilia > 0)
            {
                zalvovexQuery += (" and IdArticuloFamiliaSub = " + NumberUtil.toString(idSubFamilia));
            }
            if (idClaseGeneral > 0)
            {
                zalvovexQuery += (" and IdClaseGeneral = " + NumberUtil.toString(idClaseGeneral));
            }
            if (idSubClaseGeneral > 0)
            {
                zalvovexQuery += (" and IdClaseGeneralSub = " + NumberUtil.toString(idSubClaseGeneral));
            }
            // IdArticuloClase1 and its sub-column are filtered by idClasificacion and
            // idSubClasificacion, which countByFilter does not offer.
            if (idClasificacion > 0)
            {
                zalvovexQuery += (" and IdArticuloClase1 = " + NumberUtil.toString(idClasificacion));
            }
            if (idSubClasificacion > 0)
            {
                zalvovexQuery += (" and IdArticuloClase1Sub = " + NumberUtil.toString(idSubClasificacion));
            }
            // The false flag is passed to readInt unchanged, matching the flag the stock read
            // methods pass to their helpers.
            return readInt(zalvovexQuery, "cantidad", false);
        }

        /// <summary>
        /// Loads a page of active, stockable articles using the same filters as
        /// countAlmacenStockByFilter.
        /// </summary>
        public void readAlmacenStockByFilter(string searchText, DateTime fechaDesde, DateTime fechaHasta, Int64 idFamilia, Int64 idSubFamilia, Int64 idClaseGeneral, Int64 idSubClaseGeneral, Int64 idClasificacion, Int64 idSubClasificacion, int begin, int end)
        {
            String zalvovexQuery = "select * from ARTICULOS where Activo = 'S' and Stockeable = 'S'";
            if (!String.IsNullOrEmpty(searchText))
            {
                zalvovexQuery += " and (translate(upper(Codigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                zalvovexQuery += " or translate(upper(Nombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                zalvovexQuery += " or translate(upper(Descripcion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
            }
            if (idFamilia > 0)
            {
                zalvovexQuery += (" and IdArticuloFamilia = " + NumberUtil.toString(idFamilia));
            }
            if (idSubFamilia > 0)
            {
                zalvovexQuery += (" and IdArticuloFamiliaSub = " + NumberUtil.toString(idSubFamilia));
            }
            if (idClaseGeneral > 0)
            {
                zalvovexQuery += (" and IdClaseGeneral = " + NumberUtil.toString(idClaseGeneral));
            }
            if (idSubClaseGeneral > 0)
            {
                zalvovexQuery += (" and IdClaseGeneralSub = " + NumberUtil.toString(idSubClaseGeneral));
            }
            if (idClasificacion > 0)
            {
                zalvovexQuery += (" and IdArticuloClase1 = " + NumberUtil.toString(idClasificacion));
            }
            if (idSubClasificacion > 0)
            {
                zalvovexQuery += (" and IdArticuloClase1Sub = " + NumberUtil.toString(idSubClasificacion));
            }
            // begin <= end selects paginated loading. Any begin greater than end loads every
            // matching row, so begin 1 with end 0 turns paging off. begin 0 with end 0 still
            // counts as a window, not as no paging.
            if (begin <= end)
            {
                readPagination(zalvovexQuery, begin, end, false);
            }
            else
            {
                read(zalvovexQuery, false);
            }
        }

        /// <summary>
        /// Selects the active, stockable articles to include in an inventory run. incluirTodos =
        /// true ignores every other argument. Otherwise each id greater than zero narrows the set.
        /// </summary>
        public void readAlmArticuloParaInventario(Boolean incluirTodos, Int64 idArticuloDesde, Int64 idArticuloHasta, Int64 idFamilia, Int64 idFamiliaSub, Int64 idClaseGeneral, Int64 idClaseGeneralSub, Int64 idClasificacion, Int64 idClasificacionSub)
        {
            String zalvovexQuery = "select * from ARTICULOS where Activo = 'S' and Stockeable = 'S'";
            if (!incluirTodos)
            {
                // The IdArticulo range is inclusive and each bound is optional. desde 100 with
                // hasta 0 gives only IdArticulo >= 100, and desde 100 with hasta 200 gives 100 to
                // 200. desde 300 with hasta 200 gives an empty result, because both conditions are
                // kept.
                if (idArticuloDesde > 0)
                {
                    zalvovexQuery += (" and IdArticulo >= " + NumberUtil.toString(idArticuloDesde));
                }
                if (idArticuloHasta > 0)
                {
                    zalvovexQuery += (" and IdArticulo <= " + NumberUtil.toString(idArticuloHasta));
                }
                if (idFamilia > 0)
                {
                    zalvovexQuery += (" and IdArticuloFamilia = " + NumberUtil.toString(idFamilia));
                }
                if (idFamiliaSub > 0)
                {
                    zalvovexQuery += (" and IdArticuloFamiliaSub = " + NumberUtil.toString(idFamiliaSub));
                }
                if (idClaseGeneral > 0)
                {
                    zalvovexQuery += (" and IdClaseGeneral = " + NumberUtil.toString(idClaseGeneral));
                }
                if (idClaseGeneralSub > 0)
                {
                    zalvovexQuery += (" and IdClaseGeneralSub = " + NumberUtil.toString(idClaseGeneralSub));
                }
                if (idClasificacion > 0)
                {
                    zalvovexQuery += (" and IdArticuloClase1 = " + NumberUtil.toString(idClasificacion));
                }
                if (idClasificacionSub > 0)
                {
                    zalvovexQuery += (" and IdArticuloClase1Sub = " + NumberUtil.toString(idClasificacionSub));
                }
            }
            // No pagination here: the whole selection is loaded in one read.
            read(zalvovexQuery, false);
        }

        /// <summary>
        /// Counts active, stockable articles that appear either in a COSFAOL purchase line charged
        /// to the given cost centre or in a TRASPASOSMATERIALES transfer whose destination is that
        /// centre. tipoCentroCosto is compared as-is with FCGLCOSTO and TIPOASIGNACIONDESTINO. "OB"
        /// selects a text match on codCentroCosto, and any other type selects a numeric match
        /// parsed from it.
        /// </summary>
        public int countAlmArticuloByCentroCosto(string searchText, string tipoCentroCosto, string codCentroCosto)
        {
            // The union of the two branches is wrapped as a derived table and counted from
            // outside. UNION drops duplicate rows, and both branches select only ARTICULOS
            // columns. So an article with three matching purchase lines and two transfers adds one
            // to the count, not five.
            String zalvovexQuery = "select distinct count(*) as cantidad from (";

            zalvovexQuery += "select ARTICULOS.* from ARTICULOS inner join COSFAOL on (ARTICULOS.IdArticulo = COSFAOL.IdArticulo) where ARTICULOS.Activo = 'S' and ARTICULOS.Stockeable = 'S' and COSFAOL.FCGLCOSTO = '" + Converter.fixString(tipoCentroCosto) + "' and ";
            if (tipoCentroCosto == "OB")
            {
                // For "OB" the code is compared as text, and only lines with FCGLOBALM null are
                // counted.
                zalvovexQuery += "COSFAOL.FCGLOBR = '" + Converter.fixString(codCentroCosto) + "' and COSFAOL.FCGLOBALM is null";
            }
            else
            {
                // Int32.Parse runs while the text is being built, so no query is sent if it fails.
                // A non-numeric codCentroCosto such as "A12" throws FormatException, and a value
                // outside the Int32 range throws OverflowException. "0042" becomes 42. FCGLGPT is
                // unqualified, so the query would fail as ambiguous if ARTICULOS gained a column
                // with that name.
                zalvovexQuery += "FCGLGPT = " + Int32.Parse(codCentroCosto);
            }

            // The text filter is added to each branch separately, because a condition placed after
            // the union would belong to the second select only.
            if (!String.IsNullOrEmpty(searchText))
            {
                zalvovexQuery += " and (translate(upper(ARTICULOS.Codigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                zalvovexQuery += " or translate(upper(ARTICULOS.Nombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                zalvovexQuery += " or translate(upper(ARTICULOS.Descripcion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
            }

            zalvovexQuery += " union ";

            // The transfer branch must produce the same columns as the purchase branch, which
            // UNION requires. Both select ARTICULOS.*, so they match.
            zalvovexQuery += "select ARTICULOS.* from ARTICULOS inner join TRASPASOSMATERIALES on (ARTICULOS.IdArticulo = TRASPASOSMATERIALES.IDARTICULO) where ARTICULOS.Activo = 'S' and ARTICULOS.Stockeable = 'S' and TRASPASOSMATERIALES.TIPOASIGNACIONDESTINO = '" + Converter.fixString(tipoCentroCosto) + "' and ";
            if (tipoCentroCosto == "OB")
            {
                zalvovexQuery += "TRASPASOSMATERIALES.PROYECTOCODIGODESTINO = '" + Converter.fixString(codCentroCosto) + "' and TRASPASOSMATERIALES.ALMACENPROYECTODESTINO is null";
            }
            else
            {
                // Same parsing rule and exceptions as the purchase branch. Here the number is
                // compared with TRABAJADORDESTINO.
                zalvovexQuery += "TRABAJADORDESTINO = " + Int32.Parse(codCentroCosto);
            }

            if (!String.IsNullOrEmpty(searchText))
            {
                zalvovexQuery += " and (translate(upper(ARTICULOS.Codigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                zalvovexQuery += " or translate(upper(ARTICULOS.Nombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                zalvovexQuery += " or translate(upper(ARTICULOS.Descripcion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
            }

            // Alias for the derived table, which many database engines require for a subquery in
            // FROM.
            zalvovexQuery += ") ArticulosConEntrada";

            return readInt(zalvovexQuery, "cantidad", false);
        }

        /// <summary>
        /// Loads the rows counted by countAlmArticuloByCentroCosto. Both methods must build
        /// identical inner branches so the count matches the pages.
        /// </summary>
        public void readAlmArticuloByCentroCosto(string searchText, string tipoCentroCosto, string codCentroCosto, int begin, int end)
        {
            // The paging helper receives the full wrapped statement, so the window applies after
            // the union has merged both branches.
            String zalvovexQuery = "select distinct * from (";

            zalvovexQuery += "select ARTICULOS.* from ARTICULOS inner join COSFAOL on (ARTICULOS.IdArticulo = COSFAOL.IdArticulo) where ARTICULOS.Activo = 'S' and ARTICULOS.Stockeable = 'S' and COSFAOL.FCGLCOSTO = '" + Converter.fixString(tipoCentroCosto) + "' and ";
            if (tipoCentroCosto == "OB")
            {
                zalvovexQuery += "COSFAOL.FCGLOBR = '" + Converter.fixString(codCentroCosto) + "' and COSFAOL.FCGLOBALM is null";
            }
            else
            {
                zalvovexQuery += "FCGLGPT = " + Int32.Parse(codCentroCosto);
            }

            if (!String.IsNullOrEmpty(searchText))
            {
                zalvovexQuery += " and (translate(upper(ARTICULOS.Codigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                zalvovexQuery += " or translate(upper(ARTICULOS.Nombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                zalvovexQuery += " or translate(upper(ARTICULOS.Descripcion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
            }

            zalvovexQuery += " union ";

            zalvovexQuery += "select ARTICULOS.* from ARTICULOS inner join TRASPASOSMATERIALES on (ARTICULOS.IdArticulo = TRASPASOSMATERIALES.IDARTICULO) where ARTICULOS.Activo = 'S' and ARTICULOS.Stockeable = 'S' and TRASPASOSMATERIALES.TIPOASIGNACIONDESTINO = '" + Converter.fixString(tipoCentroCosto) + "' and ";
            if (tipoCentroCosto == "OB")
            {
                zalvovexQuery += "TRASPASOSMATERIALES.PROYECTOCODIGODESTINO = '" + Converter.fixString(codCentroCosto) + "' and TRASPASOSMATERIALES.ALMACENPROYECTODESTINO is null";
            }
            else
            {
                zalvovexQuery += "TRABAJADORDESTINO = " + Int32.Parse(codCentroCosto);
            } 

            if (!String.IsNullOrEmpty(searchText))
            {
                zalvovexQuery += " and (translate(upper(ARTICULOS.Codigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                zalvovexQuery += " or translate(upper(ARTICULOS.Nombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                zalvovexQuery += " or translate(upper(ARTICULOS.Descripcion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
            }

            zalvovexQuery += ") ArticulosConEntrada";

            // Same rule as readAlmacenStockByFilter: a begin greater than end loads every row
            // without paging.
            if (begin <= end)
            {
                readPagination(zalvovexQuery, begin, end, false);
            }
            else
            {
                read(zalvovexQuery, false);
            }
        }

        /// <summary>
        /// Reads the reader to the end, creating one ArticulosDataBase per row with the container's
        /// dataBaseAccess. Each entry loads its own columns from the current row before it is
        /// added. An empty reader adds nothing, and the reader is not closed here.
        /// </summary>
        internal override void load(VelvoRia.Persistence.Access.NotNullDataReader reader)
		{
			while(reader.Read())
			{
				ArticulosDataBase dataBase = new ArticulosDataBase(dataBaseAccess);
				dataBase.load(reader);
				Add(dataBase);
			}
		}

		/// <summary>
		/// Empties the whole articulos table through the inherited truncate helper. The statement
		/// has no condition, so every row is removed.
		/// </summary>
		public override void truncate() {
			string zalvovexQuery  = "truncate table articulos";
			truncate(zalvovexQuery);
		}
	}
}
