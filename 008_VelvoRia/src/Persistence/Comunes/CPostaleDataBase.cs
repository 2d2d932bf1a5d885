/*
 * Maps one row of the cpostale table onto private fields and builds the SQL text for reading,
 * checking, inserting, updating, deleting and locking that row, passing each statement to the
 * read, exists, write, update, delete and readInt helpers inherited from GenericDataBaseElement.
 * Most statements take their WHERE values from the current fields, so callers set the relevant
 * fields through the setters before calling them. A second group of lookup methods joins PAIS,
 * PROVINCI and CPOSTALE and returns an eight-element string array in one fixed column order, or
 * null when nothing matches. Text is passed through Converter.fixString before being quoted and
 * numbers through NumberUtil.toString, and text comparisons upper-case both sides and map accented
 * vowels and Ñ to plain letters, so the match ignores case and accents.
 */
using System;

using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Comunes
{
	public class CPostaleDataBase : GenericDataBaseElement
	{
		/// <summary>
		/// CPOSCOD is the row key used by getWhereCondition, so it drives read, exists, update,
		/// delete and Lock.
		/// </summary>
		long CPOSCOD;
		string CPOSPOB;
		long REGICOD;
		string CPOSREG;
		string CPOSACOD;

        /// <summary>
        /// AUTOMATICO_SI is the flag value that readCPostalAutomatico and readPoblacionAutomatica
        /// filter on.
        /// </summary>
        public const string AUTOMATICO_SI = "S";
        public const string AUTOMATICO_NO = "N";

        /// <summary>
        /// Stored and written as free text, and this class does not limit it to AUTOMATICO_SI or
        /// AUTOMATICO_NO.
        /// </summary>
        string Automatico;


        public CPostaleDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
		{
		}

        /// <summary>
        /// Looks up the row by CPOSCOD, so setCPOSCOD must be called first, and returns whatever
        /// the inherited read reports for the query.
        /// </summary>
        public bool read()
		{
			string sql = "select * from cpostale where " + getWhereCondition();
			return read(sql);
		}
        /// <summary>
        /// Matches on CPOSACOD instead of the key, so setCPOSACOD must be called first. Unlike the
        /// key, this column can hold the same value in more than one row.
        /// </summary>
        public bool read2()
        {
            string sql = "select * from cpostale where " + getWhereCondition2();
            return read(sql);
        }

		/// <summary>
		/// Uses the same CPOSCOD condition as read, through the inherited exists.
		/// </summary>
		public bool exists()
		{
			string sql = "select * from cpostale where " + getWhereCondition();
			return exists(sql);
		}

        /// <summary>
        /// Copies the current reader row into the fields by column name. The six names here must
        /// match the cpostale columns and the column lists in write and update.
        /// </summary>
        internal override void load(NotNullDataReader reader)
		{
			CPOSCOD = reader.GetInt64("CPOSCOD");
			CPOSPOB = reader.GetString("CPOSPOB");
			REGICOD = reader.GetInt64("REGICOD");
			CPOSREG = reader.GetString("CPOSREG");
			CPOSACOD = reader.GetString("CPOSACOD");
            Automatico = reader.GetString("Automatico");
		}

		/// <summary>
		/// Inserts all six columns from the current fields. CPOSCOD is not generated here, so it
		/// must already be set, for example from getNextCPosCod.
		/// </summary>
		public override void write()
		{
            string sql = "insert into cpostale" +
                           "(CPOSCOD,CPOSPOB,REGICOD,CPOSREG,CPOSACOD,Automatico) values (" +
						   NumberUtil.toString(CPOSCOD) + ",'" +
						   Converter.fixString(CPOSPOB) + "'," +
						   NumberUtil.toString(REGICOD) + ",'" +
						   Converter.fixString(CPOSREG) + "','" +
						   Converter.fixString(CPOSACOD) + "','" + 
                           Converter.fixString(Automatico) + "')"; 
			write(sql);
		}

		/// <summary>
		/// Both the SET list and the WHERE clause take CPOSCOD from the same field, so the key
		/// column is rewritten with its own value. Moving a row to another code therefore needs a
		/// delete followed by a write.
		/// </summary>
		public override void update()
		{
            string sql = "update cpostale set CPOSCOD = " + NumberUtil.toString(CPOSCOD) +
						  ", CPOSPOB = '" + Converter.fixString(CPOSPOB) +
						  "', REGICOD = " + NumberUtil.toString(REGICOD) +
						  ", CPOSREG = '" + Converter.fixString(CPOSREG) +
                          "', CPOSACOD = '" + Converter.fixString(CPOSACOD) +
                          "', Automatico = '" + Converter.fixString(Automatico) +
						  "' where " + getWhereCondition();
			update(sql);
		}

		public override void delete()
		{
			string sql = "delete from cpostale where " + getWhereCondition();
			delete(sql);
		}

		/// <summary>
		/// Reads the row with FOR UPDATE NOWAIT, which asks the database to lock it. If another
		/// session already holds the lock, the database raises an error at once instead of waiting.
		/// </summary>
		public bool Lock()
		{
			string sql = "select * from cpostale where " + getWhereCondition() + " for update nowait";
			return read(sql);
		}

		public string getWhereCondition()
		{
			// The key is numeric, so it is left unquoted.
			string where = "CPOSCOD = " + NumberUtil.toString(CPOSCOD);
			return where;
		}

        public string getWhereCondition2()
        {
            // The text value is quoted, so fixString is applied first to keep it inside the
            // quotes.
            string where = "CPOSACOD = '" + Converter.fixString(CPOSACOD) + "'";
            return where;
        }

		public void setCPOSCOD(long CPOSCOD)
		{
			this.CPOSCOD = CPOSCOD;
		}

		public void setCPOSPOB(string CPOSPOB)
		{
			this.CPOSPOB = CPOSPOB;
		}

		public void setREGICOD(long REGICOD)
		{
			this.REGICOD = REGICOD;
		}

		public void setCPOSREG(string CPOSREG)
		{
			this.CPOSREG = CPOSREG;
		}

		public void setCPOSACOD(string CPOSACOD)
		{
			this.CPOSACOD = CPOSACOD;
		}

        public void setAutomatico(string Automatico)
        {
            this.Automatico = Automatico;
        }

		public long getCPOSCOD()
		{
			return CPOSCOD;
		}

		public string getCPOSPOB()
		{
			return CPOSPOB;
		}

		public long getREGICOD()
		{
			return REGICOD;
		}

		public string getCPOSREG()
		{
			return CPOSREG;
		}

		public string getCPOSACOD()
		{
			return CPOSACOD;
		}

        public string getAutomatico()
        {
            return Automatico;
        }

        /// <summary>
        /// With a non-empty searchText, counts rows where CPOSPOB, CPOSREG or CPOSACOD contains the
        /// text anywhere, because % is added on both sides. For example, "avila" matches a row with
        /// CPOSPOB "ÁVILA", since both sides become "AVILA". An empty text adds no WHERE clause and
        /// counts every row. A null text throws at searchText.Length.
        /// </summary>
        public int count(string searchText)
        {
            string sql = "select count(*) as total from cpostale ";
            if (searchText.Length > 0)
            {
                sql += " where (translate(upper(CPOSPOB),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(CPOSREG),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(CPOSACOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
            }
            return readInt(sql, "total");
        }




        /// <summary>
        /// Returns the postal code identified by code together with its province and country. The
        /// inner joins mean a code whose province or country row is missing gives null, just like a
        /// code that does not exist.
        /// </summary>
        public string[] readCodigoPostalInfoCP(long code)
        {
            NotNullDataReader reader = null;
            try
            {
                string sql = "select CPOSTALE.CPOSCOD, CPOSTALE.CPOSACOD, CPOSTALE.CPOSPOB, PROVINCI.REGICOD, PROVINCI.REGIACOD, PROVINCI.REGIDEN, PAIS.PAISCOD, PAIS.PAISNOM from PAIS INNER JOIN PROVINCI ON (PAIS.PAISCOD = PROVINCI.PAISCOD) INNER JOIN CPOSTALE ON (PROVINCI.REGICOD = CPOSTALE.REGICOD) where CPOSTALE.CPOSCOD = " + NumberUtil.toString(code);
                reader = dataBaseAccess.executeQuery(sql);
                //long CPOSCOD, string CPOSACOD, string CPOSPOB, long REGICOD, string REGIACOD, string REGIDEN, string PAISCOD, string PAISNOM
                string[] ret = null;
                if (reader.Read())
                {
                    // Array slots: 0 CPOSCOD, 1 CPOSACOD, 2 CPOSPOB, 3 REGICOD, 4 REGIACOD, 5
                    // REGIDEN, 6 PAISCOD, 7 PAISNOM. The other lookup methods in this class keep
                    // the same order.
                    ret = new string[] { reader.GetInt64("CPOSCOD").ToString(), 
                                         reader.GetString("CPOSACOD"), 
                                         reader.GetString("CPOSPOB"),
                                         reader.GetInt64("REGICOD").ToString(),
                                         reader.GetString("REGIACOD"),
                                         reader.GetString("REGIDEN"),
                                         reader.GetString("PAISCOD"),
                                         reader.GetString("PAISNOM")
                                       };
                }
                return ret;
            }
            catch (Exception ex)
            {
                // Wraps any failure in a PersistenceException carrying the class name and the
                // original exception.
                throw new PersistenceException("Error in class " + GetType().Name + "<readCodigosPostalesInfoCP> : " + ex.Message, ex);
            }
            finally
            {
                // Runs on both the return and the throw path, so the reader is closed either way.
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }




        /// <summary>
        /// Finds a postal code by town name, using full equality rather than LIKE, after
        /// upper-casing and accent mapping on both sides. Only the first returned row is used, so
        /// if several codes share a town name, the one chosen depends on the order the database
        /// returns them.
        /// </summary>
        public string[] readCodigoPostalInfoPob(string code)
        {
            NotNullDataReader reader = null;
            try
            {
                string sql = "select CPOSTALE.CPOSCOD, CPOSTALE.CPOSACOD, CPOSTALE.CPOSPOB, PROVINCI.REGICOD, PROVINCI.REGIACOD, PROVINCI.REGIDEN, PAIS.PAISCOD, PAIS.PAISNOM from PAIS INNER JOIN PROVINCI ON (PAIS.PAISCOD = PROVINCI.PAISCOD) INNER JOIN CPOSTALE ON (PROVINCI.REGICOD = CPOSTALE.REGICOD) where translate(upper(CPOSTALE.CPOSPOB),'ÁÉÍÓÚÜÑ','AEIOUUN') = translate(upper('" + Converter.fixString(code) + "'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                reader = dataBaseAccess.executeQuery(sql, false);
                //long CPOSCOD, string CPOSACOD, string CPOSPOB, long REGICOD, string REGIACOD, string REGIDEN, string PAISCOD, string PAISNOM
                string[] ret = null;
                if (reader.Read())
                {
                    ret = new string[] { Convert.ToInt64(reader.GetInt64("CPOSCOD")).ToString(),
                                         reader.GetString("CPOSACOD"), 
                                         reader.GetString("CPOSPOB"),
                                         reader.GetInt64("REGICOD").ToString(),
                                         reader.GetString("REGIACOD"),
                                         reader.GetString("REGIDEN"),
                                         reader.GetString("PAISCOD"),
                                         reader.GetString("PAISNOM")
                                       };
                }
                return ret;
            }
            catch (Exception ex)
            {
                throw new PersistenceException("Error in class " + GetType().Name + "<readCodigosPostalInfoPob> : " + ex.Message, ex);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }




        /// <summary>
        /// Looks up only the province and its country. Slots 0–2 are filled with "0" and empty
        /// strings so callers can read the array with the same indexes as the full lookups.
        /// </summary>
        public string[] readCodigoPostalInfoProv(long code)
        {
            NotNullDataReader reader = null;
            try
            {
                string sql = "select PROVINCI.REGICOD, PROVINCI.REGIACOD, PROVINCI.REGIDEN, PAIS.PAISCOD, PAIS.PAISNOM from PAIS INNER JOIN PROVINCI ON (PAIS.PAISCOD = PROVINCI.PAISCOD) where PROVINCI.REGICOD = " + NumberUtil.toString(code);
                reader = dataBaseAccess.executeQuery(sql);
                //long CPOSCOD, string CPOSACOD, string CPOSPOB, long REGICOD, string REGIACOD, string REGIDEN, string PAISCOD, string PAISNOM
                string[] ret = null;
                if (reader.Read())
                {
                    ret = new string[] { "0", string.Empty, string.Empty,
                                         reader.GetInt64("REGICOD").ToString(),
                                         reader.GetString("REGIACOD"),
                                         reader.GetString("REGIDEN"),
                                         reader.GetString("PAISCOD"),
                                         reader.GetString("PAISNOM")
                                       };
                }
                return ret;
            }
            catch (Exception ex)
            {
                throw new PersistenceException("Error in class " + GetType().Name + "<readCodigosPostalInfoProv> : " + ex.Message, ex);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }




        /// <summary>
        /// Looks up a country by PAISCOD alone and fills slots 0–5 with placeholders. The loop
        /// reads every matching row and keeps only the last one.
        /// </summary>
        public string[] readCodigoPostalInfoPais(string code)
        {
            NotNullDataReader reader = null;
            try
            {
                string sql = "select PAIS.PAISCOD, PAIS.PAISNOM from PAIS where translate(upper(PAIS.PAISCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') = translate(upper('" + Converter.fixString(code) + "'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                reader = dataBaseAccess.executeQuery(sql);
                //long CPOSCOD, string CPOSACOD, string CPOSPOB, long REGICOD, string REGIACOD, string REGIDEN, string PAISCOD, string PAISNOM
                string[] ret = null;
                // Each pass replaces ret, so only the final row survives.
                while (reader.Read())
                {
                    ret = new string[] { "0", string.Empty, string.Empty, 
                                         "0", string.Empty, string.Empty, 
                                         reader.GetString("PAISCOD"), 
                                         reader.GetString("PAISNOM")
                                       };
                }
                return ret;
            }
            catch (Exception ex)
            {
                throw new PersistenceException("Error in class " + GetType().Name + "<readCodigosPostalInfoPais> : " + ex.Message, ex);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }





        /// <summary>
        /// Uses LEFT JOINs so that a country is still returned when it has no provinces or postal
        /// codes. The WHERE clause then keeps only rows whose REGIDEN and CPOSPOB are null, empty
        /// or a single space, meaning entries at country level with no province or town name.
        /// </summary>
        public string[] readCodigoPostalPaisSolo(string code)
        {
            NotNullDataReader reader = null;
            try
            {
                string sql = "select CPOSTALE.CPOSCOD, CPOSTALE.CPOSACOD, CPOSTALE.CPOSPOB, PROVINCI.REGICOD, PROVINCI.REGIACOD, PROVINCI.REGIDEN, PAIS.PAISCOD, PAIS.PAISNOM from PAIS LEFT JOIN PROVINCI ON (PAIS.PAISCOD = PROVINCI.PAISCOD) LEFT JOIN CPOSTALE ON (PROVINCI.REGICOD = CPOSTALE.REGICOD) where translate(upper(PAIS.PAISCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') = translate(upper('" + Converter.fixString(code) + "'),'ÁÉÍÓÚÜÑ','AEIOUUN') and (PROVINCI.REGIDEN is NULL or PROVINCI.REGIDEN = '' or PROVINCI.REGIDEN = ' ') and (CPOSTALE.CPOSPOB is NULL or CPOSTALE.CPOSPOB = '' or CPOSTALE.CPOSPOB = ' ')";
                reader = dataBaseAccess.executeQuery(sql);
                //long CPOSCOD, string CPOSACOD, string CPOSPOB, long REGICOD, string REGIACOD, string REGIDEN, string PAISCOD, string PAISNOM
                string[] ret = null;
                if (reader.Read())
                {
                    ret = new string[] { reader.GetInt64("CPOSCOD").ToString(), 
                                         reader.GetString("CPOSACOD"), 
                                         reader.GetString("CPOSPOB"),
                                         reader.GetInt64("REGICOD").ToString(),
                                         reader.GetString("REGIACOD"),
                                         reader.GetString("REGIDEN"),
                                         reader.GetString("PAISCOD"),
                                         reader.GetString("PAISNOM")
                                       };
                }
                return ret;
            }
            catch (Exception ex)
            {
                throw new PersistenceException("Error in class " + GetType().Name + "<readCodigosPostalesInfoCP> : " + ex.Message, ex);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Returns the next key as the current maximum CPosCod plus one. For example, if the
        /// maximum is 120, the result is 121. If the query returns no row, the starting value of 1
        /// is kept.
        /// </summary>
        public long getNextCPosCod()
        {
            NotNullDataReader reader = null;
            long maxProv = 1;
            try
            {
                string sql = "select max(CPosCod) as MaxCPosCod from cpostale";
                reader = dataBaseAccess.executeQuery(sql);
                if (reader.Read())
                {
                    maxProv = reader.GetInt64("MaxCPosCod") + 1;
                }
            }
            catch (Exception ex)
            {
                throw new PersistenceException("Error in class " + GetType().Name + "<getNextCPosCod> : " + ex.Message, ex);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }

            return maxProv;
        }

        /// <summary>
        /// Looks for the row flagged AUTOMATICO_SI for the current REGICOD that has neither a town
        /// name nor a CPOSACOD. setREGICOD must be called first.
        /// </summary>
        public bool readCPostalAutomatico()
        {
            string sql = "select * from cpostale where RegiCod = " + NumberUtil.toString(REGICOD) +
                        " and Automatico = '" + CPostaleDataBase.AUTOMATICO_SI + "' and CPosPob is null and CPosACod is null";
            return read(sql);
        }

        /// <summary>
        /// Like readCPostalAutomatico, but also matches the current CPOSPOB, so both REGICOD and
        /// CPOSPOB must be set first. It still requires a null CPOSACOD.
        /// </summary>
        public bool readPoblacionAutomatica()
        {
            string sql = "select * from cpostale where RegiCod = " + NumberUtil.toString(REGICOD) +
                        " and CPosPob = '" + Converter.fixString(CPOSPOB) + "' and Automatico = '" + CPostaleDataBase.AUTOMATICO_SI + "' and CPosACod is null";
            return read(sql);
        }

        /// <summary>
        /// Takes its values from the arguments rather than the fields. The extra "is not null" and
        /// "&lt;&gt; ' '" tests rule out placeholder rows whose CPOSACOD or CPOSPOB is missing or a
        /// single space.
        /// </summary>
        public bool readByCPosACodAndPob(string cPosACod, string cPosPob)
        {
            string sql = "select * from cpostale where " + 
                        "CPosACod is not null AND CPosACod <> ' ' AND CPosACod = '" + Converter.fixString(cPosACod) + 
                        "' and CPosPob is not null AND CPosPob <> ' ' AND CPosPob = '" + Converter.fixString(cPosPob) + "'";
            return read(sql);
        }
	}
}
