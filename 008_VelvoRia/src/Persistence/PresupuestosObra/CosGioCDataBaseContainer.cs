/*
 * Loads cosgioc rows into a list of CosGioCDataBase elements through the base read and load, and
 * answers two questions about stored cost headers. existeCosto and getNumeroCont run the same join
 * and filters: one reports whether any header matches, the other returns the GICONT of the first
 * one read. Both open their own reader, wrap any failure in a PersistenceException naming the
 * class and method, and close the reader in finally.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using System.Data;
using System.Data.SqlClient;

namespace VelvoRia.Persistence.PresupuestosObra
{
	/// <summary> Creado para gestionar las lineas de costos de sueldos y salarios de la tabla COSGIOC
	///</summary>
	public class CosGioCDataBaseContainer : GenericDataBaseContainer
	{

		/// <summary> Constructor
		///</summary>
		public CosGioCDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{

		}

		public override void read()
		{
			string sql = "select * from cosgioc";
			base.read(sql);
		}

		public void readByDesc(string searchText, int rows)
		{
			string query = "select * from cosgioc";
			// A null searchText throws here; an empty one skips the filter and returns every row.
			if (searchText.Length > 0)
			{
				// Accents are folded on both sides after upper, and the three conditions are
				// joined by or, so a match in any column is enough.
				query = query + " where translate(upper(GIEMP),'ÁÉÍÓÚÜÑ','AEIOUUN') like " + "translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				query = query + " or translate(upper(GICOSTO),'ÁÉÍÓÚÜÑ','AEIOUUN') like " + "translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				query = query + " or translate(upper(GIEJE),'ÁÉÍÓÚÜÑ','AEIOUUN') like " + "translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			if (rows > 0)
			{
				// Zero or a negative count leaves the query without a row limit.
				query = DBFormatter.selectTopRows(query, rows);
			}
			read(query);
		}
		
		internal override void load(NotNullDataReader reader)
		{
			// Each row becomes its own element sharing this container's dataBaseAccess.
			while (reader.Read())
			{
				CosGioCDataBase element = new CosGioCDataBase(dataBaseAccess);
				element.load(reader);
				Add(element);
			}
		}
		
		public override void truncate()
		{
			string sSql = "truncate table cosgioc";
			base.truncate(sSql);
		}
	
		public bool existeCosto(string empresa, System.DateTime fechaAlta, string periodo)
		{
			bool bResultado = false;
            NotNullDataReader reader = null;
            try
            {
                // The joins keep only headers with at least one COSGIOL line whose GILGPT matches
                // a TRABAJAD.TRAORDEN. GIFECH is compared through getDateRepresentation, not the
                // complete form the element writes. A GIFECC that is null or equal to 01/01/0001,
                // DateTime's default, counts as not set. The line concept must contain
                // Remuneración or Seguridad Social and also the text Período: followed by periodo.
                string sql = "SELECT DISTINCT COSGIOC.* " +
                                "FROM COSGIOC " +
                                "INNER JOIN COSGIOL ON COSGIOL.GIEMP = COSGIOC.GIEMP AND COSGIOL.GICONT = COSGIOC.GICONT " +
                                "INNER JOIN TRABAJAD ON TRABAJAD.TRAORDEN = COSGIOL.GILGPT " +
                                "WHERE COSGIOC.GIEMP = '" + Converter.fixString(empresa) + "' " +
                                "AND COSGIOC.GIFECH = " + DateUtil.getDateRepresentation(fechaAlta) + " " +
                                "AND (COSGIOC.GIFECC IS NULL OR TO_DATE(COSGIOC.GIFECC,'dd/mm/YYYY') = '01/01/0001') " +
                                "AND ((COSGIOL.GILConce LIKE '%Remuneración%' AND COSGIOL.GILConce LIKE '%Período: " + Converter.fixString(periodo) + "%') OR (COSGIOL.GILConce LIKE '%Seguridad Social%' AND COSGIOL.GILConce LIKE '%Período: " + Converter.fixString(periodo) + "%'))";
                reader = dataBaseAccess.executeQuery(sql);
                // One row is enough to answer; the rest of the result is not read.
                if (reader.Read())
                {
                    bResultado = true;
                }
            }
            catch (SqlException sqlException)
            {
                // The specific exception types are caught before the general one; all three
                // handlers differ only in the cause they pass on.
                throw new PersistenceException("Error in class " + this.GetType().Name + "<existeCosto> : " + sqlException.Message, sqlException);
            }
            catch (DataException dataException)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<existeCosto>  : " + dataException.Message, dataException);
            }
            catch (Exception exception)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<existeCosto> : " + exception.Message, exception);
            }
            finally
            {
                // The null check covers a query that throws before reader is assigned; otherwise
                // the reader is closed on both the normal and the failing path.
                if (reader != null)
                    reader.Close();
            }
			return bResultado;
		}
	
		public int getNumeroCont(string empresa, System.DateTime fechaAlta, string periodo)
		{
			int iResultado = 0;
			NotNullDataReader reader = null;
			try
			{
                // Same filters as existeCosto but selecting only GICONT; DISTINCT removes the
                // repeats the join produces when a header has several matching lines.
                string sql = "SELECT DISTINCT COSGIOC.GICONT " +
                                "FROM COSGIOC " +
                                "INNER JOIN COSGIOL ON COSGIOL.GIEMP = COSGIOC.GIEMP AND COSGIOL.GICONT = COSGIOC.GICONT " +
                                "INNER JOIN TRABAJAD ON TRABAJAD.TRAORDEN = COSGIOL.GILGPT " +
                                "WHERE COSGIOC.GIEMP = '" + Converter.fixString(empresa) + "' " +
                                "AND COSGIOC.GIFECH = " + DateUtil.getDateRepresentation(fechaAlta) + " " +
                                "AND (COSGIOC.GIFECC IS NULL OR TO_DATE(COSGIOC.GIFECC,'dd/mm/YYYY') = '01/01/0001') " +
                                "AND ((COSGIOL.GILConce LIKE '%Remuneración%' AND COSGIOL.GILConce LIKE '%Período: " + Converter.fixString(periodo) + "%') OR (COSGIOL.GILConce LIKE '%Seguridad Social%' AND COSGIOL.GILConce LIKE '%Período: " + Converter.fixString(periodo) + "%'))";
				reader = dataBaseAccess.executeQuery(sql);
				// With no ORDER BY, when several headers match, which GICONT comes first is up to
				// the database; 0 is returned when none match.
				if (reader.Read())
				{
				    iResultado = reader.GetInt32(0);
				}
			}
			catch (SqlException sqlException)
			{
				throw new PersistenceException("Error in class " + GetType().Name + "<getNumeroCont> : " + sqlException.Message, sqlException);
			}
			catch (DataException dataException)
			{
				throw new PersistenceException("Error in class " + GetType().Name + "<getNumeroCont>  : " + dataException.Message, dataException);
			}
			catch (Exception exception)
			{
				throw new PersistenceException("Error in class " + GetType().Name + "<getNumeroCont> : " + exception.Message, exception);
			}
            finally
            {
                if (reader != null)
                    reader.Close();
            }
			return iResultado;
		}
	}	
}
