/*
 * Maps one row of the OBRAS table onto an object that keeps a private field per column. load
 * copies a reader row into those fields. write, update, delete and Lock build SQL text from the
 * fields and pass it to inherited helpers. Every row-level operation selects its row through
 * getWhereCondition, which matches on OBRCOD, so that field must be set before read, exists(),
 * update, delete or Lock is called. The remaining methods take their inputs as parameters and run
 * standalone queries: next-code generation, the ObrCodM duplicate check, activity checks across
 * other tables, and filtered counts. Text values go through Converter.fixString and into quotes,
 * numbers through NumberUtil.toString, and dates through DateUtil.getCompleteDateRepresentation.
 */
using System;

using VelvoRia.Persistence.Access;
using VelvoRia.Persistence;
using System.Collections.Generic;

namespace VelvoRia.Persistence.PresupuestosObra.Obras
{
	/// <summary>
	/// Class to handle all database operations with OBRAS table.
	/// </summary>
	public class ObrasDataBase : GenericDataBaseElement
	{
		#region Properties
		/// <summary>
		/// Primary code of the row. getWhereCondition compares it against the trimmed OBRCOD
		/// column, so read, exists(), update, delete and Lock all act on whichever row this value
		/// selects.
		/// </summary>
		private string OBRCOD;
		private string MaeUniBDat;
		private string ObrEmp;
		private string ObrDes;
		private string ObrDir;
		private int ObrCP;
		private string ObrTel;
		private string ObrFax;
		private string ObrMail;
		private string ObrCBc3;
		private string ObrVBc3;
		private int ObrNuml;
		/// <summary>
		/// DateTime fields hold DateTime.MinValue until a setter or load assigns them. write and
		/// update put the output of DateUtil.getCompleteDateRepresentation into the SQL with no
		/// quotes around it, so that output must already be a complete date expression.
		/// </summary>
		private DateTime ObrFecAlt;
		private DateTime ObrFinPrev;
		private DateTime ObrfinObr;
		private int ObrNumNiv;
		private int ObrNum2;
		private string ObrTipParT;
		private int ObrCliCod;
		private int ObrDel;
		private string ObrFPCod;
		/// <summary>
		/// Decimal fields are written through NumberUtil.toString without quotes, so that method's
		/// output must be a valid SQL number literal.
		/// </summary>
		private decimal ObrGtsGen;
		private decimal ObrGtsFin;
		private string ObrCtaG;
		private string ObrImpCos;
		private string ObrCapSN;
		private string ObrTipIVA;
		private string ObrFPRet;
		private string ObrEnt;
		private string ObrVCtaC;
		private string ObrNCon;
		private string ObrJObr;
		private string ObrAyud;
		private string ObrJPro;
		private string ObrAdm;
		private string ObrSeSo;
		private string ObrCSSo;
		private string ObrCHa;
		private string ObrRMTO;
		private string ObrCHN;
		private int ObrCMD;
		private int ObrEFAD;
		private DateTime ObrDR;
		private decimal ObrInM;
		private int ObrDNumL;
		private decimal ObrUMC;
		private string ObrCAut;
		private DateTime ObrFecAd;
		private DateTime ObrFecFO;
		private DateTime ObrFecRO;
		private string ObrTec;
		private string ObrDiCod;
		private string ObrMCer;
		private string ObrInf;
		private string ObrRel;
		private int ObrUniNL;
		private int ObrUNL;
		private string ObrAlm;
		private string ObrSerFE;
		private string ObrSerFR;
		private string ObrTipCer;
		private string ObrEmpFR;
		private string ObrNumFac;
		private string ObrWWW;
		private string ObrComen;
		private string ObrIdGoogle;
		/// <summary>
		/// Secondary code of the row. readByCodeDesc looks it up without regard to case, and
		/// existsCodigoObra checks whether another row already uses a given value.
		/// </summary>
		private string ObrCodM;
		#endregion
	
		#region Constructors

		/// <summary>
		/// The access object is handed to the base class. existsCodigoObra and getNextCod use it
		/// directly through the inherited dataBaseAccess field to run raw queries.
		/// </summary>
		public ObrasDataBase(DataBaseAccess dataBaseAccess)
			: base(dataBaseAccess)
		{}

		#endregion
		
		#region Metodos de acceso a la base de datos
		/// <summary>
		/// Carga un objeto con los datos de la tabla Obras, buscando por los indices de la tabla.
		/// </summary>
		/// <returns>True si se ha realizado la carga con exito. False si no lo ha realizado.</returns>
		public bool read()
		{
			// The condition comes from the current OBRCOD field, so call setOBRCOD first. The
			// query string is then handed to the inherited read, which returns true on a
			// successful load as the summary above states.
			string queryStr = "select * from OBRAS where " + getWhereCondition();
			return base.read(queryStr);
		}

		/// <summary>
		/// Finds the row by ObrCodM instead of OBRCOD, upper-casing both sides so that a field
		/// value of "ab12" matches a stored "AB12". ObrCodM must be set first, because ToUpper is
		/// called on it directly.
		/// </summary>
		public bool readByCodeDesc()
		{
			string queryStr = "select * from OBRAS where upper(ObrCodM) = '" + Persistence.Util.Converter.fixString(ObrCodM.ToUpper()) + "'";
			return base.read(queryStr);
		}
	
		/// <summary>
		/// Verifica la existencia en la tabla Obras de uan linea entrada por parametro.
		/// </summary>
		/// <returns>True si existe un elemento con esos indices. False, en caso contrario.</returns>
		public bool exists()
		{
			// Runs the same key query as read, but hands it to the inherited exists, so the answer
			// reflects presence of the row rather than a load of its data.
			string queryStr = "select * from OBRAS where " + getWhereCondition();
			return base.exists(queryStr);
		}

        /// <summary>
        /// Ignores the object's fields and asks whether any obra belongs to the given client code.
        /// For example, exists(25) is true when at least one row has obrclicod 25.
        /// </summary>
        public bool exists(int codCliente)
        {
            string queryStr = "select * from OBRAS where obrclicod = " + VelvoRia.Utils.NumberUtil.toString(codCliente);
            return base.exists(queryStr);
        }
		
