using System;

using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
	///<summary> Esta clase permite manejar los datos de la tabla MUNIDES </summary>
	public class MunidesDataBase : GenericDataBaseElement
	{
		/// <summary>
		/// The three string fields together form the row key used by getWhereCondition; MaeDUniUni
		/// is the only non-key column.
		/// </summary>
		private string	MaeUniBDat;
		private string	MaeDesCod;
		private string	MaeUniCod;
		private decimal	MaeDUniUni;

		/// <summary> Constructor del Objeto </summary>
		public MunidesDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}

		/// <summary> Lee de la base de datos usando los campos cargados en el objeto </summary>
		public bool read()
		{
			// With all key fields set, at most one row matches; the key fields must be set before
			// calling.
			string searchQuery = "select * from munides where " + getWhereCondition();
			return read(searchQuery);
		}
		
		/// <summary> Retorna true si los datos existen en la base de datos </summary>
		public bool exists()
		{
			string searchQuery = "select * from munides where " + getWhereCondition();
			return exists(searchQuery);
		}

		/// <summary> Permite cargar los datos de un no nulo data reader en el objeto </summary>
		internal override void load(NotNullDataReader reader)
		{
			MaeUniBDat = reader.GetString("MaeUniBDat");
			MaeDesCod = reader.GetString("MaeDesCod");
			MaeUniCod = reader.GetString("MaeUniCod");
			MaeDUniUni = reader.GetDecimal("MaeDUniUni");
		}

		/// <summary> Inserta los datos en la base de datos </summary>
		public override void write()
		{
			// Strings are quoted after fixString, and the decimal goes through
			// NumberUtil.toString, so the SQL does not depend on the culture's decimal separator.
			string sql = "insert into munides(MaeUniBDat,MaeDesCod,MaeUniCod,MaeDUniUni) values ('" + Converter.fixString(MaeUniBDat) + "','" + Converter.fixString(MaeDesCod) + "','" + Converter.fixString(MaeUniCod) + "'," + NumberUtil.toString(MaeDUniUni) + ")";
			write(sql);
		}

		/// <summary> Actualiza los datos en la base de datos </summary>
		public override void update()
		{
			// The key columns are also rewritten, but with the same values used in the where
			// clause, so the key cannot be changed through this method.
			string sql = "update munides set MaeUniBDat = '" + Converter.fixString(MaeUniBDat) + "', MaeDesCod = '" + Converter.fixString(MaeDesCod) + "', MaeUniCod = '" + Converter.fixString(MaeUniCod) + "', MaeDUniUni = " + NumberUtil.toString(MaeDUniUni) + " where " + getWhereCondition();
			update(sql);
		}

		/// <summary> Borra el registro de la base de datos </summary>
		public override void delete()
		{
			string sql = "delete from munides where " + getWhereCondition();
			delete(sql);
		}

		/// <summary> Bloquea el registro </summary>
		public bool Lock()
		{
			// "for update nowait" makes the database fail at once instead of waiting when another
			// session already holds the row lock.
			string sql = "select * from munides where " + getWhereCondition() + " for update nowait";
			return read(sql);
		}

		/// <summary> Retorna la cadena que singifica donde </summary>
		public string getWhereCondition()
		{
			// Every key value goes through Converter.fixString before being quoted, so read,
			// update, delete and Lock all match the same row.
			string sql 	= "MaeUniBDat = '" + Converter.fixString(MaeUniBDat) + "' and MaeDesCod = '" + Converter.fixString(MaeDesCod) + "' and MaeUniCod = '" + Converter.fixString(MaeUniCod) + "'";
			return sql;
		}

		// SET/GETS //
		public void setMaeUniBDat(string MaeUniBDat){ this.MaeUniBDat = MaeUniBDat;	}
		public void setMaeDesCod(string MaeDesCod){ this.MaeDesCod = MaeDesCod;	}
		public void setMaeUniCod(string MaeUniCod){ this.MaeUniCod = MaeUniCod;	}
		public void setMaeDUniUni(decimal MaeDUniUni){ this.MaeDUniUni = MaeDUniUni;	}

		public string getMaeUniBDat()	{ return MaeUniBDat; }
		public string getMaeDesCod()	{ return MaeDesCod; }
		public string getMaeUniCod()	{ return MaeUniCod; }
		public decimal getMaeDUniUni()	{ return MaeDUniUni; }
		// END SET/GETS //
	}
}
