/*
 * Maps one medprodu row to fields and back, building each SQL statement by string concatenation
 * from those fields or from method arguments. ObrCod, TPreCod, MedFecha and MedProLNum identify a
 * row through getWhereCondition, which read, exists, update, delete and Lock share, so those four
 * must be set by the setters or by load before any of these calls. Other lookups ignore the line
 * number and match on MedCapCod, MedDesCod or MedDesCon, read aggregates or neighbouring dates,
 * and one reads OBRAPRES. Strings go in quoted after Converter.fixString, numbers through
 * NumberUtil.toString and dates through DateUtil.getCompleteDateRepresentation without quotes.
 */
namespace VelvoRia.Persistence.PresupuestosObra.Mediciones
{
    using VelvoRia.Persistence.Access;
    using VelvoRia.Persistence.Util;
    using System;
    using NumberUtil = VelvoRia.Utils.NumberUtil;

    public class MedProduDataBase : GenericDataBaseElement
    {
        /// <summary>
        /// Only the first four fields form the row key, so changing one of them through a setter
        /// changes which row read, update and delete address.
        /// </summary>
        private string ObrCod; 
        private string TPreCod;
        private DateTime MedFecha;
        private int MedProLNum;
        private string MedCapCod;
        private int MedDesCon;
        private string MedDesCod;
        private decimal MedMeter;
        private int MedPNumL;
        private decimal MedPorc;

        public MedProduDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        public bool read()
        {
            // Loads the fields from the row whose key matches the current field values; the bool
            // comes straight from the inherited read.
            string sql = "select * from medprodu where " + getWhereCondition();
            return read(sql);
        }

        public bool exists()
        {
            string sql = "select * from medprodu where " + getWhereCondition();
            return exists(sql);
        }

        /// <summary>
        /// Matches on ObrCod, TPreCod, MedFecha, MedCapCod, MedDesCon and MedDesCod instead of the
        /// line number, so it reports whether any line with those values exists on that date,
        /// whatever its MedProLNum.
        /// </summary>
        public bool existe()
        {
            string sql = "select * from medprodu where ObrCod = '" + Converter.fixString(ObrCod);
            sql = sql + "' and TPreCod = '" + Converter.fixString(TPreCod) + "' and MedFecha = " + DateUtil.getCompleteDateRepresentation(MedFecha);
            sql = sql + " and MedCapCod = '" + Converter.fixString(MedCapCod);
            sql = sql + "' and MedDesCon = " + NumberUtil.toString(MedDesCon);
            sql = sql + " and MedDesCod = '" + Converter.fixString(MedDesCod) + "'";
            return exists(sql);
        }


        /// <summary>
        /// Columns are read by name, so the order in which select * returns them does not matter.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            ObrCod = reader.GetString("ObrCod");
            TPreCod = reader.GetString("TPreCod");
            MedFecha = reader.GetDateTime("MedFecha");
            MedProLNum = reader.GetInt32("MedProLNum");
            MedCapCod = reader.GetString("MedCapCod");
            MedDesCon = reader.GetInt32("MedDesCon");
            MedDesCod = reader.GetString("MedDesCod");
            MedMeter = reader.GetDecimal("MedMeter");
            MedPNumL = reader.GetInt32("MedPNumL");
            MedPorc = reader.GetDecimal("MedPorc");
        }

        public override void write()
        {
            // String columns are wrapped in quotes around Converter.fixString, while the date and
            // the numbers go in without quotes, so DateUtil.getCompleteDateRepresentation has to
            // yield a complete SQL expression on its own.
            string sql = "insert into medprodu(ObrCod,TPreCod,MedFecha,MedProLNum,MedCapCod,MedDesCon," +
                    "MedDesCod,MedMeter,MedPNumL,MedPorc) values ("
                    + "'" + Converter.fixString(ObrCod)
                    + "','" + Converter.fixString(TPreCod)
                    + "'," + DateUtil.getCompleteDateRepresentation(MedFecha)
                    + "," + NumberUtil.toString(MedProLNum)
                    + ",'" + Converter.fixString(MedCapCod)
                    + "'," + NumberUtil.toString(MedDesCon)
                    + ",'" + Converter.fixString(MedDesCod) 
                    + "'," + NumberUtil.toString(MedMeter) 
                    + "," + NumberUtil.toString(MedPNumL) 
                    + "," + NumberUtil.toString(MedPorc) + ")";
            write(sql);
        }

