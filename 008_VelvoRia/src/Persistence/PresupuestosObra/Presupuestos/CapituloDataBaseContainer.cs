/*
 * Reads, counts, truncates and deletes rows of the CAPITULO table, and sums cost totals for a work
 * over a date range. Each query is built as a string with every text value passed through
 * Converter.fixString. List queries go to the inherited read, readInt, readPagination, truncate or
 * delete helpers, and reads fill the container with one CapituloDataBase per row. The four
 * readCostoRealBasura methods run their own queries through dataBaseAccess. Each first asks
 * ObraPresDataBaseContainer for the work's production budget, then sums only rows whose chapter
 * code is null or not a chapter of that budget, and rounds the result to two decimals.
 */
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
	public class CapituloDataBaseContainer : GenericDataBaseContainer
	{
		public CapituloDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{

		}

		public override void read()
		{
			string sql = "select * from CAPITULO";
			read(sql);
		}

		//Lee por Descripcion
		public void readByDesc(string searchText, int rows)
		{
			string sql = "select * from CAPITULO";

			// With empty searchText no WHERE is added and every row qualifies; a null searchText
			// throws here because Length is read. Each condition is a prefix match joined by OR,
			// so a row matches when any listed column starts with the text: "01" matches CAPCOD
			// "0102". A positive rows value then caps the result through
			// DBFormatter.selectTopRows, while zero or less leaves it uncapped.
			if (searchText.Length > 0)
			{
				sql = sql + " where OBRCOD like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or TPRECOD like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or CAPCOD like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or CAPDES like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or CAPDESP like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or CAPZON like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or CAPSUBT like '" + Converter.fixString(searchText) + "%'";

				sql = sql + " or CCOD like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or ACOD like '" + Converter.fixString(searchText) + "%'";
			}

			//Limita el número de filas
			if (rows > 0) sql = DBFormatter.selectTopRows(sql, rows);

			read(sql);
		}

		/// <summary>
		/// Unlike the search methods, this has no row cap, so it returns the budget's whole chapter
		/// list in code order.
		/// </summary>
		public void readOrderByCapCod(string idObra, string idPresupuesto)
		{
			string sql = "select * from CAPITULO";

			sql = sql + " where OBRCOD = '" + Converter.fixString(idObra) + "'";
			sql = sql + " and TPRECOD = '" + Converter.fixString(idPresupuesto) + "'";

			sql += " order by CAPCOD ";

			read(sql);
		}

		//Carga en un contenedor el resultado de una sentencia realizada sobre la Base de Datos
		internal override void load(NotNullDataReader reader)
		{
			// Reads until the reader is exhausted, appending each new record in reader order so
			// any ORDER BY in the query is kept.
			while (reader.Read())
			{
				CapituloDataBase record = new CapituloDataBase(dataBaseAccess);
				record.load(reader);

				Add(record);
			}
		}

		/// <summary>
		/// Empties CAPITULO for every work and budget; delete(sObrCod, sTpreCod) removes a single
		/// budget's chapters instead.
		/// </summary>
		public override void truncate()
		{
			string sql = "truncate table CAPITULO";
			truncate(sql);
		}

		/// <summary>
		/// Keeps only chapters whose trimmed code is exactly iNumDig characters long, so one code
		/// length is picked: with iNumDig 2, "01" qualifies and "0101" does not.
		/// </summary>
		public void readCapitulos(string sObrCod, string sTpreCod, int iNumDig)
		{
			//Obtenemos todos los Capitulos del Presupuesto
			string sql = "SELECT * FROM CAPITULO WHERE OBRCOD = '" + Converter.fixString(sObrCod) + "' AND TPRECOD = '" + Converter.fixString(sTpreCod) + "' AND LENGTH(TRIM(CAPCOD)) = " + NumberUtil.toString(iNumDig);
			read(sql, false);
		}

		/// <summary>
		/// The prefix match returns sCapCod itself and every longer code beginning with it, at any
		/// depth: "01" yields "01", "0101" and "010203".
		/// </summary>
		public void readSubCapitulosDeCapitulo(string sObrCod, string sTpreCod, string sCapCod)
		{
			//Obtenemos todos los Capitulos del Presupuesto
			string sql = "SELECT * FROM CAPITULO WHERE OBRCOD = '" + Converter.fixString(sObrCod) + "' AND TPRECOD = '" + Converter.fixString(sTpreCod) + "' AND CAPCOD like '" + Converter.fixString(sCapCod) + "%'";
			read(sql, false);
		}

		/// <summary>
		/// A chapter qualifies when its trimmed code is iNumDigSig long and its first iNumDigAnt
		/// characters equal sCapCod. For example, sCapCod "01" with iNumDigAnt 2 and iNumDigSig 4
		/// returns "0103", but not "0203" or "010301".
		/// </summary>
		public void readCapitulos(string sObrCod, string sTpreCod, string sCapCod, int iNumDigAnt, int iNumDigSig)
		{
			// MySQL's SUBSTR counts positions from 1 and returns an empty string for position 0,
			// so MySQL gets 1 and other repository types get 0.
			string index = Config.Configuration.SqlRepositoryType == "MySQL" ? "1" : "0";

			//Obtenemos todos los Capitulos del Presupuesto
			string sql = "SELECT * FROM CAPITULO WHERE OBRCOD = '" + Converter.fixString(sObrCod) + "' AND TPRECOD = '" +
						 Converter.fixString(sTpreCod) + "' AND LENGTH(TRIM(CAPCOD)) = " + NumberUtil.toString(iNumDigSig) +
						 " AND SUBSTR(CAPCOD," + index + "," + NumberUtil.toString(iNumDigAnt) + ") = '" +
						 Converter.fixString(sCapCod) + "'";
			read(sql, false);
		}

		public void delete(string sObrCod, string sTpreCod)
		{
			string sql = "delete from CAPITULO where OBRCOD = '" + Converter.fixString(sObrCod) + "' AND TPRECOD = '" +
						 Converter.fixString(sTpreCod) + "'";
			delete(sql);
		}

		/// <summary>
		/// Sums FSGLBASI from SUBCOFAL for the work with FSGFEC in the date range. Unlike the other
		/// cost methods, it runs the query with executeQuery(sql, false). decimal.Round uses
		/// round-half-to-even, so 10.125 becomes 10.12 and 10.135 becomes 10.14.
		/// </summary>
		public decimal readCostoRealBasuraSUB(string sCodigoObra, System.DateTime objDateTimeInicio,
			System.DateTime objDateTimeFin)
		{
			NotNullDataReader obDataReader = null;

			ObraPresDataBaseContainer objObraPresDataBaseContainer = new ObraPresDataBaseContainer(dataBaseAccess);
			string sPres = string.Empty;

			//Sumatorio de todos los BASI
			decimal decTotalSUB = new decimal(0);

			string sql = string.Empty;
			try
			{
				// This budget code feeds the NOT IN subquery, so a cost counts as unassigned only
				// with respect to the production budget's chapters.
				sPres = objObraPresDataBaseContainer.getPresuProduccion(sCodigoObra);

				//SUMA DE SUBCOFALS (BASURA)
				sql = "SELECT SUM(FSGLBASI) FROM SUBCOFAL " +
					  "WHERE OBRCOD = '" + Converter.fixString(sCodigoObra) +
					  "'  AND (FSCAPCOD IS NULL OR FSCAPCOD NOT IN (SELECT CAPCOD FROM CAPITULO WHERE OBRCOD ='" + Converter.fixString(sCodigoObra) + "' AND TPRECOD = '" + Converter.fixString(sPres) + "'))" +
					  "  AND FSGFEC BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) + " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin);

				obDataReader = dataBaseAccess.executeQuery(sql, false);

				if (obDataReader.Read())
				{
					decTotalSUB = decTotalSUB + obDataReader.GetDecimal(0);
				}

				// Closing and nulling the reader here keeps the finally block from closing it a
				// second time on the normal path.
				if (obDataReader != null)
				{
					obDataReader.Close();
					obDataReader = null;
				}

				//redondeo
				return decimal.Round(decTotalSUB, 2);
			}
			catch (System.Data.SqlClient.SqlException sqle)
			{
				// All three catches build the same message, naming the class and method and
				// keeping the original exception as the inner one.
				throw new PersistenceException("Error in class " + this.GetType().Name + "<readCostoRealBasuraSUB> : " + sqle.Message, sqle);
			}
			catch (System.Data.DataException de)
			{
				throw new PersistenceException("Error in class " + this.GetType().Name + "<readCostoRealBasuraSUB>  : " + de.Message, de);
			}
			catch (System.Exception e)
			{
				throw new PersistenceException("Error in class " + this.GetType().Name + "<readCostoRealBasuraSUB> : " + e.Message, e);
			}
			finally
			{
				if (obDataReader != null)
				{
					obDataReader.Close();
				}
			}
		}

		/// <summary>
		/// Sums hours times hourly price from PARTRA for the work with cost centre 'OB', skipping
		/// rows where either factor is null. For example, 8 h at 20 plus 4 h at 25 gives 160 + 100
		/// = 260.
		/// </summary>
		public decimal readCostoRealBasuraMO(string sCodigoObra, System.DateTime objDateTimeInicio,
			System.DateTime objDateTimeFin)
		{
			NotNullDataReader obDataReader = null;

			ObraPresDataBaseContainer objObraPresDataBaseContainer = new ObraPresDataBaseContainer(dataBaseAccess);
			string sPres = string.Empty;

			decimal decTotalMO = new decimal(0);

			string sql = string.Empty;
			try
			{
				//COSTOS MANO DE OBRA
				sPres = objObraPresDataBaseContainer.getPresuProduccion(sCodigoObra);
				// TRIM on PCENCOS lets padded values such as 'OB ' still match.
				sql = "SELECT SUM(PHORAS * PHORPREC) FROM PARTRA " +
					  " WHERE POBRA = '" + Converter.fixString(sCodigoObra) + "'" +
					  " AND TRIM(PCENCOS) = 'OB' AND PHORAS IS NOT NULL AND PHORPREC IS NOT NULL" +
					  " AND (PCAP IS NULL OR PCAP NOT IN (SELECT CAPCOD FROM CAPITULO WHERE OBRCOD ='" + Converter.fixString(sCodigoObra) + "' AND TPRECOD = '" + Converter.fixString(sPres) + "'))" +
					  "  AND PFECH BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) +
					  " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin);

				obDataReader = dataBaseAccess.executeQuery(sql);

				if (obDataReader.Read())
				{
					decTotalMO = decTotalMO + obDataReader.GetDecimal(0);
				}

				if (obDataReader != null)
				{
					obDataReader.Close();
					obDataReader = null;
				}

				//redondeo
				return decimal.Round(decTotalMO, 2);
			}
			catch (System.Data.SqlClient.SqlException sqle)
			{
				throw new PersistenceException("Error in class " + this.GetType().Name + "<readCostoRealBasuraMO> : " + sqle.Message, sqle);
			}
			catch (System.Data.DataException de)
			{
				throw new PersistenceException("Error in class " + this.GetType().Name + "<readCostoRealBasuraMO>  : " + de.Message, de);
			}
			catch (System.Exception e)
			{
				throw new PersistenceException("Error in class " + this.GetType().Name + "<readCostoRealBasuraMO> : " + e.Message, e);
			}
			finally
			{
				if (obDataReader != null)
				{
					obDataReader.Close();
				}
			}
		}

		/// <summary>
		/// Performs the same calculation as readCostoRealBasuraMO, but over PARTESI1, using
		/// PIHORAS, PIHORPREC, PICENCOS, PICAP and PIFECH.
		/// </summary>
		public decimal readCostoRealBasuraMAQ(string sCodigoObra, System.DateTime objDateTimeInicio,
			System.DateTime objDateTimeFin)
		{
			NotNullDataReader obDataReader = null;

			ObraPresDataBaseContainer objObraPresDataBaseContainer = new ObraPresDataBaseContainer(dataBaseAccess);
			string sPres = string.Empty;

			//Sumatorio de todos los MAQ
			decimal decTotalMAQ = new decimal(0);

			string sql = string.Empty;
			try
			{
				//COSTOS MANO DE MAQ
				sPres = objObraPresDataBaseContainer.getPresuProduccion(sCodigoObra);
				sql = "SELECT SUM(PIHORAS * PIHORPREC) FROM PARTESI1 " +
					  " WHERE PIOBRA = '" + Converter.fixString(sCodigoObra) + "'" +
					  " AND TRIM(PICENCOS) = 'OB' AND PIHORAS IS NOT NULL AND PIHORPREC IS NOT NULL" +
					  " AND (PICAP IS NULL OR PICAP NOT IN (SELECT CAPCOD FROM CAPITULO WHERE OBRCOD ='" + Converter.fixString(sCodigoObra) + "' AND TPRECOD = '" + Converter.fixString(sPres) + "'))" +
					  "  AND PIFECH BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) +
					  " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin);
				obDataReader = dataBaseAccess.executeQuery(sql);

				if (obDataReader.Read())
				{
					decTotalMAQ = decTotalMAQ + obDataReader.GetDecimal(0);
				}

				if (obDataReader != null)
				{
					obDataReader.Close();
					obDataReader = null;
				}


				//redondeo
				return decimal.Round(decTotalMAQ, 2);
			}
			catch (System.Data.SqlClient.SqlException sqle)
			{
				throw new PersistenceException("Error in class " + this.GetType().Name + "<readCostoRealBasuraMAQ> : " + sqle.Message, sqle);
			}
			catch (System.Data.DataException de)
			{
				throw new PersistenceException("Error in class " + this.GetType().Name + "<readCostoRealBasuraMAQ>  : " + de.Message, de);
			}
			catch (System.Exception e)
			{
				throw new PersistenceException("Error in class " + this.GetType().Name + "<readCostoRealBasuraMAQ> : " + e.Message, e);
			}
			finally
			{
				if (obDataReader != null)
				{
					obDataReader.Close();
				}
			}
		}

		/// <summary>
		/// Builds one total from six aggregate queries, each limited to the work, cost centre 'OB',
		/// an unassigned chapter and a date in range. It adds COSFAOL article lines net of discount
		/// and the FCGLBASI of COSFAOL lines without an article code. It adds COSGIOL type G and
		/// subtracts type I. It adds INTART1 where the work is on the LIID side and subtracts it
		/// where the work is on the LIIO side. Each reader is closed before the variable takes the
		/// next one.
		/// </summary>
		public decimal readCostoRealBasuraMAT(string sCodigoObra, System.DateTime objDateTimeInicio,
			System.DateTime objDateTimeFin)
		{
			NotNullDataReader obDataReader = null;

			ObraPresDataBaseContainer objObraPresDataBaseContainer = new ObraPresDataBaseContainer(dataBaseAccess);
			string sPres = string.Empty;

			decimal decTotalMAT = new decimal(0);

			string sql = string.Empty;
			try
			{
				#region SQL PARTE1
				//MATERIAL
				sPres = objObraPresDataBaseContainer.getPresuProduccion(sCodigoObra);
				// Each line's net amount is units times price less its discount percentage: 10
				// units at 5.00 with FCGLDTO 20 give 50 - 10 = 40.
				sql = "SELECT SUM((FCGLUNI * FCGLPREC) - ((FCGLUNI * FCGLPREC * FCGLDTO)/100)) FROM COSFAOL " +
					  " WHERE FCGLOBR = '" + Converter.fixString(sCodigoObra) + "'" +
					  " AND FCGLCOSTO = 'OB' " +
					  " AND (FCGLCAP IS NULL OR FCGLCAP NOT IN (SELECT CAPCOD FROM CAPITULO WHERE OBRCOD ='" + Converter.fixString(sCodigoObra) + "' AND TPRECOD = '" + Converter.fixString(sPres) + "')) " +
					  " AND FCGLCODART <> ' ' AND FCGLCODART IS NOT NULL AND FCGLUNI IS NOT NULL AND FCGLPREC IS NOT NULL " +
					  " AND FCGFEC BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) +
					  " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin);
				obDataReader = dataBaseAccess.executeQuery(sql);

				if (obDataReader.Read())
				{
					decTotalMAT = decTotalMAT + obDataReader.GetDecimal(0);
				}

				if (obDataReader != null)
				{
					obDataReader.Close();
				}

				//Repercusión - Importes de los Recursos Asociados
				sql = "SELECT SUM(FCGLBASI) FROM COSFAOL " +
					  " WHERE FCGLOBR = '" + Converter.fixString(sCodigoObra) + "'" +
					  " AND FCGLCOSTO = 'OB'" +
					  " AND (FCGLCAP IS NULL OR FCGLCAP NOT IN (SELECT CAPCOD FROM CAPITULO WHERE OBRCOD ='" + Converter.fixString(sCodigoObra) + "' AND TPRECOD = '" + Converter.fixString(sPres) + "')) " +
					  " AND (FCGLCODART = ' ' OR FCGLCODART IS NULL) AND FCGLUNI IS NOT NULL AND FCGLPREC IS NOT NULL" +
					  " AND FCGFEC BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) +
					  " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin);
				// This query takes exactly the COSFAOL lines the previous one excluded, those with
				// a blank or null article code, and uses their stored FCGLBASI, so no line is
				// counted twice.
				obDataReader = dataBaseAccess.executeQuery(sql);

				if (obDataReader.Read())
				{
					decTotalMAT = decTotalMAT + obDataReader.GetDecimal(0);
				}

				if (obDataReader != null)
				{
					obDataReader.Close();
				}


				//BANCO
				sql = "SELECT SUM(GILIMP) FROM COSGIOL " +
					  " WHERE GILOBR = '" + Converter.fixString(sCodigoObra) + "'" +
					  " AND GILCOSTO = 'OB' AND GILTIP = 'G' AND GILIMP IS NOT NULL" +
					  " AND (GILCAP IS NULL OR GILCAP NOT IN (SELECT CAPCOD FROM CAPITULO WHERE OBRCOD ='" + Converter.fixString(sCodigoObra) + "' AND TPRECOD = '" + Converter.fixString(sPres) + "')) " +
					  " AND GILFECH BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) +
					  " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin);
				obDataReader = dataBaseAccess.executeQuery(sql);

				if (obDataReader.Read())
				{
					decTotalMAT = decTotalMAT + obDataReader.GetDecimal(0);
				}

				if (obDataReader != null)
				{
					obDataReader.Close();
				}


				//COST.VARIOS
				sql = "SELECT SUM(GILIMP) FROM CosGiol " +
					  " WHERE GILOBR = '" + Converter.fixString(sCodigoObra) + "'" +
					  " AND GILCOSTO = 'OB' AND GILTIP = 'I' AND GILIMP IS NOT NULL" +
					  " AND (GILCAP IS NULL OR GILCAP NOT IN (SELECT CAPCOD FROM CAPITULO WHERE OBRCOD ='" + Converter.fixString(sCodigoObra) + "' AND TPRECOD = '" + Converter.fixString(sPres) + "')) " +
					  " AND GILFECH BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) +
					  " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin);
				obDataReader = dataBaseAccess.executeQuery(sql);

				if (obDataReader.Read())
				{
					decTotalMAT = decTotalMAT - obDataReader.GetDecimal(0);
				}

				if (obDataReader != null)
				{
					obDataReader.Close();
				}


				//ABONO COST
				sql = "SELECT SUM(LIARTPC * LIARTUNI) FROM INTART1 " +
					  " WHERE LIIDOBR = '" + Converter.fixString(sCodigoObra) + "'" +
					  " AND LIIDCOST = 'OB'" +
					  " AND LIARTPC IS NOT NULL  AND LIARTUNI IS NOT NULL" +
					  " AND (LIIDCAP IS NULL OR LIIDCAP NOT IN (SELECT CAPCOD FROM CAPITULO WHERE OBRCOD ='" + Converter.fixString(sCodigoObra) + "' AND TPRECOD = '" + Converter.fixString(sPres) + "'))" +
					  " AND LIINTFEC BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) +
					  " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin);
				obDataReader = dataBaseAccess.executeQuery(sql);

				if (obDataReader.Read())
				{
					decTotalMAT = decTotalMAT + obDataReader.GetDecimal(0);
				}

				if (obDataReader != null)
				{
					obDataReader.Close();
				}

				//ABONO OBRA
				sql = "SELECT SUM(LIARTPC * LIARTUNI) FROM INTART1 " +
					  " WHERE LIIOOBR = '" + Converter.fixString(sCodigoObra) + "'" +
					  " AND  LIIOCOST = 'OB' AND LIARTPC IS NOT NULL AND LIARTUNI IS NOT NULL" +
					  " AND (LIIOCAP IS NULL OR LIIOCAP NOT IN (SELECT CAPCOD FROM CAPITULO WHERE OBRCOD ='" + Converter.fixString(sCodigoObra) + "' AND TPRECOD = '" + Converter.fixString(sPres) + "'))" +
					  " AND LIINTFEC BETWEEN " +
					  DateUtil.getCompleteDateRepresentation(objDateTimeInicio) + " AND " +
					  DateUtil.getCompleteDateRepresentation(objDateTimeFin);
				obDataReader = dataBaseAccess.executeQuery(sql);

				if (obDataReader.Read())
				{
					// Subtracting the LIIO side means a line naming this work on both sides, and
					// passing both filters, cancels out.
					decTotalMAT = decTotalMAT - obDataReader.GetDecimal(0);
				}

				if (obDataReader != null)
				{
					obDataReader.Close();
					obDataReader = null;
				}
				#endregion


				//redondeo
				return decimal.Round(decTotalMAT, 2);
			}
			catch (System.Data.SqlClient.SqlException sqle)
			{
				throw new PersistenceException("Error in class " + this.GetType().Name + "<readCostoRealBasuraMAT> : " + sqle.Message, sqle);
			}
			catch (System.Data.DataException de)
			{
				throw new PersistenceException("Error in class " + this.GetType().Name + "<readCostoRealBasuraMAT>  : " + de.Message, de);
			}
			catch (System.Exception e)
			{
				throw new PersistenceException("Error in class " + this.GetType().Name + "<readCostoRealBasuraMAT> : " + e.Message, e);
			}
			finally
			{
				if (obDataReader != null)
				{
					obDataReader.Close();
				}
			}
		}

		/// <summary>
		/// Returns chapters begin through end of the budget, counting from 1 and including both
		/// ends, ordered by CAPCOD; begin 11 and end 20 gives the eleventh through twentieth.
		/// Rownum is applied after the inner sort. It is saved as rnum so the outer query can test
		/// the lower bound, because rownum &gt;= begin with begin above 1 would match nothing.
		/// </summary>
		public void readOrderByCapCodPagination(string sObrCod, string sTpreCod, int begin, int end)
		{
			string sql = " select  * ";
			sql += " from ";
			sql += " ( ";
			sql += "    select rownum rnum, a.* ";
			sql += "    from ";
			sql += "    ( ";
			sql += "    select * from CAPITULO";
			sql = sql + "    where OBRCOD = '" + Converter.fixString(sObrCod) + "'";
			sql = sql + "    and TPRECOD = '" + Converter.fixString(sTpreCod) + "'";

			sql += "    order by CAPCOD ";
			sql += "    ) a ";
			sql += " where rownum <= " + end;
			sql += " ) ";
			sql += " where rnum >= " + begin;

			read(sql);
		}

		/// <summary>
		/// Counts chapters of the budget whose code or description contains searhText anywhere,
		/// ignoring case. An empty text matches all of them because the pattern becomes '%%'. The
		/// filter matches readBySearchObraAndPresPagination, so the count is the total for its
		/// pages.
		/// </summary>
		public int countBySearchObraAndPres(string searhText, string sObrCod, string sTpreCod)
		{
			string sql = "SELECT count(*) AS CANTIDAD FROM CAPITULO WHERE OBRCOD = '" + Converter.fixString(sObrCod)
						 + "' AND TPRECOD = '" + Converter.fixString(sTpreCod)
						 + "' AND (upper(CAPCOD) like upper('%" + Converter.fixString(searhText) + "%') OR upper(CAPDES) like upper('%" + Converter.fixString(searhText) + "%'))";
			return readInt(sql, "CANTIDAD");
		}

		/// <summary>
		/// Uses the same contains filter as countBySearchObraAndPres, ordered by CAPCOD so
		/// consecutive pages do not overlap, and passes begin and end to the inherited
		/// readPagination.
		/// </summary>
		public void readBySearchObraAndPresPagination(string searhText, string sObrCod, string sTpreCod, int begin, int end)
		{
			string sql = "SELECT * FROM CAPITULO WHERE OBRCOD = '" + Converter.fixString(sObrCod) + "' AND TPRECOD = '"
						 + Converter.fixString(sTpreCod) + "' AND (upper(CAPCOD) like upper('%" + Converter.fixString(searhText) +
						 "%') OR upper(CAPDES) like upper('%" + Converter.fixString(searhText) + "%') ) ORDER BY CAPCOD";
			readPagination(sql, begin, end);
		}
	}
}
