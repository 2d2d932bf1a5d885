/*
 * Holds one row of the gestru1 table in six private fields and builds the SQL that reads, checks,
 * inserts, updates or deletes that row. GeCod1 alone identifies the row: read, exists, update and
 * delete all append the condition from getWhereCondition, while write inserts every field. Callers
 * fill the fields through the setters, with at least GeCod1 set before any keyed call, or through
 * load when a container reads many rows.
 */
using System;
using System.Linq;
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Estructuras
{
    /// <summary>
    /// <p>Title: GEstru1DataBase </p>
    /// <p>Description: Prototype In Relation Persistence</p>
    /// </summary>
    public class GEstru1DataBase : GenericDataBaseElement
    {
        /// <summary>
        /// Each field matches the gestru1 column of the same name. GeUltTxt and GeNNiv are integers
        /// and the others are text.
        /// </summary>
        private String GeCod1;
        private int GeUltTxt;
        private String GeDes1;
        private int GeNNiv;
        private String GeEmp;
        private String GeDen;

        public GEstru1DataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        /// <summary>
        /// read and exists send the same keyed select, so GeCod1 must be set first. Each returns
        /// whatever the inherited method of the same name returns.
        /// </summary>
        public bool read()
        {
            String sql = "select * from gestru1 where " + getWhereCondition();
            return read(sql);
        }

        public bool exists()
        {
            String sql = "select * from gestru1 where " + getWhereCondition();
            return exists(sql);
        }

        /// <summary>
        /// Reads only the reader's current row and does not advance it; the container's loop does
        /// that. Every column name used here must be present in the result set.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            GeCod1 = reader.GetString("GeCod1");
            GeUltTxt = reader.GetInt32("GeUltTxt");
            GeDes1 = reader.GetString("GeDes1");
            GeNNiv = reader.GetInt32("GeNNiv");
            GeEmp = reader.GetString("GeEmp");
            GeDen = reader.GetString("GeDen");
        }

        public override void write()
        {
            // Text values pass through Converter.fixString and are wrapped in quotes. The two
            // integers are written unquoted through NumberUtil.toString.
            String sql = "insert into gestru1(GeCod1,GeUltTxt,GeDes1,GeNNiv,GeEmp,GeDen) values ('" + Converter.fixString(GeCod1) + "'," + NumberUtil.toString(GeUltTxt) + ",'" + Converter.fixString(GeDes1) + "'," + NumberUtil.toString(GeNNiv) + ",'" + Converter.fixString(GeEmp) + "','" + Converter.fixString(GeDen) + "')";
            write(sql);
        }

        public override void update()
        {
            // GeCod1 is both set and used in the where clause, from the same current value, so
            // update cannot change the key. Calling setGeCod1 before update makes the statement
            // target the row that has the new code.
            String sql = "update gestru1 set GeCod1 = '" + Converter.fixString(GeCod1) + "', GeUltTxt = " + NumberUtil.toString(GeUltTxt) + ", GeDes1 = '" + Converter.fixString(GeDes1) + "', GeNNiv = " + NumberUtil.toString(GeNNiv) + ", GeEmp = '" + Converter.fixString(GeEmp) + "', GeDen = '" + Converter.fixString(GeDen) + "' where " + getWhereCondition();
            update(sql);
        }

        public override void delete()
        {
            String sql = "delete from gestru1 where " + getWhereCondition();
            delete(sql);
        }

        public String getWhereCondition()
        {
            String whereCondition = "GeCod1 = '" + Converter.fixString(GeCod1) + "'";
            return whereCondition;
        }

        public void setGeCod1(String GeCod1)
        {
            this.GeCod1 = GeCod1;
        }

        public void setGeUltTxt(int GeUltTxt)
        {
            this.GeUltTxt = GeUltTxt;
        }

        public void setGeDes1(String GeDes1)
        {
            this.GeDes1 = GeDes1;
        }

        public void setGeNNiv(int GeNNiv)
        {
            this.GeNNiv = GeNNiv;
        }

        public void setGeEmp(String GeEmp)
        {
            this.GeEmp = GeEmp;
        }

        public void setGeDen(String GeDen)
        {
            this.GeDen = GeDen;
        }

        public String getGeCod1()
        {
            return GeCod1;
        }

        public int getGeUltTxt()
        {
            return GeUltTxt;
        }

        public String getGeDes1()
        {
            return GeDes1;
        }

        public int getGeNNiv()
        {
            return GeNNiv;
        }

        public String getGeEmp()
        {
            return GeEmp;
        }

        public String getGeDen()
        {
            return GeDen;
        }
    }
}
