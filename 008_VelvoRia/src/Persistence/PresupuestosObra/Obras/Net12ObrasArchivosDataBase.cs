/*
 * Maps rows of the net12obrasarchivos table, which holds files attached to a work and is keyed by
 * OBRCOD and IDARCHIVO, onto private fields. It builds the SQL strings that the inherited read,
 * exists, write, update and delete helpers run. Callers first set the fields through the setters.
 * They then call read, exists or Lock, which match on getWhereCondition, or write and writeBCtl,
 * which assign a fresh IDARCHIVO before inserting. File bytes travel apart from the other columns:
 * inserts and scalar updates leave out ARCHIVO, and a second parameterised update stores it when
 * it is non-null. Bulk helpers list, prune or delete all rows of one work by external id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra.Obras
{
    public class Net12ObrasArchivosDataBase: GenericDataBaseElement
    {
        private string OBRCOD;
        private long IDARCHIVO;
        private string TIPO;
        private string NOMBRE;
        private string DESCRIPCION;
        /// <summary>
        /// Raw file contents. They reach the database only through the separate :ARCHIVO bound
        /// update, and write, writeBCtl and update leave the stored value alone whenever this is
        /// null.
        /// </summary>
        private byte[] ARCHIVO;
        /// <summary>
        /// Zero means no type. All four write and update methods store it as SQL null instead of 0.
        /// </summary>
        private int IDTIPOARCHIVO;
        private DateTime FECHAVENCIMIENTO;
        private string PORDEFECTO;
        private int SIZE_KB;
        private string IDEXTERNO;
        /// <summary>
        /// Not part of any insert or update here. Only loadExternal fills it, from a reader that
        /// has a TIPODOCUMENTO column.
        /// </summary>
        private string TIPODOCUMENTO;

        public Net12ObrasArchivosDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }


        /// <summary>
        /// Matches the current OBRCOD and IDARCHIVO, so both must be set before the call.
        /// </summary>
        public bool read()
        {
            string sql = "select * from net12obrasarchivos where " + getWhereCondition();

            return read(sql);
        }


        public bool exists()
        {
            string sql = "select * from net12obrasarchivos where " + getWhereCondition();

            return exists(sql);

        }

        /// <summary>
        /// Looks up the work's default image, the row with TIPO 'Imagen' and PORDEFECTO 'S'. Only
        /// OBRCOD needs to be set beforehand.
        /// </summary>
        internal bool readImagenObraPorDefecto()
        {
            string sql = "select * from net12obrasarchivos where TIPO='Imagen' and PORDEFECTO='S' AND OBRCOD = '" + Converter.fixString(OBRCOD) + "'";
            
            return read(sql);
        }

        /// <summary>
        /// Copies one result row into the fields. TIPODOCUMENTO is not read here; loadExternal
        /// handles it.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            OBRCOD = reader.GetString("OBRCOD");
            IDARCHIVO = reader.GetInt64("IDARCHIVO");
            TIPO = reader.GetString("TIPO");
            NOMBRE = reader.GetString("NOMBRE");
            DESCRIPCION = reader.GetString("DESCRIPCION");
            IDTIPOARCHIVO = reader.GetInt32("IDTIPOARCHIVO");
            FECHAVENCIMIENTO = reader.GetDateTime("FECHAVENCIMIENTO");
            PORDEFECTO = reader.GetString("PORDEFECTO");
            SIZE_KB = reader.GetInt32("SIZE_KB");
            IDEXTERNO = reader.GetString("IDEXTERNO");

            // The blob read is guarded on its own so that a failure there does not stop the scalar
            // fields from loading. If it fails, ARCHIVO keeps the value it had before.
            try
            {
                ARCHIVO = reader.GetBLOB("ARCHIVO");
            }
            catch (Exception e)
            {
               // No carga el blob
            }  
        }

        internal void loadExternal(NotNullDataReader reader)
        {
            TIPODOCUMENTO = reader.GetString("TIPODOCUMENTO");
        }

        /// <summary>
        /// Inserts a new row under the next id within this work, then stores the bytes if there are
        /// any.
        /// </summary>
        public override void write()
        {
            // Must run before the SQL below is built. getWhereCondition reads IDARCHIVO, so the
            // blob update built afterwards points at the row about to be inserted.
            getSecuenceIdArchivo();
            
            string sqlInsert="insert into net12obrasarchivos(OBRCOD,IDARCHIVO,TIPO,NOMBRE,SIZE_KB,DESCRIPCION,IDTIPOARCHIVO,FECHAVENCIMIENTO,PORDEFECTO,IDEXTERNO) values ('" +
                Converter.fixString(OBRCOD)+"',"+
                NumberUtil.toString(IDARCHIVO)+",'"+
                Converter.fixString(TIPO)+"','"+
                Converter.fixString(NOMBRE)+"','" +
                NumberUtil.toString(SIZE_KB) + "','" +
                Converter.fixString(DESCRIPCION)+"',";
                // Example: IDTIPOARCHIVO 0 appends "null,", while 7 appends the
                // NumberUtil.toString text of 7 followed by a comma.
                if (IDTIPOARCHIVO == 0)
                {
                    sqlInsert += "null,";
                }
                else
                {
                    sqlInsert += NumberUtil.toString(IDTIPOARCHIVO) + ",";
                }

            sqlInsert+= DateUtil.getCompleteDateRepresentation(FECHAVENCIMIENTO) + ",'" +
                Converter.fixString(PORDEFECTO)+ "', '"+
                Converter.fixString(IDEXTERNO) + "')";

            // The bytes go in as a bind parameter named :ARCHIVO rather than as text in the
            // statement. The dictionary key must match that placeholder.
            string sqlUpdate = "update net12obrasarchivos set ARCHIVO=:ARCHIVO where " + getWhereCondition();
            Dictionary<string, byte[]> dictionary = new Dictionary<string, byte[]>();
            dictionary.Add(":ARCHIVO", ARCHIVO);

            // The insert has to run first, because the blob update finds the row only by its key
            // once the row exists.
            write(sqlInsert);      

            // ARCHIVO is absent from the insert's column list. With a null ARCHIVO the column
            // therefore holds whatever the table gives it by default.
            if (ARCHIVO != null)
            {
                update(sqlUpdate, dictionary);
            }  
        }


        /// <summary>
        /// Same insert-then-blob sequence as write, with the id taken from
        /// getSecuenceIdArchivoBCtl.
        /// </summary>
        public void writeBCtl()
        {
            getSecuenceIdArchivoBCtl();

            string sqlInsert = "insert into NET12OBRASARCHIVOS(OBRCOD,IDARCHIVO,TIPO,NOMBRE,SIZE_KB,DESCRIPCION,IDTIPOARCHIVO,FECHAVENCIMIENTO,PORDEFECTO,IDEXTERNO) values ('" +
                Converter.fixString(OBRCOD) + "'," +
                NumberUtil.toString(IDARCHIVO) + ",'" +
                Converter.fixString(TIPO) + "','" +
                Converter.fixString(NOMBRE) + "','" +
                NumberUtil.toString(SIZE_KB) + "','" +
                Converter.fixString(DESCRIPCION) + "',";
            if (IDTIPOARCHIVO == 0)
            {
                sqlInsert += "null,";
            }
            else
            {
                sqlInsert += NumberUtil.toString(IDTIPOARCHIVO) + ",";
            }
            sqlInsert += DateUtil.getCompleteDateRepresentation(FECHAVENCIMIENTO) + ",'" +
                Converter.fixString(PORDEFECTO) + "', '" +
                Converter.fixString(IDEXTERNO) + "') ";

            // This variant numbers ids across the whole table instead of per work. Otherwise it
            // matches write().
            string sqlUpdate = "update NET12OBRASARCHIVOS set ARCHIVO=:ARCHIVO where " + getWhereCondition();
            Dictionary<string, byte[]> dictionary = new Dictionary<string, byte[]>();
            dictionary.Add(":ARCHIVO", ARCHIVO);

            write(sqlInsert);

            if (ARCHIVO != null)
            {
                update(sqlUpdate, dictionary);
            }
        }

        /// <summary>
        /// Sets IDARCHIVO to one more than the maximum across the whole table, or to 1 when the
        /// table has no rows.
        /// </summary>
        private void getSecuenceIdArchivoBCtl()
        {
            NotNullDataReader reader = null;
            int idTipoArchivo = 1;

            try
            {
                // The for update clause locks the row holding the current maximum. Another session
                // running this same query then waits until this transaction ends before it can
                // read the maximum.
                string sql = "select idarchivo from NET12OBRASARCHIVOS where idarchivo = (select max(idarchivo) from NET12OBRASARCHIVOS) for update";

                reader = dataBaseAccess.executeQuery(sql);

                // No row means the table is empty, and the id stays at 1. Otherwise the maximum is
                // read again as MaxCod; for example, 41 yields 42.
                if (reader.Read())
                {
                    reader.Close();

                    sql = "select max(idarchivo) as MaxCod from NET12OBRASARCHIVOS";

                    reader = dataBaseAccess.executeQuery(sql);

                    if (reader.Read())
                    {
                        idTipoArchivo = reader.GetInt32("MaxCod") + 1;
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, including a lock or read error, is rethrown as PersistenceException
                // naming this method and keeping the original exception.
                throw new PersistenceException("Error in class " + GetType().Name + "<getSecuenceIdArchivoBCtl> : " + e.Message, e);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }

            IDARCHIVO = idTipoArchivo;
        }

        
        /// <summary>
        /// Numbers ids per work. Example: a work whose files have ids 1, 2 and 5 gets 6. A work
        /// with no files makes max null, and decode returns 1.
        /// </summary>
        private void getSecuenceIdArchivo()
        {
            NotNullDataReader reader = null;
            string sql = "select decode(max(idarchivo), null, 1, (max(idarchivo) + 1)) as ID from net12obrasarchivos where OBRCOD = '" + Converter.fixString(OBRCOD) + "'";

            reader = dataBaseAccess.executeQuery(sql);

            if (reader.Read())
            {
                IDARCHIVO = reader.GetInt64("ID");
            } 
            reader.Close();
        }


        /// <summary>
        /// Rewrites every scalar column of the row found by the current key. The key columns are
        /// set to the same values the where clause matches.
        /// </summary>
        public override void update()
        {
            string sqlUpdate = "update net12obrasarchivos set OBRCOD = '"+Converter.fixString(OBRCOD) +
                                                           "', IDARCHIVO = " + NumberUtil.toString(IDARCHIVO) +
                                                           ", TIPO = '" + Converter.fixString(TIPO) +
                                                           "', NOMBRE = '" + Converter.fixString(NOMBRE) +
                                                           "', SIZE_KB = " + NumberUtil.toString(SIZE_KB) +
                                                           ", DESCRIPCION = '" + Converter.fixString(DESCRIPCION) + "', ";
         
            if (IDTIPOARCHIVO == 0) {
                sqlUpdate += "IDTIPOARCHIVO = null,";
            } else {
                sqlUpdate += "IDTIPOARCHIVO = " + NumberUtil.toString(IDTIPOARCHIVO) + ", ";
            }

            sqlUpdate += "FECHAVENCIMIENTO = " + DateUtil.getCompleteDateRepresentation(FECHAVENCIMIENTO) +
                            ", PORDEFECTO = '" + Converter.fixString(PORDEFECTO) +
                            "', IDEXTERNO = '" + Converter.fixString(IDEXTERNO) +    
                            "' where " + getWhereCondition();


            string sqlUpdateBlob = "update net12obrasarchivos set ARCHIVO=:ARCHIVO where " + getWhereCondition();
            Dictionary<string, byte[]> dictionary = new Dictionary<string, byte[]>();
            dictionary.Add(":ARCHIVO", ARCHIVO);


            update(sqlUpdate);

            // A null ARCHIVO leaves the stored file as it is rather than clearing it.
            if (ARCHIVO != null)
            {
                update(sqlUpdateBlob, dictionary);
            }   
        }


        /// <summary>
        /// Same scalar update as update(), but it never touches the ARCHIVO column, whatever
        /// ARCHIVO holds.
        /// </summary>
        public void updateBCtl()
        {
            string sqlUpdate = "update NET12OBRASARCHIVOS set OBRCOD = '" + Converter.fixString(OBRCOD) +
                                                           "', IDARCHIVO = " + NumberUtil.toString(IDARCHIVO) +
                                                           ", TIPO = '" + Converter.fixString(TIPO) +
                                                           "', NOMBRE = '" + Converter.fixString(NOMBRE) +
                                                           "', SIZE_KB = " + NumberUtil.toString(SIZE_KB) +
                                                           ", DESCRIPCION = '" + Converter.fixString(DESCRIPCION) + "', ";
            if (IDTIPOARCHIVO == 0)
            {
                sqlUpdate += "IDTIPOARCHIVO = null,";
            }
            else
            {
                sqlUpdate += "IDTIPOARCHIVO = " + NumberUtil.toString(IDTIPOARCHIVO) + ", ";
            }

            sqlUpdate += "FECHAVENCIMIENTO = " + DateUtil.getCompleteDateRepresentation(FECHAVENCIMIENTO) +
                            ", PORDEFECTO = '" + Converter.fixString(PORDEFECTO) +
                            "', IDEXTERNO = '" + Converter.fixString(IDEXTERNO) +
                            "' where " + getWhereCondition();

            update(sqlUpdate);
        }


        /// <summary>
        /// Removes only the row matching the current OBRCOD and IDARCHIVO.
        /// </summary>
        public override void delete()
        {
            string sql = "delete from NET12OBRASARCHIVOS where " + getWhereCondition();
            delete(sql);
        }

        /// <summary>
        /// Keeps only the work's rows whose IDEXTERNO appears in matches and deletes the rest.
        /// Example: matches "a" and "b" produce not in ( 'a', 'b' ), so rows with any other
        /// IDEXTERNO are removed.
        /// </summary>
        public void deleteImagenes(string codigo, List<string> matches)
        {
            try
            {
                int size = matches.Count;
                string sql = string.Empty;

                sql = "delete from NET12OBRASARCHIVOS where OBRCOD = '" + Converter.fixString(codigo) + "' and IDEXTERNO not in ( ";
                for (int i = 0; i < matches.Count; ++i)
                {
                    sql += " '" + Converter.fixString((string)matches[i]) + "'";
                    if (i < size - 1)
                    {
                        sql += ", ";
                    }
                }
                sql += " )"; 

                // An empty list would leave nothing between the parentheses. Deleting every row of
                // the work through deleteByObra gives the same "keep none" result.
                if (size == 0)
                {
                    deleteByObra(codigo);
                    return;
                }

                delete(sql);
            }
            catch (Exception e)
            {
                // Any failure, including a null matches list, comes out as PersistenceException
                // with this method's name.
                throw new PersistenceException("Error in class " + GetType().Name + "<deleteImagenes> : " + e.Message, e);
            }
        }

        /// <summary>
        /// Returns the IDEXTERNO of each row of the given work, in no specified order, or an empty
        /// list when the work has none.
        /// </summary>
        public List<string> getImagenes(string codigo)
        {
            NotNullDataReader reader = null;
            List<string> imagenes = new List<string>();

            try
            {
                string sql = "select IDEXTERNO from NET12OBRASARCHIVOS where OBRCOD = '" + Converter.fixString(codigo) + "'";

                reader = dataBaseAccess.executeQuery(sql);

                while (reader.Read())
                {
                    imagenes.Add(reader.GetString("IDEXTERNO"));
                }

                if (reader != null) { reader.Close(); }

                return imagenes;
            }
            catch (Exception e)
            {
                throw new PersistenceException("Error in class " + GetType().Name + "<getImagenes> : " + e.Message, e);
            }
        }

        /// <summary>
        /// nowait makes the database raise an error at once, instead of waiting, when another
        /// session holds the row lock. On success the row stays locked until the transaction ends.
        /// </summary>
        public bool Lock()
        {
            string sql = "select * from NET12OBRASARCHIVOS where " + getWhereCondition() + " for update nowait";

            return read(sql);
        }


        /// <summary>
        /// Shared key clause, built from the field values at the moment of the call. Example:
        /// OBRCOD A1 and IDARCHIVO 3 give OBRCOD = 'A1' and IDARCHIVO = 3, after each value passes
        /// through its converter.
        /// </summary>
        public string getWhereCondition()
        {
            string sql = "OBRCOD = '"+Converter.fixString(OBRCOD) +
                        "' and IDARCHIVO = "+NumberUtil.toString(IDARCHIVO);
            
            return sql;
        }

        /// <summary>
        /// These accessors only change fields. Nothing reaches the database until write, update or
        /// their BCtl variants run.
        /// </summary>
        public void setOBRCOD(string OBRCOD) { this.OBRCOD = OBRCOD; }
        public void setIDARCHIVO(long IDARCHIVO) { this.IDARCHIVO = IDARCHIVO; }
        public void setTIPO(string TIPO) { this.TIPO = TIPO; }
        public void setNOMBRE(string NOMBRE) { this.NOMBRE = NOMBRE; }
        public void setDESCRIPCION(string DESCRIPCION) { this.DESCRIPCION = DESCRIPCION; }
        public void setARCHIVO(byte[] ARCHIVO) { this.ARCHIVO = ARCHIVO; }
        public void setIDTIPOARCHIVO(int IDTIPOARCHIVO) { this.IDTIPOARCHIVO = IDTIPOARCHIVO; }
        public void setIDEXTERNO(string IDEXTERNO) { this.IDEXTERNO = IDEXTERNO; }
        public void setFECHAVENCIMIENTO(DateTime FECHAVENCIMIENTO) { this.FECHAVENCIMIENTO = FECHAVENCIMIENTO; }
        public void setPORDEFECTO(string PORDEFECTO) { this.PORDEFECTO = PORDEFECTO; }
        public void setTIPODOCUMENTO(string TIPODOCUMENTO) { this.TIPODOCUMENTO = TIPODOCUMENTO; }
        public void setSIZE_KB(int SIZE_KB) { this.SIZE_KB = SIZE_KB; }

        public string getOBRCOD() { return this.OBRCOD; }
        public long getIDARCHIVO() { return this.IDARCHIVO; }
        public string getTIPO() { return this.TIPO; }
        public string getNOMBRE() { return this.NOMBRE; }
        public string getDESCRIPCION() { return this.DESCRIPCION; }
        public byte[] getARCHIVO() { return this.ARCHIVO; }
        public int getIDTIPOARCHIVO() { return this.IDTIPOARCHIVO; }
        public DateTime getFECHAVENCIMIENTO() { return this.FECHAVENCIMIENTO; }
        public string getPORDEFECTO() { return this.PORDEFECTO; }
        public string getTIPODOCUMENTO() { return this.TIPODOCUMENTO; }
        public int getSIZE_KB() { return this.SIZE_KB; }
        public string getIDEXTERNO() { return this.IDEXTERNO; }


        /// <summary>
        /// Deletes every file row of the given work regardless of IDEXTERNO. deleteImagenes falls
        /// back to this for an empty list.
        /// </summary>
        internal void deleteByObra(string obrcod)
        {
            string sql = "delete from NET12OBRASARCHIVOS where ObrCod = '" + Converter.fixString(obrcod) + "'";
            delete(sql);
        }
    }
}
