/*
 * Maps one row of the ccconfg table, five string columns, to fields and back. load fills the
 * fields from the current reader row. read, exists, update and delete locate the row through
 * getWhereCondition, while write inserts every field. All values pass through Converter.fixString
 * and are quoted.
 */
using System;
using System.Text;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;

namespace VelvoRia.Persistence.Contabilidad
{
	public class CCConfGDataBase: GenericDataBaseElement
	{
		/// <summary>
		/// ADCOD1 and ADCGAS together identify the row; ADDGAS, ADCTAG and ADCTADG are data only.
		/// </summary>
		private String ADCOD1;
		private String ADCGAS;
		private String ADDGAS;
		private String ADCTAG;
		private String ADCTADG;
		
		public CCConfGDataBase(VelvoRia.Persistence.Access.DataBaseAccess dataBaseAccess):base(dataBaseAccess)
		{
		}

		public bool read()
		{	
			String sql = "select * from ccconfg where " + getWhereCondition();
			return read(sql);
		}

		public bool exists()
		{
			String sql = "select * from ccconfg where " + getWhereCondition();
			return exists(sql);		
		}

		internal override void load(NotNullDataReader reader)
		{
			ADCOD1 = reader.GetString("ADCOD1");
			ADCGAS = reader.GetString("ADCGAS");
			ADDGAS = reader.GetString("ADDGAS");
			ADCTAG = reader.GetString("ADCTAG");
			ADCTADG = reader.GetString("ADCTADG");
		}
		
		public override void write()
		{
			String query = "insert into ccconfg(ADCOD1,ADCGAS,ADDGAS,ADCTAG,ADCTADG) values ('" + Converter.fixString(ADCOD1) + "','" + Converter.fixString(ADCGAS) + "','" + Converter.fixString(ADDGAS) + "','" + Converter.fixString(ADCTAG) + "','" + Converter.fixString(ADCTADG) + "')";
			write(query);
		}
		
		public override void update()
		{
			// Also rewrites ADCOD1 and ADCGAS, but the WHERE uses their current values, so
			// changing either before update addresses the row with the new key.
			String query = "update ccconfg set ADCOD1 = '" + Converter.fixString(ADCOD1) + "', ADCGAS = '" + Converter.fixString(ADCGAS) + "', ADDGAS = '" + Converter.fixString(ADDGAS) + "', ADCTAG = '" + Converter.fixString(ADCTAG) + "', ADCTADG = '" + Converter.fixString(ADCTADG) + "' where " + getWhereCondition();
			update(query);
		}

		public override void delete()
		{	
			String query = "delete from ccconfg where " + getWhereCondition();
			delete(query);
		}

		public String getWhereCondition()
		{
			// For ADCOD1 "A" and ADCGAS "G" this yields ADCOD1 = 'A' and ADCGAS = 'G', provided
			// fixString leaves those values unchanged.
			String where = "ADCOD1 = '" + Converter.fixString(ADCOD1) + "' and ADCGAS = '" + Converter.fixString(ADCGAS) + "'";
			return where;
		}

		
		/*
		 * Métodos set
		 */

		public void setADCOD1(String ADCOD1)
		{
			// Setters only change the object; the database sees the values on write or update.
			this.ADCOD1 = ADCOD1;
		}

		public void setADCGAS(String ADCGAS)
		{
			this.ADCGAS = ADCGAS;
		}
		
		public void setADDGAS(String ADDGAS)
		{
			this.ADDGAS = ADDGAS;
		}
		
		public void setADCTAG(String ADCTAG)
		{
			this.ADCTAG = ADCTAG;
		}
		
		public void setADCTADG(String ADCTADG)
		{
			this.ADCTADG = ADCTADG;
		}


		/*
		 * Métodos get
		 */

		public String getADCOD1()
		{
			// Returns null until load or the setter has stored a value.
			return ADCOD1;
		}
		
		public String getADCGAS()
		{
			return ADCGAS;
		}
		
		public String getADDGAS()
		{
			return ADDGAS;
		}
		
		public String getADCTAG()
		{
			return ADCTAG;
		}
		
		public String getADCTADG()
		{
			return ADCTADG;
		}
		
	}
}
