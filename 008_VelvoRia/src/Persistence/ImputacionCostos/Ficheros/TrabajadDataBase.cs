/*
 * Maps one row of the TRABAJAD table onto private fields and reads and writes that row with SQL
 * text built by string concatenation and run through the GenericDataBaseElement helpers. Callers
 * fill the fields through the setters, then call a lookup, insert, update, delete or lock method.
 * The key-based methods (read, exists, update, delete, Lock) all share getWhereCondition, so
 * TRAORDEN must be set before any of them is called. Other lookups key on TRAORDENM, TRADNI,
 * TRACOD, TRANROSS or the joined name, and a few helpers run their own queries to count rows or
 * compute the next TRAORDEN.
 */
using System;
using System.Data;

using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.ImputacionCostos.Ficheros
{
public class TrabajadDataBase : GenericDataBaseElement
{
	/// <summary>
	/// Each field holds the TRABAJAD column of the same name; TRAORDEN is the only column used by
	/// getWhereCondition, so it acts as the row key for read, exists, update, delete and Lock.
	/// </summary>
	int TRAORDEN;
	long TRACOD;
	string TRAPUES;
	string TRANOM;
	string TRAAP1;
	string TRAAP2;
	string TRADOM;
	long TRACP;
	string TRATEL;
	DateTime TRANAC;
	string TRADNI;
	string TRANROSS;
	string TRAMAIL;
	string TRASIT;
	string PTRACOD;
	string PTRACAT;
	decimal TRADIIMP;
	decimal TRAMDIMP;
	decimal TRAOGIMP;
	decimal TRAKIIMP;
	int TRAULTL1;
	int TRAULTL2;
	decimal TRADIETAEX;
	int TRAHIJOS;
	int TRASITFA;
	int TRAFOR;
	string TRAMON;
	string TRAORDENM;

	public TrabajadDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) {}

	// select con filtro en la clave primaria
	public bool read()
	{
		// The row is chosen by TRAORDEN alone; whatever the base read(sql) returns is passed back
		// unchanged.
		String sql = "select * from TRABAJAD where " + getWhereCondition();

		return read(sql);
	}

    public bool readByNewCode()
    {
        // Looks the row up by the TRAORDENM field instead of the key, so setTRAORDENM must be
        // called first.
        String sql = "select * from TRABAJAD where TRAORDENM = '" + Converter.fixString(TRAORDENM) + "'";

        return read(sql);
    }

	// exists in the db
	public bool exists()
	{
		// Same key condition as read(), but handed to the base exists(sql) helper rather than
		// read.
		String sql = "select * from TRABAJAD where " + getWhereCondition();

		return exists(sql);
	}

	// cuenta 
	public int count(string filter)
	{
		// The alias "total" must match the column name that readInt is asked for on the return
		// line.
		String sql = "select count(*) as total from TRABAJAD ";
		// An empty filter leaves the query unfiltered, so the result is the count of all rows. A
		// null filter throws on .Length before any SQL is built.
		if(filter.Length>0) 
			// Comparacion de nombres sin acentos
			sql = sql + " where " +
                 " translate(upper(TRABAJAD.TraOrdenM),'ÁÉÍÓÚÜÑ','AEIOUUN') "+
                 " like "+
				 "translate(upper('%" + Converter.fixString(filter) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " +

                 " translate(upper(TRABAJAD.TraNom),'ÁÉÍÓÚÜÑ','AEIOUUN') "+
                 " like "+
				 "translate(upper('%" + Converter.fixString(filter) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " +

					" translate(upper(TRABAJAD.TraDNI),'ÁÉÍÓÚÜÑ','AEIOUUN') " +
					" like " +
					 "translate(upper('%" + Converter.fixString(filter) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " +

					" translate(upper(TRABAJAD.TraAp1),'ÁÉÍÓÚÜÑ','AEIOUUN') " +
					" like " +
					 "translate(upper('%" + Converter.fixString(filter) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " +

					" translate(upper(TRABAJAD.TraAp2),'ÁÉÍÓÚÜÑ','AEIOUUN') " +
					" like " +
					 "translate(upper('%" + Converter.fixString(filter) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') ";

		// Matching is case- and accent-insensitive substring search over TRAORDENM, TRANOM,
		// TRADNI, TRAAP1 and TRAAP2, joined by OR. For example, filter "jose" becomes the pattern
		// '%JOSE%' after upper and translate, and a TRANOM of 'José' becomes 'JOSE', so the row is
		// counted.
		return readInt(sql, "total");
	}

	// read del id extraño
    public bool readByDNI()
	{
		// Exact match on TRADNI taken from the field, so setTRADNI must be called first.
		String sql = "select * from TRABAJAD where TRADNI = '" + Converter.fixString(TRADNI) + "'";

		return read(sql);
	}

    public bool readByCodigo()
    {
        // TRACOD is a long and is appended as a bare number, with no quotes.
        String sql = "select * from TRABAJAD where TRACOD =" + TRACOD ;

        return read(sql);
    }

    // tabla de trabajadores de alta con la orden solicitada
    public bool readByEstadoAlta()
    {
        // Joins TRABAJA1 on TRAORDEN and keeps rows whose TRAFEAL is not after the current
        // database date. It also requires TRAFEBA to be empty, equal to '01/01/0001', or not
        // before that date, so the '01/01/0001' value is treated the same as no TRAFEBA at all.
        // Only the current TRAORDEN is kept, and rows come out ordered by TRAORDEN and then
        // TRABAJA1.TRAEMP.
        String sql = "SELECT TRABAJAD.* FROM TRABAJAD INNER JOIN TRABAJA1 ON (TRABAJAD.TRAORDEN = TRABAJA1.TRAORDEN) WHERE TRAFEAL <= (select sysdate from dual) AND " +
                " (TRAFEBA IS NULL OR TRAFEBA = '01/01/0001' OR TRAFEBA >= (select sysdate from dual)) " +
                " AND TRABAJAD.TraOrden = " + NumberUtil.toString(TRAORDEN) + " " +
                " ORDER BY TRABAJAD.TRAORDEN, TRABAJA1.TRAEMP";

        return read(sql);
    }

	/// <summary>
	/// Only one criterion is used, picked in priority order: sDni if non-empty, else sNroSS, else
	/// sNombre. The others are ignored even when they are supplied.
	/// </summary>
	public bool readByFilter(string sDni, string sNroSS, string sNombre)
	{

		String sql = "select * from TRABAJAD where ";
		// A null argument throws on .Length for the first parameter tested that is null.
		if(sDni.Length>0) 
			sql = sql + "TRADNI = '" + Converter.fixString(sDni) + "'";
		else if(sNroSS.Length>0)
			sql = sql + "TRANROSS = '" + Converter.fixString(sNroSS) + "'";
		else if(sNombre.Length>0)
			sql = sql + "CONCAT_WS(' ', TRANOM, TRAAP1, TRAAP2) ='" + Converter.fixString(sNombre) + "'";

		// The name branch compares against TRANOM, TRAAP1 and TRAAP2 joined by single spaces, and
		// the match must be exact. For example, 'ANA', 'RUIZ' and 'SOTO' only match sNombre "ANA
		// RUIZ SOTO".
		return read(sql);
	}
      
	// carga un registro oracle en la estructura
	internal override void load(NotNullDataReader reader)
	{
		// Each column is read by name, so a renamed or missing column in the selected row fails
		// here. The readByEstadoAlta query selects TRABAJAD.* so that every name below is present.
		TRAORDEN = reader.GetInt32("TRAORDEN");
		TRACOD = reader.GetInt64("TRACOD");
		TRAPUES = reader.GetString("TRAPUES");
		TRANOM = reader.GetString("TRANOM");
		TRAAP1 = reader.GetString("TRAAP1");
		TRAAP2 = reader.GetString("TRAAP2");
		TRADOM = reader.GetString("TRADOM");
		TRACP = reader.GetInt64("TRACP");
		TRATEL = reader.GetString("TRATEL");
		TRANAC = reader.GetDateTime("TRANAC");
		TRADNI = reader.GetString("TRADNI");
		TRANROSS = reader.GetString("TRANROSS");
		TRAMAIL = reader.GetString("TRAMAIL");
		TRASIT = reader.GetString("TRASIT");
		PTRACOD = reader.GetString("PTRACOD");
		PTRACAT = reader.GetString("PTRACAT");
		TRADIIMP = reader.GetDecimal("TRADIIMP");
		TRAMDIMP = reader.GetDecimal("TRAMDIMP");
		TRAOGIMP = reader.GetDecimal("TRAOGIMP");
		TRAKIIMP = reader.GetDecimal("TRAKIIMP");
		TRAULTL1 = reader.GetInt32("TRAULTL1");
		TRAULTL2 = reader.GetInt32("TRAULTL2");
		TRADIETAEX = reader.GetDecimal("TRADIETAEX");
		TRAHIJOS = reader.GetInt32("TRAHIJOS");
		TRASITFA = reader.GetInt32("TRASITFA");
		TRAFOR = reader.GetInt32("TRAFOR");
		TRAMON = reader.GetString("TRAMON");
        TRAORDENM = reader.GetString("TRAORDENM");
	}

	// insert en oracle
	public override void write()
	{
		// The column list and the values list must stay in the same order. String fields are
		// quoted after Converter.fixString, numbers go through NumberUtil.toString, and TRANAC is
		// inserted without quotes as produced by DateUtil.getCompleteDateRepresentation.
		String sql = "insert into TRABAJAD(TRAORDEN," + 
			"TRACOD," + 
			"TRAPUES," + 
			"TRANOM," + 
			"TRAAP1," + 
			"TRAAP2," + 
			"TRADOM," + 
			"TRACP," + 
			"TRATEL," + 
			"TRANAC," + 
			"TRADNI," + 
			"TRANROSS," + 
			"TRAMAIL," + 
			"TRASIT," + 
			"PTRACOD," + 
			"PTRACAT," + 
			"TRADIIMP," + 
			"TRAMDIMP," + 
			"TRAOGIMP," + 
			"TRAKIIMP," + 
			"TRAULTL1," + 
			"TRAULTL2," + 
			"TRADIETAEX," + 
			"TRAHIJOS," + 
			"TRASITFA," + 
			"TRAFOR," + 
			"TRAMON, TRAORDENM )\n " + 
			"values (" + 
			NumberUtil.toString(TRAORDEN) + "," +
			NumberUtil.toString(TRACOD) + "," +
			"'" + Converter.fixString(TRAPUES) + "'," +
			"'" + Converter.fixString(TRANOM) + "'," +
			"'" + Converter.fixString(TRAAP1) + "'," +
			"'" + Converter.fixString(TRAAP2) + "'," +
			"'" + Converter.fixString(TRADOM) + "'," +
			NumberUtil.toString(TRACP) + "," +
			"'" + Converter.fixString(TRATEL) + "'," +
			DateUtil.getCompleteDateRepresentation(TRANAC) + "," +
			"'" + Converter.fixString(TRADNI) + "'," +
			"'" + Converter.fixString(TRANROSS) + "'," +
			"'" + Converter.fixString(TRAMAIL) + "'," +
			"'" + Converter.fixString(TRASIT) + "'," +
			"'" + Converter.fixString(PTRACOD) + "'," +
			"'" + Converter.fixString(PTRACAT) + "'," +
			NumberUtil.toString(TRADIIMP) + "," +
			NumberUtil.toString(TRAMDIMP) + "," +
			NumberUtil.toString(TRAOGIMP) + "," +
			NumberUtil.toString(TRAKIIMP) + "," +
			NumberUtil.toString(TRAULTL1) + "," +
			NumberUtil.toString(TRAULTL2) + "," +
			NumberUtil.toString(TRADIETAEX) + "," +
			NumberUtil.toString(TRAHIJOS) + "," +
			NumberUtil.toString(TRASITFA) + "," +
			NumberUtil.toString(TRAFOR) + "," +
            "'" + Converter.fixString(TRAMON) + "','" + Converter.fixString(TRAORDENM)+ "')";
		// TRAORDEN is inserted as given; nothing here assigns it, so a caller can take it from
		// getNextTraOrden before calling write.
		write(sql);
	}

	// update en oracle
	public override void update()
	{
		// Every column, including TRAORDEN itself, is rewritten from the fields. The WHERE clause
		// uses the same TRAORDEN field, so this can change any column except the key; setting a
		// new TRAORDEN targets that new value instead of renumbering the row.
		String sql = "update TRABAJAD set TRAORDEN = " + NumberUtil.toString(TRAORDEN) + ", " + 
			"TRACOD = " + NumberUtil.toString(TRACOD) + ", " + 
			"TRAPUES = '" + Converter.fixString(TRAPUES)+ "', " + 
			"TRANOM = '" + Converter.fixString(TRANOM)+ "', " + 
			"TRAAP1 = '" + Converter.fixString(TRAAP1)+ "', " + 
			"TRAAP2 = '" + Converter.fixString(TRAAP2)+ "', " + 
			"TRADOM = '" + Converter.fixString(TRADOM)+ "', " + 
			"TRACP = " + NumberUtil.toString(TRACP) + ", " + 
			"TRATEL = '" + Converter.fixString(TRATEL)+ "', " + 
			"TRANAC = " + DateUtil.getCompleteDateRepresentation(TRANAC) + ", " + 
			"TRADNI = '" + Converter.fixString(TRADNI)+ "', " + 
			"TRANROSS = '" + Converter.fixString(TRANROSS)+ "', " + 
			"TRAMAIL = '" + Converter.fixString(TRAMAIL)+ "', " + 
			"TRASIT = '" + Converter.fixString(TRASIT)+ "', " + 
			"PTRACOD = '" + Converter.fixString(PTRACOD)+ "', " + 
			"PTRACAT = '" + Converter.fixString(PTRACAT)+ "', " + 
			"TRADIIMP = " + NumberUtil.toString(TRADIIMP) + ", " + 
			"TRAMDIMP = " + NumberUtil.toString(TRAMDIMP) + ", " + 
			"TRAOGIMP = " + NumberUtil.toString(TRAOGIMP) + ", " + 
			"TRAKIIMP = " + NumberUtil.toString(TRAKIIMP) + ", " + 
			"TRAULTL1 = " + NumberUtil.toString(TRAULTL1) + ", " + 
			"TRAULTL2 = " + NumberUtil.toString(TRAULTL2) + ", " + 
			"TRADIETAEX = " + NumberUtil.toString(TRADIETAEX) + ", " + 
			"TRAHIJOS = " + NumberUtil.toString(TRAHIJOS) + ", " + 
			"TRASITFA = " + NumberUtil.toString(TRASITFA) + ", " + 
			"TRAFOR = " + NumberUtil.toString(TRAFOR) + ", " + 
			"TRAMON = '" + Converter.fixString(TRAMON)+ "', " +
                        "TRAORDENM = '" + Converter.fixString(TRAORDENM) + "' " +
			"where " + getWhereCondition();

		update(sql);
	}

	// delete en oracle
	public override void delete()
	{
		// Removes at most the rows with the current TRAORDEN.
		String sql = "delete from TRABAJAD where " + getWhereCondition();

		delete(sql);
	}
  
	// lock en oracle
	public bool Lock()
	{
		// With Oracle's "for update nowait", the selected row is locked for the current
		// transaction, and the statement fails at once instead of waiting when another session
		// already holds the lock. How that failure surfaces depends on the base read(sql).
		String sql = "select * from TRABAJAD where " + getWhereCondition() + " for update nowait";

		return read(sql);
	}

	// condición para select, insert, update y delete
	public string getWhereCondition()
	{
		// For example, TRAORDEN 42 yields "TRAORDEN = 42"; no other field takes part in
		// identifying the row.
		String sql = "TRAORDEN = " + NumberUtil.toString(TRAORDEN);
  
		return sql;
	}

	/// <summary>
	/// The setters only assign fields and touch no database; changes reach the table only through
	/// write or update.
	/// </summary>
	public void setTRAORDEN(int TRAORDEN)
	{
		this.TRAORDEN = TRAORDEN;
	}

	public void setTRACOD(long TRACOD)
	{
		this.TRACOD = TRACOD;
	}
  
	public void setTRAPUES(string TRAPUES)
	{
		this.TRAPUES = TRAPUES;
	}
  
	public void setTRANOM(string TRANOM)
	{
		this.TRANOM = TRANOM;
	}
  
	public void setTRAAP1(string TRAAP1)
	{
		this.TRAAP1 = TRAAP1;
	}
  
	public void setTRAAP2(string TRAAP2)
	{
		this.TRAAP2 = TRAAP2;
	}
  
	public void setTRADOM(string TRADOM)
	{
		this.TRADOM = TRADOM;
	}
  
	public void setTRACP(long TRACP)
	{
		this.TRACP = TRACP;
	}
  
	public void setTRATEL(string TRATEL)
	{
		this.TRATEL = TRATEL;
	}
  
	public void setTRANAC(DateTime TRANAC)
	{
		this.TRANAC = TRANAC;
	}
  
	public void setTRADNI(string TRADNI)
	{
		this.TRADNI = TRADNI;
	}
  
	public void setTRANROSS(string TRANROSS)
	{
		this.TRANROSS = TRANROSS;
	}
  
	public void setTRAMAIL(string TRAMAIL)
	{
		this.TRAMAIL = TRAMAIL;
	}
  
	public void setTRASIT(string TRASIT)
	{
		this.TRASIT = TRASIT;
	}
  
	public void setPTRACOD(string PTRACOD)
	{
		this.PTRACOD = PTRACOD;
	}
  
	public void setPTRACAT(string PTRACAT)
	{
		this.PTRACAT = PTRACAT;
	}
  
	public void setTRADIIMP(decimal TRADIIMP)
	{
		this.TRADIIMP = TRADIIMP;
	}
  
	public void setTRAMDIMP(decimal TRAMDIMP)
	{
		this.TRAMDIMP = TRAMDIMP;
	}
  
	public void setTRAOGIMP(decimal TRAOGIMP)
	{
		this.TRAOGIMP = TRAOGIMP;
	}
  
	public void setTRAKIIMP(decimal TRAKIIMP)
	{
		this.TRAKIIMP = TRAKIIMP;
	}
  
	public void setTRAULTL1(int TRAULTL1)
	{
		this.TRAULTL1 = TRAULTL1;
	}
  
	public void setTRAULTL2(int TRAULTL2)
	{
		this.TRAULTL2 = TRAULTL2;
	}
  
	public void setTRADIETAEX(decimal TRADIETAEX)
	{
		this.TRADIETAEX = TRADIETAEX;
	}
  
	public void setTRAHIJOS(int TRAHIJOS)
	{
		this.TRAHIJOS = TRAHIJOS;
	}
  
	public void setTRASITFA(int TRASITFA)
	{
		this.TRASITFA = TRASITFA;
	}
  
	public void setTRAFOR(int TRAFOR)
	{
		this.TRAFOR = TRAFOR;
	}
  
	public void setTRAMON(string TRAMON)
	{
		this.TRAMON = TRAMON;
	}

    public void setTRAORDENM(string TRAORDENM)
    {
        this.TRAORDENM = TRAORDENM;
    }

	/// <summary>
	/// The getters return whatever was last set or loaded, with no query.
	/// </summary>
	public int getTRAORDEN()
	{
		return TRAORDEN;
	}
  
	public long getTRACOD()
	{
		return TRACOD;
	}
  
	public string getTRAPUES()
	{
		return TRAPUES;
	}
  
	public string getTRANOM()
	{
		return TRANOM;
	}
  
	public string getTRAAP1()
	{
		return TRAAP1;
	}
  
	public string getTRAAP2()
	{
		return TRAAP2;
	}
  
	public string getTRADOM()
	{
		return TRADOM;
	}
  
	public long getTRACP()
	{
		return TRACP;
	}
  
	public string getTRATEL()
	{
		return TRATEL;
	}
  
	public DateTime getTRANAC()
	{
		return TRANAC;
	}
  
	public string getTRADNI()
	{
		return TRADNI;
	}
  
	public string getTRANROSS()
	{
		return TRANROSS;
	}
  
	public string getTRAMAIL()
	{
		return TRAMAIL;
	}
  
	public string getTRASIT()
	{
		return TRASIT;
	}
  
	public string getPTRACOD()
	{
		return PTRACOD;
	}
  
	public string getPTRACAT()
	{
		return PTRACAT;
	}
  
	public decimal getTRADIIMP()
	{
		return TRADIIMP;
	}
  
	public decimal getTRAMDIMP()
	{
		return TRAMDIMP;
	}
  
	public decimal getTRAOGIMP()
	{
		return TRAOGIMP;
	}
  
	public decimal getTRAKIIMP()
	{
		return TRAKIIMP;
	}
  
	public int getTRAULTL1()
	{
		return TRAULTL1;
	}
  
	public int getTRAULTL2()
	{
		return TRAULTL2;
	}
  
	public decimal getTRADIETAEX()
	{
		return TRADIETAEX;
	}
  
	public int getTRAHIJOS()
	{
		return TRAHIJOS;
	}
  
	public int getTRASITFA()
	{
		return TRASITFA;
	}
  
	public int getTRAFOR()
	{
		return TRAFOR;
	}
  
	public string getTRAMON()
	{
		return TRAMON;
	}

    public string getTRAORDENM()
    {
        return TRAORDENM;
    }


    /// <summary>
    /// Returns one more than the highest TRAORDEN in the table. For example, if the maximum is 41
    /// the result is 42.
    /// </summary>
    public int getNextTraOrden()
    {
        NotNullDataReader reader = null;

        // Stays at 1 when the query yields no row to read.
        int iMaxTraOrden = 1;
        try
        {
            // codigo nuevo
            string sql = "select max(TraOrden) as MaxTraOrden from trabajad";

            reader = dataBaseAccess.executeQuery(sql);
            if (reader.Read())
                iMaxTraOrden = reader.GetInt32("MaxTraOrden") + 1;

            return iMaxTraOrden;
        }
        catch (Exception exc)
        {
            // Any failure, including one from GetInt32, is rethrown as PersistenceException with
            // the method name and the original exception attached.
            throw new PersistenceException("Error in class " + GetType().Name + "<getNextTraOrden> : " + exc.Message, exc);
        }
        finally
        {
            // Runs on both success and failure, so the reader opened by executeQuery is closed
            // either way.
            if (reader != null) reader.Close();
        }
    }

    /// <summary>
    /// Reports whether another row already uses this TRADNI. Pass the record's own TRAORDEN as
    /// codigo so that, when editing, the record does not count against itself. For example, with
    /// codigo 7 and the dni present only on row 7, the count is 0 and the result is false.
    /// </summary>
    public bool ExisteDNI(String dni, int codigo)
    {
        NotNullDataReader reader = null;

        int iCantidad = 0;
        try
        {
            // codigo nuevo
            string sql = "select count(*) as Cant from trabajad where traorden!=" + codigo + " and tradni='" + Converter.fixString(dni) + "'";

            reader = dataBaseAccess.executeQuery(sql);
            if (reader.Read())
                iCantidad = reader.GetInt32("Cant");
        }
        catch (Exception exc)
        {
            throw new PersistenceException("Error in class " + GetType().Name + "<ExisteDNI> : " + exc.Message, exc);
        }
        finally
        {
            if (reader != null) reader.Close();
        }

        // Any count above zero, even several duplicates, gives true.
        if (iCantidad > 0) return true;
        return false;
    }


    /// <summary>
    /// Same pattern as ExisteDNI, checking TRANROSS instead of TRADNI.
    /// </summary>
    public bool ExisteNroSS(String nroSS, int codigo)
    {
        NotNullDataReader reader = null;

        int iCantidad = 0;
        try
        {
            // codigo nuevo
            string sql = "select count(*) as Cant from trabajad where traorden!=" + codigo + " and tranross='" + Converter.fixString(nroSS) + "'";

            reader = dataBaseAccess.executeQuery(sql);
            if (reader.Read())
                iCantidad = reader.GetInt32("Cant");
        }
        catch (Exception exc)
        {
            throw new PersistenceException("Error in class " + GetType().Name + "<ExisteNroSS> : " + exc.Message, exc);
        }
        finally
        {
            // Closes the reader on both paths before the count is tested.
            if (reader != null) reader.Close();
        }

        if (iCantidad > 0) return true;
        return false;
    }

    /// <summary>
    /// Same pattern again, for TRAORDENM. True means some row other than codigo already holds
    /// newCode.
    /// </summary>
    public bool existsNewCodeTrabajador(String newCode, int codigo)
    {
        NotNullDataReader reader = null;

        int iCantidad = 0;
        try
        {
            // codigo nuevo
            string sql = "select count(*) as Cant from trabajad where traorden!=" + codigo + " and traordenM ='" + Converter.fixString(newCode) + "'";

            reader = dataBaseAccess.executeQuery(sql);
            if (reader.Read())
                iCantidad = reader.GetInt32("Cant");
        }
        catch (Exception exc)
        {
            // Errors are wrapped with the method name, like the other helpers.
            throw new PersistenceException("Error in class " + GetType().Name + "<existsNewCodeTrabajador> : " + exc.Message, exc);
        }
        finally
        {
            if (reader != null) reader.Close();
        }

        if (iCantidad > 0) return true;
        return false;
    }

}
}
