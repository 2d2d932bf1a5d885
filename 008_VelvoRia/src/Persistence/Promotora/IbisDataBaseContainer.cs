/*
 * Loads rows of the ibis table into a container of IbisDataBase elements and runs one count query
 * against that table. read and readByDesc only build a select string and hand it to the base read,
 * which passes the reader to load so each row becomes an element; truncate empties the table the
 * same way. getConjuntoProductos instead runs its own query through dataBaseAccess and returns a
 * number without filling the container.
 */
using System.Data.SqlClient;
using System.Data;
using System;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;

namespace VelvoRia.Persistence.Promotora
{
    public class IbisDataBaseContainer : GenericDataBaseContainer
    {
        public IbisDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }

        public override void read()
        {
            String selectStatement = "select * from ibis";
            base.read(selectStatement);
        }

        /// <summary>
        /// Prefix match: IBIPROM, IBICOM and IBITIPPROD are each tested with LIKE 'text%', joined
        /// by or, so "AB" finds "ABC" but not "XAB". An empty searchText selects every row, and a
        /// null one throws at Length.
        /// </summary>
        public void readByDesc(String searchText, int rows)
        {
            String selectStatement = "select * from ibis";
            if (searchText.Length > 0)
            {
                selectStatement += " where IBIPROM like '" + Converter.fixString(searchText) + "%'";
                selectStatement += " or IBICOM like '" + Converter.fixString(searchText) + "%'";
                selectStatement += " or IBITIPPROD like '" + Converter.fixString(searchText) + "%'";
            }
            // With rows of zero or less the statement has no row limit.
            if (rows > 0)
            {
                selectStatement = DBFormatter.selectTopRows(selectStatement, rows);
            }
            base.read(selectStatement);
        }

        /// <summary>
        /// Counts the rows for one promotion and product type whose IBICom is 'COM'. count(*)
        /// yields one row and the loop keeps the last value read, so the result is that count, or 0
        /// if no row is read.
        /// </summary>
        public int getConjuntoProductos(String sPromocion, String sTipo)
        {
            NotNullDataReader reader = null;
            int nRet = 0;
            try
            {
                //Obtenemos solo los productos en conjunto
                String selectStatement = "select count(*) from ibis where IBIProm = '" + Converter.fixString(sPromocion) + "'" +
                                                         " and IBICom = 'COM'" +
                                                         " and IBITipProd = '" + Converter.fixString(sTipo) + "'";
                reader = dataBaseAccess.executeQuery(selectStatement);
                while (reader.Read())
                {
                    nRet = reader.GetInt32(0);
                }
            }
            catch (SqlException sqlEx)
            {
                // Every failure is rethrown as PersistenceException with the method name and the
                // original exception, and finally closes the reader either way.
                throw new PersistenceException("Error en clase" + this.GetType().Name + " <getConjuntoProductos> : " + sqlEx.Message, sqlEx);
            }
            catch (DataException daEx)
            {
                throw new PersistenceException("Error en clase" + this.GetType().Name + " <getConjuntoProductos> : " + daEx.Message, daEx);
            }
            catch (Exception ex)
            {
                throw new PersistenceException("Error en clase" + this.GetType().Name + "<getConjuntoProductos> : " + ex.Message, ex);
            }
            finally
            {
                if (reader != null)
                {
                  reader.Close();
                }
            }            
            return nRet;
        }

        /// <summary>
        /// Each row becomes one new element that shares this container's dataBaseAccess.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                IbisDataBase ibisDataBase = new IbisDataBase(dataBaseAccess);
                ibisDataBase.load(reader);
                Add(ibisDataBase);
            }
        }

        public override void truncate()
        {
            String deleteTemplate = "truncate table ibis";
            base.truncate(deleteTemplate);
        }
    } //EOF
} //EON
