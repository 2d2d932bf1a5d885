/*
 * Maps rows of the retirpfsri table to objects and back through SQL strings. RetIrpfSriDataBase
 * holds one row, keyed by CodRetSRI together with the IniRetSRI date. The same code can therefore
 * have several rows, each with a different start date. Dates are rendered through
 * DateUtil.getDateRepresentation and the decimal through NumberUtil.toString.
 * RetIrpfSriDataBaseContainer loads one element per selected row and searches by prefix on code
 * and description.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;


namespace VelvoRia.Persistence.Contabilidad
{
    //----------------------------------------------------------------------------------
    // RetIrpfSriDataBase - DataBase Access
    //----------------------------------------------------------------------------------

    public class RetIrpfSriDataBase : GenericDataBaseElement
    {

        /// <summary>
        /// CodRetSRI and IniRetSRI are the key. DesRetSRI, PorRetSRI and FinRetSRI are data only,
        /// so FinRetSRI never affects which row is matched.
        /// </summary>
        private String CodRetSRI;
        private DateTime IniRetSRI;
        private String DesRetSRI;
        private decimal PorRetSRI;
        private DateTime FinRetSRI;

        public RetIrpfSriDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        public bool read()
        {
            String sql = "select * from retirpfsri where " + getWhereCondition();
            return read(sql);
        }

        public bool exists()
        {
            String sql = "select * from retirpfsri where " + getWhereCondition();
            return exists(sql);
        }

        internal override void load(NotNullDataReader reader)
        {
            CodRetSRI = reader.GetString("CodRetSRI");
            // Both date columns are read as DateTime and PorRetSRI as a decimal, so a null in any
            // of them depends on how NotNullDataReader handles it.
            IniRetSRI = reader.GetDateTime("IniRetSRI");
            DesRetSRI = reader.GetString("DesRetSRI");
            PorRetSRI = reader.GetDecimal("PorRetSRI");
            FinRetSRI = reader.GetDateTime("FinRetSRI");
        }

        public override void write()
        {
            // The dates are inserted without surrounding quotes, so DateUtil.getDateRepresentation
            // must return a complete date literal. PorRetSRI likewise goes in unquoted through
            // NumberUtil.toString.
            String sql = "insert into retirpfsri(CodRetSRI,IniRetSRI,DesRetSRI,PorRetSRI,FinRetSRI) values (" +
                "'" + Converter.fixString(CodRetSRI) + "'," +
                DateUtil.getDateRepresentation(IniRetSRI) + "," +
                "'" + Converter.fixString(DesRetSRI) + "'," +
                NumberUtil.toString(PorRetSRI) + "," +
                DateUtil.getDateRepresentation(FinRetSRI) + ")";
            write(sql);
        }

        public override void update()
        {
            // The start date and code are both rewritten and also used in the where clause.
            // Changing either before update targets the row with the new key.
            String sql = "update retirpfsri set CodRetSRI = '" + Converter.fixString(CodRetSRI) + "'" +
                    ", IniRetSRI = " + DateUtil.getDateRepresentation(IniRetSRI) +
                    ", DesRetSRI = '" + Converter.fixString(DesRetSRI) + "'" +
                    ", PorRetSRI = " + NumberUtil.toString(PorRetSRI) +
                    ", FinRetSRI = " + DateUtil.getDateRepresentation(FinRetSRI) +
                    " where " + getWhereCondition();
            update(sql);
        }

        public override void delete()
        {
            String sql = "delete from retirpfsri where " + getWhereCondition();
            delete(sql);
        }

        public string getWhereCondition()
        {
            // The start date is compared through the same getDateRepresentation rendering used on
            // insert. A row is matched only when the stored date equals the field's rendered
            // value.
            String where = "CodRetSRI = '" + Converter.fixString(CodRetSRI) + "'" +
                    " and IniRetSRI = " + DateUtil.getDateRepresentation(IniRetSRI);
            return where;
        }

        public void setCodRetSRI(String CodRetSRI)
        {
            this.CodRetSRI = CodRetSRI;
        }

        public void setIniRetSRI(DateTime IniRetSRI)
        {
            this.IniRetSRI = IniRetSRI;
        }

        public void setDesRetSRI(String DesRetSRI)
        {
            this.DesRetSRI = DesRetSRI;
        }

        public void setPorRetSRI(decimal PorRetSRI)
        {
            this.PorRetSRI = PorRetSRI;
        }

        public void setFinRetSRI(DateTime FinRetSRI)
        {
            this.FinRetSRI = FinRetSRI;
        }

        public String getCodRetSRI()
        {
            return CodRetSRI;
        }

        public DateTime getIniRetSRI()
        {
            return IniRetSRI;
        }

        public String getDesRetSRI()
        {
            return DesRetSRI;
        }

        public decimal getPorRetSRI()
        {
            return PorRetSRI;
        }

        public DateTime getFinRetSRI()
        {
            return FinRetSRI;
        }
    }

    //----------------------------------------------------------------------------------
    // RetIrpfSriDataBaseContainer - DataBase Access
    //----------------------------------------------------------------------------------

    public class RetIrpfSriDataBaseContainer : GenericDataBaseContainer
    {
        public RetIrpfSriDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        public override void read()
        {
            String sql = "select * from retirpfsri";
            read(sql);
        }

        public void readByDesc(String searchText, int rows)
        {
            String sql = "select * from retirpfsri";
            
            // An empty searchText returns every row. Otherwise a row matches when the code or the
            // description starts with searchText.
            if (searchText.Length > 0)
            {
                sql = sql + " where CodRetSRI like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or DesRetSRI like '" + Converter.fixString(searchText) + "%'";
            }

            // A positive rows limits the result through DBFormatter.selectTopRows. Zero or less
            // reads without a limit.
            if (rows > 0)
            {
                sql = DBFormatter.selectTopRows(sql, rows);
            }
            read(sql);
        }

        internal override void load(NotNullDataReader reader)
        {
            // Each row becomes a new RetIrpfSriDataBase that shares this dataBaseAccess and is
            // added in reader order.
            while (reader.Read())
            {
                RetIrpfSriDataBase db = new RetIrpfSriDataBase(dataBaseAccess);
                db.load(reader);
                Add(db);
            }
        }

        public override void truncate()
        {
            // This removes every row of retirpfsri, for all codes and start dates.
            String sql = "truncate table retirpfsri";
            truncate(sql);
        }
    }
}
