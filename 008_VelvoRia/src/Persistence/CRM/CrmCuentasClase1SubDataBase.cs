using System;
using System.Data;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.CRM
{
/// <summary>
/// Clase que gestiona la tabla CRMCUENTASCLASE1SUB que contiene las partes todos los registros de la tabla 
/// </summary>
	public class CrmCuentasClase1SubDataBaseContainer: GenericDataBaseContainer
	{
		public CrmCuentasClase1SubDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}


		/// <summary>
		/// En este metodo se ejecutará "select * from " que equivale a la completa. 
		/// </summary>
		public override void read()
		{
			string sql="select * from CRMCUENTASCLASE1SUB";
			read(sql);
		}



		/// <summary>
		/// Metodo que carga la lista por registros con los registros obtenidos de la sentencia, reader
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{
			while (reader.Read())
			{
				CrmCuentasClase1SubDataBase crmcuentasclase1subDataBase = new CrmCuentasClase1SubDataBase(dataBaseAccess);
				crmcuentasclase1subDataBase.load(reader);
				this.Add(crmcuentasclase1subDataBase);
			}
		}


	/// <summary>
		/// Metodo que carga el total de registros
		/// </summary>
		public int countClase1SubFiltroAndEstado(string searchText, Int64 codClase1, bool activo)
		{
			// Must keep the same filters as readClase1SubPagination so the total matches the pages
			// shown.
			string sql = "select count(*) as total from CRMCUENTASCLASE1SUB WHERE IDCUENTACLASE1 = " + codClase1.ToString();

			// Active state is always filtered; there is no way to count active and inactive rows
			// together.
			if(activo) {
				sql = sql + " AND ACTIVO = 'S' ";
			} else {
				sql = sql + " AND ACTIVO = 'N' ";
			}

			// An empty search text adds no name filter; a null one throws here.
			if(searchText.Length>0)
				sql=sql + " AND translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) +"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";


			return readInt(sql, "total");
		}

		/// <summary>
		/// Metodo que carga la pagina obteniendo los registros por paginacion
		/// </summary>
		public void readClase1SubPagination(string searchText, Int64 codClase1, bool activo, int begin, int end)
		{
			string sql = " select* from CRMCUENTASCLASE1SUB WHERE IDCUENTACLASE1 = " + codClase1.ToString();

			if(activo) {
				sql = sql + " AND ACTIVO = 'S' ";
			} else {
				sql = sql + " AND ACTIVO = 'N' ";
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
		/// Metodo que realiza la limpieza(vaciado) de la tabla "truncate table CRMCUENTASCLASE1SUB"
		/// </summary>
		public override void truncate()
		{
			string sql="truncate table CRMCUENTASCLASE1SUB";
			truncate(sql);
		}
	}

	/// <summary>
	/// Clase de datos de la tabla CRMCUENTASCLASE1SUB
	/// </summary>
	public class CrmCuentasClase1SubDataBase : GenericDataBaseElement
	{
		private long idcuentaclase1;
		private long idcuentaclase1sub;
		private string nombre;
		private string activo;
		

		public CrmCuentasClase1SubDataBase( DataBaseAccess dataBaseAccess ) :base(dataBaseAccess){}

		
		/// <summary>
		/// Metodo que realiza la consulta a la tabla CRMCUENTASCLASE1SUB, con las clausulas del where segun las propiedades de las variables de la clase
		/// </summary>
		public bool read()
		{
			string sql = "select * from CRMCUENTASCLASE1SUB where " + getWhereCondition();
			return read(sql);
		}


		/// <summary>
		/// Metodo que realiza la consulta de existencia,con las clausulas del where segun las propiedades de las variables de la clase.
		/// </summary>
		public bool exists()
		{
			string sql = "select * from CRMCUENTASCLASE1SUB where " + getWhereCondition();
			return exists(sql);
		}

		/// <summary>
		/// Metodo que realiza la consulta de existencia por nombre dentro de la clase 1 actual.
		/// </summary>
		public bool existsNombre(string nombre)
		{
			// The duplicate name check is scoped to the parent set in idcuentaclase1, so the same
			// name may exist under another parent.
			string sql= "select * from CRMCUENTASCLASE1SUB where idcuentaclase1 = " + NumberUtil.toString(idcuentaclase1) ;
			sql = sql + " and translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') = translate(upper('" + Converter.fixString(nombre) +"'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			return exists(sql);
		}


		/// <summary>
		/// Metodo que establece las propiedades a partir de una consulta
		/// </summary>
		/// <param name="reader">resultado de una  select a la tabla de datos CRMCUENTASCLASE1SUB</param>
		internal override void load(NotNullDataReader reader)
		{
			idcuentaclase1 = reader.GetInt64("idcuentaclase1");
			idcuentaclase1sub = reader.GetInt64("idcuentaclase1sub");
			nombre = reader.GetString("nombre");
			activo = reader.GetString("activo");
		}


		/// <summary>
		/// Metodo que retorna el mayor identificador existente
		/// </summary>
		/// <returns>retorna el identificador maximo</returns>		
		public int readMaxId() 
		{
			// Numbering restarts per parent: subclasses of parent 3 numbered 1 and 2 give 3 next,
			// independent of other parents.
			string query = "select MAX(IDCUENTACLASE1SUB) AS ID from CRMCUENTASCLASE1SUB WHERE IDCUENTACLASE1 = " + idcuentaclase1.ToString();
			return readInt(query, "ID");
		}




		/// <summary>
		/// Metodo que realiza la inserccion en la tabla CRMCUENTASCLASE1SUB, con el valor de las propiedades.
		/// </summary>
		public override void write()
		{
			// idcuentaclase1 must be set before write, because it chooses both the parent and the
			// sequence for the new number.
			int id = readMaxId() + 1;
			string sql = "insert into CRMCUENTASCLASE1SUB(IDCUENTACLASE1,IDCUENTACLASE1SUB,NOMBRE,ACTIVO) values (" +
				 NumberUtil.toString(idcuentaclase1) + "," +
				 NumberUtil.toString(id) + ",'" +
				 Converter.fixString(nombre) + "','" +
				 Converter.fixString(activo) + "')";

			write(sql);
			idcuentaclase1sub = id;
		}


		/// <summary>
		/// Metodo que realiza la actualización a la tabla CRMCUENTASCLASE1SUB, con el valor de las propiedades.
		/// </summary>
		public override void update()
		{
			string sql = "update CRMCUENTASCLASE1SUB set " +
				" NOMBRE = '" + Converter.fixString(nombre) + "', " +
				" ACTIVO = '" + Converter.fixString(activo) + "' where "
				+ getWhereCondition();

			update(sql);
			} 



		/// <summary>
		/// Metodo que realiza la eliminacion a la tabla CRMCUENTASCLASE1SUB, con el valor de las propiedades.
		/// </summary>
		public override void delete()
		{
			string sql = "delete from CRMCUENTASCLASE1SUB where " + getWhereCondition();
			delete(sql);
		}

		/// <summary>
		/// Metodo que bloquea el registro si pueda bloquearse
		/// </summary>
		/// <returns>Retorna un valor boolean</returns>
		public bool Lock()
		{
			string sql = "select * from CRMCUENTASCLASE1SUB where " + getWhereCondition() + " for update nowait";
			return read(sql);
		}
		

		/// <summary>
		/// Metodo que retorna la condicion del where
		/// </summary>
		/// <returns>Retorna la cadena con las condiciones de los campos que son clave</returns>
		public string getWhereCondition()
		{
			// The key is the pair of parent and subclass numbers; the subclass number alone is not
			// unique.
			string sql = 	  "IDCUENTACLASE1 = " + NumberUtil.toString(idcuentaclase1) + 
						    " AND IDCUENTACLASE1SUB = " + NumberUtil.toString(idcuentaclase1sub); 
			return sql;
		}

		//Metodos sets
		public void setidcuentaclase1(long idcuentaclase1) { this.idcuentaclase1 = idcuentaclase1; }
		public void setidcuentaclase1sub(long idcuentaclase1sub) { this.idcuentaclase1sub = idcuentaclase1sub; }
		public void setnombre(string nombre) { this.nombre = nombre; }
		public void setactivo(string activo) { this.activo = activo; }

		//Metodos gets
		public long getidcuentaclase1() { return idcuentaclase1; }
		public long getidcuentaclase1sub() { return idcuentaclase1sub; }
		public string getnombre() { return nombre; }
		public string getactivo() { return activo; }
	}
}
