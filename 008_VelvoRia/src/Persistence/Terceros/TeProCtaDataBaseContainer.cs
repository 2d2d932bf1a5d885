/*
 * Loads teprocta rows into a list of TeProCtaDataBase elements. The rows can be all of them, those
 * of one supplier code PRRCOD, or those found by a free-text search that may also match the code.
 * The container can also count one supplier's rows or truncate the table. Each query method builds
 * SQL text and hands it to the base read. getCantCuentas instead runs its own query through
 * dataBaseAccess and closes the reader itself.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Terceros
{
    public class TeProCtaDataBaseContainer : GenericDataBaseContainer
    {
        /// <summary>
        /// Text columns that readByDesc searches, each compared with the same case- and
        /// accent-folded LIKE test.
        /// </summary>
        private static readonly string[] descSearchColumns = new string[]
        {
            "PRRCIEM", "PRRCIVAC", "PRRCIFPC", "PRRCBANC", "PRRCAGEC", "PRRCDC", "PRRCCTAB"
        };

        public TeProCtaDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }

        public override void read()
        {
            string sql = "select * from teprocta";
            read(sql);
        }

        /// <summary>
        /// When the trimmed text parses as an int, a match on the code is joined with OR before the
        /// text tests; otherwise only the text tests apply. Example: " 42 " gives where PRRCOD = 42
        /// or each column like '% 42 %', because the LIKE pattern uses the untrimmed text. A null
        /// searchText fails on Length.
        /// </summary>
        public void readByDesc(string searchText, int rows)
        {
            string sql = "select * from teprocta";
            if (searchText.Length > 0)
            {
                int codigo;
                if (int.TryParse(searchText.Trim(), out codigo))
                {
                    sql = sql + " where PRRCOD = " + NumberUtil.toString(codigo) + " or ";
                }
                else
                {
                    sql += " where ";
                }

                string fixedText = Converter.fixString(searchText);
                for (int i = 0; i < descSearchColumns.Length; i++)
                {
                    sql = sql + (i == 0 ? " " : " or ")
                        + "translate(upper(" + descSearchColumns[i] + "),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"
                        + fixedText + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                }
            }
            // A rows value above zero passes the statement to DBFormatter.selectTopRows, and zero
            // or less leaves it unchanged.
            if (rows > 0)
            {
                sql = DBFormatter.selectTopRows(sql, rows);
            }
            read(sql);
        }

        /// <summary>
        /// Creates one element per row, sharing this container's dataBaseAccess. Each element reads
        /// the current row before the next Read moves on.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                TeProCtaDataBase element = new TeProCtaDataBase(dataBaseAccess);
                element.load(reader);
                Add(element);
            }
        }

        public override void truncate()
        {
            string sql = "truncate table teprocta";
            truncate(sql);
        }

        public void readByProveedor(int icodProveedor)
        {
            string sql = "select * from teprocta where PrRCod=" + NumberUtil.toString(icodProveedor);
            read(sql);
        }

        /// <summary>
        /// Returns zero when the query yields no row, and the loop keeps the value of the last row
        /// read. A SqlException, a DataException or any other exception is wrapped in a
        /// PersistenceException that names the class and method. The finally block closes the
        /// reader whether or not the query failed.
        /// </summary>
        public int getCantCuentas(int codProveedor)
        {
            NotNullDataReader reader = null;
            int cantidad = 0;
            try
            {
                string sql = "Select Count(*) From TeProCta Where PrRCod = " + NumberUtil.toString(codProveedor) + " ";
                reader = dataBaseAccess.executeQuery(sql);
                while (reader.Read())
                {
                    cantidad = reader.GetInt32(0);
                }
            }
            catch (SqlException sqlException)
            {
                throw new PersistenceException("Error en clase" + this.GetType().Name + " <getCantCuentas> : " + sqlException.Message, sqlException);
            }
            catch (DataException dataException)
            {
                throw new PersistenceException("Error en clase" + this.GetType().Name + " <getCantCuentas> : " + dataException.Message, dataException);
            }
            catch (Exception myException)
            {
                throw new PersistenceException("Error en clase" + this.GetType().Name + "<getCantCuentas> : " + myException.Message, myException);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
            return cantidad;
        }
    }
}
