/*
 * Builds SQL text against the COSFAOL line table and returns results in three shapes:
 * CosfaolDataBase items added to this container, ArrayLists of string arrays for the cost-centre
 * summaries, and a single decimal cost. Whole-row readers pass their SQL to the inherited read,
 * and the load override turns each row into an item. Summary readers open their own reader from
 * dataBaseAccess, and most close it in a finally block. Lines join their COSFAOC header on
 * EMIBCOD, FCGALBFAC, PRRCOD, FCGNRO and FCGFEC. Text arguments mostly pass through
 * Converter.fixString, and dates through DateUtil.getCompleteDateRepresentation, before being
 * concatenated into the query.
 */
using System;
using System.Collections;
using System.Data;

using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;


namespace VelvoRia.Persistence.ImputacionCostos
{
	#region Class CosfaolDataBaseContainer
	
    /// <summary>
	/// CosfaolDataBaseContainer
	/// </summary>
	public class CosfaolDataBaseContainer : GenericDataBaseContainer
	{
        /// <summary>
        /// Cost-type codes compared with the tipoCosto argument of readCostoFacturasCompra.
        /// TIPO_GASTOS is checked in both overloads and limits lines to chapter codes starting with
        /// '#'. TIPO_MATERIAL is checked only in the decimal overload, where it widens the
        /// unit-code filter to also accept units that are blank or not listed in PARUNIT.
        /// </summary>
        private const string TIPO_GASTOS = "GGE";
        private const string TIPO_MATERIAL = "MAT";

		#region Constructor(s)
		/// <summary>
		/// The access object is handed to the base and is also passed to every CosfaolDataBase this
		/// container creates, in load and in the two by-currency readers, so all items share the
		/// same DataBaseAccess.
		/// </summary>
		public CosfaolDataBaseContainer(DataBaseAccess dataBaseAccess):
		base(dataBaseAccess)
		{		
		}
		#endregion
	
		#region Public Methods
		/// <summary>
		/// Selects every row of COSFAOL with no filter and no row limit, and hands the query to the
		/// inherited read.
		/// </summary>
		public override void read()
		{
			string sql  = "select * from COSFAOL";
			read(sql);
		}

        /// <summary>
        /// Counts lines imputed to one obra: FCGLCOSTO must be 'OB' and FCGLOBR must equal obrcod
        /// exactly. The count comes back under the alias CANTIDAD, which must stay the same as the
        /// column name passed to readInt.
        /// </summary>
        public int countCostosImputadosFacturaByObra(string obrcod)
        {
            string sql = "select count(*) CANTIDAD from COSFAOL where ";
            sql += "FCGLCOSTO = 'OB' ";
            sql += "and FCGLOBR = '" + Converter.fixString(obrcod) + "'";
            return readInt(sql, "CANTIDAD", false);
        }

