/*
 * Handles the grid and toolbar events of the budget form: it moves through a tree of budget nodes,
 * hooks into grid saves and deletes, changes the subscreen layout and runs the command toolbar
 * actions. Double-clicking a row goes down into that node, and the numbered level buttons go back
 * up. Both keep the current subscreen's NodoPadre, its HistorialNodos and the level toolbar in
 * step, then reload the grid. Nearly every handler works on whatever getSubpantalla() returns, and
 * refrescar reloads that subscreen's current level. Handlers that navigate call confirmar first
 * and stop when the grid still reports a data error.
 */
using System;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Windows.Forms;
using System.IO;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Core.PresupuestosObra;
using VelvoRia.Core.PresupuestosObra.Precios;
using VelvoRia.Core.PresupuestosObra.Precios.Excepciones;
using VelvoRia.WinForms.MenuPrincipal.Loaders;
using Zalvovex.WinForms.Util;


namespace VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos {
    public partial class FormPresupuesto : FormKey, IScreenId
	{
		#region Métodos de Eventos.

		#region grid.DoubleClickRow

        /// <summary>
        /// Goes down into the double-clicked node. Unitario and Precio nodes are leaves and are
        /// only recorded as UltimoUnidadObraNavegada. Any other node becomes the new NodoPadre,
        /// gets a level button and has its children loaded into the grid.
        /// </summary>
        private void grid_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {

            try
            {
                this.asegurarActivacionSubpantalla(sender);
                this.confirmar();

                NodoPresupuesto nodoPres = (NodoPresupuesto)e.Row.ListObject;

                // If confirming pending edits left a data error, the handler does not navigate, so
                // the user stays on the row that failed.
                if (!this.getSubpantalla().GridManager.HasDataError && nodoPres != null)
                {
                    this.getSubpantalla ().UltimoUnidadObraNavegada = nodoPres;

                    if (nodoPres.TipoNodo != TipoNodoPres.Unitario &&
                        !(nodoPres.TipoNodo == TipoNodoPres.Precio ))
                    {
                        // Post-increment: nivelProf takes the parent's depth from before the
                        // increment, and the parent's own counter goes up by one. For example, a
                        // parent at 2 gives the child 2 and is itself left at 3.
                        int nivelProf = this.getSubpantalla ().NodoPadre.NivelProfundidadNavegacion++;
                                                nodoPres.NivelProfundidadNavegacion = nivelProf;

                        // NodoPadre is set before the button is added and the children are read,
                        // because refrescar later decides what to reload from NodoPadre.
                        this.getSubpantalla().NodoPadre = nodoPres;
                        insertarBotonNivel(nodoPres);

                        this.leerNodosHijos(nodoPres);


                    }

                }

            }
            catch (Exception ex)
            {
                // Errors open a non-modal error form, and the handler then returns normally.
                FormException frmEx = new FormException(ex);
                frmEx.Show();
            }
        }

		#endregion grid.DoubleClickRow

		#region grid.InitializeRow

		/// <summary>
		/// Only rows bound to a list object have their appearance and cells reset. Other rows are
		/// left untouched.
		/// </summary>
		private void grid_InitializeRow(object sender, InitializeRowEventArgs e)
		{
			// si la row se esta inicializando desde el ListObject, reinicializamos el aspecto de la fila
            if (e.Row.ListObject != null)
            {
                this.initializeRowAppeareance(e.Row);
                this.inicializarCeldas(e.Row);
            }
		}

		#endregion grid.InitializeRow

		#region gridManager.BeforeCommitSave

