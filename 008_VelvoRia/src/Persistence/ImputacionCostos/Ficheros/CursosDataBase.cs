/*
 * Maps one row of the cursos table: an integer key CURCOD and a description CURDES. Each operation
 * builds its SQL as a string from the fields and hands it to the matching inherited read, exists,
 * write, update or delete call. Callers set the key with setCURCOD before read, exists, Lock,
 * update or delete, because all of them filter through getWhereCondition. After a read, load fills
 * both fields from the current row. count does not use the fields; it counts rows whose
 * description contains a search fragment.
 */
using System ;
using System.Data.OleDb;
using System.Data ;
using System.Data.OracleClient;
using System.Data.SqlClient ;
using System.Data.Common ;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;


namespace VelvoRia.Persistence.ImputacionCostos.Ficheros
{
	/// <summary>
	/// Description resumed for Cursos.
	/// </summary>
	public class CursosDataBase : GenericDataBaseElement 
	{
		// primarykeys
		private int CURCOD; //int
		
		
		// fields
        private String CURDES; //char(50)

        // constructor
        public CursosDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        { }

        public bool read()
        {
            String query = "select * from cursos where " + getWhereCondition();
            return read(query);
        }

        /// <summary>
        /// Matches code and description together. The description compare ignores case: the field
        /// is upper-cased here and the column is upper-cased in SQL, so "Inglés" and "INGLÉS" find
        /// the same row. CURDES must be set first, since ToUpper is called on it.
        /// </summary>
        public bool readByCodeDesc()
        {
            String query = "select * from cursos where "
                + "CURCOD = " + NumberUtil.toString(CURCOD)
                + " and upper(CURDES) = '" + Converter.fixString(CURDES.ToUpper()) + "'";

            return read(query);
        }

		public bool exists()
		{
			String query = "select * from cursos where " + getWhereCondition();
			return exists(query);
		}

        internal override void load(NotNullDataReader reader)
        {
            CURCOD = reader.GetInt32("CURCOD");
            CURDES = reader.GetString("CURDES");
        }

		public override void write()
		{
			// CURCOD goes in as a bare number and CURDES quoted through Converter.fixString.
			String query =
							"insert into cursos(CURCOD,CURDES) values (" 
												+ NumberUtil.toString(CURCOD) 
                                                + ",'" + Converter.fixString(CURDES)
                                                +"')";
			write(query);
		}

		public override void update()
		{
			// The SET and the WHERE both use the current CURCOD, so the key is written back
			// unchanged and only CURDES really changes.
			String query =
							"update cursos set "

                            + "CURCOD = " + NumberUtil.toString(CURCOD)
                            + ", CURDES = '" + Converter.fixString(CURDES) + "'"
							+ " where "
							+ getWhereCondition();
			
			update(query);
		}

		public override void delete()
		{
			String query =
                "delete from cursos where " + getWhereCondition();

			delete(query);
		}

		public bool Lock()
		{
			// "for update nowait" locks the row for the current transaction and makes the database
			// fail at once, instead of waiting, when another session holds the lock.
			String query = "select * from cursos where " + getWhereCondition() + " for update nowait";
			return read(query);
		}

		public String getWhereCondition()
		{
			String query =
				"CURCOD = " + NumberUtil.toString(CURCOD);
			return query;
		}

        public void setCURCOD(int CURCOD)
		{
			this.CURCOD = CURCOD;
		}
		
		public void setCURDES(String CURDES)
		{
			this.CURDES = CURDES;
		}
		
        public int getCURCOD()
		{
			return CURCOD;
		}
		
		public String getCURDES()
		{
			return CURDES;
		}

        public int count(String searchText)
        {
            String query = "select count(*) as total from cursos ";

            // An empty searchText skips the filter and counts every row. A null searchText fails
            // on Length. Otherwise both sides are upper-cased and stripped of accents by
            // translate, so "camion" becomes %CAMION% and matches "Camión".
            if (searchText.Length > 0)
            {
                query = query
                    + " where translate(upper(CURDES),'ÁÉÍÓÚÜÑ','AEIOUUN') like "
                        + "translate(upper('%"
                            + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }

            return readInt(query, "total");
        }
	}
}
