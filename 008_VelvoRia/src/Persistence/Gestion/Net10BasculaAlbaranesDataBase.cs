/*
 * Maps one row of the net10basculaalbaranes table onto private fields and moves it to and from the
 * database as SQL text built by string concatenation. A caller sets the four key fields through
 * the setters, then calls read, exists, update, delete or Lock, each of which appends the same
 * where clause built from those keys. write inserts every field, and load copies every column from
 * a reader into the matching field. Statements run through the inherited GenericDataBaseElement
 * methods, so the connection and execution belong to the base class.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Gestion
{
    public class Net10BasculaAlbaranesDataBase : GenericDataBaseElement
    {
        public Net10BasculaAlbaranesDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }

        /// <summary>
        /// Runs a select that matches on the current key fields and returns the base class's
        /// result, so the key setters must have been called first.
        /// </summary>
        public bool read()
        {
            var command = "select * from net10basculaalbaranes where " + getWhereCondition();
            return base.read(command);
        }

        /// <summary>
        /// Builds the same select as read but hands it to the base exists, so the result reports a
        /// match without this method loading anything itself.
        /// </summary>
        public bool exists()
        {
            var command = "select * from net10basculaalbaranes where " + getWhereCondition();
            return base.exists(command);
        }

        #region properties:
		
		/// <summary>
		/// BASCODIGO, BASSDCOD, BASALBNUM and BASALBTIP form the row key, the only fields
		/// getWhereCondition uses; the rest are plain column values.
		/// </summary>
		private string BASCODIGO;
		private string BASSDCOD;
		private long BASALBNUM;
		private string BASALBTIP;
		private string BASARTCOD;
		private string BASARTDES;
		private DateTime BASFECHA;
		private long BASCLICOD;
		private string BASCLINOM;
		private decimal BASPESOBRUTO;
		private decimal BASPESOTARA;
		/// <summary>
		/// Net weight is stored as given; nothing in this class computes it from gross and tare.
		/// </summary>
		private decimal BASPESONETO;
		private decimal BASPRECIO;
		private long BASOBRACOD;
		private string BASOBRANOM;
		private string BASCAMMAT;
		private string BASREMMAT;
		private string BASCONDNI;
		private string BASCONNOM;
		private string ORACODART;
		private string ORAAGLOM;
		private int ORACODCLI;
		private string ORACODOBR;
		private string ORACODINMC;
		private string ORACODINMR;
		private int ORACODTRA;
		private long ORAINTCOD;
		private string ORAINTDES;
		private long ORAALBNRO;
         #endregion


        #region initialization:
		
		/// <summary>
		/// Overrides the base loader and reads every column by name, so each column must exist in
		/// the result set. ORACODCLI and ORACODTRA come through GetInt32 while the other numeric
		/// codes use GetInt64, so those two columns must fit in an int.
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{
			BASCODIGO = reader.GetString("BASCODIGO");
			BASSDCOD = reader.GetString("BASSDCOD");
			BASALBNUM = reader.GetInt64("BASALBNUM");
			BASALBTIP = reader.GetString("BASALBTIP");
			BASARTCOD = reader.GetString("BASARTCOD");
			BASARTDES = reader.GetString("BASARTDES");
			BASFECHA = reader.GetDateTime("BASFECHA");
			BASCLICOD = reader.GetInt64("BASCLICOD");
			BASCLINOM = reader.GetString("BASCLINOM");
			BASPESOBRUTO = reader.GetDecimal("BASPESOBRUTO");
			BASPESOTARA = reader.GetDecimal("BASPESOTARA");
			BASPESONETO = reader.GetDecimal("BASPESONETO");
			BASPRECIO = reader.GetDecimal("BASPRECIO");
			BASOBRACOD = reader.GetInt64("BASOBRACOD");
			BASOBRANOM = reader.GetString("BASOBRANOM");
			BASCAMMAT = reader.GetString("BASCAMMAT");
			BASREMMAT = reader.GetString("BASREMMAT");
			BASCONDNI = reader.GetString("BASCONDNI");
			BASCONNOM = reader.GetString("BASCONNOM");
			ORACODART = reader.GetString("ORACODART");
			ORAAGLOM = reader.GetString("ORAAGLOM");
			ORACODCLI = reader.GetInt32("ORACODCLI");
			ORACODOBR = reader.GetString("ORACODOBR");
			ORACODINMC = reader.GetString("ORACODINMC");
			ORACODINMR = reader.GetString("ORACODINMR");
			ORACODTRA = reader.GetInt32("ORACODTRA");
			ORAINTCOD = reader.GetInt64("ORAINTCOD");
			ORAINTDES = reader.GetString("ORAINTDES");
			ORAALBNRO = reader.GetInt64("ORAALBNRO");
		}

        /// <summary>
        /// Inserts all 29 columns in one statement, and the column list and value list must stay in
        /// the same order. String values go through Converter.fixString and are wrapped in single
        /// quotes. Numbers go through NumberUtil.toString unquoted. The date goes in as whatever
        /// DateUtil.getCompleteDateRepresentation returns, with no quotes added here.
        /// </summary>
        public override void write()
        {
            var command = "insert into net10basculaalbaranes("
				+"BASCODIGO"
				+",BASSDCOD"
				+",BASALBNUM"
				+",BASALBTIP"
				+",BASARTCOD"
				+",BASARTDES"
				+",BASFECHA"
				+",BASCLICOD"
				+",BASCLINOM"
				+",BASPESOBRUTO"
				+",BASPESOTARA"
				+",BASPESONETO"
				+",BASPRECIO"
				+",BASOBRACOD"
				+",BASOBRANOM"
				+",BASCAMMAT"
				+",BASREMMAT"
				+",BASCONDNI"
				+",BASCONNOM"
				+",ORACODART"
				+",ORAAGLOM"
				+",ORACODCLI"
				+",ORACODOBR"
				+",ORACODINMC"
				+",ORACODINMR"
				+",ORACODTRA"
				+",ORAINTCOD"
				+",ORAINTDES"
				+",ORAALBNRO"				
				+") values ("
				+"'"+Converter.fixString(BASCODIGO)+"',"
				+"'"+Converter.fixString(BASSDCOD)+"',"
				+NumberUtil.toString(BASALBNUM)+","
				+"'"+Converter.fixString(BASALBTIP)+"',"
				+"'"+Converter.fixString(BASARTCOD)+"',"
				+"'"+Converter.fixString(BASARTDES)+"',"
				+DateUtil.getCompleteDateRepresentation(BASFECHA)+","
				+NumberUtil.toString(BASCLICOD)+","
				+"'"+Converter.fixString(BASCLINOM)+"',"
				+NumberUtil.toString(BASPESOBRUTO)+","
				+NumberUtil.toString(BASPESOTARA)+","
				+NumberUtil.toString(BASPESONETO)+","
				+NumberUtil.toString(BASPRECIO)+","
				+NumberUtil.toString(BASOBRACOD)+","
				+"'"+Converter.fixString(BASOBRANOM)+"',"
				+"'"+Converter.fixString(BASCAMMAT)+"',"
				+"'"+Converter.fixString(BASREMMAT)+"',"
				+"'"+Converter.fixString(BASCONDNI)+"',"
				+"'"+Converter.fixString(BASCONNOM)+"',"
				+"'"+Converter.fixString(ORACODART)+"',"
				+"'"+Converter.fixString(ORAAGLOM)+"',"
				+NumberUtil.toString(ORACODCLI)+","
				+"'"+Converter.fixString(ORACODOBR)+"',"
				+"'"+Converter.fixString(ORACODINMC)+"',"
				+"'"+Converter.fixString(ORACODINMR)+"',"
				+NumberUtil.toString(ORACODTRA)+","
				+NumberUtil.toString(ORAINTCOD)+","
				+"'"+Converter.fixString(ORAINTDES)+"',"
				+NumberUtil.toString(ORAALBNRO)+""				
				+")";
            // Calls the inherited write(string) overload, not this parameterless override, because
            // the argument is the command text.
            write(command);
        }

        /// <summary>
        /// Rewrites every column, including the four key columns, but matches on the current key
        /// field values. Changing a key field before calling update therefore targets the row with
        /// the new key, not the one that was read, so it cannot be used to rename a row's key.
        /// </summary>
        public override void update()
        {
            var command = "update net10basculaalbaranes set " 
				+"BASCODIGO = '"+Converter.fixString(BASCODIGO)+"'"
				+", BASSDCOD = '"+Converter.fixString(BASSDCOD)+"'"
				+", BASALBNUM = "+NumberUtil.toString(BASALBNUM)+""
				+", BASALBTIP = '"+Converter.fixString(BASALBTIP)+"'"
				+", BASARTCOD = '"+Converter.fixString(BASARTCOD)+"'"
				+", BASARTDES = '"+Converter.fixString(BASARTDES)+"'"
				+", BASFECHA = "+DateUtil.getCompleteDateRepresentation(BASFECHA)+""
				+", BASCLICOD = "+NumberUtil.toString(BASCLICOD)+""
				+", BASCLINOM = '"+Converter.fixString(BASCLINOM)+"'"
				+", BASPESOBRUTO = "+NumberUtil.toString(BASPESOBRUTO)+""
				+", BASPESOTARA = "+NumberUtil.toString(BASPESOTARA)+""
				+", BASPESONETO = "+NumberUtil.toString(BASPESONETO)+""
				+", BASPRECIO = "+NumberUtil.toString(BASPRECIO)+""
				+", BASOBRACOD = "+NumberUtil.toString(BASOBRACOD)+""
				+", BASOBRANOM = '"+Converter.fixString(BASOBRANOM)+"'"
				+", BASCAMMAT = '"+Converter.fixString(BASCAMMAT)+"'"
				+", BASREMMAT = '"+Converter.fixString(BASREMMAT)+"'"
				+", BASCONDNI = '"+Converter.fixString(BASCONDNI)+"'"
				+", BASCONNOM = '"+Converter.fixString(BASCONNOM)+"'"
				+", ORACODART = '"+Converter.fixString(ORACODART)+"'"
				+", ORAAGLOM = '"+Converter.fixString(ORAAGLOM)+"'"
				+", ORACODCLI = "+NumberUtil.toString(ORACODCLI)+""
				+", ORACODOBR = '"+Converter.fixString(ORACODOBR)+"'"
				+", ORACODINMC = '"+Converter.fixString(ORACODINMC)+"'"
				+", ORACODINMR = '"+Converter.fixString(ORACODINMR)+"'"
				+", ORACODTRA = "+NumberUtil.toString(ORACODTRA)+""
				+", ORAINTCOD = "+NumberUtil.toString(ORAINTCOD)+""
				+", ORAINTDES = '"+Converter.fixString(ORAINTDES)+"'"
				+", ORAALBNRO = "+NumberUtil.toString(ORAALBNRO)+""				
				+" where "+getWhereCondition();
            update(command);
        }

        /// <summary>
        /// Removes the rows that match the current key fields. No other field affects which row is
        /// deleted.
        /// </summary>
        public override void delete()
        {
            var command = "delete from net10basculaalbaranes where " + getWhereCondition();            
            delete(command);
        }
        #endregion
        
        #region locking methods:

        /// <summary>
        /// Adds "for update nowait" to the keyed select. On databases that support it, this locks
        /// the matched row for the current transaction and fails at once, instead of waiting, if
        /// another transaction already holds the lock. It passes the command to the inherited
        /// read(string), so its result has the same meaning as read's, and the lock lasts only as
        /// long as the transaction the base class is using.
        /// </summary>
        public bool Lock()
        {
            var command = "select * from net10basculaalbaranes where " + getWhereCondition() + " for update nowait";
            return read(command);
        }

        #endregion

        #region where condition:

        /// <summary>
        /// Joins the four key columns with "and", quoting the three string keys and leaving
        /// BASALBNUM unquoted. For example, keys "A", "01", 15 and "V" give BASCODIGO = 'A' and
        /// BASSDCOD = '01' and BASALBNUM = 15 and BASALBTIP = 'V', provided the helpers return
        /// those values unchanged. read, exists, update, delete and Lock all depend on this exact
        /// text.
        /// </summary>
        public string getWhereCondition()
        {
            var condition = "BASCODIGO = '"+Converter.fixString(BASCODIGO)+"'"
				+" and BASSDCOD = '"+Converter.fixString(BASSDCOD)+"'"
				+" and BASALBNUM = "+NumberUtil.toString(BASALBNUM)+""
				+" and BASALBTIP = '"+Converter.fixString(BASALBTIP)+"'";
            return condition;
        }

        #endregion

        #region setter:
		
		/// <summary>
		/// The first four setters fill the key used by getWhereCondition. Set all four before any
		/// keyed call, because unset strings stay null and an unset BASALBNUM stays 0.
		/// </summary>
		public void setBASCODIGO(string BASCODIGO)
		{
			this.BASCODIGO = BASCODIGO;
		}

		public void setBASSDCOD(string BASSDCOD)
		{
			this.BASSDCOD = BASSDCOD;
		}

		public void setBASALBNUM(long BASALBNUM)
		{
			this.BASALBNUM = BASALBNUM;
		}

		public void setBASALBTIP(string BASALBTIP)
		{
			this.BASALBTIP = BASALBTIP;
		}

		public void setBASARTCOD(string BASARTCOD)
		{
			this.BASARTCOD = BASARTCOD;
		}

		public void setBASARTDES(string BASARTDES)
		{
			this.BASARTDES = BASARTDES;
		}

		/// <summary>
		/// The value is kept as given, and write and update format it only through
		/// DateUtil.getCompleteDateRepresentation.
		/// </summary>
		public void setBASFECHA(DateTime BASFECHA)
		{
			this.BASFECHA = BASFECHA;
		}

		public void setBASCLICOD(long BASCLICOD)
		{
			this.BASCLICOD = BASCLICOD;
		}

		public void setBASCLINOM(string BASCLINOM)
		{
			this.BASCLINOM = BASCLINOM;
		}

		public void setBASPESOBRUTO(decimal BASPESOBRUTO)
		{
			this.BASPESOBRUTO = BASPESOBRUTO;
		}

		public void setBASPESOTARA(decimal BASPESOTARA)
		{
			this.BASPESOTARA = BASPESOTARA;
		}

		public void setBASPESONETO(decimal BASPESONETO)
		{
			this.BASPESONETO = BASPESONETO;
		}

		public void setBASPRECIO(decimal BASPRECIO)
		{
			this.BASPRECIO = BASPRECIO;
		}

		public void setBASOBRACOD(long BASOBRACOD)
		{
			this.BASOBRACOD = BASOBRACOD;
		}

		public void setBASOBRANOM(string BASOBRANOM)
		{
			this.BASOBRANOM = BASOBRANOM;
		}

		public void setBASCAMMAT(string BASCAMMAT)
		{
			this.BASCAMMAT = BASCAMMAT;
		}

		public void setBASREMMAT(string BASREMMAT)
		{
			this.BASREMMAT = BASREMMAT;
		}

		public void setBASCONDNI(string BASCONDNI)
		{
			this.BASCONDNI = BASCONDNI;
		}

		public void setBASCONNOM(string BASCONNOM)
		{
			this.BASCONNOM = BASCONNOM;
		}

		public void setORACODART(string ORACODART)
		{
			this.ORACODART = ORACODART;
		}

		public void setORAAGLOM(string ORAAGLOM)
		{
			this.ORAAGLOM = ORAAGLOM;
		}

		/// <summary>
		/// ORACODCLI is an int, unlike BASCLICOD, which is a long. A value set here must stay
		/// within int range to match what load reads back with GetInt32.
		/// </summary>
		public void setORACODCLI(int ORACODCLI)
		{
			this.ORACODCLI = ORACODCLI;
		}

		public void setORACODOBR(string ORACODOBR)
		{
			this.ORACODOBR = ORACODOBR;
		}

		public void setORACODINMC(string ORACODINMC)
		{
			this.ORACODINMC = ORACODINMC;
		}

		public void setORACODINMR(string ORACODINMR)
		{
			this.ORACODINMR = ORACODINMR;
		}

		public void setORACODTRA(int ORACODTRA)
		{
			this.ORACODTRA = ORACODTRA;
		}

		public void setORAINTCOD(long ORAINTCOD)
		{
			this.ORAINTCOD = ORAINTCOD;
		}

		public void setORAINTDES(string ORAINTDES)
		{
			this.ORAINTDES = ORAINTDES;
		}

		public void setORAALBNRO(long ORAALBNRO)
		{
			this.ORAALBNRO = ORAALBNRO;
		}


        #endregion

        #region getter:
		
		/// <summary>
		/// Getters return whatever was last set or loaded, with no conversion. Before any load or
		/// set, strings are null, numbers are 0 and BASFECHA is DateTime.MinValue.
		/// </summary>
		public string getBASCODIGO()
		{
			return BASCODIGO;
		}

		public string getBASSDCOD()
		{
			return BASSDCOD;
		}

		public long getBASALBNUM()
		{
			return BASALBNUM;
		}

		public string getBASALBTIP()
		{
			return BASALBTIP;
		}

		public string getBASARTCOD()
		{
			return BASARTCOD;
		}

		public string getBASARTDES()
		{
			return BASARTDES;
		}

		public DateTime getBASFECHA()
		{
			return BASFECHA;
		}

		public long getBASCLICOD()
		{
			return BASCLICOD;
		}

		public string getBASCLINOM()
		{
			return BASCLINOM;
		}

		public decimal getBASPESOBRUTO()
		{
			return BASPESOBRUTO;
		}

		public decimal getBASPESOTARA()
		{
			return BASPESOTARA;
		}

		public decimal getBASPESONETO()
		{
			return BASPESONETO;
		}

		public decimal getBASPRECIO()
		{
			return BASPRECIO;
		}

		public long getBASOBRACOD()
		{
			return BASOBRACOD;
		}

		public string getBASOBRANOM()
		{
			return BASOBRANOM;
		}

		public string getBASCAMMAT()
		{
			return BASCAMMAT;
		}

		public string getBASREMMAT()
		{
			return BASREMMAT;
		}

		public string getBASCONDNI()
		{
			return BASCONDNI;
		}

		public string getBASCONNOM()
		{
			return BASCONNOM;
		}

		public string getORACODART()
		{
			return ORACODART;
		}

		public string getORAAGLOM()
		{
			return ORAAGLOM;
		}

		public int getORACODCLI()
		{
			return ORACODCLI;
		}

		public string getORACODOBR()
		{
			return ORACODOBR;
		}

		public string getORACODINMC()
		{
			return ORACODINMC;
		}

		public string getORACODINMR()
		{
			return ORACODINMR;
		}

		/// <summary>
		/// ORACODTRA is returned as an int to match the GetInt32 read in load.
		/// </summary>
		public int getORACODTRA()
		{
			return ORACODTRA;
		}

		public long getORAINTCOD()
		{
			return ORAINTCOD;
		}

		public string getORAINTDES()
		{
			return ORAINTDES;
		}

		public long getORAALBNRO()
		{
			return ORAALBNRO;
		}
        #endregion

    }
}
