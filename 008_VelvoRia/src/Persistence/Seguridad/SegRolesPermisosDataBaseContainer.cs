/*
 * Reads and removes sets of role and window permissions in segrolespermisos. The list methods fill
 * this container through the inherited read and load. The two-argument readByRol instead runs its
 * own query and returns a dictionary, adding nothing to the container.
 */
using System.Collections.Generic;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;


namespace VelvoRia.Persistence.Seguridad {

	public class SegRolesPermisosDataBaseContainer : GenericDataBaseContainer {
		
		public SegRolesPermisosDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) {}
		
		public override void read() {
			string query = "select * from segrolespermisos";
			read(query);
		}

		public void readByDesc(string searchText, int rows) {
			string query = "select * from segrolespermisos";
	        if (searchText.Length > 0)
	        {
	        	// Prefix match without upper-casing: searchText must appear at the start of the
	        	// role or the window code, with the same case.
	        	query += " where SGP_Rol like '"+Converter.fixString(searchText)+"%'";
	        	query += " or SGP_CodVentana like '"+Converter.fixString(searchText)+"%'";
	        }
	        if (rows > 0) query = DBFormatter.selectTopRows(query,rows);
	        read(query); 
		}

        internal override void load(NotNullDataReader reader)
        {
            // Advances the reader and creates one element per row, so each element's load sees
            // exactly one row.
            while (reader.Read())
            {
                SegRolesPermisosDataBase segRolesPermisosDataBase = new SegRolesPermisosDataBase(dataBaseAccess);
                segRolesPermisosDataBase.load(reader);
                Add(segRolesPermisosDataBase);
            }
        }

		public override void truncate() {
			string query = "truncate table segrolespermisos";
			truncate(query);
		}
        /// <summary>
        /// Removes every permission of one role in a single statement.
        /// </summary>
        public void deleteByRol(string rol)
        {
            string query = "delete from segrolespermisos where SGP_Rol = '" + Converter.fixString(rol) + "'";
            delete(query);
        }

        public void readByRol(string rol)
        {
            string query = "select * from segrolespermisos where SGP_Rol = '" + Converter.fixString(rol) + "'";
            read(query);
        }
        /// <summary>
        /// Returns the distinct window codes granted to any of the given roles that start with
        /// searchText, or with 'B' when searchText is empty. The codes are dictionary keys with
        /// empty values. For roles ["A","C"] and "X", the query ends with (SGP_Rol = 'A' or SGP_Rol
        /// ='C') and sgp_codventana like 'X%'.
        /// </summary>
        public Dictionary<string, string> readByRol(List<string> listRoles, string searchText)
        {
            NotNullDataReader dataReader = null;
            Dictionary<string, string> dic = new Dictionary<string, string>();

            try
            {
                string sV;
                string sSearchText;

                // The first role opens the parenthesised or-chain and is then removed from the
                // caller's list, so listRoles is one element shorter after the call. An empty list
                // throws here.
                string sRol = listRoles[0];
                string sCadena = "select DISTINCT SGP_CodVentana from segrolespermisos where (SGP_Rol = '" + Converter.fixString(sRol) + "'";

                listRoles.RemoveAt(0);
                foreach (string sBuses in listRoles)
                {
                    sCadena += " or SGP_Rol ='" + Converter.fixString(sBuses) + "'";
                }
                if (searchText.Length > 0)
                {
                    sSearchText = "'" + Converter.fixString(searchText) + "%'";
                }
                else
                {
                    sSearchText = "'B%'";
                }
                sCadena += ") and sgp_codventana like " + sSearchText;
                dataReader = dataBaseAccess.executeQuery(sCadena);
                while (dataReader.Read())
                {
                    sV = dataReader.GetString("SGP_CodVentana");


                    // DISTINCT returns each code once, so Add never meets a duplicate key.
                    dic.Add(sV, string.Empty);
                }
            }
            catch (System.Exception ex)
            {
                // Any failure, such as an empty list or a null searchText, is rethrown as
                // PersistenceException with the original exception kept as the inner one.
                throw new PersistenceException("Error in class " + this.GetType().Name + " Tipo:" + ex.Message, ex);
            }
            finally
            {
                // Closes the reader whether the loop finished or threw.
                if (dataReader != null)
                {
                    dataReader.Close();
                }
            }

            return dic;
        }
    }
}
