/*
 * Builds SELECT statements over the acopnece table from filter arguments and hands them to the
 * inherited read or readPagination methods; load then turns each result row into an
 * AcopNeceDataBase element added to this container. Most queries pick a level by which code
 * columns are blank: no chapter and no decomposition code means the obra level, a chapter only
 * means chapter level, and both set means decomposition level. The two existsAcopeNece overloads
 * instead run a COUNT(*) straight through dataBaseAccess and close their own reader. Every text
 * argument passes through Converter.fixString before it is placed inside quotes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NGenerics.DataStructures.General;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra
{
    /// <summary>
    /// CLASE AcopNecePersistencia que se encarga de ejecutar clausulas SQL 
    /// conecta la capa DataBaseAccess con la capa de objetos de negocio.
    /// </summary>

    public class AcopNeceDataBaseContainer : GenericDataBaseContainer
    {
        /// <summary>
        /// SE CREA UN NUEVO AcopNeceContainerDatabase. CLASE ANÓNIMA PARA EJECUCIÓN DE SENTENCIAS SELECT
        /// <param name="dataBaseAccess">
        /// Primitiva Access a nivel de datos para consultas sobre base de datos
        /// </param>
        /// </summary>
        public AcopNeceDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }
         
        /// <summary>
        /// OBTENCIÓN DE CLAUSULA SELECT SOBRE TABLA ACOPNECE Y LLAMADA A LA FUNCIÓN read(string sql)
        /// </summary>

        public override void read()
        {
            string sql;

            // No filter, so every acopnece row is requested.
            sql = "select * from acopnece";
            this.read(sql);
        }


        /// <summary>
        /// searchText must not be null, since its Length is read; an empty string skips the WHERE
        /// clause. rows of zero or less leaves the row count unlimited.
        /// </summary>
        public void readByDesc(string searchText, int rows)
        {
            string sql;

            sql = "select * from acopnece";
            if (searchText.Length > 0)
            {
                // Each of the six code columns is compared case- and accent-insensitively: both
                // sides are upper-cased and accented capitals are mapped to plain ones, so a
                // search for "camión" becomes "%CAMION%" and matches a stored "Camion". A row
                // matches if any one column contains the text.
                sql += " where translate(upper(ObrCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + 
                    Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(AnCapCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + 
                    Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(AnDesCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + 
                    Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(AnTipUni),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + 
                    Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(AnEmpCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + 
                    Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(AnArtCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + 
                    Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }

            if (rows > 0)
            {
                // Limiting is applied after the WHERE clause is complete, so the top-rows wrapper
                // sees the whole filtered query.
                sql = DBFormatter.selectTopRows(sql, rows);
            }
            this.read(sql);
        }
        /// <summary>
        /// Obra-level rows only. An sTipo of "0" means no unit-type filter; any other value
        /// restricts AnTipUni to it.
        /// </summary>
        public void readAcopNeceObra(string sObra, string sTipo)
        {
            string sqlSentencia = "select * from acopnece";
            sqlSentencia = sqlSentencia + " WHERE ObrCod='" + Converter.fixString(sObra) + "'";
            //Nivel 0
            sqlSentencia += " AND (ANCAPCOD = ' ' OR ANCAPCOD IS NULL) ";
            // A blank code may be stored as a single space or as NULL, so both forms are accepted
            // here and in the other level filters.
            sqlSentencia += " AND (ANDESCOD = ' ' OR ANDESCOD IS NULL) ";
            sqlSentencia += (sTipo != "0") ? " AND  AnTipUni = '" + Converter.fixString(sTipo) + "'" : "";
            // Sorting by unit code then type keeps the rows of one unit together.
            sqlSentencia += " ORDER BY AnUniCod,AnTipUni";
            this.read(sqlSentencia);
        }
        /// <summary>
        /// Chapter-level rows: the chapter code must be present and not a single space, while the
        /// decomposition code is blank or NULL.
        /// </summary>
        public void readAcopNeceObraCapitulo(string sObra, string sTipo)
        {
            string sqlSentencia = @"SELECT *
                           FROM acopnece
                           WHERE  obrcod = '" + Converter.fixString(sObra) + @"' AND
                                  (AnCapCod != NULL OR AnCapCod != ' ') AND 
                                  (AnDesCod IS NULL OR AnDesCod = ' ')";
            sqlSentencia += (sTipo != "0") ? " AND  AnTipUni = '" + Converter.fixString(sTipo) + "'" : "";
            // Chapter comes first in the ordering, so rows are grouped by chapter before unit.
            sqlSentencia += " ORDER BY AnCapCod,AnUniCod,AnTipUni";
            this.read(sqlSentencia);
        }
        /// <summary>
        /// Decomposition-level rows: both the chapter and decomposition codes are present and not a
        /// single space. sTipo "0" again disables the type filter.
        /// </summary>
        public void readAcopNeceObraCapituloDescompuesto(string sObra, string sTipo)
        {
            string sqlSentencia = @"SELECT *
                           FROM acopnece
                           WHERE  obrcod = '" + Converter.fixString(sObra) + @"' AND
                                  (AnCapCod != NULL OR AnCapCod != ' ') AND 
                                  (AnDesCod != NULL OR AnDesCod != ' ')";
            sqlSentencia += (sTipo != "0") ? " AND  AnTipUni = '" + Converter.fixString(sTipo) + "'" : "";
            sqlSentencia += " ORDER BY AnCapCod,AnDesCod,AnUniCod,AnTipUni";
            this.read(sqlSentencia);
        }
        /// <summary>
        /// SE AÑADE A LA COLECCIÓN TODOS LOS OBJETOS ENCONTRADOS EN LA CONSULTA ESPECIFICADA. 
        /// Y POR CADA OBJETO ENCONTRADO SE AÑADE A LA COLECCIÓN GENÉRICA
        /// </summary>
        /// <param name="reader">
        /// reader NotNullDataReader
        /// </param>
        internal override void load(NotNullDataReader reader)
        {
            // Each Read moves the reader to the next row, and the new element's load reads from
            // that current row. An empty result leaves the container unchanged.
            while (reader.Read())
            {
                // Every element gets the same dataBaseAccess as the container, so it can later
                // issue its own statements.
                AcopNeceDataBase acopNece = new AcopNeceDataBase(dataBaseAccess);

                acopNece.load(reader);
                this.Add(acopNece);
            }
        }

        /// <summary>
        /// OBTENCIÓN DE CLAUSULA TRUNCATE SOBRE TABLA ACOPNECE Y LLAMADA A LA FUNCIÓN truncate(sql)
        /// </summary>

        public override void truncate()
        {
            string sql;

            // Removes all rows of the table, not just those loaded into this container.
            sql = "truncate table acopnece";
            this.truncate(sql);
        }


        /// <summary>
        /// The level is chosen from which codes are empty: both empty gives obra level; a chapter
        /// only gives that chapter's rows with blank decomposition; both given adds decomposition
        /// and contract. A decomposition without a chapter matches no branch, so only the obra
        /// filter applies. sCapitulo and sDescompuesto must not be null, because Equals is called
        /// on them.
        /// </summary>
        public void readAcopNeceSearch(string sObra, string sTPreCod, string sCapitulo, string sDescompuesto, int iContrato)
        {
            string sql = "SELECT * FROM acopnece " +
                          "WHERE  obrcod = '" + Converter.fixString(sObra) + "'";

            if (sCapitulo.Equals(string.Empty) &&
                sDescompuesto.Equals(string.Empty))
            {
                sql += " AND (ANCAPCOD is NULL OR ANCAPCOD = ' ') AND (ANDESCOD is NULL OR ANDESCOD = ' ')";
            }
            else if (!(sCapitulo.Equals(string.Empty)) && 
                      sDescompuesto.Equals(string.Empty))
            {
                sql += " AND ANCAPCOD  = '" + Converter.fixString(sCapitulo) + "' AND (ANDESCOD is NULL OR ANDESCOD = ' ')";
            }
            else if (!(sCapitulo.Equals(string.Empty)) && 
                      !(sDescompuesto.Equals(string.Empty)))
            {
                // The contract number is emitted as a bare numeric literal through
                // NumberUtil.toString, without quotes.
                sql += " AND ANCAPCOD = '" + Converter.fixString(sCapitulo) + "' AND ANDESCOD = '" + Converter.fixString(sDescompuesto) + "' AND ANDESCON = " + NumberUtil.toString(iContrato);
            }                        
            read(sql);
        }

        /// <summary>
        /// Looks up the obra-level row for one unit and type. A contract of 0 and a NULL contract
        /// both count as no contract.
        /// </summary>
        public void readByDesc(string sObra, string sUnitario, string sTipo)
        {
            string sqlSentencia = "select * from acopnece";
            sqlSentencia = sqlSentencia + " WHERE ObrCod='" + Converter.fixString(sObra) + "'";
            sqlSentencia = sqlSentencia + " AND AnUniCod='" + Converter.fixString(sUnitario) + "'";
            sqlSentencia = sqlSentencia + " AND AnTipUni='" + Converter.fixString(sTipo) + "'";
            sqlSentencia += " AND (ANCAPCOD = ' ' OR ANCAPCOD IS NULL) ";
            sqlSentencia += " AND (ANDESCOD = ' ' OR ANDESCOD IS NULL) ";
            sqlSentencia += " AND (ANDESCON = 0 OR ANDESCON IS NULL)";
            read(sqlSentencia);
        }

        ///<summary>
        /// Devuelve verdadero o falso dependiendo de la existencia o no de acopNece.
        /// </summary>
        public bool existsAcopeNece(string sCodigoObra, string sCodigoCapitulo, string sTPreCod, 
                                    string sCodigoDescompuesto, long iCodigoContrato, string sCodigoUnitario)
        {
            // reader starts as null so the result can be built and returned after the query.
            NotNullDataReader reader = null;
            bool lExistsAcopeNece = false;
            
            string query = 
                "SELECT " +
                "COUNT(*) " +
                "FROM " +
                "AcopNece " +
                "INNER JOIN ParUnit ON AcopNece.ObrCod = ParUnit.ObrCod AND AcopNece.ANUniCod = ParUnit.ParUniCod  " +
                "WHERE " +
                "ParUnit.TPreCod = '" + Converter.fixString(sTPreCod) + "' " +
                "AND AcopNece.ObrCod = '" + Converter.fixString(sCodigoObra) + "' " +
                "AND AcopNece.ANCapCod = '" + Converter.fixString(sCodigoCapitulo) + "' " +
                "AND AcopNece.ANDesCod = '" + Converter.fixString(sCodigoDescompuesto) + "' " +
                "AND AcopNece.ANDesCon = "  + NumberUtil.toString(iCodigoContrato) + " " +
                "AND AcopNece.ANUniCod = '" + Converter.fixString(sCodigoUnitario) + "'";
            reader = dataBaseAccess.executeQuery(query);
            try
            {
                // COUNT(*) always returns one row; the Read check guards the GetInt32 call, and
                // any count above zero means the record exists.
                if (reader.Read() && reader.GetInt32(0) > 0)
                {
                    lExistsAcopeNece = true;
                }
            }
            finally
            {
                // Runs even if GetInt32 throws, so the reader is closed on every path after
                // executeQuery succeeds.
                reader.Close();
            }
           
            return lExistsAcopeNece;
        }

        ///<summary>
        /// Devuelve verdadero o falso dependiendo de la existencia o no de acopNece.
        /// </summary>
        public bool existsAcopeNece(string sCodigoUnitario)
        {
            // Unlike the overload above, this one checks the unit code across all obras, with no
            // join or other filter.
            NotNullDataReader reader = null;
            bool lExistsAcopeNece = false;

            string query =
                "SELECT " +
                "COUNT(*) " +
                "FROM " +                
                "AcopNece " +                
                "WHERE " +                
                "ANUniCod = '" + Converter.fixString(sCodigoUnitario) + "'";
            reader = dataBaseAccess.executeQuery(query);
            try
            {
                if (reader.Read() && reader.GetInt32(0) > 0)
                {
                    lExistsAcopeNece = true;
                }
            }
            finally
            {
                reader.Close();
            }

            return lExistsAcopeNece;
        }

        public void readAcopNeceSearchPagination(string sObra, string sTPreCod, string sCapitulo, string sDescompuesto, int iContrato
                                                 , string searchText, int begin, int end)
        {
            // The first UNION branch covers non-'PAR' rows and takes their description and type
            // from PARUNIT. Both branches keep only obras whose OBRAPRES row has OBRTPRECOS = 'S',
            // and the budget type must match between OBRAPRES and the joined table.
            string sql = "SELECT * FROM ("
                    + "   SELECT "
                    + "          DISTINCT "
                    + "          ACOPNECE.*, "
                    + "          PARUNIT.PARUNIDES DESCRIPCION, "
                    + "          PARUNIT.PARUNITIP TIPO "
                    + "   FROM "
                    + "          ACOPNECE "
                    + "          INNER JOIN OBRAPRES "
                    + "                  ON "
                    + "                  (ACOPNECE.OBRCOD = OBRAPRES.OBRCOD) "
                    + "          INNER JOIN PARUNIT  "
                    + "                  ON "
                    + "                  (ACOPNECE.OBRCOD = PARUNIT.OBRCOD AND "
                    + " OBRAPRES.TPRECOD = PARUNIT.TPRECOD AND "
                    + " ACOPNECE.ANUNICOD = PARUNIT.PARUNICOD) "                    
                    + "   WHERE"
					+ "          OBRAPRES.OBRTPRECOS = 'S' AND"
                    + " ACOPNECE.ANTIPUNI <> 'PAR' AND"
                    + "          ACOPNECE.OBRCOD = '" + Converter.fixString(sObra) + "'";
            // The chapter and decomposition filters are applied the same way in both branches; a
            // change to one branch's filter must be made to the other as well, or the two halves
            // will return different levels.
            if (sCapitulo.Equals(string.Empty))
            {
                sql += " AND (ANCAPCOD = ' ' OR ANCAPCOD IS NULL) ";
            }
            else
            {
                sql += " AND ANCAPCOD  = '" + Converter.fixString(sCapitulo) + "'";
            }

            if (sDescompuesto.Equals(string.Empty))
            {
                sql += " AND (ANDESCOD = ' ' OR ANDESCOD IS NULL) ";
            }
            else
            {
                sql += " AND ANDESCOD  = '" + Converter.fixString(sDescompuesto) + "'";
            }
            // The second branch covers 'PAR' rows, whose description comes from PARDESCO and whose
            // type is the literal 'PAR'. Because one branch requires ANTIPUNI <> 'PAR' and the
            // other = 'PAR', the branches never share a row, so UNION ALL adds no duplicates.
            sql+= " UNION ALL "
                    + "SELECT "
                    + "          DISTINCT "
                    + "          ACOPNECE.*, "
                    + "          PARDESCO.PARDESDES DESCRIPCION, "
                    + "          'PAR' TIPO "
                    + "FROM "
                    + "          ACOPNECE "
                    + "          INNER JOIN OBRAPRES "
                    + "                  ON "
                    + "                  (ACOPNECE.OBRCOD = OBRAPRES.OBRCOD) "
                    + "          INNER JOIN PARDESCO "
                    + "                  ON "
                    + "                  (ACOPNECE.OBRCOD = PARDESCO.OBRCOD AND "
                    + "  OBRAPRES.TPRECOD = PARDESCO.TPRECOD AND "
                    + "  ACOPNECE.ANUNICOD = PARDESCO.PARDESCOD) "
                    + "WHERE"
					+ "          OBRAPRES.OBRTPRECOS = 'S' AND "
                    + "ACOPNECE.ANTIPUNI ='PAR' AND  "
                    + "          ACOPNECE.OBRCOD = '" + Converter.fixString(sObra) + "'";
            if (sCapitulo.Equals(string.Empty))
            {
                sql += " AND (ANCAPCOD = ' ' OR ANCAPCOD IS NULL) ";
            }
            else
            {
                sql += " AND ANCAPCOD  = '" + Converter.fixString(sCapitulo) + "'";
            }

            if (sDescompuesto.Equals(string.Empty))
            {
                sql += " AND (ANDESCOD = ' ' OR ANDESCOD IS NULL) ";
            }
            else
            {
                sql += " AND ANDESCOD  = '" + Converter.fixString(sDescompuesto) + "'";
            }

            // Wrapping the union as a derived table named ACOPNECE lets the search below use the
            // computed DESCRIPCION column alongside the real ones.
            sql +=  ") AS ACOPNECE ";
                // An empty searchText gives the pattern '%%', which keeps any row whose unit code,
                // description or type is not NULL. There is no length check here, unlike
                // readByDesc.
                sql = sql + " WHERE (translate(upper(ACOPNECE.ANUNICOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + "    or translate(upper(ACOPNECE.DESCRIPCION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + "    or translate(upper(ACOPNECE.ANTIPUNI),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";            
            
            sql = sql + " ORDER BY ";                        
			sql = sql + " ACOPNECE.ANUNICOD";            
            // Paging with begin and end runs over the ordered result, so the ORDER BY on ANUNICOD
            // is what keeps the pages stable.
            readPagination(sql, begin, end, false);
        
        }

        /// <summary>
        /// Returns the chapter-level rows of one unit within an obra, meaning a chapter code is set
        /// and the decomposition code is blank.
        /// </summary>
        public void getNivelCapitulos(string sObra, string sUnitario)
        {
            string sqlSentencia = "select * from acopnece";
            sqlSentencia = sqlSentencia + " WHERE ObrCod='" + Converter.fixString(sObra) + "'";
            sqlSentencia = sqlSentencia + " AND ANUNICOD='" + Converter.fixString(sUnitario) + "'";
            sqlSentencia += " AND ((ANCAPCOD IS NOT NULL) AND (ANCAPCOD <> ' '))  ";
            sqlSentencia += " AND ((ANDESCOD IS NULL) OR (ANDESCOD = ' '));              ";
            read(sqlSentencia);
        }
        /// <summary>
        /// Returns the decomposition-level rows of one unit inside one chapter; only a non-blank
        /// decomposition code is required.
        /// </summary>
        public void getNivelUnidadDeObra(string sObra, string sUnitario, string sCapitulo)
        {
            string sqlSentencia = "select * from acopnece";
            sqlSentencia = sqlSentencia + " WHERE ObrCod='" + Converter.fixString(sObra) + "'";
            sqlSentencia = sqlSentencia + " AND ANUNICOD='" + Converter.fixString(sUnitario) + "'";
            sqlSentencia = sqlSentencia + " AND ANCAPCOD='" + Converter.fixString(sCapitulo) + "'";
            
            sqlSentencia += " AND ((ANDESCOD IS NOT NULL) AND (ANDESCOD <> ' ')) ";
            read(sqlSentencia);
        }

        public void getRecursosUnidadDeObra(string sObra, string sCapitulo, string sDescompuesto,int iContrato)
        {
            // Exact match on obra, chapter, decomposition and contract, with no level or
            // blank-code handling.
            string sqlSentencia = "SELECT * FROM ACOPNECE WHERE OBRCOD = '" + Converter.fixString(sObra) + "' AND ANCAPCOD = '" + Converter.fixString(sCapitulo) + "' AND ANDESCOD = '" + Converter.fixString(sDescompuesto) + "' AND ANDESCON = " + NumberUtil.toString(iContrato);
            read(sqlSentencia);
        }

        
    }
}
