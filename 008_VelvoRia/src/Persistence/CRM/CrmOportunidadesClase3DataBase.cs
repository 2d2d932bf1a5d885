/*
 * Maps one CRMOPORTUNIDADESCLASE3 row to an object; the row is keyed by IDOPORTUNIDADCLASE3 alone.
 * Insert, update, delete, lookup and row locking all work by that key. Statements are built as
 * text from the current fields and run through the base class helpers on the shared
 * DataBaseAccess. getNextCod produces a new key by locking the row with the highest key and
 * returning the maximum plus one. readByCodeDesc checks the key together with an exact name.
 */
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.CRM 
{
	public class CrmOportunidadesClase3DataBase : GenericDataBaseElement
	{

		
		
		private long IDOPORTUNIDADCLASE3;
		
		
		
		private string NOMBRE;
		
		
		
		private string ACTIVO;
		
		
		public CrmOportunidadesClase3DataBase(DataBaseAccess dataBaseAccess):base(dataBaseAccess)
		{
		}

		public bool read()
		{
			string sql = "select * from CRMOPORTUNIDADESCLASE3 where "+ getWhereCondition();

			return read(sql);
		}

		public bool exists()
		{
			string sql = "select * from CRMOPORTUNIDADESCLASE3 where "+ getWhereCondition();

			return exists(sql);
		}
		
		internal override void load(NotNullDataReader reader)
		{
			// Only these three columns are read, by name, so any select used to fill the element
			// must return them.
			IDOPORTUNIDADCLASE3 = reader.GetInt64("IDOPORTUNIDADCLASE3");
			NOMBRE = reader.GetString("NOMBRE");
			ACTIVO = reader.GetString("ACTIVO");
		}

		public override void write()
		{
			string sql = "insert into CRMOPORTUNIDADESCLASE3" + 
			"(IDOPORTUNIDADCLASE3,NOMBRE,ACTIVO)" + 
			" values (" + NumberUtil.toString(IDOPORTUNIDADCLASE3) + ",'" + Converter.fixString(NOMBRE) + "','" + Converter.fixString(ACTIVO) + "')";

			write(sql);
		}

		public override void update()
		{
			// The WHERE clause uses the same IDOPORTUNIDADCLASE3 field that the SET list writes,
			// so the key column keeps its value and only NOMBRE and ACTIVO can really change.
			string sql = "update CRMOPORTUNIDADESCLASE3 set IDOPORTUNIDADCLASE3 = " + NumberUtil.toString(IDOPORTUNIDADCLASE3) + ", NOMBRE = '" + Converter.fixString(NOMBRE) + "', ACTIVO = '" + Converter.fixString(ACTIVO) + "' where " + getWhereCondition();

			update(sql);
		}
	
		public override void delete()
		{
			string sql = "delete from CRMOPORTUNIDADESCLASE3 where "+ getWhereCondition();

			delete(sql);
		}

		public bool Lock()
		{
			// Because of nowait, the lock request fails at once, without waiting, when another
			// session holds the row.
			string sql = "select * from CRMOPORTUNIDADESCLASE3 where "+ getWhereCondition() + " for update nowait";

			return read(sql);
		}
		
		// --------------------
		// Others
		// --------------------

		public string getWhereCondition()
		{
            string sqlCondition = "IDOPORTUNIDADCLASE3 = " + NumberUtil.toString(IDOPORTUNIDADCLASE3);

			return sqlCondition;
		}

		// --------------------
		// SETTERS
		// --------------------

		public void setIDOPORTUNIDADCLASE3( long IDOPORTUNIDADCLASE3 )
        {
          this.IDOPORTUNIDADCLASE3 = IDOPORTUNIDADCLASE3;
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

		public string getNOMBRE()
        {
          return NOMBRE;
        }

		public string getACTIVO()
        {
          return ACTIVO;
        }

		public bool readByCodeDesc()
        {
            // Both conditions must hold. NOMBRE must equal the field exactly, with none of the
            // case or accent folding used by the container searches.
            string sql = "select * from CRMOPORTUNIDADESCLASE3" 
			+" where IDOPORTUNIDADCLASE3 = " +  NumberUtil.toString(IDOPORTUNIDADCLASE3) 
			 	+ " and NOMBRE = '" +  Converter.fixString(NOMBRE) + "'";

			return read(sql);
        }

        public int getNextCod()
        {
            NotNullDataReader reader = null;
            // Starts at 1, so an empty table gives 1: the first query then returns no row and cod
            // is never changed.
            int cod = 1;

            try
            {
                // for update, without nowait, locks the row holding the largest key and waits if
                // another session holds it. Two callers running this at once therefore take turns
                // while the lock is held.
                string sql = "select IDOPORTUNIDADCLASE3 from CRMOPORTUNIDADESCLASE3 where IDOPORTUNIDADCLASE3 = (select max(IDOPORTUNIDADCLASE3) from CRMOPORTUNIDADESCLASE3) for update";
                
                reader = dataBaseAccess.executeQuery(sql);

                if (reader.Read())
                {
                    // The first reader is closed before the variable is reused, because the
                    // finally block only closes whichever reader was assigned last.
                    reader.Close();

                    sql = "select max(IDOPORTUNIDADCLASE3) as MaxCod from CRMOPORTUNIDADESCLASE3";

                    reader = dataBaseAccess.executeQuery(sql);

                    if (reader.Read())
                    {
                        // Example: a highest key of 41 gives 42. The maximum is read as a 32-bit
                        // integer even though the key field is a long.
                        cod = reader.GetInt32("MaxCod") + 1;
                    }
                }
            }
            catch (System.Exception e)
            {
                // Any failure, including a lock or read error, is thrown again as a
                // PersistenceException. Its message names the class and getNextCod, and the
                // original exception is kept as the inner one.
                throw new PersistenceException("Error in class " + GetType().Name + "<getNextCod> : " + e.Message, e);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }

            return cod;
        }

	} // End class

} // End namespace