        /// <summary>
        /// Checks whether newCode is already used as the secondary code by some obra other than
        /// codObra. This lets an obra keep its own code on re-save while still rejecting a
        /// duplicate taken by another row.
        /// </summary>
        public bool existsCodigoObra(string newCode, string codObra) 
        {
            NotNullDataReader reader = null;
            int result = 0;
            try 
            {
                // The row with code codObra is excluded from the count. Example: if obra "00012"
                // already has secondary code "A1", then existsCodigoObra("A1", "00012") counts 0
                // and returns false, while existsCodigoObra("A1", "00013") counts 1 and returns
                // true.
                string queryStr = "select count(*) as Cant from OBRAS where obrcod!='" + Persistence.Util.Converter.fixString(codObra) + "' and obrcodM ='" + Persistence.Util.Converter.fixString(newCode) + "'";
				reader = dataBaseAccess.executeQuery(queryStr);
				if (reader.Read()) 
                {
                    result = reader.GetInt32("Cant");
				}
			} 
            catch (Exception e) 
            {
				// Any failure from the query or the read is rethrown as a PersistenceException
				// that carries the class name, the method tag and the original exception as inner
				// exception.
				throw new PersistenceException("Error in class " + GetType().Name + "<existsCodigoObra>" + " : " + e.Message, e);
			} 
            finally 
            {
				// The reader is closed here whether the count succeeded or an exception was
				// rethrown. The comparison below runs only on the success path.
				if (reader != null)
					reader.Close();
			}
            // A positive count of matching rows means the code is taken. When the read finds no
            // row, result stays 0 and the method returns false.
            if (result > 0)
                return true;
            return false;
        }
	
		#endregion

		#region Metodos sobreescritos
		/// <summary>
		/// Copies the current reader row into every field, looking each column up by name through
		/// NotNullDataReader's typed accessors. The names here must stay in step with the OBRAS
		/// columns that "select *" returns.
		/// </summary>
		internal override void load(NotNullDataReader  reader)
		{
			OBRCOD = reader.GetString("OBRCOD");
			MaeUniBDat = reader.GetString("MaeUniBDat");
			ObrEmp = reader.GetString("ObrEmp");
			ObrDes = reader.GetString("ObrDes");
			ObrDir = reader.GetString("ObrDir");
			ObrCP = reader.GetInt32("ObrCP");
			ObrTel = reader.GetString("ObrTel");
			ObrFax = reader.GetString("ObrFax");
			ObrMail = reader.GetString("ObrMail");
			ObrCBc3 = reader.GetString("ObrCBc3");
			ObrVBc3 = reader.GetString("ObrVBc3");
			ObrNuml = reader.GetInt32("ObrNuml");
			ObrFecAlt = reader.GetDateTime("ObrFecAlt");
			ObrFinPrev = reader.GetDateTime("ObrFinPrev");
			ObrfinObr = reader.GetDateTime("ObrfinObr");
			ObrNumNiv = reader.GetInt32("ObrNumNiv");
			ObrNum2 = reader.GetInt32("ObrNum2");
			ObrTipParT = reader.GetString("ObrTipParT");
			ObrCliCod = reader.GetInt32("ObrCliCod");
			ObrDel = reader.GetInt32("ObrDel");
			ObrFPCod = reader.GetString("ObrFPCod");
			ObrGtsGen = reader.GetDecimal("ObrGtsGen");
			ObrGtsFin = reader.GetDecimal("ObrGtsFin");
			ObrCtaG = reader.GetString("ObrCtaG");
			ObrImpCos = reader.GetString("ObrImpCos");
			ObrCapSN = reader.GetString("ObrCapSN");
			ObrTipIVA = reader.GetString("ObrTipIVA");
			ObrFPRet = reader.GetString("ObrFPRet");
			ObrEnt = reader.GetString("ObrEnt");
			ObrVCtaC = reader.GetString("ObrVCtaC");
			ObrNCon = reader.GetString("ObrNCon");
			ObrJObr = reader.GetString("ObrJObr");
			ObrAyud = reader.GetString("ObrAyud");
			ObrJPro = reader.GetString("ObrJPro");
			ObrAdm = reader.GetString("ObrAdm");
			ObrSeSo = reader.GetString("ObrSeSo");
			ObrCSSo = reader.GetString("ObrCSSo");
			ObrCHa = reader.GetString("ObrCHa");
			ObrRMTO = reader.GetString("ObrRMTO");
			ObrCHN = reader.GetString("ObrCHN");
			ObrCMD = reader.GetInt32("ObrCMD");
			ObrEFAD = reader.GetInt32("ObrEFAD");
			ObrDR = reader.GetDateTime("ObrDR");
			ObrInM = reader.GetDecimal("ObrInM");
			ObrDNumL = reader.GetInt32("ObrDNumL");
			ObrUMC = reader.GetDecimal("ObrUMC");
			ObrCAut = reader.GetString("ObrCAut");
			ObrFecAd = reader.GetDateTime("ObrFecAd");
			ObrFecFO = reader.GetDateTime("ObrFecFO");
			ObrFecRO = reader.GetDateTime("ObrFecRO");
			ObrTec = reader.GetString("ObrTec");
			ObrDiCod = reader.GetString("ObrDiCod");
			ObrMCer = reader.GetString("ObrMCer");
			ObrInf = reader.GetString("ObrInf");
			ObrRel = reader.GetString("ObrRel");
			ObrUniNL = reader.GetInt32("ObrUniNL");
			ObrUNL = reader.GetInt32("ObrUNL");
			ObrAlm = reader.GetString("ObrAlm");
            ObrSerFE = reader.GetString("ObrSerFE");
			ObrSerFR = reader.GetString("ObrSerFR");
			ObrTipCer = reader.GetString("ObrTipCer");
			ObrEmpFR = reader.GetString("ObrEmpFR");
			ObrNumFac = reader.GetString("ObrNumFac");
			ObrWWW = reader.GetString("ObrWWW");
			ObrComen = reader.GetString("ObrComen");
			ObrIdGoogle = reader.GetString("ObrIdGoogle");
			ObrCodM = reader.GetString("ObrCodM");
		}

