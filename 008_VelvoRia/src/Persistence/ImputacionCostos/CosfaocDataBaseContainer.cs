/*
 * Builds SQL text for the COSFAOC table from filter arguments and hands it to the inherited read,
 * readPagination, readInt or truncate calls. The load override turns each returned row into a
 * CosfaocDataBase added to this container. Most query methods start from a fixed condition and
 * append an AND clause only for an argument that is non-empty, positive, or later than
 * DateUtil.NullValueGenexus, so default arguments widen the result instead of narrowing it. Single
 * values go through Converter.fixString inside quotes, comma-separated lists go through toInList,
 * and paged methods read the whole result when begin and end are both -1.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.ImputacionCostos
{

    /// <summary>
    /// Each query method only composes a statement and picks a base read call; the rows themselves
    /// reach this container through the load override below.
    /// </summary>
    public class CosfaocDataBaseContainer : GenericDataBaseContainer
    {
        /// <summary>
        /// The access object given here is the one load passes to every CosfaocDataBase it creates.
        /// </summary>
        public CosfaocDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }

        // =============================================================

        public override void read()
        {
            String sSelectString;
            // Unfiltered select with no ORDER BY, so rows arrive in whatever order the database
            // returns them.
            sSelectString = "select * from cosfaoc";
            read(sSelectString);
        }

        // =============================================================

        internal int countByFilter(String codEmpresa, String codProveedor, String nroFactura, DateTime fechaDesde, DateTime fechaHasta, String codMoneda, 
            String tipoDocumento)
        {
            String sSelectString;
            // The document type is always fixed and FCGCOSTO is restricted to 'AO' or 'O'; every
            // other clause below is optional. The alias total must match the column name passed to
            // readInt at the end.
            sSelectString = "select count(*) as total from COSFAOC where FCGALBFAC = '" + Converter.fixString(tipoDocumento) + "' and FCGCOSTO in ('AO', 'O')";
            // Equals is called on the argument itself, so codEmpresa, codProveedor and nroFactura
            // must not be null, while codMoneda is tested with IsNullOrEmpty and may be null.
            if (!codEmpresa.Equals(String.Empty))
            {
                sSelectString = sSelectString + " and EMIBCOD = '" + Converter.fixString(codEmpresa) + "' ";
            }
            if (!codProveedor.Equals(String.Empty))
            {
                sSelectString = sSelectString + " and PRRCOD = '" + Converter.fixString(codProveedor) + "' ";
            }
            if (!nroFactura.Equals(String.Empty))
            {
                // The percent signs on both sides match the text anywhere in FCGNRO, so "12" finds
                // 0012, 1203 and A-12-B.
                sSelectString = sSelectString + " and FCGNRO like '%" + Converter.fixString(nroFactura) + "%' ";
            }
            if (!String.IsNullOrEmpty(codMoneda))
            {
                sSelectString = sSelectString + " and FCGMONCOD = '" + Converter.fixString(codMoneda) + "' ";
            }
            // A date not later than DateUtil.NullValueGenexus counts as unset and adds no bound;
            // both bounds are inclusive, so equal dates keep only rows whose FCGFEC equals that
            // value.
            if (fechaDesde > DateUtil.NullValueGenexus )
            {
                sSelectString = sSelectString + " and FCGFEC >= " + DateUtil.getCompleteDateRepresentation(fechaDesde);
            }
            if (fechaHasta > DateUtil.NullValueGenexus )
            {
                sSelectString = sSelectString + " and FCGFEC <= " + DateUtil.getCompleteDateRepresentation(fechaHasta);
            }

            return readInt(sSelectString, "total");
        }

        // =============================================================

        internal void readCabByFilterPagination(String codEmpresa, String codProveedor, String nroFactura, DateTime fechaDesde, DateTime fechaHasta, String codMoneda,
            String codUsuario, String tipoDocumento, int begin, int end)
        {
            String sSelectString;
            // Starts from the document type alone; the optional clauses follow the same emptiness
            // and date rules as countByFilter.
            sSelectString = "select * from COSFAOC where FCGAlbFac = '" + Converter.fixString(tipoDocumento) + "'";
            if (!codEmpresa.Equals(String.Empty))
            {
                sSelectString = sSelectString + " AND EMIBCOD = '" + Converter.fixString(codEmpresa) + "' ";
            }
            if (!codProveedor.Equals(String.Empty))
            {
                sSelectString = sSelectString + " AND PRRCOD = '" + Converter.fixString(codProveedor) + "' ";
            }
            if (!nroFactura.Equals(String.Empty))
            {
                sSelectString = sSelectString + " AND FCGNro LIKE '%" + Converter.fixString(nroFactura) + "%' ";
            }
            if (!String.IsNullOrEmpty(codMoneda))
            {
                sSelectString = sSelectString + " AND FCGMONCOD = '" + Converter.fixString(codMoneda) + "' ";
            }
            if (fechaDesde > DateUtil.NullValueGenexus)
            {
                sSelectString = sSelectString + " AND FCGFec >= " + DateUtil.getCompleteDateRepresentation(fechaDesde);
            }
            if (fechaHasta > DateUtil.NullValueGenexus)
            {
                sSelectString = sSelectString + " AND FCGFec <= " + DateUtil.getCompleteDateRepresentation(fechaHasta);
            }
            // The ORDER BY is part of the text given to readPagination, so begin and end count
            // positions in this newest-first ordering.
            sSelectString += " ORDER BY FCGFEC desc, PRRCOD, FCGNRO ";

            // Both -1 together mean no paging and the whole filtered set is read; any other pair,
            // including a single -1, goes to readPagination.
            if (begin == -1 && end == -1)
            {
                read(sSelectString, false);
            }
            else
            {
                readPagination(sSelectString, begin, end, false);
            }
        }

        // ================================================================

        public void readByDesc(String searchText, int rows)
        {
            String sSelectString = "select * from cosfaoc";
            // An empty searchText adds no WHERE, so every row is read, capped only by rows; a null
            // searchText throws on Length.
            if (searchText.Length > 0)
            {
                // Column and pattern are both upper-cased and then stripped of accented vowels, Ü
                // and Ñ, so "camion" becomes %CAMION% and matches a stored "Camión".
                sSelectString = sSelectString + " where translate(upper(EMIBCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                // These conditions are joined only by OR with nothing else in the WHERE, so a
                // match in any one of the sixteen columns selects the row.
                sSelectString = sSelectString + " or translate(upper(FCGALBFAC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSelectString = sSelectString + " or translate(upper(FCGNRO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSelectString = sSelectString + " or translate(upper(FCGCOSTO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSelectString = sSelectString + " or translate(upper(CFCGTIP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSelectString = sSelectString + " or translate(upper(FCGNIF),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSelectString = sSelectString + " or translate(upper(FCGNOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSelectString = sSelectString + " or translate(upper(FCGDIR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSelectString = sSelectString + " or translate(upper(FCGTIPIVA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSelectString = sSelectString + " or translate(upper(FCGFPAG),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSelectString = sSelectString + " or translate(upper(FCGNROD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSelectString = sSelectString + " or translate(upper(FCGRETS),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSelectString = sSelectString + " or translate(upper(FCGFPRET),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSelectString = sSelectString + " or translate(upper(RETECOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSelectString = sSelectString + " or translate(upper(FCGRETPROM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSelectString = sSelectString + " or translate(upper(FCGSERRET),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }

            // A positive rows value passes the finished text to DBFormatter.selectTopRows; zero or
            // a negative value means no limit.
            if (rows > 0)
            {
                sSelectString = DBFormatter.selectTopRows(sSelectString, rows);
            }

            read(sSelectString);
        }

        // ===============================================================
        
        public void readByFilterFacturasPagination(String empresa, String proveedores, String nroFactura, String tipoFactura, DateTime fechaDesde, DateTime fechaHasta, int rows, int begin, int end,
            String moneda, String codUsuActivo, bool tieneEmpresas, bool tieneObras)
        {

            // Only rows with FCGAlbFac 'F' are considered, whatever the other arguments are.
            String sSelectString = " select ";
                   sSelectString += "    * from COSFAOC where FCGAlbFac='F'";
			
            // Usuario con empresas
            if (tieneEmpresas)
            {
                // With tieneEmpresas set, only companies listed for codUsuActivo in USERSG1 pass;
                // otherwise no user-based company restriction is added.
                sSelectString = sSelectString + " AND EMIBCOD in (select  USEMPCOD from USERSG1 where USERCOD = '" + Converter.fixString(codUsuActivo) + "') ";
            }

            // Exclusión de facturas de obra que no están autorizadas para ese usuario
            if (tieneObras)
            {
                // NOT EXISTS drops any invoice header that has at least one COSFAOL line of cost
                // type 'OB' pointing at a work the user does not hold in USERSG4; header and lines
                // are matched on EMIBCOD, PRRCOD, FCGNRO and FCGFEC further down.
                sSelectString += " AND NOT EXISTS (";
                sSelectString += "    SELECT EMIBCOD,PRRCOD, FCGNRO, FCGFEC FROM (";
                sSelectString += "          SELECT DISTINCT  EMIBCOD, PRRCOD, FCGNRO, FCGFEC     FROM  COSFAOL WHERE (";
                sSelectString += "                  FCGALBFAC = 'F' AND FCGLCOSTO = 'OB' AND ";
                // First branch: FCGLOBR is non-null, is not a single blank, and is not among the
                // user's USOBRACOD values.
                sSelectString += "                          ((FCGLOBR IS NOT NULL AND FCGLOBR <> ' ') AND FCGLOBR NOT IN (";
                sSelectString = sSelectString + "                                             SELECT USOBRACOD FROM USERSG4 WHERE USERCOD = '" + Converter.fixString(codUsuActivo) + "')";
                sSelectString += "                                                                                     )";
                sSelectString += "                                                )";
                // The OR sits outside the first branch's parentheses, so a line qualifies through
                // either FCGLOBR or FCGLOBALM.
                sSelectString += "              OR ";
                sSelectString += "(";
                sSelectString += " FCGLCOSTO = 'OB' AND ";
                sSelectString += " FCGALBFAC = 'F' AND ";
                // Second branch: the same test on FCGLOBALM, so a null or blank FCGLOBALM never
                // triggers exclusion through this branch.
                sSelectString += "  ((FCGLOBALM IS NOT NULL AND FCGLOBALM <> ' ') AND ";
                sSelectString += "   FCGLOBALM NOT IN ";
                sSelectString += "      (";
                sSelectString += "         SELECT ";
                sSelectString += "     USOBRACOD ";
                sSelectString += "    FROM ";
                sSelectString += "      USERSG4 ";
                sSelectString += "      WHERE ";
                sSelectString = sSelectString + "          USERCOD = '" + Converter.fixString(codUsuActivo) + "' ";
                sSelectString += "   )";
                sSelectString += " ) ";
                sSelectString += "  AND ";
                sSelectString += "  COSFAOL.FCGALBFAC = 'F' ";
                // FILTROS             
                if (fechaDesde > DateUtil.NullValueGenexus)
                {
                    // These bounds sit inside the FCGLOBALM branch's parentheses, so they limit
                    // only that branch; the FCGLOBR branch matches lines of any date.
                    sSelectString = sSelectString + " AND COSFAOL.FCGFEC >= " + DateUtil.getCompleteDateRepresentation(fechaDesde);
                }
                if (fechaHasta > DateUtil.NullValueGenexus) 
                {
                    sSelectString = sSelectString + " AND COSFAOL.FCGFEC <= " + DateUtil.getCompleteDateRepresentation(fechaHasta);
                }
                sSelectString += " )";
                // The DISTINCT derived table is named EXCLUIR so the WHERE below can correlate it
                // with the outer COSFAOC row.
                sSelectString += " ) EXCLUIR ";
                sSelectString += " WHERE";
                sSelectString += "    EXCLUIR.EMIBCOD = COSFAOC.EMIBCOD AND ";
                sSelectString += "   EXCLUIR.PRRCOD = COSFAOC.PRRCOD AND ";
                sSelectString += "   EXCLUIR.FCGNRO = COSFAOC.FCGNRO AND ";
                sSelectString += "   EXCLUIR.FCGFEC = COSFAOC.FCGFEC ";
                sSelectString += ") AND ";
                // After NOT EXISTS closes, the invoice type and date bounds are repeated on
                // COSFAOC itself, qualified by table name.
                sSelectString += "COSFAOC.FCGALBFAC = 'F'  ";
                // FILTROS             
                if (fechaDesde > DateUtil.NullValueGenexus)
                {
                    sSelectString = sSelectString + " AND COSFAOC.FCGFEC >= " + DateUtil.getCompleteDateRepresentation(fechaDesde);
                }
                if (fechaHasta > DateUtil.NullValueGenexus)
                {
                    sSelectString = sSelectString + " AND COSFAOC.FCGFEC <= " + DateUtil.getCompleteDateRepresentation(fechaHasta);
                }
                            }

            // empresa and proveedores are comma-separated lists turned into IN lists by toInList;
            // for example "3, 7" becomes IN (3,7).
            if (!empresa.Equals(String.Empty))
            {
                sSelectString = sSelectString + " AND EMIBCOD in (" + toInList(empresa) + ") ";
            }
            if (!proveedores.Equals(String.Empty))
            {
                sSelectString = sSelectString + " AND PRRCod in (" + toInList(proveedores) + ") ";
            }
            if (!nroFactura.Equals(String.Empty))
            {
                sSelectString = sSelectString + " AND FCGNro LIKE '%" + Converter.fixString(nroFactura) + "%' ";
            }
            if (!tipoFactura.Equals(String.Empty))
            {
                // tipoFactura is an exact match on FCGCOSTO, unlike nroFactura, which matches
                // anywhere in FCGNro.
                sSelectString = sSelectString + " AND FCGCOSTO = '" + Converter.fixString(tipoFactura) + "' ";
            }
            if (!String.IsNullOrEmpty(moneda))
            {
                sSelectString = sSelectString + " AND FCGMONCOD = '" + Converter.fixString(moneda) + "' ";
            }
            if (fechaDesde > DateUtil.NullValueGenexus)
            {
                // These outer date bounds are added whether or not tieneObras is set, so they
                // apply in both cases.
                sSelectString = sSelectString + " AND FCGFec >= " + DateUtil.getCompleteDateRepresentation(fechaDesde);
            }
            if (fechaHasta > DateUtil.NullValueGenexus) 
            {
                sSelectString = sSelectString + " AND FCGFec <= " + DateUtil.getCompleteDateRepresentation(fechaHasta);
            }
            sSelectString += " ORDER BY FCGFEC desc, PRRCOD, FCGNRO ";


            // Same -1/-1 rule as readCabByFilterPagination: both -1 reads everything, otherwise
            // readPagination cuts the ordered result.
            if (begin == -1 && end == -1)
            {
                read(sSelectString, false);
            }
            else
            {
                readPagination(sSelectString, begin, end, false);
            }
        }
        
        // ===============================================================

        public void readByFilter(String empresas, String proveedores, String nroFactura, String tipoFactura, DateTime fechaDesde, DateTime fechaHasta, int rows)
        {
            // Same list and text filters as readByFilterFacturasPagination, without the user and
            // work exclusions and without paging.
            String sSelectString = "select * from cosfaoc where FCGAlbFac='F'";
			
            // empresas, proveedores, nroFactura and tipoFactura are tested with Equals, so none of
            // them may be null.
            if (!empresas.Equals(String.Empty))
            {
                sSelectString = sSelectString + " AND EMIBCOD in (" + toInList(empresas) + ") ";
            }
            if (!proveedores.Equals(String.Empty))
            {
                sSelectString = sSelectString + " AND PRRCod in (" + toInList(proveedores) + ") ";
            }
            if (!nroFactura.Equals(String.Empty))
            {
                sSelectString = sSelectString + " AND FCGNro LIKE '%" + Converter.fixString(nroFactura) + "%' ";
            }
            if (!tipoFactura.Equals(String.Empty))
            {
                sSelectString = sSelectString + " AND FCGCOSTO = '" + Converter.fixString(tipoFactura) + "' ";
            }
            // Both date bounds are always added with no NullValueGenexus check, so a default date
            // is written into the SQL as it stands and the caller must pass the range it wants.
            sSelectString = sSelectString + " AND FCGFec >= " + DateUtil.getCompleteDateRepresentation(fechaDesde);
            sSelectString = sSelectString + " AND FCGFec <= " + DateUtil.getCompleteDateRepresentation(fechaHasta);
            sSelectString += " ORDER BY FCGFEC desc, PRRCOD, FCGNRO ";

            if (rows > 0)
            {
                // selectTopRows receives text that already ends in the ORDER BY, so a positive
                // rows value keeps the newest invoices.
                sSelectString = DBFormatter.selectTopRows(sSelectString, rows);
            }

            read(sSelectString);
        }

        // -----------------------------------------------------------------

        public void readByFilter(int proveedor, bool tieneEmpresas, String usuario, DateTime fechaDesde, DateTime fechaHasta)
        {
            String sSelectString;
            sSelectString = "select * from COSFAOC where FCGALBFAC='F' ";
            // BETWEEN is inclusive at both ends, so this keeps fechaDesde <= FCGFEC <= fechaHasta;
            // the range is always applied here.
            sSelectString = sSelectString + " AND FCGFEC between " + DateUtil.getCompleteDateRepresentation(fechaDesde);
            sSelectString = sSelectString + " AND " + DateUtil.getCompleteDateRepresentation(fechaHasta);

            //usuario con empresas
            if (tieneEmpresas) {
                sSelectString = sSelectString + " AND EMIBCOD in (select  USEMPCOD from USERSG1 where USERCOD = '" + Converter.fixString(usuario) + "') ";
            }

            // A proveedor of zero or less means all suppliers; a positive one is written unquoted
            // through NumberUtil.toString.
            if (proveedor > 0)
            {
                sSelectString = sSelectString + " AND PRRCOD=" + NumberUtil.toString(proveedor);
            }
            // Ordering by currency first keeps rows of the same FCGMONCOD together, each group
            // sorted by date.
            sSelectString += " ORDER BY FCGMONCOD, FCGFEC ";
            read(sSelectString, false);
        }

        // ============================================================
        
        public void readByFilterInformeFacturas(String empresas, String proveedores,String monedas, DateTime fechaDesde, DateTime fechaHasta, int begin, int end)
        {
            String sSelectString = " select * from COSFAOC where FCGAlbFac='F'";
			
            //filtros
            if (fechaDesde > DateUtil.NullValueGenexus)
            {
                // The bounds here are written with DateUtil.getDateRepresentation, not the
                // getCompleteDateRepresentation used by the other methods of this class.
                sSelectString = sSelectString + " AND FCGFEC >= " + DateUtil.getDateRepresentation(fechaDesde);
            }
            if (fechaHasta > DateUtil.NullValueGenexus)
            {
                sSelectString = sSelectString + " AND FCGFEC <= " + DateUtil.getDateRepresentation(fechaHasta);
            }
            if (!empresas.Equals(string.Empty))
            {
                sSelectString = sSelectString + " AND EMIBCOD in (" + toInList(empresas) + ") ";
            }

            if (!proveedores.Equals(string.Empty))
            {
                sSelectString = sSelectString + " AND PRRCOD in (" + toInList(proveedores) + ") ";
            }

            if (!string.IsNullOrEmpty(monedas))
            {
                // monedas may be null or empty to mean any currency; "EUR,USD" and "'EUR','USD'"
                // both become two quoted items through toInList.
                sSelectString = sSelectString + " AND FCGMONCOD IN (" + toInList(monedas) + ") ";
            }

            sSelectString += " ORDER BY FCGFEC desc, EMIBCOD, FCGMONCOD ";

            if (begin == -1 && end == -1)
            {
                // Both -1 reads everything; these calls pass no false argument, unlike the other
                // paged methods of this class.
                read(sSelectString);
            }
            else
            {
                readPagination(sSelectString, begin, end);
            }
        }
        


        // ============================================================
        
        public void readFacturasDeCompraProveedor(int proveedor, String usuario)
        {
            String sSelectString;
            sSelectString = "SELECT * FROM COSFAOC ";

            if (!usuario.Equals(String.Empty))
            {
                // A non-empty usuario adds an inner join to USERSG1, keeping only invoices of
                // companies linked to that user; with the join, the star returns the columns of
                // both tables. A null usuario throws on Equals.
                sSelectString = sSelectString + " INNER JOIN USERSG1 ON COSFAOC.EMIBCOD = USERSG1.USEMPCOD AND USERSG1.USERCOD = '" + Converter.fixString(usuario) + "' ";
            }

            if (proveedor > 0)
            {
                // WHERE is added only for a positive proveedor; the column is table-qualified like
                // the ORDER BY below.
                sSelectString = sSelectString + " WHERE COSFAOC.PRRCOD=" + NumberUtil.toString(proveedor);
            }
            sSelectString += " ORDER BY COSFAOC.PRRCOD, COSFAOC.FCGFEC";
            read(sSelectString, false);


        }

        // =============================================================
        
        internal override void load(NotNullDataReader reader)
        {

            // Each reader row becomes a new CosfaocDataBase that shares this container's
            // dataBaseAccess and is filled from the current row before Add; an empty result adds
            // nothing.
            while (reader.Read())
            {
                CosfaocDataBase obj = new CosfaocDataBase(dataBaseAccess);
                obj.load(reader);
                Add(obj);
            }
        }

        // =============================================================

        private static String toInList(String list)
        {
            // Splits a comma-separated list into SQL IN items: quoted parts keep their text, and
            // other parts become numbers when they parse as decimals or quoted text otherwise. For
            // example, "5, 'O''Brien', 2.50, abc" yields 5, then O'Brien quoted after fixString,
            // then 2.50, then abc quoted after fixString.
            List<String> items = new List<String>();
            int i = 0;
            while (i < list.Length)
            {
                char c = list[i];
                // Commas and whitespace between items are skipped, so ",, 4" yields just 4, and a
                // list of only separators produces an empty string.
                if (c == ',' || Char.IsWhiteSpace(c))
                {
                    i++;
                    continue;
                }
                // A quoted item runs to the next single quote that is not doubled; an unclosed
                // quote takes the rest of the string as its value.
                if (c == '\'')
                {
                    StringBuilder value = new StringBuilder();
                    i++;
                    while (i < list.Length)
                    {
                        if (list[i] == '\'')
                        {
                            // A doubled quote inside a quoted item stands for one quote character,
                            // so 'O''Brien' gives the value O'Brien before fixString sees it.
                            if (i + 1 < list.Length && list[i + 1] == '\'')
                            {
                                value.Append('\'');
                                i += 2;
                                continue;
                            }
                            i++;
                            break;
                        }
                        value.Append(list[i]);
                        i++;
                    }
                    items.Add("'" + Converter.fixString(value.ToString()) + "'");
                }
                else
                {
                    // An unquoted item runs to the next comma only, so inner spaces are kept until
                    // Trim; "12 34" is one token that fails to parse and becomes quoted text.
                    int start = i;
                    while (i < list.Length && list[i] != ',')
                    {
                        i++;
                    }
                    String token = list.Substring(start, i - start).Trim();
                    decimal number;
                    // Only a leading sign and a decimal point are allowed, under the invariant
                    // culture: "-3" and "2.50" parse, "1e3" does not. Because the item ends at a
                    // comma, "1,000" gives two items, 1 and 0. Decimal keeps its scale, so 2.50 is
                    // written back as 2.50.
                    if (Decimal.TryParse(token, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number))
                    {
                        items.Add(number.ToString(CultureInfo.InvariantCulture));
                    }
                    else
                    {
                        items.Add("'" + Converter.fixString(token) + "'");
                    }
                }
            }
            // Items are joined with bare commas, ready to sit inside the IN parentheses the
            // callers add.
            return String.Join(",", items);
        }

        // =============================================================

        public override void truncate()
        {
            // Removes every row of cosfaoc through the base truncate call; it takes no filter.
            String sSelectString;
            sSelectString = "truncate table cosfaoc";
            truncate(sSelectString);
        }
    }
}
