/*
 * Represents one EmpGCCue row with four string fields and builds the SQL for its key-based read,
 * exists, insert, update and delete, which the inherited GenericDataBaseElement methods run. The
 * key is EMIBCOD plus EmGruCod, both of which must be set before those calls. existsEnPlanCtas
 * differs from the rest: it checks for any row of a given company and ignores the instance fields.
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
    /// Clase de acceso a datos para la tabla: EmpGCCue
    /// </summary>
	public class EmpGCCueDataBase : GenericDataBaseElement 
	{
		/// <summary>
		/// EMIBCOD and EmGruCod form the key used by getWhereCondition; EmGruDsc and EmGruTip are
		/// data only.
		/// </summary>
		private string EMIBCOD;
		private string EmGruCod;
		private string EmGruDsc;
		private string EmGruTip;

		public EmpGCCueDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) 
		{
		}

		public bool read() 
		{
			string sql = "select * from EmpGCCue where " + getWhereCondition();
			return read(sql);
		}

		public bool exists() 
		{
			string sql = "select * from EmpGCCue where " + getWhereCondition();
			return exists(sql);
		}

	    /// <summary>
	    /// Fills the four fields from the reader's current row without advancing it.
	    /// </summary>
	    internal override void load(NotNullDataReader reader) 
		{
			EMIBCOD = reader.GetString("EMIBCOD");
			EmGruCod = reader.GetString("EmGruCod");
			EmGruDsc = reader.GetString("EmGruDsc");
			EmGruTip = reader.GetString("EmGruTip");
			
		}

		public override void write() 
		{
			string sql = "insert into EmpGCCue(EMIBCOD,EmGruCod,EmGruDsc,EmGruTip) values ('" + Converter.fixString(EMIBCOD) + "','" + Converter.fixString(EmGruCod) + "','" + Converter.fixString(EmGruDsc) + "','" + Converter.fixString(EmGruTip) + "')";
			write(sql);
		}

		public override void update() 
		{
			// SET and WHERE both use the current field values, so changing a key field first makes
			// update look for the row with the new key.
			string sql = "update EmpGCCue set EMIBCOD = '" + Converter.fixString(EMIBCOD) + "', EmGruCod = '" + Converter.fixString(EmGruCod) + "', EmGruDsc = '" + Converter.fixString(EmGruDsc) + "', EmGruTip = '" + Converter.fixString(EmGruTip) + "' where " + getWhereCondition();
			update(sql);
		}

		public override void delete() 
		{
			string sql = "delete from EmpGCCue where " + getWhereCondition();
			delete(sql);
		}
		/// <summary>
		/// Uses the codEmpresa argument rather than the EMIBCOD field and ignores EmGruCod, so it
		/// returns true when the company has at least one EmpGCCue row in any group.
		/// </summary>
		public bool existsEnPlanCtas(string codEmpresa)
		{
			string sql="select * from EmpGCCue where  EMIBCOD = '"+Converter.fixString(codEmpresa)+"'";
			return exists(sql);
		}
		
		/// <summary>
		/// Example: EMIBCOD "01" and EmGruCod "G1" give EMIBCOD = '01' and EmGruCod = 'G1'.
		/// </summary>
		public string getWhereCondition() 
		{
			string sql = "EMIBCOD = '" + Converter.fixString(EMIBCOD) + "' and EmGruCod = '" + Converter.fixString(EmGruCod) + "'";
			return sql;
		}

		public void setEMIBCOD(string EMIBCOD) 
		{
			this.EMIBCOD = EMIBCOD;
		}

		public void setEmGruCod(string EmGruCod) 
		{
			this.EmGruCod = EmGruCod;
		}

		public void setEmGruDsc(string EmGruDsc) 
		{
			this.EmGruDsc = EmGruDsc;
		}

		public void setEmGruTip(string EmGruTip) 
		{
			this.EmGruTip = EmGruTip;
		}

		public string getEMIBCOD() 
		{
			return EMIBCOD;
		}

		public string getEmGruCod() 
		{
			return EmGruCod;
		}

		public string getEmGruDsc() 
		{
			return EmGruDsc;
		}

		public string getEmGruTip() 
		{
			return EmGruTip;
		}
	}
}
