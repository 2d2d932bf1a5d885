/*
 * Maps rows of fpagovto, which are numbered lines under one FPCOD, to FPagoVtoDataBase objects,
 * and reads or deletes them through FPagoVtoDataBaseContainer. An item locates its row by FPCOD
 * and FPNlin together, so both setters must run before read, exists, update, delete or Lock. The
 * container reads or deletes all the lines of one FPCOD, and its load creates one item per
 * returned row.
 */
using System;
using System.Text;
using System.Data;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.GestionComercial {
	public class FPagoVtoDataBase : GenericDataBaseElement {
		private string FPCOD;
		private int FPNlin;
		private decimal FPPor;
	  private string FPDTIP;
	  private long IDTIPODOCUMENTO;

		public FPagoVtoDataBase(DataBaseAccess dataBaseAccess):  base(dataBaseAccess)
		{

		}



		public bool read() {
			string sql = "select * from fpagovto where " + getWhereCondition();
			return base.read(sql);
		}
		

		public bool exists() {
			string sql = "select * from fpagovto where " + getWhereCondition();
			return base.exists(sql);
		}
		

		internal override void load(NotNullDataReader reader) {

			this.FPCOD = reader.GetString("FPCOD");
			this.FPNlin = reader.GetInt32("FPNlin");
			this.FPPor = reader.GetDecimal("FPPor");
			this.FPDTIP = reader.GetString("FPDTIP");
			this.IDTIPODOCUMENTO = reader.GetInt64("IDTIPODOCUMENTO");

		}
		
		public override void write() {
			string sql = "insert into fpagovto(FPCOD,FPNlin,FPPor,FPDTIP,IDTIPODOCUMENTO) values (\x27" +
				Converter.fixString(FPCOD) +"\x27," +
				NumberUtil.toString(FPNlin) +"," +
				NumberUtil.toString(FPPor) +",\x27" +
				Converter.fixString(FPDTIP) +"\x27," +
				NumberUtil.toString(IDTIPODOCUMENTO) + ")";
			base.write(sql);
		}

		/// <summary>
		/// FPCOD and FPNlin are set to the same values the WHERE uses. In effect, update changes
		/// only FPPor, FPDTIP and IDTIPODOCUMENTO.
		/// </summary>
		public override void update() {
			string sql = "update fpagovto set FPCOD = \x27" +
				Converter.fixString(this.FPCOD) + "\x27, FPNlin = " +
				NumberUtil.toString(this.FPNlin) + ", FPPor = " +
				NumberUtil.toString(this.FPPor) + ", FPDTIP ='" +
				Converter.fixString(this.FPDTIP) + "', IDTIPODOCUMENTO = " +
                NumberUtil.toString(this.IDTIPODOCUMENTO) + " where " + getWhereCondition();
			base.update(sql);
		}
		
		public override void delete() {
			string sql = "delete from fpagovto where " + getWhereCondition();
			base.delete(sql);
		}
		

		/// <summary>
		/// Eliminar Vencimientos por codigo de forma de pago
		/// </summary>
		/// <param name="FPCOD">Codigo de forma de pago</param>
		
		public void deleteByCodigoFPago(string FPCOD) {
			// Deletes every line of the given code regardless of this item's FPNlin, with the same
			// effect as the container's deleteByHdr.
			string sql = "delete from fpagovto where ";
			sql += " FPCOD = \x27" + Converter.fixString(FPCOD) + "\x27";
			base.delete(sql);
		}



		/// <summary>
		/// Bloquea el registro mediante la cláusula FOR UPDATE NOWAIT
		/// </summary>
		/// <returns>Retorna true si pudo lockear el registro, caso contrario false</returns>
		public bool Lock() {
			string sql = "select * from fpagovto where " + getWhereCondition() + " for update nowait";
			return base.read(sql);
		}
		
		
		public string getWhereCondition() {
			// The key has two columns, so a line is identified by its code and its number
			// together, for example FPCOD = 'X' and FPNlin = 2.
			string where = "FPCOD = \x27" + Converter.fixString(FPCOD) + "\x27 and FPNlin = " +NumberUtil.toString(FPNlin);
			return where;
		}
		public void setFPCOD(string FPCOD) {
			this.FPCOD = FPCOD;
		}
		public void setFPNlin(int FPNlin) {
			this.FPNlin = FPNlin;
		}
		public void setFPPor(decimal FPPor) {
			this.FPPor = FPPor;
		}
		public void setFPDTIP(string FPDTIP) {
			this.FPDTIP = FPDTIP;
		}
		public void setIDTIPODOCUMENTO(long IDTIPODOCUMENTO) {
			this.IDTIPODOCUMENTO = IDTIPODOCUMENTO;
		}

		public string getFPCOD() {
			return this.FPCOD;
		}
		public int getFPNlin() {
			return this.FPNlin;
		}
		public decimal getFPPor() {
			return this.FPPor;
		}
		public string getFPDTIP() {
			return this.FPDTIP;
		}
		public long getIDTIPODOCUMENTO() {
			return this.IDTIPODOCUMENTO;
		}
	}
	public class FPagoVtoDataBaseContainer : GenericDataBaseContainer {
		

		public FPagoVtoDataBaseContainer(DataBaseAccess dataBaseAccess):  base(dataBaseAccess)
		{
		}
	
		
		public override void read()
		{
			string sql = "select * from fpagovto";
			base.read(sql);
		}
		

		public void getVencimientos(string codPago)
		{
			// Reads all the lines of codPago in line-number order; readByHdr reads the same rows
			// without an ORDER BY.
			string sql = "select * from fpagovto where FPCOD = \x27" + Converter.fixString(codPago) + "\x27 order by FPNlin ";
			base.read(sql);		
		}


		public void readByFPCod(string codPago, string searchText, int rows) 
		{
			string sql = "select * from fpagovto";
			sql += " where FPCOD = \x27" + Converter.fixString(codPago) + "\x27 ";
			// The query already fixes FPCOD to codPago, so this search on FPCOD either keeps all
			// of that code's lines or drops all of them.
			if (searchText.Length > 0) 
			{
				sql += " and (translate(upper(FPCOD),\x27ÁÉÍÓÚÜÑ\x27,\x0027AEIOUUN\x27) like translate(upper('%" + Converter.fixString(searchText) + "%'),\x27ÁÉÍÓÚÜÑ\x27,\x0027AEIOUUN\x27))";
			}

			if (rows > 0) 
			{
				sql = DBFormatter.selectTopRows(sql, rows);
			}				

			sql += " order by FPNlin ";

			base.read(sql);		
		}




		/// <summary>
		/// A non-empty searchText keeps the rows whose FPCOD contains it, ignoring case and
		/// accents. A positive rows value limits the result, and no ORDER BY is added.
		/// </summary>
		public void readByDesc(string searchText, int rows) 
		{
			string sql = "select * from fpagovto";
			if (searchText.Length > 0) 
			{
				sql += " where translate(upper(FPCOD),\x27ÁÉÍÓÚÜÑ\x27,\x0027AEIOUUN\x27) like translate(upper('%" + Converter.fixString(searchText) + "%'),\x27ÁÉÍÓÚÜÑ\x27,\x0027AEIOUUN\x27)";
			}
			if (rows > 0) 
			{
				sql = DBFormatter.selectTopRows(sql, rows);
			}				

			base.read(sql);		
		}
		

		public void readByHdr(string codFPago)
		{
			string sql = "select * from fpagovto where FPCOD = \x27" + Converter.fixString(codFPago) + "\x27";
			base.read(sql);		
		}
		

		public void deleteByHdr(string codFPago)
		{
			string sql = "delete from fpagovto where FPCOD = \x27" + Converter.fixString(codFPago) + "\x27";
			base.delete(sql);		
		}
		

		/// <summary>
		/// Each row becomes a new FPagoVtoDataBase that shares this container's dataBaseAccess.
		/// </summary>
		internal override void load(NotNullDataReader reader) {
			while(reader.Read())
			{
				FPagoVtoDataBase fpagovto = new FPagoVtoDataBase(this.dataBaseAccess);
				fpagovto.load(reader);
				this.Add(fpagovto);
			}
		}
				
		

		public override void truncate()
		{
			// Removes every row of fpagovto through base.truncate.
			string sql = "truncate table fpagovto";
			base.truncate(sql);
		}
	}
}
