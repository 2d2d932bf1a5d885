/*
 * Maps one row of table trabaja3, identified by TRAORDEN together with TRACODL1, onto private
 * fields, and builds the SQL text for reading, checking existence, inserting, updating, deleting
 * and locking that row. The read, exists, update and Lock queries all take their filter from
 * getWhereCondition, so both key fields must be set through their setters before any of those
 * calls. Values are placed straight into the SQL text: numbers through NumberUtil.toString, dates
 * through DateUtil.getCompleteDateRepresentation, and strings through Converter.fixString inside
 * single quotes. load fills every field from a reader that the caller has already moved onto a
 * row.
 */
using System;
using System.Text;
using VelvoRia.Persistence.Access;
using System.Data.OracleClient;
using System.Data;
using System.Data.SqlClient;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia
{
    namespace Persistence
    {
        namespace ImputacionCostos
        {
            namespace Ficheros
            {
		public class Trabaja3DataBase:GenericDataBaseElement
		{
			/// <summary>
			/// TRAORDEN and TRACODL1 are the two columns that getWhereCondition uses to identify
			/// the row; the other four are plain column values.
			/// </summary>
			private int TRAORDEN;
			private int TRACODL1;
			private DateTime TRAFECREC;
			private int TRAPRRCOD;
			private String TRARESULT;
			private DateTime TRAFECPR;

			public Trabaja3DataBase(DataBaseAccess dataBaseAccess):base(dataBaseAccess)
			{}

			public bool read()
			{
				String query = "select * from trabaja3 where " + getWhereCondition();
				return read(query);
			}

			public bool exists()
			{
				String query = "select * from trabaja3 where " + getWhereCondition();
				return exists(query);
			}

			/// <summary>
			/// The caller must have already advanced the reader to a row, as the container's load
			/// loop does. Columns are fetched by name, so the result set must include all six,
			/// which the select * queries provide.
			/// </summary>
			internal override void load(NotNullDataReader reader)
			{
				TRAORDEN = reader.GetInt32("TRAORDEN");
				TRACODL1 = reader.GetInt32("TRACODL1");
				TRAFECREC = reader.GetDateTime("TRAFECREC");
				TRAPRRCOD = reader.GetInt32("TRAPRRCOD");
				TRARESULT = reader.GetString("TRARESULT");
				TRAFECPR = reader.GetDateTime("TRAFECPR");
			}

			public override void write()
			{
				// The insert supplies all six columns, so every field should be set first;
				// TRARESULT is the only value wrapped in quotes.
				String query = "insert into trabaja3(" + "TRAORDEN," + "TRACODL1," + "TRAFECREC," + "TRAPRRCOD," + "TRARESULT," + "TRAFECPR) values (" + NumberUtil.toString(TRAORDEN) + "," + NumberUtil.toString(TRACODL1) + "," + DateUtil.getCompleteDateRepresentation(TRAFECREC) + "," + NumberUtil.toString(TRAPRRCOD) + ",'" + Converter.fixString(TRARESULT) + "'," + DateUtil.getCompleteDateRepresentation(TRAFECPR) + ")";
				write(query);
			}

			public override void update()
			{
				// The key columns are rewritten with the same values the where clause filters on,
				// so update cannot move a row to a new key. Setting a new TRAORDEN first makes the
				// statement target rows that already have that new key.
				String query = "update trabaja3 set " + "TRAORDEN = " + NumberUtil.toString(TRAORDEN) + ", TRACODL1 = " + NumberUtil.toString(TRACODL1) + ", TRAFECREC = " + DateUtil.getCompleteDateRepresentation(TRAFECREC) + ", TRAPRRCOD = " + NumberUtil.toString(TRAPRRCOD) + ", TRARESULT = '" + Converter.fixString(TRARESULT) + "', TRAFECPR = " + DateUtil.getCompleteDateRepresentation(TRAFECPR) + " where " + getWhereCondition();
				update(query);
			}

			public override void delete()
			{
				// TRACODL1 narrows the delete only when it is positive. For example, TRAORDEN 5
				// with TRACODL1 0 yields "delete from trabaja3 where TRAORDEN = 5", which removes
				// every trabaja3 row for that TRAORDEN.
				String query = "delete from trabaja3 where " + "TRAORDEN = " + NumberUtil.toString(TRAORDEN);
				if (TRACODL1 > 0) query += " and TRACODL1 = " + NumberUtil.toString(TRACODL1);
				delete(query);
			}

			public bool Lock()
			{
				// The for update nowait suffix asks the database to lock the selected row for the
				// current transaction, raising an error at once instead of waiting if another
				// session holds it.
				String query = "select * from trabaja3 where " + getWhereCondition() + " for update nowait";
				return read(query);
			}

			public String getWhereCondition()
			{
				String condition =  "TRAORDEN = " + NumberUtil.toString(TRAORDEN) + " and TRACODL1 = " + NumberUtil.toString(TRACODL1);
				return condition;
			}

			public void setTRAORDEN(int TRAORDEN)
			{
				this.TRAORDEN = TRAORDEN;
			}

			public void setTRACODL1(int TRACODL1)
			{
				this.TRACODL1 = TRACODL1;
			}

			public void setTRAFECREC(DateTime TRAFECREC)
			{
				this.TRAFECREC = TRAFECREC;
			}

			public void setTRAPRRCOD(int TRAPRRCOD)
			{
				this.TRAPRRCOD = TRAPRRCOD;
			}

			public void setTRARESULT(String TRARESULT)
			{
				this.TRARESULT = TRARESULT;
			}

			public void setTRAFECPR(DateTime TRAFECPR)
			{
				this.TRAFECPR = TRAFECPR;
			}

			public int getTRAORDEN()
			{
				return TRAORDEN;
			}

			public int getTRACODL1()
			{
				return TRACODL1;
			}

			public DateTime getTRAFECREC()
			{
				return TRAFECREC;
			}

			public int getTRAPRRCOD()
			{
				return TRAPRRCOD;
			}

			public String getTRARESULT()
			{
				return TRARESULT;
			}

			public DateTime getTRAFECPR()
			{
				return TRAFECPR;
			}
		}
            }
        }
    }
}
