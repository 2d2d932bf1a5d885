/*
 * Maps one row of the cosexis1 table to an object: load or the setters fill seven fields, and
 * read, exists, write, update, delete and Lock each build a SQL statement from those fields and
 * pass it to the base element class. Every statement except the insert filters through
 * getWhereCondition, so the three key fields must be set before any of them runs. Strings go
 * through Converter.fixString inside quotes, dates through DateUtil.getCompleteDateRepresentation
 * and numbers through NumberUtil.toString.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using System.Data.SqlClient;
using System.Data;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra
{
	/// <summary> Creado para gestionar las lineas de las existencias de obra de la tabla COSEXIS1
	///</summary>
	public class CosExis1DataBase:GenericDataBaseElement
	{

		#region variables

		/// <summary>
		/// COSEOBR, COSEFECH and COSECODLIN form the row key used by getWhereCondition; the other
		/// four fields are stored and loaded but never filter.
		/// </summary>
		private string COSEOBR;
		private System.DateTime COSEFECH;
		private int COSECODLIN;
		private string COSEARTCOD;
		private string COSEDESCRI;
		private int COSEUNIDAD;
		private decimal COSEPRECIO;
		
		#endregion

		/// <summary> Constructor
		///</summary>
		public CosExis1DataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{

		}

		public bool read()
		{
			string sql = "select * from cosexis1 where " + getWhereCondition();
			return base.read(sql);
		}

		public bool exists()
		{
			string sql = "select * from cosexis1 where " + getWhereCondition();
			return base.exists(sql);
		}

		internal override void load(NotNullDataReader reader)
		{
			// Columns are read by name, so the query behind this reader must return all seven
			// under these names, as the select * queries here do.
			COSEOBR = reader.GetString("COSEOBR");
			COSEFECH = reader.GetDateTime("COSEFECH");
			COSECODLIN = reader.GetInt32("COSECODLIN");
			COSEARTCOD = reader.GetString("COSEARTCOD");
			COSEDESCRI = reader.GetString("COSEDESCRI");
			COSEUNIDAD = reader.GetInt32("COSEUNIDAD");
			COSEPRECIO = reader.GetDecimal("COSEPRECIO");
		}

		public override void write()
		{
			// The date goes in without quotes, so getCompleteDateRepresentation has to yield a
			// complete SQL expression.
			string sql = "insert into cosexis1(COSEOBR,COSEFECH,COSECODLIN,COSEARTCOD,COSEDESCRI,COSEUNIDAD,COSEPRECIO) values ('" + Converter.fixString(COSEOBR) + "'," + DateUtil.getCompleteDateRepresentation(COSEFECH) + "," + NumberUtil.toString(COSECODLIN) + ",'" + Converter.fixString(COSEARTCOD) + "','" + Converter.fixString(COSEDESCRI) + "'," + NumberUtil.toString(COSEUNIDAD) + "," + NumberUtil.toString(COSEPRECIO) + ")";
			base.write(sql);
		}

		public override void update()
		{
			// The set and where clauses come from the same fields, so changing a key field before
			// update targets the row holding the new key, not the row first loaded.
			string sql = "update cosexis1 set COSEOBR = '" + Converter.fixString(COSEOBR) + "', COSEFECH = " + DateUtil.getCompleteDateRepresentation(COSEFECH) + ", COSECODLIN = " + NumberUtil.toString(COSECODLIN) + ", COSEARTCOD = '" + Converter.fixString(COSEARTCOD) + "', COSEDESCRI = '" + Converter.fixString(COSEDESCRI) + "', COSEUNIDAD = " + NumberUtil.toString(COSEUNIDAD) + ", COSEPRECIO = " + NumberUtil.toString(COSEPRECIO) + " where " + getWhereCondition();
			base.update(sql);
		}

		public override void delete()
		{
			string sql = "delete from cosexis1 where " + getWhereCondition();
			base.delete(sql);
		}

		public bool Lock()
		{
			// for update nowait asks the database to lock the matched row and fail at once, rather
			// than wait, if another session holds it; the statement runs through the base read.
			string sql = "select * from cosexis1 where " + getWhereCondition() + " for update nowait";
			return read(sql);
		}

		public string getWhereCondition()
		{
			string sWhere = "COSEOBR = '" + Converter.fixString(COSEOBR) + "' and COSEFECH = " + DateUtil.getCompleteDateRepresentation(COSEFECH) + " and COSECODLIN = " + NumberUtil.toString(COSECODLIN);
			return sWhere;
		}

		#region getter and setter methods

		/// <summary>
		/// Setters change only the in-memory value; the table changes only when write or update
		/// runs.
		/// </summary>
		public void setCOSEOBR(string COSEOBR)
		{
			this.COSEOBR = COSEOBR;
		}

		public void setCOSEFECH(System.DateTime COSEFECH)
		{
			this.COSEFECH = COSEFECH;
		}

		public void setCOSECODLIN(int COSECODLIN)
		{
			this.COSECODLIN = COSECODLIN;
		}

		public void setCOSEARTCOD(string COSEARTCOD)
		{
			this.COSEARTCOD = COSEARTCOD;
		}

		public void setCOSEDESCRI(string COSEDESCRI)
		{
			this.COSEDESCRI = COSEDESCRI;
		}

		public void setCOSEUNIDAD(int COSEUNIDAD)
		{
			this.COSEUNIDAD = COSEUNIDAD;
		}

		public void setCOSEPRECIO(decimal COSEPRECIO)
		{
			this.COSEPRECIO = COSEPRECIO;
		}

		/// <summary>
		/// Before load or a setter runs, the strings are null, the numbers zero and the date
		/// DateTime's default value.
		/// </summary>
		public string getCOSEOBR()
		{
			return COSEOBR;
		}

		public System.DateTime getCOSEFECH()
		{
			return COSEFECH;
		}

		public int getCOSECODLIN()
		{
			return COSECODLIN;
		}

		public string getCOSEARTCOD()
		{
			return COSEARTCOD;
		}

		public string getCOSEDESCRI()
		{
			return COSEDESCRI;
		}

		public int getCOSEUNIDAD()
		{
			return COSEUNIDAD;
		}

		public decimal getCOSEPRECIO()
		{
			return COSEPRECIO;
		}
		#endregion
	}
}
