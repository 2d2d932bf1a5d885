/*
 * Maps rows of the cosptes1 table to objects and builds the SQL text that reads, inserts, updates,
 * deletes, locks and truncates them. CosPtes1DataBase holds one row's six columns, and its read,
 * exists, update, delete and Lock all find that row through getWhereCondition, so COSOBR, COSFECH
 * and COSCODLIN must be set before calling them. CosPtes1DataBaseContainer runs wider selects, and
 * its load turns each row of a reader into a new element added to itself. readCostoPendientesObra
 * runs its own aggregate query and returns one decimal.
 */
using System;

namespace VelvoRia.Persistence.PresupuestosObra
{
	public class CosPtes1DataBase : Access.GenericDataBaseElement
	{
		private string COSOBR;
		private DateTime COSFECH;
		private int COSCODLIN;
		private string COSDES;
		private int COSUNIDADE;
		private decimal COSPRECIO;

		public CosPtes1DataBase(Access.DataBaseAccess dataBaseAccess)
			: base(dataBaseAccess)
		{
		}

		public bool read()
		{
			string selectStatement = "select * from cosptes1 where " + getWhereCondition();

			return read(selectStatement);
		}

		public bool exists()
		{
			string selectStatement = "select * from cosptes1 where " + getWhereCondition();

			return exists(selectStatement);
		}

		/// <summary>
		/// Reads the six columns by name from the reader's current row without calling Read, so
		/// whoever owns the reader must advance it first, as the container's load does.
		/// </summary>
		internal override void load(Access.NotNullDataReader reader)
		{
			this.COSOBR = reader.GetString("COSOBR");
			this.COSFECH = reader.GetDateTime("COSFECH");
			this.COSCODLIN = reader.GetInt32("COSCODLIN");
			this.COSDES = reader.GetString("COSDES");
			this.COSUNIDADE = reader.GetInt32("COSUNIDADE");
			this.COSPRECIO = reader.GetDecimal("COSPRECIO");
		}

		/// <summary>
		/// Column list and value list follow the same order. Text values are passed through
		/// fixString and wrapped in quotes, while the date text and the numbers go in unquoted.
		/// </summary>
		public override void write()
		{
			string insertStatement = "insert into cosptes1(COSOBR,COSFECH,COSCODLIN,COSDES,COSUNIDADE,COSPRECIO) " +
				"values ('" +
				Util.Converter.fixString(COSOBR) + "'," +
				Util.DateUtil.getCompleteDateRepresentation(COSFECH) + "," +
				VelvoRia.Utils.NumberUtil.toString(COSCODLIN) + ",'" +
				Util.Converter.fixString(COSDES) + "'," +
				VelvoRia.Utils.NumberUtil.toString(COSUNIDADE) + "," +
				VelvoRia.Utils.NumberUtil.toString(COSPRECIO) +
				")";

			write(insertStatement);
		}

		/// <summary>
		/// All six columns are rewritten, key columns included, and the where clause is built from
		/// the same current fields. The row that gets changed is therefore the one whose key equals
		/// the values already set, not any earlier key.
		/// </summary>
		public override void update()
		{
			string updateStatement = "update cosptes1 set COSOBR = '" + Util.Converter.fixString(COSOBR) + "', COSFECH = " + Util.DateUtil.getCompleteDateRepresentation(COSFECH) + ", COSCODLIN = " + VelvoRia.Utils.NumberUtil.toString(COSCODLIN) + ", COSDES = '" + Util.Converter.fixString(COSDES) + "', COSUNIDADE = " + VelvoRia.Utils.NumberUtil.toString(COSUNIDADE) + ", COSPRECIO = " + VelvoRia.Utils.NumberUtil.toString(COSPRECIO) + " where "
				+ getWhereCondition();

			update(updateStatement);
		}

		public override void delete()
		{
			string deleteStatement = "delete from cosptes1 where " + getWhereCondition();

			delete(deleteStatement);
		}

		/// <summary>
		/// Same keyed select as read with "for update nowait" appended, handed to the base read,
		/// whose result is returned.
		/// </summary>
		public bool Lock()
		{
			string lockStatement = "select * from cosptes1 where " + getWhereCondition() + " for update nowait";

			return read(lockStatement);
		}

		/// <summary>
		/// Yields text of the form COSOBR = 'X' and COSFECH = &lt;date text&gt; and COSCODLIN =
		/// &lt;number&gt;, and is shared by every keyed statement in the class.
		/// </summary>
		public string getWhereCondition()
		{
			string condition = "COSOBR = '" + Util.Converter.fixString(COSOBR) + "'" + " and COSFECH = " + Util.DateUtil.getCompleteDateRepresentation(COSFECH) + " and COSCODLIN = " + VelvoRia.Utils.NumberUtil.toString(COSCODLIN) + "";

			return condition;
		}

