/*
 * Maps one row of bdnivelesdescompuestos, which ties a level (IdNivel) to an IdDescompuesto within
 * one IdBaseDatos. All three columns form the key: read, exists, Lock, update and delete filter on
 * them through getWhereCondition, and write inserts them. load copies a reader row into the fields
 * and is reused by the container for each row. BDNivelesDataBaseContainer.readPadresDescompuesto
 * joins this table to find the levels tied to an IdDescompuesto.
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
    public class BDNivelesDescompuestosDataBase : GenericDataBaseElement
    {
        private string IdBaseDatos;
        private long IdNivel;
        private long IdDescompuesto;

        public BDNivelesDescompuestosDataBase(DataBaseAccess dataBaseAccess) :
            base(dataBaseAccess)
        {
        }

        public bool read()
        {
            string where = "select * from bdnivelesdescompuestos where " + this.getWhereCondition();
            return read(where);
        }

        public bool exists()
        {
            string where = "select * from bdnivelesdescompuestos where " + this.getWhereCondition();
            return exists(where);
        }

        /// <summary>
        /// Columns are read by name, so any query feeding this must return all three key columns.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            this.IdBaseDatos = reader.GetString("IdBaseDatos");
            this.IdNivel = reader.GetInt64("IdNivel");
            this.IdDescompuesto = reader.GetInt64("IdDescompuesto");
        }

        public override void write()
        {
            string QUERY = "insert into BDNIVELESDESCOMPUESTOS (IdBaseDatos,IdNivel,IdDescompuesto) values (" +
            "'" + Converter.fixString(this.IdBaseDatos) + "'," +
            NumberUtil.toString(this.IdNivel) + "," +
            NumberUtil.toString(this.IdDescompuesto) + ")";
            write(QUERY, false);
        }

        public override void update()
        {
            // Every column assigned here is also in the where clause, so the statement writes back
            // the values it matched on and leaves the row unchanged; linking a different level
            // takes delete followed by write.
            string QUERY = "update BDNIVELESDESCOMPUESTOS set IdBaseDatos = '" + Converter.fixString(this.IdBaseDatos) + "', IdNivel = " +
                            NumberUtil.toString(this.IdNivel) + ", IdDescompuesto = " +
                            NumberUtil.toString(this.IdDescompuesto) + " where " + this.getWhereCondition();

            update(QUERY, false);
        }

        public override void delete()
        {
            string QUERY = "delete from BDNIVELESDESCOMPUESTOS where " + this.getWhereCondition();
            delete(QUERY, false);
        }

        public bool Lock()
        {
            // Locks the single link row with for update nowait, failing at once if another session
            // holds it.
            string QUERY = "select * from bdnivelesdescompuestos where " + this.getWhereCondition() + " for update nowait";
            return read(QUERY);
        }

        public string getWhereCondition()
        {
            // For base 'B1', level 4 and IdDescompuesto 12 this gives IdBaseDatos = 'B1' and
            // IdNivel = 4 and IdDescompuesto = 12, assuming fixString leaves B1 unchanged and
            // NumberUtil writes plain digits.
            string where = "IdBaseDatos = '" + Converter.fixString(IdBaseDatos) + "'" +
                    " and " + "IdNivel = " + NumberUtil.toString(IdNivel) + "" +
                    " and " + "IdDescompuesto = " + NumberUtil.toString(IdDescompuesto) + "";
            return where;
        }

        public void setIdBaseDatos(string IdBaseDatos)
        {
            this.IdBaseDatos = IdBaseDatos;
        }

        public void setIdNivel(long IdNivel)
        {
            this.IdNivel = IdNivel;
        }

        public void setIdDescompuesto(long IdDescompuesto)
        {
            this.IdDescompuesto = IdDescompuesto;
        }

        public string getIdBaseDatos()
        {
            return IdBaseDatos;
        }

        public long getIdNivel()
        {
            return IdNivel;
        }

        public long getIdDescompuesto()
        {
            return IdDescompuesto;
        }

    }
}
