/*
 * Maps one row of CRMOPORTUNIDADESARCHIVOS, a file attached to a given version of an opportunity,
 * onto fields and reads, inserts, updates, deletes or locks it. The key has three parts:
 * IDOPORTUNIDAD, IDOPORTUNIDADVERSION and IDARCHIVO. SQL is built as text from the fields, and
 * only the file bytes are sent as a bound parameter. An insert first takes a new IDARCHIVO from
 * the table-wide maximum, then inserts the row, then stores the bytes in a second statement keyed
 * by that id. Rows are loaded by the base read or the container positioning a reader and calling
 * load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.CRM
{
    public class CrmOportunidadesArchivosDataBase : GenericDataBaseElement
    {
        //Atributes
        private long IDOPORTUNIDAD;
        /// <summary>
        /// Part of the key, so the same opportunity can have separate file sets per version.
        /// </summary>
        private long IDOPORTUNIDADVERSION;
        /// <summary>
        /// Last part of the key; write replaces it with the value from getSecuenceIdArchivo.
        /// </summary>
        private long IDARCHIVO;
        private String TIPO;
        private String NOMBRE;
        private String DESCRIPCION;
        /// <summary>
        /// Zero stands for no file type and is written as SQL null by write and update.
        /// </summary>
        private int IDTIPOARCHIVO;
        /// <summary>
        /// 'S' marks the default image that readImagenOportunidadPorDefecto looks for.
        /// </summary>
        private String PORDEFECTO;
        private int SIZE_KB;
        /// <summary>
        /// When null, write and update skip the BLOB statement, so the ARCHIVO column is not
        /// touched.
        /// </summary>
        private byte[] ARCHIVO;
        private String USUARIO;
        /// <summary>
        /// Stored only by update; write inserts today's date instead.
        /// </summary>
        private DateTime FECHAALTA;
		
        //Builder
        public CrmOportunidadesArchivosDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) {
        }
		
        //Methods
        public bool read() {		
            // All three key fields have to be set first, since getWhereCondition uses each one.
            string sql = "select * from CRMOPORTUNIDADESARCHIVOS where " + getWhereCondition();

            return read(sql);
        }
		
        public bool exists() {
            string sql = "select * from CRMOPORTUNIDADESARCHIVOS where " + getWhereCondition();

            return exists(sql);
        }

        public bool existsTipoArchivo() {
            // Not limited to this opportunity: true when any row in the table uses the current
            // IDTIPOARCHIVO.
            string sql = "select * from CRMOPORTUNIDADESARCHIVOS where IDTIPOARCHIVO =" + IDTIPOARCHIVO;

            return exists(sql);
        }

        /// <summary>
        /// Reads the row at the reader's current position without calling Read; the container's
        /// load advances the reader.
        /// </summary>
        internal override void load(NotNullDataReader reader) {
            IDOPORTUNIDAD= reader.GetInt64("IDOPORTUNIDAD");
            IDOPORTUNIDADVERSION= reader.GetInt64("IDOPORTUNIDADVERSION");
            IDARCHIVO= reader.GetInt64("IDARCHIVO");
            TIPO= reader.GetString("TIPO");
            NOMBRE= reader.GetString("NOMBRE");
            DESCRIPCION= reader.GetString("DESCRIPCION");
            IDTIPOARCHIVO= reader.GetInt32("IDTIPOARCHIVO");
            PORDEFECTO= reader.GetString("PORDEFECTO");
            SIZE_KB= reader.GetInt32("SIZE_KB");
            USUARIO = reader.GetString("USUARIO");
            FECHAALTA = reader.GetDateTime("FECHAALTA");
            // Any failure reading the BLOB is swallowed, so rows without bytes, or from a select
            // that leaves out ARCHIVO, still load, and ARCHIVO keeps its previous value.
            try
            {
                ARCHIVO = reader.GetBLOB("ARCHIVO");
            }
            catch
            {
                //No hay BLOB el usuario puede optar por no grabarlo.
            }
        }
		
        /// <summary>
        /// Inserts in two steps: getSecuenceIdArchivo sets IDARCHIVO first, the insert writes every
        /// column except ARCHIVO, and a parameterised update then stores the bytes under the same
        /// three-part key. The second step runs only when ARCHIVO is not null.
        /// </summary>
        public override void write() {
            getSecuenceIdArchivo();
            string sql = "insert into CRMOPORTUNIDADESARCHIVOS(IDOPORTUNIDAD,IDOPORTUNIDADVERSION,IDARCHIVO,TIPO,NOMBRE,SIZE_KB,DESCRIPCION,USUARIO,IDTIPOARCHIVO,FECHAALTA,PORDEFECTO ) values (" +
                                                            NumberUtil.toString(IDOPORTUNIDAD) + "," +
                                                            NumberUtil.toString(IDOPORTUNIDADVERSION) + "," +
                                                            NumberUtil.toString(IDARCHIVO) + ",'" +
                                                            Converter.fixString(TIPO) + "','" +
                                                            Converter.fixString(NOMBRE) + "','" +
                                                            NumberUtil.toString(SIZE_KB) + "','" +
                                                            Converter.fixString(DESCRIPCION) + "','" +
                                                            Converter.fixString(USUARIO) + "',";
            // For example IDTIPOARCHIVO 5 is written as 5 and 0 as null.
            if (IDTIPOARCHIVO == 0)
            {
                sql += "null,";
            }
            else
            {
                sql += NumberUtil.toString(IDTIPOARCHIVO) + ",";
            }
            // FECHAALTA on insert is always today's date, whatever the field holds.
            sql += DateUtil.getCompleteDateRepresentation(System.DateTime.Today) + ",'" +
                                                            Converter.fixString(PORDEFECTO) + "')";
            String sqlwithBlob = "update CRMOPORTUNIDADESARCHIVOS set ARCHIVO=:ARCHIVO where " + getWhereCondition();
            Dictionary<string, byte[]> customParams = new Dictionary<string, byte[]>();
            customParams.Add(":ARCHIVO", ARCHIVO);
            // The row must exist before the BLOB update, which locates it by its key.
            write(sql);
            if (ARCHIVO != null)
                update(sqlwithBlob, customParams);
        }

        /// <summary>
        /// Sets IDARCHIVO to the largest IDARCHIVO in the whole table plus one, regardless of
        /// opportunity or version. The first query locks the row holding that maximum with for
        /// update. If the table is empty no row comes back and the result stays 1. Otherwise the
        /// maximum is read again, so 99 gives 100. Errors are rethrown as PersistenceException.
        /// </summary>
        private void getSecuenceIdArchivo()
        {
            long result = 1;
            NotNullDataReader reader = null;
            try
            {
                String sql;
                sql = "select idarchivo from CRMOPORTUNIDADESARCHIVOS where IDARCHIVO = (select max(IDARCHIVO) from CRMOPORTUNIDADESARCHIVOS) for update";
                reader = dataBaseAccess.executeQuery(sql);
                if (reader.Read())
                {
                    // Closed before the variable takes the second reader, as finally only closes
                    // the last one.
                    reader.Close();
                    sql = "select max(IDARCHIVO) as MaxCod from CRMOPORTUNIDADESARCHIVOS";
                    reader = dataBaseAccess.executeQuery(sql);
                    if (reader.Read())
                    {
                        result = reader.GetInt64("MaxCod") + 1;
                    }
                }
            }
            catch (Exception e)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<getSecuenceIdArchivo> : " + e.Message, e);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }

            }
            IDARCHIVO = result;
        }
		
        /// <summary>
        /// Unlike the contact version, the key columns are not in the set list: only data columns
        /// and FECHAALTA change, on the row picked by the three-part key. With ARCHIVO null the
        /// stored bytes remain as they were.
        /// </summary>
        public override void update() {
            string sql = "update CRMOPORTUNIDADESARCHIVOS set TIPO = '" + Converter.fixString(TIPO) + "', NOMBRE = '"
                                    + Converter.fixString(NOMBRE) + "', SIZE_KB = " + NumberUtil.toString(SIZE_KB) + ", DESCRIPCION = '"
                                    + Converter.fixString(DESCRIPCION) + "', USUARIO = '" + Converter.fixString(USUARIO) + "', ";
            if (IDTIPOARCHIVO == 0) // recordar que no puede venir a null, sin embargo el atributo si
            {
                sql += "IDTIPOARCHIVO = null,";
            }
            else
            {
                sql += "IDTIPOARCHIVO = " + NumberUtil.toString(IDTIPOARCHIVO) + ", ";
            }
            sql += "FECHAALTA = " + DateUtil.getCompleteDateRepresentation(FECHAALTA) + ", PORDEFECTO = '" + Converter.fixString(PORDEFECTO) + "' where " + getWhereCondition();
            Dictionary<string, byte[]> customParams = new Dictionary<string, byte[]>();
            // The parameter marker here is ':', as in write; the dictionary key matches it.
            string sqlwithBlob = "update CRMOPORTUNIDADESARCHIVOS set ARCHIVO=:ARCHIVO where " + getWhereCondition();

            customParams.Add(":ARCHIVO", ARCHIVO);
            update(sql);
            if (ARCHIVO != null)
                update(sqlwithBlob, customParams);
        }
		
        /// <summary>
        /// Removes only the single row matching all three key fields.
        /// </summary>
        public override void delete() {
            string sql = "delete from CRMOPORTUNIDADESARCHIVOS where " + getWhereCondition();

            delete(sql);
        }

        /// <summary>
        /// Deletes every file of one opportunity version; IDARCHIVO is ignored.
        /// </summary>
        public void deleteByOporunidad()
        {
            string sql = "delete from CRMOPORTUNIDADESARCHIVOS where IDOPORTUNIDAD = " + NumberUtil.toString(IDOPORTUNIDAD) + " and IDOPORTUNIDADVERSION = " + NumberUtil.toString(IDOPORTUNIDADVERSION);

            delete(sql);
        }

        /// <summary>
        /// for update nowait locks the keyed row for the current transaction and makes the database
        /// raise an error at once, instead of waiting, when another session already holds the lock.
        /// </summary>
        public bool Lock() {
            string sql = "select * from CRMOPORTUNIDADESARCHIVOS where " + getWhereCondition() + " for update nowait";

            return read(sql);
        }
		
        //Utilities Methods
		
        public String getWhereCondition() {			
            // Shared by read, exists, update, delete, Lock and both BLOB statements, so all of
            // them act on the same single row.
            string sql = "IDOPORTUNIDAD = " + NumberUtil.toString(IDOPORTUNIDAD) + 
				" and IDOPORTUNIDADVERSION = " + NumberUtil.toString(IDOPORTUNIDADVERSION) + 
				" and IDARCHIVO = " + NumberUtil.toString(IDARCHIVO)
				;
            return sql;
        }
		
        //Setters and Getters
		
        public void setIDOPORTUNIDAD(long IDOPORTUNIDAD) {
            this.IDOPORTUNIDAD = IDOPORTUNIDAD;
        }

        public void setIDOPORTUNIDADVERSION(long IDOPORTUNIDADVERSION) {
            this.IDOPORTUNIDADVERSION = IDOPORTUNIDADVERSION;
        }

        public void setIDARCHIVO(long IDARCHIVO) {
            this.IDARCHIVO = IDARCHIVO;
        }

        public void setTIPO(String TIPO) {
            this.TIPO = TIPO;
        }

        public void setNOMBRE(String NOMBRE) {
            this.NOMBRE = NOMBRE;
        }

        public void setDESCRIPCION(String DESCRIPCION) {
            this.DESCRIPCION = DESCRIPCION;
        }

        public void setIDTIPOARCHIVO(int IDTIPOARCHIVO) {
            this.IDTIPOARCHIVO = IDTIPOARCHIVO;
        }

        public void setPORDEFECTO(String PORDEFECTO) {
            this.PORDEFECTO = PORDEFECTO;
        }

        public void setSIZE_KB(int SIZE_KB) {
            this.SIZE_KB = SIZE_KB;
        }

        /// <summary>
        /// Passing null makes write and update leave the ARCHIVO column unchanged.
        /// </summary>
        public void setARCHIVO(byte[] ARCHIVO) {
            this.ARCHIVO = ARCHIVO;
        }

        public void setUSUARIO(String USUARIO) 
        {
            this.USUARIO = USUARIO;
        }

        public void setFECHAALTA(DateTime FECHAALTA) {
            this.FECHAALTA = FECHAALTA;
        }		

        public long getIDOPORTUNIDAD() {
            return IDOPORTUNIDAD;
        }

        public long getIDOPORTUNIDADVERSION() {
            return IDOPORTUNIDADVERSION;
        }

        public long getIDARCHIVO() {
            return IDARCHIVO;
        }

        public String getTIPO() {
            return TIPO;
        }

        public String getNOMBRE() {
            return NOMBRE;
        }

        public String getDESCRIPCION() {
            return DESCRIPCION;
        }

        public int getIDTIPOARCHIVO() {
            return IDTIPOARCHIVO;
        }

        public String getPORDEFECTO() {
            return PORDEFECTO;
        }

        public int getSIZE_KB() {
            return SIZE_KB;
        }

        public byte[] getARCHIVO() {
            return ARCHIVO;
        }

        public String getUSUARIO() 
        {
            return USUARIO;
        }

        public DateTime getFECHAALTA() {
            return FECHAALTA;
        }

        /// <summary>
        /// Needs IDOPORTUNIDAD and IDOPORTUNIDADVERSION set, but not IDARCHIVO; it finds the
        /// 'Imagen' row flagged PORDEFECTO = 'S' for that version.
        /// </summary>
        public bool readImagenOportunidadPorDefecto() {
            string sql = "select * from CRMOPORTUNIDADESARCHIVOS where TIPO='Imagen' and PORDEFECTO='S' AND IDOPORTUNIDAD = " + NumberUtil.toString(IDOPORTUNIDAD) + " and IDOPORTUNIDADVERSION = " + NumberUtil.toString(IDOPORTUNIDADVERSION);

            return read(sql);
        }
    }
}
