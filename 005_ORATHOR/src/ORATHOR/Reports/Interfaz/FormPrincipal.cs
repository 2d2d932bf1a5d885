/*
 * Main window of a report generator. A left dock holds the tree of existing reports, a right
 * auto-hide dock holds a PropertyGrid bound to the current report properties, and the centre tab
 * control switches between a data grid ("Grid"), a report viewer ("Report") and a designer tab
 * ("Profesional") that starts hidden. Other code pushes data in through the public methods and
 * reads it back through GetGrid and GetPropiedades. Tree clicks and drags are forwarded to
 * objArbolInformes, while two boolean fields mute the plantilla and tree-selection handlers during
 * changes made by code. Visible captions go through Regionalizar.traducirTexto, and TraducirTextos
 * re-applies them when the language changes.
 */
namespace Orathor.Reports.Interfaz
{
    public class FormPrincipal : System.Windows.Forms.Form
    {
		#region Métodos que no son eventos

		/// <summary>
		/// InitializeComponent must run first: every control field is null until it runs, and
		/// InicializarForm and all later methods reach those controls.
		/// </summary>
		public FormPrincipal()
		{
			InitializeComponent();
			InicializarForm();
		}

		private void InicializarForm()
		{
		}

		/// <summary>
		/// Besides not being null, the returned control is inside the only status bar panel, and
		/// both the control and that panel start with Visible set to false in InitializeComponent.
		/// </summary>
		public WelriTor.ZalvovexAnimationControl GetZalvovexAnimationControl()
		{
			// Callers never receive null. An uncreated control raises ZalvovexBIRException instead.
			if(objZalvovexAnimationControl == null) throw new GeneradorInformes.LogicaNegocio.ZalvovexBIRException(28);
			return objZalvovexAnimationControl;
		}

		/// <summary>
		/// Método privado para traducir los textos de los controles del formulario.
		/// </summary>
		private void TraducirTextos()
		{
			// Each literal passed to traducirTexto matches the designer's default caption, for
			// example "mostrar grid" is also ultraTab1.Text. Until this method first runs, the
			// form shows those untranslated defaults.
			this.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("ZALVOVEX generador informes");

			// Panes are taken by position. Index 0 is the PropertyGrid pane, whose designer text
			// is "propiedades estilo", and index 1 is the report tree pane, "informes existentes".
			// Reordering the dock areas in the designer would swap these captions.
			objUltraDockManager.ControlPanes[0].TextTab = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("propiedades estilo");
			// Copying TextTab into Text keeps the pane's caption bar and its unpinned tab showing
			// the same translated string.
			objUltraDockManager.ControlPanes[0].Text = objUltraDockManager.ControlPanes[0].TextTab;
			objUltraDockManager.ControlPanes[1].TextTab = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("informes existentes");
			objUltraDockManager.ControlPanes[1].Text = objUltraDockManager.ControlPanes[1].TextTab;
			// Tabs are looked up by the Key values assigned in InitializeComponent. Renaming a key
			// there breaks this lookup and the ones in SetPestanyaActiva and
			// CargarInformeEnProfesional.
			objUltraTabControl.Tabs["Grid"].Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("mostrar grid");
			objUltraTabControl.Tabs["Report"].Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("mostrar informe");
			objUltraTabControl.Tabs["Profesional"].Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("diseñador profesional");

			// Tools are fetched by key from the manager's root Tools collection. Setting
			// SharedProps.Caption changes every instance of that tool, including the copies placed
			// on toolbars and inside popup menus.
			objUltraToolbarsManager.Tools["objButtonToolCrearInforme"].SharedProps.Caption = 
				Zalvovex.WinForms.Util.Regionalizar.traducirTexto("crear informe");
			objUltraToolbarsManager.Tools["objPopupMenuToolGuardarInforme"].SharedProps.Caption = 
				Zalvovex.WinForms.Util.Regionalizar.traducirTexto("guardar informe");
			objUltraToolbarsManager.Tools["objButtonToolGuardarInforme"].SharedProps.Caption = 
				Zalvovex.WinForms.Util.Regionalizar.traducirTexto("guardar");
			objUltraToolbarsManager.Tools["objButtonToolGuardarComo"].SharedProps.Caption = 
				Zalvovex.WinForms.Util.Regionalizar.traducirTexto("guardar como...");
			objUltraToolbarsManager.Tools["objPopupMenuToolExportarGridMenu"].SharedProps.Caption = 
				Zalvovex.WinForms.Util.Regionalizar.traducirTexto("exportar");
			objUltraToolbarsManager.Tools["objButtonToolExportarGridExcel"].SharedProps.Caption = 
				Zalvovex.WinForms.Util.Regionalizar.traducirTexto("exportar grid a fichero Excel");
			objUltraToolbarsManager.Tools["objPopupMenuToolExportarMenu"].SharedProps.Caption = 
				Zalvovex.WinForms.Util.Regionalizar.traducirTexto("exportar");
			objUltraToolbarsManager.Tools["objButtonToolExportarPdf"].SharedProps.Caption = 
				Zalvovex.WinForms.Util.Regionalizar.traducirTexto("exportar a fichero Pdf");
			objUltraToolbarsManager.Tools["objButtonToolExportarExcel"].SharedProps.Caption = 
				Zalvovex.WinForms.Util.Regionalizar.traducirTexto("exportar a fichero Excel");
			objUltraToolbarsManager.Tools["objButtonToolExportarPdf"].SharedProps.Caption = 
				Zalvovex.WinForms.Util.Regionalizar.traducirTexto("exportar a fichero Pdf");
			objUltraToolbarsManager.Tools["objButtonToolExportarHtml"].SharedProps.Caption = 
				Zalvovex.WinForms.Util.Regionalizar.traducirTexto("exportar a fichero Html");
			objUltraToolbarsManager.Tools["objButtonToolExportarTxt"].SharedProps.Caption = 
				Zalvovex.WinForms.Util.Regionalizar.traducirTexto("exportar a fichero Txt");
			objUltraToolbarsManager.Tools["objButtonToolExportarRtf"].SharedProps.Caption = 
				Zalvovex.WinForms.Util.Regionalizar.traducirTexto("exportar a fichero Rtf");
			objUltraToolbarsManager.Tools["objButtonToolExportarTiff"].SharedProps.Caption = 
				Zalvovex.WinForms.Util.Regionalizar.traducirTexto("exportar a fichero Tiff");
			objUltraToolbarsManager.Tools["objPopupMenuToolPlantillas"].SharedProps.Caption = 
				Zalvovex.WinForms.Util.Regionalizar.traducirTexto("plantillas");
			// The template save-as button gets the same translated text as the report save-as
			// button. Only the parent Plantillas popup tells them apart.
			objUltraToolbarsManager.Tools["objButtonToolGuardarComoPlantilla"].SharedProps.Caption =
				Zalvovex.WinForms.Util.Regionalizar.traducirTexto("guardar como...");
			// The designer caption is "eliminar plantilla". After this runs it becomes the
			// translation of the shorter "eliminar".
			objUltraToolbarsManager.Tools["objButtonToolEliminarPlantilla"].SharedProps.Caption = 
				Zalvovex.WinForms.Util.Regionalizar.traducirTexto("eliminar");
			objUltraToolbarsManager.Tools["objLabelToolIdioma"].SharedProps.Caption = 
				Zalvovex.WinForms.Util.Regionalizar.traducirTexto("idioma");
		}

		/// <summary>
		/// Método pùblico para informar al form de una notificación
		/// </summary>
		/// <param name="objArrayList"></param>
		public void Mensaje(System.Collections.ArrayList objArrayList)
		{
		}

		/// <summary>
		/// The flag is raised around the combo work so that selection changes made here are ignored
		/// by EventoCambioPlantilla. They are handled again only after it is lowered.
		/// </summary>
		public void CargarComboPlantillas()
		{
			bDesactivarEventoCambioPlantilla = true;
			Infragistics.Win.UltraWinToolbars.ComboBoxTool objComboBoxToolPlantilla =
				(Infragistics.Win.UltraWinToolbars.ComboBoxTool)objUltraToolbarsManager.Tools["objComboBoxToolPlantilla"];
			// Cleared so that later selections made by the user reach EventoCambioPlantilla again.
			bDesactivarEventoCambioPlantilla = false;
		}

		#endregion

		#region Métodos de eventos

		private void objUltraToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
		}

		/// <summary>
		/// This runs for user clicks and also when code assigns SelectedTab. When SetPestanyaActiva
		/// changes the tab, both this handler and SetPestanyaActiva call CambioPestanya, so that
		/// method can run twice for one switch.
		/// </summary>
		private void objUltraTabControl_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
		{
			CambioPestanya();
		}

		private void CambioPestanya()
		{
		}

		/// <summary>
		/// Método que salta cuando se ha producido una modificación en la property grid.
		/// </summary>
		/// <param name="s"></param>
		/// <param name="e"></param>
		private void objPropertyGrid_PropertyValueChanged(object s, System.Windows.Forms.PropertyValueChangedEventArgs e)
		{
			//Se ha modificado un atributo de la plantilla, por tanto cambiamos la plantilla.
			CambioPlantilla(-1);
		}

		/// <summary>
		/// Reads the culture code from the language combo, then re-translates the captions, reloads
		/// the plantilla combo with its change handler muted, and refreshes the PropertyGrid so
		/// displayed values are redrawn. With no item selected, reading DataValue throws
		/// NullReferenceException.
		/// </summary>
		private void CambioIdioma(object sender, Infragistics.Win.UltraWinToolbars.ToolEventArgs e)
		{
			Infragistics.Win.UltraWinToolbars.ComboBoxTool objComboBoxToolIdioma =
				(Infragistics.Win.UltraWinToolbars.ComboBoxTool)objUltraToolbarsManager.Tools["objComboBoxToolIdioma"];
			Infragistics.Win.ValueListItem objValueListItem = (Infragistics.Win.ValueListItem)objComboBoxToolIdioma.SelectedItem;
			// A direct (int) cast only unboxes a boxed Int32. A DataValue stored as a long or a
			// string throws InvalidCastException here, unlike the Convert.ToInt32 used for
			// templates.
			int iCodCultura = (int)objValueListItem.DataValue;

			// Captions are translated before the combo is reloaded and the grid refreshed, so the
			// reloaded items and the redrawn grid appear under the new texts.
			TraducirTextos();

			CargarComboPlantillas();

			objPropertyGrid.Refresh();
		}

		/// <summary>
		/// Does nothing while CargarComboPlantillas holds the flag, or when the combo has no
		/// selected item. CambioPlantilla leaves the combo in that empty state for negative or
		/// unknown codes.
		/// </summary>
		private void EventoCambioPlantilla(object sender, Infragistics.Win.UltraWinToolbars.ToolEventArgs e)
		{
			if (!bDesactivarEventoCambioPlantilla)
			{
				Infragistics.Win.UltraWinToolbars.ComboBoxTool objComboBoxToolPlantilla =
					(Infragistics.Win.UltraWinToolbars.ComboBoxTool)objUltraToolbarsManager.Tools["objComboBoxToolPlantilla"];
				Infragistics.Win.ValueListItem objValueListItem = (Infragistics.Win.ValueListItem)objComboBoxToolPlantilla.SelectedItem;
				if (objValueListItem != null)
				{
					// Convert.ToInt32 accepts any convertible DataValue, for example the string
					// "3" or a long 3, and both give 3.
					int iCodPlantilla = System.Convert.ToInt32(objValueListItem.DataValue);
                    if (objUltraTabControl.SelectedTab.Key.Equals("Report"))
                    {
                    }
                }
			}
		}

