/*
 * Maps one row of the medcerti table onto an object and moves it to and from the database. The key
 * fields OBRCOD, TPreCod, MedCerCod and MedCerLNum feed getWhereCondition, which read, exists,
 * update, delete and Lock append to their statements, so callers set those fields first. Several
 * other methods ignore the fields and take their filters as parameters, selecting, counting or
 * deleting by certification, MedCerCapC and MedCerDesC. Statements are literal SQL text: strings
 * pass through Converter.fixString inside quotes, and numbers mostly go through
 * NumberUtil.toString.
 */
using System;
using System.Data;
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

/**
 * MedCertiDataBase.
 */
namespace VelvoRia.Persistence.PresupuestosObra.Mediciones
{
    /// <summary>
    /// Holds one medcerti line. The SQL-string overloads of read, exists, write, update, delete,
    /// readInt and readDecimal used here come from GenericDataBaseElement.
    /// </summary>
    public class MedCertiDataBase : GenericDataBaseElement
    {
        /// <summary>
        /// The first four fields form the key matched by getWhereCondition. MedCerCapC, MCerDesCon
        /// and MedCerDesC are the extra columns that the parameter-based lookups filter on.
        /// </summary>
        private String OBRCOD; // CHAR (6, 0) not null
        private String TPreCod; // CHAR (20, 0) not null
        private int MedCerCod; // DECIMAL (6, 0) not null
        private int MedCerLNum; // DECIMAL (3, 0) not null
        private String MedCerCapC; // CHAR (20, 0)
        private int MCerDesCon; // DECIMAL (3, 0)
        private String MedCerDesC; // CHAR (20, 0)
        /// <summary>
        /// MedCerPorc carries three decimals per its column note and MedCerMed two. Both are
        /// written unquoted, and nothing here rounds them.
        /// </summary>
        private decimal MedCerPorc; // DECIMAL (7, 3)
        private decimal MedCerMed; // DECIMAL (12, 2)
        private int MedCNumL; // DECIMAL (3, 0)
        private decimal MedCerDesP; // DECIMAL (15, 2)
        
        /**
         * This Bean is used to read, insert, update and delete certification measurements.
         * @param dataBaseAccess
         */
        public MedCertiDataBase (DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
      
        }
        
        /**
         * Read a row by Primary Key.
         */
        public bool read()
        {
            // Filters on all four key fields. exists sends the same statement to the inherited
            // exists instead of read.
            String sqlstmt = "select * from medcerti where " + getWhereCondition();
            return read(sqlstmt);
        }
        
        /**
         * Checks whether a row exists with the current keys.
         */
        public bool exists()
        {
            // Keys
            String sqlstmt = "select * from medcerti where " + getWhereCondition();

            // Execute
            return exists(sqlstmt);
        }
        
        /**
         * Loads the current row of the reader.
         */ 
        internal override void load(NotNullDataReader reader)
        {
            // Loads the row.
            OBRCOD = reader.GetString("OBRCOD");
            // Columns are fetched by name, and all eleven must be in the result. The container
            // advances the reader and calls this once per row, so this method must not move the
            // reader.
            TPreCod = reader.GetString("TPreCod");
            MedCerCod = reader.GetInt32("MedCerCod");
            MedCerLNum = reader.GetInt32("MedCerLNum");
            MedCerCapC = reader.GetString("MedCerCapC");
            MCerDesCon = reader.GetInt32("MCerDesCon");
            MedCerDesC = reader.GetString("MedCerDesC");
            MedCerPorc = reader.GetDecimal("MedCerPorc");
            MedCerMed = reader.GetDecimal("MedCerMed");
            MedCNumL = reader.GetInt32("MedCNumL");
            MedCerDesP = reader.GetDecimal("MedCerDesP");
        }
        
        /**
         * Writes a row in the database.
         */
        public override void write()
        {
        // Inserts all eleven columns. The value list must stay in the same order as the column
        // list, with text values quoted and numeric ones not.
        String sqlstmt = "insert into medcerti(OBRCOD,TPreCod,MedCerCod,MedCerLNum,MedCerCapC,"
                        + "MCerDesCon,MedCerDesC,MedCerPorc,MedCerMed,MedCNumL,MedCerDesP) values ("
        + "'" + Converter.fixString(OBRCOD) + "'," + "'"
        + Converter.fixString(TPreCod) + "'," + NumberUtil.toString(MedCerCod) + ","
        + NumberUtil.toString(MedCerLNum) + "," + "'" + Converter.fixString(MedCerCapC) + "',"
        + NumberUtil.toString(MCerDesCon) + "," + "'" + Converter.fixString(MedCerDesC) + "',"
        + NumberUtil.toString(MedCerPorc) + "," + NumberUtil.toString(MedCerMed) + ","
        + NumberUtil.toString(MedCNumL) + ","
        + NumberUtil.toString(MedCerDesP) + ")";
        
        // Execute
        write(sqlstmt);
        }
        
