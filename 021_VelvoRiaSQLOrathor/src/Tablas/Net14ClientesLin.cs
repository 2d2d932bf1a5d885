/*
 * Creates and reshapes the Oracle table of dated follow-up lines for client headers, and returns
 * the grid query over it. Construir ties the table to USERSG and to NET14CLIENTESCAB with ON
 * DELETE CASCADE, so deleting a client removes its lines. Construir1 to Construir3 then alter the
 * existing table, each logging and rethrowing on failure.
 */
using System;
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class Net14ClientesLin
    {
        public static void Construir(BBDD objBBDD)
        {
            SQL objSQL; //Objeto para Tratar los campos.
            objSQL = objBBDD.SQL;
            try
            {
                string[] sSQL;
                sSQL = new string[]
                {
                    "CREATE TABLE NET14CLIENTESLIN " +
                       "( CLIENTESLINCODIGO NUMBER(5,0), CLIENTESCODIGO NUMBER(10,0) CONSTRAINT NNCLIENTESCODIGOCRM NOT NULL ENABLE, USUARIOSCODIGO " +
                       "CHAR(10) CONSTRAINT NNUSUARIOSCODIGOCRM NOT NULL ENABLE, CLIENTESLINFECHA DATE, CLIENTESLINDESCRIPCION CLOB, CONSTRAINT PKCLIENTESLINCODIGOCRM PRIMARY KEY " +
                       "(CLIENTESLINCODIGO) ENABLE, FOREIGN KEY (CLIENTESCODIGO) REFERENCES NET14CLIENTESCAB (CLIENTESCODIGO) ON DELETE CASCADE ENABLE, FOREIGN KEY " +
                       "(USUARIOSCODIGO) REFERENCES USERSG (USERCOD) )"
                };
                foreach (string s in sSQL)
                    objBBDD.ExecuteNonQuery(s);
            }
            catch (Exception e)
            {
                Log.LogException(e, new string[] { "Error al crear la tabla NET14CLIENTESLIN" });
                throw e;
            }
        }

        /// <summary>
        /// Turns CLIENTESLINFECHA into a timestamp with no fractional seconds.
        /// </summary>
        public static void Construir1(BBDD objBBDD)
        {
            SQL objSQL; //Objeto para Tratar los campos.
            objSQL = objBBDD.SQL;
            try
            {
                string[] sSQL;
                sSQL = new string[]
                {
                    "alter table Net14ClientesLin  modify ( clienteslinfecha timestamp(0) )"
                };

                foreach (string s in sSQL)
                    objBBDD.ExecuteNonQuery(s);
            }
            catch (Exception e)
            {
                Log.LogException(e, new string[] { "Error al Modificar la tabla NET14CLIENTESLIN" });
                throw e;
            }
        }

        /// <summary>
        /// Replaces CLIENTESLINFECHA with a DATE column that keeps its values: add, copy, drop the
        /// old column, then rename the copy to the old name. The rename must come before the last
        /// step, which adds a fresh, empty CLIENTESLINFECHA2 that would otherwise collide. In
        /// Oracle each ALTER commits on its own, so a failure midway leaves earlier steps applied,
        /// and a rerun fails on the first ADD.
        /// </summary>
        public static void Construir2(BBDD objBBDD)
        {
            SQL objSQL; //Objeto para Tratar los campos.
            objSQL = objBBDD.SQL;
            try
            {
                string sSql1;
                string sSql2;
                string sSql3;
                string sSql4;
                string sSql5;

                sSql1 = "ALTER TABLE NET14CLIENTESLIN ADD (CLIENTESLINFECHA2 DATE)";
                sSql2 = "UPDATE NET14CLIENTESLIN SET CLIENTESLINFECHA2 = CLIENTESLINFECHA";
                sSql3 = "ALTER TABLE NET14CLIENTESLIN DROP COLUMN CLIENTESLINFECHA";
                sSql4 = "ALTER TABLE NET14CLIENTESLIN RENAME COLUMN CLIENTESLINFECHA2 TO \"CLIENTESLINFECHA\"";
                sSql5 = "ALTER TABLE NET14CLIENTESLIN ADD CLIENTESLINFECHA2 DATE";

                string[] sSQL;
                sSQL = new string[]
                {
                    sSql1, sSql2, sSql3, sSql4, sSql5
                };
                foreach (string s in sSQL)
                    objBBDD.ExecuteNonQuery(s);
            }
            catch (Exception e)
            {
                Log.LogException(e, new string[] { "Error al Modificar la tabla NET14CLIENTESLIN" });
                throw e;
            }
        }

        /// <summary>
        /// Widens CLIENTESLINCODIGO from five to ten digits, the same width as CLIENTESCODIGO in
        /// the header table.
        /// </summary>
        public static void Construir3(BBDD objBBDD)
        {
            SQL objSQL; //Objeto para Tratar los campos.
            objSQL = objBBDD.SQL;
            try
            {
                string[] sSQL;
                sSQL = new string[]
                {
                 "alter table Net14ClientesLin  modify ( CLIENTESLINCODIGO NUMBER(10))"
                };

                foreach (string s in sSQL)
                    objBBDD.ExecuteNonQuery(s);
            }
            catch (Exception e)
            {
                Log.LogException(e, new string[] { "Error al Modificar la tabla NET14CLIENTESLIN" });
                throw e;
            }
        }

        /// <summary>
        /// Returns the unfiltered SELECT of every follow-up line, in no set order.
        /// </summary>
        public static string GetSQLSeguimientoCliente()
        {
            return "SELECT ClientesLinCodigo, ClientesCodigo, UsuariosCodigo, ClientesLinFecha, ClientesLinDescripcion FROM Net14ClientesLin";
        }
    }
}
