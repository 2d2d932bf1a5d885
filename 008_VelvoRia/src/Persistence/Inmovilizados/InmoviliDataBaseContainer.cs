/*
 * Fills this container with InmoviliDataBase objects, one for each row returned by a select on
 * inmovili, with the whole table, one InmEmpCod or a text search. truncate empties the table.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;


namespace VelvoRia.Persistence.Inmovilizados
{

	public class InmoviliDataBaseContainer : GenericDataBaseContainer
	{

		public InmoviliDataBaseContainer(DataBaseAccess dataBaseAccess): base (dataBaseAccess) {}

		public override void read()
		{
            var sql = "select * from inmovili";
			read(sql);
		}

		public void readByEmpresa(string empresa ) 
		{
            var sql = "select * from inmovili where InmEmpCod = '" + Converter.fixString(empresa) + "'"; 
			read(sql);
		}

		/// <summary>
		/// An empty searchText applies no filter. Otherwise InmCod or InmDes must contain the text,
		/// ignoring case and accents. A rows value above zero passes the SQL through
		/// DBFormatter.selectTopRows.
		/// </summary>
		public void readByDesc(string searchText, int rows) 
		{
            var sql = "select * from inmovili";
			if ( searchText.Length > 0 ) 
			{
				sql += " where translate(upper(InmCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(InmDes),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			if (rows > 0) { sql = DBFormatter.selectTopRows(sql,rows); }
			read(sql);
		}

		internal override void load(NotNullDataReader reader) 
		{
			while(reader.Read())
			{
				var element = new InmoviliDataBase(dataBaseAccess);
				element.load(reader);
				this.Add(element);
			}
		}

		public override void truncate()
		{
            var sql = "truncate table inmovili";
			truncate(sql);
		}

	}
}
