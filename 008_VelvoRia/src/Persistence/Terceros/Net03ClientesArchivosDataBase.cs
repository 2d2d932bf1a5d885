/*
 * Maps one row of NET03CLIENTESARCHIVOS, keyed by client code CLTCOD and file id IDARCHIVO, and
 * stores the file bytes separately from the other columns. write first takes the next IDARCHIVO
 * from getSecuenceIdArchivo and inserts the row without ARCHIVO. Only when bytes are present does
 * it then write them with a second update that binds ARCHIVO as a parameter. update follows the
 * same two-step order, while updateBCtl rewrites only the plain columns. load also accepts a
 * result set without the ARCHIVO column.
 */
using System;
using System.Collections.Generic;
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using System.Data;
using NumberUtil = VelvoRia.Utils.NumberUtil;


namespace VelvoRia.Persistence.Terceros
{
    public class Net03ClientesArchivosDataBase : GenericDataBaseElement
    {
        //---------------------- atributos ------------------------
        private int CLTCOD;
        /// <summary>
        /// Together with CLTCOD this forms the filter of getWhereCondition. write overwrites it
        /// with a freshly computed id, so a value set before write is not used for the insert.
        /// </summary>
        private long IDARCHIVO;
        private String TIPO;
        private String NOMBRE;
        private String DESCRIPCION;
        /// <summary>
        /// Zero stands for no file type: write and both updates send SQL null instead of 0.
        /// </summary>
        private int IDTIPOARCHIVO;
        private DateTime FECHAVENCIMIENTO;
        /// <summary>
        /// readImagenClientePorDefecto compares this with 'S' to pick the client's default image.
        /// </summary>
        private String PORDEFECTO;
        /// <summary>
        /// Stays null unless set or loaded. A null array makes write and update skip the blob
        /// statement, so on update the stored bytes stay as they are.
        /// </summary>
        private byte[] ARCHIVO;
        private int SIZE_KB;

        public Net03ClientesArchivosDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess) { }

		//---------------------- metodos principales --------------
        /// <summary>
        /// read
        /// </summary>
        public bool read()
        {
            // Selects by the composite key, so both CLTCOD and IDARCHIVO must be set first.
            string query = "select * from NET03CLIENTESARCHIVOS where " + getWhereCondition();
            return read(query);
        }

        public bool readImagenClientePorDefecto()
        {
            // Needs only CLTCOD. It looks for that client's row with TIPO 'Imagen' and PORDEFECTO
            // 'S' and ignores IDARCHIVO.
            string query = "select * from NET03CLIENTESARCHIVOS where TIPO='Imagen' and PORDEFECTO='S' AND CLTCOD = " + NumberUtil.toString(CLTCOD);
            return read(query);
        }

        /// <summary>
        /// exists
        /// </summary>
        public bool exists()
        {
            string query = "select * from NET03CLIENTESARCHIVOS where " + getWhereCondition();
            return exists(query);
        }

        public bool existsTipoArchivo()
        {
            // Looks across all clients for any row with this file type, since CLTCOD is not in the
            // filter. Rows saved with type 0 hold null, which this equality test does not match.
            string query = "select * from NET03CLIENTESARCHIVOS where IDTIPOARCHIVO =" + IDTIPOARCHIVO;
            return exists(query);
        }



        /// <summary>
        /// load
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            // The plain columns are read before the blob, so they are set even when the blob read
            // below throws.
            CLTCOD = reader.GetInt32("CLTCOD");
            IDARCHIVO = reader.GetInt64("IDARCHIVO");
            TIPO = reader.GetString("TIPO");
            NOMBRE = reader.GetString("NOMBRE");
            DESCRIPCION = reader.GetString("DESCRIPCION");
            IDTIPOARCHIVO = reader.GetInt32("IDTIPOARCHIVO");
            FECHAVENCIMIENTO = reader.GetDateTime("FECHAVENCIMIENTO");
            PORDEFECTO = reader.GetString("PORDEFECTO");
            SIZE_KB = reader.GetInt32("SIZE_KB");

