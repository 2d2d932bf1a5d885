using System;
using System.Data;
using BrariTor;
using Zalvovex.BasesDatos;


namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Descripción breve de Provinci.
	/// </summary>
	public class Provinci
	{
		/// <summary>
		/// Upgrade step that adds the AUTOMATICO column; a second run fails because the column
		/// already exists, and the error is rethrown.
		/// </summary>
		public static void Construir(BBDD objBBDD)
		{
			SQL sql = objBBDD.SQL;

			try
			{
				string[] sSql= new string[] {																				
					"ALTER TABLE PROVINCI ADD AUTOMATICO CHAR(1)"};

				foreach(string s in sSql)
					objBBDD.ExecuteNonQuery(s);

			}
			catch(Exception oEx)
			{
				Log.LogException (oEx, "Error al crear la tabla Provinci");
				throw oEx;
			}
		}

		/// <summary>
		/// Looks up the name by the numeric code RegiCod.
		/// </summary>
		public static string Nombre(long iProvincia, BBDD objBBDD)
		{
			string sSquery;

			sSquery = "SELECT RegiDen FROM Provinci WHERE";
			sSquery += objBBDD.SQL.TratarNumero("RegiCod", iProvincia);

			return objBBDD.ExecuteString(sSquery);
		}

		/// <summary>
		/// Checks by the numeric code RegiCod; the string overload checks RegiACod instead, so the
		/// two overloads look at different columns.
		/// </summary>
		public static bool ExisteProvincia(long iCodigoProvincia, BBDD objBBDD)
		{
			String sSquery;

			sSquery = "SELECT COUNT(*) FROM Provinci WHERE";
			sSquery += objBBDD.SQL.TratarNumero("RegiCod", iCodigoProvincia);

			if(objBBDD.ExecuteInt64(sSquery) > 0)
				return true;
		
			return false;
		}

		public static bool ExisteProvincia(string sCodigoProvincia, BBDD objBBDD)
		{
			String sSquery;

			sSquery = "SELECT COUNT(*) FROM Provinci WHERE";
			sSquery += objBBDD.SQL.TratarCadena("RegiACod", sCodigoProvincia);

			if(objBBDD.ExecuteInt64(sSquery) > 0)
				return true;
		
			return false;
		}

		/// <summary>
		/// Maps the code held in RegiACod to the numeric RegiCod.
		/// </summary>
		public static long GetCodigoProvincia(string sProvincia, BBDD objBBDD)
		{
			String sSquery;

			sSquery = "SELECT RegiCod FROM Provinci WHERE";
			sSquery += objBBDD.SQL.TratarCadena("RegiACod", sProvincia);

			return objBBDD.ExecuteInt64(sSquery);
		}

		/// <summary>
		/// Reverse mapping of GetCodigoProvincia, from RegiCod to RegiACod.
		/// </summary>
		public static string GetCodigoAProvincia(long iProvincia, BBDD objBBDD)
		{
			string sSquery;

			sSquery = "SELECT RegiACod FROM Provinci WHERE";
			sSquery += objBBDD.SQL.TratarCadena("RegiCod", iProvincia);

			return objBBDD.ExecuteString(sSquery);
		}

		/// <summary>
		/// Obtiene un dataTable con todos las provincias existentes.
		/// </summary>
		/// <param name="objBBDD">BBDD.</param>
		/// <returns>Retorna un DataTable con todas las provincias.</returns>
		public static DataTable dtProvincias(BBDD objBBDD)
		{
			string sSquery;
			DataTable dt = new DataTable();
			sSquery = "SELECT RegiCod, RegiDen FROM " + 
					  "Provinci " +
					  "ORDER BY RegiDen";
	
			objBBDD.CargarDataTable(dt, sSquery);

			return dt;

		}

		/// <summary>
		/// Obtiene si existe la provincia en el país deseado.
		/// </summary>
		/// <param name="sProvincia">Parámetro de entrada, corresponde al nombre de la provincia</param>
		/// <param name="sPais">Parámetro de entrada, corresponde al nombre del país</param>
		/// <param name="objBBDD">Corresponde a la base de datos.</param>
		/// <returns>Retorna TRUE si existe o FALSE si no existe la combinación de pais-Provincia en la BBDD.</returns>
		public static bool ExisteProvinciaEnPais(string sProvincia, string sPais, BBDD objBBDD)
		{
			// Matches on the country name and the province name, not on codes, so the spelling
			// must agree with the stored values.
			string sSql="";
			sSql = "select Provinci.RegiCod " +
					"from Provinci, Pais " +
					"where Provinci.PaisCod = Pais.PaisCod and " +
					objBBDD.SQL.TratarCadena("Pais.PaisNom", sPais) + " and " +
					objBBDD.SQL.TratarCadena("RegiDen", sProvincia);
			DataTable dt = new DataTable();
			objBBDD.CargarDataTable(dt,sSql);
			if(dt.Rows.Count>0)
				return true;
			else
				return false;
		}

	}
}
