/*
 * Maps one row of GAFORMUL, identified by three text keys (EMIBCOD, ARTCOD and ARTCODF) and
 * holding one decimal data field, ARTCONS. Every statement is built as a SQL string from the
 * fields and passed to the matching inherited call. read, exists, update and delete all filter
 * through getWhereCondition, so all three keys must be set before calling them. After a read, load
 * fills all four fields from the current row.
 */
using System ;
using System.Data.OleDb;
using System.Data ;
using System.Data.OracleClient;
using System.Data.SqlClient ;
using System.Data.Common ;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;


namespace VelvoRia.Persistence.ImputacionCostos.Ficheros
{
	/// <summary>
	/// Description resumed for GAFormul.
	/// </summary>
	public class GAFormulDataBase : GenericDataBaseElement 
	{
		// primarykeys
		private String EMIBCOD; //char(6)
		/// <summary>
		/// Second of the three key parts; it is combined with EMIBCOD and ARTCODF in every filter.
		/// </summary>
		private String ARTCOD; //char(20)
		private String ARTCODF; //char(20)
		
		
		
		// fields
		private Decimal ARTCONS; //decimal(14,6)

		// constructor
        public GAFormulDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
		{

		}

		public bool read()
		{
			String query = "select * from GAFORMUL where " + getWhereCondition();
			return read(query);
		}

		public bool exists()
		{
			String query = "select * from GAFORMUL where " + getWhereCondition();
			return exists(query);
		}

		internal override void load(NotNullDataReader reader)
		{
			EMIBCOD = reader.GetString("EMIBCOD");
			ARTCOD = reader.GetString("ARTCOD");
			ARTCODF = reader.GetString("ARTCODF");
			ARTCONS = reader.GetDecimal("ARTCONS");
			
		}

		public override void write()
		{
			// The text keys go in quoted through Converter.fixString, and ARTCONS goes in as a
			// bare number through NumberUtil.toString. The values must keep the order of the
			// column list: EMIBCOD, ARTCOD, ARTCODF, ARTCONS.
			String query =
							"insert into GAFORMUL(EMIBCOD,ARTCOD,ARTCODF,ARTCONS) values ('" 
												+ Converter.fixString(EMIBCOD)
                                                +"','" + Converter.fixString(ARTCOD)
                                                +"','" + Converter.fixString(ARTCODF)
                                                + "'," + NumberUtil.toString(ARTCONS) 
                                                +")";
			write(query);
		}

		public override void update()
		{
			// The key columns are set to the same values the WHERE clause filters on. This
			// rewrites ARTCONS but cannot move a row to new keys; that takes a delete followed by
			// a write.
			String query =
							"update GAFORMUL set "

                            + "EMIBCOD = '" + Converter.fixString(EMIBCOD) + "'"
                            + ", ARTCOD = '" + Converter.fixString(ARTCOD) + "'"
                            + ", ARTCODF = '" + Converter.fixString(ARTCODF) + "'"
                            + ", ARTCONS = " + NumberUtil.toString(ARTCONS) 
							+ " where "
							+ getWhereCondition();
			
			update(query);
		}

		public override void delete()
		{
			String query =
                "delete from GAFORMUL where " + getWhereCondition();

			delete(query);
		}

		public String getWhereCondition()
		{
			// Joins the three keys with "and", giving for example EMIBCOD = 'A1' and ARTCOD = 'X'
			// and ARTCODF = 'Y'. Only a row with that exact triple is matched.
			String query =
				"EMIBCOD = '" + Converter.fixString(EMIBCOD)
				+ "' and ARTCOD = '" + Converter.fixString(ARTCOD)
				+ "' and ARTCODF = '" + Converter.fixString(ARTCODF) + "'";
			return query;
		}

        public void setEMIBCOD(String EMIBCOD)
		{
			this.EMIBCOD = EMIBCOD;
		}
		
		public void setARTCOD(String ARTCOD)
		{
			this.ARTCOD = ARTCOD;
		}
		
		public void setARTCODF(String ARTCODF)
		{
			this.ARTCODF = ARTCODF;
		}
		
		public void setARTCONS(Decimal ARTCONS)
		{
			this.ARTCONS = ARTCONS;
		}
		
        public String getEMIBCOD()
		{
			return EMIBCOD;
		}
		
		public String getARTCOD()
		{
			return ARTCOD;
		}
		
		public String getARTCODF()
		{
			return ARTCODF;
		}
		
		public Decimal getARTCONS()
		{
			return ARTCONS;
		}
		
		
	}
}
