/*
 * Manages templates, report properties, the data grid and the active report for the generic report
 * form. Picking a template in the toolbar combo builds a PropiedadesInforme from the internal
 * database, shows it in the property grid, attaches it to the active report, and rebuilds the
 * report when the Report tab is showing. The active report lives in the single field objInforme:
 * rebuilding swaps in a copy built from the current grid and properties, and saving writes it to
 * the internal database inside one transaction. Control updates go through ThreadSafeInvoker or
 * Invoke so they run on the controls' thread.
 */
#region

using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using GeneradorInformes.AccesoDatos;
using GeneradorInformes.LogicaNegocio;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using WelriTor;
using GarlaVan;
using BrariTor;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using VelvoRia.LogicaNegocio;
using Zalvovex.WinForms.Util;
using DataDynamics.ActiveReports.Document;

#endregion

namespace Orathor.Reports.Interfaz
{
	public partial class GenericReport : FormKey
	{
		#region Eventos

		#region EventoCambioPlantilla


		/// <summary>
		/// Evento que responde al cambio en la plantilla de visualización
		/// </summary>
		private void EventoCambioPlantilla(Object sender, ToolEventArgs e)
		{
			try
			{
				// While this flag is true the whole handler is skipped, including the rebuild, so
				// the combo selection can change without applying a template.
				if (this.bDesactivarEventoCambioPlantilla == false)
				{
					ValueListItem objPlantillaSelec = (ValueListItem)((ComboBoxTool)objUltraToolbarsManager.Tools["objComboBoxToolPlantilla"]).SelectedItem;
					// A null selection does nothing here. CambioPlantilla leaves the combo with no
					// selection for a negative code or a code not in the list.
					if (objPlantillaSelec != null)
					{
						// DataValue holds the template code. ActivarPlantilla always loads it as a
						// Usuario-type template.
						int iCodPlantillaSelec = Convert.ToInt32(objPlantillaSelec.DataValue);
						ActivarPlantilla(iCodPlantillaSelec);
						// Only the tab keyed exactly "Report" triggers a rebuild. On any other tab
						// the new properties are stored and shown, but the report is not rebuilt.
						if (ThreadSafeInvoker.GetSelectedTab(objUltraTabControl) != null && ThreadSafeInvoker.GetSelectedTab(objUltraTabControl).Key.Equals("Report"))
						{
							// The template stays applied even if the rebuild fails, because
							// ActivarPlantilla has already changed the properties and the active
							// report.
							try
							{
								ReconstruirInforme();
							}
							catch (ZalvovexException ex)
							{
								FormException objForm = new FormException(ex);
								objForm.ShowDialog();
							}
							catch (Exception ex)
							{
								FormException objForm = new FormException(ex);
								objForm.ShowDialog();
							}
						}
					}
				}

			}
			catch (Exception ex)
			{
				// Catches failures from activation itself, such as a template lookup that
				// ConstruirPropiedadesDesdePlantilla turns into error 9.
				FormException objForm = new FormException(ex);
				objForm.ShowDialog();
			}
		}
		#endregion EventoCambioPlantilla
		#endregion Eventos

		/// <summary>
		/// The field is always replaced, so GetPropiedades returns these properties even when the
		/// property grid is missing or has no selected tab and nothing is shown.
		/// </summary>
		public void ActivarPropiedades(PropiedadesInforme objPropsInforme)
		{
			objPropiedadesInforme = objPropsInforme;
			if (objPropertyGrid != null && ThreadSafeInvoker.GetPropertyGridSelectedTab(objPropertyGrid) != null)
			{
				ThreadSafeInvoker.SetPropertyGridSelectedObject(objPropertyGrid, objPropiedadesInforme);
				ThreadSafeInvoker.ShowPropertyGrid(objPropertyGrid);
				ThreadSafeInvoker.SetControlEnable(objPropertyGrid, true);
				ThreadSafeInvoker.SetPropertyGridHelpVisible(objPropertyGrid, true);
			}
		}

		/// <summary>
		/// Only disables the property grid. Its selected object and objPropiedadesInforme stay as
		/// they were.
		/// </summary>
		public void DesactivarPropiedades()
		{
			ThreadSafeInvoker.SetControlEnable(objPropertyGrid, false);

		}

