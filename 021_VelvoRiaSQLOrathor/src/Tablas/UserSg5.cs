/*
 * Creates and reads USERSG5, a table of pairs of user codes that must both exist in USERSG, and
 * uses those pairs to collect group codes for a user. GetQuery and GetUserSg5ByCode cover the
 * pairs whose first code is the given user. GetGruposConPermiso merges the user's own group with
 * the groups of the paired second codes.
 */
using System;

using Zalvovex.BasesDatos;

using BrariTor;
using GarlaVan;
using System.Collections;
using System.Data;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class UserSg5
    {
        public static void Construir(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            try
            {
                // The composite primary key allows each pair only once, and the two foreign keys
                // require both codes to exist in USERSG.
                string[] sSQL = { "CREATE TABLE USERSG5 ( USERCOD  CHAR(10), USERCOD1 CHAR(10), CONSTRAINT PK_USERSG5  PRIMARY KEY (USERCOD, USERCOD1), CONSTRAINT FK_USERSG_1 FOREIGN KEY (USERCOD)  REFERENCES USERSG (USERCOD), CONSTRAINT FK_USERSG_2 FOREIGN KEY (USERCOD1) REFERENCES USERSG (USERCOD) )"
                               };
                foreach (string item in sSQL)
                {
                    objBBDD.ExecuteNonQuery(item);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al crear la tabla USERSG5");
                throw ex;
            }
        }

        public static string GetQuery(string sUserCod, BBDD objBBDD)
        {
            // Only builds the query text for the user's pairs; the caller runs it.
            string sSQL = "select USERCOD, USERCOD1 from UserSg5 where" + objBBDD.SQL.TratarCadena("USERCOD", sUserCod);
            return sSQL;
        }

        public static string[][] GetUserSg5ByCode(string sUserCod, BBDD objBBDD)
        {
            DataTable dt = new DataTable();
            string sSQL = "SELECT * FROM UserSg5 WHERE " + objBBDD.SQL.TratarCadena("USERCOD", sUserCod);

            objBBDD.CargarDataTable(dt, sSQL);

            // When nothing matches, the result is a zero-length array, not null.
            string[][] aRetorno = new string[dt.Rows.Count][];
            for (int iPos = 0; iPos < dt.Rows.Count; iPos++)
            {
                DataRow dr = dt.Rows[iPos];

                aRetorno[iPos] = new String[2];

                // Trim strips the blanks that CHAR(10) pads on, so 'ANA' comes back without seven
                // trailing spaces.
                aRetorno[iPos][0] = Convert.ToString(dr["USERCOD"]).Trim();
                aRetorno[iPos][1] = Convert.ToString(dr["USERCOD1"]).Trim();
            }

            return aRetorno;
        }


        public static string[] GetGruposConPermiso(string sUserCod, BBDD objBBDD)
        {
            DataTable dt = new DataTable();
            // The first SELECT takes the user's own GrupCod; the second takes the GrupCod of each
            // user stored as USERCOD1 against this user. For example, user A in G1, linked to B in
            // G2 and to C in G1, gives G1 and G2.
            string sSQL = "select UserSg.GrupCod from UserSg where " + objBBDD.SQL.TratarCadena("USERCOD", sUserCod) +
                          " union select UserSg.GrupCod from UserSg, UserSg5 where " + objBBDD.SQL.TratarCadena("UserSg5.USERCOD", sUserCod) +
                          " and UserSg5.UserCod1 = UserSg.UserCod";

            objBBDD.CargarDataTable(dt, sSQL);

            // The Hashtable keeps each code once, and the output order follows its enumeration,
            // not the order of the query.
            Hashtable tblCodigosGrupos = new Hashtable();

            for (int iPos = 0; iPos < dt.Rows.Count; iPos++)
            {
                DataRow dr = dt.Rows[iPos];

                if (!tblCodigosGrupos.Contains(dr["GrupCod"].ToString()))
                {
                    tblCodigosGrupos.Add(dr["GrupCod"].ToString(), dr["GrupCod"].ToString());
                }
            }

            String[] asCodigosGrupos = new String[tblCodigosGrupos.Count];

            int iIterador = 0;

            foreach (DictionaryEntry de in tblCodigosGrupos)
            {
                asCodigosGrupos[iIterador] = (String)de.Value;
                ++iIterador;
            }

            return asCodigosGrupos;
        }
    }

}
