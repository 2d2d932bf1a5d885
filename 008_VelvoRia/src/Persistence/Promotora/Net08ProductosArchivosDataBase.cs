/*
 * Stores one row of net08productosarchivos: a numeric id, product code, file type, file name,
 * description and raw bytes in FICHERO. Rows are keyed by the id, PRODCOD and TIPOFICHERO
 * together. write takes the next id from the table before inserting. The insert and the plain
 * update leave FICHERO out, and the bytes are then written by a second statement that binds them
 * to the :FICHERO parameter.
 */
using System.Data.SqlClient;
using System.Data;
using System;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
using System.Collections.Generic;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Promotora
{
    public class Net08ProductosArchivosDataBase : GenericDataBaseElement
    {
        private long PRODUCTOARCHIVOCODIGO;
        private String PRODCOD;
        private String TIPOFICHERO;
        private String NOMBREFICHERO;
        private String DESCRIPCION;
        private Byte[] FICHERO;
        public Net08ProductosArchivosDataBase(DataBaseAccess dataBaseAccess)
                : base(dataBaseAccess)
        {
        }

        public bool read()
        {
            String selectStatement = "select * from net08productosarchivos where " + getWhereCondition();
            return base.read(selectStatement);
        }

        public bool exists()
        {
            String selectStatement = "select * from net08productosarchivos where " + getWhereCondition();
            return base.exists(selectStatement);
        }

        /// <summary>
        /// Loads the one row found by product code, file type and file name instead of by id; this
        /// calls the inherited read(String), not the parameterless read above, and returns its
        /// result.
        /// </summary>
        public bool readByCotizacion(String codProducto, String tipoArchivo, String nombreArchivo)
        {
            String selectStatement = "select * from net08productosarchivos where PRODCOD = '" + Converter.fixString(codProducto) + "'" +
                                                                             " and TIPOFICHERO = '" + Converter.fixString(tipoArchivo) + "'" +
                                                                             " and NOMBREFICHERO = '" + Converter.fixString(nombreArchivo) + "'";
            return read(selectStatement);
        }


        internal override void load(NotNullDataReader reader)
        {
            PRODUCTOARCHIVOCODIGO = reader.GetInt64("PRODUCTOARCHIVOCODIGO");
            PRODCOD = reader.GetString("PRODCOD");
            TIPOFICHERO = reader.GetString("TIPOFICHERO");
            NOMBREFICHERO = reader.GetString("NOMBREFICHERO");
            DESCRIPCION = reader.GetString("DESCRIPCION");
            // Any exception from GetBLOB is swallowed, so the row still loads and FICHERO keeps
            // its previous value, null on a new instance.
            try
            {
                FICHERO = reader.GetBLOB("FICHERO");
            }
            catch { }
        }

        public override void write()
        {
            // Must run first: it sets PRODUCTOARCHIVOCODIGO, which both the insert and the where
            // clause of the later FICHERO update use.
            getSecuenceIdArchivo();
            String insertStatement = "insert into net08productosarchivos(PRODUCTOARCHIVOCODIGO,PRODCOD,TIPOFICHERO,NOMBREFICHERO,DESCRIPCION) values (" + NumberUtil.toString(PRODUCTOARCHIVOCODIGO) + ",'" + Converter.fixString(PRODCOD) + "','" + Converter.fixString(TIPOFICHERO) + "','" + Converter.fixString(NOMBREFICHERO) + "','" + Converter.fixString(DESCRIPCION) + "')";
            String updateLobFieldFicheroStatement = "update net08productosarchivos set FICHERO=:FICHERO where " + getWhereCondition();
            Dictionary<String, Byte[]> lobItemsForFichero = new Dictionary<String, Byte[]>();
            lobItemsForFichero.Add(":FICHERO", FICHERO);
            base.write(insertStatement);
            // With no bytes the row is inserted without FICHERO and no second statement runs.
            if (FICHERO != null)
            {
                base.update(updateLobFieldFicheroStatement, lobItemsForFichero);
            }
        }
       

        /// <summary>
        /// The next id is the current maximum plus one. The first query locks the row holding the
        /// maximum with "for update"; only if that row exists is the maximum read again. On an
        /// empty table the id stays 1, and with a maximum of 41 it becomes 42.
        /// </summary>
        private void getSecuenceIdArchivo()
        {
            NotNullDataReader reader = null;
            int nuNextId = 1;

            try
            {
                String selectClientId = "select PRODUCTOARCHIVOCODIGO from net08productosarchivos where PRODUCTOARCHIVOCODIGO = (select max(PRODUCTOARCHIVOCODIGO) from net08productosarchivos) for update";
                reader = dataBaseAccess.executeQuery(selectClientId);
                if (reader.Read())
                {
                    // The first reader is closed before its variable is reused, since finally only
                    // closes the last reader assigned.
                    reader.Close();
                    selectClientId = "select max(PRODUCTOARCHIVOCODIGO) as MaxCod from net08productosarchivos";
                    reader = dataBaseAccess.executeQuery(selectClientId);
                    if (reader.Read())
                    {
                        nuNextId = reader.GetInt32("MaxCod") + 1;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure from either query is rethrown as PersistenceException naming this
                // method.
                throw new PersistenceException("Error in class " + this.GetType().Name + "<getSecuenceIdArchivo> : " + ex.Message, ex);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
            PRODUCTOARCHIVOCODIGO = nuNextId;
        }


        public override void update()
        {
            // The where clause is built from the current key fields, the same values the set
            // clause writes, so changing the id, PRODCOD or TIPOFICHERO before calling update
            // points it at a different row instead of renaming this one.
            String updateStatement = "update net08productosarchivos set PRODUCTOARCHIVOCODIGO = " + NumberUtil.toString(PRODUCTOARCHIVOCODIGO) + ", PRODCOD = '" + Converter.fixString(PRODCOD) + "', TIPOFICHERO = '" + Converter.fixString(TIPOFICHERO) + "', NOMBREFICHERO = '" + Converter.fixString(NOMBREFICHERO) + "', DESCRIPCION = '" + Converter.fixString(DESCRIPCION) + "' where " + getWhereCondition();
            Dictionary<String, Byte[]> lobItemsForFichero = new Dictionary<String, Byte[]>();
            String updateLobFieldFicheroStatement = "update net08productosarchivos set FICHERO=:FICHERO where " + getWhereCondition();
            lobItemsForFichero.Add(":FICHERO", FICHERO);
            base.update(updateStatement);
            // A null FICHERO skips the byte update, so the stored bytes stay as they were.
            if (FICHERO != null)
            {
                base.update(updateLobFieldFicheroStatement, lobItemsForFichero);
            }
        }

        public override void delete()
        {
            String deleteStatement = "delete from net08productosarchivos where " + getWhereCondition();
            base.delete(deleteStatement);
        }

        public bool Lock()
        {
            String selectStatement = "select * from net08productosarchivos where " + getWhereCondition() + " for update nowait";
            return base.read(selectStatement);
        }

        public String getWhereCondition()
        {
            // Three-part key: a row matches only when id, product code and file type all agree,
            // for example "PRODUCTOARCHIVOCODIGO = 42 and PRODCOD = 'P1' and TIPOFICHERO = 'PDF'".
            String whereCondition = "PRODUCTOARCHIVOCODIGO = " + NumberUtil.toString(PRODUCTOARCHIVOCODIGO) + " and PRODCOD = '" + Converter.fixString(PRODCOD) + "' and TIPOFICHERO = '" + Converter.fixString(TIPOFICHERO) + "'";
            return whereCondition;
        }

        public void setPRODUCTOARCHIVOCODIGO(long PRODUCTOARCHIVOCODIGO)
        {
            this.PRODUCTOARCHIVOCODIGO = PRODUCTOARCHIVOCODIGO;
        }
        public void setPRODCOD(String PRODCOD)
        {
            this.PRODCOD = PRODCOD;
        }
        public void setTIPOFICHERO(String TIPOFICHERO)
        {
            this.TIPOFICHERO = TIPOFICHERO;
        }
        public void setNOMBREFICHERO(String NOMBREFICHERO)
        {
            this.NOMBREFICHERO = NOMBREFICHERO;
        }
        public void setDESCRIPCION(String DESCRIPCION)
        {
            this.DESCRIPCION = DESCRIPCION;
        }
        public void setFICHERO(byte[] FICHERO)
        {
            this.FICHERO = FICHERO;
        }
        public long getPRODUCTOARCHIVOCODIGO() {
            return PRODUCTOARCHIVOCODIGO;
        }
        public String getPRODCOD() {
            return PRODCOD;
        }
        public String getTIPOFICHERO() {
            return TIPOFICHERO;
        }
        public String getNOMBREFICHERO() {
            return NOMBREFICHERO;
        }
        public String getDESCRIPCION() {
            return DESCRIPCION;
        }
        public Byte[] getFICHERO() {
            return FICHERO;
        }
    }
} //EON