		/// <summary>
		/// Replaces the form's dataset and rebuilds the grid wrapper over every table in it.
		/// BeginUpdate and EndUpdate bracket the work so the grid repaints once, after the formats
		/// are set.
		/// </summary>
		public void CargarGrid(DataSet objDataSet, BDExterna objBDExterna)
		{
			objDataSetInforme = objDataSet;
			// Names are collected in dataset order, so a dataset with tables "A" and "B" gives
			// {"A","B"}, in line with the tables the wrapper receives.
			string[] sArrayNombreTabla = new string[objDataSetInforme.Tables.Count];
			for (int i = 0; i < objDataSetInforme.Tables.Count; i++)
			{
				sArrayNombreTabla[i] = objDataSetInforme.Tables[i].TableName;
			}
			ThreadSafeInvoker.BeginUpdate(objZalvovexWinGrid);
			objZalvovexGridBaseClass = new ZalvovexGridBaseClass(ref objZalvovexWinGrid, ref objDataSetInforme, false, objBDExterna.GetConexion(), sArrayNombreTabla);
			// Without a screen id, the grid gets no form id, no grid id and no role, and only the
			// columns and formats below are applied.
			if (IdScreen != null)
			{
                objZalvovexGridBaseClass.IdFormulario = IdScreen;
				// For IdScreen "42" the Tag becomes "42-1", and IdGrid is read back from that Tag.
				objZalvovexWinGrid.Tag = IdScreen + "-" + "1";
				objZalvovexGridBaseClass.IdGrid = objZalvovexWinGrid.Tag.ToString();
				bool permisosInformes = false;
				VelvoRia.Core.Seguridad.RolOrathor role = null;
                objCore = GetCore();
                roles = objCore.readRolesOrathorByUser(DatosUserGeneral.Nombre);
				// Stops at the first of the user's roles whose CrearInforme is "S", leaving role
				// set to it. If none qualifies, role ends as the last role checked and IdRol is
				// not set.
				for (int j = 0; j < roles.getSize() && !permisosInformes; j++)
				{
					role = roles.getAt(j);
					permisosInformes = role.CrearInforme == "S";
				}
                if (permisosInformes == true)
                {
                    objZalvovexGridBaseClass.IdRol = role.Codigo;
                }
			}
			// Columns are inserted and data refreshed before formatting, because
			// EstablecerFormatoColumnas walks the bands and columns that now exist in the layout.
			objZalvovexGridBaseClass.InsertarTodasColumnasGrid();
			objZalvovexGridBaseClass.RefrescarGrid();
			EstablecerFormatoColumnas();
			ThreadSafeInvoker.EndUpdate(objZalvovexWinGrid);
		}

		/// <summary>
		/// Applies the "###,##0.00" format with objCultureInfo to three kinds of column: those
		/// FuncionesGenericas.IsDecimal accepts through the member objBDExterna's connection,
		/// System.Decimal columns where some row's text contains a comma, and every System.Decimal
		/// column when the active report's function is "FlujoCaja". Each column has its own catch,
		/// so an error in one column, for example a null objInforme in the FlujoCaja check, only
		/// stops the checks for that column.
		/// </summary>
		private void EstablecerFormatoColumnas()
		{
			foreach (UltraGridBand objBand in objZalvovexWinGrid.DisplayLayout.Bands)
			{
				foreach (UltraGridColumn objColumn in objBand.Columns)
				{
					try
					{
						// The check uses the column's text form and the external connection. When
						// it matches, the row scan below is skipped.
						if (FuncionesGenericas.IsDecimal(objColumn.ToString(), objBDExterna.GetConexion()))
						{
							objColumn.FormatInfo = objCultureInfo;
							// The culture supplies the separators, so a value such as 1234.5 shows
							// with a group separator and exactly two decimals.
							objColumn.Format = "###,##0.00";
						}
						else if (objColumn.DataType.FullName.Equals("System.Decimal"))
						{
							// One row whose shown text contains a comma is enough to format the
							// column. A row whose cell lookup throws is skipped.
							foreach (UltraGridRow objRow in objBand.Layout.Rows)
							{
								try
								{
									if (objRow.Cells[objColumn.Index].Text.IndexOf(",")!=-1)
									{
										objColumn.FormatInfo = objCultureInfo;
										objColumn.Format = "###,##0.00";
									}
								}
								catch { }
							}
						}
                        // Runs after the checks above, so for "FlujoCaja" reports every decimal
                        // column ends up formatted, whatever those checks decided.
                        if ((objInforme.NombreFuncion == "FlujoCaja") && ((objColumn.DataType.FullName == "System.Decimal")))
                        {
                            objColumn.FormatInfo = objCultureInfo;
                            objColumn.Format = "###,##0.00";
                        }
					}
					catch { }
				}
			}

		}

		public ZalvovexWinGrid GetGrid()
		{
			return objZalvovexWinGrid;
		}

		/// <summary>
		/// Unlike CargarGrid, this builds the wrapper with only the connection: no dataset, no
		/// column insertion and no refresh.
		/// </summary>
		public void SetGrid(ZalvovexWinGrid objZalvovexWinGridNuevo, BDExterna objBDExterna)
		{
			objZalvovexWinGrid = objZalvovexWinGridNuevo;
			objZalvovexGridBaseClass = new ZalvovexGridBaseClass(ref objZalvovexWinGrid, objBDExterna.GetConexion());

		}

