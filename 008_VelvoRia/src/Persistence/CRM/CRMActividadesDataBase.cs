/*
 * Maps one row of the crmactividades table to an object and builds the SQL that reads and changes
 * that row. Callers fill the private fields through the set methods, then call write to insert,
 * update to rewrite every column, or delete. read, exists and Lock fetch by the current
 * IdActividad and pass the query to inherited helpers, while load copies a result row back into
 * the fields and the public properties. Every statement is built as plain SQL text, and
 * getWhereCondition alone decides which row is targeted. getNextId supplies a new key before an
 * insert.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Data.SqlClient;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.CRM
{
	public class CRMActividadesDataBase:GenericDataBaseElement
	{
        public const string TODAS = "Todas";
        public const string ACTIVAS_VIGENTES = "Activas vigentes";
        public const string ACTIVAS_A_FUTURO = "Activas a futuro";
        public const string ACTIVAS_HISTORICO = "Histórico";
		/// <summary>
		/// Private fields match the crmactividades columns one to one. They are the only values
		/// write and update send to the database, and load is the only code here that fills them
		/// from a query.
		/// </summary>
		private long IdActividad;
		private string TipoActividad;
		private string Asignada;
		private long IdContacto;
		private string TipoRelacion;
		private long IdCuenta;
		private long IdOportunidad;
		private string Descripcion;
		private DateTime FechaInicio;
		private string HoraInicio;
		private string MinutoInicio;
		private DateTime FechaFin;
		private string HoraFin;
		private string MinutoFin;
		private string HoraDuracion;
		private string MinutoDuracion;
		private string Comentario;
		private string Telefono;
		private string Sentido;
		private string Lugar;
		private string Prioridad;
		private string Estado;
		private string Usuario;
		private DateTime FechaAlta;
        /// <summary>
        /// Public properties that load fills from extra result columns: account, opportunity,
        /// contact, note, language, country and relation data. Neither write nor update includes
        /// them, so setting one never changes the stored row.
        /// </summary>
        public string CodigoCuenta { get; set; }
        public string NombreCuenta { get; set; }
        public string NombreOportunidad { get; set; }
        public string CodigoContacto { get; set; }
        public string NombreContacto { get; set; }
        public string Apellido1Contacto { get; set; }
        public string Apellido2Contacto { get; set; }
        public string TelefonoFijoContacto { get; set; }
        public string TelefonoMovilContacto { get; set; }
        public string MailContacto { get; set; }
        public string NombreNota { get; set; }
        public DateTime FechaNota { get; set; }
        public string UsuarioNota { get; set; }
        public string IdIdioma { get; set; }
        public string NombreIdioma { get; set; }
        public string CodigoIdioma { get; set; }
        public string NombrePais { get; set; }
        public string CodigoPais { get; set; }
        public string NombreRelacion { get; set; }
        public string CodigoRelacion { get; set; }
        /// <summary>
        /// Passes the access object to the base class; getNextId runs its query through the
        /// inherited dataBaseAccess.
        /// </summary>
        public CRMActividadesDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}
		/// <summary>
		/// Fetches the row whose IdActividad equals the current field, so setIdActividad must be
		/// called first. The boolean comes from the inherited read.
		/// </summary>
		public bool read()
		{
			string sql = "select * from crmactividades where "+getWhereCondition();
			return read(sql);
		}
        /// <summary>
        /// Builds the same key-based query as read, so the row is chosen by IdActividad alone.
        /// </summary>
        public bool readByDesc(string searchText)
        {
            string sql = "select * from crmactividades where "+getWhereCondition();
            return read(sql);
        }
		/// <summary>
		/// Runs the key-based select through the inherited exists, with the same need to set
		/// IdActividad beforehand.
		/// </summary>
		public bool exists()
		{
			string sql = "select * from crmactividades where "+getWhereCondition();
			return exists(sql);
		}
        /// <summary>
        /// Copies columns by name in the order listed. Any exception raised by a lookup is caught
        /// and ignored, so loading stops at that column and every field assigned after it keeps the
        /// value it had before the call.
        /// </summary>
        internal override void load(NotNullDataReader reader)
		{
			try
			{
				IdActividad=reader.GetInt64("IdActividad");
				Descripcion=reader.GetString("Descripcion");
				TipoActividad=reader.GetString("TipoActividad");
				TipoRelacion=reader.GetString("TipoRelacion");
				FechaInicio=reader.GetDateTime("FechaInicio");
				HoraInicio=reader.GetString("HoraInicio");
				MinutoInicio=reader.GetString("MinutoInicio");
				Estado=reader.GetString("Estado");
				Prioridad=reader.GetString("Prioridad");
				Asignada=reader.GetString("Asignada");
				IdOportunidad=reader.GetInt64("IdOportunidad");
                IdCuenta = reader.GetInt64("IdCuenta");
                CodigoCuenta = reader.GetString("CUENTACODIGO");
                NombreCuenta = reader.GetString("CUENTANOMBRE");
                NombreOportunidad = reader.GetString("OPORTUNIDADDESCRIPCION");
				IdContacto=reader.GetInt64("IdContacto");
				FechaFin=reader.GetDateTime("FechaFin");
				HoraFin=reader.GetString("HoraFin");
				MinutoFin=reader.GetString("MinutoFin");
				HoraDuracion=reader.GetString("HoraDuracion");
				MinutoDuracion=reader.GetString("MinutoDuracion");
				Comentario=reader.GetString("Comentario");
				Telefono=reader.GetString("Telefono");
				Sentido=reader.GetString("Sentido");
				Lugar=reader.GetString("Lugar");
				Usuario=reader.GetString("Usuario");
				FechaAlta=reader.GetDateTime("FechaAlta");

                CodigoContacto = reader.GetString("CONTACTO");
                NombreContacto = reader.GetString("NOMBRECONTACTO");
                Apellido1Contacto = reader.GetString("APELLIDO1");
                Apellido2Contacto = reader.GetString("APELLIDO2");
                TelefonoFijoContacto = reader.GetString("TELEFONOFIJO");
                TelefonoMovilContacto = reader.GetString("TELEFONOMOVIL");
                MailContacto = reader.GetString("MAIL");
                NombreNota = reader.GetString("NOTA");
                FechaNota = reader.GetDateTime("FECHANOTA");
                UsuarioNota = reader.GetString("USUARIONOTA");
                IdIdioma = reader.GetString("IDIDIOMA");
                NombreIdioma = reader.GetString("NOMBREIDIOMA");
                CodigoIdioma = reader.GetString("CODIGOIDIOMA");
                NombrePais = reader.GetString("PAISNOM");
                CodigoPais = reader.GetString("PAISCOD");
                NombreRelacion = reader.GetString("NOMBRERELACION");
                CodigoRelacion = reader.GetString("CODIGORELACION");
			}
			catch
			{
			}
		}
		/// <summary>
		/// Computes the next key as the highest stored IdActividad plus one; if the maximum is 57,
		/// it returns 58. nextId starts at 1 and stays 1 when the query yields no row. Errors are
		/// rethrown as PersistenceException, with the class name and the method tag in the message
		/// and the original exception kept as the inner exception.
		/// </summary>
		public long getNextId()
		{
			NotNullDataReader reader=null;
			long nextId=1;
			try
			{
				string sql="select max(IdActividad) as MaxIdActividad from CRMACTIVIDADES";
				reader=dataBaseAccess.executeQuery(sql,false);
				if(reader.Read())
				{
					// Reads the aggregate through its alias, so the alias in the query and this
					// name must stay identical.
					nextId=reader.GetInt64("MaxIdActividad")+1;
				}
			}
            catch (Exception ex)
            {
                throw new PersistenceException("Error in class " + GetType().Name + "<getNextId> : " + ex.Message, ex);
            }
			finally
			{
				// Closes the reader on success and on failure alike. The null check covers
				// executeQuery throwing before the reader was assigned.
				if(reader!=null) reader.Close();
			}
			return nextId;
		}
        /// <summary>
        /// Builds an INSERT whose column list and value list must stay in the same order, so adding
        /// a column means editing both lists. Text values are put inside single quotes around the
        /// output of Converter.fixString. The key goes through NumberUtil.toString, while the three
        /// foreign ids use NumberUtil.nullableToString. Dates are added without quotes, so
        /// getCompleteDateRepresentation must produce a complete SQL literal on its own.
        /// </summary>
        public override void write()
		{
			string sql="insert into crmactividades("+
				"IdActividad,TipoActividad,Asignada,IdContacto,TipoRelacion,IdCuenta,"+
				"IdOportunidad,Descripcion,FechaInicio,HoraInicio,MinutoInicio,FechaFin,"+
				"HoraFin,MinutoFin,HoraDuracion,MinutoDuracion,Comentario,Telefono,"+
				"Sentido,Lugar,Prioridad,Estado,Usuario,FechaAlta"+
				") values ("+
				NumberUtil.toString(IdActividad)+",'"+
				Converter.fixString(TipoActividad)+"','"+
				Converter.fixString(Asignada)+"',"+
				NumberUtil.nullableToString(IdContacto)+",'"+
				Converter.fixString(TipoRelacion)+"',"+
				NumberUtil.nullableToString(IdCuenta)+","+
				NumberUtil.nullableToString(IdOportunidad)+",'"+
				Converter.fixString(Descripcion)+"',"+
				DateUtil.getCompleteDateRepresentation(FechaInicio)+",'"+
				Converter.fixString(HoraInicio)+"','"+
				Converter.fixString(MinutoInicio)+"',"+
				DateUtil.getCompleteDateRepresentation(FechaFin)+",'"+
				Converter.fixString(HoraFin)+"','"+
				Converter.fixString(MinutoFin)+"','"+
				Converter.fixString(HoraDuracion)+"','"+
				Converter.fixString(MinutoDuracion)+"','"+
				Converter.fixString(Comentario)+"','"+
				Converter.fixString(Telefono)+"','"+
				Converter.fixString(Sentido)+"','"+
				Converter.fixString(Lugar)+"','"+
				Converter.fixString(Prioridad)+"','"+
				Converter.fixString(Estado)+"','"+
				Converter.fixString(Usuario)+"',"+
				DateUtil.getCompleteDateRepresentation(FechaAlta)+
				")";
			write(sql);
		}
        /// <summary>
        /// Rewrites every column, IdActividad included, of the row chosen by getWhereCondition.
        /// Both the SET clause and the WHERE clause read the same IdActividad field, so update
        /// cannot move a row to a new key: after setIdActividad(9) it targets the row whose key is
        /// already 9.
        /// </summary>
        public override void update()
		{
			string sql="update crmactividades set "+
				"IdActividad = "+NumberUtil.toString(IdActividad)+", "+
				"TipoActividad = '"+Converter.fixString(TipoActividad)+"', "+
				"Asignada = '"+Converter.fixString(Asignada)+"', "+
				"IdContacto = "+NumberUtil.nullableToString(IdContacto)+", "+
				"TipoRelacion = '"+Converter.fixString(TipoRelacion)+"', "+
				"IdCuenta = "+NumberUtil.nullableToString(IdCuenta)+", "+
				"IdOportunidad = "+NumberUtil.nullableToString(IdOportunidad)+", "+
				"Descripcion = '"+Converter.fixString(Descripcion)+"', "+
				"FechaInicio = "+DateUtil.getCompleteDateRepresentation(FechaInicio)+", "+
				"HoraInicio = '"+Converter.fixString(HoraInicio)+"', "+
				"MinutoInicio = '"+Converter.fixString(MinutoInicio)+"', "+
				"FechaFin = "+DateUtil.getCompleteDateRepresentation(FechaFin)+", "+
				"HoraFin = '"+Converter.fixString(HoraFin)+"', "+
				"MinutoFin = '"+Converter.fixString(MinutoFin)+"', "+
				"HoraDuracion = '"+Converter.fixString(HoraDuracion)+"', "+
				"MinutoDuracion = '"+Converter.fixString(MinutoDuracion)+"', "+
				"Comentario = '"+Converter.fixString(Comentario)+"', "+
				"Telefono = '"+Converter.fixString(Telefono)+"', "+
				"Sentido = '"+Converter.fixString(Sentido)+"', "+
				"Lugar = '"+Converter.fixString(Lugar)+"', "+
				"Prioridad = '"+Converter.fixString(Prioridad)+"', "+
				"Estado = '"+Converter.fixString(Estado)+"', "+
				"Usuario = '"+Converter.fixString(Usuario)+"', "+
				"FechaAlta = "+DateUtil.getCompleteDateRepresentation(FechaAlta)+" where "+getWhereCondition();
			update(sql);
		}
		/// <summary>
		/// Removes the row keyed by the current IdActividad.
		/// </summary>
		public override void delete()
		{
			string sql="delete from crmactividades where "+getWhereCondition();
			delete(sql);
		}
		/// <summary>
		/// Adds FOR UPDATE NOWAIT to the key-based select so the row is locked for the running
		/// transaction. With NOWAIT, the database reports an error at once instead of waiting when
		/// another session holds the lock. The boolean is whatever the inherited read returns.
		/// </summary>
		public Boolean Lock() {
            string sql = "select * from crmactividades where " + 												   
                getWhereCondition()+ " for update nowait";
            return read(sql);
        }
		/// <summary>
		/// Holds the key condition shared by read, readByDesc, exists, update, delete and Lock. For
		/// an id of 42 it compares IdActividad with 42 as rendered by NumberUtil.toString.
		/// </summary>
		public string getWhereCondition()
		{
			string condition="IdActividad = "+NumberUtil.toString(IdActividad);
			return condition;
		}
		/// <summary>
		/// Plain setters that store values without validation. The values take effect on the next
		/// write, update or key-based query.
		/// </summary>
		public void setIdActividad(long IdActividad)
		{
			this.IdActividad=IdActividad;
		}
		public void setTipoActividad(string TipoActividad)
		{
			this.TipoActividad=TipoActividad;
		}
		public void setAsignada(string Asignada)
		{
			this.Asignada=Asignada;
		}
		public void setIdContacto(long IdContacto)
		{
			this.IdContacto=IdContacto;
		}
		public void setTipoRelacion(string TipoRelacion)
		{
			this.TipoRelacion=TipoRelacion;
		}
		public void setIdCuenta(long IdCuenta)
		{
			this.IdCuenta=IdCuenta;
		}
		public void setIdOportunidad(long IdOportunidad)
		{
			this.IdOportunidad=IdOportunidad;
		}
		public void setDescripcion(string Descripcion)
		{
			this.Descripcion=Descripcion;
		}
		public void setFechaInicio(DateTime FechaInicio)
		{
			this.FechaInicio=FechaInicio;
		}
		public void setHoraInicio(string HoraInicio)
		{
			this.HoraInicio=HoraInicio;
		}
		public void setMinutoInicio(string MinutoInicio)
		{
			this.MinutoInicio=MinutoInicio;
		}
		public void setFechaFin(DateTime FechaFin)
		{
			this.FechaFin=FechaFin;
		}
		public void setHoraFin(string HoraFin)
		{
			this.HoraFin=HoraFin;
		}
		public void setMinutoFin(string MinutoFin)
		{
			this.MinutoFin=MinutoFin;
		}
		public void setHoraDuracion(string HoraDuracion)
		{
			this.HoraDuracion=HoraDuracion;
		}
		public void setMinutoDuracion(string MinutoDuracion)
		{
			this.MinutoDuracion=MinutoDuracion;
		}
		public void setComentario(string Comentario)
		{
			this.Comentario=Comentario;
		}
		public void setTelefono(string Telefono)
		{
			this.Telefono=Telefono;
		}
		public void setSentido(string Sentido)
		{
			this.Sentido=Sentido;
		}
		public void setLugar(string Lugar)
		{
			this.Lugar=Lugar;
		}
		public void setPrioridad(string Prioridad)
		{
			this.Prioridad=Prioridad;
		}
		public void setEstado(string Estado)
		{
			this.Estado=Estado;
		}
		public void setUsuario(string Usuario)
		{
			this.Usuario=Usuario;
		}
		public void setFechaAlta(DateTime FechaAlta)
		{
			this.FechaAlta=FechaAlta;
		}
		/// <summary>
		/// Plain getters that return the field values as last set or loaded.
		/// </summary>
		public long getIdActividad()
		{
			return IdActividad;
		}
		public string getTipoActividad()
		{
			return TipoActividad;
		}
		public string getAsignada()
		{
			return Asignada;
		}
		public long getIdContacto()
		{
			return IdContacto;
		}
		public string getTipoRelacion()
		{
			return TipoRelacion;
		}
		public long getIdCuenta()
		{
			return IdCuenta;
		}
		public long getIdOportunidad()
		{
			return IdOportunidad;
		}
		public string getDescripcion()
		{
			return Descripcion;
		}
		public DateTime getFechaInicio()
		{
			return FechaInicio;
		}
		public string getHoraInicio()
		{
			return HoraInicio;
		}
		public string getMinutoInicio()
		{
			return MinutoInicio;
		}
		public DateTime getFechaFin()
		{
			return FechaFin;
		}
		public string getHoraFin()
		{
			return HoraFin;
		}
		public string getMinutoFin()
		{
			return MinutoFin;
		}
		public string getHoraDuracion()
		{
			return HoraDuracion;
		}
		public string getMinutoDuracion()
		{
			return MinutoDuracion;
		}
		public string getComentario()
		{
			return Comentario;
		}
		public string getTelefono()
		{
			return Telefono;
		}
		public string getSentido()
		{
			return Sentido;
		}
		public string getLugar()
		{
			return Lugar;
		}
		public string getPrioridad()
		{
			return Prioridad;
		}
		public string getEstado()
		{
			return Estado;
		}
		public string getUsuario()
		{
			return Usuario;
		}
		public DateTime getFechaAlta()
		{
			return FechaAlta;
		}
	}
}
