/*
 * Loads all ibis1 rows, or only those matching a search text, as a list of Ibis1DataBase elements.
 * It can also count the rows for one promotion, product and type with IBICom fixed to 'COM', and
 * it can empty the table. Filtered reads go through the inherited read, and rows come in through
 * load. The count runs its own query and closes its reader itself.
 */
using System;
using VelvoRia.Persistence.Access;
using System.Data.SqlClient;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Promotora
{
	public class Ibis1DataBaseContainer : GenericDataBaseContainer
 	{
		public Ibis1DataBaseContainer(DataBaseAccess dataBaseAccess): base(dataBaseAccess) {}

		public override void read()
		{
			String sql = "select * from ibis1";
			read(sql);
		}

		public void readByDesc(String searchText, int rows) 
		{
			String sql = "select * from ibis1";
			// This is a prefix match: each of the eight string columns is compared with searchText
			// followed by %. Unlike the clipoten container, it does no case or accent folding.
			if(searchText.Length > 0)
			{
				sql += " where IBIPROM like '"+Converter.fixString(searchText)+"%'";
				sql += " or IBICOM like '"+Converter.fixString(searchText)+"%'";
				sql += " or IBITIPPROD like '"+Converter.fixString(searchText)+"%'";
				sql += " or IBIPROD like '"+Converter.fixString(searchText)+"%'";
				sql += " or IBIPERCOB like '"+Converter.fixString(searchText)+"%'";
				sql += " or IBIPRE like '"+Converter.fixString(searchText)+"%'";
				sql += " or IBIPAR like '"+Converter.fixString(searchText)+"%'";
				sql += " or IBISUBP like '"+Converter.fixString(searchText)+"%'";
			}
			if(rows > 0) 
			{
				sql = DBFormatter.selectTopRows(sql, rows);
			}
			read(sql);
		}

		/// <summary>
		/// Returns 0 when the query yields no row. Otherwise the loop keeps the value of the last
		/// row read, and count(*) yields one row.
		/// </summary>
		public int getConjuntoProductosDetalle(String sPromocion, String sProducto, String sTipo) 
		{
			NotNullDataReader reader = null;
			int total = 0;

			try 
			{
				String sqlConjunto = "select count(*) from ibis1 where IBIProm = '" + Converter.fixString(sPromocion) + "' and IBICom = 'COM' and IBITipProd = '" + Converter.fixString(sTipo) + "' and IBIProd = '" + Converter.fixString(sProducto) + "'";
				reader = dataBaseAccess.executeQuery(sqlConjunto);
				while(reader.Read()) 
				{
					total = reader.GetInt32(0);
				}
			}
			catch(SqlException e)
			{
				// Every failure, whether SQL, data or other, is rethrown as PersistenceException
				// carrying the method name, with the original as the inner exception. The finally
				// block closes the reader whether or not this happens.
				throw new PersistenceException("Error en clase" + GetType().Name + " <getConjuntoProductosDetalle> : " + e.Message, e);
			}
			catch(System.Data.DataException e)
			{
				throw new PersistenceException("Error en clase" + GetType().Name + " <getConjuntoProductosDetalle> : " + e.Message, e);
			}
			catch(Exception e)
			{
				throw new PersistenceException("Error en clase" + GetType().Name + "<getConjuntoProductosDetalle> : " + e.Message, e);
			}
			finally 
			{
				if(reader != null)
				{
					reader.Close();
				}
			}
			return total;
		}

		/// <summary>
		/// Builds one Ibis1DataBase per reader row, each with this container's dataBaseAccess. An
		/// empty result adds nothing.
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{
			while(reader.Read())
			{
				Ibis1DataBase element = new Ibis1DataBase(dataBaseAccess);
				element.load(reader);
				
				Add(element);
			}
		}

		public override void truncate()
		{
			String sql = "truncate table ibis1";
			truncate(sql);
		}
	}
}
