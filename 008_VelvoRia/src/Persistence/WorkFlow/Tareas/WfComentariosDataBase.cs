/*
 * Maps one row of wfcomentarios to fields: a comment with its workflow, instance, task number,
 * user and timestamp. It builds SQL keyed by WFC_Id. load fills the fields from the reader's
 * current row, and the setters fill them before write, update or delete. Lock reads the same row
 * with for update nowait, so the database locks the row, or fails at once instead of waiting if
 * another session holds it. Dates go through DateUtil.getCompleteDateRepresentation, not the
 * getDateTimeStamp used by the workflow instance classes.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Workflow.Tareas
{
	public class WfComentariosDataBase : GenericDataBaseElement 
	{
		private int	WFC_Id ;
		private string	WFC_Workflow ;
		private string	WFC_Instancia ;
		private int	WFC_NroTarea ;
		private string	WFC_Comentario ;
		private string	WFC_Usuario ;
		private DateTime WFC_Fecha;
		public WfComentariosDataBase ( DataBaseAccess dataBaseAccess ) : base ( dataBaseAccess )
		{
		}

		public bool read()
		{
			string sql = "select * from wfcomentarios where " + getWhereCondition();
			return read(sql);
		}

		public bool exists()
		{
			string sql = "select * from wfcomentarios where " + getWhereCondition();
			return exists(sql);
		}

		internal override void load(NotNullDataReader reader)
		{
			// Values are read by column name, so the names must match the table's.
			WFC_Id=reader.GetInt32("WFC_Id");
			WFC_Workflow=reader.GetString("WFC_Workflow");
			WFC_Instancia=reader.GetString("WFC_Instancia");
			WFC_NroTarea=reader.GetInt32("WFC_NroTarea");
			WFC_Comentario=reader.GetString("WFC_Comentario");
			WFC_Usuario=reader.GetString("WFC_Usuario");
			WFC_Fecha=reader.GetDateTime("WFC_Fecha");
		}
		
		public override void write()
		{
			// The timestamp comes from WFC_Fecha, not from the clock, so the caller sets it before
			// write, along with the id.
			string sql="insert into wfcomentarios(WFC_Id,WFC_Workflow,WFC_Instancia,WFC_NroTarea,WFC_Comentario,WFC_Usuario,WFC_Fecha) values (" + NumberUtil.toString(WFC_Id) +",'" + Converter.fixString(WFC_Workflow)  +"','" + Converter.fixString(WFC_Instancia) +"'," + NumberUtil.toString(WFC_NroTarea) +",'" + Converter.fixString(WFC_Comentario) +"','" + Converter.fixString(WFC_Usuario) +"'," + DateUtil.getCompleteDateRepresentation(WFC_Fecha) + ")";
			write(sql);
		}

		public override void update()
		{
			// Every column, WFC_Id included, is rewritten from the fields, and only the row whose
			// id matches the current WFC_Id is touched.
			string sql="update wfcomentarios set WFC_Id = " + NumberUtil.toString(WFC_Id) +", WFC_Workflow = '" + Converter.fixString(WFC_Workflow) +"', WFC_Instancia = '" + Converter.fixString(WFC_Instancia) +"', WFC_NroTarea = " + NumberUtil.toString(WFC_NroTarea) +", WFC_Comentario = '" + Converter.fixString(WFC_Comentario) +"', WFC_Usuario = '" + Converter.fixString(WFC_Usuario) +"', WFC_Fecha = " + DateUtil.getCompleteDateRepresentation(WFC_Fecha) +" where " + getWhereCondition();
			update(sql);
		}

		public override void delete()
		{
			string sql= "delete from wfcomentarios where " + getWhereCondition();
			delete(sql);
		}
		
		public bool Lock()
		{
			// The row lock comes from the database, so it lasts only as long as the database
			// session or transaction does.
			string sql = "select * from wfcomentarios where " + getWhereCondition() + " for update nowait";
			return read(sql);			
		}
		
		public string getWhereCondition()
		{
			// Returns the bare condition, for example "WFC_Id = 5", and callers add where
			// themselves.
			string where="";
			where=where + "WFC_Id = " + NumberUtil.toString(WFC_Id);
			return where;
		}			

		public void setWFC_Id(int WFC_Id)
		{
			this.WFC_Id=WFC_Id;
		}
				
		public void setWFC_Workflow(string WFC_Workflow)
		{
			this.WFC_Workflow=WFC_Workflow;
		}
				
		public void setWFC_Instancia(string WFC_Instancia)
		{
			this.WFC_Instancia=WFC_Instancia;
		}
				
		public void setWFC_NroTarea(int WFC_NroTarea)
		{
			this.WFC_NroTarea=WFC_NroTarea;
		}
				
		public void setWFC_Comentario(string WFC_Comentario)
		{
			this.WFC_Comentario=WFC_Comentario;
		}
				
		public void setWFC_Usuario(string WFC_Usuario)
		{
			this.WFC_Usuario=WFC_Usuario;
		}
				
		public void setWFC_Fecha(DateTime WFC_Fecha)
		{
			this.WFC_Fecha=WFC_Fecha;
		}
				
		public int getWFC_Id()
		{
			return WFC_Id;
		}
				
		public string getWFC_Workflow()
		{
			return WFC_Workflow;
		}
				
		public string getWFC_Instancia()
		{
			return WFC_Instancia;
		}
				
		public int getWFC_NroTarea()
		{
			return WFC_NroTarea;
		}
				
		public string getWFC_Comentario()
		{
			return WFC_Comentario;
		}
				
		public string getWFC_Usuario()
		{
			return WFC_Usuario;
		}
				
		public DateTime getWFC_Fecha()
		{
			return WFC_Fecha;
		}				
	}
}
