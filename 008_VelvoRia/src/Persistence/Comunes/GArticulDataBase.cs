/*
 * Holds one garticul row in private fields and turns it into SQL text to read, check, insert,
 * update and delete that row, passing each statement to the inherited method of the same name. The
 * row is identified by EMIBCOD plus ARTCOD. getWhereCondition builds the clause from these two
 * fields, and read, exists, update and delete all reuse it, so both key setters must be called
 * before any of them. load copies the current reader row into the fields, and
 * GArticulDataBaseContainer calls it once per row when filling a list. write and update take every
 * field as it stands, so the setters or a prior read must fill them first.
 */
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using System;
using System.Linq;
using System.Text;
using NumberUtil = VelvoRia.Utils.NumberUtil;


namespace VelvoRia.Persistence.Comunes
{
    /// <summary>
    /// Each garticul column has a private field of the same name, a setter and a getter, and the
    /// field appears in load, write and update under that column name, so a new column has to be
    /// added in all of these places.
    /// </summary>
    public class GArticulDataBase : GenericDataBaseElement
    {

	// Campos persistentes.
	private string EMIBCOD;
	/// <summary>
	/// Together with EMIBCOD, this is the key that getWhereCondition puts in the WHERE clause.
	/// Changing it after a read makes update and delete target the row with the new key, not the
	/// row that was loaded.
	/// </summary>
	private string ARTCOD;
	private string ARTDES;
	private decimal ARTPVP;
	private decimal ARTUENV;
	private decimal ARTSTINI;
	private decimal ARTSTMIN;
	private decimal ARTCPTES;
	private decimal ARTMTEO;
	private decimal ARTMREA;
	/// <summary>
	/// ARTDSTINI and ARTNLDTO are the only int fields. They are read with GetInt32 and written
	/// unquoted through NumberUtil.toString, like the decimal fields.
	/// </summary>
	private int ARTDSTINI;
	private string ARTTIVC;
	private string ARTCOMSN;
	private string ARTTFAC;
	private string ARTCASILLE;
	private int ARTNLDTO;
	private string ARTCTAVTA;
	private string ARTCTACOM;
	private decimal ARTPBRUTO;
	private decimal ARTPNETO;
	private string ARTTARTI;
	private string FAMCOD;
	private string FAMSCOD;
	private string ARTEST;

	/// <summary>
	/// Only passes dataBaseAccess to the base; the strings start as null and the numbers as zero
	/// until load or the setters fill them.
	/// </summary>
	public GArticulDataBase(DataBaseAccess dataBaseAccess)
	    : base(dataBaseAccess)
        {
        }

        /// <summary>
        /// Recupera un registro de la tabla GARTICUL.
        /// </summary>
        /// <returns>Falso si el registro a recuperar no existe.</returns>
        public bool read()
        {
            // The condition uses the current EMIBCOD and ARTCOD values. Per the summary, the
            // inherited read(string) returns false when no row matches.
            string sql = "select * from garticul where " + getWhereCondition();
            return read(sql);
        }


        /// <summary>
        /// Comprueba si existe un registro a recuperar de la tabla GARTICUL.
        /// </summary>
        public bool exists()
        {
            // Builds the same statement as read, but the answer comes from the inherited
            // exists(string).
            string sql = "select * from garticul where " + getWhereCondition();
            return exists(sql);
        }

