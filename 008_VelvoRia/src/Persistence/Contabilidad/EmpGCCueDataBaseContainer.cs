/*
 * Loads EmpGCCue rows into the inherited collection, one EmpGCCueDataBase per row, and answers two
 * per-company questions about whether such rows exist. Those two methods skip the inherited read
 * and run their own query through dataBaseAccess.executeQuery. They close the reader in finally
 * and wrap any failure in a PersistenceException.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;


namespace VelvoRia.Persistence.Contabilidad
{
	/// <summary>
	/// Clase de acceso a datos para la tabla: EmpGCCue
	/// </summary>
	public class EmpGCCueDataBaseContainer : GenericDataBaseContainer 
	{
		public EmpGCCueDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}

		public override void read() 
		{
			string sql = "select * from EmpGCCue";
			read(sql);
		}

		/// <summary>
		/// Prefix search over all four columns; rows &gt; 0 caps the result through
		/// DBFormatter.selectTopRows. searchText must not be null.
		/// </summary>
		public void readByDesc(string searchText, int rows) 
		{
			string sql = "select * from EmpGCCue";
			if (searchText.Length > 0) 
			{
				sql = sql + " where EmibCod like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or EmGruCod like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or EmGruDsc like '" + Converter.fixString(searchText) + "%'";
				sql = sql + " or EmGruTip like '" + Converter.fixString(searchText) + "%'";
			}

			if (rows > 0) 
			{
				sql = DBFormatter.selectTopRows(sql, rows);
			}

			read(sql);
		}

	    /// <summary>
	    /// Creates one element per remaining reader row, sharing dataBaseAccess; no rows means
	    /// nothing is added.
	    /// </summary>
	    internal override void load(NotNullDataReader reader) 
		{
			while (reader.Read()) {
				EmpGCCueDataBase dataBaseElement = new EmpGCCueDataBase(dataBaseAccess);
				dataBaseElement.load(reader);
				Add(dataBaseElement);
			}
		}

		public override void truncate() 
		{
			string sql = "truncate table EmpGCCue";
			truncate(sql);
		}

		
		/// <summary>
		/// Counts the company's rows and returns false only when the count is zero and
		/// ejercicioFIni falls in the year 2008. Every other case returns true, including a count
		/// query that yields no row. For example, zero rows with a 2009 date gives true, and five
		/// rows with a 2008 date also gives true.
		/// </summary>
		public bool tienePlanCuentaDefinido(string codEmpresa, DateTime ejercicioFIni)
		{
			
            NotNullDataReader notNullReader = null;
            bool retorna=true;
            try {
                string sql = "Select count(*) From EmpGCCue Where EmpGCCue.EmibCod = '"+ Converter.fixString(codEmpresa) +"' ";
                notNullReader = dataBaseAccess.executeQuery(sql);
                if (notNullReader.Read()) {
					// The count arrives as a decimal and is turned into a long before the zero
					// test.
					long cantCuentas=decimal.ToInt64(notNullReader.GetDecimal(0));
					if (cantCuentas==0)
					{ 
						if (ejercicioFIni.Year.Equals(2008))
						{
							retorna=false;
						}
					}

                }

            } catch (SqlException sqlException) {
                // Each catch wraps the error in a PersistenceException that carries the class
                // name, the method tag and the original exception as inner exception; the last
                // catch takes any exception type not matched above.
                throw new PersistenceException("Error en clase" + this.GetType().Name + " <tienePlanCuentaDefinido> : " + sqlException.Message, sqlException);
            } catch (DataException dataException) {
                throw new PersistenceException("Error en clase" + this.GetType().Name + " <tienePlanCuentaDefinido> : " + dataException.Message, dataException);
            } catch (Exception e) {
                throw new PersistenceException("Error en clase" + this.GetType().Name + "<tienePlanCuentaDefinido> : " + e.Message, e);
            } finally {
                // The reader stays null if executeQuery threw, so it is closed only when it was
                // obtained, on both the normal and the exception path.
                if (notNullReader != null) {
                    notNullReader.Close();
                }
            }

            return retorna;
        }


		/// <summary>
		/// Returns true as soon as the company has one EmpGCCue row; the Oracle filter rownum &lt;
		/// 2 limits the result to a single row, so nothing is counted.
		/// </summary>
		public bool tienePlanCuentaDefinidoEspana(string codEmpresa)
		{
			
			NotNullDataReader notNullReader = null;
			bool cuentaDefinida=false;
			try {
				string sql = "Select * From EmpGCCue Where EmpGCCue.EmibCod = '"+ Converter.fixString(codEmpresa) +"' and rownum < 2";
				notNullReader = dataBaseAccess.executeQuery(sql);
				if (notNullReader.Read()) {
					cuentaDefinida=true;

				}

			} catch (SqlException sqlException) {
				throw new PersistenceException("Error en clase" + this.GetType().Name + " <tienePlanCuentaDefinido> : " + sqlException.Message, sqlException);
			} catch (DataException dataException) {
				throw new PersistenceException("Error en clase" + this.GetType().Name + " <tienePlanCuentaDefinido> : " + dataException.Message, dataException);
			} catch (Exception e) {
				throw new PersistenceException("Error en clase" + this.GetType().Name + "<tienePlanCuentaDefinido> : " + e.Message, e);
			} finally {
				if (notNullReader != null) {
					notNullReader.Close();
				}
			}

			return cuentaDefinida;
		}
	}
	
}