		public PropiedadesInforme GetPropiedades()
		{
			return objPropiedadesInforme;
		}

		/// <summary>
		/// The tab key is the text Enumerados.ToString gives for the visualization value, so each
		/// value needs a tab with that key.
		/// </summary>
		public void SetPestanyaActiva(GeneradorInformes.LogicaNegocio.Enumerados.Visualizacion eVisualizacion)
		{
			Infragistics.Win.UltraWinTabControl.UltraTab objTabAActivar = ThreadSafeInvoker.GetTabsCollection(objUltraTabControl)[GeneradorInformes.LogicaNegocio.Enumerados.ToString(eVisualizacion)];
			ThreadSafeInvoker.SetSelectedTab(objUltraTabControl, objTabAActivar);
		}

		/// <summary>
		/// Shows the report's Document in objViewer, through the thread-aware setter below.
		/// </summary>
		public void SetInformeMostrado(Informe objInforme)
		{
			DataDynamics.ActiveReports.Document.Document objDoc = objInforme.Document;
			SetViewerDocument(objViewer, objDoc);
		}

		/// <summary>
		/// Static so it can be its own delegate target. Called off the viewer's thread, it
		/// re-invokes itself there through Invoke, which waits for completion. On the viewer's
		/// thread it assigns the document directly.
		/// </summary>
		public static void SetViewerDocument(DataDynamics.ActiveReports.Viewer.Viewer objViewer, DataDynamics.ActiveReports.Document.Document objDoc)
		{
			if (objViewer.InvokeRequired)
			{
				ActiveReportViewerDelegate objViewerDelegate = new ActiveReportViewerDelegate(SetViewerDocument);
				objViewer.Invoke(objViewerDelegate, new object[] { objViewer, objDoc });
			}
			else
			{
				objViewer.Document = objDoc;
			}

		}

		/// <summary>
		/// With no active report nothing happens. Otherwise the report is told the professional
		/// button was pressed, and the Profesional tab is shown and selected. Any error is shown
		/// and the tab is hidden again, and the mode flag is not set.
		/// </summary>
		private void CargarInformeEnProfesional()
		{
			try
			{
				Informe objInformeActual = GetUltimoInformeActivo();
				if (objInformeActual != null)
				{
					MemoryStream ms = objInformeActual.GetLayoutReportComoStream();
					ms.Close();
					objInformeActual.BotonProfesionalPulsado();
					objUltraTabControl.Tabs["Profesional"].Visible = true;
					objUltraTabControl.Tabs["Profesional"].Selected = true;
					bModoProfesionalActivado = true;
				}
			}
			catch (GeneradorInformes.LogicaNegocio.ZalvovexBIRException ex)
			{
				FormException objForm = new FormException(ex);
				objForm.ShowDialog();
				DesactivarModoProfesional();
			}
			catch (Exception ex)
			{
				FormException objForm = new FormException(ex);
				objForm.ShowDialog();
				DesactivarModoProfesional();
			}
		}

		/// <summary>
		/// Only hides the tab. It does not reset bModoProfesionalActivado.
		/// </summary>
		private void DesactivarModoProfesional()
		{
			objUltraTabControl.Tabs["Profesional"].Visible = false;
		}

        /// <summary>
        /// Only adds the node. Reloading the menu tree is done separately, as GuardarInformeActivo
        /// does after commit.
        /// </summary>
        public void refreshTree(int iCodInforme, string sNombreInforme)
        {
            CrearNodoInforme(iCodInforme, sNombreInforme);
        }

		/// <summary>
		/// Chooses the parent folder from the main menu's current tree. Node keys start with a
		/// numeric code before ';'. A selected folder is used as is, a selected report gives its
		/// parent's code, and no selection gives folder 1. For example, a selected report "12;…"
		/// under folder "3;…" gives 3.
		/// </summary>
		public void CrearNodoInforme(int iCodInforme, string sNombreInforme)
		{
			try
			{
				int iCarpetaPadre = 0;
				objTreeInforme = ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal().getArbolActual();
				if (objTreeInforme.SelectedNodes.Count > 0)
				{
					iCarpetaPadre = int.Parse(objTreeInforme.SelectedNodes[0].Key.Split(';')[0]);
				}
                else
                {
                    iCarpetaPadre = 1;
                }
				if (objTreeInforme.SelectedNodes.Count > 0 && !isFolder(objTreeInforme.SelectedNodes[0].Key))
				{
					iCarpetaPadre = int.Parse(objTreeInforme.SelectedNodes[0].Parent.Key.Split(';')[0]);
				}
				// The domain passed is default(DominioInformeBIR), the enum's zero value, not the
				// report's own domain.
				VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR objDominioInforme = default(VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR);
				GetConexionInterna().InsertarNuevoNodoInforme(iCarpetaPadre, objDominioInforme, sNombreInforme, iCodInforme);
			}
			catch (Exception)
			{
				GeneradorInformes.LogicaNegocio.ZalvovexBIRException objZalvovexBIRException = new GeneradorInformes.LogicaNegocio.ZalvovexBIRException(35);
				throw objZalvovexBIRException;
			}
		}

