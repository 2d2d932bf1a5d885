using System.Windows.Forms;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Descripción breve de GEstru1.
	/// </summary>
	public class GEstru1
	{
        #region Métodos Estáticos

        #region Existe


        /// <summary>
        /// Comprueba si existe el código de nivel 1 en la empresa actual
        /// </summary>
        /// <param name="sCodigoNivel1"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static bool Existe(string sCodigoNivel1, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // Level 1 codes are per company, so the same GeCod1 may exist under several companies.
            string sQuery = "SELECT COUNT(*) FROM Gestru1 WHERE" + objBBDD.SQL.TratarCadena("GeEmp", DatosUserGeneral.Empresa) + "AND" + objBBDD.SQL.TratarCadena("GeCod1", sCodigoNivel1);
            if (objBBDD.ExecuteInt64(sQuery) > 0)
            {
                return true;
            }
            return false;
        }


        #endregion


        #region LeerDeTabla

        public static string Descripcion(string sCodigoNivel1, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            string sQuery = "SELECT GeDes1 FROM Gestru1 WHERE" + objBBDD.SQL.TratarCadena("GeEmp", DatosUserGeneral.Empresa) + "AND" + objBBDD.SQL.TratarCadena("GeCod1", sCodigoNivel1);
            return objBBDD.ExecuteString(sQuery);
        }
        /// <summary>
        /// Averigua el número de niveles del código del nivel 1
        /// </summary>
        /// <param name="sCodigoNivel1"></param>
        /// <returns>Número de niveles (NIVEL 1, 2, 3, 4)</returns>
        public static long NumeroNiveles(string sCodigoNivel1, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // GeNNiv tells how many of the four levels this level 1 code uses, so callers know how
            // deep the structure goes.
            string sQuery = "SELECT GeNNiv FROM Gestru1 WHERE" + objBBDD.SQL.TratarCadena("GeEmp", DatosUserGeneral.Empresa) + "AND" + objBBDD.SQL.TratarCadena("GeCod1", sCodigoNivel1);
            return objBBDD.ExecuteInt64(sQuery);
        }

        public static string Empresa(string sCodigoNivel1, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // The only level 1 query without a company filter; with the same code in several
            // companies the result depends on which row ExecuteInt64 reads first.
            string sQuery = "SELECT GeEmp FROM Gestru1 WHERE" + objBBDD.SQL.TratarCadena("GeCod1", sCodigoNivel1);
            return objBBDD.ExecuteString(sQuery);
        }

        #endregion

        #endregion
    }
}
