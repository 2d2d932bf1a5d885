/*
 * Maps one row of the SUBCOFAL table onto eighteen private fields and moves it to and from the
 * database through SQL text built by concatenation. Callers set the seven key fields with setters,
 * then call read, exists, Lock, update or delete, all of which filter with getWhereCondition;
 * write inserts every field. read and Lock pass their query to the inherited read method, which
 * fills the fields through load. Setters and getters only store and return fields, with no checks.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;
namespace VelvoRia.Persistence.PresupuestosObra{
/**
	Clase de acceso a la Base de Datos de la tabla SUBCOFAL.
*/
public class SubcofalDatabase : GenericDataBaseElement
{
		/// <summary>
		/// PRRCOD through FSGTIP form the seven-column key used by getWhereCondition; the remaining
		/// fields are data columns touched only by load, write and update.
		/// </summary>
		private int PRRCOD;
		private String FSGNRO;
		private DateTime FSGFEC;
		private String FSCAPCOD;
		private String FSPARDESCOD;
		private String FSTIPOSUBC;
		private String FSGTIP;
		private String OBRCOD;
		private long SUBCOCOD;
		private decimal FSGLUNI;
		private decimal FSGLDTO;
		private String FSGLIVAC;
		private DateTime FSGLFECCPARE;
		private decimal FSGLVPRE;
		private long FCGLAST;
		private int FCGLMOV;
		private decimal FSGLIVA;
		private decimal FSGLBASI;
	public SubcofalDatabase(DataBaseAccess dataBaseAccess):base(dataBaseAccess)
	{
	}

	//SELECT
	public bool read()
	{
		// Selects every column so load can fetch all eighteen by name; which row is found depends
		// entirely on the key fields set beforehand.
		String sql=	"select " +
			"*" +
			" from SUBCOFAL where " + getWhereCondition();
return read(sql);
	}

	//EXISTS
	public bool exists()
	{
		// Same query as read, but handed to the inherited exists method instead of read.
		String sql=	"select " +
			"*" +
			" from SUBCOFAL where " + getWhereCondition();
return exists(sql);
	}


	///<summary>
	///Llamado por el método read, asigna al objeto los campos de la tupla devuelta por el Reader.
	///@param reader Reader que contiene los datos de la tupla.
	///</summary>
	internal override void load(NotNullDataReader reader)
	{
// Columns are fetched by name, so this order need not match the table; each field uses the reader
// getter for its declared C# type, 32-bit for PRRCOD and FCGLMOV, 64-bit for SUBCOCOD and FCGLAST.
PRRCOD=reader.GetInt32("PRRCOD");//NOT NULL
FSGNRO=reader.GetString("FSGNRO");//NOT NULL
FSGFEC=reader.GetDateTime("FSGFEC");//NOT NULL
FSCAPCOD=reader.GetString("FSCAPCOD");//NOT NULL
FSPARDESCOD=reader.GetString("FSPARDESCOD");//NOT NULL
FSTIPOSUBC=reader.GetString("FSTIPOSUBC");//NOT NULL
FSGTIP=reader.GetString("FSGTIP");//NOT NULL
OBRCOD=reader.GetString("OBRCOD");//NOT NULL
SUBCOCOD=reader.GetInt64("SUBCOCOD");//NOT NULL
FSGLUNI=reader.GetDecimal("FSGLUNI");//NOT NULL
FSGLDTO=reader.GetDecimal("FSGLDTO");//NOT NULL
FSGLIVAC=reader.GetString("FSGLIVAC");//NOT NULL
FSGLFECCPARE=reader.GetDateTime("FSGLFECCPARE");//NOT NULL
FSGLVPRE=reader.GetDecimal("FSGLVPRE");//NOT NULL
FCGLAST=reader.GetInt64("FCGLAST");//NOT NULL
FCGLMOV=reader.GetInt32("FCGLMOV");//NOT NULL
FSGLIVA=reader.GetDecimal("FSGLIVA");//NOT NULL
FSGLBASI=reader.GetDecimal("FSGLBASI");//NOT NULL
	}