		/// <summary>
		/// Runs before a grid row is saved, and only in Presupuestos mode. When a Descompuesto or
		/// Unitario node is created, a missing IdBaseDatos is filled from the work's master price
		/// base. An Inteligente node that is not yet in the master tree can be copied there if the
		/// user agrees. Deleting a Unitario reloads the grid.
		/// </summary>
		private void gridManager_BeforeCommitSave(object sender, GridBeforeCommitSaveEventArgs e)
		{
			try
			{
				if (getSubpantalla().ModoPantalla == ModoPantalla.Presupuestos)
				{

					NodoPresupuesto nodo = (NodoPresupuesto)e.ObjectToSave;

					switch (e.SaveAction)
					{
						case GridBeforeCommitSaveEventArgs.eSaveAction.onCreate:

							switch (nodo.TipoNodo)
							{
								case TipoNodoPres.Descompuesto:
									Descompuesto desc = (Descompuesto)nodo.Elemento;
									// An empty IdBaseDatos means no price base has been assigned
									// yet, so the master code of the descompuesto's work is used.
									if (desc.IdBaseDatos == string.Empty)
									{
										desc.IdBaseDatos = getCore().getCodigoMaestroObra(desc.Obra);
									}
									// The && short-circuits in order. Only Inteligente nodes are
									// looked up in the master, and the question is asked only when
									// readDescompuestoPrecios returns null. Answering No skips the
									// copy.
									if (nodo.Origen == Origen.Inteligente && getCore().readDescompuestoPrecios(desc.IdBaseDatos, desc.Codigo) == null &&
										ZalvovexMessageBox.Show("¿Desea grabar el nuevo Descompuesto en el Arbol Maestro?", "Atención", ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question) == DialogResult.Yes)
									{
										getCore().copiarDescompuesto2MaestroPrecios(desc);
									}
									break;
								case TipoNodoPres.Unitario:
									Unitario unit = (Unitario)nodo.Elemento;
									if (unit.IdBaseDatos == string.Empty)
									{
										unit.IdBaseDatos = getCore().getCodigoMaestroObra(unit.Obra);
									}
									// Same pattern as the Descompuesto case, except that
									// existsMunitari checks whether the unit is already in the
									// master.
									if (nodo.Origen == Origen.Inteligente && !getCore().existsMunitari(unit.IdBaseDatos, unit.Codigo) &&
										ZalvovexMessageBox.Show("¿Desea grabar el nuevo Unitario en el Arbol Maestro?", "Atención", ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question) == DialogResult.Yes)
									{
										// The new Unitario's parent element is cast to
										// Descompuesto. Any other parent element type throws
										// InvalidCastException, which ends in the generic error
										// form below.
										Descompuesto desPadre = (Descompuesto)nodo.Padre.Elemento;
										getCore().copiarUnitario2MaestroPrecios(desPadre, unit);
									}
									break;
							}
							break;

						case GridBeforeCommitSaveEventArgs.eSaveAction.onDelete:
							if (nodo.TipoNodo == TipoNodoPres.Unitario)
							{
								// After a Unitario is deleted, the current level is read again so
								// the grid matches the stored data.
								refrescar();
							}
							break;
					}
				}
			}
			catch (MaestroInexistenteException)
			{
				// A MaestroInexistenteException from any call in the try block shows this warning
				// instead of the generic error form.
				ZalvovexMessageBox.Show("La obra actual no tiene asociada un Maestro de Precios válido.", "Atención", ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Warning);
			}
			catch (Exception ex)
			{
				FormException frmEx = new FormException(ex);
				frmEx.Show();
			}
		}

		#endregion gridManager.BeforeCommitSave

