/*
 * Maps one bdmaestro row, keyed only by IdBaseDatos, with Descripcion and Moneda as data columns.
 * The setters fill the fields; read, exists, Lock, update and delete append getWhereCondition,
 * while write inserts all three values. load copies a reader row into the fields, and
 * BDMaestroDataBaseContainer reuses it for each row it reads.
 */
using System;
using System.Data;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

/// <summary>
/// This code was generated via xml definition. Please do not modify it
/// </summary>
namespace VelvoRia.Persistence.PresupuestosObra.Precios
{
    public class BDMaestroDataBase : GenericDataBaseElement
    {
        private string IdBaseDatos;
        private string Descripcion;
        private string Moneda;

        public BDMaestroDataBase(DataBaseAccess dataBaseAccess) :
            base(dataBaseAccess)
        {
        }

        public bool read()
        {
            string where = "select * from bdmaestro where " + this.getWhereCondition();
            return read(where);
        }

        public bool exists()
        {
            string where = "select * from bdmaestro where " + this.getWhereCondition();
            return exists(where);
        }

        /// <summary>
        /// Columns are read by name, so any query feeding this must return IdBaseDatos, Descripcion
        /// and Moneda.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            this.IdBaseDatos = reader.GetString("IdBaseDatos");
            this.Descripcion = reader.GetString("Descripcion");
            this.Moneda = reader.GetString("Moneda");
        }

        public override void write()
        {
            string QUERY = "insert into bdmaestro" +
            "(IdBaseDatos,Descripcion,Moneda) values (" +
            "'" + Converter.fixString(this.IdBaseDatos) + "'," +
            "'" + Converter.fixString(this.Descripcion) + "'," +
            "'" + Converter.fixString(this.Moneda) + "')";
            write(QUERY);
        }

        public override void update()
        {
            // IdBaseDatos is both assigned and used in the where clause, so this statement can
            // only change Descripcion and Moneda of the row whose key is the current IdBaseDatos.
            string QUERY = "update bdmaestro set IdBaseDatos = '" + Converter.fixString(this.IdBaseDatos) + "', Descripcion = '" +
                            Converter.fixString(this.Descripcion) + "', Moneda = '" +
                            Converter.fixString(this.Moneda) + "' where " + this.getWhereCondition();

            update(QUERY);
        }

        public override void delete()
        {
            string QUERY = "delete from bdmaestro where " + this.getWhereCondition();
            delete(QUERY);
        }

        public bool Lock()
        {
            // Locks the row by key with for update nowait, so if another session already holds
            // that row the statement fails instead of blocking.
            string QUERY = "select * from bdmaestro where " + this.getWhereCondition() + " for update nowait";
            return read(QUERY);
        }

        public string getWhereCondition()
        {
            // IdBaseDatos must be set before any keyed call, because a null is passed to
            // Converter.fixString unchanged.
            string where = "IdBaseDatos = '" + Converter.fixString(IdBaseDatos) + "'";
            return where;
        }

        public void setIdBaseDatos(string IdBaseDatos)
        {
            this.IdBaseDatos = IdBaseDatos;
        }

        public void setDescripcion(string Descripcion)
        {
            this.Descripcion = Descripcion;
        }

        public void setMoneda(string Moneda)
        {
            this.Moneda = Moneda;
        }

        public string getIdBaseDatos()
        {
            return IdBaseDatos;
        }

        public string getDescripcion()
        {
            return Descripcion;
        }

        public string getMoneda()
        {
            return Moneda;
        }

    }
}