		/// <summary>
		/// Escribe un objeto en la base de datos creando una nueva linea en la tabla Obras.
		/// </summary>
		public override void write()
		{
			// Builds one INSERT covering every field. The column list and the values list are
			// positional, so adding or moving a column means editing both lists in the same order.
			// Text values are quoted after fixString, while numeric and date values are inserted
			// bare.
			string queryStr = "insert into OBRAS(OBRCOD,MaeUniBDat,ObrEmp,ObrDes,ObrDir,ObrCP,ObrTel,ObrFax,ObrMail,ObrCBc3,ObrVBc3,ObrNuml,ObrFecAlt,ObrFinPrev,ObrfinObr,ObrNumNiv,ObrNum2,ObrTipParT,ObrCliCod,ObrDel,ObrFPCod,ObrGtsGen,ObrGtsFin,ObrCtaG,ObrImpCos,ObrCapSN,ObrTipIVA,ObrFPRet,ObrEnt,ObrVCtaC,ObrNCon,ObrJObr,ObrAyud,ObrJPro,ObrAdm,ObrSeSo,ObrCSSo,ObrCHa,ObrRMTO,ObrCHN,ObrCMD,ObrEFAD,ObrDR,ObrInM,ObrDNumL,ObrUMC,ObrCAut,ObrFecAd,ObrFecFO,ObrFecRO,ObrTec,ObrDiCod,ObrMCer,ObrInf,ObrRel,ObrUniNL,ObrUNL,ObrAlm,ObrSerFE,ObrSerFR,ObrTipCer,ObrEmpFR,ObrNumFac,ObrWWW,ObrComen,ObrIdGoogle,ObrCodM) values "
                + "('" + Persistence.Util.Converter.fixString(OBRCOD) + "','" + Persistence.Util.Converter.fixString(MaeUniBDat) + "','" + Persistence.Util.Converter.fixString(ObrEmp) + "','" + Persistence.Util.Converter.fixString(ObrDes) + "','" + Persistence.Util.Converter.fixString(ObrDir) + "','" + VelvoRia.Utils.NumberUtil.toString(ObrCP) + "','" + Persistence.Util.Converter.fixString(ObrTel) + "','" + Persistence.Util.Converter.fixString(ObrFax) + "','" + Persistence.Util.Converter.fixString(ObrMail) + "','" + Persistence.Util.Converter.fixString(ObrCBc3) + "','" + Persistence.Util.Converter.fixString(ObrVBc3) + "'," + VelvoRia.Utils.NumberUtil.toString(ObrNuml) + "," + Persistence.Util.DateUtil.getCompleteDateRepresentation(ObrFecAlt) + "," + Persistence.Util.DateUtil.getCompleteDateRepresentation(ObrFinPrev) + "," + Persistence.Util.DateUtil.getCompleteDateRepresentation(ObrfinObr) + "," + VelvoRia.Utils.NumberUtil.toString(ObrNumNiv) + "," + VelvoRia.Utils.NumberUtil.toString(ObrNum2) + ",'" + Persistence.Util.Converter.fixString(ObrTipParT) + "'," + VelvoRia.Utils.NumberUtil.toString(ObrCliCod) + "," + VelvoRia.Utils.NumberUtil.toString(ObrDel) + ",'" + Persistence.Util.Converter.fixString(ObrFPCod) + "'," + VelvoRia.Utils.NumberUtil.toString(ObrGtsGen) + "," + VelvoRia.Utils.NumberUtil.toString(ObrGtsFin) + ",'" + Persistence.Util.Converter.fixString(ObrCtaG) + "','" + Persistence.Util.Converter.fixString(ObrImpCos) + "','" + Persistence.Util.Converter.fixString(ObrCapSN) + "','" + Persistence.Util.Converter.fixString(ObrTipIVA) + "','" + Persistence.Util.Converter.fixString(ObrFPRet) + "','" + Persistence.Util.Converter.fixString(ObrEnt) + "','" + Persistence.Util.Converter.fixString(ObrVCtaC) + "','" + Persistence.Util.Converter.fixString(ObrNCon) + "','" + Persistence.Util.Converter.fixString(ObrJObr) + "','" + Persistence.Util.Converter.fixString(ObrAyud) + "','" + Persistence.Util.Converter.fixString(ObrJPro) + "','" + Persistence.Util.Converter.fixString(ObrAdm) + "','" + Persistence.Util.Converter.fixString(ObrSeSo) + "','" + Persistence.Util.Converter.fixString(ObrCSSo) + "','" + Persistence.Util.Converter.fixString(ObrCHa) + "','" + Persistence.Util.Converter.fixString(ObrRMTO) + "','" + Persistence.Util.Converter.fixString(ObrCHN) + "'," + VelvoRia.Utils.NumberUtil.toString(ObrCMD) + "," + VelvoRia.Utils.NumberUtil.toString(ObrEFAD) + "," + Persistence.Util.DateUtil.getCompleteDateRepresentation(ObrDR) + "," + VelvoRia.Utils.NumberUtil.toString(ObrInM) + "," + VelvoRia.Utils.NumberUtil.toString(ObrDNumL) + "," + VelvoRia.Utils.NumberUtil.toString(ObrUMC) + ",'" + Persistence.Util.Converter.fixString(ObrCAut) + "'," + Persistence.Util.DateUtil.getCompleteDateRepresentation(ObrFecAd) + "," + Persistence.Util.DateUtil.getCompleteDateRepresentation(ObrFecFO) + "," + Persistence.Util.DateUtil.getCompleteDateRepresentation(ObrFecRO) + ",'" + Persistence.Util.Converter.fixString(ObrTec) + "','" + Persistence.Util.Converter.fixString(ObrDiCod) + "','" + Persistence.Util.Converter.fixString(ObrMCer) + "','" + Persistence.Util.Converter.fixString(ObrInf) + "','" + Persistence.Util.Converter.fixString(ObrRel) + "'," + VelvoRia.Utils.NumberUtil.toString(ObrUniNL) + "," + VelvoRia.Utils.NumberUtil.toString(ObrUNL) + ",'" + Persistence.Util.Converter.fixString(ObrAlm) + "','" + Persistence.Util.Converter.fixString(ObrSerFE) + "','" + Persistence.Util.Converter.fixString(ObrSerFR) + "','" + Persistence.Util.Converter.fixString(ObrTipCer) + "','" + Persistence.Util.Converter.fixString(ObrEmpFR) + "','" + Persistence.Util.Converter.fixString(ObrNumFac) + "','" + Persistence.Util.Converter.fixString(ObrWWW) + "','" + Persistence.Util.Converter.fixString(ObrComen) + "','" + Persistence.Util.Converter.fixString(ObrIdGoogle) + "','" + Persistence.Util.Converter.fixString(ObrCodM) + "')";
            // The finished statement is handed to the inherited write helper, which runs it.
            write(queryStr);
		}
	
