/*
 * Maps rows of the EMPRESAS table onto one object whose private fields mirror the table's 170
 * columns, one field per column. EMIBCOD is the key: getWhereCondition turns it into the WHERE
 * text that read, exists, update, delete and Lock share, so it must be set before any of them
 * runs. load fills every field from a reader row by column name, and write and update build full
 * INSERT and UPDATE statements from the same fields in the same column order. The remaining
 * methods count or look up companies by CIF, EMPCODM or EMIBDEN, count accent-insensitive searches
 * filtered by ACTIVO and optionally by user, check for rows in three other tables that refer to a
 * company, and compute the next numeric code.
 */
using System;
using System.Collections.Generic;
using VelvoRia.Persistence.Access;

using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Comunes
{
		/// <summary>
		/// The base class supplies the dataBaseAccess object and the SQL-text helpers used here
		/// (read, exists, write, update, delete, readInt, readLong); this class only builds SQL
		/// strings and maps columns to fields. A column is added by declaring a field, reading it
		/// in load, appending it to both lists in write and to update, and adding a setter and
		/// getter.
		/// </summary>
		public  class EmpresasDataBase : GenericDataBaseElement
		{
		/// <summary>
		/// Key of the table as far as this class is concerned: getWhereCondition matches on this
		/// field alone. It is held as text, yet getNextCod applies to_number to every stored value
		/// of it, and the joins in isEmpresaAsociada and countFiltroAndEstado compare it against
		/// columns of other tables.
		/// </summary>
		private String EMIBCOD;
	/// <summary>
	/// Fields typed long are read with GetInt64 and fields typed int with GetInt32 in load, and
	/// both kinds go into SQL unquoted through NumberUtil.toString. Changing a field's type means
	/// changing its reader call, setter and getter together, or the value read and the value
	/// written stop matching.
	/// </summary>
	private long EMCONTGI;
	private long EMN_ORD;
	private long EMCONCC;
	private long EMCONTR;
	/// <summary>
	/// The CV fields from here on are text columns. In write and update each one goes through
	/// Converter.fixString and is then wrapped in single quotes; load reads each with GetString
	/// under the column of the same name.
	/// </summary>
	private String CVENTCUE;
	private String CVCSPD;
	private String CVCOMVTAS;
	private String CVIPD;
	private String CVTIM;
	private String CVPLIB;
	private String CVPREPLIB;
	private String CVPARPLIB;
	private String CVSUBPLIB;
	private String CVPVPO;
	private String CVPREPVPO;
	private String CVPARPVPO;
	private String CVSUBPVPO;
	private String CVOTRP;
	private String CVPREOTRP;
	private String CVPAROTRP;
	private String CVSUBOTRP;
	private String CVREXIS;
	private String CVPREREXIS;
	private String CVPARREXIS;
	private String CVSUBREXIS;
	private String CVEXIS;
	private String CVPROV;
	private String CVINGPRO;
	private String CVPREINGPR;
	private String CVPARINGPR;
	private String CVSUBINGPR;
	private String CVTRAEI;
	private String CVPRETRAEI;
	private String CVPARTRAEI;
	private String CVSUBTRAEI;
	private String CVTRAIE;
	private String CVPRETRAIE;
	private String CVPARTRAIE;
	private String CVSUBTRAIE;
	private String CVINGINT;
	private String CVPREINGIN;
	private String CVPARINGIN;
	private String CVSUBINGIN;
	private String CVIND;
	private String CVPREIND;
	private String CVPARIND;
	private String CVSUBIND;
	/// <summary>
	/// The CAL fields are strings as well and take the same quoted path. load, write and update
	/// list them in this same declaration order, which keeps the numbered trailing comments in
	/// write and update aligned with each other.
	/// </summary>
	private String CALPTOL;
	private String CALPREPTOL;
	private String CALPARPTOL;
	private String CALSUBPTOL;
	private String CALPTOV;
	private String CALPREPTOV;
	private String CALPARPTOV;
	private String CALSUBPTOV;
	private String CALOTRPROD;
	private String CALPREOTRP;
	private String CALPAROTRP;
	private String CALSUBOTRP;
	private String CALSUBINQ;
	private String CALIMPBI;
	private String CALPREIMPB;
	private String CALPARIMPB;
	private String CALSUBIMPB;
	private String CALGACO;
	private String CALPREGACO;
	private String CALPARGACO;
	private String CALSUBGACO;
	private String CALOTRGAS;
	private String CALPREOTRG;
	private String CALPAROTRG;
	private String CALSUBOTRG;
	private String CALFILAR;
	private String CALFICOR;
	/// <summary>
	/// Matched exactly by readByDesc and, together with EMPCODM, by readByCodeDesc; count and
	/// countFiltroAndEstado also match it in their accent-folded text search.
	/// </summary>
	private String EMIBDEN;
	private int EMIBNROLIN;
	private String EMIBFAC;
	private int EMIBNCO;
	private String EMIBDOM;
	private long CPOSCOD;
	/// <summary>
	/// Looked up by existsCif and getNroEmpresasCIF, which count every company holding it, and
	/// compared against by ExistsIdentificadorFiscalEmpresa, which ignores one given code.
	/// </summary>
	private String EMIBCIF;
	private String EMIBTEL;
	private String EMIBFAX;
	private String EMIBMAIL;
	private int EMULNRO;
	private int EMULNRCP;
	private String EMCDTO;
	private String EMCGCES;
	private String EMCDIF;
	private String EMCGREC;
	private String EMCGIMP;
	private String EMCIFIN;
	private String EMCORDEB;
	private String EMCORHAB;
	private String EMBLOQUEO;
	private int EMPROV;
	private int EMCLIV;
	private String EMIBORDS;
	private long EMCONCP;
	private long EMCONPTC;
	private long EMCONPTCP;
	private String EMCONCTCLI;
	private String EMTIPDIVA;
	private int EMEURO;
	private String EMIBNOT;
	private long EMIBCPOCN;
	/// <summary>
	/// The only DateTime field. Before load or the setter runs it holds default(DateTime); write
	/// and update pass it unquoted through DateUtil.getCompleteDateRepresentation, so whatever that
	/// method returns must already be valid SQL for a date.
	/// </summary>
	private DateTime EMIBFECCON;
	private String EMIBNPROT;
	private String EMIBRME;
	private String EMIBIVAN;
	private String EMIBIVAR;
	/// <summary>
	/// The only decimal field: load reads it with GetDecimal, and write and update place it
	/// unquoted through NumberUtil.toString, like the long and int fields.
	/// </summary>
	private decimal EMIBEURO;
	private String EMIBPROVC;
	private String EMIBAPOD;
	private String EMIBAPOE;
	private String EMIBANUTR;
	private int EMIBR;
	private int EMIBG;
	private int EMIBB;
	private String EMIBBPM;
	private String EMGCTAPV;
	private String EMGARTPCC;
	private String EMGARTPCD;
	private String EMGCTADC;
	private String EMGCTADV;
	private String EMGTITY;
	private String EMGTITX;
	private long DELCAV;
	private long DELCAC;
	private int ALFECDR;
	private int ALFINCO;
	private int ALAVIAR;
	private String CALCTACLI;
	private String EMCGFIN;
	private String EMIBVPM;
	private String EMIBHPM;
	private String EMIBOPM;
	private long EMCONTPE;
	private String CVCLI;
	private String CVESC;
	private String EMIBLIN;
	private String CVSUBV;
	private String EMCDDIFN;
	private String EMDICT;
	private String EMCICT;
	private String EMDCCT;
	private String EMCCCT;
	private String CVFRPT80;
	private long EMCONVI;
	private String EMGP;
	private String EMARTCOD;
	private String EMIBPAIS;
	private String EMULTPRART;
	private String EMCLIEXT;
	private String EMFACFINAL;
	/// <summary>
	/// A second code for a company. readByNewCode and readByCodeDesc match on it,
	/// existsNewCodeEmpresa checks whether a company with a different EMIBCOD already uses it, and
	/// the search counts look for the search text inside it.
	/// </summary>
	private String EMPREFACT;
	private String EMCGPSE;
	private String EMDGPSE;
	private String EMCGPSA;
	private String EMDGPSA;
	private String MACUCOD;
	private String EMACTEJE;
	private String CALEFECT;
	private String CVEFECT;
	private String EMMONCOD;
	private String EMPFP;
	private String EMPWWW;
	private String EMPCODM;
	/// <summary>
	/// count and countFiltroAndEstado filter on this column, counting 'S' rows for the state
	/// "Activos" and 'N' rows otherwise, so those two letters are the values the counts
	/// distinguish.
	/// </summary>
	private String ACTIVO;
	 /// <summary>
	 /// Only passes the access object to the base class. No field is set here, so strings start as
	 /// null, numbers as zero and EMIBFECCON as default(DateTime) until load or the setters fill
	 /// them.
	 /// </summary>
	 public EmpresasDataBase(DataBaseAccess dataBaseAccess)	
				: base (dataBaseAccess)                 
	{
	}

	/// <summary>
	/// Loads the company whose EMIBCOD equals the current field; call setEMIBCOD first, since the
	/// condition is built from that field at call time.
	/// </summary>
	public bool read() {
			String sqlText = "select * from EMPRESAS where "+getWhereCondition();
			// The returned bool comes from the inherited read(String) for this query; this method
			// adds nothing beyond building the SQL.
			return read(sqlText);
		}


		/// <summary>
		/// Método que busca una empresa por el código y la descripción
		/// </summary>
		/// <returns></returns>
		public bool readByCodeDesc() {
			// Both EMPCODM and EMIBDEN must be set before calling: the query needs both columns to
			// match, so a row with the right code but a different name is not found. The trailing
			// second semicolon is an empty statement.
			String sqlText = "select * from EMPRESAS where EMPCODM = '"+Converter.fixString(EMPCODM)+"' and " +
				                                       "EMIBDEN = '"+Converter.fixString(EMIBDEN)+"'"; ;
			return read(sqlText);
		}

		/// <summary>
		/// Método que busca una empresa por el newCode
		/// </summary>
		/// <returns></returns>
		public bool readByNewCode()
		{
			// Matches on EMPCODM alone. If more than one row shares that value, which row the
			// inherited read(String) uses is decided there, not here.
			string sqlText = "select * from EMPRESAS where EMPCODM = '" + Converter.fixString(EMPCODM) + "'";
			return read(sqlText);
		}

		/// <summary>
		/// Compares EMIBDEN with the given name directly, without the upper and translate calls
		/// that the counting searches use, so case and accents must match the stored name.
		/// </summary>
		public bool readByDesc() {
			String sqlText = "select * from EMPRESAS where EMIBDEN = '"+Converter.fixString(EMIBDEN)+"'";
			return read(sqlText);
		}



		/// <summary>
		/// Same condition as read, but the result comes from the inherited exists(String), so this
		/// tests for the row under the current EMIBCOD.
		/// </summary>
		public bool exists(){
			String sqlText = "select * from EMPRESAS where "+getWhereCondition();
			return exists(sqlText);
		}

        /// <summary>
        /// Counts every row with this CIF, including the company's own row, so a saved company
        /// checking its own CIF gets true; ExistsIdentificadorFiscalEmpresa leaves out one code for
        /// that case.
        /// </summary>
        public bool existsCif() {
            String sqlText = "select * from EMPRESAS where EMIBCIF = '" + Converter.fixString(EMIBCIF) + "'";
            return exists(sqlText);
		}


		/// <summary>
		/// Existe.
		/// </summary>
		/// <param name="cif">specific cif.</param>
		/// <param name="codigo">cod empresa</param>
		/// <returns></returns>
		public bool ExistsIdentificadorFiscalEmpresa(string cif, string codigo)
		{
			// Returns true when a company other than codigo already holds cif. Example: if only
			// company "7" has the CIF and codigo is "7", Cant is 0 and the result is false; if
			// company "9" also has it, Cant is 1 and the result is true. Both values come from the
			// parameters, not from the fields.
			NotNullDataReader reader = null;

			// Stays 0 if the query returns no row, which the method then reports as false.
			int nroRegistros = 0;
			try
			{

				// The != on EMIBCOD removes the company being edited from the count, so saving a
				// company with its own unchanged CIF does not look like a clash. count(*) returns
				// one row even when nothing matches, giving 0.
				String sqlText = "select count(*) as Cant from EMPRESAS where EMIBCOD!='" + Converter.fixString(codigo) + "' and EMIBCIF='" + Converter.fixString(cif) + "'"; 
				// dataBaseAccess comes from the base class. The reader is opened directly here
				// rather than through the inherited helpers, so this method must close it itself,
				// which the finally block does.
				reader = dataBaseAccess.executeQuery(sqlText);
				if (reader.Read())
				{
					nroRegistros = reader.GetInt32("Cant");
				}
			}
			catch (Exception ex)
			{
				// Any failure, from building the query, running it or reading the column, is
				// rethrown as PersistenceException whose message names the class and the tag
				// <Existecif>, with the original kept as the inner exception.
				throw new PersistenceException("Error in class " + GetType().Name + "<Existecif> : " + ex.Message, ex);
			}
			finally
			{
				// The null check covers the case where executeQuery throws before reader is
				// assigned; otherwise the reader is closed whether or not an exception occurred.
				if (reader != null) reader.Close();
			}

			// Any count above zero means at least one other company holds the CIF.
			if (nroRegistros > 0) return true;
			return false;	
		}

		/// <summary>
		/// Same shape as ExistsIdentificadorFiscalEmpresa, applied to EMPCODM: true when a company
		/// other than codigo already uses newCode. Example: newCode "A1" used only by codigo "3"
		/// gives false when called with codigo "3"; if company "4" also uses it, the count is 1 and
		/// the result is true.
		/// </summary>
		public bool existsNewCodeEmpresa(String newCode, String codigo)
		{
			NotNullDataReader reader = null;

			int nroRegistros = 0;
			try
			{

				// Both values come from the parameters, so the fields of this object are neither
				// read nor changed by this check.
				String sqlText = "select count(*) as Cant from EMPRESAS where EMIBCOD!='" + Converter.fixString(codigo) + "' and EMPCODM='" + Converter.fixString(newCode) + "'"; 
				reader = dataBaseAccess.executeQuery(sqlText);
				if (reader.Read())
				{
					nroRegistros = reader.GetInt32("Cant");
				}
			}
			catch (Exception ex)
			{
				// The tag <ExistsNewCode> in the message tells this method's failures apart from
				// those of the CIF check above.
				throw new PersistenceException("Error in class " + GetType().Name + "<ExistsNewCode> : " + ex.Message, ex);
			}
			finally
			{
				// As in the CIF check, closing in finally keeps the reader from staying open when
				// GetInt32 or Read throws.
				if (reader != null) reader.Close();
			}

			// A count above zero means newCode is already taken by some other company.
			if (nroRegistros > 0) return true;
			return false;	
		}


		/// <summary>
		/// Copies one reader row into all 170 fields, fetching each value by column name with the
		/// getter matching the field's type (GetString, GetInt32, GetInt64, GetDecimal or
		/// GetDateTime). Because lookup is by name, the order of these lines does not affect the
		/// result, but keeping it equal to the field order makes comparing with write and update
		/// easier.
		/// </summary>
		internal override void load(NotNullDataReader reader) {
			EMIBCOD = reader.GetString("EMIBCOD"); 															//TABLE
			EMCONTGI = reader.GetInt64("EMCONTGI"); 														//TABLE
			EMN_ORD = reader.GetInt64("EMN_ORD"); 															//TABLE
			EMCONCC = reader.GetInt64("EMCONCC"); 															//TABLE
			EMCONTR = reader.GetInt64("EMCONTR"); 															//TABLE
			CVENTCUE = reader.GetString("CVENTCUE"); 														//TABLE
			CVCSPD = reader.GetString("CVCSPD"); 															//TABLE
			CVCOMVTAS = reader.GetString("CVCOMVTAS"); 														//TABLE
			CVIPD = reader.GetString("CVIPD"); 																//TABLE
			CVTIM = reader.GetString("CVTIM"); 																//TABLE
			CVPLIB = reader.GetString("CVPLIB"); 															//TABLE
			CVPREPLIB = reader.GetString("CVPREPLIB"); 														//TABLE
			CVPARPLIB = reader.GetString("CVPARPLIB"); 														//TABLE
			CVSUBPLIB = reader.GetString("CVSUBPLIB"); 														//TABLE
			CVPVPO = reader.GetString("CVPVPO"); 															//TABLE
			CVPREPVPO = reader.GetString("CVPREPVPO"); 														//TABLE
			CVPARPVPO = reader.GetString("CVPARPVPO"); 														//TABLE
			CVSUBPVPO = reader.GetString("CVSUBPVPO"); 														//TABLE
			CVOTRP = reader.GetString("CVOTRP"); 															//TABLE
			CVPREOTRP = reader.GetString("CVPREOTRP"); 														//TABLE
			CVPAROTRP = reader.GetString("CVPAROTRP"); 														//TABLE
			CVSUBOTRP = reader.GetString("CVSUBOTRP"); 														//TABLE
			CVREXIS = reader.GetString("CVREXIS"); 															//TABLE
			CVPREREXIS = reader.GetString("CVPREREXIS"); 													//TABLE
			CVPARREXIS = reader.GetString("CVPARREXIS"); 													//TABLE
			CVSUBREXIS = reader.GetString("CVSUBREXIS"); 													//TABLE
			CVEXIS = reader.GetString("CVEXIS"); 															//TABLE
			CVPROV = reader.GetString("CVPROV"); 															//TABLE
			CVINGPRO = reader.GetString("CVINGPRO"); 														//TABLE
			CVPREINGPR = reader.GetString("CVPREINGPR"); 													//TABLE
			CVPARINGPR = reader.GetString("CVPARINGPR"); 													//TABLE
			CVSUBINGPR = reader.GetString("CVSUBINGPR"); 													//TABLE
			CVTRAEI = reader.GetString("CVTRAEI"); 															//TABLE
			CVPRETRAEI = reader.GetString("CVPRETRAEI"); 													//TABLE
			CVPARTRAEI = reader.GetString("CVPARTRAEI"); 													//TABLE
			CVSUBTRAEI = reader.GetString("CVSUBTRAEI"); 													//TABLE
			CVTRAIE = reader.GetString("CVTRAIE"); 															//TABLE
			CVPRETRAIE = reader.GetString("CVPRETRAIE"); 													//TABLE
			CVPARTRAIE = reader.GetString("CVPARTRAIE"); 													//TABLE
			CVSUBTRAIE = reader.GetString("CVSUBTRAIE"); 													//TABLE
			CVINGINT = reader.GetString("CVINGINT"); 														//TABLE
			CVPREINGIN = reader.GetString("CVPREINGIN"); 													//TABLE
			CVPARINGIN = reader.GetString("CVPARINGIN"); 													//TABLE
			CVSUBINGIN = reader.GetString("CVSUBINGIN"); 													//TABLE
			CVIND = reader.GetString("CVIND"); 																//TABLE
			CVPREIND = reader.GetString("CVPREIND"); 														//TABLE
			CVPARIND = reader.GetString("CVPARIND"); 														//TABLE
			CVSUBIND = reader.GetString("CVSUBIND"); 														//TABLE
			CALPTOL = reader.GetString("CALPTOL"); 															//TABLE
			CALPREPTOL = reader.GetString("CALPREPTOL"); 													//TABLE
			CALPARPTOL = reader.GetString("CALPARPTOL"); 													//TABLE
			CALSUBPTOL = reader.GetString("CALSUBPTOL"); 													//TABLE
			CALPTOV = reader.GetString("CALPTOV"); 															//TABLE
			CALPREPTOV =  reader.GetString("CALPREPTOV"); 													//TABLE
			CALPARPTOV = reader.GetString("CALPARPTOV"); 													//TABLE
			CALSUBPTOV = reader.GetString("CALSUBPTOV"); 													//TABLE
			CALOTRPROD = reader.GetString("CALOTRPROD"); 													//TABLE
			CALPREOTRP = reader.GetString("CALPREOTRP"); 													//TABLE
			CALPAROTRP = reader.GetString("CALPAROTRP"); 													//TABLE
			CALSUBOTRP = reader.GetString("CALSUBOTRP"); 													//TABLE
			CALSUBINQ = reader.GetString("CALSUBINQ"); 														//TABLE
			CALIMPBI = reader.GetString("CALIMPBI"); 														//TABLE
			CALPREIMPB = reader.GetString("CALPREIMPB"); 													//TABLE
			CALPARIMPB = reader.GetString("CALPARIMPB"); 													//TABLE
			CALSUBIMPB = reader.GetString("CALSUBIMPB"); 													//TABLE
			CALGACO = reader.GetString("CALGACO"); 															//TABLE
			CALPREGACO = reader.GetString("CALPREGACO"); 													//TABLE
			CALPARGACO = reader.GetString("CALPARGACO"); 													//TABLE
			CALSUBGACO = reader.GetString("CALSUBGACO"); 													//TABLE
			CALOTRGAS = reader.GetString("CALOTRGAS"); 														//TABLE
			CALPREOTRG = reader.GetString("CALPREOTRG"); 													//TABLE
			CALPAROTRG = reader.GetString("CALPAROTRG"); 													//TABLE
			CALSUBOTRG = reader.GetString("CALSUBOTRG"); 													//TABLE
			CALFILAR = reader.GetString("CALFILAR"); 														//TABLE
			CALFICOR = reader.GetString("CALFICOR"); 														//TABLE
			EMIBDEN = reader.GetString("EMIBDEN"); 															//TABLE
			EMIBNROLIN = reader.GetInt32("EMIBNROLIN"); 													//TABLE
			EMIBFAC = reader.GetString("EMIBFAC"); 															//TABLE
			EMIBNCO = reader.GetInt32("EMIBNCO"); 															//TABLE
			EMIBDOM = reader.GetString("EMIBDOM"); 															//TABLE
			CPOSCOD = reader.GetInt64("CPOSCOD"); 															//TABLE
			EMIBCIF = reader.GetString("EMIBCIF"); 															//TABLE
			EMIBTEL = reader.GetString("EMIBTEL"); 															//TABLE
			EMIBFAX = reader.GetString("EMIBFAX"); 															//TABLE
			EMIBMAIL = reader.GetString("EMIBMAIL");														//TABLE
			EMULNRO = reader.GetInt32("EMULNRO"); 															//TABLE
			EMULNRCP = reader.GetInt32("EMULNRCP"); 														//TABLE
			EMCDTO = reader.GetString("EMCDTO"); 															//TABLE
			EMCGCES = reader.GetString("EMCGCES"); 															//TABLE
			EMCDIF = reader.GetString("EMCDIF"); 															//TABLE
			EMCGREC = reader.GetString("EMCGREC"); 															//TABLE
			EMCGIMP = reader.GetString("EMCGIMP"); 															//TABLE
			EMCIFIN = reader.GetString("EMCIFIN"); 															//TABLE
			EMCORDEB = reader.GetString("EMCORDEB"); 														//TABLE
			EMCORHAB = reader.GetString("EMCORHAB"); 														//TABLE
			EMBLOQUEO = reader.GetString("EMBLOQUEO"); 														//TABLE
			EMPROV = reader.GetInt32("EMPROV"); 															//TABLE
			EMCLIV = reader.GetInt32("EMCLIV"); 															//TABLE
			EMIBORDS = reader.GetString("EMIBORDS"); 														//TABLE
			EMCONCP = reader.GetInt64("EMCONCP"); 															//TABLE
			EMCONPTC = reader.GetInt64("EMCONPTC"); 														//TABLE
			EMCONPTCP = reader.GetInt64("EMCONPTCP"); 														//TABLE
			EMCONCTCLI = reader.GetString("EMCONCTCLI"); 													//TABLE
			EMTIPDIVA = reader.GetString("EMTIPDIVA"); 														//TABLE
			EMEURO = reader.GetInt32("EMEURO"); 															//TABLE
			EMIBNOT = reader.GetString("EMIBNOT"); 															//TABLE
			EMIBCPOCN = reader.GetInt64("EMIBCPOCN"); 														//TABLE
			// EMIBFECCON is the only value read with GetDateTime; its partner in write and update
			// goes through DateUtil rather than Converter or NumberUtil.
			EMIBFECCON = reader.GetDateTime("EMIBFECCON"); 													//TABLE
			EMIBNPROT = reader.GetString("EMIBNPROT"); 														//TABLE
			EMIBRME = reader.GetString("EMIBRME"); 															//TABLE
			EMIBIVAN = reader.GetString("EMIBIVAN"); 														//TABLE
			EMIBIVAR = reader.GetString("EMIBIVAR"); 														//TABLE
			EMIBEURO = reader.GetDecimal("EMIBEURO"); 														//TABLE
			EMIBPROVC = reader.GetString("EMIBPROVC"); 														//TABLE
			EMIBAPOD = reader.GetString("EMIBAPOD"); 														//TABLE
			EMIBAPOE = reader.GetString("EMIBAPOE"); 														//TABLE
			EMIBANUTR = reader.GetString("EMIBANUTR"); 														//TABLE
			EMIBR = reader.GetInt32("EMIBR"); 																//TABLE
			EMIBG = reader.GetInt32("EMIBG"); 																//TABLE
			EMIBB = reader.GetInt32("EMIBB"); 																//TABLE
			EMIBBPM = reader.GetString("EMIBBPM"); 															//TABLE
			EMGCTAPV = reader.GetString("EMGCTAPV"); 														//TABLE
			EMGARTPCC = reader.GetString("EMGARTPCC"); 														//TABLE
			EMGARTPCD = reader.GetString("EMGARTPCD"); 														//TABLE
			EMGCTADC = reader.GetString("EMGCTADC"); 														//TABLE
			EMGCTADV = reader.GetString("EMGCTADV"); 														//TABLE
			EMGTITY = reader.GetString("EMGTITY"); 															//TABLE
			EMGTITX = reader.GetString("EMGTITX"); 															//TABLE
			DELCAV = reader.GetInt64("DELCAV"); 															//TABLE
			DELCAC = reader.GetInt64("DELCAC"); 															//TABLE
			ALFECDR = reader.GetInt32("ALFECDR"); 															//TABLE
			ALFINCO = reader.GetInt32("ALFINCO"); 															//TABLE
			ALAVIAR = reader.GetInt32("ALAVIAR"); 															//TABLE
			CALCTACLI = reader.GetString("CALCTACLI"); 														//TABLE
			EMCGFIN = reader.GetString("EMCGFIN"); 															//TABLE
			EMIBVPM = reader.GetString("EMIBVPM"); 															//TABLE
			EMIBHPM = reader.GetString("EMIBHPM"); 															//TABLE
			EMIBOPM = reader.GetString("EMIBOPM"); 															//TABLE
			EMCONTPE = reader.GetInt64("EMCONTPE"); 														//TABLE
			CVCLI = reader.GetString("CVCLI"); 																//TABLE
			CVESC = reader.GetString("CVESC"); 																//TABLE
			EMIBLIN = reader.GetString("EMIBLIN"); 															//TABLE
			CVSUBV = reader.GetString("CVSUBV"); 															//TABLE
			EMCDDIFN = reader.GetString("EMCDDIFN"); 														//TABLE
			EMDICT = reader.GetString("EMDICT"); 															//TABLE
			EMCICT = reader.GetString("EMCICT"); 															//TABLE
			EMDCCT = reader.GetString("EMDCCT"); 															//TABLE
			EMCCCT = reader.GetString("EMCCCT"); 															//TABLE
			CVFRPT80 = reader.GetString("CVFRPT80");														//TABLE
			EMCONVI = reader.GetInt64("EMCONVI"); 															//TABLE
			EMGP = reader.GetString("EMGP"); 																//TABLE
			EMARTCOD = reader.GetString("EMARTCOD"); 														//TABLE
			EMIBPAIS = reader.GetString("EMIBPAIS"); 														//TABLE
			EMULTPRART = reader.GetString("EMULTPRART"); 													//TABLE
			EMCLIEXT = reader.GetString("EMCLIEXT"); 														//TABLE
			EMFACFINAL = reader.GetString("EMFACFINAL"); 													//TABLE
			EMPREFACT = reader.GetString("EMPREFACT"); 														//TABLE
			EMCGPSE = reader.GetString("EMCGPSE"); 															//TABLE
			EMDGPSE = reader.GetString("EMDGPSE"); 															//TABLE
			EMCGPSA = reader.GetString("EMCGPSA"); 															//TABLE
			EMDGPSA = reader.GetString("EMDGPSA"); 															//TABLE
			MACUCOD = reader.GetString("MACUCOD"); 															//TABLE
			EMACTEJE = reader.GetString("EMACTEJE"); 														//TABLE
			CALEFECT = reader.GetString("CALEFECT"); 														//TABLE
			CVEFECT = reader.GetString("CVEFECT"); 															//TABLE
			EMMONCOD = reader.GetString("EMMONCOD"); 														//TABLE
			EMPFP = reader.GetString("EMPFP"); 																//TABLE
			EMPWWW = reader.GetString("EMPWWW"); 															//TABLE
			// EMPCODM and ACTIVO are the last two columns here and also entries 169 and 170 in
			// write and update.
			EMPCODM = reader.GetString("EMPCODM"); 															//TABLE
			ACTIVO = reader.GetString("ACTIVO"); 															//TABLE
		}

		/// <summary>
		/// Builds one INSERT that names all 170 columns and then gives all 170 values. The n-th
		/// name must pair with the n-th value, which is what the matching trailing numbers 1 to 170
		/// on both lists track; inserting a column in only one list shifts every later value into
		/// the wrong column.
		/// </summary>
		public override void write() {
			// Text values appear as a quote, the Converter.fixString result, a quote and a comma;
			// numeric values appear bare through NumberUtil.toString; EMIBFECCON appears bare
			// through DateUtil.getCompleteDateRepresentation. The last value closes with ')
			// instead of ', so entry 170 must stay last or the parentheses no longer balance.
			String sqlText = "insert into EMPRESAS"+
					        "("+
									"EMIBCOD,"+//1
									"EMCONTGI,"+//2
									"EMN_ORD,"+//3
									"EMCONCC,"+//4
									"EMCONTR,"+//5
									"CVENTCUE,"+//6
									"CVCSPD,"+//7
									"CVCOMVTAS,"+//8
									"CVIPD,"+//9
									"CVTIM,"+//10
									"CVPLIB,"+//11
									"CVPREPLIB,"+//12
									"CVPARPLIB,"+//13
									"CVSUBPLIB,"+//14
									"CVPVPO,"+//15
									"CVPREPVPO,"+//16
									"CVPARPVPO,"+//17
									"CVSUBPVPO,"+//18
									"CVOTRP,"+//19
									"CVPREOTRP,"+//20
									"CVPAROTRP,"+//21
									"CVSUBOTRP,"+//22
									"CVREXIS,"+//23
									"CVPREREXIS,"+//24
									"CVPARREXIS,"+//25
									"CVSUBREXIS,"+//26
									"CVEXIS,"+//27
									"CVPROV,"+//28
									"CVINGPRO,"+//29
									"CVPREINGPR,"+//30
									"CVPARINGPR,"+//31
									"CVSUBINGPR,"+//32
									"CVTRAEI,"+//33
									"CVPRETRAEI,"+//34
									"CVPARTRAEI,"+//35
									"CVSUBTRAEI,"+//36
									"CVTRAIE,"+//37
									"CVPRETRAIE,"+//38
									"CVPARTRAIE,"+//39
									"CVSUBTRAIE,"+//40
									"CVINGINT,"+//41
									"CVPREINGIN,"+//42
									"CVPARINGIN,"+//43
									"CVSUBINGIN,"+//44
									"CVIND,"+//45
									"CVPREIND,"+//46
									"CVPARIND,"+//47
									"CVSUBIND,"+//48
									"CALPTOL,"+//49
									"CALPREPTOL,"+//50
									"CALPARPTOL,"+//51
									"CALSUBPTOL,"+//52
									"CALPTOV,"+//53
									"CALPREPTOV,"+//54
									"CALPARPTOV,"+//55
									"CALSUBPTOV,"+//56
									"CALOTRPROD,"+//57
									"CALPREOTRP,"+//58
									"CALPAROTRP,"+//59
									"CALSUBOTRP,"+//60
									"CALSUBINQ,"+//61
									"CALIMPBI,"+//62
									"CALPREIMPB,"+//63
									"CALPARIMPB,"+//64
									"CALSUBIMPB,"+//65
									"CALGACO,"+//66
									"CALPREGACO,"+//67
									"CALPARGACO,"+//68
									"CALSUBGACO,"+//69
									"CALOTRGAS,"+//70
									"CALPREOTRG,"+//71
									"CALPAROTRG,"+//72
									"CALSUBOTRG,"+//73
									"CALFILAR,"+//74
									"CALFICOR,"+//75
									"EMIBDEN,"+//76
									"EMIBNROLIN,"+//77
									"EMIBFAC,"+//78
									"EMIBNCO,"+//79
									"EMIBDOM,"+//80
									"CPOSCOD,"+//81
									"EMIBCIF,"+//82
									"EMIBTEL,"+//83
									"EMIBFAX,"+//84
									"EMIBMAIL,"+//85
									"EMULNRO,"+//86
									"EMULNRCP,"+//87
									"EMCDTO,"+//88
									"EMCGCES,"+//89
									"EMCDIF,"+//90
									"EMCGREC,"+//91
									"EMCGIMP,"+//92
									"EMCIFIN,"+//93
									"EMCORDEB,"+//94
									"EMCORHAB,"+//95
									"EMBLOQUEO,"+//96
									"EMPROV,"+//97
									"EMCLIV,"+//98
									"EMIBORDS,"+//99
									"EMCONCP,"+//100
									"EMCONPTC,"+//101
									"EMCONPTCP,"+//102
									"EMCONCTCLI,"+//103
									"EMTIPDIVA,"+//104
									"EMEURO,"+//105
									"EMIBNOT,"+//106
									"EMIBCPOCN,"+//107
									"EMIBFECCON,"+//108
									"EMIBNPROT,"+//109
									"EMIBRME,"+//110
									"EMIBIVAN,"+//111
									"EMIBIVAR,"+//112
									"EMIBEURO,"+//113
									"EMIBPROVC,"+//114
									"EMIBAPOD,"+//115
									"EMIBAPOE,"+//116
									"EMIBANUTR,"+//117
									"EMIBR,"+//118
									"EMIBG,"+//119
									"EMIBB,"+//120
									"EMIBBPM,"+//121
									"EMGCTAPV,"+//122
									"EMGARTPCC,"+//123
									"EMGARTPCD,"+//124
									"EMGCTADC,"+//125
									"EMGCTADV,"+//126
									"EMGTITY,"+//127
									"EMGTITX,"+//128
									"DELCAV,"+//129
									"DELCAC,"+//130
									"ALFECDR,"+//131
									"ALFINCO,"+//132
									"ALAVIAR,"+//133
									"CALCTACLI,"+//134
									"EMCGFIN,"+//135
									"EMIBVPM,"+//136
									"EMIBHPM,"+//137
									"EMIBOPM,"+//138
									"EMCONTPE,"+//139
									"CVCLI,"+//140
									"CVESC,"+//141
									"EMIBLIN,"+//142
									"CVSUBV,"+//143
									"EMCDDIFN,"+//144
									"EMDICT,"+//145
									"EMCICT,"+//146
									"EMDCCT,"+//147
									"EMCCCT,"+//148
									"CVFRPT80,"+//149
									"EMCONVI,"+//150
									"EMGP,"+//151
									"EMARTCOD,"+//152
									"EMIBPAIS,"+//153
									"EMULTPRART,"+//154
									"EMCLIEXT,"+//155
									"EMFACFINAL,"+//156
									"EMPREFACT,"+//157
									"EMCGPSE,"+//158
									"EMDGPSE,"+//159
									"EMCGPSA,"+//160
									"EMDGPSA,"+//161
									"MACUCOD,"+//162
									"EMACTEJE,"+//163
									"CALEFECT,"+//164
									"CVEFECT,"+//165
									"EMMONCOD,"+//166
									"EMPFP,"+//167
									"EMPWWW,"+//168
									"EMPCODM,"+//169
									"ACTIVO"+//170
							")"+
						" values ("+
						"'" + Converter.fixString(EMIBCOD) + "',"+ //1
						"" + NumberUtil.toString(EMCONTGI) + ","+ //2
						"" + NumberUtil.toString(EMN_ORD) + ","+ //3
						"" + NumberUtil.toString(EMCONCC) + ","+ //4
						"" + NumberUtil.toString(EMCONTR) + ","+ //5
						"'" + Converter.fixString(CVENTCUE) + "',"+ //6
						"'" + Converter.fixString(CVCSPD) + "',"+ //7
						"'" + Converter.fixString(CVCOMVTAS) + "',"+ //8
						"'" + Converter.fixString(CVIPD) + "',"+ //9
						"'" + Converter.fixString(CVTIM) + "',"+ //10
						"'" + Converter.fixString(CVPLIB) + "',"+ //11
						"'" + Converter.fixString(CVPREPLIB) + "',"+ //12
						"'" + Converter.fixString(CVPARPLIB) + "',"+ //13
						"'" + Converter.fixString(CVSUBPLIB) + "',"+ //14
						"'" + Converter.fixString(CVPVPO) + "',"+ //15
						"'" + Converter.fixString(CVPREPVPO) + "',"+ //16
						"'" + Converter.fixString(CVPARPVPO) + "',"+ //17
						"'" + Converter.fixString(CVSUBPVPO) + "',"+ //18
						"'" + Converter.fixString(CVOTRP) + "',"+ //19
						"'" + Converter.fixString(CVPREOTRP) + "',"+ //20
						"'" + Converter.fixString(CVPAROTRP) + "',"+ //21
						"'" + Converter.fixString(CVSUBOTRP) + "',"+ //22
						"'" + Converter.fixString(CVREXIS) + "',"+ //23
						"'" + Converter.fixString(CVPREREXIS) + "',"+ //24
						"'" + Converter.fixString(CVPARREXIS) + "',"+ //25
						"'" + Converter.fixString(CVSUBREXIS) + "',"+ //26
						"'" + Converter.fixString(CVEXIS) + "',"+ //27
						"'" + Converter.fixString(CVPROV) + "',"+ //28
						"'" + Converter.fixString(CVINGPRO) + "',"+ //29
						"'" + Converter.fixString(CVPREINGPR) + "',"+ //30
						"'" + Converter.fixString(CVPARINGPR) + "',"+ //31
						"'" + Converter.fixString(CVSUBINGPR) + "',"+ //32
						"'" + Converter.fixString(CVTRAEI) + "',"+ //33
						"'" + Converter.fixString(CVPRETRAEI) + "',"+ //34
						"'" + Converter.fixString(CVPARTRAEI) + "',"+ //35
						"'" + Converter.fixString(CVSUBTRAEI) + "',"+ //36
						"'" + Converter.fixString(CVTRAIE) + "',"+ //37
						"'" + Converter.fixString(CVPRETRAIE) + "',"+ //38
						"'" + Converter.fixString(CVPARTRAIE) + "',"+ //39
						"'" + Converter.fixString(CVSUBTRAIE) + "',"+ //40
						"'" + Converter.fixString(CVINGINT) + "',"+ //41
						"'" + Converter.fixString(CVPREINGIN) + "',"+ //42
						"'" + Converter.fixString(CVPARINGIN) + "',"+ //43
						"'" + Converter.fixString(CVSUBINGIN) + "',"+ //44
						"'" + Converter.fixString(CVIND) + "',"+ //45
						"'" + Converter.fixString(CVPREIND) + "',"+ //46
						"'" + Converter.fixString(CVPARIND) + "',"+ //47
						"'" + Converter.fixString(CVSUBIND) + "',"+ //48
						"'" + Converter.fixString(CALPTOL) + "',"+ //49
						"'" + Converter.fixString(CALPREPTOL) + "',"+ //50
						"'" + Converter.fixString(CALPARPTOL) + "',"+ //51
						"'" + Converter.fixString(CALSUBPTOL) + "',"+ //52
						"'" + Converter.fixString(CALPTOV) + "',"+ //53
						"'" + Converter.fixString(CALPREPTOV) + "',"+ //54
						"'" + Converter.fixString(CALPARPTOV) + "',"+ //55
						"'" + Converter.fixString(CALSUBPTOV) + "',"+ //56
						"'" + Converter.fixString(CALOTRPROD) + "',"+ //57
						"'" + Converter.fixString(CALPREOTRP) + "',"+ //58
						"'" + Converter.fixString(CALPAROTRP) + "',"+ //59
						"'" + Converter.fixString(CALSUBOTRP) + "',"+ //60
						"'" + Converter.fixString(CALSUBINQ) + "',"+ //61
						"'" + Converter.fixString(CALIMPBI) + "',"+ //62
						"'" + Converter.fixString(CALPREIMPB) + "',"+ //63
						"'" + Converter.fixString(CALPARIMPB) + "',"+ //64
						"'" + Converter.fixString(CALSUBIMPB) + "',"+ //65
						"'" + Converter.fixString(CALGACO) + "',"+ //66
						"'" + Converter.fixString(CALPREGACO) + "',"+ //67
						"'" + Converter.fixString(CALPARGACO) + "',"+ //68
						"'" + Converter.fixString(CALSUBGACO) + "',"+ //69
						"'" + Converter.fixString(CALOTRGAS) + "',"+ //70
						"'" + Converter.fixString(CALPREOTRG) + "',"+ //71
						"'" + Converter.fixString(CALPAROTRG) + "',"+ //72
						"'" + Converter.fixString(CALSUBOTRG) + "',"+ //73
						"'" + Converter.fixString(CALFILAR) + "',"+ //74
						"'" + Converter.fixString(CALFICOR) + "',"+ //75
						"'" + Converter.fixString(EMIBDEN) + "',"+ //76
						"" + NumberUtil.toString(EMIBNROLIN) + ","+ //77
						"'" + Converter.fixString(EMIBFAC) + "',"+ //78
						"" + NumberUtil.toString(EMIBNCO) + ","+ //79
						"'" + Converter.fixString(EMIBDOM) + "',"+ //80
						"" + NumberUtil.toString(CPOSCOD) + ","+ //81
						"'" + Converter.fixString(EMIBCIF) + "',"+ //82
						"'" + Converter.fixString(EMIBTEL) + "',"+ //83
						"'" + Converter.fixString(EMIBFAX) + "',"+ //84
						"'" + Converter.fixString(EMIBMAIL) + "',"+ //85
						"" + NumberUtil.toString(EMULNRO) + ","+ //86
						"" + NumberUtil.toString(EMULNRCP) + ","+ //87
						"'" + Converter.fixString(EMCDTO) + "',"+ //88
						"'" + Converter.fixString(EMCGCES) + "',"+ //89
						"'" + Converter.fixString(EMCDIF) + "',"+ //90
						"'" + Converter.fixString(EMCGREC) + "',"+ //91
						"'" + Converter.fixString(EMCGIMP) + "',"+ //92
						"'" + Converter.fixString(EMCIFIN) + "',"+ //93
						"'" + Converter.fixString(EMCORDEB) + "',"+ //94
						"'" + Converter.fixString(EMCORHAB) + "',"+ //95
						"'" + Converter.fixString(EMBLOQUEO) + "',"+ //96
						"" + NumberUtil.toString(EMPROV) + ","+ //97
						"" + NumberUtil.toString(EMCLIV) + ","+ //98
						"'" + Converter.fixString(EMIBORDS) + "',"+ //99
						"" + NumberUtil.toString(EMCONCP) + ","+ //100
						"" + NumberUtil.toString(EMCONPTC) + ","+ //101
						"" + NumberUtil.toString(EMCONPTCP) + ","+ //102
						"'" + Converter.fixString(EMCONCTCLI) + "',"+ //103
						"'" + Converter.fixString(EMTIPDIVA) + "',"+ //104
						"" + NumberUtil.toString(EMEURO) + ","+ //105
						"'" + Converter.fixString(EMIBNOT) + "',"+ //106
						"" + NumberUtil.toString(EMIBCPOCN) + ","+ //107
						"" + DateUtil.getCompleteDateRepresentation(EMIBFECCON) + ","+ //108
						"'" + Converter.fixString(EMIBNPROT) + "',"+ //109
						"'" + Converter.fixString(EMIBRME) + "',"+ //110
						"'" + Converter.fixString(EMIBIVAN) + "',"+ //111
						"'" + Converter.fixString(EMIBIVAR) + "',"+ //112
						"" + NumberUtil.toString(EMIBEURO) + ","+ //113
						"'" + Converter.fixString(EMIBPROVC) + "',"+ //114
						"'" + Converter.fixString(EMIBAPOD) + "',"+ //115
						"'" + Converter.fixString(EMIBAPOE) + "',"+ //116
						"'" + Converter.fixString(EMIBANUTR) + "',"+ //117
						"" + NumberUtil.toString(EMIBR) + ","+ //118
						"" + NumberUtil.toString(EMIBG) + ","+ //119
						"" + NumberUtil.toString(EMIBB) + ","+ //120
						"'" + Converter.fixString(EMIBBPM) + "',"+ //121
						"'" + Converter.fixString(EMGCTAPV) + "',"+ //122
						"'" + Converter.fixString(EMGARTPCC) + "',"+ //123
						"'" + Converter.fixString(EMGARTPCD) + "',"+ //124
						"'" + Converter.fixString(EMGCTADC) + "',"+ //125
						"'" + Converter.fixString(EMGCTADV) + "',"+ //126
						"'" + Converter.fixString(EMGTITY) + "',"+ //127
						"'" + Converter.fixString(EMGTITX) + "',"+ //128
						"" + NumberUtil.toString(DELCAV) + ","+ //129
						"" + NumberUtil.toString(DELCAC) + ","+ //130
						"" + NumberUtil.toString(ALFECDR) + ","+ //131
						"" + NumberUtil.toString(ALFINCO) + ","+ //132
						"" + NumberUtil.toString(ALAVIAR) + ","+ //133
						"'" + Converter.fixString(CALCTACLI) + "',"+ //134
						"'" + Converter.fixString(EMCGFIN) + "',"+ //135
						"'" + Converter.fixString(EMIBVPM) + "',"+ //136
						"'" + Converter.fixString(EMIBHPM) + "',"+ //137
						"'" + Converter.fixString(EMIBOPM) + "',"+ //138
						"" + NumberUtil.toString(EMCONTPE) + ","+ //139
						"'" + Converter.fixString(CVCLI) + "',"+ //140
						"'" + Converter.fixString(CVESC) + "',"+ //141
						"'" + Converter.fixString(EMIBLIN) + "',"+ //142
						"'" + Converter.fixString(CVSUBV) + "',"+ //143
						"'" + Converter.fixString(EMCDDIFN) + "',"+ //144
						"'" + Converter.fixString(EMDICT) + "',"+ //145
						"'" + Converter.fixString(EMCICT) + "',"+ //146
						"'" + Converter.fixString(EMDCCT) + "',"+ //147
						"'" + Converter.fixString(EMCCCT) + "',"+ //148
						"'" + Converter.fixString(CVFRPT80) + "',"+ //149
						"" + NumberUtil.toString(EMCONVI) + ","+ //150
						"'" + Converter.fixString(EMGP) + "',"+ //151
						"'" + Converter.fixString(EMARTCOD) + "',"+ //152
						"'" + Converter.fixString(EMIBPAIS) + "',"+ //153
						"'" + Converter.fixString(EMULTPRART) + "',"+ //154
						"'" + Converter.fixString(EMCLIEXT) + "',"+ //155
						"'" + Converter.fixString(EMFACFINAL) + "',"+ //156
						"'" + Converter.fixString(EMPREFACT) + "',"+ //157
						"'" + Converter.fixString(EMCGPSE) + "',"+ //158
						"'" + Converter.fixString(EMDGPSE) + "',"+ //159
						"'" + Converter.fixString(EMCGPSA) + "',"+ //160
						"'" + Converter.fixString(EMDGPSA) + "',"+ //161
						"'" + Converter.fixString(MACUCOD) + "',"+ //162
						"'" + Converter.fixString(EMACTEJE) + "',"+ //163
						"'" + Converter.fixString(CALEFECT) + "',"+ //164
						"'" + Converter.fixString(CVEFECT) + "',"+ //165
						"'" + Converter.fixString(EMMONCOD) + "',"+ //166
						"'" + Converter.fixString(EMPFP) + "',"+ //167
						"'" + Converter.fixString(EMPWWW) + "',"+ //168
						"'" + Converter.fixString(EMPCODM) + "',"+ //169
						"'" + Converter.fixString(ACTIVO) + "')"; //170
			
			
			// Runs through the inherited write(String). Nothing here checks whether a row with
			// this EMIBCOD already exists; exists() or getNextCod can be used before calling.
			write(sqlText);
		}

		/// <summary>
		/// Writes every field back to the row chosen by getWhereCondition. SET and WHERE both take
		/// EMIBCOD from the same field, so update cannot move a row to a new code: calling
		/// setEMIBCOD first makes the statement target the row that already has the new code.
		/// </summary>
		public override void update() 
		{
			// Column order matches write, entries 1 to 170; the last assignment has no trailing
			// comma so that " where " follows it directly.
			String sqlText = "update EMPRESAS set " +
								  "EMIBCOD = '" + Converter.fixString(EMIBCOD) + "',"+ //1
								  "EMCONTGI = " + NumberUtil.toString(EMCONTGI) + ","+ //2
								  "EMN_ORD = " + NumberUtil.toString(EMN_ORD) + ","+ //3
								  "EMCONCC = " + NumberUtil.toString(EMCONCC) + ","+ //4
								  "EMCONTR = " + NumberUtil.toString(EMCONTR) + ","+ //5
								  "CVENTCUE = '" + Converter.fixString(CVENTCUE) + "',"+ //6
								  "CVCSPD = '" + Converter.fixString(CVCSPD) + "',"+ //7
								  "CVCOMVTAS = '" + Converter.fixString(CVCOMVTAS) + "',"+ //8
								  "CVIPD = '" + Converter.fixString(CVIPD) + "',"+ //9
								  "CVTIM = '" + Converter.fixString(CVTIM) + "',"+ //10
								  "CVPLIB = '" + Converter.fixString(CVPLIB) + "',"+ //11
								  "CVPREPLIB = '" + Converter.fixString(CVPREPLIB) + "',"+ //12
								  "CVPARPLIB = '" + Converter.fixString(CVPARPLIB) + "',"+ //13
								  "CVSUBPLIB = '" + Converter.fixString(CVSUBPLIB) + "',"+ //14
								  "CVPVPO = '" + Converter.fixString(CVPVPO) + "',"+ //15
								  "CVPREPVPO = '" + Converter.fixString(CVPREPVPO) + "',"+ //16
								  "CVPARPVPO = '" + Converter.fixString(CVPARPVPO) + "',"+ //17
								  "CVSUBPVPO = '" + Converter.fixString(CVSUBPVPO) + "',"+ //18
								  "CVOTRP = '" + Converter.fixString(CVOTRP) + "',"+ //19
								  "CVPREOTRP = '" + Converter.fixString(CVPREOTRP) + "',"+ //20
								  "CVPAROTRP = '" + Converter.fixString(CVPAROTRP) + "',"+ //21
								  "CVSUBOTRP = '" + Converter.fixString(CVSUBOTRP) + "',"+ //22
								  "CVREXIS = '" + Converter.fixString(CVREXIS) + "',"+ //23
								  "CVPREREXIS = '" + Converter.fixString(CVPREREXIS) + "',"+ //24
								  "CVPARREXIS = '" + Converter.fixString(CVPARREXIS) + "',"+ //25
								  "CVSUBREXIS = '" + Converter.fixString(CVSUBREXIS) + "',"+ //26
								  "CVEXIS = '" + Converter.fixString(CVEXIS) + "',"+ //27
								  "CVPROV = '" + Converter.fixString(CVPROV) + "',"+ //28
								  "CVINGPRO = '" + Converter.fixString(CVINGPRO) + "',"+ //29
								  "CVPREINGPR = '" + Converter.fixString(CVPREINGPR) + "',"+ //30
								  "CVPARINGPR = '" + Converter.fixString(CVPARINGPR) + "',"+ //31
								  "CVSUBINGPR = '" + Converter.fixString(CVSUBINGPR) + "',"+ //32
								  "CVTRAEI = '" + Converter.fixString(CVTRAEI) + "',"+ //33
								  "CVPRETRAEI = '" + Converter.fixString(CVPRETRAEI) + "',"+ //34
								  "CVPARTRAEI = '" + Converter.fixString(CVPARTRAEI) + "',"+ //35
								  "CVSUBTRAEI = '" + Converter.fixString(CVSUBTRAEI) + "',"+ //36
								  "CVTRAIE = '" + Converter.fixString(CVTRAIE) + "',"+ //37
								  "CVPRETRAIE = '" + Converter.fixString(CVPRETRAIE) + "',"+ //38
								  "CVPARTRAIE = '" + Converter.fixString(CVPARTRAIE) + "',"+ //39
								  "CVSUBTRAIE = '" + Converter.fixString(CVSUBTRAIE) + "',"+ //40
								  "CVINGINT = '" + Converter.fixString(CVINGINT) + "',"+ //41
								  "CVPREINGIN = '" + Converter.fixString(CVPREINGIN) + "',"+ //42
								  "CVPARINGIN = '" + Converter.fixString(CVPARINGIN) + "',"+ //43
								  "CVSUBINGIN = '" + Converter.fixString(CVSUBINGIN) + "',"+ //44
								  "CVIND = '" + Converter.fixString(CVIND) + "',"+ //45
								  "CVPREIND = '" + Converter.fixString(CVPREIND) + "',"+ //46
								  "CVPARIND = '" + Converter.fixString(CVPARIND) + "',"+ //47
								  "CVSUBIND = '" + Converter.fixString(CVSUBIND) + "',"+ //48
								  "CALPTOL = '" + Converter.fixString(CALPTOL) + "',"+ //49
								  "CALPREPTOL = '" + Converter.fixString(CALPREPTOL) + "',"+ //50
								  "CALPARPTOL = '" + Converter.fixString(CALPARPTOL) + "',"+ //51
								  "CALSUBPTOL = '" + Converter.fixString(CALSUBPTOL) + "',"+ //52
								  "CALPTOV = '" + Converter.fixString(CALPTOV) + "',"+ //53
								  "CALPREPTOV = '" + Converter.fixString(CALPREPTOV) + "',"+ //54
								  "CALPARPTOV = '" + Converter.fixString(CALPARPTOV) + "',"+ //55
								  "CALSUBPTOV = '" + Converter.fixString(CALSUBPTOV) + "',"+ //56
								  "CALOTRPROD = '" + Converter.fixString(CALOTRPROD) + "',"+ //57
								  "CALPREOTRP = '" + Converter.fixString(CALPREOTRP) + "',"+ //58
								  "CALPAROTRP = '" + Converter.fixString(CALPAROTRP) + "',"+ //59
								  "CALSUBOTRP = '" + Converter.fixString(CALSUBOTRP) + "',"+ //60
								  "CALSUBINQ = '" + Converter.fixString(CALSUBINQ) + "',"+ //61
								  "CALIMPBI = '" + Converter.fixString(CALIMPBI) + "',"+ //62
								  "CALPREIMPB = '" + Converter.fixString(CALPREIMPB) + "',"+ //63
								  "CALPARIMPB = '" + Converter.fixString(CALPARIMPB) + "',"+ //64
								  "CALSUBIMPB = '" + Converter.fixString(CALSUBIMPB) + "',"+ //65
								  "CALGACO = '" + Converter.fixString(CALGACO) + "',"+ //66
								  "CALPREGACO = '" + Converter.fixString(CALPREGACO) + "',"+ //67
								  "CALPARGACO = '" + Converter.fixString(CALPARGACO) + "',"+ //68
								  "CALSUBGACO = '" + Converter.fixString(CALSUBGACO) + "',"+ //69
								  "CALOTRGAS = '" + Converter.fixString(CALOTRGAS) + "',"+ //70
								  "CALPREOTRG = '" + Converter.fixString(CALPREOTRG) + "',"+ //71
								  "CALPAROTRG = '" + Converter.fixString(CALPAROTRG) + "',"+ //72
								  "CALSUBOTRG = '" + Converter.fixString(CALSUBOTRG) + "',"+ //73
								  "CALFILAR = '" + Converter.fixString(CALFILAR) + "',"+ //74
								  "CALFICOR = '" + Converter.fixString(CALFICOR) + "',"+ //75
								  "EMIBDEN = '" + Converter.fixString(EMIBDEN) + "',"+ //76
								  "EMIBNROLIN = " + NumberUtil.toString(EMIBNROLIN) + ","+ //77
								  "EMIBFAC = '" + Converter.fixString(EMIBFAC) + "',"+ //78
								  "EMIBNCO = " + NumberUtil.toString(EMIBNCO) + ","+ //79
								  "EMIBDOM = '" + Converter.fixString(EMIBDOM) + "',"+ //80
								  "CPOSCOD = " + NumberUtil.toString(CPOSCOD) + ","+ //81
								  "EMIBCIF = '" + Converter.fixString(EMIBCIF) + "',"+ //82
								  "EMIBTEL = '" + Converter.fixString(EMIBTEL) + "',"+ //83
								  "EMIBFAX = '" + Converter.fixString(EMIBFAX) + "',"+ //84
								  "EMIBMAIL = '" + Converter.fixString(EMIBMAIL) + "',"+ //85
								  "EMULNRO = " + NumberUtil.toString(EMULNRO) + ","+ //86
								  "EMULNRCP = " + NumberUtil.toString(EMULNRCP) + ","+ //87
								  "EMCDTO = '" + Converter.fixString(EMCDTO) + "',"+ //88
								  "EMCGCES = '" + Converter.fixString(EMCGCES) + "',"+ //89
								  "EMCDIF = '" + Converter.fixString(EMCDIF) + "',"+ //90
								  "EMCGREC = '" + Converter.fixString(EMCGREC) + "',"+ //91
								  "EMCGIMP = '" + Converter.fixString(EMCGIMP) + "',"+ //92
								  "EMCIFIN = '" + Converter.fixString(EMCIFIN) + "',"+ //93
								  "EMCORDEB = '" + Converter.fixString(EMCORDEB) + "',"+ //94
								  "EMCORHAB = '" + Converter.fixString(EMCORHAB) + "',"+ //95
								  "EMBLOQUEO = '" + Converter.fixString(EMBLOQUEO) + "',"+ //96
								  "EMPROV = " + NumberUtil.toString(EMPROV) + ","+ //97
								  "EMCLIV = " + NumberUtil.toString(EMCLIV) + ","+ //98
								  "EMIBORDS = '" + Converter.fixString(EMIBORDS) + "',"+ //99
								  "EMCONCP = " + NumberUtil.toString(EMCONCP) + ","+ //100
								  "EMCONPTC = " + NumberUtil.toString(EMCONPTC) + ","+ //101
								  "EMCONPTCP = " + NumberUtil.toString(EMCONPTCP) + ","+ //102
								  "EMCONCTCLI = '" + Converter.fixString(EMCONCTCLI) + "',"+ //103
								  "EMTIPDIVA = '" + Converter.fixString(EMTIPDIVA) + "',"+ //104
								  "EMEURO = " + NumberUtil.toString(EMEURO) + ","+ //105
								  "EMIBNOT = '" + Converter.fixString(EMIBNOT) + "',"+ //106
								  "EMIBCPOCN = " + NumberUtil.toString(EMIBCPOCN) + ","+ //107
								  "EMIBFECCON = " + DateUtil.getCompleteDateRepresentation(EMIBFECCON) + ","+ //108
								  "EMIBNPROT = '" + Converter.fixString(EMIBNPROT) + "',"+ //109
								  "EMIBRME = '" + Converter.fixString(EMIBRME) + "',"+ //110
								  "EMIBIVAN = '" + Converter.fixString(EMIBIVAN) + "',"+ //111
								  "EMIBIVAR = '" + Converter.fixString(EMIBIVAR) + "',"+ //112
								  "EMIBEURO = " + NumberUtil.toString(EMIBEURO) + ","+ //113
								  "EMIBPROVC = '" + Converter.fixString(EMIBPROVC) + "',"+ //114
								  "EMIBAPOD = '" + Converter.fixString(EMIBAPOD) + "',"+ //115
								  "EMIBAPOE = '" + Converter.fixString(EMIBAPOE) + "',"+ //116
								  "EMIBANUTR = '" + Converter.fixString(EMIBANUTR) + "',"+ //117
								  "EMIBR = " + NumberUtil.toString(EMIBR) + ","+ //118
								  "EMIBG = " + NumberUtil.toString(EMIBG) + ","+ //119
								  "EMIBB = " + NumberUtil.toString(EMIBB) + ","+ //120
								  "EMIBBPM = '" + Converter.fixString(EMIBBPM) + "',"+ //121
								  "EMGCTAPV = '" + Converter.fixString(EMGCTAPV) + "',"+ //122
								  "EMGARTPCC = '" + Converter.fixString(EMGARTPCC) + "',"+ //123
								  "EMGARTPCD = '" + Converter.fixString(EMGARTPCD) + "',"+ //124
								  "EMGCTADC = '" + Converter.fixString(EMGCTADC) + "',"+ //125
								  "EMGCTADV = '" + Converter.fixString(EMGCTADV) + "',"+ //126
								  "EMGTITY = '" + Converter.fixString(EMGTITY) + "',"+ //127
								  "EMGTITX = '" + Converter.fixString(EMGTITX) + "',"+ //128
								  "DELCAV = " + NumberUtil.toString(DELCAV) + ","+ //129
								  "DELCAC = " + NumberUtil.toString(DELCAC) + ","+ //130
								  "ALFECDR = " + NumberUtil.toString(ALFECDR) + ","+ //131
								  "ALFINCO = " + NumberUtil.toString(ALFINCO) + ","+ //132
								  "ALAVIAR = " + NumberUtil.toString(ALAVIAR) + ","+ //133
								  "CALCTACLI = '" + Converter.fixString(CALCTACLI) + "',"+ //134
								  "EMCGFIN = '" + Converter.fixString(EMCGFIN) + "',"+ //135
								  "EMIBVPM = '" + Converter.fixString(EMIBVPM) + "',"+ //136
								  "EMIBHPM = '" + Converter.fixString(EMIBHPM) + "',"+ //137
								  "EMIBOPM = '" + Converter.fixString(EMIBOPM) + "',"+ //138
								  "EMCONTPE = "+ NumberUtil.toString(EMCONTPE) + ","+ //139
								  "CVCLI = '" + Converter.fixString(CVCLI) + "',"+ //140
								  "CVESC = '" + Converter.fixString(CVESC) + "',"+ //141
								  "EMIBLIN = '" + Converter.fixString(EMIBLIN) + "',"+ //142
								  "CVSUBV = '" + Converter.fixString(CVSUBV) + "',"+ //143
								  "EMCDDIFN = '" + Converter.fixString(EMCDDIFN) + "',"+ //144
								  "EMDICT = '" + Converter.fixString(EMDICT) + "',"+ //145
								  "EMCICT = '" + Converter.fixString(EMCICT) + "',"+ //146
								  "EMDCCT = '" + Converter.fixString(EMDCCT) + "',"+ //147
								  "EMCCCT = '" + Converter.fixString(EMCCCT) + "',"+ //148
								  "CVFRPT80 = '" + Converter.fixString(CVFRPT80) + "',"+ //149
								  "EMCONVI = " + NumberUtil.toString(EMCONVI) + ","+ //150
								  "EMGP = '" + Converter.fixString(EMGP) + "',"+ //151
								  "EMARTCOD = '" + Converter.fixString(EMARTCOD) + "',"+ //152
								  "EMIBPAIS = '" + Converter.fixString(EMIBPAIS) + "',"+ //153
								  "EMULTPRART = '" + Converter.fixString(EMULTPRART) + "',"+ //154
								  "EMCLIEXT = '" + Converter.fixString(EMCLIEXT) + "',"+ //155
								  "EMFACFINAL = '" + Converter.fixString(EMFACFINAL) + "',"+ //156
								  "EMPREFACT = '" + Converter.fixString(EMPREFACT) + "',"+ //157
								  "EMCGPSE = '" + Converter.fixString(EMCGPSE) + "',"+ //158
								  "EMDGPSE = '" + Converter.fixString(EMDGPSE) + "',"+ //159
								  "EMCGPSA = '" + Converter.fixString(EMCGPSA) + "',"+ //160
								  "EMDGPSA = '" + Converter.fixString(EMDGPSA) + "',"+ //161
								  "MACUCOD = '" + Converter.fixString(MACUCOD) + "',"+ //162
								  "EMACTEJE = '" + Converter.fixString(EMACTEJE) + "',"+ //163
								  "CALEFECT = '" + Converter.fixString(CALEFECT) + "',"+ //164
								  "CVEFECT = '" + Converter.fixString(CVEFECT) + "',"+ //165
								  "EMMONCOD = '" + Converter.fixString(EMMONCOD) + "',"+ //166
								  "EMPFP = '" + Converter.fixString(EMPFP) + "',"+ //167
								  "EMPWWW = '" + Converter.fixString(EMPWWW) + "',"+ //168
								  "EMPCODM = '" + Converter.fixString(EMPCODM) + "',"+ //169
								  "ACTIVO = '" + Converter.fixString(ACTIVO) + "'"+ //170
								  " where "+getWhereCondition();
			// Runs through the inherited update(String); the second semicolon is an empty
			// statement.
			update(sqlText); ;
		}

		/// <summary>
		/// Removes the rows matching the current EMIBCOD. isEmpresaAsociada can be called first to
		/// see whether COSFAOC, IMFRA or OBRAS still have rows that refer to this code.
		/// </summary>
		public override void delete() {
			String sqlText = "delete from EMPRESAS where "+getWhereCondition();
			delete(sqlText);
		}

		/// <summary>
		/// metodo que devuelve un true o false si un registro esta bloqueado
		/// </summary>
		/// <returns></returns>
		public bool Lock() {
			// Oracle's for update nowait locks the selected row for the current transaction and
			// makes the database raise an error at once if another session already holds that
			// lock, instead of waiting. How such an error reaches the caller, as false or as an
			// exception, depends on the inherited read(String).
			String sqlText = "select * from EMPRESAS where "+getWhereCondition() + " for update nowait";;
			return read(sqlText);
		}

		/// <summary>
		/// The only place where the key condition is built; read, exists, update, delete and Lock
		/// all append its result after "where". It is public, so other code can reuse it, and it
		/// reads EMIBCOD at the moment of the call.
		/// </summary>
		public String getWhereCondition() {
			String whereText = "EMIBCOD = '" + Converter.fixString(EMIBCOD) + "'";
			return whereText;
		}

		/// <summary>
		/// Método (creado ad-hoc para este fichero) que busca el número de empresas que tienen una Determinada Codificación
		/// </summary>
		/// <returns></returns>
		public long getNroEmpresasCIF(string sCodigoCIF) {
            // Unlike ExistsIdentificadorFiscalEmpresa, this counts every company with the CIF,
            // including the current one. Example: if companies "3" and "5" share the CIF, the
            // result is 2 whichever of them is loaded.
            String sqlText = "SELECT Count(*) CANT FROM EMPRESAS WHERE EMIBCIF='" + Converter.fixString(sCodigoCIF) + "'";
            // readLong takes the value from the column aliased CANT in the query, so the alias and
            // the name passed here must stay the same.
            return readLong(sqlText, "CANT");
		}

		/// <summary>
		/// Changing EMIBCOD changes which row read, exists, update, delete, Lock and
		/// isEmpresaAsociada work on, because each builds its SQL from this field when called.
		/// </summary>
		public void setEMIBCOD(String EMIBCOD) {
				this.EMIBCOD = EMIBCOD;
		}
		/// <summary>
		/// Setters only assign and do no checks; nothing reaches the database until write or update
		/// runs, and a value set here is overwritten by the next load.
		/// </summary>
		public void setEMCONTGI(long EMCONTGI) {
				this.EMCONTGI = EMCONTGI;
		}
		public void setEMN_ORD(long EMN_ORD) {
				this.EMN_ORD = EMN_ORD;
		}
		public void setEMCONCC(long EMCONCC) {
				this.EMCONCC = EMCONCC;
		}
		public void setEMCONTR(long EMCONTR) {
				this.EMCONTR = EMCONTR;
		}
		public void setCVENTCUE(String CVENTCUE) {
				this.CVENTCUE = CVENTCUE;
		}
		public void setCVCSPD(String CVCSPD) {
				this.CVCSPD = CVCSPD;
		}
		public void setCVCOMVTAS(String CVCOMVTAS) {
				this.CVCOMVTAS = CVCOMVTAS;
		}
		public void setCVIPD(String CVIPD) {
				this.CVIPD = CVIPD;
		}
		public void setCVTIM(String CVTIM) {
				this.CVTIM = CVTIM;
		}
		public void setCVPLIB(String CVPLIB) {
				this.CVPLIB = CVPLIB;
		}
		public void setCVPREPLIB(String CVPREPLIB) {
				this.CVPREPLIB = CVPREPLIB;
		}
		public void setCVPARPLIB(String CVPARPLIB) {
				this.CVPARPLIB = CVPARPLIB;
		}
		public void setCVSUBPLIB(String CVSUBPLIB) {
				this.CVSUBPLIB = CVSUBPLIB;
		}
		public void setCVPVPO(String CVPVPO) {
				this.CVPVPO = CVPVPO;
		}
		public void setCVPREPVPO(String CVPREPVPO) {
				this.CVPREPVPO = CVPREPVPO;
		}
		public void setCVPARPVPO(String CVPARPVPO) {
				this.CVPARPVPO = CVPARPVPO;
		}
		public void setCVSUBPVPO(String CVSUBPVPO) {
				this.CVSUBPVPO = CVSUBPVPO;
		}
		public void setCVOTRP(String CVOTRP) {
				this.CVOTRP = CVOTRP;
		}
		public void setCVPREOTRP(String CVPREOTRP) {
				this.CVPREOTRP = CVPREOTRP;
		}
		public void setCVPAROTRP(String CVPAROTRP) {
				this.CVPAROTRP = CVPAROTRP;
		}
		public void setCVSUBOTRP(String CVSUBOTRP) {
				this.CVSUBOTRP = CVSUBOTRP;
		}
		public void setCVREXIS(String CVREXIS) {
				this.CVREXIS = CVREXIS;
		}
		public void setCVPREREXIS(String CVPREREXIS) {
				this.CVPREREXIS = CVPREREXIS;
		}
		public void setCVPARREXIS(String CVPARREXIS) {
				this.CVPARREXIS = CVPARREXIS;
		}
		public void setCVSUBREXIS(String CVSUBREXIS) {
				this.CVSUBREXIS = CVSUBREXIS;
		}
		public void setCVEXIS(String CVEXIS) {
				this.CVEXIS = CVEXIS;
		}
		public void setCVPROV(String CVPROV) {
				this.CVPROV = CVPROV;
		}
		public void setCVINGPRO(String CVINGPRO) {
				this.CVINGPRO = CVINGPRO;
		}
		public void setCVPREINGPR(String CVPREINGPR) {
				this.CVPREINGPR = CVPREINGPR;
		}
		public void setCVPARINGPR(String CVPARINGPR) {
				this.CVPARINGPR = CVPARINGPR;
		}
		public void setCVSUBINGPR(String CVSUBINGPR) {
				this.CVSUBINGPR = CVSUBINGPR;
		}
		public void setCVTRAEI(String CVTRAEI) {
				this.CVTRAEI = CVTRAEI;
		}
		public void setCVPRETRAEI(String CVPRETRAEI) {
				this.CVPRETRAEI = CVPRETRAEI;
		}
		public void setCVPARTRAEI(String CVPARTRAEI) {
				this.CVPARTRAEI = CVPARTRAEI;
		}
		public void setCVSUBTRAEI(String CVSUBTRAEI) {
				this.CVSUBTRAEI = CVSUBTRAEI;
		}
		public void setCVTRAIE(String CVTRAIE) {
				this.CVTRAIE = CVTRAIE;
		}
		public void setCVPRETRAIE(String CVPRETRAIE) {
				this.CVPRETRAIE = CVPRETRAIE;
		}
		public void setCVPARTRAIE(String CVPARTRAIE) {
				this.CVPARTRAIE = CVPARTRAIE;
		}
		public void setCVSUBTRAIE(String CVSUBTRAIE) {
				this.CVSUBTRAIE = CVSUBTRAIE;
		}
		public void setCVINGINT(String CVINGINT) {
				this.CVINGINT = CVINGINT;
		}
		public void setCVPREINGIN(String CVPREINGIN) {
				this.CVPREINGIN = CVPREINGIN;
		}
		public void setCVPARINGIN(String CVPARINGIN) {
				this.CVPARINGIN = CVPARINGIN;
		}
		public void setCVSUBINGIN(String CVSUBINGIN) {
				this.CVSUBINGIN = CVSUBINGIN;
		}
		public void setCVIND(String CVIND) {
				this.CVIND = CVIND;
		}
		public void setCVPREIND(String CVPREIND) {
				this.CVPREIND = CVPREIND;
		}
		public void setCVPARIND(String CVPARIND) {
				this.CVPARIND = CVPARIND;
		}
		public void setCVSUBIND(String CVSUBIND) {
				this.CVSUBIND = CVSUBIND;
		}
		public void setCALPTOL(String CALPTOL) {
				this.CALPTOL = CALPTOL;
		}
		public void setCALPREPTOL(String CALPREPTOL) {
				this.CALPREPTOL = CALPREPTOL;
		}
		public void setCALPARPTOL(String CALPARPTOL) {
				this.CALPARPTOL = CALPARPTOL;
		}
		public void setCALSUBPTOL(String CALSUBPTOL) {
				this.CALSUBPTOL = CALSUBPTOL;
		}
		public void setCALPTOV(String CALPTOV) {
				this.CALPTOV = CALPTOV;
		}
		public void setCALPREPTOV(String CALPREPTOV) {
				this.CALPREPTOV = CALPREPTOV;
		}
		public void setCALPARPTOV(String CALPARPTOV) {
				this.CALPARPTOV = CALPARPTOV;
		}
		public void setCALSUBPTOV(String CALSUBPTOV) {
				this.CALSUBPTOV = CALSUBPTOV;
		}
		public void setCALOTRPROD(String CALOTRPROD) {
				this.CALOTRPROD = CALOTRPROD;
		}
		public void setCALPREOTRP(String CALPREOTRP) {
				this.CALPREOTRP = CALPREOTRP;
		}
		public void setCALPAROTRP(String CALPAROTRP) {
				this.CALPAROTRP = CALPAROTRP;
		}
		public void setCALSUBOTRP(String CALSUBOTRP) {
				this.CALSUBOTRP = CALSUBOTRP;
		}
		public void setCALSUBINQ(String CALSUBINQ) {
				this.CALSUBINQ = CALSUBINQ;
		}
		public void setCALIMPBI(String CALIMPBI) {
				this.CALIMPBI = CALIMPBI;
		}
		public void setCALPREIMPB(String CALPREIMPB) {
				this.CALPREIMPB = CALPREIMPB;
		}
		public void setCALPARIMPB(String CALPARIMPB) {
				this.CALPARIMPB = CALPARIMPB;
		}
		public void setCALSUBIMPB(String CALSUBIMPB) {
				this.CALSUBIMPB = CALSUBIMPB;
		}
		public void setCALGACO(String CALGACO) {
				this.CALGACO = CALGACO;
		}
		public void setCALPREGACO(String CALPREGACO) {
				this.CALPREGACO = CALPREGACO;
		}
		public void setCALPARGACO(String CALPARGACO) {
				this.CALPARGACO = CALPARGACO;
		}
		public void setCALSUBGACO(String CALSUBGACO) {
				this.CALSUBGACO = CALSUBGACO;
		}
		public void setCALOTRGAS(String CALOTRGAS) {
				this.CALOTRGAS = CALOTRGAS;
		}
		public void setCALPREOTRG(String CALPREOTRG) {
				this.CALPREOTRG = CALPREOTRG;
		}
		public void setCALPAROTRG(String CALPAROTRG) {
				this.CALPAROTRG = CALPAROTRG;
		}
		public void setCALSUBOTRG(String CALSUBOTRG) {
				this.CALSUBOTRG = CALSUBOTRG;
		}
		public void setCALFILAR(String CALFILAR) {
				this.CALFILAR = CALFILAR;
		}
		public void setCALFICOR(String CALFICOR) {
				this.CALFICOR = CALFICOR;
		}
		/// <summary>
		/// The name set here is what readByDesc and readByCodeDesc compare against, so it must be
		/// set before either is called.
		/// </summary>
		public void setEMIBDEN(String EMIBDEN) {
				this.EMIBDEN = EMIBDEN;
		}
		public void setEMIBNROLIN(int EMIBNROLIN) {
				this.EMIBNROLIN = EMIBNROLIN;
		}
		public void setEMIBFAC(String EMIBFAC) {
				this.EMIBFAC = EMIBFAC;
		}
		public void setEMIBNCO(int EMIBNCO) {
				this.EMIBNCO = EMIBNCO;
		}
		public void setEMIBDOM(String EMIBDOM) {
				this.EMIBDOM = EMIBDOM;
		}
		public void setCPOSCOD(long CPOSCOD) {
				this.CPOSCOD = CPOSCOD;
		}
		/// <summary>
		/// existsCif reads this field; ExistsIdentificadorFiscalEmpresa and getNroEmpresasCIF take
		/// their CIF as a parameter and ignore it.
		/// </summary>
		public void setEMIBCIF(String EMIBCIF) {
				this.EMIBCIF = EMIBCIF;
		}
		public void setEMIBTEL(String EMIBTEL) {
				this.EMIBTEL = EMIBTEL;
		}
		public void setEMIBFAX(String EMIBFAX) {
				this.EMIBFAX = EMIBFAX;
		}
		public void setEMIBMAIL(String EMIBMAIL) {
				this.EMIBMAIL = EMIBMAIL;
		}
		public void setEMULNRO(int EMULNRO) {
				this.EMULNRO = EMULNRO;
		}
		public void setEMULNRCP(int EMULNRCP) {
				this.EMULNRCP = EMULNRCP;
		}
		public void setEMCDTO(String EMCDTO) {
				this.EMCDTO = EMCDTO;
		}
		public void setEMCGCES(String EMCGCES) {
				this.EMCGCES = EMCGCES;
		}
		public void setEMCDIF(String EMCDIF) {
				this.EMCDIF = EMCDIF;
		}
		public void setEMCGREC(String EMCGREC) {
				this.EMCGREC = EMCGREC;
		}
		public void setEMCGIMP(String EMCGIMP) {
				this.EMCGIMP = EMCGIMP;
		}
		public void setEMCIFIN(String EMCIFIN) {
				this.EMCIFIN = EMCIFIN;
		}
		public void setEMCORDEB(String EMCORDEB) {
				this.EMCORDEB = EMCORDEB;
		}
		public void setEMCORHAB(String EMCORHAB) {
				this.EMCORHAB = EMCORHAB;
		}
		public void setEMBLOQUEO(String EMBLOQUEO) {
				this.EMBLOQUEO = EMBLOQUEO;
		}
		public void setEMPROV(int EMPROV) {
				this.EMPROV = EMPROV;
		}
		public void setEMCLIV(int EMCLIV) {
				this.EMCLIV = EMCLIV;
		}
		public void setEMIBORDS(String EMIBORDS) {
				this.EMIBORDS = EMIBORDS;
		}
		public void setEMCONCP(long EMCONCP) {
				this.EMCONCP = EMCONCP;
		}
		public void setEMCONPTC(long EMCONPTC) {
				this.EMCONPTC = EMCONPTC;
		}
		public void setEMCONPTCP(long EMCONPTCP) {
				this.EMCONPTCP = EMCONPTCP;
		}
		public void setEMCONCTCLI(String EMCONCTCLI) {
				this.EMCONCTCLI = EMCONCTCLI;
		}
		public void setEMTIPDIVA(String EMTIPDIVA) {
				this.EMTIPDIVA = EMTIPDIVA;
		}
		public void setEMEURO(int EMEURO) {
				this.EMEURO = EMEURO;
		}
		public void setEMIBNOT(String EMIBNOT) {
				this.EMIBNOT = EMIBNOT;
		}
		public void setEMIBCPOCN(long EMIBCPOCN) {
				this.EMIBCPOCN = EMIBCPOCN;
		}
		/// <summary>
		/// The value is written later through DateUtil.getCompleteDateRepresentation, not quoted as
		/// text.
		/// </summary>
		public void setEMIBFECCON(DateTime EMIBFECCON) {
				this.EMIBFECCON = EMIBFECCON;
		}
		public void setEMIBNPROT(String EMIBNPROT) {
				this.EMIBNPROT = EMIBNPROT;
		}
		public void setEMIBRME(String EMIBRME) {
				this.EMIBRME = EMIBRME;
		}
		public void setEMIBIVAN(String EMIBIVAN) {
				this.EMIBIVAN = EMIBIVAN;
		}
		public void setEMIBIVAR(String EMIBIVAR) {
				this.EMIBIVAR = EMIBIVAR;
		}
		/// <summary>
		/// Stored as decimal and written through NumberUtil.toString, so no conversion to double
		/// happens in this class.
		/// </summary>
		public void setEMIBEURO(decimal EMIBEURO) {
				this.EMIBEURO = EMIBEURO;
		}
		public void setEMIBPROVC(String EMIBPROVC) {
				this.EMIBPROVC = EMIBPROVC;
		}
		public void setEMIBAPOD(String EMIBAPOD) {
				this.EMIBAPOD = EMIBAPOD;
		}
		public void setEMIBAPOE(String EMIBAPOE) {
				this.EMIBAPOE = EMIBAPOE;
		}
		public void setEMIBANUTR(String EMIBANUTR) {
				this.EMIBANUTR = EMIBANUTR;
		}
		public void setEMIBR(int EMIBR) {
				this.EMIBR = EMIBR;
		}
		public void setEMIBG(int EMIBG) {
				this.EMIBG = EMIBG;
		}
		public void setEMIBB(int EMIBB) {
				this.EMIBB = EMIBB;
		}
		public void setEMIBBPM(String EMIBBPM) {
				this.EMIBBPM = EMIBBPM;
		}
		public void setEMGCTAPV(String EMGCTAPV) {
				this.EMGCTAPV = EMGCTAPV;
		}
		public void setEMGARTPCC(String EMGARTPCC) {
				this.EMGARTPCC = EMGARTPCC;
		}
		public void setEMGARTPCD(String EMGARTPCD) {
				this.EMGARTPCD = EMGARTPCD;
		}
		public void setEMGCTADC(String EMGCTADC) {
				this.EMGCTADC = EMGCTADC;
		}
		public void setEMGCTADV(String EMGCTADV) {
				this.EMGCTADV = EMGCTADV;
		}
		public void setEMGTITY(String EMGTITY) {
				this.EMGTITY = EMGTITY;
		}
		public void setEMGTITX(String EMGTITX) {
				this.EMGTITX = EMGTITX;
		}
		public void setDELCAV(long DELCAV) {
				this.DELCAV = DELCAV;
		}
		public void setDELCAC(long DELCAC) {
				this.DELCAC = DELCAC;
		}
		public void setALFECDR(int ALFECDR) {
				this.ALFECDR = ALFECDR;
		}
		public void setALFINCO(int ALFINCO) {
				this.ALFINCO = ALFINCO;
		}
		public void setALAVIAR(int ALAVIAR) {
				this.ALAVIAR = ALAVIAR;
		}
		public void setCALCTACLI(String CALCTACLI) {
				this.CALCTACLI = CALCTACLI;
		}
		public void setEMCGFIN(String EMCGFIN) {
				this.EMCGFIN = EMCGFIN;
		}
		public void setEMIBVPM(String EMIBVPM) {
				this.EMIBVPM = EMIBVPM;
		}
		public void setEMIBHPM(String EMIBHPM) {
				this.EMIBHPM = EMIBHPM;
		}
		public void setEMIBOPM(String EMIBOPM) {
				this.EMIBOPM = EMIBOPM;
		}
		public void setEMCONTPE(long EMCONTPE) {
				this.EMCONTPE = EMCONTPE;
		}
		public void setCVCLI(String CVCLI) {
				this.CVCLI = CVCLI;
		}
		public void setCVESC(String CVESC) {
				this.CVESC = CVESC;
		}
		public void setEMIBLIN(String EMIBLIN) {
				this.EMIBLIN = EMIBLIN;
		}
		public void setCVSUBV(String CVSUBV) {
				this.CVSUBV = CVSUBV;
		}
		public void setEMCDDIFN(String EMCDDIFN) {
				this.EMCDDIFN = EMCDDIFN;
		}
		public void setEMDICT(String EMDICT) {
				this.EMDICT = EMDICT;
		}
		public void setEMCICT(String EMCICT) {
				this.EMCICT = EMCICT;
		}
		public void setEMDCCT(String EMDCCT) {
				this.EMDCCT = EMDCCT;
		}
		public void setEMCCCT(String EMCCCT) {
				this.EMCCCT = EMCCCT;
		}
		public void setCVFRPT80(String CVFRPT80) {
				this.CVFRPT80 = CVFRPT80;
		}
		public void setEMCONVI(long EMCONVI) {
				this.EMCONVI = EMCONVI;
		}
		public void setEMGP(String EMGP) {
				this.EMGP = EMGP;
		}
		public void setEMARTCOD(String EMARTCOD) {
				this.EMARTCOD = EMARTCOD;
		}
		public void setEMIBPAIS(String EMIBPAIS) {
				this.EMIBPAIS = EMIBPAIS;
		}
		public void setEMULTPRART(String EMULTPRART) {
				this.EMULTPRART = EMULTPRART;
		}
		public void setEMCLIEXT(String EMCLIEXT) {
				this.EMCLIEXT = EMCLIEXT;
		}
		public void setEMFACFINAL(String EMFACFINAL) {
				this.EMFACFINAL = EMFACFINAL;
		}
		public void setEMPREFACT(String EMPREFACT) {
				this.EMPREFACT = EMPREFACT;
		}
		public void setEMCGPSE(String EMCGPSE) {
				this.EMCGPSE = EMCGPSE;
		}
		public void setEMDGPSE(String EMDGPSE) {
				this.EMDGPSE = EMDGPSE;
		}
		public void setEMCGPSA(String EMCGPSA) {
				this.EMCGPSA = EMCGPSA;
		}
		public void setEMDGPSA(String EMDGPSA) {
				this.EMDGPSA = EMDGPSA;
		}
		public void setMACUCOD(String MACUCOD) {
				this.MACUCOD = MACUCOD;
		}
		public void setEMACTEJE(String EMACTEJE) {
				this.EMACTEJE = EMACTEJE;
		}
		public void setCALEFECT(String CALEFECT) {
				this.CALEFECT = CALEFECT;
		}
		public void setCVEFECT(String CVEFECT) {
				this.CVEFECT = CVEFECT;
		}
		public void setEMMONCOD(String EMMONCOD) {
				this.EMMONCOD = EMMONCOD;
		}
		public void setEMPFP(String EMPFP) {
				this.EMPFP = EMPFP;
		}
		public void setEMPWWW(String EMPWWW) {
				this.EMPWWW = EMPWWW;
		}
		/// <summary>
		/// Set this before readByNewCode or readByCodeDesc, which build their WHERE text from it.
		/// </summary>
		public void setEMPCODM(String EMPCODM) {
				this.EMPCODM = EMPCODM;
		}
		/// <summary>
		/// The counting methods distinguish 'S' and 'N' in this column, so those are the values
		/// they recognise.
		/// </summary>
		public void setACTIVO(String ACTIVO) {
				this.ACTIVO = ACTIVO;
		}


		/// <summary>
		/// Getters return whatever the last load or setter stored; before either, text fields are
		/// null, numeric fields 0 and EMIBFECCON default(DateTime).
		/// </summary>
		public String getEMIBCOD() {
				return EMIBCOD;
		}
		public long getEMCONTGI() {
				return EMCONTGI;
		}
		public long getEMN_ORD() {
				return EMN_ORD;
		}
		public long getEMCONCC() {
				return EMCONCC;
		}
		public long getEMCONTR() {
				return EMCONTR;
		}
		public String getCVENTCUE() {
				return CVENTCUE;
		}
		public String getCVCSPD() {
				return CVCSPD;
		}
		public String getCVCOMVTAS() {
				return CVCOMVTAS;
		}
		public String getCVIPD() {
				return CVIPD;
		}
		public String getCVTIM() {
				return CVTIM;
		}
		public String getCVPLIB() {
				return CVPLIB;
		}
		public String getCVPREPLIB() {
				return CVPREPLIB;
		}
		public String getCVPARPLIB() {
				return CVPARPLIB;
		}
		public String getCVSUBPLIB() {
				return CVSUBPLIB;
		}
		public String getCVPVPO() {
				return CVPVPO;
		}
		public String getCVPREPVPO() {
				return CVPREPVPO;
		}
		public String getCVPARPVPO() {
				return CVPARPVPO;
		}
		public String getCVSUBPVPO() {
				return CVSUBPVPO;
		}
		public String getCVOTRP() {
				return CVOTRP;
		}
		public String getCVPREOTRP() {
				return CVPREOTRP;
		}
		public String getCVPAROTRP() {
				return CVPAROTRP;
		}
		public String getCVSUBOTRP() {
				return CVSUBOTRP;
		}
		public String getCVREXIS() {
				return CVREXIS;
		}
		public String getCVPREREXIS() {
				return CVPREREXIS;
		}
		public String getCVPARREXIS() {
				return CVPARREXIS;
		}
		public String getCVSUBREXIS() {
				return CVSUBREXIS;
		}
		public String getCVEXIS() {
				return CVEXIS;
		}
		public String getCVPROV() {
				return CVPROV;
		}
		public String getCVINGPRO() {
				return CVINGPRO;
		}
		public String getCVPREINGPR() {
				return CVPREINGPR;
		}
		public String getCVPARINGPR() {
				return CVPARINGPR;
		}
		public String getCVSUBINGPR() {
				return CVSUBINGPR;
		}
		public String getCVTRAEI() {
				return CVTRAEI;
		}
		public String getCVPRETRAEI() {
				return CVPRETRAEI;
		}
		public String getCVPARTRAEI() {
				return CVPARTRAEI;
		}
		public String getCVSUBTRAEI() {
				return CVSUBTRAEI;
		}
		public String getCVTRAIE() {
				return CVTRAIE;
		}
		public String getCVPRETRAIE() {
				return CVPRETRAIE;
		}
		public String getCVPARTRAIE() {
				return CVPARTRAIE;
		}
		public String getCVSUBTRAIE() {
				return CVSUBTRAIE;
		}
		public String getCVINGINT() {
				return CVINGINT;
		}
		public String getCVPREINGIN() {
				return CVPREINGIN;
		}
		public String getCVPARINGIN() {
				return CVPARINGIN;
		}
		public String getCVSUBINGIN() {
				return CVSUBINGIN;
		}
		public String getCVIND() {
				return CVIND;
		}
		public String getCVPREIND() {
				return CVPREIND;
		}
		public String getCVPARIND() {
				return CVPARIND;
		}
		public String getCVSUBIND() {
				return CVSUBIND;
		}
		public String getCALPTOL() {
				return CALPTOL;
		}
		public String getCALPREPTOL() {
				return CALPREPTOL;
		}
		public String getCALPARPTOL() {
				return CALPARPTOL;
		}
		public String getCALSUBPTOL() {
				return CALSUBPTOL;
		}
		public String getCALPTOV() {
				return CALPTOV;
		}
		public String getCALPREPTOV() {
				return CALPREPTOV;
		}
		public String getCALPARPTOV() {
				return CALPARPTOV;
		}
		public String getCALSUBPTOV() {
				return CALSUBPTOV;
		}
		public String getCALOTRPROD() {
				return CALOTRPROD;
		}
		public String getCALPREOTRP() {
				return CALPREOTRP;
		}
		public String getCALPAROTRP() {
				return CALPAROTRP;
		}
		public String getCALSUBOTRP() {
				return CALSUBOTRP;
		}
		public String getCALSUBINQ() {
				return CALSUBINQ;
		}
		public String getCALIMPBI() {
				return CALIMPBI;
		}
		public String getCALPREIMPB() {
				return CALPREIMPB;
		}
		public String getCALPARIMPB() {
				return CALPARIMPB;
		}
		public String getCALSUBIMPB() {
				return CALSUBIMPB;
		}
		public String getCALGACO() {
				return CALGACO;
		}
		public String getCALPREGACO() {
				return CALPREGACO;
		}
		public String getCALPARGACO() {
				return CALPARGACO;
		}
		public String getCALSUBGACO() {
				return CALSUBGACO;
		}
		public String getCALOTRGAS() {
				return CALOTRGAS;
		}
		public String getCALPREOTRG() {
				return CALPREOTRG;
		}
		public String getCALPAROTRG() {
				return CALPAROTRG;
		}
		public String getCALSUBOTRG() {
				return CALSUBOTRG;
		}
		public String getCALFILAR() {
				return CALFILAR;
		}
		public String getCALFICOR() {
				return CALFICOR;
		}
		public String getEMIBDEN() {
				return EMIBDEN;
		}
		public int getEMIBNROLIN() {
				return EMIBNROLIN;
		}
		public String getEMIBFAC() {
				return EMIBFAC;
		}
		public int getEMIBNCO() {
				return EMIBNCO;
		}
		public String getEMIBDOM() {
				return EMIBDOM;
		}
		public long getCPOSCOD() {
				return CPOSCOD;
		}
		public String getEMIBCIF() {
				return EMIBCIF;
		}
		public String getEMIBTEL() {
				return EMIBTEL;
		}
		public String getEMIBFAX() {
				return EMIBFAX;
		}
		public String getEMIBMAIL() {
				return EMIBMAIL;
		}
		public int getEMULNRO() {
				return EMULNRO;
		}
		public int getEMULNRCP() {
				return EMULNRCP;
		}
		public String getEMCDTO() {
				return EMCDTO;
		}
		public String getEMCGCES() {
				return EMCGCES;
		}
		public String getEMCDIF() {
				return EMCDIF;
		}
		public String getEMCGREC() {
				return EMCGREC;
		}
		public String getEMCGIMP() {
				return EMCGIMP;
		}
		public String getEMCIFIN() {
				return EMCIFIN;
		}
		public String getEMCORDEB() {
				return EMCORDEB;
		}
		public String getEMCORHAB() {
				return EMCORHAB;
		}
		public String getEMBLOQUEO() {
				return EMBLOQUEO;
		}
		public int getEMPROV() {
				return EMPROV;
		}
		public int getEMCLIV() {
				return EMCLIV;
		}
		public String getEMIBORDS() {
				return EMIBORDS;
		}
		public long getEMCONCP() {
				return EMCONCP;
		}
		public long getEMCONPTC() {
				return EMCONPTC;
		}
		public long getEMCONPTCP() {
				return EMCONPTCP;
		}
		public String getEMCONCTCLI() {
				return EMCONCTCLI;
		}
		public String getEMTIPDIVA() {
				return EMTIPDIVA;
		}
		public int getEMEURO() {
				return EMEURO;
		}
		public String getEMIBNOT() {
				return EMIBNOT;
		}
		public long getEMIBCPOCN() {
				return EMIBCPOCN;
		}
		/// <summary>
		/// Returns default(DateTime) when neither load nor setEMIBFECCON has run.
		/// </summary>
		public DateTime getEMIBFECCON() {
				return EMIBFECCON;
		}
		public String getEMIBNPROT() {
				return EMIBNPROT;
		}
		public String getEMIBRME() {
				return EMIBRME;
		}
		public String getEMIBIVAN() {
				return EMIBIVAN;
		}
		public String getEMIBIVAR() {
				return EMIBIVAR;
		}
		public decimal getEMIBEURO() {
				return EMIBEURO;
		}
		public String getEMIBPROVC() {
				return EMIBPROVC;
		}
		public String getEMIBAPOD() {
				return EMIBAPOD;
		}
		public String getEMIBAPOE() {
				return EMIBAPOE;
		}
		public String getEMIBANUTR() {
				return EMIBANUTR;
		}
		public int getEMIBR() {
				return EMIBR;
		}
		public int getEMIBG() {
				return EMIBG;
		}
		public int getEMIBB() {
				return EMIBB;
		}
		public String getEMIBBPM() {
				return EMIBBPM;
		}
		public String getEMGCTAPV() {
				return EMGCTAPV;
		}
		public String getEMGARTPCC() {
				return EMGARTPCC;
		}
		public String getEMGARTPCD() {
				return EMGARTPCD;
		}
		public String getEMGCTADC() {
				return EMGCTADC;
		}
		public String getEMGCTADV() {
				return EMGCTADV;
		}
		public String getEMGTITY() {
				return EMGTITY;
		}
		public String getEMGTITX() {
				return EMGTITX;
		}
		public long getDELCAV() {
				return DELCAV;
		}
		public long getDELCAC() {
				return DELCAC;
		}
		public int getALFECDR() {
				return ALFECDR;
		}
		public int getALFINCO() {
				return ALFINCO;
		}
		public int getALAVIAR() {
				return ALAVIAR;
		}
		public String getCALCTACLI() {
				return CALCTACLI;
		}
		public String getEMCGFIN() {
				return EMCGFIN;
		}
		public String getEMIBVPM() {
				return EMIBVPM;
		}
		public String getEMIBHPM() {
				return EMIBHPM;
		}
		public String getEMIBOPM() {
				return EMIBOPM;
		}
		public long getEMCONTPE() {
				return EMCONTPE;
		}
		public String getCVCLI() {
				return CVCLI;
		}
		public String getCVESC() {
				return CVESC;
		}
		public String getEMIBLIN() {
				return EMIBLIN;
		}
		public String getCVSUBV() {
				return CVSUBV;
		}
		public String getEMCDDIFN() {
				return EMCDDIFN;
		}
		public String getEMDICT() {
				return EMDICT;
		}
		public String getEMCICT() {
				return EMCICT;
		}
		public String getEMDCCT() {
				return EMDCCT;
		}
		public String getEMCCCT() {
				return EMCCCT;
		}
		public String getCVFRPT80() {
				return CVFRPT80;
		}
		public long getEMCONVI() {
				return EMCONVI;
		}
		public String getEMGP() {
				return EMGP;
		}
		public String getEMARTCOD() {
				return EMARTCOD;
		}
		public String getEMIBPAIS() {
				return EMIBPAIS;
		}
		public String getEMULTPRART() {
				return EMULTPRART;
		}
		public String getEMCLIEXT() {
				return EMCLIEXT;
		}
		public String getEMFACFINAL() {
				return EMFACFINAL;
		}
		public String getEMPREFACT() {
				return EMPREFACT;
		}
		public String getEMCGPSE() {
				return EMCGPSE;
		}
		public String getEMDGPSE() {
				return EMDGPSE;
		}
		public String getEMCGPSA() {
				return EMCGPSA;
		}
		public String getEMDGPSA() {
				return EMDGPSA;
		}
		public String getMACUCOD() {
				return MACUCOD;
		}
		public String getEMACTEJE() {
				return EMACTEJE;
		}
		public String getCALEFECT() {
				return CALEFECT;
		}
		public String getCVEFECT() {
				return CVEFECT;
		}
		public String getEMMONCOD() {
				return EMMONCOD;
		}
		public String getEMPFP() {
				return EMPFP;
		}
		public String getEMPWWW() {
				return EMPWWW;
		}
		public String getEMPCODM() {
				return EMPCODM;
		}
		/// <summary>
		/// Returns the raw ACTIVO text as loaded or set; no conversion to bool happens in this
		/// class.
		/// </summary>
		public String getACTIVO() {
				return ACTIVO;
		}
	
/// <summary>
/// Counts companies in one ACTIVO state, optionally limited to a list of codes and to a text search
/// over EMPCODM, EMIBCIF and EMIBDEN. The SQL is built in three parts: the select with an optional
/// IN list, the ACTIVO condition that is always present, and the optional search group.
/// </summary>
public int count(string searchText, List<string> codEmpresas, string estado)
		{
			string sqlText = string.Empty;

			// codEmpresas must not be null, since Count is read; an empty list means no
			// restriction by code, not "no companies".
			if (codEmpresas.Count > 0)
			{
				sqlText += "select count(*) as Total from EMPRESAS where EmibCod in (";
				// Joins the codes with commas, adding one after every code but the last. Example:
				// ["01", "02"] produces EmibCod in ('01','02') with the codes passed through
				// Converter.fixString, followed by ") and ".
				for (int i = 0; i < codEmpresas.Count; i++)
				{
					sqlText += "'" + Converter.fixString(codEmpresas[i]) + "'";
					if (i < codEmpresas.Count - 1)
					{
						sqlText += ",";
					}
				}
				// The trailing "and" is completed by the ACTIVO condition below, which both
				// branches always add, so the statement never ends in a dangling and.
				sqlText += ") and ";
			}
			else
			{
				sqlText += "select count(*) as Total from EMPRESAS where ";
			}

			// Only the exact string "Activos" selects 'S'; any other value, including "Inactivos",
			// another spelling or null, selects 'N'. The C# == on strings compares values, so null
			// does not throw here.
			if (estado == "Activos")
			{
				sqlText += "ACTIVO = 'S' ";
			}
			else
			{
				sqlText += "ACTIVO = 'N' ";
			}

			// searchText must not be null, since Length is read; an empty string skips the search
			// and counts all companies in the chosen state.
			if (searchText.Length > 0)
			{
				sqlText += " and ";

				// upper is applied before translate because the translate list holds only
				// upper-case accented letters, so lower-case accents are first turned upper-case
				// and then mapped. Example: a search for "muñoz" becomes %MUNOZ% and matches a
				// stored EMIBDEN of "Muñoz", which also becomes MUNOZ.
				sqlText += "\t(translate(upper(EMPCODM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sqlText += "    or translate(upper(EMIBCIF),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				// The final closing parenthesis ends the group opened before EMPCODM, so the three
				// ORs form one condition joined by AND to the ACTIVO test rather than splitting
				// it.
				sqlText += "    or translate(upper(EMIBDEN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
			}

            // Reads the column aliased Total; the third argument is passed through to the
            // inherited readInt.
            return readInt(sqlText, "Total", false);
		}

		/// <summary>
		/// Counts companies in a state, optionally only those linked to a user in USERSG1, with the
		/// same accent-folded search as count. Unlike count, the search is applied only when Estado
		/// is "Activos" or "Inactivos"; for any other Estado there is no WHERE at all and every row
		/// is counted.
		/// </summary>
		public int countFiltroAndEstado(string searchText, string Estado, string usuario) {
			// count(*) returns a single row, so DISTINCT does not change the result. The trailing
			// space lets INNER JOIN or WHERE follow directly.
			string sql = " SELECT DISTINCT count(*) as total FROM EMPRESAS ";

			// An empty usuario skips the user filter and counts across all companies; usuario must
			// not be null, since Equals is called on it.
			if (!usuario.Equals(string.Empty)) {
                // Checks first that the user has any rows in USERSG1. A user with none gets no
                // join, so the count then covers all companies rather than coming out as zero.
                var sqlAux = "SELECT COUNT(*) AS TOTAL FROM USERSG1 WHERE USERCOD  = '" + Converter.fixString(usuario) + "' ";
				if (readInt(sqlAux, "TOTAL") > 0)  {
					// The join keeps only companies whose EMIBCOD appears as USEMPCOD for this
					// user. Each matching USERSG1 row adds to the count, so the same company
					// listed twice for the user counts twice.
					sql = sql + " INNER JOIN USERSG1 ON EMPRESAS.EMIBCOD = USERSG1.USEMPCOD AND USERSG1.USERCOD = '" + Converter.fixString(usuario) + "' ";
				};
			};
			
			// Exact match on "Activos"; the value that follows WHERE is the only filter when
			// searchText is empty.
			if (Estado == "Activos") {
				sql += "WHERE ACTIVO = 'S'";

				if (!searchText.Equals(string.Empty)) {
					// Same search as in count, but with columns prefixed by EMPRESAS. so each name
					// stays tied to that table when USERSG1 is part of the query.
					sql = sql + " AND (translate(upper(EMPRESAS.EMPCODM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or translate(upper(EMPRESAS.EMIBCIF),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or translate(upper(EMPRESAS.EMIBDEN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')) ";
				};
            };

            // A separate if rather than else: Estado cannot equal both strings, so at most one
            // WHERE is ever added.
            if (Estado == "Inactivos") {
				sql += "WHERE ACTIVO = 'N'";

				if (!searchText.Equals(string.Empty)) {
					sql = sql + " AND (translate(upper(EMPRESAS.EMPCODM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or translate(upper(EMPRESAS.EMIBCIF),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or translate(upper(EMPRESAS.EMIBDEN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')) ";
				};
			};

			// Reads the column aliased total with the two-argument readInt, unlike count, which
			// passes a third argument.
			return readInt(sql, "total");
		}
		/// <summary>
		/// Verifica si una empresa se encuentra asociada a una obra, factura o imputado
		/// </summary>
		/// <returns></returns>
		public bool isEmpresaAsociada() {
			// Reports whether any row in COSFAOC, IMFRA or OBRAS refers to the current EMIBCOD.
			// EMIBCOD must be set first; the result does not say which table holds the reference.
			NotNullDataReader reader = null;
			bool isEmpresaAsociada = false;
			try {
				// Each part of the union joins one table to EMPRESAS and filters on this company's
				// code; OBRAS refers to the company through OBREMP rather than EMIBCOD.
				string sqlText = "select COSFAOC.EMIBCOD from COSFAOC inner join EMPRESAS on (COSFAOC.EMIBCOD = EMPRESAS.EMIBCOD) where EMPRESAS.EMIBCOD = '" + Converter.fixString(EMIBCOD) + "'";
				// union also removes duplicate rows, which does not change the answer because only
				// the existence of a first row is tested.
				sqlText += " union ";
				sqlText += "select IMFRA.EMIBCOD from IMFRA inner join EMPRESAS on (IMFRA.EMIBCOD = EMPRESAS.EMIBCOD) where EMPRESAS.EMIBCOD = '" + Converter.fixString(EMIBCOD) + "'";
				sqlText += " union ";
				sqlText += "select OBRAS.OBREMP from OBRAS inner join EMPRESAS on (OBRAS.OBREMP = EMPRESAS.EMIBCOD) where EMPRESAS.EMIBCOD = '" + Converter.fixString(EMIBCOD) + "'";

				// The second argument is passed through to executeQuery; as in the other direct
				// queries, the reader is closed in finally.
				reader = dataBaseAccess.executeQuery(sqlText, false);
				// One row from any of the three selects is enough; the rows are not counted.
				if (reader.Read()) {
					isEmpresaAsociada = true;
				}
			} catch (Exception ex) {
				// Failures are wrapped as PersistenceException tagged <isEmpresaAsociada>, keeping
				// the original as the inner exception.
				throw new PersistenceException("Error in class " + GetType().Name + "<isEmpresaAsociada> : " + ex.Message, ex);
			} finally {
				if (reader != null)
					reader.Close();
			}
			// false means none of the three tables has a row for this code.
			return isEmpresaAsociada;

		}
		/// <summary>
		/// devuelve el siguiente codigo usado en la tabla empresas
		/// </summary>
		/// <returns></returns>
		public int getNextCod() {
			// Returns one more than the largest numeric EMIBCOD, so the caller can use it for a
			// new company. The first query exists to lock the current top row before the maximum
			// is read.
			NotNullDataReader reader = null;
			int nextCode = 0;
			try {
				// for update locks the row holding the highest numeric code until the current
				// transaction ends, so another session running the same query waits instead of
				// reading the same maximum. If two stored codes convert to the same number, such
				// as "7" and "07", both rows are locked.
				string sqlText = "select EMIBCOD from EMPRESAS where to_number(EMIBCOD) = (select max(to_number(EMIBCOD)) from EMPRESAS) for update";
				reader = dataBaseAccess.executeQuery(sqlText);
				// An empty table returns no row here, so the second query never runs and the
				// method returns 0 rather than 1.
				if (reader.Read()) {
					// The first reader is closed before the variable is reused, because finally
					// only closes whichever reader the variable holds last.
					reader.Close();
					// The maximum is read again with its own alias, because the locking query
					// returns the code as text, not as a number.
					sqlText = "select max(to_number(EMIBCOD)) as MaxCod from EMPRESAS";
					reader = dataBaseAccess.executeQuery(sqlText);
					if (reader.Read()) {
						// EMIBCOD is text, so each code is converted to a number before taking the
						// maximum and adding one. For example, "9" and "10" give 11. A non-numeric
						// code makes the query fail, and that error comes back wrapped in a
						// PersistenceException.
						nextCode = reader.GetInt32("MaxCod") + 1;	
					}
				}
			} catch (Exception ex) {
				// The message is tagged <getNextCltCod>, and the original exception is kept as the
				// inner exception.
				throw new PersistenceException("Error in class " + GetType().Name + "<getNextCltCod> : " + ex.Message, ex);
			} finally {
				if (reader != null) reader.Close();
			}
			// 0 is returned only when the first query finds no row; any other result is the
			// maximum plus one.
			return nextCode;
		}
	}
}
