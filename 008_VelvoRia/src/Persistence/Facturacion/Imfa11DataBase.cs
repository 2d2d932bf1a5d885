/*
 * Holds one row of the imfra11 table, whose key is the four columns EMIBCOD, SERFIM, NROFIM and
 * IVAIIM, with seven decimal amounts alongside. read, exists, update, delete and Lock all find the
 * row through getWhereCondition, so the key fields must be set by the setters or by load before
 * any of them is called. Text fields are quoted in the generated SQL, while numbers go in unquoted
 * through NumberUtil.toString.
 */
using System;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Facturacion
{
	public class Imfa11DataBase : GenericDataBaseElement
	{

		private string EMIBCOD = null;
		private string SERFIM = null;
		/// <summary>
		/// Numeric fields start at zero and text fields at null until load or a setter fills them.
		/// </summary>
		private long NROFIM = 0;
		private string IVAIIM = null;
		private decimal BASIIM = 0;
		private decimal PORIIM = 0;
		private decimal IMPIIM = 0;
		private decimal RECIIM = 0;
		private decimal IMRIIM = 0;
		private decimal IGIIIM = 0;
		private decimal IMIIIM = 0;

		public Imfa11DataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}

		public bool read()
		{
			string SQL = "select * from imfra11 where " + getWhereCondition();
			return read(SQL);
		}

		public bool exists()
		{
			string SQL = "select * from imfra11 where " + getWhereCondition();
			return exists(SQL);
		}

		/// <summary>
		/// Reads every column by name, so the reader must come from a query that returns all eleven
		/// columns, as the select * queries here do.
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{
			EMIBCOD = reader.GetString("EMIBCOD");
			SERFIM = reader.GetString("SERFIM");
			NROFIM = reader.GetInt64("NROFIM");
			IVAIIM = reader.GetString("IVAIIM");
			BASIIM = reader.GetDecimal("BASIIM");
			PORIIM = reader.GetDecimal("PORIIM");
			IMPIIM = reader.GetDecimal("IMPIIM");
			RECIIM = reader.GetDecimal("RECIIM");
			IMRIIM = reader.GetDecimal("IMRIIM");
			IGIIIM = reader.GetDecimal("IGIIIM");
			IMIIIM = reader.GetDecimal("IMIIIM");
		}

		public override void write()
		{
			// The column list and the values list match one for one. A new column must be added to
			// both, and to load and update as well.
			string SQL = "insert into imfra11(EMIBCOD,SERFIM,NROFIM,IVAIIM,BASIIM,PORIIM,IMPIIM,RECIIM,IMRIIM,IGIIIM,IMIIIM) values ('" + Converter.fixString(EMIBCOD) + "','" + Converter.fixString(SERFIM) + "'," + NumberUtil.toString(NROFIM) + ",'" + Converter.fixString(IVAIIM) + "'," + NumberUtil.toString(BASIIM) + "," + NumberUtil.toString(PORIIM) + "," + NumberUtil.toString(IMPIIM) + "," + NumberUtil.toString(RECIIM) + "," + NumberUtil.toString(IMRIIM) + "," + NumberUtil.toString(IGIIIM) + "," + NumberUtil.toString(IMIIIM) + ")";
			write(SQL);
		}

		public override void update()
		{
			// The where clause is built from the key fields held at call time. The key assignments
			// in the SET list therefore rewrite those columns with the same values, so this never
			// moves a row to a new key.
			string SQL = "update imfra11 set " +
			"EMIBCOD = '" + Converter.fixString(EMIBCOD) + "', " +
			"SERFIM = '" + Converter.fixString(SERFIM) + "', " +
			"NROFIM = " + NumberUtil.toString(NROFIM) + ", " +
			"IVAIIM = '" + Converter.fixString(IVAIIM) + "', " +
			"BASIIM = " + NumberUtil.toString(BASIIM) + ", " +
			"PORIIM = " + NumberUtil.toString(PORIIM) + ", " +
			"IMPIIM = " + NumberUtil.toString(IMPIIM) + ", " +
			"RECIIM = " + NumberUtil.toString(RECIIM) + ", " +
			"IMRIIM = " + NumberUtil.toString(IMRIIM) + ", " +
			"IGIIIM = " + NumberUtil.toString(IGIIIM) + ", " +
			"IMIIIM = " + NumberUtil.toString(IMIIIM) + " " +
			"where " + getWhereCondition();
			update(SQL);
		}

		public override void delete()
		{
			string SQL = "delete from imfra11 where " + getWhereCondition();
			delete(SQL);
		}

		public bool Lock()
		{
			// "for update nowait" asks the database to lock the matched row and to fail at once,
			// rather than wait, if it is already locked.
			string SQL = "select * from imfra11 where " + getWhereCondition() + " for update nowait";
			return read(SQL);
		}

		public string getWhereCondition()
		{
			// For EMIBCOD "01", SERFIM "A", NROFIM 15 and IVAIIM "G", and assuming the helpers
			// leave those values as they are, this yields EMIBCOD = '01' and SERFIM = 'A' and
			// NROFIM = 15 and IVAIIM = 'G'.
			string whereCondition = "EMIBCOD = '" + Converter.fixString(EMIBCOD) + "' and " + "SERFIM = '" + Converter.fixString(SERFIM) + "' and " + "NROFIM = " + NumberUtil.toString(NROFIM) + " and " + "IVAIIM = '" + Converter.fixString(IVAIIM) + "'";
			return whereCondition;
		}


		public void setEMIBCOD(string EMIBCOD)
		{
			this.EMIBCOD = EMIBCOD;
		}


		public void setSERFIM(string SERFIM)
		{
			this.SERFIM = SERFIM;
		}


		public void setNROFIM(long NROFIM)
		{
			this.NROFIM = NROFIM;
		}


		public void setIVAIIM(string IVAIIM)
		{
			this.IVAIIM = IVAIIM;
		}


		public void setBASIIM(decimal BASIIM)
		{
			this.BASIIM = BASIIM;
		}


		public void setPORIIM(decimal PORIIM)
		{
			this.PORIIM = PORIIM;
		}


		public void setIMPIIM(decimal IMPIIM)
		{
			this.IMPIIM = IMPIIM;
		}


		public void setRECIIM(decimal RECIIM)
		{
			this.RECIIM = RECIIM;
		}


		public void setIMRIIM(decimal IMRIIM)
		{
			this.IMRIIM = IMRIIM;
		}


		public void setIGIIIM(decimal IGIIIM)
		{
			this.IGIIIM = IGIIIM;
		}


		public void setIMIIIM(decimal IMIIIM)
		{
			this.IMIIIM = IMIIIM;
		}


		public string getEMIBCOD()
		{
			return EMIBCOD;
		}


		public string getSERFIM()
		{
			return SERFIM;
		}


		public long getNROFIM()
		{
			return NROFIM;
		}


		public string getIVAIIM()
		{
			return IVAIIM;
		}


		public decimal getBASIIM()
		{
			return BASIIM;
		}


		public decimal getPORIIM()
		{
			return PORIIM;
		}


		public decimal getIMPIIM()
		{
			return IMPIIM;
		}


		public decimal getRECIIM()
		{
			return RECIIM;
		}


		public decimal getIMRIIM()
		{
			return IMRIIM;
		}


		public decimal getIGIIIM()
		{
			return IGIIIM;
		}


		public decimal getIMIIIM()
		{
			return IMIIIM;
		}
	}
}
