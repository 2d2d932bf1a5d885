/*
 * Adds a mail column to VENDEDOR and answers single-value questions about one seller code: its
 * name, whether it exists, its active group, and whether it is free of active groups. It also
 * finds the seller code that belongs to a user code.
 */
using System;

using Zalvovex.BasesDatos;

using BrariTor;
using GarlaVan;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class Vendedor
    {
        public static void Construir(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;

            var sql1 = "ALTER TABLE VENDEDOR ADD COAGEMAIL CHAR(50)";
            // Existing rows get a single space rather than NULL.
            var sql2 = "UPDATE VENDEDOR SET COAGEMAIL = ' '";

            try
            {
                string[] sSQL = { sql1, sql2 };
                foreach (string item in sSQL)
                {
                    objBBDD.ExecuteNonQuery(item);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al modificar la tabla IMFRA2");
                throw ex;
            }
        }

        /// <summary>
        /// Retorna el grupo del agente pasado
        /// </summary>
        public static string GrupoActivo(string sCodigoVendedor, BBDD objBBDD)
        {
            // Only groups whose cogruest is 'A' are considered, joined from grupv_l to gruposv_ on
            // the group code.
            string sGrupo = objBBDD.ExecuteString("SELECT grupv_l.cogrucod FROM grupv_l inner join gruposv_ ON grupv_l.cogrucod = gruposv_.cogrucod WHERE cogruest = 'A' AND " + objBBDD.SQL.TratarCadena("CoGruAgc", sCodigoVendedor));
            return sGrupo;
        }

        public static string CodigoVendedor(string sUsuario, BBDD objBBDD)
        {
            // Maps a user code to its seller code through VENDEDOR.USERCOD.
            string sCodigoVendedor = objBBDD.ExecuteString("SELECT COAGECOD FROM VENDEDOR WHERE " + objBBDD.SQL.TratarCadena("USERCOD", sUsuario));
            return sCodigoVendedor;
        }

        /// <summary>
        /// Returns true only when the code exists in VENDEDOR and is the cogruagc of no active
        /// group. An unknown code also gives false, because its count is 0.
        /// </summary>
        public static bool Disponible(string sCodigoVendedor, BBDD objBBDD)
        {
            //Comprobar que el agente no está asignado a ningún grupo
            String sql = string.Format("select count(*) from vendedor where {0} AND coagecod not in (select cogruagc from grupv_l where cogrucod in (select cogrucod from gruposv_ where cogruest = 'A' ))", objBBDD.SQL.TratarCadena("CoAgeCod", sCodigoVendedor));

            if (objBBDD.ExecuteInt64(sql) > 0)
                return true;
            return false;

        }

        public static string Nombre(string sCodigoVendedor, BBDD objBBDD)
        {
            String sql = "SELECT COAGEDEN FROM Vendedor WHERE " + objBBDD.SQL.TratarCadena("COAGECOD", sCodigoVendedor);
            return objBBDD.ExecuteString(sql);
        }


        /// <summary>
        /// Returns true for any count above zero, so a code that appears more than once still
        /// reports true.
        /// </summary>
        public static bool Existe(string sCodigoVendedor, BBDD objBBDD)
        {
            String sql = "SELECT COUNT(*) FROM Vendedor WHERE" + objBBDD.SQL.TratarCadena("COAGECOD", sCodigoVendedor);

            if (objBBDD.ExecuteInt64(sql) > 0)
                return true;
            return false;
        }
    }
}
