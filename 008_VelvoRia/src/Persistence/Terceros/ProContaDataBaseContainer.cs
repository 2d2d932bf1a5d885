/*
 * Loads sets of proconta rows into ProContaDataBase elements and works out the next PRRLIN for a
 * given PRRCOD. The read methods differ only in the SQL they build: all rows, a text search, every
 * row for one PRRCOD, or those same rows ordered by PRRLIN. load turns each reader row into an
 * element. getProveedorContactoSec instead runs its own query through dataBaseAccess and reads a
 * single value.
 */
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Util;
using System.Data.SqlClient;
using System;
using NumberUtil = VelvoRia.Utils.NumberUtil;

//Este ProContaDataBase fue generado por código 
//Si usted lo modifica las actualizaciones no se verán reflejadas
namespace VelvoRia.Persistence.Terceros
{
	public class ProContaDataBaseContainer : GenericDataBaseContainer {

        public ProContaDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        public override void read()
        {
            string queryString = "select * from proconta";
            read(queryString);
        }

        /// <summary>
        /// A row matches when PRRCNOM, PRRCCAR, PRRCTEL or PRRCMAIL contains the text, ignoring
        /// case and the accents on Á, É, Í, Ó, Ú, Ü and Ñ. The other text columns are not searched.
        /// An empty searchText reads all rows, and a rows value of zero or less sets no cap.
        /// </summary>
        public void readByDesc(string searchText, int rows)
        {
            string queryString = "select * from proconta";

            if (searchText.Length > 0)
            {
                queryString += " where translate(upper(PRRCNOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                queryString += " or translate(upper(PRRCCAR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                queryString += " or translate(upper(PRRCTEL),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                queryString += " or translate(upper(PRRCMAIL),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }

            if (rows > 0)
            {
                queryString = DBFormatter.selectTopRows(queryString, rows);
            }

            read(queryString);
        }

        public void readByProveedor(int icodProveedor)
        {
            string queryString = "select * from proconta where PRRCOD=" + NumberUtil.toString(icodProveedor);
            read(queryString);
        }
        
        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                ProContaDataBase proContaDataBase=new ProContaDataBase(dataBaseAccess);
                proContaDataBase.load(reader);
                Add(proContaDataBase);
            }
        }
        
        public override void truncate()
        {
            string queryString="truncate table proconta";
            truncate(queryString);
        }

        /// <summary>
        /// Selects the same rows as readByProveedor but sorted by PRRLIN, so the container holds
        /// them in line order.
        /// </summary>
        public void getContactoProveedor(int codProveedor)
        {
            string queryString = "select * from proconta where PRRCOD = " + NumberUtil.toString(codProveedor) + " order by PRRLIN";
            read(queryString);
        }

        public int getProveedorContactoSec(int codProveedor)
        {
            NotNullDataReader reader = null;
            int iCodLin = 0;
            try
            {
                string queryString = "select Max(PRRLIN) from proconta where PRRCOD = " + NumberUtil.toString(codProveedor) + " ";

                reader = dataBaseAccess.executeQuery(queryString);
                if (reader.Read())
                {
                    iCodLin = reader.GetInt32(0) + 1;
                }
                else
                {

                    iCodLin = 1;

                }
                return iCodLin;

            }
            catch (SqlException e)
            {
                // Every failure is rethrown as a PersistenceException, whether it is a
                // SqlException, a DataException or any other exception. The new exception carries
                // the class name, the method name and the original exception as its inner
                // exception.
                throw new PersistenceException("Error en clase" + this.GetType().Name + " <getProveedorContactoSec> : " + e.Message, e);
            }
            catch (System.Data.DataException e)
            {
                throw new PersistenceException("Error en clase" + this.GetType().Name + " <getProveedorContactoSec> : " + e.Message, e);
            }
            catch (Exception e)
            {
                throw new PersistenceException("Error en clase" + this.GetType().Name + "<getProveedorContactoSec> : " + e.Message, e);
            }
            finally
            {
                // The finally block runs after the return as well as after a throw, so the reader
                // is closed on both paths. The null check covers a failure inside executeQuery
                // before reader is assigned.
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }
	}
}