        /// <summary>
        /// Carga los campos recuperados de la tabla GARTICUL en la instancia.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
		// The reader must already sit on a row; GArticulDataBaseContainer.load calls Read before
		// each call to this method.
		EMIBCOD = reader.GetString("EMIBCOD");
		ARTCOD = reader.GetString("ARTCOD");
		ARTDES = reader.GetString("ARTDES");
		ARTPVP = reader.GetDecimal("ARTPVP");
		ARTUENV = reader.GetDecimal("ARTUENV");
		ARTSTINI = reader.GetDecimal("ARTSTINI");
		ARTSTMIN = reader.GetDecimal("ARTSTMIN");
		ARTCPTES = reader.GetDecimal("ARTCPTES");
		ARTMTEO = reader.GetDecimal("ARTMTEO");
		ARTMREA = reader.GetDecimal("ARTMREA");
		ARTDSTINI = reader.GetInt32("ARTDSTINI");
		ARTTIVC = reader.GetString("ARTTIVC");
		ARTCOMSN = reader.GetString("ARTCOMSN");
		ARTTFAC = reader.GetString("ARTTFAC");
		ARTCASILLE = reader.GetString("ARTCASILLE");
		ARTNLDTO = reader.GetInt32("ARTNLDTO");
		ARTCTAVTA = reader.GetString("ARTCTAVTA");
		ARTCTACOM = reader.GetString("ARTCTACOM");
		ARTPBRUTO = reader.GetDecimal("ARTPBRUTO");
		ARTPNETO = reader.GetDecimal("ARTPNETO");
		ARTTARTI = reader.GetString("ARTTARTI");
		FAMCOD = reader.GetString("FAMCOD");
		FAMSCOD = reader.GetString("FAMSCOD");
		ARTEST = reader.GetString("ARTEST");
        }

        /// <summary>
        /// Almacena un registro en la tabla GARTICUL.
        /// </summary>
        public override void write()
        {
		// The column list and the value list must keep the same order. String fields are passed
		// through Converter.fixString and wrapped in single quotes, while numeric fields are
		// formatted by NumberUtil.toString without quotes.
		string sql = "insert into garticul(" 
		+ "EMIBCOD,ARTCOD,ARTDES,ARTPVP,ARTUENV,ARTSTINI,ARTSTMIN,ARTCPTES"
		+ ",ARTMTEO,ARTMREA,ARTDSTINI,ARTTIVC,ARTCOMSN,ARTTFAC,ARTCASILLE"
		+ ",ARTNLDTO,ARTCTAVTA,ARTCTACOM,ARTPBRUTO,ARTPNETO,ARTTARTI,FAMCOD,FAMSCOD"
		+ ",ARTEST"
		+ ") values ("		
		+ "'"+Converter.fixString(EMIBCOD)+"'"
		+ ",'"+Converter.fixString(ARTCOD)+"'"
		+ ",'"+Converter.fixString(ARTDES)+"'"
		+ ","+NumberUtil.toString(ARTPVP)+""
		+ ","+NumberUtil.toString(ARTUENV)+""
		+ ","+NumberUtil.toString(ARTSTINI)+""
		+ ","+NumberUtil.toString(ARTSTMIN)+""
		+ ","+NumberUtil.toString(ARTCPTES)+""
		+ ","+NumberUtil.toString(ARTMTEO)+""
		+ ","+NumberUtil.toString(ARTMREA)+""
		+ ","+NumberUtil.toString(ARTDSTINI)+""
		+ ",'"+Converter.fixString(ARTTIVC)+"'"
		+ ",'"+Converter.fixString(ARTCOMSN)+"'"
		+ ",'"+Converter.fixString(ARTTFAC)+"'"
		+ ",'"+Converter.fixString(ARTCASILLE)+"'"
		+ ","+NumberUtil.toString(ARTNLDTO)+""
		+ ",'"+Converter.fixString(ARTCTAVTA)+"'"
		+ ",'"+Converter.fixString(ARTCTACOM)+"'"
		+ ","+NumberUtil.toString(ARTPBRUTO)+""
		+ ","+NumberUtil.toString(ARTPNETO)+""
		+ ",'"+Converter.fixString(ARTTARTI)+"'"
		+ ",'"+Converter.fixString(FAMCOD)+"'"		
		+ ",'"+Converter.fixString(FAMSCOD)+"'"
		+ ",'"+Converter.fixString(ARTEST)+"'"
		+ ")";
            write(sql);
        }

