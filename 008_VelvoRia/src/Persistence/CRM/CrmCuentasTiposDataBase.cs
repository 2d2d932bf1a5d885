using System;
using System.Data;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.CRM
{
/// <summary>
/// Clase de datos de la tabla CRMCUENTASTIPOS
/// </summary>
	public class CrmCuentasTiposDataBase : GenericDataBaseElement
	{
		private long idcuentatipo;
		private string nombreinterno;
		private string valorinterno;
		private string nombre;
		private string activo;
		
		public CrmCuentasTiposDataBase( DataBaseAccess dataBaseAccess ) :base(dataBaseAccess){}

		
		/// <summary>
		/// Metodo que realiza la consulta a la tabla CRMCUENTASTIPOS,con las clausulas del where segun las propiedades de las variables de la clase
		/// </summary>
		public bool read()
		{
			// The key columns are the only filter, so a read returns the single row whose
			// IDCUENTATIPO matches the field set before the call.
			string sql = "select * from CRMCUENTASTIPOS where " + getWhereCondition();
			return read(sql);
		}

		/// <summary>
		/// Realiza una lectura por clave y nombre
		/// </summary>
		public bool readByCodeDesc()
		{
			// Both the key and the exact stored name must match; unlike existsNombre elsewhere,
			// this comparison is case and accent sensitive.
			string sql="select * from CRMCUENTASTIPOS where IDCUENTATIPO = " + NumberUtil.toString(idcuentatipo) + 
					 " and NOMBRE = '" + Converter.fixString(nombre) + "'";
			return read(sql);
		}


		/// <summary>
		/// Metodo que realiza la consulta de existencia,con las clausulas del where segun las propiedades de las variables de la clase.
		/// </summary>
		public bool exists()
		{
			string sql = "select * from CRMCUENTASTIPOS where " + getWhereCondition();
			return exists(sql);
		}

		/// <summary>
		/// Metodo que establece las propiedades a partir de una consulta
		/// </summary>
		/// <param name="reader">resultado de una  select a la tabla de datos CRMCUENTASTIPOS</param>
		internal override void load( NotNullDataReader reader )
		{
			idcuentatipo = reader.GetInt64("IDCUENTATIPO");
			nombreinterno = reader.GetString("NOMBREINTERNO");
			valorinterno = reader.GetString("VALORINTERNO");
			nombre = reader.GetString("NOMBRE");
			activo = reader.GetString("ACTIVO");
		}

		/// <summary>
		/// Metodo que retorna el mayor identificador existente
		/// </summary>
		/// <returns>retorna el identificador maximo</returns>
		public long readMaxId() 
		{
			string query = "select MAX(IDCUENTATIPO) AS ID from CRMCUENTASTIPOS ";
			return readLong(query, "ID");
		}


		/// <summary>
		/// Metodo que realiza la inserccion en la tabla CRMCUENTASTIPOS, con el valor de las propiedades.
		/// </summary>
		public override void write()
		{
			// The next number is the current maximum plus one, e.g. rows 1, 2 and 7 give 8; two
			// writers running at once can read the same maximum and pick the same number.
			long id = readMaxId() + 1;
			string sql = "insert into CRMCUENTASTIPOS(IDCUENTATIPO,NOMBREINTERNO,VALORINTERNO,NOMBRE,ACTIVO) values (" +
				 NumberUtil.toString(id) + ",'" +
				 Converter.fixString(nombreinterno) + "','" +
				 Converter.fixString(valorinterno) + "','" +
				 Converter.fixString(nombre) + "','" +
				 Converter.fixString(activo) + "')";

			write(sql);
			idcuentatipo = id;
		}


		/// <summary>
		/// Metodo que realiza la actualización a la tabla CRMCUENTASTIPOS, con el valor de las propiedades.
		/// </summary>
		public override void update()
		{
			// The key column is not in the set list, so update never changes IDCUENTATIPO; it only
			// picks the row to change.
			string sql = "update CRMCUENTASTIPOS set " +
					" NOMBREINTERNO = '" + Converter.fixString(nombreinterno) + "'," + 
					" VALORINTERNO = '" + Converter.fixString(valorinterno) + "'," + 
					" NOMBRE = '" + Converter.fixString(nombre) + "'," + 
					" ACTIVO = '" + Converter.fixString(activo) + "' where "
					+ getWhereCondition();

			update(sql);
			} 


				/// <summary>
		/// Metodo que realiza la eliminacion a la tabla CRMCUENTASTIPOS, con el valor de las propiedades.
		/// </summary>
		public override void delete()
		{
			string sql = "delete from CRMCUENTASTIPOS where " + getWhereCondition();
			delete(sql);
		}

		/// <summary>
		/// Metodo que bloquea el registro si pueda bloquearse
		/// </summary>
		/// <returns>Retorna un valor boolean</returns>
		public bool Lock()
		{
			// "for update nowait" holds the row lock until the transaction ends and fails at once
			// if another session already holds it, instead of waiting.
			string sql = "select * from CRMCUENTASTIPOS where " + getWhereCondition() + " for update nowait";
			return read(sql);
		}
		

		/// <summary>
		/// Metodo que retorna la condicion del where
		/// </summary>
		/// <returns>Retorna la cadena con las condiciones de los campos que son clave</returns>
		public string getWhereCondition()
		{
			// This key condition is shared by read, exists, update, delete and Lock, so changing
			// it changes which row all of them touch.
			string sql = 	  "IDCUENTATIPO = " + NumberUtil.toString(idcuentatipo); 
			return sql;
		}

		//Metodos sets
		public void setidcuentatipo(long idcuentatipo) { this.idcuentatipo = idcuentatipo; }
		public void setnombreinterno(string nombreinterno) { this.nombreinterno = nombreinterno; }
		public void setvalorinterno(string valorinterno) { this.valorinterno = valorinterno; }
		public void setnombre(string nombre) { this.nombre = nombre; }
		public void setactivo(string activo) { this.activo = activo; }

		//Metodos gets
		public long getidcuentatipo() { return idcuentatipo; }
		public string getnombreinterno() { return nombreinterno; }
		public string getvalorinterno() { return valorinterno; }
		public string getnombre() { return nombre; }
		public string getactivo() { return activo; }
	}
}
