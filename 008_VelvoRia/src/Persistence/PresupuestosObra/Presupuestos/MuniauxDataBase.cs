using System;
using System.Text;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
using NumberUtil = VelvoRia.Utils.NumberUtil;
namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
    /// <summary>Class MuniauxDataBase.</summary>
    public class MuniauxDataBase : GenericDataBaseElement
    {
        /// <summary>The m maeuni b dat</summary>
        private string MaeUniBDat;
        /// <summary>The m maeaux cod</summary>
        private string MaeAuxCod;
        /// <summary>The m maeuni cod</summary>
        private string MaeUniCod;
        /// <summary>The m maeaux uni u</summary>
        private decimal MaeAuxUniU;
        /// <summary>Initializes a new instance of the <see cref="MuniauxDataBase" /> class.</summary>
        /// <param name="dataBaseAccess">The data base access.</param>
        public MuniauxDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }
        /// <summary>Reads this instance.</summary>
        /// <returns><c>true</c> if the record was read, <c>false</c> otherwise.</returns>
        public bool read()
        {
            // The key is three strings: MaeUniBDat, MaeAuxCod and MaeUniCod. MaeAuxUniU is the
            // only data column, and all three key fields must be set before read, exists, update,
            // delete or Lock.
            string sql = "select * from muniaux where " + getWhereCondition();
            return read(sql);
        }
        /// <summary>Existses this instance.</summary>
        /// <returns><c>true</c> if the specified query exists, <c>false</c> otherwise.</returns>
        public bool exists()
        {
            string sql = "select * from muniaux where " + getWhereCondition();
            return exists(sql);
        }
        /// <summary>Loads the specified reader.</summary>
        /// <param name="reader">The reader.</param>
        internal override void load(NotNullDataReader reader)
        {
            MaeUniBDat = reader.GetString("MaeUniBDat");
            MaeAuxCod = reader.GetString("MaeAuxCod");
            MaeUniCod = reader.GetString("MaeUniCod");
            MaeAuxUniU = reader.GetDecimal("MaeAuxUniU");
        }
        /// <summary>Writes this instance.</summary>
        public override void write()
        {
            // The three key strings are quoted after Converter.fixString, and MaeAuxUniU goes in
            // unquoted. It must come out as a SQL numeric literal, because a comma decimal
            // separator would add a fifth value to a four-column insert.
            string sql = "insert into muniaux(MaeUniBDat,MaeAuxCod,MaeUniCod,MaeAuxUniU) values ('" + Converter.fixString(MaeUniBDat) + "','" + Converter.fixString(MaeAuxCod) + "','" + Converter.fixString(MaeUniCod) + "'," + NumberUtil.toString(MaeAuxUniU) + ")";
            write(sql);
        }
        /// <summary>Updates this instance.</summary>
        public override void update()
        {
            // The where clause is built from the same fields being written. Since three of the
            // four columns are the key, only MaeAuxUniU actually changes on the matched row.
            string sql = "update muniaux set MaeUniBDat = '" + Converter.fixString(MaeUniBDat) + "', MaeAuxCod = '" + Converter.fixString(MaeAuxCod) + "', MaeUniCod = '" + Converter.fixString(MaeUniCod) + "', MaeAuxUniU = " + NumberUtil.toString(MaeAuxUniU) + " where " + getWhereCondition();
            update(sql);
        }
        /// <summary>Deletes this instance.</summary>
        public override void delete()
        {
            string sql = "delete from muniaux where " + getWhereCondition();
            delete(sql);
        }
        /// <summary>Locks this instance.</summary>
        /// <returns><c>true</c> if the record was locked, <c>false</c> otherwise.</returns>
        public bool Lock()
        {
            // With nowait, the statement fails at once when another transaction already holds the
            // lock on this row.
            string sql = "select * from muniaux where " + getWhereCondition() + " for update nowait";
            return read(sql);
        }
        /// <summary>Gets the where condition.</summary>
        /// <returns>System.String.</returns>
        public string getWhereCondition()
        {
            string cond = "MaeUniBDat = '" + Converter.fixString(MaeUniBDat) + "' and MaeAuxCod = '" + Converter.fixString(MaeAuxCod) + "' and MaeUniCod = '" + Converter.fixString(MaeUniCod) + "'";
            return cond;
        }
        /// <summary>Sets the mae uni b dat.</summary>
        /// <param name="MaeUniBDat">The mae uni b dat.</param>
        public void setMaeUniBDat(string MaeUniBDat)
        {
            this.MaeUniBDat = MaeUniBDat;
        }
        /// <summary>Sets the mae aux cod.</summary>
        /// <param name="MaeAuxCod">The mae aux cod.</param>
        public void setMaeAuxCod(string MaeAuxCod)
        {
            this.MaeAuxCod = MaeAuxCod;
        }
        /// <summary>Sets the mae uni cod.</summary>
        /// <param name="MaeUniCod">The mae uni cod.</param>
        public void setMaeUniCod(string MaeUniCod)
        {
            this.MaeUniCod = MaeUniCod;
        }
        /// <summary>Sets the mae aux uni u.</summary>
        /// <param name="MaeAuxUniU">The mae aux uni u.</param>
        public void setMaeAuxUniU(decimal MaeAuxUniU)
        {
            this.MaeAuxUniU = MaeAuxUniU;
        }
        /// <summary>Gets the mae uni b dat.</summary>
        /// <returns>System.String.</returns>
        public string getMaeUniBDat()
        {
            return MaeUniBDat;
        }
        /// <summary>Gets the mae aux cod.</summary>
        /// <returns>System.String.</returns>
        public string getMaeAuxCod()
        {
            return MaeAuxCod;
        }
        /// <summary>Gets the mae uni cod.</summary>
        /// <returns>System.String.</returns>
        public string getMaeUniCod()
        {
            return MaeUniCod;
        }
        /// <summary>Gets the mae aux uni u.</summary>
        /// <returns>decimal.</returns>
        public decimal getMaeAuxUniU()
        {
            return MaeAuxUniU;
        }
    }
    /// <summary>Class MuniauxDataBaseContainer.</summary>
    public class MuniauxDataBaseContainer : GenericDataBaseContainer
    {
        /// <summary>Initializes a new instance of the <see cref="MuniauxDataBaseContainer" /> class.</summary>
        /// <param name="dataBaseAccess">The data base access.</param>
        public MuniauxDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }
        /// <summary>Reads this instance.</summary>
        public override void read()
        {
            string sql = "select * from muniaux";
            read(sql);
        }
        /// <summary>Reads the by desc.</summary>
        /// <param name="searchText">The search text.</param>
        /// <param name="rows">The rows.</param>
        public void readByDesc(string searchText, int rows)
        {
            string sql = "select * from muniaux";
            if (searchText.Length > 0)
            {
                // upper comes before translate because translate lists only uppercase accented
                // letters. The same normalization on both sides makes "Ú" and "u" compare equal.
                // The pattern %text% matches anywhere in any of the three key columns.
                sql += " where translate(upper(MaeUniBDat),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(MaeAuxCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(MaeUniCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // A rows value of zero or less means no limit on the result.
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
                MuniauxDataBase elem = new MuniauxDataBase(dataBaseAccess);
                elem.load(reader);
                Add(elem);
            }
        }
        /// <summary>Truncates this instance.</summary>
        public override void truncate()
        {
            // This removes every row of muniaux.
            string sql = "truncate table muniaux";
            truncate(sql);
        }
        /// <summary>Reads the specified s maedat.</summary>
        /// <param name="sMaeUniBDat">The s maedat.</param>
        /// <param name="sMaeAuxCod">The s maeaux cod.</param>
        public void read(string sMaeUniBDat, string sMaeAuxCod)
        { // Este es necesario porque solo se están usando partes de la clave
            // Only MaeUniBDat and MaeAuxCod are matched, so every MaeUniCod linked to that
            // auxiliary code is loaded. There is no "order by", so the order comes from the
            // database.
            string strQuery = "select * from muniaux where MaeUniBDat='" + Converter.fixString(sMaeUniBDat) + "' and " + "MaeAuxCod='" + Converter.fixString(sMaeAuxCod) + "'";
            read(strQuery);
        }
    }
}
