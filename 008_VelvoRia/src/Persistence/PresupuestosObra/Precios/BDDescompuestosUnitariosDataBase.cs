/*
 * Maps one row of the bddescompuestosunitarios table to private fields, keyed by IdBaseDatos,
 * IdDescompuesto and IdUnitario, with Unidades as the only non-key column. Callers fill the key
 * through the setters and then call read, exists, Lock, update or delete, each of which appends
 * getWhereCondition to its SQL; write inserts all four fields instead. load copies a reader row
 * into the fields, and the container calls it once per row it reads. Every statement is built as
 * text, with strings passed through Converter.fixString and numbers through NumberUtil.toString.
 */
using System;
using System.Data;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

/// <summary>
/// This code was generated via xml definition. Please do not modify it
/// </summary>
namespace VelvoRia.Persistence.PresupuestosObra.Precios
{
    public class BDDescompuestosUnitariosDataBase : GenericDataBaseElement
    {
        private string IdBaseDatos;
        private long IdDescompuesto;
        private long IdUnitario;
        /// <summary>
        /// Only non-key value: write and update store it, but it never enters the where clause, so
        /// changing it and calling update rewrites the same row.
        /// </summary>
        private decimal Unidades;

        public BDDescompuestosUnitariosDataBase(DataBaseAccess dataBaseAccess) :
            base(dataBaseAccess)
        {
        }

        public bool read()
        {
            string where = "select * from bddescompuestosunitarios where " + this.getWhereCondition();
            return read(where);
        }

        public bool exists()
        {
            string where = "select * from bddescompuestosunitarios where " + this.getWhereCondition();
            return exists(where);
        }

        internal override void load(NotNullDataReader reader)
        {
            this.IdBaseDatos = reader.GetString("IdBaseDatos");
            this.IdDescompuesto = reader.GetInt64("IdDescompuesto");
            this.IdUnitario = reader.GetInt64("IdUnitario");
            this.Unidades = reader.GetDecimal("Unidades");
        }

        public override void write()
        {
            string QUERY = "insert into BDDESCOMPUESTOSUNITARIOS (IdBaseDatos,IdDescompuesto,IdUnitario,Unidades) values (" +
            "'" + Converter.fixString(this.IdBaseDatos) + "'," +
            NumberUtil.toString(this.IdDescompuesto) + "," +
            NumberUtil.toString(this.IdUnitario) + "," +
            NumberUtil.toString(this.Unidades) + ")";
            write(QUERY, false);
        }

        public override void update()
        {
            // The key columns are set as well, but the where clause is built from the same fields,
            // so after a key setter is called the statement targets the row with the new key
            // rather than the stored one.
            string QUERY = "update BDDESCOMPUESTOSUNITARIOS set IdBaseDatos = '" + Converter.fixString(this.IdBaseDatos) + "', IdDescompuesto = " +
                            NumberUtil.toString(this.IdDescompuesto) + ", IdUnitario = " +
                            NumberUtil.toString(this.IdUnitario) + ", Unidades = " +
                            NumberUtil.toString(this.Unidades) + " where " + this.getWhereCondition();

            update(QUERY, false);
        }

        public override void delete()
        {
            string QUERY = "delete from BDDESCOMPUESTOSUNITARIOS where " + this.getWhereCondition();
            delete(QUERY, false);
        }

        public bool Lock()
        {
            // for update nowait asks the database to lock the matched row and to fail at once,
            // rather than wait, if another session already holds it.
            string QUERY = "select * from bddescompuestosunitarios where " + this.getWhereCondition() + " for update nowait";
            return read(QUERY);
        }

        public string getWhereCondition()
        {
            // For base 'B1', IdDescompuesto 5 and IdUnitario 7 this reads IdBaseDatos = 'B1' and
            // IdDescompuesto = 5 and IdUnitario = 7, assuming NumberUtil writes plain digits;
            // Unidades plays no part.
            string where = "IdBaseDatos = '" + Converter.fixString(IdBaseDatos) + "'" +
                    " and " + "IdDescompuesto = " + NumberUtil.toString(IdDescompuesto) + "" +
                    " and " + "IdUnitario = " + NumberUtil.toString(IdUnitario) + "";
            return where;
        }

        public void setIdBaseDatos(string IdBaseDatos)
        {
            this.IdBaseDatos = IdBaseDatos;
        }

        public void setIdDescompuesto(long IdDescompuesto)
        {
            this.IdDescompuesto = IdDescompuesto;
        }

        public void setIdUnitario(long IdUnitario)
        {
            this.IdUnitario = IdUnitario;
        }

        public void setUnidades(decimal Unidades)
        {
            this.Unidades = Unidades;
        }

        public string getIdBaseDatos()
        {
            return IdBaseDatos;
        }

        public long getIdDescompuesto()
        {
            return IdDescompuesto;
        }

        public long getIdUnitario()
        {
            return IdUnitario;
        }

        public decimal getUnidades()
        {
            return Unidades;
        }

    }
}