        /// <summary>
        /// Free-text search over COSFAOL. With a non-empty searchText, a row matches when any of
        /// the listed columns contains the text anywhere, compared without regard to case or
        /// accents; with an empty searchText every row qualifies. A null searchText throws on the
        /// Length check. When rows is positive, the finished query is wrapped by
        /// DBFormatter.selectTopRows, so the limit applies after the filter; zero or a negative
        /// value means no limit.
        /// </summary>
        public void readByDesc(string searchText, int rows)
		{
			string sql  = "select * from COSFAOL";
			//Si searchText no viene vacio.
			if (searchText.Length>0)
			{
				//Se realiza un like por cada campo que queramos incluir en la búsqueda.
				sql += " where translate(upper(EMIBCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                // Each condition uppercases both sides and maps Á, É, Í, Ó, Ú, Ü and Ñ to plain
                // letters, and the text is wrapped in % on both sides. A search for 'camión'
                // therefore becomes '%CAMION%' and matches a stored 'Camion' or 'CAMIÓN' anywhere
                // in the column. A new searchable column needs the same pattern joined with " or
                // ", so that it stays inside the single WHERE.
                sql += " or translate(upper(FCGALBFAC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FCGNRO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FCGLTIPR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FCGLPROM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FCGLPRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FCGLPAR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FCGLSUB),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FCGLCODART),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FCGLDESART),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FCGLIVAC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FCGLCONC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FCGLOBR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FCGLCAP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FCGLDES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FCGLCOSTO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FCGLDESCOS),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FCGLZ1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FCGLZ2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FCGLZ3),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FCGLZ4),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FCGLINMO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FCGLRECON),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FCGLAD1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FCGLAD2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FCGLAD3),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FCGLAD4),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FCGLCTA1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FCGLALQPRO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FCGLFACT),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FCGLSFIM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FCGLEFIM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FCGLINQ),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FCGLFCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FCGLEMPPE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FCGLCODUNI),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FCGLGE1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FCGLGE2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FCGLGE3),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FCGLGE4),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FCGLGE5),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FCGLGP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FCGLCODG),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FCGLDESG),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FCGLOBALM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FCGLCTAALB),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}

			// Limitamos número de filas.
			if (rows>0)
				sql = DBFormatter.selectTopRows(sql, rows);

			read(sql);
			
		}
 
		/// <summary>
		/// Overrides the base load. For each remaining row of the reader, a new CosfaolDataBase is
		/// created with this container's dataBaseAccess, fills itself from the current row and is
		/// appended, so items keep the order of the result set. The reader is only advanced here,
		/// never closed.
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{
			while (reader.Read())
			{
				CosfaolDataBase dataBase = new CosfaolDataBase(dataBaseAccess);
				dataBase.load(reader);
				Add(dataBase);
			}
		}
		
		
		/// <summary>
		/// Empties the whole COSFAOL table in the database, not only the rows held by this
		/// container.
		/// </summary>
		public override void truncate()
		{
			string sql = "truncate table COSFAOL";
			truncate(sql);
		}

		/// <summary>
		/// Obtiene las lineas cuya cabecera coincida con facturas
		/// </summary>
		public void readLineasByFactura(string EMIBCOD, string FCGAlbFac, int PRRCod, string FCGNro, DateTime FCGFec)
		{
			// Selects the lines of one document by its full five-column key, the same columns the
			// joins below use to tie a line to its COSFAOC header. PRRCod is written unquoted
			// through NumberUtil.toString. FCGFec is compared for equality, so it must equal the
			// stored value exactly.
			string sql  = "select * from COSFAOL";

			sql+= " where EMIBCOD='" + Converter.fixString(EMIBCOD) + "'";
			sql+= " and FCGALBFAC='" + Converter.fixString(FCGAlbFac) + "'";
			sql+= " and PRRCOD=" + NumberUtil.toString(PRRCod);
			sql+= " and FCGNRO='" + Converter.fixString(FCGNro) + "'";
			sql+= " and FCGFEC=" + DateUtil.getCompleteDateRepresentation((FCGFec));

			read(sql);
		}

        /// <summary>
        /// Collects the invoice summaries for all cost-centre types by calling the six-argument
        /// overload seven times with an empty centre code, so no centre filter applies. Results are
        /// appended in the fixed order OB, PR, GI, GE, GP, CC and finally ' ', so the list is
        /// grouped by type in that sequence. Any exception, including a PersistenceException
        /// already raised by the overload, is caught here and wrapped again, and the message then
        /// carries the method tag twice.
        /// </summary>
        public ArrayList readFacturasGlobalesYDetalladas(DateTime fechaIni, DateTime fechaFin, bool bContabilizados, string empresaCC)
		{
            try
            {
                // The accumulated list starts empty; types with no matching lines add nothing, so
                // an entirely empty period yields an empty list.
                ArrayList cuentas = new ArrayList();

                // OBRAS
                ArrayList lista = readFacturasGlobalesYDetalladas("OB", string.Empty, fechaIni, fechaFin, bContabilizados, empresaCC);
                cuentas.AddRange(lista);

                // PROMOCIONES
                lista = readFacturasGlobalesYDetalladas("PR", string.Empty, fechaIni, fechaFin, bContabilizados, empresaCC);
                cuentas.AddRange(lista);

                // GASTOS INMUEBLE
                lista = readFacturasGlobalesYDetalladas("GI", string.Empty, fechaIni, fechaFin, bContabilizados, empresaCC);
                cuentas.AddRange(lista);

                // ESTRUCTURA NIVEL 1 O 2
                lista = readFacturasGlobalesYDetalladas("GE", string.Empty, fechaIni, fechaFin, bContabilizados, empresaCC);
                cuentas.AddRange(lista);

                // GASTOS POR PROMOCION
                lista = readFacturasGlobalesYDetalladas("GP", string.Empty, fechaIni, fechaFin, bContabilizados, empresaCC);
                cuentas.AddRange(lista);

                // CENTRO DE COSTE
                lista = readFacturasGlobalesYDetalladas("CC", string.Empty, fechaIni, fechaFin, bContabilizados, empresaCC);
                cuentas.AddRange(lista);

                // SIN CENTRO DE COSTE
                lista = readFacturasGlobalesYDetalladas(" ", string.Empty, fechaIni, fechaFin, bContabilizados, empresaCC);
                cuentas.AddRange(lista);

                return cuentas;

            }
            catch (System.Data.SqlClient.SqlException sqlException)
            {
                // SqlException, DataException and any other exception are each wrapped in
                // PersistenceException with the class and method name prepended, and the original
                // is kept as the inner exception.
                throw new PersistenceException("Error in class " + GetType().Name + "<readFacturasGlobalesYDetalladas> : " + sqlException.Message, sqlException);
            }
            catch (DataException dataException)
            {
                throw new PersistenceException("Error in class " + GetType().Name + "<readFacturasGlobalesYDetalladas>  : " + dataException.Message, dataException);
            }
            catch (System.Exception e)
            {
                throw new PersistenceException("Error in class " + GetType().Name + "<readFacturasGlobalesYDetalladas> : " + e.Message, e);
            }
		}

        /// <summary>
        /// Summarises invoice lines (FCGALBFAC 'F') of one cost-centre type into rows of type,
        /// centre, company, account, description and balance. The first switch picks which COSFAOL
        /// column serves as the centre, the join and WHERE part is shared, and the second switch
        /// adds the optional centre filter and a GROUP BY on that same column. Both switches must
        /// name the same column for the grouping to be valid. An empty codCentroCostos returns
        /// every centre of the type.
        /// </summary>
        public ArrayList readFacturasGlobalesYDetalladas(string tipoCentroCostos, string codCentroCostos, DateTime fechaIni, DateTime fechaFin, bool bContabilizados, string empresaCentroCosto)
        {
            NotNullDataReader reader = null;
            string query;
            ArrayList lstCuentas;

            try
            {
                query = string.Empty;

                // Centre column per type: OB uses FCGLOBR, PR FCGLPROM, GI FCGLINMO, GE FCGLGE1,
                // CC FCGLAD1 and GP FCGLGPT. DESCRIPCION looks up CTADES in PLANCTAS for the
                // line's company and account, taking the highest EJCOD in which that company has
                // that account, so an account shows its description from the latest exercise that
                // lists it.
                switch (tipoCentroCostos)
                {
                    case "OB":
                        query +=
                            "SELECT COSFAOL.FCGLCOSTO TIPO, TRIM(COSFAOL.FCGLOBR) CENTRO, COSFAOL.EMIBCOD EMPRESA, " +
                            "COSFAOL.FCGLCTA1 CUENTA, " +
                            "( SELECT CTADES FROM PLANCTAS WHERE EMIBCOD = COSFAOL.EMIBCOD AND EJCOD = ( SELECT MAX(EJCOD) FROM PLANCTAS WHERE EMIBCOD = COSFAOL.EMIBCOD AND CTACOD = COSFAOL.FCGLCTA1 ) AND CTACOD = COSFAOL.FCGLCTA1 ) DESCRIPCION, " +
                            "SUM(COSFAOL.FCGLBASI) SALDO FROM ";
                        break;
                    case "PR":
                        query +=
                            "SELECT COSFAOL.FCGLCOSTO TIPO, TRIM(COSFAOL.FCGLPROM) CENTRO, COSFAOL.EMIBCOD EMPRESA, " +
                            "COSFAOL.FCGLCTA1 CUENTA, " +
                            "( SELECT CTADES FROM PLANCTAS WHERE EMIBCOD = COSFAOL.EMIBCOD AND EJCOD = ( SELECT MAX(EJCOD) FROM PLANCTAS WHERE EMIBCOD = COSFAOL.EMIBCOD AND CTACOD = COSFAOL.FCGLCTA1 ) AND CTACOD = COSFAOL.FCGLCTA1 ) DESCRIPCION, " +
                            "SUM(COSFAOL.FCGLBASI) SALDO FROM ";
                        break;
                    case "GI":
                        query +=
                            "SELECT COSFAOL.FCGLCOSTO TIPO, TRIM(COSFAOL.FCGLINMO) CENTRO, COSFAOL.EMIBCOD EMPRESA, " +
                            "COSFAOL.FCGLCTA1 CUENTA, " +
                            "( SELECT CTADES FROM PLANCTAS WHERE EMIBCOD = COSFAOL.EMIBCOD AND EJCOD = ( SELECT MAX(EJCOD) FROM PLANCTAS WHERE EMIBCOD = COSFAOL.EMIBCOD AND CTACOD = COSFAOL.FCGLCTA1 ) AND CTACOD = COSFAOL.FCGLCTA1 ) DESCRIPCION, " +
                            "SUM(COSFAOL.FCGLBASI) SALDO FROM ";
                        break;
                    case "GE":
                        query +=
                            "SELECT COSFAOL.FCGLCOSTO TIPO, TRIM(COSFAOL.FCGLGE1) CENTRO, COSFAOL.EMIBCOD EMPRESA, " +
                            "COSFAOL.FCGLCTA1 CUENTA, " +
                            "( SELECT CTADES FROM PLANCTAS WHERE EMIBCOD = COSFAOL.EMIBCOD AND EJCOD = ( SELECT MAX(EJCOD) FROM PLANCTAS WHERE EMIBCOD = COSFAOL.EMIBCOD AND CTACOD = COSFAOL.FCGLCTA1 ) AND CTACOD = COSFAOL.FCGLCTA1 ) DESCRIPCION, " +
                            "SUM(COSFAOL.FCGLBASI) SALDO FROM ";
                        break;
                    case "CC":
                        query +=
                            "SELECT COSFAOL.FCGLCOSTO TIPO, TRIM(COSFAOL.FCGLAD1) CENTRO, COSFAOL.EMIBCOD EMPRESA, " +
                            "COSFAOL.FCGLCTA1 CUENTA, " +
                            "( SELECT CTADES FROM PLANCTAS WHERE EMIBCOD = COSFAOL.EMIBCOD AND EJCOD = ( SELECT MAX(EJCOD) FROM PLANCTAS WHERE EMIBCOD = COSFAOL.EMIBCOD AND CTACOD = COSFAOL.FCGLCTA1 ) AND CTACOD = COSFAOL.FCGLCTA1 ) DESCRIPCION, " +
                            "SUM(COSFAOL.FCGLBASI) SALDO FROM ";
                        break;
                    case "GP":
                        query +=
                            "SELECT COSFAOL.FCGLCOSTO TIPO, TRIM(COSFAOL.FCGLGPT) CENTRO, COSFAOL.EMIBCOD EMPRESA, " +
                            "COSFAOL.FCGLCTA1 CUENTA, " +
                            "( SELECT CTADES FROM PLANCTAS WHERE EMIBCOD = COSFAOL.EMIBCOD AND EJCOD = ( SELECT MAX(EJCOD) FROM PLANCTAS WHERE EMIBCOD = COSFAOL.EMIBCOD AND CTACOD = COSFAOL.FCGLCTA1 ) AND CTACOD = COSFAOL.FCGLCTA1 ) DESCRIPCION, " +
                            "SUM(COSFAOL.FCGLBASI) SALDO FROM ";
                        break;
                    // The no-centre case selects constants for TIPO and CENTRO so that each row
                    // still has the six column names read below; because of this, its GROUP BY
                    // lists only EMIBCOD and FCGLCTA1.
                    case " ":
                        query +=
                            "SELECT ' ' TIPO, '' CENTRO, COSFAOL.EMIBCOD EMPRESA, " +
                            "COSFAOL.FCGLCTA1 CUENTA, " +
                            "( SELECT CTADES FROM PLANCTAS WHERE EMIBCOD = COSFAOL.EMIBCOD AND EJCOD = ( SELECT MAX(EJCOD) FROM PLANCTAS WHERE EMIBCOD = COSFAOL.EMIBCOD AND CTACOD = COSFAOL.FCGLCTA1 ) AND CTACOD = COSFAOL.FCGLCTA1 ) DESCRIPCION, " +
                            "SUM(COSFAOL.FCGLBASI) SALDO FROM ";
                        break;
                }

                // Joins every line to its header on the five key columns, keeps invoice lines only
                // and restricts FCGLCOSTO to the requested type. SALDO is the sum of FCGLBASI over
                // each group.
                query +=
                    "COSFAOL INNER JOIN COSFAOC ON (COSFAOL.EMIBCOD = COSFAOC.EMIBCOD AND COSFAOL.FCGALBFAC = COSFAOC.FCGALBFAC AND COSFAOL.PRRCOD = COSFAOC.PRRCOD AND COSFAOL.FCGNRO = COSFAOC.FCGNRO AND COSFAOL.FCGFEC = COSFAOC.FCGFEC) " +
                    "WHERE COSFAOL.FCGALBFAC = 'F' AND COSFAOL.FCGLCOSTO = '" + Converter.fixString(tipoCentroCostos) + "' ";

                // empresaCentroCosto is a comma-separated company list tested against the header's
                // company; an empty string means all companies, and a null value throws on Equals.
                // buildListaEmpresas re-quotes each item before it enters the IN list.
                if (!empresaCentroCosto.Equals(string.Empty))
                    query += " AND COSFAOC.EMIBCOD IN (" + buildListaEmpresas(empresaCentroCosto) + ")";
                
                // With bContabilizados, the period is tested on the header's FCGFECC, and rows
                // whose FCGFECC equals '01/01/0001' are excluded; otherwise the line's own FCGFEC
                // decides. BETWEEN includes both ends of the period.
                if (bContabilizados)
                    query += " AND COSFAOC.FCGFECC BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin) + " AND COSFAOC.FCGFECC <> '01/01/0001' ";
                else
                    query += " AND COSFAOL.FCGFEC BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin);

                 // The optional centre filter is appended before GROUP BY because SQL requires
                 // every WHERE condition to come first. Each GROUP BY lists the same
                 // non-aggregated columns the first switch put into the select list, with the
                 // centre column untrimmed.
                 switch (tipoCentroCostos)
                {
                    case "OB":
                        if (!codCentroCostos.Equals(string.Empty))
                            query += " AND COSFAOL.FCGLOBR = '" + Converter.fixString(codCentroCostos) + "' ";
                        query += " GROUP BY COSFAOL.FCGLCOSTO, COSFAOL.FCGLOBR, COSFAOL.EMIBCOD, COSFAOL.FCGLCTA1";
                        break;
                    case "PR":
                        if (!codCentroCostos.Equals(string.Empty))
                            query += " AND COSFAOL.FCGLPROM = '" + Converter.fixString(codCentroCostos) + "' ";
                        query += " GROUP BY COSFAOL.FCGLCOSTO, COSFAOL.FCGLPROM, COSFAOL.EMIBCOD, COSFAOL.FCGLCTA1";
                        break;
                    case "GI":
                        if (!codCentroCostos.Equals(string.Empty))
                            query += " AND COSFAOL.FCGLINMO = '" + Converter.fixString(codCentroCostos) + "' ";
                        query += " GROUP BY COSFAOL.FCGLCOSTO, COSFAOL.FCGLINMO, COSFAOL.EMIBCOD, COSFAOL.FCGLCTA1";
                        break;
                    case "GE":
                        if (!codCentroCostos.Equals(string.Empty))
                            query += " AND COSFAOL.FCGLGE1 = '" + Converter.fixString(codCentroCostos) + "' ";
                        query += " GROUP BY COSFAOL.FCGLCOSTO, COSFAOL.FCGLGE1, COSFAOL.EMIBCOD, COSFAOL.FCGLCTA1";
                        break;
                    case "CC":
                        if (!codCentroCostos.Equals(string.Empty))
                            query += " AND COSFAOL.FCGLAD1 = '" + Converter.fixString(codCentroCostos) + "' ";
                        query += " GROUP BY COSFAOL.FCGLCOSTO, COSFAOL.FCGLAD1, COSFAOL.EMIBCOD, COSFAOL.FCGLCTA1";
                        break;
                    // GP compares the centre as a number: codCentroCostos is trimmed and parsed
                    // with the invariant culture, so " 12.50 " is written into the SQL as 12.50. A
                    // non-numeric code throws FormatException, which the last catch wraps as a
                    // PersistenceException.
                    case "GP":
                        if (!codCentroCostos.Equals(string.Empty))
                            query += " AND COSFAOL.FCGLGPT = " + decimal.Parse(codCentroCostos.Trim(), System.Globalization.CultureInfo.InvariantCulture).ToString(System.Globalization.CultureInfo.InvariantCulture) + " ";
                        query += " GROUP BY COSFAOL.FCGLCOSTO, COSFAOL.FCGLGPT, COSFAOL.EMIBCOD, COSFAOL.FCGLCTA1";
                        break;
                    // The no-centre case groups by company and account only. The default branch
                    // adds nothing, so any other code gets no GROUP BY.
                    case " ":
                        query += " GROUP BY COSFAOL.EMIBCOD, COSFAOL.FCGLCTA1";
                        break;
					default:
						break;
                }

                // The query runs on a reader owned by this method rather than through read,
                // because the rows are aggregates and not COSFAOL records.
                reader = dataBaseAccess.executeQuery(query);
                // The list is created only after the query succeeds; a query with no rows gives an
                // empty list, not null.
                lstCuentas = new ArrayList();

                while (reader.Read())
                {
                    // A fresh array per row is needed because the list stores references; reusing
                    // one array would leave every entry holding the last row. The positions TIPO,
                    // CENTRO, EMPRESA, CUENTA, DESCRIPCION and SALDO are the only way consumers
                    // can tell the values apart.
                    string[] fila = new string[6];

                    fila[0] = reader.GetString("TIPO");
                    fila[1] = reader.GetString("CENTRO");
                    fila[2] = reader.GetString("EMPRESA");
                    fila[3] = reader.GetString("CUENTA");
                    // A description that is blank after trimming is replaced by the fixed text
                    // COMPRAS, so this position is never left blank in the invoice summary.
                    if (reader.GetString("DESCRIPCION").Trim().Equals(string.Empty))
                        fila[4] = "COMPRAS";
                    else
                        fila[4] = reader.GetString("DESCRIPCION");
                    // SALDO is formatted with the current thread culture, so 1234.5 may read
                    // "1234.5" or "1234,5" depending on that culture; any code that parses it back
                    // must use the same culture.
                    fila[5] = reader.GetDecimal("SALDO").ToString();

                    lstCuentas.Add(fila);
                }

                return lstCuentas;
            }
            catch (System.Data.SqlClient.SqlException sqlException)
            {
                throw new PersistenceException("Error in class " + GetType().Name + "<readFacturasGlobalesYDetalladas> : " + sqlException.Message, sqlException);
            }
            catch (DataException dataException)
            {
                throw new PersistenceException("Error in class " + GetType().Name + "<readFacturasGlobalesYDetalladas>  : " + dataException.Message, dataException);
            }
            catch (System.Exception e)
            {
                throw new PersistenceException("Error in class " + GetType().Name + "<readFacturasGlobalesYDetalladas> : " + e.Message, e);
            }
            finally
            {
                // The reader is closed on every path, including when an exception is being wrapped
                // and rethrown.
                if (reader != null)
                    reader.Close();
            }
        }

        /// <summary>
        /// Obtiene los albaranes de compra clasificados por centro de coste, empresa y cuenta
        /// </summary>
        /// <param name="fechaIni">fecha inicio</param>
        /// <param name="fechaFin">fecha fin</param>
        /// <param name="bContabilizados">si es un periodo contabilizado</param>
        /// <param name="empresaCC">si existe filtro por una o varias empresas</param>
        /// <returns>Lista de albaranes de compra por centro de coste -> empresa -> cuenta</returns>
        public ArrayList readAlbaranesDeCompra(DateTime fechaIni, DateTime fechaFin, bool bContabilizados, string empresaCC)
        {
            // Runs the same seven-call sequence as the invoice version, in the order OB, PR, GI,
            // GE, GP, CC and ' ', but over the delivery-note summary, and concatenates the results
            // in that order.
            try
            {
                ArrayList cuentas = new ArrayList();

                // OBRAS
                ArrayList lista = readAlbaranesDeCompra("OB", string.Empty, fechaIni, fechaFin, bContabilizados, empresaCC);
                cuentas.AddRange(lista);

                // PROMOCIONES
                lista = readAlbaranesDeCompra("PR", string.Empty, fechaIni, fechaFin, bContabilizados, empresaCC);
                cuentas.AddRange(lista);

                // GASTOS INMUEBLE
                lista = readAlbaranesDeCompra("GI", string.Empty, fechaIni, fechaFin, bContabilizados, empresaCC);
                cuentas.AddRange(lista);

                // ESTRUCTURA NIVEL 1 O 2
                lista = readAlbaranesDeCompra("GE", string.Empty, fechaIni, fechaFin, bContabilizados, empresaCC);
                cuentas.AddRange(lista);

                // GASTOS POR PROMOCION
                lista = readAlbaranesDeCompra("GP", string.Empty, fechaIni, fechaFin, bContabilizados, empresaCC);
                cuentas.AddRange(lista);

                // CENTRO DE COSTE
                lista = readAlbaranesDeCompra("CC", string.Empty, fechaIni, fechaFin, bContabilizados, empresaCC);
                cuentas.AddRange(lista);

                // SIN CENTRO DE COSTE
                lista = readAlbaranesDeCompra(" ", string.Empty, fechaIni, fechaFin, bContabilizados, empresaCC);
                cuentas.AddRange(lista);

                return cuentas;
            }
            catch (System.Data.SqlClient.SqlException sqlException)
            {
                throw new PersistenceException("Error in class " + GetType().Name + "<readFacturasGlobalesYDetalladas> : " + sqlException.Message, sqlException);
            }
            catch (DataException dataException)
            {
                throw new PersistenceException("Error in class " + GetType().Name + "<readFacturasGlobalesYDetalladas>  : " + dataException.Message, dataException);
            }
            catch (System.Exception e)
            {
                throw new PersistenceException("Error in class " + GetType().Name + "<readFacturasGlobalesYDetalladas> : " + e.Message, e);
            }
        }

        /// <summary>
        /// Obtiene albaranes de compra por tipo de centro de coste
        /// </summary>
        public ArrayList readAlbaranesDeCompra(string tipoCentroCostos, string codCentroCostos, DateTime fechaIni, DateTime fechaFin, bool bContabilizados, string empresaCentroCosto)
        {
            // Delivery-note counterpart of the invoice summary: lines with FCGALBFAC 'A' are
            // grouped the same way and give the same six-column rows. It differs in the extra
            // joins used for the posted-period test. It also copies DESCRIPCION unchanged, so a
            // blank description stays blank here instead of becoming COMPRAS.
            NotNullDataReader reader = null;
            string query;
            ArrayList lstCuentas;

            try
            {
                query = string.Empty;

                // Same centre column per type as the invoice summary, with DESCRIPCION taken from
                // the highest EJCOD in PLANCTAS that has the account.
                switch (tipoCentroCostos)
                {
                    case "OB":
                        query +=
                            "SELECT COSFAOL.FCGLCOSTO TIPO, TRIM(COSFAOL.FCGLOBR) CENTRO, COSFAOL.EMIBCOD EMPRESA, " +
                            "COSFAOL.FCGLCTA1 CUENTA, " +
                            "( SELECT CTADES FROM PLANCTAS WHERE EMIBCOD = COSFAOL.EMIBCOD AND EJCOD = ( SELECT MAX(EJCOD) FROM PLANCTAS WHERE EMIBCOD = COSFAOL.EMIBCOD AND CTACOD = COSFAOL.FCGLCTA1 ) AND CTACOD = COSFAOL.FCGLCTA1 ) DESCRIPCION, " +
                            "SUM(COSFAOL.FCGLBASI) SALDO FROM ";
                        break;
                    case "PR":
                        query +=
                            "SELECT COSFAOL.FCGLCOSTO TIPO, TRIM(COSFAOL.FCGLPROM) CENTRO, COSFAOL.EMIBCOD EMPRESA, " +
                            "COSFAOL.FCGLCTA1 CUENTA, " +
                            "( SELECT CTADES FROM PLANCTAS WHERE EMIBCOD = COSFAOL.EMIBCOD AND EJCOD = ( SELECT MAX(EJCOD) FROM PLANCTAS WHERE EMIBCOD = COSFAOL.EMIBCOD AND CTACOD = COSFAOL.FCGLCTA1 ) AND CTACOD = COSFAOL.FCGLCTA1 ) DESCRIPCION, " +
                            "SUM(COSFAOL.FCGLBASI) SALDO FROM ";
                        break;
                    case "GI":
                        query +=
                            "SELECT COSFAOL.FCGLCOSTO TIPO, TRIM(COSFAOL.FCGLINMO) CENTRO, COSFAOL.EMIBCOD EMPRESA, " +
                            "COSFAOL.FCGLCTA1 CUENTA, " +
                            "( SELECT CTADES FROM PLANCTAS WHERE EMIBCOD = COSFAOL.EMIBCOD AND EJCOD = ( SELECT MAX(EJCOD) FROM PLANCTAS WHERE EMIBCOD = COSFAOL.EMIBCOD AND CTACOD = COSFAOL.FCGLCTA1 ) AND CTACOD = COSFAOL.FCGLCTA1 ) DESCRIPCION, " +
                            "SUM(COSFAOL.FCGLBASI) SALDO FROM ";
                        break;
                    case "GE":
                        query +=
                            "SELECT COSFAOL.FCGLCOSTO TIPO, TRIM(COSFAOL.FCGLGE1) CENTRO, COSFAOL.EMIBCOD EMPRESA, " +
                            "COSFAOL.FCGLCTA1 CUENTA, " +
                            "( SELECT CTADES FROM PLANCTAS WHERE EMIBCOD = COSFAOL.EMIBCOD AND EJCOD = ( SELECT MAX(EJCOD) FROM PLANCTAS WHERE EMIBCOD = COSFAOL.EMIBCOD AND CTACOD = COSFAOL.FCGLCTA1 ) AND CTACOD = COSFAOL.FCGLCTA1 ) DESCRIPCION, " +
                            "SUM(COSFAOL.FCGLBASI) SALDO FROM ";
                        break;
                    case "CC":
                        query +=
                            "SELECT COSFAOL.FCGLCOSTO TIPO, TRIM(COSFAOL.FCGLAD1) CENTRO, COSFAOL.EMIBCOD EMPRESA, " +
                            "COSFAOL.FCGLCTA1 CUENTA, " +
                            "( SELECT CTADES FROM PLANCTAS WHERE EMIBCOD = COSFAOL.EMIBCOD AND EJCOD = ( SELECT MAX(EJCOD) FROM PLANCTAS WHERE EMIBCOD = COSFAOL.EMIBCOD AND CTACOD = COSFAOL.FCGLCTA1 ) AND CTACOD = COSFAOL.FCGLCTA1 ) DESCRIPCION, " +
                            "SUM(COSFAOL.FCGLBASI) SALDO FROM ";
                        break;
                    case "GP":
                        query +=
                            "SELECT COSFAOL.FCGLCOSTO TIPO, TRIM(COSFAOL.FCGLGPT) CENTRO, COSFAOL.EMIBCOD EMPRESA, " +
                            "COSFAOL.FCGLCTA1 CUENTA, " +
                            "( SELECT CTADES FROM PLANCTAS WHERE EMIBCOD = COSFAOL.EMIBCOD AND EJCOD = ( SELECT MAX(EJCOD) FROM PLANCTAS WHERE EMIBCOD = COSFAOL.EMIBCOD AND CTACOD = COSFAOL.FCGLCTA1 ) AND CTACOD = COSFAOL.FCGLCTA1 ) DESCRIPCION, " +
                            "SUM(COSFAOL.FCGLBASI) SALDO FROM ";
                        break;
                    case " ":
                        query +=
                            "SELECT ' ' TIPO, '' CENTRO, COSFAOL.EMIBCOD EMPRESA, " +
                            "COSFAOL.FCGLCTA1 CUENTA, " +
                            "( SELECT CTADES FROM PLANCTAS WHERE EMIBCOD = COSFAOL.EMIBCOD AND EJCOD = ( SELECT MAX(EJCOD) FROM PLANCTAS WHERE EMIBCOD = COSFAOL.EMIBCOD AND CTACOD = COSFAOL.FCGLCTA1 ) AND CTACOD = COSFAOL.FCGLCTA1 ) DESCRIPCION, " +
                            "SUM(COSFAOL.FCGLBASI) SALDO FROM ";
                        break;
                }

                // FACALB1 is matched on the line's company and provider, on its number against
                // FLNRO and date against FLFEC, and on the header's FCGALBCONT against FLALBCONT.
                // FACALB is then reached through FACALB1's own key. Both are LEFT joins, so a
                // delivery note with no matching FACALB1 row is kept, with null FACALB columns.
                query +=
                    "COSFAOL INNER JOIN COSFAOC ON (COSFAOL.EMIBCOD = COSFAOC.EMIBCOD AND COSFAOL.FCGALBFAC = COSFAOC.FCGALBFAC AND COSFAOL.PRRCOD = COSFAOC.PRRCOD AND COSFAOL.FCGNRO = COSFAOC.FCGNRO AND COSFAOL.FCGFEC = COSFAOC.FCGFEC) " +
                    "LEFT JOIN FACALB1 ON (COSFAOL.EMIBCOD = FACALB1.EMIBCOD AND COSFAOL.PRRCOD = FACALB1.PRRCOD AND COSFAOL.FCGNRO = FACALB1.FLNRO AND COSFAOL.FCGFEC = FACALB1.FLFEC AND  COSFAOC.FCGALBCONT = FACALB1.FLALBCONT) " +
                    "LEFT JOIN FACALB ON (FACALB1.EMIBCOD = FACALB.EMIBCOD AND FACALB1.FCALBFAC = FACALB.FCALBFAC AND FACALB1.PRRCOD = FACALB.PRRCOD AND FACALB1.FNRO = FACALB.FNRO AND FACALB1.FFEC = FACALB.FFEC) " +
                    "WHERE COSFAOL.FCGALBFAC = 'A' AND COSFAOL.FCGLCOSTO = '" + Converter.fixString(tipoCentroCostos) + "' ";

                // Company filter on the header, built the same way as in the invoice summary; an
                // empty string keeps all companies.
                if (!empresaCentroCosto.Equals(string.Empty))
                    query += " AND COSFAOC.EMIBCOD IN (" + buildListaEmpresas(empresaCentroCosto) + ")";

                // For posted periods, a row qualifies in one of two ways. The note's own
                // FCGFALBCON can lie in the period and differ from '01/01/0001'. Or FCGFALBCON can
                // equal '01/01/0001' while the linked FACALB.FFECC lies in the period and differs
                // from it. A note with any other FCGFALBCON is judged only by that date. If FACALB
                // is unmatched, FFECC is null and only the second test can succeed.
                if (bContabilizados)
                    query += " AND ((FACALB.FFECC BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin) + " AND FACALB.FFECC  <> '01/01/0001' AND COSFAOC.FCGFALBCON = '01/01/0001') OR (COSFAOC.FCGFALBCON BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin) + " AND COSFAOC.FCGFALBCON  <> '01/01/0001'))";
                else
                    query += " AND COSFAOL.FCGFEC BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin);

                // As in the invoice summary, the centre filter goes before GROUP BY, and each
                // grouped centre column must match the one selected in the first switch.
                switch (tipoCentroCostos)
                {
                    case "OB":
                        if (!codCentroCostos.Equals(string.Empty))
                            query += " AND COSFAOL.FCGLOBR = '" + Converter.fixString(codCentroCostos) + "' ";
                        query += " GROUP BY COSFAOL.FCGLCOSTO, COSFAOL.FCGLOBR, COSFAOL.EMIBCOD, COSFAOL.FCGLCTA1";
                        break;
                    case "PR":
                        if (!codCentroCostos.Equals(string.Empty))
                            query += "  AND COSFAOL.FCGLPROM = '" + Converter.fixString(codCentroCostos) + "' ";
                        query += " GROUP BY COSFAOL.FCGLCOSTO, COSFAOL.FCGLPROM, COSFAOL.EMIBCOD, COSFAOL.FCGLCTA1";
                        break;
                    case "GI":
                        if (!codCentroCostos.Equals(string.Empty))
                            query += " AND COSFAOL.FCGLINMO = '" + Converter.fixString(codCentroCostos) + "' ";
                        query += " GROUP BY COSFAOL.FCGLCOSTO, COSFAOL.FCGLINMO, COSFAOL.EMIBCOD, COSFAOL.FCGLCTA1";
                        break;
                    case "GE":
                        if (!codCentroCostos.Equals(string.Empty))
                            query += " AND COSFAOL.FCGLGE1 = '" + Converter.fixString(codCentroCostos) + "' ";
                        query += " GROUP BY COSFAOL.FCGLCOSTO, COSFAOL.FCGLGE1, COSFAOL.EMIBCOD, COSFAOL.FCGLCTA1";
                        break;
                    case "CC":
                        if (!codCentroCostos.Equals(string.Empty))
                            query += " AND COSFAOL.FCGLAD1 = '" + Converter.fixString(codCentroCostos) + "' ";
                        query += " GROUP BY COSFAOL.FCGLCOSTO, COSFAOL.FCGLAD1, COSFAOL.EMIBCOD, COSFAOL.FCGLCTA1";
                        break;
                    // The GP code is parsed as an invariant-culture decimal, exactly as in the
                    // invoice summary, and a non-numeric value throws and is wrapped below.
                    case "GP":
                        if (!codCentroCostos.Equals(string.Empty))
                            query += "AND COSFAOL.FCGLGPT = " + decimal.Parse(codCentroCostos.Trim(), System.Globalization.CultureInfo.InvariantCulture).ToString(System.Globalization.CultureInfo.InvariantCulture) + " ";
                        query += "GROUP BY COSFAOL.FCGLCOSTO, COSFAOL.FCGLGPT, COSFAOL.EMIBCOD, COSFAOL.FCGLCTA1";
                        break;
                    case " ":
                        query += " GROUP BY COSFAOL.EMIBCOD, COSFAOL.FCGLCTA1";
                        break;
					default:
						break;
                }

                reader = dataBaseAccess.executeQuery(query);
                lstCuentas = new ArrayList();

                // Rows are copied into six-element string arrays in the same positions as the
                // invoice summary, so both lists share one layout.
                while (reader.Read())
                {
                    string[] fila = new string[6];

                    fila[0] = reader.GetString("TIPO");
                    fila[1] = reader.GetString("CENTRO");
                    fila[2] = reader.GetString("EMPRESA");
                    fila[3] = reader.GetString("CUENTA");
                    // DESCRIPCION is taken as read, without the COMPRAS replacement applied in the
                    // invoice summary.
                    fila[4] = reader.GetString("DESCRIPCION");
                    fila[5] = reader.GetDecimal("SALDO").ToString();

                    lstCuentas.Add(fila);
                }

                return lstCuentas;
            }
            catch (System.Data.SqlClient.SqlException sqlException)
            {
                throw new PersistenceException("Error in class " + GetType().Name + "<readAlbaranesDeCompra> : " + sqlException.Message, sqlException);
            }
            catch (DataException dataException)
            {
                throw new PersistenceException("Error in class " + GetType().Name + "<readAlbaranesDeCompra>  : " + dataException.Message, dataException);
            }
            catch (System.Exception e)
            {
                throw new PersistenceException("Error in class " + GetType().Name + "<readAlbaranesDeCompra> : " + e.Message, e);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
        }

        /// <summary>
        /// Loads whole COSFAOL rows for one promotion. Both halves keep lines with FCGLCOSTO 'AL',
        /// FCGLINQ 'P', FCGLFACT present and not 'S', and a line date on or before dFecha. The
        /// first half takes invoice lines ('F') whose header FCGFECC is set and differs from
        /// '01/01/0001'. The second takes delivery-note lines ('A') whose header has FCGFECC or
        /// FCGFALBCON set that way. The halves differ in FCGALBFAC, so UNION ALL cannot return one
        /// line from both.
        /// </summary>
        public void readLineasByPromocion(string sPromocion, DateTime dFecha)
        {
            // The inner joins to EMPRESAS and REPRO drop lines whose company or provider has no
            // row in those tables, even though no column from them is selected.
            string sql = "SELECT COSFAOL.* FROM COSFAOL "
                        + "INNER JOIN COSFAOC ON (COSFAOL.EMIBCOD = COSFAOC.EMIBCOD AND COSFAOL.FCGALBFAC = COSFAOC.FCGALBFAC AND COSFAOL.PRRCOD = COSFAOC.PRRCOD AND COSFAOL.FCGNRO = COSFAOC.FCGNRO AND COSFAOL.FCGFEC = COSFAOC.FCGFEC) "
                        + "INNER JOIN EMPRESAS ON (COSFAOL.EMIBCOD = EMPRESAS.EMIBCOD) "
                        + "INNER JOIN REPRO ON (COSFAOL.PRRCOD = REPRO.PRRCOD) "
                        + "WHERE COSFAOL.FCGLCOSTO = 'AL' AND COSFAOL.FCGLPROM = '" + Converter.fixString(sPromocion) + "' AND COSFAOL.FCGLINQ = 'P' AND (COSFAOL.FCGLFACT <> 'S' AND COSFAOL.FCGLFACT IS NOT NULL) "
                        + "AND COSFAOL.FCGFEC <= " + DateUtil.getCompleteDateRepresentation(dFecha) + " AND COSFAOL.FCGALBFAC = 'F' AND (COSFAOC.FCGFECC <> '01/01/0001' AND COSFAOC.FCGFECC IS NOT NULL) "
                        + "UNION ALL "
                        + "SELECT COSFAOL.* FROM COSFAOL INNER JOIN COSFAOC ON (COSFAOL.EMIBCOD = COSFAOC.EMIBCOD AND COSFAOL.FCGALBFAC = COSFAOC.FCGALBFAC AND COSFAOL.PRRCOD = COSFAOC.PRRCOD AND COSFAOL.FCGNRO = COSFAOC.FCGNRO AND  COSFAOL.FCGFEC = COSFAOC.FCGFEC) "
                        + "INNER JOIN EMPRESAS ON (COSFAOL.EMIBCOD = EMPRESAS.EMIBCOD) "
                        + "INNER JOIN REPRO ON (COSFAOL.PRRCOD = REPRO.PRRCOD) "
                        + "WHERE COSFAOL.FCGLCOSTO = 'AL' AND COSFAOL.FCGLPROM = '" + Converter.fixString(sPromocion) + "' AND COSFAOL.FCGLINQ = 'P' AND (COSFAOL.FCGLFACT <> 'S' AND COSFAOL.FCGLFACT IS NOT NULL) "
                        + "AND COSFAOL.FCGFEC <= " + DateUtil.getCompleteDateRepresentation(dFecha) + " AND COSFAOL.FCGALBFAC = 'A' AND "
                        + "((COSFAOC.FCGFECC <> '01/01/0001' AND COSFAOC.FCGFECC IS NOT NULL) OR "
                        + " (COSFAOC.FCGFALBCON <> '01/01/0001' AND COSFAOC.FCGFALBCON IS NOT NULL))";
            // Both halves select only COSFAOL.*, so the union has matching columns and the rows
            // load as plain COSFAOL records.
            this.read(sql);
        }

        /// <summary>
        /// Returns one obra's cost over a line-date period as the sum of two parts that cannot
        /// overlap. COSTO1 adds FCGLBASI for lines whose article code is null or blank. COSTO2
        /// prices lines that have an article code as units times price less the discount
        /// percentage. Both queries repeat the same chapter, unit and decomposition filters, so a
        /// change to one must be copied to the other.
        /// </summary>
        public decimal readCostoFacturasCompra(string sObrCod, string sTPreCod, DateTime fechaIni, DateTime fechaFin, string tipoCosto)
        {
            NotNullDataReader reader = null;
            // Both parts start at zero and stay zero when no row is read.
            decimal d1 = new decimal(0), d2 = new decimal(0);

            // COSTO1 counts only lines with a non-zero FCGLBASI and an article code that is null
            // or a single blank.
            string sql = "SELECT SUM(FCGLBASI) AS COSTO1 FROM COSFAOL " +
                " WHERE FCGLCOSTO = 'OB'" +
                " AND FCGLOBR ='" + VelvoRia.Persistence.Util.Converter.fixString(sObrCod) + "'" +
                " AND FCGLBASI IS NOT NULL AND FCGLBASI != 0 " +
                " AND FCGFEC BETWEEN " + VelvoRia.Persistence.Util.DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " + VelvoRia.Persistence.Util.DateUtil.getCompleteDateRepresentation(fechaFin) + 
                " AND (FCGLCODART IS NULL OR FCGLCODART = ' ') ";

            // TIPO_GASTOS keeps chapters whose code starts with '#'. Any other value keeps lines
            // with no chapter or a chapter not starting with '#', and then filters on the unit
            // code.
            if (tipoCosto.Equals(CosfaolDataBaseContainer.TIPO_GASTOS))
            {
                sql += " AND FCGLCAP LIKE '#%'";
            }
            else
            {
                sql += " AND (FCGLCAP NOT LIKE '#%' OR FCGLCAP IS NULL OR FCGLCAP = ' ' OR FCGLCAP in (Select distinct CAPCOD FROM CAPITULO WHERE CAPITULO.OBRCOD = COSFAOL.FCGLOBR AND CAPITULO.TPRECOD = '" + VelvoRia.Persistence.Util.Converter.fixString(sTPreCod) + "' AND CAPCOD NOT LIKE '#%'))";

                // For TIPO_MATERIAL, a line passes when its unit code is blank or null, is not
                // listed in PARUNIT for this obra and sTPreCod, or is listed there with PARUNITIP
                // equal to tipoCosto. Other types accept only units listed with that PARUNITIP. A
                // unit listed under a different PARUNITIP is excluded in both cases.
                if (tipoCosto.Equals(CosfaolDataBaseContainer.TIPO_MATERIAL))
                {
                    sql += " AND ( FCGLCODUNI IS NULL OR FCGLCODUNI = ' ' OR (FCGLCODUNI IS NOT NULL AND FCGLCODUNI NOT IN (SELECT PARUNICOD FROM PARUNIT WHERE PARUNIT.OBRCOD = COSFAOL.FCGLOBR AND PARUNIT.TPRECOD = '" + VelvoRia.Persistence.Util.Converter.fixString(sTPreCod) + "' AND PARUNIT.PARUNICOD = COSFAOL.FCGLCODUNI )) OR (FCGLCODUNI IS NOT NULL AND FCGLCODUNI in (SELECT PARUNICOD FROM PARUNIT WHERE PARUNIT.OBRCOD = COSFAOL.FCGLOBR AND PARUNIT.TPRECOD = '" + VelvoRia.Persistence.Util.Converter.fixString(sTPreCod) + "' AND PARUNIT.PARUNICOD = COSFAOL.FCGLCODUNI AND PARUNIT.PARUNITIP = '" + VelvoRia.Persistence.Util.Converter.fixString(tipoCosto) + "' ))) ";
                }
                else
                {
                    sql += " AND (FCGLCODUNI IS NOT NULL AND FCGLCODUNI in (SELECT PARUNICOD FROM PARUNIT WHERE PARUNIT.OBRCOD = COSFAOL.FCGLOBR AND PARUNIT.TPRECOD = '" + VelvoRia.Persistence.Util.Converter.fixString(sTPreCod) + "' AND PARUNIT.PARUNICOD = COSFAOL.FCGLCODUNI AND PARUNIT.PARUNITIP = '" + VelvoRia.Persistence.Util.Converter.fixString(tipoCosto) + "' ))";
                }
            }
            // Decomposition filter: a line with a blank or null FCGLDES passes; otherwise its code
            // must exist in DESCOMP for the same obra, the line's chapter and budget type
            // sTPreCod.
            sql += " AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct PARDESCOD FROM DESCOMP WHERE DESCOMP.OBRCOD = COSFAOL.FCGLOBR AND DESCOMP.CAPCOD = COSFAOL.FCGLCAP AND DESCOMP.TPRECOD = '" + VelvoRia.Persistence.Util.Converter.fixString(sTPreCod) + "'))";

            // The single sum row is read, and this reader is closed before the variable is reused
            // for the second query.
            reader = dataBaseAccess.executeQuery(sql, false);
            if (reader.Read())
                d1 = reader.GetDecimal("COSTO1");

            if (reader != null)
                reader.Close();

            // COSTO2 prices article lines: FCGLUNI 10, FCGLPREC 5 and FCGLDTO 20 give 10*5 -
            // 10*5*20/100 = 50 - 10 = 40. Lines with zero or null units or price are left out.
            sql = "SELECT SUM((FCGLUNI * FCGLPREC) - (FCGLUNI * FCGLPREC * FCGLDTO / 100)) AS COSTO2 FROM COSFAOL " +
                " WHERE FCGLCOSTO = 'OB'" +
                " AND FCGLOBR ='" + VelvoRia.Persistence.Util.Converter.fixString(sObrCod) + "'" +
                " AND FCGLUNI IS NOT NULL AND FCGLUNI != 0" +
                " AND FCGLPREC IS NOT NULL AND FCGLPREC != 0 " +
                " AND FCGFEC BETWEEN " + VelvoRia.Persistence.Util.DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " + VelvoRia.Persistence.Util.DateUtil.getCompleteDateRepresentation(fechaFin) +
                " AND FCGLCODART IS NOT NULL AND FCGLCODART != ' '";

            if (tipoCosto.Equals(CosfaolDataBaseContainer.TIPO_GASTOS))
            {
                sql += " AND FCGLCAP LIKE '#%'";
            }
            else
            {
                sql += " AND (FCGLCAP NOT LIKE '#%' OR FCGLCAP IS NULL OR FCGLCAP = ' ' OR FCGLCAP in (Select distinct CAPCOD FROM CAPITULO WHERE CAPITULO.OBRCOD = COSFAOL.FCGLOBR AND CAPITULO.TPRECOD = '" + VelvoRia.Persistence.Util.Converter.fixString(sTPreCod) + "' AND CAPCOD NOT LIKE '#%'))";

                if (tipoCosto.Equals(CosfaolDataBaseContainer.TIPO_MATERIAL))
                {
                    sql += " AND ( FCGLCODUNI IS NULL OR FCGLCODUNI = ' ' OR (FCGLCODUNI IS NOT NULL AND FCGLCODUNI NOT IN (SELECT PARUNICOD FROM PARUNIT WHERE PARUNIT.OBRCOD = COSFAOL.FCGLOBR AND PARUNIT.TPRECOD = '" + VelvoRia.Persistence.Util.Converter.fixString(sTPreCod) + "' AND PARUNIT.PARUNICOD = COSFAOL.FCGLCODUNI )) OR (FCGLCODUNI IS NOT NULL AND FCGLCODUNI in (SELECT PARUNICOD FROM PARUNIT WHERE PARUNIT.OBRCOD = COSFAOL.FCGLOBR AND PARUNIT.TPRECOD = '" + VelvoRia.Persistence.Util.Converter.fixString(sTPreCod) + "' AND PARUNIT.PARUNICOD = COSFAOL.FCGLCODUNI AND PARUNIT.PARUNITIP = '" + VelvoRia.Persistence.Util.Converter.fixString(tipoCosto) + "' ))) ";
                }
                else
                {
                    sql += " AND (FCGLCODUNI IS NOT NULL AND FCGLCODUNI in (SELECT PARUNICOD FROM PARUNIT WHERE PARUNIT.OBRCOD = COSFAOL.FCGLOBR AND PARUNIT.TPRECOD = '" + VelvoRia.Persistence.Util.Converter.fixString(sTPreCod) + "' AND PARUNIT.PARUNICOD = COSFAOL.FCGLCODUNI AND PARUNIT.PARUNITIP = '" + VelvoRia.Persistence.Util.Converter.fixString(tipoCosto) + "' ))";
                }
            }
            sql += " AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct PARDESCOD FROM DESCOMP WHERE DESCOMP.OBRCOD = COSFAOL.FCGLOBR AND DESCOMP.CAPCOD = COSFAOL.FCGLCAP AND DESCOMP.TPRECOD = '" + VelvoRia.Persistence.Util.Converter.fixString(sTPreCod) + "'))";

            reader = dataBaseAccess.executeQuery(sql, false);
            if (reader.Read())
                d2 = reader.GetDecimal("COSTO2");
            if (reader != null)
                reader.Close();

            // The obra's cost is the sum of the two disjoint parts; with no matching lines at all
            // it is zero.
            return d1 + d2;
        }

        /// <summary>
        /// Loads whole lines of one obra in the period that carry either units and price or a
        /// non-zero base amount, narrowed by chapter and decomposition. When sCapCod is non-empty
        /// it replaces the tipoCosto rule entirely, and TIPO_MATERIAL is not consulted in this
        /// overload.
        /// </summary>
        public void readCostoFacturasCompra(string sObrCod, string sTPreCod, string sCapCod, string sDesCod, DateTime fechaIni, DateTime fechaFin, string tipoCosto)
        {
            string sql = "SELECT * FROM COSFAOL " +
                " WHERE FCGLCOSTO = 'OB' " +
                " AND FCGLOBR ='" + VelvoRia.Persistence.Util.Converter.fixString(sObrCod) + "'" +
                " AND ((FCGLUNI IS NOT NULL AND FCGLUNI != 0 AND FCGLPREC IS NOT NULL AND FCGLPREC != 0) OR (FCGLBASI IS NOT NULL AND FCGLBASI != 0)) " +
                " AND FCGFEC BETWEEN " + VelvoRia.Persistence.Util.DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " + VelvoRia.Persistence.Util.DateUtil.getCompleteDateRepresentation(fechaFin);

            // Chapter rule: a single blank selects lines without a chapter. Any other code is
            // matched exactly when sDesCod is a single blank, and by prefix otherwise. For
            // example, sCapCod "01" with sDesCod "A" matches chapters 01, 011 and 0101.
            if (sCapCod != string.Empty)
            {
                if (sCapCod.Equals(" "))
                    sql += " AND (FCGLCAP = ' ' OR FCGLCAP IS NULL)";
                else if (sDesCod == " ")
                    sql += " AND FCGLCAP = '" + VelvoRia.Persistence.Util.Converter.fixString(sCapCod) + "'";
                else
                    sql += " AND FCGLCAP LIKE '" + VelvoRia.Persistence.Util.Converter.fixString(sCapCod) + "%'";
            }
            else if (tipoCosto.Equals(CosfaolDataBaseContainer.TIPO_GASTOS))
            {
                sql += " AND FCGLCAP LIKE '#%'";
            }
            else
            {
                sql += " AND (FCGLCAP NOT LIKE '#%' OR FCGLCAP IS NULL OR FCGLCAP = ' ' OR FCGLCAP in (Select distinct CAPCOD FROM CAPITULO WHERE CAPITULO.OBRCOD = COSFAOL.FCGLOBR AND CAPITULO.TPRECOD = '" + VelvoRia.Persistence.Util.Converter.fixString(sTPreCod) + "' AND CAPCOD NOT LIKE '#%'))";
            }

            // sDesCod works the same way: a single blank selects lines without a decomposition and
            // any other non-empty code is matched exactly. An empty value keeps lines whose
            // decomposition is blank or is listed in DESCOMP for the line's obra and chapter under
            // sTPreCod.
            if (sDesCod != string.Empty)
            {
                if (sDesCod.Equals(" "))
                    sql += " AND (FCGLDES = ' ' OR FCGLDES IS NULL)";
                else
                    sql += " AND FCGLDES ='" + VelvoRia.Persistence.Util.Converter.fixString(sDesCod) + "'";
            }
            else
            {
                sql += " AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct PARDESCOD FROM DESCOMP WHERE DESCOMP.OBRCOD = COSFAOL.FCGLOBR AND DESCOMP.CAPCOD = COSFAOL.FCGLCAP AND DESCOMP.TPRECOD = '" + VelvoRia.Persistence.Util.Converter.fixString(sTPreCod) + "'))";
            }
            this.read(sql, false);
        }

        /// <summary>
        /// Loads the lines for one obra and unit code that carry the most recent line date among
        /// such lines, ordered by effective unit price, highest first. If several lines share that
        /// date, all are loaded, and the first item holds the highest price.
        /// </summary>
        public void getCostoUnitarioUltimaCompra(string sObra, string sUnitario)
        {
            string sql = "select * from COSFAOL";

            sql += " WHERE FCGLCOSTO = 'OB' ";
            sql += " AND FCGLOBR = '" + Converter.fixString(sObra) + "'";
            sql += " AND FCGLCODUNI ='" + Converter.fixString(sUnitario) + "'";
            // The subquery repeats the cost-type, obra and unit conditions, so the maximum date is
            // taken only among this obra's lines for this unit.
            sql += " AND FCGFEC = (SELECT MAX(FCGFEC) FROM COSFAOL ";
            sql += " WHERE FCGLCOSTO = 'OB' ";
            sql += " AND FCGLOBR ='" + Converter.fixString(sObra) + "'";
            sql += " AND FCGLCODUNI ='" + Converter.fixString(sUnitario) + "'";
            // The sort key is FCGLBASI when the price is zero; otherwise it is the price after the
            // discount, rounded to two decimals. For example, price 12.345 with discount 10 gives
            // 12.345 * 0.9 = 11.1105, sorted as 11.11.
            sql += ") ORDER BY  DECODE(FCGLPREC,0,FCGLBASI,ROUND(FCGLPREC * (1 - (FCGLDTO/100)),2)) DESC ";

            this.read(sql, false);
        }

        /// <summary>
        /// Deletes the lines of one document using the same five-column key as readLineasByFactura;
        /// the COSFAOC header row is not touched by this statement.
        /// </summary>
        public void deleteLineasByFactura(string EMIBCOD, string FCGAlbFac, int PRRCod, string FCGNro, DateTime FCGFec)
		{
            string sql = "delete from COSFAOL";

			sql+= " where EMIBCOD='" + Converter.fixString(EMIBCOD) + "'";
			sql+= " and FCGALBFAC='" + Converter.fixString(FCGAlbFac) + "'";
			sql+= " and PRRCOD=" + NumberUtil.toString(PRRCod);
			sql+= " and FCGNRO='" + Converter.fixString(FCGNro) + "'";
			sql+= " and FCGFEC=" + DateUtil.getCompleteDateRepresentation((FCGFec));

			delete(sql);
		}

        /// <summary>
        /// Loads an obra's lines for one unit code, where the obra may match either the line's
        /// FCGLOBR or its FCGLOBALM. Lines recorded against another obra but carrying this one in
        /// FCGLOBALM are therefore included. The parentheses around the OR keep the cost-type and
        /// unit conditions applying to both alternatives.
        /// </summary>
        public void readCosFaolbyAcopNeceGlobal(string sObra, string sUnitario)
		{

            string sql = @"SELECT * FROM COSFAOL
                        WHERE FCGLCOSTO = 'OB' AND (FCGLOBR = '" + Converter.fixString(sObra) + @"' 
                        OR FCGLOBALM = '" + Converter.fixString(sObra) + @"')
                        AND FCGLCODUNI = '" + Converter.fixString(sUnitario) + "'";
			read(sql);
		}

        /// <summary>
        /// Same obra and unit match as readCosFaolbyAcopNeceGlobal, narrowed to one chapter by
        /// exact equality on FCGLCAP.
        /// </summary>
        public void readCosFaolbyAcopNeceCapitulo(string sObra, string sUnitario, string sCapitulo)
		{

            string sql = @"SELECT * FROM COSFAOL
                        WHERE FCGLCOSTO = 'OB' AND (FCGLOBR = '" + Converter.fixString(sObra) + @"' 
                        OR FCGLOBALM = '" + Converter.fixString(sObra) + @"')
                        AND FCGLCODUNI = '" + Converter.fixString(sUnitario) + @"' 
                        AND FCGLCAP = '" + Converter.fixString(sCapitulo) + "'";
			read(sql);
		}

        /// <summary>
        /// Narrowest of the three: adds an exact decomposition FCGLDES and contract FCGLCONT on top
        /// of obra, unit and chapter. The verbatim strings carry line breaks and indentation into
        /// the SQL, which the database reads as whitespace.
        /// </summary>
        public void readCosFaolbyAcopNeceUnidObra(string sObra, string sUnitario, string sCapitulo, string sDecomp, string sContrato)
        {

            string sql = @"SELECT * FROM COSFAOL
                        WHERE FCGLCOSTO = 'OB' AND (FCGLOBR = '" + Converter.fixString(sObra) + @"' 
                        OR FCGLOBALM = '" + Converter.fixString(sObra) + @"')
                        AND FCGLCODUNI = '" + Converter.fixString(sUnitario) + @"' 
                        AND FCGLCAP = '" + Converter.fixString(sCapitulo) + @"'
                        AND FCGLDES = '" + Converter.fixString(sDecomp) + @"'
                        AND FCGLCONT  = '" + Converter.fixString(sContrato) + "'";
            read(sql);
        }

        /// <summary>
        /// Lists providers with delivery-note lines of cost type OB on one obra up to fecha whose
        /// FCGLEMPPE is blank or null and whose FCGLCONTPE and FCGLLINPE are zero or null. The
        /// inner query totals FCGLBASI and takes the latest line date per provider. REPRO then
        /// supplies tax id and names, and rows come out with the largest total first.
        /// </summary>
        public ArrayList readAlbaranesSinPedido(string codObra, DateTime fecha)
		{
			NotNullDataReader reader = null;
			// The personal name trims the first name and both surnames and joins them with single
			// spaces, so padded parts do not leave wide gaps.
			string query = "SELECT ALBARANESSINPEDIDO.CODIGO as CODPROV, REPRO.PRRDNI as CIF, REPRO.PRREMPR as EMPRESA, TRIM(REPRO.PRRNOM) || ' ' || TRIM(REPRO.PRRAPE1) || ' ' || TRIM(REPRO.PRRAPE2) as NOMBRE, ALBARANESSINPEDIDO.FECHA_ULTIMO as FECHA, ALBARANESSINPEDIDO.TOTAL as TOTAL " +
					"FROM ( SELECT PRRCOD CODIGO, MAX(FCGFEC) FECHA_ULTIMO, SUM(FCGLBASI) TOTAL FROM COSFAOL " +
							"WHERE FCGALBFAC = 'A' AND FCGLCOSTO = 'OB' AND FCGLOBR = '" + Converter.fixString(codObra) + " ' " +
							"AND FCGFEC <= " + DateUtil.getCompleteDateRepresentation(fecha) + " " +
							"AND (FCGLEMPPE = ' ' OR FCGLEMPPE IS NULL) " +
							"AND (FCGLCONTPE = 0 OR FCGLCONTPE IS NULL) AND (FCGLLINPE = 0 OR FCGLLINPE IS NULL) " +
							"GROUP BY PRRCOD ) ALBARANESSINPEDIDO " +
					"INNER JOIN REPRO ON (ALBARANESSINPEDIDO.CODIGO = REPRO.PRRCOD) " +
					"ORDER BY ALBARANESSINPEDIDO.TOTAL DESC";

			// Unlike the other summaries, exceptions here are not wrapped in PersistenceException;
			// only the reader is closed before the exception leaves.
			try
			{
			reader = dataBaseAccess.executeQuery(query);

			ArrayList albaranes = new ArrayList();

			while (reader.Read())
			{
				// Each provider becomes a five-element array holding code, CIF, display name, last
				// date and total.
				string[] fila = new string[5];
				fila[0] = reader.GetInt64("CODPROV").ToString();
				fila[1] = reader.GetString("CIF");
				// The display name is REPRO.PRREMPR when it is not blank after trimming; otherwise
				// the composed personal name is used.
				if (reader.GetString("EMPRESA").Trim().Equals(string.Empty))
                    fila[2] = reader.GetString("NOMBRE");
				else
                    fila[2] = reader.GetString("EMPRESA");
				// The date uses the current culture's short date pattern and the total its default
				// decimal format, so the strings change with the thread culture.
				fila[3] = reader.GetDateTime("FECHA").ToShortDateString();
				fila[4] = reader.GetDecimal("TOTAL").ToString();

				albaranes.Add(fila);
			}

			return albaranes;
			}
			finally
			{
				if (reader != null)
					reader.Close();
			}
		}

        /// <summary>
        /// Loads lines of cost type 'GE' for one first-level code FCGLGE1 and one second-level code
        /// FCGLGE2, with the line date in the period and both ends included.
        /// </summary>
        public void readCostoEstructuraN2(string codN1, string codN2, DateTime fechaIni, DateTime fechaFin)
        {
            string sql = "SELECT * FROM COSFAOL " +
                " WHERE FCGLCOSTO = 'GE' " +
                " AND FCGLGE1 ='" + VelvoRia.Persistence.Util.Converter.fixString(codN1) + "'" +
                " AND FCGLGE2 ='" + VelvoRia.Persistence.Util.Converter.fixString(codN2) + "'" +
                " AND FCGFEC BETWEEN " + VelvoRia.Persistence.Util.DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " + VelvoRia.Persistence.Util.DateUtil.getCompleteDateRepresentation(fechaFin);
            
             read(sql);
        }

        /// <summary>
        /// Obtiene las empresas a las que pertenece un proveedor, el importe total y su moneda
        /// </summary>
        /// <param name="proveedor">código del proveedor</param>
        /// <param name="usuario">código de usuario (para empresas a las que tiene acceso)</param>
        public void readLineasEmpresaByMoneda(int proveedor, string usuario)
        {
            // One item per company: SUM(FCGLBASIO) over the provider's invoice lines, paired with
            // the company's base currency EMPRESAS.EMMONCOD. No date limit is applied. The
            // provider number is converted to text and compared as a quoted literal.
            string query = "SELECT COSFAOL.EMIBCOD AS EMPRESA, EMPRESAS.EMMONCOD AS MONBASE, SUM(FCGLBASIO) AS IMPORIGEN " +
                           " FROM COSFAOL ";

			// With a user code, the inner join to USERSG1 keeps only companies listed for that
			// user; an empty code skips the join so that all companies count.
			if (!usuario.Equals(string.Empty))
				query += " INNER JOIN USERSG1 ON COSFAOL.EMIBCOD = USERSG1.USEMPCOD AND USERSG1.USERCOD = '" + Converter.fixString(usuario) + "' ";

			// The provider filter and the 'F' restriction sit in the ON clause of an inner join,
			// which has the same effect as placing them in a WHERE.
			query += " INNER JOIN COSFAOC ON COSFAOC.EMIBCOD = COSFAOL.EMIBCOD AND COSFAOC.FCGALBFAC = 'F' " +
                     " AND COSFAOC.PRRCOD = COSFAOL.PRRCOD AND COSFAOC.FCGNRO = COSFAOL.FCGNRO " +
                     " AND COSFAOC.FCGALBFAC = COSFAOL.FCGALBFAC AND COSFAOC.FCGFEC = COSFAOL.FCGFEC " +
                     " AND COSFAOL.PRRCOD = '" + Converter.fixString(proveedor.ToString()) + "' " +
                     " INNER JOIN EMPRESAS ON COSFAOL.EMIBCOD = EMPRESAS.EMIBCOD " +
                     " GROUP BY COSFAOL.EMIBCOD, EMPRESAS.EMMONCOD";

            NotNullDataReader reader = null;
            try
            {
                reader = dataBaseAccess.executeQuery(query, false);
                // Items are built by hand instead of through load, so only EMIBCOD, MONBASE and
                // FCGLBASIO are set; other fields keep whatever a new CosfaolDataBase starts with.
                // They are appended to anything already in the container.
                while (reader.Read())
                {
                    CosfaolDataBase dataBaseLine = new CosfaolDataBase(dataBaseAccess);
                    dataBaseLine.setEMIBCOD(reader.GetString("EMPRESA"));
                    dataBaseLine.setMONBASE(reader.GetString("MONBASE"));
                    dataBaseLine.setFCGLBASIO(reader.GetDecimal("IMPORIGEN"));
                    this.Add(dataBaseLine);
                }
            }
            catch (System.Exception sysEx)
            {
                throw new PersistenceException("Error in class " + GetType().Name + "<readLineasEmpresaByMoneda> : " + sysEx.Message, sysEx);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
        }

        /// <summary>
        /// Obtiene la distribución de importes por moneda de un proveedor
        /// </summary>
        /// <param name="proveedor">código del proveedor</param>
        /// <param name="usuario">código usuario (para empresas a las que pertenece)</param>
        /// <param name="fechaDesde">fecha desde</param>
        /// <param name="fechaHasta">fecha hasta</param>
        public void readLineasProveedorByMoneda(int proveedor, string usuario, DateTime fechaDesde, DateTime fechaHasta)
        {
            // One item per invoice line, not a sum. Each holds the provider, the header currency
            // FCGMONCOD, the header date and the line's FCGLBASIO, for header dates in the period.
            // Sorting by currency then date keeps each currency's lines together in date order.
            string query = "SELECT COSFAOL.PRRCOD AS PROVEEDOR, COSFAOC.FCGMONCOD AS MONEDA, COSFAOC.FCGFEC AS FECHA, COSFAOL.FCGLBASIO AS IMPORTE " +
                            " FROM COSFAOL ";

            if (!usuario.Equals(string.Empty))
                query += " INNER JOIN USERSG1 ON COSFAOL.EMIBCOD = USERSG1.USEMPCOD AND USERSG1.USERCOD = '" + Converter.fixString(usuario) + "' ";

            query += " INNER JOIN COSFAOC ON COSFAOC.EMIBCOD = COSFAOL.EMIBCOD " +
                    " AND COSFAOC.PRRCOD = COSFAOL.PRRCOD AND COSFAOC.FCGNRO = COSFAOL.FCGNRO " +
                    " AND COSFAOC.FCGALBFAC = 'F' AND COSFAOC.FCGALBFAC = COSFAOL.FCGALBFAC " +
                    " AND COSFAOC.FCGFEC = COSFAOL.FCGFEC " +
                    " AND COSFAOC.FCGFEC BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaDesde) + " AND " + DateUtil.getCompleteDateRepresentation(fechaHasta);

            // A provider of 0 lists every provider's lines in the period.
            if (proveedor != 0)
                query += " AND COSFAOL.PRRCOD = '" + Converter.fixString(proveedor.ToString()) + "'";
			
            query += " ORDER BY COSFAOC.FCGMONCOD, COSFAOC.FCGFEC";

            NotNullDataReader reader = null;
            try
            {
                reader = dataBaseAccess.executeQuery(query, false);
                while (reader.Read())
                {
                    CosfaolDataBase dataBaseLine = new CosfaolDataBase(dataBaseAccess);
                    // The header currency is stored through setMONBASE, the same setter
                    // readLineasEmpresaByMoneda uses for the company's base currency, so MONBASE
                    // holds a different currency depending on which reader filled the item.
                    dataBaseLine.setPRRCOD(reader.GetInt32("PROVEEDOR"));
                    dataBaseLine.setMONBASE(reader.GetString("MONEDA"));
                    dataBaseLine.setFCGFEC(reader.GetDateTime("FECHA"));
                    dataBaseLine.setFCGLBASIO(reader.GetDecimal("IMPORTE"));
                    this.Add(dataBaseLine);
                }
            }
            catch (System.Exception sysEx)
            {
                throw new PersistenceException("Error in class " + GetType().Name + "<readLineasProveedorByMoneda> : " + sysEx.Message, sysEx);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
        }

		#endregion

        /// <summary>
        /// Turns a comma-separated company list into the body of an SQL IN list. Each item is
        /// trimmed and loses one pair of surrounding single quotes if present. The rest goes
        /// through Converter.fixString before being quoted again, so callers may pass quoted or
        /// bare codes.
        /// </summary>
        private static string buildListaEmpresas(string empresas)
        {
            // Splitting "'01', 02" gives "'01'" and " 02"; after trimming and stripping both
            // become 01 and 02, and the result is the two quoted values joined by a comma.
            string[] partes = empresas.Split(',');
            string[] valores = new string[partes.Length];
            for (int i = 0; i < partes.Length; i++)
            {
                string valor = partes[i].Trim();
                // The length check keeps an item made of a lone quote from being stripped, and an
                // empty item between two commas is emitted as ''.
                if (valor.Length >= 2 && valor.StartsWith("'") && valor.EndsWith("'"))
                    valor = valor.Substring(1, valor.Length - 2);
                valores[i] = "'" + Converter.fixString(valor) + "'";
            }
            // The list is joined with commas and no spaces, and the caller wraps it in IN (...).
            return string.Join(",", valores);
        }
	}

	#endregion
}
