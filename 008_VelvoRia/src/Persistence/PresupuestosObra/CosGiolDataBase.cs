/*
 * Maps one row of the COSGIOL table to an object with one private field per column, and reads,
 * checks, inserts, updates, deletes and row-locks that row. It does this by building SQL text and
 * handing it to the inherited read, exists, write, update and delete overloads that take a string.
 * The three fields GiEmp, GiCont and GiLCont form the row key: getWhereCondition turns them into
 * the filter shared by every statement except the insert, so they must be set before read, exists,
 * update, delete or Lock. load copies a fetched row into the fields, and the setters and getters
 * move values in and out around those calls. Each column appears in several parallel places
 * (field, load, insert column list, insert value list, update clause, setter, getter), and all of
 * them must be kept in step.
 */
namespace VelvoRia.Persistence.PresupuestosObra
{
	/// <summary>
	/// Derives from GenericDataBaseElement, which gets the DataBaseAccess from the constructor and
	/// provides the string-taking overloads that run the SQL built here.
	/// </summary>
	public class CosGiolDataBase : VelvoRia.Persistence.Access.GenericDataBaseElement
	{
		/// <summary>
		/// GiEmp, GiCont and GiLCont are the only fields used in getWhereCondition, so together
		/// they select the row for every keyed statement.
		/// </summary>
		private string GiEmp;
		private int GiCont;
		private int GiLCont;
		/// <summary>
		/// Both DateTime fields hold DateTime.MinValue until a setter or load assigns them, and
		/// that is the value write or update would send.
		/// </summary>
		private System.DateTime GiLFecc;
		private System.DateTime GiLFech;
		private string GiLProm;
		private string GiLPr;
		private string GiLPar;
		private string GiLSub;
		private string GiLCta;
		private string GiLEmp;
		private string GiLEje;
		private string GiLConce;
		/// <summary>
		/// GiLImp, like GiLVUni and GiLVPre below, is a decimal that load reads with GetDecimal and
		/// that write and update emit unquoted through NumberUtil.toString.
		/// </summary>
		private decimal GiLImp;
		private string GiLTip;
		private string GiLObr;
		private string GiLCap;
		private int GiLCon;
		private string GiLDes;
		private string GiLCosto;
		private string GiLDesCos;
		private string GiLZ1;
		private string GiLZ2;
		private string GiLZ3;
		private string GiLZ4;
		private string GiLInmo;
		private string GiLRecon;
		private string GiLAd1;
		private string GiLAd2;
		private string GiLAd3;
		private string GiLAd4;
		private string GiLAlqPro;
		private string GiLEFim;
		private string GiLSFim;
		/// <summary>
		/// GiLNFim and GiLAst are 64-bit values read with GetInt64, so their column values must fit
		/// in a long.
		/// </summary>
		private long GiLNFim;
		private int GiLInt;
		private decimal GiLVUni;
		private decimal GiLVPre;
		private int GiLLFim;
		private long GiLAst;
		private int GiLMov;
		private string GiLGe1;
		private string GiLGe2;
		private string GiLGe3;
		private string GiLGe4;
		private string GiLGe5;
		private string GiLGp;
		private string GiLCodg;
		private string GiLDesg;
		private int GiLGpt;
		private string GiLUCod;
		private string GiLinq;
		/// <summary>
		/// Only forwards the access object to the base class. Until a setter or load runs, string
		/// fields stay null and numeric fields stay zero.
		/// </summary>
		public CosGiolDataBase(VelvoRia.Persistence.Access.DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}
		/// <summary>
		/// Selects every column of the row matching the current key and returns whatever boolean
		/// the base read gives for that query. Set the three key fields first.
		/// </summary>
		public bool read()
		{
			string sql = "select * from COSGIOL where " + getWhereCondition();
			return read(sql);
		}
		/// <summary>
		/// Builds the same select as read and passes it to the base exists overload instead. The
		/// two methods differ only in which base method receives the SQL.
		/// </summary>
		public bool exists()
		{
			string sql = "select * from COSGIOL where " + getWhereCondition();
			return exists(sql);
		}
		/// <summary>
		/// Copies the current row of the reader into every field, reading each column by name with
		/// the getter matching the field's type: GetString, GetInt32, GetInt64, GetDecimal or
		/// GetDateTime. Because columns are looked up by name, the order of these lines does not
		/// matter. A column added to write and update also needs a line here, or the field keeps
		/// its old value after a read.
		/// </summary>
		internal override void load(VelvoRia.Persistence.Access.NotNullDataReader reader)
		{
			// Key columns are loaded too, so after a read the key fields hold the values stored in
			// the row.
			GiEmp = reader.GetString("GIEMP");
			GiCont = reader.GetInt32("GICONT");
			GiLCont = reader.GetInt32("GILCONT");
			// GILFECC and GILFECH are read as DateTime and written back through
			// DateUtil.getCompleteDateRepresentation.
			GiLFecc = reader.GetDateTime("GILFECC");
			GiLFech = reader.GetDateTime("GILFECH");
			GiLProm = reader.GetString("GILPROM");
			GiLPr = reader.GetString("GILPR");
			GiLPar = reader.GetString("GILPAR");
			GiLSub = reader.GetString("GILSUB");
			GiLCta = reader.GetString("GILCTA");
			GiLEmp = reader.GetString("GILEMP");
			GiLEje = reader.GetString("GILEJE");
			GiLConce = reader.GetString("GILCONCE");
			GiLImp = reader.GetDecimal("GILIMP");
			GiLTip = reader.GetString("GILTIP");
			GiLObr = reader.GetString("GILOBR");
			GiLCap = reader.GetString("GILCAP");
			GiLCon = reader.GetInt32("GILCON");
			GiLDes = reader.GetString("GILDES");
			GiLCosto = reader.GetString("GILCOSTO");
			GiLDesCos = reader.GetString("GILDESCOS");
			GiLZ1 = reader.GetString("GILZ1");
			GiLZ2 = reader.GetString("GILZ2");
			GiLZ3 = reader.GetString("GILZ3");
			GiLZ4 = reader.GetString("GILZ4");
			GiLInmo = reader.GetString("GILINMO");
			GiLRecon = reader.GetString("GILRECON");
			GiLAd1 = reader.GetString("GILAD1");
			GiLAd2 = reader.GetString("GILAD2");
			GiLAd3 = reader.GetString("GILAD3");
			GiLAd4 = reader.GetString("GILAD4");
			GiLAlqPro = reader.GetString("GILALQPRO");
			GiLEFim = reader.GetString("GILEFIM");
			GiLSFim = reader.GetString("GILSFIM");
			// The only GetInt64 reads, matching the two long fields.
			GiLNFim = reader.GetInt64("GILNFIM");
			GiLInt = reader.GetInt32("GILINT");
			GiLVUni = reader.GetDecimal("GILVUNI");
			GiLVPre = reader.GetDecimal("GILVPRE");
			GiLLFim = reader.GetInt32("GILLFIM");
			GiLAst = reader.GetInt64("GILAST");
			GiLMov = reader.GetInt32("GILMOV");
			GiLGe1 = reader.GetString("GILGE1");
			GiLGe2 = reader.GetString("GILGE2");
			GiLGe3 = reader.GetString("GILGE3");
			GiLGe4 = reader.GetString("GILGE4");
			GiLGe5 = reader.GetString("GILGE5");
			GiLGp = reader.GetString("GILGP");
			GiLCodg = reader.GetString("GILCODG");
			GiLDesg = reader.GetString("GILDESG");
			GiLGpt = reader.GetInt32("GILGPT");
			GiLUCod = reader.GetString("GILUCOD");
			GiLinq = reader.GetString("GILINQ");
		}
		/// <summary>
		/// Inserts a new COSGIOL row from the current field values. No existence check is made
		/// first, so exists can be called beforehand when the key may already be present.
		/// </summary>
		public override void write()
		{
			string sql;
			// Column list and value list are positional: the nth name receives the nth value, so a
			// column added or moved in one list must be matched at the same position in the other.
			// Strings are wrapped in single quotes after fixString. Numbers and dates go in bare,
			// so the text from DateUtil.getCompleteDateRepresentation must be a complete SQL
			// expression on its own.
			sql = "insert into COSGIOL(GIEMP,GICONT,GILCONT,GILFECC,GILFECH,GILPROM,GILPR,GILPAR,GILSUB,GILCTA,GILEMP,GILEJE,GILCONCE,GILIMP,GILTIP,GILOBR,GILCAP,GILCON,GILDES,GILCOSTO,GILDESCOS,GILZ1,GILZ2,GILZ3,GILZ4,GILINMO,GILRECON,GILAD1,GILAD2,GILAD3,GILAD4,GILALQPRO,GILEFIM,GILSFIM,GILNFIM,GILINT,GILVUNI,GILVPRE,GILLFIM,GILAST,GILMOV,GILGE1,GILGE2,GILGE3,GILGE4,GILGE5,GILGP,GILCODG,GILDESG,GILGPT,GILUCOD,GILINQ) values ('"+VelvoRia.Persistence.Util.Converter.fixString(GiEmp)+"',"+VelvoRia.Utils.NumberUtil.toString(GiCont)+","+VelvoRia.Utils.NumberUtil.toString(GiLCont)+","+VelvoRia.Persistence.Util.DateUtil.getCompleteDateRepresentation(GiLFecc)+","+VelvoRia.Persistence.Util.DateUtil.getCompleteDateRepresentation(GiLFech)+",'"+VelvoRia.Persistence.Util.Converter.fixString(GiLProm)+"','"+VelvoRia.Persistence.Util.Converter.fixString(GiLPr)+"','"+VelvoRia.Persistence.Util.Converter.fixString(GiLPar)+"','"+VelvoRia.Persistence.Util.Converter.fixString(GiLSub)+"','"+VelvoRia.Persistence.Util.Converter.fixString(GiLCta)+"','"+VelvoRia.Persistence.Util.Converter.fixString(GiLEmp)+"','"+VelvoRia.Persistence.Util.Converter.fixString(GiLEje)+"','"+VelvoRia.Persistence.Util.Converter.fixString(GiLConce)+"',"+VelvoRia.Utils.NumberUtil.toString(GiLImp)+",'"+VelvoRia.Persistence.Util.Converter.fixString(GiLTip)+"','"+VelvoRia.Persistence.Util.Converter.fixString(GiLObr)+"','"+VelvoRia.Persistence.Util.Converter.fixString(GiLCap)+"',"+VelvoRia.Utils.NumberUtil.toString(GiLCon)+",'"+VelvoRia.Persistence.Util.Converter.fixString(GiLDes)+"','"+VelvoRia.Persistence.Util.Converter.fixString(GiLCosto)+"','"+VelvoRia.Persistence.Util.Converter.fixString(GiLDesCos)+"','"+VelvoRia.Persistence.Util.Converter.fixString(GiLZ1)+"','"+VelvoRia.Persistence.Util.Converter.fixString(GiLZ2)+"','"+VelvoRia.Persistence.Util.Converter.fixString(GiLZ3)+"','"+VelvoRia.Persistence.Util.Converter.fixString(GiLZ4)+"','"+VelvoRia.Persistence.Util.Converter.fixString(GiLInmo)+"','"+VelvoRia.Persistence.Util.Converter.fixString(GiLRecon)+"','"+VelvoRia.Persistence.Util.Converter.fixString(GiLAd1)+"','"+VelvoRia.Persistence.Util.Converter.fixString(GiLAd2)+"','"+VelvoRia.Persistence.Util.Converter.fixString(GiLAd3)+"','"+VelvoRia.Persistence.Util.Converter.fixString(GiLAd4)+"','"+VelvoRia.Persistence.Util.Converter.fixString(GiLAlqPro)+"','"+VelvoRia.Persistence.Util.Converter.fixString(GiLEFim)+"','"+VelvoRia.Persistence.Util.Converter.fixString(GiLSFim)+"',"+VelvoRia.Utils.NumberUtil.toString(GiLNFim)+","+VelvoRia.Utils.NumberUtil.toString(GiLInt)+","+VelvoRia.Utils.NumberUtil.toString(GiLVUni)+","+VelvoRia.Utils.NumberUtil.toString(GiLVPre)+","+VelvoRia.Utils.NumberUtil.toString(GiLLFim)+","+VelvoRia.Utils.NumberUtil.toString(GiLAst)+","+VelvoRia.Utils.NumberUtil.toString(GiLMov)+",'"+VelvoRia.Persistence.Util.Converter.fixString(GiLGe1)+"','"+VelvoRia.Persistence.Util.Converter.fixString(GiLGe2)+"','"+VelvoRia.Persistence.Util.Converter.fixString(GiLGe3)+"','"+VelvoRia.Persistence.Util.Converter.fixString(GiLGe4)+"','"+VelvoRia.Persistence.Util.Converter.fixString(GiLGe5)+"','"+VelvoRia.Persistence.Util.Converter.fixString(GiLGp)+"','"+VelvoRia.Persistence.Util.Converter.fixString(GiLCodg)+"','"+VelvoRia.Persistence.Util.Converter.fixString(GiLDesg)+"',"+VelvoRia.Utils.NumberUtil.toString(GiLGpt)+",'"+VelvoRia.Persistence.Util.Converter.fixString(GiLUCod)+"','"+VelvoRia.Persistence.Util.Converter.fixString(GiLinq)+"')";
			write(sql);
		}
		/// <summary>
		/// Rewrites every column, including the three key columns, of the row picked by
		/// getWhereCondition. The written key and the filtering key come from the same fields, so
		/// this cannot move a row to a new key. For example, after changing GiCont from 5 to 6, the
		/// where clause looks for GICONT = 6 rather than the row read at 5.
		/// </summary>
		public override void update()
		{
			string sql;
			// Clauses are separated by a comma and space, and the last clause (GILINQ) has no
			// comma before the where. To append a column, add a comma to the clause that was
			// previously last.
			sql = "update COSGIOL set "
				+ "GIEMP = '" + VelvoRia.Persistence.Util.Converter.fixString(GiEmp) + "', "
				+ "GICONT = " + VelvoRia.Utils.NumberUtil.toString(GiCont) + ", "
				+ "GILCONT = " + VelvoRia.Utils.NumberUtil.toString(GiLCont) + ", "
				+ "GILFECC = " + VelvoRia.Persistence.Util.DateUtil.getCompleteDateRepresentation(GiLFecc) + ", "
				+ "GILFECH = " + VelvoRia.Persistence.Util.DateUtil.getCompleteDateRepresentation(GiLFech) + ", "
				+ "GILPROM = '" + VelvoRia.Persistence.Util.Converter.fixString(GiLProm) + "', "
				+ "GILPR = '" + VelvoRia.Persistence.Util.Converter.fixString(GiLPr) + "', "
				+ "GILPAR = '" + VelvoRia.Persistence.Util.Converter.fixString(GiLPar) + "', "
				+ "GILSUB = '" + VelvoRia.Persistence.Util.Converter.fixString(GiLSub) + "', "
				+ "GILCTA = '" + VelvoRia.Persistence.Util.Converter.fixString(GiLCta) + "', "
				+ "GILEMP = '" + VelvoRia.Persistence.Util.Converter.fixString(GiLEmp) + "', "
				+ "GILEJE = '" + VelvoRia.Persistence.Util.Converter.fixString(GiLEje) + "', "
				+ "GILCONCE = '" + VelvoRia.Persistence.Util.Converter.fixString(GiLConce) + "', "
				+ "GILIMP = " + VelvoRia.Utils.NumberUtil.toString(GiLImp) + ", "
				+ "GILTIP = '" + VelvoRia.Persistence.Util.Converter.fixString(GiLTip) + "', "
				+ "GILOBR = '" + VelvoRia.Persistence.Util.Converter.fixString(GiLObr) + "', "
				+ "GILCAP = '" + VelvoRia.Persistence.Util.Converter.fixString(GiLCap) + "', "
				+ "GILCON = " + VelvoRia.Utils.NumberUtil.toString(GiLCon) + ", "
				+ "GILDES = '" + VelvoRia.Persistence.Util.Converter.fixString(GiLDes) + "', "
				+ "GILCOSTO = '" + VelvoRia.Persistence.Util.Converter.fixString(GiLCosto) + "', "
				+ "GILDESCOS = '" + VelvoRia.Persistence.Util.Converter.fixString(GiLDesCos) + "', "
				+ "GILZ1 = '" + VelvoRia.Persistence.Util.Converter.fixString(GiLZ1) + "', "
				+ "GILZ2 = '" + VelvoRia.Persistence.Util.Converter.fixString(GiLZ2) + "', "
				+ "GILZ3 = '" + VelvoRia.Persistence.Util.Converter.fixString(GiLZ3) + "', "
				+ "GILZ4 = '" + VelvoRia.Persistence.Util.Converter.fixString(GiLZ4) + "', "
				+ "GILINMO = '" + VelvoRia.Persistence.Util.Converter.fixString(GiLInmo) + "', "
				+ "GILRECON = '" + VelvoRia.Persistence.Util.Converter.fixString(GiLRecon) + "', "
				+ "GILAD1 = '" + VelvoRia.Persistence.Util.Converter.fixString(GiLAd1) + "', "
				+ "GILAD2 = '" + VelvoRia.Persistence.Util.Converter.fixString(GiLAd2) + "', "
				+ "GILAD3 = '" + VelvoRia.Persistence.Util.Converter.fixString(GiLAd3) + "', "
				+ "GILAD4 = '" + VelvoRia.Persistence.Util.Converter.fixString(GiLAd4) + "', "
				+ "GILALQPRO = '" + VelvoRia.Persistence.Util.Converter.fixString(GiLAlqPro) + "', "
				+ "GILEFIM = '" + VelvoRia.Persistence.Util.Converter.fixString(GiLEFim) + "', "
				+ "GILSFIM = '" + VelvoRia.Persistence.Util.Converter.fixString(GiLSFim) + "', "
				+ "GILNFIM = " + VelvoRia.Utils.NumberUtil.toString(GiLNFim) + ", "
				+ "GILINT = " + VelvoRia.Utils.NumberUtil.toString(GiLInt) + ", "
				+ "GILVUNI = " + VelvoRia.Utils.NumberUtil.toString(GiLVUni) + ", "
				+ "GILVPRE = " + VelvoRia.Utils.NumberUtil.toString(GiLVPre) + ", "
				+ "GILLFIM = " + VelvoRia.Utils.NumberUtil.toString(GiLLFim) + ", "
				+ "GILAST = " + VelvoRia.Utils.NumberUtil.toString(GiLAst) + ", "
				+ "GILMOV = " + VelvoRia.Utils.NumberUtil.toString(GiLMov) + ", "
				+ "GILGE1 = '" + VelvoRia.Persistence.Util.Converter.fixString(GiLGe1) + "', "
				+ "GILGE2 = '" + VelvoRia.Persistence.Util.Converter.fixString(GiLGe2) + "', "
				+ "GILGE3 = '" + VelvoRia.Persistence.Util.Converter.fixString(GiLGe3) + "', "
				+ "GILGE4 = '" + VelvoRia.Persistence.Util.Converter.fixString(GiLGe4) + "', "
				+ "GILGE5 = '" + VelvoRia.Persistence.Util.Converter.fixString(GiLGe5) + "', "
				+ "GILGP = '" + VelvoRia.Persistence.Util.Converter.fixString(GiLGp) + "', "
				+ "GILCODG = '" + VelvoRia.Persistence.Util.Converter.fixString(GiLCodg) + "', "
				+ "GILDESG = '" + VelvoRia.Persistence.Util.Converter.fixString(GiLDesg) + "', "
				+ "GILGPT = " + VelvoRia.Utils.NumberUtil.toString(GiLGpt) + ", "
				+ "GILUCOD = '" + VelvoRia.Persistence.Util.Converter.fixString(GiLUCod) + "', "
				+ "GILINQ = '" + VelvoRia.Persistence.Util.Converter.fixString(GiLinq) + "'"
				+ " where " + getWhereCondition();
			// The base update receives the finished statement. The key must still point at an
			// existing row for it to change anything.
			update(sql);
		}
		/// <summary>
		/// Removes whatever rows match the current key. Nothing here checks that the key fields
		/// were set or that a row was found first.
		/// </summary>
		public override void delete()
		{
			string sql;
			sql = "delete from COSGIOL where " + getWhereCondition();
			delete(sql);
		}
		/// <summary>
		/// Appends for update nowait to the key select. On a database that supports this clause,
		/// the matching row is locked for the current transaction, and the statement fails at once
		/// rather than waiting if another session holds the lock. The result is that of the base
		/// read. A later update only benefits from the lock if it runs in that same transaction.
		/// </summary>
		public bool Lock()
		{
			string sql;
			sql = "select * from COSGIOL where " + getWhereCondition() + " for update nowait";
			return read(sql);
		}
		/// <summary>
		/// Builds the filter used by read, exists, update, delete and Lock. For GiEmp A, GiCont 5
		/// and GiLCont 2 it gives roughly GIEMP = 'A' and GICONT = 5 and GILCONT = 2, with the text
		/// rendered by fixString and NumberUtil.toString.
		/// </summary>
		public string getWhereCondition()
		{
			// The string part is passed through fixString and quoted, while both integers go in
			// unquoted, matching how write and update format the same columns.
			string condition = "GIEMP = '"+VelvoRia.Persistence.Util.Converter.fixString(GiEmp)+"' and GICONT = "+VelvoRia.Utils.NumberUtil.toString(GiCont)+" and GILCONT = "+VelvoRia.Utils.NumberUtil.toString(GiLCont);
			return condition;
		}
		/// <summary>
		/// Setters store values without checks. Changing GiEmp, GiCont or GiLCont changes which row
		/// the next keyed statement targets.
		/// </summary>
		public void setGiEmp(string GiEmp)
		{
			this.GiEmp = GiEmp;
		}
		public void setGiCont(int GiCont)
		{
			this.GiCont = GiCont;
		}
		public void setGiLCont(int GiLCont)
		{
			this.GiLCont = GiLCont;
		}
		/// <summary>
		/// Dates are kept as given, time of day included. How much of that reaches the database
		/// depends on DateUtil.getCompleteDateRepresentation.
		/// </summary>
		public void setGiLFecc(System.DateTime GiLFecc)
		{
			this.GiLFecc = GiLFecc;
		}
		public void setGiLFech(System.DateTime GiLFech)
		{
			this.GiLFech = GiLFech;
		}
		public void setGiLProm(string GiLProm)
		{
			this.GiLProm = GiLProm;
		}
		public void setGiLPr(string GiLPr)
		{
			this.GiLPr = GiLPr;
		}
		public void setGiLPar(string GiLPar)
		{
			this.GiLPar = GiLPar;
		}
		public void setGiLSub(string GiLSub)
		{
			this.GiLSub = GiLSub;
		}
		public void setGiLCta(string GiLCta)
		{
			this.GiLCta = GiLCta;
		}
		public void setGiLEmp(string GiLEmp)
		{
			this.GiLEmp = GiLEmp;
		}
		public void setGiLEje(string GiLEje)
		{
			this.GiLEje = GiLEje;
		}
		public void setGiLConce(string GiLConce)
		{
			this.GiLConce = GiLConce;
		}
		/// <summary>
		/// Decimal values keep full precision in memory; what is stored is the text
		/// NumberUtil.toString produces for them.
		/// </summary>
		public void setGiLImp(decimal GiLImp)
		{
			this.GiLImp = GiLImp;
		}
		public void setGiLTip(string GiLTip)
		{
			this.GiLTip = GiLTip;
		}
		public void setGiLObr(string GiLObr)
		{
			this.GiLObr = GiLObr;
		}
		public void setGiLCap(string GiLCap)
		{
			this.GiLCap = GiLCap;
		}
		/// <summary>
		/// GiLCon is an int, emitted bare in write and update like the other numeric fields.
		/// </summary>
		public void setGiLCon(int GiLCon)
		{
			this.GiLCon = GiLCon;
		}
		public void setGiLDes(string GiLDes)
		{
			this.GiLDes = GiLDes;
		}
		public void setGiLCosto(string GiLCosto)
		{
			this.GiLCosto = GiLCosto;
		}
		public void setGiLDesCos(string GiLDesCos)
		{
			this.GiLDesCos = GiLDesCos;
		}
		public void setGiLZ1(string GiLZ1)
		{
			this.GiLZ1 = GiLZ1;
		}
		public void setGiLZ2(string GiLZ2)
		{
			this.GiLZ2 = GiLZ2;
		}
		public void setGiLZ3(string GiLZ3)
		{
			this.GiLZ3 = GiLZ3;
		}
		public void setGiLZ4(string GiLZ4)
		{
			this.GiLZ4 = GiLZ4;
		}
		public void setGiLInmo(string GiLInmo)
		{
			this.GiLInmo = GiLInmo;
		}
		public void setGiLRecon(string GiLRecon)
		{
			this.GiLRecon = GiLRecon;
		}
		public void setGiLAd1(string GiLAd1)
		{
			this.GiLAd1 = GiLAd1;
		}
		public void setGiLAd2(string GiLAd2)
		{
			this.GiLAd2 = GiLAd2;
		}
		public void setGiLAd3(string GiLAd3)
		{
			this.GiLAd3 = GiLAd3;
		}
		public void setGiLAd4(string GiLAd4)
		{
			this.GiLAd4 = GiLAd4;
		}
		public void setGiLAlqPro(string GiLAlqPro)
		{
			this.GiLAlqPro = GiLAlqPro;
		}
		public void setGiLEFim(string GiLEFim)
		{
			this.GiLEFim = GiLEFim;
		}
		public void setGiLSFim(string GiLSFim)
		{
			this.GiLSFim = GiLSFim;
		}
		/// <summary>
		/// Accepts any long; load reads the same column back with GetInt64.
		/// </summary>
		public void setGiLNFim(long GiLNFim)
		{
			this.GiLNFim = GiLNFim;
		}
		public void setGiLInt(int GiLInt)
		{
			this.GiLInt = GiLInt;
		}
		public void setGiLVUni(decimal GiLVUni)
		{
			this.GiLVUni = GiLVUni;
		}
		public void setGiLVPre(decimal GiLVPre)
		{
			this.GiLVPre = GiLVPre;
		}
		public void setGiLLFim(int GiLLFim)
		{
			this.GiLLFim = GiLLFim;
		}
		public void setGiLAst(long GiLAst)
		{
			this.GiLAst = GiLAst;
		}
		public void setGiLMov(int GiLMov)
		{
			this.GiLMov = GiLMov;
		}
		/// <summary>
		/// The five GiLGe fields are plain strings, each quoted after fixString in write and
		/// update.
		/// </summary>
		public void setGiLGe1(string GiLGe1)
		{
			this.GiLGe1 = GiLGe1;
		}
		public void setGiLGe2(string GiLGe2)
		{
			this.GiLGe2 = GiLGe2;
		}
		public void setGiLGe3(string GiLGe3)
		{
			this.GiLGe3 = GiLGe3;
		}
		public void setGiLGe4(string GiLGe4)
		{
			this.GiLGe4 = GiLGe4;
		}
		public void setGiLGe5(string GiLGe5)
		{
			this.GiLGe5 = GiLGe5;
		}
		public void setGiLGp(string GiLGp)
		{
			this.GiLGp = GiLGp;
		}
		public void setGiLCodg(string GiLCodg)
		{
			this.GiLCodg = GiLCodg;
		}
		public void setGiLDesg(string GiLDesg)
		{
			this.GiLDesg = GiLDesg;
		}
		public void setGiLGpt(int GiLGpt)
		{
			this.GiLGpt = GiLGpt;
		}
		public void setGiLUCod(string GiLUCod)
		{
			this.GiLUCod = GiLUCod;
		}
		/// <summary>
		/// GiLinq is the last field in the declarations, load, insert lists and update clauses, so
		/// a new column added after it must follow the same ordering rules in each.
		/// </summary>
		public void setGiLinq(string GiLinq)
		{
			this.GiLinq = GiLinq;
		}
		/// <summary>
		/// Getters return a field as it was last set or loaded. Apart from the setters, load is the
		/// only code here that assigns fields, so a call that loads nothing leaves earlier values
		/// in place.
		/// </summary>
		public string getGiEmp()
		{
			return GiEmp;
		}
		public int getGiCont()
		{
			return GiCont;
		}
		public int getGiLCont()
		{
			return GiLCont;
		}
		/// <summary>
		/// Returns DateTime.MinValue if neither setGiLFecc nor load has assigned the field.
		/// </summary>
		public System.DateTime getGiLFecc()
		{
			return GiLFecc;
		}
		public System.DateTime getGiLFech()
		{
			return GiLFech;
		}
		public string getGiLProm()
		{
			return GiLProm;
		}
		public string getGiLPr()
		{
			return GiLPr;
		}
		public string getGiLPar()
		{
			return GiLPar;
		}
		public string getGiLSub()
		{
			return GiLSub;
		}
		public string getGiLCta()
		{
			return GiLCta;
		}
		public string getGiLEmp()
		{
			return GiLEmp;
		}
		public string getGiLEje()
		{
			return GiLEje;
		}
		public string getGiLConce()
		{
			return GiLConce;
		}
		public decimal getGiLImp()
		{
			return GiLImp;
		}
		public string getGiLTip()
		{
			return GiLTip;
		}
		public string getGiLObr()
		{
			return GiLObr;
		}
		public string getGiLCap()
		{
			return GiLCap;
		}
		public int getGiLCon()
		{
			return GiLCon;
		}
		public string getGiLDes()
		{
			return GiLDes;
		}
		public string getGiLCosto()
		{
			return GiLCosto;
		}
		public string getGiLDesCos()
		{
			return GiLDesCos;
		}
		public string getGiLZ1()
		{
			return GiLZ1;
		}
		public string getGiLZ2()
		{
			return GiLZ2;
		}
		public string getGiLZ3()
		{
			return GiLZ3;
		}
		public string getGiLZ4()
		{
			return GiLZ4;
		}
		public string getGiLInmo()
		{
			return GiLInmo;
		}
		public string getGiLRecon()
		{
			return GiLRecon;
		}
		public string getGiLAd1()
		{
			return GiLAd1;
		}
		public string getGiLAd2()
		{
			return GiLAd2;
		}
		public string getGiLAd3()
		{
			return GiLAd3;
		}
		public string getGiLAd4()
		{
			return GiLAd4;
		}
		public string getGiLAlqPro()
		{
			return GiLAlqPro;
		}
		public string getGiLEFim()
		{
			return GiLEFim;
		}
		public string getGiLSFim()
		{
			return GiLSFim;
		}
		/// <summary>
		/// Returns the 64-bit value as set or as GetInt64 read it from GILNFIM.
		/// </summary>
		public long getGiLNFim()
		{
			return GiLNFim;
		}
		public int getGiLInt()
		{
			return GiLInt;
		}
		public decimal getGiLVUni()
		{
			return GiLVUni;
		}
		public decimal getGiLVPre()
		{
			return GiLVPre;
		}
		public int getGiLLFim()
		{
			return GiLLFim;
		}
		public long getGiLAst()
		{
			return GiLAst;
		}
		public int getGiLMov()
		{
			return GiLMov;
		}
		public string getGiLGe1()
		{
			return GiLGe1;
		}
		public string getGiLGe2()
		{
			return GiLGe2;
		}
		public string getGiLGe3()
		{
			return GiLGe3;
		}
		public string getGiLGe4()
		{
			return GiLGe4;
		}
		public string getGiLGe5()
		{
			return GiLGe5;
		}
		public string getGiLGp()
		{
			return GiLGp;
		}
		public string getGiLCodg()
		{
			return GiLCodg;
		}
		public string getGiLDesg()
		{
			return GiLDesg;
		}
		public int getGiLGpt()
		{
			return GiLGpt;
		}
		public string getGiLUCod()
		{
			return GiLUCod;
		}
		/// <summary>
		/// Returns GiLinq, which load fills from column GILINQ and which write and update send back
		/// to that column.
		/// </summary>
		public string getGiLinq()
		{
			return GiLinq;
		}
	}
}
