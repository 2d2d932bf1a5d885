/*
 * Reads USERSG3 rows into a container of UserSg3DataBase elements, either all of them or those of
 * one user, and can empty the table with truncate.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Seguridad
{
	public class UserSg3DataBaseContainer : GenericDataBaseContainer
	{
		public UserSg3DataBaseContainer(DataBaseAccess dataBaseAccess):base(dataBaseAccess)
		{
		}

		public override void read()
		{
			string query = "select * from usersg3";

			read(query);
		}
	
		/// <summary>
		/// Compares usercod with the given value directly, with no upper or translate applied,
		/// unlike the search methods elsewhere.
		/// </summary>
		public void readByUsuario(string usuario)
		{
			string query = "select * from usersg3";
            query = query + " where usercod = '" + Converter.fixString(usuario) + "'";
		
			read(query);
		}


		internal override void load(NotNullDataReader reader)
		{
			while(reader.Read())
			{
				UserSg3DataBase data = new UserSg3DataBase(dataBaseAccess);
				data.load(reader);
				Add(data);
			}
		}

		public override void truncate()
		{
			string query = "truncate table usersg3";

			truncate(query);
		}
	}
}
