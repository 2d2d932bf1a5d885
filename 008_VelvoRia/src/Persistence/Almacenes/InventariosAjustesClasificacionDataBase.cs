namespace VelvoRia.Persistence.Almacenes
{
    using System;
    using System.Text;
    using Access;
    using Util;
    using NumberUtil = VelvoRia.Utils.NumberUtil;

    /// <summary>
    /// Implementa el acceso a INVENTARIOSAJUSTESCLASIFICACION
    /// </summary>
    public class InventariosAjustesClasificacionDataBase : GenericDataBaseElement
    {
        /// <summary>
        /// This value is the primary key; every read, update, delete and lock builds its WHERE
        /// clause from it.
        /// </summary>
        private long IdAjusteClase;
        private string Nombre;
        private string Activo;

        /// <summary>
        /// Constructor
        /// </summary>
        public InventariosAjustesClasificacionDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        /// <summary>
        /// Lee el elemento
        /// </summary>
        /// <returns>True si el elemento se ha leido correctamente, false C.O.C.</returns>
        public bool read()
        {
            // Read, exists and Lock all match on the current IdAjusteClase, so set it first with
            // setIdAjusteClase.
            string table = "select * from inventariosajustesclasificacion where " + getWhereCondition();
            return read(table);
        }

        /// <summary>
        /// Comprueba si existen informaciones segun el condicion previamente generado mediante getWhereCondition
        /// </summary>
        /// <returns>Cuerto si existe informaciones, false C.O.C.</returns>
        public bool exists()
        {
            string table = "select * from inventariosajustesclasificacion where " + getWhereCondition();
            return exists(table);
        }

        /// <summary>
        /// Carga el elemento
        /// </summary>
        /// <param name="reader">Reader con los datos</param>
        internal override void load(Access.NotNullDataReader reader)
        {
            // The column names must match the table exactly, because a select * result is read
            // here.
            this.IdAjusteClase = reader.GetInt64("IdAjusteClase");
            this.Nombre = reader.GetString("Nombre");
            this.Activo = reader.GetString("Activo");
        }

        /// <summary>
        /// Lee el nuevo id
        /// </summary>
        /// <returns>Nuevo id</returns>
        /// <exception cref="PersistenceException">Excepcion en la base de datos</exception>
        public long getNextId()
        {
            // Returns one more than the largest IdAjusteClase, starting at 1 when nothing is read.
            // For example, a maximum of 7 gives 8.
            NotNullDataReader reader = null;
            long nextId = 1;

            try
            {
                string sSQL = "select max(IdAjusteClase) as MaxIdAjusteClase from INVENTARIOSAJUSTESCLASIFICACION";

                reader = dataBaseAccess.executeQuery(sSQL, false);

                // On an empty table, MAX returns a single row holding null, and
                // NotNullDataReader's GetInt64 result decides the id here. Two callers running
                // this at the same time can get the same id, because nothing reserves it.
                if (reader.Read())
                {
                    nextId = (reader.GetInt64("MaxIdAjusteClase") + 1);
                }
            }
            catch (Exception ex)
            {
                // Any failure is wrapped in a PersistenceException that keeps the original
                // exception as its inner one.
                throw new PersistenceException("Error in class " + this.GetType().Name + "<getNextId> : " + ex.Message, ex);
            }
            finally
            {
                // The reader is closed on both success and failure so the connection is not left
                // with an open cursor.
                if (reader != null)
                {
                    reader.Close();
                }
            }
            return nextId;
        }

        /// <summary>
        /// Escribe el elemento
        /// </summary>
        public override void write()
        {
            // Nombre and Activo are quoted text and pass through Converter.fixString; the id is
            // written as a number.
            string sSQL = "insert into inventariosajustesclasificacion(IdAjusteClase,Nombre,Activo) values ("
                + NumberUtil.toString(IdAjusteClase) + ",'"
                + Converter.fixString(Nombre) + "','"
                + Converter.fixString(Activo) + "')";
            write(sSQL);
        }

        /// <summary>
        /// Actualiza el elemento
        /// </summary>
        public override void update()
        {
            // The WHERE clause uses the same IdAjusteClase that is being set, so this cannot
            // change the key of an existing row. Re-keying would need a delete followed by an
            // insert.
            string sSQL = "update inventariosajustesclasificacion set "
                + "IdAjusteClase = " + NumberUtil.toString(IdAjusteClase) + ", "
                + "Nombre = '" + Converter.fixString(Nombre) + "', "
                + "Activo = '" + Converter.fixString(Activo) + "' "
                + "where " + getWhereCondition();
            update(sSQL);
        }

        /// <summary>
        /// Borra el elemento
        /// </summary>
        public override void delete()
        {
            string sSQL = "delete from inventariosajustesclasificacion where " + getWhereCondition();
            delete(sSQL);
        }

        /// <summary>
        /// Bloquea el elemento actual
        /// </summary>
        /// <returns>True si el elemento se ha leido correctamente</returns>
        public bool Lock()
        {
            // FOR UPDATE NOWAIT fails at once instead of waiting when another session holds the
            // row. The lock lasts until that session's transaction ends.
            string table = "select * from inventariosajustesclasificacion where " + getWhereCondition() + " for update nowait";
            return read(table);
        }

        /// <summary>
        /// Crea una clausula where con el valor de la primary key actual
        /// </summary>
        /// <returns>Cadena con una clausula where preparada</returns>
        public string getWhereCondition()
        {
            string sql;
            sql = "IdAjusteClase = " + NumberUtil.toString(IdAjusteClase);
            return sql;
        }

        /// <summary>
        /// Modifica IdAjusteClase
        /// </summary>
        public void setIdAjusteClase(long IdAjusteClase)
        {
            this.IdAjusteClase = IdAjusteClase;
        }

        /// <summary>
        /// Modifica Nombre
        /// </summary>
        public void setNombre(string Nombre)
        {
            this.Nombre = Nombre;
        }

        /// <summary>
        /// Modifica Activo
        /// </summary>
        public void setActivo(string Activo)
        {
            this.Activo = Activo;
        }

        /// <summary>
        /// Lee IdAjusteClase
        /// </summary>
        public long getIdAjusteClase()
        {
            return IdAjusteClase;
        }

        /// <summary>
        /// Lee Nombre
        /// </summary>
        public string getNombre()
        {
            return Nombre;
        }

        /// <summary>
        /// Lee Activo
        /// </summary>
        public string getActivo()
        {
            return Activo;
        }
    }
}
