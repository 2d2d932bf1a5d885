/*
 * Maps one segroles row, keyed by SG_Codigo, onto fourteen string fields and builds SQL to read,
 * test, insert, update, delete, count and lock it. Callers fill the fields through the setters, or
 * a reader fills them through load, before calling a statement method. Every single-row statement
 * takes its where clause from getWhereCondition, so SG_Codigo must be set first. Each value goes
 * through Converter.fixString and is placed inside single quotes. SegRolesDataBaseContainer
 * creates one of these per result row and calls load on it.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Seguridad;

namespace VelvoRia.Persistence.Seguridad {
	public class SegRolesDataBase : GenericDataBaseElement {

		/// <summary>
		/// The only column getWhereCondition matches on, so it identifies the row for read, exists,
		/// update, delete, Lock and deleteMenuLayout.
		/// </summary>
		private string SG_Codigo;
		private string SG_Denominacion;
		/// <summary>
		/// This field and the eleven after it, through SG_ModificarFiltro, are copied to and from
		/// their columns as plain strings; this class gives them no further meaning.
		/// </summary>
		private string SG_EditarInforme;
		private string SG_CrearInforme;
		private string SG_EliminarInforme;
		private string SG_RenombrarInforme;
		private string SG_AbrirInforme;
		private string SG_CrearCarpeta;
		private string SG_RenombrarCarpeta;
		private string SG_EliminarCarpeta;
		private string SG_CopiarInforme;
		private string SG_ClonarInforme;
		private string SG_ConfigMenu;
		private string SG_ModificarFiltro;


		public SegRolesDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) {}

		/// <summary>
		/// Looks up the row by SG_Codigo alone and returns what the inherited read(string) reports
		/// for that query.
		/// </summary>
		public bool read() {
			string query = "select * from segroles where " + getWhereCondition();
			return read(query);
		}

		/// <summary>
		/// Sends the same key query to the inherited exists check, so only SG_Codigo on this object
		/// decides the answer.
		/// </summary>
		public bool exists() {
			string query = "select * from segroles where " + getWhereCondition();
			return exists(query);
		}

        /// <summary>
        /// Copies each column by name from the reader's current row and never calls Read itself, so
        /// the caller must have advanced the reader first, as the container's loop does.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
				SG_Codigo = reader.GetString("SG_Codigo");
				SG_Denominacion = reader.GetString("SG_Denominacion");
				SG_EditarInforme = reader.GetString("SG_EditarInforme");
				SG_CrearInforme = reader.GetString("SG_CrearInforme");
				SG_EliminarInforme = reader.GetString("SG_EliminarInforme");
				SG_RenombrarInforme = reader.GetString("SG_RenombrarInforme");
				SG_AbrirInforme = reader.GetString("SG_AbrirInforme");
				SG_CrearCarpeta = reader.GetString("SG_CrearCarpeta");
				SG_RenombrarCarpeta = reader.GetString("SG_RenombrarCarpeta");
				SG_EliminarCarpeta = reader.GetString("SG_EliminarCarpeta");
				SG_CopiarInforme = reader.GetString("SG_CopiarInforme");
				SG_ClonarInforme = reader.GetString("SG_ClonarInforme");
				SG_ConfigMenu = reader.GetString("SG_ConfigMenu");
				SG_ModificarFiltro = reader.GetString("SG_ModificarFiltro");
        }

		/// <summary>
		/// The column list and the value list hold the same fourteen names in the same order; a new
		/// column has to go into both at the same position or values land in the wrong columns.
		/// </summary>
		public override void write() {
			String query = "insert into segroles(" +
					"SG_Codigo," +
					"SG_Denominacion," +
					"SG_EditarInforme," +
					"SG_CrearInforme," +
					"SG_EliminarInforme," +
					"SG_RenombrarInforme," +
					"SG_AbrirInforme," +
					"SG_CrearCarpeta," +
					"SG_RenombrarCarpeta," +
					"SG_EliminarCarpeta," +
					"SG_CopiarInforme," +
					"SG_ClonarInforme," +
					"SG_ConfigMenu," +
					"SG_ModificarFiltro" +
					") values ('" +

				Converter.fixString(SG_Codigo)+ "','"+
				Converter.fixString(SG_Denominacion)+ "','"+
				Converter.fixString(SG_EditarInforme)+ "','"+
				Converter.fixString(SG_CrearInforme)+ "','"+
				Converter.fixString(SG_EliminarInforme)+ "','"+
				Converter.fixString(SG_RenombrarInforme)+ "','"+
				Converter.fixString(SG_AbrirInforme)+ "','"+
				Converter.fixString(SG_CrearCarpeta)+ "','"+
				Converter.fixString(SG_RenombrarCarpeta)+ "','"+
				Converter.fixString(SG_EliminarCarpeta)+ "','"+
				Converter.fixString(SG_CopiarInforme)+ "','"+
				Converter.fixString(SG_ClonarInforme)+ "','"+
				Converter.fixString(SG_ConfigMenu)+ "','"+
				Converter.fixString(SG_ModificarFiltro)+ "')";
			write(query);
		}
		/// <summary>
		/// Rewrites every column of the row chosen by getWhereCondition, SG_Codigo included.
		/// Because the new SG_Codigo and the where clause come from the same field, the key never
		/// changes here: setting another code before update targets the row that already holds that
		/// code.
		/// </summary>
		public override void update() {
			String query = "update segroles set " +
							"SG_Codigo = '" + Converter.fixString(SG_Codigo) + "', " +
							"SG_Denominacion = '" + Converter.fixString(SG_Denominacion) + "', " +
							"SG_EditarInforme = '" + Converter.fixString(SG_EditarInforme) + "', " +
							"SG_CrearInforme = '" + Converter.fixString(SG_CrearInforme) + "', " +
							"SG_EliminarInforme = '" + Converter.fixString(SG_EliminarInforme) + "', " +
							"SG_RenombrarInforme = '" + Converter.fixString(SG_RenombrarInforme) + "', " +
							"SG_AbrirInforme = '" + Converter.fixString(SG_AbrirInforme) + "', " +
							"SG_crearCarpeta = '" + Converter.fixString(SG_CrearCarpeta) + "', " +
							"SG_RenombrarCarpeta = '" + Converter.fixString(SG_RenombrarCarpeta) + "', " +
							"SG_EliminarCarpeta = '" + Converter.fixString(SG_EliminarCarpeta) + "', " +
							"SG_CopiarInforme = '" + Converter.fixString(SG_CopiarInforme) + "', " +
							"SG_ClonarInforme = '" + Converter.fixString(SG_ClonarInforme) + "', " +
							"SG_ConfigMenu = '" + Converter.fixString(SG_ConfigMenu) + "', " +
							"SG_ModificarFiltro = '" + Converter.fixString(SG_ModificarFiltro) + "' " +
				"where " + getWhereCondition();
			update(query);
		}

		/// <summary>
		/// Counts roles whose code or description contains searchText, after upper-casing both
		/// sides and mapping the accented vowels and Ñ to plain letters; for example 'peña' becomes
		/// 'PENA' and matches a description 'Peña'. An empty searchText counts every row, and a
		/// null one throws on Length.
		/// </summary>
		public int count(String searchText) 
		{
		    String query = "select count(*) as total from segroles ";
	        if (searchText.Length > 0)
	        {
	        	query += " where (translate(upper(SG_Codigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
	        	query += " or translate(upper(SG_Denominacion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
	        }

		    return readInt(query, "total");
	    }

		public override void delete() {
			string query = "delete from segroles where " + getWhereCondition();
			delete(query);
		}

	    /// <summary>
	    /// The for update nowait clause locks the matched row for the current transaction and makes
	    /// the query fail at once if another session already holds the lock, instead of waiting for
	    /// it.
	    /// </summary>
	    public bool Lock() {
	        string query = "select * from segroles where " + getWhereCondition() + " for update nowait";
	        return read(query);
	    }

        /// <summary>
        /// Clears UserLayoutMenu in UserSg for every user linked to this role in UserSgRol. UserCod
        /// is trimmed before the comparison, so padded codes still match SG_UserCod. The segroles
        /// row itself is left untouched.
        /// </summary>
        public void deleteMenuLayout()
        {
            string query = "update UserSg set UserLayoutMenu = null where trim(UserCod) in (select SG_UserCod from UserSgRol where SG_RolCod = '" + Converter.fixString(SG_Codigo) + "')";
            update(query);
        }

		/// <summary>
		/// Builds the key condition from SG_Codigo only, so the other thirteen fields never narrow
		/// a lookup.
		/// </summary>
		public String getWhereCondition() {
			string reWhere = "SG_Codigo = '" + Converter.fixString(SG_Codigo) + "'";
			return reWhere;
		}


		/// <summary>
		/// The setters and getters below only store and return fields; nothing reaches the database
		/// until one of the statement methods above runs.
		/// </summary>
		public void setSG_Codigo(string SG_Codigo) 
		{
			this.SG_Codigo = SG_Codigo;
		}

		public void setSG_Denominacion(string SG_Denominacion) 
		{
			this.SG_Denominacion = SG_Denominacion;
		}

		public void setSG_EditarInforme(string SG_EditarInforme) 
		{
			this.SG_EditarInforme = SG_EditarInforme;
		}

		public void setSG_CrearInforme(string SG_CrearInforme) 
		{
			this.SG_CrearInforme = SG_CrearInforme;
		}

		public void setSG_EliminarInforme(string SG_EliminarInforme) 
		{
			this.SG_EliminarInforme = SG_EliminarInforme;
		}

		public void setSG_RenombrarInforme(string SG_RenombrarInforme) 
		{
			this.SG_RenombrarInforme = SG_RenombrarInforme;
		}

		public void setSG_AbrirInforme(string SG_AbrirInforme) 
		{
			this.SG_AbrirInforme = SG_AbrirInforme;
		}

		public void setSG_CrearCarpeta(string SG_CrearCarpeta) 
		{
			this.SG_CrearCarpeta = SG_CrearCarpeta;
		}

		public void setSG_RenombrarCarpeta(string SG_RenombrarCarpeta) 
		{
			this.SG_RenombrarCarpeta = SG_RenombrarCarpeta;
		}

		public void setSG_EliminarCarpeta(string SG_EliminarCarpeta) 
		{
			this.SG_EliminarCarpeta = SG_EliminarCarpeta;
		}

		public void setSG_CopiarInforme(string SG_CopiarInforme) 
		{
			this.SG_CopiarInforme = SG_CopiarInforme;
		}

		public void setSG_ClonarInforme(string SG_ClonarInforme) 
		{
			this.SG_ClonarInforme = SG_ClonarInforme;
		}

		public void setSG_ConfigMenu(string SG_ConfigMenu) 
		{
			this.SG_ConfigMenu = SG_ConfigMenu;
		}

		public void setSG_ModificarFiltro(string SG_ModificarFiltro) 
		{
			this.SG_ModificarFiltro = SG_ModificarFiltro;
		}


	    public string getSG_Codigo()
	    {
    	    return SG_Codigo;
	    }

	    public string getSG_Denominacion()
	    {
    	    return SG_Denominacion;
	    }

	    public string getSG_EditarInforme()
	    {
    	    return SG_EditarInforme;
	    }

	    public string getSG_CrearInforme()
	    {
    	    return SG_CrearInforme;
	    }

	    public string getSG_EliminarInforme()
	    {
    	    return SG_EliminarInforme;
	    }

	    public string getSG_RenombrarInforme()
	    {
    	    return SG_RenombrarInforme;
	    }

	    public string getSG_AbrirInforme()
	    {
    	    return SG_AbrirInforme;
	    }

	    public string getSG_CrearCarpeta()
	    {
    	    return SG_CrearCarpeta;
	    }

	    public string getSG_RenombrarCarpeta()
	    {
    	    return SG_RenombrarCarpeta;
	    }

	    public string getSG_EliminarCarpeta()
	    {
    	    return SG_EliminarCarpeta;
	    }

	    public string getSG_CopiarInforme()
	    {
    	    return SG_CopiarInforme;
	    }

	    public string getSG_ClonarInforme()
	    {
    	    return SG_ClonarInforme;
	    }

	    public string getSG_ConfigMenu()
	    {
    	    return SG_ConfigMenu;
	    }

	    public string getSG_ModificarFiltro()
	    {
    	    return SG_ModificarFiltro;
	    }

	}

}