		/// <summary>
		/// Parses the code from the key's first ';' segment and asks the internal database whether
		/// it is a folder. A non-numeric segment throws FormatException.
		/// </summary>
		private bool isFolder(String key)
		{
			int iCodInforme = int.Parse(key.Split(';')[0]);
			//El nodo seleccionado es una carpeta
			return GetConexionInterna().isFolder(iCodInforme);
		}

		/// <summary>
		/// A negative code clears the selection. An unknown code is logged and also clears it. Any
		/// other code selects the matching combo item.
		/// </summary>
		public void CambioPlantilla(int iCodPlantillaSelec)
		{
			try
			{
				ComboBoxTool objComboplantillas = ((ComboBoxTool)objUltraToolbarsManager.Tools["objComboBoxToolPlantilla"]);
				if (iCodPlantillaSelec < 0)
				{
					objComboplantillas.SelectedItem = null;
				}
				else
				{
					ValueListItem objValuesItem = objComboplantillas.ValueList.FindByDataValue(iCodPlantillaSelec);
					if (objValuesItem == null)
					{
						Log.LogFormateado("No existe ninguna plantilla de código " + iCodPlantillaSelec);
						objComboplantillas.SelectedItem = null;
						return;
					}
					objComboplantillas.SelectedItem = objValuesItem;
				}
			}
			catch (ZalvovexException zalvovexEx)
			{
				FormException objForm = new FormException(zalvovexEx);
				objForm.ShowDialog();
			}
			catch (Exception ex)
			{
				FormException objForm = new FormException(ex);
				objForm.ShowDialog();
			}
		}

		/// <summary>
		/// After the dialog closes, whatever the user chose, the combo is reloaded and template 1
		/// is selected rather than the one just created.
		/// </summary>
		private void GuardarComoPlantilla()
		{
			try
			{
				FormNuevaPlantilla frmNuevaplantilla = new FormNuevaPlantilla(objBDInterna);
				frmNuevaplantilla.ShowDialog();
				CargarComboPlantillas();
				CambioPlantilla(1);
			}
			catch (ZalvovexException zalvovexEx)
			{
				FormException objForm = new FormException(zalvovexEx);
				objForm.ShowDialog();
			}
			catch (Exception ex)
			{
				FormException objForm = new FormException(ex);
				objForm.ShowDialog();
			}
		}

		/// <summary>
		/// Does nothing without a selection. Template 1, described to the user as the default,
		/// can't be deleted. The others are deleted as Usuario templates after the user confirms.
		/// </summary>
		private void EliminarPlantilla()
		{
			ComboBoxTool objComboplantillas = ((ComboBoxTool)objUltraToolbarsManager.Tools["objComboBoxToolPlantilla"]);
			if (objComboplantillas.SelectedItem != null)
			{
				ValueListItem objValuesItem = (ValueListItem)(objComboplantillas.SelectedItem);
				int iCodPlantilla = Convert.ToInt32(objValuesItem.DataValue);
				if (iCodPlantilla == 1)
				{
					ZalvovexMessageBox.Show("no es posbile eliminar la plantilla predeterminada", "atención", ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Warning);
					return;
				}
				string sNombrePlantilla = objValuesItem.DisplayText;
				if (ZalvovexMessageBox.Show("¿está seguro de que desea eliminar la siguiente plantilla?: " + sNombrePlantilla, "atención", ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question) == DialogResult.Yes)
				{
					EliminarPlantilla(Convert.ToInt32(objValuesItem.DataValue), GeneradorInformes.LogicaNegocio.Enumerados.TipoPlantilla.Usuario);
				}
			}
		}