		#region gridManager.BeforeDelete
		/// <summary>
		/// Checks the rows chosen for deletion while the wait animation runs. A row with an empty
		/// Codigo reloads the grid and cancels the whole delete. A row whose node has children
		/// turns the delete confirmation into a warning. The loop stops at the first row that
		/// matches either case.
		/// </summary>
		private void gridManager_BeforeDelete(object sender, GridBeforeDeleteEventArgs e)
		{
			try
			{
                this.objAnimacion.IniciarAnimacionThreadSafe();

				foreach (UltraGridRow row in e.RowsForDelete)
				{
					NodoPresupuesto nodoForDelete = (NodoPresupuesto)row.ListObject;

					// Children are read for every row inspected, including a row that is then
					// cancelled because its Codigo is empty.
					BusinessContainer<NodoPresupuesto> lstHijos = getCore().readNodosPresupuesto(nodoForDelete);

					if (string.IsNullOrEmpty(nodoForDelete.Codigo))
					{
						this.refrescar();
						// Cancelling applies to the whole selection, and the break means later
						// rows are never examined.
						e.Cancel = true;
						break;
					}
					else if (lstHijos != null && lstHijos.Count > 0)
					{
						// Only the style and text of the confirmation message change here. The
						// grid manager still asks the user before deleting.
						this.getSubpantalla().GridManager.MsgBoxStyle = ZalvovexMessageBox.ZalvovexStyle.Advertencia;
						this.getSubpantalla().GridManager.MsgBoxTextDelete = "Algunos de los nodos seleccionados para borrar contienen otros nodos " +
							"que también seran borrados. ¿Confirma que desea borrar todos los nodos seleccionados y los hijos que estos contienen?";
						break;
					}
				}
                this.objAnimacion.DetenerAnimacionThreadSafe();
			}
			catch (Exception ex)
			{
                // The animation is stopped on the error path too, so it never keeps running after
                // a failure.
                this.objAnimacion.DetenerAnimacionThreadSafe();
                
                FormException frmEx = new FormException(ex);
				frmEx.Show();
			}
		}
		#endregion gridManager.BeforeDelete
		#region ultraToolbarsManager.ToolClick

		/// <summary>
		/// Rebuilds the layout for the chosen number of subscreens. Every current subscreen control
		/// is taken out of the container, and the list is cleared. Then subscreens 0 to lastIndex
		/// are added back, shown, and reset.
		/// </summary>
		private void ultraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
		{
            int index = 1;
            foreach (UserControlSubPantalla userSub in this.objListComponentes)
            {

                this.objContainerBox.Remove(userSub);

                // index counts from 1. Only when the list holds exactly three controls is the
                // third one also removed from the area pane.
                if (this.objListComponentes.Count == 3 && index == 3)
                {
                    this.objAreaPane.Remove(userSub);
                    
                }
                index++;
            }
            this.objListComponentes.Clear();
		
            // A key that is not listed leaves lastIndex at 0, which shows one subscreen. For
            // example, "Triple" gives 2, so subscreens 0, 1 and 2 are added.
            int lastIndex = 0;
			switch (e.Tool.Key)
			{
				case "Simple":
                    lastIndex = 0;
					break;
				case "Doble":
                    lastIndex = 1;
					break;
				case "Triple":
                    lastIndex = 2;
					break;
				case "Cuadruple":
                    lastIndex = 3;
					break;
			}

            for (int i = 0; i <= lastIndex; i++)
            {
                UserControlSubPantalla userEnc = this.getSubpantalla(i).UserControlSubPantalla;
                this.addControl(userEnc);
            }
            this.mostrarComponentes();

            this.resetSubpantalla();
		}
		#endregion ultraToolbarsManager.ToolClick

