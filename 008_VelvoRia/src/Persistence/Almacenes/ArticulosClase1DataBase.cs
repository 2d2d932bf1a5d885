/*
 * Maps one row of ARTICULOSCLASE1: an id, a name and an Activo flag. read, exists, update and
 * delete all find the row by IdArticuloClase1 through getWhereCondition. write ignores any id set
 * beforehand. It asks readMaxId for the current highest id and inserts the next one. It then
 * stores that id back in the field, so later update or delete calls reach the new row.
 */
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using System;
using System.Text;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Almacenes
{
    public class ArticulosClase1DataBase : GenericDataBaseElement
    {
        // ---------------------------------
        // ATRIBUTOS
        // ---------------------------------
        private long IdArticuloClase1;
        private string Nombre;
        private string Activo;

        // ---------------------------------
        // CONSTRUCTOR
        // ---------------------------------
        public ArticulosClase1DataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        // ---------------------------------
        // METODOS
        // ---------------------------------
        public bool read()
        {
            string sql = "select * from articulosclase1 where " + getWhereCondition();
            return read(sql);
        }

        public bool readByCodeDesc()
        {
            // Matches only when both the id and the exact Nombre agree, so it finds nothing if the
            // stored name differs.
            string sql = "select * from articulosclase1 where IdArticuloClase1 = " + NumberUtil.toString(IdArticuloClase1) + " and Nombre = '" + Converter.fixString(Nombre) + "'";
            return read(sql);
        }

        public bool exists()
        {
            string sql = "select * from articulosclase1 where " + getWhereCondition();
            return exists(sql);
        }

        internal override void load(NotNullDataReader reader)
        {
            IdArticuloClase1 = reader.GetInt64("IdArticuloClase1");
            Nombre = reader.GetString("Nombre");
            Activo = reader.GetString("Activo");
        }

        public override void write()
        {
            // The new id is the table's highest id plus one; for example, ids 1 to 7 in use give
            // 8.
            int id = readMaxId() + 1;
            string sql = "insert into articulosclase1(IdArticuloClase1,Nombre,Activo) values (" + NumberUtil.toString(id) + ",'" + Converter.fixString(Nombre) + "','" + Converter.fixString(Activo) + "')";
            write(sql);
            // Stored only after the insert call returns, so the object then points at the row just
            // created.
            IdArticuloClase1 = id;
        }

        public override void update()
        {
            // Only Nombre and Activo change, because the id is the key the where clause matches
            // on.
            string sql = "update articulosclase1 set Nombre = '" + Converter.fixString(Nombre) + "', Activo = '" + Converter.fixString(Activo) + "'"
                        + " where " + getWhereCondition();
            update(sql);
        }

        /** Delete Method.
          * Deletes current element.
        */
        public override void delete()
        {
            string sql = "delete from articulosclase1 where " + getWhereCondition();
            delete(sql);
        }

        public string getWhereCondition()
        {
            string sqlWhere = "IdArticuloClase1 = " + NumberUtil.toString(IdArticuloClase1);
            return sqlWhere;
        }

        /// <summary>
        /// Returns the highest id currently in the table. write uses it to pick the next id.
        /// </summary>
        public int readMaxId()
        {
            string sql = "select max(IdArticuloClase1) as Id from articulosclase1 ";
            return readInt(sql, "Id");
        }

        public void setIdArticuloClase1(long IdArticuloClase1)
        {
            this.IdArticuloClase1 = IdArticuloClase1;
        }

        public void setNombre(string Nombre)
        {
            this.Nombre = Nombre;
        }

        public void setActivo(string Activo)
        {
            this.Activo = Activo;
        }

        // ---------------------------------
        // GETTERS
        // ---------------------------------
        public long getIdArticuloClase1()
        {
            return IdArticuloClase1;
        }

        public string getNombre()
        {
            return Nombre;
        }

        public string getActivo()
        {
            return Activo;
        }
    }
}
