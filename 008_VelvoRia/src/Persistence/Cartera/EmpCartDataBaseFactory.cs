/*
 * Maps rows of the EmpCart table to objects and back. EmpCartDataBase holds one row's ten columns,
 * loads them from a reader, and writes, updates or deletes itself through SQL built from its own
 * fields. EmpCartDataBaseContainer fetches many rows and wraps each in an element. The key pair
 * EMIBCOD and EMCNRO feeds getWhereCondition, whose clause is shared by read, exists, update and
 * delete, so both fields must be set before any of those calls.
 */
using System;
using System.Text;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Cartera
{
    public class EmpCartDataBase : GenericDataBaseElement
    {
        /// <summary>
        /// Together with EMCNRO this forms the key used in every keyed statement of the element.
        /// </summary>
        private String EMIBCOD;
        private int EMCNRO;
        private String EMCCORI;
        private String EMCCACE;
        private String EMCCVTO;
        private String EMCCGCO;
        private String EMCCIMG;
        private String EMCCREC;
        private String EMCRPCLI;
        private String EMCRTCLI;

        public EmpCartDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        /// <summary>
        /// Fills the fields from the row whose key matches the current EMIBCOD and EMCNRO,
        /// returning what the inherited read reports.
        /// </summary>
        public bool read()
        {
            String sSQL = "select * from EmpCart where " + getWhereCondition();
            return read(sSQL);
        }

        /// <summary>
        /// Uses the same keyed query as read but only tests for a match, leaving the fields
        /// untouched.
        /// </summary>
        public bool exists()
        {
            String sSQL = "select * from EmpCart where " + getWhereCondition();
            return exists(sSQL);
        }

        /// <summary>
        /// Each column is fetched by name, EMCNRO as a 32-bit integer and the other nine as
        /// strings, so the order of columns returned by select * does not matter.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            EMIBCOD = reader.GetString("EMIBCOD");
            EMCNRO = reader.GetInt32("EMCNRO");
            EMCCORI = reader.GetString("EMCCORI");
            EMCCACE = reader.GetString("EMCCACE");
            EMCCVTO = reader.GetString("EMCCVTO");
            EMCCGCO = reader.GetString("EMCCGCO");
            EMCCIMG = reader.GetString("EMCCIMG");
            EMCCREC = reader.GetString("EMCCREC");
            EMCRPCLI = reader.GetString("EMCRPCLI");
            EMCRTCLI = reader.GetString("EMCRTCLI");
        }

        /// <summary>
        /// The ten values follow the column list in order, so adding or moving a column means
        /// changing both. EMCNRO is written unquoted through NumberUtil.toString, and every text
        /// value is quoted after Converter.fixString.
        /// </summary>
        public override void write()
        {
            String sSQL = "insert into EmpCart(EMIBCOD,EMCNRO,EMCCORI,EMCCACE,EMCCVTO,EMCCGCO,EMCCIMG,EMCCREC,EMCRPCLI,EMCRTCLI) values ('" +
                Converter.fixString(EMIBCOD) + "'," +
                NumberUtil.toString(EMCNRO) + ",'" +
                Converter.fixString(EMCCORI) + "','" +
                Converter.fixString(EMCCACE) + "','" +
                Converter.fixString(EMCCVTO) + "','" +
                Converter.fixString(EMCCGCO) + "','" +
                Converter.fixString(EMCCIMG) + "','" +
                Converter.fixString(EMCCREC) + "','" +
                Converter.fixString(EMCRPCLI) + "','" +
                Converter.fixString(EMCRTCLI) + "')";
            write(sSQL);
        }

        /// <summary>
        /// Every column, the key included, is set from the current fields, and the row is found
        /// with the key built from those same fields. After EMIBCOD or EMCNRO changes in memory,
        /// update targets the row with the new key rather than the one originally loaded.
        /// </summary>
        public override void update()
        {
            String sSQL = "update EmpCart set EMIBCOD = '" + Converter.fixString(EMIBCOD) + "', EMCNRO = " + NumberUtil.toString(EMCNRO) + ", EMCCORI = '" + Converter.fixString(EMCCORI) + "', EMCCACE = '" + Converter.fixString(EMCCACE) + "', EMCCVTO = '" + Converter.fixString(EMCCVTO) + "', EMCCGCO = '" + Converter.fixString(EMCCGCO) + "', EMCCIMG = '" + Converter.fixString(EMCCIMG) + "', EMCCREC = '" + Converter.fixString(EMCCREC) + "', EMCRPCLI = '" + Converter.fixString(EMCRPCLI) + "', EMCRTCLI = '" + Converter.fixString(EMCRTCLI) + "' where " +
                getWhereCondition();
            update(sSQL);
        }

        /// <summary>
        /// Removes the row matching the current key fields, whether or not the element was read
        /// first.
        /// </summary>
        public override void delete()
        {
            String sSQL = "delete from EmpCart where " + getWhereCondition();
            delete(sSQL);
        }

        /// <summary>
        /// EMCNRO is emitted bare, so it is compared as a number. The trailing space keeps a
        /// separator before any text appended after the clause.
        /// </summary>
        public String getWhereCondition()
        {
            String sSQL = "EMIBCOD = '" +
                Converter.fixString(EMIBCOD) + "' and EMCNRO = " +
                NumberUtil.toString(EMCNRO) + " ";
            return sSQL;
        }

        public void setEMIBCOD(String EMIBCOD)
        {
            this.EMIBCOD = EMIBCOD;
        }
        public void setEMCNRO(int EMCNRO)
        {
            this.EMCNRO = EMCNRO;
        }
        public void setEMCCORI(String EMCCORI)
        {
            this.EMCCORI = EMCCORI;
        }
        public void setEMCCACE(String EMCCACE)
        {
            this.EMCCACE = EMCCACE;
        }
        public void setEMCCVTO(String EMCCVTO)
        {
            this.EMCCVTO = EMCCVTO;
        }
        public void setEMCCGCO(String EMCCGCO)
        {
            this.EMCCGCO = EMCCGCO;
        }
        public void setEMCCIMG(String EMCCIMG)
        {
            this.EMCCIMG = EMCCIMG;
        }
        public void setEMCCREC(String EMCCREC)
        {
            this.EMCCREC = EMCCREC;
        }
        public void setEMCRPCLI(String EMCRPCLI)
        {
            this.EMCRPCLI = EMCRPCLI;
        }
        public void setEMCRTCLI(String EMCRTCLI)
        {
            this.EMCRTCLI = EMCRTCLI;
        }

        public String getEMIBCOD()
        {
            return EMIBCOD;
        }
        public int getEMCNRO()
        {
            return EMCNRO;
        }
        public String getEMCCORI()
        {
            return EMCCORI;
        }
        public String getEMCCACE()
        {
            return EMCCACE;
        }
        public String getEMCCVTO()
        {
            return EMCCVTO;
        }
        public String getEMCCGCO()
        {
            return EMCCGCO;
        }
        public String getEMCCIMG()
        {
            return EMCCIMG;
        }
        public String getEMCCREC()
        {
            return EMCCREC;
        }
        public String getEMCRPCLI()
        {
            return EMCRPCLI;
        }
        public String getEMCRTCLI()
        {
            return EMCRTCLI;
        }

    }

    public class EmpCartDataBaseContainer : GenericDataBaseContainer
    {
        public EmpCartDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        public override void read()
        {
            String sSQL = "select * from EmpCart";
            read(sSQL);
        }

        /// <summary>
        /// Prefix search joined by or across all ten columns, including EMCNRO, which is matched
        /// with LIKE against the same text as the string columns. Empty text selects the whole
        /// table, and a null searchText fails on Length.
        /// </summary>
        public void readByDesc(String searchText, int rows)
        {
            String sSQL = "select * from EmpCart";
            if (searchText.Length > 0)
            {
                sSQL += " where EMIBCOD like '" + Converter.fixString(searchText) + "%'";
                sSQL += " or EMCNRO like '" + Converter.fixString(searchText) + "%'";
                sSQL += " or EMCCORI like '" + Converter.fixString(searchText) + "%'";
                sSQL += " or EMCCACE like '" + Converter.fixString(searchText) + "%'";
                sSQL += " or EMCCVTO like '" + Converter.fixString(searchText) + "%'";
                sSQL += " or EMCCGCO like '" + Converter.fixString(searchText) + "%'";
                sSQL += " or EMCCIMG like '" + Converter.fixString(searchText) + "%'";
                sSQL += " or EMCCREC like '" + Converter.fixString(searchText) + "%'";
                sSQL += " or EMCRPCLI like '" + Converter.fixString(searchText) + "%'";
                sSQL += " or EMCRTCLI like '" + Converter.fixString(searchText) + "%'";
            }
            // Only a positive row count changes the statement; zero or a negative value leaves it
            // unlimited.
            if (rows > 0)
            {
                sSQL = DBFormatter.selectTopRows(sSQL, rows);
            }
            read(sSQL);
        }
        /// <summary>
        /// Walks the reader to its end, creating an EmpCartDataBase per row with this container's
        /// dataBaseAccess and adding it once its columns are loaded.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                EmpCartDataBase tcl = new EmpCartDataBase(dataBaseAccess);
                tcl.load(reader);
                Add(tcl);
            }
        }

        /// <summary>
        /// Removes all rows of EmpCart, not only those this container holds.
        /// </summary>
        public override void truncate()
        {
            String sSQL = "truncate table EmpCart";
            truncate(sSQL);
        }

        /// <summary>
        /// Loads every EmpCart row of one company, with no limit and no ordering, so row order is
        /// whatever the database returns.
        /// </summary>
        public void readPorEmpresa(string codEmpresa)
        {
            String sSQL = "select * from EmpCart " +
                          " where EMIBCOD = '" + Converter.fixString(codEmpresa) + "' ";
            read(sSQL);
        }
    }
}
