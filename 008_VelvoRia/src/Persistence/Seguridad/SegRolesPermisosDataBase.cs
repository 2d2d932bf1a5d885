/*
 * Maps one segrolespermisos row, which pairs a role (SGP_Rol) with a window code (SGP_CodVentana),
 * and builds SQL to read, test, insert, update and delete it. The two fields together form the
 * key, so both must be set before any statement method runs.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Seguridad;

namespace VelvoRia.Persistence.Seguridad {
	public class SegRolesPermisosDataBase : GenericDataBaseElement {

		private string SGP_Rol;
		private string SGP_CodVentana;


		public SegRolesPermisosDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) {}

		public bool read() {
			string query = "select * from segrolespermisos where " + getWhereCondition();
			return read(query);
		}

		public bool exists() {
			string query = "select * from segrolespermisos where " + getWhereCondition();
			return exists(query);
		}

        /// <summary>
        /// Copies both columns from the reader's current row; the caller is responsible for
        /// positioning the reader.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
				SGP_Rol = reader.GetString("SGP_Rol");
				SGP_CodVentana = reader.GetString("SGP_CodVentana");
        }

		public override void write() {
			String query = "insert into segrolespermisos(" +
					"SGP_Rol," +
					"SGP_CodVentana" +
					") values ('" +

				Converter.fixString(SGP_Rol)+ "','"+
				Converter.fixString(SGP_CodVentana)+ "')";
			write(query);
		}
		/// <summary>
		/// Writes back the same two values the where clause matches on, so the row keeps its key.
		/// Moving a permission to another role or window takes a delete followed by a write.
		/// </summary>
		public override void update() {
			String query = "update segrolespermisos set " +
							"SGP_Rol = '" + Converter.fixString(SGP_Rol) + "', " +
							"SGP_CodVentana = '" + Converter.fixString(SGP_CodVentana) + "' " +
				"where " + getWhereCondition();
			update(query);
		}

		public override void delete() {
			string query = "delete from segrolespermisos where " + getWhereCondition();
			delete(query);
		}

		/// <summary>
		/// Composite key: a row matches only when both the role and the window code are equal.
		/// </summary>
		public String getWhereCondition() {
			string reWhere = "SGP_Rol = '" + Converter.fixString(SGP_Rol) + "' and " +
							"SGP_CodVentana = '" + Converter.fixString(SGP_CodVentana) + "'";
			return reWhere;
		}


		public void setSGP_Rol(string SGP_Rol) 
		{
			this.SGP_Rol = SGP_Rol;
		}

		public void setSGP_CodVentana(string SGP_CodVentana) 
		{
			this.SGP_CodVentana = SGP_CodVentana;
		}


	    public string getSGP_Rol()
	    {
    	    return SGP_Rol;
	    }

	    public string getSGP_CodVentana()
	    {
    	    return SGP_CodVentana;
	    }

	}

}
