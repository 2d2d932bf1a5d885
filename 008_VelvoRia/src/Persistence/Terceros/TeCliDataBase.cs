/*
 * Maps one row of the TECLI table onto private fields and back, building each SQL statement as
 * text and handing it to the inherited read, exists, write, update and delete helpers. `cltCod` is
 * the row key: `getWhereCondition` turns it into the filter that `read`, `exists`, `update`,
 * `delete` and `Lock` share. So a caller sets the code, or the other lookup value, through a
 * setter before calling the matching read or lock. Several other methods open their own reader on
 * `dataBaseAccess` for counts, a single column, or the next free code or automatic DNI. Yes/no
 * columns are held as "S"/"N" strings, and their setters and getters take and return bools.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Terceros
{
	public class TeCliDataBase : GenericDataBaseElement
	{
		/// <summary>
		/// One field per TECLI column, filled by `load` and written back by `write` and `update`;
		/// the int, long and decimal ones go into the SQL unquoted through `NumberUtil.toString`,
		/// the strings quoted after `Converter.fixString`.
		/// </summary>
		int cltCod;
		string cltDni;
		string cltNom;
		string cltApe1;
		string cltApe2;
		string cltEmpr;
		string cltDir;
		long cltCp;
		string cltTelPar1;
		string cltTelFax;
		string cltTelex;
		string cltMail;
		int cltCon;
		int contCod;
		string cltANo;
		string cltAA1;
		string cltAA2;
		string cltADi;
		long cltACp;
		string cltACa;
		string cltANot;
		DateTime cltAFPod;
		string cltANEsc;
		long cltIDef;
		string cltIIvaC;
		decimal cltIRet;
		string cltReteCod;
		long cltRetePro;
		decimal cltRetF;
		int cltDocTi;
		string cltTipIva;
		string cltIFPC;
		int cltGDto;
		string zonCod;
		string monCod;
		string actCod;
		string cauCod;
		string cauDen;
		int cltGNCo;
		string cltGIva;
		string cltGRec;
		string cltGAce;
		/// <summary>
		/// Nullable, unlike the other numeric fields; `write`, `update` and `getcltGRCon` all turn
		/// null into 0 before using it.
		/// </summary>
		decimal? cltGRCon;
		string cltGRSVta;
		string cltGDEnt;
		string cltActCod;
		string cltActDsc;
		string cltMonCod;
		string cltNomCom;
		string cltGen;
		string codigoExterno;
		string cltCodM;
		string ACTIVO;

		/// <summary>
		/// Filled only by `loadExternos`, from the columns cpospob, regiden and paisnom; `load`,
		/// `write` and `update` never touch these three.
		/// </summary>
		string poblacion;
		string provincia;
		string pais;

		/// <summary>
		/// Only passes the access object to the base class; every field starts at its type default
		/// until a setter or a load fills it.
		/// </summary>
		public TeCliDataBase(DataBaseAccess dataBaseAccess):base(dataBaseAccess)
		{
		}

		/// <summary>
		/// Looks the row up by the current `cltCod`, so `setcltCod` has to be called first; the
		/// boolean is whatever the inherited `read(string)` returns.
		/// </summary>
		public bool read () 
		{
		   string sql = "select * from TECLI where " + getWhereCondition ();
		   return read (sql);
		}

		/// <summary>
		/// Looks the row up by `cltCodM` instead of the key, so that field has to be set
		/// beforehand.
		/// </summary>
		public bool readByNewCode () 
		{
		   string sql = "select * from TECLI where CLTCODM = '" + Converter.fixString (cltCodM) + "'";
		   return read (sql);
		}
		
		/// <summary>
		/// Looks the row up by the company field and calls the two-argument `read` overload with
		/// false, unlike the other lookups.
		/// </summary>
		public bool readByEmpresa()
		{
			 string sql = "select * from TECLI where CltEmpr = '" + Converter.fixString (cltEmpr) + "'";
		   return read (sql, false);
		}
		
		/// <summary>
		/// Asks only whether a row with the current `cltCod` exists, through the inherited
		/// `exists`.
		/// </summary>
		public bool exists () 
		{
		   string sql = "select * from TECLI where " + getWhereCondition ();
		   return exists(sql);
		}
		
		/// <summary>
		/// True when some other row, with a different `cltCod`, has the same `cltDni`; for example
		/// code 12 with a DNI held only by row 12 gives false.
		/// </summary>
		public bool exists2 () 
		{
		   string sql = "select * from TECLI where " + getWhereCondition2 ();
		   return exists(sql);
		}

		/// <summary>
		/// Overrides the base hook that copies the current reader row into the fields, one column
		/// per field; `cltGRCon` gets a plain decimal here, so after a load it is never null. The
		/// column names for the commercial-name, generic and external-code fields differ in case
		/// from the rest.
		/// </summary>
		internal override void load (NotNullDataReader reader) 
		{
			this.cltCod = reader.GetInt32 ("cltCod");
			this.cltDni = reader.GetString ("cltDni");
			this.cltNom = reader.GetString ("cltNom");
			this.cltApe1 = reader.GetString ("cltApe1");
			this.cltApe2 = reader.GetString ("cltApe2");
			this.cltEmpr = reader.GetString ("cltEmpr");
			this.cltDir = reader.GetString ("cltDir");
			this.cltCp = reader.GetInt64 ("cltCp");
			this.cltTelPar1 = reader.GetString ("cltTelPar1");
			this.cltTelFax = reader.GetString ("cltTelFax");
			this.cltTelex = reader.GetString ("cltTelex");
			this.cltMail = reader.GetString ("cltMail");
			this.cltCon = reader.GetInt32 ("cltCon");
			this.contCod = reader.GetInt32 ("contCod");
			this.cltANo = reader.GetString ("cltANo");
			this.cltAA1 = reader.GetString ("cltAA1");
			this.cltAA2 = reader.GetString ("cltAA2");
			this.cltADi = reader.GetString ("cltADi");
			this.cltACp = reader.GetInt64 ("cltACp");
			this.cltACa = reader.GetString ("cltACa");
			this.cltANot = reader.GetString ("cltANot");
			this.cltAFPod = reader.GetDateTime ("cltAFPod");
			this.cltANEsc = reader.GetString ("cltANEsc");
			this.cltIDef = reader.GetInt64 ("cltIDef");
			this.cltIIvaC = reader.GetString ("cltIIvaC");
			this.cltIRet = reader.GetDecimal ("cltIRet");
			this.cltReteCod = reader.GetString ("cltReteCod");
			this.cltRetePro = reader.GetInt64 ("cltRetePro");
			this.cltRetF = reader.GetDecimal ("cltRetF");
			this.cltDocTi = reader.GetInt32 ("cltDocTi");
			this.cltTipIva = reader.GetString ("cltTipIva");
			this.cltIFPC = reader.GetString ("cltIFPC");
			this.cltGDto = reader.GetInt32 ("cltGDto");
			this.zonCod = reader.GetString ("zonCod");
			this.monCod = reader.GetString ("monCod");
			this.actCod = reader.GetString ("actCod");
			this.cauCod = reader.GetString ("cauCod");
			this.cauDen = reader.GetString ("cauDen");
			this.cltGNCo = reader.GetInt32 ("cltGNCo");
			this.cltGIva = reader.GetString ("cltGIva");
			this.cltGRec = reader.GetString ("cltGRec");
			this.cltGAce = reader.GetString ("cltGAce");
			this.cltGRCon = reader.GetDecimal ("cltGRCon");
			this.cltGRSVta = reader.GetString ("cltGRSVta");
			this.cltGDEnt = reader.GetString ("cltGDEnt");
			this.cltActCod = reader.GetString ("cltActCod");
			this.cltActDsc = reader.GetString ("cltActDsc");
			this.cltMonCod = reader.GetString ("cltMonCod");
			this.cltNomCom = reader.GetString ("cltnomcom");
			this.cltGen = reader.GetString ("cltgen");
			this.codigoExterno = reader.GetString ("CODIGOEXTERNO");
			this.cltCodM = reader.GetString ("cltCodM");
			this.ACTIVO = reader.GetString ("ACTIVO");
		}
		
		/// <summary>
		/// Fills only the code, DNI, name, surnames, company and postal code plus the three place
		/// fields, from a result set that has to carry cpospob, regiden and paisnom; every other
		/// field keeps whatever value it had before.
		/// </summary>
		public void loadExternos (NotNullDataReader reader) 
		{
			this.cltCod = reader.GetInt32 ("cltCod");
			this.cltDni = reader.GetString ("cltDni");
			this.cltNom = reader.GetString ("cltNom");
			this.cltApe1 = reader.GetString ("cltApe1");
			this.cltApe2 = reader.GetString ("cltApe2");
			this.cltEmpr = reader.GetString ("cltEmpr");
			this.cltCp = reader.GetInt64 ("cltCp");
			this.poblacion = reader.GetString ("cpospob");
			this.provincia = reader.GetString ("regiden");
			this.pais = reader.GetString ("paisnom");
		}

		/// <summary>
		/// Inserts every mapped column in the same order as the column list, so a new column must
		/// be added at the matching position in both lists. A null `cltGRCon` is written as 0, and
		/// the field itself stays null.
		/// </summary>
		public override void write () 
		{
			// The date goes in without quotes because `getCompleteDateRepresentation` yields the
			// full SQL date expression.
			string sql = "insert into TECLI(cltCod,cltDni,cltNom,cltApe1,cltApe2,cltEmpr,cltDir,cltCp,cltTelPar1,cltTelFax,cltTelex,cltMail,cltCon,contCod,cltANo,cltAA1,cltAA2,cltADi,cltACp,cltACa,cltANot,cltAFPod,cltANEsc,cltIDef,cltIIvaC,cltIRet,cltReteCod,cltRetePro,cltRetF,cltDocTi,cltTipIva,cltIFPC,cltGDto,zonCod,monCod,actCod,cauCod,cauDen,cltGNCo,cltGIva,cltGRec,cltGAce,cltGRCon,cltGRSVta,cltGDEnt,cltActCod,cltActDsc,cltMonCod,cltNomCom,cltGen,CODIGOEXTERNO,cltCodM, ACTIVO ) " +
				"values " +
				"(" + 
				NumberUtil.toString (this.cltCod) + ", " +
				"'" + Converter.fixString (this.cltDni) + "', " +
				"'" + Converter.fixString (this.cltNom) + "', " +
				"'" + Converter.fixString (this.cltApe1) + "', " +
				"'" + Converter.fixString (this.cltApe2) + "', " +
				"'" + Converter.fixString (this.cltEmpr) + "', " +
				"'" + Converter.fixString (this.cltDir) + "', " +
				NumberUtil.toString (this.cltCp) + ", " +
				"'" + Converter.fixString (this.cltTelPar1) + "', " +
				"'" + Converter.fixString (this.cltTelFax) + "', " +
				"'" + Converter.fixString (this.cltTelex) + "', " +
				"'" + Converter.fixString (this.cltMail) + "', " +
				NumberUtil.toString (this.cltCon) + ", " +
				NumberUtil.toString (this.contCod) + ", " +
				"'" + Converter.fixString (this.cltANo) + "', " +
				"'" + Converter.fixString (this.cltAA1) + "', " +
				"'" + Converter.fixString (this.cltAA2) + "', " +
				"'" + Converter.fixString (this.cltADi) + "', " +
				NumberUtil.toString (this.cltACp) + ", " +
				"'" + Converter.fixString (this.cltACa) + "', " +
				"'" + Converter.fixString (this.cltANot) + "', " +
				DateUtil.getCompleteDateRepresentation (this.cltAFPod) + ", " +
				"'" + Converter.fixString (this.cltANEsc) + "', " +
				NumberUtil.toString (this.cltIDef) + ", " +
				"'" + Converter.fixString (this.cltIIvaC) + "', " +
				NumberUtil.toString (this.cltIRet) + ", " +
				"'" + Converter.fixString (this.cltReteCod) + "', " +
				NumberUtil.toString (this.cltRetePro) + ", " +
				NumberUtil.toString (this.cltRetF) + ", " +
				NumberUtil.toString (this.cltDocTi) + ", " +
				"'" + Converter.fixString (this.cltTipIva) + "', " +
				"'" + Converter.fixString (this.cltIFPC) + "', " +
				NumberUtil.toString (this.cltGDto) + ", " +
				"'" + Converter.fixString (this.zonCod) + "', " +
				"'" + Converter.fixString (this.monCod) + "', " +
				"'" + Converter.fixString (this.actCod) + "', " +
				"'" + Converter.fixString (this.cauCod) + "', " +
				"'" + Converter.fixString (this.cauDen) + "', " +
				NumberUtil.toString (this.cltGNCo) + ", " +
				"'" + Converter.fixString (this.cltGIva) + "', " +
				"'" + Converter.fixString (this.cltGRec) + "', " +
				"'" + Converter.fixString (this.cltGAce) + "', " +
				NumberUtil.toString (this.cltGRCon == null ? 0 : this.cltGRCon.Value) + ", " +
				"'" + Converter.fixString (this.cltGRSVta) + "', " +
				"'" + Converter.fixString (this.cltGDEnt) + "', " +
				"'" + Converter.fixString (this.cltActCod) + "', " +
				"'" + Converter.fixString (this.cltActDsc) + "', " +
				"'" + Converter.fixString (this.cltMonCod) + "', " +
				"'" + Converter.fixString (this.cltNomCom) + "', " +
				"'" + Converter.fixString (this.cltGen) + "', " +
				"'" + Converter.fixString (this.codigoExterno) + "', " +
				"'" + Converter.fixString (this.cltCodM) + "', " +
				"'" + Converter.fixString (this.ACTIVO) + "') " ;
			write(sql);
		}

		/// <summary>
		/// Rewrites every column of the row chosen by `cltCod`. The SET list also assigns `cltCod`
		/// its own current value, since the WHERE clause uses that same field.
		/// </summary>
		public override void update () 
		{
			string sql = "update TECLI set " +
				"cltCod = " + NumberUtil.toString (this.cltCod) + ", " +
				"cltDni = '" + Converter.fixString (this.cltDni) + "', " +
				"cltNom = '" + Converter.fixString (this.cltNom) + "', " +
				"cltApe1 = '" + Converter.fixString (this.cltApe1) + "', " +
				"cltApe2 = '" + Converter.fixString (this.cltApe2) + "', " +
				"cltEmpr = '" + Converter.fixString (this.cltEmpr) + "', " +
				"cltDir = '" + Converter.fixString (this.cltDir) + "', " +
				"cltCp = " + NumberUtil.toString (this.cltCp) + ", " +
				"cltTelPar1 = '" + Converter.fixString (this.cltTelPar1) + "', " +
				"cltTelFax = '" + Converter.fixString (this.cltTelFax) + "', " +
				"cltTelex = '" + Converter.fixString (this.cltTelex) + "', " +
				"cltMail = '" + Converter.fixString (this.cltMail) + "', " +
				"cltCon = " + NumberUtil.toString (this.cltCon) + ", " +
				"contCod = " + NumberUtil.toString (this.contCod) + ", " +
				"cltANo = '" + Converter.fixString (this.cltANo) + "', " +
				"cltAA1 = '" + Converter.fixString (this.cltAA1) + "', " +
				"cltAA2 = '" + Converter.fixString (this.cltAA2) + "', " +
				"cltADi = '" + Converter.fixString (this.cltADi) + "', " +
				"cltACp = " + NumberUtil.toString (this.cltACp) + ", " +
				"cltACa = '" + Converter.fixString (this.cltACa) + "', " +
				"cltANot = '" + Converter.fixString (this.cltANot) + "', " +
				"cltAFPod = " + DateUtil.getCompleteDateRepresentation (this.cltAFPod) + ", " +
				"cltANEsc = '" + Converter.fixString (this.cltANEsc) + "', " +
				"cltIDef = " + NumberUtil.toString (this.cltIDef) + ", " +
				"cltIRet = " + NumberUtil.toString (this.cltIRet) + ", " +
				"cltReteCod = '" + Converter.fixString (this.cltReteCod) + "', " +
				"cltRetePro = " + NumberUtil.toString (this.cltRetePro) + ", " +
				"cltRetF = " + NumberUtil.toString (this.cltRetF) + ", " +
				"cltDocTi = " + NumberUtil.toString (this.cltDocTi) + ", " +
				"cltTipIva = '" + Converter.fixString (this.cltTipIva) + "', " +
				"cltGDto = " + NumberUtil.toString (this.cltGDto) + ", " +
				"zonCod = '" + Converter.fixString (this.zonCod) + "', " +
				"monCod = '" + Converter.fixString (this.monCod) + "', " +
				"cltMonCod = '" + Converter.fixString (this.cltMonCod) + "', " +
				"actCod = '" + Converter.fixString (this.actCod) + "', " +
				"cauCod = '" + Converter.fixString (this.cauCod) + "', " +
				"cauDen = '" + Converter.fixString (this.cauDen) + "', " +
				"cltGNCo = " + NumberUtil.toString (this.cltGNCo) + ", " +
				"cltGIva = '" + Converter.fixString (this.cltGIva) + "', " +
				"cltGRec = '" + Converter.fixString (this.cltGRec) + "', " +
				"cltNomCom = '" + Converter.fixString (this.cltNomCom) + "', " +
				"cltGen = '" + Converter.fixString (this.cltGen) + "', " +
				"cltGAce = '" + Converter.fixString (this.cltGAce) + "', ";
				// Unlike `write`, this step changes the object: after an update a null `cltGRCon`
				// stays 0 in memory as well as in the row.
				this.cltGRCon = (this.cltGRCon == null ? 0 : this.cltGRCon);
			
			// The SET list is built in pieces, and every piece but the last ends with a comma, so
			// any column added later has to come before `ACTIVO`, which closes the list without
			// one.
			sql += "cltGRCon = " + NumberUtil.toString (this.cltGRCon.Value) + ", " +
				"cltGRSVta = '" + Converter.fixString (this.cltGRSVta) + "', " +
				"cltGDEnt = '" + Converter.fixString (this.cltGDEnt) + "', " +
				"cltActCod = '" + Converter.fixString (this.cltActCod) + "', ";
			sql += " cltIFPC = '" + Converter.fixString (this.cltIFPC) + "', ";
			sql += " cltIIvaC = '" + Converter.fixString (this.cltIIvaC) + "', ";
			sql += "cltActDsc = '" + Converter.fixString (this.cltActDsc) + "', ";
			sql += "CODIGOEXTERNO = '" +  Converter.fixString (this.codigoExterno) + "', ";
			sql += "cltCodM = '" +  Converter.fixString (this.cltCodM) + "', ";
			sql += "ACTIVO = '" +  Converter.fixString (this.ACTIVO) + "' ";
			
			// Without this clause the statement would overwrite every row in TECLI.
			sql += "where " + getWhereCondition () ;

			update(sql);
		}

		/// <summary>
		/// Removes only the row whose key matches the current `cltCod`.
		/// </summary>
		public override void delete () 
		{
			string sql = "delete from TECLI where " + getWhereCondition ();
			delete(sql);
		}

		/// <summary>
		/// Selects the current row with `for update nowait`, so the row is locked for the rest of
		/// the transaction. If another session already holds the lock, the database reports an
		/// error at once instead of waiting. A found row is also loaded into the fields, as in
		/// `read`.
		/// </summary>
		public bool Lock()
		{
			string sql = "select * from TECLI where " + getWhereCondition () + " for update nowait";
			return read(sql);
		}

		/// <summary>
		/// Counts the rows that have the given DNI but a different code. This lets a client being
		/// edited keep its own DNI, while any other client with the same DNI makes the result true.
		/// </summary>
		public bool ExisteDNI(string dni,int codigo)
		{
			NotNullDataReader reader = null;
			int existe = 0;	

			try
			{
				// `codigo` is an int, so it goes into the SQL unquoted; only the DNI passes
				// through `fixString`.
				string sql = "select count(*) as Cant from TECLI where cltcod!=" + codigo + " and cltdni='" + Converter.fixString (dni) +"'" ;
				
				reader = this.dataBaseAccess.executeQuery(sql);
	
				// A count query always returns one row; the `Read` check only keeps `existe` at 0
				// if it does not.
				if (reader.Read())
				{
					existe = reader.GetInt32("Cant");
				}
			}
			catch(Exception e) 
			{
				// Any failure, in the query or in reading the count, is wrapped with the class and
				// method name; the `finally` block still closes the reader.
				throw new PersistenceException("Error in class " +GetType().Name + "<ExisteDNI>" + " : "+e.Message, e);
			}
			finally
			{
				if (reader != null) 
				{
					reader.Close();
				}
			}
			if (existe > 0)
			{
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Same pattern as `ExisteDNI`, applied to `cltCodM`: true when a row with another code
		/// already uses `newCode`.
		/// </summary>
		public bool existsNewCodeCliente(string newCode,int codigo)
		{
			NotNullDataReader reader = null;
			int existe = 0;	

			try
			{
				string sql = "select count(*) as Cant from TECLI where cltCod!=" + codigo + " and cltCodM ='" + Converter.fixString (newCode) +"'" ;
				
				reader = this.dataBaseAccess.executeQuery(sql);
	
				if (reader.Read())
				{
					existe = reader.GetInt32("Cant");
				}
			}
			catch(Exception e) 
			{
				throw new PersistenceException("Error in class " +GetType().Name + "<existsNewCodeCliente>" + " : "+e.Message, e);
			}
			finally
			{
				if (reader != null) 
				{
					reader.Close();
				}
			}
			if (existe > 0)
			{
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// True when any row other than `codigo` has `cltgen` = 'S'. Passing the code of the row
		/// being saved keeps that row from counting against itself.
		/// </summary>
		public bool ExisteGenerico(int codigo)
		{
			NotNullDataReader reader = null;
			int existe = 0;
	
			try
			{
				string sql = "select count(*) as Cant from TECLI where cltgen='S' and cltcod!=" + codigo ;
				
				reader = this.dataBaseAccess.executeQuery(sql);
	
				if (reader.Read())
				{
					existe = reader.GetInt32("Cant");
				}
			}
			catch(Exception e) 
			{
				throw new PersistenceException("Error in class " +GetType().Name + "<ExisteGenerico>" + " : "+e.Message, e);
			}
			finally
			{
				if (reader != null) 
				{
					reader.Close();
				}
			}
			if (existe > 0)
			{
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Reads only the `cltgen` column for the given code; the empty string from the initial
		/// value comes back when no such row exists.
		/// </summary>
		public string ObtenerCampoGenerico(int codigo)
		{
			NotNullDataReader reader = null;
			string campo = "";
	
			try
			{
				string sql = "select cltgen as Generico from TECLI where cltcod=" + codigo ; 
				
				reader = this.dataBaseAccess.executeQuery(sql);
	
				if (reader.Read())
				{
					campo = reader.GetString("Generico");
				}
			}
			catch(Exception e) 
			{
				throw new PersistenceException("Error in class " +GetType().Name + "<ObtenerCampoGenerico>" + " : "+e.Message, e);
			}
			finally
			{
				if (reader != null) 
				{
					reader.Close();
				}
			}
			return campo;
		}

		 /// <summary>
		 /// The single key filter shared by `read`, `exists`, `update`, `delete` and `Lock`; for
		 /// example, code 57 gives "cltCod = 57".
		 /// </summary>
		 public string getWhereCondition () 
		{
			string whereCondition = "cltCod = " + NumberUtil.toString (this.cltCod);
			return whereCondition;
		}
		
		/// <summary>
		/// The DNI-duplicate filter used by `exists2`, built from the current fields rather than
		/// from parameters, so both `cltCod` and `cltDni` must be set first.
		/// </summary>
		public string getWhereCondition2 () 
		{
			string whereCondition = "cltCod <> " + NumberUtil.toString (this.cltCod) 
							+ " AND cltDni = '" + Converter.fixString (this.cltDni) + "'";
			return whereCondition;
		}
		
		/// <summary>
		/// Filters on one criterion only, checked in this order: DNI, then company, then full name.
		/// A non-empty DNI means the other two arguments are ignored, and each argument has to be
		/// non-null for its `Length` to be read.
		/// </summary>
		public bool readByFilter(string sDni, string sEmpresa, string sNombre)
		{
			
			string sql = "select * from tecli where ";
			
			if (sDni.Length > 0)
			{
				sql += "cltDni = '" + Converter.fixString(sDni) + "'";
			}
			else if (sEmpresa.Length > 0)
			{
				sql += "cltEmpr = '" + Converter.fixString(sEmpresa) + "'";
			}
			else if (sNombre.Length > 0)
			{
				// The name is compared with the first name and both surnames joined by single
				// spaces. For example "ANA", "RUIZ", "GIL" matches only the exact text "ANA RUIZ
				// GIL".
				sql += "CONCAT_WS(' ', CLTNOM, CLTAPE1, CLTAPE2) ='" + Converter.fixString(sNombre) + "'";
			}
			
			return read(sql);
		}
		
		// Setters
		public void setcltCod(int cltCod)
		{
			this.cltCod = cltCod;
		}
		
		public void setcltDni(string cltDni)
		{
			this.cltDni = cltDni;
		}
		
		public void setcltNom(string cltNom)
		{
			this.cltNom = cltNom;
		}
		
		public void setcltApe1(string cltApe1)
		{
			this.cltApe1 = cltApe1;
		}
		
		public void setcltApe2(string cltApe2)
		{
			this.cltApe2 = cltApe2;
		}
		
		public void setcltEmpr(string cltEmpr)
		{
			this.cltEmpr = cltEmpr;
		}
		
		public void setcltDir(string cltDir)
		{
			this.cltDir = cltDir;
		}
		
		public void setcltCp(long cltCp)
		{
			this.cltCp = cltCp;
		}
		
		public void setcltTelPar1(string cltTelPar1)
		{
			this.cltTelPar1 = cltTelPar1;
		}
		
		public void setcltTelFax(string cltTelFax)
		{
			this.cltTelFax = cltTelFax;
		}
		
		public void setcltTelex(string cltTelex)
		{
			this.cltTelex = cltTelex;
		}
		
		public void setcltMail(string cltMail)
		{
			this.cltMail = cltMail;
		}
		
		public void setcltCon(int cltCon)
		{
			this.cltCon = cltCon;
		}
		
		public void setcontCod(int contCod)
		{
			this.contCod = contCod;
		}
		
		public void setcltANo(string cltANo)
		{
			this.cltANo = cltANo;
		}
		
		public void setcltAA1(string cltAA1)
		{
			this.cltAA1 = cltAA1;
		}
		
		public void setcltAA2(string cltAA2)
		{
			this.cltAA2 = cltAA2;
		}
		
		public void setcltADi(string cltADi)
		{
			this.cltADi = cltADi;
		}
		
		public void setcltACp(long cltACp)
		{
			this.cltACp = cltACp;
		}
		
		public void setcltACa(string cltACa)
		{
			this.cltACa = cltACa;
		}
		
		public void setcltANot(string cltANot)
		{
			this.cltANot = cltANot;
		}
		
		public void setcltAFPod(DateTime cltAFPod)
		{
			this.cltAFPod = cltAFPod;
		}
		
		public void setcltANEsc(string cltANEsc)
		{
			this.cltANEsc = cltANEsc;
		}
		
		public void setcltIDef(long cltIDef)
		{
			this.cltIDef = cltIDef;
		}
		
		public void setcltIIvaC(string cltIIvaC)
		{
			this.cltIIvaC = cltIIvaC;
		}
		
		public void setcltIRet(decimal cltIRet)
		{
			this.cltIRet = cltIRet;
		}
		
		public void setcltReteCod(string cltReteCod)
		{
			this.cltReteCod = cltReteCod;
		}
		
		public void setcltRetePro(long cltRetePro)
		{
			this.cltRetePro = cltRetePro;
		}
		
		public void setcltRetF(decimal cltRetF)
		{
			this.cltRetF = cltRetF;
		}
		
		public void setcltDocTi(int cltDocTi)
		{
			this.cltDocTi = cltDocTi;
		}
		public void setcltTipIva(string cltTipIva)
		{
			this.cltTipIva = cltTipIva;
		}
		public void setcltIFPC(string cltIFPC)
		{
			this.cltIFPC = cltIFPC;
		}
		public void setcltGDto(int cltGDto)
		{
			this.cltGDto = cltGDto;
		}
		
		public void setzonCod(string zonCod)
		{
			this.zonCod = zonCod;
		}
		
		public void setmonCod(string monCod)
		{
			this.monCod = monCod;
		}
		
		public void setcltMonCod(string cltMonCod)
		{
			this.cltMonCod = cltMonCod;
		}
		
		public void setactCod(string actCod)
		{
			this.actCod = actCod;
		}

		public void setcauCod(string cauCod)
		{
			this.cauCod = cauCod;
		}
		
		public void setcauDen(string cauDen)
		{
			this.cauDen = cauDen;
		}
		
		public void setcltGNCo(int cltGNCo)
		{
			this.cltGNCo = cltGNCo;
		}
		
		/// <summary>
		/// Stores the flag as "S" or "N", the only two values the matching getter tells apart; the
		/// same holds for the other bool setters below.
		/// </summary>
		public void setcltGIva(bool cltGIva)
		{
			if (cltGIva)
			{
				this.cltGIva = "S";
			}
			else 
			{
				this.cltGIva = "N";
			}
		}
		
		public void setcltGRec(bool cltGRec)
		{
			if (cltGRec)
			{
				this.cltGRec = "S";
			}
			else 
			{
				this.cltGRec = "N";
			}
		}
		
		public void setcltGAce(bool cltGAce)
		{
			if (cltGAce)
			{
				this.cltGAce = "S";
			}
			else 
			{
				this.cltGAce = "N";
			}
		}
		
		/// <summary>
		/// Accepts null; `write`, `update` and the getter all treat null as 0.
		/// </summary>
		public void setcltGRCon(decimal? cltGRCon)
		{
			this.cltGRCon = cltGRCon;
		}
		
		public void setcltGRSVta(bool cltGRSVta)
		{
			if (cltGRSVta)
			{
				this.cltGRSVta = "S";
			}
			else 
			{
				this.cltGRSVta = "N";
			}
		}
		
		public void setcltGDEnt(bool cltGDEnt)
		{
			if (cltGDEnt)
			{
				this.cltGDEnt = "S";
			}
			else 
			{
				this.cltGDEnt = "N";
			}
		}
		
		public void setcltActCod(string cltActCod)
		{
			this.cltActCod = cltActCod;
		}
		
		public void setcltActDsc(string cltActDsc)
		{
			this.cltActDsc = cltActDsc;
		}
		
		public void setcltNomCom(string cltNomCom)
		{
			this.cltNomCom = cltNomCom;
		}
		
		/// <summary>
		/// Unlike the bool flags, this takes the raw string. `ExisteGenerico` tests the column
		/// against 'S', so "S" is the value that counts there.
		/// </summary>
		public void setcltGen(string cltGen)
		{
			this.cltGen = cltGen;
		}

		public void setCodigoExterno(string  codigoExterno)
		{
			this.codigoExterno = codigoExterno;
		}
		
		public void setcltCodM(string cltCodM)
		{
			this.cltCodM = cltCodM;
		}
		
		public void setACTIVO(string ACTIVO)
		{
			this.ACTIVO = ACTIVO;
		}
		
	// Getters
		public int getcltCod()
		{
			return this.cltCod;
		}
		
		public string getcltDni()
		{
			return this.cltDni;
		}
		
		public string getcltNom()
		{
			return this.cltNom;
		}
		
		public string getcltApe1()
		{
			return this.cltApe1;
		}
		
		public string getcltApe2()
		{
			return this.cltApe2;
		}
		
		public string getcltEmpr()
		{
			return this.cltEmpr;
		}
		
		public string getcltDir()
		{
			return this.cltDir;
		}
		
		public long getcltCp()
		{
			return this.cltCp;
		}
		
		public string getcltTelPar1()
		{
			return this.cltTelPar1;
		}
		
		public string getcltTelFax()
		{
			return this.cltTelFax;
		}
		
		public string getcltTelex()
		{
			return this.cltTelex;
		}
		
		public string getcltMail()
		{
			return this.cltMail;
		}
		
		public int getcltCon()
		{
			return this.cltCon;
		}
		
		public int getcontCod()
		{
			return this.contCod;
		}
		
		public string getcltANo()
		{
			return this.cltANo;
		}
		
		public string getcltAA1()
		{
			return this.cltAA1;
		}
		
		public string getcltAA2()
		{
			return this.cltAA2;
		}
		
		public string getcltADi()
		{
			return this.cltADi;
		}
		
		public long getcltACp()
		{
			return this.cltACp;
		}
		
		public string getcltACa()
		{
			return this.cltACa;
		}
		
		public string getcltANot()
		{
			return this.cltANot;
		}
		
		public DateTime getcltAFPod()
		{
			return this.cltAFPod;
		}
		
		public string getcltANEsc()
		{
			return this.cltANEsc;
		}
		
		public long getcltIDef()
		{
			return this.cltIDef;
		}
		
		public string getcltIIvaC()
		{
			return this.cltIIvaC;
		}
		
		public decimal getcltIRet()
		{
			return this.cltIRet;
		}
		
		public string getcltReteCod()
		{
			return this.cltReteCod;
		}
		
		public long getcltRetePro()
		{
			return this.cltRetePro;
		}
		
		public decimal getcltRetF()
		{
			return this.cltRetF;
		}
		
		public int getcltDocTi()
		{
			return this.cltDocTi;
		}
		
		public string getcltTipIva()
		{
			return this.cltTipIva;
		}
		
		public string getcltIFPC()
		{
			return this.cltIFPC;
		}
		
		public int getcltGDto()
		{
			return this.cltGDto;
		}
		
		public string getzonCod()
		{
			return this.zonCod;
		}
		
		public string getmonCod()
		{
			return this.monCod;
		}
		
		public string getcltMonCod()
		{
			return this.cltMonCod;
		}
		
		public string getactCod()
		{
			return this.actCod;
		}

		public string getcauCod()
		{
			return this.cauCod;
		}
		
		public string getcauDen()
		{
			return this.cauDen;
		}
		
		public int getcltGNCo()
		{
			return this.cltGNCo;
		}
		
		/// <summary>
		/// True only for exactly "S"; "N", null, lowercase "s" or any other text all give false.
		/// The same rule applies to the other flag getters.
		/// </summary>
		public bool getcltGIva()
		{
			if (this.cltGIva != null && this.cltGIva.Equals("S"))
			{
				return true;
			}
			else 
			{
				return false;
			}
		}
		
		public bool getcltGRec()
		{
			if (this.cltGRec != null && this.cltGRec.Equals("S"))
			{
				return true;
			}
			else 
			{
				return false;
			}
		}
		
		public bool getcltGAce()
		{
			if (this.cltGAce != null && this.cltGAce.Equals("S"))
			{
				return true;
			}
			else 
			{
				return false;
			}
		}
		
		/// <summary>
		/// Never returns null: an unset or null amount comes back as 0.
		/// </summary>
		public decimal getcltGRCon()
		{
			if (this.cltGRCon == null)
			{
				return 0;
			}
			return this.cltGRCon.Value;
		}
		
		public bool getcltGRSVta()
		{
			if (this.cltGRSVta != null && this.cltGRSVta.Equals("S"))
			{
				return true;
			}
			else 
			{
				return false;
			}
		}
		
		public bool getcltGDEnt()
		{
			if (this.cltGDEnt != null && this.cltGDEnt.Equals("S"))
			{
				return true;
			}
			else 
			{
				return false;
			}
		}
		
		public string getcltActCod()
		{
			return this.cltActCod;
		}
		
		public string getcltActDsc()
		{
			return this.cltActDsc;
		}
		
		/// <summary>
		/// Empty unless `loadExternos` has run, as with province and country below.
		/// </summary>
		public string getPoblacion()
		{
			return this.poblacion;
		}

		public string getProvincia()
		{
			return this.provincia;
		}

		public string getPais()
		{
			return this.pais;
		}
		
		/// <summary>
		/// A company name that is not blank wins and comes back with trailing whitespace removed
		/// (TrimEnd with an empty array trims whitespace). Otherwise the result is "surname1
		/// surname2, name", each part right-trimmed. For example an empty company with "ANA",
		/// "RUIZ", "GIL" gives "RUIZ GIL, ANA"; a blank second surname leaves a double space before
		/// the comma.
		/// </summary>
		public string getNombreCompleto()
		{
			if (!getcltEmpr().Trim().Equals(""))
			{
				// Only the trailing end is trimmed, so leading spaces in the company name are kept
				// in the result.
				return getcltEmpr().TrimEnd(new char[0]);
			}
			
			string nombre = getcltNom().TrimEnd(new char[0]);
			string apellido1 = getcltApe1().TrimEnd(new char[0]);
			string apellido2 = getcltApe2().TrimEnd(new char[0]);
			return apellido1 + " " + apellido2 +", " + nombre;
		}
		
		public string getcltNomCom()
		{
			return this.cltNomCom;
		}
		
		public string getcltGen()
		{
			return this.cltGen;
		}

		public string getCodigoExterno()
		{
			return this.codigoExterno;
		}

		public string getcltCodM()
		{
			return this.cltCodM;
		}
		
		public string getACTIVO()
		{
			return this.ACTIVO;
		}

		/// <summary>
		/// Returns one more than the highest `cltcod`. First it selects the row holding that
		/// maximum with `for update`, locking it until the transaction ends. With an empty table
		/// that first read finds nothing, and the method returns 1.
		/// </summary>
		public int getNextCltCod()
		{
			NotNullDataReader reader = null;
			int cltCod = 1;	

			try
			{
				// The inner query picks the current maximum, and the outer one locks that row.
				string sql = "select cltcod from TECLI where cltcod = (select max(cltcod) from TECLI) for update" ;
				
				reader = this.dataBaseAccess.executeQuery(sql);
	
				if (reader.Read())
				{
					// The first reader is closed before the variable is reused, so the `finally`
					// block only has to close the second one; for example, a maximum of 57 gives
					// 58.
					reader.Close();
					sql = "select max(cltcod) as MaxCltCod from TECLI" ;
					reader = this.dataBaseAccess.executeQuery(sql);
					if (reader.Read())
					{
						cltCod = reader.GetInt32("MaxCltCod") + 1;
					}
				}
			}
			catch(Exception e) 
			{
				throw new PersistenceException("Error in class " +GetType().Name + "<getNextCltCod>" + " : "+e.Message, e);
			}
			finally
			{
				if (reader != null) 
				{
					reader.Close();
				}
			}
			return cltCod;
		}

		/// <summary>
		/// Builds the next automatic DNI in the form "SINCIF" plus a number. It takes the highest
		/// number after the prefix among the DNIs that start with it, and adds one.
		/// </summary>
		public string getNextCifAuto()
		{
			NotNullDataReader reader = null;
			string sql;
			int cifautocod = 1;	

			try
			{
				// `substr(CLTDNI,7)` starts just after the six-character prefix, and `TO_NUMBER`
				// makes the comparison numeric, so "SINCIF41" ranks above "SINCIF9". A DNI of
				// "SINCIF41" as the highest gives "SINCIF42".
				sql = "SELECT MAX(TO_NUMBER(substr(CLTDNI,7))) AS CIFAUTO FROM TECLI WHERE CLTDNI LIKE 'SINCIF%'" ;
				reader = this.dataBaseAccess.executeQuery(sql);
				if (reader.Read())
				{
					// When no DNI matches, MAX comes back as SQL NULL; what `GetInt32` returns
					// then depends on `NotNullDataReader`, and the counter stays at 1 only if
					// `Read` finds no row.
					cifautocod = reader.GetInt32("CIFAUTO") + 1;
				}
			}
			catch(Exception e) 
			{
				throw new PersistenceException("Error in class " +GetType().Name + "<getNextCifAuto>" + " : "+e.Message, e);
			}
			finally
			{
				if (reader != null) 
				{
					reader.Close();
				}
			}
			// `Convert.ToString` gives plain digits without padding, so the suffix grows in length
			// as the counter passes 9, 99 and so on.
			return "SINCIF" + Convert.ToString(cifautocod);
		}
	}
}
