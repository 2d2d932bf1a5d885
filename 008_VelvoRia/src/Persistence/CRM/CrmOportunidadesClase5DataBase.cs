/*
 * Maps one row of CRMOPORTUNIDADESCLASE5 onto three fields. It builds the SQL text that reads,
 * checks, inserts, updates, deletes and row-locks the row through the inherited
 * GenericDataBaseElement helpers. Every keyed statement reuses getWhereCondition, so the id must
 * be set before read, exists, update, delete or Lock. getNextCod proposes a new id one above the
 * current maximum. load copies a reader's current row into the fields and is what the matching
 * container calls for each row.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.CRM
{
    public class CrmOportunidadesClase5DataBase : GenericDataBaseElement
    {
        private Int64 IDOPORTUNIDADCLASE5 ;
        private String NOMBRE ;
        private String ACTIVO ;

        public CrmOportunidadesClase5DataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) {}

        public bool read()
        {
            String query = "select * from CRMOPORTUNIDADESCLASE5 where " + getWhereCondition();
            return read(query);
        }

        public bool exists()
        {
            String query = "select * from CRMOPORTUNIDADESCLASE5 where " + getWhereCondition();
            return exists(query);
        }

        internal override void load(NotNullDataReader reader)
        {
            // Reads columns by name, so any query feeding this method must return
            // IDOPORTUNIDADCLASE5, NOMBRE and ACTIVO.
            IDOPORTUNIDADCLASE5 = reader.GetInt64("IDOPORTUNIDADCLASE5");
            NOMBRE = reader.GetString("NOMBRE");
            ACTIVO = reader.GetString("ACTIVO");
        }

        public override void write()
        {
            // NOMBRE and ACTIVO are quoted after Converter.fixString; the id is inserted unquoted
            // through NumberUtil.toString.
            String query = "insert into CRMOPORTUNIDADESCLASE5" +
                   "(IDOPORTUNIDADCLASE5,NOMBRE,ACTIVO)" +
                   " values " +
                   "(" + NumberUtil.toString(IDOPORTUNIDADCLASE5) +
                   ",'" + Converter.fixString(NOMBRE) +
                   "'" + ",'" + Converter.fixString(ACTIVO) + "')";
            write(query);
        }

        public override void update()
        {
            // The id in SET and in WHERE come from one field, so this rewrites NOMBRE and ACTIVO
            // of an existing row and never moves it to another id.
            String query = "update CRMOPORTUNIDADESCLASE5 set " +
                   "IDOPORTUNIDADCLASE5 = " + NumberUtil.toString(IDOPORTUNIDADCLASE5) +
                   ", NOMBRE = '" + Converter.fixString(NOMBRE) +
                   "'" + ", ACTIVO = '" + Converter.fixString(ACTIVO) + "'" +
				   " where " + getWhereCondition();
            update(query);
        }

        public override void delete()
        {
            String query = "delete from CRMOPORTUNIDADESCLASE5 where " + getWhereCondition();
            delete(query);
        }

        public bool Lock()
        {
            // nowait returns an error immediately if the row is already locked elsewhere, instead
            // of blocking; the boolean comes from the same read helper as read.
            String query = "select * from CRMOPORTUNIDADESCLASE5 where " + getWhereCondition() + " for update nowait";
            return read(query);
        }
        public String getWhereCondition()
        {
            String query = "IDOPORTUNIDADCLASE5 = " + NumberUtil.toString(IDOPORTUNIDADCLASE5);
            return query;
        }

        public void setIDOPORTUNIDADCLASE5(Int64 IDOPORTUNIDADCLASE5) {
            this.IDOPORTUNIDADCLASE5 = IDOPORTUNIDADCLASE5;
        }

        public void setNOMBRE(String NOMBRE) {
            this.NOMBRE = NOMBRE;
        }

        public void setACTIVO(String ACTIVO) {
            this.ACTIVO = ACTIVO;
        }

        public Int64 getIDOPORTUNIDADCLASE5() {
            return IDOPORTUNIDADCLASE5;
        }

        public String getNOMBRE() {
            return NOMBRE;
        }

        public String getACTIVO() {
            return ACTIVO;
        }

        /// <summary>
        /// Requires both the id and the exact NOMBRE to match before the row is loaded.
        /// </summary>
        public bool readByCodeDesc()
        {
            String query = "select * from CRMOPORTUNIDADESCLASE5 where " +
				"IDOPORTUNIDADCLASE5 = " + NumberUtil.toString(IDOPORTUNIDADCLASE5) +
				" and " + "NOMBRE = '" + Converter.fixString(NOMBRE) + "'";
            return read(query);
        }

         public int getNextCod()
         {
            NotNullDataReader reader = null;
            int res = 1;
            try
            {
               // Locks the row holding the highest id for the surrounding transaction, so a second
               // caller waits here; if the table is empty nothing is read and the method returns
               // 1.
               String query = "select IDOPORTUNIDADCLASE5 " +
                              "from CRMOPORTUNIDADESCLASE5 " +
                              "where IDOPORTUNIDADCLASE5 = " +
                              "(select max(IDOPORTUNIDADCLASE5) from CRMOPORTUNIDADESCLASE5) for update";
               reader = dataBaseAccess.executeQuery(query);
               if (reader.Read())
               {
                  // The lock query's reader must be closed before the variable takes the max
                  // query's reader.
                  reader.Close();
                  query = "select max(IDOPORTUNIDADCLASE5) as MaxCod from CRMOPORTUNIDADESCLASE5";
                  reader = dataBaseAccess.executeQuery(query);
                  if (reader.Read())
                  {
                     // Example: if the highest id is 41 the method returns 42.
                     res = reader.GetInt32("MaxCod") + 1;
                  }
               }
            }
            catch (Exception e)
            {
                // Wraps any failure in a PersistenceException naming this class and method; the
                // finally block still closes the current reader.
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