	//INSERT
	public override void write()
	{
		// Column list and value list must stay in the same order; text values are wrapped in
		// single quotes after Converter.fixString, while numbers and dates go in unquoted, exactly
		// as NumberUtil.toString and DateUtil.getCompleteDateRepresentation return them.
		String sql=	"insert into SUBCOFAL(" +
			"PRRCOD," +
			"FSGNRO," +
			"FSGFEC," +
			"FSCAPCOD," +
			"FSPARDESCOD," +
			"FSTIPOSUBC," +
			"FSGTIP," +
			"OBRCOD," +
			"SUBCOCOD," +
			"FSGLUNI," +
			"FSGLDTO," +
			"FSGLIVAC," +
			"FSGLFECCPARE," +
			"FSGLVPRE," +
			"FCGLAST," +
			"FCGLMOV," +
			"FSGLIVA," +
			"FSGLBASI)" +
			" values (" +
			"" + NumberUtil.toString(PRRCOD) + "," +
			"'" + Converter.fixString(FSGNRO) + "'," +
			"" + DateUtil.getCompleteDateRepresentation(FSGFEC) + "," +
			"'" + Converter.fixString(FSCAPCOD) + "'," +
			"'" + Converter.fixString(FSPARDESCOD) + "'," +
			"'" + Converter.fixString(FSTIPOSUBC) + "'," +
			"'" + Converter.fixString(FSGTIP) + "'," +
			"'" + Converter.fixString(OBRCOD) + "'," +
			"" + NumberUtil.toString(SUBCOCOD) + "," +
			"" + NumberUtil.toString(FSGLUNI) + "," +
			"" + NumberUtil.toString(FSGLDTO) + "," +
			"'" + Converter.fixString(FSGLIVAC) + "'," +
			"" + DateUtil.getCompleteDateRepresentation(FSGLFECCPARE) + "," +
			"" + NumberUtil.toString(FSGLVPRE) + "," +
			"" + NumberUtil.toString(FCGLAST) + "," +
			"" + NumberUtil.toString(FCGLMOV) + "," +
			"" + NumberUtil.toString(FSGLIVA) + "," +
			"" + NumberUtil.toString(FSGLBASI) + ")";
		write(sql);
	}

	//UPDATE
	public override void update()
	{
		// Rewrites all eighteen columns, key columns included, but the where clause is built from
		// the same current field values, so the row matched is the one whose key equals the values
		// now set; changing a key field before update matches by the new key, not the old one.
		String sql=	"update SUBCOFAL set " +
			"PRRCOD = " + NumberUtil.toString(PRRCOD) + ", " +
			"FSGNRO = '" + Converter.fixString(FSGNRO) + "', " +
			"FSGFEC = " + DateUtil.getCompleteDateRepresentation(FSGFEC) + ", " +
			"FSCAPCOD = '" + Converter.fixString(FSCAPCOD) + "', " +
			"FSPARDESCOD = '" + Converter.fixString(FSPARDESCOD) + "', " +
			"FSTIPOSUBC = '" + Converter.fixString(FSTIPOSUBC) + "', " +
			"FSGTIP = '" + Converter.fixString(FSGTIP) + "', " +
			"OBRCOD = '" + Converter.fixString(OBRCOD) + "', " +
			"SUBCOCOD = " + NumberUtil.toString(SUBCOCOD) + ", " +
			"FSGLUNI = " + NumberUtil.toString(FSGLUNI) + ", " +
			"FSGLDTO = " + NumberUtil.toString(FSGLDTO) + ", " +
			"FSGLIVAC = '" + Converter.fixString(FSGLIVAC) + "', " +
			"FSGLFECCPARE = " + DateUtil.getCompleteDateRepresentation(FSGLFECCPARE) + ", " +
			"FSGLVPRE = " + NumberUtil.toString(FSGLVPRE) + ", " +
			"FCGLAST = " + NumberUtil.toString(FCGLAST) + ", " +
			"FCGLMOV = " + NumberUtil.toString(FCGLMOV) + ", " +
			"FSGLIVA = " + NumberUtil.toString(FSGLIVA) + ", " +
			"FSGLBASI = " + NumberUtil.toString(FSGLBASI) +
			" where " + this.getWhereCondition();
		update(sql);
	}

	//DELETE
	public override void delete()
	{
		// Deletes only rows matching all seven key columns; if the key fields were never set, the
		// filter uses their default values.
		String sql=	"delete from SUBCOFAL where " + getWhereCondition();
		delete(sql);
	}

	//LOCK
	public bool Lock()
	{
		// The for update nowait suffix asks the database to lock the matching row for the current
		// transaction and to fail at once rather than wait if another session already holds it;
		// the fields are also refreshed through read.
		String sql=	"select " +
			"* from SUBCOFAL" +
			" where " + getWhereCondition() + " for update nowait";
return read(sql);
	}

	//WHERE
	public String getWhereCondition()
	{
		// Joins the seven key columns with and, shaped as PRRCOD = number and FSGNRO = 'text' and
		// FSGFEC = date and so on; OBRCOD, SUBCOCOD and the FSGL and FCGL columns are not part of
		// it.
		String where=	"PRRCOD = " + NumberUtil.toString(PRRCOD) + " and " +
			"FSGNRO = '" + Converter.fixString(FSGNRO) + "' and " +
			"FSGFEC = " + DateUtil.getCompleteDateRepresentation(FSGFEC) + " and " +
			"FSCAPCOD = '" + Converter.fixString(FSCAPCOD) + "' and " +
			"FSPARDESCOD = '" + Converter.fixString(FSPARDESCOD) + "' and " +
			"FSTIPOSUBC = '" + Converter.fixString(FSTIPOSUBC) + "' and " +
			"FSGTIP = '" + Converter.fixString(FSGTIP) + "'";
		return where;
	}

