/*
 * Maps one row of the partesin table, a date and an integer, and builds the SQL to read, test,
 * insert, update, delete or lock it. Every statement except the insert finds the row by PIFECH
 * alone, so setPIFECH must be called before them.
 */
#region
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using System;
using System.Data.OracleClient;
using NumberUtil = VelvoRia.Utils.NumberUtil;
#endregion

namespace VelvoRia.Persistence.PresupuestosObra
{
    public class PartesInDataBase : GenericDataBaseElement

    {
        private DateTime PIFECH;
        private int PIULLIN;

        public PartesInDataBase(DataBaseAccess dataBaseAccess)

            : base(dataBaseAccess)

        {
        }

        public bool read()

        {
            String sql = "select * from partesin where " + getWhereCondition();

            return read(sql);
        }

        public bool exists()

        {
            String sql = "select * from partesin where " + getWhereCondition();

            return exists(sql);
        }

        internal override void load(NotNullDataReader reader)

        {
            PIFECH = reader.GetDateTime("PIFECH");
            PIULLIN = reader.GetInt32("PIULLIN");
        }

        public override void write()

        {
            String sql = "insert into partesin(PIFECH,PIULLIN)" +
            			 " values (" +
            			 DateUtil.getCompleteDateRepresentation(PIFECH) + "," +
            			 NumberUtil.toString(PIULLIN) + ")";

            write(sql);
        }

        /// <summary>
        /// PIFECH is both set and matched with the same value, so only PIULLIN changes; moving a
        /// row to another date needs a delete and a new write.
        /// </summary>
        public override void update()

        {
            String sql = "update partesin set PIFECH = " + DateUtil.getCompleteDateRepresentation(PIFECH) + ", " +
            			 "PIULLIN = " + NumberUtil.toString(PIULLIN) + " " +
            			 "where " + getWhereCondition();

            update(sql);
        }

        public override void delete()

        {
            String sql = "delete from partesin where " + getWhereCondition();

            delete(sql);
        }

        /// <summary>
        /// FOR UPDATE NOWAIT locks the row for the current transaction; if another session already
        /// holds the lock, the database reports an error at once instead of waiting.
        /// </summary>
        public bool Lock()

        {
            String sql = "select * from partesin where " + getWhereCondition() + " for update nowait";

            return read(sql);
        }

        public String getWhereCondition()

        {
            String result = "PIFECH = " + DateUtil.getCompleteDateRepresentation(PIFECH);

            return result;
        }


        public void setPIFECH(System.DateTime PIFECH)
        {
            this.PIFECH = PIFECH;
        }

        public void setPIULLIN(int PIULLIN)
        {
            this.PIULLIN = PIULLIN;
        }

        public System.DateTime getPIFECH()
        {
            return PIFECH;
        }

        public int getPIULLIN()
        {
            return PIULLIN;
        }

    }
}
