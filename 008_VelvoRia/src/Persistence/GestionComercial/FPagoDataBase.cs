/*
 * Maps rows of the fpago table to FPagoDataBase objects and back, and reads lists of them through
 * FPagoDataBaseContainer. An item keeps one field per column, and load fills those fields from a
 * reader. read, exists, update, delete and Lock all locate the row through getWhereCondition,
 * which uses only FPCOD, so setFPCOD must run before any of them. The container builds filtered,
 * limited or paged selects, and its load creates one item per returned row. count and
 * readPagination share the same five-column search, so a count matches the rows that the pages
 * cover.
 */
using System;
using System.Text;
using System.Data;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.GestionComercial {
	/// <summary>
	/// Holds one fpago row in memory; the setters and getters touch only the fields, and nothing
	/// reaches the table until write or update runs.
	/// </summary>
	public class FPagoDataBase : GenericDataBaseElement {		
		/// <summary>
		/// Each field mirrors the fpago column of the same name and is filled by load.
		/// </summary>
		private string FPCOD;
		private string FPDES;
		private int FPNVTOS;
		private int FPDPVTO;
		private int FPDEVTO;
		private decimal FPRECAPLA;
		private decimal FPDTOPP;
		private decimal FPGTOFIN;
		private string FPTIP;
		private string FPIGU;
		private string FPDES1;
		private long IDTIPODOCUMENTO;

		public FPagoDataBase(DataBaseAccess dataBaseAccess):  base(dataBaseAccess)
		{

		}



		/// <summary>
		/// Returns base.read's result for the row whose FPCOD equals the field, so setFPCOD must be
		/// called first.
		/// </summary>
		public bool read() {
			string sql = "select * from fpago where " + getWhereCondition();
			return base.read(sql);
		}
		

		public bool exists() {
			string sql = "select * from fpago where " + getWhereCondition();
			return base.exists(sql);
		}
		
		/// <summary>
		/// Lee los datos del registro teniendo en cuenta la descripción
		/// </summary>
		/// <returns>true si lo encuentra, false caso contrario</returns>
		public bool readByDescripcion() {
			// Looks the row up by the FPDES field instead of the key, so setFPDES must fill that
			// field before the call.
			string sql = "select * from fpago where FPDES = \x27" + Converter.fixString(FPDES) + "\x27";
			return base.read(sql);
		}

		/// <summary>
		/// The column names must match the fpago schema. IDTIPODOCUMENTO is read as a 64 bit value
		/// so that it fits the long field.
		/// </summary>
		internal override void load(NotNullDataReader reader) {

			this.FPCOD = reader.GetString("FPCOD");
			this.FPDES = reader.GetString("FPDES");
			this.FPNVTOS = reader.GetInt32("FPNVTOS");
			this.FPDPVTO = reader.GetInt32("FPDPVTO");
			this.FPDEVTO = reader.GetInt32("FPDEVTO");
			this.FPRECAPLA = reader.GetDecimal("FPRECAPLA");
			this.FPDTOPP = reader.GetDecimal("FPDTOPP");
			this.FPGTOFIN = reader.GetDecimal("FPGTOFIN");
			this.FPTIP = reader.GetString("FPTIP");
			this.FPIGU = reader.GetString("FPIGU");
			this.FPDES1 = reader.GetString("FPDES1");
            this.IDTIPODOCUMENTO = reader.GetInt64("IDTIPODOCUMENTO");
		}
		
		/// <summary>
		/// Inserts every field, quoting the text values and formatting the numbers with NumberUtil.
		/// The column list and the values must stay in the same order.
		/// </summary>
		public override void write() {
			string sql = "insert into fpago(FPCOD,FPDES,FPNVTOS,FPDPVTO,FPDEVTO,FPRECAPLA,FPDTOPP,FPGTOFIN,FPTIP,FPIGU,FPDES1,IDTIPODOCUMENTO) values (\x27" +
				Converter.fixString(FPCOD) +"\x27,\x27" +
				Converter.fixString(FPDES) +"\x27," +
				NumberUtil.toString(FPNVTOS) +"," +
				NumberUtil.toString(FPDPVTO) +"," +
				NumberUtil.toString(FPDEVTO) +"," +
				NumberUtil.toString(FPRECAPLA) +"," +
				NumberUtil.toString(FPDTOPP) +"," +
				NumberUtil.toString(FPGTOFIN) +",\x27" +
				Converter.fixString(FPTIP) +"\x27,\x27" +
				Converter.fixString(FPIGU) +"\x27,\x27" +
				Converter.fixString(FPDES1) +"\x27," +
				NumberUtil.toString(IDTIPODOCUMENTO) + ")";
			base.write(sql);
		}

		public override void update() {
			// FPCOD appears in the SET and, through getWhereCondition, in the WHERE with the same
			// value. As a result, update can change every column except the key.
			string sql = "update fpago set FPCOD = \x27" +
				Converter.fixString(this.FPCOD) + "\x27, FPDES = \x27" +
				Converter.fixString(this.FPDES) + "\x27, FPNVTOS = " +
				NumberUtil.toString(this.FPNVTOS) + ", FPDPVTO = " +
				NumberUtil.toString(this.FPDPVTO) + ", FPDEVTO = " +
				NumberUtil.toString(this.FPDEVTO) + ", FPRECAPLA = " +
				NumberUtil.toString(this.FPRECAPLA) + ", FPDTOPP = " +
				NumberUtil.toString(this.FPDTOPP) + ", FPGTOFIN = " +
				NumberUtil.toString(this.FPGTOFIN) + ", FPTIP = \x27" +
				Converter.fixString(this.FPTIP) + "\x27, FPIGU = \x27" +
				Converter.fixString(this.FPIGU) + "\x27, FPDES1= \x27" +
				Converter.fixString(this.FPDES1) + "\x27, IDTIPODOCUMENTO = " +
				NumberUtil.toString(this.IDTIPODOCUMENTO) + " where " + getWhereCondition();
			base.update(sql);
		}
		
		public override void delete() {
			string sql = "delete from fpago where " + getWhereCondition();
			base.delete(sql);
		}
		/// <summary>
		/// Bloquea el registro mediante la cláusula FOR UPDATE NOWAIT
		/// </summary>
		/// <returns>Retorna true si pudo lockear el registro, caso contrario false</returns>
		public bool Lock() {
			// FOR UPDATE NOWAIT asks the database to lock the row for the current transaction, or
			// to fail at once instead of waiting if another session already holds it.
			string sql = "select * from fpago where " + getWhereCondition() + " for update nowait";
			return base.read(sql);
		}
		
		
		/// <summary>
		/// The condition uses a single key column, FPCOD, quoted after Converter.fixString.
		/// </summary>
		public string getWhereCondition() {
			string where = "FPCOD = \x27" + Converter.fixString(FPCOD) + "\x27";			return where;
		}
		/// <summary>
		/// The setters only change memory, but setFPCOD also changes which row read, exists,
		/// update, delete and Lock act on.
		/// </summary>
		public void setFPCOD(string FPCOD) {
			this.FPCOD = FPCOD;
		}
		public void setFPDES(string FPDES) {
			this.FPDES = FPDES;
		}
		public void setFPNVTOS(int FPNVTOS) {
			this.FPNVTOS = FPNVTOS;
		}
		public void setFPDPVTO(int FPDPVTO) {
			this.FPDPVTO = FPDPVTO;
		}
		public void setFPDEVTO(int FPDEVTO) {
			this.FPDEVTO = FPDEVTO;
		}
		public void setFPRECAPLA(decimal FPRECAPLA) {
			this.FPRECAPLA = FPRECAPLA;
		}
		public void setFPDTOPP(decimal FPDTOPP) {
			this.FPDTOPP = FPDTOPP;
		}
		public void setFPGTOFIN(decimal FPGTOFIN) {
			this.FPGTOFIN = FPGTOFIN;
		}
		public void setFPTIP(string FPTIP) {
			this.FPTIP = FPTIP;
		}
		public void setFPIGU(string FPIGU) {
			this.FPIGU = FPIGU;
		}
		public void setFPDES1(string FPDES1) {
			this.FPDES1 = FPDES1;
		}
		public void setIDTIPODOCUMENTO(long IDTIPODOCUMENTO) {
			this.IDTIPODOCUMENTO = IDTIPODOCUMENTO;
		}

		public string getFPCOD() {
			return this.FPCOD;
		}
		public string getFPDES() {
			return this.FPDES;
		}
		public int getFPNVTOS() {
			return this.FPNVTOS;
		}
		public int getFPDPVTO() {
			return this.FPDPVTO;
		}
		public int getFPDEVTO() {
			return this.FPDEVTO;
		}
		public decimal getFPRECAPLA() {
			return this.FPRECAPLA;
		}
		public decimal getFPDTOPP() {
			return this.FPDTOPP;
		}
		public decimal getFPGTOFIN() {
			return this.FPGTOFIN;
		}
		public string getFPTIP() {
			return this.FPTIP;
		}
		public string getFPIGU() {
			return this.FPIGU;
		}
		public string getFPDES1() {
			return this.FPDES1;
		}
		public long getIDTIPODOCUMENTO() {
			return this.IDTIPODOCUMENTO;
		}

        /// <summary>
        /// Retorna la cantidad de registros de acuerdo al criterio de busqueda
        /// </summary>
        /// <param name="searchText">searchText</param>
        public int count(string searchText) 
        {
            string sql = "select count(*) as total from fpago ";
            // An empty searchText counts every row. A non-empty one counts the rows where any of
            // five columns contains it, ignoring case and accents; searchText must not be null,
            // because its Length is read.
            if (searchText.Length > 0)
            {
                // The parenthesis opened here closes after FPDES1, which keeps the whole OR chain
                // as one group, just as in readPagination.
                sql += " where (translate(upper(FPCOD),\x27ÁÉÍÓÚÜÑ\x27,\x0027AEIOUUN\x27) like translate(upper('%" + Converter.fixString(searchText) + "%'),\x27ÁÉÍÓÚÜÑ\x27,\x0027AEIOUUN\x27)";

                sql += " or translate(upper(FPDES),\x27ÁÉÍÓÚÜÑ\x27,\x0027AEIOUUN\x27) like translate(upper('%" + Converter.fixString(searchText) + "%'),\x27ÁÉÍÓÚÜÑ\x27,\x0027AEIOUUN\x27)";

                sql += " or translate(upper(FPTIP),\x27ÁÉÍÓÚÜÑ\x27,\x0027AEIOUUN\x27) like translate(upper('%" + Converter.fixString(searchText) + "%'),\x27ÁÉÍÓÚÜÑ\x27,\x0027AEIOUUN\x27)";

                sql += " or translate(upper(FPIGU),\x27ÁÉÍÓÚÜÑ\x27,\x0027AEIOUUN\x27) like translate(upper('%" + Converter.fixString(searchText) + "%'),\x27ÁÉÍÓÚÜÑ\x27,\x0027AEIOUUN\x27)";

                sql += " or translate(upper(FPDES1),\x27ÁÉÍÓÚÜÑ\x27,\x0027AEIOUUN\x27) like translate(upper('%" + Converter.fixString(searchText) + "%'),\x27ÁÉÍÓÚÜÑ\x27,\x0027AEIOUUN\x27))";

            }
            return readInt(sql, "total");
        }
	}
	public class FPagoDataBaseContainer : GenericDataBaseContainer {
		

		
		public FPagoDataBaseContainer(DataBaseAccess dataBaseAccess):  base(dataBaseAccess)
		{
		}
	
		
		public override void read()
		{
			string sql = "select * from fpago";
			base.read(sql);
		}
		
		/// <summary>
		/// searchText must not be null. A non-empty value keeps the rows where FPCOD, FPDES, FPTIP,
		/// FPIGU or FPDES1 contains it, ignoring case and accents. Rows are ordered by code and
		/// limited only when rows is positive.
		/// </summary>
		public void readByDesc(string searchText, int rows) 
		{
			string sql = "select * from fpago";
			if (searchText.Length > 0) 
			{
				sql += " where translate(upper(FPCOD),\x27ÁÉÍÓÚÜÑ\x27,\x0027AEIOUUN\x27) like translate(upper('%" + Converter.fixString(searchText) + "%'),\x27ÁÉÍÓÚÜÑ\x27,\x0027AEIOUUN\x27)";

				sql += " or translate(upper(FPDES),\x27ÁÉÍÓÚÜÑ\x27,\x0027AEIOUUN\x27) like translate(upper('%" + Converter.fixString(searchText) + "%'),\x27ÁÉÍÓÚÜÑ\x27,\x0027AEIOUUN\x27)";

				sql += " or translate(upper(FPTIP),\x27ÁÉÍÓÚÜÑ\x27,\x0027AEIOUUN\x27) like translate(upper('%" + Converter.fixString(searchText) + "%'),\x27ÁÉÍÓÚÜÑ\x27,\x0027AEIOUUN\x27)";

				sql += " or translate(upper(FPIGU),\x27ÁÉÍÓÚÜÑ\x27,\x0027AEIOUUN\x27) like translate(upper('%" + Converter.fixString(searchText) + "%'),\x27ÁÉÍÓÚÜÑ\x27,\x0027AEIOUUN\x27)";

				sql += " or translate(upper(FPDES1),\x27ÁÉÍÓÚÜÑ\x27,\x0027AEIOUUN\x27) like translate(upper('%" + Converter.fixString(searchText) + "%'),\x27ÁÉÍÓÚÜÑ\x27,\x0027AEIOUUN\x27)";

			}
			sql += " ORDER BY FPCOD ";
			if (rows > 0) 
			{
				sql = DBFormatter.selectTopRows(sql, rows);
			}				

			base.read(sql);		
		}


		/// <summary>
		/// A row matches when its code contains codigo or its description contains descripcion; one
		/// match is enough.
		/// </summary>
		public void readByFilter(string codigo, string descripcion)
		{
			string sql = "select * from fpago ";
		
			sql +=  " where translate(upper(FPCOD),\x27ÁÉÍÓÚÜÑ\x27,\x0027AEIOUUN\x27) like translate(upper('%" + Converter.fixString(codigo) + "%'),\x27ÁÉÍÓÚÜÑ\x27,\x0027AEIOUUN\x27)";

			sql +=  " or translate(upper(FPDES),\x27ÁÉÍÓÚÜÑ\x27,\x0027AEIOUUN\x27) like translate(upper('%" + Converter.fixString(descripcion) + "%'),\x27ÁÉÍÓÚÜÑ\x27,\x0027AEIOUUN\x27)";

			base.read(sql);		
		}
		

	
		/// <summary>
		/// Each row becomes a new FPagoDataBase that shares this container's dataBaseAccess.
		/// </summary>
		internal override void load(NotNullDataReader reader) {
			while(reader.Read())
			{
				FPagoDataBase fpago = new FPagoDataBase(this.dataBaseAccess);
				fpago.load(reader);
				this.Add(fpago);
			}
		}
		

		public override void truncate()
		{
			string sql = "truncate table fpago";
			base.truncate(sql);
		}
	


        /// <summary>
        /// Lee los registros de acuerdo al criterio de busqueda, paginados.
        /// </summary>
        /// <param name="searchText">searchText</param>
        /// <param name="begin">begin</param>
        /// <param name="end">end</param>

        public void readPagination(string searchText, int begin, int end) {
            // Uses the same filter as count, so count gives the total behind these pages. Pages
            // follow description order, unlike readByDesc, which orders by code.
            string sql = "select * from fpago ";
            if (searchText.Length > 0)
            {
                sql += " where (translate(upper(FPCOD),\x27ÁÉÍÓÚÜÑ\x27,\x0027AEIOUUN\x27) like translate(upper('%" + Converter.fixString(searchText) + "%'),\x27ÁÉÍÓÚÜÑ\x27,\x0027AEIOUUN\x27)";

                sql += " or translate(upper(FPDES),\x27ÁÉÍÓÚÜÑ\x27,\x0027AEIOUUN\x27) like translate(upper('%" + Converter.fixString(searchText) + "%'),\x27ÁÉÍÓÚÜÑ\x27,\x0027AEIOUUN\x27)";

                sql += " or translate(upper(FPTIP),\x27ÁÉÍÓÚÜÑ\x27,\x0027AEIOUUN\x27) like translate(upper('%" + Converter.fixString(searchText) + "%'),\x27ÁÉÍÓÚÜÑ\x27,\x0027AEIOUUN\x27)";

                sql += " or translate(upper(FPIGU),\x27ÁÉÍÓÚÜÑ\x27,\x0027AEIOUUN\x27) like translate(upper('%" + Converter.fixString(searchText) + "%'),\x27ÁÉÍÓÚÜÑ\x27,\x0027AEIOUUN\x27)";

                sql += " or translate(upper(FPDES1),\x27ÁÉÍÓÚÜÑ\x27,\x0027AEIOUUN\x27) like translate(upper('%" + Converter.fixString(searchText) + "%'),\x27ÁÉÍÓÚÜÑ\x27,\x0027AEIOUUN\x27))";

            }
            sql += " order by FPDES";
            base.readPagination(sql, begin, end);
        }

	}
}
