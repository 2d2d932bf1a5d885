/*
 * Maps one row of ARTICULOSARCHIVOS, a file attached to an article, keyed by IdArticulo plus
 * IdArchivo. Callers fill the fields through the setters, then call write, update or delete; all
 * three find the row through getWhereCondition. read, readPorDefecto and exists look the row up in
 * the database, and load copies a fetched row into the fields. The file bytes travel separately:
 * the insert or update leaves Archivo out, and updateBlobFields then sends it as a bound
 * parameter. So the insert in write has to run before the blob update can find the row.
 */
using VelvoRia.Config;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using System;
using System.Collections.Generic;
using System.Text;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Almacenes
{
    public class ArticulosArchivosDataBase : GenericDataBaseElement
    {
        // ---------------------------------
        // ATRIBUTOS
        // ---------------------------------
        private long IdArticulo;
        private long IdArchivo;
        private string Tipo;
        private string Nombre;
        private string Descripcion;
        private int IdTipoArchivo;
        private string PorDefecto;
        private int Size_KB;
        /// <summary>
        /// File content. When it is null, updateBlobFields leaves the stored column unchanged. load
        /// keeps its previous value when the query did not select the column.
        /// </summary>
        private byte[] Archivo;
        private string Usuario;
        private DateTime FechaAlta;

        // ---------------------------------
        // CONSTRUCTOR
        // ---------------------------------
        public ArticulosArchivosDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        // ---------------------------------
        // METODOS
        // ---------------------------------
        public bool read()
        {
            // Fills the fields from the row that matches the current composite key. The bool comes
            // from the inherited read.
            string sql = "select * from articulosarchivos where " + getWhereCondition();
            return read(sql);
        }

        /// <summary>
        /// Finds the article's default file of the given Tipo (PorDefecto = 'S') without needing
        /// IdArchivo. load then sets IdArchivo from the row it finds.
        /// </summary>
        public bool readPorDefecto()
        {
            string sql = "select * from ARTICULOSARCHIVOS where IdArticulo = " + NumberUtil.toString(IdArticulo) + " and Tipo = '" + Converter.fixString(Tipo) + "' and PorDefecto = 'S'";
            return read(sql, false);
        }

        public bool exists()
        {
            string sql = "select * from articulosarchivos where " + getWhereCondition();
            return exists(sql);
        }

        internal override void load(NotNullDataReader reader)
        {
            IdArticulo = reader.GetInt64("IdArticulo");
            IdArchivo = reader.GetInt64("IdArchivo");
            Tipo = reader.GetString("Tipo");
            Nombre = reader.GetString("Nombre");
            Descripcion = reader.GetString("Descripcion");
            IdTipoArchivo = reader.GetInt32("IdTipoArchivo");
            PorDefecto = reader.GetString("PorDefecto");
            Size_KB = reader.GetInt32("Size_KB");
            Usuario = reader.GetString("Usuario");
            FechaAlta = reader.GetDateTime("FechaAlta");
            // The blob read is wrapped so that rows from queries which do not select Archivo, such
            // as the container's readByArticuloAndTipo, still load. If the read fails, Archivo
            // keeps whatever it held before.
            try
            {
                Archivo = reader.GetBLOB("Archivo");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Numbers files per article by taking the highest IdArchivo already stored for IdArticulo
        /// and adding one; for example, files 1, 2 and 4 give 5. nextId stays 1 when the reader
        /// returns no row. Errors are rethrown as PersistenceException, and the reader is closed in
        /// every case. IdArticulo must be set first.
        /// </summary>
        public long getNextIdArchivo()
        {
            NotNullDataReader reader = null;
            long nextId = 1;
            try
            {
                string sql = "select max(IdArchivo) as MaxIdArchivo from ARTICULOSARCHIVOS where IdArticulo = " + IdArticulo;
                reader = dataBaseAccess.executeQuery(sql, false);

                if (reader.Read())
                {
                    nextId = reader.GetInt64("MaxIdArchivo") + 1;
                }
            }
            catch (Exception exception)
            {
                throw new PersistenceException("Error in class " + GetType().Name + "<getNextIdArchivo> : " + exception.Message, exception);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }

            return nextId;
        }

        public override void write()
        {
            // Holds the key and scalar columns only. The file bytes follow in updateBlobFields
            // once this row exists.
            string sql = "insert into articulosarchivos(IdArticulo,IdArchivo,Tipo,Nombre,Descripcion,IdTipoArchivo,PorDefecto,Size_KB,Usuario,FechaAlta) values (" + NumberUtil.toString(IdArticulo) + "," + NumberUtil.toString(IdArchivo) + ",'" + Converter.fixString(Tipo) + "','" + Converter.fixString(Nombre) + "','" + Converter.fixString(Descripcion) + "'," + NumberUtil.nullableToString(IdTipoArchivo) + ",'" + Converter.fixString(PorDefecto) + "'," + NumberUtil.toString(Size_KB) + ",'" + Converter.fixString(Usuario) + "'," + DateUtil.getCompleteDateRepresentation(FechaAlta) + ")";
            write(sql);
            updateBlobFields();
        }

        public override void update()
        {
            // The key columns are set to the same values the where clause matches on. This
            // rewrites the row in place and cannot move it to another key.
            string sql = "update articulosarchivos set IdArticulo = " + NumberUtil.toString(IdArticulo) + ", IdArchivo = " + NumberUtil.toString(IdArchivo) + ", Tipo = '" + Converter.fixString(Tipo) + "', Nombre = '" + Converter.fixString(Nombre) + "', Descripcion = '" + Converter.fixString(Descripcion) + "', IdTipoArchivo = " + NumberUtil.nullableToString(IdTipoArchivo) + ", PorDefecto = '" + Converter.fixString(PorDefecto) + "', Size_KB = " + NumberUtil.toString(Size_KB) + ", Usuario = '" + Converter.fixString(Usuario) + "', FechaAlta = " + DateUtil.getCompleteDateRepresentation(FechaAlta)
                        + " where " + getWhereCondition();
            update(sql);
            updateBlobFields();
        }

        private void updateBlobFields()
        {
            if (Archivo != null)
            {
                // The named-parameter prefix depends on the configured repository: '@' for MySQL
                // and ':' for any other type. The same prefixed name appears in the SQL text and
                // as the dictionary key, so the two must stay identical.
                string symbol = Configuration.SqlRepositoryType == "MySQL" ? "@" : ":";

                string sql = "update ARTICULOSARCHIVOS set Archivo=" + symbol + "Archivo where " + getWhereCondition();
                Dictionary<string, byte[]> parameters = new Dictionary<string, byte[]>();
                parameters.Add(symbol + "Archivo", Archivo);
                update(sql, parameters);
            }            
        }

        /** Delete Method.
          * Deletes current element.
        */
        public override void delete()
        {
            string sql = "delete from articulosarchivos where " + getWhereCondition();
            delete(sql);
        }

        /// <summary>
        /// Composite key used by read, exists, update, delete and the blob update. Both parts must
        /// be set before calling any of them.
        /// </summary>
        public string getWhereCondition()
        {
            string sqlWhere = "IdArticulo = " + NumberUtil.toString(IdArticulo) + " and IdArchivo = " + NumberUtil.toString(IdArchivo);
            return sqlWhere;
        }

        public void setIdArticulo(long IdArticulo)
        {
            this.IdArticulo = IdArticulo;
        }

        public void setIdArchivo(long IdArchivo)
        {
            this.IdArchivo = IdArchivo;
        }

        public void setTipo(string Tipo)
        {
            this.Tipo = Tipo;
        }

        public void setNombre(string Nombre)
        {
            this.Nombre = Nombre;
        }

        public void setDescripcion(string Descripcion)
        {
            this.Descripcion = Descripcion;
        }

        public void setIdTipoArchivo(int IdTipoArchivo)
        {
            this.IdTipoArchivo = IdTipoArchivo;
        }

        public void setPorDefecto(string PorDefecto)
        {
            this.PorDefecto = PorDefecto;
        }

        public void setSize_KB(int Size_KB)
        {
            this.Size_KB = Size_KB;
        }

        public void setArchivo(byte[] Archivo)
        {
            this.Archivo = Archivo;
        }

        public void setUsuario(string Usuario)
        {
            this.Usuario = Usuario;
        }

        public void setFechaAlta(DateTime FechaAlta)
        {
            this.FechaAlta = FechaAlta;
        }

        // ---------------------------------
        // GETTERS
        // ---------------------------------
        public long getIdArticulo()
        {
            return IdArticulo;
        }

        public long getIdArchivo()
        {
            return IdArchivo;
        }

        public string getTipo()
        {
            return Tipo;
        }

        public string getNombre()
        {
            return Nombre;
        }

        public string getDescripcion()
        {
            return Descripcion;
        }

        public int getIdTipoArchivo()
        {
            return IdTipoArchivo;
        }

        public string getPorDefecto()
        {
            return PorDefecto;
        }

        public int getSize_KB()
        {
            return Size_KB;
        }

        public byte[] getArchivo()
        {
            return Archivo;
        }

        public string getUsuario()
        {
            return Usuario;
        }

        public DateTime getFechaAlta()
        {
            return FechaAlta;
        }
    }
}
