/*
 * Maps one row of the finalcer table onto an object and moves it to and from the database. The
 * fields ObrCod, TpreCod, MedCerCod and FinCerLNum form the key. read, exists, delete and Lock
 * build their where clause from whatever those fields hold at call time, through
 * getWhereCondition, so callers set the keys first. write inserts all seventeen fields as a new
 * row, update rewrites them on the row matched by the keys, and deleteAll widens the match to
 * every line sharing the first three keys. Each statement is plain SQL text: strings pass through
 * Converter.fixString inside single quotes, and numbers pass through NumberUtil.toString.
 */
using System;
using System.Data;
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

/**
 * FinalCerDataBase.
 */
namespace VelvoRia.Persistence.PresupuestosObra.Mediciones
{
    /// <summary>
    /// Holds one finalcer line. The read, exists, write, update and delete overloads that take a
    /// finished SQL string come from GenericDataBaseElement, and this class only composes those
    /// strings.
    /// </summary>
    public class FinalCerDataBase : GenericDataBaseElement
    {
        /// <summary>
        /// The first four fields are the composite key used by getWhereCondition. The column sizes
        /// in the trailing notes are not checked anywhere here: setters store any length or scale,
        /// and the database decides what to accept.
        /// </summary>
        private String ObrCod; // CHAR (6, 0) not null
        private String TpreCod; // CHAR (20, 0) not null
        private int MedCerCod; // DECIMAL (6, 0) not null
        private int FinCerLNum; // DECIMAL (3, 0) not null
        private String FinCerLit; // CHAR (30, 0) not null
        private String FinCerOpe; // CHAR (30, 0) not null
        private decimal FinCerPor; // DECIMAL (5, 2)
        private String FinCerLin1; // CHAR (30, 0) not null
        private String FinCerLin2; // CHAR (30, 0) not null
        private decimal FinCerTot; // DECIMAL (10, 2)
        /// <summary>
        /// FinRetSN and FinCerSN are one-character text columns, quoted like the other strings and
        /// included in the container's text search.
        /// </summary>
        private String FinRetSN; // CHAR (1, 0) not null
        private decimal FinRetTot; // DECIMAL (10, 2)
        private String FinCerSN; // CHAR (1, 0) not null
        private decimal FinCerTotE; // DECIMAL (10, 2)
        private decimal FinRetTotE; // DECIMAL (10, 2)
        private decimal FinCerTotR; // DECIMAL (10, 2)
        private decimal FinRetTotR; // DECIMAL (10, 2)
        
        /**
         * This Bean is used to read, insert, update and delete final certification lines.
         * @param dataBaseAccess
         */
        public FinalCerDataBase (DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        
        }
        
        /**
         * Read a row by Primary Key.
         */
        public bool read()
        {
            // Filters on all four key fields. exists builds the same statement and differs only in
            // handing it to the inherited exists instead of read.
            String sqlstmt = "select * from finalcer where " + getWhereCondition();
            return read(sqlstmt);
        }
        
        /**
         * Checks whether a row exists with the current keys.
         */
        public bool exists()
        {
            // Keys
            String sqlstmt = "select * from finalcer where " + getWhereCondition();

            // Execute
            return exists(sqlstmt);
        }
        
        /**
         * Loads the current row of the reader.
         */ 
        internal override void load(NotNullDataReader reader)
        {
            // Loads the row.
            ObrCod = reader.GetString("ObrCod");
            // Columns are fetched by name, so their order in the select does not matter, but all
            // seventeen names must be in the result. The container advances the reader and then
            // calls this once per row, so this method must not move the reader itself.
            TpreCod = reader.GetString("TpreCod");
            MedCerCod = reader.GetInt32("MedCerCod");
            FinCerLNum = reader.GetInt32("FinCerLNum");
            FinCerLit = reader.GetString("FinCerLit");
            FinCerOpe = reader.GetString("FinCerOpe");
            FinCerPor = reader.GetDecimal("FinCerPor");
            FinCerLin1 = reader.GetString("FinCerLin1");
            FinCerLin2 = reader.GetString("FinCerLin2");
            FinCerTot = reader.GetDecimal("FinCerTot");
            FinRetSN = reader.GetString("FinRetSN");
            FinRetTot = reader.GetDecimal("FinRetTot");
            FinCerSN = reader.GetString("FinCerSN");
            FinCerTotE = reader.GetDecimal("FinCerTotE");
            FinRetTotE = reader.GetDecimal("FinRetTotE");
            FinCerTotR = reader.GetDecimal("FinCerTotR");
            FinRetTotR = reader.GetDecimal("FinRetTotR");
        }
        
