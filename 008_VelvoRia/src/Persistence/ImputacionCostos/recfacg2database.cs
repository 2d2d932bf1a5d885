/*
 * Maps one row of recfacg2, identified by EMIBCOD, FCGALBFAC, PRRCOD, FCGNRO, FCGFEC and FCGNLVT,
 * to fields filled through setters or by load from a data reader. read, exists and Lock build
 * their SQL from getWhereCondition, so those six fields must be set first. existsVencimientoPago
 * instead uses a condition without FCGNLVT that looks across every FCGNLVT value of the other five
 * columns. write inserts all thirteen fields, rendering dates with
 * DateUtil.getCompleteDateRepresentation and numbers with NumberUtil.toString.
 */
using System;
using System.Linq;
using System.Web;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.ImputacionCostos
{
	//metodos para manejar un registro recfacg2
	public class RecFacG2DataBase:GenericDataBaseElement 
	{
		private String EMIBCOD;
		private String FCGALBFAC;
		private int PRRCOD;
		private String FCGNRO;
		private DateTime FCGFEC;
		private int FCGNLVT;
		private DateTime FCGFVT;
		private Decimal FCGIMPV;
		private String FCGTIPVT;
		private String FCGRETSN;
        private Decimal FCGIMPVO;
        private long IDTIPODOCUMENTO;
        /// <summary>
        /// getWhereConditionPago counts a row only when this date is later than
        /// DateUtil.NullValueGenexus.
        /// </summary>
        private DateTime FCGFECPAG;

		public RecFacG2DataBase(DataBaseAccess dataBaseAccess): base(dataBaseAccess){}
		
		public Boolean read()
		{
			String sqlSentence = "select * from recfacg2 where " + getWhereCondition();
			return read(sqlSentence);
		}
		
		public Boolean exists()
		{
			String sqlSentence = "select * from recfacg2 where " + getWhereCondition();
			return exists(sqlSentence);
		}		

        /// <summary>
        /// True when at least one row with the same EMIBCOD, FCGALBFAC, PRRCOD, FCGNRO and FCGFEC,
        /// whatever its FCGNLVT, has FCGFECPAG later than DateUtil.NullValueGenexus. The FCGNLVT
        /// set on this object plays no part.
        /// </summary>
        public Boolean existsVencimientoPago()
        {
            String sqlSentence = "select * from recfacg2 where " + getWhereConditionPago();
            return exists(sqlSentence);
        }		

		public string getWhereCondition()
		{
			// Six-column key shared by read, exists and Lock. Example: EMIBCOD E1, FCGALBFAC F,
			// PRRCOD 7, FCGNRO A-1 and FCGNLVT 2 yield EMIBCOD = 'E1' and FCGALBFAC = 'F' and
			// PRRCOD = 7 and FCGNRO = 'A-1' and FCGFEC = (date text from DateUtil) and FCGNLVT =
			// 2.
			string sqlCondition = "EMIBCOD = '" + Converter.fixString(EMIBCOD) +
				"' and FCGALBFAC = '" + Converter.fixString(FCGALBFAC) +
				"' and PRRCOD = "+ NumberUtil.toString (PRRCOD) +
                " and FCGNRO = '" + Converter.fixString(FCGNRO) +
				"' and FCGFEC = "+ DateUtil.getCompleteDateRepresentation(FCGFEC) +
				" and FCGNLVT = "+ NumberUtil.toString (FCGNLVT);
			return sqlCondition;
		}

        public string getWhereConditionPago()
        {
            // Drops FCGNLVT and adds the FCGFECPAG test, so it can match several rows. It is used
            // only by existsVencimientoPago, which needs just a yes or no.
            string sqlCondition = "EMIBCOD = '" + Converter.fixString(EMIBCOD) +
                "' and FCGALBFAC = '" + Converter.fixString(FCGALBFAC) +
                "' and PRRCOD = " + NumberUtil.toString(PRRCOD) +
                " and FCGNRO = '" + Converter.fixString(FCGNRO) +
                "' and FCGFEC = " + DateUtil.getCompleteDateRepresentation(FCGFEC) +
                " and FCGFECPAG > " + DateUtil.getCompleteDateRepresentation(DateUtil.NullValueGenexus);
            return sqlCondition;
        }		
		
		/// <summary>
		/// Reads the current row by column name without advancing the reader; the container calls
		/// reader.Read before each call.
		/// </summary>
		internal override  void load(NotNullDataReader reader)
		{
			this.EMIBCOD = reader.GetString("EMIBCOD");
			this.FCGALBFAC = reader.GetString("FCGALBFAC");
			this.PRRCOD = reader.GetInt32 ("PRRCOD");
			this.FCGNRO = reader.GetString("FCGNRO");
			this.FCGFEC = reader.GetDateTime ("FCGFEC");
			this.FCGNLVT = reader.GetInt32 ("FCGNLVT");
			this.FCGFVT = reader.GetDateTime ("FCGFVT");
			this.FCGTIPVT = reader.GetString("FCGTIPVT");
			this.FCGRETSN = reader.GetString("FCGRETSN");
			this.FCGIMPV = reader.GetDecimal ("FCGIMPV");
            this.FCGIMPVO = reader.GetDecimal("FCGIMPVO");
            this.IDTIPODOCUMENTO = reader.GetInt64("IDTIPODOCUMENTO");
            this.FCGFECPAG = reader.GetDateTime("FCGFECPAG");
		}
		
		public override void write()
		{
            // The column list and the value list must stay in the same order. Strings are quoted
            // around the Converter.fixString output, while numbers and dates go in unquoted.
            String sqlSentence = "insert into recfacg2(EMIBCOD,FCGALBFAC,PRRCOD,FCGNRO,FCGFEC,FCGNLVT,FCGFVT,FCGTIPVT,FCGRETSN,FCGIMPV,FCGIMPVO,IDTIPODOCUMENTO, FCGFECPAG ) values " +
							"('" + Converter.fixString(EMIBCOD)+"','"+ Converter.fixString(FCGALBFAC)+"',"+  NumberUtil.toString (PRRCOD)+",'"+ Converter.fixString(FCGNRO)+"',"+DateUtil.getCompleteDateRepresentation(FCGFEC)+","+  NumberUtil.toString (FCGNLVT)+","+DateUtil.getCompleteDateRepresentation(FCGFVT)+",'"+Converter.fixString(FCGTIPVT)+"','"+Converter.fixString(FCGRETSN)+"',"+  NumberUtil.toString (FCGIMPV)+ "," + NumberUtil.toString(FCGIMPVO) + "," + NumberUtil.toString(IDTIPODOCUMENTO) + "," + DateUtil.getCompleteDateRepresentation(FCGFECPAG) + ")";
			write (sqlSentence);
		}

		public override void update()
		{
		}

		public override void delete()
		{
		}
		
		public Boolean Lock()
		{
			// Locks on the full six-column key; nowait makes the database fail at once rather than
			// wait when the row is already locked.
			String sqlSentence = "select * from recfacg2 where " + getWhereCondition() + " for update nowait";
			return read(sqlSentence);
		}
		
		public void setEMIBCOD(String EMIBCOD)
		{	
			this.EMIBCOD= EMIBCOD; 
		}
		public void setFCGALBFAC(String FCGALBFAC)
		{	
			this.FCGALBFAC= FCGALBFAC; 
		}
		public void setPRRCOD(int PRRCOD)
		{	
			this.PRRCOD= PRRCOD; 
		}
		public void setFCGNRO(String FCGNRO)
		{	
			this.FCGNRO= FCGNRO; 
		}
		public void setFCGFEC(DateTime FCGFEC)
		{	
			this.FCGFEC= FCGFEC; 
		}
		public void setFCGNLVT(int FCGNLVT)
		{	
			this.FCGNLVT= FCGNLVT; 
		}
		public void setFCGFVT(DateTime FCGFVT)
		{	
			this.FCGFVT= FCGFVT; 
		}
		public void setFCGTIPVT(String FCGTIPVT)
		{	
			this.FCGTIPVT= FCGTIPVT; 
		}
		public void setFCGRETSN(String FCGRETSN)
		{	
			this.FCGRETSN= FCGRETSN; 
		}
		public void setFCGIMPV(Decimal FCGIMPV)
		{	
			this.FCGIMPV= FCGIMPV; 
		}
		public void setFCGIMPVO(Decimal FCGIMPVO)
		{	
			this.FCGIMPVO= FCGIMPVO; 
		}
		public void setIDTIPODOCUMENTO(long IDTIPODOCUMENTO)
		{	
			this.IDTIPODOCUMENTO= IDTIPODOCUMENTO; 
		}
		public void setFCGFECPAG(DateTime FCGFECPAG)
		{	
			this.FCGFECPAG= FCGFECPAG; 
		}

		public String getEMIBCOD()
		{
			return this.EMIBCOD;
		}
		public String getFCGALBFAC()
		{
			return this.FCGALBFAC;
		}
		public int getPRRCOD()
		{
			return this.PRRCOD;
		}
		public String getFCGNRO()
		{
			return this.FCGNRO;
		}
		public DateTime getFCGFEC()
		{
			return this.FCGFEC;
		}
		public int getFCGNLVT()
		{
			return this.FCGNLVT;
		}
		public DateTime getFCGFVT()
		{
			return this.FCGFVT;
		}
		public String getFCGTIPVT()
		{
			return this.FCGTIPVT;
		}
		public String getFCGRETSN()
		{
			return this.FCGRETSN;
		}
		public Decimal getFCGIMPV()
		{
			return this.FCGIMPV;
		}
		public Decimal getFCGIMPVO()
		{
			return this.FCGIMPVO;
		}
		public long getIDTIPODOCUMENTO()
		{
			return this.IDTIPODOCUMENTO;
		}
		public DateTime getFCGFECPAG()
		{
			return this.FCGFECPAG;
		}
	}
}
