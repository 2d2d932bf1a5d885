/*
 * Holds one row of the gestru3 table in nine text fields and builds the SQL that reads, checks,
 * inserts, updates or deletes it. A row is identified by three codes, GeCod1, GECod2 and GECod3;
 * these are the gestru2 key plus one more column. getWhereCondition matches all three, and read,
 * exists, update and delete use that condition, while write inserts every field. The fields are
 * filled by the setters or by load.
 */
using System;
using System.Linq;
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Estructuras
{
    /// <summary>
    /// <p>Title: GEstru3DataBase </p>
    /// <p>Description: Prototype In Relation Persistence</p>
    /// </summary>
    public class GEstru3DataBase : GenericDataBaseElement
    {
        /// <summary>
        /// Every field is a string named after its gestru3 column. The first three form the key.
        /// </summary>
        private String GeCod1;
        private String GECod2;
        private String GECod3;
        private String GEDes3;
        private String GE3Cta;
        private String GE3CtaD;
        private String GE3FPCod;
        private String GE3FPDes;
        private String GE3ICod;

        public GEstru3DataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        /// <summary>
        /// All three key fields must be set before calling read or exists. If any of them is left
        /// null, the condition holds whatever fixString makes of null.
        /// </summary>
        public bool read()
        {
            String sql = "select * from gestru3 where " + getWhereCondition();
            return read(sql);
        }

        public bool exists()
        {
            String sql = "select * from gestru3 where " + getWhereCondition();
            return exists(sql);
        }

        /// <summary>
        /// Reads only the current row and does not advance the reader. The gestru3 container's join
        /// query selects GESTRU3.* so that these nine names are the columns found.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            GeCod1 = reader.GetString("GeCod1");
            GECod2 = reader.GetString("GECod2");
            GECod3 = reader.GetString("GECod3");
            GEDes3 = reader.GetString("GEDes3");
            GE3Cta = reader.GetString("GE3Cta");
            GE3CtaD = reader.GetString("GE3CtaD");
            GE3FPCod = reader.GetString("GE3FPCod");
            GE3FPDes = reader.GetString("GE3FPDes");
            GE3ICod = reader.GetString("GE3ICod");
        }

        public override void write()
        {
            // The nine values pass through Converter.fixString and are quoted, in the same order
            // as the column list. Keep the two lists aligned when adding a column.
            String sql = "insert into gestru3(GeCod1,GECod2,GECod3,GEDes3,GE3Cta,GE3CtaD,GE3FPCod,GE3FPDes,GE3ICod) values ('" + Converter.fixString(GeCod1) + "','" + Converter.fixString(GECod2) + "','" + Converter.fixString(GECod3) + "','" + Converter.fixString(GEDes3) + "','" + Converter.fixString(GE3Cta) + "','" + Converter.fixString(GE3CtaD) + "','" + Converter.fixString(GE3FPCod) + "','" + Converter.fixString(GE3FPDes) + "','" + Converter.fixString(GE3ICod) + "')";
            write(sql);
        }

        public override void update()
        {
            // The three key columns are set and also matched in the where clause from the same
            // current fields, so update never moves a row to a new key. Changing any key setter
            // before update makes the statement address the row that has the new key.
            String sql = "update gestru3 set GeCod1 = '" + Converter.fixString(GeCod1) + "', GECod2 = '" + Converter.fixString(GECod2) + "', GECod3 = '" + Converter.fixString(GECod3) + "', GEDes3 = '" + Converter.fixString(GEDes3) + "', GE3Cta = '" + Converter.fixString(GE3Cta) + "', GE3CtaD = '" + Converter.fixString(GE3CtaD) + "', GE3FPCod = '" + Converter.fixString(GE3FPCod) + "', GE3FPDes = '" + Converter.fixString(GE3FPDes) + "', GE3ICod = '" + Converter.fixString(GE3ICod) + "' where " + getWhereCondition();
            update(sql);
        }

        public override void delete()
        {
            String sql = "delete from gestru3 where " + getWhereCondition();
            delete(sql);
        }

        public String getWhereCondition()
        {
            // If fixString leaves them as they are, codes 10, 03 and 2 give GeCod1 = '10' and
            // GECod2 = '03' and GECod3 = '2'.
            String whereCondition = "GeCod1 = '" + Converter.fixString(GeCod1) + "' and GECod2 = '" + Converter.fixString(GECod2) + "' and GECod3 = '" + Converter.fixString(GECod3) + "'";
            return whereCondition;
        }

        public void setGeCod1(String GeCod1)
        {
            this.GeCod1 = GeCod1;
        }

        public void setGECod2(String GECod2)
        {
            this.GECod2 = GECod2;
        }

        public void setGECod3(String GECod3)
        {
            this.GECod3 = GECod3;
        }

        public void setGEDes3(String GEDes3)
        {
            this.GEDes3 = GEDes3;
        }

        public void setGE3Cta(String GE3Cta)
        {
            this.GE3Cta = GE3Cta;
        }

        public void setGE3CtaD(String GE3CtaD)
        {
            this.GE3CtaD = GE3CtaD;
        }

        public void setGE3FPCod(String GE3FPCod)
        {
            this.GE3FPCod = GE3FPCod;
        }

        public void setGE3FPDes(String GE3FPDes)
        {
            this.GE3FPDes = GE3FPDes;
        }

        public void setGE3ICod(String GE3ICod)
        {
            this.GE3ICod = GE3ICod;
        }

        public String getGeCod1()
        {
            return GeCod1;
        }

        public String getGECod2()
        {
            return GECod2;
        }

        public String getGECod3()
        {
            return GECod3;
        }

        public String getGEDes3()
        {
            return GEDes3;
        }

        public String getGE3Cta()
        {
            return GE3Cta;
        }

        public String getGE3CtaD()
        {
            return GE3CtaD;
        }

        public String getGE3FPCod()
        {
            return GE3FPCod;
        }

        public String getGE3FPDes()
        {
            return GE3FPDes;
        }

        public String getGE3ICod()
        {
            return GE3ICod;
        }
    }
}
