/*
 * Holds one row of the unimed table, with UmCod as key and UmDes as its text. Besides the keyed
 * read, exists, insert, update, delete and Lock statements, it can look a row up by code and
 * description together ignoring case, and count rows that match a prefix search. The fields a
 * statement uses must be set before calling it.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Comunes
{

	public class UniMedDataBase : GenericDataBaseElement
    {
		private string UmCod;
		private string UmDes;

		public UniMedDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}

		public bool read()
		{
			string statement = "select * from unimed where " + getWhereCondition();
			return read(statement);
		}
		public bool readByCodeDesc()
		{
			// Upper-casing the column in SQL and the field in C# makes the match case-insensitive;
			// both UmCod and UmDes must be non-null or ToUpper throws.
			string statement = "select * from unimed where upper(UmCod) = '" + Converter.fixString(UmCod.ToUpper()) + "' and upper(UmDes) = '" + Converter.fixString(UmDes.ToUpper()) + "'";
			return read(statement);
		}
		public bool exists()
		{
			string statement = "select * from unimed where " + getWhereCondition();
			return exists(statement);
		}


		internal override void load(NotNullDataReader reader)
		{
			UmCod = reader.GetString("UmCod");
			UmDes = reader.GetString("UmDes");
		}

		public override void write()
		{
			string statement = "insert into unimed(UmCod,UmDes) values ('" + Converter.fixString(UmCod) + "','" + Converter.fixString(UmDes) + "')";
			write(statement);
		}

		public override void update()
		{
			// SET and WHERE share the current UmCod, so only UmDes effectively changes.
			string statement = "update unimed set UmCod = '" + Converter.fixString(UmCod) + "', UmDes = '" + Converter.fixString(UmDes) + "' where " + getWhereCondition();
			update(statement);
		}

		public override void delete()
		{
			string statement = "delete from unimed where " + getWhereCondition();
			delete(statement);
		}

		public bool Lock()
		{
			// for update nowait locks the row and fails at once if another session holds it.
			string statement = "select * from unimed where " + getWhereCondition() + " for update nowait";
			return read(statement);
		}

		public string getWhereCondition()
		{
			string keym = "";
			keym += "UmCod = '" + Converter.fixString(UmCod) + "'";
			return keym;
		}

		public void setUmCod(string UmCod)
		{
			this.UmCod = UmCod;
		}
		public void setUmDes(string UmDes)
		{
			this.UmDes = UmDes;
		}
		public string getUmCod()
		{
			return UmCod;
		}
		public string getUmDes()
		{
			return UmDes;
		}

		/// <summary>
		/// Unlike the container's readByDesc, no upper or translate is applied and only a leading
		/// match counts; an empty searchText counts every row.
		/// </summary>
		public int count(string searchText)
		{
			string statement = "select count(*) as total from UNIMED ";
			if (searchText.Length > 0)
			{
				statement = statement + " where (UmCod like '" + Converter.fixString(searchText) + "%'";
				statement = statement + " or UmDes like '" + Converter.fixString(searchText) + "%')";
			}
			return readInt(statement,"total");
		}

	}
}