        /**
         * Updates a row in the database.
         */
        public override void update()
        {
        // Updates the current record.
        String sqlstmt = "update medcerti set OBRCOD = '" + Converter.fixString(OBRCOD)
                + "', TPreCod = '" + Converter.fixString(TPreCod)
                + "', MedCerCod = " + NumberUtil.toString(MedCerCod)
                + ", MedCerLNum = " + NumberUtil.toString(MedCerLNum)
                + ", MedCerCapC = '" + Converter.fixString(MedCerCapC)
                + "', MCerDesCon = " + NumberUtil.toString(MCerDesCon)
                + ", MedCerDesC = '" + Converter.fixString(MedCerDesC)
                + "', MedCerPorc = " + NumberUtil.toString(MedCerPorc)
                + ", MedCerMed = " + NumberUtil.toString(MedCerMed)
                + ", MedCNumL = " + NumberUtil.toString(MedCNumL)
                + ", MedCerDesP = " + NumberUtil.toString(MedCerDesP)           
                + " where " + getWhereCondition();

        // Execute
        update(sqlstmt);
        }
        
        /**
         * Deletes a row.
         */
        public override void delete()
        {
        // Removes only the line matched by the four key fields as they are currently set.
        String sqlstmt = "delete from medcerti where " + getWhereCondition();
        
        // Execute
        delete(sqlstmt);
        }
        /**
         * Borra todos los registros de una certificacion.
         * @param obra
         * @param presupuesto
         * @param codigo
         */
        public void deleteAll(String obra, String presupuesto, int codigo)
        {
        // Ignores the object's fields and deletes every line for the given obra, presupuesto and
        // codigo, whatever their MedCerLNum.
        String sqlstmt = "delete from medcerti where ObrCod = '" + Converter.fixString(obra) + "' and " 
            + "TPreCod = '" + Converter.fixString(presupuesto) + "' and MedCerCod = " + NumberUtil.toString(codigo);
        delete(sqlstmt);
        }

        /**
         * Comprueba existencia mediciones
         * @param sObra
         * @param sPresupuesto
         * @param iCodCert
         * @param sCapitulo
         * @param sDescomp
         * @return
         */
        public bool existsByCapituloDescomp(String sObra, String sPresupuesto, int iCodCert, String sCapitulo, String sDescomp)
        {
            // Checks for any line of the certification with the given MedCerCapC and MedCerDesC.
            // Neither the line number nor MCerDesCon is part of the match, so several lines can
            // satisfy it.
            String sqlstmt = "select * from medcerti where " 
                    + "ObrCod = '" + Converter.fixString(sObra) + "' and " 
                    + "TPreCod = '" + Converter.fixString(sPresupuesto) + "' and "
                    + "MedCerCod = '" + NumberUtil.toString(iCodCert) + "' and "
                    + "MedCerCapC = '" + Converter.fixString(sCapitulo) + "' and "
                    + "MedCerDesC = '" + Converter.fixString(sDescomp) + "'";

            return exists(sqlstmt);
        }
        /**
         * Carga la medicion descompuesto
         * @param sObra
         * @param sPresupuesto
         * @param sCapitulo
         * @param sDescomp
         * @param iCodCertif
         */
        public void readByDescompuesto(String sObra, String sPresupuesto, String sCapitulo, String sDescomp, int iCodCertif)
        {
            // Loads a line by the same five criteria as existsByCapituloDescomp, in a different
            // order. If several lines match, which one ends up in the fields is up to the
            // inherited read.
            String sqlstmt = "select * from medcerti where "
                    + "ObrCod = '" + Converter.fixString(sObra) + "' and " 
                    + "TPreCod = '" + Converter.fixString(sPresupuesto) + "' and "
                    + "MedCerCapC = '" + Converter.fixString(sCapitulo) + "' and "
                    + "MedCerDesC = '" + Converter.fixString(sDescomp) + "' and "
                    + "MedCerCod = '" + NumberUtil.toString(iCodCertif) + "'";

            // Performs the query.
            read(sqlstmt);
        }

        /**
         * Numero de linea maximo
         * @param sObra
         * @param sPresupuesto
         * @param iCodCert
         * @return
         */
        public int readNumeroLineaMax(String sObra, String sPresupuesto, int iCodCert)
        {
            String sqlstmt = "select MAX(MedCerLNum) MedCerLNum from medcerti where "
                    + "ObrCod = '" + Converter.fixString(sObra) + "' and "
                    + "TPreCod = '" + Converter.fixString(sPresupuesto) + "' and "
                    + "MedCerCod = '" + NumberUtil.toString(iCodCert) + "'";

            return readInt(sqlstmt, "MedCerLNum");
        }

