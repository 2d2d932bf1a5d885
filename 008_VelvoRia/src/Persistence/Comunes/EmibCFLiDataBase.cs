/*
 * Maps one row of table emibcfli to nine private fields and builds the SQL text to read, check,
 * lock, insert, update and delete that row. Every row-level statement finds the row through
 * getWhereCondition, which uses only EMIBCOD and EMIBSERL, so both must be set, through the
 * setters or load, before read, exists, Lock, update or delete is called. load is fed one reader
 * row, either by the inherited read or by EmibCFLiDataBaseContainer. The statements themselves are
 * run by methods inherited from GenericDataBaseElement.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Comunes
{
    /// <summary>
    /// Clase de acceso a datos para la tabla: EmibCFLi
    /// </summary>
	public class EmibCFLiDataBase : GenericDataBaseElement 
	{
		/// <summary>
		/// EMIBCOD and EMIBSERL together form the key used in every WHERE clause built here; the
		/// other seven fields are plain data columns.
		/// </summary>
		private string EMIBCOD;
		private string EMIBSERL;
		/// <summary>
		/// Kept as long but read from the database as a decimal, and written back through
		/// NumberUtil.toString as the only unquoted value in insert and update.
		/// </summary>
		private long EMIBCONL;
		private string EMIBPROM;
		private string EMIBPRE;
		private string EMIBPAR;
		private string EMIBSUBP;
		private string EMIBCTAL;
		private string EMIBGING;

		public EmibCFLiDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) 
		{
		}

		/// <summary>
		/// Selects by the current key and hands the query to the inherited read, whose bool result
		/// is returned unchanged.
		/// </summary>
		public bool read() 
		{
			string sql = "select * from emibcfli where " + getWhereCondition();
			return read(sql);
		}

		public bool exists() 
		{
			string sql = "select * from emibcfli where " + getWhereCondition();
			return exists(sql);
		}

	    /// <summary>
	    /// Copies the reader's current row into the fields without advancing the reader, so the
	    /// caller must already be positioned on a row; the container calls it right after each
	    /// Read.
	    /// </summary>
	    internal override void load(NotNullDataReader reader) 
		{
			EMIBCOD = reader.GetString("EMIBCOD");
			EMIBSERL = reader.GetString("EMIBSERL");
			// decimal.ToInt64 drops any fraction toward zero, so 12.9 becomes 12, and throws
			// OverflowException if the value is outside the long range.
			EMIBCONL = decimal.ToInt64(reader.GetDecimal("EMIBCONL"));
			EMIBPROM = reader.GetString("EMIBPROM");
			EMIBPRE = reader.GetString("EMIBPRE");
			EMIBPAR = reader.GetString("EMIBPAR");
			EMIBSUBP = reader.GetString("EMIBSUBP");
			EMIBCTAL = reader.GetString("EMIBCTAL");
			EMIBGING = reader.GetString("EMIBGING");
			
		}
        /// <summary>
        /// Metodo para leer el registro de la tabla EmibCFLi restringido a las empresas del usuario
        /// </summary>
        /// <param name="usuario"></param>
        /// <param name="tieneEmpresas"></param>
        /// <returns></returns>
        public bool readByFilterEmpSerie(string usuario, bool tieneEmpresas)
        {
            // Starts from the same key condition as read(). When tieneEmpresas is true, an extra
            // AND keeps the row only if its EMIBCOD is among the USEMPCOD values listed in USERSG1
            // for usuario, so a key outside that list yields no row. Uses the two-argument read
            // overload, unlike read().
            string sql = "select * from EMIBCFLI " +
                 " where " + getWhereCondition();
            if (tieneEmpresas)
            {
                sql = sql + " AND EMIBCOD in (select  USEMPCOD from USERSG1 where USERCOD = '" + Converter.fixString(usuario) + "') ";
            }
            return read(sql, false);
        }


		// OVERRIDE
		public override void write() 
		{
			// The column list and the value list must stay in the same order; string values go
			// inside single quotes after Converter.fixString.
			string sql = "insert into emibcfli(EMIBCOD,EMIBSERL,EMIBCONL,EMIBPROM,EMIBPRE,EMIBPAR,EMIBSUBP,EMIBCTAL,EMIBGING) values ('" + Converter.fixString(EMIBCOD) + "','" + Converter.fixString(EMIBSERL) + "'," + NumberUtil.toString(EMIBCONL) + ",'" + Converter.fixString(EMIBPROM) + "','" + Converter.fixString(EMIBPRE) + "','" + Converter.fixString(EMIBPAR) + "','" + Converter.fixString(EMIBSUBP) + "','" + Converter.fixString(EMIBCTAL) + "','" + Converter.fixString(EMIBGING) + "')";
			write(sql);
		}

		// OVERRIDE
		public override void update() 
		{
			// SET writes the key columns with the same field values the WHERE selects by, so
			// changing EMIBCOD or EMIBSERL through a setter before update targets the row with the
			// new key rather than renaming the current one.
			string sql = "update emibcfli set EMIBCOD = '" + Converter.fixString(EMIBCOD) + "', EMIBSERL = '" + Converter.fixString(EMIBSERL) + "', EMIBCONL = " + NumberUtil.toString(EMIBCONL) + ", EMIBPROM = '" + Converter.fixString(EMIBPROM) + "', EMIBPRE = '" + Converter.fixString(EMIBPRE) + "', EMIBPAR = '" + Converter.fixString(EMIBPAR) + "', EMIBSUBP = '" + Converter.fixString(EMIBSUBP) + "', EMIBCTAL = '" + Converter.fixString(EMIBCTAL) + "', EMIBGING = '" + Converter.fixString(EMIBGING) + "' where " + getWhereCondition();
			update(sql);
		}

		public override void delete() 
		{
			string sql = "delete from emibcfli where " + getWhereCondition();
			delete(sql);
		}

		/// <summary>
		/// The "for update nowait" clause asks the database to lock the matching row and to fail at
		/// once, not wait, if another session already holds it; the lock lasts for the surrounding
		/// transaction.
		/// </summary>
		public bool Lock()
		{
			string sql = "select * from emibcfli where " + getWhereCondition()+ " for update nowait";
			return read(sql);

		}

		/// <summary>
		/// Example: EMIBCOD "01" and EMIBSERL "A" give EMIBCOD = '01' and EMIBSERL = 'A', each
		/// value first passed through Converter.fixString.
		/// </summary>
		public string getWhereCondition() 
		{
			string sql = "EMIBCOD = '" + Converter.fixString(EMIBCOD) + "' and EMIBSERL = '" + Converter.fixString(EMIBSERL) + "'";
			return sql;
		}

		/// <summary>
		/// Plain accessors follow; setting a key field changes which row the next read, Lock,
		/// update or delete targets.
		/// </summary>
		public void setEMIBCOD(string EMIBCOD) 
		{
			this.EMIBCOD = EMIBCOD;
		}

		public void setEMIBSERL(string EMIBSERL) 
		{
			this.EMIBSERL = EMIBSERL;
		}

		public void setEMIBCONL(long EMIBCONL) 
		{
			this.EMIBCONL = EMIBCONL;
		}

		public void setEMIBPROM(string EMIBPROM) 
		{
			this.EMIBPROM = EMIBPROM;
		}

		public void setEMIBPRE(string EMIBPRE) 
		{
			this.EMIBPRE = EMIBPRE;
		}

		public void setEMIBPAR(string EMIBPAR) 
		{
			this.EMIBPAR = EMIBPAR;
		}

		public void setEMIBSUBP(string EMIBSUBP) 
		{
			this.EMIBSUBP = EMIBSUBP;
		}

		public void setEMIBCTAL(string EMIBCTAL) 
		{
			this.EMIBCTAL = EMIBCTAL;
		}

		public void setEMIBGING(string EMIBGING) 
		{
			this.EMIBGING = EMIBGING;
		}

		public string getEMIBCOD() 
		{
			return EMIBCOD;
		}

		public string getEMIBSERL() 
		{
			return EMIBSERL;
		}

		public long getEMIBCONL() 
		{
			return EMIBCONL;
		}

		public string getEMIBPROM() 
		{
			return EMIBPROM;
		}

		public string getEMIBPRE() 
		{
			return EMIBPRE;
		}

		public string getEMIBPAR() 
		{
			return EMIBPAR;
		}

		public string getEMIBSUBP() 
		{
			return EMIBSUBP;
		}

		public string getEMIBCTAL() 
		{
			return EMIBCTAL;
		}

		public string getEMIBGING() 
		{
			return EMIBGING;
		}

	}
}