        /**
         * Writes a row in the database.
         */
        public override void write()
        {
        // Inserts a new row with all seventeen columns. The value list must stay
        // position-for-position aligned with the column list, so a column added on one side needs
        // its value at the same place on the other. Text values sit between single quotes and
        // numeric ones do not.
        String sqlstmt = "insert into finalcer(ObrCod,TpreCod,MedCerCod,FinCerLNum,FinCerLit,"
                + "FinCerOpe,FinCerPor,FinCerLin1,FinCerLin2,FinCerTot,FinRetSN,FinRetTot,FinCerSN,"
                +"FinCerTotE,FinRetTotE,FinCerTotR,FinRetTotR) values ("
        + "'" + Converter.fixString(ObrCod) + "'," + "'"
        + Converter.fixString(TpreCod) + "'," + NumberUtil.toString(MedCerCod) + ","
        + NumberUtil.toString(FinCerLNum) + "," + "'" + Converter.fixString(FinCerLit) + "'," + "'"
        + Converter.fixString(FinCerOpe) + "'," + NumberUtil.toString(FinCerPor) + "," + "'"
        + Converter.fixString(FinCerLin1) + "'," + "'" + Converter.fixString(FinCerLin2) + "',"
        + NumberUtil.toString(FinCerTot) + "," + "'" + Converter.fixString(FinRetSN) + "',"
        + NumberUtil.toString(FinRetTot) + "," + "'" + Converter.fixString(FinCerSN) + "',"
        + NumberUtil.toString(FinCerTotE) + "," + NumberUtil.toString(FinRetTotE) + ","
        + NumberUtil.toString(FinCerTotR) + "," + NumberUtil.toString(FinRetTotR) +")";
        
        // Execute
        write(sqlstmt);
        }
        
        /**
         * Updates a row in the database.
         */
        public override void update()
        {
        // Updates the current record.
        String sqlstmt = "update finalcer set ObrCod = '" + Converter.fixString(ObrCod)
                + "', TpreCod = '" + Converter.fixString(TpreCod)
                + "', MedCerCod = " + NumberUtil.toString(MedCerCod)
                + ", FinCerLNum = " + NumberUtil.toString(FinCerLNum)
                + ", FinCerLit = '" + Converter.fixString(FinCerLit)
                + "', FinCerOpe = '" + Converter.fixString(FinCerOpe)
                + "', FinCerPor = " + NumberUtil.toString(FinCerPor)
                + ", FinCerLin1 = '" + Converter.fixString(FinCerLin1)
                + "', FinCerLin2 = '" + Converter.fixString(FinCerLin2)
                + "', FinCerTot = " + NumberUtil.toString(FinCerTot)
                + ", FinRetSN = '" + Converter.fixString(FinRetSN)
                + "', FinRetTot = " + NumberUtil.toString(FinRetTot)
                + ", FinCerSN = '" + Converter.fixString(FinCerSN)
                + "', FinCerTotE = " + NumberUtil.toString(FinCerTotE)
                + ", FinRetTotE = " + NumberUtil.toString(FinRetTotE)
                + ", FinCerTotR = " + NumberUtil.toString(FinCerTotR)
                + ", FinRetTotR = " + NumberUtil.toString(FinRetTotR)   
                + " where " + getWhereCondition();

        // Execute
        update(sqlstmt);
        }
        
        /**
         * Deletes a row.
         */
        public override void delete()
        {
        // Removes only the line matched by all four keys. Unset fields keep their C# defaults
        // (null for strings, 0 for numbers), and those defaults are what getWhereCondition
        // formats.
        String sqlstmt = "delete from finalcer where " + getWhereCondition();
        
        // Execute
        delete(sqlstmt);
        }
        
        /**
         * Deletes all lines of the current certification.
         */
        public void deleteAll()
        {
        String sqlstmt = "delete from finalcer where ObrCod = '" + Converter.fixString(ObrCod) + "' and " 
            + "TpreCod = '" + Converter.fixString(TpreCod) + "' and MedCerCod = " + NumberUtil.toString(MedCerCod);
        delete(sqlstmt);
        }

        /// <summary>
        /// Reads the keyed row while taking a row lock. With for update nowait, the selected row is
        /// held for the current database transaction, and the statement fails at once rather than
        /// waiting if another session already holds the lock.
        /// </summary>
        public bool Lock()
        {
        String sqlstmt = "select * from finalcer where " + getWhereCondition() + " for update nowait";
        
        // Uses the same inherited read(sqlstmt) as read, so the return value and the loaded fields
        // follow a plain keyed read.
        return read(sqlstmt);
        }

