/*
 * Maps one row of the teclicta table onto twenty private fields and builds the SQL text to read,
 * check, lock, insert, update and delete that row. The row is picked by the pair cltCod and
 * clrCiEm through getWhereCondition, so callers set both with their setters before calling read,
 * exists, Lock, update or delete. load copies the current reader row into the fields and is also
 * called by TeCliCtaDataBaseContainer for each row it walks. Each statement is handed to an
 * overload inherited from GenericDataBaseElement.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;


namespace VelvoRia.Persistence.Terceros
{
	
	public class TeCliCtaDataBase:GenericDataBaseElement 
	{
	
		private int cltCod;
		private string clrCiEm;
		private long clrCiCo;
		private string clrCiIvaC;
		private decimal clrCiRet;
		private string clrCBanc;
		private string clrCAgeC;
		private string clrCDC;
		private string clrCCtaB;
		private string clrCAcep;
		private string clrCIbpa;
		private string clrCIbdc;
		private string clrCBic;
		private string clrCMref;
		private string clrCMsec;
		private DateTime clrCMfec;
		private string clrCPnom;
		private string clrCPid;
		private string clrCPdir;
		private long clrCPcp;


		
		/// <summary>
		/// Only passes the connection object to the base; the fields keep their defaults (0, null,
		/// DateTime.MinValue) until set or loaded.
		/// </summary>
		public TeCliCtaDataBase(VelvoRia.Persistence.Access.DataBaseAccess dataBaseAccess):base(dataBaseAccess){} 
		public bool read(){
			string selectStatement="select * from teclicta where "+getWhereCondition();
			return read(selectStatement);
		}
		/// <summary>
		/// Filters by the given client code and company rather than by the key fields held here,
		/// and keeps only rows whose CLRCICO has '0000' at characters 4 to 7 (substr counts from
		/// 1); e.g. 5720000123 passes and 5721000123 does not.
		/// </summary>
		public bool readCuentaCliente(int icodCliente, string sEmpresa){
			string selectStatement="select * from teclicta where CLTCOD="+NumberUtil.toString(icodCliente)+" and CLRCIEM = '"+Converter.fixString(sEmpresa)+"' and substr(CLRCICO, 4,4) = '0000'";
			return read(selectStatement);
		}
		/// <summary>
		/// Same key filter as read, but handed to the inherited exists overload, whose bool is
		/// returned.
		/// </summary>
		public bool exists(){
			string selectStatement="select * from teclicta where "+getWhereCondition();
			return exists(selectStatement);
		}
		/// <summary>
		/// Copies the reader's current row into all twenty fields by column name; it does not call
		/// Read itself, so the caller must already have moved the reader onto a row, as the
		/// container's loop does.
		/// </summary>
		internal override void load(VelvoRia.Persistence.Access.NotNullDataReader reader) {
			cltCod=reader.GetInt32("cltCod");
			clrCiEm=reader.GetString("clrCiEm");
			clrCiCo=reader.GetInt64("clrCiCo");
			clrCiIvaC=reader.GetString("clrCiIvaC");
			clrCiRet=reader.GetDecimal("clrCiRet");
			clrCBanc=reader.GetString("clrCBanc");
			clrCAgeC=reader.GetString("clrCAgeC");
			clrCDC=reader.GetString("clrCDC");
			clrCCtaB=reader.GetString("clrCCtaB");
			clrCAcep=reader.GetString("clrCAcep");
			clrCIbpa=reader.GetString("clrCIbpa");
			clrCIbdc=reader.GetString("clrCIbdc");
			clrCBic=reader.GetString("clrCBic");
			clrCMref=reader.GetString("clrCMref");
			clrCMsec=reader.GetString("clrCMsec");
			clrCMfec=reader.GetDateTime("clrCMfec");
			clrCPnom=reader.GetString("clrCPnom");
			clrCPid=reader.GetString("clrCPid");
			clrCPdir=reader.GetString("clrCPdir");
			clrCPcp=reader.GetInt64("clrCPcp");
		}
		/// <summary>
		/// The column list and the values list are in the same order, so a new column must go at
		/// the same place in both. Text fields go through Converter.fixString inside single quotes,
		/// numbers through NumberUtil.toString unquoted, and clrCMfec through DateUtil unquoted.
		/// </summary>
		public override void write(){
			string insertStatement="insert into teclicta(cltCod,clrCiEm,clrCiCo,clrCiIvaC,clrCiRet,clrCBanc,clrCAgeC,clrCDC,clrCCtaB,clrCAcep,clrCIbpa,clrCIbdc,clrCBic,clrCMref,clrCMsec,clrCMfec,clrCPnom,clrCPid,clrCPdir,clrCPcp) values (" +NumberUtil.toString(cltCod)+",'" +Converter.fixString(clrCiEm)+"'," +NumberUtil.toString(clrCiCo)+",'" +Converter.fixString(clrCiIvaC)+"'," +NumberUtil.toString(clrCiRet)+",'" +Converter.fixString(clrCBanc)+"','" +Converter.fixString(clrCAgeC)+"','" +Converter.fixString(clrCDC)+"','" +Converter.fixString(clrCCtaB)+"','" +Converter.fixString(clrCAcep)+"','" +Converter.fixString(clrCIbpa)+"','" +Converter.fixString(clrCIbdc)+"','" +Converter.fixString(clrCBic)+"','" +Converter.fixString(clrCMref)+"','" +Converter.fixString(clrCMsec)+"'," +DateUtil.getCompleteDateRepresentation(clrCMfec)+",'" +Converter.fixString(clrCPnom)+"','" +Converter.fixString(clrCPid)+"','" +Converter.fixString(clrCPdir)+"'," +NumberUtil.toString(clrCPcp)+")";
			write(insertStatement); 
		}
		/// <summary>
		/// Rewrites every column of the row matched by getWhereCondition. cltCod and clrCiEm are
		/// set too, but the where clause uses the same current values, so this method cannot move a
		/// row to another key.
		/// </summary>
		public override void update(){
			string updateStatement="update teclicta set cltCod = " +NumberUtil.toString(cltCod)+", clrCiEm = '" +Converter.fixString(clrCiEm)+"', clrCiCo = " +NumberUtil.toString(clrCiCo)+", clrCiIvaC = '" +Converter.fixString(clrCiIvaC)+"', clrCiRet = " +NumberUtil.toString(clrCiRet)+", clrCBanc = '" +Converter.fixString(clrCBanc)+"', clrCAgeC = '" +Converter.fixString(clrCAgeC)+"', clrCDC = '" +Converter.fixString(clrCDC)+"', clrCCtaB = '" +Converter.fixString(clrCCtaB)+"', clrCAcep = '" +Converter.fixString(clrCAcep)+"', clrCIbpa = '" +Converter.fixString(clrCIbpa)+"', clrCIbdc = '" +Converter.fixString(clrCIbdc)+"', clrCBic = '" +Converter.fixString(clrCBic)+"', clrCMref = '" +Converter.fixString(clrCMref)+"', clrCMsec = '" +Converter.fixString(clrCMsec)+"', clrCMfec = " +DateUtil.getCompleteDateRepresentation(clrCMfec)+", clrCPnom = '" +Converter.fixString(clrCPnom)+"', clrCPid = '" +Converter.fixString(clrCPid)+"', clrCPdir = '" +Converter.fixString(clrCPdir)+"', clrCPcp = " +NumberUtil.toString(clrCPcp)+" where "+getWhereCondition();
			update(updateStatement);
		}
		/// <summary>
		/// Removes only the row with the current cltCod and clrCiEm.
		/// </summary>
		public override void delete(){
			string deleteStatement="delete from teclicta where "+getWhereCondition();
			delete(deleteStatement);
		}
		/// <summary>
		/// for update nowait asks the database to lock the keyed row for the current transaction
		/// and to fail at once, rather than wait, if another session holds it.
		/// </summary>
		public bool Lock() {
		 	string lockStatemen ="select * from teclicta where " + getWhereCondition() + " for update nowait";
		 	return read(lockStatemen);
		}
	
		/// <summary>
		/// Key filter shared by read, exists, update, delete and Lock; e.g. cltCod 12 and clrCiEm
		/// A1 give cltCod = 12 and clrCiEm = 'A1', the company passed through Converter.fixString.
		/// </summary>
		public string getWhereCondition()
		{
			string whereCondition="cltCod = " +NumberUtil.toString(cltCod)+" and clrCiEm = '" +Converter.fixString(clrCiEm)+"'";
			return whereCondition;
		}
		
		public void setcltCod(int cltCod){
			this.cltCod=cltCod;
		}
		public void setclrCiEm(string clrCiEm){
			this.clrCiEm=clrCiEm;
		}
		public void setclrCiCo(long clrCiCo){
			this.clrCiCo=clrCiCo;
		}
		public void setclrCiIvaC(string clrCiIvaC){
			this.clrCiIvaC=clrCiIvaC;
		}
		public void setclrCiRet(decimal clrCiRet){
			this.clrCiRet=clrCiRet;
		}
		public void setclrCBanc(string clrCBanc){
			this.clrCBanc=clrCBanc;
		}
		public void setclrCAgeC(string clrCAgeC){
			this.clrCAgeC=clrCAgeC;
		}
		public void setclrCDC(string clrCDC){
			this.clrCDC=clrCDC;
		}
		public void setclrCCtaB(string clrCCtaB){
			this.clrCCtaB=clrCCtaB;
		}
		/// <summary>
		/// The field holds text although the setter takes a bool: true stores "S", false a single
		/// space.
		/// </summary>
		public void setclrCAcep(bool clrCAcep){
			if(clrCAcep)
				this.clrCAcep = "S";
			else
				this.clrCAcep = " ";
		}
		public void setclrCIbpa(string clrCIbpa){
			this.clrCIbpa=clrCIbpa;
		}
		public void setclrCIbdc(string clrCIbdc){
			this.clrCIbdc=clrCIbdc;
		}
		public void setclrCBic(string clrCBic){
			this.clrCBic=clrCBic;
		}
		public void setclrCMref(string clrCMref){
			this.clrCMref=clrCMref;
		}
		public void setclrCMsec(string clrCMsec){
			this.clrCMsec=clrCMsec;
		}
		public void setclrCMfec(DateTime clrCMfec){
			this.clrCMfec=clrCMfec;
		}
		public void setclrCPnom(string clrCPnom){
			this.clrCPnom=clrCPnom;
		}
		public void setclrCPid(string clrCPid){
			this.clrCPid=clrCPid;
		}
		public void setclrCPdir(string clrCPdir){
			this.clrCPdir=clrCPdir;
		}
		public void setclrCPcp(long clrCPcp){
			this.clrCPcp=clrCPcp;
		}
		public int getcltCod(){
			return cltCod;
		}
		public string getclrCiEm(){
			return clrCiEm;
		}
		public long getclrCiCo(){
			return clrCiCo;
		}
		public string getclrCiIvaC(){
			return clrCiIvaC;
		}
		public decimal getclrCiRet(){
			return clrCiRet;
		}
		public string getclrCBanc(){
			return clrCBanc;
		}
		public string getclrCAgeC(){
			return clrCAgeC;
		}
		public string getclrCDC(){
			return clrCDC;
		}
		public string getclrCCtaB(){
			return clrCCtaB;
		}
		/// <summary>
		/// True only when the stored text equals "S" exactly; null, a space or any other value
		/// loaded from the table, such as "s", gives false.
		/// </summary>
		public bool getclrCAcep(){
			if((clrCAcep != null) && (clrCAcep.Equals("S")))
				return true;
			return false;
		}
		public string getclrCIbpa(){
			return clrCIbpa;
		}
		public string getclrCIbdc(){
			return clrCIbdc;
		}
		public string getclrCBic(){
			return clrCBic;
		}
		public string getclrCMref(){
			return clrCMref;
		}
		public string getclrCMsec(){
			return clrCMsec;
		}
		public DateTime getclrCMfec(){
			return clrCMfec;
		}
		public string getclrCPnom(){
			return clrCPnom;
		}
		public string getclrCPid(){
			return clrCPid;
		}
		public string getclrCPdir(){
			return clrCPdir;
		}
		public long getclrCPcp(){
			return clrCPcp;
		}
	}
}