		private void ExportarInformeActivo(string sExtension)
		{
			Informe objInformeActual = GetUltimoInformeActivo();
			if (objInformeActual == null)
			{
				ZalvovexMessageBox.Show(this,"no hay ningún informe abierto", "error", ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Error);
				return;
			}
			SaveFileDialog objDlg = new SaveFileDialog();
			objDlg.Filter = "archivos " + sExtension + "(*." + sExtension + ")|*." + sExtension + "|todos los archivos(*.*)|*.*";
			objDlg.FilterIndex = 1;
			objDlg.FileName = objInformeActual.Nombre + "." + sExtension;
			try
			{
				if (objDlg.ShowDialog() == DialogResult.OK)
				{
					string sRutaNombreFichero = objDlg.FileName;
					if (sExtension.Equals("pdf"))
					{
						DataDynamics.ActiveReports.Export.Pdf.PdfExport objExport = new DataDynamics.ActiveReports.Export.Pdf.PdfExport();
						objExport.Export(objInformeActual.Document, sRutaNombreFichero);
					}
					else if (sExtension.Equals("xls"))
					{
						DataDynamics.ActiveReports.Export.Xls.XlsExport objExport = new DataDynamics.ActiveReports.Export.Xls.XlsExport();
						objExport.Export(objInformeActual.Document, sRutaNombreFichero);
					}
					else if (sExtension.Equals("html"))
					{
						DataDynamics.ActiveReports.Export.Html.HtmlExport objExport = new DataDynamics.ActiveReports.Export.Html.HtmlExport();
						objExport.Export(objInformeActual.Document, sRutaNombreFichero);
					}
					else if (sExtension.Equals("txt"))
					{
						DataDynamics.ActiveReports.Export.Text.TextExport objExport = new DataDynamics.ActiveReports.Export.Text.TextExport();
						objExport.Export(objInformeActual.Document, sRutaNombreFichero);
					}
					else if (sExtension.Equals("rtf"))
					{
						DataDynamics.ActiveReports.Export.Rtf.RtfExport objExport = new DataDynamics.ActiveReports.Export.Rtf.RtfExport();
						objExport.Export(objInformeActual.Document, sRutaNombreFichero);
					}
					else if (sExtension.Equals("tiff"))
					{
						DataDynamics.ActiveReports.Export.Tiff.TiffExport objExport = new DataDynamics.ActiveReports.Export.Tiff.TiffExport();
						objExport.Export(objInformeActual.Document, sRutaNombreFichero);
					}
					else
					{
						throw new Exception("Se intentó exportar un informe a un formato no válido: " + sExtension);
					}
					// Opens the exported file with the shell's default program for its type.
					Process.Start(sRutaNombreFichero);
				}
			}
			catch (Exception)
			{
				GeneradorInformes.LogicaNegocio.ZalvovexBIRException objZalvovexBIRException = new GeneradorInformes.LogicaNegocio.ZalvovexBIRException(44);
				throw objZalvovexBIRException;
			}
		}

		/// <summary>
		/// Exports the grid with the active report's dataset. Any failure is logged and then
		/// rethrown as error 44.
		/// </summary>
		private void ExportarGridActivoAExcel()
		{
			Informe objInformeActual = GetUltimoInformeActivo();
			if (objInformeActual == null)
			{
				ZalvovexMessageBox.Show(this,"no hay ningún informe abierto", "error", ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Error);
				return;
			}
			try
			{
				GetGrid().ExportarGrid(objInformeActual.GetDataSet(), 0);
			}
			catch (Exception ex)
			{
				Log.LogException(ex);
				throw new ZalvovexBIRException(44);
			}
		}

		/// <summary>
		/// The form tracks a single active report in objInforme. SustituirInformeActivo is the only
		/// replacement path shown here.
		/// </summary>
		private Informe GetUltimoInformeActivo()
		{
			return (objInforme);
		}

		private void SustituirInformeActivo(Informe objInforme)
		{
			this.objInforme = objInforme;

		}

