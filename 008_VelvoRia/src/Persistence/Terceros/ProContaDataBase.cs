/*
 * Maps one row of proconta, keyed by the pair PRRCOD and PRRLIN, with nine text columns beside it.
 * Callers set the key through setPRRCOD and setPRRLIN before read, exists, update, delete or Lock,
 * since getWhereCondition is built from the current fields. load fills all eleven fields from the
 * reader's current row, and write inserts every field. In write, the two numbers go in unquoted
 * and each text value is quoted after Converter.fixString.
 */
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

//Este ProContaDataBase fue generado por código 
//Si usted lo modifica las actualizaciones no se verán reflejadas
namespace VelvoRia.Persistence.Terceros
{	
	public class ProContaDataBase : GenericDataBaseElement 
    {	
  		/// <summary>
  		/// PRRCOD and PRRLIN together identify the row. Several rows can share one PRRCOD with
  		/// different PRRLIN values, which the container's lookups by PRRCOD and its next-PRRLIN
  		/// calculation rely on.
  		/// </summary>
  		private int	PRRCOD;
  		private int	PRRLIN;
  		private string	PRRCNOM;
  		private string	PRRCCAR;
  		private string	PRRCTEL;
  		private string	PRRCMAIL;
  		private string	PRRCTELM;
  		private string	PRRCFAX;
  		private string	PRRCSEC;
  		private string	PRRCSECT;
        private string PRRCSECE; 

        public ProContaDataBase(DataBaseAccess dataBaseAccess):base(dataBaseAccess)
        { 
        }
				
		public bool read()
		{
			string queryString="select * from proconta where " + getWhereCondition();		
			return read(queryString);
		}
		
		public bool exists()
		{
			string queryString="select * from proconta where " + getWhereCondition();		
			return exists(queryString);
		}

        internal override void load(NotNullDataReader reader)
        {
            // Columns are fetched by name, so their position in the result set does not matter
            // here.
            PRRCOD = reader.GetInt32("PRRCOD");
            PRRLIN = reader.GetInt32("PRRLIN");
            PRRCNOM = reader.GetString("PRRCNOM");
            PRRCCAR = reader.GetString("PRRCCAR");
            PRRCTEL = reader.GetString("PRRCTEL");
            PRRCMAIL = reader.GetString("PRRCMAIL");
            PRRCTELM = reader.GetString("PRRCTELM");
            PRRCFAX = reader.GetString("PRRCFAX");
            PRRCSEC = reader.GetString("PRRCSEC");
            PRRCSECT = reader.GetString("PRRCSECT");
            PRRCSECE = reader.GetString("PRRCSECE");
            
        }
		
		public override void write()
		{
			string queryString;
            // The column list and the value list follow the same order, PRRCOD first and PRRCSECE
            // last. Adding a column means extending both lists at the same position.
            queryString = "insert into proconta(PRRCOD,PRRLIN,PRRCNOM,PRRCCAR,PRRCTEL,PRRCMAIL,PRRCTELM,PRRCFAX,PRRCSEC,PRRCSECT,PRRCSECE ) values (" + NumberUtil.toString(PRRCOD) + "," + NumberUtil.toString(PRRLIN) + ",'" + Converter.fixString(PRRCNOM) + "','" + Converter.fixString(PRRCCAR) + "','" + Converter.fixString(PRRCTEL) + "','" + Converter.fixString(PRRCMAIL) + "','" + Converter.fixString(PRRCTELM) + "','" + Converter.fixString(PRRCFAX) + "','" + Converter.fixString(PRRCSEC) + "','" + Converter.fixString(PRRCSECT) + "','" + Converter.fixString(PRRCSECE) + "')";
            write(queryString);
		}
		
