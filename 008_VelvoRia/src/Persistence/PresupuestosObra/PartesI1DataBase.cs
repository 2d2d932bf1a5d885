/*
 * Maps one row of the PARTESI1 table onto private fields and moves it to and from the database
 * through SQL text handed to the inherited read, exists, write, update and delete helpers. Every
 * statement except the insert ends with the condition from getWhereCondition, which uses only
 * PiFech and PiConLin, so callers must set those two before reading, checking, locking, updating
 * or deleting. A typical sequence is to set the two keys and then call read or Lock, or to set
 * every field and then call write. The setters and getters only copy values in and out and run no
 * SQL.
 */
using System;

using System.Data;

using VelvoRia.Persistence.Access;


using System.Text;

using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra
{
	/// <summary>
	/// Holds one PARTESI1 row; the fields start at their C# defaults (DateTime.MinValue, 0 and
	/// null) until load or the setters fill them.
	/// </summary>
	public class PartesI1DataBase : GenericDataBaseElement
	{
		/// <summary>
		/// PiFech and PiConLin are the only values getWhereCondition uses, so together they pick
		/// the row that read, exists, Lock, update and delete act on.
		/// </summary>
		private DateTime PiFech;
		private int PiConLin;
		private string InmCod;
		private string PiProm;
		private string PiPre;
		private string PiPar;
		private string PiSub;
		private string PiObra;
		private string PiPres;
		private string PiCap;
		private string PiDes;
		private int PiCon;
		private string PiZonCod;
		private string PiComen;
		private decimal PiHoras;
		private string PiCenCos;
		private decimal PiHorPrec;
		private string PiTariCod;
		private string PiTariTi;
		private string PiDesTar;
		private string PiCenDes;
		private string PiAd1;
		private string PiAd2;
		private string PiAd3;
		private string PiAd4;
		private string PiEfim;
		private string PiSfim;
		private long PiNfim;
		private int PiInt;
		private decimal PiVUni;
		private decimal PiVPre;
		private int PiLFim;
		private string PiUniCod;
		private string PiGe1;
		private string PiGe2;
		private string PiGe3;
		private string PiGe4;
		private string PiGe5;
		private string PiGp;
		private string PiCodg;
		private string PiDesg;
		private string PiReCon;
		private string PiInCod;
		private int PiGpt;
		private decimal PiUnid;
		
		/// <summary>
		/// Only hands the access object to the base class; no row is loaded, so the key fields stay
		/// at DateTime.MinValue and 0 until set.
		/// </summary>
		public PartesI1DataBase(DataBaseAccess dataBaseAccess)
			: base(dataBaseAccess)
		{
		}
		

		/// <summary>
		/// Builds a select on the current key and passes it to the inherited read, returning its
		/// result; the key fields must already be set.
		/// </summary>
		public bool read()
		{
			string sql = "select * from PARTESI1 where " + getWhereCondition();
			return read(sql);
		}

		/// <summary>
		/// Uses the same select as read but passes it to the inherited exists, so it returns that
		/// method's answer without going through this class's load.
		/// </summary>
		public bool exists()
		{
		 string sql = "select * from PARTESI1 where " + getWhereCondition();
			return exists(sql);
		}

		/// <summary>
		/// Copies each column of the reader's current row into the field of the same name, using a
		/// typed getter per column; the 45 column names here must match those in write and update,
		/// or a change to the table breaks only one direction.
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{
			 // PIFECH and PICONLIN are read first, so after a load the key fields hold the row's
			 // stored key, which later update or delete calls reuse.
			 PiFech = reader.GetDateTime("PIFECH");
			 PiConLin = reader.GetInt32("PICONLIN");
			 InmCod = reader.GetString("INMCOD");
			 PiProm = reader.GetString("PIPROM");
			 PiPre = reader.GetString("PIPRE");
			 PiPar = reader.GetString("PIPAR");
			 PiSub = reader.GetString("PISUB");
			 PiObra = reader.GetString("PIOBRA");
			 PiPres = reader.GetString("PIPRES");
			 PiCap = reader.GetString("PICAP");
			 PiDes = reader.GetString("PIDES");
			 PiCon = reader.GetInt32("PICON");
			 PiZonCod = reader.GetString("PIZONCOD");
			 PiComen = reader.GetString("PICOMEN");
			 PiHoras = reader.GetDecimal("PIHORAS");
			 PiCenCos = reader.GetString("PICENCOS");
			 PiHorPrec = reader.GetDecimal("PIHORPREC");
			 PiTariCod = reader.GetString("PITARICOD");
			 PiTariTi = reader.GetString("PITARITI");
			 PiDesTar = reader.GetString("PIDESTAR");
			 PiCenDes = reader.GetString("PICENDES");
			 PiAd1 = reader.GetString("PIAD1");
			 PiAd2 = reader.GetString("PIAD2");
			 PiAd3 = reader.GetString("PIAD3");
			 PiAd4 = reader.GetString("PIAD4");
			 PiEfim = reader.GetString("PIEFIM");
			 PiSfim = reader.GetString("PISFIM");
			 PiNfim = reader.GetInt64("PINFIM");
			 PiInt = reader.GetInt32("PIINT");
			 PiVUni = reader.GetDecimal("PIVUNI");
			 PiVPre = reader.GetDecimal("PIVPRE");
			 PiLFim = reader.GetInt32("PILFIM");
			 PiUniCod = reader.GetString("PIUNICOD");
			 PiGe1 = reader.GetString("PIGE1");
			 PiGe2 = reader.GetString("PIGE2");
			 PiGe3 = reader.GetString("PIGE3");
			 PiGe4 = reader.GetString("PIGE4");
			 PiGe5 = reader.GetString("PIGE5");
			 PiGp = reader.GetString("PIGP");
			 PiCodg = reader.GetString("PICODG");
			 PiDesg = reader.GetString("PIDESG");
			 PiReCon = reader.GetString("PIRECON");
			 PiInCod = reader.GetString("PIINCOD");
			 PiGpt = reader.GetInt32("PIGPT");
			 PiUnid = reader.GetDecimal("PIUNID");
		}
		/// <summary>
		/// Inserts a new row built from every field, keys included, rather than using
		/// getWhereCondition; the column list and the value list must stay in the same order.
		/// </summary>
		public override void write()
		{
			// String fields are passed through Converter.fixString and wrapped in single quotes,
			// numbers go through NumberUtil.toString unquoted, and the date is inserted unquoted
			// from DateUtil.getCompleteDateRepresentation, so that result must already be a
			// complete SQL date expression. For example, PiConLin = 3 and PiHoras = 1.5 appear as
			// 3 and whatever text NumberUtil.toString gives for 1.5.
			string sql = "insert into PARTESI1(PIFECH,PICONLIN,INMCOD,PIPROM,PIPRE,PIPAR,PISUB,PIOBRA,PIPRES,PICAP,PIDES,PICON,PIZONCOD,PICOMEN,PIHORAS,PICENCOS,PIHORPREC,PITARICOD,PITARITI,PIDESTAR,PICENDES,PIAD1,PIAD2,PIAD3,PIAD4,PIEFIM,PISFIM,PINFIM,PIINT,PIVUNI,PIVPRE,PILFIM,PIUNICOD,PIGE1,PIGE2,PIGE3,PIGE4,PIGE5,PIGP,PICODG,PIDESG,PIRECON,PIINCOD,PIGPT,PIUNID) values (" + DateUtil.getCompleteDateRepresentation(PiFech) + "," + NumberUtil.toString(PiConLin) + ",'" + Converter.fixString(InmCod) + "','" + Converter.fixString(PiProm) + "','" + Converter.fixString(PiPre) + "','" + Converter.fixString(PiPar) + "','" + Converter.fixString(PiSub) + "','" + Converter.fixString(PiObra) + "','" + Converter.fixString(PiPres) + "','" + Converter.fixString(PiCap) + "','" + Converter.fixString(PiDes) + "'," + NumberUtil.toString(PiCon) + ",'" + Converter.fixString(PiZonCod) + "','" + Converter.fixString(PiComen) + "'," + NumberUtil.toString(PiHoras) + ",'" + Converter.fixString(PiCenCos) + "'," + NumberUtil.toString(PiHorPrec) + ",'" + Converter.fixString(PiTariCod) + "','" + Converter.fixString(PiTariTi) + "','" + Converter.fixString(PiDesTar) + "','" + Converter.fixString(PiCenDes) + "','" + Converter.fixString(PiAd1) + "','" + Converter.fixString(PiAd2) + "','" + Converter.fixString(PiAd3) + "','" + Converter.fixString(PiAd4) + "','" + Converter.fixString(PiEfim) + "','" + Converter.fixString(PiSfim) + "'," + NumberUtil.toString(PiNfim) + "," + NumberUtil.toString(PiInt) + "," + NumberUtil.toString(PiVUni) + "," + NumberUtil.toString(PiVPre) + "," + NumberUtil.toString(PiLFim) + ",'" + Converter.fixString(PiUniCod) + "','" + Converter.fixString(PiGe1) + "','" + Converter.fixString(PiGe2) + "','" + Converter.fixString(PiGe3) + "','" + Converter.fixString(PiGe4) + "','" + Converter.fixString(PiGe5) + "','" + Converter.fixString(PiGp) + "','" + Converter.fixString(PiCodg) + "','" + Converter.fixString(PiDesg) + "','" + Converter.fixString(PiReCon) + "','" + Converter.fixString(PiInCod) + "'," + NumberUtil.toString(PiGpt) + "," + NumberUtil.toString(PiUnid) + ")";
			write(sql);
		}
		/// <summary>
		/// Rewrites every column of the row whose key matches the current fields, using the same
		/// quoting rules as write.
		/// </summary>
		public override void update()
		{
			// PIFECH and PICONLIN are set to the same values the where clause matches on, so this
			// statement cannot move a row to a new key. Changing setPiFech or setPiConLin before
			// calling update makes it target the row at the new key instead.
			string sql = "update PARTESI1 set PIFECH = " + DateUtil.getCompleteDateRepresentation(PiFech) + ", PICONLIN = " + NumberUtil.toString(PiConLin) + ", INMCOD = '" + Converter.fixString(InmCod) + "', PIPROM = '" + Converter.fixString(PiProm) + "', PIPRE = '" + Converter.fixString(PiPre) + "', PIPAR = '" + Converter.fixString(PiPar) + "', PISUB = '" + Converter.fixString(PiSub) + "', PIOBRA = '" + Converter.fixString(PiObra) + "', PIPRES = '" + Converter.fixString(PiPres) + "', PICAP = '" + Converter.fixString(PiCap) + "', PIDES = '" + Converter.fixString(PiDes) + "', PICON = " + NumberUtil.toString(PiCon) + ", PIZONCOD = '" + Converter.fixString(PiZonCod) + "', PICOMEN = '" + Converter.fixString(PiComen) + "', PIHORAS = " + NumberUtil.toString(PiHoras) + ", PICENCOS = '" + Converter.fixString(PiCenCos) + "', PIHORPREC = " + NumberUtil.toString(PiHorPrec) + ", PITARICOD = '" + Converter.fixString(PiTariCod) + "', PITARITI = '" + Converter.fixString(PiTariTi) + "', PIDESTAR = '" + Converter.fixString(PiDesTar) + "', PICENDES = '" + Converter.fixString(PiCenDes) + "', PIAD1 = '" + Converter.fixString(PiAd1) + "', PIAD2 = '" + Converter.fixString(PiAd2) + "', PIAD3 = '" + Converter.fixString(PiAd3) + "', PIAD4 = '" + Converter.fixString(PiAd4) + "', PIEFIM = '" + Converter.fixString(PiEfim) + "', PISFIM = '" + Converter.fixString(PiSfim) + "', PINFIM = " + NumberUtil.toString(PiNfim) + ", PIINT = " + NumberUtil.toString(PiInt) + ", PIVUNI = " + NumberUtil.toString(PiVUni) + ", PIVPRE = " + NumberUtil.toString(PiVPre) + ", PILFIM = " + NumberUtil.toString(PiLFim) + ", PIUNICOD = '" + Converter.fixString(PiUniCod) + "', PIGE1 = '" + Converter.fixString(PiGe1) + "', PIGE2 = '" + Converter.fixString(PiGe2) + "', PIGE3 = '" + Converter.fixString(PiGe3) + "', PIGE4 = '" + Converter.fixString(PiGe4) + "', PIGE5 = '" + Converter.fixString(PiGe5) + "', PIGP = '" + Converter.fixString(PiGp) + "', PICODG = '" + Converter.fixString(PiCodg) + "', PIDESG = '" + Converter.fixString(PiDesg) + "', PIRECON = '" + Converter.fixString(PiReCon) + "', PIINCOD = '" + Converter.fixString(PiInCod) + "', PIGPT = " + NumberUtil.toString(PiGpt) + ", PIUNID = " + NumberUtil.toString(PiUnid) + " where " + getWhereCondition();
			update(sql);
		}

		/// <summary>
		/// Deletes by the current key only, so only PiFech and PiConLin need to be set beforehand.
		/// </summary>
		public override void delete()
		{
			string sql = "delete from PARTESI1 where " + getWhereCondition();
			delete(sql);
		}

		/// <summary>
		/// Runs the keyed select with "for update nowait", which asks the database to lock the
		/// matched row and fail at once rather than wait if another session holds it. It returns
		/// the inherited read's result, which also fills the fields from the row.
		/// </summary>
		public bool Lock()
		{
			// The lock lasts only as long as the surrounding database transaction that the access
			// object runs in.
			string sql = "select * from PARTESI1 where " + getWhereCondition() + " for update nowait";
			return read(sql);
		}

		/// <summary>
		/// Builds the shared key condition from the two key fields. With PiConLin = 3 it gives
		/// "PIFECH = " followed by the date representation, then " and PICONLIN = 3". Because the
		/// date is formatted the same way as in write, a row inserted by write matches this
		/// condition.
		/// </summary>
		public string getWhereCondition()
		{
			string where = "PIFECH = " + DateUtil.getCompleteDateRepresentation(PiFech) + " and PICONLIN = " + NumberUtil.toString(PiConLin);
			return where;
		}
	
		/// <summary>
		/// Each setter below stores its argument in the field of the same name; nothing is
		/// validated or written until write or update runs.
		/// </summary>
		public void setPiFech(DateTime PiFech)
		{
			this.PiFech = PiFech;
		}
			
		/// <summary>
		/// Changing this key after a load makes update, delete and Lock target a different row from
		/// the one that was read.
		/// </summary>
		public void setPiConLin(int PiConLin)
		{
			this.PiConLin = PiConLin;
		}
			
		public void setInmCod(string InmCod)
		{
			this.InmCod = InmCod;
		}
			
		public void setPiProm(string PiProm)
		{
			this.PiProm = PiProm;
		}
			
		public void setPiPre(string PiPre)
		{
			this.PiPre = PiPre;
		}
			
		public void setPiPar(string PiPar)
		{
			this.PiPar = PiPar;
		}
			
		public void setPiSub(string PiSub)
		{
			this.PiSub = PiSub;
		}
			
		public void setPiObra(string PiObra)
		{
			this.PiObra = PiObra;
		}
			
		public void setPiPres(string PiPres)
		{
			this.PiPres = PiPres;
		}
			
		public void setPiCap(string PiCap)
		{
			this.PiCap = PiCap;
		}
			
		public void setPiDes(string PiDes)
		{
			this.PiDes = PiDes;
		}
			
		public void setPiCon(int PiCon)
		{
			this.PiCon = PiCon;
		}
			
		public void setPiZonCod(string PiZonCod)
		{
			this.PiZonCod = PiZonCod;
		}
			
		public void setPiComen(string PiComen)
		{
			this.PiComen = PiComen;
		}
			
		public void setPiHoras(decimal PiHoras)
		{
			this.PiHoras = PiHoras;
		}
			
		public void setPiCenCos(string PiCenCos)
		{
			this.PiCenCos = PiCenCos;
		}
			
		public void setPiHorPrec(decimal PiHorPrec)
		{
			this.PiHorPrec = PiHorPrec;
		}
			
		public void setPiTariCod(string PiTariCod)
		{
			this.PiTariCod = PiTariCod;
		}
			
		public void setPiTariTi(string PiTariTi)
		{
			this.PiTariTi = PiTariTi;
		}
			
		public void setPiDesTar(string PiDesTar)
		{
			this.PiDesTar = PiDesTar;
		}
			
		public void setPiCenDes(string PiCenDes)
		{
			this.PiCenDes = PiCenDes;
		}
			
		public void setPiAd1(string PiAd1)
		{
			this.PiAd1 = PiAd1;
		}
			
		public void setPiAd2(string PiAd2)
		{
			this.PiAd2 = PiAd2;
		}
			
		public void setPiAd3(string PiAd3)
		{
			this.PiAd3 = PiAd3;
		}
			
		public void setPiAd4(string PiAd4)
		{
			this.PiAd4 = PiAd4;
		}
			
		public void setPiEfim(string PiEfim)
		{
			this.PiEfim = PiEfim;
		}
			
		public void setPiSfim(string PiSfim)
		{
			this.PiSfim = PiSfim;
		}
			
		public void setPiNfim(long PiNfim)
		{
			this.PiNfim = PiNfim;
		}
			
		public void setPiInt(int PiInt)
		{
			this.PiInt = PiInt;
		}
			
		public void setPiVUni(decimal PiVUni)
		{
			this.PiVUni = PiVUni;
		}
			
		public void setPiVPre(decimal PiVPre)
		{
			this.PiVPre = PiVPre;
		}
			
		public void setPiLFim(int PiLFim)
		{
			this.PiLFim = PiLFim;
		}
			
		public void setPiUniCod(string PiUniCod)
		{
			this.PiUniCod = PiUniCod;
		}
			
		public void setPiGe1(string PiGe1)
		{
			this.PiGe1 = PiGe1;
		}
			
		public void setPiGe2(string PiGe2)
		{
			this.PiGe2 = PiGe2;
		}
			
		public void setPiGe3(string PiGe3)
		{
			this.PiGe3 = PiGe3;
		}
			
		public void setPiGe4(string PiGe4)
		{
			this.PiGe4 = PiGe4;
		}
			
		public void setPiGe5(string PiGe5)
		{
			this.PiGe5 = PiGe5;
		}
			
		public void setPiGp(string PiGp)
		{
			this.PiGp = PiGp;
		}
			
		public void setPiCodg(string PiCodg)
		{
			this.PiCodg = PiCodg;
		}
			
		public void setPiDesg(string PiDesg)
		{
			this.PiDesg = PiDesg;
		}
			
		public void setPiReCon(string PiReCon)
		{
			this.PiReCon = PiReCon;
		}
			
		public void setPiInCod(string PiInCod)
		{
			this.PiInCod = PiInCod;
		}
			
		public void setPiGpt(int PiGpt)
		{
			this.PiGpt = PiGpt;
		}
			
		/// <summary>
		/// The last field in both SQL column lists; a new column needs a field, a line in load and
		/// matching entries in write and update.
		/// </summary>
		public void setPiUnid(decimal PiUnid)
		{
			this.PiUnid = PiUnid;
		}
			

		/// <summary>
		/// Each getter below returns the field as last set by a setter or by load; before either,
		/// it returns the field's default.
		/// </summary>
		public DateTime getPiFech()
		{
			return PiFech;
		}
		
		/// <summary>
		/// Returns the second half of the key that getWhereCondition uses.
		/// </summary>
		public int getPiConLin()
		{
			return PiConLin;
		}
		
		public string getInmCod()
		{
			return InmCod;
		}
		
		public string getPiProm()
		{
			return PiProm;
		}
		
		public string getPiPre()
		{
			return PiPre;
		}
		
		public string getPiPar()
		{
			return PiPar;
		}
		
		public string getPiSub()
		{
			return PiSub;
		}
		
		public string getPiObra()
		{
			return PiObra;
		}
		
		public string getPiPres()
		{
			return PiPres;
		}
		
		public string getPiCap()
		{
			return PiCap;
		}
		
		public string getPiDes()
		{
			return PiDes;
		}
		
		public int getPiCon()
		{
			return PiCon;
		}
		
		public string getPiZonCod()
		{
			return PiZonCod;
		}
		
		public string getPiComen()
		{
			return PiComen;
		}
		
		public decimal getPiHoras()
		{
			return PiHoras;
		}
		
		public string getPiCenCos()
		{
			return PiCenCos;
		}
		
		public decimal getPiHorPrec()
		{
			return PiHorPrec;
		}
		
		public string getPiTariCod()
		{
			return PiTariCod;
		}
		
		public string getPiTariTi()
		{
			return PiTariTi;
		}
		
		public string getPiDesTar()
		{
			return PiDesTar;
		}
		
		public string getPiCenDes()
		{
			return PiCenDes;
		}
		
		public string getPiAd1()
		{
			return PiAd1;
		}
		
		public string getPiAd2()
		{
			return PiAd2;
		}
		
		public string getPiAd3()
		{
			return PiAd3;
		}
		
		public string getPiAd4()
		{
			return PiAd4;
		}
		
		public string getPiEfim()
		{
			return PiEfim;
		}
		
		public string getPiSfim()
		{
			return PiSfim;
		}
		
		public long getPiNfim()
		{
			return PiNfim;
		}
		
		public int getPiInt()
		{
			return PiInt;
		}
		
		public decimal getPiVUni()
		{
			return PiVUni;
		}
		
		public decimal getPiVPre()
		{
			return PiVPre;
		}
		
		public int getPiLFim()
		{
			return PiLFim;
		}
		
		public string getPiUniCod()
		{
			return PiUniCod;
		}
		
		public string getPiGe1()
		{
			return PiGe1;
		}
		
		public string getPiGe2()
		{
			return PiGe2;
		}
		
		public string getPiGe3()
		{
			return PiGe3;
		}
		
		public string getPiGe4()
		{
			return PiGe4;
		}
		
		public string getPiGe5()
		{
			return PiGe5;
		}
		
		public string getPiGp()
		{
			return PiGp;
		}
		
		public string getPiCodg()
		{
			return PiCodg;
		}
		
		public string getPiDesg()
		{
			return PiDesg;
		}
		
		public string getPiReCon()
		{
			return PiReCon;
		}
		
		public string getPiInCod()
		{
			return PiInCod;
		}
		
		public int getPiGpt()
		{
			return PiGpt;
		}
		
		/// <summary>
		/// Returns the value loaded from PIUNID, or the last value passed to setPiUnid.
		/// </summary>
		public decimal getPiUnid()
		{
			return PiUnid;
		}
		
	}
}