        public override void update()
        {
            // Every column is rewritten, including the four key columns, but the WHERE clause is
            // built from the same fields. As a result, update cannot move a row to a new key:
            // setting a new key first makes it target the row that already has that new key.
            string sql = "update medprodu set ObrCod = '" + Converter.fixString(ObrCod) + "', " +
            "TPreCod = '" + Converter.fixString(TPreCod) + "', " +
            "MedFecha = " + DateUtil.getCompleteDateRepresentation(MedFecha) + ", " +
            "MedProLNum = " + NumberUtil.toString(MedProLNum) + ", " +
            "MedCapCod = '" + Converter.fixString(MedCapCod) + "', " +
            "MedDesCon = " + NumberUtil.toString(MedDesCon) + ", " +
            "MedDesCod = '" + Converter.fixString(MedDesCod) + "', " +
            "MedMeter = " + NumberUtil.toString(MedMeter) + ", " +
            "MedPNumL = " + NumberUtil.toString(MedPNumL) + ", " +
            "MedPorc = " + NumberUtil.toString(MedPorc) +
             " where " + getWhereCondition();

            update(sql);
        }

        public override void delete()
        {
            string sql = "delete from medprodu where " + getWhereCondition();
            delete(sql);
        }

        public void deleteAll(string sObra, string sPresupuesto, DateTime fecha)
        {
            // Uses the arguments, not the fields, and removes every line of that ObrCod, TPreCod
            // and MedFecha regardless of MedProLNum.
            string sql = "delete from medprodu where ObrCod = '" + Converter.fixString(sObra) + "' and TPreCod = '" + Converter.fixString(sPresupuesto) + "' and MedFecha = " + DateUtil.getCompleteDateRepresentation(fecha);
            delete(sql);
        }

        public void readByDescompuesto(string sObra, string sPresup, string sCapCod, string sDescomp, int iContrato, DateTime fecha)
        {
            // All six arguments must match, including the exact MedFecha; MedProLNum is not part
            // of the filter.
            string sentenciaSql = "select * from medprodu " +
                    "where ObrCod = '" + Converter.fixString(sObra) + "' " +
                    "and TPreCod = '" + Converter.fixString(sPresup) + "' " +
                    "and MedCapCod = '" + Converter.fixString(sCapCod) + "' " +
                    "and MedDesCod = '" + Converter.fixString(sDescomp) + "' " +
                    "and MedDesCon = " + NumberUtil.toString(iContrato) + " " +
                    "and MedFecha = " + DateUtil.getCompleteDateRepresentation(fecha);

            read(sentenciaSql);
        }

        public void getPrimeraMedicionProduccionByUnidadDeObra(string sObra, string sPresupuesto, string sCapitulo, string sUnidadDeObra, int iContrato)
        {
            string sentenciaSql = "select * from medprodu " +
                    "where ObrCod = '" + Converter.fixString(sObra) + "' " +
                    "AND TpreCod = '" + Converter.fixString(sPresupuesto) + "' " +
                    "AND MedCapCod = '" + Converter.fixString(sCapitulo) + "' " +
                    "AND MedDesCod = '" + Converter.fixString(sUnidadDeObra) + "' " +
                    "AND MedDesCon = " + NumberUtil.toString(iContrato) + " " +
                    "order by MedFecha asc";
            // With ascending MedFecha order and a single row passed to DBFormatter.selectTopRows,
            // the row loaded is the earliest line recorded for that MedCapCod, MedDesCod and
            // MedDesCon.
            sentenciaSql = DBFormatter.selectTopRows(sentenciaSql, 1);

            read(sentenciaSql);
        }

        public bool readByDescompuestoAvanceTarea(string sObra, string sPresup, string sCapCod, string sDescomp, int iContrato)
        {
            // The date filter takes the latest MEDFECHA from CABMEDPR for the same ObrCod and
            // TPreCod, not from MEDPRODU. If the newest header has no line for these codes,
            // nothing is read even when older lines exist.
            string sSQL = "SELECT * " +
                        "FROM MEDPRODU " +
                        "WHERE OBRCOD = '" + Converter.fixString(sObra) + "' " +
                        "and TPRECOD = '" + Converter.fixString(sPresup) + "' " +
                        "and MEDFECHA = ( SELECT MAX(MEDFECHA) FROM CABMEDPR WHERE CABMEDPR.OBRCOD = MEDPRODU.OBRCOD AND CABMEDPR.TPRECOD = MEDPRODU.TPRECOD ) " +
                        "AND MEDCAPCOD = '" + Converter.fixString(sCapCod) + "' " +
                        "and MEDDESCOD = '" + Converter.fixString(sDescomp) + "' " +
                        "and MEDDESCON = " + NumberUtil.toString(iContrato);

            return read(sSQL, false);
        }