		/// <summary>
		/// Almacena el informe activo en la base de datos interna (tInforme), actualiza el árbol
		/// y devuelve el código del informe.
		/// </summary>
		/// <returns>Devuelve el código del informe</returns>
		private int GuardarInformeActivo()
		{
			Informe objInformeActual = GetUltimoInformeActivo();
			// Returns 0 after the message, before any transaction is opened.
			if (objInformeActual == null)
			{
				ZalvovexMessageBox.Show(this,"no hay ningún informe abierto", "error", ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Error);
				return 0;
			}

			bool bNuevoInforme = false;
			try
			{
				// The transaction is opened before the code is allocated, so the new code, any
				// template and the report row commit or roll back together.
				GetConexionInterna().GetConexion().beginTransaction(true);
				int iEstado = objInformeActual.Estado;
				int iCodigo = objInformeActual.Codigo;
				string sDominio = objInformeActual.Dominio.ToString();
				// A negative code marks an unsaved report. The new code is set on the report
				// before the template is named, so the name below includes it.
				if (iCodigo < 0)
				{
					iCodigo = GetConexionInterna().GetCodigoNuevoInforme(objInformeActual.Dominio);
					objInformeActual.SetCodigo(iCodigo);
					bNuevoInforme = true;
				}
				int iCodPlantilla = objInformeActual.CodPlantilla;
				GeneradorInformes.LogicaNegocio.Enumerados.TipoPlantilla eTipoPlantilla = objInformeActual.TipoPlantilla;
				/*------------------------------------------------------------------------------
				 * Guardar la plantilla generada si es necesario (propiedades personalizadas)
				 * -----------------------------------------------------------------------------*/
				if (objInformeActual.PropiedadesModificadas())
				{
					if (eTipoPlantilla == GeneradorInformes.LogicaNegocio.Enumerados.TipoPlantilla.Usuario)//Si la plantilla usada no estaba personalizada, crear una plantilla automática; si la plantilla estaba personalizada, guardar con el mismo nombre.
					{
						// The template name is the domain text followed by the report code, so
						// domain text "D" and code 17 give "D17".
						DataRow row = GetConexionInterna().GetDataRowPlantillaVacia();
						objInformeActual.GetPropiedades().RellenarDataRowConPropiedades(ref row);
						string sNombrePlantilla = objInformeActual.Dominio.ToString() + objInformeActual.Codigo.ToString();
						// The Usuario template stays as it was. A new Automatica template is
						// created and the report is switched to it, so later saves take the other
						// branch and update that template in place.
						iCodPlantilla = GetConexionInterna().CrearNuevaPlantilla(sNombrePlantilla, GeneradorInformes.LogicaNegocio.Enumerados.TipoPlantilla.Automatica, row);
						eTipoPlantilla = GeneradorInformes.LogicaNegocio.Enumerados.TipoPlantilla.Automatica;
						objInformeActual.SetPlantilla(iCodPlantilla, eTipoPlantilla);
					}
					else
					{
						// Overwrites the report's current template with the edited properties,
						// under the same code and type.
						DataRow row = GetConexionInterna().GetDataRowPlantillaVacia();
						objInformeActual.GetPropiedades().RellenarDataRowConPropiedades(ref row);
						string sNombrePlantilla = objInformeActual.Dominio.ToString() + objInformeActual.Codigo.ToString();
						string sTipoPlantilla = GeneradorInformes.LogicaNegocio.Enumerados.ToString(GeneradorInformes.LogicaNegocio.Enumerados.TipoPlantilla.Usuario);
						GetConexionInterna().ActualizarPlantilla(iCodPlantilla, eTipoPlantilla, row);
					}
				}
				/*------------------------------------------------------------------------------
				 * Guardar la configuración del informe en tInforme
				 * -----------------------------------------------------------------------------*/
				int iCodConexion = 0;
				// -1 marks the Orathor connection. Any other report stores its external database's
				// CodConexion.
				if (objInformeActual.isOrathorConnection())
				{
					iCodConexion = -1;
				}
				else
				{
					iCodConexion = objInformeActual.GetBDExterna().CodConexion;
				}
				// The grid layout is stored as bytes. The report layout is always stored as null
				// in both the insert and the update.
				MemoryStream msLayoutGrid = objInformeActual.GetLayoutGridComoStream();
				byte[] ArrayLayoutGrid = new Byte[Convert.ToInt32(msLayoutGrid.Length)];
				msLayoutGrid.Read(ArrayLayoutGrid, 0, Convert.ToInt32(msLayoutGrid.Length));
				byte[] ArrayLayoutReport = null;
				if (bNuevoInforme)
				{
					// The insert stores the report's PermitirFiltros, while the update below
					// stores the form's bFiltroEdicion.
					GetConexionInterna().GuardarInforme(iCodigo, objInformeActual.Dominio, iCodPlantilla, eTipoPlantilla, iCodConexion, objInformeActual.Nombre,
						objInformeActual.PermitirPropiedades, objInformeActual.Visualizacion, ArrayLayoutGrid, ArrayLayoutReport,
						objInformeActual.Query, objInformeActual.NombreFuncion, objInformeActual.ParametrosFuncion, objInformeActual.FechaApertura, objInformeActual.PermitirFiltros);
                    // A failure here becomes error 35. Being a ZalvovexBIRException, it rolls back
                    // the whole save and is rethrown unchanged.
                    refreshTree(iCodigo,objInformeActual.Nombre);
                   
                        // The role permission is added for every user except the one named
                        // "adminuser".
                        if (DatosUserGeneral.Nombre != "adminuser")
                        {
                            PermisosInforme(objInformeActual.Dominio.ToString());
                        }
                    
				}
				else
				{
					GetConexionInterna().UpdateInforme(iCodigo, objInformeActual.Dominio, iCodPlantilla, eTipoPlantilla, iCodConexion, objInformeActual.Nombre,
						objInformeActual.PermitirPropiedades, objInformeActual.Visualizacion, ArrayLayoutGrid,
						ArrayLayoutReport, objInformeActual.Query, objInformeActual.NombreFuncion, objInformeActual.ParametrosFuncion, objInformeActual.FechaApertura, bFiltroEdicion);
				}

                // The menu tree refresh and the stored iCodigo happen only after a successful
                // commit.
                GetConexionInterna().GetConexion().commitTransaction();
				/*------------------------------------------------------------------------------
				 * Refrescar el árbol
				 * -----------------------------------------------------------------------------*/
				ORATHOR.MenuPrincipal.FormMenuPrincipal.getInstance().refreshTree();
				this.iCodigo = iCodigo;
				return iCodigo;

			}
			catch (GeneradorInformes.LogicaNegocio.ZalvovexBIRException ex)
			{
				// Rolls back and sets a newly allocated code back to -1, so a retry allocates a
				// fresh code. Any other exception type also rolls back but becomes error 24.
				GetConexionInterna().GetConexion().rollbackTransaction();
				if (bNuevoInforme == true)
				{
					objInformeActual.SetCodigo(-1);
				}
				throw ex;
			}
			catch (Exception e)
			{
				e.ToString();
				GetConexionInterna().GetConexion().rollbackTransaction();
				if (bNuevoInforme == true)
				{
					objInformeActual.SetCodigo(-1);
				}
				GeneradorInformes.LogicaNegocio.ZalvovexBIRException objZalvovexBIRException = new GeneradorInformes.LogicaNegocio.ZalvovexBIRException(24);
				throw objZalvovexBIRException;
			}
		}

