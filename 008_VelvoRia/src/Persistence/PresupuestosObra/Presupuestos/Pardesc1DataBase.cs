using System;
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
    /// <summary>
    /// One row of pardesc1, keyed by ObrCod, TPreCod, ParDesCod and the line number ParDLNum.
    /// </summary>
    public class Pardesc1DataBase : GenericDataBaseElement
    {
        /**
        * ObrCod DataBase Field.</br>
        */
        private string ObrCod;
        /**
        * TPreCod DataBase Field.</br>
        */
        private string TPreCod;
        /**
        * ParDesCod DataBase Field.</br>
        */
        private string ParDesCod;
        /**
        * ParDLNum DataBase Field.</br>
        */
        private int ParDLNum;
        /**
        * ParDLDes DataBase Field.</br>
        */
        private string ParDLDes;

        /**
         * Pardesc1DataBase constructor.
         */
        public Pardesc1DataBase(DataBaseAccess dataBaseAccess): base(dataBaseAccess) { }

        /**
         * Load a Pardesc1 object</br>
         * @return True if the object was loaded
         */
        public bool read()
        {
            String sqlSentence = "select * from pardesc1 where " + getWhereCondition();
            return read(sqlSentence);
        }

        /**
         * Exists a Pardesc1 object</br>
         * @return True if the object exists
         */
        public bool exists()
        {
            String sqlSentence = "select * from pardesc1 where " + getWhereCondition();
            return exists(sqlSentence);
        }

        /**
		 * Load the Pardesc1 database object from DataReader
		 * @param NotNullDataReader reader
		 */
        internal override void load(NotNullDataReader reader)
        {
			ObrCod = reader.GetString("ObrCod");
			TPreCod = reader.GetString("TPreCod");
			ParDesCod = reader.GetString("ParDesCod");
			// ParDLNum is part of the key, so changing it after a load makes later update or
			// delete target a different row.
			ParDLNum = reader.GetInt32("ParDLNum");
			ParDLDes = reader.GetString("ParDLDes");
        }

        /**
         * Write the Pardesc1 object in database
         */
        public override void write()
        {
			//Execute the query to write
			string SQLSentence =
     				
				"insert into pardesc1(ObrCod,TPreCod,ParDesCod,ParDLNum,ParDLDes) values (" +

					"'" + Converter.fixString(ObrCod) + "'" +
					",'" + Converter.fixString(TPreCod) + "'" +
					",'" + Converter.fixString(ParDesCod) + "'" +
					"," + NumberUtil.toString(ParDLNum) +
					",'" + Converter.fixString(ParDLDes) + "'" +
				")";

            write( SQLSentence);
        }

        /**
         * Update the Pardesc1 object in database
         */
        public override void update()
        {
			// The set list includes the key columns while the where clause is built from the same
			// fields, so a key can't be moved by this update: the row is found only if it already
			// has the new values.
			string SQLSentence =
     				
				"update pardesc1 set " +

					"ObrCod = '" + Converter.fixString(ObrCod) + "'" +
					",TPreCod = '" + Converter.fixString(TPreCod) + "'" +
					",ParDesCod = '" + Converter.fixString(ParDesCod) + "'" +
					",ParDLNum = " + NumberUtil.toString(ParDLNum) +
					",ParDLDes = '" + Converter.fixString(ParDLDes) + "'" +
				" where " + getWhereCondition();

            update( SQLSentence);
        }

        /**
         * Delete the Pardesc1 object from database.
         */
        public override void delete()
        {
        // Deletes only the row matching all four key fields currently set on this object.
        string SQLSentence = "delete from pardesc1 where " + getWhereCondition();
        
        delete( SQLSentence);
        }

        /**
         * Lock the Pardesc1 object from database
         */
        public bool Lock()
        {
			// The row lock is held by the surrounding transaction; with nowait the database fails
			// at once instead of waiting when another session holds the row. The result is false
			// when no row matches.
			string SQLSentence = "select * from pardesc1 where " + getWhereCondition() + " for update nowait";

            return read( SQLSentence);
        }

        /**
         * Create a condition to know from database if a record exists</br>
		 * @result String where condition
         */
        public String getWhereCondition()
        {
        	// All key fields must be set before read, exists, update, delete or Lock; an unset
        	// ParDLNum is written as zero and matches line 0.
        	string where = 
				"ObrCod = '" + Converter.fixString(ObrCod) + "' "+
				"and TPreCod = '" + Converter.fixString(TPreCod) + "' "+
				"and ParDesCod = '" + Converter.fixString(ParDesCod) + "' "+
				"and ParDLNum = " + NumberUtil.toString(ParDLNum) + "";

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
		 * Set TPreCod value
		 * @param String TPreCod
		 */
		public void setTPreCod(string TPreCod)
		{
			this.TPreCod = TPreCod;
		}
		
		/**
		 * Set ParDesCod value
		 * @param String ParDesCod
		 */
		public void setParDesCod(string ParDesCod)
		{
			this.ParDesCod = ParDesCod;
		}
		
		/**
		 * Set ParDLNum value
		 * @param Integer ParDLNum
		 */
		public void setParDLNum(int ParDLNum)
		{
			this.ParDLNum = ParDLNum;
		}
		
		/**
		 * Set ParDLDes value
		 * @param String ParDLDes
		 */
		public void setParDLDes(string ParDLDes)
		{
			this.ParDLDes = ParDLDes;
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
		 * Get TPreCod value
		 * @return Value of TPreCod Field.</br>
		 */ 		
		public string getTPreCod()
		{
			return this.TPreCod;
		}
		
		/**
		 * Get ParDesCod value
		 * @return Value of ParDesCod Field.</br>
		 */ 		
		public string getParDesCod()
		{
			return this.ParDesCod;
		}
		
		/**
		 * Get ParDLNum value
		 * @return Value of ParDLNum Field.</br>
		 */ 		
		public int getParDLNum()
		{
			return this.ParDLNum;
		}
		
		/**
		 * Get ParDLDes value
		 * @return Value of ParDLDes Field.</br>
		 */ 		
		public string getParDLDes()
		{
			return this.ParDLDes;
		}
  	}
}
