using System;
using System.Linq;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Comunes
{
    /// <summary>
    /// Knows how to read and save DomiciliDataBase. 
    /// </summary>
    public class DomiciliDataBaseContainer : GenericDataBaseContainer
    {
        /// <summary> 
        /// Constructor. 
        /// </summary> 
        public DomiciliDataBaseContainer(DataBaseAccess dataBaseAccess)
            :base(dataBaseAccess)
        {
        }

        /// <summary> 
        /// Read from a persistence repository given a SQL query sentence. 
        /// </summary>         
        /// <exception cref="PersistenceException">If the there is any unexpected condition</exception> 
        public override void read()
        {
            // Reads every row of the table with no filter or order.
            string query = "select * from domicili";
            read(query);
        }

        /// <summary> 
        /// Read from a persistence repository given a SQL query sentence. 
        /// </summary>         
        /// <exception cref="PersistenceException">If the there is any unexpected condition</exception> 
        public void readByDesc(String searchText,int rows)
        {
            string query = "select * from domicili";
            // searchText must not be null; an empty string skips filtering and returns all rows.
            if (searchText.Length>0){
                // translate removes accents and upper ignores case on both sides, so "Núñez" and
                // "nunez" match; the search text is wrapped in % so it matches anywhere in the
                // value.
                query=query+" where translate(upper(DomCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"; 
                query=query+" or translate(upper(DomDen),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"; 
                query=query+" or translate(upper(ComSub),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"; 
            }

            query+= " order by DomCod ";
            // The limit is added after the order by so that the first rows in DomCod order are
            // kept; zero or a negative count returns all matches.
            if (rows>0) query = DBFormatter.selectTopRows(query,rows);
            read(query);
        }

        /// <summary> 
        /// Load the data from the Incoming NotNullDataReader. And populate current 
        /// GenericDataBaseContainer. 
        /// </summary> 
        /// <param name="reader"> 
        ///  The Incoming NotNullDataReader object with the temp data read form the repository. 
        /// </param> 
        /// <exception cref="PersistenceException">If the there is any unexpected condition</exception> 
        internal override void load(NotNullDataReader reader)
        {
            // One new record per row, added in the order the query returns them.
            while (reader.Read())
            {
                DomiciliDataBase domiciliDataBase =
                    new DomiciliDataBase(dataBaseAccess);
                domiciliDataBase.load(reader);
                this.Add(domiciliDataBase);
            }
        } 

        /// <summary> 
        /// Knows how to delete all contained DomiciliDataBase in a persistence repository. 
        /// So, it generates a SQL truncate statement. 
        /// </summary>         
        /// <exception cref="PersistenceException">If there is any unexpected condition.</exception> 
        public override void truncate()
        {
            // Truncate removes every row in domicili at once, not only the rows held in this
            // container.
            string SQLtruncate = "truncate table domicili";
            truncate(SQLtruncate);
        }

        /// <summary> 
        /// Read from a persistence repository given a SQL query sentence. 
        /// </summary>         
        /// <exception cref="PersistenceException">If the there is any unexpected condition</exception> 
        public void readByFilter(string empresaActual, String searchText, int rows)
        {
            // Each row joins the arrangement with its account so loadCuenta can read the TebDom
            // columns.
            string query = "SELECT * FROM ";
            query += "domicili INNER JOIN tebdom ON ";
            query += "(domicili.Dombterc = tebdom.Barcod AND domicili.Dombterdoc = tebdom.Bardnro) ";
            // An empty company code means no company filter; in that case a search clause below
            // must begin its own where.
            if (!empresaActual.Equals(""))
            {
                query += "WHERE ";
                query = query + "tebdom.Bardemc = '" + Converter.fixString(empresaActual) + "'";
            }
            if (!searchText.Equals(string.Empty))
            {

                // The or-conditions are grouped in parentheses so the company filter applies to
                // every search match, not only the first one.
                query = query + (empresaActual.Equals("") ? " where" : " and") + " (translate(upper(domicili.Domcod),'ÁÉÍÓÚÜÑ','AEIOUUN')" +
                        " LIKE translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query = query + " or translate(upper(domicili.Domden),'ÁÉÍÓÚÜÑ','AEIOUUN')" +
                        " LIKE translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query = query + " or translate(upper(tebdom.BARDCTB),'ÁÉÍÓÚÜÑ','AEIOUUN')" +
                        " LIKE translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query = query + " or translate(upper(tebdom.BARDDE),'ÁÉÍÓÚÜÑ','AEIOUUN')" +
                        " LIKE translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query = query + " or translate(upper(tebdom.BARDCTC),'ÁÉÍÓÚÜÑ','AEIOUUN')" +
                        " LIKE translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
            }
            query += " order by domicili.Domcod ";

            // As in readByDesc, the limit wraps the ordered query.
            if (rows > 0) query = DBFormatter.selectTopRows(query, rows);

            NotNullDataReader reader = null;

            try{
                // Get the data from the data source
                reader = dataBaseAccess.executeQuery(query);

                while(reader.Read()){
                    DomiciliDataBase domiciliDataBase =
                        new DomiciliDataBase(this.dataBaseAccess);
                    domiciliDataBase.load(reader);
                    // Records from this method carry both the arrangement fields and the account
                    // fields BARDCTC, BARDCTB and BARDDE.
                    domiciliDataBase.loadCuenta(reader);
                    this.Add(domiciliDataBase);
                }                        
            }catch(System.Data.SqlClient.SqlException e){
                throw new PersistenceException("Error in class "+this.GetType().Name+
                    "<read> : "+e.Message, e);
            }catch(System.Data.DataException e){
                throw new PersistenceException("Error in class "+this.GetType().Name+
                    "<read>  : "+e.Message, e);
            }catch(Exception e){
                throw new PersistenceException("Error in class "+this.GetType().Name+
                    "<read> : "+e.Message, e);

            }finally{
                // Close the Data Reader...
                if (reader!=null) reader.Close();
            }                    
        }

        /// <summary>
        /// Loads the arrangement with the given code for the company, with bank and branch codes
        /// from TEBAN through loadCuentaContable.
        /// </summary>
        public void readByBanco(string empresaActual, string domiciliacion)
        {
            // Both values are compared exactly, so an empty company code matches only rows whose
            // BARDEMC equals the empty string.
            string query = "SELECT * FROM DOMICILI INNER JOIN TEBDOM ON (DOMICILI.DOMBTERC = TEBDOM.BARCOD AND DOMICILI.DOMBTERDOC = TEBDOM.BARDNRO) INNER JOIN TEBAN ON (TEBAN.BARCOD = TEBDOM.BARCOD) WHERE DOMICILI.DOMCOD = '" + Converter.fixString(domiciliacion) + "' AND TEBDOM.BARDEMC = '" + Converter.fixString(empresaActual) + "'";


            NotNullDataReader reader = null;

            try
            {
                // Get the data from the data source
                reader = dataBaseAccess.executeQuery(query);

                while (reader.Read())
                {
                    DomiciliDataBase domiciliDataBase =
                        new DomiciliDataBase(this.dataBaseAccess);
                    domiciliDataBase.load(reader);
                    domiciliDataBase.loadCuentaContable(reader);
                    this.Add(domiciliDataBase);
                }
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name +
                    "<read> : " + e.Message, e);
            }
            catch (System.Data.DataException e)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name +
                    "<read>  : " + e.Message, e);
            }
            catch (Exception e)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name +
                    "<read> : " + e.Message, e);

            }
            finally
            {
                // Close the Data Reader...
                if (reader != null) reader.Close();
            }
        }
    } 
 
}
