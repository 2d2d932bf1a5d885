/*
 * Manages the CONCWLA table of concepts, keyed by company code, CONCEMPRES code and concept name,
 * where each row holds a description, a CONCWLA value and a timestamp. Construir creates the table
 * with a foreign key to CONCWLA1. For that reason DarConformidad first inserts the CONCWLA1 row or
 * updates its path, and only then inserts or updates the concept row. The read methods either
 * return SQL text for the caller to run, or execute a scalar query and return its result as a
 * string. Every query is built by concatenating values passed through TratarCadena and
 * TratarFecha.
 */
#region Using

using System;
using Zalvovex.BasesDatos;
using _Log = BrariTor.Log;
using _Types = Zalvovex.TiposDatos;
#endregion

namespace VelvoRia.SQLOrathor.Tablas
{
    public class Concwla
    {
        #region Constructor de la tabla

        /// <summary>
        /// Construye nuevas estructuras dentro de la tabla
        /// </summary>
        /// <param name="objBBDD"></param>
        public static void Construir(BBDD objBBDD)
        {
            try
            {
                // The primary key makes company, CONCEMPRES and concept name unique together. The
                // foreign key requires a matching CONCWLA1 row, so the CONCWLA1 table must already
                // exist when this runs, and its row must exist before any concept is inserted.
                string[] sQueryArray =
                {
                    "Create Table CONCWLA (" +
                    "  CONCEMIBCO   CHAR(10) NOT NULL, " +
                    "CONCEMPRES   CHAR(30) NOT NULL, " +
                    "CONCNOMBRE CHAR(10) NOT NULL, " +
                    "CONCDESCRI     CHAR(30), " +
                    "CONCWLA  CHAR(30), " +
                    "CONCWLAEST   DATE" +
                    ", CONSTRAINT PK_ConcWLA PRIMARY KEY (CONCEMIBCO,CONCEMPRES,CONCNOMBRE)" +
                    ",  CONSTRAINT FK_CONCWLA_CONCWLA1 FOREIGN KEY (CONCEMIBCO,CONCEMPRES) REFERENCES CONCWLA1 (CONCEMIBCO,CONCEMPRES)" +
                    ")"
                };

                foreach (string sQuery in sQueryArray)
                {
                    objBBDD.ExecuteNonQuery(sQuery);
                }
            }
            catch (Exception ex)
            {
                // Logs the failure and rethrows it, so a failed CREATE TABLE still reaches the
                // caller.
                _Log.LogException(ex, "Error al crear la tabla CONCWLA: " + ex.Message);
                throw ex;
            }
        }
        #endregion

        /// <summary>
        /// Returns only the SELECT text; the caller runs it to list the concepts of one company and
        /// CONCEMPRES pair.
        /// </summary>
        public static string GetDataForGrid(string sCodigoEmpresa, string sCodigoWlab, BBDD objBBDD)
        {

            string sQuery = "SELECT CONCNOMBRE, CONCDESCRI, CONCWLA FROM CONCWLA WHERE" + objBBDD.SQL.TratarCadena("CONCEMIBCO", sCodigoEmpresa.Trim()) + "AND" + objBBDD.SQL.TratarCadena("CONCEMPRES", sCodigoWlab.Trim());

            return sQuery;
        }

        /// <summary>
        /// Works as an upsert over two tables. First the CONCWLA1 row is created or has its path
        /// updated, because the concept row's foreign key needs it. Then the concept is inserted,
        /// or its description and CONCWLA value are updated.
        /// </summary>
        public static void DarConformidad(string sConcnombre, string sConcdescri, string sConcwla, string sIdEmpresa, string sCodigoWlab, string sRuta, BBDD objBBDD)
        {
            if (!Concwla1.ExisteInConcwla1(sConcnombre, sIdEmpresa, sCodigoWlab, objBBDD))
            {
                Concwla1.InsertarInConcwla1(sIdEmpresa, sCodigoWlab, sRuta,objBBDD);
            }
            else
            {
                UpdateRuta(sIdEmpresa, sCodigoWlab, sRuta, objBBDD);
            }

            if (!ExisteInConcwla(sConcnombre, sIdEmpresa, sCodigoWlab, objBBDD))
            {
                InsertarInConcwla(sConcnombre, sConcdescri, sConcwla, sIdEmpresa, sCodigoWlab, objBBDD);
            }
            else
            {
                UpdateConcwla(sConcnombre, sConcdescri, sConcwla, sIdEmpresa, sCodigoWlab, objBBDD);
            }
        }

        /// <summary>
        /// Returns whether any CONCWLA1 row was changed for the company and CONCEMPRES pair.
        /// </summary>
        private static bool UpdateRuta(string sIdEmpresa, string sCodigoWlab, string sRuta, BBDD objBBDD)
        {
            string sQuery =  "UPDATE CONCWLA1 SET CONCPATHWL = " + objBBDD.SQL.TratarCadena(sRuta)
                + " WHERE " + objBBDD.SQL.TratarCadena("CONCEMIBCO", sIdEmpresa)
                + "AND " + objBBDD.SQL.TratarCadena("CONCEMPRES", sCodigoWlab);

                
            if (objBBDD.ExecuteNonQuery(sQuery) > 0)
            {
                return true;
            }
            return false;
        }
         
