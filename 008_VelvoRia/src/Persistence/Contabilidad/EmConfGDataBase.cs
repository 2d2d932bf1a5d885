/*
 * Holds one row of emconfg in five string fields and builds the SQL for that row's read, exists,
 * insert, update and delete, which the inherited GenericDataBaseElement methods execute. The row
 * is identified by EMIBCOD and CGASOBR together through getWhereCondition, so both must be set or
 * loaded before any of those calls. EmConfGDataBaseContainer creates the instances and fills them
 * through load.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Contabilidad
{
	/// <summary>
	/// Clase de acceso a datos para la tabla: EmConfG
	/// </summary>
	public class EmConfGDataBase : GenericDataBaseElement 
	{
		/// <summary>
		/// EMIBCOD and CGASOBR form the key; DGASOBR, CTAGOBR and CTADOBR are data only.
		/// </summary>
		private string EMIBCOD;
		private string CGASOBR;
		private string DGASOBR;
		private string CTAGOBR;
		private string CTADOBR;

		public EmConfGDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) 
		{
		}

		public bool read() 
		{
			string sql = "select * from emconfg where " + getWhereCondition();
			return read(sql);
		}

		public bool exists() 
		{
			string sql = "select * from emconfg where " + getWhereCondition();
			return exists(sql);
		}

		/// <summary>
		/// Reads only the reader's current row and does not call Read itself.
		/// </summary>
		internal override void load(NotNullDataReader reader) 
		{
			EMIBCOD = reader.GetString("EMIBCOD");
			CGASOBR = reader.GetString("CGASOBR");
			DGASOBR = reader.GetString("DGASOBR");
			CTAGOBR = reader.GetString("CTAGOBR");
			CTADOBR = reader.GetString("CTADOBR");
			
		}

		public override void write() 
		{
			string sql = "insert into emconfg(EMIBCOD,CGASOBR,DGASOBR,CTAGOBR,CTADOBR) values ('" + Converter.fixString(EMIBCOD) + "','" + Converter.fixString(CGASOBR) + "','" + Converter.fixString(DGASOBR) + "','" + Converter.fixString(CTAGOBR) + "','" + Converter.fixString(CTADOBR) + "')";
			write(sql);
		}

		/// <summary>
		/// The key columns are set to the same values the WHERE selects by, so calling a key setter
		/// before update targets a different row instead of renaming this one.
		/// </summary>
		public override void update() 
		{
			string sql = "update emconfg set EMIBCOD = '" + Converter.fixString(EMIBCOD) + "', CGASOBR = '" + Converter.fixString(CGASOBR) + "', DGASOBR = '" + Converter.fixString(DGASOBR) + "', CTAGOBR = '" + Converter.fixString(CTAGOBR) + "', CTADOBR = '" + Converter.fixString(CTADOBR) + "' where " + getWhereCondition();
			update(sql);
		}

		public override void delete() 
		{
			string sql = "delete from emconfg where " + getWhereCondition();
			delete(sql);
		}

		/// <summary>
		/// Example: EMIBCOD "01" and CGASOBR "X" give EMIBCOD = '01' and CGASOBR = 'X'.
		/// </summary>
		public string getWhereCondition() 
		{
			string sql = "EMIBCOD = '" + Converter.fixString(EMIBCOD) + "' and CGASOBR = '" + Converter.fixString(CGASOBR) + "'";
			return sql;
		}

		public void setEMIBCOD(string EMIBCOD) 
		{
			this.EMIBCOD = EMIBCOD;
		}

		public void setCGASOBR(string CGASOBR) 
		{
			this.CGASOBR = CGASOBR;
		}

		public void setDGASOBR(string DGASOBR) 
		{
			this.DGASOBR = DGASOBR;
		}

		public void setCTAGOBR(string CTAGOBR) 
		{
			this.CTAGOBR = CTAGOBR;
		}

		public void setCTADOBR(string CTADOBR) 
		{
			this.CTADOBR = CTADOBR;
		}

		public string getEMIBCOD() 
		{
			return EMIBCOD;
		}

		public string getCGASOBR() 
		{
			return CGASOBR;
		}

		public string getDGASOBR() 
		{
			return DGASOBR;
		}

		public string getCTAGOBR() 
		{
			return CTAGOBR;
		}

		public string getCTADOBR() 
		{
			return CTADOBR;
		}

	}
}
