/*
 * Maps one note attached to an article, stored in articulosnotas with a date, a user and the text.
 * A note is identified by the pair IdArticulo and IdNota. Unlike the family classes, write does
 * not number the row itself. Callers set IdArticulo, take a number from getNextIdNota, pass it to
 * setIdNota and then call write. Read, exists, update and delete filter through getWhereCondition
 * on both ids.
 */
using System;
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Almacenes
{
	public class ArticulosNotasDataBase : GenericDataBaseElement
	{   
		private Int64 IdArticulo ;
		private Int64 IdNota ;
		private DateTime Fecha ;
		private String Usuario ;
		private String Nota ;

		public ArticulosNotasDataBase(DataBaseAccess dataBaseAccess) : 
			base(dataBaseAccess)
		{						
		}

		public bool read()
		{ 

			String query = "select * from articulosnotas where " + this.getWhereCondition();
			return read(query);
		}

		public bool exists()
		{ 
			String query = "select * from articulosnotas where " + this.getWhereCondition();
			return exists(query);
		}

		internal override void load (NotNullDataReader reader)
		{ 					
		 	IdArticulo = reader.GetInt64("IdArticulo");
			IdNota = reader.GetInt64("IdNota");
			Fecha = reader.GetDateTime("Fecha");
			Usuario = reader.GetString("Usuario");
			Nota = reader.GetString("Nota");
		}

		/// <summary>
		/// Queries the highest IdNota of the current article directly through dataBaseAccess and
		/// returns it plus one. If the reader yields no row, the result stays 1. It does not set
		/// IdNota, so the caller must store the value.
		/// </summary>
		public Int64 getNextIdNota ()
		{
			NotNullDataReader reader = null;
			Int64 id = 1;
			try
			{
				// Scoped by IdArticulo, so each article numbers its notes on its own: with notes 1
				// to 4 the next is 5.
				String query = "select max(IdNota) as MaxIdNota from ARTICULOSNOTAS where IdArticulo = " + IdArticulo;
				reader = dataBaseAccess.executeQuery(query, false);			
				if (reader.Read())
				{ 
					id = reader.GetInt64("MaxIdNota") + 1;
				}
			}
			catch (Exception e)
			{
				// Any failure is rethrown as a PersistenceException naming this class and method,
				// with the original kept as the inner exception.
				throw new PersistenceException("Error in class " + this.GetType().Name + "<getNextIdNota> : " + e.Message, e); 
			}
			finally 
			{
				// The reader is closed in finally, on success and on failure. It is still null if
				// executeQuery threw.
				if (reader != null)
				{  
					reader.Close();
				}		
			} 
			return id;
		}

		public override void write()
		{ 
			// Fecha is formatted by DateUtil.getCompleteDateRepresentation and inserted without
			// the quotes used for the text columns.
			String query = "insert into articulosnotas" + "(IdArticulo,IdNota,Fecha,"
            + "Usuario,Nota) values (" + NumberUtil.toString(IdArticulo) + "," + NumberUtil.toString(IdNota) + "," + DateUtil.getCompleteDateRepresentation(Fecha) + ",'" + Converter.fixString(Usuario) + "','" + Converter.fixString(Nota) + "')"; 
			write(query);
		}

		public override void update()
		{ 
			// The key columns are written back with the same values the where clause matches, so
			// in effect only Fecha, Usuario and Nota change.
			String query = "update articulosnotas set IdArticulo = " + NumberUtil.toString(IdArticulo) + ", IdNota = " + NumberUtil.toString(IdNota) + ", Fecha = " + DateUtil.getCompleteDateRepresentation(Fecha) + ", Usuario = '" + Converter.fixString(Usuario) + "', Nota = '" + Converter.fixString(Nota) + "' where " + this.getWhereCondition();
			update(query); 
		}

		public override void delete()
		{ 
			String query = "delete from articulosnotas where " + this.getWhereCondition();
			delete(query); 
		}

		public String getWhereCondition()
		{ 
			// Both parts are needed because IdNota repeats across articles.
			String whereCondition = "IdArticulo = " + NumberUtil.toString(IdArticulo) + " and IdNota = " + NumberUtil.toString(IdNota);
			return whereCondition;
		}

		public void setIdArticulo(Int64 IdArticulo)
		{
			this.IdArticulo=IdArticulo;
		}

		public void setIdNota(Int64 IdNota)
		{
			this.IdNota=IdNota;
		}

		public void setFecha(DateTime Fecha)
		{
			this.Fecha=Fecha;
		}

		public void setUsuario(String Usuario)
		{
			this.Usuario=Usuario;
		}

		public void setNota(String Nota)
		{
			this.Nota=Nota;
		}

		public Int64 getIdArticulo()
		{
			return IdArticulo;
		}

		public Int64 getIdNota()
		{
			return IdNota;
		}

		public DateTime getFecha()
		{
			return Fecha;
		}

		public String getUsuario()
		{
			return Usuario;
		}

		public String getNota()
		{
			return Nota;
		}		
	}
}
