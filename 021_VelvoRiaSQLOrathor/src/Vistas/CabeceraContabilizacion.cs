/*
 * Creates or replaces the CabeceraContabilizacion view, which joins ImFra headers with TeCli and
 * FacRep and adds per-invoice figures taken from subqueries on ImFra1 and ImFra11. Concatenation
 * and number-to-text conversion come from the SQL helper object rather than being fixed in the
 * string. Errors are logged and rethrown.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Vistas
{
    public class CabeceraContabilizacion
    {
        public static void Construir(BBDD objTransaccion)
        {
            // The helper supplies SimboloConcat and ToChar. The join to FacRep compares
            // ImFra.NroFIm, converted with ToChar, against FacRep.FRNro, and also matches company,
            // series and invoice date.
            SQL objSQL = objTransaccion.SQL;

            try
            {
                // NumeroFactura joins the trimmed series, a hyphen and the number as text, e.g.
                // series 'A ' and number 15 give 'A-15'. Nombre joins CltEmpr and CltNom with no
                // separator, then adds each surname after a space.
                string[] aSqlSentences = new string[] { 
                                                         "CREATE OR REPLACE VIEW CabeceraContabilizacion AS SELECT TRIM(ImFra.EmIBCod) AS EmIBCod, TRIM(ImFra.SerFIm) AS SerFIm, ImFra.NroFIm, ImFra.PromFIm, ImFra.PresuFIm, ImFra.ParFIm, FacRep.FRFecAst AS Fecha, (RTRIM(ImFra.SerFIm)" + 
                                                         objSQL.SimboloConcat() + "'-'" + 
                                                         objSQL.SimboloConcat() + "RTRIM(" + objSQL.ToChar("ImFra.NroFIm") + ")) AS NumeroFactura, ImFra.CliFIm, ImFra.TipFIm, ImFra.SubvFIm, ImFra.IAD1FIm, ImFra.IAD2FIm, ImFra.IAD3FIm, ImFra.IAD4FIm, (RTRIM(TeCli.CltEmpr)" + 
                                                         objSQL.SimboloConcat() + "RTRIM(TeCli.CltNom)" +
                                                         objSQL.SimboloConcat() + "' '" +
                                                         objSQL.SimboloConcat() + "RTRIM(TeCli.CltApe1)" +
                                                         objSQL.SimboloConcat() + "' '" +
                                                         objSQL.SimboloConcat() + "RTRIM(TeCli.CltApe2)) AS Nombre, (SELECT ImFra1.AstFIm FROM ImFra1 WHERE ImFra.EmIBCod = ImFra1.EmIBCod AND ImFra.SerFIm = ImFra1.SerFIm AND ImFra.NroFIm = ImFra1.NroFIm AND NlinFIm = 1) AS AstFIm, (SELECT SUM(ImFra11.BasIim) FROM ImFra11 WHERE ImFra.EmIBCod = ImFra11.EmIBCod AND ImFra.SerFIm = ImFra11.SerFIm AND  ImFra.NroFIm = ImFra11.NroFIm) AS BasIim, (SELECT SUM(ImFra11.ImPIIm) FROM ImFra11 WHERE ImFra.EmIBCod = ImFra11.EmIBCod AND ImFra.SerFIm = ImFra11.SerFIm AND  ImFra.NroFIm = ImFra11.NroFIm) AS ImPIIm, (SELECT ((SUM(ImFra1.CanFIm * ImFra1.PreFim) * ImFra.PRetFIm) / 100) FROM ImFra1 WHERE ImFra.EmIBCod = ImFra1.EmIBCod AND ImFra.SerFIm = ImFra1.SerFIm AND ImFra.NroFIm = ImFra1.NroFIm AND ImFra.PRetFIm <> 0 AND ImFra1.TipoRFIm = 'F') AS PRetFIm, (SELECT ((SUM(ImFra1.CanFIm * ImFra1.PreFim) * ImFra.RetePor) / 100) FROM ImFra1 WHERE ImFra.EmIBCod = ImFra1.EmIBCod AND ImFra.SerFIm = ImFra1.SerFIm AND ImFra.NroFIm = ImFra1.NroFIm AND ImFra.RetePor <> 0 AND ImFra1.TipoRFIm = 'I') AS RetePor FROM Imfra, TeCli, FacRep WHERE ImFra.CliFIm = TeCli.CltCod AND ImFra.EmIBCod = FacRep.EmIBCod AND ImFra.SerFIm = FacRep.FRSer AND " +
                                                         objSQL.ToChar("ImFra.NroFIm") + " = FacRep.FRNro AND ImFra.FecFIm = FacRep.FRFec" 
                };

                foreach (string sSentencia in aSqlSentences)
                    objTransaccion.ExecuteNonQuery(sSentencia);
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al crear la vista CABECERACONTABILIZACION");
                throw ex;
            }
        }
    }
}
