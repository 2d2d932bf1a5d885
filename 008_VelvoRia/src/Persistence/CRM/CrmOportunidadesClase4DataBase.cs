/*
 * Maps one row of CRMOPORTUNIDADESCLASE4 onto three fields. It builds the SQL text that reads,
 * checks, inserts, updates, deletes and row-locks that row, and hands each string to the inherited
 * GenericDataBaseElement helpers to run. Every keyed statement reuses getWhereCondition, so
 * setIDOPORTUNIDADCLASE4 must be called before read, exists, update, delete or Lock. getNextCod
 * proposes the next id from the current maximum. load fills the fields from a reader positioned on
 * a row, which is how the matching container builds its list.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.CRM
{
    public class CrmOportunidadesClase4DataBase : GenericDataBaseElement
    {
        private Int64 IDOPORTUNIDADCLASE4 ;
        private String NOMBRE ;
        private String ACTIVO ;

        public CrmOportunidadesClase4DataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) {}

        public bool read()
        {
            String query = "select * from CRMOPORTUNIDADESCLASE4 where " + getWhereCondition();
            return read(query);
        }

        public bool exists()
        {
            String query = "select * from CRMOPORTUNIDADESCLASE4 where " + getWhereCondition();
            return exists(query);
        }

        internal override void load(NotNullDataReader reader)
        {
            // Columns are read by name, so the query must return IDOPORTUNIDADCLASE4, NOMBRE and
            // ACTIVO; the select * queries in this class do.
            IDOPORTUNIDADCLASE4 = reader.GetInt64("IDOPORTUNIDADCLASE4");
            NOMBRE = reader.GetString("NOMBRE");
            ACTIVO = reader.GetString("ACTIVO");
        }

        public override void write()
        {
            // Both strings are wrapped in single quotes after going through Converter.fixString,
            // while the id goes in bare through NumberUtil.toString.
            String query = "insert into CRMOPORTUNIDADESCLASE4" +
                   "(IDOPORTUNIDADCLASE4,NOMBRE,ACTIVO)" +
                   " values " +
                   "(" + NumberUtil.toString(IDOPORTUNIDADCLASE4) +
                   ",'" + Converter.fixString(NOMBRE) +
                   "'" + ",'" + Converter.fixString(ACTIVO) + "')";
            write(query);
        }

        public override void update()
        {
            // The SET list and the WHERE clause both take the id from the same field, so the
            // stored id is matched, not changed; set the id, then the new NOMBRE and ACTIVO,
            // before calling.
            String query = "update CRMOPORTUNIDADESCLASE4 set " +
                   "IDOPORTUNIDADCLASE4 = " + NumberUtil.toString(IDOPORTUNIDADCLASE4) +
                   ", NOMBRE = '" + Converter.fixString(NOMBRE) +
                   "'" + ", ACTIVO = '" + Converter.fixString(ACTIVO) + "'" +
				   " where " + getWhereCondition();
            update(query);
        }

        public override void delete()
        {
            String query = "delete from CRMOPORTUNIDADESCLASE4 where " + getWhereCondition();
            delete(query);
        }

        public bool Lock()
        {
            // With nowait the lock request fails at once, instead of waiting, when another session
            // already holds the row; the result comes from the same read helper that read uses.
            String query = "select * from CRMOPORTUNIDADESCLASE4 where " + getWhereCondition() + " for update nowait";
            return read(query);
        }
        public String getWhereCondition()
        {
            String query = "IDOPORTUNIDADCLASE4 = " + NumberUtil.toString(IDOPORTUNIDADCLASE4);
            return query;
        }

        public void setIDOPORTUNIDADCLASE4(Int64 IDOPORTUNIDADCLASE4) {
            this.IDOPORTUNIDADCLASE4 = IDOPORTUNIDADCLASE4;
        }

        public void setNOMBRE(String NOMBRE) {
            this.NOMBRE = NOMBRE;
        }

        public void setACTIVO(String ACTIVO) {
            this.ACTIVO = ACTIVO;
        }

        public Int64 getIDOPORTUNIDADCLASE4() {
            return IDOPORTUNIDADCLASE4;
        }

        public String getNOMBRE() {
            return NOMBRE;
        }

        public String getACTIVO() {
            return ACTIVO;
        }

        /// <summary>
        /// Finds the row only when both the id and the exact NOMBRE text agree, so a row whose name
        /// differs from NOMBRE is not found.
        /// </summary>
        public bool readByCodeDesc()
        {
            String query = "select * from CRMOPORTUNIDADESCLASE4 where " +
				"IDOPORTUNIDADCLASE4 = " + NumberUtil.toString(IDOPORTUNIDADCLASE4) +
				" and " + "NOMBRE = '" + Converter.fixString(NOMBRE) + "'";
            return read(query);
        }

         public int getNextCod()
         {
            NotNullDataReader reader = null;
            int res = 1;
            try
            {
               // Locks the row holding the current maximum id for the surrounding transaction, so
               // a concurrent getNextCod waits here; on an empty table no row comes back and res
               // stays 1.
               String query = "select IDOPORTUNIDADCLASE4 " +
                              "from CRMOPORTUNIDADESCLASE4 " +
                              "where IDOPORTUNIDADCLASE4 = " +
                              "(select max(IDOPORTUNIDADCLASE4) from CRMOPORTUNIDADESCLASE4) for update";
               reader = dataBaseAccess.executeQuery(query);
               if (reader.Read())
               {
                  // The locking reader is closed before the variable is reused for the second
                  // query.
                  reader.Close();
                  query = "select max(IDOPORTUNIDADCLASE4) as MaxCod from CRMOPORTUNIDADESCLASE4";
                  reader = dataBaseAccess.executeQuery(query);
                  if (reader.Read())
                  {
                     // Example: with a highest stored id of 7 the method returns 8.
                     res = reader.GetInt32("MaxCod") + 1;
                  }
               }
            }
            catch (Exception e)
            {
                // Any failure is rethrown as a PersistenceException naming this class and method,
                // with the original as inner exception; finally still closes whichever reader is
                // open.
                throw new PersistenceException("Error in class " + GetType().Name + "<getNextCod> : " + e.Message, e);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
            return res;
         }


    }
}