        /**
         * Creates the where condition with your keys.
         * @return
         */
        public String getWhereCondition()
        {
        // Produces ObrCod = '…' and TpreCod = '…' and MedCerCod = … and FinCerLNum = …, which
        // read, exists, update, delete and Lock all append. update sets the four key columns to
        // the same values it matches on, so it never moves a line to another key.
        String sqlstmt = "ObrCod = '" + Converter.fixString(ObrCod) + "' and "
        + "TpreCod = '" + Converter.fixString(TpreCod) + "' and " + "MedCerCod = "
        + NumberUtil.toString(MedCerCod) + " and " + "FinCerLNum = "
        + NumberUtil.toString(FinCerLNum);
        
        // Returns the condition.
        return sqlstmt;
        }
        
        /// <summary>
        /// Setters store values without checks. The key setters decide which row the next keyed
        /// operation targets.
        /// </summary>
        public void setObrCod (String ObrCod)
        {
            this.ObrCod = ObrCod;
        }

        public void setTpreCod (String TpreCod)
        {
            this.TpreCod = TpreCod;
        }

        public void setMedCerCod (int MedCerCod)
        {
            this.MedCerCod = MedCerCod;
        }

        public void setFinCerLNum (int FinCerLNum)
        {
            this.FinCerLNum = FinCerLNum;
        }

        public void setFinCerLit (String FinCerLit)
        {
            this.FinCerLit = FinCerLit;
        }

        public void setFinCerOpe (String FinCerOpe)
        {
            this.FinCerOpe = FinCerOpe;
        }

        public void setFinCerPor (decimal FinCerPor)
        {
            this.FinCerPor = FinCerPor;
        }

        public void setFinCerLin1 (String FinCerLin1)
        {
            this.FinCerLin1 = FinCerLin1;
        }

        public void setFinCerLin2 (String FinCerLin2)
        {
            this.FinCerLin2 = FinCerLin2;
        }

        public void setFinCerTot (decimal FinCerTot)
        {
            this.FinCerTot = FinCerTot;
        }

        public void setFinRetSN (String FinRetSN)
        {
            this.FinRetSN = FinRetSN;
        }

        public void setFinRetTot (decimal FinRetTot)
        {
            this.FinRetTot = FinRetTot;
        }

        public void setFinCerSN (String FinCerSN)
        {
            this.FinCerSN = FinCerSN;
        }

        public void setFinCerTotE (decimal FinCerTotE)
        {
            this.FinCerTotE = FinCerTotE;
        }

        public void setFinRetTotE (decimal FinRetTotE)
        {
            this.FinRetTotE = FinRetTotE;
        }

        public void setFinCerTotR (decimal FinCerTotR)
        {
            this.FinCerTotR = FinCerTotR;
        }

        public void setFinRetTotR (decimal FinRetTotR)
        {
            this.FinRetTotR = FinRetTotR;
        }
        
        /// <summary>
        /// Getters return the values last set or copied in by load.
        /// </summary>
        public String getObrCod()
        {
            return ObrCod;
        }

        public String getTpreCod()
        {
            return TpreCod;
        }

        public int getMedCerCod()
        {
            return MedCerCod;
        }

        public int getFinCerLNum()
        {
            return FinCerLNum;
        }

        public String getFinCerLit()
        {
            return FinCerLit;
        }

        public String getFinCerOpe()
        {
            return FinCerOpe;
        }

        public decimal getFinCerPor()
        {
            return FinCerPor;
        }

        public String getFinCerLin1()
        {
            return FinCerLin1;
        }

        public String getFinCerLin2()
        {
            return FinCerLin2;
        }

        public decimal getFinCerTot()
        {
            return FinCerTot;
        }

        public String getFinRetSN()
        {
            return FinRetSN;
        }

        public decimal getFinRetTot()
        {
            return FinRetTot;
        }

        public String getFinCerSN()
        {
            return FinCerSN;
        }

        public decimal getFinCerTotE()
        {
            return FinCerTotE;
        }

        public decimal getFinRetTotE()
        {
            return FinRetTotE;
        }

        public decimal getFinCerTotR()
        {
            return FinCerTotR;
        }

        public decimal getFinRetTotR()
        {
            return FinRetTotR;
        }

    }
}