		#region toolBarNiveles.ToolClick
		/// <summary>
		/// Goes back to the level whose button was clicked. The buttons after it, and their
		/// HistorialNodos entries, are removed. The clicked node becomes NodoPadre and its level is
		/// reloaded. The row of the node the user came from is then selected again.
		/// </summary>
		private void toolBarNiveles_ToolClick(object sender, ToolClickEventArgs e)
		{
			try
			{
				this.confirmar();
				if (!this.getSubpantalla().GridManager.HasDataError)
				{

					UltraToolbarsManager manager = (UltraToolbarsManager)sender;

					// Level button keys are parsed as integers. A key that is not a number throws
					// FormatException, which is shown in the error form below.
					int itemNiveles = int.Parse(e.Tool.Key);

					// Counts down from the last tool so that RemoveAt does not shift the indexes
					// still to be visited. For example, with tools 0 to 4 and key "2", tools 4 and
					// 3 are removed. This only matches when each tool's position equals its key.
					for (int i = manager.Tools.Count - 1; i > itemNiveles; i--)
					{
						this.getSubpantalla().HistorialNodos.Remove(((ButtonTool)manager.Tools[i]).Key);
						manager.Tools.RemoveAt(i);
					}



					NodoPresupuesto nodoPres = this.getSubpantalla().HistorialNodos[e.Tool.Key];

					// The hash code of the level being left is kept, so that its row can be found
					// in the reloaded parent list.
					int codigo = this.getSubpantalla().NodoPadre.GetHashCode();
					this.getSubpantalla().NodoPadre = nodoPres;

					// A Capitulo with a negative Nivel, or a NivelPrecios node without a parent,
					// counts as the top level and is loaded with leerNodosRaiz.
					if ((nodoPres.Elemento is Capitulo && ((Capitulo)nodoPres.Elemento).Nivel < 0) ||
						(nodoPres.Elemento is NivelPrecios && nodoPres.Padre == null))
					{
						this.leerNodosRaiz();
					}
					else
					{
						this.leerNodosHijos(nodoPres);
					}

					nodoPres.Origen = Origen.NoTabla;

					foreach (UltraGridRow row in this.getSubpantalla().GridManager.Grid.Rows)
					{

						// The first row whose bound object has the saved hash code is activated.
						// This depends on how BusinessObject computes GetHashCode.
						if (row != null && ((BusinessObject)row.ListObject).GetHashCode() == codigo)
						{
							row.Activate();
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				FormException frmEx = new FormException(ex);
				frmEx.Show();
			}
		}
		#endregion toolBarNiveles.ToolClick

		#region ToolBarComandos.BeforeToolDropdown
		/// <summary>
		/// Runs before the sale price adjustment menu opens, and turns its three options on or off
		/// for the current level. Outside Presupuestos mode the options are left as they are.
		/// </summary>
		private void ToolBarComandos_BeforeToolDropdown(object sender, BeforeToolDropdownEventArgs e)
		{
            System.Console.WriteLine(e.Tool.Key);
            ModoPantalla enPantalla = this.getSubpantalla().ModoPantalla;
            if (enPantalla != ModoPantalla.Presupuestos)
                return;

            if (e.Tool.Key == TOOL_AJUSTAR_PVENTA)
            {
                ((ButtonTool)this.getSubpantalla().UserControlPresupuesto.ToolBarComandos.Tools[TOOL_AJUSTAR_PVENTA_ACTUAL]).SharedProps.Enabled = true;
                ((ButtonTool)this.getSubpantalla().UserControlPresupuesto.ToolBarComandos.Tools[TOOL_AJUSTAR_PVENTA_ACTUAL_INFERIORES]).SharedProps.Enabled = true;
                ((ButtonTool)this.getSubpantalla().UserControlPresupuesto.ToolBarComandos.Tools[TOOL_AJUSTAR_PVENTA_TODO]).SharedProps.Enabled = true;

                // At the top level (NodoPadre has no Padre) only the option that adjusts the whole
                // budget stays enabled.
                if (this.getSubpantalla().NodoPadre != null &&
                    this.getSubpantalla().NodoPadre.Padre == null)
                {
                    ((ButtonTool)this.getSubpantalla().UserControlPresupuesto.ToolBarComandos.Tools[TOOL_AJUSTAR_PVENTA_ACTUAL]).SharedProps.Enabled = false;
                    ((ButtonTool)this.getSubpantalla().UserControlPresupuesto.ToolBarComandos.Tools[TOOL_AJUSTAR_PVENTA_ACTUAL_INFERIORES]).SharedProps.Enabled = false;
                }
                else
                {

                    // Below the top level, ACTUAL is enabled when any listed node is a
                    // Descompuesto with Tipo "1", and ACTUAL_INFERIORES when any node is a
                    // Capitulo. For example, one Capitulo and no Tipo "1" Descompuesto enables
                    // only INFERIORES.
                    bool sePuedeConSubNivelesCapitulo = false;
                    bool sePuedeActual = false;
                    BusinessContainer<NodoPresupuesto> listaNodoPres = this.getSubpantalla().ListaNodos;
                    foreach (NodoPresupuesto nodoPres in listaNodoPres)
                    {
                        sePuedeConSubNivelesCapitulo = nodoPres.Elemento is Capitulo || sePuedeConSubNivelesCapitulo;
                        sePuedeActual = (nodoPres.Elemento is Descompuesto && ((Descompuesto)nodoPres.Elemento).Tipo == "1")
                            || sePuedeActual;
                    }

                    ((ButtonTool)this.getSubpantalla().UserControlPresupuesto.ToolBarComandos.Tools[TOOL_AJUSTAR_PVENTA_ACTUAL]).SharedProps.Enabled = sePuedeActual;
                    ((ButtonTool)this.getSubpantalla().UserControlPresupuesto.ToolBarComandos.Tools[TOOL_AJUSTAR_PVENTA_ACTUAL_INFERIORES]).SharedProps.Enabled = sePuedeConSubNivelesCapitulo;

                }
            }
		}
		#endregion ToolBarComandos.BeforeToolDropdown

		#region toolBarsManagerComandos.ToolClick

		private void toolBarsManagerComandos_ToolClick(object sender, ToolClickEventArgs e)
		{
			// Sends each command key to its action. Keys not listed here do nothing in this
			// handler.
			switch (e.Tool.Key)
			{
				case TOOL_ABRIR:
					this.abrirPresupuesto();
					break;

				case TOOL_REFRESCAR:
					this.refrescar();
					break;

				case TOOL_HOJA_FINAL:
					this.hojaFinalPresupuesto();
					break;

				case TOOL_IMPORT_BC3:
					this.importarBC3();
					break;

				case TOOL_EXPORT_BC3:
					this.exportarBC3();
					break;

                case TOOL_RECALCULAR:
                    this.recalcularTotales();
                    break;

                case TOOL_AJUSTAR_PVENTA_ACTUAL:
                case TOOL_AJUSTAR_PVENTA_ACTUAL_INFERIORES:
                case TOOL_AJUSTAR_PVENTA_TODO:
                    this.ajustarPrecioVenta(e.Tool.Key);
                    break;


			}
		}

        /// <summary>
        /// Runs one of two flows. For the current level, with or without the levels below it, the
        /// user enters a percentage and the prices under NodoPadre are adjusted. For the whole
        /// budget, the total cost is shown and the adjustment is applied from NodoRaiz down. Both
        /// flows reload the grid and report when they finish.
        /// </summary>
        private void ajustarPrecioVenta (string sTipoAjuste)
        {
            try
            {
                FormAjustePorcentajePresupuesto.TipoAjuste tipoAjuste = FormAjustePorcentajePresupuesto.TipoAjuste.Todos;

                switch (sTipoAjuste)
                {
                    case TOOL_AJUSTAR_PVENTA_ACTUAL:
                    case TOOL_AJUSTAR_PVENTA_ACTUAL_INFERIORES:
                        tipoAjuste = (sTipoAjuste == TOOL_AJUSTAR_PVENTA_ACTUAL)
                            ? FormAjustePorcentajePresupuesto.TipoAjuste.NivelActual
                            : FormAjustePorcentajePresupuesto.TipoAjuste.NivelActual_Inferiores;
                        using (FormAjustePorcentajePresupuesto ajuste = new FormAjustePorcentajePresupuesto(tipoAjuste))
                        {
                            if (ajuste.ShowDialog() == DialogResult.OK)
                            {
                                decimal porcentaje = ajuste.getPorcentajeAjuste();

                                int numDigitosVenta = this.getSubpantalla().DigitosPVenta;
                                int numDigitosCoste = this.getSubpantalla().DigitosPCosto;


                                NodoPresupuesto nodoRaiz = this.getSubpantalla().NodoPadre;

                                switch (sTipoAjuste)
                                {
                                    case TOOL_AJUSTAR_PVENTA_ACTUAL:
                                        // The last argument false limits the adjustment to the
                                        // current level. The call for INFERIORES passes true to
                                        // include the levels below.
                                        this.getCore().ajustarPreciosVentaNodoPresupuesto(nodoRaiz, porcentaje, numDigitosCoste, numDigitosVenta, false);
                                        break;
                                    case TOOL_AJUSTAR_PVENTA_ACTUAL_INFERIORES:
                                        this.getCore().ajustarPreciosVentaNodoPresupuesto(nodoRaiz, porcentaje, numDigitosCoste, numDigitosVenta, true);
                                        break;
                                }


                                this.refrescar();
                                ZalvovexMessageBox.Show(Regionalizar.traducirTexto("Ajuste de precios de venta finalizado."), Regionalizar.traducirTexto("Información"), ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Information);
                            }
                        }
                        break;
                    case TOOL_AJUSTAR_PVENTA_TODO:
                        // Adds up TotalCosto over every node returned for the work and budget, and
                        // gives the total to the dialog. For example, nodes costing 100 and 250.5
                        // give 350.5.
                        decimal totalConjunto = 0;
                        BusinessContainer<NodoPresupuesto> nodosPresupuesto = this.getCore().readNodosPresupuesto(this.getSubpantalla().Obra, this.getSubpantalla().Presupuesto);
                        foreach (NodoPresupuesto nodo in nodosPresupuesto)
                        {
                            totalConjunto += nodo.TotalCosto;
                        }

                        using (FormAjusteTotalPorcentajePresupuesto ajuste = new FormAjusteTotalPorcentajePresupuesto(totalConjunto))
                        {
                            if (ajuste.ShowDialog() == DialogResult.OK)
                            {
                                decimal porcentaje = ajuste.getPorcentajeAjuste();

                                int numDigitosVenta = this.getSubpantalla().DigitosPVenta;
                                int numDigitosCoste = this.getSubpantalla().DigitosPCosto;


                                NodoPresupuesto nodoRaiz = this.getSubpantalla().NodoPadre;

                                // Starts from the subscreen's NodoRaiz with the lower levels
                                // included, so the whole budget tree is adjusted.
                                this.getCore().ajustarPreciosVentaNodoPresupuesto(this.getSubpantalla().NodoRaiz, porcentaje, numDigitosCoste, numDigitosVenta, true);
                                this.refrescar();
                                ZalvovexMessageBox.Show(Regionalizar.traducirTexto("Ajuste de precios de venta finalizado."), Regionalizar.traducirTexto("Información"), ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Information);
                            }
                        }



                        break;
                }

            }
            catch (Exception ex)
            {
                FormException frmEx = new FormException(ex);
                frmEx.Show();
            }
        }

		/// <summary>
		/// Opens the final summary sheet of the loaded work and budget, with the sale price digit
		/// count. If no work code is loaded, it asks the user to select a budget.
		/// </summary>
		private void hojaFinalPresupuesto()
		{
			if(getSubpantalla().Obra != null &&
			   getSubpantalla().Obra != string.Empty)
			{
				string codObra = getSubpantalla().Obra;
				string codPres = getSubpantalla().Presupuesto;

				using (FormHojaFinalPresupuesto frmHojaFinalPres = new FormHojaFinalPresupuesto(codObra, codPres, this.getSubpantalla ().DigitosPVenta))
				{
					frmHojaFinalPres.ShowDialog();
				}
			}
			else
			{
				ZalvovexMessageBox.Show(Regionalizar.traducirTexto(SELECCIONE_PRES), Regionalizar.traducirTexto("Información"), ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Information);
			}
		}

		/// <summary>
		/// Writes a parameter file with two lines, the quoted work code and then the quoted budget
		/// code, into a Temp folder under USERPROFILE. It then starts the report executable with
		/// that file's path as its argument.
		/// </summary>
		private void imprimirSinPrecio()
		{
			// Llama a aRptSP.EXE, que imprime el presupuesto sin precios.

			if(getSubpantalla().Obra != null &&
			   getSubpantalla().Obra != string.Empty)
			{
				try
				{
					string codObra = "\"" + getSubpantalla().Obra + "\"";
					string codPres = "\"" + getSubpantalla().Presupuesto + "\"";
					string tempPath = System.Environment.GetEnvironmentVariable("USERPROFILE") + "\\AppData\\Local\\Temp";
					string paramsRptSP = tempPath + @"\GxParams.txt";
					string pathExeRptSP = Loader.getExecutionPath() + @"\\aRptSP.exe";

					// vamos a escribir el fichero con los parámetros para el informe.
					if(!Directory.Exists(tempPath))
					{
						Directory.CreateDirectory(tempPath);
					}

					if(File.Exists(paramsRptSP))
					{
						// AppendAllText adds to an existing file, so the old file is deleted
						// first. Otherwise the lines from an earlier run would stay in front of
						// the new ones.
						File.Delete(paramsRptSP);
					}

					File.AppendAllText(paramsRptSP, codObra + Environment.NewLine);
					File.AppendAllText(paramsRptSP, codPres + Environment.NewLine);
                    
					if(File.Exists(pathExeRptSP))
					{
						// Si el fichero existe lo lanzamos con el fichero de parámetros
						System.Diagnostics.Process.Start(pathExeRptSP, paramsRptSP);
					}
					else
					{
						ZalvovexMessageBox.Show(Regionalizar.traducirTexto("No se encuentra el archivo ARPTSP.EXE"), Regionalizar.traducirTexto("Información"), ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Information);
					}
				}
				catch (Exception ex)
				{
					FormException formError = new FormException(ex);
					formError.Show();
				}
			}
			else
			{
				ZalvovexMessageBox.Show(Regionalizar.traducirTexto(SELECCIONE_PRES), Regionalizar.traducirTexto("Información"), ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Information);
			}
		}

		/// <summary>
		/// Shows the select-budget message when no work code is loaded.
		/// </summary>
		private void imprimirConPrecio()
		{
			if (getSubpantalla().Obra != null && getSubpantalla().Obra != string.Empty)
			{
            }
			else
			{
				ZalvovexMessageBox.Show(Regionalizar.traducirTexto(SELECCIONE_PRES), Regionalizar.traducirTexto("Información"), ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Information);
			}
		}

		/// <summary>
		/// nivelInf 0 runs the final sheet report, and any other level runs the template report
		/// with codPlantilla. Both write to the same temp path. That file is opened only if it
		/// exists afterwards.
		/// </summary>
		private void imprimirConPrecio(int nivelInf, int codPlantilla, ConvertFileFormat format, string nombreFile)
		{
			if (getSubpantalla().Obra != null && getSubpantalla().Obra != string.Empty)
			{
				try
				{
					DirectoryInfo appData = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
					// The output goes to ZALVOVEX\Temp under the parent folder of the roaming
					// application data folder. The file name is nombreFile plus "." plus the name
					// of the format value.
					string tempPath = appData.Parent.FullName + "\\ZALVOVEX\\Temp\\";

					string codObra = getSubpantalla().Obra;
					string codPres = getSubpantalla().Presupuesto;

					if (nivelInf == 0) // Si el nivel es 0, podemos decir que es la hoja final.
					{
						getCore().HojaFinalPresupuestoConPrecios(codObra, codPres, format, ActionOnReturnReport.Open, nivelInf, codPlantilla, tempPath + nombreFile + "." + format);
					}
					else
					{
						getCore().EjecutarPlantillaPresupuestoConPrecios(codObra, codPres, format, ActionOnReturnReport.Open, nivelInf, codPlantilla, tempPath + nombreFile + "." + format);
					}

					if (File.Exists(tempPath + nombreFile + "." + format))
					{
						System.Diagnostics.Process.Start(tempPath + nombreFile + "." + format);
					}
				}
				catch (IOException)
				{
					ZalvovexMessageBox.Show("Existe un documento abierto con el mismo nombre.\nPor favor ciérrelo y haga click en Aceptar para intntarlo nuevamente",
						"No es posible crear el documento", ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Information);
				}
			}
			else
			{
				ZalvovexMessageBox.Show(Regionalizar.traducirTexto(SELECCIONE_PRES), Regionalizar.traducirTexto("Información"), ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Information);
			}
		}

		/// <summary>
		/// Opens the search dialog and loads the chosen budget or price base into the current
		/// subscreen. Selection slots 0, 1 and 4 are passed to cargarDatosPresupuesto. Slots 0 and
		/// 2 form the work part of the title, 1 and 3 the budget part, and 4 and 5 the price base
		/// part. The recalculate, options and print tools, and the budget context menu, are used
		/// only in Presupuestos mode.
		/// </summary>
		private void abrirPresupuesto()
		{
			using(FormSearchPresupuesto formSearch = new FormSearchPresupuesto())
			{
				if(formSearch.ShowDialog() == DialogResult.OK)
				{
					this.getSubpantalla().Clear();
					this.getSubpantalla().ModoPantalla = formSearch.TabSelected;

                    NodoPresupuesto nodoRaiz = this.cargarDatosPresupuesto(formSearch.getSelection()[0], formSearch.getSelection()[1], formSearch.getSelection()[4]);
					this.getSubpantalla().NodoRaiz = nodoRaiz;
                    this.getSubpantalla().UserControlPresupuesto.ToolBarComandos.Tools[TOOL_RECALCULAR].SharedProps.Visible = (this.getSubpantalla().ModoPantalla == ModoPantalla.Presupuestos);
                    this.getSubpantalla().UserControlPresupuesto.ToolBarComandos.Tools[TOOL_OPCIONES].SharedProps.Visible = (this.getSubpantalla().ModoPantalla == ModoPantalla.Presupuestos);
                    this.getSubpantalla ().UserControlPresupuesto.ToolBarComandos.Tools[TOOL_IMPRIMIR].SharedProps.Visible = (this.getSubpantalla().ModoPantalla == ModoPantalla.Presupuestos);
					this.getSubpantalla().MenuContextual = (this.getSubpantalla().ModoPantalla == ModoPantalla.Presupuestos)
						? this.crearContextMenuGridPresupuestos()
						: this.crearContextMenuGridPrecios();

                    //Escribimos los títulos del formulario según el modo.
                    string sTitulos = string.Empty;
                    // Any other mode leaves the title text unchanged.
                    switch (this.getSubpantalla().ModoPantalla)
                    {
                        case ModoPantalla.Presupuestos:
                            sTitulos = "Obra " + formSearch.getSelection()[0] + ", " + formSearch.getSelection()[2] +
                                ". Presupuesto " + formSearch.getSelection()[1] + ", " + formSearch.getSelection()[3];
                            this.getSubpantalla().UserControlPresupuesto.TextTitulo.Text = sTitulos;

                            break;
                        case ModoPantalla.MaestroPrecios:
                            sTitulos = "Base de Precios " + formSearch.getSelection()[4] + ", " + formSearch.getSelection()[5] + ".";
                            this.getSubpantalla().UserControlPresupuesto.TextTitulo.Text = sTitulos;

                            break;
                    }


                    // The root level button is added before the root nodes are read, so the level
                    // toolbar starts from this node.
                    this.insertarBotonNivel(nodoRaiz);
					this.leerNodosRaiz();
				}
			}
		}

		private void refrescar()
		{
			// With no NodoPadre, nothing is reloaded. Many handlers above call this after they
			// change data.
			if(this.getSubpantalla().NodoPadre != null)
			{
				// Si el nivel 0 es distinto de null recargamos la información de hijos para este
				// o sino refrescamos el nivel 0
				if(this.getSubpantalla().NodoPadre.Padre != null)
				{
					this.leerNodosHijos(this.getSubpantalla().NodoPadre);
				}
				else
				{
					this.leerNodosRaiz();
				}
			}
		}

		#endregion toolBarsManagerComandos.ToolClick

		#endregion Métodos de Eventos

	}
}
