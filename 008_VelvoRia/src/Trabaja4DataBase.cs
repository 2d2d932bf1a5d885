/*
 * Maps one row of table trabaja4, identified by TRAORDEN together with TRACODL2, onto eight
 * private fields, and builds the SQL text for reading, checking existence, inserting, updating,
 * deleting and locking it. The read, exists, update and Lock queries share getWhereCondition, so
 * TRAORDEN and TRACODL2 must be set through the setters before those calls. Numeric fields pass
 * through NumberUtil.toString and date fields through DateUtil.getCompleteDateRepresentation. The
 * two string fields, TRAOBSERV and TRAPCURDES, pass through Converter.fixString and are quoted in
 * the text. load copies all eight columns from a reader already positioned on a row by the caller.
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
		public class Trabaja4DataBase:GenericDataBaseElement
		{
			/// <summary>
			/// TRAORDEN and TRACODL2 form the row key used by getWhereCondition, and delete also
			/// builds its filter from them.
			/// </summary>
			private int TRAORDEN;
			private int TRACODL2;
			private DateTime TRAFECEN;
			private int TRACURCOD;
			private String TRAOBSERV;
			private DateTime TRAFECPC;
			private int TRAPCURCOD;
			private String TRAPCURDES;

			public Trabaja4DataBase(DataBaseAccess dataBaseAccess):base(dataBaseAccess)
			{}

			public bool read()
			{
				String query = "select * from trabaja4 where " + getWhereCondition();
				return read(query);
			}

			public bool exists()
			{
				String query = "select * from trabaja4 where " + getWhereCondition();
				return exists(query);
			}

			/// <summary>
			/// Reads columns by name from the current row, so the reader must already have been
			/// advanced and must expose all eight columns, as select * does.
			/// </summary>
			internal override void load(NotNullDataReader reader)
			{
				TRAORDEN = reader.GetInt32("TRAORDEN");
				TRACODL2 = reader.GetInt32("TRACODL2");
				TRAFECEN = reader.GetDateTime("TRAFECEN");
				TRACURCOD = reader.GetInt32("TRACURCOD");
				TRAOBSERV = reader.GetString("TRAOBSERV");
				TRAFECPC = reader.GetDateTime("TRAFECPC");
				TRAPCURCOD = reader.GetInt32("TRAPCURCOD");
				TRAPCURDES = reader.GetString("TRAPCURDES");
			}

			public override void write()
			{
				// Inserts all eight columns in a single statement. The string values TRAOBSERV and
				// TRAPCURDES are the only ones placed between quotes, while the dates are inlined
				// as unquoted text from DateUtil.
				String query = "insert into trabaja4(" + "TRAORDEN," + "TRACODL2," + "TRAFECEN," + "TRACURCOD," + "TRAOBSERV," + "TRAFECPC," + "TRAPCURCOD," + "TRAPCURDES) values (" + NumberUtil.toString(TRAORDEN) + "," + NumberUtil.toString(TRACODL2) + "," + DateUtil.getCompleteDateRepresentation(TRAFECEN) + "," + NumberUtil.toString(TRACURCOD) + ",'" + Converter.fixString(TRAOBSERV) + "'," + DateUtil.getCompleteDateRepresentation(TRAFECPC) + "," + NumberUtil.toString(TRAPCURCOD) + ",'" + Converter.fixString(TRAPCURDES) + "')";
				write(query);
			}

			public override void update()
			{
				// The set clause rewrites TRAORDEN and TRACODL2 with the same values the where
				// clause filters on. Changing either key field before calling update therefore
				// makes the statement target the row with the new key, not the one originally
				// read.
				String query = "update trabaja4 set " + "TRAORDEN = " + NumberUtil.toString(TRAORDEN) + ", TRACODL2 = " + NumberUtil.toString(TRACODL2) + ", TRAFECEN = " + DateUtil.getCompleteDateRepresentation(TRAFECEN) + ", TRACURCOD = " + NumberUtil.toString(TRACURCOD) + ", TRAOBSERV = '" + Converter.fixString(TRAOBSERV) + "', TRAFECPC = " + DateUtil.getCompleteDateRepresentation(TRAFECPC) + ", TRAPCURCOD = " + NumberUtil.toString(TRAPCURCOD) + ", TRAPCURDES = '" + Converter.fixString(TRAPCURDES) + "' where " + getWhereCondition();
				update(query);
			}

			public override void delete()
			{
				// The TRACODL2 condition is added only for positive values. With TRAORDEN 7 and
				// TRACODL2 0, the statement becomes "delete from trabaja4 where TRAORDEN = 7",
				// which removes all trabaja4 rows for that TRAORDEN.
				String query = "delete from trabaja4 where " + "TRAORDEN = " + NumberUtil.toString(TRAORDEN);
				if (TRACODL2 > 0) query += " and TRACODL2 = " + NumberUtil.toString(TRACODL2);
				delete(query);
			}

			public bool Lock()
			{
				// Appends for update nowait, so the database locks the matching row for the
				// current transaction, or fails immediately if another session already holds the
				// lock.
				String query = "select * from trabaja4 where " + getWhereCondition() + " for update nowait";
				return read(query);
			}

			public String getWhereCondition()
			{
				// Both key values are always included here, even when TRACODL2 is zero.
				String condition =  "TRAORDEN = " + NumberUtil.toString(TRAORDEN) + " and TRACODL2 = " + NumberUtil.toString(TRACODL2);
				return condition;
			}

			public void setTRAORDEN(int TRAORDEN)
			{
				this.TRAORDEN = TRAORDEN;
			}

			public void setTRACODL2(int TRACODL2)
			{
				this.TRACODL2 = TRACODL2;
			}

			public void setTRAFECEN(DateTime TRAFECEN)
			{
				this.TRAFECEN = TRAFECEN;
			}

			public void setTRACURCOD(int TRACURCOD)
			{
				this.TRACURCOD = TRACURCOD;
			}

			public void setTRAOBSERV(String TRAOBSERV)
			{
				this.TRAOBSERV = TRAOBSERV;
			}

			public void setTRAFECPC(DateTime TRAFECPC)
			{
				this.TRAFECPC = TRAFECPC;
			}

			public void setTRAPCURCOD(int TRAPCURCOD)
			{
				this.TRAPCURCOD = TRAPCURCOD;
			}

			public void setTRAPCURDES(String TRAPCURDES)
			{
				this.TRAPCURDES = TRAPCURDES;
			}

			public int getTRAORDEN()
			{
				return TRAORDEN;
			}

			public int getTRACODL2()
			{
				return TRACODL2;
			}

			public DateTime getTRAFECEN()
			{
				return TRAFECEN;
			}

			public int getTRACURCOD()
			{
				return TRACURCOD;
			}

			public String getTRAOBSERV()
			{
				return TRAOBSERV;
			}

			public DateTime getTRAFECPC()
			{
				return TRAFECPC;
			}

			public int getTRAPCURCOD()
			{
				return TRAPCURCOD;
			}

			public String getTRAPCURDES()
			{
				return TRAPCURDES;
			}
		}
            }
        }
    }
}
