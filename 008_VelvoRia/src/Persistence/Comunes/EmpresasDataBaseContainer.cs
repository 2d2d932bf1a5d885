/*
 * Builds SQL text against the empresas table and runs it through the inherited
 * GenericDataBaseContainer helpers, filling the container with one EmpresasDataBase per returned
 * row. Many reads follow one pattern: start from select * from empresas, add case- and
 * accent-insensitive LIKE conditions built from caller text passed through Converter.fixString,
 * add an order by, then either cap the rows with DBFormatter.selectTopRows or hand begin/end
 * bounds to readPagination. The overridden load turns reader rows into items.
 * readByFilterCustomData runs its own query and returns raw string rows instead. countEmpresas,
 * actualizaContadorGastoIngreso and truncate return a count, update a counter, or empty the table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Comunes {
	/// <summary>
	/// Collection of EmpresasDataBase items; every public read replaces or fills its contents
	/// through the base read helpers and the load override below.
	/// </summary>
	public class EmpresasDataBaseContainer : GenericDataBaseContainer {
		/// <summary>
		/// The access object goes to the base class, which keeps it as dataBaseAccess; load and
		/// readByFilterCustomData later use that same object for each item and for direct queries.
		/// </summary>
		public EmpresasDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)  {
		}
			
		/// <summary>
		/// Unfiltered and unordered, so the order of rows depends on the database.
		/// </summary>
		public override void read() {
			string sql = "select * from empresas";
			base.read(sql);
		}
		/// <summary>
		/// Free-text search over a long list of columns: a row is returned when any one of them
		/// contains searchText, ignoring case and the accents listed in translate. rows above zero
		/// caps the result; zero or less returns every match.
		/// </summary>
		public void readByDesc(string searchText, int rows) {
			string sql = "select * from empresas";

			// An empty searchText adds no where clause, so the call returns the whole table
			// ordered by EMIBCOD. A null searchText throws here on Length.
			if (searchText.Length > 0)
			{
				// Both sides are upper-cased first and then translated, so the translate list only
				// needs upper-case letters; the two lists pair by position (Á→A … Ü→U, Ñ→N).
				// Example: a stored 'Cañón' becomes 'CANON', and a search for 'cañon' becomes
				// '%CANON%', so they match.
				sql = sql + " where translate(upper(EMIBCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				// Each further line appends one more OR branch with the same pattern; with no
				// other condition in the where clause, the ORs need no surrounding parentheses
				// here.
				sql = sql + " or translate(upper(CVENTCUE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CVCSPD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CVCOMVTAS),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CVIPD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CVTIM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CVPLIB),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CVPREPLIB),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CVPARPLIB),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CVSUBPLIB),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CVPVPO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CVPREPVPO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CVPARPVPO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CVSUBPVPO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CVOTRP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CVPREOTRP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CVPAROTRP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CVSUBOTRP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CVREXIS),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CVPREREXIS),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CVPARREXIS),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CVSUBREXIS),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CVEXIS),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CVPROV),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CVINGPRO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CVPREINGPR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CVPARINGPR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CVSUBINGPR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CVTRAEI),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CVPRETRAEI),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CVPARTRAEI),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CVSUBTRAEI),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CVTRAIE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CVPRETRAIE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CVPARTRAIE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CVSUBTRAIE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CVINGINT),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CVPREINGIN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CVPARINGIN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CVSUBINGIN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CVIND),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CVPREIND),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CVPARIND),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CVSUBIND),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CALPTOL),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CALPREPTOL),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CALPARPTOL),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CALSUBPTOL),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CALPTOV),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CALPREPTOV),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CALPARPTOV),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CALSUBPTOV),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CALOTRPROD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CALPREOTRP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CALPAROTRP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CALSUBOTRP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CALSUBINQ),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CALIMPBI),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CALPREIMPB),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CALPARIMPB),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CALSUBIMPB),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CALGACO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CALPREGACO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CALPARGACO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CALSUBGACO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CALOTRGAS),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CALPREOTRG),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CALPAROTRG),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CALSUBOTRG),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CALFILAR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CALFICOR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMIBDEN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMIBFAC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMIBDOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMIBCIF),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMIBTEL),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMIBFAX),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMIBMAIL),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMCDTO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMCGCES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMCDIF),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMCGREC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMCGIMP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMCIFIN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMCORDEB),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMCORHAB),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMBLOQUEO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMIBORDS),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMCONCTCLI),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMTIPDIVA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMIBNOT),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMIBNPROT),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMIBIVAN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMIBIVAR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMIBPROVC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMIBAPOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMIBAPOE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMIBANUTR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMIBBPM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMGCTAPV),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMGARTPCC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMGARTPCD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMGCTADC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMGCTADV),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMGTITY),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMGTITX),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CALCTACLI),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMCGFIN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMIBVPM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMIBHPM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMIBOPM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CVCLI),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CVESC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMIBLIN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CVSUBV),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMCDDIFN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMDICT),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMCICT),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMDCCT),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMCCCT),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMGP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMARTCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMIBPAIS),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMULTPRART),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMCLIEXT),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMFACFINAL),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMPREFACT),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMCGPSE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMCGPSA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMDGPSA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(MACUCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMACTEJE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CALEFECT),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(CVEFECT),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			
			// The order by is appended before any row cap, so DBFormatter receives the complete,
			// ordered statement.
			sql += " order by EMIBCOD ";
			
			// The cap is applied only for positive counts; for example rows = 50 asks
			// selectTopRows to limit the ordered query to 50 rows, while 0 leaves it unlimited.
			if (rows>0){
				sql = DBFormatter.selectTopRows(sql, rows);
			}
			base.read(sql);
		}
		

		/// <summary>
		/// Narrower search than readByDesc: matches the text in EMIBCOD, EMIBCIF or EMIBDEN and
		/// orders by EMIBDEN instead of EMIBCOD.
		/// </summary>
		public void readByFilter(string filter, int rows) {
			string sql = "select * from empresas";
			
			// Empty filter skips the where clause and returns every row, still ordered and capped.
			if (filter.Length > 0){
				sql = sql + " where translate(upper(EMIBCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(filter) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMIBCIF),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(filter) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql = sql + " or translate(upper(EMIBDEN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(filter) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			
			sql += " order by EMIBDEN ";
			
			if (rows>0){
				sql = DBFormatter.selectTopRows(sql, rows);
			}
			base.read(sql);
		}
		
		/// <summary>
		/// Returns only rows whose EmConCtCli column holds exactly 'S'; no ordering or row cap.
		/// </summary>
		public void readByContadorClientes() {
			string sql = "select * from empresas where EmConCtCli = 'S'";
						
			base.read(sql);
		}
		
		/// <summary>
		/// Overrides the base loader. It reads rows until the reader is exhausted, creates one
		/// EmpresasDataBase per row, lets it read its own columns from the current row, and adds it
		/// to this container. Zero rows leave the container unchanged by this method.
		/// </summary>
		internal override void load(NotNullDataReader reader) {
			while (reader.Read()) {
				// Each item receives the container's dataBaseAccess, so items work against the
				// same connection object as the container.
				EmpresasDataBase empresasDataBase = new EmpresasDataBase(dataBaseAccess); 
				empresasDataBase.load(reader);
				this.Add(empresasDataBase);
			}
		}
		
		/// <summary>
		/// Removes all rows of the empresas table through the base truncate helper, not just the
		/// rows held in memory.
		/// </summary>
		public override void truncate(){
			string sql = "truncate table empresas";
			base.truncate(sql);
		}
        
        public void getEmpresasUsuario(string usuario)
        {
            // Joins users to companies through u.USEMPCOD = e.EMIBCOD, giving one row per company
            // linked to that user code. select * returns columns from both tables, and load builds
            // an EmpresasDataBase from each joined row.
            string sql = "select * from empresas e ,usersg1 u where u.USERCOD = '" + Converter.fixString(usuario) + "' and u.USEMPCOD = e.EMIBCOD";

            base.read(sql);
        }

        /// <summary>
        /// Unlike the single-text overload, code and description are combined with AND, so both
        /// must match.
        /// </summary>
        public void readByFilter(string codigo, string descripcion, int rows)
        {
            string sql = "select * from empresas ";

          
            // An empty codigo gives the pattern '%%', which matches any non-null EMIBCOD; rows
            // where the column is NULL still fail the LIKE and are left out.
            sql = sql + " where translate(upper(EMIBCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(codigo) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            // The same rule applies to descripcion: an empty value keeps only rows whose EMIBDEN
            // is not NULL.
            sql = sql + " and translate(upper(EMIBDEN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(descripcion) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            

           sql += " order by EMIBDEN ";

            if (rows > 0)
            {
                sql = DBFormatter.selectTopRows(sql, rows);
            }
            base.read(sql);
        }

        /// <summary>
        /// This overload matches on EMPCODM rather than EMIBCOD, joins the two tests with OR, and
        /// applies neither ordering nor a row cap.
        /// </summary>
        public void readByFilter(string codigo, string descripcion)
        {
            string sql = "select * from empresas ";

          
            // Because of the OR, an empty codigo ('%%') alone admits every row with a non-null
            // EMPCODM, whatever descripcion holds.
            sql = sql + " where translate(upper(EMPCODM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(codigo) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            sql = sql + " or translate(upper(EMIBDEN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(descripcion) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

           
            base.read(sql);
        }


        /// <summary>
        /// Devuelve las empresas que pertenecen a un usuario
        /// </summary>
        /// <param name="codEmpresas"> Las empresas a las que el usuario tiene acceso </param>
        public void readByUser(List<string> codEmpresas)
        {
            // Wraps the company query in an outer select that adds a rownum column named rnum. No
            // begin/end bounds are applied here, so every selected row is returned.
            string sql = " select  * ";
            sql += " from ";
            sql += " ( ";
            sql += "    select rownum rnum, a.* ";
            sql += "    from ";
            sql += "    ( ";

            // A non-empty list restricts the query to those codes; an empty list selects every
            // company instead of none.
            if (codEmpresas.Count > 0)
            {
                sql += "select * from empresas where EmibCod in (";
                // Builds a quoted, comma-separated IN list; for ["A1","B2"] the text becomes in
                // ('A1','B2'). The comma is skipped after the last element, so no trailing comma
                // is produced.
                for (var i = 0; i < codEmpresas.Count; i++)
                {
                    sql += "'" + Converter.fixString(codEmpresas[i]) + "'";
                    if (i < codEmpresas.Count - 1)
                    {
                        sql += ",";
                    }
                }

                sql += ")  ";
            }
            else
            {
                sql += "select * from empresas  ";
            }

            // order by 1 sorts on the first column of the inner select * from empresas, inside the
            // subquery, so rnum follows that order.
            sql += "    order by 1 ";
            sql += "    ) a ";
            sql += " ) ";

            base.read(sql);
        }


        /// <summary>
        /// Paged read filtered by an optional company list, an active flag and optional search
        /// text. The SQL is assembled here, and begin and end go unchanged to the base
        /// readPagination overload.
        /// </summary>
        public void readPagination(string searchText, int begin, int end, List<string> codEmpresas, string estado)
        {            
            string sql = string.Empty;
            // Each branch leaves the statement open for the ACTIVO condition: ") and " after the
            // IN list, or "where " when the list is empty. The empty list means no restriction by
            // code.
            if ( codEmpresas.Count > 0 ) {
           		sql += "select * from empresas where EmibCod in (";
                for (var i = 0; i < codEmpresas.Count; i++) {
                    sql += "'" + Converter.fixString(codEmpresas[i]) + "'";
                    if (i < codEmpresas.Count - 1) {
                        sql += ",";
                    }
                }
                sql += ") and ";
            } else {
            	sql += "select * from empresas where ";
            }

            // Only the exact string "Activos" selects ACTIVO = 'S'; any other value, including
            // null or a different spelling, selects ACTIVO = 'N'.
            if ( estado == "Activos") {
            	sql += "ACTIVO = 'S' ";
            } else {
            	sql += "ACTIVO = 'N' ";
            }

            // The three ORed tests are wrapped in parentheses so they bind as one term after " and
            // ". Without them, a match on EMIBCIF or EMIBDEN would bypass the ACTIVO and code-list
            // conditions.
            if (searchText.Length > 0)
            {
            	sql += " and ";
                sql += "	(translate(upper(EMPCODM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += "    or translate(upper(EMIBCIF),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += "    or translate(upper(EMIBDEN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
            }                        

            sql += "    order by EMIBDEN ";

            // Calls the inherited readPagination(string, int, int) overload, not this method,
            // because the argument types differ.
            readPagination(sql, begin, end);
        }

        /// <summary>
        /// Paged search over EMIBCOD, EMIBCIF and EMIBDEN with no active-flag or code-list filter;
        /// empty searchText lists every company ordered by EMIBDEN.
        /// </summary>
        public void readPaginationAll(string searchText, int begin, int end)
        {
            string sql = "select * from empresas ";

            if (searchText.Length > 0)
            {
                sql += "	 where (translate(upper(EMIBCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += "    or translate(upper(EMIBCIF),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += "    or translate(upper(EMIBDEN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
            }
            sql += "    order by EMIBDEN";

            // Both bounds must be -1 to read everything without paging; if only one is -1, both
            // values still go to readPagination.
            if (begin == -1 && end == -1)
            {
                this.read(sql);
            }
            else
            {
                readPagination(sql, begin, end);
            }
        }
        

        /// <summary>
        /// Actualiza el contador de gastos/ingresos
        /// </summary>
        public void actualizaContadorGastoIngreso(String sEmpresa, int contador)
        {
            // The counter is appended as a bare number and the company code as a quoted string;
            // for contador = 15 and code X1 the statement ends "EmContGI = 15 WHERE Emibcod =
            // 'X1'". This updates the database only, not any items held in the container.
            string sql = "UPDATE EMPRESAS SET EmContGI = " + contador +" WHERE Emibcod = '" + Converter.fixString(sEmpresa)+"'";
           
            base.update(sql);           
        }

        // Empresa - with country Data 
        public string[][] readByFilterCustomData(string searchText, int rows)
        {
            // Returns rows as string arrays instead of filling the container. The reader is
            // declared outside try so finally can close it on both the success and the failure
            // path.
            NotNullDataReader reader = null;
            String[][] result = null;
            ArrayList list = new ArrayList();
            try
            {               
                // Fetches name, phone, mail, address and CIF, plus the postal town and code,
                // region name and country name, for the company whose emibcod equals searchText
                // exactly (no LIKE). The where clause on EMPRESAS removes the rows the RIGHT JOIN
                // would otherwise add for unmatched postal codes.
                string sql = " select EMPRESAS.emibden, EMPRESAS.emibtel, EMPRESAS.emibmail, EMPRESAS.emibdom, EMPRESAS.emibcif,  CPOSTALE.CPOSPOB, CPOSTALE.cposacod, PROVINCI.REGIDEN, PAIS.paisnom from EMPRESAS RIGHT JOIN ( CPOSTALE LEFT JOIN  (PROVINCI INNER JOIN PAIS ON PROVINCI.paiscod = PAIS.paiscod) ON CPOSTALE.regicod = PROVINCI.regicod ) ON EMPRESAS.CPOSCOD = CPOSTALE.CPOSCOD where EMPRESAS.emibcod = '" + Converter.fixString(searchText) + "'";

                // As elsewhere, a positive rows caps the result and zero or less leaves it
                // uncapped.
                if (rows > 0){
                    sql = DBFormatter.selectTopRows(sql, rows);
                }

                reader = dataBaseAccess.executeQuery(sql, false);

                while (reader.Read())
                {
                    // Each row becomes one string array sized to the reader's column count, nine
                    // for this select; every value is converted with ToString.
                    string[] item = new string[reader.ColumnCount()];
                    for (int i = 0; i < item.Length; i++)
                    {
                        item[i] = reader.GetValue(i).ToString();
                    }
                    list.Add(item);
                }

                // ArrayList.ToArray with typeof(String[]) creates a String[][]; with no matching
                // row the result is an empty array, not null.
                result = (String[][]) list.ToArray(typeof(String[]));
                return result;
            }
            catch (Exception e)
            {
                // Any failure, including one from the query itself, is rethrown as
                // PersistenceException with the class name in the message and the original
                // exception kept as the inner exception.
                throw new PersistenceException("Error in class " + this.GetType().Name + "<readByFilterEspecialCabeceras> : " + e.Message, e);
            }
            finally
            {
                // Runs after the return as well as after an exception, so the reader is closed in
                // both cases; the null check covers a failure before executeQuery returned.
                if (reader != null) reader.Close();
            }
        }


        /// <summary>
        /// Filters companies by location and active flag, joining postal code, region and country
        /// in the where clause. Companies without a matching row in any of those tables are
        /// therefore left out. Every string argument must be non-null because each is checked with
        /// Length.
        /// </summary>
        public void readByFiltroAndPagination(string codPais, string codProvincia, String poblacion, string sCodPostal, String estado, int begin, int end)
        {            
            string sql = "select * from empresas, cpostale, provinci, pais where empresas.cposcod = cpostale.cposcod and cpostale.regicod = provinci.regicod and provinci.paiscod = pais.paiscod ";
            
            // Same rule as readPagination: only "Activos" gives ACTIVO = 'S', everything else
            // gives 'N'.
            if ( estado == "Activos") {
            	sql += "and ACTIVO = 'S' ";
            } else {
            	sql += "and ACTIVO = 'N' ";
            }

            // The country text is matched against both the country name and the country code, so a
            // partial code or a partial name both find the row. Unlike the other searches, these
            // LIKEs are neither upper-cased nor translated.
            if (codPais.Length > 0) {
            	sql += " and ( pais.paisnom like '%" + Converter.fixString(codPais) + "%' or pais.paiscod like '%"+ Converter.fixString(codPais) + "%') "; 
            }

            if (sCodPostal.Length > 0)
            {
                sql += " and cpostale.cposacod like '%" + Converter.fixString(sCodPostal) + "%' ";
            }

            if (codProvincia.Length > 0) {
            	sql += " and ( provinci.regiden like '%" + Converter.fixString(codProvincia) + "%' or provinci.regiacod like '%"+ Converter.fixString(codProvincia) + "%') ";
            }

            if (poblacion.Length > 0)
            {
                sql += " and cpostale.cpospob like '%" + Converter.fixString(poblacion) + "%' ";
            }

            sql += "    order by EMIBDEN ";

            // Both bounds at -1 read every matching row; any other pair goes to the paged base
            // read.
            if (begin == -1 && end == -1) {
                read(sql);
            } else {
                readPagination(sql, begin, end);    
            }
        }

        public int countEmpresas()
        {
            string sql = "select count(*) as total from EMPRESAS";
            // The alias total in the SQL must match the column name passed to readInt; renaming
            // one without the other breaks the lookup.
            return readInt(sql, "total", false);
        }
    }
}
