/*
 * Maps rows of the wfficherostareaadmin table, each holding a file stored under an instance code
 * and a task code with an item number, to objects and back through SQL built from the field
 * values. In WFFicherosTareaAdminDataBase the three key fields feed getWhereCondition, which read,
 * exists, update, delete and Lock all reuse, so those fields must be set before any of them is
 * called. Saving takes two statements: the plain columns first, then the file bytes through a bind
 * parameter. WFFicherosTareaAdminDataBaseContainer runs the list queries and turns each returned
 * row into an element through the element's load.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Workflow.Tareas
{
	public class WFFicherosTareaAdminDataBase : GenericDataBaseElement
	{
		//Fields
		String WFD_CodigoInstanciaWF;
		String WFD_CodigoTareaAdmin;
		int WFD_NroItem;
		byte[] WFD_Fichero;
		String WFD_Publico;
		String WFD_Comentario;
		String WFD_NombreFichero;

		//Constructor
		public WFFicherosTareaAdminDataBase (DataBaseAccess dataBaseAccess) : base (dataBaseAccess)
		{
		}

		// Methods
		public bool read ()
		{
			string sql = "select * from wfficherostareaadmin where " + getWhereCondition ();

			return read (sql);
		}

		public bool exists ()
		{
			String sql = "select * from wfficherostareaadmin where " + getWhereCondition ();

			return exists (sql);
		}

		/// <summary>
		/// Copies the columns of the reader's current row into the fields. It does not call Read
		/// itself, so the caller must position the reader first, as the container's loop does.
		/// </summary>
		internal override void load (NotNullDataReader reader)
		{
			this.WFD_CodigoInstanciaWF = reader.GetString ("WFD_CodigoInstanciaWF");
			this.WFD_CodigoTareaAdmin = reader.GetString ("WFD_CodigoTareaAdmin");
			this.WFD_NroItem = reader.GetInt32 ("WFD_NroItem");
			this.WFD_Fichero = reader.GetBLOB ("WFD_Fichero");
			this.WFD_Publico = reader.GetString ("WFD_Publico");
			this.WFD_Comentario = reader.GetString ("WFD_Comentario");
			this.WFD_NombreFichero = reader.GetString ("WFD_NombreFichero");
		}

		public override void write ()
		{
			// The insert leaves out WFD_Fichero; the bytes are stored by the second statement
			// below.
			string sql = "insert into wfficherostareaadmin(" +
				"WFD_CodigoInstanciaWF" + "," +
				"WFD_CodigoTareaAdmin" + "," +
				"WFD_NroItem" + "," +
				"WFD_Publico" + "," +
				"WFD_Comentario" + "," +
				"WFD_NombreFichero" +
				") values (" + 
				"'"+ Converter.fixString(this.WFD_CodigoInstanciaWF) + "',"  + 
				"'"+ Converter.fixString(this.WFD_CodigoTareaAdmin) + "',"  + 
				""+ NumberUtil.toString(this.WFD_NroItem) + ","  + 
				"'"+ Converter.fixString(this.WFD_Publico) + "',"  + 
				"'"+ Converter.fixString(this.WFD_Comentario) + "'," +
				"'" + Converter.fixString(this.WFD_NombreFichero) + "'" + 
				")";

			// The bytes travel in the bound :WFD_Fichero parameter, and the where clause targets
			// the row just inserted, so the key fields must not change between the two statements.
			string sql_blob = "update wfficherostareaadmin set WFD_Fichero=:WFD_Fichero where " + getWhereCondition ();
			Dictionary<string, byte[]> blobBytes = new Dictionary<string, byte[]> ();
			blobBytes.Add (":WFD_Fichero", WFD_Fichero);

			//Escribir en la BBDD
			write (sql);
			// This must run after the insert, because the update only finds the row once it
			// exists.
			update (sql_blob, blobBytes);	
		}

		/// <summary>
		/// Returns one more than the highest item number stored for the given instance and task, so
		/// existing items 1, 2 and 5 give 6. Each instance and task pair has its own numbering.
		/// </summary>
		public int getNextNroItem (String codigoWf, String codigoTarea)
		{
			NotNullDataReader reader = null;
			int nextNro = 1;
			try {
				String sql = "select MAX(WFD_NroItem) as MaxNroItem from wfficherostareaadmin where " +
				             "WFD_CodigoInstanciaWF = '" +  Converter.fixString(codigoWf) +"' and " +
				             "WFD_CodigoTareaAdmin = '" + Converter.fixString(codigoTarea) + "'";
				reader = dataBaseAccess.executeQuery (sql);
				// MAX returns one row even when no item matches, so Read succeeds and the value is
				// NULL; the result then rests on what GetInt32 returns for NULL. The default of 1
				// stands only if no row comes back.
				if (reader.Read ()) {
					nextNro = reader.GetInt32 ("MaxNroItem") + 1;
				}
			} catch (Exception e) {
				// Any failure is rethrown as PersistenceException, with the class and method name
				// in the message and the original as inner exception.
				throw new PersistenceException ("Error in class " + GetType ().Name + "<getNextNroItem> : " + e.Message, e);
			}finally{
				// Runs on success and on failure, so the reader is closed either way.
				if (reader != null) reader.Close();
			}
			return nextNro;
		}

		public override void update ()
		{
			// The where clause is built from the current fields, so changing a key field before
			// calling this targets the row with the new key rather than renaming the old one.
			string sql = "update wfficherostareaadmin set " +
				"WFD_CodigoInstanciaWF = '" + Converter.fixString(this.WFD_CodigoInstanciaWF) + "'" + "," +
				"WFD_CodigoTareaAdmin = '" + Converter.fixString(this.WFD_CodigoTareaAdmin) + "'" + "," +
				"WFD_NroItem = " + NumberUtil.toString(this.WFD_NroItem) + "," +
				"WFD_Publico = '" + Converter.fixString(this.WFD_Publico) + "'" + "," +
				"WFD_Comentario = '" + Converter.fixString(this.WFD_Comentario) + "'" + "," +
				"WFD_NombreFichero = '" + Converter.fixString(this.WFD_NombreFichero) + "' " +
				"where " + getWhereCondition ();

			string sql_blob = "update wfficherostareaadmin set WFD_Fichero=:WFD_Fichero where " + getWhereCondition ();
			Dictionary<string, byte[]> blobBytes = new Dictionary<string, byte[]> ();
			blobBytes.Add (":WFD_Fichero", WFD_Fichero);

			//Escribir en la BBDD
			update (sql);	
			update (sql_blob, blobBytes);	
		}

		public override void delete ()
		{
			string sql = "delete from wfficherostareaadmin where " + getWhereCondition ();

			delete (sql);
		}

		public bool Lock ()
		{
			// for update nowait locks the selected row until the transaction ends, and fails at
			// once instead of waiting if another session already holds it.
			String sql = "select * from wfficherostareaadmin where " + getWhereCondition () + " for update nowait";
			
			return read (sql);
		}

		public string getWhereCondition ()
		{
			// The key is instance code, task code and item number joined by and, so instance W1,
			// task T1 and item 3 match that single attachment.
			String sWhere = "WFD_CodigoInstanciaWF = '" + Converter.fixString(this.WFD_CodigoInstanciaWF) + "' and "
				+ "WFD_CodigoTareaAdmin = '" + Converter.fixString(this.WFD_CodigoTareaAdmin) + "' and " 
				+ "WFD_NroItem = " + NumberUtil.toString(this.WFD_NroItem);

			return sWhere;
		}

		// Setters methods
		public void setWFD_CodigoInstanciaWF (String WFD_CodigoInstanciaWF)
		{
			this.WFD_CodigoInstanciaWF = WFD_CodigoInstanciaWF;
		}

		public void setWFD_CodigoTareaAdmin (String WFD_CodigoTareaAdmin)
		{
			this.WFD_CodigoTareaAdmin = WFD_CodigoTareaAdmin;
		}

		public void setWFD_NroItem (int WFD_NroItem)
		{
			this.WFD_NroItem = WFD_NroItem;
		}

		public void setWFD_Fichero (byte[] WFD_Fichero)
		{
			this.WFD_Fichero = WFD_Fichero;
		}

		public void setWFD_Publico (String WFD_Publico)
		{
			this.WFD_Publico = WFD_Publico;
		}

		public void setWFD_Comentario (String WFD_Comentario)
		{
			this.WFD_Comentario = WFD_Comentario;
		}

		public void setWFD_NombreFichero (String WFD_NombreFichero)
		{
			this.WFD_NombreFichero = WFD_NombreFichero;
		}

		// Getterts methods
		public String getWFD_CodigoInstanciaWF ()
		{
			return (this.WFD_CodigoInstanciaWF);
		}

		public String getWFD_CodigoTareaAdmin ()
		{
			return (this.WFD_CodigoTareaAdmin);
		}

		public int getWFD_NroItem ()
		{
			return (this.WFD_NroItem);
		}

		public byte[] getWFD_Fichero ()
		{
			return (this.WFD_Fichero);
		}

		public String getWFD_Publico ()
		{
			return (this.WFD_Publico);
		}

		public String getWFD_Comentario ()
		{
			return (this.WFD_Comentario);
		}

		public String getWFD_NombreFichero()
		{
			return this.WFD_NombreFichero;
		}
	}

	public class WFFicherosTareaAdminDataBaseContainer : GenericDataBaseContainer
	{
		//Constructor
		public WFFicherosTareaAdminDataBaseContainer (DataBaseAccess dataBaseAccess) : base (dataBaseAccess)
		{
		}

		public override void read ()
		{
			String sql = "select * from wfficherostareaadmin";

			read (sql);
		}

		//Obtiene los ficheros de un WF que son públicos
		public void readByInstancePublic (String sInstance)
		{
			// Only rows whose WFD_Publico is 'S' are returned for the instance.
			String sql = "select * from wfficherostareaadmin where " +
						"WFD_CodigoInstanciaWF = '" + Converter.fixString (sInstance) + "' " +
		                "and WFD_Publico = '" + Converter.fixString ("S") + "' ";

			read (sql);
		}

		public void readByDesc (String searchText, int rows)
		{
			String sql = "select * from wfficherostareaadmin";

			// An empty text leaves the query unfiltered, and a null text throws on Length. The
			// filters are prefix matches joined by or, so "AB" finds rows where any of the three
			// columns starts with AB.
			if (searchText.Length > 0) {
				sql += " where WFD_CodigoInstanciaWF like '" + Converter.fixString(searchText) + "%'";
				sql += " or WFD_CodigoTareaAdmin like '" + Converter.fixString(searchText) + "%'";
				sql += " or WFD_Comentario like '" + Converter.fixString(searchText) + "%'";
			}

			//Si he indicado nº de filas, obtener sólo n filas
			if (rows > 0) {
				// A positive count makes DBFormatter.selectTopRows rewrite the query with that row
				// count. Zero or a negative number leaves every matching row.
				sql = DBFormatter.selectTopRows (sql, rows);
			}

			read (sql);
		}

		internal override void load (NotNullDataReader reader)
		{
			// Creates one element per remaining row, each sharing this container's database
			// access, and adds them in reader order.
			while (reader.Read()) {
				WFFicherosTareaAdminDataBase eWFFicherosTareaAdminDataBase = new WFFicherosTareaAdminDataBase (dataBaseAccess);
				eWFFicherosTareaAdminDataBase.load (reader);
				Add (eWFFicherosTareaAdminDataBase);
			}
		}

		public override void truncate ()
		{
			// Removes every row of the table, not only the rows loaded into this container.
			string sql = "truncate table wfficherostareaadmin";
			
			truncate (sql);
		}
	}
}