        public int readNumeroLineaMax(string sObra, string sPresup, DateTime fecha)
        {
            // Lines on one date numbered 1, 2 and 5 give 5; the MAX column is aliased MedProLNum
            // so readInt can find it by that name.
            string sentenciaSql = "select MAX(MedProLNum) MedProLNum " +
                "from medprodu where ObrCod = '" + Converter.fixString(sObra) + "' and TPreCod = '" + Converter.fixString(sPresup) + "' and MedFecha = " + DateUtil.getCompleteDateRepresentation(fecha);
            return readInt(sentenciaSql, "MedProLNum");
        }

        public string getCodigoPresupuestoCertificar(string sObra)
        {
            // Reads OBRAPRES rather than medprodu and depends only on sObra, returning the TPRECOD
            // of the row with ObrTPreCer = 'S'. The embedded line break and spaces are just
            // whitespace inside the SQL.
            string sentenciaSql = "select * from OBRAPRES\r\n                            " +
                "where OBRCOD = '" + Converter.fixString(sObra) + "' AND ObrTPreCer = 'S'";

            return readString(sentenciaSql, "TPRECOD");
        }

        public bool readMedProdu()
        {
            // Filters on five current field values and, unlike getWhereCondition, leaves out
            // MedDesCon and MedProLNum.
            string sentenciaSql = "select * from MEDPRODU where " +
            "OBRCOD = '" + Converter.fixString(ObrCod) + "'" +
            " and TPRECOD = '" + Converter.fixString(TPreCod) + "'" +
            " and MEDFECHA = " + DateUtil.getCompleteDateRepresentation(MedFecha) +
            " and MEDCAPCOD = '" + Converter.fixString(MedCapCod) + "'" +
            " and MEDDESCOD = '" + Converter.fixString(MedDesCod) + "'";

            return read(sentenciaSql);
        }

        public decimal ventasMedProdu()
        {
            // The inner query joins each line to PARDESCO on ObrCod, TPreCod and MedDesCod =
            // PARDESCOD, then sums MEDMETER times PARDESPV2 per ObrCod, MedCapCod, TPreCod,
            // MedFecha and MedDesCod. The outer query adds those sums for this element's ObrCod,
            // TPreCod and MedFecha. For lines of 10 at 3.5 and 4 at 2, the result is 35 + 8 = 43.
            string sentenciaSql = "SELECT SUM(Importe) as Ventas" +
                                " FROM " +
                                " (" +
                                " SELECT MEDPRODU.OBRCOD AS Obra, " +
                                " MEDPRODU.MEDCAPCOD AS Capitulo, " +
                                " MEDPRODU.MEDDESCOD AS Descomp, " +
                                " MEDPRODU.TPRECOD AS Presu, " +
                                " MEDPRODU.MEDFECHA AS Fecha, " +
                                " SUM(MEDPRODU.MEDMETER * PARDESCO.PARDESPV2) AS Importe " +
                                " FROM MEDPRODU " +
                                " INNER JOIN PARDESCO " +
                                " ON MEDPRODU.OBRCOD = PARDESCO.OBRCOD " +
                                " AND MEDPRODU.TPRECOD = PARDESCO.TPRECOD " +
                                " AND MEDPRODU.MEDDESCOD = PARDESCO.PARDESCOD " +
                                " GROUP BY MEDPRODU.OBRCOD, MEDPRODU.MEDCAPCOD, MEDPRODU.TPRECOD, MEDPRODU.MEDFECHA, MEDPRODU.MEDDESCOD" +
                                " ) Table_Calculo " +
                                " WHERE Obra = '" + Converter.fixString(ObrCod) + "'" +
                                " AND Presu = '" + Converter.fixString(TPreCod) + "'" +
                                " AND Fecha = " + DateUtil.getCompleteDateRepresentation(MedFecha);
            // An empty MedCapCod or MedDesCod drops that filter, so the total covers all values of
            // that column. Both fields must be non-null, since Equals is called on them.
            if (!MedCapCod.Equals(string.Empty))
            {
                sentenciaSql = sentenciaSql + " AND Capitulo ='" + Converter.fixString(MedCapCod) + "' ";
            }
            if (!MedDesCod.Equals(string.Empty))
            {
                sentenciaSql = sentenciaSql + " AND Descomp ='" + Converter.fixString(MedDesCod) + "'";
            }
            return readDecimal(sentenciaSql, false, "Ventas");
        }

