/*
 * Maps one row of table imfra2 to fields and builds the SQL text to read, check, lock, insert,
 * update and delete that row, passing each statement to the inherited GenericDataBaseElement
 * method of the same name. A row is found by EMIBCOD, SERFIM, NROFIM and NLINRIM, so callers set
 * those four through the setters before read, exists, Lock, update or delete. write and update
 * also need every other field set. Values go straight into the statement text: strings quoted
 * after Converter.fixString, numbers through NumberUtil.toString and dates through
 * DateUtil.getCompleteDateRepresentation.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Facturacion
{
	/// <summary>
	/// Esta es un clase generada que Encapsula el acceso a la base de datos para
	/// poder trabajar con los datos de la tabla IMFRA2.
	/// </summary>
	public class Imfra2DataBase : GenericDataBaseElement
	{

		/// <summary>
		/// Each field holds the imfra2 column of the same name; the first four form the row key
		/// built by getWhereCondition.
		/// </summary>
		private string EMIBCOD;
		private string SERFIM;
		private long NROFIM;
		private int NLINRIM;
		private DateTime FVTORIM;
		private decimal IMPRIM;
		private string TIPRIM;
		private string RETSN;
		private decimal IMPMCONVERTIDA;
		private long IDTIPODOCUMENTO;
		private DateTime FECCOBRO;

		public Imfra2DataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}

		public bool read()
		{
			string sqlStatement = "select * from imfra2 where " + getWhereCondition();
			return read(sqlStatement);
		}

		public bool exists()
		{
			string sqlStatement = "select * from imfra2 where " + getWhereCondition();
			return exists(sqlStatement);
		}
		
		/// <summary>
		/// Unlike exists, ignores NLINRIM and matches any row sharing EMIBCOD, SERFIM and NROFIM
		/// whose FECCOBRO is later than DateUtil.NullValueGenexus, so it is true when at least one
		/// such row has that later date.
		/// </summary>
		public bool existsVencimientoPago()
		{
			string sqlStatement = "select * from imfra2 where " + getWhereConditionPago();
			return exists(sqlStatement);
		}

		/// <summary>
		/// Fills every field from the reader's current row by column name, so the reader must
		/// already sit on a row, as Imfra2DataBaseContainer.load ensures by calling reader.Read()
		/// first.
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{
			EMIBCOD = reader.GetString("EMIBCOD");
			SERFIM = reader.GetString("SERFIM");
			NROFIM = reader.GetInt64("NROFIM");
			NLINRIM = reader.GetInt32("NLINRIM");
			FVTORIM = reader.GetDateTime("FVTORIM");
			IMPRIM = reader.GetDecimal("IMPRIM");
			TIPRIM = reader.GetString("TIPRIM");
			RETSN = reader.GetString("RETSN");
			IMPMCONVERTIDA = reader.GetDecimal("IMPMCONVERTIDA");
			IDTIPODOCUMENTO = reader.GetInt64("IDTIPODOCUMENTO");
			FECCOBRO = reader.GetDateTime("FECCOBRO");
		}

		public override void write()
		{
			// Dates are inserted without surrounding quotes, so getCompleteDateRepresentation must
			// yield a complete SQL date expression; the column list and the values list must stay
			// in the same order.
			string sqlStatement = "insert into imfra2(" +
					"EMIBCOD," +
					"SERFIM," +
					"NROFIM," +
					"NLINRIM," +
					"FVTORIM," +
					"IMPRIM," +
					"TIPRIM," +
					"RETSN," +
					"IMPMCONVERTIDA," +
					"IDTIPODOCUMENTO," +
					"FECCOBRO" +
					") values " +
					"('" + Converter.fixString(EMIBCOD) + "'," +
					"'" + Converter.fixString(SERFIM) + "'," +
					"" + NumberUtil.toString(NROFIM) + "," +
					"" + NumberUtil.toString(NLINRIM) + "," +
					"" + DateUtil.getCompleteDateRepresentation(FVTORIM) + "," +
					"" + NumberUtil.toString(IMPRIM) + "," +
					"'" + Converter.fixString(TIPRIM) + "'," +
					"'" + Converter.fixString(RETSN) + "'," +
					"" + NumberUtil.toString(IMPMCONVERTIDA) + "," +
					"" + NumberUtil.toString(IDTIPODOCUMENTO) + "," +
					"" + DateUtil.getCompleteDateRepresentation(FECCOBRO) + "" +
					")";

			write(sqlStatement);
		}

		public override void update()
		{
			// Rewrites all eleven columns, the four key columns included, but they receive the
			// same values the where clause filters on, so this method cannot change a row's key.
			string sqlStatement = "update imfra2 set " +
					"EMIBCOD = '" + Converter.fixString(EMIBCOD) + "'," +
					"SERFIM = '" + Converter.fixString(SERFIM) + "'," +
					"NROFIM = " + NumberUtil.toString(NROFIM) + "," +
					"NLINRIM = " + NumberUtil.toString(NLINRIM) + "," +
					"FVTORIM = " + DateUtil.getCompleteDateRepresentation(FVTORIM) + "," +
					"IMPRIM = " + NumberUtil.toString(IMPRIM) + "," +
					"TIPRIM = '" + Converter.fixString(TIPRIM) + "'," +
					"RETSN = '" + Converter.fixString(RETSN) + "'," +
					"IMPMCONVERTIDA = " + NumberUtil.toString(IMPMCONVERTIDA) + "," +
					"IDTIPODOCUMENTO = " + NumberUtil.toString(IDTIPODOCUMENTO) + "," +
					"FECCOBRO = " + DateUtil.getCompleteDateRepresentation(FECCOBRO) + "" +
					" where " + getWhereCondition();

			update(sqlStatement);
		}

		public override void delete()
		{
			string sqlStatement = "delete from imfra2 where " + getWhereCondition();
			delete(sqlStatement);
		}
		
		public bool Lock()
		{
			// for update nowait asks the database to lock the matched row until the transaction
			// ends and to fail at once, rather than wait, if another session already holds it.
			string sqlStatement = "select * from imfra2 where " + getWhereCondition() + " for update nowait";
			return read(sqlStatement);
		}

		public string getWhereCondition()
		{
			// Example: EMIBCOD A1, SERFIM B, NROFIM 15 and NLINRIM 2 give EMIBCOD = 'A1' and
			// SERFIM = 'B' and NROFIM = 15 and NLINRIM = 2, if fixString and toString leave these
			// values unchanged.
			string whereCondition = "EMIBCOD = '" + Converter.fixString(EMIBCOD) + "' and SERFIM = '" + Converter.fixString(SERFIM) + "' and NROFIM = " + NumberUtil.toString(NROFIM) + " and NLINRIM = " + NumberUtil.toString(NLINRIM) + "" ;
			return whereCondition;
		}
		
		public string getWhereConditionPago()
		{
			string whereCondition = "EMIBCOD = '" + Converter.fixString(EMIBCOD) + "' and SERFIM = '" + Converter.fixString(SERFIM) + "' and NROFIM = " + NumberUtil.toString(NROFIM) + " and FECCOBRO > " + DateUtil.getCompleteDateRepresentation(DateUtil.NullValueGenexus) + "";
			return whereCondition;
		}

		public void setEMIBCOD(string EMIBCOD)
		{
			this.EMIBCOD = EMIBCOD;
		}

		public void setSERFIM(string SERFIM)
		{
			this.SERFIM = SERFIM;
		}

		public void setNROFIM(long NROFIM)
		{
			this.NROFIM = NROFIM;
		}

		public void setNLINRIM(int NLINRIM)
		{
			this.NLINRIM = NLINRIM;
		}

		public void setFVTORIM(DateTime FVTORIM)
		{
			this.FVTORIM = FVTORIM;
		}

		public void setIMPRIM(decimal IMPRIM)
		{
			this.IMPRIM = IMPRIM;
		}

		public void setTIPRIM(string TIPRIM)
		{
			this.TIPRIM = TIPRIM;
		}

		public void setRETSN(string RETSN)
		{
			this.RETSN = RETSN;
		}

		public void setIMPMCONVERTIDA(decimal IMPMCONVERTIDA)
		{
			this.IMPMCONVERTIDA = IMPMCONVERTIDA;
		}

		public void setIDTIPODOCUMENTO(long IDTIPODOCUMENTO)
		{
			this.IDTIPODOCUMENTO = IDTIPODOCUMENTO;
		}

		public void setFECCOBRO(DateTime FECCOBRO)
		{
			this.FECCOBRO = FECCOBRO;
		}

		public string getEMIBCOD()
		{
			return this.EMIBCOD;
		}

		public string getSERFIM()
		{
			return this.SERFIM;
		}

		public long getNROFIM()
		{
			return this.NROFIM;
		}

		public int getNLINRIM()
		{
			return this.NLINRIM;
		}

		public DateTime getFVTORIM()
		{
			return this.FVTORIM;
		}

		public decimal getIMPRIM()
		{
			return this.IMPRIM;
		}

		public string getTIPRIM()
		{
			return this.TIPRIM;
		}

		public string getRETSN()
		{
			return this.RETSN;
		}

		public decimal getIMPMCONVERTIDA()
		{
			return this.IMPMCONVERTIDA;
		}

		public long getIDTIPODOCUMENTO()
		{
			return this.IDTIPODOCUMENTO;
		}

		public DateTime getFECCOBRO()
		{
			return this.FECCOBRO;
		}


	}
}
