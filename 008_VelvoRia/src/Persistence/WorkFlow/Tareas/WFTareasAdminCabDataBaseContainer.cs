/*
 * Reads and writes rows of wftareasadmincab, each holding a code with a short and a long text,
 * through SQL built from the field values. WFTareasAdminCabDataBase keys its single-row statements
 * on the code alone through getWhereCondition, so the code must be set first. readByActivity
 * instead finds the row through the workflow activity that references it.
 * WFTareasAdminCabDataBaseContainer loads lists: every row, a prefix search, or the rows used by
 * one workflow. It builds one element per row through the element's load.
 */
using System;
using System.Text;
using System.Data;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Workflow.Tareas
{
	public class WFTareasAdminCabDataBase : GenericDataBaseElement
	{
		//Fields
		String WFA_Codigo;
		String WFA_TextoCorto;
		String WFA_TextoLargo;

		//Constructor
		public WFTareasAdminCabDataBase (DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}
		// Methods
		public bool read()
		{
			string sql = 	"select * from wftareasadmincab where " + getWhereCondition();

			return read(sql);
		}

		public bool readByActivity (String workflow, int nroTarea)
		{
			// Joins to workflowcustomact, whose WCA_TareaAdministrativa holds this table's code.
			// It picks the activity of the given workflow whose WCA_OrdenEjecucion equals
			// nroTarea, so workflow WF1 with nroTarea 2 loads the row referenced by the activity
			// at order 2.
			string sql = "select tareas.* from wftareasadmincab tareas, workflowcustomact activities where " +
                        "activities.WCA_CodigoWF = '" + Converter.fixString(workflow) + "' " + 
                        "and activities.WCA_OrdenEjecucion = " + NumberUtil.toString(nroTarea) + " " +
                        "and tareas.WFA_Codigo = activities.WCA_TareaAdministrativa";

			return read (sql);
		}
		
		public bool exists()
		{
			String sql = 	"select * from wftareasadmincab where " + getWhereCondition();

			return exists(sql);
		}

		/// <summary>
		/// Reads only the reader's current row and does not advance it; the caller positions the
		/// reader.
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{
			this.WFA_Codigo = reader.GetString("WFA_Codigo");
			this.WFA_TextoCorto = reader.GetString("WFA_TextoCorto");
			this.WFA_TextoLargo = reader.GetString("WFA_TextoLargo");
		}

		public override void write()
		{
			string sql = "insert into wftareasadmincab(" +
				"WFA_Codigo" + "," +
				"WFA_TextoCorto" + "," +
				"WFA_TextoLargo" +
				") values (" + 
				"'"+ Converter.fixString(this.WFA_Codigo) + "'"  + "," +
				"'"+ Converter.fixString(this.WFA_TextoCorto) + "'"  + "," +
				"'"+ Converter.fixString(this.WFA_TextoLargo) + "'"  + 
				")";

			//Escribir en la BBDD
			write (sql);		
		}

		public override void update()
		{

			// The where clause uses the current code, so setting a new code before this call
			// targets the row with that new code instead of renaming the old one.
			string sql = "update wftareasadmincab set " +
				"WFA_Codigo = '" + Converter.fixString(this.WFA_Codigo) + "'" + "," +
				"WFA_TextoCorto = '" + Converter.fixString(this.WFA_TextoCorto) + "'" + "," +
				"WFA_TextoLargo = '" + Converter.fixString(this.WFA_TextoLargo) + "'" + " " +
				"where " + getWhereCondition();

			//Escribir en la BBDD
			update(sql);		
		}

		public override void delete()
		{
			string sql = "delete from wftareasadmincab where " + getWhereCondition();
			
			delete(sql);
		}

		public bool Lock ()
		{
			// Locks the row until the transaction ends. With nowait it fails immediately when
			// another session already holds the lock.
			String sql = 	"select * from wftareasadmincab where " + getWhereCondition() + " for update nowait";
			
			return read(sql);
		}

		public string getWhereCondition()
		{
			String sWhere = "WFA_Codigo = '" + Converter.fixString(this.WFA_Codigo) + "'";
				
			return sWhere;
		}

		// Setters methods
		public void setWFA_Codigo (String WFA_Codigo)
		{
			this.WFA_Codigo = WFA_Codigo;
		}
		public void setWFA_TextoCorto (String WFA_TextoCorto)
		{
			this.WFA_TextoCorto = WFA_TextoCorto;
		}
		public void setWFA_TextoLargo (String WFA_TextoLargo)
		{
			this.WFA_TextoLargo = WFA_TextoLargo;
		}

		// Getterts methods
		public String getWFA_Codigo ()
		{
			return (this.WFA_Codigo);
		}
		public String getWFA_TextoCorto ()
		{
			return (this.WFA_TextoCorto);
		}
		public String getWFA_TextoLargo ()
		{
			return (this.WFA_TextoLargo);
		}
	}

	public class WFTareasAdminCabDataBaseContainer: GenericDataBaseContainer
	{
		//Constructor
		public WFTareasAdminCabDataBaseContainer (DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}

		public override void read()
		{
			String sql = "select * from wftareasadmincab";

			read(sql);
		}

		public void readByDesc (String searchText, int rows)
		{
			String sql = "select * from wftareasadmincab";

			// Each of code, short text and long text is matched by prefix, joined by or. An empty
			// text returns all rows, and a null text throws on Length.
			if (searchText.Length > 0) {
				sql += " where WFA_Codigo like '" + Converter.fixString(searchText) + "%'";
				sql += " or WFA_TextoCorto like '" + Converter.fixString(searchText) + "%'";
				sql += " or WFA_TextoLargo like '" + Converter.fixString(searchText) + "%'";
			}
			
			//Si he indicado nº de filas, obtener sólo n filas
			if (rows > 0) {
				// A positive count makes DBFormatter.selectTopRows rewrite the query with that row
				// count; otherwise there is no cap.
				sql = DBFormatter.selectTopRows (sql, rows);
			}

			read (sql);
		}

		public void readByWfCode (String wfCode)
		{
			// The exists subquery returns each row once, even when several activities of the
			// workflow use the same code; a plain join would repeat it.
			String sql = "select * from wftareasadmincab where exists (select * from workflowcustomact where WCA_CodigoWf = '" + 
				Converter.fixString (wfCode) + "' and WCA_TareaAdministrativa = WFA_Codigo)";
			
			read (sql);
		}

		internal override void load(NotNullDataReader reader)
		{
			// Adds one element per row, in reader order, each sharing this container's database
			// access.
			while (reader.Read()) {
				WFTareasAdminCabDataBase eWFTareasAdminCabDataBase = new WFTareasAdminCabDataBase (dataBaseAccess);
				eWFTareasAdminCabDataBase.load(reader);
				Add(eWFTareasAdminCabDataBase);
			}
		}

		public override void truncate()
		{
			string sql = "truncate table wftareasadmincab";

			truncate(sql);
		}
	}
}
