/*
 * Holds one intmora row, keyed by INTMCOD, in four fields and reads, checks, inserts, updates or
 * deletes it with SQL built from them. Read, exists, update and delete all find the row through
 * getWhereCondition, so INTMCOD must be set by setINTMCOD or load first. Dates go into SQL through
 * DateUtil.getDateRepresentation and numbers through NumberUtil.toString.
 */
using VelvoRia.Persistence.Access;
using System;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra
{
    public class IntMoraDataBase : GenericDataBaseElement
    {
        /// <summary>
        /// IntMoraDataBaseContainer.getImporteVigente treats INTMFDES and INTMFHAS as the start and
        /// end of the period in which INTMPOR applies.
        /// </summary>
        private int INTMCOD;
        private DateTime INTMFDES;
        private DateTime INTMFHAS;
        private decimal INTMPOR;

        public IntMoraDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {

        }

        //Comprueba si existe la tupla según la clave
        public bool read()
        {
            var sql = "select * from intmora where " + getWhereCondition();
            return read(sql);
        }

        //Comprueba si existe la tupla según la clave
        public bool exists()
        {
            var sql = "select * from intmora where " + getWhereCondition();
            return exists(sql);
        }

        internal override void load(NotNullDataReader reader)
        {
            // Columns are read by name, so the select * queries do not depend on column order.
            INTMCOD = reader.GetInt32("INTMCOD");
            INTMFDES = reader.GetDateTime("INTMFDES");
            INTMFHAS = reader.GetDateTime("INTMFHAS");
            INTMPOR = reader.GetDecimal("INTMPOR");
        }

        public override void write()
        {
            var sql = "insert into intmora(INTMCOD,INTMFDES,INTMFHAS,INTMPOR) values (" + NumberUtil.toString(INTMCOD) + ",'" + DateUtil.getDateRepresentation(INTMFDES) + "','" + DateUtil.getDateRepresentation(INTMFHAS) + "'," + NumberUtil.toString(INTMPOR) + ")";
            write(sql);
        }

        public override void update()
        {
            // INTMCOD is rewritten with the same value the where clause matches, so an update
            // never moves a row to another key.
            var sql = "update intmora set INTMCOD = " + NumberUtil.toString(INTMCOD) + ", INTMFDES = '" + DateUtil.getDateRepresentation(INTMFDES) + "', INTMFHAS = '" + DateUtil.getDateRepresentation(INTMFHAS) + "', INTMPOR = " + NumberUtil.toString(INTMPOR) + " where " + getWhereCondition();
            update(sql);
        }

        public override void delete()
        {
            var sql = "delete from intmora where " + getWhereCondition();
            delete(sql);
        }

        public string getWhereCondition()
        {
            var sql = "INTMCOD = " + NumberUtil.toString(INTMCOD);
            return sql;
        }

        public void setINTMCOD(int INTMCOD)
        {
            this.INTMCOD = INTMCOD;
        }
        public void setINTMFDES(DateTime INTMFDES)
        {
            this.INTMFDES = INTMFDES;
        }
        public void setINTMFHAS(DateTime INTMFHAS)
        {
            this.INTMFHAS = INTMFHAS;
        }
        public void setINTMPOR(decimal INTMPOR)
        {
            this.INTMPOR = INTMPOR;
        }

        public int getINTMCOD()
        {
            return this.INTMCOD;
        }
        public DateTime getINTMFDES()
        {
            return this.INTMFDES;
        }
        public DateTime getINTMFHAS()
        {
            return this.INTMFHAS;
        }
        public decimal getINTMPOR()
        {
            return this.INTMPOR;
        }
    }
}