        public bool existsMedFecha()
        {
            // True when any line exists for this ObrCod and TPreCod on the current MedFecha,
            // whatever its line number.
            string sentenciaSql = "select * from medprodu where ObrCod = '" + Converter.fixString(ObrCod) + "'" +
                                  " and TPreCod = '" + Converter.fixString(TPreCod) + "' and MedFecha = " + DateUtil.getCompleteDateRepresentation(MedFecha);
            return exists(sentenciaSql);
        }

        public long countMedProdu()
        {
            // Counts lines over every MedFecha of this ObrCod and TPreCod.
            string sSql = "select count(*) as Numero" +
                          " from MEDPRODU where" +
                          " OBRCOD = '" + Converter.fixString(ObrCod) + "'" +
                          " and TPRECOD = '" + Converter.fixString(TPreCod) + "'";
            return readLong(sSql, "Numero");
        }

        public DateTime previousMedDate()
        {
            DateTime previousDate = new DateTime(1, 1, 1);
            // The <= includes MedFecha itself and the order is descending, so with lines on days
            // 1, 15 and 30 and a current day of 15, the top row is 15, not 1. DateTime(1, 1, 1) is
            // treated as no date found.
            string sentenciaSql = " SELECT MEDFECHA FROM MEDPRODU" +
                                  " WHERE OBRCOD = '" + Converter.fixString(ObrCod) + "'" +
                                  " and TPRECOD = '" + Converter.fixString(TPreCod) + "'" +
                                  " and MEDFECHA <= " + DateUtil.getCompleteDateRepresentation(MedFecha) + " ORDER BY MEDFECHA DESC";
            previousDate = readDateTime(sentenciaSql, "MEDFECHA");
            if (previousDate.Equals(new DateTime(1, 1, 1)))
            {
                // When nothing lies at or before MedFecha, the search turns forward and takes the
                // nearest later date instead.
                sentenciaSql = " SELECT MEDFECHA FROM MEDPRODU" +
                              " WHERE OBRCOD = '" + Converter.fixString(ObrCod) + "'" +
                              " and TPRECOD = '" + Converter.fixString(TPreCod) + "'" +
                              " and MEDFECHA >" + DateUtil.getCompleteDateRepresentation(MedFecha) + " ORDER BY MEDFECHA ASC";
                previousDate = readDateTime(sentenciaSql, "MEDFECHA");
            }
            return readDateTime(sentenciaSql, "MEDFECHA");
        }
        public DateTime nextMedDate()
        {
            DateTime nextDate = new DateTime(1, 1, 1);
            // Takes strictly later dates only, oldest first: with lines on days 1, 15 and 30 and a
            // current day of 15, the result is 30.
            string sentenciaSql = " SELECT MEDFECHA FROM MEDPRODU" +
                                  " WHERE OBRCOD = '" + Converter.fixString(ObrCod) + "'" +
                                  " and TPRECOD = '" + Converter.fixString(TPreCod) + "'" +
                                  " and MEDFECHA >" + DateUtil.getCompleteDateRepresentation(MedFecha) + " ORDER BY MEDFECHA ASC";
            nextDate = readDateTime(sentenciaSql, "MEDFECHA");
            if (nextDate.Equals(new DateTime(1, 1, 1)))
            {
                // When MedFecha is already the latest date, the fallback looks backward with <=,
                // so on day 30 the result is 30 itself when a line exists on that day.
                sentenciaSql = " SELECT MEDFECHA FROM MEDPRODU" +
                              " WHERE OBRCOD = '" + Converter.fixString(ObrCod) + "'" +
                              " and TPRECOD = '" + Converter.fixString(TPreCod) + "'" +
                              " and MEDFECHA <=" + DateUtil.getCompleteDateRepresentation(MedFecha) + " ORDER BY MEDFECHA DESC";
                nextDate = readDateTime(sentenciaSql, "MEDFECHA");
            }
            return nextDate;
        }

