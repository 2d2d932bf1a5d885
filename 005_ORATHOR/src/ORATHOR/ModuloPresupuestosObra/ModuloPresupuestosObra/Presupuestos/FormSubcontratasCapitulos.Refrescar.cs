/*
 * Reloads one chapter of one work (sCodigoObra, sCodigoCapitulo) on this form and repairs
 * contradictory subcontracting marks in the database. Refrescar first fills the unit, amount and
 * rounded average-price editors for the MO, MAT, MAQ, PAR and TOT groups, plus the chapter-level
 * figures and the marked figures. For each group it then reads three facts: whether the displayed
 * average price is zero, whether a G12SubPr record exists for that TipoUnitario, and whether the
 * chapter row marks the group. A fixed decision table may mark or unmark the chapter row in a
 * short transaction of its own and log the repair, and the group's check editor, appearance and
 * enabled state are then set from the corrected flags. The NoSubcontratable and NoAnulable flags
 * are form fields that keep their values after the call, while the marked flags are locals.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Zalvovex.WinForms.Util;
using VelvoRia.LogicaNegocio;
using Zalvovex.BasesDatos;
using static VelvoRia.LogicaNegocio.Enumerados;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.SQLOrathor;
using ORATHOR.Comunicacion;

namespace ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Presupuestos
{
    public partial class FormSubcontratasCapitulos : Form, IScreenId
    {

        /// <summary>
        /// Runs in a fixed order that later steps depend on. All editors are filled first, because
        /// the NoSubcontratable flags are read back from the average-price editors rather than from
        /// the database. All five groups' flags and marks are read before any repair, so a repair
        /// in one group never changes the inputs of another. Each repair commits on its own, so a
        /// failure in a later group leaves the repairs of earlier groups in place.
        /// </summary>
        private void Refrescar()
        {
            // This single connection serves every read and every transactional write below. The
            // repair blocks begin and commit transactions on this same object, so the reads before
            // them do not run inside a transaction started by this method.
            BBDD BBDDConexion = BBDDOrathor.GetConexionPrincipal();

            // Wherever the units Value is tested it goes through Convert.ToDecimal, so a null
            // Value counts as zero there.
            objZalvovexNumericEditorUnidadesMO.Value = VelvoRia.SQLOrathor.EstructuraLogica.Subcontratas.GetUnidadesManoObraCapitulos(this.sCodigoObra, this.sCodigoCapitulo, BBDDConexion);
            // Unlike the units Value, the amount Value is divided directly in the next line, with
            // no Convert.ToDecimal.
            objZalvovexCurrencyEditorImporteMO.Value = VelvoRia.SQLOrathor.EstructuraLogica.Subcontratas.GetImporteManoObraCapitulos(this.sCodigoObra, this.sCodigoCapitulo, BBDDConexion);
            // The average price is written only when units are non-zero; with zero units the
            // division is skipped and the editor keeps whatever it held before. Math.Round to 2
            // places on a decimal rounds half to even: an amount of 1000 over 3 units gives
            // 333.333… and shows 333.33, and 0.125 would become 0.12, not 0.13.
            if (Convert.ToDecimal(objZalvovexNumericEditorUnidadesMO.Value) != 0) { objZalvovexCurrencyEditorPrecioMedioMO.Value = System.Math.Round(objZalvovexCurrencyEditorImporteMO.Value / Convert.ToDecimal(objZalvovexNumericEditorUnidadesMO.Value), 2); }

            // MAT follows the MO pattern: units, amount, then a guarded average price, all from
            // the Subcontratas chapter totals.
            objZalvovexNumericEditorUnidadesMAT.Value = VelvoRia.SQLOrathor.EstructuraLogica.Subcontratas.GetUnidadesMaterialesCapitulos(this.sCodigoObra, this.sCodigoCapitulo, BBDDConexion);
            objZalvovexCurrencyEditorImporteMAT.Value = VelvoRia.SQLOrathor.EstructuraLogica.Subcontratas.GetImporteMaterialesCapitulos(this.sCodigoObra, this.sCodigoCapitulo, BBDDConexion);
            // This average is what bMATNoSubcontratable is later derived from, so a change to the
            // rounding or the guard here changes whether the MAT group counts as subcontractable.
            if (Convert.ToDecimal(objZalvovexNumericEditorUnidadesMAT.Value) != 0) { objZalvovexCurrencyEditorPrecioMedioMAT.Value = System.Math.Round(objZalvovexCurrencyEditorImporteMAT.Value / Convert.ToDecimal(objZalvovexNumericEditorUnidadesMAT.Value), 2); }

            // MAQ repeats the same three steps; the resulting average later decides
            // bMAQNoSubcontratable.
            objZalvovexNumericEditorUnidadesMAQ.Value = VelvoRia.SQLOrathor.EstructuraLogica.Subcontratas.GetUnidadesMaquinariaCapitulos(this.sCodigoObra, this.sCodigoCapitulo, BBDDConexion);
            objZalvovexCurrencyEditorImporteMAQ.Value = VelvoRia.SQLOrathor.EstructuraLogica.Subcontratas.GetImporteMaquinariaCapitulos(this.sCodigoObra, this.sCodigoCapitulo, BBDDConexion);
            if (Convert.ToDecimal(objZalvovexNumericEditorUnidadesMAQ.Value) != 0) { objZalvovexCurrencyEditorPrecioMedioMAQ.Value = System.Math.Round(objZalvovexCurrencyEditorImporteMAQ.Value / Convert.ToDecimal(objZalvovexNumericEditorUnidadesMAQ.Value), 2); }

            // PAR repeats the same three steps; the resulting average later decides
            // bPARNoSubcontratable.
            objZalvovexNumericEditorUnidadesPAR.Value = VelvoRia.SQLOrathor.EstructuraLogica.Subcontratas.GetUnidadesPartidasCapitulos(this.sCodigoObra, this.sCodigoCapitulo, BBDDConexion);
            objZalvovexCurrencyEditorImportePAR.Value = VelvoRia.SQLOrathor.EstructuraLogica.Subcontratas.GetImportePartidasCapitulos(this.sCodigoObra, this.sCodigoCapitulo, BBDDConexion);
            if (Convert.ToDecimal(objZalvovexNumericEditorUnidadesPAR.Value) != 0) { objZalvovexCurrencyEditorPrecioMedioPAR.Value = System.Math.Round(objZalvovexCurrencyEditorImportePAR.Value / Convert.ToDecimal(objZalvovexNumericEditorUnidadesPAR.Value), 2); }

            // TOT units and amount come from their own queries rather than from adding the four
            // rows above, so this method does not force the TOT row to equal their sum. Its
            // average later decides bTOTNoSubcontratable.
            objZalvovexNumericEditorUnidadesTOT.Value = VelvoRia.SQLOrathor.EstructuraLogica.Subcontratas.GetUnidadesTotalesCapitulos(this.sCodigoObra, this.sCodigoCapitulo, BBDDConexion);
            objZalvovexCurrencyEditorImporteTOT.Value = VelvoRia.SQLOrathor.EstructuraLogica.Subcontratas.GetImporteTotalesCapitulos(this.sCodigoObra, this.sCodigoCapitulo, BBDDConexion);
            if (Convert.ToDecimal(objZalvovexNumericEditorUnidadesTOT.Value) != 0) { objZalvovexCurrencyEditorPrecioMedioTOT.Value = System.Math.Round(objZalvovexCurrencyEditorImporteTOT.Value / Convert.ToDecimal(objZalvovexNumericEditorUnidadesTOT.Value), 2); }

            // Chapter-level figures read from the Capitulo table; they are shown as returned, with
            // no rounding and no zero check.
            objZalvovexNumericEditorUnidadesPendientesEjecucion.Value = VelvoRia.SQLOrathor.Tablas.Capitulo.UnidadesPendientesEjecucion(this.sCodigoObra, this.sCodigoCapitulo, BBDDConexion);
            objZalvovexCurrencyEditorPrecioPrevistoProyecto.Value = VelvoRia.SQLOrathor.Tablas.Capitulo.PrecioPrevistoProyecto(this.sCodigoObra, this.sCodigoCapitulo, BBDDConexion);
            objZalvovexCurrencyEditorPrecioVenta.Value = VelvoRia.SQLOrathor.Tablas.Capitulo.PrecioVenta(this.sCodigoObra, this.sCodigoCapitulo, BBDDConexion);
            objZalvovexTextEditorDescripcion.Text = VelvoRia.SQLOrathor.Tablas.Capitulo.DescripcionLarga(this.sCodigoObra, this.sCodigoCapitulo, BBDDConexion);

            // The editors ending in Subcontrata show the figures returned by the Capitulo
            // "Marcado" queries. They are only displayed here and play no part in the flags or
            // repairs below.
            objZalvovexNumericEditorUnidadesMOSubcontrata.Value = VelvoRia.SQLOrathor.Tablas.Capitulo.UnidadesMarcadoManoObra(this.sCodigoObra, this.sCodigoCapitulo, BBDDConexion);
            objZalvovexCurrencyEditorImporteMOSubcontrata.Value = VelvoRia.SQLOrathor.Tablas.Capitulo.ImporteMarcadoManoObra(this.sCodigoObra, this.sCodigoCapitulo, BBDDConexion);
            // Same zero-units guard as the main rows: with 0 marked units the marked average price
            // is left as it was.
            if (Convert.ToDecimal(objZalvovexNumericEditorUnidadesMOSubcontrata.Value) != 0) { objZalvovexCurrencyEditorPrecioMedioMOSubcontrata.Value = System.Math.Round(objZalvovexCurrencyEditorImporteMOSubcontrata.Value / Convert.ToDecimal(objZalvovexNumericEditorUnidadesMOSubcontrata.Value), 2); }

            // Marked MAT units and amount, followed by the same guarded average.
            objZalvovexNumericEditorUnidadesMATSubcontrata.Value = VelvoRia.SQLOrathor.Tablas.Capitulo.UnidadesMarcadoMaterial(this.sCodigoObra, this.sCodigoCapitulo, BBDDConexion);
            objZalvovexCurrencyEditorImporteMATSubcontrata.Value = VelvoRia.SQLOrathor.Tablas.Capitulo.ImporteMarcadoMaterial(this.sCodigoObra, this.sCodigoCapitulo, BBDDConexion);
            if (Convert.ToDecimal(objZalvovexNumericEditorUnidadesMATSubcontrata.Value) != 0) { objZalvovexCurrencyEditorPrecioMedioMATSubcontrata.Value = System.Math.Round(objZalvovexCurrencyEditorImporteMATSubcontrata.Value / Convert.ToDecimal(objZalvovexNumericEditorUnidadesMATSubcontrata.Value), 2); }

            // Marked MAQ units and amount, followed by the same guarded average.
            objZalvovexNumericEditorUnidadesMAQSubcontrata.Value = VelvoRia.SQLOrathor.Tablas.Capitulo.UnidadesMarcadoMaquinaria(this.sCodigoObra, this.sCodigoCapitulo, BBDDConexion);
            objZalvovexCurrencyEditorImporteMAQSubcontrata.Value = VelvoRia.SQLOrathor.Tablas.Capitulo.ImporteMarcadoMaquinaria(this.sCodigoObra, this.sCodigoCapitulo, BBDDConexion);
            if (Convert.ToDecimal(objZalvovexNumericEditorUnidadesMAQSubcontrata.Value) != 0) { objZalvovexCurrencyEditorPrecioMedioMAQSubcontrata.Value = System.Math.Round(objZalvovexCurrencyEditorImporteMAQSubcontrata.Value / Convert.ToDecimal(objZalvovexNumericEditorUnidadesMAQSubcontrata.Value), 2); }

            // Marked PAR units and amount, followed by the same guarded average.
            objZalvovexNumericEditorUnidadesPARSubcontrata.Value = VelvoRia.SQLOrathor.Tablas.Capitulo.UnidadesMarcadoPartidas(this.sCodigoObra, this.sCodigoCapitulo, BBDDConexion);
            objZalvovexCurrencyEditorImportePARSubcontrata.Value = VelvoRia.SQLOrathor.Tablas.Capitulo.ImporteMarcadoPartidas(this.sCodigoObra, this.sCodigoCapitulo, BBDDConexion);
            if (Convert.ToDecimal(objZalvovexNumericEditorUnidadesPARSubcontrata.Value) != 0) { objZalvovexCurrencyEditorPrecioMedioPARSubcontrata.Value = System.Math.Round(objZalvovexCurrencyEditorImportePARSubcontrata.Value / Convert.ToDecimal(objZalvovexNumericEditorUnidadesPARSubcontrata.Value), 2); }

            // Marked TOT units, read by its own query like the other marked rows.
            objZalvovexNumericEditorUnidadesTOTSubcontrata.Value = VelvoRia.SQLOrathor.Tablas.Capitulo.UnidadesMarcadoTotales(this.sCodigoObra, this.sCodigoCapitulo, BBDDConexion);

            objZalvovexCurrencyEditorImporteTOTSubcontrata.Value = VelvoRia.SQLOrathor.Tablas.Capitulo.ImporteMarcadoTotal(this.sCodigoObra, this.sCodigoCapitulo, BBDDConexion);
            // Guarded marked TOT average; as above, 1000 over 3 marked units shows 333.33.
            if (Convert.ToDecimal(objZalvovexNumericEditorUnidadesTOTSubcontrata.Value) != 0) { objZalvovexCurrencyEditorPrecioMedioTOTSubcontrata.Value = System.Math.Round(objZalvovexCurrencyEditorImporteTOTSubcontrata.Value / Convert.ToDecimal(objZalvovexNumericEditorUnidadesTOTSubcontrata.Value), 2); }

            // NoSubcontratable is true exactly when the displayed MO average price is zero. For
            // example, 5 units with amount 0 give 0.00, and amount 0.004 over 1 unit also rounds
            // to 0.00, so both set the flag. With zero units the price was not rewritten, so the
            // flag depends on the value the editor already held.
            if (Convert.ToDecimal(objZalvovexCurrencyEditorPrecioMedioMO.Value) == 0) { bMONoSubcontratable = true; }
            else { bMONoSubcontratable = false; }

            // NoAnulable is true when a G12SubPr record exists for this work, chapter and
            // TipoUnitario.MAO. Each group passes its own TipoUnitario value to the same lookup.
            if (VelvoRia.SQLOrathor.Tablas.G12SubPr.Existe(this.sCodigoObra, this.sCodigoCapitulo, TipoUnitario.MAO, BBDDConexion)) { bMONoAnulable = true; }
            else { bMONoAnulable = false; }

            // Only a stored value of exactly 1 counts as marked; any other value reads as
            // unmarked.
            Boolean bManoObraMarcada = (VelvoRia.SQLOrathor.Tablas.Capitulo.MarcadoManoObra(this.sCodigoObra, this.sCodigoCapitulo, BBDDConexion) == 1);

            // MAT flags come from the MAT average price, TipoUnitario.MAT and MarcadoMaterial, in
            // the same way as MO.
            if (Convert.ToDecimal(objZalvovexCurrencyEditorPrecioMedioMAT.Value) == 0) { bMATNoSubcontratable = true; }
            else { bMATNoSubcontratable = false; }

            if (VelvoRia.SQLOrathor.Tablas.G12SubPr.Existe(this.sCodigoObra, this.sCodigoCapitulo, TipoUnitario.MAT, BBDDConexion)) { bMATNoAnulable = true; }
            else { bMATNoAnulable = false; }

            Boolean bMaterialMarcado = (VelvoRia.SQLOrathor.Tablas.Capitulo.MarcadoMaterial(this.sCodigoObra, this.sCodigoCapitulo, BBDDConexion) == 1);

            // MAQ flags come from the MAQ average price, TipoUnitario.MAQ and MarcadoMaquinaria.
            if (Convert.ToDecimal(objZalvovexCurrencyEditorPrecioMedioMAQ.Value) == 0) { bMAQNoSubcontratable = true; }
            else { bMAQNoSubcontratable = false; }

            if (VelvoRia.SQLOrathor.Tablas.G12SubPr.Existe(this.sCodigoObra, this.sCodigoCapitulo, TipoUnitario.MAQ, BBDDConexion)) { bMAQNoAnulable = true; }
            else { bMAQNoAnulable = false; }

            Boolean bMaquinariaMarcada = (VelvoRia.SQLOrathor.Tablas.Capitulo.MarcadoMaquinaria(this.sCodigoObra, this.sCodigoCapitulo, BBDDConexion) == 1);

            // PAR flags come from the PAR average price, TipoUnitario.PAR and MarcadoPartida.
            if (Convert.ToDecimal(objZalvovexCurrencyEditorPrecioMedioPAR.Value) == 0) { bPARNoSubcontratable = true; }
            else { bPARNoSubcontratable = false; }

            if (VelvoRia.SQLOrathor.Tablas.G12SubPr.Existe(this.sCodigoObra, this.sCodigoCapitulo, TipoUnitario.PAR, BBDDConexion)) { bPARNoAnulable = true; }
            else { bPARNoAnulable = false; }

            Boolean bPartidaMarcada = (VelvoRia.SQLOrathor.Tablas.Capitulo.MarcadoPartida(this.sCodigoObra, this.sCodigoCapitulo, BBDDConexion) == 1);

            // TOT flags come from the TOT average price, TipoUnitario.TOT and MarcadoTotal.
            if (Convert.ToDecimal(objZalvovexCurrencyEditorPrecioMedioTOT.Value) == 0) { bTOTNoSubcontratable = true; }
            else { bTOTNoSubcontratable = false; }

            if (VelvoRia.SQLOrathor.Tablas.G12SubPr.Existe(this.sCodigoObra, this.sCodigoCapitulo, TipoUnitario.TOT, BBDDConexion)) { bTOTNoAnulable = true; }
            else { bTOTNoAnulable = false; }

            Boolean bTotalMarcado = (VelvoRia.SQLOrathor.Tablas.Capitulo.MarcadoTotal(this.sCodigoObra, this.sCodigoCapitulo, BBDDConexion) == 1);

            // Decision table for MO over (NoSubcontratable, Marcada, NoAnulable). T,T,T only
            // clears the in-memory NoSubcontratable and writes nothing. T,T,F unmarks the chapter.
            // T,F,T and F,F,T mark it. The other four combinations (T,F,F; F,T,T; F,T,F; F,F,F)
            // pass through unchanged.
            if ((bMONoSubcontratable == true) && (bManoObraMarcada == true) && (bMONoAnulable == true))
            {
                // Clearing the flag lets the display chain below skip the not-subcontractable
                // branch and reach the NoAnulable branch, so the group shows as checked and
                // locked.
                bMONoSubcontratable = false; //Esto es que no pasa nada, que todo esta ok, podemos continuar.
            }
                //Dentro del else if que abarca 4 if (*************), se pone este codigo para que capitur posibles
                //incosistencias que puedan ocurrir, y de las cuales se tenga conocimiento (aunque a priori no ocurran).
                //Este codigo esta puesto mediante prueba y error (es una especie de tapado de agujeros).
                //Para evitar errores como los siguientes: Saltar un Assert en Release, mientras no aparece en Debug,
                //Realizar un tratamiento en Release y no en Debug, y viceversa, etc.....
            else if ((bMONoSubcontratable == true) && (bManoObraMarcada == true) && (bMONoAnulable == false))
            {
                // Case T,T,F: zero price, marked, and no G12SubPr record. The mark is removed so
                // the chapter row agrees with the zero price.
                try
                {
                    // The write runs in its own transaction on the shared connection. The order
                    // begin, change, commit has to stay as it is.
                    BBDDConexion.beginTransaction();
                        VelvoRia.SQLOrathor.Tablas.Capitulo.DesmarcarManoObra(this.sCodigoObra, this.sCodigoCapitulo, BBDDConexion);
                    BBDDConexion.commitTransaction();

                    // The log entry is written only after the commit returns, and it includes the
                    // work and chapter codes so the repair can be traced.
                    BrariTor.Log.LogFormateado(new string[] {
                        "Existe una inconsistencia en los datos, dicha inconsistencia esta en el segundo punto:",
                        "-El capítulo es no subcontratable (no existen unidades o no existe importe o ambas cosas).",
                        "-El capítulo esta marcado para subcontratar (no puede estar marcado para subcontratar si acabamos de decir que es no subcontratable).",
                        "-El capítulo es anulable (no existe todavía la subcontrata).",
                        "Solución:",
                        "Se desmarca la mano de obra del capítulo (pues no debería estar subcontratada careciendo de unidades o de importe o de ambas)",
                        "Se ha hecho para la obra: " + this.sCodigoObra + ", y capítulo: " + this.sCodigoCapitulo + "."});

                    // The local changes only after the write and the log succeed. On an exception
                    // it keeps the value read from the database, and the display step uses that.
                    bManoObraMarcada = false;
                }
                catch (Exception ex)
                {
                    // On any exception thrown inside the try, the transaction is rolled back, the
                    // exception is logged and the standard error message is shown. Execution then
                    // continues to the display step with the flags as they were read.
                    BBDDConexion.rollbackTransaction();
                    BrariTor.Log.LogException(ex);
                    LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
                }
            }
            else if ((bMONoSubcontratable == true) && (bManoObraMarcada == false) && (bMONoAnulable == true))
            {
                // Case T,F,T: zero price, not marked, and a G12SubPr record present. The chapter
                // row is marked.
                try
                {
                    BBDDConexion.beginTransaction();
                        VelvoRia.SQLOrathor.Tablas.Capitulo.MarcarManoObra(this.sCodigoObra, this.sCodigoCapitulo, BBDDConexion);
                    BBDDConexion.commitTransaction();

                    BrariTor.Log.LogFormateado(new string[] {
                        "Existe una inconsistencia en los datos, dicha inconsistencia esta en los puntos primero y segundo:",
                        "-El capítulo es no subcontratable (no existen unidades o no existe importe o ambas cosas).",
                        "-El capítulo no esta marcado para subcontratar.",
                        "-El capítulo es no anulable (esto significa que existe ya la subcontrata, no puede existir ya la subcontrata si acabamos de",
                        "decir que no es subcontratable y que no esta marcado para subcontratar).",
                        "Solución:",
                        "Se marca para subcontratar la mano de obra del capítulo (pues no debería existir ya la subcontrata si el capítulo no esta",
                        "marcado para subcontratar).",
                        "Se ha hecho para la obra: " + this.sCodigoObra + ", y capítulo: " + this.sCodigoCapitulo + "."});

                    // Both locals change: NoSubcontratable is cleared and Marcada is set, so the
                    // display chain reaches the NoAnulable branch and shows the group checked and
                    // locked.
                    bMONoSubcontratable = false;
                    bManoObraMarcada = true;
                }
                catch (Exception ex)
                {
                    BBDDConexion.rollbackTransaction();
                    BrariTor.Log.LogException(ex);
                    LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
                }
            }
                //Vease caso anterior.
            else if ((bMONoSubcontratable == false) && (bManoObraMarcada == false) && (bMONoAnulable == true))
            {
                // Case F,F,T: non-zero price, not marked, and a record present. The chapter row is
                // marked; NoSubcontratable is already false.
                try
                {
                    BBDDConexion.beginTransaction();
                        VelvoRia.SQLOrathor.Tablas.Capitulo.MarcarManoObra(this.sCodigoObra, this.sCodigoCapitulo, BBDDConexion);
                    BBDDConexion.commitTransaction();

                    BrariTor.Log.LogFormateado(new string[] {
                        "Existe una inconsistencia en los datos, dicha inconsistencia esta en el segundo punto:",
                        "-El capítulo es subcontratable (existen unidades y existe importe).",
                        "-El capítulo no esta marcado para subcontratar.",
                        "-El capítulo es no anulable (esto significa que existe ya la subcontrata, no puede existir ya la subcontrata si acabamos de",
                        "decir que no es subcontratable y que no esta marcado para subcontratar).",
                        "Solución:",
                        "Se marca para subcontratar la mano de obra del capítulo (pues no debería existir ya la subcontrata si el capítulo no esta",
                        "marcado para subcontratar).",
                        "Se ha hecho para la obra: " + this.sCodigoObra + ", y capítulo: " + this.sCodigoCapitulo + "."});

                    // Only Marcada changes. Because NoAnulable is still true, the display chain
                    // again ends in the NoAnulable branch.
                    bManoObraMarcada = true;
                }
                catch (Exception ex)
                {
                    BBDDConexion.rollbackTransaction();
                    BrariTor.Log.LogException(ex);
                    LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
                }
            }

            // BloquearCheckEditorMO and DesbloquearCheckEditorMO bracket every change to the MO
            // check editor in the chain below. Each of the four branches falls through to the
            // closing call, so the pair stays balanced.
            BloquearCheckEditorMO();
            // Display priority is fixed: NoSubcontratable wins over NoAnulable, which wins over
            // Marcada. Only the last branch passes true to HabilitarCamposMO; the other three pass
            // false.
            if (bMONoSubcontratable)//Es porque por casualidades de la vida no existen unidades o no existe importe o ambas cosas.
            {
                // Reached by T,F,F, by T,T,F after its unmark, and by T,F,T when its repair threw
                // and left the flags as read.
                objZalvovexCheckEditorMO.Checked = false;
                SetAparienciaCamposMO(GetAparienciaNoSubcontratables());
                HabilitarCamposMO(false);

            }
            else if (bMONoAnulable)//Es porque la subcontrata ya existe. 
            {
                // Reached by F,T,T unchanged, and by T,T,T, T,F,T and F,F,T after their handling
                // above.
                objZalvovexCheckEditorMO.Checked = true;
                SetAparienciaCamposMO(GetAparienciaNoAnulables());
                HabilitarCamposMO(false);

            }
            else if (bManoObraMarcada)//El capitulo esta marcado para subcontratar. 
            {
                // Reached only by F,T,F: a price, a mark and no G12SubPr record. The check is on
                // and the appearance is normal, yet the fields get false as in the two branches
                // above.
                objZalvovexCheckEditorMO.Checked = true;
                SetAparienciaCamposMO(GetAparienciaNormales());
                HabilitarCamposMO(false);

            }
            else
            {
                // Reached by F,F,F: a price, no mark and no G12SubPr record. This is the one state
                // in which the MO fields are enabled; F,F,T would also land here if its marking
                // threw.
                objZalvovexCheckEditorMO.Checked = false;
                SetAparienciaCamposMO(GetAparienciaNormales());
                HabilitarCamposMO(true);
            }
            // Closes the bracket only after the check state, appearance and enabled state are all
            // set.
            DesbloquearCheckEditorMO();

            // MAT uses the same decision table as MO. Its writes go through DesmarcarMaterial and
            // MarcarMaterial, and bMaterialMarcado is its local mark.
            if ((bMATNoSubcontratable == true) && (bMaterialMarcado == true) && (bMATNoAnulable == true))
            {
                bMATNoSubcontratable = false; //Esto es que no pasa nada, que todo esta ok, podemos continuar.
            }
                //Dentro del else if que abarca 4 if (*************), se pone este codigo para que capitur posibles
                //incosistencias que puedan ocurrir, y de las cuales se tenga conocimiento (aunque a priori no ocurran).
                //Este codigo esta puesto mediante prueba y error (es una especie de tapado de agujeros).
                //Para evitar errores como los siguientes: Saltar un Assert en Release, mientras no aparece en Debug,
                //Realizar un tratamiento en Release y no en Debug, y viceversa, etc.....
            else if ((bMATNoSubcontratable == true) && (bMaterialMarcado == true) && (bMATNoAnulable == false))
            {
                // T,T,F for MAT: unmark in its own transaction. A failure here does not undo an MO
                // repair that was already committed above.
                try
                {
                    BBDDConexion.beginTransaction();
                        VelvoRia.SQLOrathor.Tablas.Capitulo.DesmarcarMaterial(this.sCodigoObra, this.sCodigoCapitulo, BBDDConexion);
                    BBDDConexion.commitTransaction();

                    BrariTor.Log.LogFormateado(new string[] {
                        "Existe una inconsistencia en los datos, dicha inconsistencia esta en el segundo punto:",
                        "-El capítulo es no subcontratable (no existen unidades o no existe importe o ambas cosas).",
                        "-El capítulo esta marcado para subcontratar (no puede estar marcado para subcontratar si acabamos de decir que es no subcontratable).",
                        "-El capítulo es anulable (no existe todavía la subcontrata).",
                        "Solución:",
                        "Se desmarca el material del capítulo (pues no debería estar subcontratada careciendo de unidades o de importe o de ambas)",
                        "Se ha hecho para la obra: " + this.sCodigoObra + ", y capítulo: " + this.sCodigoCapitulo + "."});

                    // Cleared only after commit and log, so the display sends this group to the
                    // not-subcontractable branch.
                    bMaterialMarcado = false;
                }
                catch (Exception ex)
                {
                    // Rollback, exception log and standard message, as in the MO block; the MAT
                    // display then uses the flags as read.
                    BBDDConexion.rollbackTransaction();
                    BrariTor.Log.LogException(ex);
                    LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
                }
            }
            else if ((bMATNoSubcontratable == true) && (bMaterialMarcado == false) && (bMATNoAnulable == true))
            {
                // T,F,T for MAT: mark the chapter row.
                try
                {
                    BBDDConexion.beginTransaction();
                        VelvoRia.SQLOrathor.Tablas.Capitulo.MarcarMaterial(this.sCodigoObra, this.sCodigoCapitulo, BBDDConexion);
                    BBDDConexion.commitTransaction();

                    BrariTor.Log.LogFormateado(new string[] {
                        "Existe una inconsistencia en los datos, dicha inconsistencia esta en los puntos primero y segundo:",
                        "-El capítulo es no subcontratable (no existen unidades o no existe importe o ambas cosas).",
                        "-El capítulo no esta marcado para subcontratar.",
                        "-El capítulo es no anulable (esto significa que existe ya la subcontrata, no puede existir ya la subcontrata si acabamos de",
                        "decir que no es subcontratable y que no esta marcado para subcontratar).",
                        "Solución:",
                        "Se marca para subcontratar el material del capítulo (pues no debería existir ya la subcontrata si el capítulo no esta",
                        "marcado para subcontratar).",
                        "Se ha hecho para la obra: " + this.sCodigoObra + ", y capítulo: " + this.sCodigoCapitulo + "."});

                    // Both MAT locals move to the repaired state, which leads the display to the
                    // NoAnulable branch.
                    bMATNoSubcontratable = false;
                    bMaterialMarcado = true;
                }
                catch (Exception ex)
                {
                    // On failure the MAT flags stay as read, so the group shows as not
                    // subcontractable.
                    BBDDConexion.rollbackTransaction();
                    BrariTor.Log.LogException(ex);
                    LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
                }
            }
                //Vease caso anterior.
            else if ((bMATNoSubcontratable == false) && (bMaterialMarcado == false) && (bMATNoAnulable == true))
            {
                // F,F,T for MAT: mark only; the price already allows subcontracting.
                try
                {
                    BBDDConexion.beginTransaction();
                        VelvoRia.SQLOrathor.Tablas.Capitulo.MarcarMaterial(this.sCodigoObra, this.sCodigoCapitulo, BBDDConexion);
                    BBDDConexion.commitTransaction();

                    BrariTor.Log.LogFormateado(new string[] {
                        "Existe una inconsistencia en los datos, dicha inconsistencia esta en el segundo punto:",
                        "-El capítulo es subcontratable (existen unidades y existe importe).",
                        "-El capítulo no esta marcado para subcontratar.",
                        "-El capítulo es no anulable (esto significa que existe ya la subcontrata, no puede existir ya la subcontrata si acabamos de",
                        "decir que no es subcontratable y que no esta marcado para subcontratar).",
                        "Solución:",
                        "Se marca para subcontratar el material del capítulo (pues no debería existir ya la subcontrata si el capítulo no esta",
                        "marcado para subcontratar).",
                        "Se ha hecho para la obra: " + this.sCodigoObra + ", y capítulo: " + this.sCodigoCapitulo + "."});

                    bMaterialMarcado = true;
                }
                catch (Exception ex)
                {
                    // Same failure handling: rollback, log, standard message, and the flags stay
                    // as read.
                    BBDDConexion.rollbackTransaction();
                    BrariTor.Log.LogException(ex);
                    LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
                }
            }

            // The MAT check editor is updated inside its own Bloquear/Desbloquear pair, with the
            // same priority order as MO.
            BloquearCheckEditorMAT();
            if (bMATNoSubcontratable)//Es porque por casualidades de la vida no existen unidades o no existe importe o ambas cosas.
            {
                objZalvovexCheckEditorMAT.Checked = false;
                SetAparienciaCamposMAT(GetAparienciaNoSubcontratables());
                HabilitarCamposMAT(false);
            }
            else if (bMATNoAnulable)//Es porque la subcontrata ya existe. 
            {
                // Checked and locked because a G12SubPr record exists for TipoUnitario.MAT.
                objZalvovexCheckEditorMAT.Checked = true;
                SetAparienciaCamposMAT(GetAparienciaNoAnulables());
                HabilitarCamposMAT(false);
            }
            else if (bMaterialMarcado)//El capitulo esta marcado para subcontratar. 
            {
                // Marked with no record: checked with normal appearance, and the fields still get
                // false.
                objZalvovexCheckEditorMAT.Checked = true;
                SetAparienciaCamposMAT(GetAparienciaNormales());
                HabilitarCamposMAT(false);
            }
            else
            {
                // F,F,F for MAT is the one state that leaves the MAT fields enabled.
                objZalvovexCheckEditorMAT.Checked = false;
                SetAparienciaCamposMAT(GetAparienciaNormales());
                HabilitarCamposMAT(true);
            }
            // Closes the MAT bracket after all three settings are applied.
            DesbloquearCheckEditorMAT();

            // MAQ decision table, the same shape as MO and MAT, with writes through
            // DesmarcarMaquinaria and MarcarMaquinaria.
            if ((bMAQNoSubcontratable == true) && (bMaquinariaMarcada == true) && (bMAQNoAnulable == true))
            {
                bMAQNoSubcontratable = false; //Esto es que no pasa nada, que todo esta ok, podemos continuar.
            }
                //Dentro del else if que abarca 4 if (*************), se pone este codigo para que capitur posibles
                //incosistencias que puedan ocurrir, y de las cuales se tenga conocimiento (aunque a priori no ocurran).
                //Este codigo esta puesto mediante prueba y error (es una especie de tapado de agujeros).
                //Para evitar errores como los siguientes: Saltar un Assert en Release, mientras no aparece en Debug,
                //Realizar un tratamiento en Release y no en Debug, y viceversa, etc.....
            else if ((bMAQNoSubcontratable == true) && (bMaquinariaMarcada == true) && (bMAQNoAnulable == false))
            {
                // T,T,F for MAQ: unmark in its own transaction, independent of the MO and MAT
                // repairs.
                try
                {
                    BBDDConexion.beginTransaction();
                        VelvoRia.SQLOrathor.Tablas.Capitulo.DesmarcarMaquinaria(this.sCodigoObra, this.sCodigoCapitulo, BBDDConexion);
                    BBDDConexion.commitTransaction();

                    BrariTor.Log.LogFormateado(new string[] {
                        "Existe una inconsistencia en los datos, dicha inconsistencia esta en el segundo punto:",
                        "-El capítulo es no subcontratable (no existen unidades o no existe importe o ambas cosas).",
                        "-El capítulo esta marcado para subcontratar (no puede estar marcado para subcontratar si acabamos de decir que es no subcontratable).",
                        "-El capítulo es anulable (no existe todavía la subcontrata).",
                        "Solución:",
                        "Se desmarca la maquinaria del capítulo (pues no debería estar subcontratada careciendo de unidades o de importe o de ambas)",
                        "Se ha hecho para la obra: " + this.sCodigoObra + ", y capítulo: " + this.sCodigoCapitulo + "."});

                    bMaquinariaMarcada = false;
                }
                catch (Exception ex)
                {
                    // On failure the MAQ flags stay as read and the loop of groups continues.
                    BBDDConexion.rollbackTransaction();
                    BrariTor.Log.LogException(ex);
                    LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
                }
            }
            else if ((bMAQNoSubcontratable == true) && (bMaquinariaMarcada == false) && (bMAQNoAnulable == true))
            {
                // T,F,T for MAQ: mark, then clear NoSubcontratable and set the local mark.
                try
                {
                    BBDDConexion.beginTransaction();
                        VelvoRia.SQLOrathor.Tablas.Capitulo.MarcarMaquinaria(this.sCodigoObra, this.sCodigoCapitulo, BBDDConexion);
                    BBDDConexion.commitTransaction();

                    BrariTor.Log.LogFormateado(new string[] {
                        "Existe una inconsistencia en los datos, dicha inconsistencia esta en los puntos primero y segundo:",
                        "-El capítulo es no subcontratable (no existen unidades o no existe importe o ambas cosas).",
                        "-El capítulo no esta marcado para subcontratar.",
                        "-El capítulo es no anulable (esto significa que existe ya la subcontrata, no puede existir ya la subcontrata si acabamos de",
                        "decir que no es subcontratable y que no esta marcado para subcontratar).",
                        "Solución:",
                        "Se marca para subcontratar la maquinaria del capítulo (pues no debería existir ya la subcontrata si el capítulo no esta",
                        "marcado para subcontratar).",
                        "Se ha hecho para la obra: " + this.sCodigoObra + ", y capítulo: " + this.sCodigoCapitulo + "."});

                    bMAQNoSubcontratable = false;
                    bMaquinariaMarcada = true;
                }
                catch (Exception ex)
                {
                    BBDDConexion.rollbackTransaction();
                    BrariTor.Log.LogException(ex);
                    LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
                }
            }
                //Vease caso anterior.
            else if ((bMAQNoSubcontratable == false) && (bMaquinariaMarcada == false) && (bMAQNoAnulable == true))
            {
                // F,F,T for MAQ: mark only; NoSubcontratable is already false.
                try
                {
                    BBDDConexion.beginTransaction();
                        VelvoRia.SQLOrathor.Tablas.Capitulo.MarcarMaquinaria(this.sCodigoObra, this.sCodigoCapitulo, BBDDConexion);
                    BBDDConexion.commitTransaction();

                    BrariTor.Log.LogFormateado(new string[] {
                        "Existe una inconsistencia en los datos, dicha inconsistencia esta en el segundo punto:",
                        "-El capítulo es subcontratable (existen unidades y existe importe).",
                        "-El capítulo no esta marcado para subcontratar.",
                        "-El capítulo es no anulable (esto significa que existe ya la subcontrata, no puede existir ya la subcontrata si acabamos de",
                        "decir que no es subcontratable y que no esta marcado para subcontratar).",
                        "Solución:",
                        "Se marca para subcontratar la maquinaria del capítulo (pues no debería existir ya la subcontrata si el capítulo no esta",
                        "marcado para subcontratar).",
                        "Se ha hecho para la obra: " + this.sCodigoObra + ", y capítulo: " + this.sCodigoCapitulo + "."});

                    bMaquinariaMarcada = true;
                }
                catch (Exception ex)
                {
                    BBDDConexion.rollbackTransaction();
                    BrariTor.Log.LogException(ex);
                    LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
                }
            }

            // MAQ display, with the same priority and the same single enabled case as MO.
            BloquearCheckEditorMAQ();
            if (bMAQNoSubcontratable)//Es porque por casualidades de la vida no existen unidades o no existe importe o ambas cosas.
            {
                objZalvovexCheckEditorMAQ.Checked = false;
                SetAparienciaCamposMAQ(GetAparienciaNoSubcontratables());
                HabilitarCamposMAQ(false);
            }
            else if (bMAQNoAnulable)//Es porque la subcontrata ya existe. 
            {
                objZalvovexCheckEditorMAQ.Checked = true;
                SetAparienciaCamposMAQ(GetAparienciaNoAnulables());
                HabilitarCamposMAQ(false);
            }
            else if (bMaquinariaMarcada)//El capitulo esta marcado para subcontratar. 
            {
                objZalvovexCheckEditorMAQ.Checked = true;
                SetAparienciaCamposMAQ(GetAparienciaNormales());
                HabilitarCamposMAQ(false);
            }
            else
            {
                // Only an unmarked MAQ group with a price and no G12SubPr record reaches here and
                // gets true.
                objZalvovexCheckEditorMAQ.Checked = false;
                SetAparienciaCamposMAQ(GetAparienciaNormales());
                HabilitarCamposMAQ(true);
            }
            // Closes the MAQ bracket.
            DesbloquearCheckEditorMAQ();

            // PAR decision table, using DesmarcarPartida and MarcarPartida and the local
            // bPartidaMarcada.
            if ((bPARNoSubcontratable == true) && (bPartidaMarcada == true) && (bPARNoAnulable == true))
            {
                bPARNoSubcontratable = false; //Esto es que no pasa nada, que todo esta ok, podemos continuar.
            }
                //Dentro del else if que abarca 4 if (*************), se pone este codigo para que capitur posibles
                //incosistencias que puedan ocurrir, y de las cuales se tenga conocimiento (aunque a priori no ocurran).
                //Este codigo esta puesto mediante prueba y error (es una especie de tapado de agujeros).
                //Para evitar errores como los siguientes: Saltar un Assert en Release, mientras no aparece en Debug,
                //Realizar un tratamiento en Release y no en Debug, y viceversa, etc.....
            else if ((bPARNoSubcontratable == true) && (bPartidaMarcada == true) && (bPARNoAnulable == false))
            {
                // T,T,F for PAR: unmark so the row agrees with the zero price.
                try
                {
                    BBDDConexion.beginTransaction();
                        VelvoRia.SQLOrathor.Tablas.Capitulo.DesmarcarPartida(this.sCodigoObra, this.sCodigoCapitulo, BBDDConexion);
                    BBDDConexion.commitTransaction();

                    BrariTor.Log.LogFormateado(new string[] {
                        "Existe una inconsistencia en los datos, dicha inconsistencia esta en el segundo punto:",
                        "-El capítulo es no subcontratable (no existen unidades o no existe importe o ambas cosas).",
                        "-El capítulo esta marcado para subcontratar (no puede estar marcado para subcontratar si acabamos de decir que es no subcontratable).",
                        "-El capítulo es anulable (no existe todavía la subcontrata).",
                        "Solución:",
                        "Se desmarca la partida del capítulo (pues no debería estar subcontratada careciendo de unidades o de importe o de ambas)",
                        "Se ha hecho para la obra: " + this.sCodigoObra + ", y capítulo: " + this.sCodigoCapitulo + "."});

                    bPartidaMarcada = false;
                }
                catch (Exception ex)
                {
                    BBDDConexion.rollbackTransaction();
                    BrariTor.Log.LogException(ex);
                    LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
                }
            }
            else if ((bPARNoSubcontratable == true) && (bPartidaMarcada == false) && (bPARNoAnulable == true))
            {
                // T,F,T for PAR: mark, then both locals move to the repaired state.
                try
                {
                    BBDDConexion.beginTransaction();
                        VelvoRia.SQLOrathor.Tablas.Capitulo.MarcarPartida(this.sCodigoObra, this.sCodigoCapitulo, BBDDConexion);
                    BBDDConexion.commitTransaction();

                    BrariTor.Log.LogFormateado(new string[] {
                        "Existe una inconsistencia en los datos, dicha inconsistencia esta en los puntos primero y segundo:",
                        "-El capítulo es no subcontratable (no existen unidades o no existe importe o ambas cosas).",
                        "-El capítulo no esta marcado para subcontratar.",
                        "-El capítulo es no anulable (esto significa que existe ya la subcontrata, no puede existir ya la subcontrata si acabamos de",
                        "decir que no es subcontratable y que no esta marcado para subcontratar).",
                        "Solución:",
                        "Se marca para subcontratar la partida del capítulo (pues no debería existir ya la subcontrata si el capítulo no esta",
                        "marcado para subcontratar).",
                        "Se ha hecho para la obra: " + this.sCodigoObra + ", y capítulo: " + this.sCodigoCapitulo + "."});

                    bPARNoSubcontratable = false;
                    bPartidaMarcada = true;
                }
                catch (Exception ex)
                {
                    BBDDConexion.rollbackTransaction();
                    BrariTor.Log.LogException(ex);
                    LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
                }
            }
                //Vease caso anterior.
            else if ((bPARNoSubcontratable == false) && (bPartidaMarcada == false) && (bPARNoAnulable == true))
            {
                // F,F,T for PAR: mark only.
                try
                {
                    BBDDConexion.beginTransaction();
                        VelvoRia.SQLOrathor.Tablas.Capitulo.MarcarPartida(this.sCodigoObra, this.sCodigoCapitulo, BBDDConexion);
                    BBDDConexion.commitTransaction();

                    BrariTor.Log.LogFormateado(new string[] {
                        "Existe una inconsistencia en los datos, dicha inconsistencia esta en el segundo punto:",
                        "-El capítulo es subcontratable (existen unidades y existe importe).",
                        "-El capítulo no esta marcado para subcontratar.",
                        "-El capítulo es no anulable (esto significa que existe ya la subcontrata, no puede existir ya la subcontrata si acabamos de",
                        "decir que no es subcontratable y que no esta marcado para subcontratar).",
                        "Solución:",
                        "Se marca para subcontratar la partida del capítulo (pues no debería existir ya la subcontrata si el capítulo no esta",
                        "marcado para subcontratar).",
                        "Se ha hecho para la obra: " + this.sCodigoObra + ", y capítulo: " + this.sCodigoCapitulo + "."});

                    bPartidaMarcada = true;
                }
                catch (Exception ex)
                {
                    // Rollback, log and message; the PAR display then uses the flags as read.
                    BBDDConexion.rollbackTransaction();
                    BrariTor.Log.LogException(ex);
                    LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
                }
            }

            // PAR display, with the same priority order; its check editor is changed only inside
            // this bracket.
            BloquearCheckEditorPAR();
            if (bPARNoSubcontratable)//Es porque por casualidades de la vida no existen unidades o no existe importe o ambas cosas.
            {
                objZalvovexCheckEditorPAR.Checked = false;
                SetAparienciaCamposPAR(GetAparienciaNoSubcontratables());
                HabilitarCamposPAR(false);
            }
            else if (bPARNoAnulable)//Es porque la subcontrata ya existe. 
            {
                objZalvovexCheckEditorPAR.Checked = true;
                SetAparienciaCamposPAR(GetAparienciaNoAnulables());
                HabilitarCamposPAR(false);
            }
            else if (bPartidaMarcada)//El capitulo esta marcado para subcontratar. 
            {
                objZalvovexCheckEditorPAR.Checked = true;
                SetAparienciaCamposPAR(GetAparienciaNormales());
                HabilitarCamposPAR(false);
            }
            else
            {
                // F,F,F for PAR: the one state that enables the PAR fields.
                objZalvovexCheckEditorPAR.Checked = false;
                SetAparienciaCamposPAR(GetAparienciaNormales());
                HabilitarCamposPAR(true);
            }
            // Closes the PAR bracket.
            DesbloquearCheckEditorPAR();

            // TOT is repaired by the same table, using its own G12SubPr lookup and MarcadoTotal.
            // Nothing here reconciles the TOT mark with the four group marks above, so each mark
            // is corrected on its own.
            if ((bTOTNoSubcontratable == true) && (bTotalMarcado == true) && (bTOTNoAnulable == true))
            {
                bTOTNoSubcontratable = false; //Esto es que no pasa nada, que todo esta ok, podemos continuar.
            }
                //Dentro del else if que abarca 4 if (*************), se pone este codigo para que capitur posibles
                //incosistencias que puedan ocurrir, y de las cuales se tenga conocimiento (aunque a priori no ocurran).
                //Este codigo esta puesto mediante prueba y error (es una especie de tapado de agujeros).
                //Para evitar errores como los siguientes: Saltar un Assert en Release, mientras no aparece en Debug,
                //Realizar un tratamiento en Release y no en Debug, y viceversa, etc.....
            else if ((bTOTNoSubcontratable == true) && (bTotalMarcado == true) && (bTOTNoAnulable == false))
            {
                // T,T,F for TOT: unmark the total in its own transaction.
                try
                {
                    BBDDConexion.beginTransaction();
                        VelvoRia.SQLOrathor.Tablas.Capitulo.DesmarcarTotal(this.sCodigoObra, this.sCodigoCapitulo, BBDDConexion);
                    BBDDConexion.commitTransaction();

                    BrariTor.Log.LogFormateado(new string[] {
                        "Existe una inconsistencia en los datos, dicha inconsistencia esta en el segundo punto:",
                        "-El capítulo es no subcontratable (no existen unidades o no existe importe o ambas cosas).",
                        "-El capítulo esta marcado para subcontratar (no puede estar marcado para subcontratar si acabamos de decir que es no subcontratable).",
                        "-El capítulo es anulable (no existe todavía la subcontrata).",
                        "Solución:",
                        "Se desmarca el total del capítulo (pues no debería estar subcontratada careciendo de unidades o de importe o de ambas)",
                        "Se ha hecho para la obra: " + this.sCodigoObra + ", y capítulo: " + this.sCodigoCapitulo + "."});

                    bTotalMarcado = false;
                }
                catch (Exception ex)
                {
                    BBDDConexion.rollbackTransaction();
                    BrariTor.Log.LogException(ex);
                    LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
                }
            }
            else if ((bTOTNoSubcontratable == true) && (bTotalMarcado == false) && (bTOTNoAnulable == true))
            {
                // T,F,T for TOT: mark the total, then clear NoSubcontratable and set the local
                // mark.
                try
                {
                    BBDDConexion.beginTransaction();
                        VelvoRia.SQLOrathor.Tablas.Capitulo.MarcarTotal(this.sCodigoObra, this.sCodigoCapitulo, BBDDConexion);
                    BBDDConexion.commitTransaction();

                    BrariTor.Log.LogFormateado(new string[] {
                        "Existe una inconsistencia en los datos, dicha inconsistencia esta en los puntos primero y segundo:",
                        "-El capítulo es no subcontratable (no existen unidades o no existe importe o ambas cosas).",
                        "-El capítulo no esta marcado para subcontratar.",
                        "-El capítulo es no anulable (esto significa que existe ya la subcontrata, no puede existir ya la subcontrata si acabamos de",
                        "decir que no es subcontratable y que no esta marcado para subcontratar).",
                        "Solución:",
                        "Se marca para subcontratar el total del capítulo (pues no debería existir ya la subcontrata si el capítulo no esta",
                        "marcado para subcontratar).",
                        "Se ha hecho para la obra: " + this.sCodigoObra + ", y capítulo: " + this.sCodigoCapitulo + "."});

                    bTOTNoSubcontratable = false;
                    bTotalMarcado = true;
                }
                catch (Exception ex)
                {
                    BBDDConexion.rollbackTransaction();
                    BrariTor.Log.LogException(ex);
                    LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
                }
            }
                //Vease caso anterior.
            else if ((bTOTNoSubcontratable == false) && (bTotalMarcado == false) && (bTOTNoAnulable == true))
            {
                // F,F,T for TOT: mark only; the TOT price is already non-zero.
                try
                {
                    BBDDConexion.beginTransaction();
                        VelvoRia.SQLOrathor.Tablas.Capitulo.MarcarTotal(this.sCodigoObra, this.sCodigoCapitulo, BBDDConexion);
                    BBDDConexion.commitTransaction();

                    BrariTor.Log.LogFormateado(new string[] {
                        "Existe una inconsistencia en los datos, dicha inconsistencia esta en el segundo punto:",
                        "-El capítulo es subcontratable (existen unidades y existe importe).",
                        "-El capítulo no esta marcado para subcontratar.",
                        "-El capítulo es no anulable (esto significa que existe ya la subcontrata, no puede existir ya la subcontrata si acabamos de",
                        "decir que no es subcontratable y que no esta marcado para subcontratar).",
                        "Solución:",
                        "Se marca para subcontratar el total del capítulo (pues no debería existir ya la subcontrata si el capítulo no esta",
                        "marcado para subcontratar).",
                        "Se ha hecho para la obra: " + this.sCodigoObra + ", y capítulo: " + this.sCodigoCapitulo + "."});

                    bTotalMarcado = true;
                }
                catch (Exception ex)
                {
                    // Same failure handling as the other groups: rollback, log, standard message.
                    BBDDConexion.rollbackTransaction();
                    BrariTor.Log.LogException(ex);
                    LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
                }
            }

            // TOT display, with the same priority order as the other four groups.
            BloquearCheckEditorTOT();
            if (bTOTNoSubcontratable)//Es porque por casualidades de la vida no existen unidades o no existe importe o ambas cosas.
            {
                objZalvovexCheckEditorTOT.Checked = false;
                SetAparienciaCamposTOT(GetAparienciaNoSubcontratables());
                HabilitarCamposTOT(false);
            }
            else if (bTOTNoAnulable)//Es porque la subcontrata ya existe. 
            {
                objZalvovexCheckEditorTOT.Checked = true;
                SetAparienciaCamposTOT(GetAparienciaNoAnulables());
                HabilitarCamposTOT(false);
            }
            else if (bTotalMarcado)//El capitulo esta marcado para subcontratar. 
            {
                objZalvovexCheckEditorTOT.Checked = true;
                SetAparienciaCamposTOT(GetAparienciaNormales());
                HabilitarCamposTOT(false);

            }
            else
            {
                // Only F,F,F for TOT leaves its fields enabled.
                objZalvovexCheckEditorTOT.Checked = false;
                SetAparienciaCamposTOT(GetAparienciaNormales());
                HabilitarCamposTOT(true);
            }
            // Last step of Refrescar. After it, the NoSubcontratable and NoAnulable fields hold
            // the values used for the display, and the marked locals are discarded.
            DesbloquearCheckEditorTOT();
        }
    }
}
