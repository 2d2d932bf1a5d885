using System;
using System.Collections;
using BrariTor;
using Zalvovex.BasesDatos;
using VelvoRia.LogicaNegocio;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Descripción breve de NetRangosDocumentos.
	/// </summary>
	public class NetRangosDocumentos
	{
		#region Metodos

		/// <summary>
		/// Método que confecciona la tabla de rangos de documentos
		/// </summary>
		public static void Construir(BBDD objBBDD)
		{
			string sQuery = "";
			try
			{
				if(objBBDD.IsAccess())
				{
					sQuery = "CREATE TABLE NetRangosDocumentos" +
						" (Codigo INTEGER CONSTRAINT PKNetRangosDocumentos PRIMARY KEY" +
						", CodigoDomiciliacion VARCHAR(2) CONSTRAINT NLCodigoDomiciliacion NOT NULL REFERENCES Domicili (DomCod)" +
						", TipoDocumento VARCHAR(1) CONSTRAINT NLTipoDocumento NOT NULL" +
						", Serie VARCHAR(5)" +
						", NumeroDesde INTEGER CONSTRAINT NLNumeroDesde NOT NULL" +
						", NumeroHasta INTEGER CONSTRAINT NLNumeroHasta NOT NULL" +
						", UltimoNumero INTEGER" +
						", CodigoIdentificacion INTEGER CONSTRAINT NLCodigoIdentificacion NOT NULL)";
				}
				else if(objBBDD.IsOracle() || objBBDD.IsOracleMS() ||objBBDD.IsOracleOleDB())
				{
					sQuery = "CREATE TABLE NetRangosDocumentos" +
						" (Codigo NUMBER(10) CONSTRAINT PKNetRangosDocumentos PRIMARY KEY" +
						", CodigoDomiciliacion CHAR(2) CONSTRAINT NLCodigoDomiciliacion NOT NULL REFERENCES Domicili (DomCod)" +
						", TipoDocumento CHAR(1) CONSTRAINT NLTipoDocumento NOT NULL" +
						", Serie CHAR(5)" +
						", NumeroDesde NUMBER(10) CONSTRAINT NLNumeroDesde NOT NULL" +
						", NumeroHasta NUMBER(10) CONSTRAINT NLNumeroHasta NOT NULL" +
						", UltimoNumero NUMBER(10)" +
						", CodigoIdentificacion NUMBER(4) CONSTRAINT NLCodigoIdentificacion NOT NULL)";
				}
				else if(objBBDD.IsSqlServer())
				{
					sQuery = "CREATE TABLE NetRangosDocumentos" +
						" (Codigo INT CONSTRAINT PKNetRangosDocumentos PRIMARY KEY" +
						", CodigoDomiciliacion CHAR(2) CONSTRAINT NLCodigoDomiciliacion NOT NULL REFERENCES Domicili (DomCod)" +
						", TipoDocumento CHAR(1) CONSTRAINT NLTipoDocumento NOT NULL" +
						", Serie CHAR(5)" +
						", NumeroDesde INT CONSTRAINT NLNumeroDesde NOT NULL" +
						", NumeroHasta INT CONSTRAINT NLNumeroHasta NOT NULL" +
						", UltimoNumero INT" +
						", CodigoIdentificacion INT CONSTRAINT NLCodigoIdentificacion NOT NULL)";
				}
				objBBDD.ExecuteNonQuery(sQuery);
			}	
			catch(Exception objException)
			{
				Log.LogException(objException,"Parámetros extra: Query = "+sQuery);
				throw objException;
			}
		}

		/// <summary>
		/// Método que devuelve el código libre y los últimos números de un pagaré para imprimir pagarés selectivamente
		/// </summary>
		/// <param name="sCodigoDomiciliacion">Código de la domiciliación</param>
		/// <param name="objBBDD">BBDD en la que buscar</param>
		/// <returns>Un Array list con el código del pagaré libre (PK) y, en caso de que exista, los datos del pagaré ya empezado: serie, último número, código de identificación, numero desde</returns>
		public static ArrayList GetDatosPagareLibre(string sCodigoDomiciliacion, BBDD objBBDD)
		{
			// The list holds either nothing, when no range is free, or four items: PK, series,
			// next number, identification code.
			ArrayList oReturnArray = new ArrayList(4);

			//Primero busca pagarés que estén completos
			string strPagaresCompletos = "SELECT Codigo FROM NetRangosDocumentos" +
				" WHERE CodigoDomiciliacion = " + objBBDD.SQL.TratarCadena(sCodigoDomiciliacion) + " AND TipoDocumento = 'P'" +
				" AND" + objBBDD.SQL.NuloNumerico("UltimoNumero");

			// A range whose UltimoNumero is null has never been used. If the query matches several
			// rows, which code is returned depends on ExecuteInt64.
			long iPagaresCompletos = objBBDD.ExecuteInt64(strPagaresCompletos);

			string strPagaresUsados = "SELECT Codigo FROM NetRangosDocumentos" +
				" WHERE CodigoDomiciliacion = " + objBBDD.SQL.TratarCadena(sCodigoDomiciliacion) + " AND TipoDocumento = 'P'" +
				" AND UltimoNumero < NumeroHasta";

			long iPagaresUsados = objBBDD.ExecuteInt64(strPagaresUsados);

			long iPKLibre = 0;
			// When both queries return a candidate, the lower code wins. For example, unused range
			// 7 and partially used range 4 gives 4. Zero means no range was found.
			if (iPagaresCompletos == 0 && iPagaresUsados != 0)
				iPKLibre = iPagaresUsados;
			else if (iPagaresCompletos != 0 && iPagaresUsados == 0)
				iPKLibre = iPagaresCompletos;
			else if (iPagaresCompletos != 0 && iPagaresUsados != 0)
				if (iPagaresCompletos < iPagaresUsados)
					iPKLibre = iPagaresCompletos;
				else
					iPKLibre = iPagaresUsados;

			if (iPKLibre != 0)
			{
				string sPKLibre = Convert.ToString(iPKLibre);

				string strPagareSerie = "SELECT Serie FROM NetRangosDocumentos WHERE Codigo = " + sPKLibre;
				string strPagareUltimoNumero = "SELECT UltimoNumero FROM NetRangosDocumentos WHERE Codigo = " + sPKLibre;
				string strPagareCodigoIdentificacion = "SELECT CodigoIdentificacion FROM NetRangosDocumentos WHERE Codigo = " + sPKLibre;
				string strPagareNumeroDesde = "SELECT NumeroDesde FROM NetRangosDocumentos WHERE Codigo = " + sPKLibre;

				string sPagareSerie = objBBDD.ExecuteString(strPagareSerie);
				long iPagareUltimoNumero = objBBDD.ExecuteInt64(strPagareUltimoNumero);
				long iPagareCodigoIdentificacion = objBBDD.ExecuteInt64(strPagareCodigoIdentificacion);
				long iPagareNumeroDesde = objBBDD.ExecuteInt64(strPagareNumeroDesde);

				oReturnArray.Add(iPKLibre);
				oReturnArray.Add(sPagareSerie);

				// The next number is UltimoNumero+1. For an unused range it is NumeroDesde, except
				// that NumeroDesde 0 becomes 1. For example, UltimoNumero 120 gives 121.
				if (iPagareUltimoNumero == 0)
					if (iPagareNumeroDesde == 0)
						oReturnArray.Add(iPagareNumeroDesde+1);
					else
						oReturnArray.Add(iPagareNumeroDesde);
				else
					oReturnArray.Add(iPagareUltimoNumero+1);

				oReturnArray.Add(iPagareCodigoIdentificacion);
			}

			return oReturnArray;
		}

		/// <summary>
		/// Devuelve la cantidad de pagarés libres
		/// </summary>
		/// <param name="sDomiciliacion"></param>
		/// <param name="objBBDD"></param>
		/// <returns></returns>
		public static long GetCantidadPagaresLibres(string sDomiciliacion, BBDD objBBDD)
		{
			string sQuery;

			// Only promissory note ranges are counted: started ranges (UltimoNumero < NumeroHasta)
			// and unused ranges with a null or zero UltimoNumero, which count whole.
			// For example, ranges 100/80 and 50/50 give 20.
			sQuery = "SELECT (SUM(numerohasta) - SUM(ultimonumero)) AS total_disponibles " +
						"FROM netrangosdocumentos " +
						"WHERE CODIGODOMICILIACION = " + objBBDD.SQL.TratarCadena(sDomiciliacion) +
							" AND TipoDocumento = 'P'" +
							" AND ultimonumero <> 0 AND ultimonumero < numerohasta";

			string sQuerySinUsar = "SELECT SUM(numerohasta - numerodesde + 1) AS total_disponibles " +
						"FROM netrangosdocumentos " +
						"WHERE CODIGODOMICILIACION = " + objBBDD.SQL.TratarCadena(sDomiciliacion) +
							" AND TipoDocumento = 'P'" +
							" AND" + objBBDD.SQL.NuloNumerico("UltimoNumero");

			return objBBDD.ExecuteInt64(sQuery) + objBBDD.ExecuteInt64(sQuerySinUsar);
		}

		#endregion
	}
}