        /// <summary>
        /// Returns a single MEDCERMED value instead of loading the fields. Unlike the other
        /// lookups, it also filters on MCerDesCon, and it formats the certification code and that
        /// number with ToString rather than NumberUtil.toString.
        /// </summary>
        public decimal read(String sCodigoObra, String sPTpreCod,
                                    decimal dMedcercod, String sCapCod, String sParDesCod, int iParDesCon)
        {
            String sqlstmt = "SELECT   MEDCERMED FROM   MEDCERTI WHERE";
            sqlstmt = sqlstmt + "   OBRCOD = '" + Converter.fixString(sCodigoObra) + "'";
            sqlstmt = sqlstmt + " AND  TPRECOD = '" + Converter.fixString(sPTpreCod) + "'  ";
            sqlstmt = sqlstmt + " AND  MEDCERCOD = " + dMedcercod.ToString() + " ";
            sqlstmt = sqlstmt + " AND  MEDCERCAPC = '" + Converter.fixString(sCapCod) + "'  ";
            sqlstmt = sqlstmt + " AND  MCERDESCON = " + iParDesCon.ToString() + "  ";
            sqlstmt = sqlstmt + " AND  MEDCERDESC = '" + Converter.fixString(sParDesCod) + "' ";

            return readDecimal(sqlstmt, "MEDCERMED");
        }

        /// <summary>
        /// Runs the same keyed select as read, with for update nowait. The row is locked for the
        /// current database transaction, and the statement fails immediately instead of waiting if
        /// another session holds the lock.
        /// </summary>
        public bool Lock()
        {
        String sqlstmt = "select * from medcerti where " + getWhereCondition() + " for update nowait";
        
        return read(sqlstmt);
        }

        /**
         * Creates the where condition with your keys.
         * @return
         */
        public String getWhereCondition()
        {
        // Builds OBRCOD = '…' and TPreCod = '…' and MedCerCod = … and MedCerLNum = …. update sets
        // the four key columns to the same values it matches on, so it never moves a line to
        // another key.
        String sqlstmt = "OBRCOD = '" + Converter.fixString(OBRCOD) + "' and "
        + "TPreCod = '" + Converter.fixString(TPreCod) + "' and " + "MedCerCod = "
        + NumberUtil.toString(MedCerCod) + " and " + "MedCerLNum = "
        + NumberUtil.toString(MedCerLNum);
        
        // Returns the condition.
        return sqlstmt;
        }
        
        /// <summary>
        /// Setters store values without checks. The key setters decide which row the next keyed
        /// operation targets.
        /// </summary>
        public void setOBRCOD (String OBRCOD)
        {
            this.OBRCOD = OBRCOD;
        }

        public void setTPreCod (String TPreCod)
        {
            this.TPreCod = TPreCod;
        }

        public void setMedCerCod (int MedCerCod)
        {
            this.MedCerCod = MedCerCod;
        }

        public void setMedCerLNum (int MedCerLNum)
        {
            this.MedCerLNum = MedCerLNum;
        }

        public void setMedCerCapC (String MedCerCapC)
        {
            this.MedCerCapC = MedCerCapC;
        }

        public void setMCerDesCon (int MCerDesCon)
        {
            this.MCerDesCon = MCerDesCon;
        }

        public void setMedCerDesC (String MedCerDesC)
        {
            this.MedCerDesC = MedCerDesC;
        }

        public void setMedCerPorc (decimal MedCerPorc)
        {
            this.MedCerPorc = MedCerPorc;
        }

        public void setMedCerMed (decimal MedCerMed)
        {
            this.MedCerMed = MedCerMed;
        }

        public void setMedCNumL (int MedCNumL)
        {
            this.MedCNumL = MedCNumL;
        }

        public void setMedCerDesP (decimal MedCerDesP)
        {
            this.MedCerDesP = MedCerDesP;
        }
        
        /// <summary>
        /// Getters return the values last set or loaded.
        /// </summary>
        public String getOBRCOD()
        {
            return OBRCOD;
        }

        public String getTPreCod()
        {
            return TPreCod;
        }

        public int getMedCerCod()
        {
            return MedCerCod;
        }

        public int getMedCerLNum()
        {
            return MedCerLNum;
        }

        public String getMedCerCapC()
        {
            return MedCerCapC;
        }

        public int getMCerDesCon()
        {
            return MCerDesCon;
        }

        public String getMedCerDesC()
        {
            return MedCerDesC;
        }

        public decimal getMedCerPorc()
        {
            return MedCerPorc;
        }

        public decimal getMedCerMed()
        {
            return MedCerMed;
        }

        public int getMedCNumL()
        {
            return MedCNumL;
        }

        public decimal getMedCerDesP()
        {
            return MedCerDesP;
        }
        
    }
}
