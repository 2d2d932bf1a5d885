/*
 * Holds one row of traduccionespendientes, identified by the pair FRASE and CODIGOIDIOMA, and
 * builds SQL text for keyed read, exists, insert, update, delete and Lock. Both fields make up the
 * key, so both must be set before any keyed statement; load copies them from a reader row.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Gestiona
{

	public class TraduccionesPendientesDataBase : GenericDataBaseElement
    {
		private string FRASE;
		private string CODIGOIDIOMA;

		public TraduccionesPendientesDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}

		public bool read()
		{
			string statement = "select * from traduccionespendientes where " + getWhereCondition();
			return read(statement);
		}
		public bool exists()
		{
			string statement = "select * from traduccionespendientes where " + getWhereCondition();
			return exists(statement);
		}


		internal override void load(NotNullDataReader reader)
		{
			FRASE = reader.GetString("FRASE");
			CODIGOIDIOMA = reader.GetString("CODIGOIDIOMA");
		}

		public override void write()
		{
			string statement = "insert into traduccionespendientes(FRASE,CODIGOIDIOMA) values ('" + Converter.fixString(FRASE) + "','" + Converter.fixString(CODIGOIDIOMA) + "')";
			write(statement);
		}

		public override void update()
		{
			string statement = "update traduccionespendientes set FRASE = '" + Converter.fixString(FRASE) + "', CODIGOIDIOMA = '" + Converter.fixString(CODIGOIDIOMA) + "' where " + getWhereCondition();
			update(statement);
		}

		public override void delete()
		{
			string statement = "delete from traduccionespendientes where " + getWhereCondition();
			delete(statement);
		}

		public bool Lock()
		{
			// for update nowait locks the row and raises an error at once if another session holds
			// it.
			string statement = "select * from traduccionespendientes where " + getWhereCondition() + " for update nowait";
			return read(statement);
		}

		public string getWhereCondition()
		{
			string keym = "";
            // Both key columns are joined with and, giving FRASE = '<phrase>' and CODIGOIDIOMA =
            // '<code>', each value after Converter.fixString.
            keym += "FRASE = '" + Converter.fixString(FRASE) + "' and CODIGOIDIOMA = '" + Converter.fixString(CODIGOIDIOMA) + "'";
			return keym;
		}

		public void setFrase(string FRASE)
		{
			this.FRASE = FRASE;
		}
		public void setCodigoIdioma(string CODIGOIDIOMA)
		{
			this.CODIGOIDIOMA = CODIGOIDIOMA;
		}
		public string getFRASE()
		{
			return FRASE;
		}
		public string getCODIGOIDIOMA()
		{
			return CODIGOIDIOMA;
		}
	}
}
