/*
 * Reads emconfg rows into the inherited collection, one EmConfGDataBase per row. It can read all
 * rows, a prefix search across the five columns, or the rows of one company, and it can also
 * truncate the whole table.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Contabilidad
{
	/// <summary>
	/// Clase de acceso a datos para la tabla: EmConfG
	/// </summary>
    public class EmConfGDataBaseContainer : GenericDataBaseContainer 
	{
		public EmConfGDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}

		public override void read() 
		{
			string sql = "select * from emconfg";
			read(sql);
		}

		/// <summary>
		/// A row matches when any column starts with searchText, which must not be null. A positive
		/// rows value caps the result through DBFormatter.selectTopRows; zero or less returns every
		/// match.
		/// </summary>
		public void readByDesc(string searchText, int rows) 
		{
			string sql = "select * from emconfg";
			if (searchText.Length > 0) 
			{
				sql = sql + " where EMIBCOD like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or CGASOBR like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or DGASOBR like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or CTAGOBR like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or CTADOBR like '" + Converter.fixString(searchText) + "%'";
			}

			if (rows > 0) 
			{
				sql = DBFormatter.selectTopRows(sql, rows);
			}

			read(sql);
		}

	    /// <summary>
	    /// Loops over the remaining reader rows and adds each as a new element; an empty result
	    /// adds nothing.
	    /// </summary>
	    internal override void load(NotNullDataReader reader) 
		{
			while (reader.Read()) {
				EmConfGDataBase dataBaseElement = new EmConfGDataBase(dataBaseAccess);
				dataBaseElement.load(reader);
				Add(dataBaseElement);
			}
		}

		public override void truncate() 
		{
			string sql = "truncate table emconfg";
			truncate(sql);
		}

		public void readPorEmpresa(string codEmpresa)
		{
			string sql = "select * from emconfg where EMIBCOD ='" +Converter.fixString(codEmpresa) +"'";
			read(sql);
		}


	}
}
