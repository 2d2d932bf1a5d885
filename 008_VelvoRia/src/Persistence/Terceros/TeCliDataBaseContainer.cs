/*
 * Loads and counts client rows of table TECLI into this container as TeCliDataBase elements. Each
 * method builds an SQL string and passes it to the inherited read, readPagination or readInt
 * helper, or runs it through dataBaseAccess itself. Text searches upper-case both the column and
 * the search text and map Á, É, Í, Ó, Ú, Ü and Ñ to plain letters, so a search for "jose" matches
 * "JOSÉ". Each paged reader has a count method with the same filter, so a caller can get a total
 * and then fetch pages that agree with it. The methods that read a reader directly wrap any error
 * in PersistenceException and close the reader in finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
namespace VelvoRia.Persistence.Terceros{
	public class TeCliDataBaseContainer : GenericDataBaseContainer {
		public TeCliDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess){}
		/// <summary>
		/// Reads every column of every TECLI row, with no filter and no ordering.
		/// </summary>
		public override void read() {
			String strSQL = "select * from TECLI";
			read(strSQL);
		}
		/// <summary>
		/// Fills the container with clients ordered by code, each carrying its town, province and
		/// country taken from the joined tables.
		/// </summary>
		public void readAll() {
			NotNullDataReader reader = null;
			// Left outer joins keep a client even when its postal code, province or country has no
			// matching row; those joined columns then come back empty.
			String strSQL = "select TECLI.cltcod, " +
						"TECLI.cltdni, " +
						"TECLI.cltnom, " +
						"TECLI.cltape1, " +
						"TECLI.cltape2, " +
						"TECLI.cltempr, " +
						"TECLI.cltcp, " +
						" CPOSTALE.cpospob, " +
						"PROVINCI.regiden, " +
						"PAIS.paisnom " +
						"from TECLI left outer join CPOSTALE on TECLI.cltcp = CPOSTALE.cposcod " +
						"left outer join PROVINCI on CPOSTALE.regicod = PROVINCI.regicod " +
						"left outer join PAIS on PROVINCI.paiscod = PAIS.paiscod order by TECLI.cltcod";
			try {
				// If executeQuery throws, reader stays null and the finally block skips Close.
				reader = dataBaseAccess.executeQuery(strSQL);
				while (reader.Read()) {
					TeCliDataBase teCli = new TeCliDataBase(dataBaseAccess);
					// The row is passed to loadExternos rather than load, because this select
					// returns only these ten columns, three of them from the joined tables.
					teCli.loadExternos(reader);
					base.Add(teCli);
				}
			} catch (Exception e) {
				// The original exception is kept as the inner exception, and its message is
				// appended to the class name.
				throw new PersistenceException("Error in class " + this.GetType().Name + "<read> : " + e.Message, e);
			} finally {
				if (reader != null)
					reader.Close();
			}
		}
		/// <summary>
		/// Searches about thirty TECLI columns for searchText, joined with OR so a match in any one
		/// column selects the row; rows caps the result when it is above zero.
		/// </summary>
		public void readByDesc(String searchText, int rows) {
			String strSQL = "select * from TECLI";
			// An empty searchText adds no where clause, so every row is read. A null searchText
			// throws on Length.
			if (searchText.Length > 0) {
				// Example: searchText "José" becomes '%JOSE%' after upper and translate, so a
				// cltDni or cltNom value such as "josefa" also becomes "JOSEFA" and matches.
				strSQL += " where translate(upper(cltDni),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSQL += " or translate(upper(cltNom),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSQL += " or translate(upper(cltApe1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSQL += " or translate(upper(cltApe2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSQL += " or translate(upper(cltEmpr),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSQL += " or translate(upper(cltDir),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSQL += " or translate(upper(cltTelPar1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSQL += " or translate(upper(cltTelFax),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSQL += " or translate(upper(cltTelex),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSQL += " or translate(upper(cltMail),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSQL += " or translate(upper(cltANo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSQL += " or translate(upper(cltAA1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSQL += " or translate(upper(cltAA2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSQL += " or translate(upper(cltADi),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSQL += " or translate(upper(cltACa),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSQL += " or translate(upper(cltANot),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSQL += " or translate(upper(cltANEsc),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSQL += " or translate(upper(cltIIvaC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSQL += " or translate(upper(cltReteCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSQL += " or translate(upper(cltTipIva),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSQL += " or translate(upper(cltIFPC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSQL += " or translate(upper(zonCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSQL += " or translate(upper(monCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSQL += " or translate(upper(actCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSQL += " or translate(upper(cauCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSQL += " or translate(upper(cauDen),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSQL += " or translate(upper(cltGIva),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSQL += " or translate(upper(cltGRec),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSQL += " or translate(upper(cltGAce),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSQL += " or translate(upper(cltGRSVta),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSQL += " or translate(upper(cltGDEnt),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSQL += " or translate(upper(cltActCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSQL += " or translate(upper(cltActDsc),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			// The order by is added before the row limit is applied, so a limited read keeps the
			// lowest client codes.
			strSQL += " order by cltcod ";
			// Zero or a negative rows value leaves the query without a row limit.
			if (rows > 0) {
				strSQL = DBFormatter.selectTopRows(strSQL, rows);
			}
			read(strSQL);
		}
		/// <summary>
		/// Turns every remaining row of the reader into a TeCliDataBase element loaded with the
		/// full set of columns and adds it to the container, in reader order.
		/// </summary>
		internal override void load(NotNullDataReader reader) {
			while (reader.Read()) {
				TeCliDataBase teCli = new TeCliDataBase(dataBaseAccess);
				teCli.load(reader);
				base.Add(teCli);
			}
		}
		/// <summary>
		/// Returns the largest client code plus one, for use as the next code.
		/// </summary>
		public int getClienteTerceroSec() {
			NotNullDataReader reader = null;
			// The value stays 1 only if the query returns no row at all.
			int iValor = 1;
			try {
				// Example: if the highest CLTCOD is 41, the single result row holds 42.
				String strSQL = "Select Max(CLTCOD) + 1 From tecli ";
				reader = dataBaseAccess.executeQuery(strSQL);
				while (reader.Read()) {
					iValor = reader.GetInt32(0);
				}
			} catch (System.Data.SqlClient.SqlException ex) {
				throw new PersistenceException("Error en clase" + this.GetType().Name + " <getClienteTerceroSec> : " + ex.Message, ex);
			} catch (System.Data.DataException ex) {
				throw new PersistenceException("Error en clase" + this.GetType().Name + " <getClienteTerceroSec> : " + ex.Message, ex);
			} catch (Exception ex) {
				throw new PersistenceException("Error en clase" + this.GetType().Name + "<getClienteTerceroSec> : " + ex.Message, ex);
			} finally {
				if (reader != null)
					reader.Close();

			}

			return iValor;
		}
		/// <summary>
		/// Loads one page of clients for the given state, filtered by searchText and ordered by
		/// first surname, name and company; count gives the matching total.
		/// </summary>
		public void readPagination(String searchText, int begin, int end, String estado) {
			String strSQL = " select *  from TECLI where ";
			// Only the exact string "Activos" selects ACTIVO = 'S'. Any other value, null
			// included, selects the inactive rows.
			if (estado == "Activos") {
				strSQL += "ACTIVO = 'S' ";
			} else {
				strSQL += "ACTIVO = 'N' ";
			}
			if (searchText.Length > 0) {
				strSQL += " and ";
				// The opening bracket groups all the ORs, so the ACTIVO condition joined by "and"
				// applies to every one of them.
				strSQL += "    (translate(upper(cltDni),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSQL += "\tor translate(upper(cltCodM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSQL += "    or translate(upper(cltNom),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSQL += "    or translate(upper(cltApe1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSQL += "    or translate(upper(cltApe2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSQL += "    or translate(upper(cltempr),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				// The closing bracket ends the OR group opened by the first condition.
				strSQL += "    or translate(upper(cltNomCom),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
			}
			strSQL += "    order by cltApe1,cltNom,cltempr";
			// begin and end are passed unchanged to the inherited readPagination.
			readPagination(strSQL, begin, end);
		}
		/// <summary>
		/// Counts the rows that readPagination would return for the same searchText and estado. Its
		/// state rule and its seven search columns are the same.
		/// </summary>
		public int count(String searchText, String estado) {
			String strSQL = "select count(*) as total from TECLI where ";
			if (estado == "Activos") {
				strSQL += "ACTIVO = 'S' ";
			} else {
				strSQL += "ACTIVO = 'N' ";
			}
			if (searchText.Length > 0) {
				strSQL += " and ";
				strSQL += " (translate(upper(cltDni),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSQL += " or translate(upper(cltCodM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSQL += " or translate(upper(cltNom),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSQL += " or translate(upper(cltApe1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSQL += " or translate(upper(cltApe2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSQL += " or translate(upper(cltempr),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSQL += " or translate(upper(cltNomCom),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
			}
			// The count is read from the column named by the alias "total".
			return readInt(strSQL, "total");
		}
		/// <summary>
		/// Returns the rows found for the client code given in searchText as arrays of strings, one
		/// string per column in select order, rather than filling the container.
		/// </summary>
		public String[][] readByFilterCustomData(String searchText, int rows) {
			NotNullDataReader reader = null;
			String[][] customData = null;
			System.Collections.ArrayList myCustomData = new System.Collections.ArrayList();
			try {
				// The right join keeps the TECLI row even when it has no CLICONTA contact. The
				// left join keeps it without a postal code. Province and country are inner joined
				// to each other, so a province with no country adds no town data. DISTINCT drops
				// repeated rows.
				String strSQL = "select DISTINCT TECLI.cltnom, " +
				"TECLI.cltape1, " +
				"TECLI.cltape2, " +
				"TECLI.cltdir, " +
				"TECLI.clttelpar1, " +
				"TECLI.cltmail, " +
				"CLICONTA.clrcnom, " +
				"CLICONTA.clrcmail, " +
				"CPOSTALE.cpospob, " +
				"CPOSTALE.cposacod, " +
				"PROVINCI.regiden, " +
				"PAIS.paisnom " +
				"from CLICONTA  " +
				"RIGHT JOIN (TECLI LEFT JOIN (CPOSTALE LEFT JOIN  " +
				"(PROVINCI INNER JOIN PAIS ON PROVINCI.paiscod = PAIS.paiscod) ON " +
				"CPOSTALE.regicod = PROVINCI.regicod) ON TECLI.cltcp = CPOSTALE.cposcod) " +
				"ON TECLI.contcod = CLICONTA.cltcod where TECLI.cltcod = '" + Converter.fixString(searchText) + "'";
				// A rows value of zero or less leaves the query unlimited.
				if (rows > 0) {
					strSQL = DBFormatter.selectTopRows(strSQL, rows);
				}

				reader = dataBaseAccess.executeQuery(strSQL, false);
				String[] filaCustomData = new String[] {};
				while (reader.Read()) {
					// A new array is made for each row, because the ArrayList keeps a reference to
					// every array it holds.
					filaCustomData = new String[reader.ColumnCount()];
					for (int i = 0; i < filaCustomData.Length; i++) {
						// Each value is turned into text with ToString, so numbers and dates come
						// back in their default text form.
						filaCustomData[i] = reader.GetValue(i).ToString();
					}
					myCustomData.Add(filaCustomData);
				}
				// When no row matches, this yields an empty array, not null.
				customData = (String[][])(myCustomData.ToArray(typeof(String[])));
				return customData;
			} catch (Exception e) {
				throw new PersistenceException("Error in class " + this.GetType().Name + "<readByFilterEspecialCabeceras> : " + e.Message, e);
			} finally {
				if (reader != null) {
					reader.Close();
				}

			}

		}
		/// <summary>
		/// Counts clients that have a postal code, province and country row and that match every
		/// filter given. An empty filter string adds no condition.
		/// </summary>
		public int countByFiltro(String codPais, String codProvincia, String poblacion, String sCodPostal, String estado) {
			// The joins are written in the where clause, so they work as inner joins: a client
			// whose postal code has no matching row is never counted.
			String strSQL = "select count(*) CANTIDAD " +
				"from tecli, cpostale, provinci, pais " +
				"where tecli.cltcp = cpostale.cposcod and cpostale.regicod = provinci.regicod and provinci.paiscod = pais.paiscod";
			if (estado == "Activos") {
				strSQL += " and tecli.ACTIVO = 'S' ";
			} else {
				strSQL += " and tecli.ACTIVO = 'N' ";
			}
			// The country text may match either the country name or its code, as a substring of
			// either.
			if (codPais.Length > 0) {
				strSQL += " and ( pais.paisnom like '%" + Converter.fixString(codPais) + "%' or pais.paiscod like '%" + Converter.fixString(codPais) + "%') ";
			}
			if (sCodPostal.Length > 0) {
				strSQL += " and cpostale.cposacod like '%" + Converter.fixString(sCodPostal) + "%' ";
			}
			if (codProvincia.Length > 0) {
				// The province text may match either column, regiden or regiacod, as a substring.
				strSQL += " and ( provinci.regiden like '%" + Converter.fixString(codProvincia) + "%' or provinci.regiacod like '%" + Converter.fixString(codProvincia) + "%') ";
			}
			if (poblacion.Length > 0) {
				strSQL += " and cpostale.cpospob like '%" + Converter.fixString(poblacion) + "%' ";
			}
			return readInt(strSQL, "CANTIDAD");
		}
		/// <summary>
		/// Loads one page of clients using the same joins and filters as countByFiltro, so the two
		/// agree on the total.
		/// </summary>
		public void readByFiltroAndPagination(String codPais, String codProvincia, String poblacion, String sCodPostal, String estado, int begin, int end) {
			String strSQL = "select * from tecli, cpostale, provinci, pais where " +
				"tecli.cltcp = cpostale.cposcod " +
				"and cpostale.regicod = provinci.regicod " +
				"and provinci.paiscod = pais.paiscod";
			if (estado == "Activos") {
				strSQL += " and tecli.ACTIVO = 'S' ";
			} else {
				strSQL += " and tecli.ACTIVO = 'N' ";
			}
			if (codPais.Length > 0) {
				strSQL += " and ( pais.paisnom like '%" + Converter.fixString(codPais) + "%' or pais.paiscod like '%" + Converter.fixString(codPais) + "%') ";
			}
			if (sCodPostal.Length > 0) {
				strSQL += " and cpostale.cposacod " + " like '%" + Converter.fixString(sCodPostal) + "%' ";
			}
			if (codProvincia.Length > 0) {
				strSQL += " and ( provinci.regiden like '%" + Converter.fixString(codProvincia) + "%' or provinci.regiacod like '%" + Converter.fixString(codProvincia) + "%') ";
			}
			if (poblacion.Length > 0) {
				strSQL += " and cpostale.cpospob like '%" + Converter.fixString(poblacion) + "%' ";
			}
			// Pages are ordered by name, first surname and company.
			strSQL += "    ORDER BY tecli.cltNom,tecli.cltApe1,tecli.cltempr   ";
			readPagination(strSQL, begin, end);
		}
		/// <summary>
		/// Finds clients whose CLTCODM contains codigo or whose name, surnames or company contains
		/// descripcion, ignoring case and accents.
		/// </summary>
		public void readByFilter(String codigo, String descripcion) {
			String strSQL = "select * from TECLI ";
			// An empty codigo becomes '%%', which matches every non-null CLTCODM, so the query
			// returns all such rows whatever descripcion is.
			strSQL += " where translate(upper(CLTCODM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(codigo) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			strSQL += " or translate(upper(CLTNOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(descripcion) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			strSQL += " or translate(upper(CLTAPE1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(descripcion) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			strSQL += " or translate(upper(CLTAPE2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(descripcion) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			strSQL += " or translate(upper(CLTEMPR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(descripcion) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			read(strSQL);
		}
		/// <summary>
		/// Reads the clients whose CltEmpr is not in accountNames.
		/// </summary>
		public void readNotIncluded(System.Collections.Generic.List<string> accountNames) {
			// An empty list would produce "in ()", which is not valid SQL, so every row is read
			// instead.
			if (accountNames.Count == 0) {
				read();
				return;
			}
			// Under SQL's NOT IN rules, a row with a null CltEmpr is not returned.
			String strSQL = "select * from TECLI where not CltEmpr in (";
			// Example: the list ["A","B"] gives "not CltEmpr in ('A','B')". A comma goes between
			// items only, never after the last one.
			for (int i = 0; i < accountNames.Count; i++) {
				strSQL += "'" + Converter.fixString(accountNames[i]) + "'";
				if (i < (accountNames.Count - 1)) {
					strSQL += ",";
				}
			}
			strSQL += ")";
			read(strSQL, false);
		}

	}
}
