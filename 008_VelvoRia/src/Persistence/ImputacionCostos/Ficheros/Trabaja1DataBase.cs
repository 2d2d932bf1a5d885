/*
 * Maps one trabaja1 row to fields and back, keyed by the pair TRAORDEN and TRAFEAL. load fills the
 * fourteen fields from a reader, and read, exists, update and Lock take their where clause from
 * getWhereCondition on that pair. readByCodTrabajador, and delete when TRAFEAL is unset, act on
 * TRAORDEN alone, so they may reach several rows. Dates enter the SQL through
 * DateUtil.getCompleteDateRepresentation and numbers through NumberUtil.toString.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.ImputacionCostos.Ficheros
{
	public class Trabaja1DataBase : GenericDataBaseElement
	{

		private int TRAORDEN;
		/// <summary>
		/// Second key column. Left unset, it stays at DateTime.MinValue, which delete treats as
		/// matching any date.
		/// </summary>
		private DateTime TRAFEAL;
		private DateTime TRAFEBA;
		private string TRAEMP;
		private decimal TRAHORN;
		private decimal TRAHORS;
		private decimal TRAIMPNOR;
		private decimal TRAIMPEX;
		private decimal TRAIMPNOC;
		private decimal TRAIMPFES;
		private decimal TRATIMPNOR;
		private decimal TRATIMPEX;
		private decimal TRATIMPNOC;
		private decimal TRATIMPFES;

		public Trabaja1DataBase(DataBaseAccess dataBaseAccess)
			: base(dataBaseAccess)
		{
		}

		public bool read()
		{
			string query = "select * from trabaja1 where " + getWhereCondition();
			return read(query);
		}

		public bool readByCodTrabajador()
		{
			// Ignores TRAFEAL, so the query matches every row for this TRAORDEN; the element holds
			// whatever the inherited read loads from that result.
			string query = "select * from trabaja1 where TRAORDEN = " + NumberUtil.toString(TRAORDEN);
			return read(query);
		}

		public bool exists()
		{
			string query = "select * from trabaja1 where " + getWhereCondition();
			return exists(query);
		}


		internal override void load(NotNullDataReader reader)
		{
			TRAORDEN = reader.GetInt32("TRAORDEN");
			TRAFEAL = reader.GetDateTime("TRAFEAL");
			TRAFEBA = reader.GetDateTime("TRAFEBA");
			TRAEMP = reader.GetString("TRAEMP");
			TRAHORN = reader.GetDecimal("TRAHORN");
			TRAHORS = reader.GetDecimal("TRAHORS");
			TRAIMPNOR = reader.GetDecimal("TRAIMPNOR");
			TRAIMPEX = reader.GetDecimal("TRAIMPEX");
			TRAIMPNOC = reader.GetDecimal("TRAIMPNOC");
			TRAIMPFES = reader.GetDecimal("TRAIMPFES");
			TRATIMPNOR = reader.GetDecimal("TRATIMPNOR");
			TRATIMPEX = reader.GetDecimal("TRATIMPEX");
			TRATIMPNOC = reader.GetDecimal("TRATIMPNOC");
			TRATIMPFES = reader.GetDecimal("TRATIMPFES");
		}

		public override void write()
		{
			// Dates are inserted without surrounding quotes, so the text from
			// getCompleteDateRepresentation stands as the SQL value on its own. An unset TRAFEBA
			// is written as the representation of DateTime.MinValue.
			string query = "insert into trabaja1(TRAORDEN,TRAFEAL,TRAFEBA,TRAEMP,TRAHORN,TRAHORS,TRAIMPNOR,TRAIMPEX,TRAIMPNOC,TRAIMPFES,TRATIMPNOR,TRATIMPEX,TRATIMPNOC,TRATIMPFES) values (" + NumberUtil.toString(TRAORDEN) + "," + DateUtil.getCompleteDateRepresentation(TRAFEAL) + "," + DateUtil.getCompleteDateRepresentation(TRAFEBA) + ",'" + Converter.fixString(TRAEMP) + "'," + NumberUtil.toString(TRAHORN) + "," + NumberUtil.toString(TRAHORS) + "," + NumberUtil.toString(TRAIMPNOR) + "," + NumberUtil.toString(TRAIMPEX) + "," + NumberUtil.toString(TRAIMPNOC) + "," + NumberUtil.toString(TRAIMPFES) + "," + NumberUtil.toString(TRATIMPNOR) + "," + NumberUtil.toString(TRATIMPEX) + "," + NumberUtil.toString(TRATIMPNOC) + "," + NumberUtil.toString(TRATIMPFES) + ")";
			write(query);
		}

		public override void update()
		{
			// Rewrites both key columns with the same values the where clause matches, so update
			// cannot move a row to another TRAORDEN or TRAFEAL.
			string query = "update trabaja1 set TRAORDEN = " + NumberUtil.toString(TRAORDEN) + ", TRAFEAL = " + DateUtil.getCompleteDateRepresentation(TRAFEAL) + ", TRAFEBA = " + DateUtil.getCompleteDateRepresentation(TRAFEBA) + ", TRAEMP = '" + Converter.fixString(TRAEMP) + "', TRAHORN = " + NumberUtil.toString(TRAHORN) + ", TRAHORS = " + NumberUtil.toString(TRAHORS) + ", TRAIMPNOR = " + NumberUtil.toString(TRAIMPNOR) + ", TRAIMPEX = " + NumberUtil.toString(TRAIMPEX) + ", TRAIMPNOC = " + NumberUtil.toString(TRAIMPNOC) + ", TRAIMPFES = " + NumberUtil.toString(TRAIMPFES) + ", TRATIMPNOR = " + NumberUtil.toString(TRATIMPNOR) + ", TRATIMPEX = " + NumberUtil.toString(TRATIMPEX) + ", TRATIMPNOC = " + NumberUtil.toString(TRATIMPNOC) + ", TRATIMPFES = " + NumberUtil.toString(TRATIMPFES) + " where " + getWhereCondition();
			update(query);
		}

		public override void delete()
		{
			string query = "delete from trabaja1 where TRAORDEN = " + NumberUtil.toString(TRAORDEN);
			// When TRAFEAL is DateTime.MinValue, the date test is left out and every row for
			// TRAORDEN is removed. For example, TRAORDEN 7 with TRAFEAL never set deletes all rows
			// for 7, while setting TRAFEAL first narrows it to the row getWhereCondition would
			// match.
			if (TRAFEAL != DateTime.MinValue) query += " and TRAFEAL = " + DateUtil.getCompleteDateRepresentation(TRAFEAL);
			delete(query);
		}

		public bool Lock()
		{
			// Same for update nowait locking as in PueTraDataBase, applied to the TRAORDEN and
			// TRAFEAL pair.
			string query = "select * from trabaja1 where " + getWhereCondition() + " for update nowait";
			return read(query);
		}

		public string getWhereCondition()
		{
			// Both parts are always present, so read, exists, update and Lock need TRAFEAL set.
			// Left at DateTime.MinValue, the condition compares against that value and matches
			// only rows stored with it.
			string condition = " TRAORDEN = " + NumberUtil.toString(TRAORDEN) + " and TRAFEAL = " + DateUtil.getCompleteDateRepresentation(TRAFEAL);

			return condition;
		}

		/// <summary>
		/// Setters only change the in-memory field; nothing reaches the database until write,
		/// update or delete runs.
		/// </summary>
		public void setTRAORDEN(int TRAORDEN)
		{
			this.TRAORDEN = TRAORDEN;
		}

		public void setTRAFEAL(DateTime TRAFEAL)
		{
			this.TRAFEAL = TRAFEAL;
		}

		public void setTRAFEBA(DateTime TRAFEBA)
		{
			this.TRAFEBA = TRAFEBA;
		}

		public void setTRAEMP(string TRAEMP)
		{
			this.TRAEMP = TRAEMP;
		}

		public void setTRAHORN(decimal TRAHORN)
		{
			this.TRAHORN = TRAHORN;
		}

		public void setTRAHORS(decimal TRAHORS)
		{
			this.TRAHORS = TRAHORS;
		}

		public void setTRAIMPNOR(decimal TRAIMPNOR)
		{
			this.TRAIMPNOR = TRAIMPNOR;
		}

		public void setTRAIMPEX(decimal TRAIMPEX)
		{
			this.TRAIMPEX = TRAIMPEX;
		}

		public void setTRAIMPNOC(decimal TRAIMPNOC)
		{
			this.TRAIMPNOC = TRAIMPNOC;
		}

		public void setTRAIMPFES(decimal TRAIMPFES)
		{
			this.TRAIMPFES = TRAIMPFES;
		}

		public void setTRATIMPNOR(decimal TRATIMPNOR)
		{
			this.TRATIMPNOR = TRATIMPNOR;
		}

		public void setTRATIMPEX(decimal TRATIMPEX)
		{
			this.TRATIMPEX = TRATIMPEX;
		}

		public void setTRATIMPNOC(decimal TRATIMPNOC)
		{
			this.TRATIMPNOC = TRATIMPNOC;
		}

		public void setTRATIMPFES(decimal TRATIMPFES)
		{
			this.TRATIMPFES = TRATIMPFES;
		}

		public int getTRAORDEN()
		{
			return TRAORDEN;
		}

		public DateTime getTRAFEAL()
		{
			return TRAFEAL;
		}

		public DateTime getTRAFEBA()
		{
			return TRAFEBA;
		}

		public string getTRAEMP()
		{
			return TRAEMP;
		}

		public decimal getTRAHORN()
		{
			return TRAHORN;
		}

		public decimal getTRAHORS()
		{
			return TRAHORS;
		}

		public decimal getTRAIMPNOR()
		{
			return TRAIMPNOR;
		}

		public decimal getTRAIMPEX()
		{
			return TRAIMPEX;
		}

		public decimal getTRAIMPNOC()
		{
			return TRAIMPNOC;
		}

		public decimal getTRAIMPFES()
		{
			return TRAIMPFES;
		}

		public decimal getTRATIMPNOR()
		{
			return TRATIMPNOR;
		}

		public decimal getTRATIMPEX()
		{
			return TRATIMPEX;
		}

		public decimal getTRATIMPNOC()
		{
			return TRATIMPNOC;
		}

		public decimal getTRATIMPFES()
		{
			return TRATIMPFES;
		}
	}
}