        private static bool UpdateConcwla(string sConcnombre, string sConcdescri, string sConcwla, string sIdEmpresa, string sCodigoWlab, BBDD objBBDD)
        {
            try
            {
                // Each update also stamps CONCWLAEST with the current time, as the insert does.
                string sQuery = "UPDATE CONCWLA SET CONCDESCRI = " + objBBDD.SQL.TratarCadena(sConcdescri)
                + ", CONCWLA = " + objBBDD.SQL.TratarCadena(sConcwla)
                + ", CONCWLAEST = " + objBBDD.SQL.TratarFecha(DateTime.Now)
                + " WHERE " + objBBDD.SQL.TratarCadena("CONCEMIBCO", sIdEmpresa)
                + "AND " + objBBDD.SQL.TratarCadena("CONCEMPRES", sCodigoWlab)
                + "AND " + objBBDD.SQL.TratarCadena("CONCNOMBRE", sConcnombre);

                if (objBBDD.ExecuteNonQuery(sQuery) > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                _Log.LogException(ex, "Error en Query = UPDATE CONCWLA");
                throw ex;
            }            
        }

        private static bool ExisteInConcwla(string sConcnombre, string sIdEmpresa, string sCodigoWlab, BBDD objBBDD)
        {
            // Any count above zero means the concept exists; the primary key keeps the count at 0
            // or 1.
            string sQuery = "SELECT COUNT(*) FROM CONCWLA WHERE " + objBBDD.SQL.TratarCadena("CONCNOMBRE", sConcnombre)
                        + " AND" + objBBDD.SQL.TratarCadena("CONCEMIBCO", sIdEmpresa)
                        + "AND " + objBBDD.SQL.TratarCadena("CONCEMPRES", sCodigoWlab);

            if (objBBDD.ExecuteInt64(sQuery) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Counts the concepts of one company and CONCEMPRES pair and returns the number as the
        /// text ExecuteString yields.
        /// </summary>
        public static string GetCantConceptos(string sCodigoEmpresa, string sCodigoWlab, BBDD objBBDD)
        {
            string sQuery = "";
            sQuery = "SELECT COUNT(*) FROM CONCWLA WHERE " + objBBDD.SQL.TratarCadena("CONCEMIBCO", sCodigoEmpresa)
             + "AND " + objBBDD.SQL.TratarCadena("CONCEMPRES", sCodigoWlab);
            return objBBDD.ExecuteString(sQuery);
        }

        private static bool InsertarInConcwla(string sConcnombre, string sConcdescri, string sConcwla, string sIdEmpresa, string sCodigoWlab, BBDD objBBDD)
        {
            string sQuery = "";
            try
            {
                

                 // Writes all six columns, with CONCWLAEST set to the current time. On failure,
                 // the full query text is logged before the exception is rethrown.
                 sQuery = "INSERT INTO CONCWLA (CONCNOMBRE, CONCDESCRI, CONCWLA, CONCEMIBCO, CONCEMPRES, CONCWLAEST ) VALUES ("
                                    + objBBDD.SQL.TratarCadena(sConcnombre).Trim()
                             + "," + objBBDD.SQL.TratarCadena(sConcdescri).Trim()
                             + "," + objBBDD.SQL.TratarCadena(sConcwla).Trim()
                             + "," + objBBDD.SQL.TratarCadena(sIdEmpresa).Trim()
                             + "," + objBBDD.SQL.TratarCadena(sCodigoWlab).Trim()
                             + "," + objBBDD.SQL.TratarFecha(DateTime.Now)
                             + ")";

                if (objBBDD.ExecuteNonQuery(sQuery) > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                _Log.LogException(ex, new string[] { "Parámetros extra: Query = " + sQuery });
                throw ex;
            }
        }

        public static string GetConcwla(string sCodigoEmpresa, string sCodigoWlab, string sConcepto, BBDD objBBDD)
        {
            string sQuery = "";
            sQuery = "SELECT CONCWLA FROM CONCWLA WHERE " 
                   + objBBDD.SQL.TratarCadena("CONCEMIBCO", sCodigoEmpresa)
                   + "AND " + objBBDD.SQL.TratarCadena("CONCEMPRES", sCodigoWlab)
                   + "AND " + objBBDD.SQL.TratarCadena("CONCNOMBRE", sConcepto); 

            return objBBDD.ExecuteString(sQuery);
        }

        /// <summary>
        /// Counts how many distinct CONCEMPRES codes the company has concepts for, returned as
        /// text.
        /// </summary>
        public static string GetCantDeEmpresaWinLab(string sCodigoEmpresa, BBDD objBBDD)
        {
            string sQuery = "";
            sQuery = "SELECT COUNT (DISTINCT CONCEMPRES)"
                   + "FROM CONCWLA WHERE " + objBBDD.SQL.TratarCadena("CONCEMIBCO", sCodigoEmpresa);

            return objBBDD.ExecuteString(sQuery);
        }

        /// <summary>
        /// Selects the CONCEMPRES of each concept row for the company, so a company with several
        /// concepts repeats its code once per row.
        /// </summary>
        public static string GetCodEmpresaWinLab(string sCodigoEmpresa, BBDD objBBDD)
        {
            string sQuery = "";
            sQuery = "SELECT CONCEMPRES"
                   + " FROM CONCWLA WHERE " + objBBDD.SQL.TratarCadena("CONCEMIBCO", sCodigoEmpresa);

            return objBBDD.ExecuteString(sQuery);
        }
    }
}