        /// <summary>
        /// Looks up the report's tree code by domain and builds the key
        /// "&lt;code&gt;;&lt;domain&gt;", for example "5;D". The main menu maps that key to a
        /// window id, and a RolPermiso for that window is then written to the last default role of
        /// the user.
        /// </summary>
        private void PermisosInforme(string sDominio)
        {
            VelvoRia.Core.Seguridad.RolOrathor role = null;
            objCore = GetCore();
            // After the loop, role is the last role returned. With no roles it stays null, and no
            // permission is written.
            roles = GetCore().readRolesOrathorPorUsuarioPredeterminado(BrariTor.DatosUserGeneral.Nombre);
            int j;
            for (j = 0; j < roles.getSize(); j++)
            {
                role = roles.getAt(j);
            }
            if (role == null)
            {
                return;
            }
            int iCodInforme = GetConexionInterna().GetCodigoArbolInforme(objInforme.Dominio);
            string sCodReal = iCodInforme.ToString() + ";" + sDominio;
            string codInterno = ORATHOR.MenuPrincipal.FormMenuPrincipal.getInstance().getIdInformes(sCodReal);
            VelvoRia.Core.Seguridad.RolPermiso rp = GetCore().createRolOrathorPermiso();
            rp.Rol = role.Codigo;
            rp.CodVentana = codInterno;
            // Contains relies on RolPermiso equality. A matching entry is removed and the new
            // object is appended, so the role ends with one entry for this window.
            if (((System.Collections.ObjectModel.Collection<VelvoRia.Core.Seguridad.RolPermiso>)role.RolPermisos).Contains(rp))
            {
                role.RolPermisos.Remove(rp);
                role.RolPermisos.Add(rp);
            }
            else
            {
                role.RolPermisos.Add(rp);
            }

            // Updates the role if it already exists, otherwise writes it as new.
            if (GetCore().existsRolOrathor(((VelvoRia.Core.Seguridad.Rol)role).Codigo))
            {
                GetCore().updateRolOrathor(role);
            }
            else
            {
                GetCore().writeRolOrathor(role);
            }
        }


		/// <summary>
		/// Rebuilds only when Estado is 1, 3 or 5. A copy of the active report gets the current
		/// grid and properties, is shown in the viewer, is built, and then replaces the active
		/// report. If building throws, the error is shown and objInforme still refers to the
		/// previous report. The finally block always stops the animation.
		/// </summary>
		private void ReconstruirInforme()
		{
			Informe objInformeAReconstruir = GetUltimoInformeActivo();
			if (objInformeAReconstruir != null)
			{
				Animacion objAnimacion = new Animacion(GetZalvovexAnimationControl(), true);
				try
				{
					if ((objInformeAReconstruir.Estado == 1) || (objInformeAReconstruir.Estado == 3)
						|| (objInformeAReconstruir.Estado == 5))
					{
						Informe objInformeNuevo = new Informe(objInformeAReconstruir);
						objInformeNuevo.SetGrid(GetGrid());
						objInformeNuevo.SetPropiedades(GetPropiedades());
						objAnimacion.IniciarAnimacionThreadSafe();
						SetInformeMostrado(objInformeNuevo);
						objInformeNuevo.ConstruirInforme();
						SustituirInformeActivo(objInformeNuevo);
					}
				}
				catch (GarlaVan.ZalvovexException ex)
				{
					FormException objForm = new FormException(ex);
					objForm.ShowDialog();
				}
				catch (Exception ex)
				{
					FormException objForm = new FormException(ex);
					objForm.ShowDialog();
				}
				finally
				{
					objAnimacion.DetenerAnimacionThreadSafe();
				}
			}
		}

