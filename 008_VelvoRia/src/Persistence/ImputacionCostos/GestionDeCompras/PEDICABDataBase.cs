/*
 * Maps one row of pedicab, identified by the text PEEMP together with the number PECONT, and
 * holding twelve further fields of text, numbers and two dates. Every statement is built as a SQL
 * string: text goes quoted through Converter.fixString, numbers go through NumberUtil.toString,
 * and dates go unquoted through DateUtil.getCompleteDateRepresentation. read, exists, update,
 * delete and Lock all filter through getWhereCondition, so PEEMP and PECONT must be set before any
 * of them. After a read, load copies all fourteen columns of the current row into the fields.
 * write sends every field, so numeric and date fields left unset are passed as 0 and
 * DateTime.MinValue.
 */
using System ;
using System.Linq;
using System.Data ;
using System.Data.SqlClient ;
using System.Data.Common ;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.ImputacionCostos.GestionDeCompras
{
	/// <summary>
	/// Description resumed for PEDICAB.
	/// </summary>
	public class PEDICABDataBase : GenericDataBaseElement 
	{
		// primarykeys
		private String PEEMP; //char(3)
		/// <summary>
		/// Second key part. It is held as long, read with GetInt64 and written as a bare number.
		/// </summary>
		private long PECONT; //int

		// fields
		private String PEFP; //char(10)
		private String PENIF; //char(17)
		private String PENOM; //char(30)
		private String PEDIR; //char(50)
		/// <summary>
		/// Held as long and read with GetInt64, like PECONT; the other numeric fields use int.
		/// </summary>
		private long PECP; //int
		private String PETEL; //char(30)
		private DateTime PEFECENT; //datetime
		private int PEREC; //int
		private int PECONTL; //int
		private int PEPRRCOD; //int
		private DateTime PEFEC; //datetime
		private int PEULTC; //int


		public PEDICABDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
		{

		}

		public bool read()
		{
			String query = "select * from pedicab where " + getWhereCondition();
			return read(query);
		}

		public bool exists()
		{
			String query = "select * from pedicab where " + getWhereCondition();
			return exists(query);
		}

        internal override void load(NotNullDataReader reader)
        {
            // Columns are read by name, so this order need not follow the table. Each getter must
            // match its field type: GetInt64 for PECONT and PECP, GetInt32 for the other numbers,
            // GetDateTime for PEFECENT and PEFEC.
            PEEMP = reader.GetString("PEEMP");
            PECONT = reader.GetInt64("PECONT");
            PEFP = reader.GetString("PEFP");
            PENIF = reader.GetString("PENIF");
            PENOM = reader.GetString("PENOM");
            PEDIR = reader.GetString("PEDIR");
            PECP = reader.GetInt64("PECP");
            PETEL = reader.GetString("PETEL");
            PEFECENT = reader.GetDateTime("PEFECENT");
            PEREC = reader.GetInt32("PEREC");
            PECONTL = reader.GetInt32("PECONTL");
            PEPRRCOD = reader.GetInt32("PEPRRCOD");
            PEFEC = reader.GetDateTime("PEFEC");
            PEULTC = reader.GetInt32("PEULTC");
        }

		public override void write()
		{
			// The fourteen values must appear in the same order as the column list. Shifting one
			// place would, for example, put the PENIF text into PEFP.
			String query =
							"insert into pedicab(PEEMP,PECONT,PEFP,PENIF,PENOM,PEDIR,PECP,PETEL,PEFECENT,PEREC,PECONTL,PEPRRCOD,PEFEC,PEULTC) values ('" 
												+ Converter.fixString(PEEMP) + "'," 
												+ NumberUtil.toString(PECONT) + ",'" + Converter.fixString(PEFP) + "','" + Converter.fixString(PENIF) + "','" + Converter.fixString(PENOM) + "','" + Converter.fixString(PEDIR) + "'," + NumberUtil.toString(PECP) + ",'" + Converter.fixString(PETEL) + "'," + DateUtil.getCompleteDateRepresentation(PEFECENT) + "," + NumberUtil.toString(PEREC) + "," + NumberUtil.toString(PECONTL) + "," + NumberUtil.toString(PEPRRCOD) + "," + DateUtil.getCompleteDateRepresentation(PEFEC) + "," + NumberUtil.toString(PEULTC) + ")";
			write(query);
		}

		public override void update()
		{
			// The key columns are set to the same values the WHERE clause filters on. This
			// rewrites the twelve data fields but cannot move a row to another PEEMP or PECONT;
			// that needs a delete and a write.
			String query =
							"update pedicab set "

                            + "PEEMP = '" + Converter.fixString(PEEMP) + "'"
                            + ", PECONT = " + NumberUtil.toString(PECONT)
                            + ", PEFP = '" + Converter.fixString(PEFP) + "'"
                            + ", PENIF = '" + Converter.fixString(PENIF) + "'"
                            + ", PENOM = '" + Converter.fixString(PENOM) + "'"
                            + ", PEDIR = '" + Converter.fixString(PEDIR) + "'"
                            + ", PECP = " + NumberUtil.toString(PECP)
                            + ", PETEL = '" + Converter.fixString(PETEL) + "'"
                            + ", PEFECENT = " + DateUtil.getCompleteDateRepresentation(PEFECENT)
                            + ", PEREC = " + NumberUtil.toString(PEREC)
                            + ", PECONTL = " + NumberUtil.toString(PECONTL)
                            + ", PEPRRCOD = " + NumberUtil.toString(PEPRRCOD)
                            + ", PEFEC = " + DateUtil.getCompleteDateRepresentation(PEFEC)
                            + ", PEULTC = " + NumberUtil.toString(PEULTC)
							+ " where "
							+ getWhereCondition();
			
			update(query);
		}

		public override void delete()
		{
			String query =
                "delete from pedicab where " + getWhereCondition();

			delete(query);
		}

		public bool Lock()
		{
			// "for update nowait" locks the matching row for the current transaction and fails at
			// once instead of waiting if another session holds it.
			String query = "select * from pedicab where " + getWhereCondition() + " for update nowait";
			return read(query);
		}

		public String getWhereCondition()
		{
			// The text key is quoted and the numeric key is bare. For PECONT 42, the condition
			// ends in "and PECONT = 42".
			String query =
				"PEEMP = '" + Converter.fixString(PEEMP) + "' and PECONT = " + NumberUtil.toString(PECONT);
			return query;
		}

        public void setPEEMP(String PEEMP)
		{
			this.PEEMP = PEEMP;
		}
		
		public void setPECONT(long PECONT)
		{
			this.PECONT = PECONT;
		}
		
		public void setPEFP(String PEFP)
		{
			this.PEFP = PEFP;
		}
		
		public void setPENIF(String PENIF)
		{
			this.PENIF = PENIF;
		}
		
		public void setPENOM(String PENOM)
		{
			this.PENOM = PENOM;
		}
		
		public void setPEDIR(String PEDIR)
		{
			this.PEDIR = PEDIR;
		}
		
		public void setPECP(long PECP)
		{
			this.PECP = PECP;
		}
		
		public void setPETEL(String PETEL)
		{
			this.PETEL = PETEL;
		}
		
		public void setPEFECENT(DateTime PEFECENT)
		{
			this.PEFECENT = PEFECENT;
		}
		
		public void setPEREC(int PEREC)
		{
			this.PEREC = PEREC;
		}
		
		public void setPECONTL(int PECONTL)
		{
			this.PECONTL = PECONTL;
		}
		
		public void setPEPRRCOD(int PEPRRCOD)
		{
			this.PEPRRCOD = PEPRRCOD;
		}
		
		public void setPEFEC(DateTime PEFEC)
		{
			this.PEFEC = PEFEC;
		}
		
		public void setPEULTC(int PEULTC)
		{
			this.PEULTC = PEULTC;
		}
		
        public String getPEEMP()
		{
			return PEEMP;
		}
		
		public long getPECONT()
		{
			return PECONT;
		}  
		
		public String getPEFP()
		{
			return PEFP;
		}
		
		public String getPENIF()
		{
			return PENIF;
		}
		
		public String getPENOM()
		{
			return PENOM;
		}
		
		public String getPEDIR()
		{
			return PEDIR;
		}
		
		public long getPECP()
		{
			return PECP;
		}
		
		public String getPETEL()
		{
			return PETEL;
		}
		
		public DateTime getPEFECENT()
		{
			return PEFECENT;
		}
		
		public int getPEREC()
		{
			return PEREC;
		}
		
		public int getPECONTL()
		{
			return PECONTL;
		}
		
		public int getPEPRRCOD()
		{
			return PEPRRCOD;
		}
		
		public DateTime getPEFEC()
		{
			return PEFEC;
		}
		
		public int getPEULTC()
		{
			return PEULTC;
		}
	}
}
