using System;
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
    /// <summary>
    /// One row of pardesc3, keyed by ObrCod, TpreCod, PardesCod and the unit code ParUniCod;
    /// PardUniUni is the only non-key value.
    /// </summary>
    public class Pardesc3DataBase : GenericDataBaseElement
    {
        /**
        * ObrCod DataBase Field.</br>
        */
        private string ObrCod;
        /**
        * TpreCod DataBase Field.</br>
        */
        private string TpreCod;
        /**
        * PardesCod DataBase Field.</br>
        */
        private string PardesCod;
        /**
        * ParUniCod DataBase Field.</br>
        */
        private string ParUniCod;
        /**
        * PardUniUni DataBase Field.</br>
        */
        private decimal PardUniUni;

        /**
         * Pardesc3DataBase constructor.
         */
        public Pardesc3DataBase(DataBaseAccess dataBaseAccess): base(dataBaseAccess) { }

        /**
         * Load a Pardesc3 object</br>
         * @return True if the object was loaded
         */
        public bool read()
        {
            String sqlSentence = "select * from pardesc3 where " + getWhereCondition();
            return read(sqlSentence);
        }

        /**
         * Exists a Pardesc3 object</br>
         * @return True if the object exists
         */
        public bool exists()
        {
            String sqlSentence = "select * from pardesc3 where " + getWhereCondition();
            return exists(sqlSentence);
        }

        /**
		 * Load the Pardesc3 database object from DataReader
		 * @param NotNullDataReader reader
		 */
        internal override void load(NotNullDataReader reader)
        {
			ObrCod = reader.GetString("ObrCod");
			TpreCod = reader.GetString("TpreCod");
			PardesCod = reader.GetString("PardesCod");
			ParUniCod = reader.GetString("ParUniCod");
			// The setter and getter for this field are named setParDUniUni and getParDUniUni, not
			// after the field.
			PardUniUni = reader.GetDecimal("PardUniUni");
        }

        /**
         * Write the Pardesc3 object in database
         */
        public override void write()
        {
			//Execute the query to write
			string SQLSentence =
     				
				"insert into pardesc3(ObrCod,TpreCod,PardesCod,ParUniCod,PardUniUni) values (" +

					"'" + Converter.fixString(ObrCod) + "'" +
					",'" + Converter.fixString(TpreCod) + "'" +
					",'" + Converter.fixString(PardesCod) + "'" +
					",'" + Converter.fixString(ParUniCod) + "'" +
					"," + NumberUtil.toString(PardUniUni) +
				")";

            write( SQLSentence);
        }

        /**
         * Update the Pardesc3 object in database
         */
        public override void update()
        {
			// Key columns are rewritten with their own values, so in effect only PardUniUni
			// changes.
			string SQLSentence =
     				
				"update pardesc3 set " +

					"ObrCod = '" + Converter.fixString(ObrCod) + "'" +
					",TpreCod = '" + Converter.fixString(TpreCod) + "'" +
					",PardesCod = '" + Converter.fixString(PardesCod) + "'" +
					",ParUniCod = '" + Converter.fixString(ParUniCod) + "'" +
					",PardUniUni = " + NumberUtil.toString(PardUniUni) +
				" where " + getWhereCondition();

            update( SQLSentence);
        }

        /**
         * Delete the Pardesc3 object from database.
         */
        public override void delete()
        {
        string SQLSentence = "delete from pardesc3 where " + getWhereCondition();
        
        delete( SQLSentence);
        }

        /**
         * Lock the Pardesc3 object from database
         */
        public bool Lock()
        {
			// Locks the matching row for the current transaction, failing immediately if another
			// session holds it; false when no row matches.
			string SQLSentence = "select * from pardesc3 where " + getWhereCondition() + " for update nowait";

            return read( SQLSentence);
        }

        /**
         * Create a condition to know from database if a record exists</br>
		 * @result String where condition
         */
        public String getWhereCondition()
        {
        	// All four codes must be set before any keyed operation, as none has a default.
        	string where = 
				"ObrCod = '" + Converter.fixString(ObrCod) + "' "+
				"and TpreCod = '" + Converter.fixString(TpreCod) + "' "+
				"and PardesCod = '" + Converter.fixString(PardesCod) + "' "+
				"and ParUniCod = '" + Converter.fixString(ParUniCod) + "'";

			return where;
		}
		
		/**
		 * Set ObrCod value
		 * @param String ObrCod
		 */
		public void setObrCod(string ObrCod)
		{
			this.ObrCod = ObrCod;
		}
		
		/**
		 * Set TpreCod value
		 * @param String TpreCod
		 */
		public void setTPreCod(string TpreCod)
		{
			this.TpreCod = TpreCod;
		}
		
		/**
		 * Set PardesCod value
		 * @param String PardesCod
		 */
		public void setParDesCod(string PardesCod)
		{
			this.PardesCod = PardesCod;
		}
		
		/**
		 * Set ParUniCod value
		 * @param String ParUniCod
		 */
		public void setParUniCod(string ParUniCod)
		{
			this.ParUniCod = ParUniCod;
		}
		
		/**
		 * Set PardUniUni value
		 * @param Decimal PardUniUni
		 */
		public void setParDUniUni(Decimal PardUniUni)
		{
			this.PardUniUni = PardUniUni;
		}
		 
		/**
		 * Get ObrCod value
		 * @return Value of ObrCod Field.</br>
		 */ 		
		public string getObrCod()
		{
			return this.ObrCod;
		}
		
		/**
		 * Get TpreCod value
		 * @return Value of TpreCod Field.</br>
		 */ 		
		public string getTPreCod()
		{
			return this.TpreCod;
		}
		
		/**
		 * Get PardesCod value
		 * @return Value of PardesCod Field.</br>
		 */ 		
		public string getParDesCod()
		{
			return this.PardesCod;
		}
		
		/**
		 * Get ParUniCod value
		 * @return Value of ParUniCod Field.</br>
		 */ 		
		public string getParUniCod()
		{
			return this.ParUniCod;
		}
		
		/**
		 * Get PardUniUni value
		 * @return Value of PardUniUni Field.</br>
		 */ 		
		public decimal getParDUniUni()
		{
			return this.PardUniUni;
		}
  	
        /// <summary>
        /// Ignores the key fields of this object and removes every pardesc3 row of the given site
        /// across all budget types.
        /// </summary>
        public void deleteByObra(String obrcod)
        {
            string SQLSentence =
                "delete from pardesc3 where " +
				"ObrCod='" + Converter.fixString(obrcod) + "'";
            delete(SQLSentence);
        }
    }
}
