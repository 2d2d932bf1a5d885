/*
 * Maps one row of the PARDESCO table onto private fields and builds the SQL text to read, insert,
 * update, delete and row-lock that row, plus several queries that compute totals or counts. The
 * three fields ObrCod, TPreCod and PardesCod form the row key. getWhereCondition turns them into
 * the where clause shared by read, exists, update, delete and Lock, so those fields must be set
 * through their setters before any of these calls. The price, cost and count queries and
 * deleteByObra take their keys as arguments instead, and neither read nor change the fields.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
    public class PardescoDataBase : GenericDataBaseElement
    {

        /// <summary>
        /// Together with TPreCod and PardesCod this is the key written into every where clause from
        /// getWhereCondition, so setting it changes which row later calls address.
        /// </summary>
        private string ObrCod;
        private string TPreCod;
        private string PardesCod;
        private string PardesDes;
        /// <summary>
        /// getTotalCosto returns this column, rounded, as the whole cost when PardesOPar is 1, and
        /// the container's convertirAVenta copies it into PARDESPV2.
        /// </summary>
        private decimal PardesPC2;
        private decimal PardesPV;
        /// <summary>
        /// This is the column that readPrecioByObrCodTPrecodParDesCod returns.
        /// </summary>
        private decimal PardesPV2;
        private string PardesTipu;
        /// <summary>
        /// getTotalUnitarios and getTotalCosto test this value against 1: rows with 1 are costed
        /// from PardesPC2, and rows with any other value from their PARDESC3 lines.
        /// </summary>
        private int PardesOPar;
        private string PardesCmed;
        private int PardesNumL;
        private decimal PardesPmoi;
        private decimal PardesPmea;
        private string PardesSubd;
        private string FamDesCod;
        private string FamSDesCod;
        private decimal PardesEsp;
        private decimal PardesDen;
        private string PardesLog;
        private decimal PardesPd;
        private string Descripcion;

        public PardescoDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }

        /// <summary>
        /// Selects the row whose key matches the three key fields. select * supplies every column
        /// that load reads by name, and the flag comes from the inherited read.
        /// </summary>
        public bool read()
        {
            string sql = "select * from PARDESCO where " + getWhereCondition();
            return read(sql);
        }

        /// <summary>
        /// Takes its key from the arguments rather than the instance fields, so it works without
        /// setting or loading this object.
        /// </summary>
        public Decimal readPrecioByObrCodTPrecodParDesCod(string ObrCod, string TPreCod, string ParDesCod)
        {

            string strSQL = "SELECT   PARDESPV2 FROM   PARDESCO " +
                        "WHERE    OBRCOD = '" + Converter.fixString(ObrCod) + "' AND   TPRECOD = '" + Converter.fixString(TPreCod) + "'";


            strSQL = strSQL + " AND   PARDESCOD = '" + Converter.fixString(ParDesCod) + "'";
            return readDecimal(strSQL, "PARDESPV2");

        }


        /// <summary>
        /// Unlike the lookup above, this uses the key fields already set on this instance and
        /// returns the ParDescMed column as text.
        /// </summary>
        public string readCertificacionMedicion()
        {
            string sql = "SELECT ParDescMed FROM Pardesco WHERE ObrCod='" + Converter.fixString(ObrCod) + "' and TPreCod='" + Converter.fixString(TPreCod) + "'";
            sql += " and ParDesCod='" + Converter.fixString(PardesCod) + "'";
            return readString(sql, "ParDescMed");
        }

        /// <summary>
        /// Runs the same key condition as read through the inherited exists check and returns only
        /// its flag.
        /// </summary>
        public bool exists()
        {

            string sql = "select * from pardesco where " + getWhereCondition();
            return exists(sql);
        }

        /// <summary>
        /// Copies each column of the reader's current row into its field by column name. The
        /// container calls it once per row after advancing the reader, so this method must not
        /// advance the reader itself.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            ObrCod = reader.GetString("ObrCod");
            TPreCod = reader.GetString("TPreCod");
            PardesCod = reader.GetString("PardesCod");
            PardesDes = reader.GetString("PardesDes");
            PardesPC2 = reader.GetDecimal("PardesPC2");
            PardesPV = reader.GetDecimal("PardesPV");
            PardesPV2 = reader.GetDecimal("PardesPV2");
            PardesTipu = reader.GetString("PardesTipu");
            PardesOPar = reader.GetInt32("PardesOPar");
            PardesCmed = reader.GetString("PardesCmed");
            PardesNumL = reader.GetInt32("PardesNumL");
            PardesPmoi = reader.GetDecimal("PardesPmoi");
            PardesPmea = reader.GetDecimal("PardesPmea");
            PardesSubd = reader.GetString("PardesSubd");
            FamDesCod = reader.GetString("FamDesCod");
            FamSDesCod = reader.GetString("FamSDesCod");
            PardesEsp = reader.GetDecimal("PardesEsp");
            PardesDen = reader.GetDecimal("PardesDen");
            PardesLog = reader.GetString("PardesLog");
            PardesPd = reader.GetDecimal("PardesPd");
            Descripcion = reader.GetString("Descripcion");
        }

        /// <summary>
        /// The column list and the value list are matched by position, so a column added to one
        /// must go in the same place in the other. Text values go between quotes after
        /// Converter.fixString, and numbers are formatted by NumberUtil.toString without quotes.
        /// </summary>
        public override void write()
        {
            string sql = "insert into PARDESCO(" +
                   "ObrCod,TPreCod,PardesCod,PardesDes,PardesPC2,PardesPV,PardesPV2,PardesTipu,PardesOPar,PardesCmed,PardesNumL,PardesPmoi,PardesPmea,PardesSubd,FamDesCod,FamSDesCod,PardesEsp,PardesDen,PardesLog,PardesPd,Descripcion" +
                   ") values (" +
                   "'" + Converter.fixString(ObrCod) + "','" + Converter.fixString(TPreCod) + "','" + Converter.fixString(PardesCod) + "','" + Converter.fixString(PardesDes) + "'," + NumberUtil.toString(PardesPC2) + "," + NumberUtil.toString(PardesPV) + "," + NumberUtil.toString(PardesPV2) + ",'" + Converter.fixString(PardesTipu) + "'," + NumberUtil.toString(PardesOPar) + ",'" + Converter.fixString(PardesCmed) + "'," + NumberUtil.toString(PardesNumL) + "," + NumberUtil.toString(PardesPmoi) + "," + NumberUtil.toString(PardesPmea) + ",'" + Converter.fixString(PardesSubd) + "','" + Converter.fixString(FamDesCod) + "','" + Converter.fixString(FamSDesCod) + "'," + NumberUtil.toString(PardesEsp) + "," + NumberUtil.toString(PardesDen) + ",'" + Converter.fixString(PardesLog) + "'," + NumberUtil.toString(PardesPd) + ",'" + Converter.fixString(Descripcion) + "'" +
                   ")";
            write(sql, false);
        }

        public override void update()
        {
            // The where clause is built from the same key fields that the set list writes. Because
            // of this, the key of an existing row can't be changed here: once new key values are
            // set, the statement targets the row that already has those values.
            string sql = "update PARDESCO set " +
                   "ObrCod = '" + Converter.fixString(ObrCod) + "', " +
                   "TPreCod = '" + Converter.fixString(TPreCod) + "', " +
                   "PardesCod = '" + Converter.fixString(PardesCod) + "', " +
                   "PardesDes = '" + Converter.fixString(PardesDes) + "', " +
                   "PardesPC2 = " + NumberUtil.toString(PardesPC2) + ", " +
                   "PardesPV = " + NumberUtil.toString(PardesPV) + ", " +
                   "PardesPV2 = " + NumberUtil.toString(PardesPV2) + ", " +
                   "PardesTipu = '" + Converter.fixString(PardesTipu) + "', " +
                   "PardesOPar = " + NumberUtil.toString(PardesOPar) + ", " +
                   "PardesCmed = '" + Converter.fixString(PardesCmed) + "', " +
                   "PardesNumL = " + NumberUtil.toString(PardesNumL) + ", " +
                   "PardesPmoi = " + NumberUtil.toString(PardesPmoi) + ", " +
                   "PardesPmea = " + NumberUtil.toString(PardesPmea) + ", " +
                   "PardesSubd = '" + Converter.fixString(PardesSubd) + "', " +
                   "FamDesCod = '" + Converter.fixString(FamDesCod) + "', " +
                   "FamSDesCod = '" + Converter.fixString(FamSDesCod) + "', " +
                   "PardesEsp = " + NumberUtil.toString(PardesEsp) + ", " +
                   "PardesDen = " + NumberUtil.toString(PardesDen) + ", " +
                   "PardesLog = '" + Converter.fixString(PardesLog) + "', " +
                   "PardesPd = " + NumberUtil.toString(PardesPd) + ", " +
                   "Descripcion = '" + Converter.fixString(Descripcion) + "' " +
                   "where " + getWhereCondition();
            update(sql, false);
        }

        public override void delete()
        {
            // Removes only the row that matches the three key fields.
            string sql = "delete from PARDESCO where " + getWhereCondition();
            delete(sql, false);
        }

        public Boolean Lock()
        {

            // for update nowait asks the database to lock the matched row until the transaction
            // ends, and to fail at once rather than wait if another session already holds it. The
            // returned flag is that of read.
            string sql = "select * from pardesco where " + getWhereCondition() + " for update nowait";

            return read(sql);
        }



        /// <summary>
        /// Builds the three-column key condition from the current fields. read, exists, update,
        /// delete and Lock all append it, so each of them acts only on rows with that key.
        /// </summary>
        public string getWhereCondition()
        {
            String str = "OBRCOD = '" + Converter.fixString(ObrCod) + "' and " +
                "TPRECOD = '" + Converter.fixString(TPreCod) + "' and " +
                "PARDESCOD = '" + Converter.fixString(PardesCod) + "'";

            return str;
        }


        public decimal getTotalUnitarios(String sObrCod, string sTPreCod, String sParDesCod)
        {

            string sqlStm = "SELECT sum(PARDESC3.PARDUNIUNI * PARUNIT.PARUNIPC) AS COSTO ";
            sqlStm += "FROM PARDESCO INNER JOIN PARDESC3 ON ";
            sqlStm += "(PARDESCO.OBRCOD = PARDESC3.OBRCOD AND ";
            sqlStm += "PARDESCO.TPRECOD = PARDESC3.TPRECOD AND ";
            sqlStm += "PARDESCO.PARDESCOD = PARDESC3.PARDESCOD) ";
            sqlStm += "INNER JOIN PARUNIT ON ";
            sqlStm += "(PARDESC3.OBRCOD = PARUNIT.OBRCOD AND ";
            sqlStm += "PARDESC3.TPRECOD = PARUNIT.TPRECOD AND ";
            sqlStm += "PARDESC3.PARUNICOD = PARUNIT.PARUNICOD) " +
                      "WHERE " +
                      "PARDESCO.OBRCOD = '" + Converter.fixString(sObrCod) + "' AND " +
                      "PARDESCO.TPRECOD = '" + Converter.fixString(sTPreCod) + "' AND " +
                      "PARDESCO.PARDESCOD = '" + Converter.fixString(sParDesCod) + "' AND " +
                      "PARDESCO.PARDESOPAR <> 1";

            return readDecimal(sqlStm, false, "COSTO");

        }

        /// <summary>
        /// The inner UNION ALL has two branches with opposite conditions on PARDESOPAR, so for a
        /// given key only one branch yields rows. The outer GROUP BY on the key then sums those
        /// rows into a single COSTO.
        /// </summary>
        public decimal getTotalCosto(string sObrCod, string sTPreCod, string sParDesCod, Int32 iDigsTotCosto, int iDigsCant, int iDigsPCosto)
        {

            // In the first branch each line rounds PARDUNIUNI to iDigsCant digits and PARUNIPC to
            // iDigsPCosto digits, multiplies them, and rounds the product to iDigsTotCosto. For
            // example, 2.345 and 1.005 at two digits become 2.35 and 1.01, and their product
            // 2.3735 rounds to 2.37. The second branch takes PARDESPC2, rounded to iDigsPCosto
            // digits, as the whole cost.
            string sqlStm = "SELECT OBRA, PRESUPUESTO, DESCOMPUESTO, SUM(COSTO) COSTO FROM ( " +
                "SELECT " +
                " PARDESC3.OBRCOD OBRA, " +
                " PARDESC3.TPRECOD PRESUPUESTO, " +
                " PARDESC3.PARDESCOD DESCOMPUESTO, " +
                " ROUND( " +
                    "ROUND(PARDESC3.PARDUNIUNI," + NumberUtil.toString(iDigsCant) + ") * " +
                    "ROUND(PARUNIT.PARUNIPC," + NumberUtil.toString(iDigsPCosto) + ")" +
                "," + NumberUtil.toString(iDigsTotCosto) + ") COSTO " +
                "FROM " +
                " PARDESCO INNER JOIN PARDESC3 ON " +
                "   (PARDESCO.OBRCOD = PARDESC3.OBRCOD AND " +
                "   PARDESCO.TPRECOD = PARDESC3.TPRECOD AND " +
                "   PARDESCO.PARDESCOD = PARDESC3.PARDESCOD) " +
                " INNER JOIN PARUNIT ON " +
                "   (PARDESC3.OBRCOD = PARUNIT.OBRCOD AND " +
                "   PARDESC3.TPRECOD = PARUNIT.TPRECOD AND " +
                "   PARDESC3.PARUNICOD = PARUNIT.PARUNICOD) " +
                "WHERE " +
                " PARDESCO.PARDESOPAR <> " + NumberUtil.toString(1) + " AND " +
                " PARDESCO.OBRCOD ='" + Converter.fixString(sObrCod) + "' AND " +
                " PARDESCO.TPRECOD='" + Converter.fixString(sTPreCod) + "' AND " +
                " PARDESCO.PARDESCOD = '" + Converter.fixString(sParDesCod) + "' " +
                "UNION ALL " +
                "SELECT " +
                " PARDESCO.OBRCOD OBRA, " +
                " PARDESCO.TPRECOD PRESUPUESTO, " +
                " PARDESCO.PARDESCOD DESCOMPUESTO, " +
                " ROUND(PARDESCO.PARDESPC2," + NumberUtil.toString(iDigsPCosto) + ") COSTO " +
                "FROM " +
                " PARDESCO " +
                "WHERE " +
                " PARDESCO.PARDESOPAR = " + NumberUtil.toString(1) + " AND " +
                " PARDESCO.OBRCOD ='" + Converter.fixString(sObrCod) + "' AND " +
                " PARDESCO.TPRECOD='" + Converter.fixString(sTPreCod) + "' AND " +
                " PARDESCO.PARDESCOD='" + Converter.fixString(sParDesCod) + "') TABLA_CALCULO " +
                " GROUP BY " +
                " OBRA, " +
                " PRESUPUESTO, " +
                " DESCOMPUESTO";

            return readDecimal(sqlStm, false, "COSTO");

        }

        /// <summary>
        /// Counts the rows of one ObrCod and TPreCod whose code, description or ParDesTipU contains
        /// the search text, ignoring case. The filter is the same as in the container's two-key
        /// readSearchDescompuestoPagination, so the count matches its paging. An empty search
        /// becomes '%%' and matches each row that has a non-null value in any of the three columns.
        /// </summary>
        public int countDescompuestos(string sObrCod, string sTPreCod, string search)
        {
            string sqlStm = "SELECT count(*) CANTIDAD FROM pardesco";
            sqlStm = sqlStm + " WHERE ObrCod = '" + Converter.fixString(sObrCod) + "'";
            sqlStm = sqlStm + " AND TPreCod = '" + Converter.fixString(sTPreCod) + "' AND (";
            sqlStm = sqlStm + " upper(ParDesCod) LIKE upper('%" + Converter.fixString(search) + "%')";
            sqlStm = sqlStm + " OR upper(ParDesDes) LIKE upper('%" + Converter.fixString(search) + "%')";
            sqlStm = sqlStm + " OR upper(ParDesTipU) LIKE upper('%" + Converter.fixString(search) + "%')";
            sqlStm += " )";
            return readInt(sqlStm, "CANTIDAD");

        }


        /// <summary>
        /// The setters and getters below only copy values and never touch the database, so a
        /// changed field reaches the table only through write or update.
        /// </summary>
        public void setObrCod(string ObrCod)
        {
            this.ObrCod = ObrCod;
        }
        public void setTPreCod(string TPreCod)
        {
            this.TPreCod = TPreCod;
        }
        public void setPardesCod(string PardesCod)
        {
            this.PardesCod = PardesCod;
        }
        public void setPardesDes(string PardesDes)
        {
            this.PardesDes = PardesDes;
        }
        public void setPardesPC2(decimal PardesPC2)
        {
            this.PardesPC2 = PardesPC2;
        }
        public void setPardesPV(decimal PardesPV)
        {
            this.PardesPV = PardesPV;
        }
        public void setPardesPV2(decimal PardesPV2)
        {
            this.PardesPV2 = PardesPV2;
        }
        public void setPardesTipu(string PardesTipu)
        {
            this.PardesTipu = PardesTipu;
        }
        public void setPardesOPar(int PardesOPar)
        {
            this.PardesOPar = PardesOPar;
        }
        public void setPardesCmed(string PardesCmed)
        {
            this.PardesCmed = PardesCmed;
        }
        public void setPardesNumL(int PardesNumL)
        {
            this.PardesNumL = PardesNumL;
        }
        public void setPardesPmoi(decimal PardesPmoi)
        {
            this.PardesPmoi = PardesPmoi;
        }
        public void setPardesPmea(decimal PardesPmea)
        {
            this.PardesPmea = PardesPmea;
        }
        public void setPardesSubd(string PardesSubd)
        {
            this.PardesSubd = PardesSubd;
        }
        public void setFamDesCod(string FamDesCod)
        {
            this.FamDesCod = FamDesCod;
        }
        public void setFamSDesCod(string FamSDesCod)
        {
            this.FamSDesCod = FamSDesCod;
        }
        public void setPardesEsp(decimal PardesEsp)
        {
            this.PardesEsp = PardesEsp;
        }
        public void setPardesDen(decimal PardesDen)
        {
            this.PardesDen = PardesDen;
        }
        public void setPardesLog(string PardesLog)
        {
            this.PardesLog = PardesLog;
        }
        public void setPardesPd(decimal PardesPd)
        {
            this.PardesPd = PardesPd;
        }
        public void setDescripcion(string Descripcion)
        {
            this.Descripcion = Descripcion;
        }

        public string getObrCod()
        {
            return ObrCod;
        }
        public string getTPreCod()
        {
            return TPreCod;
        }
        public string getPardesCod()
        {
            return PardesCod;
        }
        public string getPardesDes()
        {
            return PardesDes;
        }
        public decimal getPardesPC2()
        {
            return PardesPC2;
        }
        public decimal getPardesPV()
        {
            return PardesPV;
        }
        public decimal getPardesPV2()
        {
            return PardesPV2;
        }
        public string getPardesTipu()
        {
            return PardesTipu;
        }
        public int getPardesOPar()
        {
            return PardesOPar;
        }
        public string getPardesCmed()
        {
            return PardesCmed;
        }
        public int getPardesNumL()
        {
            return PardesNumL;
        }
        public decimal getPardesPmoi()
        {
            return PardesPmoi;
        }
        public decimal getPardesPmea()
        {
            return PardesPmea;
        }
        public string getPardesSubd()
        {
            return PardesSubd;
        }
        public string getFamDesCod()
        {
            return FamDesCod;
        }
        public string getFamSDesCod()
        {
            return FamSDesCod;
        }
        public decimal getPardesEsp()
        {
            return PardesEsp;
        }
        public decimal getPardesDen()
        {
            return PardesDen;
        }
        public string getPardesLog()
        {
            return PardesLog;
        }
        public decimal getPardesPd()
        {
            return PardesPd;
        }
        public string getDescripcion()
        {
            return Descripcion;
        }

        /// <summary>
        /// Removes every row of the given ObrCod, whatever its TPreCod, and neither uses nor
        /// changes the key fields.
        /// </summary>
        public void deleteByObra(string obrcod)
        {
            string sql = "delete from PARDESCO where ObrCod = '" + Converter.fixString(obrcod) + "'";
            delete(sql, false);
        }
    }
}
