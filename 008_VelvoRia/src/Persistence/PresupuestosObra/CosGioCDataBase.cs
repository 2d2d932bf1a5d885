/*
 * Maps one cosgioc row to an object in the same way as the other element classes: load or the
 * setters fill nine fields, SQL for read, exists, write, update, delete and Lock is built from
 * them, and execution is left to the base element. The key is GIEMP plus GICONT, so every
 * statement but the insert needs those two set first. The three dates, the long GIASI and the
 * other fields are carried along but never used as filters.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using System.Data.SqlClient;
using System.Data;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra
{
	/// <summary> Creado para gestionar las lineas de costos de sueldos y salarios de la tabla COSGIOC
	///</summary>
	public class CosGioCDataBase : GenericDataBaseElement
	{

		#region variables

		private string GIEMP;
		private int GICONT;
		private System.DateTime GIFECH;
		private string GICOSTO;
		private string GIEJE;
		private long GIASI;
		private System.DateTime GIFECC;
        private int GIULCONT;
        private System.DateTime GICOMUNICA;
		
		#endregion
		/// <summary> Constructor
		///</summary>
		public CosGioCDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{

		}

		public bool read()
		{
			string sql = "select * from cosgioc where " + getWhereCondition();
			return base.read(sql);
		}

		public bool exists()
		{
			string sql = "select * from cosgioc where " + getWhereCondition();
			return base.exists(sql);
		}

		internal override void load(NotNullDataReader reader)
		{
			GIEMP = reader.GetString("GIEMP");
			GICONT = reader.GetInt32("GICONT");
			GIFECH = reader.GetDateTime("GIFECH");
			GICOSTO = reader.GetString("GICOSTO");
			GIEJE = reader.GetString("GIEJE");
            // GIASI is read with GetInt64 to match its long field; the other whole numbers use
            // GetInt32.
            GIASI = reader.GetInt64("GIASI");
            GIFECC = reader.GetDateTime("GIFECC");
            GIULCONT = reader.GetInt32("GIULCONT");
			GICOMUNICA = reader.GetDateTime("GICOMUNICA");
		}

		public override void write()
		{
			// All three dates go through getCompleteDateRepresentation, so a date never set is
			// written as DateTime's default value instead of being left out; existeCosto and
			// getNumeroCont in the container treat such a GIFECC like a null one.
			string sql = "insert into cosgioc(GIEMP,GICONT,GIFECH,GICOSTO,GIEJE,GIASI,GIFECC,GIULCONT,GICOMUNICA) values ('" + Converter.fixString(GIEMP) + "'," + NumberUtil.toString(GICONT) + "," + DateUtil.getCompleteDateRepresentation(GIFECH) + ",'" + Converter.fixString(GICOSTO) + "','" + Converter.fixString(GIEJE) + "'," + NumberUtil.toString(GIASI) + "," + DateUtil.getCompleteDateRepresentation(GIFECC) + "," + NumberUtil.toString(GIULCONT) + "," + DateUtil.getCompleteDateRepresentation(GICOMUNICA) + ")";
			base.write(sql);
		}

		public override void update()
		{
            // Set and where clauses share the same fields, so changing GIEMP or GICONT before
            // update targets the row with the new key, not the one loaded.
            string sql = "update cosgioc set GIEMP = '" + Converter.fixString(GIEMP) + "', GICONT = " + NumberUtil.toString(GICONT) + ", GIFECH = " + DateUtil.getCompleteDateRepresentation(GIFECH) + ", GICOSTO = '" + Converter.fixString(GICOSTO) + "', GIEJE = '" + Converter.fixString(GIEJE) + "', GIASI = " + NumberUtil.toString(GIASI) + ", GIFECC = " + DateUtil.getCompleteDateRepresentation(GIFECC) + ", GIULCONT = " + NumberUtil.toString(GIULCONT) + ", GICOMUNICA = " + DateUtil.getCompleteDateRepresentation(GICOMUNICA) + " where " + getWhereCondition();
			base.update(sql);
		}

		public override void delete()
		{
			string sql = "delete from cosgioc where " + getWhereCondition();
			base.delete(sql);
		}

		public bool Lock()
		{
			// Same lock pattern as the other elements: fails at once instead of waiting when the
			// row is already locked.
			string sql = "select * from cosgioc where " + getWhereCondition() + " for update nowait";
			return read(sql);
		}

		public string getWhereCondition()
		{
			// With only two key columns, rows are told apart by GIEMP and GICONT alone; GIFECH
			// plays no part in read, update or delete.
			string sWhere = "GIEMP = '" + Converter.fixString(GIEMP) + "' and GICONT = " + NumberUtil.toString(GICONT);
			return sWhere;
		}

		#region getter and setter methods
		/// <summary>
		/// Setters change only the in-memory value; nothing reaches the table until write or update
		/// runs.
		/// </summary>
		public void setGIEMP(string GIEMP)
		{
			this.GIEMP = GIEMP;
		}

		public void setGICONT(int GICONT)
		{
			this.GICONT = GICONT;
		}

		public void setGIFECH(System.DateTime GIFECH)
		{
			this.GIFECH = GIFECH;
		}

		public void setGICOSTO(string GICOSTO)
		{
			this.GICOSTO = GICOSTO;
		}

		public void setGIEJE(string GIEJE)
		{
			this.GIEJE = GIEJE;
		}

		public void setGIASI(long GIASI)
		{
			this.GIASI = GIASI;
		}

		public void setGIFECC(System.DateTime GIFECC)
		{
			this.GIFECC = GIFECC;
		}

		public void setGIULCONT(int GIULCONT)
		{
			this.GIULCONT = GIULCONT;
		}

		public void setGICOMUNICA(System.DateTime GICOMUNICA)
		{
			this.GICOMUNICA = GICOMUNICA;
		}

		/// <summary>
		/// Before load or a setter, the strings are null, the numbers zero and the dates DateTime's
		/// default value.
		/// </summary>
		public string getGIEMP()
		{
			return GIEMP;
		}

		public int getGICONT()
		{
			return GICONT;
		}

		public System.DateTime getGIFECH()
		{
			return GIFECH;
		}

		public string getGICOSTO()
		{
			return GICOSTO;
		}

		public string getGIEJE()
		{
			return GIEJE;
		}

		public long getGIASI()
		{
			return GIASI;
		}

		public System.DateTime getGIFECC()
		{
			return GIFECC;
		}

		public int getGIULCONT()
		{
			return GIULCONT;
		}

		public System.DateTime getGICOMUNICA()
		{
			return GICOMUNICA;
		}
		#endregion
	}
}
