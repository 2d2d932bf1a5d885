/*
 * Maps one UNIMEDPR row, a measurement line keyed by obra, TPreCod, date and two line numbers, and
 * builds literal SQL for reading, inserting, updating, locking and deleting it through the
 * inherited helpers. Every single-row method filters with getWhereCondition, so all five key
 * fields must be set, by setters or load, before read, exists, update, delete or Lock.
 * deleteLineas and deleteAll act on groups of lines instead: the first drops every line sharing
 * the first four key parts, the second every line of one obra, TPreCod and date.
 * UniMedPrDataBaseContainer creates instances of this class and fills each through load.
 */
using System;
using System.Text; 
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra.Mediciones
{
    /// <summary>
    /// Dates enter the SQL text through DateUtil.getCompleteDateRepresentation and are joined
    /// without quotes, so that helper's output must itself be a complete date expression for the
    /// database.
    /// </summary>
    public class UniMedPrDataBase : GenericDataBaseElement 
    {
        private string ObrCod; // CHAR(10) NOT NULL FOREIGN KEY REFERENCES PROYECTO(PPYCOD) 
        private string TPreCod; // CHAR(5) NOT NULL PRIMARY KEY 
        /// <summary>
        /// Part of the key, so the date written into a where clause must compare equal to the
        /// stored one for read, update, delete and Lock to find the line.
        /// </summary>
        private DateTime MedFecha; // DATE NOT NULL PRIMARY KEY 
        /// <summary>
        /// Groups lines: deleteLineas and the container's readLineasMedicionProduccion take every
        /// MedPLNum under one value of this field.
        /// </summary>
        private int MedProLNum; // INTEGER NOT NULL PRIMARY KEY 
        /// <summary>
        /// Tells lines apart within one MedProLNum, and only getWhereCondition filters on it.
        /// </summary>
        private int MedPLNum; // INTEGER NOT NULL PRIMARY KEY 
        private string MedProDes; // CHAR(150) 
        /// <summary>
        /// The four decimal fields are read with GetDecimal and written through
        /// NumberUtil.toString.
        /// </summary>
        private decimal MedProUni;
        private decimal MedProAlt;
        private decimal MedProLat;
        private decimal MedProLon;

        /// <summary>
        /// Every field starts at its default: null strings, DateTime.MinValue for the date and zero
        /// for the numbers.
        /// </summary>
        public UniMedPrDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }


        ////////////////////////////////////////////////////////////////////////////////////////////////
        // @Data Base Methods
        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        public bool read()
        {
            // Selects the single line named by the five key fields, and the inherited read's
            // result is returned unchanged.
            string sQuery = "select * from UNIMEDPR where " +
                            getWhereCondition();
            return read(sQuery);
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        public bool exists()
        {
            string sQuery = "select * from UNIMEDPR where " +
                            getWhereCondition();
            return exists(sQuery);
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        ///////////////////////////////////////////////////////////////////////////

        internal override void load(NotNullDataReader reader)
        {
            // Reads the decimals with GetDecimal directly, unlike the string round trip in
            // AcopNeceDataBase.load, and the caller positions the reader on a row first.
            ObrCod = reader.GetString("ObrCod");
            TPreCod = reader.GetString("TPreCod");
            MedFecha = reader.GetDateTime("MedFecha");
            MedProLNum = reader.GetInt32("MedProLNum");
            MedPLNum = reader.GetInt32("MedPLNum");
            MedProDes = reader.GetString("MedProDes");
            MedProUni = reader.GetDecimal("MedProUni");
            MedProAlt = reader.GetDecimal("MedProAlt");
            MedProLat = reader.GetDecimal("MedProLat");
            MedProLon = reader.GetDecimal("MedProLon");
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        public override void write()
        {
            // Inserts all ten columns in declaration order. The caller chooses all five key
            // values, since nothing here generates MedPLNum.
            string sQuery = "insert into UNIMEDPR(ObrCod,TPreCod,MedFecha,MedProLNum,MedPLNum,MedProDes,MedProUni,MedProAlt,MedProLat,MedProLon) values (" +
                             "'" + Converter.fixString(ObrCod) + "'," +
                             "'" + Converter.fixString(TPreCod) + "'," +
                             DateUtil.getCompleteDateRepresentation(MedFecha) + "," +
                             NumberUtil.toString(MedProLNum) + "," +
                             NumberUtil.toString(MedPLNum) + "," +
                             "'" + Converter.fixString(MedProDes) + "'," +
                             NumberUtil.toString(MedProUni) + "," +
                             NumberUtil.toString(MedProAlt) + "," +
                             NumberUtil.toString(MedProLat) + "," +
                             NumberUtil.toString(MedProLon) + ")";
            write(sQuery);
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        public override void update()
        {
            // Sets the key columns too, from the same fields used in the where clause, so they
            // keep their values. Changing a key field before calling makes the where clause look
            // for the new key, so moving a line means deleting it and writing it again.
            string sQuery = "update UNIMEDPR " +
                            "set ObrCod = '" + Converter.fixString(ObrCod) + "', " +
                            "TPreCod = '" + Converter.fixString(TPreCod) + "', " +
                            "MedFecha = " + DateUtil.getCompleteDateRepresentation(MedFecha) + ", " +
                            "MedProLNum = " + NumberUtil.toString(MedProLNum) + ", " +
                            "MedPLNum = " + NumberUtil.toString(MedPLNum) + ", " +
                            "MedProDes = '" + Converter.fixString(MedProDes) + "', " +
                            "MedProUni = " + NumberUtil.toString(MedProUni) + ", " +
                            "MedProAlt = " + NumberUtil.toString(MedProAlt) + ", " +
                            "MedProLat = " + NumberUtil.toString(MedProLat) + ", " +
                            "MedProLon = " + NumberUtil.toString(MedProLon) +
                            " where " + getWhereCondition();
            update(sQuery);
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        public override void delete()
        {
            string sQuery = "delete from UNIMEDPR where " +
                            getWhereCondition();
            delete(sQuery);
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        public void deleteLineas()
        {
            // Leaves MedPLNum out of the filter, so every line under this obra, TPreCod, date and
            // MedProLNum is removed, and MedPLNum need not be set.
            string sQuery = "delete from UNIMEDPR where " +
                            "ObrCod = '" + Converter.fixString(ObrCod) + "' and " +
                            "TPreCod = '" + Converter.fixString(TPreCod) + "' and " +
                            "MedFecha = " + DateUtil.getCompleteDateRepresentation(MedFecha) + " and " +
                            "MedProLNum = " + NumberUtil.toString(MedProLNum);
            delete(sQuery);
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        public void deleteAll(string sObra, string sPresupuesto, DateTime fecha)
        {
            // Uses the arguments, not the fields, and drops every line of that obra, TPreCod and
            // date across all MedProLNum values.
            string sQuery = "delete from UNIMEDPR where " +
                             "ObrCod = '" + Converter.fixString(sObra) + "' and " +
                             "TPreCod = '" + Converter.fixString(sPresupuesto) + "' and " +
                             "MedFecha = " + DateUtil.getCompleteDateRepresentation(fecha);
            delete(sQuery);
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        public bool Lock()
        {
            // for update nowait locks the line for the current transaction and makes the statement
            // fail at once, instead of waiting, when another session holds it.
            string sQuery = "select * from UNIMEDPR where " +
                            getWhereCondition() + " for update nowait";
            return read(sQuery);
        }

        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        public string getWhereCondition()
        {
            // Joins all five key columns with and. read, exists, update, delete and Lock share it,
            // so a change here changes which line every one of them touches.
            string cad = "ObrCod = '" + Converter.fixString(ObrCod) + "' and " +
                         "TPreCod = '" + Converter.fixString(TPreCod) + "' and " +
                         "MedFecha = " + DateUtil.getCompleteDateRepresentation(MedFecha) + " and " +
                         "MedProLNum = " + NumberUtil.toString(MedProLNum) + " and " +
                         "MedPLNum = " + NumberUtil.toString(MedPLNum);
            return cad;
        }
        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        // @Methods to set class variables.
        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        public void setObrCod(string ObrCod)
        {
            this.ObrCod = ObrCod;
        }


        public void setTPreCod(string TPreCod)
        {
            this.TPreCod = TPreCod;
        }


        /// <summary>
        /// The stored date becomes part of the key text in every where clause built afterwards.
        /// </summary>
        public void setMedFecha(DateTime MedFecha)
        {
            this.MedFecha = MedFecha;
        }


        /// <summary>
        /// Set together with the rest of the key before read or delete, since the filters use the
        /// values current at call time.
        /// </summary>
        public void setMedProLNum(int MedProLNum)
        {
            this.MedProLNum = MedProLNum;
        }


        public void setMedPLNum(int MedPLNum)
        {
            this.MedPLNum = MedPLNum;
        }


        public void setMedProDes(string MedProDes)
        {
            this.MedProDes = MedProDes;
        }


        public void setMedProUni(decimal MedProUni)
        {
            this.MedProUni = MedProUni;
        }


        public void setMedProAlt(decimal MedProAlt)
        {
            this.MedProAlt = MedProAlt;
        }


        public void setMedProLat(decimal MedProLat)
        {
            this.MedProLat = MedProLat;
        }


        public void setMedProLon(decimal MedProLon)
        {
            this.MedProLon = MedProLon;
        }


        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        // @Methods to get class variables.
        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        public string getObrCod()
        {
            return ObrCod;
        }


        public string getTPreCod()
        {
            return TPreCod;
        }


        public DateTime getMedFecha()
        {
            return MedFecha;
        }


        public int getMedProLNum()
        {
            return MedProLNum;
        }


        public int getMedPLNum()
        {
            return MedPLNum;
        }


        public string getMedProDes()
        {
            return MedProDes;
        }


        public decimal getMedProUni()
        {
            return MedProUni;
        }


        public decimal getMedProAlt()
        {
            return MedProAlt;
        }


        public decimal getMedProLat()
        {
            return MedProLat;
        }


        public decimal getMedProLon()
        {
            return MedProLon;
        }

    }

}
