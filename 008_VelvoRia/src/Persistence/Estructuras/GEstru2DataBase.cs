/*
 * Holds one row of the gestru2 table in eight text fields and builds the SQL that reads, checks,
 * inserts, updates or deletes it. A row is identified by GeCod1 and GECod2 together, so the
 * condition from getWhereCondition, used by read, exists, update and delete, matches both. write
 * inserts all eight fields. GeCod1 is also the column on which the gestru2 container joins
 * gestru1. The fields are filled by the setters or by load from a reader row.
 */
using System;
using System.Linq;
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Estructuras
{
    /// <summary>
    /// <p>Title: GEstru2DataBase </p>
    /// <p>Description: Prototype In Relation Persistence</p>
    /// </summary>
    public class GEstru2DataBase : GenericDataBaseElement
    {
        /// <summary>
        /// Every field is a string named after its gestru2 column, so every value is quoted in the
        /// generated SQL.
        /// </summary>
        private String GeCod1;
        private String GECod2;
        private String GEDes2;
        private String GE2Cta;
        private String GE2CtaD;
        private String GE2FPCod;
        private String GE2FPDes;
        private String GE2ICod;

        public GEstru2DataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        /// <summary>
        /// Both GeCod1 and GECod2 must be set before calling read or exists, because the select
        /// filters on the pair.
        /// </summary>
        public bool read()
        {
            String sql = "select * from gestru2 where " + getWhereCondition();
            return read(sql);
        }

        public bool exists()
        {
            String sql = "select * from gestru2 where " + getWhereCondition();
            return exists(sql);
        }

        /// <summary>
        /// Reads the current row only and does not advance the reader. Each name passed to
        /// GetString must be present in the result, which is why the container's join query selects
        /// only GESTRU2 columns.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            GeCod1 = reader.GetString("GeCod1");
            GECod2 = reader.GetString("GECod2");
            GEDes2 = reader.GetString("GEDes2");
            GE2Cta = reader.GetString("GE2Cta");
            GE2CtaD = reader.GetString("GE2CtaD");
            GE2FPCod = reader.GetString("GE2FPCod");
            GE2FPDes = reader.GetString("GE2FPDes");
            GE2ICod = reader.GetString("GE2ICod");
        }

        public override void write()
        {
            // Each of the eight values passes through Converter.fixString and is quoted, in the
            // same order as the column list.
            String sql = "insert into gestru2(GeCod1,GECod2,GEDes2,GE2Cta,GE2CtaD,GE2FPCod,GE2FPDes,GE2ICod) values ('" + Converter.fixString(GeCod1) + "','" + Converter.fixString(GECod2) + "','" + Converter.fixString(GEDes2) + "','" + Converter.fixString(GE2Cta) + "','" + Converter.fixString(GE2CtaD) + "','" + Converter.fixString(GE2FPCod) + "','" + Converter.fixString(GE2FPDes) + "','" + Converter.fixString(GE2ICod) + "')";
            write(sql);
        }

        public override void update()
        {
            // Both key columns appear in the set list, but the where clause uses the same current
            // values, so the key cannot be changed through update. Changing GeCod1 or GECod2 first
            // makes the statement target the row that has the new pair.
            String sql = "update gestru2 set GeCod1 = '" + Converter.fixString(GeCod1) + "', GECod2 = '" + Converter.fixString(GECod2) + "', GEDes2 = '" + Converter.fixString(GEDes2) + "', GE2Cta = '" + Converter.fixString(GE2Cta) + "', GE2CtaD = '" + Converter.fixString(GE2CtaD) + "', GE2FPCod = '" + Converter.fixString(GE2FPCod) + "', GE2FPDes = '" + Converter.fixString(GE2FPDes) + "', GE2ICod = '" + Converter.fixString(GE2ICod) + "' where " + getWhereCondition();
            update(sql);
        }

        public override void delete()
        {
            String sql = "delete from gestru2 where " + getWhereCondition();
            delete(sql);
        }

        public String getWhereCondition()
        {
            // If fixString leaves them as they are, GeCod1 10 and GECod2 03 give GeCod1 = '10' and
            // GECod2 = '03'.
            String whereCondition = "GeCod1 = '" + Converter.fixString(GeCod1) + "' and GECod2 = '" + Converter.fixString(GECod2) + "'";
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

        public void setGEDes2(String GEDes2)
        {
            this.GEDes2 = GEDes2;
        }

        public void setGE2Cta(String GE2Cta)
        {
            this.GE2Cta = GE2Cta;
        }

        public void setGE2CtaD(String GE2CtaD)
        {
            this.GE2CtaD = GE2CtaD;
        }

        public void setGE2FPCod(String GE2FPCod)
        {
            this.GE2FPCod = GE2FPCod;
        }

        public void setGE2FPDes(String GE2FPDes)
        {
            this.GE2FPDes = GE2FPDes;
        }

        public void setGE2ICod(String GE2ICod)
        {
            this.GE2ICod = GE2ICod;
        }

        public String getGeCod1()
        {
            return GeCod1;
        }

        public String getGECod2()
        {
            return GECod2;
        }

        public String getGEDes2()
        {
            return GEDes2;
        }

        public String getGE2Cta()
        {
            return GE2Cta;
        }

        public String getGE2CtaD()
        {
            return GE2CtaD;
        }

        public String getGE2FPCod()
        {
            return GE2FPCod;
        }

        public String getGE2FPDes()
        {
            return GE2FPDes;
        }

        public String getGE2ICod()
        {
            return GE2ICod;
        }
    }
}
