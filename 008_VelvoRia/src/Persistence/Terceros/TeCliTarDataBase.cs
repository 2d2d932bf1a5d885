/*
 * Maps one row of table teclitar to fields and builds the SQL that reads, checks, inserts,
 * updates, deletes, locks and counts it. The key is cltCod with cltTarEm and cltTarCod, and
 * getWhereCondition turns their current values into the WHERE clause that read, exists, update,
 * delete and Lock all append, so the three key setters must run first. load copies a reader row
 * into the fields, and write and update send all five fields back. count does not use the key; it
 * totals the rows that match a free-text search.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Terceros
{
    public class TeCliTarDataBase : GenericDataBaseElement
    {
        /// <summary>
        /// Columns that count joins with OR; each gets the same case- and accent-folded LIKE test,
        /// and their order only decides which one follows the WHERE.
        /// </summary>
        private static readonly string[] countSearchColumns = new string[]
        {
            "cltDni", "cltNom", "cltApe1", "cltApe2", "cltEmpr", "cltDir", "cltTelPar1", "cltTelFax",
            "cltTelex", "cltMail", "cltANo", "cltAA1", "cltAA2", "cltADi", "cltACa", "cltANot",
            "cltANEsc", "cltIIvaC", "cltReteCod", "cltTipIva", "cltIFPC", "zonCod", "monCod", "actCod",
            "cauCod", "cauDen", "cltGIva", "cltGRec", "cltGAce", "cltGRSVta", "cltGDEnt", "cltActCod",
            "cltActDsc"
        };

        private int cltCod;
        private string cltTarEm;
        private int cltTarCod;
        private DateTime cltTarFIni;
        private DateTime cltTarFFin;

        public TeCliTarDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }

        /// <summary>
        /// Returns the base read result for the select by the current key fields.
        /// </summary>
        public bool read()
        {
            string sql = "select * from teclitar where " + getWhereCondition();
            return read(sql);
        }

        public bool exists()
        {
            string sql = "select * from teclitar where " + getWhereCondition();
            return exists(sql);
        }

        internal override void load(NotNullDataReader reader)
        {
            cltCod = reader.GetInt32("cltCod");
            cltTarEm = reader.GetString("cltTarEm");
            cltTarCod = reader.GetInt32("cltTarCod");
            cltTarFIni = reader.GetDateTime("cltTarFIni");
            cltTarFFin = reader.GetDateTime("cltTarFFin");
        }

        public override void write()
        {
            // Text passes through Converter.fixString inside quotes; the two dates are appended
            // with no added quotes, so the text DateUtil returns goes into the SQL as is.
            string sql = "insert into teclitar(cltCod,cltTarEm,cltTarCod,cltTarFIni,cltTarFFin) values ("
                + NumberUtil.toString(cltCod) + ",'"
                + Converter.fixString(cltTarEm) + "',"
                + NumberUtil.toString(cltTarCod) + ","
                + DateUtil.getCompleteDateRepresentation(cltTarFIni) + ","
                + DateUtil.getCompleteDateRepresentation(cltTarFFin) + ")";
            write(sql);
        }

        public override void update()
        {
            // The key columns are rewritten too, but the WHERE is built from the same fields, so a
            // key changed through its setter before update points this at the row with the new
            // key, not the one read earlier.
            string sql = "update teclitar set cltCod = " + NumberUtil.toString(cltCod)
                + ", cltTarEm = '" + Converter.fixString(cltTarEm)
                + "', cltTarCod = " + NumberUtil.toString(cltTarCod)
                + ", cltTarFIni = " + DateUtil.getCompleteDateRepresentation(cltTarFIni)
                + ", cltTarFFin = " + DateUtil.getCompleteDateRepresentation(cltTarFFin)
                + " where " + getWhereCondition();
            update(sql);
        }

        public override void delete()
        {
            string sql = "delete from teclitar where " + getWhereCondition();
            delete(sql);
        }

        /// <summary>
        /// Adds "for update nowait", which asks the database to lock the matching row and fail at
        /// once rather than wait if another session holds it.
        /// </summary>
        public bool Lock()
        {
            string sql = "select * from teclitar where " + getWhereCondition() + " for update nowait";
            return read(sql);
        }

        /// <summary>
        /// Example: cltCod 7, cltTarEm "01" and cltTarCod 3 give cltCod = 7 and cltTarEm = '01' and
        /// cltTarCod = 3.
        /// </summary>
        public string getWhereCondition()
        {
            string condition = "cltCod = " + NumberUtil.toString(cltCod)
                + " and cltTarEm = '" + Converter.fixString(cltTarEm)
                + "' and cltTarCod = " + NumberUtil.toString(cltTarCod);
            return condition;
        }

        public void setcltCod(int cltCod)
        {
            this.cltCod = cltCod;
        }

        public void setcltTarEm(string cltTarEm)
        {
            this.cltTarEm = cltTarEm;
        }

        public void setcltTarCod(int cltTarCod)
        {
            this.cltTarCod = cltTarCod;
        }

        public void setcltTarFIni(DateTime cltTarFIni)
        {
            this.cltTarFIni = cltTarFIni;
        }

        public void setcltTarFFin(DateTime cltTarFFin)
        {
            this.cltTarFFin = cltTarFFin;
        }

        public int getcltCod()
        {
            return cltCod;
        }

        public string getcltTarEm()
        {
            return cltTarEm;
        }

        public int getcltTarCod()
        {
            return cltTarCod;
        }

        public DateTime getcltTarFIni()
        {
            return cltTarFIni;
        }

        public DateTime getcltTarFFin()
        {
            return cltTarFFin;
        }

        /// <summary>
        /// A null searchText fails on Length, and an empty one leaves out the WHERE and counts
        /// every row. Otherwise both sides are upper-cased with Á, É, Í, Ó, Ú, Ü and Ñ folded to
        /// plain letters, so "peña" also matches "PENA".
        /// </summary>
        public int count(string searchText)
        {
            string sql = "select count(*) as total from teclitar ";
            if (searchText.Length > 0)
            {
                string fixedText = Converter.fixString(searchText);
                for (int i = 0; i < countSearchColumns.Length; i++)
                {
                    sql = sql + (i == 0 ? " where " : " or ")
                        + "translate(upper(" + countSearchColumns[i] + "),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"
                        + fixedText + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                }
            }
            return readInt(sql, "total");
        }
    }
}
