/*
 * Reads rows of the timbres table into a collection of TimbresDataBase elements and supplies the
 * next free timcod. The read methods differ only in the SQL handed to the inherited read, and load
 * turns each reader row into one element. getTimbreSec instead runs its own query directly on
 * dataBaseAccess and closes the reader itself.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Comunes
{

	public class TimbresDataBaseContainer : GenericDataBaseContainer
    {
		public TimbresDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}

		public override void read()
		{
			string statement = "select * from timbres";
			read(statement);
		}

	    /// <summary>
	    /// searchText is not used here; the only effect is the optional cap, so rows of zero or
	    /// less returns the whole table.
	    /// </summary>
	    public void readByDesc(string searchText, int rows)
		{
            string statement = "select * from timbres";

			if (rows > 0) statement = DBFormatter.selectTopRows(statement,rows);
			read(statement);
		}


		internal override void load(NotNullDataReader reader) 
		{
			while(reader.Read()) 
			{
				TimbresDataBase elem = new TimbresDataBase(dataBaseAccess);
				elem.load(reader);
				Add(elem);
			}
		}

		public override void truncate()
		{
			string statement = "truncate table timbres";
			truncate(statement);
		}

        public int getTimbreSec()
        {
            NotNullDataReader reader = null;
            int timCod = 0;
            try
            {
                // NVL turns the MAX of an empty table into 0, so the first code is 1; with codes 3
                // and 7 present the result is 8, gaps are not reused.
                string sentence = "Select NVL(MAX(TIMCOD),0)+1 From timbres ";
                reader = dataBaseAccess.executeQuery(sentence);
                // The aggregate yields one row, so the loop assigns once; timCod keeps 0 only if
                // no row comes back.
                while (reader.Read())
                {
                    timCod = reader.GetInt32(0);
                }
            }
            catch (System.Data.SqlClient.SqlException sqlException)
            {
                // Each failure is rethrown as PersistenceException carrying the method name and
                // the original as inner exception; the catches run from the most specific type to
                // Exception.
                throw new PersistenceException
                    ("Error en clase" + this.GetType().Name + " <getTimbreSec> : " + sqlException.Message, sqlException);
            }
            catch (System.Data.DataException dataException)
            {
                throw new PersistenceException
                    ("Error en clase" + this.GetType().Name + " <getTimbreSec> : " + dataException.Message, dataException);
            }
            catch (Exception e)
            {
                throw new PersistenceException
                    ("Error en clase" + this.GetType().Name + "<getTimbreSec> : " + e.Message, e);
            }
            finally
            {
                // reader is still null if executeQuery threw, hence the check before closing it.
                if (reader != null)
                {
                    reader.Close();
                }
            }
            return timCod;
        }

	}
}