            try
            {
                // When the query left out ARCHIVO, as readByCodClienteAndTipo in the container
                // does, any exception from GetBLOB is dropped. ARCHIVO then keeps its previous
                // value, which is null on a new instance.
                ARCHIVO = (byte[])reader.GetBLOB("ARCHIVO");
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// write
        /// </summary>
        public override void write()
        {
            // Must run before the statements below are built, because both the insert values and
            // the where clause of the blob update use the new IDARCHIVO.
            getSecuenceIdArchivo();
            string query = "insert into NET03CLIENTESARCHIVOS(CLTCOD,IDARCHIVO,TIPO,NOMBRE,SIZE_KB,DESCRIPCION,IDTIPOARCHIVO,FECHAVENCIMIENTO,PORDEFECTO ) values ("
                 + NumberUtil.toString(CLTCOD)
                 + "," + NumberUtil.toString(IDARCHIVO)
                 + ",'" + Converter.fixString(TIPO) + "'"
                 + ",'" + Converter.fixString(NOMBRE) + "'"
                 + ",'" + NumberUtil.toString(SIZE_KB) + "'"
                 + ",'" + Converter.fixString(DESCRIPCION) + "'"
                 + ",";
                 // The chain above ends with a comma, so each branch supplies the type value plus
                 // the comma that comes before the date.
                 if (IDTIPOARCHIVO == 0) query += "null,";
                 else query = query + NumberUtil.toString(IDTIPOARCHIVO) + ",";

            query = query
                 + DateUtil.getCompleteDateRepresentation(FECHAVENCIMIENTO)
                 + ",'" + Converter.fixString(PORDEFECTO) + "'"
                 + ")";
            // The bytes go through the dictionary as a bound parameter instead of being joined
            // into the SQL text.
            string queryArchivo = "update NET03CLIENTESARCHIVOS set ARCHIVO=:ARCHIVO where " + getWhereCondition();
            Dictionary<string, byte[]> blobs = new Dictionary<string, byte[]>();
            blobs.Add(":ARCHIVO", ARCHIVO);

            // The insert has to succeed first, since the blob update finds the new row by its key.
            // With a null ARCHIVO, nothing is written to that column.
            write(query);
            if (ARCHIVO != null)
            {
                update(queryArchivo, blobs);
            }
        }


        /// <summary>
        /// write
        /// </summary>
        public void writeBCtl()
        {
            // Same as write, with the blob parameter named with ":" as there. The name must match
            // the placeholder the database access layer expects for that connection.
            getSecuenceIdArchivo();
            string query = "insert into NET03CLIENTESARCHIVOS(CLTCOD,IDARCHIVO,TIPO,NOMBRE,SIZE_KB,DESCRIPCION,IDTIPOARCHIVO,FECHAVENCIMIENTO,PORDEFECTO ) values ("
                 + NumberUtil.toString(CLTCOD)
                 + "," + NumberUtil.toString(IDARCHIVO)
                 + ",'" + Converter.fixString(TIPO) + "'"
                 + ",'" + Converter.fixString(NOMBRE) + "'"
                 + ",'" + NumberUtil.toString(SIZE_KB) + "'"
                 + ",'" + Converter.fixString(DESCRIPCION) + "'"
                 + ",";
                 if (IDTIPOARCHIVO == 0) query += "null,";
                 else query = query + NumberUtil.toString(IDTIPOARCHIVO) + ",";

            query = query
                 + DateUtil.getCompleteDateRepresentation(FECHAVENCIMIENTO)
                 + ",'" + Converter.fixString(PORDEFECTO) + "'"
                 + ")";

            string queryArchivo = "update NET03CLIENTESARCHIVOS set ARCHIVO=:ARCHIVO where " + getWhereCondition();
            Dictionary<string, byte[]> blobs = new Dictionary<string, byte[]>();
            blobs.Add(":ARCHIVO", ARCHIVO);

            write(query);
            if (ARCHIVO != null)
            {
                update(queryArchivo, blobs);
            }
        }

        private void getSecuenceIdArchivo()
        {
            NotNullDataReader reader = null;
            // Starts at 1, so an empty table gives the first id 1.
            int iCod = 1;
            try
            {
                // FOR UPDATE locks the row holding the current maximum, so another writer running
                // the same select waits for this transaction to end instead of reading the same
                // maximum. When the table is empty no row comes back and iCod stays 1.
                string select = "select idarchivo from NET03CLIENTESARCHIVOS where idarchivo = (select max(idarchivo) from NET03CLIENTESARCHIVOS) for update";
                reader = dataBaseAccess.executeQuery(select);
                if (reader.Read())
                {
                    // The first reader is closed before the variable is reused, because the
                    // finally block only closes the last one.
                    reader.Close();
                    select = "select max(idarchivo) as MaxCod from NET03CLIENTESARCHIVOS";
                    reader = dataBaseAccess.executeQuery(select);
                    // The next id is the maximum plus one: with ids 1 to 41 stored, the new id is
                    // 42.
                    if (reader.Read()) iCod = reader.GetInt32("MaxCod") + 1;
                }
            }
            catch (Exception e)
            {
                // On any failure the assignment below is skipped, so IDARCHIVO keeps its previous
                // value.
                throw new PersistenceException("Error in class " + GetType().Name + "<getSecuenceIdArchivo> : " + e.Message, e);
            }
            finally
            {
                if (reader != null) reader.Close();
            }
            IDARCHIVO = iCod;
        }



        /// <summary>
        /// update
        /// </summary>
        public override void update()
        {
            // CLTCOD and IDARCHIVO are set to their own current values because the where clause
            // uses the same fields, so update cannot change an existing row's key.
            string query = "update NET03CLIENTESARCHIVOS set CLTCOD = " + NumberUtil.toString(CLTCOD)
                 + ", IDARCHIVO = " + NumberUtil.toString(IDARCHIVO)
                 + ", TIPO = '" + Converter.fixString(TIPO) + "'"
                 + ", NOMBRE = '" + Converter.fixString(NOMBRE) + "'"
                 + ", SIZE_KB = " + NumberUtil.toString(SIZE_KB) + ""
                 + ", DESCRIPCION = '" + Converter.fixString(DESCRIPCION) + "'"
                 + ", ";
                 if(IDTIPOARCHIVO==0) query += "IDTIPOARCHIVO = null,";
                 else query = query + "IDTIPOARCHIVO = " + NumberUtil.toString(IDTIPOARCHIVO) + ", ";
                
            query = query
                 + "FECHAVENCIMIENTO = " + DateUtil.getCompleteDateRepresentation(FECHAVENCIMIENTO)
                 + ", PORDEFECTO = '" + Converter.fixString(PORDEFECTO) + "'"
                 + " where " + getWhereCondition();

            string queryImagen = "update NET03CLIENTESARCHIVOS set ARCHIVO=:ARCHIVO where " + getWhereCondition();
            Dictionary<string, byte[]> blobs = new Dictionary<string, byte[]>();
            blobs.Add(":ARCHIVO", ARCHIVO);

            update(query);
            // A null ARCHIVO leaves the stored bytes as they were, so update can change the
            // details without resending the file.
            if (ARCHIVO != null)
            {
                update(queryImagen, blobs);
            }
        }

        /// <summary>
        /// update BCtl
        /// </summary>
        public void updateBCtl()
        {
            // Builds the same statement as update, but ARCHIVO is never written, whatever the
            // field holds.
            string query = "update NET03CLIENTESARCHIVOS set CLTCOD = " + NumberUtil.toString(CLTCOD)
                 + ", IDARCHIVO = " + NumberUtil.toString(IDARCHIVO)
                 + ", TIPO = '" + Converter.fixString(TIPO) + "'"
                 + ", NOMBRE = '" + Converter.fixString(NOMBRE) + "'"
                 + ", SIZE_KB = " + NumberUtil.toString(SIZE_KB) + ""
                 + ", DESCRIPCION = '" + Converter.fixString(DESCRIPCION) + "'"
                 + ", ";
                 if(IDTIPOARCHIVO==0) query += "IDTIPOARCHIVO = null,";
                 else query = query + "IDTIPOARCHIVO = " + NumberUtil.toString(IDTIPOARCHIVO) + ", ";
                
            query = query
                 + "FECHAVENCIMIENTO = " + DateUtil.getCompleteDateRepresentation(FECHAVENCIMIENTO)
                 + ", PORDEFECTO = '" + Converter.fixString(PORDEFECTO) + "'"
                 + " where " + getWhereCondition();

            
            update(query);
        }
        /// <summary>
        /// delete
        /// </summary>
        public override void delete()
        {
            // Deletes only the one row that matches both key fields.
            string query = "delete from NET03CLIENTESARCHIVOS where " + getWhereCondition();
            delete(query);
        }

        /// <summary>
        /// Lock
        /// </summary>
        public bool Lock()
        {
            // NOWAIT makes the lock attempt fail at once if another transaction already holds the
            // row, instead of waiting.
            string query = "select * from NET03CLIENTESARCHIVOS where " + getWhereCondition() + " for update nowait";
            return read(query);
        }

        /// <summary>
        /// getWhereCondition
        /// </summary>
        public String getWhereCondition()
        {
            // For client 5 and file 42 the filter reads CLTCOD = 5 and IDARCHIVO = 42, each number
            // formatted by NumberUtil.toString.
            String condition = "CLTCOD = " + NumberUtil.toString(CLTCOD)
                 + " and IDARCHIVO = " + NumberUtil.toString(IDARCHIVO);
            return condition;
        }


        //-------------------------SETTERS-----------------------------
        /// <summary>
        /// setCLTCOD
        /// </summary>
        public void setCLTCOD(int CLTCOD)
        {
            this.CLTCOD = CLTCOD;
        }
        /// <summary>
        /// setIDARCHIVO
        /// </summary>
        public void setIDARCHIVO(long IDARCHIVO)
        {
            this.IDARCHIVO = IDARCHIVO;
        }
        /// <summary>
        /// setTIPO
        /// </summary>
        public void setTIPO(String TIPO)
        {
            this.TIPO = TIPO;
        }
        /// <summary>
        /// setNOMBRE
        /// </summary>
        public void setNOMBRE(String NOMBRE)
        {
            this.NOMBRE = NOMBRE;
        }
        /// <summary>
        /// setDESCRIPCION
        /// </summary>
        public void setDESCRIPCION(String DESCRIPCION)
        {
            this.DESCRIPCION = DESCRIPCION;
        }
        /// <summary>
        /// setIDTIPOARCHIVO
        /// </summary>
        public void setIDTIPOARCHIVO(int IDTIPOARCHIVO)
        {
            this.IDTIPOARCHIVO = IDTIPOARCHIVO;
        }
        /// <summary>
        /// setFECHAVENCIMIENTO
        /// </summary>
        public void setFECHAVENCIMIENTO(DateTime FECHAVENCIMIENTO)
        {
            this.FECHAVENCIMIENTO = FECHAVENCIMIENTO;
        }
        /// <summary>
        /// setPORDEFECTO
        /// </summary>
        public void setPORDEFECTO(String PORDEFECTO)
        {
            this.PORDEFECTO = PORDEFECTO;
        }
        /// <summary>
        /// setARCHIVO
        /// </summary>
        public void setARCHIVO(byte[] ARCHIVO)
        {
            // Storing null here means the next update keeps the bytes already in the database.
            this.ARCHIVO = ARCHIVO;
        }
        /// <summary>
        /// setSIZE_KB
        /// </summary>
        public void setSIZE_KB(int SIZE_KB)
        {
            // SIZE_KB is stored as given; nothing here derives it from the length of ARCHIVO.
            this.SIZE_KB = SIZE_KB;
        }

        //-------------------------GETTERS-----------------------------
        /// <summary>
        /// getCLTCOD
        /// </summary>
        public int getCLTCOD()
        {
            return CLTCOD;
        }
        /// <summary>
        /// getIDARCHIVO
        /// </summary>
        public long getIDARCHIVO()
        {
            return IDARCHIVO;
        }
        /// <summary>
        /// getTIPO
        /// </summary>
        public string getTIPO()
        {
            return TIPO;
        }
        /// <summary>
        /// getNOMBRE
        /// </summary>
        public string getNOMBRE()
        {
            return NOMBRE;
        }
        /// <summary>
        /// getDESCRIPCION
        /// </summary>
        public String getDESCRIPCION()
        {
            return DESCRIPCION;
        }
        /// <summary>
        /// getIDTIPOARCHIVO
        /// </summary>
        public int getIDTIPOARCHIVO()
        {
            return IDTIPOARCHIVO;
        }
        /// <summary>
        /// getFECHAVENCIMIENTO
        /// </summary>
        public DateTime getFECHAVENCIMIENTO()
        {
            return FECHAVENCIMIENTO;
        }
        /// <summary>
        /// getPORDEFECTO
        /// </summary>
        public string getPORDEFECTO()
        {
            return PORDEFECTO;
        }
        /// <summary>
        /// getARCHIVO
        /// </summary>
        public byte[] getARCHIVO()
        {
            // Returns the array itself, so changes the caller makes to its elements are seen by a
            // later write or update.
            return ARCHIVO;
        }
        /// <summary>
        /// getSIZE_KB
        /// </summary>
        public int getSIZE_KB()
        {
            return SIZE_KB;
        }
    }
}
