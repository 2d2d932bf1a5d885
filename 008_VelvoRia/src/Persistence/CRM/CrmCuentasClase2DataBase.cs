using System;
using System.Data;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.CRM
{
/// <summary>
/// Clase que gestiona la tabla CRMCUENTASCLASE2 que contiene las partes todos los registros de la tabla 
/// </summary>
	public class CrmCuentasClase2DataBaseContainer: GenericDataBaseContainer
	{
		public CrmCuentasClase2DataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}


		/// <summary>
		/// En este metodo se ejecutará "select * from " que equivale a la completa. 
		/// </summary>
		public override void read()
		{
			string sql="select * from CRMCUENTASCLASE2";
			read(sql);
		}



		/// <summary>
		/// Metodo que carga la lista por registros con los registros obtenidos de la sentencia, reader
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{
			while (reader.Read())
			{
				CrmCuentasClase2DataBase crmcuentasclase2DataBase = new CrmCuentasClase2DataBase(dataBaseAccess);
				crmcuentasclase2DataBase.load(reader);
				this.Add(crmcuentasclase2DataBase);
			}
		}

	/// <summary>
		/// Metodo que carga el total de registros
		/// </summary>
		public int countClase2byFiltroAndEstado(string searchText, bool activo)
		{
			// Must keep the same filters as readClase2byFiltroAndEstadoPagination so the total
			// matches the pages shown.
			string sql = "select count(*) as total from CRMCUENTASCLASE2 ";

			// The active filter always opens the WHERE clause, which is why the name filter below
			// can start with AND.
			if(activo) {
				sql = sql + "WHERE ACTIVO = 'S' ";
			} else {
				sql = sql + "WHERE ACTIVO = 'N' ";
			}

			// An empty search text adds no name filter; a null one throws here.
			if(searchText.Length>0)
				sql=sql + " AND translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) +"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";


			return readInt(sql, "total");
		}

		/// <summary>
		/// Metodo que carga la pagina obteniendo los registros por paginacion
		/// </summary>
		public void readClase2byFiltroAndEstadoPagination(string searchText, bool activo, int begin, int end)
		{
			string sql = " select* from CRMCUENTASCLASE2 ";

			if(activo) {
				sql = sql + "WHERE ACTIVO = 'S' ";
			} else {
				sql = sql + "WHERE ACTIVO = 'N' ";
			}

			if(searchText.Length>0)
				sql=sql + " AND translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) +"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

			// Ordering by name keeps page boundaries stable between calls.
			sql = sql + " ORDER BY NOMBRE ";
			// An end of -1 means no paging: every matching row is loaded and begin is ignored.
			if (end==-1)
			{
				read(sql);
				return;
			}
			readPagination(sql,begin,end);
		}

		/// <summary>
		/// Metodo que realiza la limpieza(vaciado) de la tabla "truncate table CRMCUENTASCLASE2"
		/// </summary>
		public override void truncate()
		{
			string sql="truncate table CRMCUENTASCLASE2";
			truncate(sql);
		}
	}

	/// <summary>
	/// Clase de datos de la tabla CRMCUENTASCLASE2
	/// </summary>
	public class CrmCuentasClase2DataBase : GenericDataBaseElement
	{
		private long idcuentaclase2;
		private string nombre;
		private string activo;
		

		public CrmCuentasClase2DataBase( DataBaseAccess dataBaseAccess ) :base(dataBaseAccess){}

		
		/// <summary>
		/// Metodo que realiza la consulta a la tabla CRMCUENTASCLASE2,con las clausulas del where segun las propiedades de las variables de la clase
		/// </summary>
		public bool read()
		{
			string sql = "select * from CRMCUENTASCLASE2 where " + getWhereCondition();
			return read(sql);
		}

		/// <summary>
		/// Realiza una lectura por clave y nombre
		/// </summary>
		public bool readByCodeDesc()
		{
			// Both the key and the exact stored name must match; this comparison is case and
			// accent sensitive, unlike existsNombre.
			string sql="select * from CRMCUENTASCLASE2 where IDCUENTACLASE2 = " + NumberUtil.toString(idcuentaclase2) + 
					 " and NOMBRE = '" + Converter.fixString(nombre) + "'";
			return read(sql);
		}


		/// <summary>
		/// Metodo que realiza la consulta de existencia,con las clausulas del where segun las propiedades de las variables de la clase.
		/// </summary>
		public bool exists()
		{
			string sql = "select * from CRMCUENTASCLASE2 where " + getWhereCondition();
			return exists(sql);
		}

		/// <summary>
		/// Metodo que realiza la consulta de existencia por nombre.
		/// </summary>
		public bool existsNombre(string nombre)
		{
			// The name check spans the whole table, active and inactive rows alike, and ignores
			// case and accents.
			string sql= "select * from CRMCUENTASCLASE2 where ";
			sql = sql + " translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') = translate(upper('" + Converter.fixString(nombre) +"'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			return exists(sql);
		}


		/// <summary>
		/// Metodo que establece las propiedades a partir de una consulta
		/// </summary>
		/// <param name="reader">resultado de una  select a la tabla de datos CRMCUENTASCLASE2</param>
		internal override void load(NotNullDataReader reader)
		{
			idcuentaclase2 = reader.GetInt64("IDCUENTACLASE2");
			nombre = reader.GetString("NOMBRE");
			activo = reader.GetString("ACTIVO");
		}


		/// <summary>
		/// Metodo que retorna el mayor identificador existente
		/// </summary>
		/// <returns>retorna el identificador maximo</returns>
		public int readMaxId() 
		{
			string query = "select MAX(IDCUENTACLASE2) AS ID from CRMCUENTASCLASE2 ";
			return readInt(query, "ID");
		}


		/// <summary>
		/// Metodo que realiza la inserccion en la tabla CRMCUENTASCLASE2, con el valor de las propiedades.
		/// </summary>
		public override void write()
		{
			// The next number is the table maximum plus one, e.g. 1, 2 and 5 give 6; concurrent
			// writers can pick the same number.
			int id = readMaxId() + 1;
			string sql = "insert into CRMCUENTASCLASE2(IDCUENTACLASE2,NOMBRE,ACTIVO) values (" +
				 NumberUtil.toString(id) + ",'" +
				 Converter.fixString(nombre) + "','" +
				 Converter.fixString(activo) + "')";

			write(sql);
			idcuentaclase2 = id;
		}


		/// <summary>
		/// Metodo que realiza la actualización a la tabla CRMCUENTASCLASE2, con el valor de las propiedades.
		/// </summary>
		public override void update()
		{
			// The key column is not in the set list, so update never changes IDCUENTACLASE2.
			string sql = "update CRMCUENTASCLASE2 set " +
				" NOMBRE = '" + Converter.fixString(nombre) + "', " +
				" ACTIVO = '" + Converter.fixString(activo) + "' where " 
				+ getWhereCondition();

			update(sql);
			} 



		/// <summary>
		/// Metodo que realiza la eliminacion a la tabla CRMCUENTASCLASE2, con el valor de las propiedades.
		/// </summary>
		public override void delete()
		{
			string sql = "delete from CRMCUENTASCLASE2 where " + getWhereCondition();
			delete(sql);
		}

		/// <summary>
		/// Metodo que bloquea el registro si pueda bloquearse
		/// </summary>
		/// <returns>Retorna un valor boolean</returns>
		public bool Lock()
		{
			// "for update nowait" fails at once if another session holds the row, instead of
			// waiting.
			string sql = "select * from CRMCUENTASCLASE2 where " + getWhereCondition() + " for update nowait";
			return read(sql);
		}
		

		/// <summary>
		/// Metodo que retorna la condicion del where
		/// </summary>
		/// <returns>Retorna la cadena con las condiciones de los campos que son clave</returns>
		public string getWhereCondition()
		{
			string sql = 	  "IDCUENTACLASE2 = " + NumberUtil.toString(idcuentaclase2); 
			return sql;
		}

		//Metodos sets
		public void setidcuentaclase2(long idcuentaclase2) { this.idcuentaclase2 = idcuentaclase2; }
		public void setnombre(string nombre) { this.nombre = nombre; }
		public void setactivo(string activo) { this.activo = activo; }

		//Metodos gets
		public long getidcuentaclase2() { return idcuentaclase2; }
		public string getnombre() { return nombre; }
		public string getactivo() { return activo; }
	}
}
