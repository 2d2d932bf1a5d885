using System;

using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
	///<summary> Esta clase permite manejar los datos de la tabla MUNITARI </summary>
	public class MunitariDataBase : GenericDataBaseElement
	{
		/// <summary>
		/// MaeUniBDat and MaeUniCod together form the row key used by getWhereCondition.
		/// </summary>
		private string	MaeUniBDat;
		private string	MaeUniCod;
		private string	MaeUniDes;
		private decimal	MaeUniPc;
		private decimal	MaeUniPv;
		private string	MaeUniTip;
		private int	MaeUniNumL;
		private string	FamUniCod;
		private string	FamSUniCod;

		/// <summary> Constructor del Objeto </summary>
		public MunitariDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}

		/// <summary> Lee de la base de datos usando los campos cargados en el objeto </summary>
		public bool read()
		{
			// At most one row matches once both key fields are set.
			string searchQuery = "select * from munitari where " + getWhereCondition();
			return read(searchQuery);
		}
		
		/// <summary> Retorna true si los datos existen en la base de datos </summary>
		public bool exists()
		{
			string searchQuery = "select * from munitari where " + getWhereCondition();
			return exists(searchQuery);
		}

		/// <summary> Permite cargar los datos de un no nulo data reader en el objeto </summary>
		internal override void load(NotNullDataReader reader)
		{
			MaeUniBDat = reader.GetString("MaeUniBDat");
			MaeUniCod = reader.GetString("MaeUniCod");
			MaeUniDes = reader.GetString("MaeUniDes");
			MaeUniPc = reader.GetDecimal("MaeUniPc");
			MaeUniPv = reader.GetDecimal("MaeUniPv");
			MaeUniTip = reader.GetString("MaeUniTip");
			// MaeUniNumL is read as a 32-bit integer, so the column must fit in an int.
			MaeUniNumL = reader.GetInt32("MaeUniNumL");
			FamUniCod = reader.GetString("FamUniCod");
			FamSUniCod = reader.GetString("FamSUniCod");
		}

		/// <summary> Inserta los datos en la base de datos </summary>
		public override void write()
		{
			// Numeric columns go through NumberUtil.toString, and text columns through fixString
			// inside quotes.
			string sql = "insert into munitari(MaeUniBDat,MaeUniCod,MaeUniDes,MaeUniPc,MaeUniPv,MaeUniTip,MaeUniNumL,FamUniCod,FamSUniCod) values ('" + Converter.fixString(MaeUniBDat) + "','" + Converter.fixString(MaeUniCod) + "','" + Converter.fixString(MaeUniDes) + "'," + NumberUtil.toString(MaeUniPc) + "," + NumberUtil.toString(MaeUniPv) + ",'" + Converter.fixString(MaeUniTip) + "'," + NumberUtil.toString(MaeUniNumL) + ",'" + Converter.fixString(FamUniCod) + "','" + Converter.fixString(FamSUniCod) + "')";
			write(sql);
		}

		/// <summary> Actualiza los datos en la base de datos </summary>
		public override void update()
		{
			// The key columns are also rewritten, but with the same values used in the where
			// clause, so the key cannot change here.
			string sql = "update munitari set MaeUniBDat = '" + Converter.fixString(MaeUniBDat) + "', MaeUniCod = '" + Converter.fixString(MaeUniCod) + "', MaeUniDes = '" + Converter.fixString(MaeUniDes) + "', MaeUniPc = " + NumberUtil.toString(MaeUniPc) + ", MaeUniPv = " + NumberUtil.toString(MaeUniPv) + ", MaeUniTip = '" + Converter.fixString(MaeUniTip) + "', MaeUniNumL = " + NumberUtil.toString(MaeUniNumL) + ", FamUniCod = '" + Converter.fixString(FamUniCod) + "', FamSUniCod = '" + Converter.fixString(FamSUniCod) + "' where " + getWhereCondition();
			update(sql);
		}

		/// <summary> Borra el registro de la base de datos </summary>
		public override void delete()
		{
			string sql = "delete from munitari where " + getWhereCondition();
			delete(sql);
		}

		/// <summary> Bloquea el registro </summary>
		public bool Lock()
		{
			// nowait makes the lock fail immediately when another session already holds it,
			// instead of blocking.
			string sql = "select * from munitari where " + getWhereCondition() + " for update nowait";
			return read(sql);
		}

		/// <summary> Retorna la cadena que singifica donde </summary>
		public string getWhereCondition()
		{
			// Both key parts are escaped the same way as in insert and update, so all statements
			// address the same row.
			string sql 	= "MaeUniBDat = '" + Converter.fixString(MaeUniBDat) + "' and MaeUniCod = '" + Converter.fixString(MaeUniCod) + "'";
			return sql;
		}

		// SET/GETS //
		public void setMaeUniBDat(string MaeUniBDat){ this.MaeUniBDat = MaeUniBDat;	}
		public void setMaeUniCod(string MaeUniCod){ this.MaeUniCod = MaeUniCod;	}
		public void setMaeUniDes(string MaeUniDes){ this.MaeUniDes = MaeUniDes;	}
		public void setMaeUniPc(decimal MaeUniPc){ this.MaeUniPc = MaeUniPc;	}
		public void setMaeUniPv(decimal MaeUniPv){ this.MaeUniPv = MaeUniPv;	}
		public void setMaeUniTip(string MaeUniTip){ this.MaeUniTip = MaeUniTip;	}
		public void setMaeUniNumL(int MaeUniNumL){ this.MaeUniNumL = MaeUniNumL;	}
		public void setFamUniCod(string FamUniCod){ this.FamUniCod = FamUniCod;	}
		public void setFamSUniCod(string FamSUniCod){ this.FamSUniCod = FamSUniCod;	}

		public string getMaeUniBDat()	{ return MaeUniBDat; }
		public string getMaeUniCod()	{ return MaeUniCod; }
		public string getMaeUniDes()	{ return MaeUniDes; }
		public decimal getMaeUniPc()	{ return MaeUniPc; }
		public decimal getMaeUniPv()	{ return MaeUniPv; }
		public string getMaeUniTip()	{ return MaeUniTip; }
		public int getMaeUniNumL()	{ return MaeUniNumL; }
		public string getFamUniCod()	{ return FamUniCod; }
		public string getFamSUniCod()	{ return FamSUniCod; }
		// END SET/GETS //
	}
}
