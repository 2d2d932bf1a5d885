/*
 * Maps one unimedce row, identified by five key columns, to an object and builds its SQL like the
 * other element classes, leaving execution to the base element. Besides the single-row delete,
 * deleteLineas and deleteAll remove wider groups: the key is filtered as the chain ObrCod,
 * TPreCod, MedCerCod, MedCerLNum, MedCLNum, and each wider delete drops trailing columns from the
 * filter. read, exists, update, delete and Lock all need the five key fields set first.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;
 
namespace VelvoRia.Persistence.PresupuestosObra.Mediciones
{
	/// <summary> Creado para gestionar las lineas de medicion de la tabla UNIMEDCE
	///</summary>
	public class UniMedCeDataBase : GenericDataBaseElement
	{

		#region variables

		/// <summary>
		/// The first five fields form the key used by getWhereCondition; MedCerDes and the four
		/// decimals are stored and loaded but never filter.
		/// </summary>
		private string ObrCod;
		private string TPreCod;
		private int MedCerCod;
		private int MedCerLNum;
		private int MedCLNum;
		private string MedCerDes;
		private decimal MedCerUni;
		private decimal MedCerAlt;
		private decimal MedCerLat;
		private decimal MedCerLon;

		#endregion

		/// <summary> Constructor
		///</summary>
		public UniMedCeDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{

		}

		public bool read()
		{
			string sql = "select * from unimedce where " + getWhereCondition();
			return base.read(sql);
		}

		public bool exists()
		{
			string sql = "select * from unimedce where " + getWhereCondition();
			return base.exists(sql);
		}

		internal override void load(NotNullDataReader reader)
		{
			ObrCod = reader.GetString("ObrCod");
			TPreCod = reader.GetString("TPreCod");
			MedCerCod = reader.GetInt32("MedCerCod");
			MedCerLNum = reader.GetInt32("MedCerLNum");
			MedCLNum = reader.GetInt32("MedCLNum");
			MedCerDes = reader.GetString("MedCerDes");
			MedCerUni = reader.GetDecimal("MedCerUni");
			MedCerAlt = reader.GetDecimal("MedCerAlt");
			MedCerLat = reader.GetDecimal("MedCerLat");
			MedCerLon = reader.GetDecimal("MedCerLon");
		}

		public override void write()
		{
			// Values follow the column list order; the four decimals go through
			// NumberUtil.toString unquoted, like the integers.
			string sql = "insert into unimedce(ObrCod,TPreCod,MedCerCod,MedCerLNum,MedCLNum,MedCerDes,MedCerUni,MedCerAlt,MedCerLat,MedCerLon) values ('" + Converter.fixString(ObrCod) + "','" + Converter.fixString(TPreCod) + "'," + NumberUtil.toString(MedCerCod) + "," + NumberUtil.toString(MedCerLNum) + "," + NumberUtil.toString(MedCLNum) + ",'" + Converter.fixString(MedCerDes) + "'," + NumberUtil.toString(MedCerUni) + "," + NumberUtil.toString(MedCerAlt) + "," + NumberUtil.toString(MedCerLat) + "," + NumberUtil.toString(MedCerLon) + ")";
			base.write(sql);
		}

		public override void update()
		{
			// Set and where clauses share the same fields, so changing any of the five key fields
			// before update targets the row with the new key, not the one loaded.
			string sql = "update unimedce set ObrCod = '" + Converter.fixString(ObrCod) + "', TPreCod = '" + Converter.fixString(TPreCod) + "', MedCerCod = " + NumberUtil.toString(MedCerCod) + ", MedCerLNum = " + NumberUtil.toString(MedCerLNum) + ", MedCLNum = " + NumberUtil.toString(MedCLNum) + ", MedCerDes = '" + Converter.fixString(MedCerDes) + "', MedCerUni = " + NumberUtil.toString(MedCerUni) + ", MedCerAlt = " + NumberUtil.toString(MedCerAlt) + ", MedCerLat = " + NumberUtil.toString(MedCerLat) + ", MedCerLon = " + NumberUtil.toString(MedCerLon) + " where " + getWhereCondition();
			base.update(sql);
		}

		public override void delete()
		{
			string sql = "delete from unimedce where " + getWhereCondition();
			base.delete(sql);
		}

		public bool Lock()
		{
			// Fails at once instead of waiting when another session already holds the lock on this
			// row.
			string sql = "select * from unimedce where " + getWhereCondition() + " for update nowait";
			return read(sql);
		}

		public string getWhereCondition()
		{
			// All five key columns are matched, so this condition selects at most the single row
			// the element stands for.
			string sWhere = "ObrCod = '" + Converter.fixString(ObrCod) + "' and TPreCod = '" + Converter.fixString(TPreCod) + "' and MedCerCod = " + NumberUtil.toString(MedCerCod) + " and MedCerLNum = " + NumberUtil.toString(MedCerLNum) + " and MedCLNum = " + NumberUtil.toString(MedCLNum);
			return sWhere;
		}

		public void deleteLineas()
		{
			// Leaving out MedCLNum removes every line under the same MedCerLNum; for an element
			// with MedCerCod 4 and MedCerLNum 2 it deletes lines (4,2,1), (4,2,2) and so on within
			// the same ObrCod and TPreCod, the same set readLineasMedicionCertificacion in the
			// container loads.
			string sql = "delete from UniMedCe where ObrCod = '" + Converter.fixString(ObrCod) + "' and TPreCod = '" + Converter.fixString(TPreCod) + "' and MedCerCod = " + NumberUtil.toString(MedCerCod) + " and MedCerLNum = " + NumberUtil.toString(MedCerLNum);
			base.delete(sql);
		}

		public void deleteAll(string obra, string presupuesto, int codigo)
		{
			// Uses its parameters, not the fields, so it works on an element whose fields were
			// never set, and removes every row for that obra, presupuesto and codigo at any
			// MedCerLNum and MedCLNum.
			string sql = "delete from UniMedCe where ObrCod = '" + Converter.fixString(obra) + "' and TPreCod = '" + Converter.fixString(presupuesto) + "' and MedCerCod = " + NumberUtil.toString(codigo);
			base.delete(sql);
		}

		#region getter and setter methods
		/// <summary>
		/// Setters change only the in-memory value; the table changes only when write or update
		/// runs.
		/// </summary>
		public void setObrCod(string ObrCod)
		{
			this.ObrCod = ObrCod;
		}

		public void setTPreCod(string TPreCod)
		{
			this.TPreCod = TPreCod;
		}

		public void setMedCerCod(int MedCerCod)
		{
			this.MedCerCod = MedCerCod;
		}

		public void setMedCerLNum(int MedCerLNum)
		{
			this.MedCerLNum = MedCerLNum;
		}

		public void setMedCLNum(int MedCLNum)
		{
			this.MedCLNum = MedCLNum;
		}

		public void setMedCerDes(string MedCerDes)
		{
			this.MedCerDes = MedCerDes;
		}

		public void setMedCerUni(decimal MedCerUni)
		{
			this.MedCerUni = MedCerUni;
		}

		public void setMedCerAlt(decimal MedCerAlt)
		{
			this.MedCerAlt = MedCerAlt;
		}

		public void setMedCerLat(decimal MedCerLat)
		{
			this.MedCerLat = MedCerLat;
		}

		public void setMedCerLon(decimal MedCerLon)
		{
			this.MedCerLon = MedCerLon;
		}

		/// <summary>
		/// Before load or a setter, the strings are null and the numbers zero.
		/// </summary>
		public string getObrCod()
		{
			return ObrCod;
		}

		public string getTPreCod()
		{
			return TPreCod;
		}

		public int getMedCerCod()
		{
			return MedCerCod;
		}

		public int getMedCerLNum()
		{
			return MedCerLNum;
		}

		public int getMedCLNum()
		{
			return MedCLNum;
		}

		public string getMedCerDes()
		{
			return MedCerDes;
		}

		public decimal getMedCerUni()
		{
			return MedCerUni;
		}

		public decimal getMedCerAlt()
		{
			return MedCerAlt;
		}

		public decimal getMedCerLat()
		{
			return MedCerLat;
		}

		public decimal getMedCerLon()
		{
			return MedCerLon;
		}
		#endregion
	}
}
