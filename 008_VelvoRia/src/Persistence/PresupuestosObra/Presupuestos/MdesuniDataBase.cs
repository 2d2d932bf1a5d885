using System;
using System.Text;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
using NumberUtil = VelvoRia.Utils.NumberUtil;
namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
    /// <summary>Class MdesuniDataBase.</summary>
    public class MdesuniDataBase : GenericDataBaseElement
    {
        /// <summary>The m maeuni b dat</summary>
        private string MaeUniBDat;
        /// <summary>The m maeuni cod</summary>
        private string MaeUniCod;
        /// <summary>The m maeuni l num</summary>
        private int MaeUniLNum;
        /// <summary>The m maeuni l DES</summary>
        private string MaeUniLDes;
        /// <summary>Initializes a new instance of the <see cref="MdesuniDataBase" /> class.</summary>
        /// <param name="dataBaseAccess">The data base access.</param>
        public MdesuniDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }
        /// <summary>Reads this instance.</summary>
        /// <returns><c>true</c> if the record was read, <c>false</c> otherwise.</returns>
        public bool read()
        {
            // The key is MaeUniBDat, MaeUniCod and MaeUniLNum, and all three must be set before
            // read, exists, update, delete or Lock.
            string sql = "select * from mdesuni where " + getWhereCondition();
            return read(sql);
        }
        /// <summary>Existses this instance.</summary>
        /// <returns><c>true</c> if the specified query exists, <c>false</c> otherwise.</returns>
        public bool exists()
        {
            string sql = "select * from mdesuni where " + getWhereCondition();
            return exists(sql);
        }
        /// <summary>Loads the specified reader.</summary>
        /// <param name="reader">The reader.</param>
        internal override void load(NotNullDataReader reader)
        {
            MaeUniBDat = reader.GetString("MaeUniBDat");
            MaeUniCod = reader.GetString("MaeUniCod");
            MaeUniLNum = reader.GetInt32("MaeUniLNum");
            MaeUniLDes = reader.GetString("MaeUniLDes");
        }
        /// <summary>Writes this instance.</summary>
        public override void write()
        {
            // MaeUniLNum goes in unquoted through NumberUtil.toString and the strings are quoted
            // after Converter.fixString. The values must follow the order of the column list.
            string sql = @"insert into mdesuni(MaeUniBDat,MaeUniCod,MaeUniLNum,MaeUniLDes) values ('" + Converter.fixString(MaeUniBDat) + "','" + Converter.fixString(MaeUniCod) + "'," + NumberUtil.toString(MaeUniLNum) + ",'" + Converter.fixString(MaeUniLDes) + "')";
            write(sql);
        }
        /// <summary>Updates this instance.</summary>
        public override void update()
        {
            // The where clause uses the same fields being written, so the row is located by the
            // current key values. Setting a new MaeUniCod or MaeUniLNum first makes the update
            // target the row that already has those values.
            string sql = @"update mdesuni set MaeUniBDat = '" + Converter.fixString(MaeUniBDat) + "', MaeUniCod = '" + Converter.fixString(MaeUniCod) + "', MaeUniLNum = " + NumberUtil.toString(MaeUniLNum) + ", MaeUniLDes = '" + Converter.fixString(MaeUniLDes) + "' where " + getWhereCondition();
            update(sql);
        }
        /// <summary>Deletes this instance.</summary>
        public override void delete()
        {
            string sql = "delete from mdesuni where " + getWhereCondition();
            delete(sql);
        }
        /// <summary>Locks this instance.</summary>
        /// <returns><c>true</c> if the record was locked, <c>false</c> otherwise.</returns>
        public bool Lock()
        {
            // With nowait, the database raises an error immediately instead of blocking when the
            // row is already locked by another transaction.
            string sql = "select * from mdesuni where " + getWhereCondition() + " for update nowait";
            return read(sql);
        }
        /// <summary>Gets the where condition.</summary>
        /// <returns>System.String.</returns>
        public string getWhereCondition()
        {
            string cond = "MaeUniBDat = '" + Converter.fixString(MaeUniBDat) + "' and MaeUniCod = '" + Converter.fixString(MaeUniCod) + "' and MaeUniLNum = " + NumberUtil.toString(MaeUniLNum);
            return cond;
        }
        /// <summary>Sets the mae uni b dat.</summary>
        /// <param name="MaeUniBDat">The mae uni b dat.</param>
        public void setMaeUniBDat(string MaeUniBDat)
        {
            this.MaeUniBDat = MaeUniBDat;
        }
        /// <summary>Sets the mae uni cod.</summary>
        /// <param name="MaeUniCod">The mae uni cod.</param>
        public void setMaeUniCod(string MaeUniCod)
        {
            this.MaeUniCod = MaeUniCod;
        }
        /// <summary>Sets the mae uni l num.</summary>
        /// <param name="MaeUniLNum">The mae uni l num.</param>
        public void setMaeUniLNum(int MaeUniLNum)
        {
            this.MaeUniLNum = MaeUniLNum;
        }
        /// <summary>Sets the mae uni l DES.</summary>
        /// <param name="MaeUniLDes">The mae uni l DES.</param>
        public void setMaeUniLDes(string MaeUniLDes)
        {
            this.MaeUniLDes = MaeUniLDes;
        }
        /// <summary>Gets the mae uni b dat.</summary>
        /// <returns>System.String.</returns>
        public string getMaeUniBDat()
        {
            return MaeUniBDat;
        }
        /// <summary>Gets the mae uni cod.</summary>
        /// <returns>System.String.</returns>
        public string getMaeUniCod()
        {
            return MaeUniCod;
        }
        /// <summary>Gets the mae uni l num.</summary>
        /// <returns>System.Int32.</returns>
        public int getMaeUniLNum()
        {
            return MaeUniLNum;
        }
        /// <summary>Gets the mae uni l DES.</summary>
        /// <returns>System.String.</returns>
        public string getMaeUniLDes()
        {
            return MaeUniLDes;
        }
    }
    /// <summary>Class MdesuniDataBaseContainer.</summary>
    public class MdesuniDataBaseContainer : GenericDataBaseContainer
    {
        /// <summary>Initializes a new instance of the <see cref="MdesuniDataBaseContainer" /> class.</summary>
        /// <param name="dataBaseAccess">The data base access.</param>
        public MdesuniDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }
        /// <summary>Reads this instance.</summary>
        public override void read()
        {
            string sql = "select * from mdesuni";
            read(sql);
        }
        /// <summary>Reads the by desc.</summary>
        /// <param name="searchText">The search text.</param>
        /// <param name="rows">The rows.</param>
        public void readByDesc(string searchText, int rows)
        {
            string sql = "select * from mdesuni";
            if (searchText.Length > 0)
            {
                // Both sides are uppercased and then have their accented capitals mapped to plain
                // letters, so the search ignores case and accents: "ñ" becomes "Ñ" and then "N".
                // Each column matches anywhere (%text%), and one matching column is enough.
                sql += " where translate(upper(MaeUniBDat),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(MaeUniCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(MaeUniLDes),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // A rows value of zero or less returns every matching row.
            if (rows > 0)
                sql = DBFormatter.selectTopRows(sql, rows);
            read(sql);
        }
        /// <summary>Loads the specified reader.</summary>
        /// <param name="reader">The reader.</param>
        internal override void load(NotNullDataReader reader)
        {
            // One element is created per row, and each shares this container's dataBaseAccess. An
            // empty result adds nothing.
            while (reader.Read())
            {
                MdesuniDataBase elem = new MdesuniDataBase(dataBaseAccess);
                elem.load(reader);
                Add(elem);
            }
        }
        /// <summary>Truncates this instance.</summary>
        public override void truncate()
        {
            // This empties the whole mdesuni table, not only this container's rows.
            string sql = "truncate table mdesuni";
            truncate(sql);
        }
        /// <summary>Reads the specified s maedat.</summary>
        /// <param name="sMaeUniBDat">The s maedat.</param>
        /// <param name="sMaeUniCod">The s maeuni cod.</param>
        public void read(string sMaeUniBDat, string sMaeUniCod)
        { // Este es necesario porque solo se están usando partes de la clave
            // Only the first two key columns are matched, so every MaeUniLNum line of the unit is
            // loaded. There is no "order by", so line order depends on the database.
            string strQuery = "select * from mdesuni where ";
            strQuery += "MaeUniBDat='" + Converter.fixString(sMaeUniBDat) + "' and ";
            strQuery += "MaeUniCod='" + Converter.fixString(sMaeUniCod) + "'";
            read(strQuery);
        }
    }
}
