/*
 * Maps one row of CRMCONTACTOSARCHIVOS, a file attached to a contact, onto fields and reads,
 * inserts, updates, deletes or locks it by the key pair IDCONTACTO and IDARCHIVO. Every statement
 * is built as SQL text from the fields, with strings passed through Converter.fixString, and the
 * file bytes are the only value sent as a bound parameter. Insertion first takes a new IDARCHIVO
 * from the table-wide maximum, then inserts the row, then stores the bytes in a second statement
 * keyed by that new id. Loading is driven from outside: the base read or the container positions a
 * reader and calls load.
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
    public class CrmContactosArchivosDataBase : GenericDataBaseElement {
        //Atributes
        private long IDCONTACTO;
        /// <summary>
        /// Second half of the key built by getWhereCondition; write overwrites it with the value
        /// from getSecuenceIdArchivo, so any id set before write is discarded.
        /// </summary>
        private long IDARCHIVO;
        private String TIPO;
        private String NOMBRE;
        private String DESCRIPCION;
        /// <summary>
        /// Zero stands for no file type: write and update send SQL null for it instead of 0.
        /// </summary>
        private int IDTIPOARCHIVO;
        /// <summary>
        /// Stored only by update; write inserts today's date and ignores this field.
        /// </summary>
        private DateTime FECHAALTA;
        /// <summary>
        /// The value 'S' is what readImagenCrmContactoPorDefecto looks for to find the default
        /// image.
        /// </summary>
        private String PORDEFECTO;
        /// <summary>
        /// File bytes; when null, write and update skip the BLOB statement, so the column is not
        /// touched.
        /// </summary>
        private byte[] ARCHIVO;
        private int SIZE_KB;
        private String USUARIO;
		
        //Builder
        public CrmContactosArchivosDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) {
        }
		
        //Methods
        public bool read() {		
            // Needs both IDCONTACTO and IDARCHIVO set beforehand, since the filter uses exactly
            // those two fields.
            string sql = "select * from CRMCONTACTOSARCHIVOS where " + getWhereCondition();

            return read(sql);
        }

        /// <summary>
        /// Only IDCONTACTO has to be set; the filter picks that contact's row of type 'Imagen'
        /// flagged PORDEFECTO = 'S'.
        /// </summary>
        public bool readImagenCrmContactoPorDefecto() {
            string sql = "select * from CRMCONTACTOSARCHIVOS where TIPO='Imagen' and PORDEFECTO='S' AND IDCONTACTO = " + NumberUtil.toString(IDCONTACTO);

            return read(sql);
        }
		
        public bool exists() {
            string sql = "select * from CRMCONTACTOSARCHIVOS where " + getWhereCondition();

            return exists(sql);
        }

        public bool existsTipoArchivo() {
            // The filter covers the whole table, not just this contact, so it answers whether any
            // file of any contact uses the current IDTIPOARCHIVO.
            string sql = "select * from CRMCONTACTOSARCHIVOS where IDTIPOARCHIVO =" + IDTIPOARCHIVO;

            return exists(sql);
        }

        /// <summary>
        /// Reads the row at the reader's current position without advancing it; the container's
        /// load calls Read before each call.
        /// </summary>
        internal override void load(NotNullDataReader reader) {
            IDCONTACTO= reader.GetInt64("IDCONTACTO");
            IDARCHIVO= reader.GetInt64("IDARCHIVO");
            TIPO= reader.GetString("TIPO");
            NOMBRE= reader.GetString("NOMBRE");
            DESCRIPCION= reader.GetString("DESCRIPCION");
            IDTIPOARCHIVO= reader.GetInt32("IDTIPOARCHIVO");
            FECHAALTA= reader.GetDateTime("FECHAALTA");
            PORDEFECTO= reader.GetString("PORDEFECTO");
            SIZE_KB= reader.GetInt32("SIZE_KB");
            USUARIO = reader.GetString("USUARIO");
            // The BLOB is read last and any exception is swallowed, so a row with no bytes, or a
            // query whose column list leaves out ARCHIVO, still loads; ARCHIVO then keeps its
            // previous value.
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
        /// Inserts the row in two steps: the insert writes every column but ARCHIVO, then a
        /// parameterised update stores the bytes. getSecuenceIdArchivo runs first so that both the
        /// insert and the update's where clause use the same new IDARCHIVO.
        /// </summary>
        public override void write() {
            getSecuenceIdArchivo();
            string sql = "insert into CRMCONTACTOSARCHIVOS(IDCONTACTO,IDARCHIVO,TIPO,NOMBRE,SIZE_KB,DESCRIPCION,USUARIO,IDTIPOARCHIVO,FECHAALTA,PORDEFECTO ) values (" +
                                                            NumberUtil.toString(IDCONTACTO) + "," +
                                                            NumberUtil.toString(IDARCHIVO) + ",'" +
                                                            Converter.fixString(TIPO) + "','" +
                                                            Converter.fixString(NOMBRE) + "','" +
                                                            NumberUtil.toString(SIZE_KB) + "','" +
                                                            Converter.fixString(DESCRIPCION) + "','" +
                                                            Converter.fixString(USUARIO) + "',";
            // For example IDTIPOARCHIVO 3 is written as 3, while 0 is written as null.
            if (IDTIPOARCHIVO == 0)
            {
                sql += "null,";
            }
            else 
            {
                sql += NumberUtil.toString(IDTIPOARCHIVO) + ",";
            }
            // FECHAALTA is always today's date at the time of the insert, not the field.
            sql +=  DateUtil.getCompleteDateRepresentation(System.DateTime.Today) + ",'" +
                                                            Converter.fixString(PORDEFECTO) + "')";
            String sqlwithBlob = "update CRMCONTACTOSARCHIVOS set ARCHIVO=:ARCHIVO where " + getWhereCondition();
            Dictionary<string, byte[]> customParams = new Dictionary<string, byte[]>();
            customParams.Add(":ARCHIVO", ARCHIVO);
            // The insert has to come before the BLOB update, which finds the row by its key and
            // would match nothing earlier.
            write(sql);
            if (ARCHIVO != null)
                update(sqlwithBlob, customParams);
        }

        /// <summary>
        /// Sets IDARCHIVO to the largest IDARCHIVO in the whole table plus one, so ids are unique
        /// across all contacts rather than counted per contact. The first query locks the row
        /// holding the current maximum with for update; on an empty table it returns no row and the
        /// result stays 1. Otherwise the maximum is read again, so a maximum of 41 gives 42.
        /// Database errors are rethrown as PersistenceException with the class name.
        /// </summary>
        private void getSecuenceIdArchivo() {
            long result = 1;
            NotNullDataReader reader = null;
            try {
                String sql;
                sql = "select idarchivo from CRMCONTACTOSARCHIVOS where IDARCHIVO = (select max(IDARCHIVO) from CRMCONTACTOSARCHIVOS) for update";
                reader = dataBaseAccess.executeQuery(sql);
                if (reader.Read())  {
                    // The first reader is closed before its variable is reused, because finally
                    // only closes the reader held at the end.
                    reader.Close();
                    sql = "select max(IDARCHIVO) as MaxCod from CRMCONTACTOSARCHIVOS";
                    reader = dataBaseAccess.executeQuery(sql);
                    if (reader.Read()) {
                        result =reader.GetInt64("MaxCod")+1;
                    }
                } 
            }
            catch (Exception e) {
                throw new PersistenceException("Error in class "+this.GetType().Name+"<getSecuenceIdArchivo> : " + e.Message, e);
            } finally  {
                if (reader!=null) {
                    reader.Close();
                }

            }
            IDARCHIVO= result;
        }
		
        /// <summary>
        /// Rewrites every column of the row matched by getWhereCondition, the two key columns
        /// included, set to the same values the where clause uses. When ARCHIVO is null the BLOB
        /// statement is skipped, so bytes already stored stay in place.
        /// </summary>
        public override void update() {
            string sql = "update CRMCONTACTOSARCHIVOS set IDCONTACTO = " + NumberUtil.toString(IDCONTACTO) + ", IDARCHIVO = "
                                    + NumberUtil.toString(IDARCHIVO) + ", TIPO = '" + Converter.fixString(TIPO) + "', NOMBRE = '"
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
            // This statement marks its parameter with ':', as write does; the dictionary key
            // matches that marker.
            string sqlwithBlob = "update CRMCONTACTOSARCHIVOS set ARCHIVO=:ARCHIVO where " + getWhereCondition();

            customParams.Add(":ARCHIVO", ARCHIVO);
            update(sql);
            if (ARCHIVO != null)
                update(sqlwithBlob, customParams);
        }
		
        public override void delete() {
            string sql = "delete from CRMCONTACTOSARCHIVOS where " + getWhereCondition();

            delete(sql);
        }
        /// <summary>
        /// Deletes every file of the contact in IDCONTACTO; IDARCHIVO is ignored here.
        /// </summary>
        public void deleteByContacto()
        {
            string sql = "delete from CRMCONTACTOSARCHIVOS where IDCONTACTO = " + NumberUtil.toString(IDCONTACTO);

            delete(sql);
        }
		
        /// <summary>
        /// With for update nowait the selected row is locked for the current transaction, and the
        /// database raises an error at once, instead of waiting, if another session already holds
        /// that lock.
        /// </summary>
        public bool Lock() {
            string sql = "select * from CRMCONTACTOSARCHIVOS where " + getWhereCondition() + " for update nowait";

            return read(sql);
        }
		
        //Utilities Methods
		
        public String getWhereCondition() {			
            // Key filter shared by read, exists, update, delete, Lock and both BLOB statements,
            // built from the two ids as rendered by NumberUtil.toString.
            string sql = "IDCONTACTO = " + NumberUtil.toString(IDCONTACTO) + 
				" and IDARCHIVO = " + NumberUtil.toString(IDARCHIVO)
				;
            return sql;
        }
		
        //Setters and Getters
		
        public void setIDCONTACTO(long IDCONTACTO) {
            this.IDCONTACTO = IDCONTACTO;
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

        public void setUSUARIO(String USUARIO)
        {
            this.USUARIO = USUARIO;
        }

        public void setFECHAALTA(DateTime FECHAALTA) {
            this.FECHAALTA = FECHAALTA;
        }

        public void setPORDEFECTO(String PORDEFECTO) {
            this.PORDEFECTO = PORDEFECTO;
        }

        /// <summary>
        /// Passing null makes write and update leave the ARCHIVO column alone.
        /// </summary>
        public void setARCHIVO(byte[] ARCHIVO) {
            this.ARCHIVO = ARCHIVO;
        }

        public void setSIZE_KB(int SIZE_KB) {
            this.SIZE_KB = SIZE_KB;
        }		

        public long getIDCONTACTO() {
            return IDCONTACTO;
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

        public String getUSUARIO() 
        {
            return USUARIO;
        }

        public DateTime getFECHAALTA() {
            return FECHAALTA;
        }

        public String getPORDEFECTO() {
            return PORDEFECTO;
        }

        public byte[] getARCHIVO() {
            return ARCHIVO;
        }

        public int getSIZE_KB() {
            return SIZE_KB;
        }
    }
}
