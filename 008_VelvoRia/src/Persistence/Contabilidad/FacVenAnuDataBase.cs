/*
 * Holds one facvenanu row, seven strings and three DateTime values, and builds the SQL for its
 * key-based read, exists, insert, update and delete, which the inherited GenericDataBaseElement
 * methods run. The row is identified by EMIBCOD, FVASER and FVANRO together through
 * getWhereCondition. There are two loaders: load fills every field from a reader row, while
 * loadGroup fills only six fields and leaves EMIBCOD, FVASER, FVAFECHA and FVAFECHAENVSRI as they
 * were. Date fields go through DateUtil.getDateRepresentation and are placed unquoted in the SQL.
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
    /// Clase de acceso a datos para la tabla: FacVenAnu
    /// </summary>
	public class FacVenAnuDataBase : GenericDataBaseElement 
	{
		/// <summary>
		/// EMIBCOD, FVASER and FVANRO together form the key; FVANRO is held and compared as a
		/// string, not as a number.
		/// </summary>
		private string EMIBCOD;
		private string FVASER;
		private string FVANRO;
		/// <summary>
		/// The three DateTime fields are value types, so until they are set or loaded they hold
		/// default(DateTime), which is DateTime.MinValue, and that value is what write would send.
		/// </summary>
		private DateTime FVAFECHA;
		private string FVACODTC;
		private string FVAESTNRO;
		private string FVAPENRO;
		private string FVAAUT;
		private DateTime FVAFECHAANULAC;
		private DateTime FVAFECHAENVSRI;

		public FacVenAnuDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) 
		{
		}

		public bool read() 
		{
			string sql = "select * from facvenanu where " + getWhereCondition();
			return read(sql);
		}

		public bool exists() 
		{
			string sql = "select * from facvenanu where " + getWhereCondition();
			return exists(sql);
		}

	    /// <summary>
	    /// Copies all ten columns from the reader's current row without advancing it.
	    /// </summary>
	    internal override void load(NotNullDataReader reader) 
		{
			EMIBCOD = reader.GetString("EMIBCOD");
			FVASER = reader.GetString("FVASER");
			FVANRO = reader.GetString("FVANRO");
			FVAFECHA = reader.GetDateTime("FVAFECHA");
			FVACODTC = reader.GetString("FVACODTC");
            FVAESTNRO = reader.GetString("FVAESTNRO");
            FVAPENRO = reader.GetString("FVAPENRO");
			FVAAUT = reader.GetString("FVAAUT");
			FVAFECHAANULAC = reader.GetDateTime("FVAFECHAANULAC");
			FVAFECHAENVSRI = reader.GetDateTime("FVAFECHAENVSRI");
			
		}
        /// <summary>
        /// Asks the reader for only FVACODTC, FVAESTNRO, FVAPENRO, FVAAUT, FVAFECHAANULAC and
        /// FVANRO. EMIBCOD and FVASER keep their earlier values, so they must be set separately
        /// before this instance is used with getWhereCondition, update or delete.
        /// </summary>
        internal void loadGroup(NotNullDataReader reader)
        {
            FVACODTC = reader.GetString("FVACODTC");
            FVAESTNRO = reader.GetString("FVAESTNRO");
            FVAPENRO = reader.GetString("FVAPENRO");
            FVAAUT = reader.GetString("FVAAUT");
            FVAFECHAANULAC = reader.GetDateTime("FVAFECHAANULAC");
            FVANRO = reader.GetString("FVANRO");
        }		
		
		public override void write() 
		{
			// Strings are placed in single quotes after Converter.fixString. The three dates are
			// inserted exactly as DateUtil.getDateRepresentation returns them, with no quotes
			// added, so that output must already be valid SQL date text. Both lists must keep the
			// same column order.
			string sql = "insert into facvenanu(EMIBCOD,FVASER,FVANRO,FVAFECHA,FVACODTC,FVAESTNRO,FVAPENRO,FVAAUT,FVAFECHAANULAC,FVAFECHAENVSRI) values ('" + Converter.fixString(EMIBCOD) + "','" + Converter.fixString(FVASER) + "','" + Converter.fixString(FVANRO) + "'," + DateUtil.getDateRepresentation(FVAFECHA) + ",'" + Converter.fixString(FVACODTC) + "','" + Converter.fixString(FVAESTNRO) + "','" + Converter.fixString(FVAPENRO) + "','" + Converter.fixString(FVAAUT) + "'," + DateUtil.getDateRepresentation(FVAFECHAANULAC) + "," + DateUtil.getDateRepresentation(FVAFECHAENVSRI) + ")";
			write(sql);
		}

		public override void update() 
		{
			// SET rewrites all ten columns, key included, with the current field values, and the
			// WHERE uses those same key values, so update cannot change a row's key.
			string sql = "update facvenanu set EMIBCOD = '" + Converter.fixString(EMIBCOD) + "', FVASER = '" + Converter.fixString(FVASER) + "', FVANRO = '" + Converter.fixString(FVANRO) + "', FVAFECHA = " + DateUtil.getDateRepresentation(FVAFECHA) + ", FVACODTC = '" + Converter.fixString(FVACODTC) + "', FVAESTNRO = '" + Converter.fixString(FVAESTNRO) + "', FVAPENRO = '" + Converter.fixString(FVAPENRO) + "', FVAAUT = '" + Converter.fixString(FVAAUT) + "', FVAFECHAANULAC = " + DateUtil.getDateRepresentation(FVAFECHAANULAC) + ", FVAFECHAENVSRI = " + DateUtil.getDateRepresentation(FVAFECHAENVSRI) + " where " + getWhereCondition();
			update(sql);
		}

		public override void delete() 
		{
			string sql = "delete from facvenanu where " + getWhereCondition();
			delete(sql);
		}

		/// <summary>
		/// Example: EMIBCOD "01", FVASER "001" and FVANRO "123" give EMIBCOD = '01' and FVASER =
		/// '001' and FVANRO = '123'.
		/// </summary>
		public string getWhereCondition() 
		{
			string sql = "EMIBCOD = '" + Converter.fixString(EMIBCOD) + "' and FVASER = '" + Converter.fixString(FVASER) + "' and FVANRO = '" + Converter.fixString(FVANRO) + "'";
			return sql;
		}

		/// <summary>
		/// Plain accessors follow; changing any of the three key fields changes which row the next
		/// read, exists, update or delete targets.
		/// </summary>
		public void setEMIBCOD(string EMIBCOD) 
		{
			this.EMIBCOD = EMIBCOD;
		}

		public void setFVASER(string FVASER) 
		{
			this.FVASER = FVASER;
		}

		public void setFVANRO(string FVANRO) 
		{
			this.FVANRO = FVANRO;
		}

		public void setFVAFECHA(DateTime FVAFECHA) 
		{
			this.FVAFECHA = FVAFECHA;
		}

		public void setFVACODTC(string FVACODTC) 
		{
			this.FVACODTC = FVACODTC;
		}

		public void setFVAESTNRO(string FVAESTNRO) 
		{
			this.FVAESTNRO = FVAESTNRO;
		}

		public void setFVAPENRO(string FVAPENRO) 
		{
			this.FVAPENRO = FVAPENRO;
		}

		public void setFVAAUT(string FVAAUT) 
		{
			this.FVAAUT = FVAAUT;
		}

		public void setFVAFECHAANULAC(DateTime FVAFECHAANULAC) 
		{
			this.FVAFECHAANULAC = FVAFECHAANULAC;
		}

		public void setFVAFECHAENVSRI(DateTime FVAFECHAENVSRI) 
		{
			this.FVAFECHAENVSRI = FVAFECHAENVSRI;
		}

		public string getEMIBCOD() 
		{
			return EMIBCOD;
		}

		public string getFVASER() 
		{
			return FVASER;
		}

		public string getFVANRO() 
		{
			return FVANRO;
		}

		public DateTime getFVAFECHA() 
		{
			return FVAFECHA;
		}

		public string getFVACODTC() 
		{
			return FVACODTC;
		}

		public string getFVAESTNRO() 
		{
			return FVAESTNRO;
		}

		public string getFVAPENRO() 
		{
			return FVAPENRO;
		}

		public string getFVAAUT() 
		{
			return FVAAUT;
		}

		public DateTime getFVAFECHAANULAC() 
		{
			return FVAFECHAANULAC;
		}

		public DateTime getFVAFECHAENVSRI() 
		{
			return FVAFECHAENVSRI;
		}

	}
}
