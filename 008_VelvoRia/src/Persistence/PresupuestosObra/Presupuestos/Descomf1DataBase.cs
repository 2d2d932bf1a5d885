/*
 * Holds one descomf1 row identified by the pair FamDesCod and FamSDesCod, and moves it between its
 * three fields and the database. The setters fill the fields, and load copies a reader row into
 * them. write inserts the fields as a new row. read, exists, update, delete and Lock all take
 * their WHERE clause from getWhereCondition, so both key fields must be set first.
 */
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
	public class Descomf1DataBase : GenericDataBaseElement
	{
		private string FamDesCod;
		private string FamSDesCod;
		private string FamSDesDes;

		public Descomf1DataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
			
		}

		public bool read()
		{
			string sql = "select * from descomf1 where " + getWhereCondition();
			return read(sql);
		}

        public bool exists()
        {
            string sql = "select * from descomf1 where " + getWhereCondition();
            return exists(sql);
        }

		//Carga el registro actual (del objeto) con los valores obtenidos de la Base de Datos
		internal override void load(NotNullDataReader reader)
		{
			FamDesCod = reader.GetString("FamDesCod");
			FamSDesCod = reader.GetString("FamSDesCod");
			FamSDesDes = reader.GetString("FamSDesDes");
		}
        public override void write()
		{
			string sql = "insert into descomf1(FamDesCod,FamSDesCod,FamSDesDes) values ('" +
						Converter.fixString(FamDesCod) + "','" + 
						Converter.fixString(FamSDesCod) + "','" + 
						Converter.fixString(FamSDesDes) + "')";
            write(sql);
		}	

		/// <summary>
		/// The WHERE clause reads the same key fields that SET writes, so the row changed is
		/// whichever one already has the key now held. Changing a key field through a setter before
		/// calling update targets the new key, not the old row.
		/// </summary>
		public override void update()
		{
			string sql = "update descomf1 set FamDesCod = '" + 
						Converter.fixString(FamDesCod) + "', FamSDesCod = '" + 
						Converter.fixString(FamSDesCod) + "', FamSDesDes = '" + 
						Converter.fixString(FamSDesDes) + "' where " + getWhereCondition();
			update(sql);
		}

		public override void delete()
		{
			string sql = "delete from descomf1 where " + getWhereCondition();
			delete(sql);
		}

		/// <summary>
		/// FOR UPDATE NOWAIT locks the matching row until the transaction ends. If another session
		/// already holds the lock, the database raises an error at once instead of waiting.
		/// </summary>
		public bool Lock()
		{
			string sql = "select * from descomf1 where " + getWhereCondition() + " for update nowait";
			return read(sql);
		}

		public string getWhereCondition()
		{
			string returnValue;

			returnValue = "FamDesCod = '" + Converter.fixString(FamDesCod) + "' and FamSDesCod = '" + Converter.fixString(FamSDesCod) + "'";

			return returnValue;
		}

		//Establecemos los valores de la Clase Descomf1DataBase

		public void setFamDesCod(string FamDesCod)
		{this.FamDesCod = FamDesCod;		}

		public void setFamSDesCod(string FamSDesCod)
		{this.FamSDesCod = FamSDesCod;		}

		public void setFamSDesDes(string FamSDesDes)
		{this.FamSDesDes = FamSDesDes;		}

		//Obtenemos los valores de la Clase Descomf1DataBase

		public string getFamDesCod()
		{return FamDesCod;		}

		public string getFamSDesCod()
		{return FamSDesCod;		}

		public string getFamSDesDes()
		{return FamSDesDes;		}

	}
}
