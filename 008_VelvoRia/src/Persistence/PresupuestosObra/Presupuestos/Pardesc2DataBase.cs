using System;
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
    /// <summary>
    /// One row of pardesc2, keyed by ObrCod, TpreCod, PardesCod and the auxiliary code PardAuxCod;
    /// PardAuxUni is the only non-key value.
    /// </summary>
    public class Pardesc2DataBase : GenericDataBaseElement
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
        * PardAuxCod DataBase Field.</br>
        */
        private string PardAuxCod;
        /**
        * PardAuxUni DataBase Field.</br>
        */
        private decimal PardAuxUni;

        /**
         * Pardesc2DataBase constructor.
         */
        public Pardesc2DataBase(DataBaseAccess dataBaseAccess): base(dataBaseAccess) { }

        /**
         * Load a Pardesc2 object</br>
         * @return True if the object was loaded
         */
        public bool read()
        {
            String sqlSentence = "select * from pardesc2 where " + getWhereCondition();
            return read(sqlSentence);
        }

        /**
         * Exists a Pardesc2 object</br>
         * @return True if the object exists
         */
        public bool exists()
        {
            String sqlSentence = "select * from pardesc2 where " + getWhereCondition();
            return exists(sqlSentence);
        }

        /**
		 * Load the Pardesc2 database object from DataReader
		 * @param NotNullDataReader reader
		 */
        internal override void load(NotNullDataReader reader)
        {
			ObrCod = reader.GetString("ObrCod");
			TpreCod = reader.GetString("TpreCod");
			PardesCod = reader.GetString("PardesCod");
			PardAuxCod = reader.GetString("PardAuxCod");
			// PardAuxUni is held as decimal so quantities keep their exact scale between read and
			// write.
			PardAuxUni = reader.GetDecimal("PardAuxUni");
        }

        /**
         * Write the Pardesc2 object in database
         */
        public override void write()
        {
			//Execute the query to write
			string SQLSentence =
     				
				"insert into pardesc2(ObrCod,TpreCod,PardesCod,PardAuxCod,PardAuxUni) values (" +

					"'" + Converter.fixString(ObrCod) + "'" +
					",'" + Converter.fixString(TpreCod) + "'" +
					",'" + Converter.fixString(PardesCod) + "'" +
					",'" + Converter.fixString(PardAuxCod) + "'" +
					"," + NumberUtil.toString(PardAuxUni) +
				")";

            write( SQLSentence);
        }

        /**
         * Update the Pardesc2 object in database
         */
        public override void update()
        {
			// Key columns are rewritten with their own values; since the where clause uses the
			// same fields, only PardAuxUni effectively changes.
			string SQLSentence =
     				
				"update pardesc2 set " +

					"ObrCod = '" + Converter.fixString(ObrCod) + "'" +
					",TpreCod = '" + Converter.fixString(TpreCod) + "'" +
					",PardesCod = '" + Converter.fixString(PardesCod) + "'" +
					",PardAuxCod = '" + Converter.fixString(PardAuxCod) + "'" +
					",PardAuxUni = " + NumberUtil.toString(PardAuxUni) +
				" where " + getWhereCondition();

            update( SQLSentence);
        }

        /**
         * Delete the Pardesc2 object from database.
         */
        public override void delete()
        {
        string SQLSentence = "delete from pardesc2 where " + getWhereCondition();
        
        delete( SQLSentence);
        }

        /**
         * Lock the Pardesc2 object from database
         */
        public bool Lock()
        {
			// Locks the matching row for the current transaction, failing immediately if another
			// session holds it; false when no row matches.
			string SQLSentence = "select * from pardesc2 where " + getWhereCondition() + " for update nowait";

            return read( SQLSentence);
        }

        /**
         * Create a condition to know from database if a record exists</br>
		 * @result String where condition
         */
        public String getWhereCondition()
        {
        	// The key has no numeric part, so all four codes must be set; a null code is passed to
        	// Converter.fixString as it stands.
        	string where = 
				"ObrCod = '" + Converter.fixString(ObrCod) + "' "+
				"and TpreCod = '" + Converter.fixString(TpreCod) + "' "+
				"and PardesCod = '" + Converter.fixString(PardesCod) + "' "+
				"and PardAuxCod = '" + Converter.fixString(PardAuxCod) + "'";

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
		public void setTpreCod(string TpreCod)
		{
			this.TpreCod = TpreCod;
		}
		
		/**
		 * Set PardesCod value
		 * @param String PardesCod
		 */
		public void setPardesCod(string PardesCod)
		{
			this.PardesCod = PardesCod;
		}
		
		/**
		 * Set PardAuxCod value
		 * @param String PardAuxCod
		 */
		public void setPardAuxCod(string PardAuxCod)
		{
			this.PardAuxCod = PardAuxCod;
		}
		
		/**
		 * Set PardAuxUni value
		 * @param Decimal PardAuxUni
		 */
		public void setPardAuxUni(Decimal PardAuxUni)
		{
			this.PardAuxUni = PardAuxUni;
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
		public string getTpreCod()
		{
			return this.TpreCod;
		}
		
		/**
		 * Get PardesCod value
		 * @return Value of PardesCod Field.</br>
		 */ 		
		public string getPardesCod()
		{
			return this.PardesCod;
		}
		
		/**
		 * Get PardAuxCod value
		 * @return Value of PardAuxCod Field.</br>
		 */ 		
		public string getPardAuxCod()
		{
			return this.PardAuxCod;
		}
		
		/**
		 * Get PardAuxUni value
		 * @return Value of PardAuxUni Field.</br>
		 */ 		
		public decimal getPardAuxUni()
		{
			return this.PardAuxUni;
		}
  	}
}
