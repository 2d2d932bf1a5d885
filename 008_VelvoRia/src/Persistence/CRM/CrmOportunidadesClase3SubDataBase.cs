/*
 * Reads and writes single rows of CRMOPORTUNIDADESCLASE3SUB, identified by IDOPORTUNIDADCLASE3
 * together with IDOPORTUNIDADCLASE3SUB. Set both key fields before calling read, exists, update,
 * delete or Lock, because getWhereCondition builds every WHERE clause from them. Each method
 * assembles its SQL as text and passes it to the matching base class helper, which runs on the
 * DataBaseAccess given at construction.
 */
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.CRM 
{
	public class CrmOportunidadesClase3SubDataBase : GenericDataBaseElement
	{

		
		
		/// <summary>
		/// Parent class key. The container queries filter on this column to list the subrows of one
		/// class.
		/// </summary>
		private long IDOPORTUNIDADCLASE3;
		
		
		
		private long IDOPORTUNIDADCLASE3SUB;
		
		
		
		private string NOMBRE;
		
		
		
		private string ACTIVO;
		
		
		public CrmOportunidadesClase3SubDataBase(DataBaseAccess dataBaseAccess):base(dataBaseAccess)
		{
		}

		public bool read()
		{
			string sql = "select * from CRMOPORTUNIDADESCLASE3SUB where "+ getWhereCondition();

			return read(sql);
		}

		public bool exists()
		{
			string sql = "select * from CRMOPORTUNIDADESCLASE3SUB where "+ getWhereCondition();

			return exists(sql);
		}
		
		internal override void load(NotNullDataReader reader)
		{
			// Columns are fetched by name, so the result set must contain them. Both key fields
			// are replaced with the row's values.
			IDOPORTUNIDADCLASE3 = reader.GetInt64("IDOPORTUNIDADCLASE3");
			IDOPORTUNIDADCLASE3SUB = reader.GetInt64("IDOPORTUNIDADCLASE3SUB");
			NOMBRE = reader.GetString("NOMBRE");
			ACTIVO = reader.GetString("ACTIVO");
		}

		public override void write()
		{
			// Numbers go in unquoted through NumberUtil.toString. NOMBRE and ACTIVO pass through
			// Converter.fixString and are placed between single quotes.
			string sql = "insert into CRMOPORTUNIDADESCLASE3SUB" + 
			"(IDOPORTUNIDADCLASE3,IDOPORTUNIDADCLASE3SUB,NOMBRE,ACTIVO)" + 
			" values (" + NumberUtil.toString(IDOPORTUNIDADCLASE3) + "," + NumberUtil.toString(IDOPORTUNIDADCLASE3SUB) + ",'" + Converter.fixString(NOMBRE) + "','" + Converter.fixString(ACTIVO) + "')";

			write(sql);
		}

		public override void update()
		{
			// The key columns are set to the same values the WHERE clause uses, so only NOMBRE and
			// ACTIVO really change. Changing a key field first makes the statement target the row
			// with the new key.
			string sql = "update CRMOPORTUNIDADESCLASE3SUB set IDOPORTUNIDADCLASE3 = " + NumberUtil.toString(IDOPORTUNIDADCLASE3) + ", IDOPORTUNIDADCLASE3SUB = " + NumberUtil.toString(IDOPORTUNIDADCLASE3SUB) + ", NOMBRE = '" + Converter.fixString(NOMBRE) + "', ACTIVO = '" + Converter.fixString(ACTIVO) + "' where " + getWhereCondition();

			update(sql);
		}
	
		public override void delete()
		{
			string sql = "delete from CRMOPORTUNIDADESCLASE3SUB where "+ getWhereCondition();

			delete(sql);
		}

		public bool Lock()
		{
			// A row lock with nowait: the database raises an error immediately if another session
			// holds the row.
			string sql = "select * from CRMOPORTUNIDADESCLASE3SUB where "+ getWhereCondition() + " for update nowait";

			return read(sql);
		}
		
		// --------------------
		// Others
		// --------------------

		public string getWhereCondition()
		{
            // Example: keys 2 and 5 give IDOPORTUNIDADCLASE3 = 2 and IDOPORTUNIDADCLASE3SUB = 5,
            // with each number rendered by NumberUtil.toString.
            string sqlCondition = "IDOPORTUNIDADCLASE3 = " + NumberUtil.toString(IDOPORTUNIDADCLASE3) + " and IDOPORTUNIDADCLASE3SUB = " + NumberUtil.toString(IDOPORTUNIDADCLASE3SUB);

			return sqlCondition;
		}

		// --------------------
		// SETTERS
		// --------------------

		public void setIDOPORTUNIDADCLASE3( long IDOPORTUNIDADCLASE3 )
        {
          this.IDOPORTUNIDADCLASE3 = IDOPORTUNIDADCLASE3;
        }

		public void setIDOPORTUNIDADCLASE3SUB( long IDOPORTUNIDADCLASE3SUB )
        {
          this.IDOPORTUNIDADCLASE3SUB = IDOPORTUNIDADCLASE3SUB;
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

		public long getIDOPORTUNIDADCLASE3()
        {
          return IDOPORTUNIDADCLASE3;
        }

		public long getIDOPORTUNIDADCLASE3SUB()
        {
          return IDOPORTUNIDADCLASE3SUB;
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