	//SET
	public void setPRRCOD(int PRRCOD)
	{
		// Setters only assign; nothing reaches the database until write, update or delete runs,
		// and setting a key field changes which row later calls address.
		this.PRRCOD=PRRCOD;
	}

	//SET
	public void setFSGNRO(String FSGNRO)
	{
		this.FSGNRO=FSGNRO;
	}

	//SET
	public void setFSGFEC(DateTime FSGFEC)
	{
		this.FSGFEC=FSGFEC;
	}

	//SET
	public void setFSCAPCOD(String FSCAPCOD)
	{
		this.FSCAPCOD=FSCAPCOD;
	}

	//SET
	public void setFSPARDESCOD(String FSPARDESCOD)
	{
		this.FSPARDESCOD=FSPARDESCOD;
	}

	//SET
	public void setFSTIPOSUBC(String FSTIPOSUBC)
	{
		this.FSTIPOSUBC=FSTIPOSUBC;
	}

	//SET
	public void setFSGTIP(String FSGTIP)
	{
		this.FSGTIP=FSGTIP;
	}

	//SET
	public void setOBRCOD(String OBRCOD)
	{
		this.OBRCOD=OBRCOD;
	}

	//SET
	public void setSUBCOCOD(long SUBCOCOD)
	{
		this.SUBCOCOD=SUBCOCOD;
	}

	//SET
	public void setFSGLUNI(decimal FSGLUNI)
	{
		this.FSGLUNI=FSGLUNI;
	}

	//SET
	public void setFSGLDTO(decimal FSGLDTO)
	{
		this.FSGLDTO=FSGLDTO;
	}

	//SET
	public void setFSGLIVAC(String FSGLIVAC)
	{
		this.FSGLIVAC=FSGLIVAC;
	}

	//SET
	public void setFSGLFECCPARE(DateTime FSGLFECCPARE)
	{
		this.FSGLFECCPARE=FSGLFECCPARE;
	}

	//SET
	public void setFSGLVPRE(decimal FSGLVPRE)
	{
		this.FSGLVPRE=FSGLVPRE;
	}

	//SET
	public void setFCGLAST(long FCGLAST)
	{
		this.FCGLAST=FCGLAST;
	}

	//SET
	public void setFCGLMOV(int FCGLMOV)
	{
		this.FCGLMOV=FCGLMOV;
	}

	//SET
	public void setFSGLIVA(decimal FSGLIVA)
	{
		this.FSGLIVA=FSGLIVA;
	}

	//SET
	public void setFSGLBASI(decimal FSGLBASI)
	{
		this.FSGLBASI=FSGLBASI;
	}

	//GET
	public int getPRRCOD()
	{
		// Getters return the last value set or loaded; before either, strings are null, numbers
		// zero and dates DateTime.MinValue.
		return PRRCOD;
	}

	//GET
	public String getFSGNRO()
	{
		return FSGNRO;
	}

	//GET
	public DateTime getFSGFEC()
	{
		return FSGFEC;
	}

	//GET
	public String getFSCAPCOD()
	{
		return FSCAPCOD;
	}

	//GET
	public String getFSPARDESCOD()
	{
		return FSPARDESCOD;
	}

	//GET
	public String getFSTIPOSUBC()
	{
		return FSTIPOSUBC;
	}

	//GET
	public String getFSGTIP()
	{
		return FSGTIP;
	}

	//GET
	public String getOBRCOD()
	{
		return OBRCOD;
	}

	//GET
	public long getSUBCOCOD()
	{
		return SUBCOCOD;
	}

	//GET
	public decimal getFSGLUNI()
	{
		return FSGLUNI;
	}

	//GET
	public decimal getFSGLDTO()
	{
		return FSGLDTO;
	}

	//GET
	public String getFSGLIVAC()
	{
		return FSGLIVAC;
	}

	//GET
	public DateTime getFSGLFECCPARE()
	{
		return FSGLFECCPARE;
	}

	//GET
	public decimal getFSGLVPRE()
	{
		return FSGLVPRE;
	}

	//GET
	public long getFCGLAST()
	{
		return FCGLAST;
	}

	//GET
	public int getFCGLMOV()
	{
		return FCGLMOV;
	}

	//GET
	public decimal getFSGLIVA()
	{
		return FSGLIVA;
	}

	//GET
	public decimal getFSGLBASI()
	{
		return FSGLBASI;
	}
}
}
