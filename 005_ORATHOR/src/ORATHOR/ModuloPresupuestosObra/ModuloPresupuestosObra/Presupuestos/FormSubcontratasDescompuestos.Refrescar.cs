/*
 * Loads figures for one descompuesto, identified by sCodigoObra, sCodigoCapitulo and
 * sCodigoDescompuesto, into the form's editors. For five categories (MO, MAT, MAQ, PAR, TOT) it
 * loads units and amounts on the budget side and on the marked subcontract side, and derives a
 * two-decimal average price for each pair. From these and two more lookups it derives three states
 * per category: not subcontractable, not cancellable (a G12SubPr row exists) and marked.
 * Inconsistent combinations are corrected in the database and logged. The corrected states then
 * drive each category's check box, appearance and editability, and the NoSubcontratable and
 * NoAnulable states are kept in form fields.
 */
using System;
using System.Windows.Forms;
using Zalvovex.BasesDatos;
using Zalvovex.WinForms.Util;
using SQLOrathor = VelvoRia.SQLOrathor;
using LogicaNegocio = VelvoRia.LogicaNegocio;

namespace ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Presupuestos
{
public partial class FormSubcontratasDescompuestos : Form, IScreenId
{
	/// <summary>
	/// All database reads, and the derivation of all five sets of states, happen before any
	/// correction. The states therefore come from one snapshot. Corrections and UI updates then run
	/// category by category, in the order MO, MAT, MAQ, PAR, TOT. Calling it again re-reads the
	/// stored values and rebuilds the states from them.
	/// </summary>
	private void Refrescar()
	{
		// One connection from GetConexionPrincipal serves every read and every corrective write
		// below. Each later transaction is begun, committed or rolled back on this same object.
		BBDD objConexion = Comunicacion.BBDDOrathor.GetConexionPrincipal();
		// These are the budget-side figures for MO, read through the Subcontratas getters. The MO
		// average computed from this pair is what later decides whether MO is subcontractable.
		objZalvovexNumericEditorUnidadesMO.Value = SQLOrathor.EstructuraLogica.Subcontratas.GetUnidadesManoObraDescompuestos(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objConexion);
		objZalvovexCurrencyEditorImporteMO.Value = SQLOrathor.EstructuraLogica.Subcontratas.GetImporteManoObraDescompuestos(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objConexion);
		// The numeric editor's Value goes through Convert.ToDecimal before the zero test. When
		// units are zero the division is skipped, so no DivideByZeroException is raised. In that
		// case the average price editor keeps whatever value it already held.
		if (Convert.ToDecimal(objZalvovexNumericEditorUnidadesMO.Value) != 0)
		{
			// Average price is amount divided by units, rounded to two decimals. Math.Round on a
			// decimal rounds halves to even. For example, an amount of 1000 over 3 units is
			// 333.333…, which becomes 333.33, and a quotient of 10.125 becomes 10.12.
			objZalvovexCurrencyEditorPrecioMedioMO.Value = System.Math.Round((objZalvovexCurrencyEditorImporteMO.Value / Convert.ToDecimal(objZalvovexNumericEditorUnidadesMO.Value)), 2);
		}
		
		// MAT, MAQ, PAR and TOT repeat the same load-then-average pattern, each with its own pair
		// of Subcontratas getters. The budget-side averages filled in these blocks are the ones
		// consulted later to decide subcontractability.
		objZalvovexNumericEditorUnidadesMAT.Value = SQLOrathor.EstructuraLogica.Subcontratas.GetUnidadesMaterialesDescompuestos(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objConexion);
		objZalvovexCurrencyEditorImporteMAT.Value = SQLOrathor.EstructuraLogica.Subcontratas.GetImporteMaterialesDescompuestos(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objConexion);
		if (Convert.ToDecimal(objZalvovexNumericEditorUnidadesMAT.Value) != 0)
		{
			objZalvovexCurrencyEditorPrecioMedioMAT.Value = System.Math.Round((objZalvovexCurrencyEditorImporteMAT.Value / Convert.ToDecimal(objZalvovexNumericEditorUnidadesMAT.Value)), 2);
		}
		
		objZalvovexNumericEditorUnidadesMAQ.Value = SQLOrathor.EstructuraLogica.Subcontratas.GetUnidadesMaquinariaDescompuestos(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objConexion);
		objZalvovexCurrencyEditorImporteMAQ.Value = SQLOrathor.EstructuraLogica.Subcontratas.GetImporteMaquinariaDescompuestos(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objConexion);
		if (Convert.ToDecimal(objZalvovexNumericEditorUnidadesMAQ.Value) != 0)
		{
			objZalvovexCurrencyEditorPrecioMedioMAQ.Value = System.Math.Round((objZalvovexCurrencyEditorImporteMAQ.Value / Convert.ToDecimal(objZalvovexNumericEditorUnidadesMAQ.Value)), 2);
		}
		
		objZalvovexNumericEditorUnidadesPAR.Value = SQLOrathor.EstructuraLogica.Subcontratas.GetUnidadesPartidasDescompuestos(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objConexion);
		objZalvovexCurrencyEditorImportePAR.Value = SQLOrathor.EstructuraLogica.Subcontratas.GetImportePartidasDescompuestos(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objConexion);
		if (Convert.ToDecimal(objZalvovexNumericEditorUnidadesPAR.Value) != 0)
		{
			objZalvovexCurrencyEditorPrecioMedioPAR.Value = System.Math.Round((objZalvovexCurrencyEditorImportePAR.Value / Convert.ToDecimal(objZalvovexNumericEditorUnidadesPAR.Value)), 2);
		}
		
		// TOT has its own units and amount getters. Its figures are read as stored, not summed
		// from the four categories above.
		objZalvovexNumericEditorUnidadesTOT.Value = SQLOrathor.EstructuraLogica.Subcontratas.GetUnidadesTotalesDescompuestos(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objConexion);
		objZalvovexCurrencyEditorImporteTOT.Value = SQLOrathor.EstructuraLogica.Subcontratas.GetImporteTotalesDescompuestos(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objConexion);
		if (Convert.ToDecimal(objZalvovexNumericEditorUnidadesTOT.Value) != 0)
		{
			objZalvovexCurrencyEditorPrecioMedioTOT.Value = System.Math.Round((objZalvovexCurrencyEditorImporteTOT.Value / Convert.ToDecimal(objZalvovexNumericEditorUnidadesTOT.Value)), 2);
		}
		
		// The subcontracted units, pending units, forecast price, sale price and description are
		// only displayed here. None of them feeds the state decisions further down.
		objZalvovexNumericEditorUnidadesSubcontratadas.Value = SQLOrathor.Tablas.Descomp.UnidadesContratadas(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objConexion);
		objZalvovexNumericEditorUnidadesPendientesEjecucion.Value = SQLOrathor.Tablas.Descomp.UnidadesPendientesEjecucion(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objConexion);
		objZalvovexCurrencyEditorPrecioPrevistoProyecto.Value = SQLOrathor.Tablas.Descomp.PrecioPrevistoProyecto(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objConexion);
		objZalvovexCurrencyEditorPrecioVenta.Value = SQLOrathor.Tablas.Descomp.PrecioVenta(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objConexion);
		// The description comes from Pardesco and is looked up by obra and descompuesto only,
		// without the chapter code.
		objZalvovexTextEditorDescripcion.Text = SQLOrathor.Tablas.Pardesco.Descripcion(sCodigoObra, sCodigoDescompuesto, objConexion);
		// Marked figures come from the Descomp table and get the same zero-guarded two-decimal
		// average. These averages are shown only; the states below use the budget-side averages
		// instead.
		objZalvovexNumericEditorUnidadesMOSubcontrata.Value = SQLOrathor.Tablas.Descomp.UnidadesMarcadoManoObra(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objConexion);
		objZalvovexCurrencyEditorImporteMOSubcontrata.Value = SQLOrathor.Tablas.Descomp.ImporteMarcadoManoObra(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objConexion);
		if (Convert.ToDecimal(objZalvovexNumericEditorUnidadesMOSubcontrata.Value) != 0)
		{
			// For example, 3 marked units with an amount of 250 give 250 / 3 = 83.333…, shown as
			// 83.33.
			objZalvovexCurrencyEditorPrecioMedioMOSubcontrata.Value = System.Math.Round((objZalvovexCurrencyEditorImporteMOSubcontrata.Value / Convert.ToDecimal(objZalvovexNumericEditorUnidadesMOSubcontrata.Value)), 2);
		}
		
		objZalvovexNumericEditorUnidadesMATSubcontrata.Value = SQLOrathor.Tablas.Descomp.UnidadesMarcadoMaterial(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objConexion);
		objZalvovexCurrencyEditorImporteMATSubcontrata.Value = SQLOrathor.Tablas.Descomp.ImporteMarcadoMaterial(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objConexion);
		if (Convert.ToDecimal(objZalvovexNumericEditorUnidadesMATSubcontrata.Value) != 0)
		{
			objZalvovexCurrencyEditorPrecioMedioMATSubcontrata.Value = System.Math.Round((objZalvovexCurrencyEditorImporteMATSubcontrata.Value / Convert.ToDecimal(objZalvovexNumericEditorUnidadesMATSubcontrata.Value)), 2);
		}

		objZalvovexNumericEditorUnidadesMAQSubcontrata.Value = SQLOrathor.Tablas.Descomp.UnidadesMarcadoMaquinaria(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objConexion);
		objZalvovexCurrencyEditorImporteMAQSubcontrata.Value = SQLOrathor.Tablas.Descomp.ImporteMarcadoMaquinaria(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objConexion);
		if (Convert.ToDecimal(objZalvovexNumericEditorUnidadesMAQSubcontrata.Value) != 0)
		{
			objZalvovexCurrencyEditorPrecioMedioMAQSubcontrata.Value = System.Math.Round((objZalvovexCurrencyEditorImporteMAQSubcontrata.Value / Convert.ToDecimal(objZalvovexNumericEditorUnidadesMAQSubcontrata.Value)), 2);
		}

		objZalvovexNumericEditorUnidadesPARSubcontrata.Value = SQLOrathor.Tablas.Descomp.UnidadesMarcadoPartidas(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objConexion);
		objZalvovexCurrencyEditorImportePARSubcontrata.Value = SQLOrathor.Tablas.Descomp.ImporteMarcadoPartidas(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objConexion);
		if (Convert.ToDecimal(objZalvovexNumericEditorUnidadesPARSubcontrata.Value) != 0)
		{
			objZalvovexCurrencyEditorPrecioMedioPARSubcontrata.Value = System.Math.Round((objZalvovexCurrencyEditorImportePARSubcontrata.Value / Convert.ToDecimal(objZalvovexNumericEditorUnidadesPARSubcontrata.Value)), 2);
		}
		
		// The TOT marked amount comes from ImporteMarcadoTotal. After this pair no more editor
		// values are loaded, and only the state flags remain to be computed.
		objZalvovexNumericEditorUnidadesTOTSubcontrata.Value = SQLOrathor.Tablas.Descomp.UnidadesMarcadoTotales(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objConexion);
		objZalvovexCurrencyEditorImporteTOTSubcontrata.Value = SQLOrathor.Tablas.Descomp.ImporteMarcadoTotal(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objConexion);
		if (Convert.ToDecimal(objZalvovexNumericEditorUnidadesTOTSubcontrata.Value) != 0)
		{
			objZalvovexCurrencyEditorPrecioMedioTOTSubcontrata.Value = System.Math.Round((objZalvovexCurrencyEditorImporteTOTSubcontrata.Value / Convert.ToDecimal(objZalvovexNumericEditorUnidadesTOTSubcontrata.Value)), 2);
		}
		
		// MO counts as not subcontractable when its budget average price editor holds zero. The
		// test reads the editor, not the units. So when MO units were zero, the value left in the
		// editor from before this call decides the flag.
		if (Convert.ToDecimal(objZalvovexCurrencyEditorPrecioMedioMO.Value) == 0)
		{
			bMONoSubcontratable = true;
		}
		else
		{
			bMONoSubcontratable = false;
		}
		
		// MO is not cancellable when G12SubPr already holds a row for this obra, chapter,
		// descompuesto and TipoUnitario.MAO. In the UI step this flag outranks the mark.
		if (SQLOrathor.Tablas.G12SubPr.Existe(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, LogicaNegocio.Enumerados.TipoUnitario.MAO, objConexion))
		{
			bMONoAnulable = true;
		}
		else
		{
			bMONoAnulable = false;
		}
		
		// The mark counts as set only when the stored value equals exactly 1; any other returned
		// value is treated as unmarked.
		bool bMarcado = (SQLOrathor.Tablas.Descomp.MarcadoManoObra(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objConexion) == 1L);
		
		// The same three derivations repeat for MAT, MAQ, PAR and TOT. Each uses its own average
		// editor, its own TipoUnitario in G12SubPr and its own Descomp mark getter. bMarcado2 to
		// bMarcado5 hold the marks in that order.
		if (Convert.ToDecimal(objZalvovexCurrencyEditorPrecioMedioMAT.Value) == 0)
		{
			bMATNoSubcontratable = true;
		}
		else
		{
			bMATNoSubcontratable = false;
		}
		
		if (SQLOrathor.Tablas.G12SubPr.Existe(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, LogicaNegocio.Enumerados.TipoUnitario.MAT, objConexion))
		{
			bMATNoAnulable = true;
		}
		else
		{
			bMATNoAnulable = false;
		}
		
		bool bMarcado2 = (SQLOrathor.Tablas.Descomp.MarcadoMaterial(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objConexion) == 1L);
		
		if (Convert.ToDecimal(objZalvovexCurrencyEditorPrecioMedioMAQ.Value) == 0)
		{
			bMAQNoSubcontratable = true;
		}
		else
		{
			bMAQNoSubcontratable = false;
		}
		
		if (SQLOrathor.Tablas.G12SubPr.Existe(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, LogicaNegocio.Enumerados.TipoUnitario.MAQ, objConexion))
		{
			bMAQNoAnulable = true;
		}
		else
		{
			bMAQNoAnulable = false;
		}
		
		bool bMarcado3 = (SQLOrathor.Tablas.Descomp.MarcadoMaquinaria(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objConexion) == 1L);
		
		if (Convert.ToDecimal(objZalvovexCurrencyEditorPrecioMedioPAR.Value) == 0)
		{
			bPARNoSubcontratable = true;
		}
		else
		{
			bPARNoSubcontratable = false;
		}
		
		if (SQLOrathor.Tablas.G12SubPr.Existe(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, LogicaNegocio.Enumerados.TipoUnitario.PAR, objConexion))
		{
			bPARNoAnulable = true;
		}
		else
		{
			bPARNoAnulable = false;
		}
		
		bool bMarcado4 = (SQLOrathor.Tablas.Descomp.MarcadoPartida(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objConexion) == 1L);
		
		if (Convert.ToDecimal(objZalvovexCurrencyEditorPrecioMedioTOT.Value) == 0)
		{
			bTOTNoSubcontratable = true;
		}
		else
		{
			bTOTNoSubcontratable = false;
		}
		
		if (SQLOrathor.Tablas.G12SubPr.Existe(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, LogicaNegocio.Enumerados.TipoUnitario.TOT, objConexion))
		{
			bTOTNoAnulable = true;
		}
		else
		{
			bTOTNoAnulable = false;
		}
		
		// The TOT mark is read from MarcadoTotal on its own and is not combined with the four
		// category marks.
		bool bMarcado5 = (SQLOrathor.Tablas.Descomp.MarcadoTotal(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objConexion) == 1L);
		
		// MO reconciliation, read as (not subcontractable, marked, not cancellable), acts on four
		// combinations. (T,T,T) only flips the in-memory flag to subcontractable, with no database
		// write. (T,T,F) unmarks in the database. (T,F,T) and (F,F,T) mark in the database. Every
		// other combination is left as is. When not cancellable is true and no write fails, every
		// path ends subcontractable and marked.
		if (((bMONoSubcontratable && bMarcado != false) && bMONoAnulable))
		{
			// No es subcontratable pero esta marcada y si por si acaso es no anulable (sin embargo no debería existir la subcontrata), cambiamos a subcontratable.
			bMONoSubcontratable = false;
		}
		else if (((bMONoSubcontratable && bMarcado != false) && bMONoAnulable == false))
		{
			// No es subcontratable pero esta marcada y además es anulable (no existe todavía la subcontrata), desmarcamos.
			try
			{
			    // Inside the try, the unmark, commit, log and local flag update run in that order.
			    // The local mark therefore changes only after the commit succeeds. If the
			    // transactional write fails, the catch rolls back and the locals keep the values
			    // read earlier.
			    objConexion.beginTransaction();
			    SQLOrathor.Tablas.Descomp.DesmarcarManoObra(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objConexion);
			    objConexion.commitTransaction();
                // The log entry names the obra, chapter and descompuesto codes of the row that was
                // corrected, so the change can be traced afterwards.
                BrariTor.Log.LogFormateado(new string[] {"Existe una inconsistencia en los datos, dicha inconsistencia esta en el segundo punto:", "-El descompuesto es no subcontratable (no existen unidades o no existe importe o ambas cosas).", "-El descompuesto esta marcado para subcontratar (no puede estar marcado para subcontratar si acabamos de decir que es no subcontratable).", "-El descompuesto es anulable (no existe todavía la subcontrata).", "Solución:", "Se desmarca la mano de obra del descompuesto (pues no debería estar subcontratada careciendo de unidades o de importe o de ambas)", "Se ha hecho para la obra: " + sCodigoObra + ", capítulo: " + sCodigoCapitulo + " y descompuesto: " + sCodigoDescompuesto + "."});
			    // This keeps the local mark in step with the database. bMONoSubcontratable is
			    // still true, so the UI step below shows MO unchecked, with the
			    // not-subcontractable appearance and its fields disabled.
			    bMarcado = false;
			}
			catch (Exception Ew)
			{
			    // On failure the transaction is rolled back and the exception is shown in a modal
			    // FormException dialog. The method then continues with the unchanged flags, so
			    // this check box reflects the state read from the database.
			    objConexion.rollbackTransaction();
			    using (FormException Fs = new FormException(Ew))
                    Fs.ShowDialog();
			}
		}
		else if (((bMONoSubcontratable && bMarcado == false) && bMONoAnulable))
		{
	        // No se marcó y no es subcontratable, pero no deberiamos estar aquí así que forzamos a la subcontratación.
	        try
	        {
	            // In this branch a G12SubPr row exists while MO looks not subcontractable and
	            // unmarked. The mark is written in the database, and afterwards both local flags
	            // are flipped.
	            objConexion.beginTransaction();
	            SQLOrathor.Tablas.Descomp.MarcarManoObra(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objConexion);
	            objConexion.commitTransaction();
                BrariTor.Log.LogFormateado(new string[] {"Existe una inconsistencia en los datos, dicha inconsistencia esta en los puntos primero y segundo:", "-El descompuesto es no subcontratable (no existen unidades o no existe importe o ambas cosas).", "-El descompuesto no esta marcado para subcontratar.", "-El descompuesto es no anulable (esto significa que existe ya la subcontrata, no puede existir ya la subcontrata si acabamos de", "decir que no es subcontratable y que no esta marcado para subcontratar).", "Solución:", "Se marca para subcontratar la mano de obra del descompuesto (pues no debería existir ya la subcontrata si el descompuesto no esta", "marcado para subcontratar).", "Se ha hecho para la obra: " + sCodigoObra + ", capítulo: " + sCodigoCapitulo + " y descompuesto: " + sCodigoDescompuesto + "."});
	            // Both flags change only after the commit and log. If the write fails they stay
	            // (not subcontractable, unmarked), and the UI shows MO unchecked and disabled.
	            bMONoSubcontratable = false;
	            bMarcado = true;
	        }
	        catch (Exception Ed)
	        {
	            objConexion.rollbackTransaction();
	            using (FormException Fs = new FormException(Ed))
                    Fs.ShowDialog();
	        }
		}
		else if (((bMONoSubcontratable == false && bMarcado == false) && bMONoAnulable))
		{
		    // No se marcó, la puede subcontra y no es anulable, así que marcamos para que se subcontrate.
		    try
		    {
		        // MO is subcontractable and not cancellable but unmarked. The mark is written so
		        // the stored state matches the existing G12SubPr row.
		        objConexion.beginTransaction();
		        SQLOrathor.Tablas.Descomp.MarcarManoObra(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objConexion);
		        objConexion.commitTransaction();
                BrariTor.Log.LogFormateado(new string[] {"Existe una inconsistencia en los datos, dicha inconsistencia esta en el segundo punto:", "-El descompuesto es subcontratable (existen unidades y existe importe).", "-El descompuesto no esta marcado para subcontratar.", "-El descompuesto es no anulable (esto significa que existe ya la subcontrata, no puede existir ya la subcontrata si acabamos de", "decir que no es subcontratable y que no esta marcado para subcontratar).", "Solución:", "Se marca para subcontratar la mano de obra del descompuesto (pues no debería existir ya la subcontrata si el descompuesto no esta", "marcado para subcontratar).", "Se ha hecho para la obra: " + sCodigoObra + ", capítulo: " + sCodigoCapitulo + " y descompuesto: " + sCodigoDescompuesto + "."});
		        bMarcado = true;
		    }
		    catch (Exception Ed)
		    {
		        objConexion.rollbackTransaction();
		        using (FormException Fs = new FormException(Ed))
                    Fs.ShowDialog();
		    }
		}
		
		// The check box, appearance and enabled state are all set between the paired
		// BloquearCheckEditorMO and DesbloquearCheckEditorMO calls. Any new branch must stay
		// inside the pair and must not return early, or the unlock call is skipped.
		BloquearCheckEditorMO();
		// Precedence is not subcontractable first, then not cancellable, then marked. Only an
		// unmarked, subcontractable and cancellable category ends with its fields enabled; the
		// other three cases disable them.
		if (bMONoSubcontratable)
		{
			objZalvovexCheckEditorMO.Checked = false;
			SetAparienciaCamposMO(GetAparienciaNoSubcontratables());
			HabilitarCamposMO(false);
		}
		else if (bMONoAnulable)
		{
			// A not-cancellable category is shown checked with the NoAnulables appearance whatever
			// bMarcado holds. This also covers a failed mark write in the (F,F,T) case.
			objZalvovexCheckEditorMO.Checked = true;
			SetAparienciaCamposMO(GetAparienciaNoAnulables());
			HabilitarCamposMO(false);
		}
		else if (bMarcado)
		{
			// Marked and still cancellable: the box is checked with the normal appearance, but the
			// fields stay locked.
			objZalvovexCheckEditorMO.Checked = true;
			SetAparienciaCamposMO(GetAparienciaNormales());
			HabilitarCamposMO(false);
		}
		else
		{
			objZalvovexCheckEditorMO.Checked = false;
			SetAparienciaCamposMO(GetAparienciaNormales());
			// This is the only MO path that enables the fields, reached when MO is
			// subcontractable, cancellable and unmarked.
			HabilitarCamposMO(true);
		}
		DesbloquearCheckEditorMO();
		
		// MAT uses the same reconciliation table as MO, applied to bMATNoSubcontratable, bMarcado2
		// and bMATNoAnulable, with the Material mark and unmark methods.
		if (((bMATNoSubcontratable && bMarcado2 != false) && bMATNoAnulable))
		{
			// No es subcontratable pero esta marcada y si por si acaso es no anulable (sin embargo no debería existir la subcontrata), cambiamos a subcontratable.
			bMATNoSubcontratable = false;
		}
		else if (((bMATNoSubcontratable && bMarcado2 != false) && bMATNoAnulable == false))
		{
			// No es subcontratable pero esta marcada y además es anulable (no existe todavía la subcontrata), desmarcamos.
			try
			{
			    // Each correction opens its own transaction, so a failure here rolls back only the
			    // MAT unmark. A MO correction committed above stays committed.
			    objConexion.beginTransaction();
			    SQLOrathor.Tablas.Descomp.DesmarcarMaterial(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objConexion);
			    objConexion.commitTransaction();
                BrariTor.Log.LogFormateado(new string[] {"Existe una inconsistencia en los datos, dicha inconsistencia esta en el segundo punto:", "-El descompuesto es no subcontratable (no existen unidades o no existe importe o ambas cosas).", "-El descompuesto esta marcado para subcontratar (no puede estar marcado para subcontratar si acabamos de decir que es no subcontratable).", "-El descompuesto es anulable (no existe todavía la subcontrata).", "Solución:", "Se desmarca el material del descompuesto (pues no debería estar subcontratada careciendo de unidades o de importe o de ambas)", "Se ha hecho para la obra: " + sCodigoObra + ", capítulo: " + sCodigoCapitulo + " y descompuesto: " + sCodigoDescompuesto + "."});
			    bMarcado2 = false;
			}
			catch (Exception Ew)
			{
			    objConexion.rollbackTransaction();
			    using (FormException Fs = new FormException(Ew))
                    Fs.ShowDialog();
			}
		}
		else if (((bMATNoSubcontratable && bMarcado2 == false) && bMATNoAnulable))
		{
	        // No se marcó y no es subcontratable, pero no deberiamos estar aquí así que forzamos a la subcontratación.
	        try
	        {
	            // This marks MAT when a G12SubPr row of type MAT exists although MAT looked not
	            // subcontractable and unmarked.
	            objConexion.beginTransaction();
	            SQLOrathor.Tablas.Descomp.MarcarMaterial(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objConexion);
	            objConexion.commitTransaction();
                BrariTor.Log.LogFormateado(new string[] {"Existe una inconsistencia en los datos, dicha inconsistencia esta en los puntos primero y segundo:", "-El descompuesto es no subcontratable (no existen unidades o no existe importe o ambas cosas).", "-El descompuesto no esta marcado para subcontratar.", "-El descompuesto es no anulable (esto significa que existe ya la subcontrata, no puede existir ya la subcontrata si acabamos de", "decir que no es subcontratable y que no esta marcado para subcontratar).", "Solución:", "Se marca para subcontratar el material del descompuesto (pues no debería existir ya la subcontrata si el descompuesto no esta", "marcado para subcontratar).", "Se ha hecho para la obra: " + sCodigoObra + ", capítulo: " + sCodigoCapitulo + " y descompuesto: " + sCodigoDescompuesto + "."});
	            // On success MAT becomes subcontractable and marked, which sends the UI step to
	            // the not-cancellable branch.
	            bMATNoSubcontratable = false;
	            bMarcado2 = true;
	        }
	        catch (Exception Ed)
	        {
	            objConexion.rollbackTransaction();
	            using (FormException Fs = new FormException(Ed))
                    Fs.ShowDialog();
	        }
		}
		else if (((bMATNoSubcontratable == false && bMarcado2 == false) && bMATNoAnulable))
		{
		    // No se marcó, la puede subcontra y no es anulable, así que marcamos para que se subcontrate.
		    try
		    {
		        // MAT is subcontractable, not cancellable and unmarked, so the mark is written to
		        // match the existing G12SubPr row.
		        objConexion.beginTransaction();
		        SQLOrathor.Tablas.Descomp.MarcarMaterial(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objConexion);
		        objConexion.commitTransaction();
                BrariTor.Log.LogFormateado(new string[] {"Existe una inconsistencia en los datos, dicha inconsistencia esta en el segundo punto:", "-El descompuesto es subcontratable (existen unidades y existe importe).", "-El descompuesto no esta marcado para subcontratar.", "-El descompuesto es no anulable (esto significa que existe ya la subcontrata, no puede existir ya la subcontrata si acabamos de", "decir que no es subcontratable y que no esta marcado para subcontratar).", "Solución:", "Se marca para subcontratar el material del descompuesto (pues no debería existir ya la subcontrata si el descompuesto no esta", "marcado para subcontratar).", "Se ha hecho para la obra: " + sCodigoObra + ", capítulo: " + sCodigoCapitulo + " y descompuesto: " + sCodigoDescompuesto + "."});
		        bMarcado2 = true;
		    }
		    catch (Exception Ed)
		    {
		        objConexion.rollbackTransaction();
		        using (FormException Fs = new FormException(Ed))
                    Fs.ShowDialog();
		    }
		}
		
		// The MAT UI step runs right after MAT's own reconciliation. Any correction made just
		// above is therefore already reflected in the flags used here.
		BloquearCheckEditorMAT();
		if (bMATNoSubcontratable)
		{
			objZalvovexCheckEditorMAT.Checked = false;
			SetAparienciaCamposMAT(GetAparienciaNoSubcontratables());
			HabilitarCamposMAT(false);
		}
		else if (bMATNoAnulable)
		{
			objZalvovexCheckEditorMAT.Checked = true;
			SetAparienciaCamposMAT(GetAparienciaNoAnulables());
			HabilitarCamposMAT(false);
		}
		else if (bMarcado2)
		{
			objZalvovexCheckEditorMAT.Checked = true;
			SetAparienciaCamposMAT(GetAparienciaNormales());
			HabilitarCamposMAT(false);
		}
		else
		{
			objZalvovexCheckEditorMAT.Checked = false;
			SetAparienciaCamposMAT(GetAparienciaNormales());
			// This is the only MAT path that enables its fields.
			HabilitarCamposMAT(true);
		}
		DesbloquearCheckEditorMAT();


		// MAQ reconciliation uses the same four acted-on combinations. It reads only its own
		// flags, so the MO and MAT outcomes have no effect here.
		if (((bMAQNoSubcontratable && bMarcado3 != false) && bMAQNoAnulable))
		{
			// No es subcontratable pero esta marcada y si por si acaso es no anulable (sin embargo no debería existir la subcontrata), cambiamos a subcontratable.
			bMAQNoSubcontratable = false;
		}
		else if (((bMAQNoSubcontratable && bMarcado3 != false) && bMAQNoAnulable == false))
		{
			// No es subcontratable pero esta marcada y además es anulable (no existe todavía la subcontrata), desmarcamos.
			try
			{
			    // The MAQ unmark runs in its own transaction on the shared connection. A failure
			    // rolls back only this change and shows the dialog, then processing continues with
			    // PAR.
			    objConexion.beginTransaction();
			    SQLOrathor.Tablas.Descomp.DesmarcarMaquinaria(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objConexion);
			    objConexion.commitTransaction();
                BrariTor.Log.LogFormateado(new string[] {"Existe una inconsistencia en los datos, dicha inconsistencia esta en el segundo punto:", "-El descompuesto es no subcontratable (no existen unidades o no existe importe o ambas cosas).", "-El descompuesto esta marcado para subcontratar (no puede estar marcado para subcontratar si acabamos de decir que es no subcontratable).", "-El descompuesto es anulable (no existe todavía la subcontrata).", "Solución:", "Se desmarca la maquinaria del descompuesto (pues no debería estar subcontratada careciendo de unidades o de importe o de ambas)", "Se ha hecho para la obra: " + sCodigoObra + ", capítulo: " + sCodigoCapitulo + " y descompuesto: " + sCodigoDescompuesto + "."});
			    bMarcado3 = false;
			}
			catch (Exception Ew)
			{
			    objConexion.rollbackTransaction();
			    using (FormException Fs = new FormException(Ew))
                    Fs.ShowDialog();
			}
		}
		else if (((bMAQNoSubcontratable && bMarcado3 == false) && bMAQNoAnulable))
		{
	        // No se marcó y no es subcontratable, pero no deberiamos estar aquí así que forzamos a la subcontratación.
	        try
	        {
	            // This marks MAQ because a G12SubPr row of type MAQ exists while MAQ looked not
	            // subcontractable and unmarked.
	            objConexion.beginTransaction();
	            SQLOrathor.Tablas.Descomp.MarcarMaquinaria(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objConexion);
	            objConexion.commitTransaction();
                BrariTor.Log.LogFormateado(new string[] {"Existe una inconsistencia en los datos, dicha inconsistencia esta en los puntos primero y segundo:", "-El descompuesto es no subcontratable (no existen unidades o no existe importe o ambas cosas).", "-El descompuesto no esta marcado para subcontratar.", "-El descompuesto es no anulable (esto significa que existe ya la subcontrata, no puede existir ya la subcontrata si acabamos de", "decir que no es subcontratable y que no esta marcado para subcontratar).", "Solución:", "Se marca para subcontratar la maquinaria del descompuesto (pues no debería existir ya la subcontrata si el descompuesto no esta", "marcado para subcontratar).", "Se ha hecho para la obra: " + sCodigoObra + ", capítulo: " + sCodigoCapitulo + " y descompuesto: " + sCodigoDescompuesto + "."});
	            bMAQNoSubcontratable = false;
	            bMarcado3 = true;
	        }
	        catch (Exception Ed)
	        {
	            objConexion.rollbackTransaction();
	            using (FormException Fs = new FormException(Ed))
                    Fs.ShowDialog();
	        }
		}
		else if (((bMAQNoSubcontratable == false && bMarcado3 == false) && bMAQNoAnulable))
		{
		    // No se marcó, la puede subcontra y no es anulable, así que marcamos para que se subcontrate.
		    try
		    {
		        // MAQ is subcontractable and not cancellable but unmarked, so it is marked to
		        // match the existing G12SubPr row.
		        objConexion.beginTransaction();
		        SQLOrathor.Tablas.Descomp.MarcarMaquinaria(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objConexion);
		        objConexion.commitTransaction();
                BrariTor.Log.LogFormateado(new string[] {"Existe una inconsistencia en los datos, dicha inconsistencia esta en el segundo punto:", "-El descompuesto es subcontratable (existen unidades y existe importe).", "-El descompuesto no esta marcado para subcontratar.", "-El descompuesto es no anulable (esto significa que existe ya la subcontrata, no puede existir ya la subcontrata si acabamos de", "decir que no es subcontratable y que no esta marcado para subcontratar).", "Solución:", "Se marca para subcontratar la maquinaria del descompuesto (pues no debería existir ya la subcontrata si el descompuesto no esta", "marcado para subcontratar).", "Se ha hecho para la obra: " + sCodigoObra + ", capítulo: " + sCodigoCapitulo + " y descompuesto: " + sCodigoDescompuesto + "."});
		        bMarcado3 = true;
		    }
		    catch (Exception Ed)
		    {
		        objConexion.rollbackTransaction();
		        using (FormException Fs = new FormException(Ed))
                    Fs.ShowDialog();
		    }
		}
		
		// MAQ uses the same precedence as MO. HabilitarCamposMAQ(true) is reached only in the
		// final else.
		BloquearCheckEditorMAQ();
		if (bMAQNoSubcontratable)
		{
			objZalvovexCheckEditorMAQ.Checked = false;
			SetAparienciaCamposMAQ(GetAparienciaNoSubcontratables());
			HabilitarCamposMAQ(false);
		}
		else if (bMAQNoAnulable)
		{
			objZalvovexCheckEditorMAQ.Checked = true;
			SetAparienciaCamposMAQ(GetAparienciaNoAnulables());
			HabilitarCamposMAQ(false);
		}
		else if (bMarcado3)
		{
			objZalvovexCheckEditorMAQ.Checked = true;
			SetAparienciaCamposMAQ(GetAparienciaNormales());
			HabilitarCamposMAQ(false);
		}
		else
		{
			objZalvovexCheckEditorMAQ.Checked = false;
			SetAparienciaCamposMAQ(GetAparienciaNormales());
			HabilitarCamposMAQ(true);
		}
		DesbloquearCheckEditorMAQ();


		// PAR reconciliation uses MarcarPartida and DesmarcarPartida. Its mark was read with
		// MarcadoPartida, and its not-cancellable state comes from TipoUnitario.PAR.
		if (((bPARNoSubcontratable && bMarcado4 != false) && bPARNoAnulable))
		{
			// No es subcontratable pero esta marcada y si por si acaso es no anulable (sin embargo no debería existir la subcontrata), cambiamos a subcontratable.
			bPARNoSubcontratable = false;
		}
		else if (((bPARNoSubcontratable && bMarcado4 != false) && bPARNoAnulable == false))
		{
			// No es subcontratable pero esta marcada y además es anulable (no existe todavía la subcontrata), desmarcamos.
			try
			{
			    // This unmarks PAR only when it is marked, not subcontractable and has no G12SubPr
			    // row. The local mark is cleared after the commit.
			    objConexion.beginTransaction();
			    SQLOrathor.Tablas.Descomp.DesmarcarPartida(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objConexion);
			    objConexion.commitTransaction();
                BrariTor.Log.LogFormateado(new string[] {"Existe una inconsistencia en los datos, dicha inconsistencia esta en el segundo punto:", "-El descompuesto es no subcontratable (no existen unidades o no existe importe o ambas cosas).", "-El descompuesto esta marcado para subcontratar (no puede estar marcado para subcontratar si acabamos de decir que es no subcontratable).", "-El descompuesto es anulable (no existe todavía la subcontrata).", "Solución:", "Se desmarca la partida del descompuesto (pues no debería estar subcontratada careciendo de unidades o de importe o de ambas)", "Se ha hecho para la obra: " + sCodigoObra + ", capítulo: " + sCodigoCapitulo + " y descompuesto: " + sCodigoDescompuesto + "."});
			    bMarcado4 = false;
			}
			catch (Exception Ew)
			{
			    objConexion.rollbackTransaction();
			    using (FormException Fs = new FormException(Ew))
                    Fs.ShowDialog();
			}
		}
		else if (((bPARNoSubcontratable && bMarcado4 == false) && bPARNoAnulable))
		{
	        // No se marcó y no es subcontratable, pero no deberiamos estar aquí así que forzamos a la subcontratación.
	        try
	        {
	            // This marks PAR and clears its not-subcontractable flag, because a G12SubPr row
	            // of type PAR exists.
	            objConexion.beginTransaction();
	            SQLOrathor.Tablas.Descomp.MarcarPartida(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objConexion);
	            objConexion.commitTransaction();
                BrariTor.Log.LogFormateado(new string[] {"Existe una inconsistencia en los datos, dicha inconsistencia esta en los puntos primero y segundo:", "-El descompuesto es no subcontratable (no existen unidades o no existe importe o ambas cosas).", "-El descompuesto no esta marcado para subcontratar.", "-El descompuesto es no anulable (esto significa que existe ya la subcontrata, no puede existir ya la subcontrata si acabamos de", "decir que no es subcontratable y que no esta marcado para subcontratar).", "Solución:", "Se marca para subcontratar la partida del descompuesto (pues no debería existir ya la subcontrata si el descompuesto no esta", "marcado para subcontratar).", "Se ha hecho para la obra: " + sCodigoObra + ", capítulo: " + sCodigoCapitulo + " y descompuesto: " + sCodigoDescompuesto + "."});
	            bPARNoSubcontratable = false;
	            bMarcado4 = true;
	        }
	        catch (Exception Ed)
	        {
	            objConexion.rollbackTransaction();
	            using (FormException Fs = new FormException(Ed))
                    Fs.ShowDialog();
	        }
		}
		else if (((bPARNoSubcontratable == false && bMarcado4 == false) && bPARNoAnulable))
		{
		    // No se marcó, la puede subcontra y no es anulable, así que marcamos para que se subcontrate.
		    try
		    {
		        // PAR is subcontractable and not cancellable but unmarked, so the mark is written.
		        objConexion.beginTransaction();
		        SQLOrathor.Tablas.Descomp.MarcarPartida(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objConexion);
		        objConexion.commitTransaction();
                BrariTor.Log.LogFormateado(new string[] {"Existe una inconsistencia en los datos, dicha inconsistencia esta en el segundo punto:", "-El descompuesto es subcontratable (existen unidades y existe importe).", "-El descompuesto no esta marcado para subcontratar.", "-El descompuesto es no anulable (esto significa que existe ya la subcontrata, no puede existir ya la subcontrata si acabamos de", "decir que no es subcontratable y que no esta marcado para subcontratar).", "Solución:", "Se marca para subcontratar la partida del descompuesto (pues no debería existir ya la subcontrata si el descompuesto no esta", "marcado para subcontratar).", "Se ha hecho para la obra: " + sCodigoObra + ", capítulo: " + sCodigoCapitulo + " y descompuesto: " + sCodigoDescompuesto + "."});
		        bMarcado4 = true;
		    }
		    catch (Exception Ed)
		    {
		        objConexion.rollbackTransaction();
		        using (FormException Fs = new FormException(Ed))
                    Fs.ShowDialog();
		    }
		}
		
		// The PAR check box and fields are set in the same order and with the same precedence as
		// the other categories.
		BloquearCheckEditorPAR();
		if (bPARNoSubcontratable)
		{
			objZalvovexCheckEditorPAR.Checked = false;
			SetAparienciaCamposPAR(GetAparienciaNoSubcontratables());
			HabilitarCamposPAR(false);
		}
		else if (bPARNoAnulable)
		{
			objZalvovexCheckEditorPAR.Checked = true;
			SetAparienciaCamposPAR(GetAparienciaNoAnulables());
			HabilitarCamposPAR(false);
		}
		else if (bMarcado4)
		{
			objZalvovexCheckEditorPAR.Checked = true;
			SetAparienciaCamposPAR(GetAparienciaNormales());
			HabilitarCamposPAR(false);
		}
		else
		{
			objZalvovexCheckEditorPAR.Checked = false;
			SetAparienciaCamposPAR(GetAparienciaNormales());
			HabilitarCamposPAR(true);
		}
		DesbloquearCheckEditorPAR();


		// TOT is reconciled from its own flags: the TOT average price, TipoUnitario.TOT and
		// MarcadoTotal. It is not derived from the four category results above, so TOT can end
		// marked while none of them is, or the reverse.
		if (((bTOTNoSubcontratable && bMarcado5 != false) && bTOTNoAnulable))
		{
			// No es subcontratable pero esta marcada y si por si acaso es no anulable (sin embargo no debería existir la subcontrata), cambiamos a subcontratable.
			bTOTNoSubcontratable = false;
		}
		else if (((bTOTNoSubcontratable && bMarcado5 != false) && bTOTNoAnulable == false))
		{
			// No es subcontratable pero esta marcada y además es anulable (no existe todavía la subcontrata), desmarcamos.
			try
			{
			    // This unmarks TOT through DesmarcarTotal in its own transaction, under the same
			    // conditions as the other unmark branches.
			    objConexion.beginTransaction();
			    SQLOrathor.Tablas.Descomp.DesmarcarTotal(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objConexion);
			    objConexion.commitTransaction();
                BrariTor.Log.LogFormateado(new string[] {"Existe una inconsistencia en los datos, dicha inconsistencia esta en el segundo punto:", "-El descompuesto es no subcontratable (no existen unidades o no existe importe o ambas cosas).", "-El descompuesto esta marcado para subcontratar (no puede estar marcado para subcontratar si acabamos de decir que es no subcontratable).", "-El descompuesto es anulable (no existe todavía la subcontrata).", "Solución:", "Se desmarca el total del descompuesto (pues no debería estar subcontratada careciendo de unidades o de importe o de ambas)", "Se ha hecho para la obra: " + sCodigoObra + ", capítulo: " + sCodigoCapitulo + " y descompuesto: " + sCodigoDescompuesto + "."});
			    bMarcado5 = false;
			}
			catch (Exception Ew)
			{
			    objConexion.rollbackTransaction();
			    using (FormException Fs = new FormException(Ew))
                    Fs.ShowDialog();
			}
		}
		else if (((bTOTNoSubcontratable && bMarcado5 == false) && bTOTNoAnulable))
		{
	        // No se marcó y no es subcontratable, pero no deberiamos estar aquí así que forzamos a la subcontratación.
	        try
	        {
	            // This marks TOT through MarcarTotal, because a G12SubPr row of type TOT exists
	            // while TOT looked not subcontractable and unmarked.
	            objConexion.beginTransaction();
	            SQLOrathor.Tablas.Descomp.MarcarTotal(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objConexion);
	            objConexion.commitTransaction();
                BrariTor.Log.LogFormateado(new string[] {"Existe una inconsistencia en los datos, dicha inconsistencia esta en los puntos primero y segundo:", "-El descompuesto es no subcontratable (no existen unidades o no existe importe o ambas cosas).", "-El descompuesto no esta marcado para subcontratar.", "-El descompuesto es no anulable (esto significa que existe ya la subcontrata, no puede existir ya la subcontrata si acabamos de", "decir que no es subcontratable y que no esta marcado para subcontratar).", "Solución:", "Se marca para subcontratar el total del descompuesto (pues no debería existir ya la subcontrata si el descompuesto no esta", "marcado para subcontratar).", "Se ha hecho para la obra: " + sCodigoObra + ", capítulo: " + sCodigoCapitulo + " y descompuesto: " + sCodigoDescompuesto + "."});
	            bTOTNoSubcontratable = false;
	            bMarcado5 = true;
	        }
	        catch (Exception Ed)
	        {
	            objConexion.rollbackTransaction();
	            using (FormException Fs = new FormException(Ed))
                    Fs.ShowDialog();
	        }
		}
		else if (((bTOTNoSubcontratable == false && bMarcado5 == false) && bTOTNoAnulable))
		{
		    // No se marcó, la puede subcontra y no es anulable, así que marcamos para que se subcontrate.
		    try
		    {
		        // TOT is subcontractable and not cancellable but unmarked, so it is marked with
		        // MarcarTotal.
		        objConexion.beginTransaction();
		        SQLOrathor.Tablas.Descomp.MarcarTotal(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objConexion);
		        objConexion.commitTransaction();
                BrariTor.Log.LogFormateado(new string[] {"Existe una inconsistencia en los datos, dicha inconsistencia esta en el segundo punto:", "-El descompuesto es subcontratable (existen unidades y existe importe).", "-El descompuesto no esta marcado para subcontratar.", "-El descompuesto es no anulable (esto significa que existe ya la subcontrata, no puede existir ya la subcontrata si acabamos de", "decir que no es subcontratable y que no esta marcado para subcontratar).", "Solución:", "Se marca para subcontratar el total del descompuesto (pues no debería existir ya la subcontrata si el descompuesto no esta", "marcado para subcontratar).", "Se ha hecho para la obra: " + sCodigoObra + ", capítulo: " + sCodigoCapitulo + " y descompuesto: " + sCodigoDescompuesto + "."});
		        bMarcado5 = true;
		    }
		    catch (Exception Ed)
		    {
		        objConexion.rollbackTransaction();
		        using (FormException Fs = new FormException(Ed))
                    Fs.ShowDialog();
		    }
		}
		
		// TOT uses the same precedence as the other categories. Its fields are enabled only when
		// TOT is subcontractable, cancellable and unmarked.
		BloquearCheckEditorTOT();
		if (bTOTNoSubcontratable)
		{
			objZalvovexCheckEditorTOT.Checked = false;
			SetAparienciaCamposTOT(GetAparienciaNoSubcontratables());
			HabilitarCamposTOT(false);
		}
		else if (bTOTNoAnulable)
		{
			objZalvovexCheckEditorTOT.Checked = true;
			SetAparienciaCamposTOT(GetAparienciaNoAnulables());
			HabilitarCamposTOT(false);
		}
		else if (bMarcado5)
		{
			objZalvovexCheckEditorTOT.Checked = true;
			SetAparienciaCamposTOT(GetAparienciaNormales());
			HabilitarCamposTOT(false);
		}
		else
		{
			objZalvovexCheckEditorTOT.Checked = false;
			SetAparienciaCamposTOT(GetAparienciaNormales());
			HabilitarCamposTOT(true);
		}
		// This is the last unlock. The editor figures loaded at the top are not read again, so
		// they keep the values from before any mark or unmark written above.
		DesbloquearCheckEditorTOT();
		
	}
}
}
