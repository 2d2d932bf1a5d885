/*
 * Maps one row of crmactividadesnotas, keyed by an activity id and a note id, onto five fields and
 * builds the SQL to read, check, lock, insert, update and delete that row. Every keyed statement
 * takes its filter from getWhereCondition, so setIdActividad and setIdNota must be called before
 * read, exists, Lock, update or delete. load fills all fields from a reader positioned on a row.
 * write and update send every field back. getNextIdNota needs only IdActividad and yields the next
 * free note number for that activity.
 */
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using System;
using System.Data.OracleClient;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.CRM
{
	public class CRMActividadesNotasDataBase : GenericDataBaseElement
	{
		private long IdActividad;
		private long IdNota;
		private System.DateTime Fecha;
		private string Usuario;
		private string Nota;

		public CRMActividadesNotasDataBase(DataBaseAccess dataBaseAccess):
				base(dataBaseAccess)
		{
		}

		public bool read()
		{
			String sql = "select * from crmactividadesnotas where " + getWhereCondition();
			return base.read(sql);
		}

		public bool exists()
		{
			String sql = "select * from crmactividadesnotas where " + getWhereCondition();
			return base.exists(sql);
		}

		internal override void load(NotNullDataReader reader)
		{
			IdActividad = reader.GetInt64("IdActividad");
			IdNota = reader.GetInt64("IdNota");
			Fecha = reader.GetDateTime("Fecha");
			Usuario = reader.GetString("Usuario");
			Nota = reader.GetString("Nota");

		}
		/// <summary>
		/// Computes the next note number as the highest IdNota stored for the current IdActividad
		/// plus one; for notes 1, 2 and 5 it returns 6. cod stays 1 when the query yields no row.
		/// </summary>
		public long getNextIdNota(){
			NotNullDataReader dataReader = null;
			long cod = 1;
			try{
				String sql = "select max(IdNota) as MaxIdNota from CRMACTIVIDADESNOTAS where IdActividad = " + this.IdActividad;
				dataReader = dataBaseAccess.executeQuery(sql,false);
				if (dataReader.Read()) 
				{
					cod = dataReader.GetInt64("MaxIdNota") + 1;
				}
			}
			catch (System.Exception e) 
			{
				// Any failure, including one from the query itself, is rethrown as a
				// PersistenceException naming this class and method, with the original as inner
				// exception.
				throw new PersistenceException("Error in class " + this.GetType().Name+"<getNextIdNota> : " + e.Message, e);
			}
			finally 
			{
				// The reader is closed here on both success and failure; on the error path
				// dataReader can still be null.
				if (dataReader!=null)
				{
					dataReader.Close();
				}
			}
			return cod;
		}


		/// <summary>
		/// IdNota is not generated here, so callers must set it first, for example from
		/// getNextIdNota.
		/// </summary>
		public override void write()
		{	
			String sql = "insert into crmactividadesnotas"
			+"("
			+"IdActividad,"
			+"IdNota,"
			+"Fecha,"
			+"Usuario,"
			+"Nota"
			+") values ("
			+ NumberUtil.toString(IdActividad) +","
			+ NumberUtil.toString(IdNota) +","
			+ DateUtil.getCompleteDateRepresentation(Fecha) +","
			+"'"+ Converter.fixString(Usuario) +"',"
			+"'"+ Converter.fixString(Nota) +"'"
			+")";
			base.write(sql);
		}

		public override void update()
		{
			String sql = "update crmactividadesnotas set "
			+"IdActividad = " +  NumberUtil.toString(IdActividad) +","
			+"IdNota = " +  NumberUtil.toString(IdNota) +","
			+"Fecha = " + DateUtil.getCompleteDateRepresentation(Fecha) +","
			+"Usuario = '" + Converter.fixString(Usuario) +"',"
			+"Nota = '" + Converter.fixString(Nota) +"'"
			+" where " +getWhereCondition();
			base.update(sql);
		}

		public override void delete()
		{
			String sql = "delete from crmactividadesnotas where "+ getWhereCondition();
			base.delete(sql);
		}

		/// <summary>
		/// Selects the keyed row with "for update nowait", so the row lock is taken at once or the
		/// statement fails instead of waiting for another session.
		/// </summary>
		public bool Lock(){
			String sql = "select * from crmactividadesnotas where " + getWhereCondition() + " for update nowait";
			return base.read(sql);
		}

		/// <summary>
		/// Builds the composite-key filter from the current field values.
		/// </summary>
		public string getWhereCondition()
		{
			string condition = "IdActividad = "+NumberUtil.toString(this.IdActividad) +" and IdNota = "+NumberUtil.toString(this.IdNota);
			return condition;
		}

		public void setIdActividad (long IdActividad)
		{
			this.IdActividad = IdActividad;
		}
		public void setIdNota (long IdNota)
		{
			this.IdNota = IdNota;
		}
		public void setFecha (System.DateTime Fecha)
		{
			this.Fecha = Fecha;
		}
		public void setUsuario (string Usuario)
		{
			this.Usuario = Usuario;
		}
		public void setNota (string Nota)
		{
			this.Nota = Nota;
		}
		public long getIdActividad ()
		{
			return IdActividad;
		}
		public long getIdNota ()
		{
			return IdNota;
		}
		public System.DateTime getFecha ()
		{
			return Fecha;
		}
		public string getUsuario ()
		{
			return Usuario;
		}
		public string getNota ()
		{
			return Nota;
		}
	
	}
}
