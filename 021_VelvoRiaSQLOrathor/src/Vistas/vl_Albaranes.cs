/*
 * Defines the VL_ALBARANES view through a BBDD object, using two static builders that each issue
 * CREATE OR REPLACE FORCE VIEW under the same name. Whichever builder runs last determines the
 * view's definition. Each builder assembles the SQL text, splits it on semicolons and runs every
 * piece through ExecuteNonQuery on the supplied object. On any exception it logs a fixed message
 * and rethrows to the caller.
 */
using System;
using System.Windows.Forms;
using Zalvovex.BasesDatos;
using BrariTor;
using Zalvovex.TiposDatos;
using System.Data.Odbc;

namespace VelvoRia.SQLOrathor.Vistas
{
	public class vl_Albaranes
	{
        /// <summary>
        /// Takes the note amount straight from the header column FCGImpI and joins invoice links
        /// without aggregating them, so a note linked to two FACALB1 rows appears twice in the
        /// view.
        /// </summary>
        public static void Construir(BBDD objTransaccion)
        {
            string strVista;
            try
            {
                // The WHERE condition on rePro makes the comma join act as an inner match, so
                // notes whose supplier code has no rePro row are left out.
                strVista =
"CREATE OR REPLACE FORCE VIEW VL_ALBARANES " +
"AS " +

"select COSFAOC.EMIBCOD as Empresa, COSFAOC.PRRCOD as Proveedor, COSFAOC.FCGNro as NroAlbaran, COSFAOC.FCGFec as FechaAlbaran, " +
" COSFAOC.FCGImpI as ImporteAlbaran, " +
"TRIM(PRREMPR) || TRIM(PRRAPE1) || TRIM(PRRAPE2) || TRIM(',' || PRRNOM) as NombreProveedor, " +
" COSFAOC.FCGFAlbCon as FechaContAlbaran, FACALB.FFecC as FechaContFactura, decode(FACALB1.FNro,'','N','S') as ConFactura " +
"from COSFAOC " +
"LEFT JOIN FACALB1 ON (COSFAOC.EMIBCOD = FACALB1.EMIBCOD) and (COSFAOC.PRRCOD =FACALB1.PRRCOD) and (COSFAOC.FCGNro = FACALB1.FLNro) and (COSFAOC.FCGFec = FACALB1.FLFec) " +
"LEFT JOIN FACALB ON (FACALB.EMIBCOD = FACALB1.EMIBCOD) and (FACALB.FCAlbFac = FACALB1.FCAlbFac) and (FACALB.PRRCOD = FACALB1.PRRCOD) and (FACALB.FNro = FACALB1.FNro) and (FACALB.FFec = FACALB1.FFec), rePro " +
"where COSFAOC.PRRCOD = rePro.PRRCOD" 
                ;
                // The text holds no semicolon, so the split yields a single element and exactly
                // one statement is executed.
                string[] arrSQL = strVista.Split(';');
                foreach (string sSQLActual in arrSQL)
                {
                    objTransaccion.ExecuteNonQuery(sSQLActual);
                }
            }
            catch (Exception er)
            {
                // The exception is logged before being rethrown, so the failure is recorded
                // whatever the caller then does with it.
                Log.LogException(er, "Error al crear la vista VL_ALBARANES");
                throw er;
            }
        }

        /// <summary>
        /// Computes the amount as the sum of line bases from COSFAOL. The inner join drops notes
        /// without lines, and only headers with FCGALBFAC 'A' are kept. Example: lines of 10, 20
        /// and 30 give ImporteAlbaran 60; if FACALB1 were joined uncollapsed with two invoice
        /// links, each line would appear twice and the sum would be 120.
        /// </summary>
        public static void Construir1(BBDD objTransaccion)
        {
            string strVista;
            try
            {
                // Every non-aggregated select expression must be repeated exactly in GROUP BY,
                // including the name concatenation and decode. FACALB1 rows are first collapsed
                // to one per note, with the latest invoice posting date, so its lines are counted
                // once in a single group.
                strVista =
"CREATE OR REPLACE FORCE VIEW VL_ALBARANES " +
"AS " +
" ( " +
            
"  select COSFAOC.EMIBCOD as Empresa, COSFAOC.PRRCOD as Proveedor, COSFAOC.FCGNro as NroAlbaran, COSFAOC.FCGFec as FechaAlbaran, " +
                " SUM(FCGLBASI) as ImporteAlbaran, " +
                " TRIM(PRREMPR) || TRIM(PRRAPE1) || TRIM(PRRAPE2) || TRIM(',' || PRRNOM) as NombreProveedor, " +
                " COSFAOC.FCGFAlbCon as FechaContAlbaran, FACALB1.FFecC as FechaContFactura, decode(FACALB1.FNro,'','N','S') as ConFactura " +
                "from COSFAOC " +
                "INNER JOIN COSFAOL ON (COSFAOC.EMIBCOD  = COSFAOL.EMIBCOD " +
                "AND COSFAOC.FCGALBFAC = COSFAOL.FCGALBFAC " +
                "AND COSFAOC.PRRCOD = COSFAOL.PRRCOD " +
                "AND COSFAOC.FCGNRO = COSFAOL.FCGNRO " +
                "AND COSFAOC.FCGFEC = COSFAOL.FCGFEC) " +
                "LEFT JOIN (SELECT FACALB1.EMIBCOD, FACALB1.PRRCOD, FACALB1.FLNro, FACALB1.FLFec, MAX(FACALB.FFecC) as FFecC, MAX(FACALB1.FNro) as FNro " +
                "FROM FACALB1 LEFT JOIN FACALB ON (FACALB.EMIBCOD = FACALB1.EMIBCOD) and (FACALB.FCAlbFac = FACALB1.FCAlbFac) and (FACALB.PRRCOD = FACALB1.PRRCOD) and (FACALB.FNro = FACALB1.FNro) and (FACALB.FFec = FACALB1.FFec) " +
                "GROUP BY FACALB1.EMIBCOD, FACALB1.PRRCOD, FACALB1.FLNro, FACALB1.FLFec) FACALB1 " +
                "ON (COSFAOC.EMIBCOD = FACALB1.EMIBCOD) and (COSFAOC.PRRCOD =FACALB1.PRRCOD) and (COSFAOC.FCGNro = FACALB1.FLNro) and (COSFAOC.FCGFec = FACALB1.FLFec), rePro  " +
                "where COSFAOC.PRRCOD = rePro.PRRCOD " +
                "and COSFAOC.FCGALBFAC = 'A' "+
                "    GROUP BY COSFAOC.EMIBCOD, COSFAOC.PRRCOD, COSFAOC.FCGNro, COSFAOC.FCGFec, " +
                " TRIM(PRREMPR) || TRIM(PRRAPE1) || TRIM(PRRAPE2) || TRIM(',' || PRRNOM), " +
                " COSFAOC.FCGFAlbCon, FACALB1.FFecC, decode(FACALB1.FNro,'','N','S') " +
                ") " 

                ;
                // As in Construir, the statement contains no semicolon and runs as one call.
                string[] arrSQL = strVista.Split(';');
                foreach (string sSQLActual in arrSQL)
                {
                    objTransaccion.ExecuteNonQuery(sSQLActual);
                }
            }
            catch (Exception er)
            {
                Log.LogException(er, "Error al crear la vista VL_ALBARANES");
                throw er;
            }
        }
	}
	}