        public DateTime getUltimaFecha(string obrCod, string tPreCod)
        {
            // MAX over all lines of the given ObrCod and TPreCod, independent of the fields,
            // aliased Fecha for readDateTime.
            string sentenciaSql = "SELECT MAX(MedFecha) Fecha FROM MedProdu ";
            sentenciaSql = sentenciaSql + " WHERE ObrCod='" + Converter.fixString(obrCod) + "'";
            sentenciaSql = sentenciaSql + " AND TPreCod='" + Converter.fixString(tPreCod) + "'";
            return readDateTime(sentenciaSql, "Fecha");
        }

        public decimal getDescompUnidadesEjecutadas(string obrCod, string tPreCod, 
            DateTime dFechaMedicion,
            string sCapituloActual, 
            string sContratoActual,
            string sDescompuesto)
        {
            // Returns the MEDMETER of the line matching all six arguments, read through the alias
            // Total.
            string sentenciaSql = " SELECT MEDMETER Total FROM MEDPRODU ";
            sentenciaSql = sentenciaSql + " WHERE OBRCOD='" + Converter.fixString(obrCod) + "'";
            sentenciaSql = sentenciaSql + " AND TPRECOD='" + Converter.fixString(tPreCod) + "'";
            sentenciaSql = sentenciaSql + " AND MEDFECHA=" + DateUtil.getCompleteDateRepresentation(dFechaMedicion);
            sentenciaSql = sentenciaSql + " AND MEDCAPCOD='" + Converter.fixString(sCapituloActual) + "'";
            sentenciaSql = sentenciaSql + " AND MEDDESCON='" + Converter.fixString(sContratoActual) + "'";
            sentenciaSql = sentenciaSql + " AND MEDDESCOD='" + Converter.fixString(sDescompuesto) + "'";
            return readDecimal(sentenciaSql, "Total");

        }

        public bool Lock()
        {
            // FOR UPDATE NOWAIT locks the keyed row for the current transaction and fails at once,
            // instead of waiting, if another session already holds it. The lock lasts only as long
            // as that transaction.
            string sql = "select * from medprodu where " + getWhereCondition() + " for update nowait";
            return read(sql);
        }

        public string getWhereCondition()
        {
            string where = "ObrCod = '" + Converter.fixString(ObrCod) +
               "' and TPreCod = '" + Converter.fixString(TPreCod) +
               "' and MedFecha = " + DateUtil.getCompleteDateRepresentation(MedFecha) +
               " and MedProLNum = " + NumberUtil.toString(MedProLNum);
            return where;
        }

        /// <summary>
        /// Setters only change fields; nothing reaches the database until write, update or delete
        /// is called.
        /// </summary>
        public void setObrCod(string ObrCod)
        {
           this.ObrCod = ObrCod;
        }

        public void setTPreCod(string  TPreCod)
        {
            this.TPreCod = TPreCod;
        }
        
        public void setMedFecha(DateTime MedFecha)
        {
            this.MedFecha = MedFecha;
        }

        public void setMedProLNum(int MedProLNum)
        {
            this.MedProLNum = MedProLNum;
        }

        public void setMedCapCod(string MedCapCod)
        {
            this.MedCapCod = MedCapCod;
        }

        public void setMedDesCon(int MedDesCon)
        {
            this.MedDesCon = MedDesCon;
        }

        public void setMedDesCod(string MedDesCod)
        {
            this.MedDesCod = MedDesCod;
        }
        
        public void setMedMeter(decimal MedMeter)
        {
            this.MedMeter = MedMeter;
        }

        public void setMedPNumL(int MedPNumL)
        {
            this.MedPNumL = MedPNumL;
        }

        public void setMedPorc(decimal MedPorc)
        {
            this.MedPorc = MedPorc;
        }

        /// <summary>
        /// Getters return the values last set or loaded; after load they mirror the row read.
        /// </summary>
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
        
        public string getMedCapCod()
        {
           return MedCapCod; 
        }
        
        public int getMedDesCon()
        {
           return MedDesCon; 
        }
        
        public string getMedDesCod()
        {
           return MedDesCod; 
        }
        
        public decimal getMedMeter()
        {
           return MedMeter; 
        }
        
        public int getMedPNumL()
        {
           return MedPNumL; 
        }
        
        public decimal getMedPorc()
        {
           return MedPorc; 
        }
    }
}
