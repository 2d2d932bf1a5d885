using System;
using System.Data.SqlClient;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence;
using System.Data;
using System.Data.OracleClient;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;


namespace VelvoRia.Persistence.ImputacionCostos.Ficheros
{
	/// <summary>
	/// Summary description for TrabajadDataBaseContainer.
	/// </summary>
	public class TrabajadDataBaseContainer : GenericDataBaseContainer
	{
		/// <summary>
		/// Holds TrabajadDataBase objects for the trabajad table. Every query method appends to
		/// this container, so reading twice without clearing accumulates rows.
		/// </summary>
		public TrabajadDataBaseContainer(DataBaseAccess dataBaseAccess)
			:
			base(dataBaseAccess)
		{

		}


		/// <summary>
		/// Read all trabajad from DataBase
		/// </summary>
		public override void read()
		{
			String sqlString = "select * from trabajad";

			read(sqlString);
		}

		/// <summary>
		/// Read by description from DataBase
		/// </summary>
		public void readByDesc(String searchText, Int32 rows)
		{
			String sqlString = "select * from trabajad";

			// An empty searchText adds no WHERE and reads every row. A null searchText throws
			// NullReferenceException here.
			if (searchText.Length > 0)
			{
				sqlString = sqlString + " where";

				//Column
				// CÓDIGO ORDEN
				sqlString = sqlString + " to_char(TraOrden)" +
					" like '%" + Converter.fixString(searchText) + "%'";
				//Column
				// NOMBRE
				sqlString = sqlString +
					" or translate(upper(TraNom),'ÁÉÍÓÚÜÑ','AEIOUUN')" +
					" like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				//Column
				// PRIMER APELLIDO
				sqlString = sqlString +
					" or translate(upper(TraAp1),'ÁÉÍÓÚÜÑ','AEIOUUN')" +
					" like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				//Column
				// SEGUNDO APELLIDO
				sqlString = sqlString +
					" or translate(upper(TraAp2),'ÁÉÍÓÚÜÑ','AEIOUUN')" +
					" like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}

			// A value of zero or less means no row limit. The limit wraps the query only after the
			// whole filter has been built.
			if (rows > 0)
			{
				sqlString = DBFormatter.selectTopRows(sqlString, rows);
			}


			read(sqlString);

		}

		/// <summary>
		/// Each row becomes its own TrabajadDataBase sharing this container's dataBaseAccess, and
		/// rows are added in reader order.
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{
			while (reader.Read())
			{
				TrabajadDataBase tempTrabajadDataBase =
					new TrabajadDataBase(dataBaseAccess);

				tempTrabajadDataBase.load(reader);

				this.Add(tempTrabajadDataBase);
			}
		}


		/// <summary>
		/// Truncate DataBase
		/// </summary>
		public override void truncate()
		{
			String sqlString = "truncate table trabajad";

			truncate(sqlString);
		}

		/// <summary>
		/// read trabajadores de alta
		/// </summary>
		public void readTrabajadAlta(String searchText, Int32 rows)
		{
			String sqlString = " SELECT TRABAJAD.*" +
				" FROM TRABAJAD INNER JOIN TRABAJA1 ON (TRABAJAD.TRAORDEN = TRABAJA1.TRAORDEN)" +
				" WHERE TRAFEAL <= " + DBFormatter.getNowFunction() +
				" AND (TRAFEBA IS NULL OR TRAFEBA = " +
				DateUtil.getCompleteDateRepresentation(DateTime.MinValue) +
				" OR TRAFEBA >=" + DBFormatter.getNowFunction() + ") ";

			if (searchText.Length > 0)
			{
				sqlString += " AND (translate(upper(TRABAJAD.TraOrdenM),'ÁÉÍÓÚÜÑ','AEIOUUN')" +
					" like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" +
					" or translate(upper(TRABAJAD.TraDNI),'ÁÉÍÓÚÜÑ','AEIOUUN')" +
					" like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" +
					" or translate(upper(TRABAJAD.TraNom),'ÁÉÍÓÚÜÑ','AEIOUUN')" +
					" like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" +
					" or translate(upper(TRABAJAD.TraAp1),'ÁÉÍÓÚÜÑ','AEIOUUN')" +
					" like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" +
					" or translate(upper(TRABAJAD.TraAp2),'ÁÉÍÓÚÜÑ','AEIOUUN')" +
					" like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')) ";
			}
			//tricky condition
			sqlString = sqlString + "ORDER BY TRABAJAD.TRAORDEN, TRABAJA1.TRAEMP";
			// The ORDER BY is appended before the row limit is applied, so the limit wraps the
			// ordered query.
			if (rows > 0)
			{
				sqlString = DBFormatter.selectTopRows(sqlString, rows);
			}
			read(sqlString);
		}

		/// <summary>
		/// read trabajadores de alta by trabajador
		/// </summary>
		public void readTrabajadAlta(Int32 iTrabajador)
		{
			String sqlString = "SELECT TRABAJAD.*" +
				" FROM TRABAJAD INNER JOIN TRABAJA1 ON (TRABAJAD.TRAORDEN = TRABAJA1.TRAORDEN)" +
				" WHERE TRAFEAL <= (select sysdate from dual)" +
				" AND   (TRAFEBA IS NULL OR TRAFEBA = '01/01/0001' OR TRAFEBA >= ";
			sqlString += "(select sysdate from dual)) ";

			// A value of zero or less drops the worker filter and reads every active worker.
			if (iTrabajador > 0)
			{
				sqlString = sqlString +
					" AND TRABAJAD.TraOrden = " + NumberUtil.toString(iTrabajador);

			}
			//tricky condition
			sqlString = sqlString + "ORDER BY TRABAJAD.TRAORDEN, TRABAJA1.TRAEMP";
			read(sqlString);
		}


		/// <summary>
		/// Read trabajadores por empresa
		/// Divisiones por categoria (para uso de los responsables de planificacion)
		/// </summary>
		/// <param name="usuario">codigo de usuario</param>

		public void readTrabajadPorEmpresas(String usuario)
		{
			String sqlString = " SELECT TRABAJA1.TRAEMP AS EMPRESA, COUNT(*) AS CANTIDAD " +
				" FROM TRABAJAD " +
				" INNER JOIN TRABAJA1 ON (TRABAJAD.TRAORDEN = TRABAJA1.TRAORDEN) " +
				" AND TRAFEAL <= " + DBFormatter.getNowFunction() +
				" AND  (TRAFEBA IS NULL OR TRAFEBA = '0001-01-01' OR TRAFEBA >= " + DBFormatter.getNowFunction() + ") ";
			// An empty usuario adds no USERSG1 join, so all companies are grouped. A non-empty one
			// keeps only the companies linked to that user.
			if (!usuario.Equals(String.Empty))
			{
				sqlString = sqlString + " INNER JOIN USERSG1 ON TRABAJA1.TRAEMP = USERSG1.USEMPCOD AND USERSG1.USERCOD = '" + Converter.fixString(usuario) + "' ";
			}
			sqlString = sqlString + " GROUP BY TRABAJA1.TRAEMP ";
			NotNullDataReader reader = null;

			try
			{
				reader = dataBaseAccess.executeQuery(sqlString, false);

				while (reader.Read())
				{
					TrabajadDataBase tempTrabajadDataBase =
						new TrabajadDataBase(dataBaseAccess);

					// These rows are aggregates, not workers. The TRAPUES field carries the
					// company code and TRACOD carries the number of workers for that company.
					tempTrabajadDataBase.setTRAPUES(reader.GetString("EMPRESA"));
					tempTrabajadDataBase.setTRACOD(reader.GetInt64("CANTIDAD"));
					this.Add(tempTrabajadDataBase);

				}
			}
			catch (Exception ex)
			{
				throw new PersistenceException(
					"Error in class " + this.GetType().Name
					+ "<readTrabajadPorEmpCat> : " + ex.Message, ex);
			}
			finally
			{
				// The reader is null when executeQuery itself failed. Otherwise it is closed even
				// if reading a row throws.
				if (reader != null)
				{
					reader.Close();
				}
			}

		}

		public void readTrabajadPorEmpresaMes(String usuario, DateTime fecha)
		{
			String sqlString = " SELECT TRABAJA1.TRAEMP AS EMPRESA, COUNT(*) AS CANTIDAD " +
				" FROM TRABAJAD " +
				" INNER JOIN TRABAJA1 ON (TRABAJAD.TRAORDEN = TRABAJA1.TRAORDEN) " +
				" AND TRAFEAL <= " + DateUtil.getCompleteDateRepresentation(fecha) +
				" AND  (TRAFEBA IS NULL OR TRAFEBA = '0001-01-01' OR TRAFEBA >= " + DateUtil.getCompleteDateRepresentation(fecha) + ") ";
			if (!usuario.Equals(String.Empty))
			{
				sqlString = sqlString + " INNER JOIN USERSG1 ON TRABAJA1.TRAEMP = USERSG1.USEMPCOD AND USERSG1.USERCOD = '" + Converter.fixString(usuario) + "' ";
			}
			sqlString = sqlString + " GROUP BY TRABAJA1.TRAEMP ";
			NotNullDataReader reader = null;

			try
			{
				reader = dataBaseAccess.executeQuery(sqlString, false);

				while (reader.Read())
				{
					TrabajadDataBase tempTrabajadDataBase =
						new TrabajadDataBase(dataBaseAccess);

					tempTrabajadDataBase.setTRAPUES(reader.GetString("EMPRESA"));
					tempTrabajadDataBase.setTRACOD(reader.GetInt64("CANTIDAD"));
					this.Add(tempTrabajadDataBase);

				}
			}
			catch (Exception ex)
			{
				throw new PersistenceException(
					"Error in class " + this.GetType().Name
					+ "<readTrabajadPorEmpCat> : " + ex.Message, ex);
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}

		}
		/// <summary>
		/// Read trabajadores por empresas filtradas por categorias
		/// (Para uso de los asociados
		/// </summary>
		/// <param name="usuario">codigo de usuario</param>
		public void readTrabajadPorEmpCat(String usuario)
		{
			String sqlString = " SELECT TRABAJA1.TRAEMP AS EMPRESA, TRABAJAD.PTRACOD AS CATEGORIA, COUNT(*) AS CANTIDAD " +
				" FROM TRABAJAD " +
				" INNER JOIN TRABAJA1 ON (TRABAJAD.TRAORDEN = TRABAJA1.TRAORDEN) " +
				" AND TRAFEAL <= " + DBFormatter.getNowFunction() +
				" AND  (TRAFEBA IS NULL OR TRAFEBA = '0001-01-01' OR TRAFEBA >= " + DBFormatter.getNowFunction() + ") ";
			if (!usuario.Equals(String.Empty))
			{
				sqlString = sqlString + " INNER JOIN USERSG1 ON TRABAJA1.TRAEMP = USERSG1.USEMPCOD AND USERSG1.USERCOD = '" + Converter.fixString(usuario) + "' ";
			}
			sqlString = sqlString + " GROUP BY TRABAJA1.TRAEMP, TRABAJAD.PTRACOD ";
			NotNullDataReader reader = null;

			try
			{
				reader = dataBaseAccess.executeQuery(sqlString, false);

				while (reader.Read())
				{
					TrabajadDataBase tempTrabajadDataBase =
						new TrabajadDataBase(dataBaseAccess);

					// Here PTRACOD carries the category, so each object stands for one company and
					// category pair and TRACOD holds its worker count.
					tempTrabajadDataBase.setTRAPUES(reader.GetString("EMPRESA"));
					tempTrabajadDataBase.setPTRACOD(reader.GetString("CATEGORIA"));
					tempTrabajadDataBase.setTRACOD(reader.GetInt64("CANTIDAD"));
					this.Add(tempTrabajadDataBase);

				}
			}
			catch (Exception ex)
			{
				throw new PersistenceException(
					"Error in class " + this.GetType().Name
					+ "<readTrabajadPorEmpCat> : " + ex.Message, ex);
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}

		}


		/// <summary>
		/// Filtro paginado
		/// </summary>
		/// <param name="begin"></param>
		/// <param name="end"></param>
		public void readPagination(Int32 begin, Int32 end)
		{
			String sqlString = " select * ";
			sqlString += " from ";
			sqlString += " ( ";
			// Oracle assigns rownum before the outer filters, so the ordered query is nested, cut
			// at rownum <= end, then numbered as rnum and cut at rnum >= begin. Both bounds are
			// inclusive and rownum starts at 1: begin 11, end 20 returns rows 11 to 20, ten rows.
			sqlString += "    select rownum rnum, a.* ";
			sqlString += "    from ";
			sqlString += "   ( ";

			sqlString += "SELECT TRABAJAD.*" +
				" FROM   TRABAJAD INNER JOIN TRABAJA1 ON     (TRABAJAD.TRAORDEN = TRABAJA1.TRAORDEN)" +
				" WHERE   TRAFEAL <= (select sysdate from dual)" +
				" AND   (TRAFEBA IS NULL OR TRAFEBA = '01/01/0001' OR TRAFEBA >= " +
				"(select sysdate from dual)) " +
				" ORDER BY    TRABAJAD.TRAORDEN,     TRABAJA1.TRAEMP ";

			sqlString += "    ) a ";
			sqlString = sqlString + " where rownum <= " + end;
			sqlString += " ) ";
			sqlString = sqlString + " where rnum >= " + begin;
			read(sqlString);

		}

		/// <summary>
		/// Filtro paginado por texto y usuario
		/// </summary>
		/// <param name="begin"></param>
		/// <param name="end"></param>
		public void readPagination(String searchText, Int32 begin, Int32 end, String usuario)
		{
			String sqlString = " SELECT TRABAJAD.*" +
				" FROM TRABAJAD" +
				" INNER JOIN TRABAJA1 ON (TRABAJAD.TRAORDEN = TRABAJA1.TRAORDEN) ";
			if (!usuario.Equals(String.Empty))
			{
				sqlString = sqlString + " INNER JOIN USERSG1 ON TRABAJA1.TRAEMP = USERSG1.USEMPCOD AND USERSG1.USERCOD = '" + Converter.fixString(usuario) + "' ";
			}
			sqlString = sqlString + "WHERE TRAFEAL <= " + DBFormatter.getNowFunction() +
				" AND (TRAFEBA IS NULL OR TRAFEBA = " +
				DateUtil.getCompleteDateRepresentation(DateTime.MinValue) +
				" OR TRAFEBA >=" + DBFormatter.getNowFunction() + ") ";

			// FILTRO
			if (!searchText.Equals(String.Empty))
			{
				sqlString = sqlString +
					" AND (translate(upper(TRABAJAD.TraOrdenM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" +
					" or translate(upper(TRABAJAD.TraNom),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" +
					" or translate(upper(TRABAJAD.TraDNI),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" +
					" or translate(upper(TRABAJAD.TraAp1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" +
					" or translate(upper(TRABAJAD.TraAp2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')) ";
			}

			// The ordering is part of the query handed to readPagination, so page boundaries
			// follow TRAORDEN, then TRAEMP.
			sqlString += " ORDER BY TRABAJAD.TRAORDEN, TRABAJA1.TRAEMP ";


			readPagination(sqlString, begin, end);

		}

		/// <summary>
		/// Cuenta trabajadores por filtro y estado
		/// </summary>
		/// <param name="searchText"></param>
		/// <param name="Estado"></param>
		/// <param name="usuario"></param>
		public int CountTrabajadorBCtlByFiltroAndEstado(string searchText, string Estado, string usuario)
		{
			// The join to TRABAJA1 gives one row per worker and company, so the count is taken
			// over distinct TRAORDEN. A worker in two companies counts once, not twice.
			String sqlString = " SELECT count(DISTINCT TRABAJAD.TRAORDEN) as total" + 
				" FROM TRABAJAD" +
				" INNER JOIN TRABAJA1 ON (TRABAJAD.TRAORDEN = TRABAJA1.TRAORDEN) ";

			if (!usuario.Equals(String.Empty))
			{
				string sqlString2 = "SELECT COUNT(*) AS TOTAL FROM USERSG1 WHERE USERCOD  = '" + Converter.fixString(usuario) + "' ";

				// The company restriction is joined only when the user has at least one USERSG1
				// row. A user with no rows, like an empty usuario, is not restricted and sees
				// every company.
				int nTotal = readInt(sqlString2, "TOTAL");

				if (nTotal > 0)
				{
					sqlString = sqlString + " INNER JOIN USERSG1 ON TRABAJA1.TRAEMP = USERSG1.USEMPCOD AND USERSG1.USERCOD = '" + Converter.fixString(usuario) + "' ";
				}
			}

			//Trabjadores activos
			if (Estado == "Activos")
			{
				sqlString = sqlString + "WHERE TRAFEAL <= " + DBFormatter.getNowFunction() +
				" AND (TRAFEBA IS NULL OR TRAFEBA = " +
				DateUtil.getCompleteDateRepresentation(DateTime.MinValue) +
				" OR TRAFEBA >=" + DBFormatter.getNowFunction() + ") ";

				// FILTRO
				if (!searchText.Equals(String.Empty))
				{
					sqlString = sqlString +
						" AND (translate(upper(TRABAJAD.TraOrdenM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" +
						" or translate(upper(TRABAJAD.TraNom),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" +
						" or translate(upper(TRABAJAD.TraDNI),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" +
						" or translate(upper(TRABAJAD.TraAp1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" +
						" or translate(upper(TRABAJAD.TraAp2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')) ";
				}
			}

			//Trabajadores inactivos
			if (Estado == "Inactivos")
			{
				// A worker is inactive here only when none of its TRABAJA1 rows is active now, so
				// someone discharged from one company but still active in another is left out. If
				// Estado is neither "Activos" nor "Inactivos", no WHERE is added and searchText is
				// ignored, so every joined worker is counted.
				sqlString = sqlString + "WHERE TRABAJA1.TRAORDEN NOT IN (SELECT TRAORDEN FROM TRABAJA1 WHERE TRAFEAL <= " + DBFormatter.getNowFunction() +
				" AND (TRAFEBA IS NULL OR TRAFEBA = " +
				DateUtil.getCompleteDateRepresentation(DateTime.MinValue) +
				" OR TRAFEBA >=" + DBFormatter.getNowFunction() + ")) ";

				// FILTRO
				if (!searchText.Equals(String.Empty))
				{
					sqlString = sqlString +
						" AND (translate(upper(TRABAJAD.TraOrdenM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" +
						" or translate(upper(TRABAJAD.TraNom),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" +
						" or translate(upper(TRABAJAD.TraDNI),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" +
						" or translate(upper(TRABAJAD.TraAp1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" +
						" or translate(upper(TRABAJAD.TraAp2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')) ";
				}
			}

			return readInt(sqlString, "total");
		}

		/// <summary>
		/// Filtro paginado por texto, usuario y estado
		/// </summary>
		/// <param name="begin"></param>
		/// <param name="end"></param>
		public void ReadTrabajadorBCtlPaginationByFiltroAndEstado(string searchText, int begin, int end, string usuario, string Estado)
		{
			// DISTINCT keeps one row per worker, matching the distinct count in
			// CountTrabajadorBCtlByFiltroAndEstado, so page totals and page contents agree.
			// Non-Activos/Inactivos states add no WHERE, as in the count.
			String sqlString = " SELECT DISTINCT TRABAJAD.*" +
				" FROM TRABAJAD" +
				" INNER JOIN TRABAJA1 ON (TRABAJAD.TRAORDEN = TRABAJA1.TRAORDEN) ";

			if (!usuario.Equals(String.Empty))
			{
				string sqlString2 = "SELECT COUNT(*) AS TOTAL FROM USERSG1 WHERE USERCOD  = '" + Converter.fixString(usuario) + "' ";

				// Same rule as the count query: a user without USERSG1 rows gets no company join,
				// so both methods filter the same set.
				int nTotal = readInt(sqlString2, "TOTAL");

				if (nTotal > 0)
				{
					sqlString = sqlString + " INNER JOIN USERSG1 ON TRABAJA1.TRAEMP = USERSG1.USEMPCOD AND USERSG1.USERCOD = '" + Converter.fixString(usuario) + "' ";
				}
			}

			//Trabjadores activos
			if (Estado == "Activos")
			{
				sqlString = sqlString + "WHERE TRAFEAL <= " + DBFormatter.getNowFunction() +
				" AND (TRAFEBA IS NULL OR TRAFEBA = " +
				DateUtil.getCompleteDateRepresentation(DateTime.MinValue) +
				" OR TRAFEBA >=" + DBFormatter.getNowFunction() + ") ";

				// FILTRO
				if (!searchText.Equals(String.Empty))
				{
					sqlString = sqlString +
						" AND (translate(upper(TRABAJAD.TraOrdenM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" +
						" or translate(upper(TRABAJAD.TraNom),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" +
						" or translate(upper(TRABAJAD.TraDNI),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" +
						" or translate(upper(TRABAJAD.TraAp1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" +
						" or translate(upper(TRABAJAD.TraAp2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')) ";
				}
			}

			//Trabajadores inactivos
			if (Estado == "Inactivos")
			{
				sqlString = sqlString + "WHERE TRABAJA1.TRAORDEN NOT IN (SELECT TRAORDEN FROM TRABAJA1 WHERE TRAFEAL <= " + DBFormatter.getNowFunction() +
				" AND (TRAFEBA IS NULL OR TRAFEBA = " +
				DateUtil.getCompleteDateRepresentation(DateTime.MinValue) +
				" OR TRAFEBA >=" + DBFormatter.getNowFunction() + ")) ";

				// FILTRO
				if (!searchText.Equals(String.Empty))
				{
					sqlString = sqlString +
						" AND (translate(upper(TRABAJAD.TraOrdenM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" +
						" or translate(upper(TRABAJAD.TraNom),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" +
						" or translate(upper(TRABAJAD.TraDNI),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" +
						" or translate(upper(TRABAJAD.TraAp1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')" +
						" or translate(upper(TRABAJAD.TraAp2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')) ";
				}
			}

			// Only a TRABAJAD column is used for ordering, since the DISTINCT select list holds
			// TRABAJAD columns only.
			sqlString += " ORDER BY TRABAJAD.TRAORDEN ";


			readPagination(sqlString, begin, end);

		}

		/// <summary>
		///  Verifica la existencia de un trabajador en una empresa, para una fecha dada
		/// </summary>
		/// <param name="empresa"></param>
		/// <param name="fechaAlta"></param>
		/// <param name="orden"></param>
		/// <returns></returns>
		public Boolean existeTrabajadorEmpresa(String empresa, DateTime fechaAlta, int orden)
		{
			Boolean existe = false;
			NotNullDataReader reader = null;

			try
			{
				String sqlString = "SELECT TRABAJAD.*" +
					" FROM   TRABAJAD INNER JOIN TRABAJA1 ON     (TRABAJAD.TRAORDEN = TRABAJA1.TRAORDEN)" +
					" WHERE TRABAJA1.TRAEMP = '" + Converter.fixString(empresa) + "'" +
					" AND TRABAJA1.TRAFEAL <= " + DateUtil.getDateRepresentation(fechaAlta) +
					" AND ( TRABAJA1.TRAFEBA IS NULL OR TRABAJA1.TRAFEBA = '01/01/0001' OR TRABAJA1.TRAFEBA >= " + DateUtil.getDateRepresentation(fechaAlta) + ")" +
					" AND TRABAJA1.TRAORDEN = " + NumberUtil.toString(orden);

				reader = dataBaseAccess.executeQuery(sqlString);

				// One matching row is enough. Existence means at least one TRABAJA1 row for that
				// company and order is active on fechaAlta.
				if (reader.Read())
				{
					existe = true;
				}
			}
			catch (SqlException ex)
			{
				throw new PersistenceException(
					"Error in class " + this.GetType().Name
					+ "<existeTrabajadorEmpresa> : " + ex.Message, ex);
			}
			catch (DataException ex)
			{
				throw new PersistenceException(
					"Error in class " + this.GetType().Name
					+ "<existeTrabajadorEmpresa>  : " + ex.Message, ex);
			}
			catch (Exception ex)
			{
				throw new PersistenceException(
					"Error in class " + this.GetType().Name
					+ "<existeTrabajadorEmpresa> : " + ex.Message, ex);
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}

			return existe;

		}


		/// <summary>
		/// Filtro por país, provincia, estados for pagination
		/// </summary>
		public void readByFiltroAndPagination(String codPais, String codProvincia, String poblacion,
			String sCodPostal, String sCodCateg, int begin, int end)
		{
			// The comma joins are inner joins, so a worker whose postal code, province, country or
			// category row is missing never appears, whatever the filters.
			String sqlString = "select * from trabajad, cpostale, provinci, pais, puetra where trabajad.tracp = cpostale.cposcod and cpostale.regicod = provinci.regicod "
				+ " and provinci.paiscod = pais.paiscod and puetra.puetracod = trabajad.ptracod";

			if (codPais.Length > 0)
			{
				// Comprueba filtro de país
				sqlString = sqlString + " and ( pais.paisnom like '%" + Converter.fixString(codPais) + "%' or pais.paiscod like '%" + Converter.fixString(codPais) + "%') ";
			}

			if (sCodPostal.Length > 0)
			{
				sqlString = sqlString + " and cpostale.cposacod like '%" + Converter.fixString(sCodPostal) + "%' ";
			}

			if (codProvincia.Length > 0)
			{
				sqlString = sqlString + " and ( provinci.regiden like '%" + Converter.fixString(codProvincia) + "%' or provinci.regiacod like '%" + Converter.fixString(codProvincia) + "%') ";
			}

			if (poblacion.Length > 0)
			{
				sqlString = sqlString + " and cpostale.cpospob like '%" + Converter.fixString(poblacion) + "%' ";
			}

			if (sCodCateg.Length > 0)
			{
				sqlString = sqlString + " and (puetra.puetracat like '%" + Converter.fixString(sCodCateg) + "%' or puetra.puetracod like '%" + Converter.fixString(sCodCateg) + "%') ";
			}

			sqlString = sqlString + " order by trabajad.TraAp1, trabajad.TraNom ";

			// begin and end both -1 mean no paging and return every matching row. Any other pair
			// is passed to readPagination as it stands.
			if (begin == -1 && end == -1)
				read(sqlString);
			else
				readPagination(sqlString, begin, end);
		}

	}
	//EOC
}