		public void setCOSOBR(string COSOBR)
		{
			this.COSOBR = COSOBR;
		}

		public void setCOSFECH(DateTime COSFECH)
		{
			this.COSFECH = COSFECH;
		}

		public void setCOSCODLIN(int COSCODLIN)
		{
			this.COSCODLIN = COSCODLIN;
		}

		public void setCOSDES(string COSDES)
		{
			this.COSDES = COSDES;
		}

		public void setCOSUNIDADE(int COSUNIDADE)
		{
			this.COSUNIDADE = COSUNIDADE;
		}

		public void setCOSPRECIO(decimal COSPRECIO)
		{
			this.COSPRECIO = COSPRECIO;
		}

		public string getCOSOBR()
		{
			return COSOBR;
		}

		public DateTime getCOSFECH()
		{
			return COSFECH;
		}

		public int getCOSCODLIN()
		{
			return COSCODLIN;
		}

		public string getCOSDES()
		{
			return COSDES;
		}

		public int getCOSUNIDADE()
		{
			return COSUNIDADE;
		}

		public decimal getCOSPRECIO()
		{
			return COSPRECIO;
		}

	}

	public class CosPtes1DataBaseContainer : Access.GenericDataBaseContainer
	{

		public CosPtes1DataBaseContainer(Access.DataBaseAccess dataBaseAccess)
			: base(dataBaseAccess)
		{
		}

		public override void read()
		{
			string selectStatement = "select * from cosptes1";

			read(selectStatement);
		}

		/// <summary>
		/// An empty searchText reads the whole table, and a null one throws at Length. Otherwise
		/// both sides are upper-cased and accented vowels and Ñ are mapped, so "ñu" matches a
		/// COSOBR or COSDES containing "Ñu" or "NU". Only a rows value above zero applies
		/// selectTopRows.
		/// </summary>
		public void readByDesc(string searchText, int rows)
		{
			string selectStatement = "select * from cosptes1";

			if (searchText.Length > 0)
			{
				selectStatement += " where translate(upper(COSOBR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				selectStatement += " or translate(upper(COSDES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}

			if (rows > 0)
			{
				selectStatement = Util.DBFormatter.selectTopRows(selectStatement, rows);
			}

			read(selectStatement);
		}

		/// <summary>
		/// Loads the rows for one COSOBR and COSFECH, skipping any row whose COSUNIDADE or
		/// COSPRECIO is null.
		/// </summary>
		public void readByFecha(string sObrCod, DateTime fecha)
		{
			string selectStatement = "SELECT * FROM COSPTES1 WHERE COSOBR = '" + Util.Converter.fixString(sObrCod) + "' and COSFECH = " + Util.DateUtil.getCompleteDateRepresentation(fecha) + " and COSUNIDADE IS NOT NULL AND COSPRECIO IS NOT NULL";

			read(selectStatement);
		}

		/// <summary>
		/// Same filter as readByFecha, summed as units times price. For rows (2, 10.5) and (3, 4)
		/// the result is 21 + 12 = 33. decCosto stays 0 when Read returns false.
		/// </summary>
		public decimal readCostoPendientesObra(string sObrCod, DateTime fecha)
		{
			Access.NotNullDataReader DataReader = null;
			decimal decCosto = 0;
			string sQuery = "SELECT SUM(COSUNIDADE * COSPRECIO) AS COSTO FROM COSPTES1 WHERE COSOBR = '" + Util.Converter.fixString(sObrCod) + "' and COSFECH = " + Util.DateUtil.getCompleteDateRepresentation(fecha) + " and COSUNIDADE IS NOT NULL AND COSPRECIO IS NOT NULL";
			DataReader = dataBaseAccess.executeQuery(sQuery, false);
			if (DataReader.Read())
			{
				decCosto = DataReader.GetDecimal("COSTO");
			}
			if (DataReader != null)
			{
				// The reader is closed before returning, so it does not stay open after the single
				// value has been read.
				DataReader.Close();
			}
			return decCosto;
		}

		/// <summary>
		/// Loops until Read returns false. Each row becomes a new element sharing this container's
		/// dataBaseAccess.
		/// </summary>
		internal override void load(Access.NotNullDataReader reader)
		{
			while (reader.Read())
			{
				CosPtes1DataBase cosPtes1 = new CosPtes1DataBase(dataBaseAccess);
				cosPtes1.load(reader);
				Add(cosPtes1);
			}
		}

		/// <summary>
		/// Empties the whole table in the database, not only the rows held in this container.
		/// </summary>
		public override void truncate()
		{
			string truncateStatement = "truncate table cosptes1";

			truncate(truncateStatement);
		}
	}
}
