/*
 * Loads lists of ArticulosArchivosDataBase rows: every row, the rows of one article, or the rows
 * of one article and type. It also deletes all files of an article in one call. Each read method
 * builds its SQL and passes it to the inherited read, which hands the reader to load. load creates
 * one element per row, and every element shares this container's database access.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Almacenes
{
    public class ArticulosArchivosDataBaseContainer : GenericDataBaseContainer
    {
        // ---------------------------------
        // CONSTRUCTOR
        // ---------------------------------
        public ArticulosArchivosDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        // ---------------------------------
        // METODOS
        // ---------------------------------
        public override void read()
        {
            string sql = "select * from articulosarchivos";
            read(sql);
        }

        public void readByArticulo(long idArticulo)
        {
            string sql = "select * from articulosarchivos where IdArticulo = " + NumberUtil.toString(idArticulo);
            read(sql);
        }

        public void readByArticuloAndTipo(long idArticulo, string tipo)
        {
            // Names the columns explicitly and leaves out ARCHIVO, so these elements carry
            // metadata only. The element's load tolerates the missing blob column.
            string sql = "select IDARTICULO, IDARCHIVO, TIPO, NOMBRE, DESCRIPCION, IDTIPOARCHIVO, FECHAALTA, PORDEFECTO, SIZE_KB, USUARIO from ARTICULOSARCHIVOS where IDARTICULO = " + NumberUtil.toString(idArticulo) + " and TIPO ='" + Converter.fixString(tipo) + "'";
            read(sql);
        }

        internal override void load(NotNullDataReader reader)
        {
            // Each row becomes a new element that copies its columns from the current reader
            // position.
            while (reader.Read())
            {
                ArticulosArchivosDataBase element = new ArticulosArchivosDataBase(dataBaseAccess);
                element.load(reader);
                Add(element);
            }
        }

        public override void truncate()
        {
            string sql = "truncate table articulosarchivos";
            truncate(sql);
        }

        public void deleteByArticulo(long idArticulo)
        {
            // Removes every file of the article in one statement, whatever its IdArchivo or Tipo.
            string sql = "delete from ARTICULOSARCHIVOS where IdArticulo = " + NumberUtil.toString(idArticulo);
            delete(sql, false);
        }
    }
}