        /// <summary>
        /// Modifica un registro en la tabla GARTICUL.
        /// </summary>
        public override void update()
        {
            // The SET part also writes EMIBCOD and ARTCOD, but the WHERE part is built from those
            // same fields. So this method can't move a row to a new key; with a changed key it
            // targets the row that already has that key.
            string sql = "update garticul set"
	    + " EMIBCOD = '"+Converter.fixString(EMIBCOD)+"'"
	    + ", ARTCOD = '"+Converter.fixString(ARTCOD)+"'"
	    + ", ARTDES = '"+Converter.fixString(ARTDES)+"'"
	    + ", ARTPVP = "+NumberUtil.toString(ARTPVP)+""
	    + ", ARTUENV = "+NumberUtil.toString(ARTUENV)+""
	    + ", ARTSTINI = "+NumberUtil.toString(ARTSTINI)+""
	    + ", ARTSTMIN = "+NumberUtil.toString(ARTSTMIN)+""
	    + ", ARTCPTES = "+NumberUtil.toString(ARTCPTES)+""
	    + ", ARTMTEO = "+NumberUtil.toString(ARTMTEO)+""
	    + ", ARTMREA = "+NumberUtil.toString(ARTMREA)+""
	    + ", ARTDSTINI = "+NumberUtil.toString(ARTDSTINI)+""
	    + ", ARTTIVC = '"+Converter.fixString(ARTTIVC)+"'"
	    + ", ARTCOMSN = '"+Converter.fixString(ARTCOMSN)+"'"
	    + ", ARTTFAC = '"+Converter.fixString(ARTTFAC)+"'"
	    + ", ARTCASILLE = '"+Converter.fixString(ARTCASILLE)+"'"
	    + ", ARTNLDTO = "+NumberUtil.toString(ARTNLDTO)+""
	    + ", ARTCTAVTA = '"+Converter.fixString(ARTCTAVTA)+"'"
	    + ", ARTCTACOM = '"+Converter.fixString(ARTCTACOM)+"'"
	    + ", ARTPBRUTO = "+NumberUtil.toString(ARTPBRUTO)+""
	    + ", ARTPNETO = "+NumberUtil.toString(ARTPNETO)+""
	    + ", ARTTARTI = '"+Converter.fixString(ARTTARTI)+"'"
	    + ", FAMCOD = '"+Converter.fixString(FAMCOD)+"'"
	    + ", FAMSCOD = '"+Converter.fixString(FAMSCOD)+"'"
	    + ", ARTEST = '"+Converter.fixString(ARTEST)+"'"
	    + " where "	    
	    + getWhereCondition();
            update(sql);
        }

        /// <summary>
        /// Elimina un registro en la tabla GARTICUL.
        /// </summary>
        public override void delete()
        {
            // Removes only the row whose key equals the current EMIBCOD and ARTCOD.
            string sql = "delete from garticul where " + getWhereCondition();
            delete(sql);
        }

        /// <summary>
        /// Devuelve la clausula WHERE para el registro a recuperar de GARTICUL.
        /// </summary>
        public string getWhereCondition()
        {
            // Returns text of the form EMIBCOD = '<fixed EMIBCOD>' and ARTCOD = '<fixed ARTCOD>'.
            // It is public, so callers can reuse the same condition in their own statements.
            string where = "EMIBCOD = '" + Converter.fixString(EMIBCOD) + "'"
            + " and ARTCOD = '" + Converter.fixString(ARTCOD) + "'";
            return where;
        }

        // Métodos setters para los campos persistentes.

        public void setEMIBCOD(string EMIBCOD)
	{
	    // Key field; set it together with ARTCOD before calling read, exists, update or delete.
	    this.EMIBCOD = EMIBCOD;
	}

	public void setARTCOD(string ARTCOD)
	{
	    this.ARTCOD = ARTCOD;
	}

	public void setARTDES(string ARTDES)
	{
	    this.ARTDES = ARTDES;
	}

	public void setARTPVP(decimal ARTPVP)
	{
	    this.ARTPVP = ARTPVP;
	}

	public void setARTUENV(decimal ARTUENV)
	{
	    this.ARTUENV = ARTUENV;
	}

	public void setARTSTINI(decimal ARTSTINI)
	{
	    this.ARTSTINI = ARTSTINI;
	}

	public void setARTSTMIN(decimal ARTSTMIN)
	{
	    this.ARTSTMIN = ARTSTMIN;
	}

	public void setARTCPTES(decimal ARTCPTES)
	{
	    this.ARTCPTES = ARTCPTES;
	}

