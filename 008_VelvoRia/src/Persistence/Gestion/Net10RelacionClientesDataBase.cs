/*
 * Maps one row of NET10RELACIONCLIENTES, which pairs an external client code, cliCodExt, with a
 * code cltCod. getWhereCondition builds the key condition used by read, update, delete and Lock.
 * That condition uses cliCodExt alone, so the setter for it must be called before any of those
 * methods. readCodCliente is a separate lookup by a given external code. It returns the stored
 * cltCod without filling this object's fields.
 */
#region

using System;
using System.Data;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

#endregion

namespace VelvoRia.Persistence.Gestion {
    public class Net10RelacionClientesDataBase : GenericDataBaseElement {

        private long cliCodExt;
        private int cltCod;

        public Net10RelacionClientesDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }

        public bool read() {
            string sql = "select * from " + "NET10RELACIONCLIENTES" + " where " + getWhereCondition();
            return read(sql);
        }

        /// <summary>
        /// Returns CLTCOD from the first row found, or 0 when no row matches. Any failure is
        /// rethrown as PersistenceException naming this class, with the original as inner
        /// exception. The reader is closed in finally on both paths.
        /// </summary>
        public int readCodCliente(long codCliExt) {
            NotNullDataReader dr = null;
            int retorno = 0;
            string sql = "select * from " + "NET10RELACIONCLIENTES" + " where cliCodExt = "
                + NumberUtil.toString(codCliExt);
            try {
                dr = dataBaseAccess.executeQuery(sql, false);
                if (dr.Read())
                    retorno = dr.GetInt32("CLTCOD");
            }
            catch (Exception ex) {
                throw new PersistenceException("Error in class " + GetType().Name + "<read> : " + ex.Message, ex);
            }
            finally {
                if (dr != null)
                    dr.Close();
            }
            return retorno;
        }

        /// <summary>
        /// Reads only the current row. The caller is responsible for having advanced the reader to
        /// it.
        /// </summary>
        internal override void load(NotNullDataReader reader) {
            cliCodExt = reader.GetInt64("CLICODEXT");
            cltCod = reader.GetInt32("CLTCOD");

        }

        public override void write() {
            string sql = "insert into " + "NET10RELACIONCLIENTES" + "(" + "cliCodExt, cltCod " + ")" +
                                   " values " + "(" + NumberUtil.toString(cliCodExt) + "," + NumberUtil.toString(cltCod) +
                                   ")";
            write(sql);
        }

        /// <summary>
        /// Both the SET values and the WHERE key come from cliCodExt. If setcltCodExt is called
        /// with a new value before update, the statement targets the row already holding that new
        /// value rather than renaming the old one.
        /// </summary>
        public override void update() {
            string sql = "update " + "NET10RELACIONCLIENTES" + " set cliCodExt = " + NumberUtil.toString(cliCodExt) +
                                   ", cltCod = " + NumberUtil.toString(cltCod) + " where " + getWhereCondition();
            update(sql);
        }

        public override void delete() {
            string sql = "delete from " + "NET10RELACIONCLIENTES" + " where " + getWhereCondition();
            delete(sql);
        }

        /// <summary>
        /// "for update nowait" locks the matching row for this transaction. If another session
        /// already holds the lock, the database reports an error at once instead of waiting. The
        /// boolean is the base read result.
        /// </summary>
        public bool Lock() {
            string sql = "select * from " + "NET10RELACIONCLIENTES" + " where " + getWhereCondition() + " for update nowait";
            return read(sql);
        }

        public string getWhereCondition() {
            string condition = "cliCodExt = " + NumberUtil.toString(cliCodExt);
            return condition;
        }

        /// <summary>
        /// Despite its spelling, this setter writes cliCodExt, the field used as the row key.
        /// </summary>
        public void setcltCodExt(long cltCodExt) {
            this.cliCodExt = cltCodExt;
        }

        public void setcltCod(int cltCod) {
            this.cltCod = cltCod;
        }

        public long getcltCodExt() {
            return cliCodExt;
        }

        public int getcltCod() {
            return cltCod;
        }



    }
}
