using System;
using System.Data;

using Zalvovex.BasesDatos;
using BrariTor;


namespace VelvoRia.SQLOrathor.Tablas
{
    public class Pais
    {
        /// <summary>
        /// Adds the AUTOMATICO column and leaves it NULL on existing rows. Running it again fails
        /// because the column already exists.
        /// </summary>
        public static void Construir(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;

            try
            {
                string[] astrSentencias;
                astrSentencias = new string[] {"ALTER TABLE PAIS ADD AUTOMATICO CHAR(1)"};

                foreach (string strSentencia in astrSentencias)
                {
                    objBBDD.ExecuteNonQuery(strSentencia);
                }
            }
            catch (Exception eExcepcion)
            {
                Log.LogException(eExcepcion, "Error al modificar la tabla Pais");
				throw eExcepcion;
            }
        }

        public static System.Data.DataTable dtPais(BBDD objBBDD)
        {
            System.Data.DataTable dtPais = new System.Data.DataTable();
            string sSql = "SELECT PaisCod, PaisNom FROM Pais ORDER BY PaisNom";
            objBBDD.CargarDataTable(dtPais , sSql);
            return dtPais;

        }


		static public string GetSqlPaises ()
		{
			// Returns only the base query so callers can append a WHERE or ORDER BY clause, as
			// GetSQLGridPaises does.
			return "SELECT PAISCOD, PAISNOM, PAISCONNEG FROM PAIS";
		}

		static public string GetSQLGridPaises()
		{
			return GetSqlPaises() + " order by PAISNOM";
		}

		/// <summary>Nos dice si el pais existe en la base de datos</summary>
		/// <param name="sCodigoPais">Codigo del pais a consultar</param>
		/// <param name="objBBDD">Conexion a BBDD</param>
		/// <returns>Indica si el pais existe o no en la base de datos</returns>
		public static bool IsPaisEnBBDD(string sCodigoPais, BBDD objBBDD)
		{
			string sSql;
			int nToReturn = 0;

			sSql = "Select count(PaisCod) from Pais Where PaisCod = " 
				+ objBBDD.SQL.TratarCadena( sCodigoPais.Trim() );

			nToReturn = objBBDD.ExecuteInt (sSql);
			if (nToReturn == 1)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Retorna la descripción de un pais
		/// </summary>
		/// <param name="sCodigoPais">Código del pais a consultar</param>
		/// <param name="objBBDD">Conexión a la BBDD de la obra</param>
		/// <returns>La descripción del pais</returns> 

		public static string GetDescripcion (string sCodigoPais, BBDD objBBDD)
		{
			string sSql ;
			
			sSql = "Select paisnom from Pais where paiscod = "
				+ objBBDD.SQL.TratarCadena(sCodigoPais.Trim());

			return objBBDD.ExecuteString (sSql);
		}
    }
}
