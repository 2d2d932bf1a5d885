/*
 * Maps rows of the empcart1 table to objects and back. EmpCart1DataBase holds one row's seven
 * columns, loads them from a reader, and reads, checks, inserts, updates or deletes itself through
 * SQL built from its own fields. EmpCart1DataBaseContainer fetches many rows and wraps each in an
 * element. The key pair EMIBCOD and EmCPNro becomes, through getWhereCondition, the WHERE clause
 * shared by read, exists, update and delete, so both must be set before those calls. A second
 * lookup matches on EMIBCOD and EmCPOri instead.
 */
using System;
using System.Text;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Cartera
{
    public class EmpCart1DataBase : GenericDataBaseElement
    {
        /// <summary>
        /// Together with EmCPNro this forms the key used by every keyed statement of the element.
        /// </summary>
        private String EMIBCOD;
        private int EmCPNro;
        private String EmCPOri;
        private String EmCPAce;
        private String EmCRPPro;
        private String EmCRTPro;
        private String EmCPAlb;

        public EmpCart1DataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        public bool read()
        {
            String sSQL = "select * from empcart1 where " + getWhereCondition();
            return read(sSQL);
        }

        /// <summary>
        /// Looks up by EMIBCOD and EmCPOri rather than the key, so those two fields must be set
        /// first. The EmCPNro loaded from the row then lets update and delete find the same row by
        /// key.
        /// </summary>
        public bool readByEmCPOri()
        {
            String sSQL = "select * from empcart1 where " + getWhereConditionByEmCPOri();
            return read(sSQL);
        }

        /// <summary>
        /// Runs the same keyed query as read but only asks whether it matches, leaving the fields
        /// as they are.
        /// </summary>
        public bool exists()
        {
            String sSQL = "select * from empcart1 where " + getWhereCondition();
            return exists(sSQL);
        }

        /// <summary>
        /// Columns are fetched by name, so the column order of select * does not matter. EmCPNro is
        /// read as a 32-bit integer and the rest as strings.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            EMIBCOD = reader.GetString("EMIBCOD");
            EmCPNro = reader.GetInt32("EmCPNro");
            EmCPOri = reader.GetString("EmCPOri");
            EmCPAce = reader.GetString("EmCPAce");
            EmCRPPro = reader.GetString("EmCRPPro");
            EmCRTPro = reader.GetString("EmCRTPro");
            EmCPAlb = reader.GetString("EmCPAlb");
        }

        /// <summary>
        /// The column list and the value list must stay in the same order. The number goes in
        /// unquoted through NumberUtil.toString, and every text value is quoted after
        /// Converter.fixString.
        /// </summary>
        public override void write()
        {
            String sSQL = "insert into empcart1(EMIBCOD,EmCPNro,EmCPOri,EmCPAce,EmCRPPro,EmCRTPro,EmCPAlb) values ('" +
                Converter.fixString(EMIBCOD) + "'," +
                NumberUtil.toString(EmCPNro) + ",'" +
                Converter.fixString(EmCPOri) + "','" +
                Converter.fixString(EmCPAce) + "','" +
                Converter.fixString(EmCRPPro) + "','" +
                Converter.fixString(EmCRTPro) + "','" +
                Converter.fixString(EmCPAlb) + "')";
            write(sSQL);
        }

        /// <summary>
        /// Sets every column, the key included, but finds the row with getWhereCondition built from
        /// the same current fields. Changing EMIBCOD or EmCPNro in memory and then calling update
        /// therefore targets a row with the new key, not the one first loaded.
        /// </summary>
        public override void update()
        {
            String sSQL = "update empcart1 set EMIBCOD = '" + Converter.fixString(EMIBCOD) + "', EmCPNro = " + NumberUtil.toString(EmCPNro) + ", EmCPOri = '" + Converter.fixString(EmCPOri) + "', EmCPAce = '" + Converter.fixString(EmCPAce) + "', EmCRPPro = '" + Converter.fixString(EmCRPPro) + "', EmCRTPro = '" + Converter.fixString(EmCRTPro) + "', EmCPAlb = '" + Converter.fixString(EmCPAlb) + "' where " +
                getWhereCondition();
            update(sSQL);
        }

        /// <summary>
        /// Deletes whatever row matches the current key fields; nothing here checks that the
        /// element was read first.
        /// </summary>
        public override void delete()
        {
            String sSQL = "delete from empcart1 where " + getWhereCondition();
            delete(sSQL);
        }

        /// <summary>
        /// Both values are quoted as text, unlike getWhereCondition, where EmCPNro goes in bare.
        /// </summary>
        public String getWhereConditionByEmCPOri()
        {
            String sSQL = "EMIBCOD = '" +
                Converter.fixString(EMIBCOD) + "' and EmCPOri = '" +
                Converter.fixString(EmCPOri) + "'";
            return sSQL;
        }
        /// <summary>
        /// The number is emitted bare through NumberUtil.toString, so EmCPNro is compared as a
        /// number, not as text.
        /// </summary>
        public String getWhereCondition()
        {
            String sSQL = "EMIBCOD = '" +
                Converter.fixString(EMIBCOD) + "' and EmCPNro = " +
                NumberUtil.toString(EmCPNro);
            return sSQL;
        }

        public void setEMIBCOD(String EMIBCOD)
        {
            this.EMIBCOD = EMIBCOD;
        }
        public void setEmCPNro(int EmCPNro)
        {
            this.EmCPNro = EmCPNro;
        }
        public void setEmCPOri(String EmCPOri)
        {
            this.EmCPOri = EmCPOri;
        }
        public void setEmCPAce(String EmCPAce)
        {
            this.EmCPAce = EmCPAce;
        }
        public void setEmCRPPro(String EmCRPPro)
        {
            this.EmCRPPro = EmCRPPro;
        }
        public void setEmCRTPro(String EmCRTPro)
        {
            this.EmCRTPro = EmCRTPro;
        }
        public void setEmCPAlb(String EmCPAlb)
        {
            this.EmCPAlb = EmCPAlb;
        }
        public String getEMIBCOD()
        {
            return EMIBCOD;
        }
        public int getEmCPNro()
        {
            return EmCPNro;
        }
        public String getEmCPOri()
        {
            return EmCPOri;
        }
        public String getEmCPAce()
        {
            return EmCPAce;
        }
        public String getEmCRPPro()
        {
            return EmCRPPro;
        }
        public String getEmCRTPro()
        {
            return EmCRTPro;
        }
        public String getEmCPAlb()
        {
            return EmCPAlb;
        }
    }

    public class EmpCart1DataBaseContainer : GenericDataBaseContainer
    {
        public EmpCart1DataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        public override void read()
        {
            String sSQL = "select * from empcart1";
            read(sSQL);
        }

        /// <summary>
        /// Prefix search joined by or over the six text columns; EmCPNro is not searched. Empty
        /// text selects the whole table, and searchText must not be null because its Length is
        /// read.
        /// </summary>
        public void readByDesc(String searchText, int rows)
        {
            String sSQL = "select * from empcart1";
            if (searchText.Length > 0)
            {
                sSQL += " where EMIBCOD like '" + Converter.fixString(searchText) + "%'";
                sSQL += " or EmCPOri like '" + Converter.fixString(searchText) + "%'";
                sSQL += " or EmCPAce like '" + Converter.fixString(searchText) + "%'";
                sSQL += " or EmCRPPro like '" + Converter.fixString(searchText) + "%'";
                sSQL += " or EmCRTPro like '" + Converter.fixString(searchText) + "%'";
                sSQL += " or EmCPAlb like '" + Converter.fixString(searchText) + "%'";
            }
            // A row count of zero or less leaves the statement without a limit.
            if (rows > 0)
            {
                sSQL = DBFormatter.selectTopRows(sSQL, rows);
            }
            read(sSQL);
        }
        /// <summary>
        /// Reads every remaining row, building one EmpCart1DataBase per row with this container's
        /// dataBaseAccess and adding it after the element loads its columns.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                EmpCart1DataBase tcl = new EmpCart1DataBase(dataBaseAccess);
                tcl.load(reader);
                Add(tcl);
            }
        }

        /// <summary>
        /// Removes all rows of empcart1 regardless of which rows this container holds.
        /// </summary>
        public override void truncate()
        {
            String sSQL = "truncate table empcart1";
            truncate(sSQL);
        }

        /// <summary>
        /// Every row for one company, with no row limit and no ordering clause, so row order is
        /// whatever the database returns.
        /// </summary>
        public void readPorEmpresa(string codEmpresa)
        {
            String sSQL = "select * from empcart1 where EMIBCOD = '" + Converter.fixString(codEmpresa) + "'";
            read(sSQL);
        }
    }
}
