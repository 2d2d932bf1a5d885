/*
 * Maps one row of the clipoten table onto an object with one private field per column and a plain
 * getter and setter for each. load copies a row from a NotNullDataReader into the fields. read,
 * exists, write, update, delete and Lock build SQL text by concatenating field values and hand it
 * to the inherited helper of the same kind. Every statement that targets an existing row filters
 * through getWhereCondition, which uses only CLICOD, so setCLICOD must be called before any of
 * them. Typical use is setCLICOD, then read to fill the fields, then setters, then update; or set
 * every field and call write.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;
namespace VelvoRia.Persistence.Promotora
{
	/// <summary>
	/// This class only composes SQL strings; running them is left to the inherited
	/// GenericDataBaseElement overloads that take a statement.
	/// </summary>
	public class CliPotenDataBase : GenericDataBaseElement
	{
		/// <summary>
		/// Row key: the only field used in the where clause, so it decides which row read, exists,
		/// update, delete and Lock touch.
		/// </summary>
		private long CLICOD;
		private string CLIEMANO;
		private string CLIEMAA1;
		private string CLIEMAA2;
		private string CLIEMADI;
		private long CLIEMACP;
		private string CLIEMADNI;
		private string CLIEMACA;
		private string CLITIP;
		private string CLIDNI;
		private string CLINOM;
		private string CLIAPE1;
		private string CLIAPE2;
		private string CLIEMPR;
		private string CLIDIR;
		private long CLICP;
		private string CLITELPAR;
		private string CLITELTRA;
		private string CLIPROF;
		private string CLIESTC;
		private int CLIEDAD;
		private int CLINHIJ;
		/// <summary>
		/// The only DateTime column; if never set or loaded, it holds default(DateTime), and that
		/// value is what write and update send.
		/// </summary>
		private DateTime CLIFECH;
		private int CONTCOD;
		private string NECLITIP;
		private int NECLINGA;
		private string NECLIDTIP;
		private string NECLIMCT;
		private string NECLILLA;
		private string NEZONCOD;
		private int NECLINDOR;
		/// <summary>
		/// Decimal columns are formatted by NumberUtil.toString and inserted without quotes, like
		/// the integer ones.
		/// </summary>
		private decimal NECLIMLO;
		private decimal NECLIMOF;
		private string NECLILAC;
		private string NECLIOAC;
		private decimal NECLIAH;
		private int NECLINMI;
		private string NECLIOBS;
		/// <summary>
		/// No field is set here, so CLICOD starts at 0 and an unset object targets the row where
		/// CLICOD = 0.
		/// </summary>
		public CliPotenDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}
		/// <summary>
		/// Selects the row whose key is CLICOD; for CLICOD 1234 the statement is "select * from
		/// clipoten where CLICOD = 1234", and the inherited read supplies the returned flag.
		/// </summary>
		public bool read()
		{
			string sql = "select * from clipoten where " + getWhereCondition();
			return read(sql);
		}
		/// <summary>
		/// Sends the same query as read, but the result comes from the inherited exists helper.
		/// </summary>
		public bool exists()
		{
			string sql = "select * from clipoten where " + getWhereCondition();
			return exists(sql);
		}
		/// <summary>
		/// Reads each column by name, so column order in the result set does not matter, but every
		/// name must match the table exactly. Every field is overwritten, so values set earlier
		/// through setters are replaced. Each column uses the getter matching its field type.
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{
			CLICOD = reader.GetInt64("CLICOD");
			CLIEMANO = reader.GetString("CLIEMANO");
			CLIEMAA1 = reader.GetString("CLIEMAA1");
			CLIEMAA2 = reader.GetString("CLIEMAA2");
			CLIEMADI = reader.GetString("CLIEMADI");
			CLIEMACP = reader.GetInt64("CLIEMACP");
			CLIEMADNI = reader.GetString("CLIEMADNI");
			CLIEMACA = reader.GetString("CLIEMACA");
			CLITIP = reader.GetString("CLITIP");
			CLIDNI = reader.GetString("CLIDNI");
			CLINOM = reader.GetString("CLINOM");
			CLIAPE1 = reader.GetString("CLIAPE1");
			CLIAPE2 = reader.GetString("CLIAPE2");
			CLIEMPR = reader.GetString("CLIEMPR");
			CLIDIR = reader.GetString("CLIDIR");
			CLICP = reader.GetInt64("CLICP");
			CLITELPAR = reader.GetString("CLITELPAR");
			CLITELTRA = reader.GetString("CLITELTRA");
			CLIPROF = reader.GetString("CLIPROF");
			CLIESTC = reader.GetString("CLIESTC");
			CLIEDAD = reader.GetInt32("CLIEDAD");
			CLINHIJ = reader.GetInt32("CLINHIJ");
			CLIFECH = reader.GetDateTime("CLIFECH");
			CONTCOD = reader.GetInt32("CONTCOD");
			NECLITIP = reader.GetString("NECLITIP");
			NECLINGA = reader.GetInt32("NECLINGA");
			NECLIDTIP = reader.GetString("NECLIDTIP");
			NECLIMCT = reader.GetString("NECLIMCT");
			NECLILLA = reader.GetString("NECLILLA");
			NEZONCOD = reader.GetString("NEZONCOD");
			NECLINDOR = reader.GetInt32("NECLINDOR");
			NECLIMLO = reader.GetDecimal("NECLIMLO");
			NECLIMOF = reader.GetDecimal("NECLIMOF");
			NECLILAC = reader.GetString("NECLILAC");
			NECLIOAC = reader.GetString("NECLIOAC");
			NECLIAH = reader.GetDecimal("NECLIAH");
			NECLINMI = reader.GetInt32("NECLINMI");
			NECLIOBS = reader.GetString("NECLIOBS");
		}
		public override void write()
		{
			// Column list and value list are two separate sequences that must stay in the same
			// order; adding a column means changing both, plus load and update. String values are
			// passed through Converter.fixString and wrapped in single quotes. Numbers and the
			// date are inserted unquoted, so NumberUtil.toString and
			// DateUtil.getCompleteDateRepresentation must produce literals the database accepts as
			// they stand.
			string sql = "insert into clipoten(CLICOD,CLIEMANO,CLIEMAA1,CLIEMAA2,CLIEMADI,CLIEMACP,CLIEMADNI,CLIEMACA,CLITIP,CLIDNI,CLINOM,CLIAPE1,CLIAPE2,CLIEMPR,CLIDIR,CLICP,CLITELPAR,CLITELTRA,CLIPROF,CLIESTC,CLIEDAD,CLINHIJ,CLIFECH,CONTCOD,NECLITIP,NECLINGA,NECLIDTIP,NECLIMCT,NECLILLA,NEZONCOD,NECLINDOR,NECLIMLO,NECLIMOF,NECLILAC,NECLIOAC,NECLIAH,NECLINMI,NECLIOBS) values (" + NumberUtil.toString(CLICOD) + ",'" + Converter.fixString(CLIEMANO) + "','" + Converter.fixString(CLIEMAA1) + "','" + Converter.fixString(CLIEMAA2) + "','" + Converter.fixString(CLIEMADI) + "'," + NumberUtil.toString(CLIEMACP) + ",'" + Converter.fixString(CLIEMADNI) + "','" + Converter.fixString(CLIEMACA) + "','" + Converter.fixString(CLITIP) + "','" + Converter.fixString(CLIDNI) + "','" + Converter.fixString(CLINOM) + "','" + Converter.fixString(CLIAPE1) + "','" + Converter.fixString(CLIAPE2) + "','" + Converter.fixString(CLIEMPR) + "','" + Converter.fixString(CLIDIR) + "'," + NumberUtil.toString(CLICP) + ",'" + Converter.fixString(CLITELPAR) + "','" + Converter.fixString(CLITELTRA) + "','" + Converter.fixString(CLIPROF) + "','" + Converter.fixString(CLIESTC) + "'," + NumberUtil.toString(CLIEDAD) + "," + NumberUtil.toString(CLINHIJ) + "," + DateUtil.getCompleteDateRepresentation(CLIFECH) + "," + NumberUtil.toString(CONTCOD) + ",'" + Converter.fixString(NECLITIP) + "'," + NumberUtil.toString(NECLINGA) + ",'" + Converter.fixString(NECLIDTIP) + "','" + Converter.fixString(NECLIMCT) + "','" + Converter.fixString(NECLILLA) + "','" + Converter.fixString(NEZONCOD) + "'," + NumberUtil.toString(NECLINDOR) + "," + NumberUtil.toString(NECLIMLO) + "," + NumberUtil.toString(NECLIMOF) + ",'" + Converter.fixString(NECLILAC) + "','" + Converter.fixString(NECLIOAC) + "'," + NumberUtil.toString(NECLIAH) + "," + NumberUtil.toString(NECLINMI) + ",'" + Converter.fixString(NECLIOBS) + "')";
			// The full insert text is handed to the inherited write helper, which runs it.
			write(sql);
		}
		public override void update()
		{
			// CLICOD appears both in the set list and in the where clause with the same value, so
			// this method cannot change a row's key. Calling setCLICOD with a new value makes
			// update target the row holding that new key instead. Every other column is rewritten
			// from the current fields, including ones never loaded or set.
			string sql = "update clipoten set CLICOD = " + NumberUtil.toString(CLICOD) + ", CLIEMANO = '" + Converter.fixString(CLIEMANO) + "', CLIEMAA1 = '" + Converter.fixString(CLIEMAA1) + "', CLIEMAA2 = '" + Converter.fixString(CLIEMAA2) + "', CLIEMADI = '" + Converter.fixString(CLIEMADI) + "', CLIEMACP = " + NumberUtil.toString(CLIEMACP) + ", CLIEMADNI = '" + Converter.fixString(CLIEMADNI) + "', CLIEMACA = '" + Converter.fixString(CLIEMACA) + "', CLITIP = '" + Converter.fixString(CLITIP) + "', CLIDNI = '" + Converter.fixString(CLIDNI) + "', CLINOM = '" + Converter.fixString(CLINOM) + "', CLIAPE1 = '" + Converter.fixString(CLIAPE1) + "', CLIAPE2 = '" + Converter.fixString(CLIAPE2) + "', CLIEMPR = '" + Converter.fixString(CLIEMPR) + "', CLIDIR = '" + Converter.fixString(CLIDIR) + "', CLICP = " + NumberUtil.toString(CLICP) + ", CLITELPAR = '" + Converter.fixString(CLITELPAR) + "', CLITELTRA = '" + Converter.fixString(CLITELTRA) + "', CLIPROF = '" + Converter.fixString(CLIPROF) + "', CLIESTC = '" + Converter.fixString(CLIESTC) + "', CLIEDAD = " + NumberUtil.toString(CLIEDAD) + ", CLINHIJ = " + NumberUtil.toString(CLINHIJ) + ", CLIFECH = " + DateUtil.getCompleteDateRepresentation(CLIFECH) + ", CONTCOD = " + NumberUtil.toString(CONTCOD) + ", NECLITIP = '" + Converter.fixString(NECLITIP) + "', NECLINGA = " + NumberUtil.toString(NECLINGA) + ", NECLIDTIP = '" + Converter.fixString(NECLIDTIP) + "', NECLIMCT = '" + Converter.fixString(NECLIMCT) + "', NECLILLA = '" + Converter.fixString(NECLILLA) + "', NEZONCOD = '" + Converter.fixString(NEZONCOD) + "', NECLINDOR = " + NumberUtil.toString(NECLINDOR) + ", NECLIMLO = " + NumberUtil.toString(NECLIMLO) + ", NECLIMOF = " + NumberUtil.toString(NECLIMOF) + ", NECLILAC = '" + Converter.fixString(NECLILAC) + "', NECLIOAC = '" + Converter.fixString(NECLIOAC) + "', NECLIAH = " + NumberUtil.toString(NECLIAH) + ", NECLINMI = " + NumberUtil.toString(NECLINMI) + ", NECLIOBS = '" + Converter.fixString(NECLIOBS) + "' where " + getWhereCondition();
			// Runs the built statement through the inherited update helper; this class inspects no
			// result from it.
			update(sql);
		}
		public override void delete()
		{
			// Removes whatever row matches the current CLICOD; the other fields play no part.
			string sql = "delete from clipoten where " + getWhereCondition();
			delete(sql);
		}
		public bool Lock()
		{
			// "for update nowait" asks the database to lock the selected row and to fail at once,
			// rather than wait, if another session already holds that lock. The returned flag
			// comes from the same read helper used by read.
			string sql = "select * from clipoten where " + getWhereCondition() + " for update nowait";
			return read(sql);
		}

		public string getWhereCondition()
		{
			// Builds the key filter without quotes because CLICOD is numeric; for CLICOD 42 it
			// yields "CLICOD = 42".
			string where = "CLICOD = " + NumberUtil.toString(CLICOD);
			return where;
		}
		/// <summary>
		/// Changing the key here redirects every later read, update, delete or Lock to a different
		/// row.
		/// </summary>
		public void setCLICOD(long CLICOD)
		{
			this.CLICOD = CLICOD;
		}
		public void setCLIEMANO(string CLIEMANO)
		{
			this.CLIEMANO = CLIEMANO;
		}
		public void setCLIEMAA1(string CLIEMAA1)
		{
			this.CLIEMAA1 = CLIEMAA1;
		}
		public void setCLIEMAA2(string CLIEMAA2)
		{
			this.CLIEMAA2 = CLIEMAA2;
		}
		public void setCLIEMADI(string CLIEMADI)
		{
			this.CLIEMADI = CLIEMADI;
		}
		public void setCLIEMACP(long CLIEMACP)
		{
			this.CLIEMACP = CLIEMACP;
		}
		public void setCLIEMADNI(string CLIEMADNI)
		{
			this.CLIEMADNI = CLIEMADNI;
		}
		public void setCLIEMACA(string CLIEMACA)
		{
			this.CLIEMACA = CLIEMACA;
		}
		public void setCLITIP(string CLITIP)
		{
			this.CLITIP = CLITIP;
		}
		public void setCLIDNI(string CLIDNI)
		{
			this.CLIDNI = CLIDNI;
		}
		public void setCLINOM(string CLINOM)
		{
			this.CLINOM = CLINOM;
		}
		public void setCLIAPE1(string CLIAPE1)
		{
			this.CLIAPE1 = CLIAPE1;
		}
		public void setCLIAPE2(string CLIAPE2)
		{
			this.CLIAPE2 = CLIAPE2;
		}
		public void setCLIEMPR(string CLIEMPR)
		{
			this.CLIEMPR = CLIEMPR;
		}
		public void setCLIDIR(string CLIDIR)
		{
			this.CLIDIR = CLIDIR;
		}
		public void setCLICP(long CLICP)
		{
			this.CLICP = CLICP;
		}
		public void setCLITELPAR(string CLITELPAR)
		{
			this.CLITELPAR = CLITELPAR;
		}
		public void setCLITELTRA(string CLITELTRA)
		{
			this.CLITELTRA = CLITELTRA;
		}
		public void setCLIPROF(string CLIPROF)
		{
			this.CLIPROF = CLIPROF;
		}
		public void setCLIESTC(string CLIESTC)
		{
			this.CLIESTC = CLIESTC;
		}
		public void setCLIEDAD(int CLIEDAD)
		{
			this.CLIEDAD = CLIEDAD;
		}
		public void setCLINHIJ(int CLINHIJ)
		{
			this.CLINHIJ = CLINHIJ;
		}
		/// <summary>
		/// Stored as given; formatting happens only when write or update builds its SQL.
		/// </summary>
		public void setCLIFECH(DateTime CLIFECH)
		{
			this.CLIFECH = CLIFECH;
		}
		public void setCONTCOD(int CONTCOD)
		{
			this.CONTCOD = CONTCOD;
		}
		public void setNECLITIP(string NECLITIP)
		{
			this.NECLITIP = NECLITIP;
		}
		public void setNECLINGA(int NECLINGA)
		{
			this.NECLINGA = NECLINGA;
		}
		public void setNECLIDTIP(string NECLIDTIP)
		{
			this.NECLIDTIP = NECLIDTIP;
		}
		public void setNECLIMCT(string NECLIMCT)
		{
			this.NECLIMCT = NECLIMCT;
		}
		public void setNECLILLA(string NECLILLA)
		{
			this.NECLILLA = NECLILLA;
		}
		public void setNEZONCOD(string NEZONCOD)
		{
			this.NEZONCOD = NEZONCOD;
		}
		public void setNECLINDOR(int NECLINDOR)
		{
			this.NECLINDOR = NECLINDOR;
		}
		public void setNECLIMLO(decimal NECLIMLO)
		{
			this.NECLIMLO = NECLIMLO;
		}
		public void setNECLIMOF(decimal NECLIMOF)
		{
			this.NECLIMOF = NECLIMOF;
		}
		public void setNECLILAC(string NECLILAC)
		{
			this.NECLILAC = NECLILAC;
		}
		public void setNECLIOAC(string NECLIOAC)
		{
			this.NECLIOAC = NECLIOAC;
		}
		public void setNECLIAH(decimal NECLIAH)
		{
			this.NECLIAH = NECLIAH;
		}
		public void setNECLINMI(int NECLINMI)
		{
			this.NECLINMI = NECLINMI;
		}
		public void setNECLIOBS(string NECLIOBS)
		{
			this.NECLIOBS = NECLIOBS;
		}
		/// <summary>
		/// Getters return whatever was last set or loaded, with no conversion or fixString applied.
		/// </summary>
		public long getCLICOD()
		{
			return CLICOD;
		}
		public string getCLIEMANO()
		{
			return CLIEMANO;
		}
		public string getCLIEMAA1()
		{
			return CLIEMAA1;
		}
		public string getCLIEMAA2()
		{
			return CLIEMAA2;
		}
		public string getCLIEMADI()
		{
			return CLIEMADI;
		}
		public long getCLIEMACP()
		{
			return CLIEMACP;
		}
		public string getCLIEMADNI()
		{
			return CLIEMADNI;
		}
		public string getCLIEMACA()
		{
			return CLIEMACA;
		}
		public string getCLITIP()
		{
			return CLITIP;
		}
		public string getCLIDNI()
		{
			return CLIDNI;
		}
		public string getCLINOM()
		{
			return CLINOM;
		}
		public string getCLIAPE1()
		{
			return CLIAPE1;
		}
		public string getCLIAPE2()
		{
			return CLIAPE2;
		}
		public string getCLIEMPR()
		{
			return CLIEMPR;
		}
		public string getCLIDIR()
		{
			return CLIDIR;
		}
		public long getCLICP()
		{
			return CLICP;
		}
		public string getCLITELPAR()
		{
			return CLITELPAR;
		}
		public string getCLITELTRA()
		{
			return CLITELTRA;
		}
		public string getCLIPROF()
		{
			return CLIPROF;
		}
		public string getCLIESTC()
		{
			return CLIESTC;
		}
		public int getCLIEDAD()
		{
			return CLIEDAD;
		}
		public int getCLINHIJ()
		{
			return CLINHIJ;
		}
		public DateTime getCLIFECH()
		{
			return CLIFECH;
		}
		public int getCONTCOD()
		{
			return CONTCOD;
		}
		public string getNECLITIP()
		{
			return NECLITIP;
		}
		public int getNECLINGA()
		{
			return NECLINGA;
		}
		public string getNECLIDTIP()
		{
			return NECLIDTIP;
		}
		public string getNECLIMCT()
		{
			return NECLIMCT;
		}
		public string getNECLILLA()
		{
			return NECLILLA;
		}
		public string getNEZONCOD()
		{
			return NEZONCOD;
		}
		public int getNECLINDOR()
		{
			return NECLINDOR;
		}
		public decimal getNECLIMLO()
		{
			return NECLIMLO;
		}
		public decimal getNECLIMOF()
		{
			return NECLIMOF;
		}
		public string getNECLILAC()
		{
			return NECLILAC;
		}
		public string getNECLIOAC()
		{
			return NECLIOAC;
		}
		public decimal getNECLIAH()
		{
			return NECLIAH;
		}
		public int getNECLINMI()
		{
			return NECLINMI;
		}
		/// <summary>
		/// Returns the stored text as it was set or loaded, without the escaping that write and
		/// update apply.
		/// </summary>
		public string getNECLIOBS()
		{
			return NECLIOBS;
		}
	}
}