		/// <summary>
		/// The properties are built first, so a failed template lookup changes nothing. The
		/// property grid is updated even when no report is active.
		/// </summary>
		private void ActivarPlantilla(int iCodPlantilla)
		{
			PropiedadesInforme objPropiedadesNueva = ConstruirPropiedadesDesdePlantilla(iCodPlantilla, GeneradorInformes.LogicaNegocio.Enumerados.TipoPlantilla.Usuario);
			Informe objInformeActual = GetUltimoInformeActivo();
			ActivarPropiedades(objPropiedadesNueva);
			if (objInformeActual != null)
			{
				objInformeActual.SetPropiedades(objPropiedadesNueva);
				objInformeActual.SetPlantilla(iCodPlantilla, GeneradorInformes.LogicaNegocio.Enumerados.TipoPlantilla.Usuario);
			}
		}

		private int ActivarUltimaCultura()
		{
			int iCodPlantilla = 0;
			return iCodPlantilla;
		}

		/// <summary>
		/// Flags the active report so that the next GuardarInformeActivo saves its properties as a
		/// template.
		/// </summary>
		private void PropiedadesModificadas()
		{
			Informe objInformeAReconstruir = GetUltimoInformeActivo();
			if (objInformeAReconstruir != null)
			{
				objInformeAReconstruir.SetPropiedadesModificadas(true);
			}
		}

		/// <summary>
		/// Runs in one transaction. If reports use the template, their names are listed, for
		/// example "- A" and "- B", and on confirmation they are moved to Usuario template 1 before
		/// the delete. Declining rolls back and leaves the combo as it was.
		/// </summary>
		private void EliminarPlantilla(int iCodPlantilla, GeneradorInformes.LogicaNegocio.Enumerados.TipoPlantilla eTipoPlantilla)
		{
			try
			{
				GetConexionInterna().GetConexion().beginTransaction(true);
				DataTable objInformesAsociados = GetConexionInterna().GetInformesAsociadosConPlantilla(iCodPlantilla, eTipoPlantilla);
				if (objInformesAsociados.Rows.Count > 0)
				{
					string sAViso = "la plantilla seleccionada está asociada a los siguientes informes:\r\n";
					foreach (DataRow informe in objInformesAsociados.Rows)
					{
						sAViso = sAViso + "- " + informe["Nombre"] + "\r\n";
					}
					sAViso = sAViso + "\r\nsi continúa todos estos informes se asociarán a la plantilla por defecto ¿desea continuar?";
					if (ZalvovexMessageBox.Show(sAViso, "atención", ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question) == DialogResult.Yes)
					{
						GetConexionInterna().CambiarPlantillaDeInformes(iCodPlantilla, eTipoPlantilla, 1, GeneradorInformes.LogicaNegocio.Enumerados.TipoPlantilla.Usuario);
						GetConexionInterna().EliminarPlantilla(iCodPlantilla, eTipoPlantilla);
						GetConexionInterna().GetConexion().commitTransaction();
						CargarComboPlantillas();
						CambioPlantilla(1);
					}
					else
					{
						GetConexionInterna().GetConexion().rollbackTransaction();
					}
				}
				else
				{
					GetConexionInterna().EliminarPlantilla(iCodPlantilla, eTipoPlantilla);
					GetConexionInterna().GetConexion().commitTransaction();
					CargarComboPlantillas();
					CambioPlantilla(1);
				}
			}
			catch (Exception)
			{
				GetConexionInterna().GetConexion().rollbackTransaction();
				// The message gets the template code and type appended, for example "\r\nCódigo:
				// 7;Tipo:" followed by the type text.
				GeneradorInformes.LogicaNegocio.ZalvovexBIRException objZalvovexBIRException = new GeneradorInformes.LogicaNegocio.ZalvovexBIRException(42,
					"\r\nCódigo: " + iCodPlantilla + ";Tipo:" + GeneradorInformes.LogicaNegocio.Enumerados.ToString(eTipoPlantilla));
				throw objZalvovexBIRException;
			}
		}

		private PropiedadesInforme ConstruirPropiedadesDesdePlantilla(int iCodPlantilla, GeneradorInformes.LogicaNegocio.Enumerados.TipoPlantilla eTipoPlantilla)
		{
			try
			{
				DataTable objTablaPlantilla = GetConexionInterna().GetPropiedadesPlantilla(iCodPlantilla, eTipoPlantilla);
				// An empty result makes Rows[0] throw, and the handlers below turn that into error
				// 9.
				DataRow filaPropiedades = objTablaPlantilla.Rows[0];
				PropiedadesInforme objPropiedades = new PropiedadesInforme(filaPropiedades);
				return objPropiedades;
			}
			catch (GeneradorInformes.LogicaNegocio.ZalvovexBIRException ex)
			{
				// A ZalvovexBIRException passes through unchanged. Any other error becomes error 9.
				throw ex;
			}
			catch (Exception)
			{
				GeneradorInformes.LogicaNegocio.ZalvovexBIRException objZalvovexBIRException = new GeneradorInformes.LogicaNegocio.ZalvovexBIRException(9);
				throw objZalvovexBIRException;
			}
		}

	}
}
