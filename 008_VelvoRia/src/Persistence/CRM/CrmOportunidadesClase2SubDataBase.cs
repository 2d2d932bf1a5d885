/*
 * Maps one row of CRMOPORTUNIDADESCLASE2SUB to an object and back; the row is keyed by the pair
 * IDOPORTUNIDADCLASE2 and IDOPORTUNIDADCLASE2SUB. Callers set both key fields through the setters
 * first, because read, exists, update, delete and Lock all take their WHERE clause from
 * getWhereCondition, which uses the current field values. Each method builds its SQL as text and
 * hands it to the matching base class helper, which runs it over the DataBaseAccess given to the
 * constructor.
 */
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.CRM 
{
	public class CrmOportunidadesClase2SubDataBase : GenericDataBaseElement
	{

		
		
		/// <summary>
		/// First half of the composite key; together with IDOPORTUNIDADCLASE2SUB it identifies the
		/// row in every WHERE clause built here.
		/// </summary>
		private long IDOPORTUNIDADCLASE2;
		
		
		
		private long IDOPORTUNIDADCLASE2SUB;
		
		
		
		private string NOMBRE;
		
		
		
		private string ACTIVO;
		
		
		public CrmOportunidadesClase2SubDataBase(DataBaseAccess dataBaseAccess):base(dataBaseAccess)
		{
		}

		public bool read()
		{
			// Looks the row up by the current key pair; the return value is whatever the base read
			// reports.
			string sql = "select * from CRMOPORTUNIDADESCLASE2SUB where "+ getWhereCondition();

			return read(sql);
		}

		public bool exists()
		{
			string sql = "select * from CRMOPORTUNIDADESCLASE2SUB where "+ getWhereCondition();

			return exists(sql);
		}
		
		internal override void load(NotNullDataReader reader)
		{
			// Columns are fetched by name, so their order in select * does not matter. Both key
			// fields are overwritten with the values from the row.
			IDOPORTUNIDADCLASE2 = reader.GetInt64("IDOPORTUNIDADCLASE2");
			IDOPORTUNIDADCLASE2SUB = reader.GetInt64("IDOPORTUNIDADCLASE2SUB");
			NOMBRE = reader.GetString("NOMBRE");
			ACTIVO = reader.GetString("ACTIVO");
		}

		public override void write()
		{
			// All four columns come from the current fields. Numbers go in unquoted through
			// NumberUtil.toString. Text goes through Converter.fixString and is placed between
			// single quotes.
			string sql = "insert into CRMOPORTUNIDADESCLASE2SUB" + 
			"(IDOPORTUNIDADCLASE2,IDOPORTUNIDADCLASE2SUB,NOMBRE,ACTIVO)" + 
			" values (" + NumberUtil.toString(IDOPORTUNIDADCLASE2) + "," + NumberUtil.toString(IDOPORTUNIDADCLASE2SUB) + ",'" + Converter.fixString(NOMBRE) + "','" + Converter.fixString(ACTIVO) + "')";

			write(sql);
		}

		public override void update()
		{
			// The SET list writes the key columns with the same values the WHERE clause matches
			// on, so the key keeps its value. If a key is changed through a setter before update,
			// the statement targets the row that has the new key.
			string sql = "update CRMOPORTUNIDADESCLASE2SUB set IDOPORTUNIDADCLASE2 = " + NumberUtil.toString(IDOPORTUNIDADCLASE2) + ", IDOPORTUNIDADCLASE2SUB = " + NumberUtil.toString(IDOPORTUNIDADCLASE2SUB) + ", NOMBRE = '" + Converter.fixString(NOMBRE) + "', ACTIVO = '" + Converter.fixString(ACTIVO) + "' where " + getWhereCondition();

			update(sql);
		}
	
		public override void delete()
		{
			string sql = "delete from CRMOPORTUNIDADESCLASE2SUB where "+ getWhereCondition();

			delete(sql);
		}

		public bool Lock()
		{
			// for update nowait locks the matching row and makes the database raise an error at
			// once, without waiting, if another session already holds it.
			string sql = "select * from CRMOPORTUNIDADESCLASE2SUB where "+ getWhereCondition() + " for update nowait";

			return read(sql);
		}
		
		// --------------------
		// Others
		// --------------------

		public string getWhereCondition()
		{
            // Example: keys 3 and 7 give IDOPORTUNIDADCLASE2 = 3 and IDOPORTUNIDADCLASE2SUB = 7,
            // with each number rendered by NumberUtil.toString.
            string sqlCondition = "IDOPORTUNIDADCLASE2 = " + NumberUtil.toString(IDOPORTUNIDADCLASE2) + " and IDOPORTUNIDADCLASE2SUB = " + NumberUtil.toString(IDOPORTUNIDADCLASE2SUB);

			return sqlCondition;
		}

		// --------------------
		// SETTERS
		// --------------------

		public void setIDOPORTUNIDADCLASE2( long IDOPORTUNIDADCLASE2 )
        {
          this.IDOPORTUNIDADCLASE2 = IDOPORTUNIDADCLASE2;
        }

		public void setIDOPORTUNIDADCLASE2SUB( long IDOPORTUNIDADCLASE2SUB )
        {
          this.IDOPORTUNIDADCLASE2SUB = IDOPORTUNIDADCLASE2SUB;
        }

		public void setNOMBRE( string NOMBRE )
        {
          this.NOMBRE = NOMBRE;
        }

		public void setACTIVO( string ACTIVO )
        {
          this.ACTIVO = ACTIVO;
        }

		// --------------------
		// GETTERS
		// --------------------

		public long getIDOPORTUNIDADCLASE2()
        {
          return IDOPORTUNIDADCLASE2;
        }

		public long getIDOPORTUNIDADCLASE2SUB()
        {
          return IDOPORTUNIDADCLASE2SUB;
        }

		public string getNOMBRE()
        {
          return NOMBRE;
        }

		public string getACTIVO()
        {
          return ACTIVO;
        }

	} // End class

} // End namespace