		/// <summary>
		/// Actualiza una linea de la tabla Obras con los datos del objeto.
		/// </summary>
		public override void update()
		{
			// Rewrites every column, OBRCOD included, on the row chosen by getWhereCondition. That
			// condition is built from the same OBRCOD field, so the row targeted is the one whose
			// trimmed code equals the field's current value. Setting OBRCOD to a different code
			// before update therefore targets that other row; it does not rename this one.
			string queryStr = "update OBRAS set OBRCOD = '" + Persistence.Util.Converter.fixString(OBRCOD) + "', MaeUniBDat = '" + Persistence.Util.Converter.fixString(MaeUniBDat) + "', ObrEmp = '" + Persistence.Util.Converter.fixString(ObrEmp) + "', ObrDes = '" + Persistence.Util.Converter.fixString(ObrDes) + "', ObrDir = '" + Persistence.Util.Converter.fixString(ObrDir) + "', ObrCP = '" + VelvoRia.Utils.NumberUtil.toString(ObrCP) + "', ObrTel = '" + Persistence.Util.Converter.fixString(ObrTel) + "', ObrFax = '" + Persistence.Util.Converter.fixString(ObrFax) + "', ObrMail = '" + Persistence.Util.Converter.fixString(ObrMail) + "', ObrCBc3 = '" + Persistence.Util.Converter.fixString(ObrCBc3) + "', ObrVBc3 = '" + Persistence.Util.Converter.fixString(ObrVBc3) + "', ObrNuml = " + VelvoRia.Utils.NumberUtil.toString(ObrNuml) + ", ObrFecAlt = " + Persistence.Util.DateUtil.getCompleteDateRepresentation(ObrFecAlt) + ", ObrFinPrev = " + Persistence.Util.DateUtil.getCompleteDateRepresentation(ObrFinPrev) + ", ObrfinObr = " + Persistence.Util.DateUtil.getCompleteDateRepresentation(ObrfinObr) + ", ObrNumNiv = " + VelvoRia.Utils.NumberUtil.toString(ObrNumNiv) + ", ObrNum2 = " + VelvoRia.Utils.NumberUtil.toString(ObrNum2) + ", ObrTipParT = '" + Persistence.Util.Converter.fixString(ObrTipParT) + "', ObrCliCod = " + VelvoRia.Utils.NumberUtil.toString(ObrCliCod) + ", ObrDel = " + VelvoRia.Utils.NumberUtil.toString(ObrDel) + ", ObrFPCod = '" + Persistence.Util.Converter.fixString(ObrFPCod) + "', ObrGtsGen = " + VelvoRia.Utils.NumberUtil.toString(ObrGtsGen) + ", ObrGtsFin = " + VelvoRia.Utils.NumberUtil.toString(ObrGtsFin) + ", ObrCtaG = '" + Persistence.Util.Converter.fixString(ObrCtaG) + "', ObrImpCos = '" + Persistence.Util.Converter.fixString(ObrImpCos) + "', ObrCapSN = '" + Persistence.Util.Converter.fixString(ObrCapSN) + "', ObrTipIVA = '" + Persistence.Util.Converter.fixString(ObrTipIVA) + "', ObrFPRet = '" + Persistence.Util.Converter.fixString(ObrFPRet) + "', ObrEnt = '" + Persistence.Util.Converter.fixString(ObrEnt) + "', ObrVCtaC = '" + Persistence.Util.Converter.fixString(ObrVCtaC) + "', ObrNCon = '" + Persistence.Util.Converter.fixString(ObrNCon) + "', ObrJObr = '" + Persistence.Util.Converter.fixString(ObrJObr) + "', ObrAyud = '" + Persistence.Util.Converter.fixString(ObrAyud) + "', ObrJPro = '" + Persistence.Util.Converter.fixString(ObrJPro) + "', ObrAdm = '" + Persistence.Util.Converter.fixString(ObrAdm) + "', ObrSeSo = '" + Persistence.Util.Converter.fixString(ObrSeSo) + "', ObrCSSo = '" + Persistence.Util.Converter.fixString(ObrCSSo) + "', ObrCHa = '" + Persistence.Util.Converter.fixString(ObrCHa) + "', ObrRMTO = '" + Persistence.Util.Converter.fixString(ObrRMTO) + "', ObrCHN = '" + Persistence.Util.Converter.fixString(ObrCHN) + "', ObrCMD = " + VelvoRia.Utils.NumberUtil.toString(ObrCMD) + ", ObrEFAD = " + VelvoRia.Utils.NumberUtil.toString(ObrEFAD) + ", ObrDR = " + Persistence.Util.DateUtil.getCompleteDateRepresentation(ObrDR) + ", ObrInM = " + VelvoRia.Utils.NumberUtil.toString(ObrInM) + ", ObrDNumL = " + VelvoRia.Utils.NumberUtil.toString(ObrDNumL) + ", ObrUMC = " + VelvoRia.Utils.NumberUtil.toString(ObrUMC) + ", ObrCAut = '" + Persistence.Util.Converter.fixString(ObrCAut) + "', ObrFecAd = " + Persistence.Util.DateUtil.getCompleteDateRepresentation(ObrFecAd) + ", ObrFecFO = " + Persistence.Util.DateUtil.getCompleteDateRepresentation(ObrFecFO) + ", ObrFecRO = " + Persistence.Util.DateUtil.getCompleteDateRepresentation(ObrFecRO) + ", ObrTec = '" + Persistence.Util.Converter.fixString(ObrTec) + "', ObrDiCod = '" + Persistence.Util.Converter.fixString(ObrDiCod) + "', ObrMCer = '" + Persistence.Util.Converter.fixString(ObrMCer) + "', ObrInf = '" + Persistence.Util.Converter.fixString(ObrInf) + "', ObrRel = '" + Persistence.Util.Converter.fixString(ObrRel) + "', ObrUniNL = " + VelvoRia.Utils.NumberUtil.toString(ObrUniNL) + ", ObrUNL = " + VelvoRia.Utils.NumberUtil.toString(ObrUNL) + ", ObrAlm = '" + Persistence.Util.Converter.fixString(ObrAlm) + "', ObrSerFE = '" + Persistence.Util.Converter.fixString(ObrSerFE) + "', ObrSerFR = '" + Persistence.Util.Converter.fixString(ObrSerFR) + "', ObrTipCer = '" + Persistence.Util.Converter.fixString(ObrTipCer) + "', ObrEmpFR = '" + Persistence.Util.Converter.fixString(ObrEmpFR) + "', ObrNumFac = '" + Persistence.Util.Converter.fixString(ObrNumFac) + "', ObrWWW = '" + Persistence.Util.Converter.fixString(ObrWWW) + "', ObrComen = '" + Persistence.Util.Converter.fixString(ObrComen) + "', ObrIdGoogle = '" + Persistence.Util.Converter.fixString(ObrIdGoogle) + "', ObrCodM = '" + Persistence.Util.Converter.fixString(ObrCodM) + "' where " + getWhereCondition();
            update(queryStr);
		}
		
