/*
 * Looks up families in Famimo by FAMIMOCOD: ExisteFamilia counts the matching rows, and
 * Descripcion calls it first, so a description costs two queries and an unknown code gives null.
 */
using System;

using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class Famimo
    {
        public Famimo()
        {
        }

        #region ExisteFamilia

        public static Boolean ExisteFamilia(string sCodigoFamilia, BBDD objBBDD)
        {
            string sQuery = "SELECT COUNT(*) FROM Famimo " +
                            "WHERE FAMIMOCOD = " + 
                            objBBDD.SQL.TratarCadena(sCodigoFamilia);

            int iNumERegistros = objBBDD.ExecuteInt(sQuery);

            // Any count above zero counts as existing, duplicates included.
            if (iNumERegistros == 0)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region Descripcion
        /// <summary>
        /// Descripcion
        /// </summary>
        /// <returns></returns>
        public static string Descripcion(string sCodigoFamilia, BBDD objBBDD)
        {
            // Checking existence first makes a missing code return null, not whatever
            // ExecuteString gives for no rows.
            if (ExisteFamilia(sCodigoFamilia, objBBDD))
            {
                string sQuery = "SELECT FAMIMODES FROM Famimo " +
                            "WHERE FAMIMOCOD = " +
                            objBBDD.SQL.TratarCadena(sCodigoFamilia);
                return objBBDD.ExecuteString(sQuery);
            }
            return null;
        }
        #endregion
    }
}
