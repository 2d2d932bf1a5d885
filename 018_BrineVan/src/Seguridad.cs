/*
 * Supplies the security listings, each one a fixed SQL string run through
 * Funciones.GenerarListado. Only Logins takes input: two dates formatted by SQL.TratarFecha.
 */
using System;
using System.Data;
using Zalvovex.BaseDatos;

namespace BrineVan
{
    public class Seguridad
    {
        #region Constructores
        public Seguridad()
        { }
        #endregion

        #region Métodos Públicos

        public static System.Data.DataSet Programas()
        {
            // Order by 1 sorts on the first selected column, the program code.
            return Funciones.GenerarListado("select p.progcod, p.progden, m.moddes from progsg p inner join modsg m on p.modcod = m.modcod order by 1 ");
        }

        public static System.Data.DataSet Usuarios()
        {
            // The inner join leaves out any user whose group code has no row in grupsg.
            return Funciones.GenerarListado("select u.usercod, u.usernom, g.grupden " +
                                             " from usersg u " + 
                                            " inner join grupsg g on u.grupcod = g.grupcod " + 
                                            " order by 1");
        }

        /// <summary>
        /// Devuelve un DataSet con los distintos grupos 
        /// </summary>
        public static System.Data.DataSet Grupos()
        {
            return Funciones.GenerarListado("select grupcod, grupden from grupsg order by 1");
        }

        public static System.Data.DataSet Logins(System.DateTime dDesde, System.DateTime dHasta)
        {
            // BETWEEN includes both bounds. The left join keeps logins whose program has no row in
            // progsg, with progden null.
            return Funciones.GenerarListado("select l.logsfec, l.logshor, l.usercod, l.progcod, p.progden, l.logsemp " + 
                                              " from logssg l " +
                                             " left join progsg p on l.progcod = p.progcod " + 
                                             " where l.logsfec between "
                                                     + SQL.TratarFecha(dDesde) + " and " + SQL.TratarFecha(dHasta));
        }

        #endregion
    }
}