		/// <summary>
		/// Borra una linea de la tabla Obras.
		/// </summary>
		public override void delete()
		{
			// Deletes only the row matched by the current OBRCOD field through getWhereCondition.
			string queryStr = "delete from OBRAS where " + getWhereCondition();
			delete(queryStr);
		}
		
		/// <summary>
		/// Bloquea logicamente con un select for update de la tabla Obras.
		/// </summary>
		/// <returns>True si se ha realizado el bloqueo. False, si no lo ha realizado.</returns>
		public bool Lock()
		{
			// "for update nowait" locks the matched row for the current transaction and fails
			// immediately, instead of waiting, if another transaction already holds the lock. The
			// result of the inherited read is returned.
			string queryStr = "select * from OBRAS where " + getWhereCondition() + " for update nowait";
			return read(queryStr);
		}
			
		/// <summary>
		/// A partir de los atributos del objeto, obtiene la condicion WHERE de la sentencia SQL.
		/// </summary>
		/// <returns>Un string con los atributos de la condicion WHERE de la sentencia SQL.</returns>
		public string getWhereCondition()
		{
			// The trim is applied to the column only. A stored code "00012 " matches a field value
			// of "00012", but the field itself is compared exactly as given.
			string cond = "trim(OBRCOD) = '" + Persistence.Util.Converter.fixString(OBRCOD) + "'";
			return cond;
		}
        #endregion