		public override void update()
		{
			string queryString;
            // All eleven columns are set, including the key pair, while the where clause uses the
            // current PRRCOD and PRRLIN. Giving new key values through the setters before calling
            // this makes it look for a row that already has those values.
            queryString = "update proconta set PRRCOD = " + NumberUtil.toString(PRRCOD) + ", PRRLIN = " + NumberUtil.toString(PRRLIN) + ", PRRCNOM = '" + Converter.fixString(PRRCNOM) + "', PRRCCAR = '" + Converter.fixString(PRRCCAR) + "', PRRCTEL = '" + Converter.fixString(PRRCTEL) + "', PRRCMAIL = '" + Converter.fixString(PRRCMAIL) + "', PRRCTELM = '" + Converter.fixString(PRRCTELM) + "',PRRCFAX = '" + Converter.fixString(PRRCFAX) + "',PRRCSEC = '" + Converter.fixString(PRRCSEC) + "',PRRCSECT = '" + Converter.fixString(PRRCSECT) + "',PRRCSECE = '" + Converter.fixString(PRRCSECE) + "' where " + getWhereCondition();
            update(queryString);


		}

		public override void delete()
		{
			string queryString;
			queryString="delete from proconta where " + getWhereCondition();
            delete(queryString);
		}

		public bool Lock()
		{
			// The for update nowait clause locks the row for the current transaction and fails
			// immediately if another session already holds it, instead of waiting. The result is
			// what read reports.
			string queryString="select * from proconta where " + getWhereCondition() + " for update nowait";
			return read(queryString);
		}

		public string getWhereCondition()
		{
			string sWhereCondition;
			// For PRRCOD 15 and PRRLIN 2 this yields a condition of the form PRRCOD = 15 and
			// PRRLIN = 2, with both numbers written by NumberUtil.toString without quotes.
			sWhereCondition=  "PRRCOD = " + NumberUtil.toString(PRRCOD) + " and PRRLIN = " + NumberUtil.toString(PRRLIN);
			return sWhereCondition;
		}

        public void setPRRCOD(int PRRCOD)
        {
            this.PRRCOD = PRRCOD;
        }

        public void setPRRLIN(int PRRLIN)
        {
            this.PRRLIN = PRRLIN;
        }

        public void setPRRCNOM(string PRRCNOM)
        {
            this.PRRCNOM = PRRCNOM;
        }

        public void setPRRCCAR(string PRRCCAR)
        {
            this.PRRCCAR = PRRCCAR;
        }

        public void setPRRCTEL(string PRRCTEL)
        {
            this.PRRCTEL = PRRCTEL;
        }

        public void setPRRCMAIL(string PRRCMAIL)
        {
            this.PRRCMAIL = PRRCMAIL;
        }

        public void setPRRCTELM(string PRRCTELM)
        {
            this.PRRCTELM = PRRCTELM;
        }

        public void setPRRCFAX(string PRRCFAX)
        {
            this.PRRCFAX = PRRCFAX;
        }

        public void setPRRCSEC(string PRRCSEC)
        {
            this.PRRCSEC = PRRCSEC;
        }

        public void setPRRCSECT(string PRRCSECT)
        {
            this.PRRCSECT = PRRCSECT;
        }

        public void setPRRCSECE(string PRRCSECE)
        {
            this.PRRCSECE = PRRCSECE;
        }
     
        public int getPRRCOD()
        {
            return PRRCOD;
        }

        public int getPRRLIN()
        {
            return PRRLIN;
        }

        public string getPRRCNOM()
        {
            return PRRCNOM;
        }

        public string getPRRCCAR()
        {
            return PRRCCAR;
        }

        public string getPRRCTEL()
        {
            return PRRCTEL;
        }

        public string getPRRCMAIL()
        {
            return PRRCMAIL;
        }

        public string getPRRCTELM()
        {
            return PRRCTELM;
        }

        public string getPRRCFAX()
        {
            return PRRCFAX;
        }

        public string getPRRCSEC()
        {
            return PRRCSEC;
        }

        public string getPRRCSECT()
        {
            return PRRCSECT;
        }

        public string getPRRCSECE()
        {
            return PRRCSECE;
        }
	}
}
