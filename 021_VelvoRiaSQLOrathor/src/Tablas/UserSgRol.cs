using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Operaciones sobre la base de datos para la tabla UserSgRol
    /// <txtTitle>
    /// Operaciones sobre la tabla UserSgRol
    /// </txtTitle>
    /// </summary>
    public class UserSgRol
    {
        /// <summary>
        /// Método para adaptar la tabla UserSgRol
        /// </summary>
        /// <param name="objBBDD">Conexión a la base de datos</param>
        public static void Construir(BBDD objBBDD)
        {
            if (objBBDD.IsOracle() || objBBDD.IsOracleMS() || objBBDD.IsOracleOleDB())
            {
                try
                {
                    // The CREATE has to precede the INSERT...SELECT that fills the new table.
                    string sQueryCreateTable = "CREATE TABLE USERSGROL (" +
                                "    SG_USERCOD VARCHAR2(10 BYTE) NOT NULL, SG_ROLCOD VARCHAR2(10 BYTE) NOT NULL, SG_PREDETERMINADO VARCHAR2(1 BYTE), " +
                                "CONSTRAINT PK_USERSGROL PRIMARY KEY (SG_USERCOD,SG_ROLCOD) ) ";

                    // Each user from UserSg is copied with its group as the role, marked 'S'.
                    // Codes are trimmed because the columns here are VARCHAR2. A user listed twice
                    // with the same group would break the primary key and abort the method.
                    string sQueryInsert = "insert into UserSgRol(SG_UserCod, SG_RolCod, SG_Predeterminado) " +
                        "select trim(UserCod), trim(GrupCod), 'S' from UserSg";


                    String[] sQuerys = { sQueryCreateTable, sQueryInsert };

                    foreach (String sQuery_i in sQuerys)
                    {
                        objBBDD.ExecuteNonQuery(sQuery_i);
                    }
                }
                catch (Exception e)
                {
                    Log.LogException(e, "Error al crear la tabla USERSGROL");
                    throw e;
                }
            }
        }



        /// <summary>
        /// Método para adaptar la tabla UserSgRol
        /// </summary>
        /// <param name="objBBDD">Conexión a la base de datos</param>
        public static void Construir2(BBDD objBBDD)
        {
            // Only Oracle connections are changed; elsewhere the method does nothing.
            if (objBBDD.IsOracle() || objBBDD.IsOracleMS() || objBBDD.IsOracleOleDB())
            {
                try
                {
                    // SG_USERCOD is changed to CHAR(10) before the foreign key is added,
                    // presumably so its type matches USERSG.USERCOD, which the shown code does not
                    // declare.
                    string sQuery = "ALTER TABLE USERSGROL MODIFY SG_USERCOD CHAR(10)";

                    // Orphan role rows whose user no longer exists in USERSG are removed first,
                    // because the foreign key cannot be added while they remain.
                    string sQueryDLT1 = "DELETE FROM USERSGROL WHERE SG_USERCOD IN ( " +
                                            "SELECT SG_USERCOD FROM USERSGROL WHERE SG_USERCOD NOT IN (    " +
                                                "SELECT    USERCOD" +
                                                "    FROM USERSG )" +
                                         " )";

                    string sQuery2 = "ALTER TABLE USERSGROL ADD CONSTRAINT FK_USERSGROL_USERSG FOREIGN KEY (SG_USERCOD) REFERENCES USERSG (USERCOD)";


                    string sQueryS1 = "ALTER TABLE USERSGROL MODIFY SG_USERCOD CHAR(10)";

                    string sQueryDLT = "DELETE FROM USERSGROL WHERE SG_USERCOD IN (" +
                                                            "   SELECT   SG_USERCOD FROM USERSGROL WHERE SG_USERCOD " +
                                                            "NOT IN (\t" + 
                                                            "  SELECT   USERCOD " + 
                                                              "FROM USERSG " +
                                                            ") " +
                                         ")";


                    // The order is type change, orphan cleanup, then the foreign key. Once the key
                    // exists, the repeated change and cleanup find nothing to alter or delete.
                    string[] sQuerys = { sQuery, sQueryDLT1, sQuery2, sQueryS1, sQueryDLT };

                    foreach (string sQuery_i in sQuerys)
                    {
                        objBBDD.ExecuteNonQuery(sQuery_i);
                    }
                }
                catch (Exception e)
                {
                    Log.LogException(e, "Error al modificar la tabla USERSGROL");
                    throw e;
                }
            }
        }



        /// <summary>
        /// Obtiene la query necesaria para crear los registros nuevos con los datos del servidor.
        /// </summary>
        /// <param name="sUserCod">Obtiene los datos de un user concreto. Si es vacio los de todos los users.</param>
        /// <param name="objBBDD">BBDD</param>
        /// <returns>Query que hay que ejecutar</returns>
        public static string GetQuery(string sUserCod, BBDD objBBDD)
        {
            // The filter text comes from TratarCadena; the documentation on sUserCod says an empty
            // code selects every user. No space is added after "where", so the leading spacing
            // depends on what TratarCadena returns.
            string sQuery = "select SG_UserCod, SG_RolCod, SG_Predeterminado " +
                "from UserSgRol where" + objBBDD.SQL.TratarCadena("SG_UserCod", sUserCod);

            return sQuery;
        }

    }
}