		#region Metodos Generados
        /// <summary>
        /// A partir de los datos de la tabla obtiene el proximo codigo a utilizar en un alta.
        /// </summary>
        public string getNextCod()
        {
            // "00001" is the answer when no five-character numeric code exists. sMaxCod and maxCod
            // carry the maximum found by the first lookup into the fallback scan.
            NotNullDataReader reader = null;
            string res = "00001";
            string sMaxCod = String.Empty;
            int maxCod = 0;
            int actualCod = 0;            
            try
            {
                // This query is used only for its row lock on the highest code. Concurrent callers
                // that run it inside their transactions wait here rather than reading the same
                // maximum at the same time.
                string queryStr = "select OBRCOD from OBRAS where OBRCOD = (select max(OBRCOD) from OBRAS) for update";
                reader = dataBaseAccess.executeQuery(queryStr);
                // The reader is closed at once because the selected value itself is not needed.
                // Only the lock matters.
                reader.Close();

                // Solo se usan códigos de 5 caracteres.
                queryStr = "select max(ObrCod) maximo from OBRAS where length(ObrCod)=5";
                // max() over text compares codes as strings, and only codes exactly five
                // characters long are considered. Longer or shorter codes never affect the result.
                reader = dataBaseAccess.executeQuery(queryStr, false);
                if (reader.Read())
                {
                    sMaxCod = reader.GetString("maximo");
                }
                reader.Close();
                // TryParse leaves maxCod at 0 when it fails, so the fallback scan below starts its
                // comparisons from zero.
                if (Int32.TryParse(sMaxCod, out maxCod))
                {
                    // Example: a maximum of "00041" parses to 41, and 42 is padded back to
                    // "00042". PadLeft only pads and never truncates, so 99999 yields the
                    // six-character "100000".
                    res = (maxCod + 1).ToString().PadLeft(5, '0');
                }
                else // Obtiene el mayor de todos los códigos numéricos de solo 5 caracteres.
                {                    
                    // This fallback is reached when the string maximum is not an integer, for
                    // example when a code with letters sorts above all the numeric ones. It then
                    // reads every five-character code and keeps the largest that parses.
                    queryStr = "select ObrCod from OBRAS where length(ObrCod)=5";
                    List<String> lCods = new List<string>();
                    reader = dataBaseAccess.executeQuery(queryStr, false);
                    while (reader.Read())
                    {
                        lCods.Add(reader.GetString("ObrCod"));
                    }
                    if (lCods.Count > 0)
                    {
                        foreach (String cod in lCods)
                        {
                            // Codes that don't parse are skipped. With codes "00007", "00042" and
                            // "ZZ001", the string maximum "ZZ001" fails to parse, this scan finds
                            // 42, and the result is "00043".
                            if (Int32.TryParse(cod, out actualCod))
                            {
                                if (actualCod > maxCod)
                                {
                                    maxCod = actualCod;
                                    // res is recomputed each time a larger number is seen, so
                                    // after the loop it holds the highest numeric code plus one,
                                    // padded to five digits.
                                    res = (maxCod + 1).ToString().PadLeft(5, '0');
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Failures in any of the three queries are rethrown as a PersistenceException
                // tagged with this method's name.
                throw new PersistenceException("Error in class " + GetType().Name + "<getNextCod>" + " : " + e.Message, e);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
            // The code is only proposed. Nothing is inserted here; write stores it once setOBRCOD
            // has been called with it.
            return res;
        }

		/// <summary>
		/// Obtiene el campo ObrFecFO de la tabla Obras.
		/// </summary>
		/// <returns>Un DateTime con el campo pedido (obtenido de la base de datos).</returns>
		public DateTime getFechaFinalizacion(string sObraIN)
		{
			
			// Reads ObrFecFO straight from the database for the given code, independent of the
			// object's fields. Unlike getWhereCondition, ObrCod is compared without trim, so a
			// stored code with padding spaces does not match here.
			string queryStr = "Select ObrFecFO from OBRAS where ObrCod = '" + Persistence.Util.Converter.fixString(sObraIN) + "' ";

			// The inherited readDateTime runs the query and reads the named column as a date.
			return readDateTime(queryStr, "ObrFecFO");				
			
		}

		/// <summary>
		/// Indica si la obra tiene costes, partes o movimientos entre las fechas indicadas.
		/// </summary>
		/// <returns>True si existe algun registro de la obra en ese periodo. False, en caso contrario.</returns>
		public bool getIsActivaTieneCostos(string sObraIN, DateTime dInicio, DateTime dFin)
		{
			// Checks up to seven tables in a fixed order, each filtered by obra code and an
			// inclusive BETWEEN on its own date column. Each table's column names are written into
			// its own query and are not shared with the others.
			string queryStr = "select count(*) as existe from CosFaol where FCGLObr = '" + Persistence.Util.Converter.fixString(sObraIN) + 
				"' and FCGFec between " + Persistence.Util.DateUtil.getCompleteDateRepresentation(dInicio) + " and " +
				Persistence.Util.DateUtil.getCompleteDateRepresentation(dFin);
			
			// The method returns as soon as one table has a matching record, so later tables are
			// queried only when every earlier count was zero.
			if (readInt(queryStr, "existe") > 0)
				return true;

			queryStr = "select count(*) as existe from CosGiol where GILObr = '" + Persistence.Util.Converter.fixString(sObraIN) + 
					"' and GILFech between " + Persistence.Util.DateUtil.getCompleteDateRepresentation(dInicio) + " and " +
					Persistence.Util.DateUtil.getCompleteDateRepresentation(dFin);
			if (readInt(queryStr, "existe") > 0)
				return true;
			
			// The third check uses IntArt1, which names its obra and date columns LIIOObr and
			// LIIntFec.
			queryStr = "select count(*) as existe from IntArt1 where LIIOObr = '" + Persistence.Util.Converter.fixString(sObraIN) + 
					"' and LIIntFec between " + Persistence.Util.DateUtil.getCompleteDateRepresentation(dInicio) + " and " +
					Persistence.Util.DateUtil.getCompleteDateRepresentation(dFin);
			if (readInt(queryStr, "existe") > 0)
				return true;

			queryStr = "select count(*) as existe from ParTra where PObra = '" + Persistence.Util.Converter.fixString(sObraIN) + 
					"' and PFech between " + Persistence.Util.DateUtil.getCompleteDateRepresentation(dInicio) + " and " +
					Persistence.Util.DateUtil.getCompleteDateRepresentation(dFin);
			if (readInt(queryStr, "existe") > 0)
				return true;

			// The fifth check, on PartesI1, follows the same count-then-return pattern as ParTra
			// before it, using PIObra and PIFech.
			queryStr = "select count(*) as existe from PartesI1 where PIObra = '" + Persistence.Util.Converter.fixString(sObraIN) + 
					"' and PIFech between " + Persistence.Util.DateUtil.getCompleteDateRepresentation(dInicio) + " and " +
					Persistence.Util.DateUtil.getCompleteDateRepresentation(dFin);
			if (readInt(queryStr, "existe") > 0)
				return true;

			queryStr = "select count(*) as existe from CosExis where CosEObr = '" + Persistence.Util.Converter.fixString(sObraIN) + 
					"' and CosEFech between " + Persistence.Util.DateUtil.getCompleteDateRepresentation(dInicio) + " and " +
					Persistence.Util.DateUtil.getCompleteDateRepresentation(dFin);
			if (readInt(queryStr, "existe") > 0)
				return true;
			
			// The last table checked is CosPtes, filtered on CosObr and CosFech.
			queryStr = "select count(*) as existe from CosPtes where CosObr = '" + Persistence.Util.Converter.fixString(sObraIN) + 
					"' and CosFech between " + Persistence.Util.DateUtil.getCompleteDateRepresentation(dInicio) + " and " +
					Persistence.Util.DateUtil.getCompleteDateRepresentation(dFin);
			if (readInt(queryStr, "existe") > 0)
				return true;

			// False comes only after all seven counts return zero, which is also the most
			// expensive path, costing seven queries.
			return false;			
		}
		/// <summary>
		/// Obtiene el numero de obras existentes en la BD.
		/// </summary>
		/// <returns>Un entero con el campo pedido (obtenido de la base de datos).</returns>
		public int count(string searchText)
		{
			
			// With an empty searchText the query has no WHERE clause and counts every obra.
			string queryStr = "select count(*) as total from OBRAS ";
			// searchText must not be null, since Length is read from it. An empty string means
			// "count all".
			if (searchText.Length > 0)
			{
				// Both sides are upper-cased and the accented vowels and Ñ are mapped to plain
				// letters, making the substring match insensitive to case and accents. For
				// example, searching "jose" matches a description "José", because both sides
				// become "JOSE".
				queryStr += " where (translate(upper(OBRCODM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				queryStr += " or translate(upper(ObrDes),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				queryStr += " or translate(upper(MaeUniBDat),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				// The final extra parenthesis closes the group of four OR conditions opened on the
				// first filter line.
				queryStr += " or translate(upper(ObrDir),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
			}
		
			return readInt(queryStr, "total");			
		}



		/// <summary>
		/// Tells whether any obra refers to the given code in either ObrFPCod or ObrFPRet. This is
		/// answered from the table, not from this object's fields.
		/// </summary>
		public bool getIsObrasFormaPago(string FPCod )
		{
			string queryStr = "select count(*) as existe from OBRAS where OBRFPCOD = '" + Persistence.Util.Converter.fixString(FPCod) + "'";
			
			if (readInt(queryStr, "existe") > 0)
				return true;
			else
			{
				// ObrFPRet is queried only when no row uses the code in ObrFPCod, so a match in
				// the first column costs one query.
				queryStr = "select count(*) as existe from OBRAS where OBRFPRET = '" + Persistence.Util.Converter.fixString(FPCod) + "'";
				if (readInt(queryStr, "existe") > 0)
					return true;
			}

			return false;			
		}



		/// <summary>
		/// Sets the key that every row-level method matches on. It should be set before read,
		/// exists(), update, delete or Lock, and it is the value write inserts as the new row's
		/// code.
		/// </summary>
		public void setOBRCOD(string OBRCOD) 
		{
			this.OBRCOD = OBRCOD;
		}
		public void setMaeUniBDat(string MaeUniBDat) 
		{
			this.MaeUniBDat = MaeUniBDat;
		}
		public void setObrEmp(string ObrEmp) 
		{
			this.ObrEmp = ObrEmp;
		}
		public void setObrDes(string ObrDes) 
		{
			this.ObrDes = ObrDes;
		}
		public void setObrDir(string ObrDir) 
		{
			this.ObrDir = ObrDir;
		}
		/// <summary>
		/// Setters change only the in-memory value. Nothing reaches the database until write or
		/// update builds its statement from the fields.
		/// </summary>
		public void setObrCP(int ObrCP) 
		{
			this.ObrCP = ObrCP;
		}
		public void setObrTel(string ObrTel) 
		{
			this.ObrTel = ObrTel;
		}
		public void setObrFax(string ObrFax) 
		{
			this.ObrFax = ObrFax;
		}
		public void setObrMail(string ObrMail) 
		{
			this.ObrMail = ObrMail;
		}
		public void setObrCBc3(string ObrCBc3) 
		{
			this.ObrCBc3 = ObrCBc3;
		}
		public void setObrVBc3(string ObrVBc3) 
		{
			this.ObrVBc3 = ObrVBc3;
		}
		public void setObrNuml(int ObrNuml) 
		{
			this.ObrNuml = ObrNuml;
		}
		public void setObrFecAlt(DateTime ObrFecAlt) 
		{
			this.ObrFecAlt = ObrFecAlt;
		}
		public void setObrFinPrev(DateTime ObrFinPrev) 
		{
			this.ObrFinPrev = ObrFinPrev;
		}
		public void setObrfinObr(DateTime ObrfinObr) 
		{
			this.ObrfinObr = ObrfinObr;
		}
		public void setObrNumNiv(int ObrNumNiv) 
		{
			this.ObrNumNiv = ObrNumNiv;
		}
		public void setObrNum2(int ObrNum2) 
		{
			this.ObrNum2 = ObrNum2;
		}
		public void setObrTipParT(string ObrTipParT) 
		{
			this.ObrTipParT = ObrTipParT;
		}
		public void setObrCliCod(int ObrCliCod) 
		{
			this.ObrCliCod = ObrCliCod;
		}
		public void setObrDel(int ObrDel) 
		{
			this.ObrDel = ObrDel;
		}
		/// <summary>
		/// The value stored here ends up in the ObrFPCod column that getIsObrasFormaPago searches
		/// once the row is written or updated.
		/// </summary>
		public void setObrFPCod(string ObrFPCod) 
		{
			this.ObrFPCod = ObrFPCod;
		}
		public void setObrGtsGen(decimal ObrGtsGen) 
		{
			this.ObrGtsGen = ObrGtsGen;
		}
		public void setObrGtsFin(decimal ObrGtsFin) 
		{
			this.ObrGtsFin = ObrGtsFin;
		}
		public void setObrCtaG(string ObrCtaG) 
		{
			this.ObrCtaG = ObrCtaG;
		}
		public void setObrImpCos(string ObrImpCos) 
		{
			this.ObrImpCos = ObrImpCos;
		}
		public void setObrCapSN(string ObrCapSN) 
		{
			this.ObrCapSN = ObrCapSN;
		}
		public void setObrTipIVA(string ObrTipIVA) 
		{
			this.ObrTipIVA = ObrTipIVA;
		}
		/// <summary>
		/// Like ObrFPCod, the value stored here is searched by getIsObrasFormaPago after it is
		/// saved.
		/// </summary>
		public void setObrFPRet(string ObrFPRet) 
		{
			this.ObrFPRet = ObrFPRet;
		}
		public void setObrEnt(string ObrEnt) 
		{
			this.ObrEnt = ObrEnt;
		}
		public void setObrVCtaC(string ObrVCtaC) 
		{
			this.ObrVCtaC = ObrVCtaC;
		}
		public void setObrNCon(string ObrNCon) 
		{
			this.ObrNCon = ObrNCon;
		}
		public void setObrJObr(string ObrJObr) 
		{
			this.ObrJObr = ObrJObr;
		}
		public void setObrAyud(string ObrAyud) 
		{
			this.ObrAyud = ObrAyud;
		}
		public void setObrJPro(string ObrJPro) 
		{
			this.ObrJPro = ObrJPro;
		}
		public void setObrAdm(string ObrAdm) 
		{
			this.ObrAdm = ObrAdm;
		}
		public void setObrSeSo(string ObrSeSo) 
		{
			this.ObrSeSo = ObrSeSo;
		}
		public void setObrCSSo(string ObrCSSo) 
		{
			this.ObrCSSo = ObrCSSo;
		}
		public void setObrCHa(string ObrCHa) 
		{
			this.ObrCHa = ObrCHa;
		}
		public void setObrRMTO(string ObrRMTO) 
		{
			this.ObrRMTO = ObrRMTO;
		}
		public void setObrCHN(string ObrCHN) 
		{
			this.ObrCHN = ObrCHN;
		}
		public void setObrCMD(int ObrCMD) 
		{
			this.ObrCMD = ObrCMD;
		}
		public void setObrEFAD(int ObrEFAD) 
		{
			this.ObrEFAD = ObrEFAD;
		}
		public void setObrDR(DateTime ObrDR) 
		{
			this.ObrDR = ObrDR;
		}
		public void setObrInM(decimal ObrInM) 
		{
			this.ObrInM = ObrInM;
		}
		public void setObrDNumL(int ObrDNumL) 
		{
			this.ObrDNumL = ObrDNumL;
		}
		public void setObrUMC(decimal ObrUMC) 
		{
			this.ObrUMC = ObrUMC;
		}
		public void setObrCAut(string ObrCAut) 
		{
			this.ObrCAut = ObrCAut;
		}
		public void setObrFecAd(DateTime ObrFecAd) 
		{
			this.ObrFecAd = ObrFecAd;
		}
		public void setObrFecFO(DateTime ObrFecFO) 
		{
			this.ObrFecFO = ObrFecFO;
		}
		public void setObrFecRO(DateTime ObrFecRO) 
		{
			this.ObrFecRO = ObrFecRO;
		}
		public void setObrTec(string ObrTec) 
		{
			this.ObrTec = ObrTec;
		}
		public void setObrDiCod(string ObrDiCod) 
		{
			this.ObrDiCod = ObrDiCod;
		}
		public void setObrMCer(string ObrMCer) 
		{
			this.ObrMCer = ObrMCer;
		}
		public void setObrInf(string ObrInf) 
		{
			this.ObrInf = ObrInf;
		}
		public void setObrRel(string ObrRel) 
		{
			this.ObrRel = ObrRel;
		}
		public void setObrUniNL(int ObrUniNL) 
		{
			this.ObrUniNL = ObrUniNL;
		}
		public void setObrUNL(int ObrUNL) 
		{
			this.ObrUNL = ObrUNL;
		}
		public void setObrAlm(string ObrAlm) 
		{
			this.ObrAlm = ObrAlm;
		}
		public void setObrSerFE(string ObrSerFE) 
		{
			this.ObrSerFE = ObrSerFE;
		}
		public void setObrSerFR(string ObrSerFR) 
		{
			this.ObrSerFR = ObrSerFR;
		}
		public void setObrTipCer(string ObrTipCer) 
		{
			this.ObrTipCer = ObrTipCer;
		}
		public void setObrEmpFR(string ObrEmpFR) 
		{
			this.ObrEmpFR = ObrEmpFR;
		}
		public void setObrNumFac(string ObrNumFac) 
		{
			this.ObrNumFac = ObrNumFac;
		}
		public void setObrWWW(string ObrWWW) 
		{
			this.ObrWWW = ObrWWW;
		}
		public void setObrComen(string ObrComen) 
		{
			this.ObrComen = ObrComen;
		}
		public void setObrIdGoogle(string ObrIdGoogle) 
		{
			this.ObrIdGoogle = ObrIdGoogle;
		}
		/// <summary>
		/// readByCodeDesc reads this field, so it must be set before that call. Callers that want a
		/// unique value can check it first with existsCodigoObra.
		/// </summary>
		public void setObrCodM(string ObrCodM) 
		{
			this.ObrCodM = ObrCodM;
		}
		/// <summary>
		/// Getters return the in-memory value, meaning whatever load copied in or a setter last
		/// assigned. They never re-read the database.
		/// </summary>
		public string getOBRCOD() 
		{
			return OBRCOD;
		}
		public string getMaeUniBDat() 
		{
			return MaeUniBDat;
		}
		public string getObrEmp() 
		{
			return ObrEmp;
		}
		public string getObrDes() 
		{
			return ObrDes;
		}
		public string getObrDir() 
		{
			return ObrDir;
		}
		public int getObrCP() 
		{
			return ObrCP;
		}
		public string getObrTel() 
		{
			return ObrTel;
		}
		public string getObrFax() 
		{
			return ObrFax;
		}
		public string getObrMail() 
		{
			return ObrMail;
		}
		public string getObrCBc3() 
		{
			return ObrCBc3;
		}
		public string getObrVBc3() 
		{
			return ObrVBc3;
		}
		public int getObrNuml() 
		{
			return ObrNuml;
		}
		public DateTime getObrFecAlt() 
		{
			return ObrFecAlt;
		}
		public DateTime getObrFinPrev() 
		{
			return ObrFinPrev;
		}
		public DateTime getObrfinObr() 
		{
			return ObrfinObr;
		}
		public int getObrNumNiv() 
		{
			return ObrNumNiv;
		}
		public int getObrNum2() 
		{
			return ObrNum2;
		}
		public string getObrTipParT() 
		{
			return ObrTipParT;
		}
		public int getObrCliCod() 
		{
			return ObrCliCod;
		}
		public int getObrDel() 
		{
			return ObrDel;
		}
		public string getObrFPCod() 
		{
			return ObrFPCod;
		}
		public decimal getObrGtsGen() 
		{
			return ObrGtsGen;
		}
		public decimal getObrGtsFin() 
		{
			return ObrGtsFin;
		}
		public string getObrCtaG() 
		{
			return ObrCtaG;
		}
		public string getObrImpCos() 
		{
			return ObrImpCos;
		}
		public string getObrCapSN() 
		{
			return ObrCapSN;
		}
		public string getObrTipIVA() 
		{
			return ObrTipIVA;
		}
		public string getObrFPRet() 
		{
			return ObrFPRet;
		}
		public string getObrEnt() 
		{
			return ObrEnt;
		}
		public string getObrVCtaC() 
		{
			return ObrVCtaC;
		}
		public string getObrNCon() 
		{
			return ObrNCon;
		}
		public string getObrJObr() 
		{
			return ObrJObr;
		}
		public string getObrAyud() 
		{
			return ObrAyud;
		}
		public string getObrJPro() 
		{
			return ObrJPro;
		}
		public string getObrAdm() 
		{
			return ObrAdm;
		}
		public string getObrSeSo() 
		{
			return ObrSeSo;
		}
		public string getObrCSSo() 
		{
			return ObrCSSo;
		}
		public string getObrCHa() 
		{
			return ObrCHa;
		}
		public string getObrRMTO() 
		{
			return ObrRMTO;
		}
		public string getObrCHN() 
		{
			return ObrCHN;
		}
		public int getObrCMD() 
		{
			return ObrCMD;
		}
		public int getObrEFAD() 
		{
			return ObrEFAD;
		}
		public DateTime getObrDR() 
		{
			return ObrDR;
		}
		public decimal getObrInM() 
		{
			return ObrInM;
		}
		public int getObrDNumL() 
		{
			return ObrDNumL;
		}
		public decimal getObrUMC() 
		{
			return ObrUMC;
		}
		public string getObrCAut() 
		{
			return ObrCAut;
		}
		public DateTime getObrFecAd() 
		{
			return ObrFecAd;
		}
		/// <summary>
		/// Returns the field as loaded or set. getFechaFinalizacion, by contrast, queries the same
		/// column from the database for any given code.
		/// </summary>
		public DateTime getObrFecFO() 
		{
			return ObrFecFO;
		}
		public DateTime getObrFecRO() 
		{
			return ObrFecRO;
		}
		public string getObrTec() 
		{
			return ObrTec;
		}
		public string getObrDiCod() 
		{
			return ObrDiCod;
		}
		public string getObrMCer() 
		{
			return ObrMCer;
		}
		public string getObrInf() 
		{
			return ObrInf;
		}
		public string getObrRel() 
		{
			return ObrRel;
		}
		public int getObrUniNL() 
		{
			return ObrUniNL;
		}
		public int getObrUNL() 
		{
			return ObrUNL;
		}
		public string getObrAlm() 
		{
			return ObrAlm;
		}
		public string getObrSerFE() 
		{
			return ObrSerFE;
		}
		public string getObrSerFR() 
		{
			return ObrSerFR;
		}
		public string getObrTipCer() 
		{
			return ObrTipCer;
		}
		public string getObrEmpFR() 
		{
			return ObrEmpFR;
		}
		public string getObrNumFac() 
		{
			return ObrNumFac;
		}
		public string getObrWWW() 
		{
			return ObrWWW;
		}
		public string getObrComen() 
		{
			return ObrComen;
		}
		public string getObrIdGoogle() 
		{
			return ObrIdGoogle;
		}
		/// <summary>
		/// Holds the secondary code exactly as stored or assigned. The upper-casing in
		/// readByCodeDesc happens only inside the query.
		/// </summary>
		public string getObrCodM() 
		{
			return ObrCodM;
		}
		#endregion

	}
}
