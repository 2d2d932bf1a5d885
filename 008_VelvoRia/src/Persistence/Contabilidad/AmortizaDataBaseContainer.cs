/*
 * Reads and clears rows of the amortiza table and runs two reports over it. read and readByDesc
 * build a select and pass it to the inherited read, and load turns each reader row into an
 * AmortizaDataBase added to this container. tieneAmortizacionInmovilizado and readAmortizaciones
 * run their own queries through dataBaseAccess instead. Both wrap any exception in a
 * PersistenceException that keeps the original as its inner exception, and both close the reader
 * in finally.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.Collections;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Contabilidad
{
	public class AmortizaDataBaseContainer: GenericDataBaseContainer
	{
		public AmortizaDataBaseContainer(DataBaseAccess dataBaseAccess):base(dataBaseAccess){}

		public override void read()
		{               
			String query = "select * from amortiza";
			read(query);
		}

		/// <summary>
		/// An empty searchText selects every row; otherwise a row matches when INMCOD or INMCAESTA
		/// starts with the text, so "A1" becomes like 'A1%'. A rows value of zero or less leaves
		/// the result unlimited, while a positive value is wrapped by DBFormatter.selectTopRows.
		/// </summary>
		public void readByDesc(String searchText, int rows){
			 String query = "select * from amortiza";
			if(searchText.Length > 0)
			{
				query = query + " where INMCOD like '" + Converter.fixString(searchText) + "%'";
				query = query + " or INMCAESTA like '" + Converter.fixString(searchText) + "%'";
			}
			if(rows > 0)
			{
				query = DBFormatter.selectTopRows(query, rows);
			}
			read(query);
		}

		internal override void load(NotNullDataReader reader)
		{
		// Loops to the end of the reader, so one call consumes every remaining row and creates one
		// AmortizaDataBase per row, each loading its own columns from the current row.
		while(reader.Read())
			{
				AmortizaDataBase amortizaDataBase = new AmortizaDataBase(dataBaseAccess);
				amortizaDataBase.load(reader);
				Add(amortizaDataBase);
			}
		}

		public override void truncate()
		{
			String query = "truncate table amortiza";
			truncate(query);
		}

	//TRANSACCIONES
		public bool tieneAmortizacionInmovilizado(String codEmpresa)
		{
			NotNullDataReader reader = null;
			// Starts as true and turns false only when a row is read and its count is zero, so a
			// query that yields no row reports true.
			bool tieneAmortizacion = true;
			try 
			{	
					// Counts amortiza rows for the company's items, joined to Inmovili on INMCOD
					// and filtered by INMEMPCOD. A row counts only when its INMCAHFEC equals
					// EjFIni minus one, where EjFIni comes from the company's Ejercici row whose
					// EjFIni year matches the year literal in the query.
					String sql = "Select count(*) " +
								"From Amortiza " +
								"inner join Inmovili on (Amortiza.INMCOD = Inmovili.INMCOD) " + 
								" Where Inmovili.INMEMPCOD = '" + Converter.fixString(codEmpresa) + "' " +
								"and Amortiza.INMCAHFEC = (Select EjFIni  - 1 " +
													"From  Ejercici " +
													"Where EmibCod = '" + Converter.fixString(codEmpresa) + "' " +
													"and Extract(year from EjFIni) = 2008)"; 
					reader = dataBaseAccess.executeQuery(sql);
					
					if(reader.Read())
					{
						// The count is read as a decimal and narrowed to long before it is
						// compared with zero.
						long cantAmort = System.Decimal.ToInt64(reader.GetDecimal(0));
						if(cantAmort == 0)
							tieneAmortizacion = false; 						
					}
			}
			catch(System.Data.SqlClient.SqlException e)
			{
				throw new PersistenceException("Error en clase" + this.GetType().Name + " <tieneAmortizacionInmovilizado> : " + e.Message, e);
			}
			catch(System.Data.DataException e){			
				throw new PersistenceException("Error en clase" + this.GetType().Name + " <tieneAmortizacionInmovilizado> : " + e.Message, e);
			}
			catch(Exception e)
			{
					throw new PersistenceException("Error en clase" + this.GetType().Name + "<tieneAmortizacionInmovilizado> : " + e.Message,e);
			}
			finally
			{
				// Runs after success and after any rethrow, so the reader is released either way.
				if(reader != null)
					reader.Close();
			}
			return tieneAmortizacion;
		}

		/// <summary>
		/// Returns one String[6] per INMOVILI.INMCOD and INMEMPCOD pair. It holds the caller's
		/// tipoCentroCostos echoed as TIPO, the trimmed code, the company, a one-space account, a
		/// fixed description and the SUM of INMCAIMP as text.
		/// </summary>
		public ArrayList readAmortizaciones(String tipoCentroCostos, String codCentroCostos,DateTime fechaIni, DateTime fechaFin, String empresaCC)
		{
			NotNullDataReader reader = null;
			String sql;
			ArrayList listaRetorno = null;
			try
			{
				sql = "SELECT '" + Converter.fixString(tipoCentroCostos) + "' TIPO, TRIM(INMOVILI.INMCOD) CENTRO, " + 
						"INMOVILI.INMEMPCOD EMPRESA, ' ' CUENTA, 'Amortización' DESCRIPCION, " + 
						"SUM(AMORTIZA.INMCAIMP) SALDO FROM INMOVILI " +
						"INNER JOIN INMCOMP ON (INMOVILI.INMCOD = INMCOMP.INMCOD) " +
						"INNER JOIN AMORTIZA ON (INMCOMP.INMCOD = AMORTIZA.INMCOD AND INMCOMP.INMCOML = AMORTIZA.INMCOML) WHERE ";
				// Each optional filter ends in AND because the date clause is always appended
				// after it. An empty codCentroCostos or empresaCC drops that filter.
				if(codCentroCostos.Length > 0)
				{
					sql = sql + "INMOVILI.INMCOD in ('" + Converter.fixString(codCentroCostos) + "') AND ";
				}

				if(!empresaCC.Equals(String.Empty))
				{
					// empresaCC goes into IN (...) unchanged, so it must already be a SQL list
					// such as quoted, comma-separated codes.
					sql = sql + " INMOVILI.INMEMPCOD IN (" + empresaCC + ") AND ";
				}
				// Together the four tests keep every amortiza row whose INMCADFEC to INMCAHFEC
				// period overlaps fechaIni to fechaFin. A period from day 10 to day 40 against a
				// range from day 20 to day 30 passes the first test, and a period from day 22 to
				// day 25 passes the last two.
				sql = sql + "(( " + DateUtil.getCompleteDateRepresentation(fechaIni) + 
								" BETWEEN AMORTIZA.INMCADFEC AND AMORTIZA.INMCAHFEC) OR (" + DateUtil.getCompleteDateRepresentation(fechaFin) + 
								"BETWEEN AMORTIZA.INMCADFEC AND AMORTIZA.INMCAHFEC) OR (AMORTIZA.INMCADFEC BETWEEN " + 
								DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin) + ") OR (AMORTIZA.INMCAHFEC BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin) + ")) GROUP BY INMOVILI.INMCOD, INMOVILI.INMEMPCOD";

				reader = dataBaseAccess.executeQuery(sql);
				// The list is created only after the query has run, and it is returned empty when
				// no rows match.
				listaRetorno = new ArrayList();
				while(reader.Read())
				{
					String[] linea = new String[6];
					linea[0] = reader.GetString("TIPO");
					linea[1] = reader.GetString("CENTRO");
					linea[2] = reader.GetString("EMPRESA");
					linea[3] = reader.GetString("CUENTA");
					linea[4] = reader.GetString("DESCRIPCION");
					// SALDO becomes text with the decimal's default formatting.
					linea[5] = reader.GetDecimal("SALDO").ToString();
					listaRetorno.Add(linea);
				}
				return listaRetorno;
			}
			catch(System.Data.SqlClient.SqlException e)
			{
					throw new PersistenceException("Error in class " + this.GetType().Name + "<readIntercambiosEntradaSalida> : " + e.Message, e);
			}
			catch(System.Data.DataException e){			
					throw new PersistenceException("Error in class " + this.GetType().Name + "<readIntercambiosEntradaSalida>  : " + e.Message, e);
			}
			catch(Exception e)
			{
					throw new PersistenceException("Error in class " + this.GetType().Name + "<readIntercambiosEntradaSalida> : " + e.Message,e);
			}
			finally
			{
				if(reader != null)
					reader.Close();
			}
		}

		
	}
}
