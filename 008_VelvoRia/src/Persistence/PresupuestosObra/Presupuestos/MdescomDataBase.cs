using System;
using System.Text;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
using NumberUtil = VelvoRia.Utils.NumberUtil;
namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
    /// <summary>Class MdescomDataBase.</summary>
    public class MdescomDataBase : GenericDataBaseElement
    {
        /// <summary>The m maeuni b dat</summary>
        private string MaeUniBDat;
        /// <summary>The m maedes cod</summary>
        private string MaeDesCod;
        /// <summary>The m maedes DES</summary>
        private string MaeDesDes;
        /// <summary>The m maedes PC2</summary>
        private decimal MaeDesPc2;
        /// <summary>The m maedes pv</summary>
        private decimal MaeDesPv;
        /// <summary>The m maedes pv2</summary>
        private decimal MaeDesPv2;
        /// <summary>The m maedes tip u</summary>
        private string MaeDesTipU;
        /// <summary>The m maedes o par</summary>
        private int MaeDesOPar;
        /// <summary>The m maedes num l</summary>
        private int MaeDesNumL;
        /// <summary>The m maedes pmoi</summary>
        private decimal MaeDesPMOI;
        /// <summary>The m maedes p me a</summary>
        private decimal MaeDesPMeA;
        /// <summary>The m fam des cod</summary>
        private string FamDesCod;
        /// <summary>The m fam s des cod</summary>
        private string FamSDesCod;
        /// <summary>The m maedes esp</summary>
        private decimal MaeDesEsp;
        /// <summary>The m maedes den</summary>
        private decimal MaeDesDen;
        /// <summary>The m maedes lo g</summary>
        private string MaeDesLog;
        /// <summary>The m maedes pd</summary>
        private decimal MaeDesPD;
        /// <summary>Initializes a new instance of the <see cref="MdescomDataBase" /> class.</summary>
        /// <param name="dataBaseAccess">The data base access.</param>
        public MdescomDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }
        /// <summary>Reads this instance.</summary>
        /// <returns><c>true</c> if the record was read, <c>false</c> otherwise.</returns>
        public bool read()
        {
            // MaeUniBDat and MaeDesCod are read from the current fields to find the row, so both
            // setters must be called before read, exists, update, delete or Lock.
            string sql = "select * from mdescom where " + getWhereCondition();
            return read(sql);
        }
        /// <summary>Existses this instance.</summary>
        /// <returns><c>true</c> if the specified query exists, <c>false</c> otherwise.</returns>
        public bool exists()
        {
            // This runs the same key filter as read, so exists and read always refer to the same
            // row.
            string sql = "select * from mdescom where " + getWhereCondition();
            return exists(sql);
        }
        /// <summary>Loads the specified reader.</summary>
        /// <param name="reader">The reader.</param>
        internal override void load(NotNullDataReader reader)
        {
            // Each name must match an mdescom column exactly. The container calls this method once
            // per row, so a renamed column breaks every load.
            MaeUniBDat = reader.GetString("MaeUniBDat");
            MaeDesCod = reader.GetString("MaeDesCod");
            MaeDesDes = reader.GetString("MaeDesDes");
            MaeDesPc2 = reader.GetDecimal("MaeDesPc2");
            MaeDesPv = reader.GetDecimal("MaeDesPv");
            MaeDesPv2 = reader.GetDecimal("MaeDesPv2");
            MaeDesTipU = reader.GetString("MaeDesTipU");
            MaeDesOPar = reader.GetInt32("MaeDesOPar");
            MaeDesNumL = reader.GetInt32("MaeDesNumL");
            MaeDesPMOI = reader.GetDecimal("MaeDesPMOI");
            MaeDesPMeA = reader.GetDecimal("MaeDesPMeA");
            FamDesCod = reader.GetString("FamDesCod");
            FamSDesCod = reader.GetString("FamSDesCod");
            MaeDesEsp = reader.GetDecimal("MaeDesEsp");
            MaeDesDen = reader.GetDecimal("MaeDesDen");
            MaeDesLog = reader.GetString("MaeDesLog");
            MaeDesPD = reader.GetDecimal("MaeDesPD");
        }
        /// <summary>Writes this instance.</summary>
        public override void write()
        {
            // The values must stay in the same order as the column list. Strings are quoted after
            // Converter.fixString and numbers go in unquoted through NumberUtil.toString. A number
            // must therefore come out as a SQL literal such as 12.5: with 12,5 the comma would
            // split it into two values and the value count would no longer match the seventeen
            // columns.
            string sql = @"insert into mdescom(MaeUniBDat,MaeDesCod,MaeDesDes,MaeDesPc2,MaeDesPv,MaeDesPv2,MaeDesTipU,MaeDesOPar,MaeDesNumL,MaeDesPMOI,MaeDesPMeA,FamDesCod,FamSDesCod,MaeDesEsp,MaeDesDen,MaeDesLog,MaeDesPD) values ('" + Converter.fixString(MaeUniBDat) + "','" + Converter.fixString(MaeDesCod) + "','" + Converter.fixString(MaeDesDes) + "'," + NumberUtil.toString(MaeDesPc2) + "," + NumberUtil.toString(MaeDesPv) + "," + NumberUtil.toString(MaeDesPv2) + ",'" + Converter.fixString(MaeDesTipU) + "'," + NumberUtil.toString(MaeDesOPar) + "," + NumberUtil.toString(MaeDesNumL) + "," + NumberUtil.toString(MaeDesPMOI) + "," + NumberUtil.toString(MaeDesPMeA) + ",'" + Converter.fixString(FamDesCod) + "','" + Converter.fixString(FamSDesCod) + "'," + NumberUtil.toString(MaeDesEsp) + "," + NumberUtil.toString(MaeDesDen) + ",'" + Converter.fixString(MaeDesLog) + "'," + NumberUtil.toString(MaeDesPD) + ")";
            write(sql);
        }
        /// <summary>Updates this instance.</summary>
        public override void update()
        {
            // The where clause is built from the same fields that are being written, so the row is
            // found by the current MaeUniBDat and MaeDesCod. If a key field is changed before this
            // call, the update targets the row that already has the new key, not the row that was
            // loaded.
            string sql = @"update mdescom set MaeUniBDat = '" + Converter.fixString(MaeUniBDat) + "', MaeDesCod = '" + Converter.fixString(MaeDesCod) + "', MaeDesDes = '" + Converter.fixString(MaeDesDes) + "', MaeDesPc2 = " + NumberUtil.toString(MaeDesPc2) + ", MaeDesPv = " + NumberUtil.toString(MaeDesPv) + ", MaeDesPv2 = " + NumberUtil.toString(MaeDesPv2) + ", MaeDesTipU = '" + Converter.fixString(MaeDesTipU) + "', MaeDesOPar = " + NumberUtil.toString(MaeDesOPar) + ", MaeDesNumL = " + NumberUtil.toString(MaeDesNumL) + ", MaeDesPMOI = " + NumberUtil.toString(MaeDesPMOI) + ", MaeDesPMeA = " + NumberUtil.toString(MaeDesPMeA) + ", FamDesCod = '" + Converter.fixString(FamDesCod) + "', FamSDesCod = '" + Converter.fixString(FamSDesCod) + "', MaeDesEsp = " + NumberUtil.toString(MaeDesEsp) + ", MaeDesDen = " + NumberUtil.toString(MaeDesDen) + ", MaeDesLog = '" + Converter.fixString(MaeDesLog) + "', MaeDesPD = " + NumberUtil.toString(MaeDesPD) + " where " + getWhereCondition();
            update(sql);
        }
        /// <summary>Deletes this instance.</summary>
        public override void delete()
        {
            // Only the rows matching both key fields are removed.
            string sql = "delete from mdescom where " + getWhereCondition();
            delete(sql);
        }
        /// <summary>Locks this instance.</summary>
        /// <returns><c>true</c> if the record was locked, <c>false</c> otherwise.</returns>
        public bool Lock()
        {
            // "for update nowait" locks the matched row until the transaction ends. If another
            // transaction already holds that lock, the database raises an error at once instead of
            // waiting. The result is returned through the same read call as the plain read method.
            string sql = "select * from mdescom where " + getWhereCondition() + " for update nowait";
            return read(sql);
        }
        /// <summary>Gets the where condition.</summary>
        /// <returns>System.String.</returns>
        public string getWhereCondition()
        {
            // Only these two columns identify an mdescom row; the other fifteen columns are data.
            // Each value goes through Converter.fixString before being quoted. For example, base A
            // and code X give MaeUniBDat = 'A' and MaeDesCod = 'X'.
            string cond = "MaeUniBDat = '" + Converter.fixString(MaeUniBDat) + "' and MaeDesCod = '" + Converter.fixString(MaeDesCod) + "'";
            return cond;
        }
        /// <summary>Sets the mae uni b dat.</summary>
        /// <param name="MaeUniBDat">The mae uni b dat.</param>
        public void setMaeUniBDat(string MaeUniBDat)
        {
            this.MaeUniBDat = MaeUniBDat;
        }
        /// <summary>Sets the mae des cod.</summary>
        /// <param name="MaeDesCod">The mae des cod.</param>
        public void setMaeDesCod(string MaeDesCod)
        {
            this.MaeDesCod = MaeDesCod;
        }
        /// <summary>Sets the mae des DES.</summary>
        /// <param name="MaeDesDes">The mae des DES.</param>
        public void setMaeDesDes(string MaeDesDes)
        {
            this.MaeDesDes = MaeDesDes;
        }
        /// <summary>Sets the mae des PC2.</summary>
        /// <param name="MaeDesPc2">The mae des pc2.</param>
        public void setMaeDesPc2(decimal MaeDesPc2)
        {
            this.MaeDesPc2 = MaeDesPc2;
        }
        /// <summary>Sets the mae des pv.</summary>
        /// <param name="MaeDesPv">The mae des pv.</param>
        public void setMaeDesPv(decimal MaeDesPv)
        {
            this.MaeDesPv = MaeDesPv;
        }
        /// <summary>Sets the mae des pv2.</summary>
        /// <param name="MaeDesPv2">The mae des pv2.</param>
        public void setMaeDesPv2(decimal MaeDesPv2)
        {
            this.MaeDesPv2 = MaeDesPv2;
        }
        /// <summary>Sets the mae des tip u.</summary>
        /// <param name="MaeDesTipU">The mae des tip u.</param>
        public void setMaeDesTipU(string MaeDesTipU)
        {
            this.MaeDesTipU = MaeDesTipU;
        }
        /// <summary>Sets the mae des o par.</summary>
        /// <param name="MaeDesOPar">The mae des o par.</param>
        public void setMaeDesOPar(int MaeDesOPar)
        {
            this.MaeDesOPar = MaeDesOPar;
        }
        /// <summary>Sets the mae des num l.</summary>
        /// <param name="MaeDesNumL">The mae des num l.</param>
        public void setMaeDesNumL(int MaeDesNumL)
        {
            this.MaeDesNumL = MaeDesNumL;
        }
        /// <summary>Sets the mae des PMOI.</summary>
        /// <param name="MaeDesPMOI">The mae des pmoi.</param>
        public void setMaeDesPMOI(decimal MaeDesPMOI)
        {
            this.MaeDesPMOI = MaeDesPMOI;
        }
        /// <summary>Sets the mae des P me a.</summary>
        /// <param name="MaeDesPMeA">The mae des p me a.</param>
        public void setMaeDesPMeA(decimal MaeDesPMeA)
        {
            this.MaeDesPMeA = MaeDesPMeA;
        }
        /// <summary>Sets the fam des cod.</summary>
        /// <param name="FamDesCod">The fam des cod.</param>
        public void setFamDesCod(string FamDesCod)
        {
            this.FamDesCod = FamDesCod;
        }
        /// <summary>Sets the fam s des cod.</summary>
        /// <param name="FamSDesCod">The fam s des cod.</param>
        public void setFamSDesCod(string FamSDesCod)
        {
            this.FamSDesCod = FamSDesCod;
        }
        /// <summary>Sets the mae des esp.</summary>
        /// <param name="MaeDesEsp">The mae des esp.</param>
        public void setMaeDesEsp(decimal MaeDesEsp)
        {
            this.MaeDesEsp = MaeDesEsp;
        }
        /// <summary>Sets the mae des den.</summary>
        /// <param name="MaeDesDen">The mae des den.</param>
        public void setMaeDesDen(decimal MaeDesDen)
        {
            this.MaeDesDen = MaeDesDen;
        }
        /// <summary>Sets the mae des lo g.</summary>
        /// <param name="MaeDesLog">The mae des lo g.</param>
        public void setMaeDesLog(string MaeDesLog)
        {
            this.MaeDesLog = MaeDesLog;
        }
        /// <summary>Sets the mae des pd.</summary>
        /// <param name="MaeDesPD">The mae des pd.</param>
        public void setMaeDesPD(decimal MaeDesPD)
        {
            this.MaeDesPD = MaeDesPD;
        }
        /// <summary>Gets the mae uni b dat.</summary>
        /// <returns>System.String.</returns>
        public string getMaeUniBDat()
        {
            return MaeUniBDat;
        }
        /// <summary>Gets the mae des cod.</summary>
        /// <returns>System.String.</returns>
        public string getMaeDesCod()
        {
            return MaeDesCod;
        }
        /// <summary>Gets the mae des DES.</summary>
        /// <returns>System.String.</returns>
        public string getMaeDesDes()
        {
            return MaeDesDes;
        }
        /// <summary>Gets the mae des PC2.</summary>
        /// <returns>decimal.</returns>
        public decimal getMaeDesPc2()
        {
            return MaeDesPc2;
        }
        /// <summary>Gets the mae des pv.</summary>
        /// <returns>decimal.</returns>
        public decimal getMaeDesPv()
        {
            return MaeDesPv;
        }
        /// <summary>Gets the mae des pv2.</summary>
        /// <returns>decimal.</returns>
        public decimal getMaeDesPv2()
        {
            return MaeDesPv2;
        }
        /// <summary>Gets the mae des tip u.</summary>
        /// <returns>System.String.</returns>
        public string getMaeDesTipU()
        {
            return MaeDesTipU;
        }
        /// <summary>Gets the mae des o par.</summary>
        /// <returns>System.Int32.</returns>
        public int getMaeDesOPar()
        {
            return MaeDesOPar;
        }
        /// <summary>Gets the mae des num l.</summary>
        /// <returns>System.Int32.</returns>
        public int getMaeDesNumL()
        {
            return MaeDesNumL;
        }
        /// <summary>Gets the mae des PMOI.</summary>
        /// <returns>decimal.</returns>
        public decimal getMaeDesPMOI()
        {
            return MaeDesPMOI;
        }
        /// <summary>Gets the mae des P me a.</summary>
        /// <returns>decimal.</returns>
        public decimal getMaeDesPMeA()
        {
            return MaeDesPMeA;
        }
        /// <summary>Gets the fam des cod.</summary>
        /// <returns>System.String.</returns>
        public string getFamDesCod()
        {
            return FamDesCod;
        }
        /// <summary>Gets the fam s des cod.</summary>
        /// <returns>System.String.</returns>
        public string getFamSDesCod()
        {
            return FamSDesCod;
        }
        /// <summary>Gets the mae des esp.</summary>
        /// <returns>decimal.</returns>
        public decimal getMaeDesEsp()
        {
            return MaeDesEsp;
        }
        /// <summary>Gets the mae des den.</summary>
        /// <returns>decimal.</returns>
        public decimal getMaeDesDen()
        {
            return MaeDesDen;
        }
        /// <summary>Gets the mae des lo g.</summary>
        /// <returns>System.String.</returns>
        public string getMaeDesLog()
        {
            return MaeDesLog;
        }
        /// <summary>Gets the mae des pd.</summary>
        /// <returns>decimal.</returns>
        public decimal getMaeDesPD()
        {
            return MaeDesPD;
        }
    }
    /// <summary>Class MdescomDataBaseContainer.</summary>
    public class MdescomDataBaseContainer : GenericDataBaseContainer
    {
        /// <summary>Initializes a new instance of the <see cref="MdescomDataBaseContainer" /> class.</summary>
        /// <param name="dataBaseAccess">The data base access.</param>
        public MdescomDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }
        /// <summary>Reads this instance.</summary>
        public override void read()
        {
            // This loads the whole table with no filter and no order.
            string sql = "select * from mdescom";
            read(sql);
        }
        /// <summary>Reads the by desc.</summary>
        /// <param name="searchText">The search text.</param>
        /// <param name="rows">The rows.</param>
        public void readByDesc(string searchText, int rows)
        {
            // An empty searchText adds no filter, so every row is returned up to the rows limit. A
            // null searchText throws on Length before any SQL is built.
            string sql = "select * from mdescom";
            if (searchText.Length > 0)
            {
                // Each column is a prefix match (text%) and the columns are joined with or, so one
                // matching column is enough. For example, "MU" matches a code "MU01" but not
                // "XMU01".
                sql += " where MaeUniBDat like '" + Converter.fixString(searchText) + "%'";
                sql += " or MaeDesCod like '" + Converter.fixString(searchText) + "%'";
                sql += " or MaeDesDes like '" + Converter.fixString(searchText) + "%'";
                sql += " or MaeDesTipU like '" + Converter.fixString(searchText) + "%'";
                sql += " or FamDesCod like '" + Converter.fixString(searchText) + "%'";
                sql += " or FamSDesCod like '" + Converter.fixString(searchText) + "%'";
                sql += " or MaeDesLog like '" + Converter.fixString(searchText) + "%'";
            }
            // A rows value of zero or less means no limit. Otherwise selectTopRows receives the
            // query after the filter has been appended, so the limit applies to the filtered
            // result.
            if (rows > 0)
                sql = DBFormatter.selectTopRows(sql, rows);
            read(sql);
        }
        /// <summary>Loads the specified reader.</summary>
        /// <param name="reader">The reader.</param>
        internal override void load(NotNullDataReader reader)
        {
            // One new element is created per row, and each shares this container's dataBaseAccess.
            // An empty result adds nothing.
            while (reader.Read())
            {
                MdescomDataBase elem = new MdescomDataBase(dataBaseAccess);
                elem.load(reader);
                Add(elem);
            }
        }
        /// <summary>Truncates this instance.</summary>
        public override void truncate()
        {
            // This removes every row of mdescom, not only the rows loaded into this container.
            string sql = "truncate table mdescom";
            truncate(sql);
        }
        /// <summary>Reads the search descompuesto.</summary>
        /// <param name="sBaseMaestra">The s base maestra.</param>
        /// <param name="sParDesCod">The s par DES cod.</param>
        /// <param name="sParDesDes">The s par DES DES.</param>
        /// <param name="sParDesTipU">The s par DES tip u.</param>
        public void readSearchDescompuesto(string sBaseMaestra, string sParDesCod, string sParDesDes, string sParDesTipU)
        {
            // "where 1=1" lets every optional filter below start with "and", whichever arguments
            // are empty. If all four are string.Empty, the whole table is returned, still ordered.
            string sql = "select * from mdescom where 1=1";
            if (sBaseMaestra != string.Empty)
            {
                // upper on both sides makes the filter case-insensitive. Base, code and unit type
                // match anywhere in the column (%text%).
                sql += " and upper(MaeUniBDat) like upper('%" + Converter.fixString(sBaseMaestra) + "%')";
            }
            if (sParDesCod != string.Empty)
            {
                sql += " and upper(MaeDesCod) like upper('%" + Converter.fixString(sParDesCod) + "%')";
            }
            if (sParDesDes != string.Empty)
            {
                // The description filter matches only at the start (text%), unlike the other
                // three: "AB" finds "ABC" but not "XABC".
                sql += " and upper(MaeDesDes) like upper('" + Converter.fixString(sParDesDes) + "%')";
            }
            if (sParDesTipU != string.Empty)
            {
                sql += " and upper(MaeDesTipU) like upper('%" + Converter.fixString(sParDesTipU) + "%')";
            }
            // Rows are sorted by base and then by code, which is the key order.
            sql += " order by MaeUniBDat, MaeDesCod";
            read(sql);
        }
    }
}
