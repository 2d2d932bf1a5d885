/*
 * Maps one row of net08combobarrios, keyed by the integer CODIGO, to an object with read, exists,
 * insert, update, delete and row-lock operations. Each operation builds SQL text from the current
 * field values and passes it to the matching base method. getWhereCondition supplies the key
 * filter for every operation except write, so CODIGO must be set before read, exists, update,
 * delete or Lock is called.
 */
using System.Data.SqlClient;
using System.Data;
using System;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
using NumberUtil = VelvoRia.Utils.NumberUtil;
namespace VelvoRia.Persistence.Promotora
{
    public class Net08ComboBarriosDataBase : GenericDataBaseElement
    {
        private int CODIGO;
        private String DESCRIPCION;
        public Net08ComboBarriosDataBase(DataBaseAccess dataBaseAccess)
                : base(dataBaseAccess)
        {
        }

        public bool read()
        {
            String selectStatement = "select * from net08combobarrios where " + getWhereCondition();
            return base.read(selectStatement);
        }

        public bool exists()
        {
            String selectStatement = "select * from net08combobarrios where " + getWhereCondition();
            return base.exists(selectStatement);
        }

        /// <summary>
        /// Expects the reader already on a row; the container calls this right after Read, and
        /// columns are taken by name.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            CODIGO = reader.GetInt32("CODIGO");
            DESCRIPCION = reader.GetString("DESCRIPCION");
        }

        public override void write()
        {
            String insertStatement = "insert into net08combobarrios(CODIGO,DESCRIPCION) values (" + NumberUtil.toString(CODIGO) + ",'" + Converter.fixString(DESCRIPCION) + "')";
            base.write(insertStatement);
        }

        public override void update()
        {
            // The where clause uses the same CODIGO that the set clause writes, so this changes
            // DESCRIPCION but never moves the row to another code; a CODIGO with no matching row
            // updates nothing.
            String updateStatement = "update net08combobarrios set CODIGO = " + NumberUtil.toString(CODIGO) + ", DESCRIPCION = '" + Converter.fixString(DESCRIPCION) + "' where " + getWhereCondition();
            base.update(updateStatement);
        }

        public override void delete()
        {
            String deleteStatement = "delete from net08combobarrios where " + getWhereCondition();
            base.delete(deleteStatement);
        }

        public bool Lock()
        {
            // "for update nowait" locks the matched row for the current transaction and makes the
            // database fail at once, not wait, if another session holds it; the row is also loaded
            // through base.read.
            String selectStatement = "select * from net08combobarrios where " + getWhereCondition() + " for update nowait";
            return base.read(selectStatement);
        }

        public String getWhereCondition()
        {
            String whereCondition = "CODIGO = " + NumberUtil.toString(CODIGO);
            return whereCondition;
        }

        public void setCODIGO(int CODIGO)
        {
            this.CODIGO = CODIGO;
        }
        public void setDESCRIPCION(String DESCRIPCION)
        {
            this.DESCRIPCION = DESCRIPCION;
        }
        public int getCODIGO()
        {
            return CODIGO;
        }
        public String getDESCRIPCION()
        {
            return DESCRIPCION;
        }
    }
} //EON
