using System;
using System.Text;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
using NumberUtil = VelvoRia.Utils.NumberUtil;
namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
    /// <summary>Class MdesdesDataBase.</summary>
    public class MdesdesDataBase : GenericDataBaseElement
    {
        /// <summary>The m maeuni b dat</summary>
        private string MaeUniBDat;
        /// <summary>The m maedes cod</summary>
        private string MaeDesCod;
        /// <summary>The m maedl num</summary>
        private int MaeDLNum;
        /// <summary>The m maedl DES</summary>
        private string MaeDLDes;
        /// <summary>Initializes a new instance of the <see cref="MdesdesDataBase" /> class.</summary>
        /// <param name="dataBaseAccess">The data base access.</param>
        public MdesdesDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }
        /// <summary>Reads this instance.</summary>
        /// <returns><c>true</c> if the record was read, <c>false</c> otherwise.</returns>
        public bool read()
        {
            // The key has three columns, MaeUniBDat, MaeDesCod and MaeDLNum, and all three must be
            // set before read, exists, update, delete or Lock.
            string sql = "select * from mdesdes where " + getWhereCondition();
            return read(sql);
        }
        /// <summary>Existses this instance.</summary>
        /// <returns><c>true</c> if the specified query exists, <c>false</c> otherwise.</returns>
        public bool exists()
        {
            string sql = "select * from mdesdes where " + getWhereCondition();
            return exists(sql);
        }
        /// <summary>Loads the specified reader.</summary>
        /// <param name="reader">The reader.</param>
        internal override void load(NotNullDataReader reader)
        {
            MaeUniBDat = reader.GetString("MaeUniBDat");
            MaeDesCod = reader.GetString("MaeDesCod");
            MaeDLNum = reader.GetInt32("MaeDLNum");
            MaeDLDes = reader.GetString("MaeDLDes");
        }
        /// <summary>Writes this instance.</summary>
        public override void write()
        {
            // MaeDLNum goes in unquoted as a number, while the three strings are quoted after
            // Converter.fixString. The values must follow the order of the column list.
            string sql = "insert into mdesdes(MaeUniBDat,MaeDesCod,MaeDLNum,MaeDLDes) values ('" + Converter.fixString(MaeUniBDat) + "','" + Converter.fixString(MaeDesCod) + "'," + NumberUtil.toString(MaeDLNum) + ",'" + Converter.fixString(MaeDLDes) + "')";
            write(sql);
        }
        /// <summary>Updates this instance.</summary>
        public override void update()
        {
            // The where clause is built from the same fields being written, so the row is found by
            // the current key values, including MaeDLNum. Changing any of the three before this
            // call targets a different row.
            string sql = "update mdesdes set MaeUniBDat = '" + Converter.fixString(MaeUniBDat) + "', MaeDesCod = '" + Converter.fixString(MaeDesCod) + "', MaeDLNum = " + NumberUtil.toString(MaeDLNum) + ", MaeDLDes = '" + Converter.fixString(MaeDLDes) + "' where " + getWhereCondition();
            update(sql);
        }
        /// <summary>Deletes this instance.</summary>
        public override void delete()
        {
            string sql = "delete from mdesdes where " + getWhereCondition();
            delete(sql);
        }
        /// <summary>Locks this instance.</summary>
        /// <returns><c>true</c> if the record was locked, <c>false</c> otherwise.</returns>
        public bool Lock()
        {
            // With nowait, the statement fails at once instead of waiting when another transaction
            // holds the lock on this row.
            string sql = "select * from mdesdes where " + getWhereCondition() + " for update nowait";
            return read(sql);
        }
        /// <summary>Gets the where condition.</summary>
        /// <returns>System.String.</returns>
        public string getWhereCondition()
        {
            string cond = "MaeUniBDat = '" + Converter.fixString(MaeUniBDat) + "' and MaeDesCod = '" + Converter.fixString(MaeDesCod) + "' and MaeDLNum = " + NumberUtil.toString(MaeDLNum);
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
        /// <summary>Sets the mae dl num.</summary>
        /// <param name="MaeDLNum">The mae dl num.</param>
        public void setMaeDLNum(int MaeDLNum)
        {
            this.MaeDLNum = MaeDLNum;
        }
        /// <summary>Sets the mae dl DES.</summary>
        /// <param name="MaeDLDes">The mae dl DES.</param>
        public void setMaeDLDes(string MaeDLDes)
        {
            this.MaeDLDes = MaeDLDes;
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
        /// <summary>Gets the mae dl num.</summary>
        /// <returns>System.Int32.</returns>
        public int getMaeDLNum()
        {
            return MaeDLNum;
        }
        /// <summary>Gets the mae dl DES.</summary>
        /// <returns>System.String.</returns>
        public string getMaeDLDes()
        {
            return MaeDLDes;
        }
    }
    /// <summary>Class MdesdesDataBaseContainer.</summary>
    public class MdesdesDataBaseContainer : GenericDataBaseContainer
    {
        /// <summary>Initializes a new instance of the <see cref="MdesdesDataBaseContainer" /> class.</summary>
        /// <param name="dataBaseAccess">The data base access.</param>
        public MdesdesDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }
        /// <summary>Reads this instance.</summary>
        public override void read()
        {
            string sql = "select * from mdesdes";
            read(sql);
        }
        /// <summary>Reads the by desc.</summary>
        /// <param name="searchText">The search text.</param>
        /// <param name="rows">The rows.</param>
        public void readByDesc(string searchText, int rows)
        {
            string sql = "select * from mdesdes";
            if (searchText.Length > 0)
            {
                // upper runs before translate because translate maps only uppercase accented
                // letters. Both sides are normalized the same way, so "camión" becomes "CAMION"
                // and matches it. The pattern is %text%, which matches anywhere in any of the
                // three columns.
                sql += " where translate(upper(MaeUniBDat),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(MaeDesCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(MaeDLDes),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // A rows value of zero or less means no limit. The limit is applied after the filter
            // has been built.
            if (rows > 0)
                sql = DBFormatter.selectTopRows(sql, rows);
            read(sql);
        }
        /// <summary>Loads the specified reader.</summary>
        /// <param name="reader">The reader.</param>
        internal override void load(NotNullDataReader reader)
        {
            // One element is created per row, and each shares this container's dataBaseAccess.
            while (reader.Read())
            {
                MdesdesDataBase elem = new MdesdesDataBase(dataBaseAccess);
                elem.load(reader);
                Add(elem);
            }
        }
        /// <summary>Truncates this instance.</summary>
        public override void truncate()
        {
            // This removes every row of mdesdes, not only the rows loaded here.
            string sql = "truncate table mdesdes";
            truncate(sql);
        }
        /// <summary>Reads the specified s maedat.</summary>
        /// <param name="sMaeUniBDat">The s maedat.</param>
        /// <param name="sMaeDesCod">The s maedes cod.</param>
        public void read(string sMaeUniBDat, string sMaeDesCod)
        { // Este es necesario porque solo se están usando partes de la clave
            // Only the first two key columns are matched, so the container receives every MaeDLNum
            // line of that base and code. There is no "order by", so the line order is whatever
            // the database returns.
            string strQuery = "select * from mdesdes where ";
            strQuery += "MaeUniBDat='" + Converter.fixString(sMaeUniBDat) + "' and ";
            strQuery += "MaeDesCod='" + Converter.fixString(sMaeDesCod) + "'";
            read(strQuery);
        }
    }
}