		private void objZalvovexUltraTreeInformes_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				// The specific ZalvovexException catch must stay above System.Exception. A general
				// catch placed first does not compile.
				objArbolInformes.DobleClickNodo();
			}
			catch(GarlaVan.ZalvovexException sEx)
			{
				// Known errors carry their own message through GetMensaje and are only shown.
				// Logging happens only in the general branch below.
				Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(sEx.GetMensaje(),Zalvovex.WinForms.Util.Regionalizar.traducirTexto("error")
					,Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.btnOK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.iError);
			}
			catch(System.Exception ex)
			{
				// Unexpected errors are logged before the generic localized message is shown, so
				// the details survive even though the user only sees the stop box.
				BrariTor.Log.LogException(ex);
				Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("error inesperado al abrir el informe",
					"por favor póngase en contacto con nuestro servicio técnico"),Zalvovex.WinForms.Util.Regionalizar.traducirTexto("error")
					,Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.btnOK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.iStop);
			}
		}

		/// <summary>
		/// Rebuilds the context menu for the newly selected node, except while a node is being
		/// deleted or dragged. In those cases the selection change is a side effect and the flag
		/// suppresses the rebuild.
		/// </summary>
		private void objZalvovexUltraTreeInformes_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
		{
			if (!bDesactivarEventoSeleccionNodo)
			{
				objArbolInformes.CrearContextMenu();
			}
		}

		/// <summary>
		/// Método público para eliminar el nodo seleccionado del árbol de informes.
		/// </summary>
		public void EliminarNodoSeleccionadoArbolInformes()
		{
			// Removing the selected node can move the selection to another node, which would raise
			// AfterSelect. The flag keeps that from rebuilding the context menu in the middle of
			// the removal.
			bDesactivarEventoSeleccionNodo = true;
			objArbolInformes.EliminarNodoSeleccionado();
			bDesactivarEventoSeleccionNodo = false;
		}

		private void objZalvovexUltraTreeInformes_SelectionDragStart(object sender, System.EventArgs e)
		{
			// The (object) cast makes the null test a reference comparison, bypassing any ==
			// operator the node type might overload. Dragging starts only for a selected node
			// whose key marks it as a report.
			if ((object)objArbolInformes.NodoSeleccionado != null && PermiteSerArrastrado(objArbolInformes.NodoSeleccionado))
			{
				// The flag stays set until DragDrop resets it. A drag cancelled with Escape raises
				// no DragDrop, so QueryContinueDrag resets it instead.
				bDesactivarEventoSeleccionNodo = true;
				objArbolInformes.DragDropIniciado();
			}
		}

		/// <summary>
		/// Raised repeatedly while dragging. Only Escape is acted on: the drag is cancelled and the
		/// selection flag is cleared, and every other case keeps the framework's default action.
		/// </summary>
		private void objZalvovexUltraTreeInformes_QueryContinueDrag(object sender, System.Windows.Forms.QueryContinueDragEventArgs e)
		{
			if (e.EscapePressed)
			{
				e.Action = System.Windows.Forms.DragAction.Cancel;
				bDesactivarEventoSeleccionNodo = false;
			}
		}

		/// <summary>
		/// e.X and e.Y are screen coordinates. With the tree's client origin at screen (100,150), a
		/// drop at (300,200) becomes client point (200,50). Dropping on empty space gives a null
		/// node, which is passed to DragDropTerminado unchanged.
		/// </summary>
		private void objZalvovexUltraTreeInformes_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			System.Drawing.Point point = objZalvovexUltraTreeInformes.PointToClient(new System.Drawing.Point(e.X, e.Y));
			Infragistics.Win.UltraWinTree.UltraTreeNode node = objZalvovexUltraTreeInformes.GetNodeFromPoint(point);
			objArbolInformes.DragDropTerminado(node);
			bDesactivarEventoSeleccionNodo = false;
		}

		/// <summary>
		/// Sets the effect for each hover position: None over empty space or over nodes that
		/// PermiteArrastrarDentro rejects, and Move otherwise. WinForms raises DragDrop only when
		/// the last effect was not None.
		/// </summary>
		private void objZalvovexUltraTreeInformes_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			try
			{
				System.Drawing.Point point = objZalvovexUltraTreeInformes.PointToClient(new System.Drawing.Point(e.X, e.Y));
				Infragistics.Win.UltraWinTree.UltraTreeNode node = objZalvovexUltraTreeInformes.GetNodeFromPoint(point);
				if(node ==null)
				{
					e.Effect = System.Windows.Forms.DragDropEffects.None;
					return;
				}

				if(objArbolInformes.PermiteArrastrarDentro(node))
				{
					e.Effect = System.Windows.Forms.DragDropEffects.Move;
				}
				else
				{
					e.Effect = System.Windows.Forms.DragDropEffects.None;
				}							
			}
			catch(System.Exception ex)
			{
				// Failures here are shown with their stack trace rather than logged.
				Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(ex.Message + "\n" + ex.StackTrace);
			}
		}

		/// <summary>
		/// Método que comprueba si el nodo que se pasa como parámetro es del tipo informe.
		/// sólo será en este caso cuando se permita empezar el drag.
		/// </summary>
		/// <param name="objUltraTreeNode"></param>
		/// <returns></returns>
		private bool PermiteSerArrastrado(Infragistics.Win.UltraWinTree.UltraTreeNode objUltraTreeNode)
		{
			// The node key is a ';'-separated string, and the second field selects the domain. For
			// "a;b", sAux is {"a","b"} and "b" is converted. A key without ';' yields one field,
			// so sAux[1] throws IndexOutOfRangeException, which the catch turns into a message box
			// and false.
			try
			{
				string[] sAux = objUltraTreeNode.Key.Split(';');
				VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR eDominio =
					VelvoRia.LogicaNegocio.Enumerados.ToDominioInformeBIR(sAux[1]);
				// Only the Informe domain may be dragged. Every other domain value returns false.
				if(eDominio == VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR.Informe)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			catch(System.Exception ex)
			{
				Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(ex.Message + "\n" + ex.StackTrace);
				return false;
			}
		}

		private void FormPrincipal_Closed(object sender, System.EventArgs e)
		{
			// base.Dispose() resolves to Component.Dispose(), which calls the virtual
			// Dispose(true). The override below therefore still runs and releases components.
			base.Dispose();
		}

        #endregion

        #region Métodos públicos
		
		/// <summary>
		/// Método público para activar el PropertyGrid y mostrar los atributos de la plantilla pasada como parámetro.
		/// </summary>
		/// <param name="objPropsInforme"></param>
		public void ActivarPropiedades(GeneradorInformes.LogicaNegocio.PropiedadesInforme objPropsInforme)
		{
			// The same reference is kept for GetPropiedades and given to the PropertyGrid, so grid
			// edits change this object directly. Each edit raises PropertyValueChanged, which
			// calls CambioPlantilla(-1) and clears the template selection.
			objPropiedadesInforme = objPropsInforme;
			objPropertyGrid.SelectedObject = objPropiedadesInforme;
			objPropertyGrid.Show();
			objPropertyGrid.Enabled = true;
			// This overrides the HelpVisible = false set in InitializeComponent, so the
			// description area appears from the first activation on.
			objPropertyGrid.HelpVisible = true;
		}

		/// <summary>
		/// Método pùblico para desactivar el PropertyGrid.
		/// </summary>
		public void DesactivarPropiedades()
		{
			// Only disables the grid. SelectedObject and objPropiedadesInforme are kept, so
			// GetPropiedades still returns the last object.
			objPropertyGrid.Enabled = false;
		}

		public void CargarGrid(System.Data.DataSet objDataSet, GeneradorInformes.AccesoDatos.BDExterna objBDExterna)
		{
			// Each call builds a new grid base class over this DataSet. Only the name of the first
			// table is passed, and a DataSet with no tables makes Tables[0] throw
			// IndexOutOfRangeException.
			objDataSetInforme = objDataSet;
			// The grid and the DataSet are passed by ref, so the base class can replace the
			// objects these two fields hold.
			objZalvovexGridBaseClass = new Zalvovex.Interfaces.ZalvovexGridBaseClass(ref objZalvovexWinGrid, ref objDataSetInforme, false, objBDExterna.GetConexion(), new string[] { objDataSetInforme.Tables[0].TableName });

			// Columns are created before the refresh so the refresh has columns to fill.
			objZalvovexGridBaseClass.InsertarTodasColumnasGrid();
			objZalvovexGridBaseClass.RefrescarGrid();
		}

		public WelriTor.ZalvovexWinGrid GetGrid()
		{
			// Returns the current field, which SetGrid may have replaced since construction.
			return objZalvovexWinGrid;
		}

		public void SetGrid(WelriTor.ZalvovexWinGrid objZalvovexWinGridNuevo, GeneradorInformes.AccesoDatos.BDExterna objBDExterna)
		{
			// Swaps the field and rebuilds the base class with a connection only, without a
			// DataSet. The Controls collection of the Grid tab page is not touched.
			objZalvovexWinGrid = objZalvovexWinGridNuevo;
			objZalvovexGridBaseClass = new Zalvovex.Interfaces.ZalvovexGridBaseClass(ref objZalvovexWinGrid, objBDExterna.GetConexion());
		}

		/// <summary>
		/// Método público para devolver el dominio de informe seleccionado en el árbol y sus atributos.
		/// </summary>
		/// <returns></returns>
		public GeneradorInformes.LogicaNegocio.PropiedadesInforme GetPropiedades()
		{
			// Returns what ActivarPropiedades last stored, or null if it has never been called.
			return objPropiedadesInforme;
		}

        /// <summary>
        /// Método público para darle a una pestaña la potestad.
        /// </summary>
        /// <param name="eVisualizacion"></param>
        public void SetPestanyaActiva(GeneradorInformes.LogicaNegocio.Enumerados.Visualizacion eVisualizacion)
        {
            // Enumerados.ToString must yield one of the tab keys "Grid", "Report" or
            // "Profesional", otherwise the indexer finds no tab.
            objUltraTabControl.SelectedTab = objUltraTabControl.Tabs[GeneradorInformes.LogicaNegocio.Enumerados.ToString(eVisualizacion)];
            CambioPestanya();
        }

		/// <summary>
		/// Método público para mostrar el informe en la pestaña informe (gris).
		/// </summary>
		/// <param name="objInforme"></param>
		public void SetInformeMostrado(Informe objInforme)
		{
            // Only loads the viewer and does not switch tabs. A null objInforme throws
            // NullReferenceException here.
            objViewer.Document = objInforme.Document;
		}

		/// <summary>
		/// Método privado para cargar el informe en el profesional.
		/// </summary>
		private void CargarInformeEnProfesional()
		{
			try
			{
				Informe objInforme = null;
				if (objInforme != null)
				{
					System.IO.MemoryStream objIOMemoryStream = objInforme.GetLayoutReportComoStream();
					objIOMemoryStream.Close();
					objInforme.BotonProfesionalPulsado();
					// The Profesional tab starts hidden in InitializeComponent, so it is made
					// visible before being selected.
					objUltraTabControl.Tabs["Profesional"].Visible = true;
					objUltraTabControl.Tabs["Profesional"].Selected = true;
					bModoProfesionalActivado = true;
				}
			}
			catch(GeneradorInformes.LogicaNegocio.ZalvovexBIRException sEx)
			{
				// On any failure the Profesional tab is hidden again. Known errors show GetMensaje
				// and others show ex.Message, both owned by this form.
				Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(this, sEx.GetMensaje(),Zalvovex.WinForms.Util.Regionalizar.traducirTexto("error")
					,Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.btnOK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.iError);
				DesactivarModoProfesional();
			}
			catch(System.Exception ex)
			{
				Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(this, ex.Message,Zalvovex.WinForms.Util.Regionalizar.traducirTexto("error")
					,Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.btnOK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.iStop);
				DesactivarModoProfesional();
			}
		}

		/// <summary>
		/// Método privado para ocultar la pestaña del profesional.
		/// </summary>
		private void DesactivarModoProfesional()
		{
			// Only hides the tab and leaves bModoProfesionalActivado as it is.
			objUltraTabControl.Tabs["Profesional"].Visible = false;
		}

		/// <summary>
		/// Método public oq añade un nodo hoja al árbol de informes creado.
		/// </summary>
		/// <param name="iCodInforme"></param>
		/// <param name="sNombreInforme"></param>
		public void AnyadeNuevoInformeAlArbol(int iCodInforme, string sNombreInforme)
		{
			objArbolInformes.CrearNodoInforme(iCodInforme, sNombreInforme);
		}
  
		/// <summary>
		/// Método que selecciona como plantilla actual la plantilla que se pasa como parámetro.
		/// </summary>
		/// <param name="iCodPlantillaSelec"></param>
		public void CambioPlantilla(int iCodPlantillaSelec)
		{
			// Negative codes clear the selection; the PropertyGrid passes -1 after an edit. Zero
			// or more is looked up by DataValue. For example, CambioPlantilla(3) with items 1 and
			// 2 logs "No existe ninguna plantilla de código 3" and leaves nothing selected.
			try
			{
				Infragistics.Win.UltraWinToolbars.ComboBoxTool objComboBoxToolPlantilla = 
					(Infragistics.Win.UltraWinToolbars.ComboBoxTool)objUltraToolbarsManager.Tools["objComboBoxToolPlantilla"];
				if(iCodPlantillaSelec < 0)
				{
					objComboBoxToolPlantilla.SelectedItem = null;
				}
				else
				{
					Infragistics.Win.ValueListItem objValueListItem = objComboBoxToolPlantilla.ValueList.FindByDataValue(iCodPlantillaSelec);
					if (objValueListItem == null)
					{
						BrariTor.Log.LogFormateado("No existe ninguna plantilla de código " + iCodPlantillaSelec);
						objComboBoxToolPlantilla.SelectedItem = null;
					}
					else 
					{
						objComboBoxToolPlantilla.SelectedItem = objValueListItem;
					}
				}	
			}
			catch(GarlaVan.ZalvovexException ex)
			{
				// Both catch branches only log, so callers never see a failure from this method.
				BrariTor.Log.LogException(ex);
			}
			catch(System.Exception ex)
			{
				BrariTor.Log.LogException(ex);
			}
		}

		/// <summary>
		/// Método que abre un formulario donde le pregunta al usuario el nombre de la nueva plantilla y la crea
		/// a partir de la plantilla seleccionada actualmente.
		/// </summary>
		private void GuardarComoPlantilla()
		{
            try
            {
                // ShowDialog blocks until the new-template form closes. Errors from creating or
                // showing it appear in an error box instead of propagating.
                FormNuevaPlantilla objFormNuevaPlantilla = new FormNuevaPlantilla(null);
                objFormNuevaPlantilla.ShowDialog();
            }
            catch (GarlaVan.ZalvovexException sEx)
            {
                Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(sEx.GetMensaje(), Zalvovex.WinForms.Util.Regionalizar.traducirTexto("error")
                            , Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.btnOK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.iError);
            }
            catch (System.Exception ex)
            {
                Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(ex.Message, Zalvovex.WinForms.Util.Regionalizar.traducirTexto("error")
                    , Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.btnOK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.iError);
            }
        }

		private void EliminarPlantilla()
		{
			Infragistics.Win.UltraWinToolbars.ComboBoxTool objComboBoxToolPlantilla =
				(Infragistics.Win.UltraWinToolbars.ComboBoxTool)objUltraToolbarsManager.Tools["objComboBoxToolPlantilla"];

			// With no template selected, nothing happens.
			if (objComboBoxToolPlantilla.SelectedItem != null)
			{
				Infragistics.Win.ValueListItem objValueListItem = (Infragistics.Win.ValueListItem)objComboBoxToolPlantilla.SelectedItem;
				// Convert.ToInt32 also turns a DataValue of "1" or a long 1 into 1, so those forms
				// are protected by the next check too.
				int iCodPlantilla = System.Convert.ToInt32(objValueListItem.DataValue);
				if (iCodPlantilla == 1)//La plantilla predeterminado no se puede eliminar
				{
					Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("no es posbile eliminar la plantilla predeterminada")
						, Zalvovex.WinForms.Util.Regionalizar.traducirTexto("atención"),
						Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.btnOK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.iWarning);
					return;
				}
				string sDisplayText = objValueListItem.DisplayText;
				// Only the question is translated. The template's display name is appended as it
				// is.
				Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("¿está seguro de que desea eliminar la siguiente plantilla?: ") + sDisplayText
					, Zalvovex.WinForms.Util.Regionalizar.traducirTexto("atención"),
					Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.btnOKCancelar, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.iQuestion);
			}
		}

		#endregion

		#region código generado por el diseñador

        /// <summary>
        /// The object shown in objPropertyGrid and returned by GetPropiedades, set only by
        /// ActivarPropiedades.
        /// </summary>
        private GeneradorInformes.LogicaNegocio.PropiedadesInforme objPropiedadesInforme;
		/// <summary>
		/// Passed by ref into ZalvovexGridBaseClass in CargarGrid, so it can be replaced there.
		/// </summary>
		private System.Data.DataSet objDataSetInforme;
		/// <summary>
		/// Set to true only in CargarInformeEnProfesional.
		/// </summary>
		private bool bModoProfesionalActivado = false;
        /// <summary>
        /// Rebuilt by both CargarGrid and SetGrid. The previous instance is simply dropped.
        /// </summary>
        private Zalvovex.Interfaces.ZalvovexGridBaseClass objZalvovexGridBaseClass = null;
        private WelriTor.ZalvovexUltraTree objZalvovexUltraTreeInformes;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow2;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGrid;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        /// <summary>
        /// Every tree operation in this form goes through this object. It starts as null here.
        /// </summary>
        private GeneradorInformes.LogicaNegocio.Arbol objArbolInformes = null;
        /// <summary>
        /// True only while CargarComboPlantillas runs.
        /// </summary>
        private bool bDesactivarEventoCambioPlantilla = false;
        /// <summary>
        /// This flag is set by EliminarNodoSeleccionadoArbolInformes and SelectionDragStart, and
        /// cleared on completion, in DragDrop and when Escape cancels a drag.
        /// </summary>
        private bool bDesactivarEventoSeleccionNodo = false;
        private System.Windows.Forms.Panel Form1_Fill_Panel;
        private Infragistics.Win.UltraWinDock.UltraDockManager objUltraDockManager;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _Form1UnpinnedTabAreaLeft;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _Form1UnpinnedTabAreaRight;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _Form1UnpinnedTabAreaTop;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _Form1UnpinnedTabAreaBottom;
        private Infragistics.Win.UltraWinDock.AutoHideControl _Form1AutoHideControl;
        /// <summary>
        /// Sits in the right dock pane, which has Pinned = false and so starts as an auto-hide
        /// flyout.
        /// </summary>
        private System.Windows.Forms.PropertyGrid objPropertyGrid;
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl objUltraTabControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea2;
        private DataDynamics.ActiveReports.Viewer.Viewer objViewer;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        /// <summary>
        /// The three designer toolbar managers nest: Layout docks within ultraTabPageControl3,
        /// Report within its fill panel, and ToolBox within that panel's fill panel.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager objultraToolbarsManagerLayout;
        private System.Windows.Forms.Panel ultraTabPageControl3_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabPageControl3_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabPageControl3_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabPageControl3_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabPageControl3_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager objultraToolbarsManagerReport;
        private System.Windows.Forms.Panel ultraTabPageControl3_Fill_Panel_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager objultraToolbarsManagerToolBox;
        private System.Windows.Forms.Panel ultraTabPageControl3_Fill_Panel_Fill_Panel_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Bottom;
        /// <summary>
        /// A second PropertyGrid inside the Profesional tab, separate from objPropertyGrid.
        /// </summary>
        private System.Windows.Forms.PropertyGrid objPropertyGridReport;
        private WelriTor.ZalvovexAnimationControl objZalvovexAnimationControl;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Form1_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Form1_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Form1_Toolbars_Dock_Area_Right;
        private System.Windows.Forms.ImageList objImageListControlesReport;
        private System.Windows.Forms.ImageList objImageListFormatoGeneral;
        private System.Windows.Forms.ImageList objImageListLayout;
        /// <summary>
        /// The main toolbar manager. TraducirTextos, the combo methods and ToolClick all reach its
        /// tools by string key.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager objUltraToolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Form1_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea ultraToolbarsDockArea1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea ultraToolbarsDockArea2;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea ultraToolbarsDockArea3;
        private WelriTor.ZalvovexStatusBar objZalvovexStatusBar;

		/// <summary>
		/// components holds the parts created with this.components: the toolbar managers, image
		/// lists and dock manager. Child controls are disposed by base.Dispose through the Controls
		/// collection.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Each toolbar tool is built twice under the same key: once as an instance in a toolbar or
		/// popup, once in the manager's root Tools with caption and Appearance.Image, an index into
		/// that manager's ImageListSmall. The Report and Profesional pages start at -10000,-10000
		/// until their tab is shown.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("objUltraToolbarToolBox");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Pointer");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Label");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TextBox");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CheckBox");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Picture");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Shape");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Line");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RichText");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Subreport");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PageBreak");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Barcode");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Pointer");
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Label");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TextBox");
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CheckBox");
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Picture");
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Shape");
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Line");
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RichText");
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Subreport");
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PageBreak");
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Barcode");
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormPrincipal));
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("objUltraToolbarReport");
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("ClassName");
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool2 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("Fonts");
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool3 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("FontSize");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ViewGrid", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ReorderGroups", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("EditScript", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool4 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Bold", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool5 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Italic", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool6 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Underline", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool7 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("AlignLeft", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool8 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Center", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool9 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("AlignRight", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool10 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Justify", "");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bullets");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DecreaseIndent");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("IncreaseIndent");
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool4 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("ClassName");
			Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(0);
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool5 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("Fonts");
			Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(0);
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bullets");
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DecreaseIndent");
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("IncreaseIndent");
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool11 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ViewGrid", "");
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool12 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ReorderGroups", "");
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool13 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("EditScript", "");
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool14 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Bold", "");
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool15 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Italic", "");
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool16 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Underline", "");
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool17 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("AlignLeft", "");
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool18 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Center", "");
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool19 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("AlignRight", "");
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool20 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Justify", "");
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool6 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("FontSize");
			Infragistics.Win.ValueList valueList3 = new Infragistics.Win.ValueList(0);
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar3 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("objUltraToolbarLayout");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PageProperties");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AlignToGrid");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AlignLefts");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AlignCenters");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AlignRights");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool34 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AlignTops");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool35 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AlignMiddles");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool36 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AlignBottoms");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool37 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MakeSameWidth");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool38 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SizeToGrid");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool39 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MakeSameHeight");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool40 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MakeSameSize");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool41 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MakeHorizSpaceEqual");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool42 = new Infragistics.Win.UltraWinToolbars.ButtonTool("IncreaseHorizSpace");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool43 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DecreaseHorizSpace");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool44 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RemoveHorizSpace");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool45 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MakeVertSpaceEqual");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool46 = new Infragistics.Win.UltraWinToolbars.ButtonTool("IncreaseVertSpace");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool47 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DecreaseVertSpace");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool48 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RemoveVertSpace");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool49 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CenterHoriz");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool50 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CenterVert");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool51 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BringToFront");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool52 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SendToBack");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool53 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AlignToGrid");
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool54 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AlignLefts");
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool55 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AlignCenters");
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool56 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AlignRights");
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool57 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AlignTops");
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool58 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AlignMiddles");
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool59 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AlignBottoms");
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool60 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MakeSameWidth");
			Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool61 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SizeToGrid");
			Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool62 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MakeSameHeight");
			Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool63 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MakeSameSize");
			Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool64 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MakeHorizSpaceEqual");
			Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool65 = new Infragistics.Win.UltraWinToolbars.ButtonTool("IncreaseHorizSpace");
			Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool66 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DecreaseHorizSpace");
			Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool67 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RemoveHorizSpace");
			Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool68 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MakeVertSpaceEqual");
			Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool69 = new Infragistics.Win.UltraWinToolbars.ButtonTool("IncreaseVertSpace");
			Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool70 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DecreaseVertSpace");
			Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool71 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RemoveVertSpace");
			Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool72 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CenterHoriz");
			Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool73 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CenterVert");
			Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool74 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BringToFront");
			Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool75 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SendToBack");
			Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool76 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PageProperties");
			Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedRight, new System.Guid("a9ef5c5a-df77-43d2-88a0-1896999e8191"));
			Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("5c428cda-60ba-4b08-9ac2-78e7f71d8e6e"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("a9ef5c5a-df77-43d2-88a0-1896999e8191"), -1);
			Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane2 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedLeft, new System.Guid("c26e1853-76bf-41c2-8374-f7e6fd8387b5"));
			Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane2 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("a02657fc-ee2a-4251-b415-74ed024d8eac"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("c26e1853-76bf-41c2-8374-f7e6fd8387b5"), -1);
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar4 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("objUltraToolBar");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool77 = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolCrearInforme");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("objPopupMenuToolGuardarInforme");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool78 = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolProfesional");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("objPopupMenuToolExportarGridMenu");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("objPopupMenuToolExportarMenu");
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar5 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("objUltraToolbarPlantilla");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool4 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("objPopupMenuToolPlantillas");
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool7 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("objComboBoxToolPlantilla");
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar6 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("objUltraToolbarCultura");
			Infragistics.Win.UltraWinToolbars.LabelTool labelTool1 = new Infragistics.Win.UltraWinToolbars.LabelTool("objLabelToolIdioma");
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool8 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("objComboBoxToolIdioma");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool79 = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolCrearInforme");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool80 = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolGuardarInforme");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool5 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("objPopupMenuToolGuardarInforme");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool81 = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolGuardarInforme");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool82 = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolGuardarComo");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool83 = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolGuardarComo");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool84 = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolProfesional");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool6 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("objPopupMenuToolPlantillas");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool85 = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolGuardarComoPlantilla");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool86 = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolEliminarPlantilla");
			Infragistics.Win.UltraWinToolbars.LabelTool labelTool2 = new Infragistics.Win.UltraWinToolbars.LabelTool("objLabelToolIdioma");
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool9 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("objComboBoxToolIdioma");
			Infragistics.Win.ValueList valueList4 = new Infragistics.Win.ValueList(0);
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool87 = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolGuardarComoPlantilla");
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool10 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("objComboBoxToolPlantilla");
			Infragistics.Win.ValueList valueList5 = new Infragistics.Win.ValueList(0);
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool88 = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolEliminarPlantilla");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool7 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("objPopupMenuToolExportarMenu");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool89 = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolExportarPdf");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool90 = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolExportarExcel");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool91 = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolExportarHtml");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool92 = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolExportarTxt");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool93 = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolExportarRtf");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool94 = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolExportarTiff");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool95 = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolExportarPdf");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool96 = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolExportarExcel");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool97 = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolExportarTxt");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool98 = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolExportarTiff");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool99 = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolExportarRtf");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool100 = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolExportarHtml");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool8 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("objPopupMenuToolExportarGridMenu");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool101 = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolExportarGridExcel");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool102 = new Infragistics.Win.UltraWinToolbars.ButtonTool("objButtonToolExportarGridExcel");
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.objZalvovexWinGrid = new WelriTor.ZalvovexWinGrid();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.objViewer = new DataDynamics.ActiveReports.Viewer.Viewer();
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraTabPageControl3_Fill_Panel = new System.Windows.Forms.Panel();
			this.ultraTabPageControl3_Fill_Panel_Fill_Panel = new System.Windows.Forms.Panel();
			this.ultraTabPageControl3_Fill_Panel_Fill_Panel_Fill_Panel = new System.Windows.Forms.Panel();
			this.objPropertyGridReport = new System.Windows.Forms.PropertyGrid();
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.objultraToolbarsManagerToolBox = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this.objImageListControlesReport = new System.Windows.Forms.ImageList(this.components);
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.objultraToolbarsManagerReport = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this.objImageListFormatoGeneral = new System.Windows.Forms.ImageList(this.components);
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ultraTabPageControl3_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.objultraToolbarsManagerLayout = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this.objImageListLayout = new System.Windows.Forms.ImageList(this.components);
			this._ultraTabPageControl3_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ultraTabPageControl3_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ultraTabPageControl3_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.objZalvovexAnimationControl = new WelriTor.ZalvovexAnimationControl();
			this.objPropertyGrid = new System.Windows.Forms.PropertyGrid();
			this.objZalvovexUltraTreeInformes = new WelriTor.ZalvovexUltraTree();
			this.Form1_Fill_Panel = new System.Windows.Forms.Panel();
			this.objUltraTabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.objZalvovexStatusBar = new WelriTor.ZalvovexStatusBar();
			this.objUltraDockManager = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
			this._Form1UnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._Form1UnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._Form1UnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._Form1UnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._Form1AutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
			this.dockableWindow2 = new Infragistics.Win.UltraWinDock.DockableWindow();
			this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
			this.windowDockingArea2 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
			this._Form1_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.objUltraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._Form1_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._Form1_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._Form1_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraToolbarsDockArea1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraToolbarsDockArea2 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraToolbarsDockArea3 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
			this.ultraTabPageControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).BeginInit();
			this.ultraTabPageControl2.SuspendLayout();
			this.ultraTabPageControl3.SuspendLayout();
			this.ultraTabPageControl3_Fill_Panel.SuspendLayout();
			this.ultraTabPageControl3_Fill_Panel_Fill_Panel.SuspendLayout();
			this.ultraTabPageControl3_Fill_Panel_Fill_Panel_Fill_Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objultraToolbarsManagerToolBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objultraToolbarsManagerReport)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objultraToolbarsManagerLayout)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexUltraTreeInformes)).BeginInit();
			this.Form1_Fill_Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objUltraTabControl)).BeginInit();
			this.objUltraTabControl.SuspendLayout();
			this.objZalvovexStatusBar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objUltraDockManager)).BeginInit();
			this._Form1AutoHideControl.SuspendLayout();
			this.dockableWindow2.SuspendLayout();
			this.dockableWindow1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objUltraToolbarsManager)).BeginInit();
			this.windowDockingArea1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.objZalvovexWinGrid);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(836, 626);
			// 
			// objZalvovexWinGrid
			// 
			this.objZalvovexWinGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexWinGrid.Location = new System.Drawing.Point(0, 0);
			this.objZalvovexWinGrid.Name = "objZalvovexWinGrid";
			this.objZalvovexWinGrid.Size = new System.Drawing.Size(821, 625);
			this.objZalvovexWinGrid.TabIndex = 0;
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.objViewer);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(836, 626);
			// 
			// objViewer
			// 
			this.objViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objViewer.BackColor = System.Drawing.SystemColors.Control;
			this.objViewer.Location = new System.Drawing.Point(0, 0);
			this.objViewer.Name = "objViewer";
			this.objViewer.ReportViewer.CurrentPage = 0;
			this.objViewer.ReportViewer.MultiplePageCols = 3;
			this.objViewer.ReportViewer.MultiplePageRows = 2;
			this.objViewer.Size = new System.Drawing.Size(815, 625);
			this.objViewer.TabIndex = 0;
			this.objViewer.TableOfContents.Text = "Contents";
			this.objViewer.TableOfContents.Width = 200;
			this.objViewer.Toolbar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			// 
			// ultraTabPageControl3
			// 
			this.ultraTabPageControl3.Controls.Add(this.ultraTabPageControl3_Fill_Panel);
			this.ultraTabPageControl3.Controls.Add(this._ultraTabPageControl3_Toolbars_Dock_Area_Left);
			this.ultraTabPageControl3.Controls.Add(this._ultraTabPageControl3_Toolbars_Dock_Area_Right);
			this.ultraTabPageControl3.Controls.Add(this._ultraTabPageControl3_Toolbars_Dock_Area_Top);
			this.ultraTabPageControl3.Controls.Add(this._ultraTabPageControl3_Toolbars_Dock_Area_Bottom);
			this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			this.ultraTabPageControl3.Size = new System.Drawing.Size(836, 626);
			// 
			// ultraTabPageControl3_Fill_Panel
			// 
			this.ultraTabPageControl3_Fill_Panel.Controls.Add(this.ultraTabPageControl3_Fill_Panel_Fill_Panel);
			this.ultraTabPageControl3_Fill_Panel.Controls.Add(this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Left);
			this.ultraTabPageControl3_Fill_Panel.Controls.Add(this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Right);
			this.ultraTabPageControl3_Fill_Panel.Controls.Add(this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Top);
			this.ultraTabPageControl3_Fill_Panel.Controls.Add(this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Bottom);
			this.ultraTabPageControl3_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.ultraTabPageControl3_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraTabPageControl3_Fill_Panel.Location = new System.Drawing.Point(0, 27);
			this.ultraTabPageControl3_Fill_Panel.Name = "ultraTabPageControl3_Fill_Panel";
			this.ultraTabPageControl3_Fill_Panel.Size = new System.Drawing.Size(836, 599);
			this.ultraTabPageControl3_Fill_Panel.TabIndex = 0;
			// 
			// ultraTabPageControl3_Fill_Panel_Fill_Panel
			// 
			this.ultraTabPageControl3_Fill_Panel_Fill_Panel.Controls.Add(this.ultraTabPageControl3_Fill_Panel_Fill_Panel_Fill_Panel);
			this.ultraTabPageControl3_Fill_Panel_Fill_Panel.Controls.Add(this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Left);
			this.ultraTabPageControl3_Fill_Panel_Fill_Panel.Controls.Add(this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Right);
			this.ultraTabPageControl3_Fill_Panel_Fill_Panel.Controls.Add(this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Top);
			this.ultraTabPageControl3_Fill_Panel_Fill_Panel.Controls.Add(this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Bottom);
			this.ultraTabPageControl3_Fill_Panel_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.ultraTabPageControl3_Fill_Panel_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraTabPageControl3_Fill_Panel_Fill_Panel.Location = new System.Drawing.Point(0, 27);
			this.ultraTabPageControl3_Fill_Panel_Fill_Panel.Name = "ultraTabPageControl3_Fill_Panel_Fill_Panel";
			this.ultraTabPageControl3_Fill_Panel_Fill_Panel.Size = new System.Drawing.Size(836, 572);
			this.ultraTabPageControl3_Fill_Panel_Fill_Panel.TabIndex = 0;
			// 
			// ultraTabPageControl3_Fill_Panel_Fill_Panel_Fill_Panel
			// 
			this.ultraTabPageControl3_Fill_Panel_Fill_Panel_Fill_Panel.Controls.Add(this.objPropertyGridReport);
			this.ultraTabPageControl3_Fill_Panel_Fill_Panel_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.ultraTabPageControl3_Fill_Panel_Fill_Panel_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraTabPageControl3_Fill_Panel_Fill_Panel_Fill_Panel.Location = new System.Drawing.Point(0, 27);
			this.ultraTabPageControl3_Fill_Panel_Fill_Panel_Fill_Panel.Name = "ultraTabPageControl3_Fill_Panel_Fill_Panel_Fill_Panel";
			this.ultraTabPageControl3_Fill_Panel_Fill_Panel_Fill_Panel.Size = new System.Drawing.Size(836, 545);
			this.ultraTabPageControl3_Fill_Panel_Fill_Panel_Fill_Panel.TabIndex = 0;
			// 
			// objPropertyGridReport
			// 
			this.objPropertyGridReport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objPropertyGridReport.CommandsVisibleIfAvailable = true;
			this.objPropertyGridReport.LargeButtons = false;
			this.objPropertyGridReport.LineColor = System.Drawing.SystemColors.ScrollBar;
			this.objPropertyGridReport.Location = new System.Drawing.Point(621, 304);
			this.objPropertyGridReport.Name = "objPropertyGridReport";
			this.objPropertyGridReport.Size = new System.Drawing.Size(200, 240);
			this.objPropertyGridReport.TabIndex = 4;
			this.objPropertyGridReport.Text = "propertyGrid1";
			this.objPropertyGridReport.ViewBackColor = System.Drawing.SystemColors.Window;
			this.objPropertyGridReport.ViewForeColor = System.Drawing.SystemColors.WindowText;
			// 
			// _ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Left
			// 
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 27);
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Left.Name = "_ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Left";
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 545);
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Left.ToolbarsManager = this.objultraToolbarsManagerToolBox;
			// 
			// objultraToolbarsManagerToolBox
			// 
			this.objultraToolbarsManagerToolBox.DesignerFlags = 1;
			this.objultraToolbarsManagerToolBox.DockWithinContainer = this.ultraTabPageControl3_Fill_Panel_Fill_Panel;
			this.objultraToolbarsManagerToolBox.ImageListSmall = this.objImageListControlesReport;
			this.objultraToolbarsManagerToolBox.ShowFullMenusDelay = 500;
			this.objultraToolbarsManagerToolBox.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.Text = "objUltraToolbarToolBox";
			ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																							  buttonTool1,
																							  buttonTool2,
																							  buttonTool3,
																							  buttonTool4,
																							  buttonTool5,
																							  buttonTool6,
																							  buttonTool7,
																							  buttonTool8,
																							  buttonTool9,
																							  buttonTool10,
																							  buttonTool11});
			this.objultraToolbarsManagerToolBox.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
																														   ultraToolbar1});
			appearance1.Image = 0;
			buttonTool12.SharedProps.AppearancesSmall.Appearance = appearance1;
			buttonTool12.SharedProps.Caption = "Pointer";
			buttonTool12.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			appearance2.Image = 1;
			buttonTool13.SharedProps.AppearancesSmall.Appearance = appearance2;
			buttonTool13.SharedProps.Caption = "Label";
			buttonTool13.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			appearance3.Image = 2;
			buttonTool14.SharedProps.AppearancesSmall.Appearance = appearance3;
			buttonTool14.SharedProps.Caption = "TextBox";
			buttonTool14.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			appearance4.Image = 3;
			buttonTool15.SharedProps.AppearancesSmall.Appearance = appearance4;
			buttonTool15.SharedProps.Caption = "CheckBox";
			buttonTool15.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			appearance5.Image = 4;
			buttonTool16.SharedProps.AppearancesSmall.Appearance = appearance5;
			buttonTool16.SharedProps.Caption = "Picture";
			buttonTool16.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			appearance6.Image = 5;
			buttonTool17.SharedProps.AppearancesSmall.Appearance = appearance6;
			buttonTool17.SharedProps.Caption = "Shape";
			buttonTool17.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			appearance7.Image = 6;
			buttonTool18.SharedProps.AppearancesSmall.Appearance = appearance7;
			buttonTool18.SharedProps.Caption = "Line";
			buttonTool18.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			appearance8.Image = 7;
			buttonTool19.SharedProps.AppearancesSmall.Appearance = appearance8;
			buttonTool19.SharedProps.Caption = "RichText";
			buttonTool19.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			appearance9.Image = 8;
			buttonTool20.SharedProps.AppearancesSmall.Appearance = appearance9;
			buttonTool20.SharedProps.Caption = "Subreport";
			buttonTool20.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			appearance10.Image = 9;
			buttonTool21.SharedProps.AppearancesSmall.Appearance = appearance10;
			buttonTool21.SharedProps.Caption = "PageBreak";
			buttonTool21.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			appearance11.Image = 10;
			buttonTool22.SharedProps.AppearancesSmall.Appearance = appearance11;
			buttonTool22.SharedProps.Caption = "Barcode";
			buttonTool22.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			this.objultraToolbarsManagerToolBox.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																													buttonTool12,
																													buttonTool13,
																													buttonTool14,
																													buttonTool15,
																													buttonTool16,
																													buttonTool17,
																													buttonTool18,
																													buttonTool19,
																													buttonTool20,
																													buttonTool21,
																													buttonTool22});
			// 
			// objImageListControlesReport
			// 
			this.objImageListControlesReport.ImageSize = new System.Drawing.Size(16, 16);
			this.objImageListControlesReport.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("objImageListControlesReport.ImageStream")));
			this.objImageListControlesReport.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// _ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Right
			// 
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(836, 27);
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Right.Name = "_ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Right";
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 545);
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Right.ToolbarsManager = this.objultraToolbarsManagerToolBox;
			// 
			// _ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Top
			// 
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Top.Name = "_ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Top";
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(836, 27);
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Top.ToolbarsManager = this.objultraToolbarsManagerToolBox;
			// 
			// _ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Bottom
			// 
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 572);
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Bottom.Name = "_ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Bottom";
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(836, 0);
			this._ultraTabPageControl3_Fill_Panel_Fill_Panel_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.objultraToolbarsManagerToolBox;
			// 
			// _ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Left
			// 
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 27);
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Left.Name = "_ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Left";
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 572);
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Left.ToolbarsManager = this.objultraToolbarsManagerReport;
			// 
			// objultraToolbarsManagerReport
			// 
			this.objultraToolbarsManagerReport.DesignerFlags = 1;
			this.objultraToolbarsManagerReport.DockWithinContainer = this.ultraTabPageControl3_Fill_Panel;
			this.objultraToolbarsManagerReport.ImageListSmall = this.objImageListFormatoGeneral;
			this.objultraToolbarsManagerReport.ShowFullMenusDelay = 500;
			this.objultraToolbarsManagerReport.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
			ultraToolbar2.DockedColumn = 0;
			ultraToolbar2.DockedRow = 0;
			ultraToolbar2.Text = "objUltraToolbarReport";
			comboBoxTool3.InstanceProps.Width = 28;
			stateButtonTool1.Checked = true;
			stateButtonTool7.Checked = true;
			ultraToolbar2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																							  comboBoxTool1,
																							  comboBoxTool2,
																							  comboBoxTool3,
																							  stateButtonTool1,
																							  stateButtonTool2,
																							  stateButtonTool3,
																							  stateButtonTool4,
																							  stateButtonTool5,
																							  stateButtonTool6,
																							  stateButtonTool7,
																							  stateButtonTool8,
																							  stateButtonTool9,
																							  stateButtonTool10,
																							  buttonTool23,
																							  buttonTool24,
																							  buttonTool25});
			this.objultraToolbarsManagerReport.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
																														  ultraToolbar2});
			comboBoxTool4.SharedProps.Caption = "ClassName";
			comboBoxTool4.ValueList = valueList1;
			comboBoxTool5.SharedProps.Caption = "Fonts";
			comboBoxTool5.ValueList = valueList2;
			appearance12.Image = 10;
			buttonTool26.SharedProps.AppearancesSmall.Appearance = appearance12;
			buttonTool26.SharedProps.Caption = "Bullets";
			appearance13.Image = 11;
			buttonTool27.SharedProps.AppearancesSmall.Appearance = appearance13;
			buttonTool27.SharedProps.Caption = "DecreaseIndent";
			appearance14.Image = 12;
			buttonTool28.SharedProps.AppearancesSmall.Appearance = appearance14;
			buttonTool28.SharedProps.Caption = "IncreaseIndent";
			stateButtonTool11.Checked = true;
			appearance15.Image = 0;
			stateButtonTool11.SharedProps.AppearancesSmall.Appearance = appearance15;
			stateButtonTool11.SharedProps.Caption = "ViewGrid";
			appearance16.Image = 1;
			stateButtonTool12.SharedProps.AppearancesSmall.Appearance = appearance16;
			stateButtonTool12.SharedProps.Caption = "ReorderGroups";
			appearance17.Image = 2;
			stateButtonTool13.SharedProps.AppearancesSmall.Appearance = appearance17;
			stateButtonTool13.SharedProps.Caption = "EditScript";
			appearance18.Image = 3;
			stateButtonTool14.SharedProps.AppearancesSmall.Appearance = appearance18;
			stateButtonTool14.SharedProps.Caption = "Bold";
			appearance19.Image = 4;
			stateButtonTool15.SharedProps.AppearancesSmall.Appearance = appearance19;
			stateButtonTool15.SharedProps.Caption = "Italic";
			appearance20.Image = 5;
			stateButtonTool16.SharedProps.AppearancesSmall.Appearance = appearance20;
			stateButtonTool16.SharedProps.Caption = "Underline";
			stateButtonTool17.Checked = true;
			appearance21.Image = 6;
			stateButtonTool17.SharedProps.AppearancesSmall.Appearance = appearance21;
			stateButtonTool17.SharedProps.Caption = "AlignLeft";
			appearance22.Image = 7;
			stateButtonTool18.SharedProps.AppearancesSmall.Appearance = appearance22;
			stateButtonTool18.SharedProps.Caption = "Center";
			appearance23.Image = 8;
			stateButtonTool19.SharedProps.AppearancesSmall.Appearance = appearance23;
			stateButtonTool19.SharedProps.Caption = "AlignRight";
			appearance24.Image = 9;
			stateButtonTool20.SharedProps.AppearancesSmall.Appearance = appearance24;
			stateButtonTool20.SharedProps.Caption = "Justify";
			comboBoxTool6.SharedProps.Caption = "FontSize";
			comboBoxTool6.SharedProps.Visible = false;
			comboBoxTool6.ValueList = valueList3;
			this.objultraToolbarsManagerReport.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																												   comboBoxTool4,
																												   comboBoxTool5,
																												   buttonTool26,
																												   buttonTool27,
																												   buttonTool28,
																												   stateButtonTool11,
																												   stateButtonTool12,
																												   stateButtonTool13,
																												   stateButtonTool14,
																												   stateButtonTool15,
																												   stateButtonTool16,
																												   stateButtonTool17,
																												   stateButtonTool18,
																												   stateButtonTool19,
																												   stateButtonTool20,
																												   comboBoxTool6});
			// 
			// objImageListFormatoGeneral
			// 
			this.objImageListFormatoGeneral.ImageSize = new System.Drawing.Size(16, 16);
			this.objImageListFormatoGeneral.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("objImageListFormatoGeneral.ImageStream")));
			this.objImageListFormatoGeneral.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// _ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Right
			// 
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(836, 27);
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Right.Name = "_ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Right";
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 572);
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Right.ToolbarsManager = this.objultraToolbarsManagerReport;
			// 
			// _ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Top
			// 
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Top.Name = "_ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Top";
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(836, 27);
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Top.ToolbarsManager = this.objultraToolbarsManagerReport;
			// 
			// _ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Bottom
			// 
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 599);
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Bottom.Name = "_ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Bottom";
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(836, 0);
			this._ultraTabPageControl3_Fill_Panel_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.objultraToolbarsManagerReport;
			// 
			// _ultraTabPageControl3_Toolbars_Dock_Area_Left
			// 
			this._ultraTabPageControl3_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ultraTabPageControl3_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._ultraTabPageControl3_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._ultraTabPageControl3_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraTabPageControl3_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 27);
			this._ultraTabPageControl3_Toolbars_Dock_Area_Left.Name = "_ultraTabPageControl3_Toolbars_Dock_Area_Left";
			this._ultraTabPageControl3_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 599);
			this._ultraTabPageControl3_Toolbars_Dock_Area_Left.ToolbarsManager = this.objultraToolbarsManagerLayout;
			// 
			// objultraToolbarsManagerLayout
			// 
			this.objultraToolbarsManagerLayout.DesignerFlags = 1;
			this.objultraToolbarsManagerLayout.DockWithinContainer = this.ultraTabPageControl3;
			this.objultraToolbarsManagerLayout.ImageListSmall = this.objImageListLayout;
			this.objultraToolbarsManagerLayout.ShowFullMenusDelay = 500;
			this.objultraToolbarsManagerLayout.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
			ultraToolbar3.DockedColumn = 0;
			ultraToolbar3.DockedRow = 0;
			ultraToolbar3.Text = "objUltraToolbarLayout";
			ultraToolbar3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																							  buttonTool29,
																							  buttonTool30,
																							  buttonTool31,
																							  buttonTool32,
																							  buttonTool33,
																							  buttonTool34,
																							  buttonTool35,
																							  buttonTool36,
																							  buttonTool37,
																							  buttonTool38,
																							  buttonTool39,
																							  buttonTool40,
																							  buttonTool41,
																							  buttonTool42,
																							  buttonTool43,
																							  buttonTool44,
																							  buttonTool45,
																							  buttonTool46,
																							  buttonTool47,
																							  buttonTool48,
																							  buttonTool49,
																							  buttonTool50,
																							  buttonTool51,
																							  buttonTool52});
			this.objultraToolbarsManagerLayout.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
																														  ultraToolbar3});
			appearance25.Image = 0;
			buttonTool53.SharedProps.AppearancesSmall.Appearance = appearance25;
			buttonTool53.SharedProps.Caption = "AlignToGrid";
			appearance26.Image = 1;
			buttonTool54.SharedProps.AppearancesSmall.Appearance = appearance26;
			buttonTool54.SharedProps.Caption = "AlignLefts";
			appearance27.Image = 2;
			buttonTool55.SharedProps.AppearancesSmall.Appearance = appearance27;
			buttonTool55.SharedProps.Caption = "AlignCenters";
			appearance28.Image = 3;
			buttonTool56.SharedProps.AppearancesSmall.Appearance = appearance28;
			buttonTool56.SharedProps.Caption = "AlignRights";
			appearance29.Image = 4;
			buttonTool57.SharedProps.AppearancesSmall.Appearance = appearance29;
			buttonTool57.SharedProps.Caption = "AlignTops";
			appearance30.Image = 5;
			buttonTool58.SharedProps.AppearancesSmall.Appearance = appearance30;
			buttonTool58.SharedProps.Caption = "AlignMiddles";
			appearance31.Image = 6;
			buttonTool59.SharedProps.AppearancesSmall.Appearance = appearance31;
			buttonTool59.SharedProps.Caption = "AlignBottoms";
			appearance32.Image = 7;
			buttonTool60.SharedProps.AppearancesSmall.Appearance = appearance32;
			buttonTool60.SharedProps.Caption = "MakeSameWidth";
			appearance33.Image = 8;
			buttonTool61.SharedProps.AppearancesSmall.Appearance = appearance33;
			buttonTool61.SharedProps.Caption = "SizeToGrid";
			appearance34.Image = 9;
			buttonTool62.SharedProps.AppearancesSmall.Appearance = appearance34;
			buttonTool62.SharedProps.Caption = "MakeSameHeight";
			appearance35.Image = 10;
			buttonTool63.SharedProps.AppearancesSmall.Appearance = appearance35;
			buttonTool63.SharedProps.Caption = "MakeSameSize";
			appearance36.Image = 11;
			buttonTool64.SharedProps.AppearancesSmall.Appearance = appearance36;
			buttonTool64.SharedProps.Caption = "MakeHorizSpaceEqual";
			appearance37.Image = 12;
			buttonTool65.SharedProps.AppearancesSmall.Appearance = appearance37;
			buttonTool65.SharedProps.Caption = "IncreaseHorizSpace";
			appearance38.Image = 13;
			buttonTool66.SharedProps.AppearancesSmall.Appearance = appearance38;
			buttonTool66.SharedProps.Caption = "DecreaseHorizSpace";
			appearance39.Image = 14;
			buttonTool67.SharedProps.AppearancesSmall.Appearance = appearance39;
			buttonTool67.SharedProps.Caption = "RemoveHorizSpace";
			appearance40.Image = 15;
			buttonTool68.SharedProps.AppearancesSmall.Appearance = appearance40;
			buttonTool68.SharedProps.Caption = "MakeVertSpaceEqual";
			appearance41.Image = 16;
			buttonTool69.SharedProps.AppearancesSmall.Appearance = appearance41;
			buttonTool69.SharedProps.Caption = "IncreaseVertSpace";
			appearance42.Image = 17;
			buttonTool70.SharedProps.AppearancesSmall.Appearance = appearance42;
			buttonTool70.SharedProps.Caption = "DecreaseVertSpace";
			appearance43.Image = 18;
			buttonTool71.SharedProps.AppearancesSmall.Appearance = appearance43;
			buttonTool71.SharedProps.Caption = "RemoveVertSpace";
			appearance44.Image = 19;
			buttonTool72.SharedProps.AppearancesSmall.Appearance = appearance44;
			buttonTool72.SharedProps.Caption = "CenterHoriz";
			appearance45.Image = 20;
			buttonTool73.SharedProps.AppearancesSmall.Appearance = appearance45;
			buttonTool73.SharedProps.Caption = "CenterVert";
			appearance46.Image = 21;
			buttonTool74.SharedProps.AppearancesSmall.Appearance = appearance46;
			buttonTool74.SharedProps.Caption = "BringToFront";
			appearance47.Image = 22;
			buttonTool75.SharedProps.AppearancesSmall.Appearance = appearance47;
			buttonTool75.SharedProps.Caption = "SendToBack";
			appearance48.Image = 23;
			buttonTool76.SharedProps.AppearancesSmall.Appearance = appearance48;
			buttonTool76.SharedProps.Caption = "PageProperties";
			this.objultraToolbarsManagerLayout.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																												   buttonTool53,
																												   buttonTool54,
																												   buttonTool55,
																												   buttonTool56,
																												   buttonTool57,
																												   buttonTool58,
																												   buttonTool59,
																												   buttonTool60,
																												   buttonTool61,
																												   buttonTool62,
																												   buttonTool63,
																												   buttonTool64,
																												   buttonTool65,
																												   buttonTool66,
																												   buttonTool67,
																												   buttonTool68,
																												   buttonTool69,
																												   buttonTool70,
																												   buttonTool71,
																												   buttonTool72,
																												   buttonTool73,
																												   buttonTool74,
																												   buttonTool75,
																												   buttonTool76});
			// 
			// objImageListLayout
			// 
			this.objImageListLayout.ImageSize = new System.Drawing.Size(16, 16);
			this.objImageListLayout.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("objImageListLayout.ImageStream")));
			this.objImageListLayout.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// _ultraTabPageControl3_Toolbars_Dock_Area_Right
			// 
			this._ultraTabPageControl3_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ultraTabPageControl3_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._ultraTabPageControl3_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._ultraTabPageControl3_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraTabPageControl3_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(836, 27);
			this._ultraTabPageControl3_Toolbars_Dock_Area_Right.Name = "_ultraTabPageControl3_Toolbars_Dock_Area_Right";
			this._ultraTabPageControl3_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 599);
			this._ultraTabPageControl3_Toolbars_Dock_Area_Right.ToolbarsManager = this.objultraToolbarsManagerLayout;
			// 
			// _ultraTabPageControl3_Toolbars_Dock_Area_Top
			// 
			this._ultraTabPageControl3_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ultraTabPageControl3_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._ultraTabPageControl3_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._ultraTabPageControl3_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraTabPageControl3_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._ultraTabPageControl3_Toolbars_Dock_Area_Top.Name = "_ultraTabPageControl3_Toolbars_Dock_Area_Top";
			this._ultraTabPageControl3_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(836, 27);
			this._ultraTabPageControl3_Toolbars_Dock_Area_Top.ToolbarsManager = this.objultraToolbarsManagerLayout;
			// 
			// _ultraTabPageControl3_Toolbars_Dock_Area_Bottom
			// 
			this._ultraTabPageControl3_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ultraTabPageControl3_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._ultraTabPageControl3_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._ultraTabPageControl3_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraTabPageControl3_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 626);
			this._ultraTabPageControl3_Toolbars_Dock_Area_Bottom.Name = "_ultraTabPageControl3_Toolbars_Dock_Area_Bottom";
			this._ultraTabPageControl3_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(836, 0);
			this._ultraTabPageControl3_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.objultraToolbarsManagerLayout;
			// 
			// objZalvovexAnimationControl
			// 
			this.objZalvovexAnimationControl.Location = new System.Drawing.Point(1, 3);
			this.objZalvovexAnimationControl.Name = "objZalvovexAnimationControl";
			this.objZalvovexAnimationControl.Size = new System.Drawing.Size(348, 21);
			this.objZalvovexAnimationControl.TabIndex = 5;
			this.objZalvovexAnimationControl.Visible = false;
			// 
			// objPropertyGrid
			// 
			this.objPropertyGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objPropertyGrid.CommandsVisibleIfAvailable = true;
			this.objPropertyGrid.HelpVisible = false;
			this.objPropertyGrid.LargeButtons = false;
			this.objPropertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
			this.objPropertyGrid.Location = new System.Drawing.Point(0, 18);
			this.objPropertyGrid.Name = "objPropertyGrid";
			this.objPropertyGrid.Size = new System.Drawing.Size(276, 661);
			this.objPropertyGrid.TabIndex = 3;
			this.objPropertyGrid.Text = "PropertyGrid";
			this.objPropertyGrid.ToolbarVisible = false;
			this.objPropertyGrid.ViewBackColor = System.Drawing.SystemColors.Window;
			this.objPropertyGrid.ViewForeColor = System.Drawing.SystemColors.WindowText;
			this.objPropertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.objPropertyGrid_PropertyValueChanged);
			// 
			// objZalvovexUltraTreeInformes
			// 
			this.objZalvovexUltraTreeInformes.AllowDrop = true;
			this.objZalvovexUltraTreeInformes.ColumnSettings.RootColumnSet = ultraTreeColumnSet1;
			this.objZalvovexUltraTreeInformes.Location = new System.Drawing.Point(0, 18);
			this.objZalvovexUltraTreeInformes.Name = "objZalvovexUltraTreeInformes";
			this.objZalvovexUltraTreeInformes.Size = new System.Drawing.Size(171, 661);
			this.objZalvovexUltraTreeInformes.TabIndex = 1;
			this.objZalvovexUltraTreeInformes.DragOver += new System.Windows.Forms.DragEventHandler(this.objZalvovexUltraTreeInformes_DragOver);
			this.objZalvovexUltraTreeInformes.SelectionDragStart += new System.EventHandler(this.objZalvovexUltraTreeInformes_SelectionDragStart);
			this.objZalvovexUltraTreeInformes.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.objZalvovexUltraTreeInformes_AfterSelect);
			this.objZalvovexUltraTreeInformes.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.objZalvovexUltraTreeInformes_QueryContinueDrag);
			this.objZalvovexUltraTreeInformes.DoubleClick += new System.EventHandler(this.objZalvovexUltraTreeInformes_DoubleClick);
			this.objZalvovexUltraTreeInformes.DragDrop += new System.Windows.Forms.DragEventHandler(this.objZalvovexUltraTreeInformes_DragDrop);
			// 
			// Form1_Fill_Panel
			// 
			this.Form1_Fill_Panel.Controls.Add(this.objUltraTabControl);
			this.Form1_Fill_Panel.Controls.Add(this.objZalvovexStatusBar);
			this.Form1_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.Form1_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Form1_Fill_Panel.Location = new System.Drawing.Point(176, 27);
			this.Form1_Fill_Panel.Name = "Form1_Fill_Panel";
			this.Form1_Fill_Panel.Size = new System.Drawing.Size(819, 679);
			this.Form1_Fill_Panel.TabIndex = 0;
			// 
			// objUltraTabControl
			// 
			this.objUltraTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objUltraTabControl.Controls.Add(this.ultraTabSharedControlsPage1);
			this.objUltraTabControl.Controls.Add(this.ultraTabPageControl1);
			this.objUltraTabControl.Controls.Add(this.ultraTabPageControl2);
			this.objUltraTabControl.Controls.Add(this.ultraTabPageControl3);
			this.objUltraTabControl.Location = new System.Drawing.Point(0, 0);
			this.objUltraTabControl.Name = "objUltraTabControl";
			this.objUltraTabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.objUltraTabControl.Size = new System.Drawing.Size(840, 652);
			this.objUltraTabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.PropertyPage;
			this.objUltraTabControl.TabIndex = 3;
			ultraTab1.Key = "Grid";
			ultraTab1.TabPage = this.ultraTabPageControl1;
			ultraTab1.Text = "mostrar grid";
			ultraTab2.Key = "Report";
			ultraTab2.TabPage = this.ultraTabPageControl2;
			ultraTab2.Text = "mostrar informe";
			ultraTab3.Key = "Profesional";
			ultraTab3.TabPage = this.ultraTabPageControl3;
			ultraTab3.Text = "diseñador profesional";
			ultraTab3.Visible = false;
			this.objUltraTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
																										 ultraTab1,
																										 ultraTab2,
																										 ultraTab3});
			this.objUltraTabControl.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.objUltraTabControl_SelectedTabChanged);
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(836, 626);
			// 
			// objZalvovexStatusBar
			// 
			this.objZalvovexStatusBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexStatusBar.Controls.Add(this.objZalvovexAnimationControl);
			this.objZalvovexStatusBar.Dock = System.Windows.Forms.DockStyle.None;
			this.objZalvovexStatusBar.Location = new System.Drawing.Point(0, 656);
			this.objZalvovexStatusBar.Name = "objZalvovexStatusBar";
			ultraStatusPanel1.Control = this.objZalvovexAnimationControl;
			ultraStatusPanel1.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.ControlContainer;
			ultraStatusPanel1.Visible = false;
			ultraStatusPanel1.Width = 50;
			this.objZalvovexStatusBar.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
																											   ultraStatusPanel1});
			this.objZalvovexStatusBar.Size = new System.Drawing.Size(1101, 21);
			this.objZalvovexStatusBar.TabIndex = 1;
			// 
			// objUltraDockManager
			// 
			dockAreaPane1.DockedBefore = new System.Guid("c26e1853-76bf-41c2-8374-f7e6fd8387b5");
			dockableControlPane1.Control = this.objPropertyGrid;
			dockableControlPane1.FlyoutSize = new System.Drawing.Size(276, -1);
			dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(776, 40, 216, 640);
			dockableControlPane1.Pinned = false;
			dockableControlPane1.Size = new System.Drawing.Size(100, 100);
			dockableControlPane1.Text = "propiedades estilo";
			dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
																								  dockableControlPane1});
			dockAreaPane1.Size = new System.Drawing.Size(327, 679);
			dockableControlPane2.Control = this.objZalvovexUltraTreeInformes;
			dockableControlPane2.FlyoutSize = new System.Drawing.Size(171, -1);
			dockableControlPane2.OriginalControlBounds = new System.Drawing.Rectangle(296, 88, 121, 97);
			dockableControlPane2.Size = new System.Drawing.Size(100, 100);
			dockableControlPane2.Text = "informes existentes";
			dockAreaPane2.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
																								  dockableControlPane2});
			dockAreaPane2.Size = new System.Drawing.Size(171, 654);
			this.objUltraDockManager.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
																											 dockAreaPane1,
																											 dockAreaPane2});
			this.objUltraDockManager.HostControl = this;
			this.objUltraDockManager.ShowCloseButton = false;
			// 
			// _Form1UnpinnedTabAreaLeft
			// 
			this._Form1UnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this._Form1UnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._Form1UnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 27);
			this._Form1UnpinnedTabAreaLeft.Name = "_Form1UnpinnedTabAreaLeft";
			this._Form1UnpinnedTabAreaLeft.Owner = this.objUltraDockManager;
			this._Form1UnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 679);
			this._Form1UnpinnedTabAreaLeft.TabIndex = 5;
			// 
			// _Form1UnpinnedTabAreaRight
			// 
			this._Form1UnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
			this._Form1UnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._Form1UnpinnedTabAreaRight.Location = new System.Drawing.Point(995, 27);
			this._Form1UnpinnedTabAreaRight.Name = "_Form1UnpinnedTabAreaRight";
			this._Form1UnpinnedTabAreaRight.Owner = this.objUltraDockManager;
			this._Form1UnpinnedTabAreaRight.Size = new System.Drawing.Size(21, 679);
			this._Form1UnpinnedTabAreaRight.TabIndex = 6;
			// 
			// _Form1UnpinnedTabAreaTop
			// 
			this._Form1UnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
			this._Form1UnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._Form1UnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 27);
			this._Form1UnpinnedTabAreaTop.Name = "_Form1UnpinnedTabAreaTop";
			this._Form1UnpinnedTabAreaTop.Owner = this.objUltraDockManager;
			this._Form1UnpinnedTabAreaTop.Size = new System.Drawing.Size(995, 0);
			this._Form1UnpinnedTabAreaTop.TabIndex = 7;
			// 
			// _Form1UnpinnedTabAreaBottom
			// 
			this._Form1UnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._Form1UnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._Form1UnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 706);
			this._Form1UnpinnedTabAreaBottom.Name = "_Form1UnpinnedTabAreaBottom";
			this._Form1UnpinnedTabAreaBottom.Owner = this.objUltraDockManager;
			this._Form1UnpinnedTabAreaBottom.Size = new System.Drawing.Size(995, 0);
			this._Form1UnpinnedTabAreaBottom.TabIndex = 8;
			// 
			// _Form1AutoHideControl
			// 
			this._Form1AutoHideControl.Controls.Add(this.dockableWindow2);
			this._Form1AutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._Form1AutoHideControl.Location = new System.Drawing.Point(984, 27);
			this._Form1AutoHideControl.Name = "_Form1AutoHideControl";
			this._Form1AutoHideControl.Owner = this.objUltraDockManager;
			this._Form1AutoHideControl.Size = new System.Drawing.Size(11, 679);
			this._Form1AutoHideControl.TabIndex = 9;
			// 
			// dockableWindow2
			// 
			this.dockableWindow2.Controls.Add(this.objPropertyGrid);
			this.dockableWindow2.Location = new System.Drawing.Point(5, 0);
			this.dockableWindow2.Name = "dockableWindow2";
			this.dockableWindow2.Owner = this.objUltraDockManager;
			this.dockableWindow2.Size = new System.Drawing.Size(276, 679);
			this.dockableWindow2.TabIndex = 0;
			// 
			// dockableWindow1
			// 
			this.dockableWindow1.Controls.Add(this.objZalvovexUltraTreeInformes);
			this.dockableWindow1.Location = new System.Drawing.Point(0, 0);
			this.dockableWindow1.Name = "dockableWindow1";
			this.dockableWindow1.Owner = this.objUltraDockManager;
			this.dockableWindow1.Size = new System.Drawing.Size(171, 679);
			this.dockableWindow1.TabIndex = 0;
			// 
			// windowDockingArea2
			// 
			this.windowDockingArea2.Dock = System.Windows.Forms.DockStyle.Right;
			this.windowDockingArea2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.windowDockingArea2.Location = new System.Drawing.Point(663, 27);
			this.windowDockingArea2.Name = "windowDockingArea2";
			this.windowDockingArea2.Owner = this.objUltraDockManager;
			this.windowDockingArea2.Size = new System.Drawing.Size(332, 679);
			this.windowDockingArea2.TabIndex = 21;
			// 
			// _Form1_Toolbars_Dock_Area_Bottom
			// 
			this._Form1_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._Form1_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._Form1_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._Form1_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Form1_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 706);
			this._Form1_Toolbars_Dock_Area_Bottom.Name = "_Form1_Toolbars_Dock_Area_Bottom";
			this._Form1_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1016, 0);
			this._Form1_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.objUltraToolbarsManager;
			// 
			// objUltraToolbarsManager
			// 
			this.objUltraToolbarsManager.DesignerFlags = 1;
			this.objUltraToolbarsManager.DockWithinContainer = this;
			this.objUltraToolbarsManager.ShowFullMenusDelay = 500;
			this.objUltraToolbarsManager.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
			ultraToolbar4.DockedColumn = 0;
			ultraToolbar4.DockedRow = 0;
			ultraToolbar4.Text = "objUltraToolBar";
			ultraToolbar4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																							  buttonTool77,
																							  popupMenuTool1,
																							  buttonTool78,
																							  popupMenuTool2,
																							  popupMenuTool3});
			ultraToolbar5.DockedColumn = 1;
			ultraToolbar5.DockedRow = 0;
			ultraToolbar5.FloatingSize = new System.Drawing.Size(299, 24);
			ultraToolbar5.Text = "objUltraToolbarPlantilla";
			comboBoxTool7.InstanceProps.Width = 111;
			ultraToolbar5.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																							  popupMenuTool4,
																							  comboBoxTool7});
			ultraToolbar6.DockedColumn = 2;
			ultraToolbar6.DockedRow = 0;
			ultraToolbar6.FloatingLocation = new System.Drawing.Point(395, 427);
			ultraToolbar6.FloatingSize = new System.Drawing.Size(100, 22);
			ultraToolbar6.Text = "objUltraToolbarCultura";
			comboBoxTool8.InstanceProps.Width = 112;
			ultraToolbar6.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																							  labelTool1,
																							  comboBoxTool8});
			this.objUltraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
																													ultraToolbar4,
																													ultraToolbar5,
																													ultraToolbar6});
			buttonTool79.SharedProps.Caption = "crear informe";
			buttonTool79.SharedProps.CustomizerCaption = "PpalCrearInforme";
			buttonTool79.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			buttonTool80.SharedProps.Caption = "guardar";
			buttonTool80.SharedProps.CustomizerCaption = "PpalGuardarInformeGuardar";
			buttonTool80.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			popupMenuTool5.SharedProps.Caption = "guardar informe";
			popupMenuTool5.SharedProps.CustomizerCaption = "PPalGuardarInforme";
			popupMenuTool5.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																							   buttonTool81,
																							   buttonTool82});
			buttonTool83.SharedProps.Caption = "guardar como...";
			buttonTool83.SharedProps.CustomizerCaption = "PPalGuardarInformeGuardarComo";
			buttonTool83.SharedProps.Enabled = false;
			buttonTool84.SharedProps.Caption = "diseñador profesional";
			buttonTool84.SharedProps.CustomizerCaption = "PpalProfesional";
			buttonTool84.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			buttonTool84.SharedProps.Visible = false;
			popupMenuTool6.SharedProps.Caption = "plantillas";
			popupMenuTool6.SharedProps.CustomizerCaption = "Plantillas";
			popupMenuTool6.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																							   buttonTool85,
																							   buttonTool86});
			labelTool2.SharedProps.Caption = "idioma";
			labelTool2.SharedProps.CustomizerCaption = "IdiomaLabelIdioma";
			labelTool2.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			comboBoxTool9.SharedProps.CustomizerCaption = "IdiomaComboIdioma";
			comboBoxTool9.ValueList = valueList4;
			buttonTool87.SharedProps.Caption = "guardar como...";
			buttonTool87.SharedProps.CustomizerCaption = "PlantillasGuardarComo";
			comboBoxTool10.SharedProps.CustomizerCaption = "PlantillasComboPlantillas";
			comboBoxTool10.ValueList = valueList5;
			buttonTool88.SharedProps.Caption = "eliminar plantilla";
			buttonTool88.SharedProps.CustomizerCaption = "PlantillasEliminar";
			popupMenuTool7.SharedProps.Caption = "Exportar";
			popupMenuTool7.SharedProps.CustomizerCaption = "ExportarMenu";
			popupMenuTool7.SharedProps.Visible = false;
			popupMenuTool7.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																							   buttonTool89,
																							   buttonTool90,
																							   buttonTool91,
																							   buttonTool92,
																							   buttonTool93,
																							   buttonTool94});
			buttonTool95.SharedProps.Caption = "Exportar a fichero Pdf";
			buttonTool95.SharedProps.CustomizerCaption = "ExportarPdf";
			buttonTool96.SharedProps.Caption = "Exportar a fichero Excel";
			buttonTool96.SharedProps.CustomizerCaption = "ExportarExcel";
			buttonTool97.SharedProps.Caption = "Exportar a fichero Txt";
			buttonTool97.SharedProps.CustomizerCaption = "ExportarTxt";
			buttonTool98.SharedProps.Caption = "Exportar a fichero Tiff";
			buttonTool98.SharedProps.CustomizerCaption = "ExportarTiff";
			buttonTool99.SharedProps.Caption = "Exportar a fichero Rtf";
			buttonTool99.SharedProps.CustomizerCaption = "ExportarRtf";
			buttonTool100.SharedProps.Caption = "Exportar a fichero Html";
			buttonTool100.SharedProps.CustomizerCaption = "ExportarHtml";
			popupMenuTool8.SharedProps.Caption = "Exportar";
			popupMenuTool8.SharedProps.CustomizerCaption = "ExportarGridMenu";
			popupMenuTool8.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																							   buttonTool101});
			buttonTool102.SharedProps.Caption = "Exportar a Excel";
			buttonTool102.SharedProps.CustomizerCaption = "ExportarGridExcel";
			this.objUltraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																											 buttonTool79,
																											 buttonTool80,
																											 popupMenuTool5,
																											 buttonTool83,
																											 buttonTool84,
																											 popupMenuTool6,
																											 labelTool2,
																											 comboBoxTool9,
																											 buttonTool87,
																											 comboBoxTool10,
																											 buttonTool88,
																											 popupMenuTool7,
																											 buttonTool95,
																											 buttonTool96,
																											 buttonTool97,
																											 buttonTool98,
																											 buttonTool99,
																											 buttonTool100,
																											 popupMenuTool8,
																											 buttonTool102});
			this.objUltraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.objUltraToolbarsManager_ToolClick);
			// 
			// _Form1_Toolbars_Dock_Area_Left
			// 
			this._Form1_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._Form1_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._Form1_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._Form1_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Form1_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 27);
			this._Form1_Toolbars_Dock_Area_Left.Name = "_Form1_Toolbars_Dock_Area_Left";
			this._Form1_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 679);
			this._Form1_Toolbars_Dock_Area_Left.ToolbarsManager = this.objUltraToolbarsManager;
			// 
			// _Form1_Toolbars_Dock_Area_Right
			// 
			this._Form1_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._Form1_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._Form1_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._Form1_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Form1_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1016, 27);
			this._Form1_Toolbars_Dock_Area_Right.Name = "_Form1_Toolbars_Dock_Area_Right";
			this._Form1_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 679);
			this._Form1_Toolbars_Dock_Area_Right.ToolbarsManager = this.objUltraToolbarsManager;
			// 
			// _Form1_Toolbars_Dock_Area_Top
			// 
			this._Form1_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._Form1_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._Form1_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._Form1_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Form1_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._Form1_Toolbars_Dock_Area_Top.Name = "_Form1_Toolbars_Dock_Area_Top";
			this._Form1_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1016, 27);
			this._Form1_Toolbars_Dock_Area_Top.ToolbarsManager = this.objUltraToolbarsManager;
			// 
			// ultraToolbarsDockArea1
			// 
			this.ultraToolbarsDockArea1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.ultraToolbarsDockArea1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this.ultraToolbarsDockArea1.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this.ultraToolbarsDockArea1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ultraToolbarsDockArea1.Location = new System.Drawing.Point(0, 706);
			this.ultraToolbarsDockArea1.Name = "ultraToolbarsDockArea1";
			this.ultraToolbarsDockArea1.Size = new System.Drawing.Size(1016, 0);
			this.ultraToolbarsDockArea1.ToolbarsManager = this.objUltraToolbarsManager;
			// 
			// ultraToolbarsDockArea2
			// 
			this.ultraToolbarsDockArea2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.ultraToolbarsDockArea2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this.ultraToolbarsDockArea2.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this.ultraToolbarsDockArea2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ultraToolbarsDockArea2.Location = new System.Drawing.Point(0, 27);
			this.ultraToolbarsDockArea2.Name = "ultraToolbarsDockArea2";
			this.ultraToolbarsDockArea2.Size = new System.Drawing.Size(0, 679);
			this.ultraToolbarsDockArea2.ToolbarsManager = this.objUltraToolbarsManager;
			// 
			// ultraToolbarsDockArea3
			// 
			this.ultraToolbarsDockArea3.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.ultraToolbarsDockArea3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this.ultraToolbarsDockArea3.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this.ultraToolbarsDockArea3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ultraToolbarsDockArea3.Location = new System.Drawing.Point(1016, 27);
			this.ultraToolbarsDockArea3.Name = "ultraToolbarsDockArea3";
			this.ultraToolbarsDockArea3.Size = new System.Drawing.Size(0, 679);
			this.ultraToolbarsDockArea3.ToolbarsManager = this.objUltraToolbarsManager;
			// 
			// windowDockingArea1
			// 
			this.windowDockingArea1.Controls.Add(this.dockableWindow1);
			this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Left;
			this.windowDockingArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.windowDockingArea1.Location = new System.Drawing.Point(0, 27);
			this.windowDockingArea1.Name = "windowDockingArea1";
			this.windowDockingArea1.Owner = this.objUltraDockManager;
			this.windowDockingArea1.Size = new System.Drawing.Size(176, 679);
			this.windowDockingArea1.TabIndex = 34;
			// 
			// FormPrincipal
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1016, 706);
			this.Controls.Add(this._Form1AutoHideControl);
			this.Controls.Add(this.Form1_Fill_Panel);
			this.Controls.Add(this.windowDockingArea1);
			this.Controls.Add(this.windowDockingArea2);
			this.Controls.Add(this._Form1UnpinnedTabAreaTop);
			this.Controls.Add(this._Form1UnpinnedTabAreaBottom);
			this.Controls.Add(this._Form1UnpinnedTabAreaLeft);
			this.Controls.Add(this._Form1UnpinnedTabAreaRight);
			this.Controls.Add(this.ultraToolbarsDockArea3);
			this.Controls.Add(this._Form1_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._Form1_Toolbars_Dock_Area_Right);
			this.Controls.Add(this.ultraToolbarsDockArea2);
			this.Controls.Add(this.ultraToolbarsDockArea1);
			this.Controls.Add(this._Form1_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._Form1_Toolbars_Dock_Area_Bottom);
			this.Name = "FormPrincipal";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ZALVOVEX generador informes";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Closed += new System.EventHandler(this.FormPrincipal_Closed);
			this.ultraTabPageControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).EndInit();
			this.ultraTabPageControl2.ResumeLayout(false);
			this.ultraTabPageControl3.ResumeLayout(false);
			this.ultraTabPageControl3_Fill_Panel.ResumeLayout(false);
			this.ultraTabPageControl3_Fill_Panel_Fill_Panel.ResumeLayout(false);
			this.ultraTabPageControl3_Fill_Panel_Fill_Panel_Fill_Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objultraToolbarsManagerToolBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objultraToolbarsManagerReport)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objultraToolbarsManagerLayout)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexUltraTreeInformes)).EndInit();
			this.Form1_Fill_Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objUltraTabControl)).EndInit();
			this.objUltraTabControl.ResumeLayout(false);
			this.objZalvovexStatusBar.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objUltraDockManager)).EndInit();
			this._Form1AutoHideControl.ResumeLayout(false);
			this.dockableWindow2.ResumeLayout(false);
			this.dockableWindow1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objUltraToolbarsManager)).EndInit();
			this.windowDockingArea1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

        #endregion
    }
}