	public void setARTMTEO(decimal ARTMTEO)
	{
	    this.ARTMTEO = ARTMTEO;
	}

	public void setARTMREA(decimal ARTMREA)
	{
	    this.ARTMREA = ARTMREA;
	}

	public void setARTDSTINI(int ARTDSTINI)
	{
	    this.ARTDSTINI = ARTDSTINI;
	}

	public void setARTTIVC(string ARTTIVC)
	{
	    this.ARTTIVC = ARTTIVC;
	}

	public void setARTCOMSN(string ARTCOMSN)
	{
	    this.ARTCOMSN = ARTCOMSN;
	}

	public void setARTTFAC(string ARTTFAC)
	{
	    this.ARTTFAC = ARTTFAC;
	}

	public void setARTCASILLE(string ARTCASILLE)
	{
	    this.ARTCASILLE = ARTCASILLE;
	}

	public void setARTNLDTO(int ARTNLDTO)
	{
	    this.ARTNLDTO = ARTNLDTO;
	}

	public void setARTCTAVTA(string ARTCTAVTA)
	{
	    this.ARTCTAVTA = ARTCTAVTA;
	}

	public void setARTCTACOM(string ARTCTACOM)
	{
	    this.ARTCTACOM = ARTCTACOM;
	}

	public void setARTPBRUTO(decimal ARTPBRUTO)
	{
	    this.ARTPBRUTO = ARTPBRUTO;
	}

	public void setARTPNETO(decimal ARTPNETO)
	{
	    this.ARTPNETO = ARTPNETO;
	}

	public void setARTTARTI(string ARTTARTI)
	{
	    this.ARTTARTI = ARTTARTI;
	}

	public void setFAMCOD(string FAMCOD)
	{
	    this.FAMCOD = FAMCOD;
	}

	public void setFAMSCOD(string FAMSCOD)
	{
	    this.FAMSCOD = FAMSCOD;
	}

	public void setARTEST(string ARTEST)
	{
	    this.ARTEST = ARTEST;
	}

        // Métodos getters para los campos persistentes.

        public string getEMIBCOD()
	{
	    // The getters return the values from the last load or setter call and don't touch the
	    // database.
	    return(EMIBCOD);
	}

	public string getARTCOD()
	{
	    return(ARTCOD);
	}

	public string getARTDES()
	{
	    return(ARTDES);
	}

	public decimal getARTPVP()
	{
	    return(ARTPVP);
	}

	public decimal getARTUENV()
	{
	    return(ARTUENV);
	}

	public decimal getARTSTINI()
	{
	    return(ARTSTINI);
	}

	public decimal getARTSTMIN()
	{
	    return(ARTSTMIN);
	}

	public decimal getARTCPTES()
	{
	    return(ARTCPTES);
	}

	public decimal getARTMTEO()
	{
	    return(ARTMTEO);
	}

	public decimal getARTMREA()
	{
	    return(ARTMREA);
	}

	public int getARTDSTINI()
	{
	    return(ARTDSTINI);
	}

	public string getARTTIVC()
	{
	    return(ARTTIVC);
	}

	public string getARTCOMSN()
	{
	    return(ARTCOMSN);
	}

	public string getARTTFAC()
	{
	    return(ARTTFAC);
	}

	public string getARTCASILLE()
	{
	    return(ARTCASILLE);
	}

	public int getARTNLDTO()
	{
	    return(ARTNLDTO);
	}

	public string getARTCTAVTA()
	{
	    return(ARTCTAVTA);
	}

	public string getARTCTACOM()
	{
	    return(ARTCTACOM);
	}

	public decimal getARTPBRUTO()
	{
	    return(ARTPBRUTO);
	}

	public decimal getARTPNETO()
	{
	    return(ARTPNETO);
	}

	public string getARTTARTI()
	{
	    return(ARTTARTI);
	}

	public string getFAMCOD()
	{
	    return(FAMCOD);
	}

	public string getFAMSCOD()
	{
	    return(FAMSCOD);
	}

	public string getARTEST()
	{
	    return(ARTEST);
	}
    }
}
