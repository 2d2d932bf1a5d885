/*
 * Creates or replaces the CABECERADEVENGO view, with one row per invoice header in ImFra that has
 * a matching client in TeCli. Each row carries a readable invoice number, the client's full name,
 * the first line's AstFIm, the summed BasIim and ImPIIm from ImFra11, and two retention amounts
 * computed from ImFra1 lines. The concatenation operator and the number-to-text conversion come
 * from the database object's SQL helper; the rest of the statement text is fixed. The statements
 * in the array run one after another through ExecuteNonQuery, and any failure is logged with the
 * view name and thrown again to the caller.
 */
using System;

namespace VelvoRia.SQLOrathor.Vistas

{
    /// <summary>
    /// Static-only builder with no fields, so separate calls share no state.
    /// </summary>
    public class CabeceraDevengo
    {
        /// <summary>
        /// Takes the open database object, reads its SQL helper, builds the statement and executes
        /// it; it returns nothing and leaves the view in place for later queries. The statement
        /// names ImFra, ImFra1, ImFra11 and TeCli without a FORCE option, so those tables need to
        /// exist when it runs. AstFIm is read from the invoice line whose NlinFIm is 1, and it is
        /// null when that line is absent.
        /// </summary>
        public static void Construir(Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // Read before the try block, so a null objBBDD throws here and is not logged by the
            // catch below.
            Zalvovex.BasesDatos.SQL objSql = objBBDD.SQL;

            try
            {
                string[] strSentencias = new string[]{
                                                         "CREATE OR REPLACE VIEW CABECERADEVENGO (" +
                                                         "EMIBCOD, " +
                                                         "SERFIM, " +
                                                         "NROFIM, " +
                                                         "PROMFIM, " +
                                                         "PRESUFIM, " +
                                                         "PARFIM, " +
                                                         "FECHA, " +
                                                         "NUMEROFACTURA, " +
                                                         "CLIFIM, " +
                                                         "TIPFIM, " +
                                                         "SUBVFIM, " +
                                                         "IAD1FIM, " +
                                                         "IAD2FIM, " +
                                                         "IAD3FIM, " +
                                                         "IAD4FIM, " +
                                                         "NOMBRE, " +
                                                         "ASTFIM, " +
                                                         "BASIIM, " +
                                                         "IMPIIM, " +
                                                         "PRETFIM, " +
                                                         "RETEPOR" +
                                                         ") AS SELECT " +
                                                         "TRIM(ImFra.EmIBCod) AS EmIBCod, " +
                                                         "TRIM(ImFra.SerFIm) AS SerFIm, " +
                                                         "ImFra.NroFIm, " +
                                                         "ImFra.PromFIm, " +
                                                         "ImFra.PresuFIm, " +
                                                         "ImFra.ParFIm, " +
                                                         "ImFra.FecFIm AS Fecha, " +
                                                         "(RTRIM(ImFra.SerFIm) " +
                                                         objSql.SimboloConcat()  +
                                                         " '-' " +
                                                         objSql.SimboloConcat() +
                                                         " RTRIM(" +
                                                         objSql.ToChar("ImFra.NroFIm") +
                                                         ")) AS NumeroFactura, " +
                                                         "ImFra.CliFIm, " +
                                                         "ImFra.TipFIm, " +
                                                         "ImFra.SubvFIm, " +
                                                         "ImFra.IAD1FIm, " +
                                                         "ImFra.IAD2FIm, " +
                                                         "ImFra.IAD3FIm, " +
                                                         "ImFra.IAD4FIm, " +
                                                         "(RTRIM(TeCli.CltEmpr) " +
                                                         objSql.SimboloConcat() + 
                                                         " RTRIM(TeCli.CltNom) " +
                                                         objSql.SimboloConcat() + 
                                                         " ' ' " +
                                                         objSql.SimboloConcat() + 
                                                         " RTRIM(TeCli.CltApe1) " +
                                                         objSql.SimboloConcat() + 
                                                         " ' ' " +
                                                         objSql.SimboloConcat() +
                                                         " RTRIM(TeCli.CltApe2)) AS Nombre, " +
                                                         "(SELECT ImFra1.AstFIm FROM ImFra1 WHERE ImFra.EmIBCod = ImFra1.EmIBCod " +
                                                         "AND ImFra.SerFIm = ImFra1.SerFIm " +
                                                         "AND ImFra.NroFIm = ImFra1.NroFIm " +
                                                         "AND NlinFIm = 1) AS AstFIm, " +
                                                         "(SELECT SUM(ImFra11.BasIim) FROM ImFra11 WHERE ImFra.EmIBCod = ImFra11.EmIBCod " +
                                                         "AND  ImFra.SerFIm = ImFra11.SerFIm " +
                                                         "AND  ImFra.NroFIm = ImFra11.NroFIm) AS BasIim, " +
                                                         "(SELECT SUM(ImFra11.ImPIIm) FROM ImFra11 WHERE ImFra.EmIBCod = ImFra11.EmIBCod " +
                                                         "AND  ImFra.SerFIm = ImFra11.SerFIm " +
                                                         "AND  ImFra.NroFIm = ImFra11.NroFIm) AS ImPIIm, " +
                                                         "(SELECT ((SUM(ImFra1.CanFIm * ImFra1.PreFim) * ImFra.PRetFIm) / 100) FROM ImFra1 WHERE " +
                                                         "ImFra.EmIBCod = ImFra1.EmIBCod AND ImFra.SerFIm = ImFra1.SerFIm " +
                                                         "AND ImFra.NroFIm = ImFra1.NroFIm AND ImFra.PRetFIm <> 0 AND ImFra1.TipoRFIm = 'F') AS PRetFIm, (SELECT ((SUM(ImFra1.CanFIm * ImFra1.PreFim) * ImFra.RetePor) / 100) " +
                                                         "FROM ImFra1 WHERE ImFra.EmIBCod = ImFra1.EmIBCod " +
                                                         "AND ImFra.SerFIm = ImFra1.SerFIm " +
                                                         "AND ImFra.NroFIm = ImFra1.NroFIm " +
                                                         "AND ImFra.RetePor <> 0 AND ImFra1.TipoRFIm = 'I') AS RetePor " +
                                                         "FROM ImFra, TeCli WHERE ImFra.CliFIm = TeCli.CltCod"}; 

                // Runs the statements in array order; a failure stops the loop, and the remaining
                // ones are not executed.
                foreach(string strSentencia in strSentencias)
                    objBBDD.ExecuteNonQuery(strSentencia);
            }
            catch (Exception ex)
            {
                // Logs the exception with the view name, then rethrows it so the caller still sees
                // the failure.
                BrariTor.Log.LogException(ex, "Error al crear la vista CABECERADEVENGO");
                throw ex;
            }
        }
    }
}
