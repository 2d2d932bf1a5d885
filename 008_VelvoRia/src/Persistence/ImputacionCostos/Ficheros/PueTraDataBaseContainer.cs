/*
 * Loads lists of puetra rows. Each read method builds a select and hands it to the inherited read
 * or readPagination; load then turns every row of the resulting reader into a PueTraDataBase that
 * shares this container's dataBaseAccess, and adds it to the collection. Searches use the same
 * accent- and case-folding match on four text columns as PueTraDataBase.count.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.ImputacionCostos.Ficheros
{
	public class PueTraDataBaseContainer : GenericDataBaseContainer
	{

		public PueTraDataBaseContainer(DataBaseAccess dataBaseAccess)
			: base(dataBaseAccess)
		{
		}

		public override void read()
		{
			string query = "select * from puetra";
			read(query);
		}

		public void readByDesc(string searchText, int rows)
		{
			string query = "select * from puetra";
			if (searchText.Length > 0)
			{
				query = query + " where translate(upper(PUETRACOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				query = query + " or translate(upper(PUETRACAT),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				query = query + " or translate(upper(PUEUNIBDAT),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				query = query + " or translate(upper(PUEUNICOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			// ORDER BY 1 sorts by the first column that select * returns. A rows value of zero or
			// less leaves the query without a row limit.
			query += " ORDER BY 1";
			if (rows > 0) query = DBFormatter.selectTopRows(query, rows);
			read(query);
		}
		internal override void load(NotNullDataReader reader)
		{
			// Each pass creates a new element and lets it copy the row the reader is positioned on
			// by Read.
			while (reader.Read())
			{
				PueTraDataBase element = new PueTraDataBase(dataBaseAccess);
				element.load(reader);
				Add(element);
			}
		}

		public override void truncate()
		{
			string query = "truncate table puetra";
			truncate(query);
		}

		public void readByFilterPagination(string searchText, int begin, int end)
		{
			string query = "select ";
			// Lists exactly the columns PueTraDataBase.load reads by name, so the two must change
			// together. An empty searchText still produces a where clause, whose pattern '%%'
			// matches any row with a non-null value in one of the four columns.
			query += " PUETRACOD,PUETRACAT,PUEUNIBDAT,PUEUNICOD,PUETRAIMPF,PUETRIMPNO,PUETRAIMPE,PUETRAIMPN,PUETRAKIL,PUETRAOG,PUETRADIEE,PUETRAMEDI,PUETRADIE,PUEIMPFES,PUEIMPNOC,PUEIMPEX,PUEIMPNOR,PUETRAMON from puetra ";
			query = query + " where (translate(upper(PUETRACOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			query = query + " or translate(upper(PUETRACAT),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			query = query + " or translate(upper(PUEUNIBDAT),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			query = query + " or translate(upper(PUEUNICOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
			// Pages come from rows sorted by PUETRACAT; begin and end go to readPagination
			// unchanged.
			query += " ORDER BY PUETRACAT ";
			readPagination(query, begin, end);
		}

	}
}
