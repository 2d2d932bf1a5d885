/*
 * Holds one row of the gestru4 table in ten text fields and builds the SQL that reads, checks,
 * inserts, updates or deletes it. Four codes, GeCod1 to GECod4, identify a row; they extend the
 * gestru3 key by GECod4. getWhereCondition matches all four, and read, exists, update and delete
 * use that condition, while write inserts every field. Callers set the fields through the setters,
 * or load fills them from the current reader row when a container loads rows.
 */
using System;
using System.Linq;
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Estructuras
{
    /// <summary>
    /// <p>Title: GEstru4DataBase </p>
    /// <p>Description: Prototype In Relation Persistence</p>
    /// </summary>
    public class GEstru4DataBase : GenericDataBaseElement
    {
        /// <summary>
        /// Each field is a string named after its gestru4 column. GeCod1 to GECod4 form the key.
        /// </summary>
        private String GeCod1;
        private String GECod2;
        private String GECod3;
        private String GECod4;
        private String GEDes4;
        private String GE4Cta;
        private String GE4CtaD;
        private String GE4FPCod;
        private String GE4FPDes;
        private String GE4ICod;

        public GEstru4DataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        /// <summary>
        /// The four key fields must be set before calling read or exists, because the select
        /// filters on all of them together.
        /// </summary>
        public bool read()
        {
            String sql = "select * from gestru4 where " + getWhereCondition();
            return read(sql);
        }

        public bool exists()
        {
            String sql = "select * from gestru4 where " + getWhereCondition();
            return exists(sql);
        }

        /// <summary>
        /// Reads the current row without advancing the reader. The names must match the result
        /// columns, so queries feeding this method have to return the gestru4 columns, as the join
        /// in the gestru4 container does with GESTRU4.*.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            GeCod1 = reader.GetString("GeCod1");
            GECod2 = reader.GetString("GECod2");
            GECod3 = reader.GetString("GECod3");
            GECod4 = reader.GetString("GECod4");
            GEDes4 = reader.GetString("GEDes4");
            GE4Cta = reader.GetString("GE4Cta");
            GE4CtaD = reader.GetString("GE4CtaD");
            GE4FPCod = reader.GetString("GE4FPCod");
            GE4FPDes = reader.GetString("GE4FPDes");
            GE4ICod = reader.GetString("GE4ICod");
        }

        public override void write()
        {
            // All ten values pass through Converter.fixString and are quoted, in the same order as
            // the column list. A column added to one list must be added at the same position in
            // the other.
            String sql = "insert into gestru4(GeCod1,GECod2,GECod3,GECod4,GEDes4,GE4Cta,GE4CtaD,GE4FPCod,GE4FPDes,GE4ICod) values ('" + Converter.fixString(GeCod1) + "','" + Converter.fixString(GECod2) + "','" + Converter.fixString(GECod3) + "','" + Converter.fixString(GECod4) + "','" + Converter.fixString(GEDes4) + "','" + Converter.fixString(GE4Cta) + "','" + Converter.fixString(GE4CtaD) + "','" + Converter.fixString(GE4FPCod) + "','" + Converter.fixString(GE4FPDes) + "','" + Converter.fixString(GE4ICod) + "')";
            write(sql);
        }

        public override void update()
        {
            // All four key columns are rewritten with the same current values that the where
            // clause matches, so the key stays as it is. Changing a key field before update
            // addresses the row that has the new key, not the one that was loaded.
            String sql = "update gestru4 set GeCod1 = '" + Converter.fixString(GeCod1) + "', GECod2 = '" + Converter.fixString(GECod2) + "', GECod3 = '" + Converter.fixString(GECod3) + "', GECod4 = '" + Converter.fixString(GECod4) + "', GEDes4 = '" + Converter.fixString(GEDes4) + "', GE4Cta = '" + Converter.fixString(GE4Cta) + "', GE4CtaD = '" + Converter.fixString(GE4CtaD) + "', GE4FPCod = '" + Converter.fixString(GE4FPCod) + "', GE4FPDes = '" + Converter.fixString(GE4FPDes) + "', GE4ICod = '" + Converter.fixString(GE4ICod) + "' where " + getWhereCondition();
            update(sql);
        }

        public override void delete()
        {
            String sql = "delete from gestru4 where " + getWhereCondition();
            delete(sql);
        }

        public String getWhereCondition()
        {
            // If fixString leaves them as they are, codes 10, 03, 2 and 7 give GeCod1 = '10' and
            // GECod2 = '03' and GECod3 = '2' and GECod4 = '7'.
            String whereCondition = "GeCod1 = '" + Converter.fixString(GeCod1) + "' and GECod2 = '" + Converter.fixString(GECod2) + "' and GECod3 = '" + Converter.fixString(GECod3) + "' and GECod4 = '" + Converter.fixString(GECod4) + "'";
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

        public void setGECod4(String GECod4)
        {
            this.GECod4 = GECod4;
        }

        public void setGEDes4(String GEDes4)
        {
            this.GEDes4 = GEDes4;
        }

        public void setGE4Cta(String GE4Cta)
        {
            this.GE4Cta = GE4Cta;
        }

        public void setGE4CtaD(String GE4CtaD)
        {
            this.GE4CtaD = GE4CtaD;
        }

        public void setGE4FPCod(String GE4FPCod)
        {
            this.GE4FPCod = GE4FPCod;
        }

        public void setGE4FPDes(String GE4FPDes)
        {
            this.GE4FPDes = GE4FPDes;
        }

        public void setGE4ICod(String GE4ICod)
        {
            this.GE4ICod = GE4ICod;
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

        public String getGECod4()
        {
            return GECod4;
        }

        public String getGEDes4()
        {
            return GEDes4;
        }

        public String getGE4Cta()
        {
            return GE4Cta;
        }

        public String getGE4CtaD()
        {
            return GE4CtaD;
        }

        public String getGE4FPCod()
        {
            return GE4FPCod;
        }

        public String getGE4FPDes()
        {
            return GE4FPDes;
        }

        public String getGE4ICod()
        {
            return GE4ICod;
        }
    }
}
