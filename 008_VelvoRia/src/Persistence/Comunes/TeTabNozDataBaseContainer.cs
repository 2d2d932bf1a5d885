/*
 * Loads rows of the tetabnoz table into a collection of TeTabNozDataBase elements, one element per
 * reader row through load. The read variants differ only in the SQL they pass to the inherited
 * read: the whole table, a prefix search on CLRCTPR or CLRCTCT with an optional row cap, or the
 * rows joined to PROMOCIO for one company code.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Comunes
{

	public class TeTabNozDataBaseContainer : GenericDataBaseContainer
	{
		public TeTabNozDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}

		public override void read()
		{
			string statement = "select * from tetabnoz";
			read(statement);
		}


	    public void readByDesc(string searchText, int rows)
		{
            string statement = "select * from tetabnoz";
            // searchText must not be null, since Length is read; an empty text adds no filter,
            // otherwise a row matches when either column starts with it, e.g. "AB" matches "AB12"
            // but not "XAB".
            if (searchText.Length > 0)
            {
                statement = statement + " where CLRCTPR like '" + Converter.fixString(searchText) + "%'";
                statement = statement + " or CLRCTCT like '" + Converter.fixString(searchText) + "%'";
            }

			// A rows value of zero or less leaves the query uncapped; the cap is applied last so
			// it receives the finished, filtered statement.
			if (rows > 0) statement = DBFormatter.selectTopRows(statement,rows);
			read(statement);
		}


		internal override void load(NotNullDataReader reader) 
		{
			while(reader.Read()) 
			{
				TeTabNozDataBase elem = new TeTabNozDataBase(dataBaseAccess);
				elem.load(reader);
				Add(elem);
			}
		}

		public override void truncate()
		{
			string statement = "truncate table tetabnoz";
			truncate(statement);
		}

        /// <summary>
        /// Devuelve las cuentas que requieren actualizar la contracuenta por pertenecer a la empresa correspondiente
        /// </summary>
        public void readActualizarCtas(string codEmpresa)
        {
            string statement = "select TETABNOZ.* " ;
            statement += "from TETABNOZ ";
            // The inner join drops any tetabnoz row whose CLRCTPR has no PROMOCIO.PROMCOD, and
            // only TETABNOZ columns are selected so load sees the same shape as the other reads.
            statement += "inner join PROMOCIO on (TETABNOZ.CLRCTPR = PROMOCIO.PROMCOD) ";
            statement += "where PROMOCIO.PROMEMIBC = '"+ Converter.fixString(codEmpresa) +"'" ;

            read(statement);
        }

	}
}
